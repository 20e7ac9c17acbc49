/*
 * Part of the lab's middle-level control: it handles session bookkeeping, refreshes the optimizer
 * and index intelligence-level buttons, brackets bulk scenario changes across the child views, and
 * merges controller results into the current session. UpdateIntelligenceLevel loads the current
 * session's rewrite settings into TConnectionManager.DictRedirectedParams. It then reads the
 * TParaOptz and TParaIdex singletons into the button texts, tooltips and supertips, and sets the
 * redirected parameters back to null. Each BeginBatch* call puts every child grid into batch mode
 * and then suspends the grids. The matching EndBatch* call resumes the grids first and then closes
 * the batches, so Begin and End calls must come in pairs. HandleBaselineExtraReturn copies the SQL
 * handle and the plan baseline in use from a controller result into the current session, but only
 * when that result belongs to the session on screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quest.Tuning.Common;
using DevExpress.XtraEditors;
using DevExpress.Utils;

using Quest.Tuning.Common.Queue;
using System.Windows.Forms;
using Quest.Tuning.Oracle.SQLab;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting.Caching;
using System.Collections;
using DevExpress.XtraTab;
using Quest.Tuning.Oracle.Queue.TuningLab;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.DevExpressCtrls;
using Quest.Tuning.Oracle.Queue.TuningLab.TraceMgmt;
using Quest.Tuning.Oracle.Queue.Properties;
using ActiproSoftware.Docking.WinForms;
using Quest.Tuning.Oracle.Queue.GUIShared;
using Quest.Tuning.Preferences.Dialogs.Ora_Pref;
using Quest.Tuning.Preferences;
using ActiproSoftware.Products.SyntaxEditor;
using ActiproSoftware.Shared;
using Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun;
using Quest.Tuning.Oracle.Common;
using DevExpress.XtraRichEdit;


namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucSQLLabMainMidUI : BaseUserControlMidLvl
    {
        /// <summary>
        /// Returns true as soon as one scenario has at least one bind variable, and stops scanning
        /// at that point. A session with an empty ScenarioList, or with no bind variables in any
        /// scenario, gives false.
        /// </summary>
        private bool IsContainsBindVar(TuningSession aTun)
        {
            Boolean FisContainsBindVar = false;
            for (int i = 0; i < aTun.ScenarioList.Count; i++)
                if (aTun.ScenarioList[i].BindVars.Count > 0)
                {
                    FisContainsBindVar = true;
                    break;
                }
            return FisContainsBindVar;
        }

        /// <summary>
        /// If the session being deleted is the one on screen, CurrentLabSession is cleared before
        /// the removal, so the UI does not keep pointing at a session that is no longer in
        /// TuningLabList.
        /// </summary>
        private void DeleteLabSession(TuningSession aLab)
        {
            if (this.IsCurrentSessionID(aLab))
            {
                CurrentLabSession = null;
            }
            //remove LabSession from Lablist
            this.TuningLabList.RemoveSession(aLab);
        }

        /// <summary>
        /// Resource hints hold the two-character sequences backslash-r and backslash-n, not real
        /// control characters. This turns them into CR and LF so the formatted tooltips break into
        /// lines. For example, the text A, backslash, n, B becomes A, a newline, then B.
        /// </summary>
        private string ResourceStringConvert(string aSource)
        {
            return aSource.Replace("\\r", "\r").Replace("\\n", "\n");
        }

        /// <summary>
        /// An existing non-empty supertip is reused and only its texts are overwritten. A null or
        /// empty one is replaced by a new tip with the title indented 6 and the body indented 12.
        /// The caller must assign the returned object back, because it may be a new instance.
        /// </summary>
        private SuperToolTip RefreshSuperToolTip(SuperToolTip aSuperToolTip, string aTitle, string aContent)
        {
            ToolTipTitleItem itemTitle = null;
            ToolTipItem itemDesp = null;

            if (aSuperToolTip == null || aSuperToolTip.IsEmpty)
            {
                aSuperToolTip = new SuperToolTip();

                itemTitle = new ToolTipTitleItem();
                itemTitle.LeftIndent = 6;
                itemTitle.Text = aTitle;

                itemDesp = new ToolTipItem();
                itemDesp.LeftIndent = 12;
                itemDesp.Text = aContent;

                aSuperToolTip.Items.Add(itemTitle);
                aSuperToolTip.Items.Add(itemDesp);
            }
            else
            {
                // Every title item gets aTitle and every other ToolTipItem gets aContent. The
                // title test comes first, so a title item never falls into the body branch.
                foreach (BaseToolTipItem item in aSuperToolTip.Items)
                {
                    if (item is ToolTipTitleItem)
                    {
                        itemTitle = item as ToolTipTitleItem;
                        itemTitle.Text = aTitle;
                    }
                    else if (item is ToolTipItem)
                    {
                        itemDesp = item as ToolTipItem;
                        itemDesp.Text = aContent;
                    }
                }
            }

            return aSuperToolTip;
        }

        /// <summary>
        /// The Best Practices header and page are visible only when aBol is true and the session is
        /// in SQLTuning mode. With no current session, the visibility is left as it is.
        /// </summary>
        public void ShowHideBestPractices(bool aBol)
        {
            //Current lab is available
            if (this.FCurrentSession != null)
            {
                tabHeaderBestPractices.PageVisible = aBol && this.FCurrentSession.Mode == LabMode.SQLTuning;
                tabpageBestPractices.PageVisible = aBol && this.FCurrentSession.Mode == LabMode.SQLTuning;
            }
        }

        /// <summary>
        /// Does nothing without a current lab, because the refresh reads
        /// CurrentLabSession.RewriteSettings and Mode.
        /// </summary>
        public void UpdateIntelligenceLevel(bool aFromUserAction)
        {
            //Current lab is available
            if (CurrentLabSession == null)
                return;

            // preference in registry
            UpdateIntelligenceLevelFromRegistry(aFromUserAction);
        }


        /// <summary>
        /// update intelligence level from registry.
        /// </summary>
        /// <param name="aFromUserAction">update Inteligence level and opt inteligence level when UpdateIntelligenceLevel called from user's action</param>
        private void UpdateIntelligenceLevelFromRegistry(bool aFromUserAction)
        {
            // apply session preferences when use user is executing optimization or index
            TConnectionManager.DictRedirectedParams = SessionBasedParam.FromParamsXML(CurrentLabSession.RewriteSettings);
            
            {
                // setLocalized receives the localized set name that fills the first placeholder of
                // the hint. Both locals are out parameters, so they are assigned only in the
                // non-Custom branches.
                string setLocalized;
                string intLevelLocalized;

                // SQLTuning and Optimize share the optimizer level, and CaptureBaseline uses the
                // baseline level. In any other mode the rewrite button text and tooltip stay
                // unchanged, but its supertip and the index button are still refreshed below.
                if (CurrentLabSession.Mode == LabMode.SQLTuning || CurrentLabSession.Mode == LabMode.Optimize)
                {
                    // The string "Custom" marks a user-defined level. Both hint placeholders are
                    // then filled with the localized Custom label instead of a set name and a
                    // level name.
                    if (TParaOptz.Instance.CustomOptzInt == "Custom")
                    {
                        btnIntellLvRewrite.Text = rcLabPre.Pref_Custom;
                        btnIntellLvRewrite.ToolTip = string.Format(ResourceStringConvert(rcTuningLab.Main_OptimizeIL_Hint), rcLabPre.Pref_Custom, rcLabPre.Pref_Custom);
                    }
                    else
                    {
                        ucPrefOptzInt.GetLocalizedOptInt(TParaOptz.Instance.OptzSetName, out setLocalized, out intLevelLocalized);
                        btnIntellLvRewrite.Text = TParaOptz.Instance.OptzIntLevelName;
                        btnIntellLvRewrite.ToolTip = string.Format(ResourceStringConvert(rcTuningLab.Main_OptimizeIL_Hint), setLocalized, TParaOptz.Instance.OptzIntLevelName);
                    }

                    // The statistics action is dispatched only for changes the user made, and it
                    // goes before the set action, which runs every time.
                    if (aFromUserAction)
                    {
                        this.ExecuteInController_Dispatcher(TLabUIActions.CollectStatistics_SetLabOpenOptimizeILOption, null);
                    }

                    this.ExecuteInController_Dispatcher(TLabUIActions.SetLabOpenOptimizeILOption, null);
                }
                else if (CurrentLabSession.Mode == LabMode.CaptureBaseline)
                {
                    // Same layout as the optimizer branch, but it reads the baseline set and level
                    // names and uses the baseline hint.
                    if (TParaOptz.Instance.CustomBaselineInt == "Custom")
                    {
                        btnIntellLvRewrite.Text = rcLabPre.Pref_Custom;
                        btnIntellLvRewrite.ToolTip = string.Format(ResourceStringConvert(rcTuningLab.Main_BaselineIL_Hint), rcLabPre.Pref_Custom, rcLabPre.Pref_Custom);
                    }
                    else
                    {
                        ucPrefBaselineInt.GetLocalizedBaselineInt(TParaOptz.Instance.BaselineSetName, out setLocalized, out intLevelLocalized);
                        btnIntellLvRewrite.Text = TParaOptz.Instance.BaselineIntLevelName;
                        btnIntellLvRewrite.ToolTip = string.Format(ResourceStringConvert(rcTuningLab.Main_BaselineIL_Hint), setLocalized, TParaOptz.Instance.BaselineIntLevelName);
                    }

                    if (aFromUserAction)
                    {
                        this.ExecuteInController_Dispatcher(TLabUIActions.CollectStatistics_SetLabOpenBaselineILOption, null);
                    }

                    this.ExecuteInController_Dispatcher(TLabUIActions.SetLabOpenBaselineILOption, null);
                }
            }

            // The supertip body is the tooltip string assigned just above, so the supertip must be
            // refreshed after the mode branches set ToolTip.
            btnIntellLvRewrite.SuperTip = RefreshSuperToolTip(btnIntellLvRewrite.SuperTip, rcSQLLabMidUI.OptimizerIntelligenceLevel, btnIntellLvRewrite.ToolTip);

            // Index Intelligence Level
            if (TParaIdex.Instance.CustomIndexInt == "Custom")
            {
                btnIntellLvIndex.Text = rcLabPre.Pref_Custom;
                btnIntellLvIndex.ToolTip = string.Format(ResourceStringConvert(rcTuningLab.Main_IndexIL_Hint), rcLabPre.Pref_Custom);
            }
            else
            {
                btnIntellLvIndex.Text = TParaIdex.Instance.IndexIntLevel.ToString();
                btnIntellLvIndex.ToolTip = string.Format(ResourceStringConvert(rcTuningLab.Main_IndexIL_Hint), TParaIdex.Instance.IndexIntLevel);
            }
            btnIntellLvIndex.SuperTip = RefreshSuperToolTip(btnIntellLvIndex.SuperTip, rcSQLLabMidUI.IndexGenerationIntelligenceLevel, btnIntellLvIndex.ToolTip);

            // clear extra criteria here, because dialog is the only place to change it, don't redirect internal calls in TParaOptz class
            TConnectionManager.DictRedirectedParams = null;
        }
        /// <summary>
        /// The details grid is always present and is not null-checked. The compare, deploy and CTR
        /// views are optional. Each must be closed by EndBatchAdd, which resumes what ChildSuspend
        /// suspends here.
        /// </summary>
        private void BeginBatchAdd()
        {
            this.ucSQLDetails.ScenarioExplorerGrid.BeginBatchAdd();
            if (this.ucCompareScenario != null)
                this.ucCompareScenario.ScenarioExplorerGrid.BeginBatchAdd();
            if (this.ucSQLLabDeployPage1 != null)
                this.ucSQLLabDeployPage1.BeginBatchAdd();
            if (ucCTRMain != null)
                ucCTRMain.ScenarioGrid.BeginBatchAdd();

            ChildSuspend();
        }

        /// <summary>
        /// Same bracketing as BeginBatchAdd, but for removal. It is paired with EndBatchRemove.
        /// </summary>
        private void BeginBatchRemove()
        {
            this.ucSQLDetails.ScenarioExplorerGrid.BeginBatchRemove();
            if (this.ucCompareScenario != null)
                this.ucCompareScenario.ScenarioExplorerGrid.BeginBatchRemove();
            if (this.ucSQLLabDeployPage1 != null)
                this.ucSQLLabDeployPage1.BeginBatchRemove();
            if (ucCTRMain != null)
                ucCTRMain.ScenarioGrid.BeginBatchRemove();

            ChildSuspend();
        }

        /// <summary>
        /// Same bracketing for a restart. It is paired with EndBatchRestart.
        /// </summary>
        private void BeginBatchRestart()
        {
            this.ucSQLDetails.ScenarioExplorerGrid.BeginBatchRestart();
            if (this.ucCompareScenario != null)
                this.ucCompareScenario.ScenarioExplorerGrid.BeginBatchRestart();
            if (this.ucSQLLabDeployPage1 != null)
                this.ucSQLLabDeployPage1.BeginBatchRestart();
            if (ucCTRMain != null)
                ucCTRMain.ScenarioGrid.BeginBatchRestart();

            ChildSuspend();
        }

        /// <summary>
        /// Suspends the grids of the details, compare and CTR views. The deploy page is not
        /// suspended here; it only receives its own Begin/End batch calls.
        /// </summary>
        private void ChildSuspend()
        {
            this.ucSQLDetails.SuspendGrid();
            if (this.ucCompareScenario != null)
                this.ucCompareScenario.SuspendGrid();
            if (ucCTRMain != null)
                ucCTRMain.ScenarioGrid.SuspendGrid();
        }

        /// <summary>
        /// Grids are resumed before any batch is ended. Then the compare view is closed before the
        /// details view, followed by the deploy page and the CTR grid.
        /// </summary>
        private void EndBatchRestart()
        {
            ChildResume();
           
            if (this.ucCompareScenario != null)
                this.ucCompareScenario.ScenarioExplorerGrid.EndBatchRestart();
            this.ucSQLDetails.ScenarioExplorerGrid.EndBatchRestart();

            if (this.ucSQLLabDeployPage1 != null)
                this.ucSQLLabDeployPage1.EndBatchRestart();
            if (ucCTRMain != null)
                ucCTRMain.ScenarioGrid.EndBatchRestart();
        }

        /// <summary>
        /// Every view receives the same list of scenarios gathered during the batch.
        /// </summary>
        private void EndBatchAdd(IList<Scenario> scens)
        {
            ChildResume();
            if (this.ucCompareScenario != null)
                this.ucCompareScenario.ScenarioExplorerGrid.EndBatchAdd(scens);
            this.ucSQLDetails.ScenarioExplorerGrid.EndBatchAdd(scens);

            if (this.ucSQLLabDeployPage1 != null)
                this.ucSQLLabDeployPage1.EndBatchAdd(scens);
            if (ucCTRMain != null)
                ucCTRMain.ScenarioGrid.EndBatchAdd(scens);
        }

        /// <summary>
        /// Each view receives the incoming session's complete ScenarioList after the removal, not
        /// the list of removed items.
        /// </summary>
        private void EndBatchRemove(TuningSession incomingSession)
        {
            ChildResume();
          
            if (this.ucCompareScenario != null)
                this.ucCompareScenario.ScenarioExplorerGrid.EndBatchRemove(incomingSession.ScenarioList);
            this.ucSQLDetails.ScenarioExplorerGrid.EndBatchRemove(incomingSession.ScenarioList);

            if (this.ucSQLLabDeployPage1 != null)
                this.ucSQLLabDeployPage1.EndBatchRemove(incomingSession.ScenarioList);
            if (ucCTRMain != null)
                ucCTRMain.ScenarioGrid.EndBatchRemove(incomingSession.ScenarioList);
        }

        /// <summary>
        /// Controller results for other sessions are ignored. A result is acted on only when both
        /// sessions are given, a lab is current, and ActualSession has the current session's ID.
        /// </summary>
        private void HandleBaselineExtraReturn(TLabControllerActions ctrlAction, TuningSession ActualSession, TuningSession incomingSession)
        {
            if (ActualSession != null && incomingSession != null
                && CurrentLabSession != null && IsCurrentSessionID(ActualSession))
            {
                switch (ctrlAction)
                {
                    case TLabControllerActions.LabGetScenarioPlan_Content:
                    case TLabControllerActions.LabRefreshAllPlan_Content:
                    case TLabControllerActions.LabFillMissingPlan_Content:
                    case TLabControllerActions.LabOptimize_Content:
                    case TLabControllerActions.LabGenBaseline_Content:
                    case TLabControllerActions.LabGetBindVarList_Content:
                    case TLabControllerActions.LabIndexAdvice_Content:
                    case TLabControllerActions.LabOptimizeAndIndexIndexStage_Content:
                    case TLabControllerActions.LabCTRFillPlan_Content:

                        // Baseline data is taken only when the original scenario exists, has an
                        // explain plan, and that plan's flag is not outdated.
                        bool fillingBasedAfterCheck = incomingSession.OriginalScenario != null
                            && incomingSession.OriginalScenario.HasExplainPlan()
                            && !LabCommon.IsOutdated(incomingSession.OriginalScenario.ExplainPlanFlag);
                        // In CaptureBaseline mode, the handle and the baseline in use are copied
                        // only when the handle is non-empty and the plan check passes. When that
                        // happens, the deploy page also refreshes its handle display and title.
                        if (ActualSession.Mode == LabMode.CaptureBaseline)
                        {
                            if (!string.IsNullOrEmpty(incomingSession.SQLHandle) && fillingBasedAfterCheck)
                            {
                                this.FCurrentSession.SQLHandle = incomingSession.SQLHandle;
                                this.FCurrentSession.PlanBaselineInUse = incomingSession.PlanBaselineInUse;
                                if (this.ucSQLLabDeployPage1 != null)
                                {
                                    this.ucSQLLabDeployPage1.Return_SQLHandleUpdate(incomingSession, true);
                                    this.ucSQLLabDeployPage1.ToggleUI(); //title bar changed
                                }
                            }

                            // For CaptureBaseline results only a PL/SQL value other than NotPLSQL
                            // goes on to the full session refresh; NotPLSQL stops after the handle
                            // update above.
                            if (incomingSession.IsPLSQL == TIsPLSQL.NotPLSQL)
                            {
                                break;
                            }

                            // The mode of the session on screen is copied onto the incoming object
                            // before it is pushed as a full update. This keeps the update in
                            // CaptureBaseline mode whatever mode the incoming object carries.
                            incomingSession.Mode = ActualSession.Mode;
                            Return_SessionUpdated(incomingSession, true);

                            //Lab switching to oneliner NOT supported by view.
                            BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TLabUItoUIActions.Lab_UpdateSession, TQueueUserControl.ucTuneSessionTabMidUI), incomingSession);
                        }
                        else
                        {
                            // In other modes only the baseline in use is copied, and only when it
                            // is non-null and the plan check passes.
                            if (incomingSession.PlanBaselineInUse != null && fillingBasedAfterCheck)
                            {
                                this.FCurrentSession.PlanBaselineInUse = incomingSession.PlanBaselineInUse;
                            }
                        }
                        break;
                    // Loading a lab skips the explain-plan check. In CaptureBaseline mode, a
                    // non-empty handle is enough to copy the baseline in use, even if that value
                    // is null. In other modes, only a non-null value is copied.
                    case TLabControllerActions.LabLoadLab_Content:
                        if (ActualSession.Mode == LabMode.CaptureBaseline)
                        {
                            if (!string.IsNullOrEmpty(incomingSession.SQLHandle))
                            {
                                this.FCurrentSession.PlanBaselineInUse = incomingSession.PlanBaselineInUse;
                            }
                        }
                        else
                        {
                            if (incomingSession.PlanBaselineInUse != null)
                            {
                                this.FCurrentSession.PlanBaselineInUse = incomingSession.PlanBaselineInUse;
                            }
                        }
                        break;
                }
                
                
            }
        }

        // Populate data to Exadata Tab
        private void HandleExaData()
        {

            // Each view that exists fills its own Exadata tab. Absent views are skipped.
            if (ucSQLDetails != null)
                ucSQLDetails.HandleExaData();

            if (ucCompareScenario != null)
                ucCompareScenario.HandleExaData();

            if (ucCTRMain != null)
                ucCTRMain.HandleExaData();
        }
    }
}
