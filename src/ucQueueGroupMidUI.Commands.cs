/*
 * Manages a queue view's group list. It covers editing a group's comment, the pause, resume,
 * delete and rename commands, layout saving and loading, status icons and a working progress bar.
 * Edits and commands go through IsActionAllowed or Action_OnGrid, then to the controller through
 * ExecuteInController or its dispatcher. Groups the controller returns are written into the grid's
 * data set through Invoke. After a group changes, its status is written to the concurrent-tracking
 * table through QueueBaseUI.ConcurrentManipulationWithCounting. Deletes are dispatched one group
 * per call, and Return_Queue_DeleteGroup_Update takes the returned groups, removes their rows,
 * clears their deleting markers and tells the tree view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using ActiproSoftware.UIStudio.Dock;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Common.Preferences;
using Quest.Tuning.Common.Business.CollectUserStatistics;
using DevExpress.XtraRichEdit.Model;
using Quest.Tuning.Common.Foundation.DocumentClasses;
using DevExpress.XtraReports.Native;

namespace Quest.Tuning.Oracle.Queue
{
	public partial class ucQueueGroupMidUI : BaseUserControlMidLvl, ucQueueBaseUI.IQueueStatusBarShowable
	{
        /// <summary>
        /// Inclusive range of raw group status values for which the unbound status column asks
        /// GetStatusImageIdx for an image. Values outside it, including the -1 used for DBNull, get
        /// no image.
        /// </summary>
        private const int FirstGroupStatusValue = 73;
        private const int LastGroupStatusValue = 83;

        #region

        /// <summary>
        /// Runs before a new comment value is accepted for the focused group row. The edit is
        /// cancelled when no data row is focused, when the row is detached or deleted, or when the
        /// controller returns null. The group ID is wrapped as a one-key list inside a list of key
        /// lists, which is the shape IsActionAllowed takes. The change goes ahead only when that
        /// check returns Allowed.
        /// </summary>
        private void repositoryItemMemoExEdit_UserComments_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // A negative FocusedRowHandle means no data row is focused, for example no focus at
            // all or a grouping row, so there is no group to edit.
            if (gridViewGroupList == null || gridViewGroupList.FocusedRowHandle < 0)
            {
                e.Cancel = true;
                return;
            }

            DataRow aRow = gridViewGroupList.GetDataRow(gridViewGroupList.FocusedRowHandle);
            if (aRow == null || aRow.RowState == DataRowState.Detached || aRow.RowState == DataRowState.Deleted)
            {
                e.Cancel = true;
                return;
            }

            List<string> lstKey;
            var lstConSrchObj = new List<TConcurrentSearchingObj>();
            ConcurrentSearchingRtn ret_ConSrch;

            lstKey = new List<string>();
            lstKey.Add(aRow[colGroupID].ToString());
            List<List<string>> listForConcurrent = new List<List<string>>();
            listForConcurrent.Add(lstKey);

            // Asks the concurrent table whether changing this group's comment may proceed while
            // other work is tracked on the same group.
            ret_ConSrch = IsActionAllowed(TAction.ChangeGroupUserComment, listForConcurrent, out lstConSrchObj);

            if (ret_ConSrch == ConcurrentSearchingRtn.Allowed)
            {
                if (base.BaseUserControlObj.ExecuteInController != null)
                {
                    // Builds the group from the focused row, then puts the edited text into
                    // Description, which is the field the modify action sends as the comment.
                    QueueGroup aGroup = GetGroupInfoFromRowHandle(gridViewGroupList.FocusedRowHandle);
                    aGroup.Description = e.NewValue.ToString();
                    // Synchronous controller call. A null result means the modify did not produce
                    // a group, and the edit is cancelled so the cell keeps its old text.
                    object aQGroups = base.ExecuteInController(TQueueUIActions.Queue_ModifyGroup, aGroup);

                    if (aQGroups == null)
                    {
                        e.Cancel = true;
                        return;
                    }

                    // Marshals the returned group onto the control's thread so its row in the data
                    // set is refreshed there.
                    this.Invoke(new QueueGroupDelegate(this.Dataset_UpdateGroupDetailList), new object[] { aQGroups });

                    if (aQGroups != null && ((QueueGroup)aQGroups).GroupID != null && ((QueueGroup)aQGroups).GroupID != string.Empty)
                    {
                        // None and Default are not written to the concurrent table. Any other
                        // status is recorded for this single group ID.
                        switch (((QueueGroup)aQGroups).GroupStatus)
                        {
                            case TOptQStatus.None:
                            case TOptQStatus.Default:
                                break;
                            default:
                                List<string> lstGroupID = new List<string>();
                                lstGroupID.Add(((QueueGroup)aQGroups).GroupID);
                                UpdateConcurrentTableStatus(lstGroupID, ((QueueGroup)aQGroups).GroupStatus);
                                break;
                        }
                    }

                    // Re-enables the UI components through the grid's own thread. This is skipped
                    // while the grid has no window handle, because Control.Invoke needs one.
                    if (gridGroupList.IsHandleCreated)
                    {
                        gridGroupList.Invoke(new delegate_CheckProgressBar_WithParam(this.QueueGroupMidUI_EnableUIComponent), new object[] { true });
                    }
                }
            }
        }

        /// <summary>
        /// Hands the grid menu event, popGroupList and the current mouse position to the shared
        /// popup helper.
        /// </summary>
        private void gridViewGroupList_ShowGridMenu(object sender, GridMenuEventArgs e)
        {
            TCommonPopupActions.GridView.ShowGridMenu(sender, e, popGroupList, Control.MousePosition);
        }
        #endregion

        #region SaveLoadLayout

        /// <summary>
        /// Restores the dock, toolbar and grid layouts from the entries keyed QueueGroupLayout,
        /// QueueGroupBarManager and QueueGroupList. The show-caption check is then taken from the
        /// first link of mnPause: it is checked only when that link paints both caption and glyph,
        /// so the check mirrors the toolbar style just loaded.
        /// </summary>
        public void LoadLayout()
        {
            var aResource = TOracleCommon.rsLayoutsRM;
            SaveLoadLayout.LoadDockManager(aResource, dockManager1, QueueGroupLayout);
            SaveLoadLayout.LoadBarManager(aResource, barManagerGroupList, QueueGroupBarManager);
            SaveLoadLayout.LoadGridView(aResource, gridViewGroupList, QueueGroupList);
            if ((mnPause.Links[0].UserPaintStyle == BarItemPaintStyle.CaptionGlyph))
            { btnShowCaption.Checked = true; }
            else
            { btnShowCaption.Checked = false; }

            TCommonPopupActions.ToolBar.SetShowCaptionItemInfo(btnShowCaption, btnShowCaption.Checked);
        }

        /// <summary>
        /// Stores the same three layouts under the same keys that LoadLayout reads, so the two
        /// methods must stay in step.
        /// </summary>
        public void SaveLayout()
        {
            SaveLoadLayout.SaveDockManager(this.dockManager1, QueueGroupLayout);
            SaveLoadLayout.SaveBarManager(this.barManagerGroupList, QueueGroupBarManager);
            SaveLoadLayout.SaveGridView(this.gridViewGroupList, QueueGroupList);
        }

        /// <summary>
        /// Static method that deletes the three stored layouts by the keys SaveLayout writes. It
        /// touches no control, so it can run without an instance.
        /// </summary>
        public static void ResetDefaultLayout()
        {
            SaveLoadLayout.DeleteLayout(QueueGroupLayout);
            SaveLoadLayout.DeleteLayout(QueueGroupBarManager);
            SaveLoadLayout.DeleteLayout(QueueGroupList);
        }

        #endregion

        #region Initialization

        /// <summary>
        /// Points hpGroup at the Oracle help file and binds separate help topics to the grid and to
        /// the chart.
        /// </summary>
        private void InitHelp()
        {
            hpGroup.HelpNamespace = TOracleCommon.GetOracleHelpFile();
            THelpFile.AssignHelpTopic(hpGroup, gridGroupList, HelpTopics.GroupListGrid);
            THelpFile.AssignHelpTopic(hpGroup, chartNumberOfJobs, HelpTopics.GroupListChart);
        }

        #endregion

        #region btnNextUserAction_GoFirstJob_ItemClick

        /// <summary>
        /// Both next-action buttons open the job view in the same way, through
        /// ShowQueueMidUI(true).
        /// </summary>
        private void btnNextUserAction_GoFirstJob_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowQueueMidUI(true);
        }

        private void btnNextuserAction_ReviewJobs_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowQueueMidUI(true);
        }

        #endregion

        #region Group actions

        /// <summary>
        /// Each group command maps to a TAction and a TActionScope and is handed to Action_OnGrid,
        /// which does the permission checks and the controller call.
        /// </summary>
        private void mnDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.DeleteGroup, TActionScope.Selected);
        }

        private void btnPauseCurrent_ItemClick(object sender, ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.PauseGroup, TActionScope.All);
        }

        /// <summary>
        /// The usage event is sent before the action runs, so it is recorded even if the action
        /// itself is refused.
        /// </summary>
        private void btnPauseAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            UsageStatistics_BatchOptimize_PauseAndResume_PauseBatch();
            Action_OnGrid(TAction.PauseGroup, TActionScope.All);
        }

        private void btnPauseSelected_ItemClick(object sender, ItemClickEventArgs e)
        {
            UsageStatistics_BatchOptimize_PauseAndResume_PauseJob();
            Action_OnGrid(TAction.PauseGroup, TActionScope.Selected);
        }

        private void btnResumeCurrent_ItemClick(object sender, ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.ResumeGroup, TActionScope.Selected);
        }

        private void btnResumeAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            UsageStatistics_BatchOptimize_PauseAndResume_ResumeBatch();
            Action_OnGrid(TAction.ResumeGroup, TActionScope.All);
        }

        private void btnResumeSelected_ItemClick(object sender, ItemClickEventArgs e)
        {
            UsageStatistics_BatchOptimize_PauseAndResume_ResumeJob();
            Action_OnGrid(TAction.ResumeGroup, TActionScope.Selected);
        }

        /// <summary>
        /// Looks up a group ID in tblGroupList by primary key and returns its status boxed as
        /// object. It returns None for a null or empty ID, a missing, deleted or detached row, or a
        /// DBNull status.
        /// </summary>
        private object GetGroupStatus(object bObject)
        {
            string aGroupID = (string)bObject;
            TOptQStatus aStatus = TOptQStatus.None;
            if (aGroupID != null && !aGroupID.Equals(string.Empty))
            {
                DataRow aRow = tblGroupList.Rows.Find(aGroupID);
                if (aRow != null && aRow.RowState != DataRowState.Deleted && aRow.RowState != DataRowState.Detached && aRow[colGroupStatus] != DBNull.Value)
                {
                    // The column holds a boxed int, so it is unboxed as int before the enum cast.
                    // A value boxed as any other type would throw here.
                    aStatus = (TOptQStatus)(int)aRow[colGroupStatus];
                }
            }
            return aStatus;
        }

        #endregion

        #region Usage statistics

        /// <summary>
        /// Each of these four methods sends one usage event under the BatchOptimizeSQL feature,
        /// naming whether a batch or a job was paused or resumed.
        /// </summary>
        private void UsageStatistics_BatchOptimize_PauseAndResume_PauseBatch()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent("BatchOptimizeSQL", "BatchOptimize PauseAndResume PauseBatch");
        }

        private void UsageStatistics_BatchOptimize_PauseAndResume_ResumeBatch()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent("BatchOptimizeSQL", "BatchOptimize PauseAndResume ResumeBatch");
        }

        private void UsageStatistics_BatchOptimize_PauseAndResume_ResumeJob()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent("BatchOptimizeSQL", "BatchOptimize PauseAndResume ResumeJob");
        }

        private void UsageStatistics_BatchOptimize_PauseAndResume_PauseJob()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent("BatchOptimizeSQL", "BatchOptimize PauseAndResume PauseJob");
        }

        #endregion

        #region Grid

        /// <summary>
        /// Scans data rows in view order and focuses the first one whose status is GroupWorking or
        /// GroupWorkingNeedReviewJob. Rows with a DBNull status are skipped. If nothing matches,
        /// the focus stays where it was. FNeedSetFocus is cleared in both cases.
        /// </summary>
        private void SetFocusRow()
        {
            TOptQStatus[] workingStatuses = new TOptQStatus[] { TOptQStatus.GroupWorking, TOptQStatus.GroupWorkingNeedReviewJob };
            for (int i = 0; i < gridViewGroupList.DataRowCount; i++)
            {
                DataRow aRow = gridViewGroupList.GetDataRow(i);
                if (aRow[colGroupStatus] != DBNull.Value)
                {
                    TOptQStatus aStatus = (TOptQStatus)(int)aRow[colGroupStatus];
                    if (Array.IndexOf(workingStatuses, aStatus) != -1)
                    {
                        gridViewGroupList.FocusedRowHandle = i;
                        break;
                    }
                }
            }
            FNeedSetFocus = false;
        }

        /// <summary>
        /// Fills the unbound status icon column. A row whose status is DBNull or outside 73 to 83
        /// keeps imageIndex -1 and gets no value. Inside the range, GetStatusImageIdx picks an
        /// index, and only the indices 6, 10, 11, 13 and 14 map to image byte arrays; any other
        /// index also leaves the cell empty. Example: a status of 90 fails the range test, so the
        /// cell stays blank.
        /// </summary>
        private void gridViewGroupList_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            int imageIndex = -1;
            DataRowView aRowView = e.Row as DataRowView;
            if (aRowView == null)
            {
                return;
            }

            DataRow aRow = aRowView.Row;
            if (aRow == null)
            {
                return;
            }

            // -1 stands in for DBNull, and it fails the range check below.
            int statusValue = aRow[colGroupStatus] != DBNull.Value ? (int)aRow[colGroupStatus] : -1;
            TOptQStatus aStatus = (TOptQStatus)statusValue;
            if (statusValue >= FirstGroupStatusValue && statusValue <= LastGroupStatusValue)
            {
                imageIndex = GetStatusImageIdx(aStatus, true);
            }

            switch (imageIndex)
            {
                case 6:
                    e.Value = TOptQStatus_Image.imgByteArrayCompleted;
                    break;
                case 10:
                    e.Value = TOptQStatus_Image.imgByteArrayPaused;
                    break;
                case 11:
                    e.Value = TOptQStatus_Image.imgByteArrayWorking;
                    break;
                case 13:
                    e.Value = TOptQStatus_Image.imgByteArrayReview;
                    break;
                case 14:
                    e.Value = TOptQStatus_Image.imgByteArrayPausing;
                    break;
            }
        }

        /// <summary>
        /// Starts an in-place rename of the focused group's name. A true result from
        /// WarningSingleOnly stops the rename. Otherwise the name column is made editable, focused
        /// and opened in an editor, and its value before editing is stored in OriginalGroupName.
        /// </summary>
        private void btnRenameGroup_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (GridMultiSelectBehavior.WarningSingleOnly(gridViewGroupList, GridMultiSelectBehavior.WarningType.Rename))
            {
                return;
            }

            grdcolGroupName2.OptionsColumn.AllowEdit = true;
            grdcolGroupName2.OptionsColumn.ReadOnly = false;
            gridViewGroupList.FocusedColumn = grdcolGroupName2;
            gridViewGroupList.ShowEditor();
            OriginalGroupName = gridViewGroupList.FocusedValue.ToString();
        }

        /// <summary>
        /// The argument must be a GridView; any other type throws on the cast.
        /// </summary>
        private void GridView_SelectFirstRow(object aGridView)
        {
            ((GridView)aGridView).MoveFirst();
        }

        #endregion

        #region Toolbar

        /// <summary>
        /// Refreshes btnShowCaption's check state and its handler, then appends it to the toolbar
        /// context menu as the start of a new group.
        /// </summary>
        private void barManagerGroupList_ShowToolbarsContextMenu(object sender, ShowToolbarsContextMenuEventArgs e)
        {
            TCommonPopupActions.ToolBar.DecideShowCaptionCheckState(btnShowCaption, new ItemClickEventHandler(btnShowCaption_CheckedChanged));
            e.ItemLinks.Add(barManagerGroupList.Items[btnShowCaption.Name]).BeginGroup = true;
        }

        /// <summary>
        /// When checked, every link of every item in the manager paints caption and glyph. When
        /// unchecked, only links with an image index of 0 or more switch back to Standard, so links
        /// without an image keep their caption and stay readable.
        /// </summary>
        private void btnShowCaption_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (btnShowCaption.Checked)
            {
                for (int i = 0; i < btnShowCaption.Manager.Items.Count; i++)
                {
                    for (int j = 0; j < btnShowCaption.Manager.Items[i].Links.Count; j++)
                    {
                        btnShowCaption.Manager.Items[i].Links[j].UserPaintStyle = BarItemPaintStyle.CaptionGlyph;
                    }
                }
            }
            else
            {
                for (int i = 0; i < btnShowCaption.Manager.Items.Count; i++)
                {
                    for (int j = 0; j < btnShowCaption.Manager.Items[i].Links.Count; j++)
                    {
                        if (btnShowCaption.Manager.Items[i].Links[j].ImageIndex >= 0)
                        {
                            btnShowCaption.Manager.Items[i].Links[j].UserPaintStyle = BarItemPaintStyle.Standard;
                        }
                    }
                }
            }

            TCommonPopupActions.ToolBar.SetShowCaptionItemInfo(btnShowCaption, btnShowCaption.Checked);
        }

        #endregion

        #region Delete/Rename group

        /// <summary>
        /// Sends one Queue_DeleteGroup dispatch per group. Each dispatch carries a new QueueGroups
        /// holding a fresh QueueGroup built from the ID alone, with a null JobInfo. Example: three
        /// groups lead to three separate dispatches. Nothing is sent for null or empty input, or
        /// when no dispatcher is set.
        /// </summary>
        private void DeleteGroup(QueueGroups aGroups)
        {
            if (aGroups != null && aGroups.Count > 0 && base.BaseUserControlObj.ExecuteInController_Dispatcher != null)
            {
                for (int i = 0; i < aGroups.Count; i++)
                {
                    QueueGroups aDeleteGroups = new QueueGroups();
                    QueueGroup aGroup = new QueueGroup(aGroups[i].GroupID, (JobInfo)null);
                    aDeleteGroups.AddGroup(aGroup);
                    base.ExecuteInController_Dispatcher(TQueueUIActions.Queue_DeleteGroup, aDeleteGroups);
                }
            }
        }

        /// <summary>
        /// Handles a returned QueueGroups of deleted groups. If the control has a handle, their
        /// rows are removed from the data set on the control's thread. Then, for each group with a
        /// non-empty ID, its status is written to the concurrent table and its DeletingGroup marker
        /// is removed. The tree view is notified even when there is no handle. The method returns
        /// null.
        /// </summary>
        private object Return_Queue_DeleteGroup_Update(object aObject)
        {
            QueueGroups aGroups = (QueueGroups)aObject;
            if (aGroups != null)
            {
                if (this.IsHandleCreated)
                {
                    this.Invoke(new QueueGroupDelegate(this.Dataset_DeleteGroupDetailList), new object[] { aObject });
                    for (int i = 0; i < aGroups.Count; i++)
                    {
                        QueueGroup aGroup = aGroups[i];
                        if (aGroup != null && aGroup.GroupID != null && aGroup.GroupID != string.Empty)
                        {
                            List<string> lstGroupID = new List<string>();
                            lstGroupID.Add(aGroup.GroupID);
                            switch (aGroup.GroupStatus)
                            {
                                case TOptQStatus.None:
                                case TOptQStatus.Default:
                                    break;
                                default:
                                    UpdateConcurrentTableStatus(lstGroupID, aGroup.GroupStatus);
                                    break;
                            }

                            var lstConSrchObj = new List<TConcurrentSearchingObj>();
                            // Remove entry keyed by this one group ID, with DeletingGroup as the
                            // processing marker and no status.
                            TConcurrentSearchingObj aConSrchObj = new TConcurrentSearchingObj(new TConcurrentObj(lstGroupID, TJobProcessing.DeletingGroup, null), ConcurrentAction.Remove);
                            lstConSrchObj.Add(aConSrchObj);
                            QueueBaseUI.ConcurrentManipulationWithCounting(ref lstConSrchObj);
                        }
                    }
                }

                base.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.QueueGroupToTree_DeleteGroup, TQueueUserControl.ucQueueTreeMid), aObject);
            }
            return null;
        }

        /// <summary>
        /// The argument must be a QueueGroup. The result is handled like the comment edit: a
        /// non-null group refreshes the row on the control's thread and is also sent to the tree
        /// view. A null result leaves both the grid and the tree unchanged.
        /// </summary>
        private void RenameGroupName(object bObject)
        {
            QueueGroup aGroup = (QueueGroup)bObject;
            if (base.BaseUserControlObj.ExecuteInController != null)
            {
                object aQGroup = base.ExecuteInController(TQueueUIActions.Queue_ModifyGroup, aGroup);
                if (aQGroup == null)
                {
                    return;
                }

                this.Invoke(new QueueGroupDelegate(this.Dataset_UpdateGroupDetailList), new object[] { aQGroup });
                base.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_UpdateGroupInfo, TQueueUserControl.ucQueueTreeMid), aQGroup);
            }
        }

        #endregion

        #region Pending icon on grid row

        /// <summary>
        /// Starts the timer that animates prbWorking and shows the bar that holds it.
        /// </summary>
        private void ActivateWorkingBar()
        {
            timerWorking.Enabled = true;
            barProcessing.Visible = true;
        }

        /// <summary>
        /// Hides the bar, resets the progress value to 0 so the next activation starts empty, and
        /// stops the timer.
        /// </summary>
        private void DeactivateWorkingBar()
        {
            barProcessing.Visible = false;
            prbWorking.EditValue = 0;
            timerWorking.Enabled = false;
        }

        #region timer

        /// <summary>
        /// While the bar is visible, each tick advances the progress value by 5, and a null value
        /// counts as 0. The wrap happens only at exactly 100. Example: 95 becomes 100, and on the
        /// next tick it resets to 0 and is set to 5.
        /// </summary>
        private void timerWorking_Tick(object sender, EventArgs e)
        {
            if (barProcessing.Visible)
            {
                int aValue = 0;
                if (prbWorking.EditValue == null)
                {
                    prbWorking.EditValue = 0;
                }

                aValue = (int)prbWorking.EditValue;
                if (aValue == 100)
                {
                    aValue = 0;
                }

                prbWorking.EditValue = aValue + 5;
                repositoryItemProgressBar1.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
            }
        }
        
        #endregion 
        #endregion

        #region Concurrent

        /// <summary>
        /// Writes a status for the given key list into the concurrent table. It first tries an
        /// Update. If the result is neither Updated nor NoChange, it sends an Add with the same
        /// keys and status. None and Default return early and write nothing.
        /// </summary>
        private void UpdateConcurrentTableStatus(List<string> akeys, TOptQStatus aStatus)
        {
            if (aStatus == TOptQStatus.None || aStatus == TOptQStatus.Default)
            {
                return;
            }

            ConcurrentSearchingRtn ret_ConSrch;
            List<TConcurrentSearchingObj> lstConSrchObj;
            TConcurrentSearchingObj aConSrchObj = new TConcurrentSearchingObj(new TConcurrentObj(akeys, null, aStatus), ConcurrentAction.Update);
            lstConSrchObj = new List<TConcurrentSearchingObj>();
            lstConSrchObj.Add(aConSrchObj);

            if (lstConSrchObj.Count > 0)
            {
                ret_ConSrch = QueueBaseUI.ConcurrentManipulationWithCounting(ref lstConSrchObj);
                if (ret_ConSrch != ConcurrentSearchingRtn.Updated && ret_ConSrch != ConcurrentSearchingRtn.NoChange)
                {
                    aConSrchObj = new TConcurrentSearchingObj(new TConcurrentObj(akeys, null, aStatus), ConcurrentAction.Add);
                    lstConSrchObj = new List<TConcurrentSearchingObj>();
                    lstConSrchObj.Add(aConSrchObj);
                    ret_ConSrch = QueueBaseUI.ConcurrentManipulationWithCounting(ref lstConSrchObj);
                }
            }
        }

        /// <summary>
        /// For each key list, queues a Remove for every processing marker in aJobProcess. A new list
        /// is used for each key list, so each call sends only that key list's entries.
        /// </summary>
        private void RemoveBatchProgress(object aKeys, TListOfJobProcessing aJobProcess)
        {
            var lstConSrchObj = new List<TConcurrentSearchingObj>();
            TConcurrentSearchingObj aConSrchObj;
            // aKeys must be a List<List<string>>, since the cast throws for any other type. If
            // aJobProcess has no elements, no call is made for any key list.
            List<List<string>> lstKeys = (List<List<string>>)aKeys;

            for (int i = 0; i < lstKeys.Count; i++)
            {
                lstConSrchObj = new List<TConcurrentSearchingObj>();
                for (int j = 0; j < aJobProcess.ListOfElement.Count; j++)
                {
                    aConSrchObj = new TConcurrentSearchingObj(new TConcurrentObj(lstKeys[i], aJobProcess.ListOfElement[j], null), ConcurrentAction.Remove);
                    lstConSrchObj.Add(aConSrchObj);
                }

                if (lstConSrchObj.Count > 0)
                {
                    QueueBaseUI.ConcurrentManipulationWithCounting(ref lstConSrchObj);
                }
            }
        }

        #endregion

        /// <summary>
        /// Draws the chart's text overlay. The current group's total job count is parsed from
        /// colTotalJobs, and unparsable or negative values count as 0. With no current row or zero
        /// jobs, the NoJobForChart text is drawn. Otherwise FlableTextForChart is drawn only when
        /// it is non-empty.
        /// </summary>
        private void chartNumberOfJobs_Paint(object sender, PaintEventArgs e)
        {
            int numberOfJob = 0;
            DataRow aRow = GetCurrentRowGroup();

            if (aRow != null)
            {
                int total = 0;

                int.TryParse(aRow[colTotalJobs].ToString(), out total);

                numberOfJob = total <= 0 ? 0 : total;
            }

            if (numberOfJob <= 0)
            {
                this.Invoke(new delegate_DrawStringForChart(chartNumberOfJobs.DrawString), new object[] { e.Graphics, rcQueueUI.NoJobForChart });
                return;
            }

            if (!string.IsNullOrEmpty(FlableTextForChart))
            {
                this.Invoke(new delegate_DrawStringForChart(chartNumberOfJobs.DrawString), new object[] { e.Graphics, FlableTextForChart });
            }
        }

        /// <summary>
        /// Returns the multiple-batch status text for counts above 1 and the single-batch text for
        /// 1, 0 or negative counts. Example: 2 gives the multiple text. A null or empty resource
        /// string comes back as string.Empty.
        /// </summary>
        public string Quantifier(int count)
        {
            string rtn = count > 1 ? rcQueueCommon.StatusText_BatchMultiple : rcQueueCommon.StatusText_BatchSingle;
            return !string.IsNullOrEmpty(rtn) ? rtn : string.Empty;
        }

        /// <summary>
        /// Each get returns a new list with exactly one null element, so callers never share or
        /// alter one instance.
        /// </summary>
        public List<string> KeyOfUpperLevelForConcurrentCounting
        {
            get
            {
                return new List<string>(0) { null };
            }
        }
    }
}
