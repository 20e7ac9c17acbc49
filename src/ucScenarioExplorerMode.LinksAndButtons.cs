/*
 * Tracks the lab's run states, keeps the "executing" bar in step with the scenario currently being
 * run, and forwards hyperlink and button clicks to TakeAction as ScenarioExplorerAction values.
 * UpdateCurrentExecutingScenario receives each scenario status change and works out which run mode
 * owns it. It reads that mode from the live state properties, or from FStateLayoutXML while
 * IsUpdatingStateLayout is set. It then sets the current scenario and start time and calls
 * EnDisableExecutingBar, which turns the bar on or off by status. While the bar is on,
 * timerMain_Tick repaints the run count and elapsed time. Resize, visibility and hover handlers
 * keep layout and look consistent, and VisibleButton and EnabledButton show or enable the action
 * links per session mode; nearly every step runs inside a Suspend/Resume pair.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Quest.Tuning.ActiproWrapper;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Common.Auto_Optimization;
using Quest.Tuning.Oracle.Common.Schema;
using Quest.Tuning.Oracle.Queue.TuningLab;
using Quest.Tuning.Oracle.Utility;
using Quest.Tuning.Preferences;
using Quest.Tuning.SQLWorkload;
using Quest.Tuning.Workload;
using ActiproSoftware.SyntaxEditor;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.Lab;
using Quest.Tuning.Oracle.SQLab;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Text;
using System.Linq;
using System.Reflection;
using DataTable = System.Data.DataTable;
using DXRichEditControlCF = DevExpress.XtraRichEdit.RichEditControl;
using Quest.Tuning.Oracle.SQLWorkload ;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucScenarioExplorerMode : BaseXtraUserControl
    {

        #region methods - extended
        /// <summary>
        /// Resets the lab to its not-started state. aKeepOriginal decides whether the original SQL
        /// counts as present (NotBlank) or Blank. All the run-mode states go back to NotStarted,
        /// and the current scenario and the rewrite-and-index flag are cleared.
        /// UpdateScenarioExplorer is then called once every field has its new value. Unlike
        /// InitialState, FLastOptimizeState and FLastGenBaselineState keep their previous values
        /// here.
        /// </summary>
        public void RestartLab(bool aKeepOriginal)
        {
            Suspend();
            if (aKeepOriginal)
            {
                FOriginalSQLState = SEOriginalSQLState.NotBlank;
            }
            else
            {
                FOriginalSQLState = SEOriginalSQLState.Blank;
            }
            FAutoOptimizeState = SEAutoOptimizeState.NotStarted;
            FOptimizeState = SEOptimizeState.NotStarted;
            FAutoBaselineState = SEAutoBaselineState.NotStarted;
            FGenBaselineState = SEGenBaselineState.NotStarted;
            FIndexState = SEIndexState.NotStarted;
            FBatchRunState = SEBatchRunState.NotStarted;
            FExecuteState = SEExecuteState.NotStarted;
            // With no current scenario, DisableExecutingBar and EnableExecutingBar, which both
            // test this field first, do nothing until a new scenario starts.
            FCurrectlyExecutingSQL = null;
            FIsRunningRewriteAndIndex = false;

            // Runs only after every state field has been reset, so the refresh sees one consistent
            // set of values rather than a mix of old and new.
            UpdateScenarioExplorer();

            Resume();
        }

        public void HideExecutingbar()
        {
            ShowExecutingbar(false);
        }

        /// <summary>
        /// Handles a status change for a scenario and decides which run mode owns it. The modes are
        /// checked in priority order: auto-optimize, then auto-baseline, then batch run. Single
        /// execution is considered only when none of those three is running or just finishing. A
        /// start status records the scenario as CurrentlyExecutingSQL and restarts the elapsed-time
        /// counter. At the end the status is copied onto the tracked scenario and the executing bar
        /// is enabled or disabled.
        /// </summary>
        public void UpdateCurrentExecutingScenario(Scenario aScenario)
        {
            Suspend();
            // Snapshot of the live states, used unless a state layout is being rebuilt.
            SEExecuteState tmpExecuteState = ExecuteState;
            SEBatchRunState tmpBatchState = BatchRunState;
            SEAutoOptimizeState tmpAutoOptState = AutoOptimizeState;
            SEAutoBaselineState tmpAutoBaselineState = AutoBaselineState;
            // While the state layout is being updated, the states come from the layout XML
            // instead, as enum member names. Enum.Parse throws if a node's text is not a member
            // name of the target enum.
            if (IsUpdatingStateLayout)
            {
                tmpExecuteState = (SEExecuteState)Enum.Parse(typeof(SEExecuteState), GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_ExecuteState));
                tmpBatchState = (SEBatchRunState)Enum.Parse(typeof(SEBatchRunState), GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_BatchRunState));
                tmpAutoOptState = (SEAutoOptimizeState)Enum.Parse(typeof(SEAutoOptimizeState), GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_AutoOptimizeState));
                tmpAutoBaselineState = (SEAutoBaselineState)Enum.Parse(typeof(SEAutoBaselineState), GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_AutoBaselineState));
            }
            // Taken exactly when auto-optimize is Started.
            if (tmpAutoOptState == SEAutoOptimizeState.Started && tmpAutoOptState != SEAutoOptimizeState.Aborting)
            {
                // Only AutoOptExecStartRunSQL marks a new SQL run in this mode. Any other status
                // skips to the status copy at the end of the method.
                if (aScenario.Status == TLabScenarioStatus.AutoOptExecStartRunSQL)
                {
                    // The tracked scenario is replaced only when none is tracked or the ID
                    // differs. The same ID reported again keeps the existing object, but the timer
                    // is still reset below.
                    if (CurrentlyExecutingSQL == null || CurrentlyExecutingSQL.ScenarioID != aScenario.ScenarioID)
                    {
                        if (!IsUpdatingStateLayout)
                        {
                            // Swaps in the tuning's own scenario object for this ID and attaches
                            // the tuning's test-run criteria XML to it. A null lookup leaves
                            // CurrentlyExecutingSQL unchanged and also skips the final status
                            // copy, because aScenario is then null.
                            aScenario = CurrentTuning.GetScenarioById(aScenario.ScenarioID);
                            if (aScenario != null)
                            {
                                aScenario.TestRunCriteriaXML = CurrentTuning.TestRunCriteriaXML;
                            }
                        }
                        if (aScenario != null)
                        {
                            CurrentlyExecutingSQL = aScenario;

                        }
                    }
                    // Reset even when the scenario did not change. A second start of the same
                    // scenario therefore counts its elapsed time from zero again.
                    ResetTimeCounter();
                }
            }
            else if (tmpAutoBaselineState == SEAutoBaselineState.Started && tmpAutoBaselineState != SEAutoBaselineState.Aborting)
            {
                if (aScenario.Status == TLabScenarioStatus.AutoOptExecStartRunSQL)
                {
                    if (CurrentlyExecutingSQL == null || CurrentlyExecutingSQL.ScenarioID != aScenario.ScenarioID)
                    {
                        if (!IsUpdatingStateLayout)
                        {
                            aScenario = CurrentTuning.GetScenarioById(aScenario.ScenarioID);
                        }
                        if (aScenario != null)
                        {
                            CurrentlyExecutingSQL = aScenario;
                        }
                    }
                    ResetTimeCounter();
                }
            }
            else if (tmpBatchState == SEBatchRunState.Started && tmpBatchState != SEBatchRunState.Aborting)
            {
                if (aScenario.Status == TLabScenarioStatus.ExecStartRunSQL)
                {
                    if (CurrentlyExecutingSQL == null || CurrentlyExecutingSQL.ScenarioID != aScenario.ScenarioID)
                    {
                        if (!IsUpdatingStateLayout)
                        {
                            aScenario = CurrentTuning.GetScenarioById(aScenario.ScenarioID);
                        }
                        if (aScenario != null)
                        {
                            CurrentlyExecutingSQL = aScenario;
                        }
                    }
                    ResetTimeCounter();
                }

            }
            else if (tmpBatchState != SEBatchRunState.Started
                && tmpBatchState != SEBatchRunState.Aborting
                && tmpBatchState != SEBatchRunState.JustAborted
                && tmpBatchState != SEBatchRunState.JustError
                && tmpBatchState != SEBatchRunState.JustComplete
                && tmpAutoOptState != SEAutoOptimizeState.Started
                && tmpAutoOptState != SEAutoOptimizeState.Aborting
                && tmpAutoOptState != SEAutoOptimizeState.JustAborted
                && tmpAutoOptState != SEAutoOptimizeState.JustError
                && tmpAutoOptState != SEAutoOptimizeState.JustComplete
                && tmpAutoBaselineState != SEAutoBaselineState.Started
                && tmpAutoBaselineState != SEAutoBaselineState.Aborting
                && tmpAutoBaselineState != SEAutoBaselineState.JustAborted
                && tmpAutoBaselineState != SEAutoBaselineState.JustError
                && tmpAutoBaselineState != SEAutoBaselineState.JustComplete
                && tmpExecuteState != SEExecuteState.Aborting
                )
            {
                if (aScenario.Status == TLabScenarioStatus.ExecStartRunSQL)
                {
                    // Through short-circuit evaluation, the IDs are compared only when execute is
                    // already Started. A repeated start for the same running scenario skips
                    // straight to the timer reset.
                    if (tmpExecuteState != SEExecuteState.Started || CurrentlyExecutingSQL.ScenarioID != aScenario.ScenarioID)
                    {
                        if (!IsUpdatingStateLayout)
                        {
                            aScenario = CurrentTuning.GetScenarioById(aScenario.ScenarioID);
                        }
                        if (aScenario != null)
                        {
                            // ClearState is called first, so the Started mark and the new current
                            // scenario below are set after it.
                            ClearState();
                            if (!IsUpdatingStateLayout)
                            {
                                ExecuteState = SEExecuteState.Started;
                            }
                            else
                            {
                                // In layout-update mode the Started mark goes into the layout XML,
                                // the same place the states were read from above.
                                UpdateStateLayoutXMLByNode(C_XML_ExecuteState, SEExecuteState.Started.ToString());
                            }
                            CurrentlyExecutingSQL = aScenario;
                        }
                    }
                    ResetTimeCounter();
                }
            }

            // The incoming status is copied onto the tracked object only when both refer to the
            // same scenario ID and the status is not the enum's zero value. This copied status is
            // what EnDisableExecutingBar tests next.
            if (CurrentlyExecutingSQL != null && aScenario != null && CurrentlyExecutingSQL.ScenarioID == aScenario.ScenarioID
                && aScenario.Status != default(TLabScenarioStatus))
            {
                CurrentlyExecutingSQL.Status = aScenario.Status;
            }
            EnDisableExecutingBar();
            Resume();
        }

        /// <summary>
        /// In live mode this sets FExecutingStart, which every elapsed-time label subtracts from
        /// DateTime.Now. In layout-update mode it stores the current time as a tick count string
        /// under the start-time node instead.
        /// </summary>
        void ResetTimeCounter()
        {
            if (!IsUpdatingStateLayout)
            {
                FExecutingStart = DateTime.Now;
            }
            else
            {
                UpdateStateLayoutXMLByNode(C_XML_ExecuteCurrentScenarioStartTime, DateTime.Now.Ticks.ToString());
            }
        }

        #region private method - Executing
        /// <summary>
        /// Puts the bar into its idle look and stops timerMain. The final repaint happens only if
        /// the timer was still running and NoMoreScenarioToRun reports true. In that case the abort
        /// button is disabled and the link turns grey, and the count and elapsed time are painted
        /// one last time. The waiting tooltip and loading image are set only when ExecuteState is
        /// not Started. If the timer was already off, the labels keep what they last showed.
        /// </summary>
        void DisableExecutingBar()
        {
            if (FCurrectlyExecutingSQL != null)
            {
                Suspend();
                // Runs before the line that may force btnAbortExecute off, so when no scenario
                // remains that later assignment wins.
                EnableCurrentExecuteAbortButton();
                if (timerMain.Enabled && NoMoreScenarioToRun())
                {
                    btnAbortExecute.Enabled = false;
                    if (ExecuteState != SEExecuteState.Started)
                    {
                        // Only Index and Quick sessions get a waiting tooltip; any other mode
                        // keeps the tooltip it had.
                        switch (FSessionMode)
                        {
                            case LabMode.Index:
                                picExecuting.ToolTip = rcScenarioExplorer.WaitingForNewAlternativeToExecute;
                                break;
                            case LabMode.Quick:
                                picExecuting.ToolTip = rcScenarioExplorer.WaitingForNewPlanToExecute;
                                break;
                        }
                        picExecuting.EditValue = Image_qso_loading;
                    }

                    hplExecuting.ForeColor = Color.DimGray;
                    UpdateExecutingCountLabel(RTF.WrapInHeaderBlackGrey(rcScenarioExplorer.FormatStr_ExecutingCount, 0, 1),
                                              FCurrectlyExecutingSQL.RunNumber,
                                              FCurrectlyExecutingSQL.TotalToRun);
                    lblExecutingTime.Rtf = DevExpressRichTextEdit.RtfFormat(RTF.WrapInHeaderBlackGrey(rcScenarioExplorer.FormatStr_ExecutingTime, 0),
                                                                            TOracleCommon
                                                                                .ConvertToFormateDateTimeStr(
                                                                                    DateTime.Now
                                                                                        .Subtract(
                                                                                            FExecutingStart)));
                }
                // Stopped after the last repaint, so the elapsed time shown stays at the value
                // painted just above.
                timerMain.Enabled = false;
                Resume();
            }
        }

        /// <summary>
        /// Starts timerMain and switches the bar to its working look: blue link, working image, and
        /// a mode-specific click-to-focus tooltip. The count and elapsed time are painted at once,
        /// so they do not wait for the first tick.
        /// </summary>
        void EnableExecutingBar()
        {
            if (FCurrectlyExecutingSQL != null)
            {
                Suspend();
                timerMain.Enabled = true;
                EnableCurrentExecuteAbortButton();
                switch (FSessionMode)
                {
                    case LabMode.Index:
                        picExecuting.ToolTip = rcScenarioExplorer.CurrentlyExecutingSQLClickToFocusOnThisAlternative;
                        break;
                    case LabMode.Quick:
                        picExecuting.ToolTip = rcScenarioExplorer.CurrentlyExecutingSQLClickToFocusOnThisPlan;
                        break;
                }

                hplExecuting.ForeColor = Color.Blue;
                picExecuting.EditValue = Image_qso_working;
                UpdateExecutingCountLabel(RTF.WrapInHeaderBlackBlue(rcScenarioExplorer.FormatStr_ExecutingCount, 0, 1),
                                          FCurrectlyExecutingSQL.RunNumber,
                                          FCurrectlyExecutingSQL.TotalToRun);
                lblExecutingTime.Rtf = DevExpressRichTextEdit.RtfFormat(RTF.WrapInHeaderBlackBlue(rcScenarioExplorer.FormatStr_ExecutingTime, 0),
                                                                        TOracleCommon.ConvertToFormateDateTimeStr(
                                                                            DateTime.Now.Subtract(FExecutingStart)));
                Resume();
            }
        }

        /// <summary>
        /// Chooses between the two bar states from the tracked scenario's status.
        /// DisableExecutingBarStatus is checked first, so a status listed in both arrays disables
        /// the bar. A status in neither array leaves the bar as it is.
        /// </summary>
        void EnDisableExecutingBar()
        {
            if (CurrentlyExecutingSQL != null)
            {
                Suspend();
                if (Array.IndexOf(DisableExecutingBarStatus, CurrentlyExecutingSQL.Status) >= 0)
                {
                    DisableExecutingBar();
                }
                else if (Array.IndexOf(EnableExecutingBarStatus, CurrentlyExecutingSQL.Status) >= 0)
                {
                    EnableExecutingBar();
                }
                Resume();
            }
        }

        #endregion

        #region Event - HyperLink

        /// <summary>
        /// Each hyperlink handler passes its ScenarioExplorerAction and the sender to TakeAction.
        /// It sets Handled so the link's default open behavior does not run.
        /// </summary>
        private void hplPasteSQL_OpenLink(object sender, OpenLinkEventArgs e)
        {
            TakeAction(ScenarioExplorerAction.PasteSQL, sender);
            e.Handled = true;
        }

        private void hplSQLFile_OpenLink(object sender, OpenLinkEventArgs e)
        {
            TakeAction(ScenarioExplorerAction.GetSQLFromFile, sender);
            e.Handled = true;
        }

        private void hplAutoOpimizer_OpenLink(object sender, OpenLinkEventArgs e)
        {
            TakeAction(ScenarioExplorerAction.AutoOptimize_OptimizePage, sender);
            e.Handled = true;
        }

        /// <summary>
        /// Sends the same Index action as hplIndexing_OpenLink.
        /// </summary>
        private void hplAlterIndex_OpenLink(object sender, OpenLinkEventArgs e)
        {
            TakeAction(ScenarioExplorerAction.Index, sender);
            e.Handled = true;
        }

        private void hplRewriteAndIndex_OpenLink(object sender, OpenLinkEventArgs e)
        {
            TakeAction(ScenarioExplorerAction.RewriteAndIndex, sender);
            e.Handled = true;
        }

        private void hplUser_OpenLink(object sender, OpenLinkEventArgs e)
        {
            TakeAction(ScenarioExplorerAction.UserDefined, sender);
            e.Handled = true;
        }

        private void hplDepthOptimize_OpenLink(object sender, OpenLinkEventArgs e)
        {
            TakeAction(ScenarioExplorerAction.DepthOptimze, sender);
            e.Handled = true;
        }

        private void hplDepthIndex_OpenLink(object sender, OpenLinkEventArgs e)
        {
            TakeAction(ScenarioExplorerAction.DepthIndex, sender);
            e.Handled = true;
        }

        private void hplAutoOptimize_OpenLink(object sender, OpenLinkEventArgs e)
        {
            TakeAction(ScenarioExplorerAction.AutoOptimize, sender);
            e.Handled = true;
        }

        private void hplOptimize_OpenLink(object sender, OpenLinkEventArgs e)
        {
            TakeAction(ScenarioExplorerAction.Optimize, sender);
            e.Handled = true;
        }

        private void hplIndexing_OpenLink(object sender, OpenLinkEventArgs e)
        {
            TakeAction(ScenarioExplorerAction.Index, sender);
            e.Handled = true;
        }

        private void hplBatchRun_OpenLink(object sender, OpenLinkEventArgs e)
        {
            TakeAction(ScenarioExplorerAction.BatchRun, sender);
            e.Handled = true;
        }

        private void hplAutoBaseline_OpenLink(object sender, OpenLinkEventArgs e)
        {
            TakeAction(ScenarioExplorerAction.AutoBaseline, sender);
            e.Handled = true;
        }

        private void hplGenBaseline_OpenLink(object sender, OpenLinkEventArgs e)
        {
            TakeAction(ScenarioExplorerAction.GenBaseline, sender);
            e.Handled = true;
        }

        private void hplAutoBaseline_BaselinePage_OpenLink(object sender, OpenLinkEventArgs e)
        {
            TakeAction(ScenarioExplorerAction.AutoBaseline_BaselinePage, sender);
            e.Handled = true;
        }
        #endregion

        #region Event - Button
        /// <summary>
        /// Aborts the scenario currently executing. A generated scenario with a non-zero ID is
        /// aborted without asking. For the original scenario, or for ID 0, the user is asked to
        /// confirm only if TestRunSettingsUtil says the run's criteria involve the original;
        /// otherwise it is aborted directly. The confirmation text depends on whether an
        /// auto-optimize or auto-baseline process is Started.
        /// </summary>
        private void btnAbortExecute_Click(object sender, EventArgs e)
        {
            if (CurrentlyExecutingSQL != null)
            {
                if (CurrentlyExecutingSQL.GeneratedType != TScenarioType.Original && CurrentlyExecutingSQL.ScenarioID != 0)
                {
                    TakeAction(ScenarioExplorerAction.AbortCurrentExecute, sender, CurrentlyExecutingSQL);
                }
                else
                {

                    if (TestRunSettingsUtil.IsOriginalRelated(false, CurrentlyExecutingSQL.TestRunCriteriaXML))
                    {
                        DialogResult tmpResult;
                        var tmpIsRunning = false;
                        // The auto-process message is used when either auto-optimize or
                        // auto-baseline is Started; in every other case the test-run message is
                        // shown.
                        if (AutoOptimizeState == SEAutoOptimizeState.Started
                            || AutoBaselineState == SEAutoBaselineState.Started)
                        {
                            tmpIsRunning = true;
                        }
                        if (tmpIsRunning)
                        {
                            tmpResult = ShowMessage.Confirmation(rcScenarioExplorer.AbortAutoOptProcess, MessageBoxButtons.YesNo);
                        }
                        else
                        {
                            tmpResult = ShowMessage.Confirmation(rcScenarioExplorer.AbortTestRunProcess, MessageBoxButtons.YesNo);
                        }
                        if (tmpResult == DialogResult.Yes)
                        {
                            TakeAction(ScenarioExplorerAction.AbortCurrentExecute, sender, CurrentlyExecutingSQL);
                        }

                    }
                    else
                    {
                        TakeAction(ScenarioExplorerAction.AbortCurrentExecute, sender, CurrentlyExecutingSQL);
                    }
                }
            }
        }

        /// <summary>
        /// General abort for the whole run; no confirmation is asked here.
        /// </summary>
        private void btnAbort_Click(object sender, EventArgs e)
        {
            TakeAction(ScenarioExplorerAction.Abort, sender);
        }


        #endregion

        #region event - resize
        #region resize - get sql
        /// <summary>
        /// Reflows only while the GetSQL page is showing. The sender is cast with as, so a sender
        /// of another type reaches ResetFlowStyle as null.
        /// </summary>
        private void flpGetSQL_SizeChanged(object sender, EventArgs e)
        {
            if (CurrentPageMode == PageMode.GetSQL)
            {
                ResetFlowStyle(sender as VSFlowLayoutPanel);
            }
        }
        #endregion

        /// <summary>
        /// Reflows the optimizer page's bottom panel whenever its size changes.
        /// </summary>
        private void flpOptPageBottom_SizeChanged(object sender, EventArgs e)
        {
            Suspend();
            RefreshOptimizerPageFlowStyle();
            Resume();
        }

        /// <summary>
        /// Refreshes the optimizer page's scroll bar after the layout control resizes.
        /// </summary>
        private void lcOptimizer_SizeChanged(object sender, EventArgs e)
        {
            Suspend();
            RefreshOptimizerPageScrollBar();
            Resume();
        }

        /// <summary>
        /// Same scroll bar refresh as the optimizer page, for the baseline page.
        /// </summary>
        private void lcBaseline_SizeChanged(object sender, EventArgs e)
        {
            Suspend();
            RefreshBaselinePageScrollBar();
            Resume();
        }

        /// <summary>
        /// Updates the buttons to the left of the grid whenever the scenario grid's row count
        /// changes.
        /// </summary>
        private void ucScenarioGrid_OnRowCountChanged(object sender, EventArgs e)
        {
            Suspend();
            UpdateGridLeftButtonScreen();
            Resume();
        }

        /// <summary>
        /// Only CurrentProgressBar may be visible. Any other bar wired to this handler is hidden
        /// again as soon as it turns visible. Hiding it raises VisibleChanged once more, but
        /// Visible is then false, so the handler does not loop.
        /// </summary>
        private void proMProgress_VisibleChanged(object sender, EventArgs e)
        {
            ProgressBarBaseControl tmpControl = sender as ProgressBarBaseControl;
            if (tmpControl != null)
            {
                if (tmpControl != CurrentProgressBar
                    && tmpControl.Visible)
                {
                    tmpControl.Visible = false;
                }
            }
        }

        /// <summary>
        /// Same rule as proMProgress_VisibleChanged, for the other group of progress bars.
        /// </summary>
        private void proProgress_VisibleChanged(object sender, EventArgs e)
        {
            ProgressBarBaseControl tmpControl = sender as ProgressBarBaseControl;
            if (tmpControl != null)
            {
                if (tmpControl != CurrentProgressBar
                    && tmpControl.Visible)
                {
                    tmpControl.Visible = false;
                }
            }
        }
        #endregion

        /// <summary>
        /// Clicking the label toggles the show-fastest view.
        /// </summary>
        private void lblShowOri_Click(object sender, EventArgs e)
        {
            ToggleShowFast();
        }

        /// <summary>
        /// Saves the label's font only on the first hover, so FOldShowOriFont always holds the
        /// original font rather than an underlined copy. The underlined font is applied only when
        /// the current font is not underlined already.
        /// </summary>
        private void lblShowOri_MouseEnter(object sender, EventArgs e)
        {
            Suspend();
            if (FOldShowOriFont == null)
            {
                FOldShowOriFont = lblShowOri.Font;
            }
            if (!lblShowOri.Font.Underline)
            {
                lblShowOri.Font = lblShowOri.Font.ToUnderline(false);
            }
            Resume();
        }

        /// <summary>
        /// Restores the font saved on the first hover.
        /// </summary>
        private void lblShowOri_MouseLeave(object sender, EventArgs e)
        {
            lblShowOri.Font = FOldShowOriFont;
        }

        #region fold button event
        /// <summary>
        /// Toggles the fold direction: Left becomes LeftToRight, and any other direction becomes
        /// Left. Button visibility is refreshed before button positions are recalculated.
        /// </summary>
        private void btnFold_Click(object sender, EventArgs e)
        {
            Suspend();
            if (CurrentButtonDirection != ButtonDirection.Left)
            {
                CurrentButtonDirection = ButtonDirection.Left;
            }
            else
            {
                CurrentButtonDirection = ButtonDirection.LeftToRight;
            }
            RefreshButtonVisible();
            RefreshButtonLacation();
            Resume();
        }

        /// <summary>
        /// The cast assumes the sender is a SimpleButton. The button gets a 3D border while hovered
        /// and goes back to flat on leave.
        /// </summary>
        private void btnFold_MouseEnter(object sender, EventArgs e)
        {
            (sender as SimpleButton).BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
        }

        private void btnFold_MouseLeave(object sender, EventArgs e)
        {
            (sender as SimpleButton).BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
        }
        #endregion

        /// <summary>
        /// Skipped while IsControlRefreshing is set, so size changes made during a refresh do not
        /// start another repositioning.
        /// </summary>
        private void tlpTopBar_SizeChanged(object sender, EventArgs e)
        {
            if (!IsControlRefreshing)
            {
                Suspend();
                RefreshButtonLacation();
                Resume();
            }

        }

        /// <summary>
        /// Same guard as tlpTopBar_SizeChanged, for the top-left panel.
        /// </summary>
        private void flpTopLeft_SizeChanged(object sender, EventArgs e)
        {
            if (!IsControlRefreshing)
            {
                Suspend();
                RefreshButtonLacation();
                Resume();
            }
        }

        private void lblBarSubDesc_LinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e)
        {
        }

        /// <summary>
        /// Link text carries a "#" plus LinkAction name marker. The label's size is measured with
        /// that marker removed, so the marker adds no width or height. FocuseFastestSQL is checked
        /// before FocuseSQL. If neither marker is present, Handled stays false and the control
        /// sizes itself normally.
        /// </summary>
        private void lblBarSubDesc_AutoResize(object sender, AutoResizeEventArgs e)
        {
            Suspend();
            DevExpressRichTextEdit richEditControl = sender as DevExpressRichTextEdit;
            if (e.Text.Contains("#" + LinkAction.FocuseFastestSQL))
            {
                string tmpNewText = e.Text.Replace("#" + LinkAction.FocuseFastestSQL, string.Empty);
                e.NewSize = richEditControl.GetTextSize(tmpNewText);
                e.Handled = true;
            }
            else if (e.Text.Contains("#" + LinkAction.FocuseSQL))
            {
                string tmpNewText = e.Text.Replace("#" + LinkAction.FocuseSQL, string.Empty);
                e.NewSize = richEditControl.GetTextSize(tmpNewText);
                e.Handled = true;
            }
            Resume();
        }

        /// <summary>
        /// The picture and the executing link both focus the scenario currently executing.
        /// </summary>
        private void picExecuting_Click(object sender, EventArgs e)
        {
            FocusScenarioByLinkAction(LinkAction.FocuseSQL);
        }

        private void hplExecuting_OpenLink(object sender, OpenLinkEventArgs e)
        {
            FocusScenarioByLinkAction(LinkAction.FocuseSQL);
            e.Handled = true;
        }

        /// <summary>
        /// Focuses the fastest scenario instead of the executing one.
        /// </summary>
        private void hplCurrentFastest_OpenLink(object sender, OpenLinkEventArgs e)
        {
            FocusScenarioByLinkAction(LinkAction.FocuseFastestSQL);
            e.Handled = true;
        }

        /// <summary>
        /// Repaints the count label only when the template, run number or total differs from the
        /// last call. This keeps the once-per-tick call cheap. Values of zero or below are shown as
        /// 0; for example, run -1 of 5 shows as 0 and 5. The cache keeps the values as passed,
        /// before that clamping.
        /// </summary>
        private void UpdateExecutingCountLabel(string aRTFTemplate, int aRunNumber, int aTotal)
        {
            if (prevExecutingCount_RTFTemplate != aRTFTemplate
                || prevExecutingCount_RunNumber != aRunNumber
                || prevExecutingCount_Total != aTotal)
            {
                lblExecutingCount.Rtf = DevExpressRichTextEdit.RtfFormat(aRTFTemplate
                                                                         , aRunNumber <= 0 ? 0 : aRunNumber
                                                                         , aTotal <= 0 ? 0 : aTotal);
                prevExecutingCount_RTFTemplate = aRTFTemplate;
                prevExecutingCount_RunNumber = aRunNumber;
                prevExecutingCount_Total = aTotal;
            }
        }

        /// <summary>
        /// On each tick, repaints the count (skipped if unchanged) and the elapsed time since
        /// FExecutingStart.
        /// </summary>
        private void timerMain_Tick(object sender, EventArgs e)
        {
            Suspend();
            if (FCurrectlyExecutingSQL != null)
            {
                UpdateExecutingCountLabel(RTF.WrapInHeaderBlackBlue(rcScenarioExplorer.FormatStr_ExecutingCount, 0, 1),
                                          FCurrectlyExecutingSQL.RunNumber,
                                          FCurrectlyExecutingSQL.TotalToRun);
                lblExecutingTime.Rtf = DevExpressRichTextEdit.RtfFormat(RTF.WrapInHeaderBlackBlue(rcScenarioExplorer.FormatStr_ExecutingTime, 0),
                                                                        TOracleCommon.ConvertToFormateDateTimeStr(
                                                                            DateTime.Now.Subtract(FExecutingStart)));

                // The button relayout is posted with BeginInvoke, so it runs after this tick
                // handler and its Resume have finished.
                if (flpExecuting.Visible && flpLeftSecond.Width < flpExecuting.Width) // a hidden panel takes no room
                {
                    BeginInvoke(new MethodInvoker(() =>
                    {
                        ForceRefreshButtonLocation();
                    }));
                }
            }
            Resume();
        }

        #endregion

        #region methods - extended - button
        /// <summary>
        /// Shows or hides action links. Page actions are ignored. Optimize, index, user-defined and
        /// depth links can be visible only outside Quick mode. The baseline links can be visible
        /// only in Quick mode, and batch run in any mode. For example, in Quick mode a request to
        /// show Optimize still hides it.
        /// </summary>
        private void VisibleButton(ScenarioExplorerAction[] aBtnArr, bool aVisible)
        {
            Suspend();

            foreach (ScenarioExplorerAction tmpBtn in aBtnArr)
            {
                switch (tmpBtn)
                {
                    //page buttons
                    case ScenarioExplorerAction.PasteSQL:
                    case ScenarioExplorerAction.GetSQLFromFile:
                    case ScenarioExplorerAction.AutoOptimize_OptimizePage:
                    case ScenarioExplorerAction.RewriteAndIndex:
                    case ScenarioExplorerAction.AutoBaseline_BaselinePage:
                        break;
                    //action button
                    case ScenarioExplorerAction.Optimize:
                        hplOptimize.SetVisibleIfDifferent(aVisible && FSessionMode != LabMode.Quick);
                        break;
                    case ScenarioExplorerAction.AutoOptimize:
                        hplAutoOptimize.SetVisibleIfDifferent(aVisible && FSessionMode != LabMode.Quick);
                        break;
                    case ScenarioExplorerAction.Index:
                        hplIndexing.SetVisibleIfDifferent(aVisible && FSessionMode != LabMode.Quick);
                        break;
                    case ScenarioExplorerAction.UserDefined:
                        hplUser.SetVisibleIfDifferent(aVisible && FSessionMode != LabMode.Quick);
                        break;
                    case ScenarioExplorerAction.DepthOptimze:
                        hplDepthOptimize.SetVisibleIfDifferent(aVisible && FSessionMode != LabMode.Quick);
                        break;
                    case ScenarioExplorerAction.DepthIndex:
                        hplDepthIndex.SetVisibleIfDifferent(aVisible && FSessionMode != LabMode.Quick);
                        break;
                    case ScenarioExplorerAction.BatchRun:
                        hplBatchRun.SetVisibleIfDifferent(aVisible);
                        break;
                    case ScenarioExplorerAction.AutoBaseline:
                        hplAutoBaseline.SetVisibleIfDifferent(aVisible && FSessionMode == LabMode.Quick);
                        break;
                    case ScenarioExplorerAction.GenBaseline:
                        hplGenBaseline.SetVisibleIfDifferent(aVisible && FSessionMode == LabMode.Quick);
                        break;
                }

            }
            Resume();
        }

        /// <summary>
        /// Single-action convenience overload; it wraps the action in a one-element array.
        /// </summary>
        public void EnabledButton(ScenarioExplorerAction aBtn, bool aEnabled)
        {
            Suspend();
            EnabledButton(new ScenarioExplorerAction[] { aBtn }, aEnabled);
            Resume();
        }

        /// <summary>
        /// Enables or disables the listed action links, writing Enabled only when the value
        /// changes. Page actions, and any action without a case here such as Abort, are ignored.
        /// </summary>
        private void EnabledButton(ScenarioExplorerAction[] aBtnArr, bool aEnabled)
        {
            Suspend();

            foreach (ScenarioExplorerAction tmpBtn in aBtnArr)
            {
                switch (tmpBtn)
                {
                    //page buttons
                    case ScenarioExplorerAction.PasteSQL:
                    case ScenarioExplorerAction.GetSQLFromFile:
                    case ScenarioExplorerAction.AutoOptimize_OptimizePage:
                    case ScenarioExplorerAction.RewriteAndIndex:
                    case ScenarioExplorerAction.AutoBaseline_BaselinePage:
                        break;
                    //action button
                    case ScenarioExplorerAction.Optimize:
                        if (hplOptimize.Enabled == aEnabled)
                        {
                            break;
                        }
                        hplOptimize.Enabled = aEnabled;
                        break;
                    case ScenarioExplorerAction.AutoOptimize:
                        if (hplAutoOptimize.Enabled == aEnabled)
                        {
                            break;
                        }
                        hplAutoOptimize.Enabled = aEnabled;
                        break;
                    case ScenarioExplorerAction.Index:
                        if (hplIndexing.Enabled == aEnabled)
                        {
                            break;
                        }
                        hplIndexing.Enabled = aEnabled;
                        break;
                    case ScenarioExplorerAction.UserDefined:
                        if (hplUser.Enabled == aEnabled)
                        {
                            break;
                        }
                        hplUser.Enabled = aEnabled;
                        break;
                    case ScenarioExplorerAction.DepthOptimze:
                        if (hplDepthOptimize.Enabled == aEnabled)
                        {
                            break;
                        }
                        hplDepthOptimize.Enabled = aEnabled;
                        break;
                    case ScenarioExplorerAction.DepthIndex:
                        if (hplDepthIndex.Enabled == aEnabled)
                        {
                            break;
                        }
                        hplDepthIndex.Enabled = aEnabled;
                        break;
                    case ScenarioExplorerAction.BatchRun:
                        if (hplBatchRun.Enabled == aEnabled)
                        {
                            break;
                        }
                        hplBatchRun.Enabled = aEnabled;
                        break;
                    case ScenarioExplorerAction.AutoBaseline:
                        if (hplAutoBaseline.Enabled == aEnabled)
                        {
                            break;
                        }
                        hplAutoBaseline.Enabled = aEnabled;
                        break;
                    case ScenarioExplorerAction.GenBaseline:
                        if (hplGenBaseline.Enabled == aEnabled)
                        {
                            break;
                        }
                        hplGenBaseline.Enabled = aEnabled;
                        break;
                }
            }
            Resume();
        }
        #endregion

        #region methods - extended - initial
        /// <summary>
        /// Sets every state to its starting value, including the Last* states, which are set to NA,
        /// and marks the original SQL as Blank. Unlike RestartLab, it does not touch the execute
        /// state or the current scenario, and it does not call UpdateScenarioExplorer.
        /// </summary>
        private void InitialState()
        {
            Suspend();
            FOriginalSQLState = SEOriginalSQLState.Blank;
            FAutoOptimizeState = SEAutoOptimizeState.NotStarted;
            FOptimizeState = SEOptimizeState.NotStarted;
            FLastOptimizeState = SELastOptimizeState.NA;
            FIndexState = SEIndexState.NotStarted;
            FBatchRunState = SEBatchRunState.NotStarted;
            FAutoBaselineState = SEAutoBaselineState.NotStarted;
            FLastGenBaselineState = SELastGenBaselineState.NA;
            FGenBaselineState = SEGenBaselineState.NotStarted;
            FIsRunningRewriteAndIndex = false;
            Resume();
        }
        #endregion
    }
}
