/*
 * Handles tuning-session results coming back to this details control and builds its right-click
 * menus. Each Return_ method takes a returned TuningSession and acts on it only when its SessionID
 * matches FCurrentSession. It then folds the returned scenario into FCurrentSession, refreshes the
 * classification, and redraws the SQL and plan only when that scenario is the one on screen.
 * InitContextMenu must run before the two Add…RightClickMenu methods, because they insert the
 * submenus it creates. IsSupportSQLTranslator checks database version and privileges, showing an
 * error for the first requirement that is missing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Queue.TuningLab;

namespace Quest.Tuning.Oracle.Queue
{
	public partial class ucSQLLabSQLDetails : AsyncOnSizeChangedBaseXtraUserControl
	{
        #region Internal and Protected methods

        /// <summary>
        /// Unlike the plan handlers, this matches the returned scenario against the scenario
        /// selected in SQLTextScenario rather than ScenarioID, and passes true to
        /// Return_SQLUpdated. It then hands the statistics tree the copy held by FCurrentSession,
        /// after UpdateScenario has run on it.
        /// </summary>
        internal void RefreshSQL(TuningSession tuneLab)
        {
            // Results for another session, or with an empty scenario list, are dropped without any
            // feedback. Only index 0 of ScenarioList is read, so any further scenarios in the
            // result are ignored here.
            if (tuneLab != null && FCurrentSession != null && tuneLab.SessionID == FCurrentSession.SessionID && tuneLab.ScenarioList.Count > 0)
            {
                Scenario scenario = tuneLab.ScenarioList[0];
                // The update must come before Return_Classification and the redraw, so that later
                // reads through FCurrentSession see the returned state.
                FCurrentSession.UpdateScenario(scenario);

                Return_Classification( tuneLab);
                   
                if (this.SQLTextScenario.SelectedScenario != null && this.SQLTextScenario.SelectedScenario.ScenarioID == scenario.ScenarioID)
                {
                    Return_SQLUpdated(scenario, true);
                    ucScenarioStatisticsTreeList1.ChangeScenario(FCurrentSession.GetScenarioById(SQLTextScenario.SelectedScenario.ScenarioID));                    
                }
            }
        }

		/// <summary>
		/// The argument is typed Object and cast directly. A null argument stays null and fails the
		/// guard, while an object of any other type makes the cast throw InvalidCastException.
		/// </summary>
		internal void Return_GetPlan(Object aTuningSession)
		{
            TuningSession tuneLab = (TuningSession)aTuningSession;
            if (tuneLab != null && FCurrentSession != null && tuneLab.SessionID == FCurrentSession.SessionID && tuneLab.ScenarioList.Count > 0)
            {
                Scenario scenario = tuneLab.ScenarioList[0];
                FCurrentSession.UpdateScenario(scenario);
                
                Return_Classification( tuneLab);
                
                if (this.ScenarioID == scenario.ScenarioID)
                {
                    // Normally nothing is redrawn while the scenario is still GettingPlan. The one
                    // exception is scenario 0 whose original classification is Function. For
                    // example, scenario 0 in GettingPlan with a Function classification is drawn,
                    // but scenario 3 in GettingPlan is skipped until a later status arrives.
                    if (scenario.Status != TLabScenarioStatus.GettingPlan || (scenario.ScenarioID == 0 && scenario.Status == TLabScenarioStatus.GettingPlan && tuneLab.OriginalClassification != null && tuneLab.OriginalClassification.ClassificationType == TClassificationType.Function))
                    {
                        // When the get-plan step finished without producing a plan, the
                        // actual-plan pane is cleared so it does not keep showing the previous
                        // plan.
                        if (StatusUtil.IsGetPlanEndWithoutPlan(scenario.Status) == false)
                        {
                            Return_SQLUpdated(scenario, false);
                        }
                        else
                        {
                            this.ClearPlan(TPlanType.Actual);
                        }
                    }
                }

            }
		}
		
		/// <summary>
		/// Same flow as Return_GetPlan, but with no Function exception for GettingPlan. A finished
		/// result without a plan clears the virtual plan instead of the actual one.
		/// </summary>
		internal void Return_GetVirtualPlan(Object aTuningSession)
		{
			TuningSession tuneLab = (TuningSession)aTuningSession;

            if (tuneLab != null && FCurrentSession != null && tuneLab.SessionID == FCurrentSession.SessionID && tuneLab.ScenarioList.Count > 0)
            {
                Scenario scenario = tuneLab.ScenarioList[0];
                FCurrentSession.UpdateScenario(scenario);

                Return_Classification(  tuneLab);
                if (this.ScenarioID == scenario.ScenarioID && scenario.Status != TLabScenarioStatus.GettingPlan)
                {
                    if (StatusUtil.IsGetPlanEndWithoutPlan(scenario.Status) == false)
                    {
                        Return_SQLUpdated(scenario, false);
                    }
                    else
                    {
                        this.ClearPlan(TPlanType.Virtual);
                    }
                }
            }
		}

		/// <summary>
		/// Takes a typed TuningSession instead of Object, so no cast is needed. Otherwise it
		/// follows Return_GetVirtualPlan but clears the actual plan.
		/// </summary>
		internal void Return_RefreshAllPlan(TuningSession tuneLab)
		{			
			if (tuneLab != null && FCurrentSession != null && tuneLab.SessionID == FCurrentSession.SessionID && tuneLab.ScenarioList.Count > 0)
			{
				Scenario scenario = tuneLab.ScenarioList[0];
				FCurrentSession.UpdateScenario(scenario);
			
				Return_Classification( tuneLab);
				if (this.ScenarioID == scenario.ScenarioID && scenario.Status != TLabScenarioStatus.GettingPlan)
				{
                    if (StatusUtil.IsGetPlanEndWithoutPlan(scenario.Status) == false)
                    {
                        Return_SQLUpdated(scenario, false);
                    }
                    else
                    {
                        this.ClearPlan(TPlanType.Actual);
                    }
				}
			}
		}

        /// <summary>
        /// Unlike the other plan handlers, this has no clearing branch. If get-plan ended without a
        /// plan, the currently displayed plan is left untouched.
        /// </summary>
        internal void Return_FillMissingPlan(Object aTuningSession)
        {
            TuningSession tuneLab = (TuningSession)aTuningSession;
            if (tuneLab != null && FCurrentSession != null && tuneLab.SessionID == FCurrentSession.SessionID && tuneLab.ScenarioList.Count > 0)
            {
                Scenario scenario = tuneLab.ScenarioList[0];
                FCurrentSession.UpdateScenario(scenario);

                Return_Classification( tuneLab);

                if (this.ScenarioID == scenario.ScenarioID && scenario.Status != TLabScenarioStatus.GettingPlan && StatusUtil.IsGetPlanEndWithoutPlan(scenario.Status) == false)
                {
                    Return_SQLUpdated(scenario, false);
                }
            }
        }

        /// <summary>
        /// The progress message and explorer updates below run for any loaded session that passes
        /// this guard, even when aTunLab belongs to a different session. Only the part inside the
        /// SessionID comparison further down is limited to the current session.
        /// </summary>
        internal void Return_AutoGenUpdate(TuningSession aTunLab, bool aProcessWillExecute)
        {
            // Nothing is updated while no session is loaded.
            if (aTunLab == null || FCurrentSession == null || FCurrentSession.SessionID == null || aTunLab.SessionID == null || aTunLab.SessionID == string.Empty)
            {
                return;
            }
            
			this.UpdateProgressMsg(aTunLab);
            
            // The explorer is told about the executing scenario only when the caller says a
            // process is about to run.
            if (aProcessWillExecute)
			{
                this.UpdateScenarioExporerExecutingScenario(aTunLab);
			}

            if (this.FCurrentSession.SessionID == aTunLab.SessionID)
            {
                // Session-level data is refreshed before classification and scenario display.
                // Unlike the plan handlers, no status filter is applied before Return_SQLUpdated.
                this.Return_SessionUpdated(aTunLab, true);
                this.Return_Classification(aTunLab);

                if (aTunLab.ScenarioList.Count > 0)
                {
                    if (this.ScenarioID == aTunLab.ScenarioList[0].ScenarioID)
                    {
                        this.Return_SQLUpdated(aTunLab.ScenarioList[0], false);
                    }
                    // The status bar is refreshed only when the main UI reference is set and the
                    // first scenario's UI action is the classification lookup.
                    if (this.SQLLabMainMidUIRef != null && aTunLab.ScenarioList[0].LabScenarioUIAction == TLabSessionAndScenarioUIAction.LookupClassfication)
                    {
                        //classification need to update status bar
                        SQLLabMainMidUIRef.RefreshStatusBar(this);
                    }
                }
            }
        }

        /// <summary>
        /// Processes every scenario in aTun, not just the first. Passing force = true applies the
        /// bind-variable reset regardless of the get-plan status.
        /// </summary>
        public void Return_BindVarUpdated(TuningSession aTun, bool force = false)
        {
            Quest.Tuning.Common.DebugLog.TLogMessage.SendLog(LogCategory.SRACustomerIssue, "Do Return_BindVarUpdated");

            if (aTun != null && aTun.SessionID == this.FCurrentSession.SessionID)
            {
                foreach (var scenario in aTun.ScenarioList)
                {
                    var scenarioInSession = FCurrentSession.GetScenarioById(scenario.ScenarioID);
                    // Once get-plan has finished (done, error or stopped), or when forced, a
                    // returned scenario with no bind variables resets the session's copy to an
                    // empty list. Returned bind variables are not copied in here; this step only
                    // clears them.
                    if (force || scenario.Status == TLabScenarioStatus.GetPlanDone || scenario.Status == TLabScenarioStatus.GetPlanError || scenario.Status == TLabScenarioStatus.GetPlanStopped)
                    {
                        if (scenarioInSession != null && !scenario.BindVars.HasElement())
                        {
                            scenarioInSession.BindVars = new List<TBindVar>();
                        }
                    }

                    // Only the scenario selected in the SQL text control has its bind-variable
                    // panel redrawn; other scenarios are just updated in the session.
                    if (scenarioInSession != null && this.ucSQLTextScenario.SelectedScenarioID == scenarioInSession.ScenarioID)
                    {
                        string warnningMessage = string.Empty;
                        // The mode-specific warning appears only while no actual-plan XML is
                        // loaded. Otherwise null is passed, and Display receives a null list when
                        // the scenario has no bind variables.
                        if (string.IsNullOrEmpty(ucPlan.ActualPlanXml))
                        {
                            warnningMessage = LabCommon.GetBindVarNoBindVarInfoDesc(FCurrentSession.Mode);
                        }
                        else
                        {
                            warnningMessage = null;
                        }
                        ucBindVariable1.Display(scenarioInSession.BindVars.HasElement() ? scenarioInSession.BindVars : null, warnningMessage,
                            rcCommon.BindVariable_NoBindVar);
                    }
                }

            }
        }

        /// <summary>
        /// Progress text and explorer execution marks are refreshed for any non-null result;
        /// everything else is limited to the current session.
        /// </summary>
        internal void Return_ExecuteSQLUpdate(TuningSession tun)
        {
            if (tun != null && FCurrentSession != null)
            {
                UpdateProgressMsg(tun);

                UpdateScenarioExporerExecutingScenario(tun);
                
                if (FCurrentSession.SessionID == tun.SessionID)
                {
                    // Best-result icons are redrawn when the engine reports a best scenario, and
                    // again below when the first scenario has an execution result.
                    if (tun.HasEngineBest())
                    {
                        RefreshBestIcon(tun);
                        ScenarioExplorerGrid.Refresh();
                    }

                    if (tun.ScenarioList.Count > 0)
					{
                        Return_Classification( tun);

                        if (tun.ScenarioList.Count > 0)
                        {
                            // Here the displayed scenario is looked up by ScenarioID inside the
                            // returned session rather than taken from index 0. It is null when the
                            // result does not include that scenario, and then nothing is redrawn.
                            Scenario scenario = tun.GetScenarioById(ScenarioID);
                            if (scenario != null)
                            {
                                Return_SQLUpdated(scenario, false);
                            }

                            if (tun.ScenarioList[0].HasExeResult)
                            {
                                RefreshBestIcon(tun);
                                ScenarioExplorerGrid.Refresh();
                            }
                        }
                    }                                        

                    // Actions are recomputed from FCurrentSession even when the returned scenario
                    // list is empty.
                    UpdateActions(FCurrentSession);
                }
			}	
		}

		/// <summary>
		/// Re-evaluates whether the SQL text may be edited and updates actions from the returned
		/// session object, not from FCurrentSession.
		/// </summary>
		internal void Return_ExecuteSQLCompleteUpdate(TuningSession aTunSession)
		{
			//the the previos process donn't have scenario result , the complete process have scenario result (CURSOR case for example)
			if (this.IsCurrentSession(aTunSession.SessionID))
			{
				this.ucSQLTextScenario.CanWriteWithAllowAndCheck();				
			    this.UpdateActions(aTunSession);
			}
		}

        #endregion

        #region GUI functions
        /// <summary>
        /// Returns true only when the database version is at least 12, ALL_SQL_TRANSLATION_PROFILES
        /// is readable and DBMS_SQL_TRANSLATOR is executable. aHelper stays null when there is no
        /// session or connection profile, and aPrivilege stays a default instance until privileges
        /// are read.
        /// </summary>
        private bool IsSupportSQLTranslator(out TDBAccessHelper aHelper, out Quest.Tuning.Oracle.ConnectionPoolWrapper.ConnectionPrivilege aPrivilege)
        {
            Cursor = Cursors.WaitCursor;
            // Refresh repaints immediately so the wait cursor shows before the blocking privilege
            // query.
            Refresh();
            var supportVersion = false;
            var supportSQLTranslator = false;
            var hasExecutePrivilege = false;
            aHelper = null;
            aPrivilege = new Quest.Tuning.Oracle.ConnectionPoolWrapper.ConnectionPrivilege();
            
            // Without a session or profile, no message is shown, and the result is false because
            // all three flags keep their initial false.
            if (FCurrentSession != null && !String.IsNullOrWhiteSpace(FCurrentSession.ConnectionProfile))
            {
                aHelper = new TDBAccessHelper(FCurrentSession.ConnectionProfile);
                var x = aHelper.GetDatabasePrivilege(FCurrentSession.ConnectionProfile);
                // A null privilege result returns false without an error message. The cursor is
                // reset but the control is not repainted.
                if (x == null)
                {
                    Cursor = Cursors.Default;
                    return false;
                }
                aPrivilege = (Quest.Tuning.Oracle.ConnectionPoolWrapper.ConnectionPrivilege)x;
                supportVersion = aPrivilege.PrivAllModules.Version >= 12;
                supportSQLTranslator = aPrivilege.PrivSQLTranslation.AllSQLTranslationProfiles;
                hasExecutePrivilege = aPrivilege.PrivSQLTranslation.DBMSSQLTranslator;

                // The else-if chain reports only the first missing requirement. For example,
                // version 12 with profile access but no execute privilege shows only the
                // DBMS_SQL_TRANSLATOR message.
                if (!supportVersion)
                {
                    MessageBox.ShowMessage.Error(string.Format(rcConnection.OnlyAvailableForOracle0OrAbove, "12c"), MessageBoxButtons.OK);
                }
                else if (!supportSQLTranslator)
                {
                    MessageBox.ShowMessage.Error(string.Format(rcConnection.ThisDatabaseConnectionDoesNotHaveAccessTo0, "SYS.ALL_SQL_TRANSLATION_PROFILES"), MessageBoxButtons.OK);
                }
                else if (!hasExecutePrivilege)
                {
                    MessageBox.ShowMessage.Error(string.Format(rcConnection.ThisDatabaseConnectionDoesNotHaveThePrivilegeToExecute0, "SYS.DBMS_SQL_TRANSLATOR"), MessageBoxButtons.OK);
                }
            }
            Cursor = Cursors.Default;
            Refresh();
            return supportVersion && supportSQLTranslator && hasExecutePrivilege;
        }

        /// <summary>
        /// SetPopupMenuItems is called before the additions so the control's own entries are in
        /// place first. The submenu fields used here must already be built by InitContextMenu,
        /// which calls this method after creating them.
        /// </summary>
        private void AddItemToSQLTextAreaRightClickMenu()
        {
            SQLTextScenario.SetPopupMenuItems();
            SQLTextScenario.AddRightClickMenuItemOnTop(this.btnRunResult);
            SQLTextScenario.AddRightClickMenuItemOnTop(this.btnDeployOutline);
            SQLTextScenario.AddRightClickMenuItemOnTop(this.btnApplyOutlineHints);
            SQLTextScenario.AddRightClickMenuItemOnTop(this.btnDeployBaseline);
            SQLTextScenario.AddRightClickMenuItemOnTop(this.btnAddToSQLTranslator);
            SQLTextScenario.AddRightClickMenuItemOnTop(this.btnFormatSQL);
            SQLTextScenario.AddRightClickMenuItemOnTop(this.btnAlterSession, true);
			SQLTextScenario.AddRightClickMenuItemOnTop(this.btnAbortAuto, true);
			SQLTextScenario.AddRightClickMenuItemOnTop(this.btnPlanExpAbort, true);
            SQLTextScenario.AddRightClickMenuItemOnTop(this.btnAccept);
            SQLTextScenario.AddRightClickMenuItemOnTop(this.btnIndexImpactAnalysis);
            SQLTextScenario.AddRightClickMenuItemOnTop(this.btnMenuBMFCurrent);

            SQLTextScenario.AddRightClickMenuItemOnTop(this.subItemExecute);
            SQLTextScenario.AddRightClickMenuItemOnTop(this.subItemBatchRun);

            SQLTextScenario.AddRightClickMenuItemOnTop(this.btnOptimizeAndIndex);
            SQLTextScenario.AddRightClickMenuItemOnTop(this.subItemIndex);
            SQLTextScenario.AddRightClickMenuItemOnTop(this.subItemBaseline);
            SQLTextScenario.AddRightClickMenuItemOnTop(this.subItemRewrite);
            SQLTextScenario.AddRightClickMenuItemOnTop(this.btnCreateUserDefined);
            SQLTextScenario.AddRightClickMenuItemOnTop(this.subItemPlan);
            SQLTextScenario.AddRightClickMenuItemOnTop(this.btnAutoOptimizeBaseline);
            SQLTextScenario.AddRightClickMenuItemOnTop(this.btnAutoOptimize, true);
			SQLTextScenario.AddRightClickMenuItemOnTop(this.btnPlanExpAutoAnalyze, true);			
            SQLTextScenario.AddRightClickMenuItemOnTop(this.subItemClearOptResults);
			SQLTextScenario.AddRightClickMenuItemOnTop(this.btnOpen);
		}

        /// <summary>
        /// Some items are inserted with index 0 and true while the rest use the default call. Items
        /// passed to both this grid menu and the SQL text menu share the same bar item objects.
        /// </summary>
        private void AddItemToGridRightClickMenu()
        {
            ScenarioExplorerGrid.InsertDetailsRightClickMenuItem(this.btnDeleteSelected, 0, true);
            ScenarioExplorerGrid.InsertDetailsRightClickMenuItem(this.btnShowFast, 0, true);
            ScenarioExplorerGrid.InsertDetailsRightClickMenuItem(this.btnSetBestAltForOptQ, 0, true);

            ScenarioExplorerGrid.InsertDetailsRightClickMenuItem(this.btnRunResult);
            ScenarioExplorerGrid.InsertDetailsRightClickMenuItem(this.btnDeployOutline);
            ScenarioExplorerGrid.InsertDetailsRightClickMenuItem(this.btnApplyOutlineHints);
            ScenarioExplorerGrid.InsertDetailsRightClickMenuItem(this.btnDeployBaseline);
            ScenarioExplorerGrid.InsertDetailsRightClickMenuItem(this.btnAddToSQLTranslator);
            ScenarioExplorerGrid.InsertDetailsRightClickMenuItem(this.btnAlterSession, 0, true);
             ScenarioExplorerGrid.InsertDetailsRightClickMenuItem(this.btnAbortExecute);
			 ScenarioExplorerGrid.InsertDetailsRightClickMenuItem(this.btnAbortAuto, 0, true);
			 ScenarioExplorerGrid.InsertDetailsRightClickMenuItem(this.btnPlanExpAbort, 0, true);
             ScenarioExplorerGrid.InsertDetailsRightClickMenuItem(this.btnAccept);
             ScenarioExplorerGrid.InsertDetailsRightClickMenuItem(this.btnIndexImpactAnalysis);
            ScenarioExplorerGrid.InsertDetailsRightClickMenuItem(this.btnMenuBMFCurrent);

            ScenarioExplorerGrid.InsertDetailsRightClickMenuItem(this.subItemExecute);
            ScenarioExplorerGrid.InsertDetailsRightClickMenuItem(this.subItemBatchRun);

            ScenarioExplorerGrid.InsertDetailsRightClickMenuItem(this.btnOptimizeAndIndex);
            ScenarioExplorerGrid.InsertDetailsRightClickMenuItem(this.subItemIndex); //sub
            ScenarioExplorerGrid.InsertDetailsRightClickMenuItem(this.subItemBaseline); //sub
            ScenarioExplorerGrid.InsertDetailsRightClickMenuItem(this.subItemRewrite); //sub
            ScenarioExplorerGrid.InsertDetailsRightClickMenuItem(this.btnCreateUserDefined);
            ScenarioExplorerGrid.InsertDetailsRightClickMenuItem(this.subItemPlan); //sub
            ScenarioExplorerGrid.InsertDetailsRightClickMenuItem(this.btnAutoOptimizeBaseline);
			ScenarioExplorerGrid.InsertDetailsRightClickMenuItem(this.btnAutoOptimize, 0, true);
			ScenarioExplorerGrid.InsertDetailsRightClickMenuItem(this.btnPlanExpAutoAnalyze, 0, true);
        }

        /// <summary>
        /// Each submenu is attached to barMainTools and borrows its caption from the matching
        /// toolbar button or resource string, so the context menu text matches the toolbar.
        /// </summary>
        private void InitContextMenu()
        {
            this.subItemPlan = new DevExpress.XtraBars.BarSubItem(this.barMainTools, btnGetPlan.Caption);
            this.subItemPlan.AddItem(this.btnGetPlanCurrent);
            // Setting BeginGroup on the returned link draws a separator before the get-all-plans
            // entry.
            this.subItemPlan.AddItem(this.btnGetPlanAll).BeginGroup = true;
            this.subItemPlan.AddItem(this.btnGetPlanforScenarioWithouPlan);

            this.subItemRewrite = new DevExpress.XtraBars.BarSubItem(this.barMainTools, btnOptimize.Caption);
            this.subItemRewrite.AddItem(this.btnPopOptimize);
            this.subItemRewrite.AddItem(this.btnPopOptimizeAndBatch);

            this.subItemBaseline = new DevExpress.XtraBars.BarSubItem(this.barMainTools, btnGenerateBaseline.Caption);
            this.subItemBaseline.AddItem(this.btnPopGenerateBaseline);
            this.subItemBaseline.AddItem(this.btnPopGenerateBaselineAndBatch);

            this.subItemIndex = new DevExpress.XtraBars.BarSubItem(this.barMainTools, btnGenerateVirtualIndex.Caption);
            this.subItemIndex.AddItem(this.btnPopGenIndex);
            this.subItemIndex.AddItem(this.btnPopUserIndex);

            this.subItemBatchRun = new DevExpress.XtraBars.BarSubItem(this.barMainTools, rcTuningLab.Explorer_BatchRun);
            this.subItemBatchRun.AddItem(this.btnBatchRunNonTested);
            this.subItemBatchRun.AddItem(this.btnBatchRunAll);
            this.subItemBatchRun.AddItem(btnBatchRunSelected);

            this.subItemExecute = new DevExpress.XtraBars.BarSubItem(this.barMainTools, btnExecute.Caption);
            this.subItemExecute.AddItem(btnExecuteCurrent);
            this.subItemExecute.AddItem(btnExecuteSpecialCurrent);

            this.subItemBatchRun = new DevExpress.XtraBars.BarSubItem(this.barMainTools, rcTuningLab.Explorer_BatchRun);
            this.subItemBatchRun.AddItem(this.btnBatchRunNonTested);
            this.subItemBatchRun.AddItem(this.btnBatchRunAll);
            this.subItemBatchRun.AddItem(btnBatchRunSelected);

            this.subItemClearOptResults = new DevExpress.XtraBars.BarSubItem(this.barMainTools, this.btnClearOptResults.Caption, 62);
            this.subItemClearOptResults.AddItem(this.btnKeepOriginalSce);
            this.subItemClearOptResults.AddItem(this.btnClearOriginalSce);

            // These calls must stay after the submenu construction above, otherwise they would
            // insert unassigned submenu fields.
            AddItemToSQLTextAreaRightClickMenu();			
            AddItemToGridRightClickMenu();
        }
        #endregion

        #region --- properties ---

        /// <summary>
        /// Evaluated on every read by delegating to LabCommon.SupportBaseline with the current
        /// session and false; no value is cached.
        /// </summary>
        private bool IsBaselineSessionAndConnectionDBAfter11g
        {
            get
            {
                return LabCommon.SupportBaseline(FCurrentSession, false);
            }
        }

		#endregion

    }
}
