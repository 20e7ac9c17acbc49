/*
 * Lets the user enter bind variable values for the jobs of a queue group, reads a job's source or
 * SQL text, moves grid focus to the first job in a wanted status, and draws two charts for the
 * current job. Any step that needs data sends a TQueueUIActions command with a QueueGroup to
 * ExecuteInController, which fills that group or returns one. Requests to sibling controls go
 * through ExecuteInUIToUserControl, tagged with the target control's caller ID. Grid rows are
 * DataRows read through column objects such as colJobStatus, and every row scan skips Deleted and
 * Detached rows. UpdateChart_SQLClassification builds the pie points, then the custom-draw
 * handlers set labels, colors and titles from the current row; all of this is gated on
 * FCurrentJobID being non-empty.
 */
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Views.Base;
using System;
using Devart.Data.Oracle;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business.CollectUserStatistics;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.PA;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucQueueMidUI : BaseUserControlMidLvl, ucQueueBaseUI.IQueueStatusBarShowable
    {
        /// <summary>
        /// Takes the jobs in scope, asks the controller which need bind values, opens the input
        /// dialog, and on OK sends the values back to the controller. The finally block re-invokes
        /// QueueUI_EnableUIComponent(false) on the UI thread on every exit path, early returns
        /// included, as long as the handle exists.
        /// </summary>
        private void InputBindVariables(TActionScope aSelectAction)
        {
            try
            {
                QueueGroup aQueueGp = null;
                // GetScopeGroup returns false when the selection gives no group, and then there is
                // nothing to ask about.
                if (!GetScopeGroup(TAction.UpdateBindVar_JobLevel, aSelectAction, out aQueueGp))
                { return; }

                // The controller returns a group whose jobs carry a BindVarStatus; that group
                // replaces the scope group.
                aQueueGp = (QueueGroup)ExecuteInController.Invoke(TQueueUIActions.GetBindVars, aQueueGp);
                if (aQueueGp == null || aQueueGp.GroupJobs.AllJobInfos.Count == 0)
                {
                    ShowMessage.Information(rcQueueUI.Information_NoJobsNeedInputBindVar, MessageBoxButtons.OK);
                    return;
                }


                // Builds a new group with the same ID and no starting job, then copies across only
                // the jobs whose values are filled or requested. For example, with jobs in
                // ValuesRequested, some other status, and ValuesFilled, two jobs are copied.
                QueueGroup aInputJobGp = aQueueGp;
                aQueueGp = new QueueGroup(aQueueGp.GroupID, null);
                for (int i = 0; i < aInputJobGp.GroupJobs.AllJobInfos.Count; i++)
                {
                    if (aInputJobGp.getJobsList()[i].BindVarStatus == TBindVarStatus.ValuesFilled ||
                        aInputJobGp.getJobsList()[i].BindVarStatus == TBindVarStatus.ValuesRequested)
                    {
                        aQueueGp.GroupJobs.AllJobInfos.Add(aInputJobGp.getJobsList()[i]);
                    }
                }

                // Filtering can leave the group empty even though the controller returned jobs, so
                // the same message is shown again here.
                if (aQueueGp == null || aQueueGp.GroupJobs.AllJobInfos.Count == 0)
                {
                    ShowMessage.Information(rcQueueUI.Information_NoJobsNeedInputBindVar, MessageBoxButtons.OK);
                    return;
                }

                // Only execution connections are gathered (scan false, execution true). The method
                // stops without a message if there are none, if the first one is empty, or if no
                // controller is attached.
                string[] aConnectionForScan = GetJobConnectionStringsFromUI(aSelectAction, false, true);
                if (aConnectionForScan.Length == 0 ||
                    (aConnectionForScan.Length != 0 && aConnectionForScan[0].Length == 0) ||
                    BaseUserControlObj.ExecuteInController == null)
                {
                    return;
                }

                // CheckConnections answers with a bool; false stops before the dialog opens.
                if (!(bool)ExecuteInController.Invoke(TQueueUIActions.CheckConnections, aConnectionForScan)) return;

                // Loads stored values into the group before the dialog is built from it, so the
                // dialog starts with them.
                setBindVarFromHash(aQueueGp);


                // The using block disposes the dialog on every path out of this block.
                using (frmBindVariablesForJob frmInputVar = new frmBindVariablesForJob(this, aQueueGp))
                {
                    // Auto-capture is linked to both the group and the dialog before the dialog is
                    // shown.
                    QueueBaseUI.AutoCaptureBindVarMidUI.LinkUpAutoCaptureBindVar(aQueueGp, frmInputVar);
                    // The returned event ID is kept so that the exit event below is paired with
                    // this enter event.
                    Guid userStatisticsEventId = UserStatisticsCollector.Instance.SendFeatureEnterEvent("BatchOptimizeSQL", "SettingBindVariables");
                    if (frmInputVar.ShowDialog(this) == DialogResult.OK)
                    {
                        // From here on the group that the dialog returns, not the one passed in,
                        // is what is stored and sent.
                        aQueueGp = frmInputVar.GetJobGpWithBindVar();
                        if (aQueueGp == null || aQueueGp.GroupJobs.AllJobInfos.Count == 0)
                        {
                            ShowMessage.Information(rcQueueUI.Information_NoJobsNeedInputBindVar, MessageBoxButtons.OK);
                            frmInputVar.Dispose();
                            return;
                        }

                        // Runs before the controller call, so whatever setHashFromBindVar records
                        // holds the values just entered.
                        setHashFromBindVar(aQueueGp);

                        if (this.BaseUserControlObj.ExecuteInController != null)
                        {
                            UsageStatistics_BatchOptimize_InputBindVars_Job();
                            // The caller ID tags this request as coming from ucQueueMid. The
                            // statements' new state (their bind values) goes on to the SQL list.
                            object updated = ExecuteInController.Invoke(new TCommandWithCallerID(TQueueUIActions.ScanSQL_InputBindVars, TQueueUserControl.ucQueueMid),
                                aQueueGp);
                            // A null reply means there is nothing to push to the SQL list.
                            if (updated != null)
                                this.ExecuteInUIFromUserControl(TQueueControllerActions.ScanSQLList_Update, updated);
                        }
                    }
                    UserStatisticsCollector.Instance.SendFeatureExitEvent(userStatisticsEventId, "BatchOptimizeSQL", "SettingBindVariables");
                }
            }
            finally
            {
                if (this.IsHandleCreated)
                    this.Invoke(new delegate_CheckProgressBar_WithParam(QueueUI_EnableUIComponent), new object[] { false });
            }
        }


        /// <summary>
        /// Returns true only when every job in scope is in one of the seven listed statuses and,
        /// after GetBindVars, at least one job is ValuesRequested. Any job in another status
        /// returns false at once, before the controller is called. For example, jobs in
        /// CompletedAll and ScanError pass the first check, and the answer then depends on their
        /// bind status.
        /// </summary>
        private bool IsShowNextActionInputBindVariables(TActionScope aSelectAction)
        {

            QueueGroup aQueueGp = null;
            if (!GetScopeGroup(TAction.CheckProgressBar, aSelectAction, out aQueueGp)) { return false; }

            foreach (JobInfo aJob in aQueueGp.GroupJobs.AllJobInfos)
            {
                // A listed status continues to the next job; any other status falls out of the
                // switch to return false.
                switch (aJob.Status)
                {
                    case TOptQStatus.WaitForUserNoScan:
                    case TOptQStatus.WaitForUserErrorAborted:
                    case TOptQStatus.ScanAbort:
                    case TOptQStatus.ScanError:
                    case TOptQStatus.CompletedAll:
                    case TOptQStatus.NoImprovement:
                    case TOptQStatus.WorkingNeedReviewSQL:
                        continue;
                }
                return false;
            }

            // The controller is asked for bind status only after every job has passed the status
            // check.
            aQueueGp = (QueueGroup)ExecuteInController.Invoke(TQueueUIActions.GetBindVars, aQueueGp);
            if (aQueueGp == null)
                return false;
            for (int i = 0; i < aQueueGp.GroupJobs.AllJobInfos.Count; i++)
            {
                if (aQueueGp.getJobsList()[i].BindVarStatus == TBindVarStatus.ValuesRequested)
                {
                    return true;
                }
            }

            return false;

        }

        private void UsageStatistics_BatchOptimize_InputBindVars_Job()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent("BatchOptimizeSQL", "BatchOptimize InputBindVars Job");
        }
        /// <summary>
        /// Builds a one-job group for the given job, has the controller fill its details with
        /// Job_Get_Detail, then reads the whole file named by that job's ScanBuffer using
        /// Encoding.Default. When no controller is attached, it returns an empty string without
        /// reading anything.
        /// </summary>
        string ViewSource(JobInfo aJobInfo)
        {
            string result = String.Empty;
            QueueGroup aGp = new QueueGroup(CurrGroupID, aJobInfo);
            if (BaseUserControlObj.ExecuteInController != null)
            {
                if (aGp != null)
                    ExecuteInController.Invoke(TQueueUIActions.Job_Get_Detail, aGp);
                result = File.ReadAllText(aGp.getJobsList()[0].ScanBuffer, Encoding.Default);
            }
            aGp = null;
            return result;
        }
        /// <summary>
        /// The ref parameter is only passed on and never reassigned.
        /// </summary>
        public string GetSource(ref JobInfo aJobInfo)
        {
            return ViewSource(aJobInfo);
        }

        /// <summary>
        /// Asks the controller for ScanSQL_GetDetail on a one-job group, then returns the first
        /// scanned statement's ConvertedSQL when that is neither null nor empty, otherwise its
        /// SQLText. When no controller is attached, the result is an empty string.
        /// </summary>
        String GetSQLTextDetails(JobInfo aJobInfo)
        {
            string result = String.Empty;
            if (BaseUserControlObj.ExecuteInController != null)
            {
                QueueGroup aGp = new QueueGroup(CurrGroupID, aJobInfo);
                if (aGp != null)
                    ExecuteInController.Invoke(TQueueUIActions.ScanSQL_GetDetail, aGp);
                if (aGp != null)
                {
                    ScanedSQL aSQL = aGp.getJobsList()[0].getScanSLQList()[0];
                    if (aSQL.ConvertedSQL != null && aSQL.ConvertedSQL != String.Empty)
                    {
                        result = aSQL.ConvertedSQL;
                    }
                    else
                    {
                        result = aGp.getJobsList()[0].getScanSLQList()[0].SQLText;
                    }
                }

                aGp = null;
            }
            return result;
        }
        public string GetSQLText(ref JobInfo aJobInfo)
        {
            return GetSQLTextDetails(aJobInfo);
        }
        /// <summary>
        /// Groups rows by the text they show rather than by raw value: equal display text returns
        /// 0, which puts both rows in one group, and different text returns -1. Setting Handled
        /// keeps the grid's own comparison from running.
        /// </summary>
        private void grdViewJobList_CustomColumnGroup(object sender, CustomColumnSortEventArgs e)
        {
            e.Result = 0;
            if (grdViewJobList.GetDisplayTextByColumnValue(e.Column, e.Value1) !=
               grdViewJobList.GetDisplayTextByColumnValue(e.Column, e.Value2))
            {
                e.Result = -1;
            }
            e.Handled = true;
        }
        /// <summary>
        /// Collects connection strings from the rows in the given scope, in row order. For each row
        /// it adds the scan connection, then the PA connection when the job is a PARepository job
        /// and that cell is not DBNull, then the execution connection, depending on the two flags.
        /// Duplicates are kept, so two selected rows read with execution only give two strings.
        /// </summary>
        private string[] GetJobConnectionStringsFromUI(TActionScope aSelectAction, bool aIncludeScanConnection, bool aIncludeExecutionConnection)
        {
            List<string> myConStrLlist = new List<string>();
            foreach (DataRow aDataRow in GridMultiSelectBehavior.GetRows<DataRow>(grdViewJobList, aSelectAction, GetCurrentRowJob))
            {
                if (aDataRow != null && aDataRow.RowState != DataRowState.Deleted && aDataRow.RowState != DataRowState.Detached)
                {
                    if (aIncludeScanConnection)
                    {
                        myConStrLlist.Add(aDataRow[colJobConnection].ToString());
                        // The job type cell is unboxed straight to TScanObjectType, so that column
                        // must hold that enum.
                        if ((TScanObjectType)aDataRow[colJobType] == TScanObjectType.PARepository &&
                            aDataRow[colJobConnectionForPA] != DBNull.Value)
                        {
                            myConStrLlist.Add(aDataRow[colJobConnectionForPA].ToString());
                        }
                    }
                    if (aIncludeExecutionConnection)
                    { myConStrLlist.Add(aDataRow[colJobConnectionExe].ToString()); }
                }
            }
            return myConStrLlist.ToArray();
        }

        /// <summary>
        /// The group sent carries only the current group ID and no job.
        /// </summary>
        private void btnNextUserAction_ChangeExeCriteria_ItemClick(object sender, ItemClickEventArgs e)
        {
            QueueGroup aData = new QueueGroup(CurrGroupID, null);
            ExecuteInController.Invoke(TQueueUIActions.OpenPreferencesWindow_QueueExeCriteria, aData);
        }

        private void btnNextUserAction_GenerateRepScript_ItemClick(object sender, ItemClickEventArgs e)
        {
            GenerateScript();
        }

        /// <summary>
        /// Sets the grid cursor and tooltip for the cell under the pointer. The status and note
        /// columns show a hand cursor for the same seven statuses that
        /// IsShowNextActionInputBindVariables accepts. The status column shows a hint only for
        /// completed statuses, the type column only for the listed job types, and the note column
        /// always shows the status text. Any other column hides the hint.
        /// </summary>
        private void grdViewJobList_MouseMove(object sender, MouseEventArgs e)
        {

            GridHitInfo hitInfo = (sender as GridView).CalcHitInfo(e.X, e.Y);

            if (hitInfo.InRow && hitInfo.Column != null)
            {
                JobInfo aData = GetJobInfoFromRowHandle(hitInfo.RowHandle);
                // A row with no job leaves the cursor and hint exactly as they were.
                if (aData == null) { return; }

                if ((hitInfo.Column.Name == grdcolJobStatus.Name) || (hitInfo.Column.Name == grdcolNote.Name))
                {

                    switch (aData.Status)
                    {
                        case TOptQStatus.WaitForUserNoScan:
                        case TOptQStatus.WaitForUserErrorAborted:
                        case TOptQStatus.ScanAbort:
                        case TOptQStatus.ScanError:
                        case TOptQStatus.CompletedAll:
                        case TOptQStatus.NoImprovement:
                        case TOptQStatus.WorkingNeedReviewSQL:
                            grdJobList.Cursor = System.Windows.Forms.Cursors.Hand;
                            break;
                        default:
                            grdJobList.Cursor = System.Windows.Forms.Cursors.Default;
                            break;

                    }
                }
                else
                {
                    grdJobList.Cursor = System.Windows.Forms.Cursors.Default;
                }

                if (hitInfo.Column.Name == grdcolJobType.Name || hitInfo.Column.Name == grdcolJobStatus.Name)
                {
                    // Moving to a different row hides the earlier hint first and records the new
                    // row, so a hint from one row is not left showing over another.
                    if (hitInfo.RowHandle != PreMouseHoverRowHandler)
                    {
                        this.toolTip.HideHint();
                        PreMouseHoverRowHandler = hitInfo.RowHandle;
                    }

                    string sToolTipText = string.Empty;

                    if (hitInfo.Column.Name == grdcolJobStatus.Name)
                    {
                        switch (aData.Status)
                        {
                            case TOptQStatus.CompletedAll:
                            case TOptQStatus.RtnCompletedJob:
                            case TOptQStatus.Completed:
                                sToolTipText = rcQueueCommon.CompletedWithBestAlternativeFound;
                                toolTip.ShowHint(sToolTipText);
                                break;
                        }
                    }
                    else if (hitInfo.Column.Name == grdcolJobType.Name)
                    {

                        switch (aData.ScanObjectType)
                        {
                            case TScanObjectType.PLSQLSRC:
                            case TScanObjectType.PLSQLSRCFILE:
                            case TScanObjectType.SQLSRC:
                            case TScanObjectType.SQLSRCFILE:
                            case TScanObjectType.PLSQLBlockSTMTSET:
                            case TScanObjectType.PLSQLBlockSTMTSETFILE:
                            case TScanObjectType.AWR:
                            case TScanObjectType.UserTuningObject:
                            case TScanObjectType.UserTuningObjectFile:
                            case TScanObjectType.SGA:
                            case TScanObjectType.Statement:
                            case TScanObjectType.STATSPACK:
                            case TScanObjectType.ASH:
                                // The hint is the display text for the job type.
                                sToolTipText = TQueueJobType_ToString.Text(aData.ScanObjectType);
                                toolTip.ShowHint(sToolTipText);
                                break;
                        }
                    }
                }
                else if (hitInfo.Column.Name == grdcolNote.Name)
                {
                    // Uses the same row-change test as the type and status columns, and is shared
                    // with them through PreMouseHoverRowHandler.
                    if (hitInfo.RowHandle != PreMouseHoverRowHandler)
                    {
                        this.toolTip.HideHint();
                        PreMouseHoverRowHandler = hitInfo.RowHandle;
                    }

                    string sToolTipText = string.Empty;
                    sToolTipText = TOptQStatus_ToString.Text(aData.Status);
                    toolTip.ShowHint(sToolTipText);
                }
                else
                { toolTip.HideHint(); }

            }
        }

        /// <summary>
        /// Acts only when the group matches the current group. It asks ucQueueGroupMid for the
        /// group status and focuses the first data row, in view order, whose job status is in the
        /// list chosen for that group status. Any group status other than the four handled ones
        /// leaves the list empty, so no row matches and focus stays where it is.
        /// </summary>
        void GoFirstReviewJob(string sGroupID)
        {
            if (sGroupID != CurrGroupID) { return; }

            TOptQStatus aGroupStatus = (TOptQStatus)BaseUserControlObj.ExecuteInUIToUserControl(
                new TCommandWithCallerID(TQueueUItoUIActions.Queue_GetGroupStatus, TQueueUserControl.ucQueueGroupMid),
                sGroupID);

            // An unknown group status stops the method before the UI toggle and the scan.
            if (aGroupStatus == TOptQStatus.Unknow) {return;}

            try
            {
                if (this.IsHandleCreated)
                    this.Invoke(new delegate_CheckProgressBar_WithParam(QueueUI_EnableUIComponent), new object[] { false });

                GridView aTempView = grdViewJobList;
                if (aTempView != null)
                {
                    for (int intCurrInx = 0; intCurrInx < aTempView.DataRowCount; intCurrInx++)
                    {
                        DataRow aDataRow = aTempView.GetDataRow(intCurrInx);
                        if (aDataRow != null && aDataRow.RowState != DataRowState.Deleted && aDataRow.RowState != DataRowState.Detached)
                        {
                            // The list depends only on the group status, so it is the same on
                            // every pass through the loop.
                            TOptQStatus[] aStatusList = new TOptQStatus[] { };
                            switch (aGroupStatus)
                            {
                                case TOptQStatus.GroupWorkingNeedReviewJob:
                                    aStatusList = GoFirstJobStatusForSectionWorkingNeedReviewJob;
                                    break;
                                case TOptQStatus.GroupWaitForUserErrorAborted:
                                    aStatusList = GoFirstJobStatusForSectionWaitForUserErrorAborted;
                                    break;
                                case TOptQStatus.GroupNoImprovement:
                                    aStatusList = GoFirstJobStatusForSectionNoImprovement;
                                    break;
                                case TOptQStatus.GroupCompletedWithNoImprovement:
                                    aStatusList = GoFirstJobStatusForSectionCompletedWithNoImprovement;
                                    break;
                            }

                            if (Array.IndexOf<TOptQStatus>(aStatusList, (TOptQStatus)aDataRow[colJobStatus]) != -1)
                            {
                                // Returning from inside try still runs the finally block, so the
                                // UI toggle happens whether or not a row matched.
                                aTempView.FocusedRowHandle = intCurrInx;
                                return;
                            }
                        }
                    }
                }
            }
            finally
            {
                if (this.IsHandleCreated)
                    this.Invoke(new delegate_CheckProgressBar_WithParam(QueueUI_EnableUIComponent), new object[] { false });
            }
        }

        /// <summary>
        /// Focuses the first data row whose status is in TOptQStatus_Type.WorkingStatus, with the
        /// same UI toggle before and after as GoFirstReviewJob.
        /// </summary>
        void GoFirstWorkingJob()
        {
            try
            {
                if (this.IsHandleCreated)
                    this.Invoke(new delegate_CheckProgressBar_WithParam(QueueUI_EnableUIComponent), new object[] { false });

                GridView aTempView = grdViewJobList;
                if (aTempView != null)
                {
                    for (int intCurrInx = 0; intCurrInx < aTempView.DataRowCount; intCurrInx++)
                    {
                        DataRow aDataRow = aTempView.GetDataRow(intCurrInx);
                        if (aDataRow != null && aDataRow.RowState != DataRowState.Deleted && aDataRow.RowState != DataRowState.Detached)
                        {
                            if (Array.IndexOf<TOptQStatus>(TOptQStatus_Type.WorkingStatus, (TOptQStatus)aDataRow[colJobStatus]) != -1)
                            {
                                aTempView.FocusedRowHandle = intCurrInx;
                                return;
                            }
                        }
                    }
                }
            }
            finally
            {
                if (this.IsHandleCreated)
                    this.Invoke(new delegate_CheckProgressBar_WithParam(QueueUI_EnableUIComponent), new object[] { false });
            }

        }

        /// <summary>
        /// Uses the same scan as GoFirstWorkingJob but only reports whether a match exists, without
        /// changing focus or the UI.
        /// </summary>
        bool HaveWorkingJob()
        {
            GridView aTempView = grdViewJobList;
            if (aTempView != null)
            {
                for (int intCurrInx = 0; intCurrInx < aTempView.DataRowCount; intCurrInx++)
                {
                    DataRow aDataRow = aTempView.GetDataRow(intCurrInx);
                    if (aDataRow != null && aDataRow.RowState != DataRowState.Deleted && aDataRow.RowState != DataRowState.Detached)
                    {
                        if (Array.IndexOf<TOptQStatus>(TOptQStatus_Type.WorkingStatus, (TOptQStatus)aDataRow[colJobStatus]) != -1)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Adds up the four SQL class counts of the current row. Each cell goes through ToString
        /// and TryParse, and anything that fails to parse or is negative counts as 0. For example,
        /// 5, empty, -1 and 2 give 7. When there is no current job ID or no row, the result is 0.
        /// </summary>
        private int GetTotalSQL()
        {
            int iTotalSQL = 0;
            int iProblematicSQL = 0;
            int iComplexSQL = 0;
            int iSimpleSQL = 0;
            int iInvalidSQL = 0;
            int iResult = 0;


            if (FCurrentJobID != "")
            {
                DataRow FCurrentRowJob = GetCurrentRowJob();

                if (FCurrentRowJob != null)
                {
                    // iResult is reused for each column, which is fine because TryParse sets it to
                    // 0 when parsing fails, so one column's value cannot carry over to the next.
                    int.TryParse(FCurrentRowJob[colComplexSQL].ToString(), out iResult);
                    iComplexSQL = (iResult > 0 ? iResult : 0);
                }

                if (FCurrentRowJob != null)
                {
                    int.TryParse(FCurrentRowJob[colProblematicSQL].ToString(), out iResult);
                    iProblematicSQL = (iResult > 0 ? iResult : 0);
                }

                if (FCurrentRowJob != null)
                {
                    int.TryParse(FCurrentRowJob[colSimpleSQL].ToString(), out iResult);
                    iSimpleSQL = (iResult > 0 ? iResult : 0);
                }

                if (FCurrentRowJob != null)
                {
                    int.TryParse(FCurrentRowJob[colInvalidSQL].ToString(), out iResult);
                    iInvalidSQL = (iResult > 0 ? iResult : 0);
                }

                iTotalSQL = iComplexSQL + iProblematicSQL + iSimpleSQL + iInvalidSQL;
            }
            return iTotalSQL;
        }

        /// <summary>
        /// Recomputes the four counts the same way as GetTotalSQL, then sets each pie slice's
        /// label, color and the chart title. Point IDs 0 to 3 are read as problematic, complex,
        /// simple and invalid, the same order in which UpdateChart_SQLClassification adds the
        /// points.
        /// </summary>
        private void chartSQLClassification_CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
        {
            int iProblematicSQL = 0;
            int iComplexSQL = 0;
            int iSimpleSQL = 0;
            int iInvalidSQL = 0;
            int iTotalSQL = 0;
            int iResult = 0;
            double dPercentage = 0;

            if (FCurrentJobID != "")
            {
                DataRow FCurrentRowJob = GetCurrentRowJob();

                if (FCurrentRowJob != null)
                {
                    int.TryParse(FCurrentRowJob[colComplexSQL].ToString(), out iResult);
                    iComplexSQL = (iResult > 0 ? iResult : 0);
                }

                if (FCurrentRowJob != null)
                {
                    int.TryParse(FCurrentRowJob[colProblematicSQL].ToString(), out iResult);
                    iProblematicSQL = (iResult > 0 ? iResult : 0);
                }

                if (FCurrentRowJob != null)
                {
                    int.TryParse(FCurrentRowJob[colSimpleSQL].ToString(), out iResult);
                    iSimpleSQL = (iResult > 0 ? iResult : 0);
                }

                if (FCurrentRowJob != null)
                {
                    int.TryParse(FCurrentRowJob[colInvalidSQL].ToString(), out iResult);
                    iInvalidSQL = (iResult > 0 ? iResult : 0);
                }

                iTotalSQL = iComplexSQL + iProblematicSQL + iSimpleSQL + iInvalidSQL;

                PieDrawOptions opt = e.SeriesDrawOptions as PieDrawOptions;
                opt.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;

                // Customizing each series point's color.
                switch (e.SeriesPoint.SeriesPointID)
                {
                    case (0):
                        // The percentage is guarded against a zero total. For example, 3
                        // problematic out of 12 gives 25.
                        dPercentage = (iTotalSQL > 0 ? iProblematicSQL * 100d / iTotalSQL : 0);
                        e.LabelText = String.Format(rcQueueMidUI.FormatStr_Pcent, iProblematicSQL.ToString(), DisplayFormat.ToDisplay(dPercentage));
                        opt.Color = colorEditPanelClassi1.Color;
                        break;
                    case (1):
                        dPercentage = (iTotalSQL > 0 ? iComplexSQL * 100d / iTotalSQL : 0);
                        e.LabelText = String.Format(rcQueueMidUI.FormatStr_Pcent, iComplexSQL.ToString(), DisplayFormat.ToDisplay(dPercentage));
                        opt.Color = colorEditPanelClassi2.Color;
                        break;
                    case (2):
                        dPercentage = (iTotalSQL > 0 ? iSimpleSQL * 100d / iTotalSQL : 0);
                        e.LabelText = String.Format(rcQueueMidUI.FormatStr_Pcent, iSimpleSQL.ToString(), DisplayFormat.ToDisplay(dPercentage));
                        opt.Color = colorEditPanelClassi3.Color;
                        break;
                    case (3):
                        dPercentage = (iTotalSQL > 0 ? iInvalidSQL * 100d / iTotalSQL : 0);
                        e.LabelText = String.Format(rcQueueMidUI.FormatStr_Pcent, iInvalidSQL.ToString(), DisplayFormat.ToDisplay(dPercentage));
                        opt.Color = colorEditPanelClassi4.Color;
                        break;
                }

            }

            // Runs for every drawn point, and also when there is no current job, in which case the
            // title shows a total of 0.
            chartSQLClassification.Titles[0].Text = rcQueueUI.Chart_SQLClassification_Title + DisplayFormat.ToDisplay(iTotalSQL);
        }

        /// <summary>
        /// Rebuilds the pie from the current row when it has at least one SQL; otherwise it shows
        /// the disabled chart with a title total of 0. Unlike GetTotalSQL, the cells here are
        /// unboxed directly with (int), so those columns must hold ints.
        /// </summary>
        private void UpdateChart_SQLClassification()
        {
            if (FCurrentJobID != "")
            {
                DataRow FCurrentRowJob = GetCurrentRowJob();
                // GetTotalSQL being greater than 0 means at least one slice has a value.
                if (FCurrentRowJob != null && GetTotalSQL() > 0)
                {
                    chartSQLClassification.RestoreChart();
                    chartSQLClassification.Legend.Visible = false;
                    chartSQLClassification.Series[0].Points.Clear();
                    // Each slice's value is clamped so that a negative count draws as 0.
                    chartSQLClassification.Series[0].Points.Add(new SeriesPoint(rcQueueUI.Chart_ProblematicSQL, new double[] { ((int)FCurrentRowJob[colProblematicSQL] > 0 ? (int)FCurrentRowJob[colProblematicSQL] : 0) }));
                    chartSQLClassification.Series[0].Points.Add(new SeriesPoint(rcQueueUI.Chart_ComplexSQL, new double[] { ((int)FCurrentRowJob[colComplexSQL] > 0 ? (int)FCurrentRowJob[colComplexSQL] : 0) }));
                    chartSQLClassification.Series[0].Points.Add(new SeriesPoint(rcQueueUI.Chart_SimpleSQL, new double[] { ((int)FCurrentRowJob[colSimpleSQL] > 0 ? (int)FCurrentRowJob[colSimpleSQL] : 0) }));
                    chartSQLClassification.Series[0].Points.Add(new SeriesPoint(rcQueueUI.Chart_InvalidSQL, new double[] { ((int)FCurrentRowJob[colInvalidSQL] > 0 ? (int)FCurrentRowJob[colInvalidSQL] : 0) }));
                    chartSQLClassification.Titles[0].Text = rcQueueUI.Chart_SQLClassification_Title + ((int)FCurrentRowJob[colProblematicSQL] + (int)FCurrentRowJob[colComplexSQL] + (int)FCurrentRowJob[colSimpleSQL] + (int)FCurrentRowJob[colInvalidSQL]);
                }
                else
                {

                    chartSQLClassification.ShowDisableChart(null, "", ViewType.Pie, PieSeriesLabelPosition.Inside);
                    chartSQLClassification.Titles[0].Text = rcQueueUI.Chart_SQLClassification_Title + 0;
                }
            }
            else
            {
                chartSQLClassification.ShowDisableChart(null, "", ViewType.Pie, PieSeriesLabelPosition.Inside);
                chartSQLClassification.Titles[0].Text = rcQueueUI.Chart_SQLClassification_Title + 0;
            }
        }

        private void grdJobList_DoubleClick(object sender, EventArgs e)
        {
            ShowJobMidUI();
        }

        /// <summary>
        /// Opens the focused job without jumping to the first SQL to review.
        /// </summary>
        void ShowJobMidUI()
        {
            ShowJobMidUI(false);
        }

        /// <summary>
        /// Sends the current group ID and the focused row's job ID to ucQueueTreeMid to open that
        /// job. When GoFirstReviewSQL is true, it then asks the same control to go to the first SQL
        /// to review. Nothing is sent unless both IDs are non-empty.
        /// </summary>
        void ShowJobMidUI(bool GoFirstReviewSQL)
        {

            int iFocusedRowHandlerJobList;
            string s_Currgroup;
            string sCurrJobID;

            iFocusedRowHandlerJobList = grdViewJobList.FocusedRowHandle;

            // Negative handles are not data rows, for example group rows or no focus, so nothing
            // happens for them.
            if (iFocusedRowHandlerJobList >= 0)
            {


                DataRow aDataRow = grdViewJobList.GetDataRow(iFocusedRowHandlerJobList);

                s_Currgroup = this.CurrGroupID;
                sCurrJobID = aDataRow[colJobID].ToString();

                if ((aDataRow != null) && (s_Currgroup != String.Empty) && (sCurrJobID != String.Empty))
                {
                    this.BaseUserControlObj.ExecuteInUIToUserControl(
                        new TCommandWithCallerID(TQueueUItoUIActions.Queue_ShowJobMidUI, TQueueUserControl.ucQueueTreeMid),
                        new string[2] { s_Currgroup, sCurrJobID });
                    if (GoFirstReviewSQL)
                        this.BaseUserControlObj.ExecuteInUIToUserControl(
                            new TCommandWithCallerID(TQueueUItoUIActions.Queue_GoFirstReviewSQL, TQueueUserControl.ucQueueTreeMid),
                            new string[2] { s_Currgroup, sCurrJobID });
                }

            }


        }

        /// <summary>
        /// For the third series it replaces the label with Greater_100pcent on any point where the
        /// best alternative is worse than the original: total cost, first-row elapsed time or total
        /// elapsed time. For example, an original cost of 100 against a best alternative of 150
        /// shows that label. It then fills each of the three series with its own solid color.
        /// </summary>
        private void chartCostCompare_CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
        {
            if (FCurrentJobID != "")
            {
                DataRow FCurrentRowJob = GetCurrentRowJob();
                if (e.Series == chartCostCompare.Series[2])
                {
                    if (e.SeriesPoint.Argument == rcQueueUI.Chart_TotalCost)
                    {
                        // The cost cells are unboxed as double and the time cells as TimeSpan, so
                        // the columns must hold those types.
                        if(FCurrentRowJob != null && (double)FCurrentRowJob[colTotalCostBestAltSQL] > (double)FCurrentRowJob[colTotalCostOrgSQL])
                            e.LabelText = Greater_100pcent;
                    }
                    else if (FCurrentRowJob != null && e.SeriesPoint.Argument == rcQueueUI.Chart_TotalFirstRowElapsedTime)
                    {
                        TimeSpan ts = (TimeSpan)FCurrentRowJob[colTotalResponseTimeBestAltSQL];
                        if ((TimeSpan)FCurrentRowJob[colTotalResponseTimeBestAltSQL] > (TimeSpan)FCurrentRowJob[colTotalResponseTimeOrgSQL])
                            e.LabelText = Greater_100pcent;
                    }
                    else if (FCurrentRowJob != null && e.SeriesPoint.Argument == rcQueueUI.Chart_TotalElapsedTime)
                    {
                        TimeSpan ts = (TimeSpan)FCurrentRowJob[colTotalElaspedTimeBestAltSQL];

                        if ((TimeSpan)FCurrentRowJob[colTotalElaspedTimeBestAltSQL] > (TimeSpan)FCurrentRowJob[colTotalElaspedTimeOrgSQL])
                            e.LabelText = Greater_100pcent;
                    }
                }

                // Customizing each series point's color.

                BarDrawOptions options = e.SeriesDrawOptions as BarDrawOptions;
                // The draw options are cast to BarDrawOptions, so this handler expects bar series.
                options.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
                if (e.Series == chartCostCompare.Series[0])
                {
                    options.Color = colorEditPanelCompare1.Color;
                }
                else if (e.Series == chartCostCompare.Series[1])
                {
                    options.Color = colorEditPanelCompare2.Color;
                }
                else if (e.Series == chartCostCompare.Series[2])
                {
                    options.Color = colorEditPanelCompare3.Color;
                }
            }
        }

    }
}
