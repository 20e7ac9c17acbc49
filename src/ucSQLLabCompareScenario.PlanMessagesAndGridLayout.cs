/*
 * Connects the two side-by-side SQL text and plan panels of a scenario comparison to per-scenario
 * warning and no-plan messages, and switches the comparison style from radio buttons or their
 * pictures. It keeps a per-editor list of session and scenario keys whose description detail came
 * back empty. The scenario grid layout is persisted under one of two file names depending on the
 * session's Exadata flag. HandleExaData must save under the old flag before updating prevIsExaData
 * and reloading. Plan view preferences are saved before and loaded after a panel's page change,
 * keyed by side and by whether the plan type is SGA.
 */
using System;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Queue
{

    public partial class ucSQLLabCompareScenario : AsyncOnSizeChangedBaseXtraUserControl
    {
        /// <summary>
        /// Warning provider for the left panel: passes ScenarioIDLeft and true to the helper, and
        /// returns the helper's XML and out values unchanged.
        /// </summary>
        private string ucSQLTextAndPlan_Left_OnProvideWarningText(TPlanType planType, out string warningText, out bool iswarningText)
        {
            return TPlanFlagHelper.GetPlanWarningPanelXML(FCurrentSession, ScenarioIDLeft, planType, true , out warningText, out iswarningText);
        }

        /// <summary>
        /// Same as the left provider, but for the scenario shown on the right.
        /// </summary>
        private string ucSQLTextAndPlan_Right_OnProvideWarningText(TPlanType planType, out string warningText, out bool iswarningText)
        {
            return TPlanFlagHelper.GetPlanWarningPanelXML(FCurrentSession, ScenarioIDRight, planType, true , out warningText, out iswarningText);
        }

        /// <summary>
        /// Text shown when the right panel's scenario has no plan of the requested type.
        /// </summary>
        private string ucSQLTextAndPlan_Right_OnCustomNoPlanMessage(TPlanType aPlanType)
        {
            return TPlanFlagHelper.GetCustomNoPlanMessage(this.FCurrentSession, ScenarioIDRight, aPlanType);
        }

        /// <summary>
        /// Text shown when the left panel's scenario has no plan of the requested type.
        /// </summary>
        private string ucSQLTextAndPlan_Left_OnCustomNoPlanMessage(TPlanType aPlanType)
        {
            return TPlanFlagHelper.GetCustomNoPlanMessage(this.FCurrentSession, ScenarioIDLeft, aPlanType);
        }

        /// <summary>
        /// Shared by the radio button and its picture. A picture click first checks the radio so
        /// the image selects the style. ChangeStyle runs only for a checked state, so the uncheck
        /// event of the previous choice does nothing.
        /// </summary>
        private void radPlanLR_Baseline_CheckedChanged(object sender, System.EventArgs e)
        {
            if (sender is DevExpress.XtraEditors.PictureEdit)
                this.radPlanLR_Baseline.Checked = true;

            if (radPlanLR_Baseline.Checked == true)
                this.ChangeStyle(TComparisonSytle.PlanOnlyLeftToRight_Baseline);
        }

        /// <summary>
        /// Same pattern as the plan-only left-to-right handler, for SQL and plan left to right.
        /// </summary>
        private void radSQLPlanLR_Baseline_CheckedChanged(object sender, System.EventArgs e)
        {
            if (sender is DevExpress.XtraEditors.PictureEdit)
                this.radSQLPlanLR_Baseline.Checked = true;

            if (this.radSQLPlanLR_Baseline.Checked == true)
                this.ChangeStyle(TComparisonSytle.SQLAndPlanLeftToRight_Baseline);
        }

        /// <summary>
        /// Same pattern, for plan only, top to bottom.
        /// </summary>
        private void radPlanTB_Baseline_CheckedChanged(object sender, System.EventArgs e)
        {
            if (sender is DevExpress.XtraEditors.PictureEdit)
                this.radPlanTB_Baseline.Checked = true;

            if (this.radPlanTB_Baseline.Checked == true)
                this.ChangeStyle(TComparisonSytle.PlanOnlyTopToBottom_Baseline);
        }

        /// <summary>
        /// Same pattern, for SQL and plan, top to bottom.
        /// </summary>
        private void radSQLPlanTB_Baseline_CheckedChanged(object sender, System.EventArgs e)
        {
            if (sender is DevExpress.XtraEditors.PictureEdit)
                this.radSQLPlanTB_Baseline.Checked = true;

            if (this.radSQLPlanTB_Baseline.Checked == true)
                this.ChangeStyle(TComparisonSytle.SQLAndPlanTopToBottom_Baseline);
        }

        /// <summary>
        /// Main editor inside the baseline original SQL control, exposed to callers outside this
        /// control.
        /// </summary>
        public Quest.Tuning.Common.SQLTextEditorCtrl BaselineOriginalSQLEditor
        {
            get
            {
                return this.ucSQLLabTextEditor_BaselineOriginalSQL.MainSQLEditor;
            }
        }

        /// <summary>
        /// Write-only: pushes SGA SQL text into the baseline original SQL control.
        /// </summary>
        public string BaselineSessionSGASQLText
        {
            set
            {
                this.ucSQLLabTextEditor_BaselineOriginalSQL.SGASQLText = value;
            }
        }

        /// <summary>
        /// Forwards the grid's goal change to the main mid UI as a Lab_OptimizationGoalChanged
        /// command carrying the session.
        /// </summary>
        private void ucScenarioExplorer_OnOptimizationGoalChanged(TuningSession aTune)
        {
            this.FExecuteInUIToUserControl.Invoke(new TCommandWithCallerID(TLabUItoUIActions.Lab_OptimizationGoalChanged, TQueueUserControl.ucTuneMainMidUI), aTune);

        }

        private void InitScenarioExplorer()
        {
            // Each call adds another subscription, so calling it more than once would run the
            // handler repeatedly.
            this.ScenarioGrid.OnOptimizationGoalChanged += new ucScenarioExplorerGrid.delegate_OptimizationGoalChanged(ucScenarioExplorer_OnOptimizationGoalChanged);
        }

        #region "Refresh Desc Detail"

        /// <summary>
        /// Ignores null results and results for a session other than the current one, so a late
        /// reply for an earlier session leaves both panels untouched. Otherwise both panels get the
        /// same scenario ID.
        /// </summary>
        internal void Return_RefreshDescDetail(Quest.Tuning.Common.TuningSession aRtnSession, string aScenarioID)
        {
            if (aRtnSession != null && FCurrentSession.SessionID == aRtnSession.SessionID)
            {
                Handle_RefreshDescDetail(ucSQLTextAndPlan_Left , aRtnSession, aScenarioID);
                Handle_RefreshDescDetail(ucSQLTextAndPlan_Right , aRtnSession, aScenarioID);
            }
        }

        /// <summary>
        /// The key is the session ID text joined directly to the scenario ID; for example, session
        /// 12 and scenario "3" give "123". Only the first scenario in the returned list is checked.
        /// A non-empty DescDetail removes the key. An empty DescDetail or an empty list adds it
        /// once, with no duplicates.
        /// </summary>
        internal void Return_HandleRefreshDescDetail(ucSQLLabTextEditor aSQLLabTextEditor , Quest.Tuning.Common.TuningSession aRtnSession, string aScenarioID)
        {
            if (aRtnSession != null && FCurrentSession.SessionID == aRtnSession.SessionID)
            {
                if (aRtnSession.ScenarioList.Count > 0)
                {
                    if (!string.IsNullOrEmpty(aRtnSession.ScenarioList[0].DescDetail))
                    {
                        if (aSQLLabTextEditor.RefreshDescDetailsFailedList.Contains(FCurrentSession.SessionID.ToString() + aScenarioID))
                        {
                            aSQLLabTextEditor.RefreshDescDetailsFailedList.Remove(FCurrentSession.SessionID.ToString() + aScenarioID);
                        }

                    }
                    else if (!aSQLLabTextEditor.RefreshDescDetailsFailedList.Contains(FCurrentSession.SessionID.ToString()+aScenarioID))
                    {
                        aSQLLabTextEditor.RefreshDescDetailsFailedList.Add(FCurrentSession.SessionID.ToString()+aScenarioID);
                    }
                }
                else if (!aSQLLabTextEditor.RefreshDescDetailsFailedList.Contains(FCurrentSession.SessionID.ToString() + aScenarioID))
                {
                    aSQLLabTextEditor.RefreshDescDetailsFailedList.Add(FCurrentSession.SessionID.ToString()+aScenarioID);
                }
            }
        }

        private void Handle_RefreshDescDetail(ucSQLTextAndPlan aTextAndPlan , Quest.Tuning.Common.TuningSession aRtnSession, string aScenarioID)
        {
            // The failed list is updated before the null check below; the called method does its
            // own null and session checks.
            Return_HandleRefreshDescDetail(aTextAndPlan.TextEditor,aRtnSession, aScenarioID);

            // The table list indicator is taken from the first returned scenario only.
            if (aRtnSession != null && aRtnSession.ScenarioList.Count > 0)
            {
                aTextAndPlan.TextEditor.SetTablelistIndicator(aRtnSession.ScenarioList[0].TablelistIndicator, false);
            }

        }
        #endregion

        /// <summary>
        /// A side whose scenario ID is 0 supplies its formatted SQL. The left side wins when both
        /// are 0. When neither is 0, the method returns false and the out value stays null.
        /// </summary>
        internal bool TryGetOriginalSQLText(out string textFromCompare)
        {
            textFromCompare = null;

            if (ScenarioIDLeft == 0)
            {
                textFromCompare = FormattedUnformattedSQLUtil.GetFormattedSQL(ucSQLTextAndPlan_Left.TextEditor.MainSQLEditor);
                return true;
            }

            if (ScenarioIDRight == 0)
            {
                textFromCompare = FormattedUnformattedSQLUtil.GetFormattedSQL(ucSQLTextAndPlan_Right.TextEditor.MainSQLEditor);
                return true;
            }

            return false;
        }
        /// <summary>
        /// A null IsExaData counts as false. Work happens only when the flag differs from
        /// prevIsExaData. For example, prev false and session true saves the layout to
        /// QueueTuningCompareGrid, sets prev to true, then loads QueueTuningCompareGridExaData.
        /// Swapping the save and the update would write the old layout under the new name.
        /// </summary>
        public void HandleExaData()
        {
            if (this.FCurrentSession != null)
            {
                var currIsExaData = this.FCurrentSession.IsExaData ?? false;

                if (prevIsExaData != currIsExaData)
                {
                    SaveGridLayout(prevIsExaData);

                    prevIsExaData = currIsExaData;

                    // Null makes the file name come from the session's current flag.
                    LoadGridLayout(null);

                    // In Compare mode, both panels rerun their scenario drop-down handler so their
                    // content follows the new layout.
                    if (this.FCurrentSession.Mode == LabMode.Compare)
                    {
                        this.ucSQLTextAndPlan_Left.ucSQLLabTextEditor1_OnScenarioDropDownListItemChanged(this.ucSQLTextAndPlan_Left.icbSQLNavigator);
                        this.ucSQLTextAndPlan_Right.ucSQLLabTextEditor1_OnScenarioDropDownListItemChanged(this.ucSQLTextAndPlan_Right.icbSQLNavigator);
                    }

                    this.UpdateActions(this.FCurrentSession);
                }
            }
        }

        /// <summary>
        /// Loads the layout named for the given flag, or for the session when null, through the
        /// rsLayoutsRM resource manager. It then tells the grid the tracked prevIsExaData rather
        /// than the argument.
        /// </summary>
        private void LoadGridLayout(bool? aSpecifiedIsExaData)
        {
            SaveLoadLayout.LoadGridView(TOracleCommon.rsLayoutsRM, this.ScenarioGrid.ScenarioExplorerGridView, GetGridLayoutFilename(aSpecifiedIsExaData));
            this.ScenarioGrid.PostLoadLayout();
            this.ScenarioExplorerGrid.SetIsExaData(prevIsExaData);
        }

        private void SaveGridLayout(bool? aSpecifiedIsExaData)
        {
            SaveLoadLayout.SaveGridView(this.ScenarioGrid.ScenarioExplorerGridView, GetGridLayoutFilename(aSpecifiedIsExaData));
        }

        /// <summary>
        /// An explicit flag wins. Otherwise the session's flag is used. With no session or a null
        /// flag, the non-Exadata name is returned; for example, a null argument with a null session
        /// flag gives QueueTuningCompareGrid.
        /// </summary>
        private string GetGridLayoutFilename(bool? aSpecifiedIsExaData)
        {
            if (aSpecifiedIsExaData != null)
            {
                return aSpecifiedIsExaData.Value ? QueueTuningCompareGridExaData : QueueTuningCompareGrid;
            }
            else
            {
                if (this.FCurrentSession != null)
                {
                    if (this.FCurrentSession.IsExaData != null)
                    {
                        return FCurrentSession.IsExaData.Value ? QueueTuningCompareGridExaData : QueueTuningCompareGrid;
                    }
                }
                return QueueTuningCompareGrid;
            }
        }

        /// <summary>
        /// Before the page changes, saves the left plan layout under the plan type the user last
        /// changed to.
        /// </summary>
        private void ucSQLTextAndPlan_Left_OnSelectedPageChanging()
        {
            SavePlanLayout(this.ucSQLTextAndPlan_Left, this.ucSQLTextAndPlan_Left.Plan.LastUserChangedPlanType);
        }

        /// <summary>
        /// Right-panel counterpart of the save before a page change.
        /// </summary>
        private void ucSQLTextAndPlan_Right_OnSelectedPageChanging()
        {
            SavePlanLayout(this.ucSQLTextAndPlan_Right,this.ucSQLTextAndPlan_Right.Plan.LastUserChangedPlanType);
        }

        /// <summary>
        /// After the page changes, loads the left layout for the plan type now shown.
        /// </summary>
        private void ucSQLTextAndPlan_Left_OnSelectedPageChanged()
        {
            LoadPlanLayout(this.ucSQLTextAndPlan_Left, this.ucSQLTextAndPlan_Left.Plan.CurrentPlanType);
        }

        /// <summary>
        /// Right-panel counterpart of the load after a page change.
        /// </summary>
        private void ucSQLTextAndPlan_Right_OnSelectedPageChanged()
        {
            LoadPlanLayout(this.ucSQLTextAndPlan_Right, this.ucSQLTextAndPlan_Right.Plan.CurrentPlanType);
        }

        /// <summary>
        /// Chooses one of four preference keys by side and by SGA versus any other plan type. A
        /// control that is neither panel saves nothing.
        /// </summary>
        private void SavePlanLayout(ucSQLTextAndPlan aSQLTextAndPlanCtrl , TPlanType aPlanType)
        {
            if (aPlanType == TPlanType.SGA)
            {
                if (aSQLTextAndPlanCtrl == this.ucSQLTextAndPlan_Left)
                {
                    aSQLTextAndPlanCtrl.Plan.SavePlanUserPreference(QueueTuningComparePlanLeft_SGA);
                    return;
                }

                if (aSQLTextAndPlanCtrl == this.ucSQLTextAndPlan_Right)
                {
                    aSQLTextAndPlanCtrl.Plan.SavePlanUserPreference(QueueTuningComparePlanRight_SGA);
                    return;
                }
            }
            else
            {
                if (aSQLTextAndPlanCtrl == this.ucSQLTextAndPlan_Left)
                {
                    aSQLTextAndPlanCtrl.Plan.SavePlanUserPreference(QueueTuningComparePlanLeft);
                    return;
                }

                if (aSQLTextAndPlanCtrl == this.ucSQLTextAndPlan_Right)
                {
                    aSQLTextAndPlanCtrl.Plan.SavePlanUserPreference(QueueTuningComparePlanRight);
                    return;
                }
            }
        }

        /// <summary>
        /// Uses the same four keys as SavePlanLayout, so a saved layout is read back for the same
        /// side and plan kind.
        /// </summary>
        private void LoadPlanLayout(ucSQLTextAndPlan aSQLTextAndPlanCtrl, TPlanType aPlanType)
        {
            if (aPlanType == TPlanType.SGA)
            {
                if (aSQLTextAndPlanCtrl == this.ucSQLTextAndPlan_Left)
                {
                    aSQLTextAndPlanCtrl.Plan.LoadPlanUserPreference(QueueTuningComparePlanLeft_SGA);
                    return;
                }

                if (aSQLTextAndPlanCtrl == this.ucSQLTextAndPlan_Right)
                {
                    aSQLTextAndPlanCtrl.Plan.LoadPlanUserPreference(QueueTuningComparePlanRight_SGA);
                    return;
                }
            }
            else
            {
                if (aSQLTextAndPlanCtrl == this.ucSQLTextAndPlan_Left)
                {
                    aSQLTextAndPlanCtrl.Plan.LoadPlanUserPreference(QueueTuningComparePlanLeft);
                    return;
                }

                if (aSQLTextAndPlanCtrl == this.ucSQLTextAndPlan_Right)
                {
                    aSQLTextAndPlanCtrl.Plan.LoadPlanUserPreference(QueueTuningComparePlanRight);
                    return;
                }
            }
        }

        /// <summary>
        /// Opens the view-style popup only when the shown editor is a PopupContainerEdit and
        /// mag_ViewStyle has no active editor.
        /// </summary>
        private void barCompareViewStyle_ShownEditor(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DevExpress.XtraBars.BarEditItemLink link = (e.Link as DevExpress.XtraBars.BarEditItemLink);
            DevExpress.XtraEditors.PopupContainerEdit editor = link.ActiveEditor as DevExpress.XtraEditors.PopupContainerEdit;
            if (link != null && editor != null && this.mag_ViewStyle.ActiveEditor == null)
            {
                editor.ShowPopup();
            }
        }

        /// <summary>
        /// Re-reads the stored AutoRowHeight flag into the checkbox. The auto-height panel and row
        /// auto height apply only in Queue mode. Other modes hide the panel and force fixed row
        /// heights whatever the stored flag says.
        /// </summary>
        private void UpdateGridLayout()
        {
            if (this.CurrentSession != null)
            {
                this.chkAutoRowHeight.Checked = TConnectionManager.GetBolParameterValue(TParaBase.ParameterKey.AutoRowHeight);
                
                if (this.CurrentSession.Mode == LabMode.Queue)
                {
                    this.pnlGridAutoHeight.Visible = true;
                    this.ScenarioExplorerGrid.ScenarioExplorerGridView.OptionsView.RowAutoHeight = this.chkAutoRowHeight.Checked;
                }
                else
                {
                    this.pnlGridAutoHeight.Visible = false;
                    this.ScenarioExplorerGrid.ScenarioExplorerGridView.OptionsView.RowAutoHeight = false;
                }

                this.ScenarioExplorerGrid.Refresh();
            }
        }

        private void chkAutoRowHeight_CheckedChanged(object sender, EventArgs e)
        {
            // Persists the choice as "T" or "F" before UpdateGridLayout reads it back, so the
            // checkbox and grid reflect the saved value.
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.AutoRowHeight, this.chkAutoRowHeight.Checked ? "T" : "F");

            this.UpdateGridLayout();
        }

        private void ucSQLLabCompareScenario_VisibleChanged(object sender, EventArgs e)
        {
            // Re-reads the stored setting each time the control becomes visible, and does nothing
            // when it is hidden.
            if (this.Visible)
            {
                this.UpdateGridLayout();
            }
        }
    }
}
