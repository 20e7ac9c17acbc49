/*
 * Updates the control when session and scenario changes arrive from the main side. The Return_
 * handlers copy details from a TuningSession or Scenario into the SQL text editor, the plan view,
 * the HTML info panel and the schema view. SetMode sets the execute buttons for the session's lab
 * mode. Layout changes to the scenario-mode control are bracketed by BeginScenarioModeXMLUpdate
 * and EndScenarioModeXMLUpdate, which share the FIsScenarioModeXMLUpdate flag and merge the new
 * layout into the UI store. LoadUI reads saved view state back from that store through
 * FGeneralProcInUI and sets defaults when nothing was saved, and InitScenarioExplorer connects the
 * grid and mode-control events to this control's handlers.
 */
using ActiproSoftware.UIStudio.Dock;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Compare;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.Queue.TuningLab;
using Quest.Tuning.Oracle.Scenario;
using Quest.Tuning.Oracle.Script;
using Quest.Tuning.Oracle.SQLab;
using Quest.Tuning.SessionElement;
using Quest.Tuning.SQLWorkload;
using Quest.Tuning.SQLWorkload.SQLRiskAnalysis;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucSQLLabSQLDetails : AsyncOnSizeChangedBaseXtraUserControl
    {
        #region ScenarioBarMode

        /// <summary>
        /// Closes a layout update only if one is open, so a call without a matching
        /// BeginScenarioModeXMLUpdate does nothing. The layout taken from ucScenarioMode is merged
        /// into the store, and the flag is then cleared so a second call does not merge again.
        /// </summary>
        private void EndScenarioModeXMLUpdate(TuningSession aTune)
        {
            if (FIsScenarioModeXMLUpdate)
            {
                // The key is built from session, control name and StateLayout, the same parts
                // LoadUI uses when it restores the scenario-mode layout.
                string ViewKey = FGeneralProcInUI(ChildrenAction.UIStore_GetKey, new object[] { aTune.SessionID, ucScenarioMode.Name, UIMember.StateLayout }).ToString();
                string newLayout = ucScenarioMode.EndUpdateStateLayout();
                FGeneralProcInUI(ChildrenAction.UIStore_Merge, new object[] { ViewKey, UIMember.StateLayout.ToString(), newLayout });

                FIsScenarioModeXMLUpdate = false;
            }
        }

        /// <summary>
        /// Marks the first scenario in the session's list as the executing one. A null session or
        /// an empty list is ignored. The begin and end calls around it make the change reach the
        /// stored layout.
        /// </summary>
        private void UpdateScenarioExporerExecutingScenario(TuningSession aTune)
        {
            if (aTune != null && aTune.ScenarioList.Count > 0)
            {
                BeginScenarioModeXMLUpdate(aTune);
                ucScenarioMode.UpdateCurrentExecutingScenario(aTune.ScenarioList[0]);
                EndScenarioModeXMLUpdate(aTune);
            }
        }

        #endregion

        /// <summary>
        /// Passes the session mode to the scenario-mode control, the explorer grid and the HTML
        /// panel, then sets the buttons. Any mode not listed in the switch leaves the buttons as
        /// they were.
        /// </summary>
        public void SetMode(TuningSession aSession)
        {
            ucScenarioMode.SetSessionMode(aSession.SessionID, aSession.Mode);
            ScenarioExplorerGrid.SetSessionMode(aSession.Mode);
            this.ucHtmlLabInfo1.SetSessionMode(HTMLFilePrefix.SingleOptimizer, aSession.Mode);

            switch (aSession.Mode)
            {
                case LabMode.FastReview:
                    btnExecute.Hint = rcLabSQLDetail.ExecuteSelectedSQLToCollectRunTimeStatistics;
                    btnBatchRunAuto.Hint = rcLabSQLDetail.ExecuteAllAlternativesToCollectRunTimeStatistics;
                    ucPlan.SetLabModeForPanelMessage(LabModeInPlan.ExecuteSQLNoPlan);
                    // btnBatchRunAuto's hint is set twice in each branch; the hint copied from the
                    // borrowed button is the one that stays.
                    btnBatchRunAuto.Caption = btnBatchRunNonTested.Caption;
                    btnBatchRunAuto.Hint = btnBatchRunNonTested.Hint;
                    btnBatchRunAuto.ImageIndex = btnBatchRunNonTested.ImageIndex;
                    break;
                case LabMode.Both:
                    btnExecute.Hint = rcLabSQLDetail.ExecuteSelectedPlanToCollectRunTimeStatistics;
                    btnBatchRunAuto.Hint = rcLabSQLDetail.ExecuteAllPlansToCollectRunTimeStatistics;
                    ucPlan.SetLabModeForPanelMessage(LabModeInPlan.ExecuteBoth);
                    btnBatchRunAuto.Caption = btnBatchRunAll.Caption;
                    btnBatchRunAuto.Hint = btnBatchRunAll.Hint;
                    btnBatchRunAuto.ImageIndex = btnBatchRunAll.ImageIndex;
                    break;
                // ExecutionPlan and Both set the same hints and batch button look, and differ only
                // in the message mode passed to ucPlan.
                case LabMode.ExecutionPlan:
                    btnExecute.Hint = rcLabSQLDetail.ExecuteSelectedPlanToCollectRunTimeStatistics;
                    btnBatchRunAuto.Hint = rcLabSQLDetail.ExecuteAllPlansToCollectRunTimeStatistics;
                    ucPlan.SetLabModeForPanelMessage(LabModeInPlan.ExecutePlan);
                    btnBatchRunAuto.Caption = btnBatchRunAll.Caption;
                    btnBatchRunAuto.Hint = btnBatchRunAll.Hint;
                    btnBatchRunAuto.ImageIndex = btnBatchRunAll.ImageIndex;
                    break;
                default:
                    break;
            }
        }

        // a Main SQLTranslation Sending arrives.  Do action in UI to process context in aSession
        internal void Return_SQLTranslation(TuningSession aSession)
        {
            string TextToDisplay = string.Empty;

            // A null at any link from session to SQLTranslation means no deployed translation, so
            // the info panel is hidden and the text cleared.
            if (aSession == null || aSession.SQLTranslations == null || aSession.SQLTranslations.SQLTranslation == null)
            {
                rchEdtSessionInfo.Text = string.Empty;
                pnlSessionInfo.Visible = false;
            }
            else
            {
                String DeploysToScenarioName = aSession.SQLTranslations.SQLTranslation.ToScenarioName;
                String TranslationProfile = aSession.SQLTranslations.SQLTranslation.TranslationProfile;
                DateTime DeployDateTime = aSession.SQLTranslations.SQLTranslation.DeployDateTime;

                // The resource format string receives scenario name, profile and deploy time as
                // arguments 0, 1 and 2; the time is formatted with DateTime.ToString in the
                // current culture.
                TextToDisplay = String.Format(rcLabSQLDetail.SQLTranslatDeployed, DeploysToScenarioName, TranslationProfile, DeployDateTime.ToString());
                pnlSessionInfo.Visible = true;
            }

            rchEdtSessionInfo.Text = TextToDisplay;
        }

        // a Main SessionUpdated Sending arrives.  Do action in UI to process context in aSession
        internal void Return_SessionUpdated(TuningSession aSession, bool bolRefreshBest = true)
        {
            // Refreshes the HTML details, the status and the best icon from the session, and in
            // Both mode also the original SQL text and the PL/SQL flags. A null detail leaves the
            // earlier HTML content in place rather than clearing it, and a null session does
            // nothing after the log entry.
            TLogMessage.SendLog(LogCategory.ProductFlow, "Do Return_SessionUpdated" );
            
            if (aSession != null)
            {
                if (aSession.OptimizationDetail != null)
                {
                    ucHtmlLabInfo1.HTMLInformation.OptimizationDetail = aSession.OptimizationDetail;
                }

                if (aSession.IndexRecomDetail != null)
                {
                    ucHtmlLabInfo1.HTMLInformation.IndexRecomDetail = aSession.IndexRecomDetail;
                }

                if (aSession.BaselineDetail != null)
                {
                    ucHtmlLabInfo1.HTMLInformation.BaselineDetail = aSession.BaselineDetail;
                }

                UpdateSQLInfomationStatusAndRefresh(aSession.SessionID);

                // bolRefreshBest lets a caller skip the best-icon refresh. It defaults to true,
                // and the grid is redrawn only when the session has an engine best.
                if (bolRefreshBest && aSession.HasEngineBest())
                {
                    RefreshBestIcon(aSession);
                    ScenarioExplorerGrid.Refresh();
                }



                if (aSession.Mode == LabMode.Both)
                {
                    // at least one scenario has run.

                    // the sql text of the 1st alternative may be changed during the advisor run.

                    if (aSession.ScenarioList.Count > 0)
                    {
                        Scenario scen = aSession.GetScenarioById(0);   // we cannot assume first scen is ScenarioId = 0;

                        // The editor is overwritten only when EitherSQLText finds text, so an
                        // update without text keeps what is shown; a null SGA text becomes an
                        // empty string.
                        if (scen != null && FormattedUnformattedSQLUtil.EitherSQLText(scen) != null)
                        {
                            FormattedUnformattedSQLUtil.AssignBothSQLText(ucSQLTextScenario, scen);
                            ucSQLTextScenario.SGASQLText = scen.SGAText ?? "";
                        }
                    }

                    // FSessionToShowSystemPLSQLMsg holds the sessions whose PL/SQL status came
                    // from detection. A session is added when the result is IsPLSQL and the editor
                    // was not yet in PL/SQL mode, and it stays listed on later IsPLSQL results.
                    // NotPLSQL or NotAssigned removes it and clears the detected marker. For
                    // example, if the editor is already PL/SQL and the session is not listed, an
                    // IsPLSQL result changes neither the marker nor the set.
                    if (aSession.IsPLSQL != TIsPLSQL.NotAssigned)
                    {
                        if (!ucSQLTextScenario.IsPLSQL && aSession.IsPLSQL == TIsPLSQL.IsPLSQL ||
                           FSessionToShowSystemPLSQLMsg.Contains(aSession.SessionID) && aSession.IsPLSQL == TIsPLSQL.IsPLSQL)
                        {
                            ucSQLTextScenario.IsSystemDetectedPLSQL = true;
                            if (!FSessionToShowSystemPLSQLMsg.Contains(aSession.SessionID))
                            {
                                FSessionToShowSystemPLSQLMsg.Add(aSession.SessionID);
                            }
                        }
                        else if (aSession.IsPLSQL == TIsPLSQL.NotPLSQL)
                        {
                            ucSQLTextScenario.IsSystemDetectedPLSQL = false;
                            if (FSessionToShowSystemPLSQLMsg.Contains(aSession.SessionID))
                            {
                                FSessionToShowSystemPLSQLMsg.Remove(aSession.SessionID);
                            }
                        }
                        // The editor's own PL/SQL flag is set last, after the test above has read
                        // its old value.
                        ucSQLTextScenario.IsPLSQL = (aSession.IsPLSQL == TIsPLSQL.IsPLSQL) ? true : false;
                    }
                    else
                    {
                        ucSQLTextScenario.IsSystemDetectedPLSQL = false;
                        if (FSessionToShowSystemPLSQLMsg.Contains(aSession.SessionID))
                        {
                            FSessionToShowSystemPLSQLMsg.Remove(aSession.SessionID);
                        }
                    }
                }
            }
        }

        // a Main SQLChanged Sending arrives.  Do action in UI to process context in aSession, Scenario and checkedoutdatedflag.
        public void Return_IsSQLModifiedUpdated(Scenario scen, bool DirectSkipOutdatedFlag)
        {
            // Only the scenario this control currently shows, per ScenarioID, is refreshed;
            // updates for other scenarios only set the editor's session ID. FCurrentSession must
            // be set.
            TLogMessage.SendLog(LogCategory.ProductFlow, "Do Return_IsSQLModifiedUpdated");

            ucSQLTextScenario.SessionID = FCurrentSession.SessionID;

            if (scen.ScenarioID == this.ScenarioID)
            {
                // Because of the short-circuit, CallMain is not asked when DirectSkipOutdatedFlag
                // is already true. Its result is cast to bool, so the main side must return a
                // boxed bool.
                bool DoNotCheckOutdatedFlag = DirectSkipOutdatedFlag || (bool)CallMain(TLabUItoUIActions.Lab_DuringIgnoreOutdatedFlagProcess, ScenarioID);

                ucSQLTextScenario.ScenarioID = scen.ScenarioID;
                // True exactly when the session holds a single scenario.
                ucSQLTextScenario.HasOriginalScenarioOnly = this.FCurrentSession.ScenarioList.Count == 1 ? true : false;


                // References are replaced only when the scenario has some, so an empty list keeps
                // the editor's earlier references.
                if (TCommon.HasElement(scen.IndexReferences))
                {
                    ucSQLTextScenario.IndexReferences = scen.IndexReferences;
                }

                ucSQLTextScenario.SetTablelistIndicator(scen.TablelistIndicator, false);

                // Each plan kind gets its own outdated flag, forced to false while outdated checks
                // are skipped. The other-warning flags are raised when other scenarios share this
                // plan or the flag only reports a plan difference, and the skip does not affect
                // them.
                ucPlan.ActualPlanOutdated = DoNotCheckOutdatedFlag ? false : LabCommon.IsOutdated(scen.ExplainPlanFlag);
                ucPlan.SGAPlanOutdated = DoNotCheckOutdatedFlag ? false : LabCommon.IsOutdated(scen.SGAPlanFlag);
                ucPlan.VirtualPlanOutdated = DoNotCheckOutdatedFlag ? false : LabCommon.IsOutdated(scen.VirtualPlanFlag);
                ucPlan.ExplainOtherWarning = TCommon.HasElement(scen.SamePlanScenarios) || TPlanFlagHelper.OnlyHasPlanDifference(scen.ExplainPlanFlag);
                ucPlan.SGAOtherWarning = TCommon.HasElement(scen.SamePlanScenarios) || TPlanFlagHelper.OnlyHasPlanDifference(scen.SGAPlanFlag);
                ucPlan.VirtualOtherWarning = TCommon.HasElement(scen.SamePlanScenarios) || TPlanFlagHelper.OnlyHasPlanDifference(scen.VirtualPlanFlag);

                LabCommon.PlanShowUpdatePopup(ucPlan, scen);

                if (!DoNotCheckOutdatedFlag)
                {
                    // if we get an updated outdated flag , we need to show the panel
                    ucPlan.ReloadWarningPanelXML();
                }
            }
        }

        /// <summary>
        /// Runs the same plan-flag refresh as Return_IsSQLModifiedUpdated but with no skipping. It
        /// acts only when the session is the current one and its first scenario is the one selected
        /// in the editor, and in that case the warning panel is always reloaded.
        /// </summary>
        public void ReturnPlanOutdated(TuningSession aSession)
        {
            if (aSession.SessionID == FCurrentSession.SessionID)
            {
                if (aSession.ScenarioList.Count > 0 && aSession.ScenarioList[0].ScenarioID == this.ucSQLTextScenario.SelectedScenarioID)
                {
                    Scenario scen = aSession.ScenarioList[0];

                    ucPlan.ActualPlanOutdated = LabCommon.IsOutdated(scen.ExplainPlanFlag);
                    ucPlan.SGAPlanOutdated = LabCommon.IsOutdated(scen.SGAPlanFlag);
                    ucPlan.VirtualPlanOutdated = LabCommon.IsOutdated(scen.VirtualPlanFlag);
                    ucPlan.ExplainOtherWarning = TCommon.HasElement(scen.SamePlanScenarios) || TPlanFlagHelper.OnlyHasPlanDifference(scen.ExplainPlanFlag);
                    ucPlan.SGAOtherWarning = TCommon.HasElement(scen.SamePlanScenarios) || TPlanFlagHelper.OnlyHasPlanDifference(scen.SGAPlanFlag);
                    ucPlan.VirtualOtherWarning = TCommon.HasElement(scen.SamePlanScenarios) || TPlanFlagHelper.OnlyHasPlanDifference(scen.VirtualPlanFlag);

                    LabCommon.PlanShowUpdatePopup(ucPlan, scen);

                    ucPlan.ReloadWarningPanelXML();
                }
            }
        }

        /// <summary>
        /// Passes through whatever list the editor's property returns.
        /// </summary>
        public List<string> RefreshDescDetailsFailedList => ucSQLTextScenario.RefreshDescDetailsFailedList;

        // a  Main SQLUpdated Sending arrives.  Do action in UI to process context in aSession, Scenario and checkedoutdatedflag.
        public void Return_SQLUpdated(Scenario scen, bool reload)
        {
            // Pairs with the EndUpdate at the end of the method, so every path through the method
            // has to reach that line.
            ucPlan.BeginUpdate();
            TLogMessage.SendLog(LogCategory.ProductFlow, "Do Return_SQLUpdated");
            // selected is read before the editor's ScenarioID changes below, so it is the scenario
            // selected when the update arrived. It is used later without a null check, so a
            // selection must exist.
            Scenario selected = SQLTextScenario.SelectedScenario;

            ucSQLTextScenario.SessionID = FCurrentSession.SessionID;
            ucSQLTextScenario.ScenarioID = scen.ScenarioID;
            ucSQLTextScenario.HasOriginalScenarioOnly = this.FCurrentSession.ScenarioList.Count == 1 ? true : false;

            // Text goes to the editor when either form has content: formatted text must be more
            // than whitespace, while unformatted text only needs to be non-empty.
            if (!String.IsNullOrWhiteSpace(scen.FormattedSQLText) || !String.IsNullOrEmpty(scen.UnformattedSQLText))
            {
                FormattedUnformattedSQLUtil.AssignBothSQLText(ucSQLTextScenario, scen);

                if (scen.ScenarioID == 0)
                {
                    //only the first one(original query) may be changed but does not need to refresh because it has already show in the editor.
                    //with ScenarioID=0-the original one, so don't need to do the refresh.
                    ucSQLTextScenario.SGASQLText = scen.SGAText ?? "";
                }
            }

            if (scen.IndexReferences != null && scen.IndexReferences.Count > 0)  // we should change IndexReferences in scen first before set ucSQLTextScenario.IndexReferences by scen
            {
                ucSQLTextScenario.IndexReferences = scen.IndexReferences;
            }


            // The ignore-outdated answer is asked per updated scenario here, with no caller
            // override as in Return_IsSQLModifiedUpdated.
            bool DoNotCheckOutdatedFlag = (bool)CallMain(TLabUItoUIActions.Lab_DuringIgnoreOutdatedFlagProcess, scen.ScenarioID);
            // The index argument is true when the selected scenario was generated for indexes or
            // the editor holds any index references; && binds tighter than ||, so the null and
            // count checks apply only to the references. The other arguments give ExecutionPlan
            // mode, an empty editor, a plan baseline in use, and reload.
            LabCommon.PopulatePlan(scen, ucPlan, selected.GeneratedType == TScenarioType.Index || ucSQLTextScenario.IndexReferences != null && ucSQLTextScenario.IndexReferences.Count > 0,
                this.FCurrentSession.Mode == LabMode.ExecutionPlan,
                DoNotCheckOutdatedFlag,  //For the 1st scenario,  ignore the outdated check  This is because the 1st scen will be outdated.
                String.IsNullOrEmpty(FormattedUnformattedSQLUtil.EitherSQLText(SQLTextScenario.MainSQLEditor)), !string.IsNullOrEmpty(FCurrentSession.PlanBaselineInUse), reload);


            // The view updates below apply only when the updated scenario is the one selected in
            // the editor; otherwise only the plan filled above changes.
            if (scen.ScenarioID == SQLTextScenario.SelectedScenarioID)
            {
                ucSQLTextScenario.SetTablelistIndicator(scen.TablelistIndicator, false);

                // Referenced indexes are collected as schema.index names for highlighting. Old
                // highlighting is cleared first so names from a previous scenario do not remain.
                List<string> indexSchemaDotNameList = new List<string>();
                foreach (TIndexObject io in ucSQLTextScenario.GetReferencedIndex())
                {
                    indexSchemaDotNameList.Add(io.SchemaDotIndexName);
                }
                ucPlan.ClearTextHighlightStyle();
                if (indexSchemaDotNameList.Count > 0)
                {
                    ucPlan.HighlightIndexName(indexSchemaDotNameList);
                }


                // Related tables come from the describe detail only for user-defined selections;
                // other scenario types keep the tables they already had.
                if (string.IsNullOrEmpty(scen.DescDetail) == false && selected.GeneratedType == TScenarioType.UserDefined)
                {
                    ucSQLTextScenario.RelatedTables = LabCommon.DescDetailToTables(scen.DescDetail);
                }

                var aDescDetail = scen.DescDetail;

                // no schema info; but still connected, and have description detail in session; so still can show.
                if (ucSchema.HasInfo == false)
                {
                    // When the schema view has no info and the update carried no describe detail,
                    // the session's own copy of the scenario is tried, but only while the
                    // connection profile is still connected.
                    if (string.IsNullOrEmpty(aDescDetail) && IsConnected(FCurrentSession.ConnectionProfile))
                    {
                        var ds = FCurrentSession.GetScenario(scen);
                        if (ds != null)
                        {
                            aDescDetail = ds.DescDetail;
                            ucSQLTextScenario.RelatedTables = LabCommon.DescDetailToTables(aDescDetail);
                        }
                    }
                }

                // The plan flag counts only explain and virtual plans; an SGA plan alone does not
                // count.
                UpdateDescDetail(scen.HasExplainPlan() || scen.HasVirtualPlan(), aDescDetail);


                // A null or empty alert list leaves the earlier alerts in the HTML panel.
                if (scen.Alert != null && scen.Alert.Count > 0)
                {
                    ucHtmlLabInfo1.HTMLInformation.Alert = scen.Alert;
                }


                // While the plan is fetched after execution, the SGA and virtual plans are cleared
                // with the no-plan message switched off. The message is switched back on
                // afterwards and the panel redrawn.
                if (scen.Status == TLabScenarioStatus.GettingPlan && scen.LabScenarioUIAction == TLabSessionAndScenarioUIAction.RetriveExecutionPlanOfSQLAfterExecution)
                {
                    ucPlan.ShowNoPlanMessage = false;
                    ClearPlan(TPlanType.SGAPlan);
                    ClearPlan(TPlanType.VirtualPlan);
                    ucPlan.ShowNoPlanMessage = true;

                    ucPlan.RefreshPlanPanel();
                }

                if (scen.Status == TLabScenarioStatus.ExecProgress || scen.Status == TLabScenarioStatus.AutoOptExecProgress)
                {
                    // During execution the same action clears only the virtual plan, keeps the SGA
                    // plan and does not redraw the panel here.
                    if (scen.LabScenarioUIAction == TLabSessionAndScenarioUIAction.RetriveExecutionPlanOfSQLAfterExecution)
                    {
                        ucPlan.ShowNoPlanMessage = false;
                        ClearPlan(TPlanType.VirtualPlan);
                        ucPlan.ShowNoPlanMessage = true;
                    }
                }
            }

            ucPlan.EndUpdate();
        }

        /// <summary>
        /// Decides what the schema tab shows. With a plan or a detail, the detail is stored in
        /// CurrentScenarioDescDetailXML, even when null or empty. A present detail goes to ucSchema
        /// unless the connection is invalid and the profile disconnected, which shows a
        /// not-connected title. A plan without detail gives a no-schema-info notice. With neither,
        /// that notice appears only when there is no actual plan XML; otherwise the tab is left as
        /// it is.
        /// </summary>
        private void UpdateDescDetail(bool aHasPlan, String aDescDetail)
        {
            String tabInfo = null;
            String content = string.Empty;

            if (aHasPlan || string.IsNullOrEmpty(aDescDetail) == false)
            {
                CurrentScenarioDescDetailXML = aDescDetail;  // every time when a new scenario come to UI, CurrentScenarioDescDetailXML be assigned.

                if (String.IsNullOrEmpty(aDescDetail) == false)
                {
                    // tabInfo stays null when the connection is valid or the profile is still
                    // connected, and that null is what lets the detail be shown below.
                    if (ucSchema.IsValidConnecton == false)
                    {
                        if (IsConnected(FCurrentSession.ConnectionProfile) == false)
                        {
                            tabInfo = rcTuningLab.Schema_NotConnectedDesc;
                        }
                    }

                    if (tabInfo == null)
                    {
                        // Here tabInfo is always null and content empty.
                        ucSchema.ShowDescribeInfo(true, tabInfo, content);   // leave tabInfo and content to be empty
                        ucSchema.DescDetailXML = aDescDetail;
                    }
                }
                else
                {
                    tabInfo = rcTuningLab.Schema_NoSchemaInfoTitle;
                    content = rcTuningLab.Schema_NoSchemaInfoRefreshInsteadDesc;
                }
            }
            else 
            {
                if (String.IsNullOrEmpty(ucPlan.ActualPlanXml))
                {
                    tabInfo = rcTuningLab.Schema_NoSchemaInfoTitle;
                    content = LabCommon.GetSchemaNoSchemaInfoDesc(FCurrentSession.Mode);  // union No SchemaInformation with plan
                }
            }

            // A non-null tabInfo means a notice replaces the describe info; the not-connected case
            // passes empty content.
            if (null != tabInfo)
            {
                ucSchema.ShowDescribeInfo(false, tabInfo, content);
            }
        }

        // a  Main Classification Sending arrives.  Do action in UI to process context in aSession.
        private void Return_Classification(TuningSession ts)
        {
            // The classification is updated when the session has one or when the panel has none
            // yet, so a null from the session never erases a classification already shown.
            if (ts.OriginalClassification != null || ucHtmlLabInfo1.HTMLInformation.ClassificationDetail == null)     // show Classification
            {
                ucHtmlLabInfo1.HTMLInformation.ClassificationDetail = ts.OriginalClassification;

                // This checks FCurrentSession, not ts. When it and the panel both still lack a
                // classification, the panel is forced to update that section anyway.
                if (FCurrentSession.OriginalClassification == null && ucHtmlLabInfo1.HTMLInformation.ClassificationDetail == null)
                {
                    ucHtmlLabInfo1.HTMLInformation.ForceUpdateClassification();
                }
                ucSQLTextScenario.RefreshIconForSelectedScenario();
            }
        }


        /// <summary>
        /// Stores the outcome in ucSchema.IsValidConnecton as well as returning it; a result of
        /// zero from the connection manager means valid.
        /// </summary>
        private bool CheckConnection(String aConnectionProfile)
        {
            if (TConnectionManager.IsConnectionProfileValid(new string[] { aConnectionProfile }, default(TBaseCommon.ProductModule)) == 0)
            {
                ucSchema.IsValidConnecton = true;
                return true;
            }
            ucSchema.IsValidConnecton = false;
            return false;
        }
        /// <summary>
        /// Unlike CheckConnection, this does not change ucSchema; zero again means success.
        /// </summary>
        private bool CheckIsConnected(String aConnectionProfile)
        {
            return TConnectionManager.IsConnected(new string[] { aConnectionProfile }) == 0;
        }

        /// <summary>
        /// Restores per-session view state from the UI store. Each key is built from the session
        /// ID, a control name and a UIMember. UIStore_GetValue is given the key and the target
        /// control and returns false when nothing was saved, and then a default is set.
        /// FCurrentSession must be set before the call, since it supplies the key and the mode.
        /// </summary>
        private void LoadUI()
        {
            String ViewKey = FCurrentSession.SessionID.ToString();

            String ValueKey = null;

            // All three comparison entries fall back to InitComparisonBar, so it runs three times
            // when none of them was saved.
            ValueKey = FGeneralProcInUI(ChildrenAction.UIStore_GetKey, new object[] { ViewKey, ScenarioGrid.Name, UIMember.ComparisonColumnField }).ToString();
            if ((bool)FGeneralProcInUI(ChildrenAction.UIStore_GetValue, new object[] { ValueKey, ScenarioGrid }) == false) // nothing has been saved for RPF.
            {
                ScenarioGrid.InitComparisonBar();
            }

            ValueKey = FGeneralProcInUI(ChildrenAction.UIStore_GetKey, new object[] { ViewKey, ScenarioGrid.Name, UIMember.ComparisonBarField }).ToString();
            if ((bool)FGeneralProcInUI(ChildrenAction.UIStore_GetValue, new object[] { ValueKey, ScenarioGrid }) == false) // nothing has been saved for RPF.
            {
                ScenarioGrid.InitComparisonBar();
            }

            ValueKey = FGeneralProcInUI(ChildrenAction.UIStore_GetKey, new object[] { ViewKey, ScenarioGrid.Name, UIMember.ComparisonBar2Field }).ToString();
            if ((bool)FGeneralProcInUI(ChildrenAction.UIStore_GetValue, new object[] { ValueKey, ScenarioGrid }) == false) // nothing has been saved for RPF.
            {
                ScenarioGrid.InitComparisonBar();
            }

            ValueKey = FGeneralProcInUI(ChildrenAction.UIStore_GetKey, new object[] { ViewKey, ucScenarioMode.Name, UIMember.StateLayout }).ToString();
            if ((bool)FGeneralProcInUI(ChildrenAction.UIStore_GetValue, new object[] { ValueKey, ucScenarioMode }) == false) // nothing has been saved for RPF.
            {
                ucScenarioMode.RestartLab(false);
            }

            ValueKey = FGeneralProcInUI(ChildrenAction.UIStore_GetKey, new object[] { ViewKey, ucSchema.Name, UIMember.SelectNodeID }).ToString();
            if ((bool)FGeneralProcInUI(ChildrenAction.UIStore_GetValue, new object[] { ValueKey, ucSchema }) == false) // nothing has been saved for RPF.
            {
                ucSchema.SelectNodeID = -1;
            }

            ValueKey = FGeneralProcInUI(ChildrenAction.UIStore_GetKey, new object[] { ViewKey, ucSchema.Name, UIMember.IsValidConnecton }).ToString();
            if ((bool)FGeneralProcInUI(ChildrenAction.UIStore_GetValue, new object[] { ValueKey, ucSchema }) == false) // nothing has been saved for RPF.
            {
                ucSchema.IsValidConnecton = false;
            }

            ValueKey = FGeneralProcInUI(ChildrenAction.UIStore_GetKey, new object[] { ViewKey, ucSchema.Name, UIMember.labStatisticText }).ToString();
            if ((bool)FGeneralProcInUI(ChildrenAction.UIStore_GetValue, new object[] { ValueKey, ucSchema }) == false) // nothing has been saved for RPF.
            {
                ucSchema.labStatisticText = rcTuningLab.SchemaInfo_SummaryDetails;
            }

            ValueKey = FGeneralProcInUI(ChildrenAction.UIStore_GetKey, new object[] { ViewKey, ucSchema.Name, UIMember.RtfStatisticText }).ToString();
            if ((bool)FGeneralProcInUI(ChildrenAction.UIStore_GetValue, new object[] { ValueKey, ucSchema }) == false) // nothing has been saved for RPF.
            {
                //nothing  -- will use ucSchema.StatisticStruct to recalc string of RtfStatisticText.
            }

            ValueKey = FGeneralProcInUI(ChildrenAction.UIStore_GetKey, new object[] { ViewKey, ucSchema.Name, UIMember.SavedList }).ToString();
            // The saved list is read without a target control. A null means nothing was saved;
            // otherwise the stored array is copied into a new list before it goes to ucSchema.
            var oo = FGeneralProcInUI(ChildrenAction.UIStore_GetValue, ValueKey);
            if (oo == null) // nothing has been saved for RPF.
            {
                if (ucSchema != null && ucSchema.SavedList != null)
                {
                    ucSchema.SavedList.Clear();
                }
            }
            else
            {
                var aList = (TSQLRelatedDBObjectSchemaInfo[])oo;

                ucSchema.SetSavedList(new List<TSQLRelatedDBObjectSchemaInfo>(aList));
            }

            ValueKey = FGeneralProcInUI(ChildrenAction.UIStore_GetKey, new object[] { ViewKey, ucSchema.Name, UIMember.StatisticStruct }).ToString();
            if ((bool)FGeneralProcInUI(ChildrenAction.UIStore_GetValue, new object[] { ValueKey, ucSchema }) == false) // nothing has been saved for RPF.
            {
                // Both the rows and the columns of the existing table are cleared when nothing was
                // saved.
                if (ucSchema.StatisticStruct != null)
                {
                    ucSchema.StatisticStruct.Clear();
                    ucSchema.StatisticStruct.Columns.Clear();
                }
            }

            // The editor starts on the Original scenario type. The plan tab strip is hidden in
            // ExecutionPlan mode and shown in every other mode.
            ucSQLTextScenario.SetUIMode(FCurrentSession == null ? TParaQueue.Instance.DefaultCreateTuningSessionMode : FCurrentSession.Mode, TScenarioType.Original);
            ucPlan.PanlTabVisable = this.FCurrentSession.Mode == LabMode.ExecutionPlan ? false : true;


            // InitUI runs last, after the stored layout and the defaults are in place.
            ucScenarioMode.InitUI();
        }


        private void InitScenarioExplorer()
        {
            // Handlers are added with +=, so calling this method twice would register each one
            // twice.
            ScenarioGrid = ucScenarioMode.ScenarioExplorerGrid;

            ScenarioGrid.OnCanModifyScenarioName += ScenarioGrid_OnCanModifyScenarioName;
            ScenarioGrid.OnModifyScenarioName += ScenarioGrid_OnModifyScenarioName;
            // Grid events send selection, naming, status and goal changes back to this control,
            // and the navigator add and remove events go straight to SQLTextScenario.
            ScenarioGrid.OnSelectedRowChange += GridScenarioDetail_OnSelectedRowChange;            // plan the onselectedrowchange and rowclick use the same event handler
            ScenarioGrid.OnSelectedStatusChanged += GridScenarioDetail_OnSelectedStatusChanged;
            ScenarioGrid.OnOptimizationGoalChanged += GridScenarioDetail_OnOptimizationGoalChanged;

            ScenarioGrid.FGeneralProcInUI += GridScenarioDetail_FGeneralProcInUI;
            ScenarioGrid.FExecuteInUIToUserControl += GridScenarioDetail_FExecuteInUIToUserControl;
            ScenarioGrid.OnRefillScenarios += NavigatorRefill;
            ScenarioGrid.OnAddScenarios += SQLTextScenario.NavigatorAddItem;
            ScenarioGrid.OnRemoveScenarios += SQLTextScenario.NavigatorRemoveItem;

            ScenarioExplorerGrid.OnNavigatorShowFirstScenario += SQLTextScenario.NavigatorShowFirstScenario;

            ScenarioExplorerGrid.OnUpdateActions += ScenarioExplorerGrid_OnUpdateActions;

            ScenarioGrid.OnScenarioCommentModified += ScenarioGrid_OnScenarioCommentModified;

            // The mode control's commands, such as paste, load from file, optimize, index, batch
            // run and abort, go to the matching ScenarioMode handlers.
            ucScenarioMode.OnModePasteSQL += ScenarioMode_OnModePasteSQL;
            ucScenarioMode.OnModeGetSQLFromFile += ScenarioMode_OnModeGetSQLFromFile;
            ucScenarioMode.OnModeRewriteAndIndexe += ScenarioMode_OnModeRewriteAndIndexe;
            ucScenarioMode.OnModeAutoOptimize += ScenarioMode_OnModeAutoOptimize;
            ucScenarioMode.OnModeAutoBaseline += ucScenarioMode_OnModeAutoBaseline;
            ucScenarioMode.OnModeAutoAnalyze += ucScenarioMode_OnModeAutoAnalyze;

            ucScenarioMode.OnModeOptimize += ScenarioMode_OnModeOptimize;
            ucScenarioMode.OnModeGenBaseline += ucScenarioMode_OnModeGenBaseline;

            ucScenarioMode.OnModeIndex += ScenarioMode_OnModeIndex;
            ucScenarioMode.OnModeBatchRun += ScenarioMode_OnModeBatchRun;
            ucScenarioMode.OnModeUserDefined += ScenarioMode_OnModeUserDefined;
            ucScenarioMode.OnModeAbort += ScenarioMode_OnModeAbort;
            ucScenarioMode.OnModeChangeDepthOptimze += ScenarioMode_OnModeChangeDepthOptimze;
            ucScenarioMode.OnModeChangeDepthIndex += ScenarioMode_OnModeChangeDepthIndex;
            ucScenarioMode.OnModeAbortCurrentExecute += ScenarioMode_OnModeAbortCurrentExecute;


            // The scroll control and the show-fast button are passed to the mode control after the
            // events are connected.
            ucScenarioMode.InitScrollControl(tlwScenarioExplorer);
            ucScenarioMode.OnStatusChanges += ScenarioMode_OnStatusChanges;


            ucScenarioMode.AssignShowFastButton(btnShowFast);
        }

        private void ScenarioExplorerGrid_OnUpdateActions()
        {
            // Recomputes the action states for the current session whenever the explorer grid
            // asks.
            UpdateActions(FCurrentSession);
        }

        private ConcurrentSearchingRtn Concurrent(List<List<string>> keys, object action, object status, ConcurrentAction ConcurrentAction)
        {
            // Each overload calls LabCommon.Concurrent with the shared FConcurrentManipulation.
            // They differ in taking a list of key lists, a list of key lists plus a ref list of
            // searching objects, or a single key list.
            return LabCommon.Concurrent(FConcurrentManipulation, keys, action, status, ConcurrentAction);
        }

        private ConcurrentSearchingRtn Concurrent(List<List<string>> keys, object action, object status, ConcurrentAction ConcurrentAction, ref List<TConcurrentSearchingObj> aSearchingObjList)
        {
            return LabCommon.Concurrent(FConcurrentManipulation, keys, action, status, ConcurrentAction, ref aSearchingObjList);
        }

        private ConcurrentSearchingRtn Concurrent(List<string> aKey, object action, object status, ConcurrentAction ConcurrentAction)
        {
            return LabCommon.Concurrent(FConcurrentManipulation, aKey, action, status, ConcurrentAction);
        }
    }
}
