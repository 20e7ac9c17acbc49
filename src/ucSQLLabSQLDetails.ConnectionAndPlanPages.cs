/*
 * Handles part of the SQL lab details control: it applies description-detail results returned for
 * a session, checks connections, keeps plan and scenario-grid layouts, builds the read-only
 * baseline SQL viewer, and forwards toolbar clicks. Most button handlers only pass a TAction and
 * scope to Action_OnGrid, or send a command to the main UI through CallMain. Plan layouts are
 * saved under the outgoing plan type and then loaded for the incoming one. Grid layout files are
 * chosen by the Exadata flag and plan-explorer mode, and HandleExaData saves under the old flag
 * before it loads under the new one. Connection results are cached in the static ConnectedAlready
 * map, which every instance shares.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using System.Linq;

using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Common.Foundation.SaveLoadLayout;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.CollectUserStatistics;
using Quest.Tuning.Oracle.SQLab;
using Quest.Tuning.Oracle.Queue.TuningLab;
using Quest.Tuning.Oracle.Queue.TuningQueueHistory;
using Quest.Tuning.Preferences;
using Quest.Tuning.Oracle.Common.LoadSQLFrom;


namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucSQLLabSQLDetails : AsyncOnSizeChangedBaseXtraUserControl
    {
        #region members

        /// <summary>
        /// Applies a description-detail result only when it belongs to the session now shown. The
        /// failed-refresh key is the session ID string joined to the selected scenario ID string,
        /// so session 12 with scenario 3 gives "123".
        /// </summary>
        internal void Return_RefreshDescDetail(TuningSession aRtnSession)
        {
            if ((aRtnSession != null) && (FCurrentSession.SessionID == aRtnSession.SessionID))
            {
                // A non-empty scenario list with an empty DescDetail neither adds nor removes the
                // failed key, so an earlier failure stays recorded.
                if (aRtnSession.ScenarioList.Count > 0)
                {
                    // Only the first scenario of the returned session is read; it is marked as not
                    // modified before its detail is applied.
                    Return_IsSQLModifiedUpdated(aRtnSession.ScenarioList[0], false);
                    if (!string.IsNullOrEmpty(aRtnSession.ScenarioList[0].DescDetail))
                    {
                        CurrentScenarioDescDetailXML = aRtnSession.ScenarioList[0].DescDetail;                        
                        // The related tables are derived from the same XML that is stored, so the
                        // editor and CurrentScenarioDescDetailXML stay in step.
                        ucSQLTextScenario.RelatedTables = LabCommon.DescDetailToTables(aRtnSession.ScenarioList[0].DescDetail);
                        if (ucSQLTextScenario.RefreshDescDetailsFailedList.Contains(FCurrentSession.SessionID.ToString() + ucSQLTextScenario.SelectedScenarioID.ToString()))
                        {
                            ucSQLTextScenario.RefreshDescDetailsFailedList.Remove(FCurrentSession.SessionID.ToString() + ucSQLTextScenario.SelectedScenarioID.ToString());
                        }
                    }
                }//If retrived DescDetail failed, need refresh desc detail when load plan.
                else
                {
                    // The Contains check keeps the key from being added twice when refreshes fail
                    // again.
                    if (!ucSQLTextScenario.RefreshDescDetailsFailedList.Contains(FCurrentSession.SessionID.ToString() + ucSQLTextScenario.SelectedScenarioID.ToString()))
                    {
                        ucSQLTextScenario.RefreshDescDetailsFailedList.Add(FCurrentSession.SessionID.ToString() + ucSQLTextScenario.SelectedScenarioID.ToString());
                    }                    
                }
            }
        }

        /// <summary>
        /// Returns false when the connection check fails or the dialog is cancelled. Returns true
        /// when the dialog is confirmed, and also when FillIndexInfo fails, in which case no dialog
        /// is shown.
        /// </summary>
        bool HandleVirtualIndex()
        {
            if (CheckConnection(FCurrentSession.ConnectionProfile))
            {
                using (Quest.Tuning.Oracle.Common.frmVirtualIndex FrmIndex = new frmVirtualIndex(TBaseCommon.ProductModule.SQLTune, FCurrentSession.ConnectionProfile, rcTuningLab.VirtualIndexWarning))
                {
                    // The wait cursor covers only the index lookup and is reset on both branches
                    // before any dialog appears.
                    Cursor = Cursors.WaitCursor;
                    if (FrmIndex.FillIndexInfo(FCurrentSession.ParsingSchema))
                    {
                        Cursor = Cursors.Default;
                        if (FrmIndex.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        Cursor = Cursors.Default;
                        return true;
                    }
                }
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// The main UI decides whether a rename is allowed; its object result is cast to bool, so
        /// it must return a boolean.
        /// </summary>
        bool ScenarioGrid_OnCanModifyScenarioName(TuningSession aTune)
        {
            return (bool)CallMain(TLabUItoUIActions.Lab_CanRenameScenario, aTune);
        }
        /// <summary>
        /// A rename runs as a grid action on the selected session, using the same route as the
        /// other session actions.
        /// </summary>
        void ScenarioGrid_OnModifyScenarioName(TuningSession aTune)
        {
            Action_OnGrid(TAction.RenameScenario, TActionScope.SelectedSession, aTune);
        }
         
       
        /// <summary>
        /// Empty profiles count as not connected. A cached profile returns true without asking the
        /// connection manager. Otherwise a return code of 0 from TConnectionManager.IsConnected
        /// means connected, and that success is cached. A failure is not cached, so it is checked
        /// again next time.
        /// </summary>
        protected static bool IsConnected(string aConnectionProfile)
        {
            if (string.IsNullOrEmpty(aConnectionProfile))
                return false;

            if (IsConnectedAlready(aConnectionProfile))
                return true;

            bool rtn = TConnectionManager.IsConnected(aConnectionProfile) == 0;
            if (rtn)
                Connected(aConnectionProfile);
            return rtn;
        }
        protected static bool IsConnectedAlready(string aConnectionProfile)
        {
            if (string.IsNullOrEmpty(aConnectionProfile))             
                return false;
            return ConnectedAlready.ContainsKey(aConnectionProfile);
        }
        /// <summary>
        /// Empty profiles are ignored so that the cache never holds an empty key.
        /// </summary>
        protected static void Connected(string aConnectionProfile)
        {
            if (string.IsNullOrEmpty(aConnectionProfile))
                return;
            // Writes through the indexer rather than Add, so recording the same profile twice
            // overwrites the entry instead of failing.
            ConnectedAlready[aConnectionProfile] = aConnectionProfile;
        }
        #endregion members
        /// <summary>
        /// Clears the SGA baseline flag only when the passed scenario is the one this control
        /// shows; other scenarios leave the plan view unchanged.
        /// </summary>
        internal void ClearSGAPlanBaseline(Scenario scen)
        {
            if (this.ScenarioID == scen.ScenarioID)
            {
                ucPlan.SGAHasBaselinedPlan = false;
            }            
        }

        #region Plan
        private void ucPlan_OnGetPlanDifferencePercentage()
        {
            // The comparison threshold preference is converted to an integer percentage before the
            // plan control highlights differences against it.
            ucPlan.HighlightPlanDifferencePercentage(Convert.ToInt32(TParaComm.Instance.ComparisonWarningThreshold.Value));
        }

        #region Plan Layout
        private void ucPlan_OnSelectedPageChanging()
        {
            // Runs before the page switches, so LastUserChangedPlanType still names the plan being
            // left and its layout is saved under its own key.
            SavePlanLayout(ucPlan.LastUserChangedPlanType);
        }

        private void ucPlan_OnSelectedPageChanged()
        {
            // Runs after the switch, so CurrentPlanType names the new plan and its saved layout is
            // applied.
            LoadPlanLayout();
        }
        /// <summary>
        /// SGA plans have their own layout key; every other plan type shares
        /// QueueTuningSQLDetailPlan.
        /// </summary>
        private void SavePlanLayout(TPlanType aPlanType)
        {
            if (aPlanType == TPlanType.SGA)
            {
                ucPlan.SavePlanUserPreference(QueueTuningSQLDetailPlan_SGA);
            }
            else
            {
                ucPlan.SavePlanUserPreference(QueueTuningSQLDetailPlan);
            }
        }
        private void LoadPlanLayout()
        {
            if (ucPlan.CurrentPlanType == TPlanType.SGA)
            {
                ucPlan.LoadPlanUserPreference(QueueTuningSQLDetailPlan_SGA);
            }
            else
            {
                ucPlan.LoadPlanUserPreference(QueueTuningSQLDetailPlan);
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Wraps the action in a command addressed to the main mid UI control and returns whatever
        /// the FExecuteInUIToUserControl delegate gives back, unconverted.
        /// </summary>
        Object CallMain(TLabUItoUIActions action, object arg)
        {
            TCommandWithCallerID cmd = new TCommandWithCallerID(action, TQueueUserControl.ucTuneMainMidUI);  
            return FExecuteInUIToUserControl.Invoke(cmd, arg);
        }
                   
        #region  show baseline and all bethods SQL

        internal void InitForBaselineMode()
        {

            // The editor is created only on the first call, so calling this again adds no second
            // control to tlwBaselineSQL.
            if (FEditorBaselineSQLText == null)
            {
                FEditorBaselineSQLText = new SQLTextEditorCtrl();
                FEditorBaselineSQLText.AttachCommonPopup(true);
                // The chained assignment sets all seven menu and button flags to false in one
                // statement.
                FEditorBaselineSQLText.ShowOpenInSQLInspectorMenuItem =
                FEditorBaselineSQLText.ShowOptimizeBatchMenuItem =
                FEditorBaselineSQLText.ShowOptimizeGroupMenuItem =
                FEditorBaselineSQLText.ShowOptimizeInQueueBtn =
                FEditorBaselineSQLText.ShowOptimizeInSQLabBtn =
                FEditorBaselineSQLText.ShowOptimizeWithDefault =
                FEditorBaselineSQLText.ShowSavetoRepositoryBtn = false;
                FEditorBaselineSQLText.ShowToolBar = false;
                // Read-only with no toolbar, because this editor only displays baseline SQL.
                FEditorBaselineSQLText.ReadOnly = true;
                FEditorBaselineSQLText.Dock = DockStyle.Fill;
                tlwBaselineSQL.Controls.Add(FEditorBaselineSQLText);
            }
        }
        #endregion  

        #region events
        private void btnPlanExpAutoAnalyze_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Plan exploration runs on the selected session through the common grid action route.
            Action_OnGrid(TAction.ExplorePlan, TActionScope.SelectedSession);            
        }

        private void btnPlanExpAbort_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Abort reuses the general abort handler, so both buttons behave the same way.
            btnAbortAuto_ItemClick(sender, e);            
        }

        private void btnPlanExpFixPlan_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void btnMenuDeployPlan_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Deployment acts on the selected scenario, not on the whole session.
            Action_OnGrid(TAction.SendToDeployTab, TActionScope.SelectedScenario);
        }

        private void btnApplyOutlineHints_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void btnAddToSQLTranslator_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Any concurrency result other than NoConcurrentHit means another lab operation holds
            // this session, so a warning is shown and nothing is opened.
            if (ConcurrentNoHit(LabCommon.ToKey(FCurrentSession), TLabProcessing.CheckRestartLab) != Quest.Tuning.Common.Business.Concurrent.ConcurrentSearchingRtn.NoConcurrentHit)
            {
                ShowMessage.Warning(rcTuningLab.CheckConcurrentError_Content, rcTuningLab.CheckConcurrentError_Head, MessageBoxButtons.OK);
                return;
            }

            // The translator works on a single instance, so a multi-row selection shows a warning
            // and stops.
            if (GridMultiSelectBehavior.WarningSingleOnly(ScenarioExplorerGrid.ScenarioExplorerGridView, GridMultiSelectBehavior.WarningType.Instance))
                return;
            TDBAccessHelper rtnDBAccessHelper;
            ConnectionPrivilege rtnPrivilege;

            // The dialog opens only if a session, its original scenario and a selected scenario
            // all exist, and the support check supplies the database helper and privilege it
            // needs.
            if (FCurrentSession != null && FCurrentSession.OriginalScenario != null && ucSQLTextScenario.SelectedScenario != null && IsSupportSQLTranslator(out rtnDBAccessHelper, out rtnPrivilege))
            {
                using (frmAddSQLToTranslator frm = new frmAddSQLToTranslator(rtnDBAccessHelper, rtnPrivilege,
                                                                                FCurrentSession.SessionID,
                                                                                FCurrentSession.ConnectionProfile,
                                                                                FCurrentSession.ParsingSchema,
                                                                                FCurrentSession.OriginalScenario.ScenarioID,
                                                                                ucSQLTextScenario.SelectedScenario.ScenarioID,
                                                                                ucSQLTextScenario.icbSQLNavigator,
                                                                                FExecuteInUIToUserControl
                                                                             ))
                {
                    // The enter and exit statistics events share one guid, so they bracket the
                    // time the dialog is open; its layout is saved after it closes.
                    Guid guid = (UserStatisticsCollector.Instance.SendFeatureEnterEvent("OptimizeSQL", "RegisterSQLTranslation"));
                    frm.ShowDialog(this);
                    frm.SaveLayout();
                    UserStatisticsCollector.Instance.SendFeatureExitEvent(guid, "OptimizeSQL", "RegisterSQLTranslation");
                }
            }
        }


        private bool ucSQLTextScenario_OnCheckAllowChange(int id, string msg, string ctrmsg)
        {
            // Wraps the single scenario ID in a list and passes an empty fourth argument, so
            // scenario-editor checks reuse the multi-ID check.
            return OnCheckAllowChange(new List<int>() { id }, msg, ctrmsg, string.Empty);
        }

        private void btnTempPause_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Pause and resume act on the instance scope rather than on one session.
            Action_OnGrid(TAction.PauseSession, TActionScope.Instance);
        }

        private void btnTempResume_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.ResumeSession, TActionScope.Instance);
        }

        private void btnClearOptResults_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Clearing results reuses the keep-original-scenario handler, so both buttons do the
            // same thing.
            btnKeepOriginalSce_ItemClick(sender, e);

        }

        /// <summary>
        /// Forwards to the plan control; each call should be paired with EndUpdate.
        /// </summary>
        internal void BeginUpdate()
        {
            ucPlan.BeginUpdate();
        }

        internal void EndUpdate()
        {
            ucPlan.EndUpdate();
        }

        /// <summary>
        /// Forwards the restart flag to the scenario mode control unchanged.
        /// </summary>
        internal void RestartLab(bool b)
        {
            ucScenarioMode.RestartLab(b);
        }
        #endregion

        public void HandleExaData()
        {
            if (FCurrentSession != null)
            {
                // A null Exadata flag is treated as non-Exadata, matching how
                // GetGridLayoutFilename picks the plain layout names.
                bool isExadata = FCurrentSession.IsExaData ?? false;
                // Layouts swap only when the flag changes. The old flag is passed to the save
                // explicitly, because prevIsExaData is overwritten next and the old layout would
                // otherwise go into the new file.
                if (prevIsExaData != isExadata)
                {
                    // Save layout for the current prevIsExaData
                    SaveGridLayout(prevIsExaData);

                    // Update prevIsExaData
                    prevIsExaData = isExadata;

                    // Load layout for the current prevIsExaData
                    LoadGridLayout();
                }
            }
        }

        /// <summary>
        /// After loading, PostLoadLayout runs and the grid is told the Exadata flag from
        /// prevIsExaData, not from the argument.
        /// </summary>
        private void LoadGridLayout(bool? aSpecifiedIsExaData = null)
        {
            SaveLoadLayout.LoadGridView(TOracleCommon.rsLayoutsRM, ScenarioGrid.ScenarioExplorerGridView, GetGridLayoutFilename(aSpecifiedIsExaData));
            ScenarioExplorerGrid.PostLoadLayout();
            ScenarioExplorerGrid.SetIsExaData(prevIsExaData);
        }

        private void SaveGridLayout(bool? aSpecifiedIsExaData = null)
        {
            SaveLoadLayout.SaveGridView(ScenarioGrid.ScenarioExplorerGridView, GetGridLayoutFilename(aSpecifiedIsExaData));
        }

        /// <summary>
        /// Chooses one of four layout names from the Exadata flag and plan-explorer mode. An
        /// explicit argument overrides the session flag, but the mode always comes from the
        /// session. For example, false with a PlanExplorer session gives
        /// QueueTuningSQLDetailGrid_PlanExplorer, and a null session gives
        /// QueueTuningSQLDetailGrid.
        /// </summary>
        private string GetGridLayoutFilename(bool? aSpecifiedIsExaData = null)
        {
            if (aSpecifiedIsExaData != null)
            {
                if (aSpecifiedIsExaData == true)
                {
                    if (FCurrentSession != null && FCurrentSession.Mode == LabMode.PlanExplorer)
                    {
                        return QueueTuningSQLDetailGridExaData_PlanExplorer;
                    }
                    else
                    {
                        return QueueTuningSQLDetailGridExaData;
                    }
                }
                else
                {
                    if (FCurrentSession != null && FCurrentSession.Mode == LabMode.PlanExplorer)
                    {
                        return QueueTuningSQLDetailGrid_PlanExplorer;
                    }
                    else
                    {
                        return QueueTuningSQLDetailGrid;
                    }
                }
            }

            // With no argument, only a session whose IsExaData is true gets an Exadata name; null
            // or false falls through to the plain names below.
            if (FCurrentSession != null)
            {
                if (FCurrentSession.IsExaData != null)
                {
                    if (FCurrentSession.IsExaData == true)
                    {
                        if (FCurrentSession.Mode == LabMode.PlanExplorer)
                        {
                            return QueueTuningSQLDetailGridExaData_PlanExplorer;
                        }
                        else
                        {
                            return QueueTuningSQLDetailGridExaData;
                        }
                    }
                }
            }

            if (FCurrentSession != null && FCurrentSession.Mode == LabMode.PlanExplorer)
            {
                return QueueTuningSQLDetailGrid_PlanExplorer;
            }
            else
            {
                return QueueTuningSQLDetailGrid;
            }
        }

        #region Chart: Version Performance 

        private void btnShowFast_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The chart shows or hides the fast versions through the scenario mode control.
            ucScenarioMode.ToggleShowFast();
        }
        #endregion
       
        private void ucSQLLabSQLDetails_VisibleChanged(object sender, EventArgs e)
        {
            // The row-height preference is re-read and the UI refreshed each time the control is
            // shown; hiding it does nothing.
            if(this.Visible)
            {
                ucScenarioMode.AutoRowHeight = TConnectionManager.GetBolParameterValue(TParaBase.ParameterKey.TuningLabAutoRowHeight);
                this.ScenarioModeRefreshUI();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Follows the standard Dispose pattern: designer components are released only on
            // explicit disposal, then the base class cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
