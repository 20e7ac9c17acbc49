/*
 * Keeps the group-list grid, its backing table tblGroupList and the job-count pie chart in step
 * with queue group data and with the user's focus. The add, update and delete handlers take
 * QueueGroup or QueueGroups objects, write them into table rows keyed by group ID, and then
 * refresh the grid view. The focused-row and selection handlers record the focused group in
 * FCurrentGroupID. The chart update uses that shared value to find its row again, and the update
 * handler redraws the chart when the changed group is the current one. Custom cell drawing
 * replaces the text of the status, submitter and count columns with icons, colours and formatted
 * values, and a double-click sends the focused group ID to the tree control.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.DevExpressCtrls;
using Quest.Tuning.Oracle.SQLab;
using Quest.Tuning.SQLWorkload;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraGrid.Views.Tile;
using DevExpress.XtraGrid.Views.Tile.ViewInfo;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucQueueGroupMidUI : BaseUserControlMidLvl, ucQueueBaseUI.IQueueStatusBarShowable
    {
        #region " Event Handlers "

        /// <summary>
        /// Removes the grid row of each group in a QueueGroups batch; a null argument does nothing.
        /// Groups whose ID is null, empty or "-1" are skipped. IDs with no matching row, or whose
        /// row is already detached or deleted, are ignored, so passing the same batch twice removes
        /// nothing the second time. Rows.Find looks up by the table's primary key, so the group ID
        /// column has to be that key. The view is refreshed once after the whole batch, not once
        /// per row.
        /// </summary>
        private void Dataset_DeleteGroupDetailList(object aObject)
        {
            if (aObject != null)
            {
                QueueGroups selectedGroupList = (QueueGroups)aObject;
                for (int j = 0; j < selectedGroupList.Count; j++)
                {
                    if (selectedGroupList[j].GroupID != null && !selectedGroupList[j].GroupID.Equals(String.Empty) && selectedGroupList[j].GroupID != "-1")
                    {
                        // Delete From Grid Rows 
                        DataRow foundRows = tblGroupList.Rows.Find(selectedGroupList[j].GroupID);
                        if (foundRows != null && foundRows.RowState != DataRowState.Detached && foundRows.RowState != DataRowState.Deleted)
                        {
                            tblGroupList.Rows.Remove(foundRows);
                        }
                    }
                }

                gridViewGroupList.RefreshData();
            }
        }

        /// <summary>
        /// Writes the changed fields of one QueueGroup into its existing row. Groups with a null,
        /// empty or "-1" ID are ignored, and no row is added when none matches. Each field is
        /// copied only when it carries a value: a non-empty name, a status other than Default, a
        /// ModifyDT other than DateTime.MinValue, counts of zero or more, and a non-null
        /// description. A partial update therefore leaves the other cells as they were; for
        /// example, a group with TotalJob 5 and JobsNotOptimized -1 sets the total cell to 5 and
        /// keeps the old not-optimized count.
        /// </summary>
        private void Dataset_UpdateGroupDetailList(object aObject)
        {
            if (aObject != null)
            {
                QueueGroup selectedGroup = (QueueGroup)aObject;

                if (selectedGroup.GroupID != null && !selectedGroup.GroupID.Equals(String.Empty) && selectedGroup.GroupID != "-1")
                {
                    // Rows are matched by the string form of their ID cell, and the loop stops at
                    // the first match, so only one row per ID is updated.
                    for (int i = 0; i < tblGroupList.Rows.Count; i++)
                    {
                        if (tblGroupList.Rows[i][colGroupID].ToString() ==
                            selectedGroup.GroupID)
                        {
                            if (selectedGroup.GroupName != null && selectedGroup.GroupName != string.Empty)
                                tblGroupList.Rows[i][colGroupName] = selectedGroup.GroupName;

                            if (selectedGroup.GroupStatus != TOptQStatus.Default)
                                tblGroupList.Rows[i][colGroupStatus] = (int)selectedGroup.GroupStatus;

                            if (selectedGroup.ModifyDT != DateTime.MinValue)
                                tblGroupList.Rows[i][colLastModifyDT] = selectedGroup.ModifyDT;

                            if (selectedGroup.TotalJob >= 0)
                                tblGroupList.Rows[i][colTotalJobs] = selectedGroup.TotalJob;

                            // The improvement and no-improvement counts are each written only when
                            // that count itself is non-negative.
                            if (selectedGroup.JobsWithImprovement >= 0)
                                tblGroupList.Rows[i][colJobsWithImprovement] = selectedGroup.JobsWithImprovement;

                            if (selectedGroup.JobsWithNoImprovement >= 0)
                                tblGroupList.Rows[i][colJobsWithNoImprovement] = selectedGroup.JobsWithNoImprovement;

                            if (selectedGroup.JobsNotOptimized >= 0)
                                tblGroupList.Rows[i][colJobsNotOptimized] = selectedGroup.JobsNotOptimized;

                            // An empty description is still written, unlike an empty name, so the
                            // comments cell can be cleared through this path.
                            if (selectedGroup.Description != null)
                                tblGroupList.Rows[i][colUserComments] = selectedGroup.Description;

                            // Progress is reset to zero on every matched update, whatever fields
                            // the group carried.
                            tblGroupList.Rows[i][colProgress] = 0;

                            gridViewGroupList.RefreshData();

                            // The chart shows only the current group, so it is redrawn only when
                            // the updated group is the one in FCurrentGroupID; Invoke runs the
                            // redraw on the control's UI thread.
                            if (FCurrentGroupID == selectedGroup.GroupID)
                            {
                                Invoke(new delegate_General(UpdateChart_NumberOfJob));
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends a row for a new group only when it has an ID other than null, empty or "-1" and
        /// also a non-empty name; otherwise nothing is added.
        /// </summary>
        private void Dataset_AddGroupDetailList(object aObject)
        {
            if (aObject != null)
            {
                QueueGroup selectedGroup = (QueueGroup)aObject;

                if (selectedGroup.GroupID != null && !selectedGroup.GroupID.Equals(String.Empty) && selectedGroup.GroupID != "-1" &&
                    selectedGroup.GroupName != null && !selectedGroup.GroupName.Equals(String.Empty))
                {
                    //Add to Grid Rows
                    DataRow rw = tblGroupList.NewRow();
                    rw[colGroupID] = selectedGroup.GroupID;
                    rw[colGroupName] = selectedGroup.GroupName;
                    // Status and origin are stored as integer enum values; CustomDrawCell casts
                    // them back to TOptQStatus and ProductModule when painting.
                    rw[colGroupStatus] = (int)selectedGroup.GroupStatus;
                    rw[colSubmittedBy] = (int)selectedGroup.Origin;
                    rw[colCreateDT] = selectedGroup.CreateDT;
                    rw[colLastModifyDT] = selectedGroup.ModifyDT;
                    // Negative counts are stored as 0, so a group created with TotalJob -1 shows 0
                    // jobs. The update path differs: it leaves the cell untouched for a negative
                    // count.
                    rw[colTotalJobs] = (selectedGroup.TotalJob >= 0 ? selectedGroup.TotalJob : 0);
                    rw[colJobsWithImprovement] = (selectedGroup.JobsWithImprovement >= 0 ? selectedGroup.JobsWithImprovement : 0);
                    rw[colJobsWithNoImprovement] = (selectedGroup.JobsWithNoImprovement >= 0 ? selectedGroup.JobsWithNoImprovement : 0);
                    rw[colJobsNotOptimized] = (selectedGroup.JobsNotOptimized >= 0 ? selectedGroup.JobsNotOptimized : 0);
                    rw[colUserComments] = selectedGroup.Description;
                    // The sort column takes the creation time, so sorting on it orders groups by
                    // when they were created.
                    rw[colGroupSort] = selectedGroup.CreateDT;
                    rw[colProgress] = 0;

                    tblGroupList.Rows.Add(rw);

                    // Invoke needs a window handle, so the enable call is made only once the grid
                    // has one; before that, the row is still added but no enable call is made.
                    if (gridGroupList.IsHandleCreated)
                    {
                        gridGroupList.Invoke(new delegate_CheckProgressBar_WithParam(QueueGroupMidUI_EnableUIComponent), true);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the pie chart for the group in FCurrentGroupID. When that group has a row and
        /// its group info reports more than zero jobs, three slices are drawn from the row's
        /// improvement, no-improvement and not-optimized cells, while the title total comes from
        /// the group info's TotalJob. Otherwise, including when no row matches, the chart is shown
        /// disabled with a total of 0.
        /// </summary>
        private void UpdateChart_NumberOfJob()
        {
            DataRow rw = GetCurrentRowGroup();
            if (rw != null)
            {
                QueueGroup gInfo = GetGroupInfoFromGroupID(rw[colGroupID].ToString());

                // The label text is cleared first, so it is set only for a working group and a
                // label from a previously shown group does not remain.
                FlableTextForChart = string.Empty;
                if (gInfo != null &&
                    gInfo.TotalJob > 0)
                {
                    if (gInfo.GroupStatus == TOptQStatus.GroupWorking ||
                        gInfo.GroupStatus == TOptQStatus.WorkingNeedReviewSQL)
                    {
                        FlableTextForChart = rcQueueUI.ChartTextforWorking;
                    }
                    // Points are cleared before the three slices are added, so repeated calls
                    // replace the pie instead of adding to it. The cells are unboxed straight to
                    // int, which relies on those cells holding int values as the add and update
                    // paths write them.
                    chartNumberOfJobs.Series[0].Points.Clear();
                    chartNumberOfJobs.Series[0].Points.Add(new SeriesPoint(rcQueueUI.Chart_OptimizedWithImprovement, (int)rw[colJobsWithImprovement]));
                    chartNumberOfJobs.Series[0].Points.Add(new SeriesPoint(rcQueueUI.Chart_OptimizedWithNoImprovement, (int)rw[colJobsWithNoImprovement]));
                    chartNumberOfJobs.Series[0].Points.Add(new SeriesPoint(rcQueueUI.Chart_NotOptimized, (int)rw[colJobsNotOptimized]));

                    chartNumberOfJobs.RestoreChart();

                    chartNumberOfJobs.Titles[0].Text = rcQueueUI.Chart_JobsImproved_Title + gInfo.TotalJob;
                }
                else
                {
                    chartNumberOfJobs.ShowDisableChart("", "", ViewType.Pie, PieSeriesLabelPosition.Inside);
                    chartNumberOfJobs.Titles[0].Text = rcQueueUI.Chart_JobsImproved_Title + 0;
                }
            }
            else
            {
                chartNumberOfJobs.ShowDisableChart("", "", ViewType.Pie, PieSeriesLabelPosition.Inside);
                chartNumberOfJobs.Titles[0].Text = rcQueueUI.Chart_JobsImproved_Title + 0;
            }

            chartNumberOfJobs.RefreshData();
        }

        /// <summary>
        /// Finds the view's data row handle whose group ID equals FCurrentGroupID by scanning
        /// handles 0 to DataRowCount - 1, so the current group is found again after sorting or
        /// refreshing moves it. Returns int.MinValue when no row matches. GetCurrentRowGroup passes
        /// that value on to GetDataRow, and UpdateChart_NumberOfJob treats a null row as having no
        /// current group.
        /// </summary>
        private int GetCurrentRowHandleGroup()
        {
            for (int numRow = 0; numRow < gridViewGroupList.DataRowCount; numRow++)
            {
                DataRow rw = gridViewGroupList.GetDataRow(numRow);
                if (rw != null)
                {
                    if (FCurrentGroupID == (string)rw[colGroupID])
                    {
                        return numRow;
                    }
                }
            }

            return int.MinValue;
        }

        private DataRow GetCurrentRowGroup()
        {
            return gridViewGroupList.GetDataRow(GetCurrentRowHandleGroup());
        }

        /// <summary>
        /// Predicate handed to GridMultiSelectBehavior; a row counts as current when its group ID
        /// cell equals FCurrentGroupID.
        /// </summary>
        private bool IsCurrentRowGroup(int handle)
        {
            DataRow rw = gridViewGroupList.GetDataRow(handle);
            return (rw != null && rw[colGroupID] != null && FCurrentGroupID == (string)rw[colGroupID]);
        }

        /// <summary>
        /// Lets GridMultiSelectBehavior adjust the selection, using IsCurrentRowGroup to recognise
        /// the current row. When it reports a change, the focused-row handler is rerun with the
        /// focused handle as both the old and the new value, so FCurrentGroupID and the chart
        /// follow the focused row. The enable call with false then runs on every selection change,
        /// changed or not.
        /// </summary>
        private void gridViewGroupList_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            bool changed;
            GridMultiSelectBehavior.InterceptSelectionChanged(gridViewGroupList, e, new GridMultiSelectBehavior.IsCurrentRow(IsCurrentRowGroup), out changed);

            if (changed)
            {
                gridViewGroupList_FocusedRowChanged(sender, new FocusedRowChangedEventArgs(gridViewGroupList.FocusedRowHandle, gridViewGroupList.FocusedRowHandle));
            }

            QueueGroupMidUI_EnableUIComponent(false);

        }

        /// <summary>
        /// When GridMultiSelectBehavior intercepts the focus change, the handler returns at once
        /// and FCurrentGroupID and the chart stay as they were.
        /// </summary>
        private void gridViewGroupList_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            bool intercepted;
            GridMultiSelectBehavior.InterceptFocusedRowChanged(gridViewGroupList, e, out intercepted);

            if (intercepted)
            {
                return;
            }
            // Group name editing is switched off each time focus moves.
            grdcolGroupName2.OptionsColumn.AllowEdit = false;
            grdcolGroupName2.OptionsColumn.ReadOnly = true;

            // Both Invoke calls need a window handle, so the current group and the chart are left
            // alone until the control has one. When the focused handle has no data row,
            // FCurrentGroupID keeps its previous value and the chart is redrawn for that group.
            if (this.IsHandleCreated)
            {
                DataRow focusedRow = gridViewGroupList.GetDataRow(gridViewGroupList.FocusedRowHandle);

                if (focusedRow != null)
                    FCurrentGroupID = (string)focusedRow[colGroupID];

                Invoke(new delegate_General(UpdateChart_NumberOfJob));
                Invoke(new delegate_CheckProgressBar_WithParam(QueueGroupMidUI_EnableUIComponent), false);
            }
        }

        /// <summary>
        /// Owner-draws cells of the status, submitter, count and modify-time columns; other columns
        /// keep the grid's default drawing. Invalid handles, a null column, and rows that are
        /// missing, detached or deleted are skipped before any cell is read.
        /// </summary>
        private void gridViewGroupList_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            Rectangle r;

            int iImageIdx = -1;
            Color cSelectedFore = Color.White;
            Color cImageTextFore = Color.Blue;

            if (!gridViewGroupList.IsValidRowHandle(e.RowHandle))
            {
                return;
            }

            if (e.Column == null)
            {
                return;
            }

            DataRow row = gridViewGroupList.GetDataRow(e.RowHandle);

            if (row == null || row.RowState == DataRowState.Detached || row.RowState == DataRowState.Deleted)
            {
                return;
            }

            // The status cell holds the int form of TOptQStatus. Its display text is cleared and
            // the status name is drawn by hand 18 pixels right of the cell's left edge, leaving
            // room for an icon drawn at the cell origin.
            if (e.Column == grdcolGroupStatus2 && row[colGroupStatus] != System.DBNull.Value)
            {
                TOptQStatus aCurrGroupStatus = (TOptQStatus)((int)row[colGroupStatus]);

                switch (aCurrGroupStatus)
                {
                    case TOptQStatus.GroupWorking:
                    case TOptQStatus.GroupWorkingNeedReviewJob:
                    case TOptQStatus.GroupPausing:

                        e.Appearance.TextOptions.HAlignment = HorzAlignment.Near;

                        break;
                    default:
                        break;
                }

                // Groups that are aborted waiting for the user, or that need a job reviewed, get
                // orange text when selected and blue when not. Every other status gets white text
                // when selected and black when not.
                if (aCurrGroupStatus == TOptQStatus.GroupWaitForUserErrorAborted ||
                    aCurrGroupStatus == TOptQStatus.GroupWorkingNeedReviewJob)
                {
                    if (gridViewGroupList.IsRowSelected(e.RowHandle))
                    {
                        e.Appearance.ForeColor = Color.Orange;
                    }
                    else
                    {
                        e.Appearance.ForeColor = cImageTextFore;
                    }
                }
                else
                {
                    if (gridViewGroupList.IsRowSelected(e.RowHandle))
                    {
                        e.Appearance.ForeColor = cSelectedFore;
                    }
                    else
                    {
                        e.Appearance.ForeColor = Color.Black;
                    }
                }

                e.DisplayText = string.Empty;

                r = e.Bounds;
                // Only GroupCompletedAll and GroupRtnCompletedJob get an icon here;
                // GetStatusImageIdx maps both to index 9 of iglStatus in its default mode. Every
                // other status draws only the offset text.
                if (aCurrGroupStatus == TOptQStatus.GroupCompletedAll ||
                    aCurrGroupStatus == TOptQStatus.GroupRtnCompletedJob)
                {
                    r.X = r.X + 18;
                    r.Width = r.Width - 18;

                    iImageIdx = GetStatusImageIdx((TOptQStatus)((int)row[colGroupStatus]));

                    if (iImageIdx >= 0)
                    {
                        e.Graphics.DrawImageUnscaled(iglStatus.Images[iImageIdx], e.Bounds);
                    }
                    e.Appearance.DrawString(e.Cache, TOptQStatus_ToString.Text(aCurrGroupStatus), r);

                    return;
                }
                r.X = r.X + 18;
                r.Width = r.Width - 18;
                e.Appearance.DrawString(e.Cache, TOptQStatus_ToString.Text(aCurrGroupStatus), r);

                return;
            }
            else if (e.Column == grdcolSubmittedBy2 && row[colSubmittedBy] != System.DBNull.Value)
            {
                // The submitter cell holds the int form of ProductModule. Its default text is
                // cleared, and the module's icon from iglSource plus its name are drawn, with the
                // text offset 18 pixels as in the status column.
                e.DisplayText = string.Empty;

                TBaseCommon.ProductModule aCurrProductModule = (TBaseCommon.ProductModule)(-1);
                aCurrProductModule = (TBaseCommon.ProductModule)((int)row[colSubmittedBy]);

                string productString = TProductModule_ToString.Text(aCurrProductModule);
                int productImageIdx = -1;

                // Maps each module to an iglSource index; ASASchema and SQL share index 8.
                switch (aCurrProductModule)
                {
                    case TBaseCommon.ProductModule.SessionViewer:
                        productImageIdx = 9;
                        break;
                    case TBaseCommon.ProductModule.PerformanceHealthTuner:
                        productImageIdx = 11;
                        break;
                    case TBaseCommon.ProductModule.PlanCenter:
                        productImageIdx = 4;
                        break;
                    case TBaseCommon.ProductModule.QueryAnalysis:
                        productImageIdx = 5;
                        break;
                    case TBaseCommon.ProductModule.RTSM:
                        productImageIdx = 18;
                        break;
                    case TBaseCommon.ProductModule.MinerLiveGraph:
                        productImageIdx = 0;
                        break;
                    case TBaseCommon.ProductModule.ASAReports:
                        productImageIdx = 12;
                        break;
                    case TBaseCommon.ProductModule.ASASchema:
                        productImageIdx = 8;
                        break;
                    case TBaseCommon.ProductModule.ASAMonitorArea:
                        productImageIdx = 14;
                        break;
                    case TBaseCommon.ProductModule.ASAWorkload:
                        productImageIdx = 1;
                        break;
                    case TBaseCommon.ProductModule.SQL:
                        productImageIdx = 8;
                        break;
                    case TBaseCommon.ProductModule.DBe:
                        productImageIdx = 10;
                        break;
                    case TBaseCommon.ProductModule.Miner:
                        productImageIdx = 2;
                        break;
                    case TBaseCommon.ProductModule.SGA:
                        productImageIdx = 13;
                        break;
                    case TBaseCommon.ProductModule.InstanceViewer:
                        productImageIdx = 15;
                        break;
                    case TBaseCommon.ProductModule.FileManager:
                        productImageIdx = 17;
                        break;
                    default:
                        break;
                }

                r = e.Bounds;
                r.X = r.X + 18;
                r.Width = r.Width - 18;

                // An empty module name draws neither icon nor text in this first pass.
                if (productString != string.Empty)
                {
                    // A module not in the switch keeps index -1 and has no icon; only its text is drawn.
                    if (productImageIdx >= 0)
                        e.Graphics.DrawImageUnscaled(iglSource.Images[productImageIdx], e.Bounds);

                    e.Appearance.GetTextOptions().HAlignment = HorzAlignment.Near;
                    e.Appearance.DrawString(e.Cache, productString, r);
                }

                TBaseCommon.ProductModule submittedBy = (TBaseCommon.ProductModule)((int)row[colSubmittedBy]);

                switch (submittedBy)
                {
                    case TBaseCommon.ProductModule.SQL:
                        e.Graphics.DrawImageUnscaled(iglSource.Images[8], e.Bounds);
                        break;
                    case TBaseCommon.ProductModule.PlanCenter:
                        e.Graphics.DrawImageUnscaled(iglSource.Images[4], e.Bounds);
                        break;
                    case TBaseCommon.ProductModule.RTSM:
                        e.Graphics.DrawImageUnscaled(iglSource.Images[18], e.Bounds);
                        break;
                    case TBaseCommon.ProductModule.SessionViewer:
                        e.Graphics.DrawImageUnscaled(iglSource.Images[9], e.Bounds);
                        break;
                    case TBaseCommon.ProductModule.MinerLiveGraph:
                        e.Graphics.DrawImageUnscaled(iglSource.Images[0], e.Bounds);
                        break;
                    case TBaseCommon.ProductModule.ASAReports:
                        e.Graphics.DrawImageUnscaled(iglSource.Images[12], e.Bounds);
                        break;
                    case TBaseCommon.ProductModule.ASAMonitorArea:
                        e.Graphics.DrawImageUnscaled(iglSource.Images[14], e.Bounds);
                        break;
                    case TBaseCommon.ProductModule.ASAWorkload:
                        e.Graphics.DrawImageUnscaled(iglSource.Images[1], e.Bounds);
                        break;
                    case TBaseCommon.ProductModule.DBe:
                        e.Graphics.DrawImageUnscaled(iglSource.Images[10], e.Bounds);
                        break;
                    case TBaseCommon.ProductModule.Miner:
                        e.Graphics.DrawImageUnscaled(iglSource.Images[2], e.Bounds);
                        break;
                    case TBaseCommon.ProductModule.PerformanceHealthTuner:
                        e.Graphics.DrawImageUnscaled(iglSource.Images[11], e.Bounds);
                        break;
                    default:
                        break;
                }
                e.Appearance.GetTextOptions().HAlignment = HorzAlignment.Near;
                e.Appearance.DrawString(e.Cache, TProductModule_ToString.Text(submittedBy), r);

                return;
            }
            else if (e.Column == grdcolNumberofJobs2 && row[colTotalJobs] != System.DBNull.Value)
            {
                // TryParse overwrites the -1 start value with 0 when the text does not parse, so
                // unparsable text shows as DisplayFormat.ToDisplay(0). A stored -1 shows an empty
                // cell, and 12 shows DisplayFormat.ToDisplay(12).
                int nValue = -1;
                Int32.TryParse(row[colTotalJobs].ToString(), out nValue);

                if (nValue < 0)
                {
                    e.DisplayText = string.Empty;
                    return;
                }

                e.DisplayText = DisplayFormat.ToDisplay(nValue);
                return;
            }
            else if (e.Column == grdcolNumberOfJobWithImprovement && row[colJobsWithImprovement] != System.DBNull.Value)
            {
                // Same rule for the improvement count: negative values are blanked, and others are
                // formatted with DisplayFormat.ToDisplay.
                int nValue = -1;
                Int32.TryParse(row[colJobsWithImprovement].ToString(), out nValue);

                if (nValue < 0)
                {
                    e.DisplayText = string.Empty;
                    return;
                }

                e.DisplayText = DisplayFormat.ToDisplay(nValue);
                return;
            }
            else if (e.Column == grdcolNumberOfJobWithNoImprovement && row[colJobsWithNoImprovement] != System.DBNull.Value)
            {
                // Same rule for the no-improvement count.
                int nValue = -1;
                Int32.TryParse(row[colJobsWithNoImprovement].ToString(), out nValue);

                if (nValue < 0)
                {
                    e.DisplayText = string.Empty;
                    return;
                }

                e.DisplayText = DisplayFormat.ToDisplay(nValue);
                return;
            }
            else if (e.Column == grdcolNumberOfJobNotOptimized && row[colJobsNotOptimized] != System.DBNull.Value)
            {
                // Same rule for the not-optimized count.
                int nValue = -1;
                Int32.TryParse(row[colJobsNotOptimized].ToString(), out nValue);

                if (nValue < 0)
                {
                    e.DisplayText = string.Empty;
                    return;
                }

                e.DisplayText = DisplayFormat.ToDisplay(nValue);
                return;
            }
            else if (e.Column == grdcolModifyDatetime2)
            {
                // A DBNull cell has an empty string form, so it is shown empty; any other value is
                // cast to DateTime and formatted.
                if (e.CellValue.ToString() != string.Empty)
                    e.DisplayText = DisplayFormat.ToDisplay((DateTime)e.CellValue);
                else
                    e.DisplayText = e.CellValue.ToString();

                return;
            }
        }

        /// <summary>
        /// Default mode of the status-to-image mapping, which is the mode the status column uses.
        /// </summary>
        private int GetStatusImageIdx(TOptQStatus st)
        {
            return this.GetStatusImageIdx(st, false);
        }

        /// <summary>
        /// Maps a status to an image index, choosing between two tables with forGroupName. In the
        /// default table, completed and returned-completed groups get 9, and no-improvement and
        /// not-optimized completions get 6. Aborted groups get 8, paused groups get 10, and working
        /// or pausing statuses keep -1. The forGroupName table gives completions 6, aborted 13,
        /// working 11, paused 10 and pausing 14. Any unlisted status returns -1 in both tables, so
        /// callers must treat a negative result as no image.
        /// </summary>
        private int GetStatusImageIdx(TOptQStatus st, bool forGroupName)
        {
            int NON = -1;
            int imgDoneAsGreenCheck = 6;
            int imgErrorAsRedX = 8;
            int imgWaitingAsHourGlass = 9;
            int imgGreenPlayButton = 10;
            int imgGreenRefreshingButton = 11;
            int imgQueuePausing = 13;
            int imgQueuePausing_NeedReview = 14;
            int imgToReturn = -1;
            if (forGroupName)
            {
                switch (st)
                {
                    case TOptQStatus.GroupWaitForUserErrorAborted:
                        imgToReturn = imgQueuePausing;
                        break;
                    case TOptQStatus.GroupCompletedAll:
                    case TOptQStatus.GroupNoImprovement:
                    case TOptQStatus.GroupRtnCompletedJob:
                    case TOptQStatus.GroupCompletedWithNoImprovement:
                    case TOptQStatus.GroupCompletedWithNotOptimized:
                        imgToReturn = imgDoneAsGreenCheck;
                        break;
                    case TOptQStatus.GroupWorking:
                    case TOptQStatus.GroupWorkingNeedReviewJob:
                        imgToReturn = imgGreenRefreshingButton;
                        break;
                    case TOptQStatus.GroupPause:
                    case TOptQStatus.GroupPauseNeedReviewJob:
                        imgToReturn = imgGreenPlayButton;
                        break;
                    case TOptQStatus.GroupPausing:
                        imgToReturn = imgQueuePausing_NeedReview;
                        break;
                    default:
                        imgToReturn = NON;
                        break;
                }
            }
            else
            {
                switch (st)
                {
                    case TOptQStatus.GroupCompletedAll:
                    case TOptQStatus.GroupRtnCompletedJob:
                        imgToReturn = imgWaitingAsHourGlass;
                        break;
                    case TOptQStatus.GroupNoImprovement:
                    case TOptQStatus.GroupCompletedWithNoImprovement:
                    case TOptQStatus.GroupCompletedWithNotOptimized:
                        imgToReturn = imgDoneAsGreenCheck;
                        break;
                    case TOptQStatus.GroupWaitForUserErrorAborted:
                        imgToReturn = imgErrorAsRedX;
                        break;
                    case TOptQStatus.GroupPause:
                    case TOptQStatus.GroupPauseNeedReviewJob:
                        imgToReturn = imgGreenPlayButton;
                        break;
                    case TOptQStatus.GroupWorking:
                    case TOptQStatus.GroupWorkingNeedReviewJob:
                    case TOptQStatus.GroupPausing:
                        break;
                    default:
                        imgToReturn = NON;
                        break;
                }
            }

            return imgToReturn;
        }

        /// <summary>
        /// Double-clicking opens the focused group without jumping to a review job.
        /// </summary>
        private void gridGroupList_DoubleClick(object sender, EventArgs e)
        {
            ShowQueueMidUI(false);
        }

        /// <summary>
        /// Sends the focused group's ID to the queue tree control through ExecuteInUIToUserControl
        /// so that it shows that group's queue. When GoFirstReviewJob is true, it sends a second
        /// command for the same ID after the first. Only non-negative focused handles are used,
        /// which leaves out negative handles such as grouping rows. A group with an empty ID sends
        /// nothing.
        /// </summary>
        private void ShowQueueMidUI(bool GoFirstReviewJob)
        {
            int nRowHandle = gridViewGroupList.FocusedRowHandle;

            string strGroupID;

            if (nRowHandle >= 0)
            {
                DataRow row = gridViewGroupList.GetDataRow(nRowHandle);
                strGroupID = row[colGroupID].ToString();

                if (row != null && strGroupID != string.Empty)
                {
                    BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.QueueGroupToTree_ShowQueueMidUI, TQueueUserControl.ucQueueTreeMid), strGroupID);

                    if (GoFirstReviewJob)
                    {
                        BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_GoFirstReviewJob, TQueueUserControl.ucQueueTreeMid), strGroupID);
                    }
                }
            }
        }

        #endregion
    }
}
