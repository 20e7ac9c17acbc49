/*
 * Handles scenario-level events for the SQL lab detail control. It starts auto optimize, baseline
 * or analysis work, and loads a chosen scenario's SQL, bind variables and statistics into the
 * editor. It also tracks user edits to scenario SQL and routes index commands and toolbar or
 * mode-panel clicks to Action_OnGrid and CallMain. Most paths act only when the session an event
 * carries has the same SessionID as FCurrentSession, and most end with UpdateActions so the
 * enabled commands follow the new state. The editor, plan and schema handlers are wired in the
 * Load handler outside design mode, so none of the event methods here run before that.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout.Utils;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.Common.Business.Connection;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.Business.Interface;
using Quest.Tuning.Common.CommonUserCtrls;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Common.Interface;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Queue.TuningLab;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucSQLLabSQLDetails : AsyncOnSizeChangedBaseXtraUserControl
    {
        /// <summary>
        /// Starts an automatic run for aSession in two steps: first a per-scenario work item keyed
        /// on scenario 0 of TuneObj, then a session-level item keyed on aSession. Only when both
        /// return WorkAdded does it update the mode panel and send Lab_PreCommand. Nothing happens
        /// when aSession is null or CheckConnection rejects its connection profile.
        /// </summary>
        internal void AutoStartAutoOptimize(TuningSession aSession)
        {
            if (aSession != null && this.CheckConnection(aSession.ConnectionProfile))
            {
                // The work keys and the chain command type are set on TuneObj, so aSession's own
                // scenario list and ChainCommandType are not written by this method.
                TuningSession TuneObj = aSession.CloneWithoutScenario(new Scenario(0));

                List<TConcurrentSearchingObj> listToAbort = new List<TConcurrentSearchingObj>();

                // NoSearch stays as the result for any mode other than Optimize, Baseline or
                // Analysis, so such sessions skip every later step.
                ConcurrentSearchingRtn rtnConcurrentobj = ConcurrentSearchingRtn.NoSearch;

                switch (TuneObj.Mode)
                {
                    case LabMode.Optimize:
                        rtnConcurrentobj = this.ConcurrentAdd(new List<List<string>>() { LabCommon.ToKey(TuneObj, 0) }, TLabProcessing.AutoOptimize, ref listToAbort);
                        break;
                    case LabMode.Baseline:
                        rtnConcurrentobj = this.ConcurrentAdd(new List<List<string>>() { LabCommon.ToKey(TuneObj, 0) }, TLabProcessing.AutoBaseline, ref listToAbort);
                        break;
                    case LabMode.Analysis:
                        rtnConcurrentobj = this.ConcurrentAdd(new List<List<string>>() { LabCommon.ToKey(TuneObj, 0) }, TLabProcessing.AutoAnalyze, ref listToAbort);
                        break;
                    default:
                        break;
                }
                // The session-level item is tried only after the scenario-level item was newly
                // added; any other result from the first ConcurrentAdd ends the method.
                if (rtnConcurrentobj == ConcurrentSearchingRtn.WorkAdded)
                {
                    switch (TuneObj.Mode)
                    {
                        case LabMode.Optimize:
                            // The session-level key is built from aSession, which can differ
                            // from the session shown when the auto-start targets another one.
                            rtnConcurrentobj = this.ConcurrentAdd(LabCommon.ToKey(aSession), TLabProcessing.SessionAutoOptimize);
                            break;
                        case LabMode.Baseline:
                            rtnConcurrentobj = this.ConcurrentAdd(LabCommon.ToKey(aSession), TLabProcessing.SessionAutoBaseline);
                            break;
                        case LabMode.Analysis:
                            rtnConcurrentobj = this.ConcurrentAdd(LabCommon.ToKey(aSession), TLabProcessing.SessionAutoAnalyze);
                            break;
                    }
                    if (rtnConcurrentobj == ConcurrentSearchingRtn.WorkAdded)
                    {
                        // The mode panel changes only when the started session is the one on
                        // screen. Analysis mode gets the HasWork state and a cleared panel but no
                        // Started flag, since only Optimize and Baseline have one.
                        if (FCurrentSession != null && FCurrentSession.SessionID == aSession.SessionID)
                        {
                            this.ucScenarioMode.OriginalSQLState = SEOriginalSQLState.HasWork;
                            this.ucScenarioMode.ClearState();
                            switch (TuneObj.Mode)
                            {
                                case LabMode.Optimize:
                                    this.ucScenarioMode.AutoOptimizeState = SEAutoOptimizeState.Started;
                                    break;
                                case LabMode.Baseline:
                                    this.ucScenarioMode.AutoBaselineState = SEAutoBaselineState.Started;
                                    break;
                                default:
                                    break;
                            }
                        }
                        
                        // The chain command type mirrors the mode, so the receiver of
                        // Lab_PreCommand can tell which automatic run TuneObj belongs to.
                        switch (TuneObj.Mode)
                        {
                            case LabMode.Optimize:
                                TuneObj.ChainCommandType = TLabChainCommandType.AutoOptimize;
                                break;
                            case LabMode.Baseline:
                                TuneObj.ChainCommandType = TLabChainCommandType.AutoBaseline;
                                break;
                            case LabMode.Analysis:
                                TuneObj.ChainCommandType = TLabChainCommandType.AutoAnalyze;
                                break;
                            default:
                                break;
                        }

                        this.CallMain(TLabUItoUIActions.Lab_PreCommand, TuneObj);
                    }
                    else
                    {
                        // When the session-level add does not return WorkAdded, Concurrent is
                        // called with the same per-scenario key and processing kind as the first
                        // add, with the Searh action and the same listToAbort.
                        switch (TuneObj.Mode)
                        {
                            case LabMode.Optimize:
                                this.Concurrent(new List<List<string>>() { LabCommon.ToKey(TuneObj, 0) }, TLabProcessing.AutoOptimize, null, ConcurrentAction.Searh, ref listToAbort);
                                break;
                            case LabMode.Baseline:
                                this.Concurrent(new List<List<string>>() { LabCommon.ToKey(TuneObj, 0) }, TLabProcessing.AutoBaseline, null, ConcurrentAction.Searh, ref listToAbort);
                                break;
                            case LabMode.Analysis:
                                this.Concurrent(new List<List<string>>() { LabCommon.ToKey(TuneObj, 0) }, TLabProcessing.AutoAnalyze, null, ConcurrentAction.Searh, ref listToAbort);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }


        private void btnGetPlan_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The wait cursor covers only the synchronous Action_OnGrid call for the current
            // scenario and row, and is reset to the default afterwards.
            Cursor = Cursors.WaitCursor;
            this.Action_OnGrid(TAction.GetPlan, TActionScope.CurrentScenarioNRow);
            Cursor = Cursors.Default;
        }

        private void btnGenerateBaseline_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Action_OnGrid(TAction.GenBaseline, TActionScope.AllScenarios);
        }


        private void btnCreateUserDefined_ItemClick(object sender, ItemClickEventArgs e)
        {
            // BeginInvoke queues the action on the UI thread, so it runs after this click handler
            // has returned rather than inside it.
            this.BeginInvoke((MethodInvoker)delegate
            {
                this.Action_OnGrid(TAction.CreateUserDefined, TActionScope.AllCheckedScenarios);
            });
        }

        private void btnSetConnection_ItemClick(object sender, ItemClickEventArgs e)
        {
            // FCurrentSession is passed by ref, so the called method can replace the field itself,
            // not only change the object it points to.
            this.SQLLabMainMidUIRef.GetLabConnectionAndSchema(ref this.FCurrentSession, false);
        }

        private void ucSQLTextScenario_NavigatorPopupClosing(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            if (this.SQLLabMainMidUIRef != null)
            {
                // Saves with all three flags false; SaveSQLDetailsData differs by passing true as
                // the third flag.
                this.SQLLabMainMidUIRef.SaveCurrentLabSession(false, false,false);
            }
        }

        /// <summary>
        /// Saves the lab session when the SQL editor is editable, with the third flag set to true;
        /// a read-only editor skips the save. The two trace lines differ only in the trailing 1 and
        /// 2 appended to the message.
        /// </summary>
        void SaveSQLDetailsData()
        {
            TLogMessage.SendLog(LogCategory.Trace, nameof(ucSQLLabSQLDetails) + " - " + nameof(SaveSQLDetailsData) + "()" + 1);
            TLogMessage.SendLog(LogCategory.Trace, nameof(ucSQLLabSQLDetails) + " - " + nameof(SaveSQLDetailsData) + "()" + 2);
            if (this.SQLLabMainMidUIRef != null && !this.ucSQLTextScenario.EditorReadOnly)
            {
                this.SQLLabMainMidUIRef.SaveCurrentLabSession(false, false, true);
            }
        }

        private void ucSQLLabTextScenario_Leave(object sender, object aItem)
        {
            this.SaveSQLDetailsData();
        }

        internal void ChangeFocusScenario(int aID)
        {
            this.ScenarioGrid.SetGridViewFocusedRow(aID);
        }

        /// <summary>
        /// Runs when the editor's navigator picks a scenario. It first brings the grid's focus and
        /// selection to that scenario, then fetches its detail, clears the old UI and fills the
        /// editor. Each fetched result is used only if its SessionID matches FCurrentSession, it
        /// holds at least one scenario, and that scenario is still the grid's current one.
        /// </summary>
        private void ucSQLLabTextScenario1_OnSelectedSecnarioChanged(TuningSession aTune)
        {
            if (FCurrentSession == null || aTune == null || FCurrentSession.SessionID != aTune.SessionID || aTune.ScenarioList.Count <= 0) return;
            // Focus moves only when the grid is on a different scenario, and a row is selected
            // only when none is, so an existing multi-row selection is kept.
            if (this.ScenarioExplorerGrid.CurrentScenarioID != aTune.ScenarioList[0].ScenarioID)
            {
                this.ScenarioGrid.SetGridViewFocusedRow(aTune.ScenarioList[0].ScenarioID);
            }
            if (this.ScenarioGrid.ScenarioExplorerGridView.SelectedRowsCount == 0)
            {
                this.ScenarioGrid.SelectRowByID(aTune.ScenarioList[0].ScenarioID);
            }
            // Layout of this control and the plan view is held from here until the matching resume
            // calls at the end, so the many property changes below repaint once.
            TCommon.SuspendLayoutCascade(this);
            ucPlan.SuspendLayout();
            ucPlan.BeginUpdate();

            // LoadingDetail stays true while the detail is filled; it is set back to false only on
            // the path that pushes SQL through Return_SQLUpdated.
            this.SQLTextScenario.LoadingDetail = true;
            this.ucSQLTextScenario.SetUIMode(aTune.Mode, this.SQLTextScenario.SelectedScenarioType);

            object ResultObj;

            // GetRowHandleByID returns -1 when the grid has no row for the scenario; then the main
            // UI is asked for the scenario through Lab_GetScenario instead.
            if (this.ScenarioGrid.GetRowHandleByID(aTune.ScenarioList[0].ScenarioID) != -1)
            {
                ResultObj = this.Action_OnGrid(TAction.GetScenario, TActionScope.AllCheckedScenarios);
            }
            else
            {
                ResultObj = this.CallMain(TLabUItoUIActions.Lab_GetScenario, aTune);
            }

            // The old detail is cleared after the fetch and before any filling, whether or not the
            // fetch returned a usable session.
            this.ClearUIOnScenarioChanged(true);
            if (ResultObj is TuningSession tsResult && this.FCurrentSession.SessionID == tsResult.SessionID
                && tsResult.ScenarioList.Count > 0)
            {
                // In Baseline mode a second fetch with TScenarioType.Baseline puts the baseline
                // scenario's unformatted SQL into the baseline editor, when that editor exists.
                if (FCurrentSession.Mode == LabMode.Baseline)
                {
                    if (FEditorBaselineSQLText != null)
                    {
                        ResultObj = this.Action_OnGrid(TAction.GetScenario, TActionScope.AllCheckedScenarios, TScenarioType.Baseline);
                        if (ResultObj is TuningSession tsOriResult && this.FCurrentSession.SessionID == tsOriResult.SessionID
                            && tsOriResult.ScenarioList.Count > 0)
                        {
                            if (this.ScenarioExplorerGrid.CurrentScenarioID == tsOriResult.ScenarioList[0].ScenarioID)
                            {

                                FEditorBaselineSQLText.SQLText = tsOriResult.ScenarioList[0].UnformattedSQLText;
                            }
                        }
                    }
                }
                // In Analysis mode a second fetch with TScenarioType.NotAssigned fills both
                // formatted and unformatted text. OriginalSQLText becomes string.Empty when the
                // scenario's value is null or empty.
                if (FCurrentSession.Mode == LabMode.Analysis)
                {
                    if (ucSQLTextScenario != null)
                    {
                        ResultObj = this.Action_OnGrid(TAction.GetScenario, TActionScope.AllCheckedScenarios, TScenarioType.NotAssigned);
                        if (ResultObj is TuningSession tsOriResult && this.FCurrentSession.SessionID == tsOriResult.SessionID
                            && tsOriResult.ScenarioList.Count > 0)
                        {
                            if (this.ScenarioExplorerGrid.CurrentScenarioID == tsOriResult.ScenarioList[0].ScenarioID)
                            {
                                FormattedUnformattedSQLUtil.AssignBothSQLText(ucSQLTextScenario, tsOriResult.ScenarioList[0]);
                                ucSQLTextScenario.OriginalSQLText = string.IsNullOrEmpty(tsOriResult.ScenarioList[0].OriginalSQLText) ? string.Empty : tsOriResult.ScenarioList[0].OriginalSQLText;
                            }
                        }
                    }
                }
                this.Return_Classification(tsResult);
                if (this.ScenarioGrid.CurrentScenarioID == tsResult.ScenarioList[0].ScenarioID)
                {
                    // A non-baseline scenario with no SQL text clears the editor detail so text
                    // from the previously shown scenario does not remain.
                    if (tsResult.ScenarioList[0].GeneratedType != TScenarioType.Baseline && !tsResult.ScenarioList[0].HasSQLText())
                    {
                        this.ucSQLTextScenario.ClearDetail();
                    }

                    if (this.SQLTextScenario.SelectedScenario != null)
                    {
                        // The fetched scenario's GeneratedType is overwritten with the editor's
                        // selected type before Return_SQLUpdated uses it.
                        tsResult.ScenarioList[0].GeneratedType = this.SQLTextScenario.SelectedScenarioType;

                        Return_SQLUpdated(tsResult.ScenarioList[0], true);
                        SQLTextScenario.LoadingDetail = false;
                        this.ucScenarioStatisticsTreeList1.ChangeScenario(this.FCurrentSession.GetScenarioById(this.SQLTextScenario.SelectedScenarioID));
                        // Bind variables are refreshed only when the fetched scenario is also the
                        // editor's selected scenario.
                        if (tsResult.ScenarioList[0].ScenarioID == this.SQLTextScenario.SelectedScenarioID)
                        {
                            Return_BindVarUpdated(this.FCurrentSession, false);
                        }
                    }
                }
            }
            // The actions follow the scenario once its detail (its index references) is loaded.
            this.UpdateActions(this.FCurrentSession);
            // Update and layout are resumed in the reverse order of the suspend calls above.
            ucPlan.EndUpdate();
            ucPlan.ResumeLayout();
            TCommon.ResumeLayoutCascade(this);
        }

        /// <summary>
        /// Fills the detail from a session the caller already holds, instead of fetching it.
        /// aClearPlan decides whether ClearUIOnScenarioChanged also clears the plan. Filling goes
        /// ahead only when the first scenario matches ScenarioID.
        /// </summary>
        internal void LoadScenarioDetail(TuningSession aSessionWithAScenario, bool aClearPlan)
        {
            if (FCurrentSession == null || aSessionWithAScenario == null || FCurrentSession.SessionID != aSessionWithAScenario.SessionID ||
                aSessionWithAScenario.ScenarioList.Count <= 0) return;
            this.SQLTextScenario.LoadingDetail = true;
            this.ClearUIOnScenarioChanged(aClearPlan);

            if (this.FCurrentSession.SessionID == aSessionWithAScenario.SessionID)
            {
                this.Return_Classification(aSessionWithAScenario);
                if (this.ScenarioID == aSessionWithAScenario.ScenarioList[0].ScenarioID)
                {
                    if (aSessionWithAScenario.ScenarioList[0].GeneratedType != TScenarioType.Baseline && !aSessionWithAScenario.ScenarioList[0].HasSQLText())
                    {
                        this.ucSQLTextScenario.ClearDetail();
                    }
                    // Here GeneratedType is copied from the selected scenario object itself, and
                    // bind variables are refreshed before the statistics tree changes scenario.
                    Scenario selectedScenario = this.ucSQLTextScenario.SelectedScenario;
                    if (selectedScenario != null)
                    {
                        aSessionWithAScenario.ScenarioList[0].GeneratedType = selectedScenario.GeneratedType;
                        this.Return_SQLUpdated(aSessionWithAScenario.ScenarioList[0], true);
                        this.SQLTextScenario.LoadingDetail = false;
                        this.Return_BindVarUpdated(aSessionWithAScenario, false);
                        this.ucScenarioStatisticsTreeList1.ChangeScenario(this.FCurrentSession.GetScenarioById(selectedScenario.ScenarioID));
                    }
                }
            }
        }

        /// <summary>
        /// A null session is ignored; otherwise the changed scenario comment is handed to the main
        /// UI.
        /// </summary>
        private void ScenarioGrid_OnScenarioCommentModified(TuningSession ts)
        {
            if (ts != null)
            {
                SQLLabMainMidUIRef.ModifyScenarioComment(ts);
            }
        }

        private void ucSQLTextScenario_OnBaselineOptionsChanged()
        {
            FSQLLabMainMidUIRef.ModifyBaselineIsPLSQL();
        }

        /// <summary>
        /// Runs on every change of the editor's SQL. It records the first user edit for each
        /// session and scenario pair, refreshes the actions, mirrors Original SQL into the baseline
        /// editor in Baseline mode, and keeps the mode panel's original-SQL state in step with
        /// whether the text is blank.
        /// </summary>
        private void ucSQLTextScenario_OnSQLTextChanged(object sender, object aItem)
        {
            if (FCurrentSession != null)
            {
                if (ucSQLTextScenario.SelectedScenarioID > -1)
                {
                    // The key is the text of SessionID followed by the text of the scenario ID,
                    // with nothing between them.
                    String SessionIDScenarioIDKey = FCurrentSession.SessionID.ToString() + ucSQLTextScenario.SelectedScenarioID.ToString();

                    // A key is added at most once, and only for a change not made by the program
                    // that FormattedUnformattedSQLUtil.IsModified reports as a modification.
                    // Before the editor is committed, IsSQLChangeByProgram is set to true.
                    if(! ucSQLTextScenario.IsSQLChangeByProgram 
                        && !IsScenarioSQLModified.ContainsKey(SessionIDScenarioIDKey) 
                        && FormattedUnformattedSQLUtil.IsModified(ucSQLTextScenario.MainSQLEditor))
                    {
                        this.IsScenarioSQLModified.Add(SessionIDScenarioIDKey, true);
                        ucSQLTextScenario.IsSQLChangeByProgram = true;
                        FormattedUnformattedSQLUtil.Commit(ucSQLTextScenario.MainSQLEditor);
                    }
                    this.UpdateActions(FCurrentSession);
                    
                    // While the Original scenario is edited in Baseline mode, the baseline editor
                    // receives the unformatted form of the main editor's text.
                    if (ucSQLTextScenario.SelectedScenarioType == TScenarioType.Original && FCurrentSession.Mode == LabMode.Baseline)
                    {
                        if (FEditorBaselineSQLText != null)
                        {
                            FEditorBaselineSQLText.SQLText = FormattedUnformattedSQLUtil.GetUnformattedSQL(ucSQLTextScenario.MainSQLEditor);
                        }
                    }
                }

                // The blank or not-blank state is set when no scenario is selected or the selected
                // one is the session's original scenario; other scenarios leave the mode panel's
                // state alone.
                if (ucSQLTextScenario.SelectedScenario == null ||
                    (FCurrentSession.OriginalScenario != null && ucSQLTextScenario.SelectedScenario.ScenarioID == FCurrentSession.OriginalScenario.ScenarioID))
                {
                    if (this.ucSQLTextScenario.IsSQLTextBlank)
                    {
                        this.ucScenarioMode.OriginalSQLState = SEOriginalSQLState.Blank;
                    }
                    else
                    {
                        this.ucScenarioMode.OriginalSQLState = SEOriginalSQLState.NotBlank;
                    }
                }
            }

            //- Clear Schema Information if Scenario is null
            if (ucSQLTextScenario.SelectedScenario == null)
            {
                // Schema information and the scenario's XML description are emptied whenever no
                // scenario is selected, even when FCurrentSession is null.
                this.ucSchema.Clear();
                this.CurrentScenarioDescDetailXML = string.Empty;
            }
        }

        private void ucSQLTextScenario_RestartLabKeepOriginal()
        {
            this.Action_OnGrid(TAction.RestartLabKeepOriginal, TActionScope.None);
        }

        private void ucSQLTextScenario_RestartLabClearOriginal()
        {
            this.Action_OnGrid(TAction.RestartLabClearOriginal, TActionScope.None);
        }
        
        private void ucSQLTextScenario_FSQLInformationDisp()
        {
            this.tlwLabInformation.Activate();
        }

        private void GridScenarioDetail_OnSelectedStatusChanged(object aItem)
        {
            UpdateActions(FCurrentSession);
        }

        /// <summary>
        /// Forwards to the FGeneralProcInUI delegate and returns its result, or null when no
        /// delegate is set.
        /// </summary>
        private object GridScenarioDetail_FGeneralProcInUI(object aAction, object aData)
        {
            object ReturnVal = null;
            if (this.FGeneralProcInUI != null)
            {
                ReturnVal = this.FGeneralProcInUI(aAction, aData);
            }
            return ReturnVal;
        }

        /// <summary>
        /// Forwards to the FExecuteInUIToUserControl delegate and returns its result, or null when
        /// no delegate is set.
        /// </summary>
        private object GridScenarioDetail_FExecuteInUIToUserControl(object aAction, object aData)
        {
            object ReturnVal = null;
            if (this.FExecuteInUIToUserControl != null)
            {
                ReturnVal = this.FExecuteInUIToUserControl(aAction, aData);
            }
            return ReturnVal;
        }

        /// <summary>
        /// Moves the editor's navigator to the grid's scenario only when they differ. An ID of -1,
        /// meaning no row, also clears the detail. Actions are refreshed in every case.
        /// </summary>
        private void GridScenarioDetail_OnSelectedRowChange(int aScenariosID)
        {
            if (this.ucSQLTextScenario.SelectedScenarioID != aScenariosID)
            {
                this.ucSQLTextScenario.SetSelecteIndexByScenarioID(aScenariosID);

                if(aScenariosID == -1)
                {
                    this.ClearScenarioDetail();
                }
            }
            this.UpdateActions(this.FCurrentSession);
        }

        private void GridScenarioDetail_OnOptimizationGoalChanged(TuningSession aTune)
        {
            this.CallMain(TLabUItoUIActions.Lab_OptimizationGoalChanged, aTune);
        }

        #region -----------------Refill Navigator----------------------
        /// <summary>
        /// The navigator is refilled first; a null or empty list then clears the scenario detail as
        /// well.
        /// </summary>
        private void NavigatorRefill(List<Scenario> listOfScenario)
        {
            this.SQLTextScenario.NavigatorRefillItem(listOfScenario);
            if (listOfScenario == null || listOfScenario.Count <= 0)
            {
                this.ClearScenarioDetail();
            }
        }
        #endregion

        private void ScenarioMode_OnModePasteSQL(object sender, EventArgs e)
        {
            // The editor gets focus first so the clipboard text is pasted into its selected view.
            this.ucSQLTextScenario.Select();
            this.ucSQLTextScenario.Editor.SelectedView.PasteFromClipboard();
        }

        private void ScenarioMode_OnModeGetSQLFromFile(object sender, EventArgs e)
        {
            this.ucSQLTextScenario.ShowDialogForOpen();
        }

        /// <summary>
        /// This and the following mode-panel handlers reuse the matching toolbar click handlers,
        /// passing null for sender and event arguments.
        /// </summary>
        private void ScenarioMode_OnModeAutoOptimize(object sender, EventArgs e)
        {
            this.btnAutoOptimize_ItemClick(null, null);
        }

        private void ucScenarioMode_OnModeAutoBaseline(object sender, EventArgs e)
        {
            this.btnAutoOptimizeBaseline_ItemClick(null, null);
        }

        private void ucScenarioMode_OnModeAutoAnalyze(object sender, EventArgs e)
        {
            this.btnAutoAnalyze_ItemClick(null, null);
        }

        private void ucScenarioMode_OnModeGenBaseline(object sender, EventArgs e)
        {
            this.btnGenerateBaseline_ItemClick(null, null);
        }

        private void ScenarioMode_OnModeAbort(object sender, EventArgs e)
        {
            this.btnAbortAuto_ItemClick(null, null);
        }

        /// <summary>
        /// Wraps the one scenario to abort in a list passed as extra data, with AllScenarios as the
        /// scope.
        /// </summary>
        private void ScenarioMode_OnModeAbortCurrentExecute(object sender, Scenario e)
        {
            List<Scenario> lstScenario = new List<Scenario>();
            lstScenario.Add(e);
            this.Action_OnGrid(TAction.AbortRequest, TActionScope.AllScenarios, lstScenario);
        }

        private void ScenarioMode_OnModeRewriteAndIndexe(object sender, EventArgs e)
        {
            this.btnOptimizeAndIndex_ItemClick(null, null);
        }

        private void ScenarioMode_OnModeUserDefined(object sender, EventArgs e)
        {
            this.btnCreateUserDefined_ItemClick(null, null);
        }

        private void ScenarioMode_OnModeBatchRun(object sender, EventArgs e)
        {
            this.btnBatchRunAuto_ItemClick(null, null);
        }

        private void ScenarioMode_OnModeIndex(object sender, EventArgs e)
        {
            this.btnGenerateVirtualIndex_ItemClick(null, null);
        }

        private void ScenarioMode_OnModeOptimize(object sender, EventArgs e)
        {
            this.btnOptimize_ItemClick(null, null);
        }

        /// <summary>
        /// Raises ShowOptimizeIL with the same sender and arguments when it has subscribers;
        /// ShowIndexIL below works the same way.
        /// </summary>
        private void ScenarioMode_OnModeChangeDepthOptimze(object sender, EventArgs e)
        {
            if (ShowOptimizeIL != null)
            {
                ShowOptimizeIL(sender, e);
            }
        }

        private void ScenarioMode_OnModeChangeDepthIndex(object sender, EventArgs e)
        {
            if (ShowIndexIL != null)
            {
                ShowIndexIL(sender, e);
            }
        }

        private void ScenarioMode_OnStatusChanges(string aSessionID)
        {
            this.UpdateSQLInfomationStatusAndRefresh(aSessionID);
        }

        /// <summary>
        /// Wires the editor, plan and schema events and sets up menus, explorer and help. Both
        /// design-mode checks are used because DesignMode can read false for nested controls at
        /// design time, and the wiring must only happen at run time.
        /// </summary>
        private void ucSQLLabSQLDetailsMidUI_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode && LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                this.ucSQLTextScenario.Leave += new System.EventHandler(this.ucSQLLabTextScenario_Leave);
                this.ucSQLTextScenario.Editor.LostFocus += new System.EventHandler(Editor_LostFocus);

                this.ucSQLTextScenario.OnSelectedSecnarioChanged += new ucSQLLabTextEditor.ISQLNavigatorCtrlEventHandler(this.ucSQLLabTextScenario1_OnSelectedSecnarioChanged);
                this.ucSQLTextScenario.OnSQLTextChanged += new ucSQLLabTextEditor.SQLTextChangedEventHandler(this.ucSQLTextScenario_OnSQLTextChanged);
                this.ucSQLTextScenario.OnBaselineOptionsChanged += new ucSQLLabTextEditor.voidvoid(ucSQLTextScenario_OnBaselineOptionsChanged);
                this.ucSQLTextScenario.RestartLabKeepOriginal += ucSQLTextScenario_RestartLabKeepOriginal;
                this.ucSQLTextScenario.RestartLabClearOriginal += ucSQLTextScenario_RestartLabClearOriginal;
                // The editor starts not restartable, not loading detail, and with its open button
                // shown.
                this.ucSQLTextScenario.Restartable(false);
                this.ucSQLTextScenario.LoadingDetail = false;
                this.ucSQLTextScenario.OpenButtonVisible = true;

                this.ucSQLTextScenario.NavigatorPopupClosing += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.ucSQLTextScenario_NavigatorPopupClosing);

                this.ucSQLTextScenario.OnConnectClick += new ucSQLLabTextEditor.voidvoid(this.ucSQLTextScenario_OnConnectClick);
                this.ucSQLTextScenario.OnGetPlanClick += new ucSQLLabTextEditor.voidvoid(this.ucSQLTextScenario_OnGetPlanClick);

                this.ucSQLTextScenario.OnIndexCommand += ucSQLLabIndex1_OnIndexCommand;

                this.ucSQLTextScenario.OnCheckAllowChange += this.ucSQLTextScenario_OnCheckAllowChange;

                this.ucSQLTextScenario.FSQLInformationDisp += this.ucSQLTextScenario_FSQLInformationDisp;

                // The plan view is set up for Oracle and the application's language before its
                // step and help events are attached.
                this.ucPlan.Init(TDatabaseType.Oracle, TParaComm.Instance.LanguageName_ForApplication);
                this.ucPlan.ShowPlanStep += new ucExplainPlan.ShowPlanStepHandler(ucPlan_ShowPlanStep);
                this.ucPlan.ShowPlanHelp += new ucExplainPlan.ShowPlanHelpHandler(ucPlan_ShowPlanHelp);

                btnShowCaptionMain = TCommonPopupActions.ToolBar.AttachShowCaptionMenuItem(barMainTools);
                ScenarioExplorerGrid.SetGridShowGraphicValue(TParaQueue.Instance.SQLDetailShowGraph.Value);
                ucSchema.CurrentModule = TOracleCommon.Layouts.Task_Detail;
                ucSchema.CurrentSubModule = TOracleCommon.TLayoutsSubName.Task_Detail_SQLText;
                ucSchema.OnCheckAndGetConnection += new ucSchemaInfo.delegate_CheckAndGetConnection(ucSchema_OnCheckAndGetConnection);

                this.InitContextMenu();
                this.InitScenarioExplorer();
                this.initHelp();

                tlwDescribleDetails.VisibleChanged += new EventHandler(ucSchema.ucSchemaInfo_VisibleChanged);
                ucBindVariable1.DisablCursor(true);
            }
        }



        private void ucSQLTextScenario_OnGetPlanClick()
        {
            this.btnGetPlan.PerformClick();
        }

        /// <summary>
        /// Sends an index command to the matching handler and returns the updated index list, or
        /// null when the action is unknown or the handler rejects the result. Actions are refreshed
        /// in every case.
        /// </summary>
        private List<Quest.Tuning.Oracle.Common.TIndexObject> ucSQLLabIndex1_OnIndexCommand(IndexUIEventArgument arg)
        {
            List<Quest.Tuning.Oracle.Common.TIndexObject> ReturnVal = null;
            switch (arg.Action)
            {
                case TIdxAction.New:
                    ReturnVal = ucSQLLabIndex1_NewIndex(arg);
                    break;
                case TIdxAction.AddIndexReference:
                    ReturnVal = ucSQLLabIndex1_AddIndexReference(arg);
                    break;
                case TIdxAction.ModifyIndex:
                    ReturnVal = ucSQLLabIndex1_ModifyIndex(arg);
                    break;
                case TIdxAction.ModifyIndexStatus:
                    ReturnVal = ucSQLLabIndex1_ModifyIndexStatus(arg);
                    break;
                case TIdxAction.RemoveIndexReference:
                    ReturnVal = ucSQLLabIndex1_RemoveIndexReference(arg);
                    break;
                case TIdxAction.UnlinkIndex:
                    ReturnVal = ucSQLLabIndex1_UnlinkIndex(arg);
                    break;
                default:
                    break;
            }
            this.UpdateActions(FCurrentSession);
            return ReturnVal;
        }

        /// <summary>
        /// Accepts the result only when the first available index is marked Added and the first
        /// scenario is marked Added with at least one index reference. When the scenario had no
        /// indexes before the event, the virtual plan tab is shown.
        /// </summary>
        List<TIndexObject> ucSQLLabIndex1_NewIndex(IndexUIEventArgument arg)
        {
            TuningSession userTS = this.Action_OnGrid(TAction.NewIndex, TActionScope.AllCheckedScenarios) as TuningSession;

            if (userTS != null && userTS.AvailableIndex.Count > 0 && userTS.AvailableIndex[0].UIAction == TLabSessionAndScenarioUIAction.Added &&
                userTS.ScenarioList.Count > 0 && userTS.ScenarioList[0].LabScenarioUIAction == TLabSessionAndScenarioUIAction.Added &&
                userTS.ScenarioList[0].IndexReferences.Count > 0)
            {
                if (arg.IndexCountBeforeEvent == 0)
                {
                    //Show Virtual Plan Tabsheet
                    this.ucPlan.VirtualPlanTabVisible = true;
                    this.ucPlan.ShowVirtualPlan();
                }

                return userTS.AvailableIndex;
            }
            return null;
        }

        /// <summary>
        /// Same checks as a new index, except the first available index must be marked Modified,
        /// since an existing index is linked to the scenario.
        /// </summary>
        List<TIndexObject> ucSQLLabIndex1_AddIndexReference(IndexUIEventArgument arg)
        {
            TuningSession userTS = this.Action_OnGrid(TAction.AddIndex, TActionScope.AllCheckedScenarios, arg.Data) as TuningSession;
            if (userTS != null && userTS.AvailableIndex.Count > 0 && userTS.AvailableIndex[0].UIAction == TLabSessionAndScenarioUIAction.Modified &&
                userTS.ScenarioList.Count > 0 && userTS.ScenarioList[0].LabScenarioUIAction == TLabSessionAndScenarioUIAction.Added &&
                userTS.ScenarioList[0].IndexReferences.Count > 0)
            {
                if (arg.IndexCountBeforeEvent == 0)
                {
                    //Show Virtual Plan Tabsheet
                    this.ucPlan.VirtualPlanTabVisible = true;
                    this.ucPlan.ShowVirtualPlan();
                }

                return userTS.AvailableIndex;
            }
            return null;
        }

        /// <summary>
        /// Returns the session's available indexes when there is at least one, otherwise null; no
        /// UI action flags are checked.
        /// </summary>
        List<TIndexObject> ucSQLLabIndex1_ModifyIndex(IndexUIEventArgument arg)
        {
            TuningSession userTS = this.Action_OnGrid(TAction.ModifyIndex, TActionScope.AllCheckedScenarios, arg.Data) as TuningSession;
            if (userTS != null && userTS.AvailableIndex.Count > 0)
            {
                return userTS.AvailableIndex;
            }
            return null;
        }

        List<TIndexObject> ucSQLLabIndex1_ModifyIndexStatus(IndexUIEventArgument arg)
        {
            TuningSession userTS = this.Action_OnGrid(TAction.ModifyIndexStatus, TActionScope.AllCheckedScenarios, arg.Data) as TuningSession;
            if (userTS != null && userTS.AvailableIndex.Count > 0)
            {
                return userTS.AvailableIndex;
            }
            return null;
        }

        /// <summary>
        /// Accepts the result when the first available index has any UI action other than None and
        /// the first scenario is marked Deleted with at least one remaining reference.
        /// </summary>
        List<TIndexObject> ucSQLLabIndex1_RemoveIndexReference(IndexUIEventArgument arg)
        {
            TuningSession userTS = this.Action_OnGrid(TAction.DeleteIndex, TActionScope.AllCheckedScenarios, arg.Data) as TuningSession;

            if (userTS != null && userTS.AvailableIndex.Count > 0 && userTS.AvailableIndex[0].UIAction != TLabSessionAndScenarioUIAction.None &&
                userTS.ScenarioList.Count > 0 && userTS.ScenarioList[0].LabScenarioUIAction == TLabSessionAndScenarioUIAction.Deleted &&
                userTS.ScenarioList[0].IndexReferences.Count > 0)
            {
                // For example, IndexCountBeforeEvent 2 and 2 remaining references give 0, so the
                // virtual plan XML and DBMS_XPLAN text are emptied and the tab hidden. A count of
                // 3 with 2 remaining gives 1 and keeps the tab.
                if (arg.IndexCountBeforeEvent - userTS.ScenarioList[0].IndexReferences.Count == 0)
                {
                    this.ucPlan.VirtualPlanXml = string.Empty;
                    this.ucPlan.VirtualDBMSXPlan = string.Empty;
                    this.ucPlan.VirtualPlanTabVisible = false;
                }

                return userTS.AvailableIndex;
            }
            return null;
        }
    }
}
