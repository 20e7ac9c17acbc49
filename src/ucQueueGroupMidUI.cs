/*
 * Shows the optimization queue groups in a grid bound to tblGroupList and draws a pie chart of the
 * focused group's job outcomes. Loading is deferred: the Load event posts a private window
 * message, and WndProc handles it by running LoadQueueGroupMidUI and then registering the control
 * with the base control. Commands arrive through ExecuteInUIFromUserControl as either UI-to-UI
 * actions or controller actions. PrepareGroupList clears the table and asks the controller for
 * group details; each Update callback adds a batch of rows, and the Complete callback selects a
 * row, refreshes the buttons, applies the default sort and notifies the tree control.
 * IsLoadingGroupList and FNeedSetFocus carry state between these steps.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Data;

using DevExpress.Utils;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraRichEdit;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.Data.Svg;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.LookAndFeel;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraCharts;
using System.Collections.Generic;

using Quest.Tuning.Common;
using Quest.Tuning.Preferences;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.Business.Product;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Common.Business.Concurrent;


#pragma warning disable 1591


namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// Lists the optimization queue groups with a chart of their job results.
    /// </summary>
    public partial class ucQueueGroupMidUI : BaseUserControlMidLvl, ucQueueBaseUI.IQueueStatusBarShowable
    {
        #region Private Properties

        /// <summary>
        /// Message number that the Load handler posts to this control's own handle and WndProc
        /// intercepts; any other message with this number would also be swallowed by WndProc and
        /// never reach the base class.
        /// </summary>
        private const int WM_LOAD_GROUP_MIDUI = 1030;

        /// <summary>
        /// Give callers outside the control the grid's data row count and whether the working bar
        /// is shown.
        /// </summary>
        public int GridRowCount { get { return gridViewGroupList.DataRowCount; } }
        public bool ProgressBarVisible { get { return barProcessing.Visible; } }
        /// <summary>
        /// Casts the base object on every call, so it throws InvalidCastException if
        /// BaseUserControlObj holds another type.
        /// </summary>
        public ucQueueBaseUI QueueBaseUI { get { return (ucQueueBaseUI)base.BaseUserControlObj; } }
        /// <summary>
        /// Set in LoadQueueGroupMidUI and stays null until the posted load message has been
        /// handled.
        /// </summary>
        private TQueueController FQueueController;

        /// <summary>
        /// HasGroupInStatus uses these sets: a group in either paused status enables Resume, and a
        /// group in either working status enables Pause.
        /// </summary>
        private TOptQStatus[] StatusForResume = new TOptQStatus[] { TOptQStatus.GroupPause, TOptQStatus.GroupPauseNeedReviewJob };
        private TOptQStatus[] StatusForPause = new TOptQStatus[] { TOptQStatus.GroupWorking, TOptQStatus.GroupWorkingNeedReviewJob };
        
        private string FlableTextForChart = string.Empty;
        private string OriginalGroupName = string.Empty;
        
        
        private string FCurrentGroupID = "";
        /// <summary>
        /// Set by Queue_SetRowNeedFocus; while true, the Complete callback calls SetFocusRow
        /// instead of selecting the first row.
        /// </summary>
        private bool FNeedSetFocus;
        private bool IsGroupListLoaded = false;
        
        // Controls if we are currently loading the group list
        private bool IsLoadingGroupList;
        
        #endregion		

        #region Controls
        private System.ComponentModel.IContainer components = null;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer2;
        #endregion
        
        #region Constructor
        public ucQueueGroupMidUI() : base()
        {
            if (DesignMode) return;
            InitializeComponent();
            
            // clean dataset before bind
            tblGroupList.Clear();
            
            gridGroupList.DataSource = dsGroupList;
            gridGroupList.DataMember = "tblGroupList";
            
            // Crosshair, selection and tooltips are turned off so the pie shows only the labels
            // written in chartNumberOfJobs_CustomDrawSeriesPoint.
            chartNumberOfJobs.CrosshairOptions.ShowCrosshairLabels = false;
            chartNumberOfJobs.CrosshairOptions.HighlightPoints = false;
            chartNumberOfJobs.RuntimeSelection = false;
            chartNumberOfJobs.ToolTipEnabled = DefaultBoolean.False;
            
            gridGroupList.DataSource = tblGroupList;
            
            //Hide group explaination bar
            this.pceGroupExplanation.Width = 0;

            #region Custom font
            // Both the grid and the control are subscribed; Dispose unsubscribes the control.
            CustomFontUtil.Subscribe(CustomFontUserType.OptQ, this.gridViewGroupList);
            CustomFontUtil.Subscribe(CustomFontUserType.OptQ, this);
            #endregion
            
            // Each colour panel is tied to one pie slice, with preference keys for its colour and
            // visibility. Panel 1 colours point 0, panel 2 point 1 and panel 3 point 2, because
            // the custom-draw handler reads colorEditPanelN.Color directly.
            OraColorEditHelper.Instance.Setup(colorEditPanel1, lblColor1, rcQueueUI.Chart_OptimizedWithImprovement,
            	                  SeriesColorChanged, OraPreferenceKeys.optq_group_pieChartValue1Color,
            	                  OraPreferenceKeys.optq_group_pieChartValue1Visible);
            
            OraColorEditHelper.Instance.Setup(colorEditPanel2, lblColor2, rcQueueUI.Chart_OptimizedWithNoImprovement,
            	                  SeriesColorChanged, OraPreferenceKeys.optq_group_pieChartValue2Color,
            	                  OraPreferenceKeys.optq_group_pieChartValue2Visible);
            
            OraColorEditHelper.Instance.Setup(colorEditPanel3, lblColor3, rcQueueUI.Chart_NotOptimized,
            	                  SeriesColorChanged, OraPreferenceKeys.optq_group_pieChartValue3Color,
            	                  OraPreferenceKeys.optq_group_pieChartValue3Visible);
        }
        
        /// <summary>
        /// Refreshing makes the chart redraw, so the custom-draw handler runs again and picks up
        /// the new panel colours.
        /// </summary>
        private void SeriesColorChanged()
        {
        	chartNumberOfJobs.RefreshData();
        }

        #region Custom Font Changed - Implementation of IUseCustomFont
        /// <summary>
        /// Beyond the disposed check, nothing is done here with the new font.
        /// </summary>
        public override void UseCustomFont(CustomFontUserType type, System.Drawing.Font font)
        {
            if (IsDisposed) return;
        }
        #endregion
        
        protected override void Dispose(bool disposing)
        {
            #region Custom Font
            // Runs whether or not disposing is true, so the font subscription is dropped even on
            // the finalizer path.
            CustomFontUtil.Unsubscribe(this);
            #endregion
            
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        #endregion
        
        #region ucOptQueueGroupMidUI_Load

        /// <summary>
        /// Posting the message instead of loading at once puts the load after the Load event, when
        /// the message loop dispatches it. Reading Handle here makes sure the window exists to
        /// receive the message.
        /// </summary>
        private void ucQueueGroupMidUI_Load(object sender, System.EventArgs e) { TWin32API.PostMessage(this.Handle, WM_LOAD_GROUP_MIDUI, IntPtr.Zero, IntPtr.Zero); }
        
        /// <summary>
        /// Loads the group list UI when the posted load message is dispatched.
        /// </summary>
        private void LoadQueueGroupMidUI()
        {
            if (DesignMode) return;
            // Fills the image combos for the submitted-by and status columns before any rows
            // arrive.
            TProductModule_UI.InitSubmittedByImageCombo(repositoryItemImageComboBox_SubmittedBy2);
            TOptQStatus_UI.InitOptStatusImageCombo(repositoryItemImageComboBox_GroupStatus2);
            
            // The controller reports back through ExecuteInUIFromUserControl, which is passed in
            // as its UI callback.
            FQueueController = TQueueController.getQueueController(new TExecuteInUI(this.ExecuteInUIFromUserControl));
            // Pause and Resume stay off until QueueGroupMidUI_EnableUIComponent recomputes them
            // from the loaded group statuses.
            mnPause.Enabled = false; mnResume.Enabled = false;
            // #483781 Groups don't animate
            gridViewGroupList.OptionsView.AnimationType = GridAnimationType.AnimateFocusedItem;
            
            // #483295 Display a working status indicator in Optimize Queue
            if (this.IsHandleCreated) this.Invoke(new delegate_GeneralProc(DeactivateWorkingBar));
            
            InitHelp();
        }

        protected override void WndProc(ref System.Windows.Forms.Message aMessage)
        {
            // #480776 The Save Layout button doesn't work
            if (aMessage.Msg == WM_LOAD_GROUP_MIDUI)
            {
                // Registration follows loading, so by the time the base can route commands here,
                // FQueueController is already set. The return keeps this private message away from
                // the base WndProc.
                LoadQueueGroupMidUI();
                base.AddUserControlToBase(TQueueUserControl.ucQueueGroupMid, this);
                return;
            }
            base.WndProc(ref aMessage);
        }
        
        public void AttachCommonPopup() { TCommonPopupActions.GridView.AttachMenu(barManagerGroupList, popGroupList, gridViewGroupList); }
        
        /// <summary>
        /// Sets the working bar and the enabled state of every group action. While loading, the bar
        /// is simply shown. Otherwise IsActionAllowed decides: CountOnly shows the bar and any
        /// other result hides it.
        /// </summary>
        private void QueueGroupMidUI_EnableUIComponent(bool aCheckShowProgressBar)
        {
            List<TConcurrentSearchingObj> lObjList = new List<TConcurrentSearchingObj>();
            List<string> lObjParam = new List<string>();
            List<List<string>> lObjWhenReturnParam = new List<List<string>>();

            if (aCheckShowProgressBar)
            {
                if (IsLoadingGroupList)
                {
                    this.Invoke(new delegate_GeneralProc(ActivateWorkingBar));
                }
                else
                {
                    // Builds the argument shape IsActionAllowed takes: an outer list holding one
                    // list that holds a single null.
                    lObjParam.Add(null);
                    lObjWhenReturnParam.Add(lObjParam);
                    ConcurrentSearchingRtn lRtn = IsActionAllowed(TAction.CheckIfShowProgressBar, lObjWhenReturnParam, out lObjList);
                    if (lRtn == ConcurrentSearchingRtn.CountOnly) this.Invoke(new delegate_GeneralProc(ActivateWorkingBar));
                    else this.Invoke(new delegate_GeneralProc(DeactivateWorkingBar));
                }
            }
            // Delete needs at least one selected row. The All buttons and menu items check every
            // group, while the Selected buttons check only the selected rows.
            mnDelete.Enabled = this.gridViewGroupList.HasSelectedDataRowHandles();
            btnPauseAll.Enabled = mnPause.Enabled = this.HasGroupInStatus(StatusForPause, TActionScope.All);
            btnResumeAll.Enabled = mnResume.Enabled = this.HasGroupInStatus(StatusForResume, TActionScope.All);
            btnPauseSelected.Enabled = this.HasGroupInStatus(StatusForPause, TActionScope.Selected);
            btnResumeSelected.Enabled = this.HasGroupInStatus(StatusForResume, TActionScope.Selected);
        }
        #endregion
        #region Layout Designer
        /// <summary>
        /// Runs for each pie point and reads the four counts from the current group row. If no row
        /// is current, the counts stay 0 and only the title is updated.
        /// </summary>
        private void chartNumberOfJobs_CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
        {
            int iTotalJobs = 0;
            int iJobsWithImprovement = 0;
            int iJobsWithNoImprovement = 0;
            int iJobsNotOptimized = 0;
            double lPercentage = 0;
            int lCount;
            
            DataRow currentRowGroup = GetCurrentRowGroup();
            
            if (currentRowGroup != null)
            {
                // A failed parse leaves lCount at 0, and a negative count is clamped to 0, so a
                // DBNull cell (whose text is empty) counts as 0.
                int.TryParse(currentRowGroup[this.colTotalJobs].ToString(), out lCount);
                iTotalJobs = lCount <= 0 ? 0 : lCount;
                
                int.TryParse(currentRowGroup[this.colJobsWithImprovement].ToString(), out lCount);
                iJobsWithImprovement = lCount <= 0 ? 0 : lCount;
                
                int.TryParse(currentRowGroup[this.colJobsWithNoImprovement].ToString(), out lCount);
                iJobsWithNoImprovement = lCount <= 0 ? 0 : lCount;
                
                int.TryParse(currentRowGroup[this.colJobsNotOptimized].ToString(), out lCount);
                iJobsNotOptimized = lCount <= 0 ? 0 : lCount;
                
                PieDrawOptions pie = e.SeriesDrawOptions as PieDrawOptions;
                pie.FillStyle.FillMode = FillMode.Solid;
                // Point IDs 0, 1 and 2 map to improved, not improved and not optimized jobs; any
                // other ID keeps its default label and colour.
                switch (e.SeriesPoint.SeriesPointID.ToString())
                {
                    case "0":
                        // 0007454 Div by zero
                        lPercentage = iTotalJobs > 0 ? (iJobsWithImprovement * 100.0)/ iTotalJobs : 0.0;
                        e.LabelText = string.Format(rcQueueMidUI.FormatStr_Pcent, iJobsWithImprovement.ToDisplay(), lPercentage.ToDisplay());
                        pie.Color = colorEditPanel1.Color;
                        break;
                    case "1":
                        // 0007454 Div by zero
                        lPercentage = iTotalJobs > 0 ? (iJobsWithNoImprovement * 100.0)/ iTotalJobs : 0.0;
                        e.LabelText = string.Format(rcQueueMidUI.FormatStr_Pcent, iJobsWithNoImprovement.ToDisplay(), lPercentage.ToDisplay());
                        pie.Color = colorEditPanel2.Color;
                        break;
                    case "2":
                        // 0007454 Div by zero
                        lPercentage = iTotalJobs > 0 ? (iJobsNotOptimized * 100.0)/ iTotalJobs : 0.0;
                        e.LabelText = string.Format(rcQueueMidUI.FormatStr_Pcent, iJobsNotOptimized.ToDisplay(), lPercentage.ToDisplay());
                        pie.Color = colorEditPanel3.Color;
                        break;
                    default:
                        break;
                }
            }
            // CENTFN-5909
            chartNumberOfJobs.Titles[0].Text = rcQueueUI.Chart_JobsImproved_Title + iTotalJobs.ToDisplay();
            
        }
        #endregion
        
        #region Delegation from TQueueController
        /// <summary>
        /// Shows a wait cursor, clears the grid and asks the controller for group details. A null
        /// argument sends an empty QueueGroups, which requests every group. Afterwards it clears
        /// the loading flag and tells the tree control to wait.
        /// </summary>
        private void PrepareGroupList(object bObject)
        {
            this.Cursor = Cursors.WaitCursor;
            IsLoadingGroupList = true;
            // Invoke runs the clear on the control's thread and blocks until it finishes, so the
            // table is empty before the request is dispatched.
            this.Invoke(new delegate_GeneralProc(Dataset_ClearGroupDetailList));
            
            if (bObject == null)
                ExecuteInController_Dispatcher(TQueueUIActions.Queue_GetQueueGroupDetailList, new QueueGroups());//to return all group
            else ExecuteInController_Dispatcher(TQueueUIActions.Queue_GetQueueGroupDetailList, bObject);
            IsLoadingGroupList = false;
            this.Cursor = Cursors.Default;
            
            // The tree is only told to wait when the base has a controller delegate to route
            // through.
            if (this.BaseUserControlObj.ExecuteInController != null)
            {
                this.BaseUserControlObj.ExecuteInUIToUserControl(
                	new TCommandWithCallerID(TQueueUItoUIActions.Queue_GroupToTree_SendQueueGroups_Wait, TQueueUserControl.ucQueueTreeMid), null);
            }
        }			
        #endregion
        
        #region Delegation from TQueueController

        /// <summary>
        /// Dispatches by the type of aAction: UI-to-UI actions are tested first, and anything else
        /// is cast to TQueueControllerActions, which throws for other types. Only
        /// Queue_GetGroupStatus and Queue_GetQueueGroupDetailList_Update can return something other
        /// than null.
        /// </summary>
        public override object ExecuteInUIFromUserControl(object aAction, object bObject)
        {
            object lObject = null;
            
            if (aAction is TQueueUItoUIActions)
            {
                TQueueUItoUIActions aTAction = (TQueueUItoUIActions)aAction;
                switch (aTAction)
                {
                    case TQueueUItoUIActions.Queue_BringUIToFront:
                        this.BringToFront();
                        QueueBaseUI.UpdateStatusBarAfterUISwitched(this);
                        break;
                    case TQueueUItoUIActions.QueueTreeToGroup_PrepareGroupList:
                        PrepareGroupList(bObject);
                        break;
                    //#2012-08-15
                    case TQueueUItoUIActions.Queue_UpdateGroupInfo:
                        //from a column in data grid, only 1 object of qgroup
                        UpdateGroupList(bObject);
                        break;
                    case TQueueUItoUIActions.Queue_GetGroupStatus:
                        return GetGroupStatus(bObject);
                    case TQueueUItoUIActions.Queue_SetRowNeedFocus:
                        // Focuses now, and the flag makes the next Complete callback focus again
                        // instead of selecting the first row.
                        SetFocusRow();
                        FNeedSetFocus = true;
                        break;
                    case TQueueUItoUIActions.Queue_DeleteGroup:
                        // A null or empty id is ignored. Otherwise the single id is wrapped in a
                        // one-item QueueGroups, because DeleteGroup takes a list.
                        if (bObject != null && bObject.ToString() != string.Empty)
                        {
                            QueueGroups lgroupList = new QueueGroups();
                            QueueGroup lobject = new QueueGroup(bObject.ToString(), null);
                            lgroupList.AddGroup(lobject);
                            DeleteGroup(lgroupList);
                        }
                        break;
                    // Rename Group breaks the application
                    case TQueueUItoUIActions.QueueTreeToGroup_UpdateGroupInfo:
                        RenameGroupName(bObject);
                        break;
                    default:
                        // Unknown actions are only logged, not thrown, so new action values fall
                        // through silently.
                        DebugLog.TLogMessage.SendLog(DebugLog.LogCategory.DirectlyOptLogger, "Unhandle case in ExecuteInUIFromUserControl - TQueueUItoUIActions: " + aTAction.ToString());
                        break;
                }
            }
            else
            {
                TQueueControllerActions aTAction = (TQueueControllerActions)aAction;
                switch (aTAction)
                {
                    case TQueueControllerActions.Queue_GetQueueGroupDetailList_Update:
                        return Return_Queue_GetQueueGroupDetailList_Update(bObject);
                    case TQueueControllerActions.Queue_GetQueueGroupDetailList_Complete:
                        Return_Queue_GetQueueGroupDetailList_Complete(bObject);
                        break;
                    case TQueueControllerActions.Queue_GetQueueGroupDetailList_CannotbeRetrieved:
                        DebugLog.TLogMessage.SendError(DebugLog.LogCategory.DirectlyOptLogger, "Queue Group Detail List cannot be retrieved");
                        break;
                    case TQueueControllerActions.Queue_GetQueueGroupDetailList_ShowStatusWithError:
                        // The warning offers only an OK button.
                        MessageBoxButtons msgButton = MessageBoxButtons.OK;
                        msgButton = MessageBoxButtons.OK;
                        Quest.Tuning.MessageBox.ShowMessage.Warning(rcQueueUI.Information_RecoverFromLastError_Content, rcQueueUI.Information_RecoverFromLastError_Header, msgButton);
                        break;
                    // Fail to remove groups
                    case TQueueControllerActions.Queue_DeleteGroup_Update:
                        Return_Queue_DeleteGroup_Update(bObject);
                        break;
                    case TQueueControllerActions.Queue_DeleteGroup_Complete:
                        // After a deletion finishes, the buttons and the working bar are
                        // recomputed, but only if the window handle exists.
                        if (this.IsHandleCreated) this.Invoke(new delegate_CheckProgressBar_WithParam(QueueGroupMidUI_EnableUIComponent), new object[] {true});
                        break;
                    case TQueueControllerActions.Queue_DeleteGroup_CannotbeRetrieved:
                        DebugLog.TLogMessage.SendError(DebugLog.LogCategory.DirectlyOptLogger, "Queue Groups cannot be retrieved");
                        break;
                    case TQueueControllerActions.Queue_DeleteGroup_ShowStatusWithError:
                        DebugLog.TLogMessage.SendError(DebugLog.LogCategory.DirectlyOptLogger, "Show status with error when get QueueGroups");
                        break;
                    
                    //#2012-08-15
                    case TQueueControllerActions.GroupInfo_Update:
                        // Unlike the UI-to-UI Queue_UpdateGroupInfo, a controller update is also
                        // forwarded to the tree control with the same group object.
                        UpdateGroupList(bObject);
                        this.BaseUserControlObj.ExecuteInUIToUserControl(
                            new TCommandWithCallerID(TQueueUItoUIActions.Queue_UpdateGroupInfo, TQueueUserControl.ucQueueTreeMid), bObject);
                        break;
                    //#0000090: Close application maximises active form
                    case TQueueControllerActions.OptQueue_Close:
                        // Saves the grid layout when the queue is closed.
                        SaveLayout();
                        break;
                    // Wait notifications need no handling here.
                    case TQueueControllerActions.Queue_GetQueueGroupDetailList_Wait:
                        break;
                    case TQueueControllerActions.Queue_DeleteGroup_Wait:
                        break;
                    default:
                        DebugLog.TLogMessage.SendLog(DebugLog.LogCategory.DirectlyOptLogger, "Unhandle case in ExecuteInUIFromUserControl - TQueueControllerActions: " + aTAction.ToString());
                        break;
                }
            }

            return lObject;
        }

        // #0009010 
        private void UpdateGroupList(object bObject)
        {
            // Nothing happens before the handle exists, because every step below goes through
            // Invoke. bObject is cast to QueueGroup, so another type throws.
            if (this.IsHandleCreated)
            {
                this.Invoke(new QueueGroupDelegate(Dataset_UpdateGroupDetailList), bObject);

                // Only groups with a non-empty id whose status is neither GroupComplete nor
                // Default get their concurrent-table status updated.
                if (bObject != null && ((QueueGroup)bObject).GroupID != null && ((QueueGroup)bObject).GroupID != string.Empty)
                {
                    // Issue with progress percent when group is complete
                    if (((QueueGroup)bObject).GroupStatus != TOptQStatus.GroupComplete && ((QueueGroup)bObject).GroupStatus != TOptQStatus.Default)
                    {
                        List<string> lObjParam = new List<string>();
                        lObjParam.Add(((QueueGroup)bObject).GroupID);
                        UpdateConcurrentTableStatus(lObjParam, ((QueueGroup)bObject).GroupStatus);
                    }	
                }
                // The action states are refreshed after every single-group update, since the
                // group's status may have changed.
                gridGroupList.Invoke(new delegate_CheckProgressBar_WithParam(QueueGroupMidUI_EnableUIComponent), new object[] {true});
            }

        }

		/// <summary>
		/// Adds each group in the batch on the UI thread, applying the same status rule as
		/// UpdateGroupList. If the handle is not created yet, rows are skipped, but the tree still
		/// receives the whole batch. Always returns null.
		/// </summary>
		private object Return_Queue_GetQueueGroupDetailList_Update(object aObject)
        {
            DebugLog.TLogMessage.SendLog(DebugLog.LogCategory.DirectlyOptLogger, "Do Return_Queue_GetQueueGroupDetailList_Update");
            if (aObject != null)
            {
                QueueGroups lQueueGroup = (QueueGroups)aObject;

                if (lQueueGroup != null)
                {
                    for (int i = 0; i < lQueueGroup.Count; i++)
                    {
                        if (this.IsHandleCreated)
                        {
                            this.Invoke(new QueueGroupDelegate(Dataset_AddGroupDetailList), lQueueGroup[i]);
	
							if (lQueueGroup[i] != null && lQueueGroup[i].GroupID != null && lQueueGroup[i].GroupID != string.Empty)
							{
								// Issue with progress percent when group is complete
								if (lQueueGroup[i].GroupStatus != TOptQStatus.GroupComplete && lQueueGroup[i].GroupStatus != TOptQStatus.Default)
								{
									List<string> lObjParam = new List<string>();
									lObjParam.Add(lQueueGroup[i].GroupID);
									UpdateConcurrentTableStatus(lObjParam, lQueueGroup[i].GroupStatus);
								}		
							}	
                        }
                    }
                    //#2012-08-15 update the treeview as the item was added.
                    if (this.BaseUserControlObj.ExecuteInController != null)
                    {
                        this.BaseUserControlObj.ExecuteInUIToUserControl(
                            new TCommandWithCallerID(TQueueUItoUIActions.Queue_GroupToTree_SendQueueGroups_Update, TQueueUserControl.ucQueueTreeMid), aObject);
                    }
                }
            }
            return null;
        }
		
		/// <summary>
		/// Marks the list as loaded and then either restores the requested focus or selects the
		/// first row. The finally block refreshes the actions, applies the default sort and tells
		/// the tree the load is complete, including after the early return below.
		/// </summary>
		private void Return_Queue_GetQueueGroupDetailList_Complete(object aObject)
        {
            try
            {
                IsGroupListLoaded = true;
                if (this.FNeedSetFocus)
                {
                    SetFocusRow();
                    return;
                }
                
                // The first row is selected only when the table has rows; the view is passed
                // through QueueGroupDelegate to GridView_SelectFirstRow.
                if (tblGroupList.Rows.Count > 0)
                {
                    gridGroupList.Invoke(new QueueGroupDelegate(GridView_SelectFirstRow), gridViewGroupList);
                }
            }
            finally
            {
                if(this.IsHandleCreated)
                {
                    this.Invoke(new delegate_CheckProgressBar_WithParam(QueueGroupMidUI_EnableUIComponent), new object[] {true});
                    this.Invoke(new delegate_GeneralProc(ApplyDefaultSortingOnGroupList));
                }

                if (this.BaseUserControlObj.ExecuteInController != null)
                {
                    this.BaseUserControlObj.ExecuteInUIToUserControl(
                        new TCommandWithCallerID(TQueueUItoUIActions.Queue_GroupToTree_SendQueueGroups_Complete, TQueueUserControl.ucQueueTreeMid), null);
                }
            }
        }
        
        /// <summary>
        /// Sorts by group name ascending only when no column is sorted yet, so a sort the user
        /// picked is kept. BeginSort and EndSort batch the change into one re-sort.
        /// </summary>
        private void ApplyDefaultSortingOnGroupList()
        {
            if (gridViewGroupList.SortedColumns.Count == 0)
            {
                gridViewGroupList.BeginSort();
                GridColumnSortInfo sortGroupName = new GridColumnSortInfo(this.grdcolGroupName2, ColumnSortOrder.Ascending);
                this.gridViewGroupList.SortInfo.Add(sortGroupName);
                gridViewGroupList.EndSort();
            }
        }

        private void Dataset_ClearGroupDetailList()
        {
            // Skips the clear when the table is null.
            if (tblGroupList != null)
                tblGroupList.Clear();
        }
        #endregion
    }
}
#pragma warning restore 1591
