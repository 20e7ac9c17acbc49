/*
 * Fills the cost-comparison chart, its hover hints, the job grid's status-image column, the text
 * drawn over the SQL classification chart, and the schema lookup editors of the queue view.
 * UpdateChart_CostCompare reads the focused job row's six totals and passes each
 * original/best-alternative pair to AddCostComparePoint, which turns them into percentages of the
 * original across three series. chartCostCompare_ObjectHotTracked reads the same row columns back
 * to explain whichever point is hovered, so both depend on the same series indices and argument
 * strings. The grid column and the paint handler both map the row's status integer to TOptQStatus,
 * with DBNull becoming -1. The schema lookup handlers compare the focused row's connection with
 * FSchemaFromConn to decide whether to refresh the schema list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DevExpress.XtraCharts;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucQueueMidUI
         : Quest.Tuning.Common.BaseUserControlMidLvl, ucQueueBaseUI.IQueueStatusBarShowable
    {
        /// <summary>
        /// Rebuilds the chart for the focused job. Series 0 holds the original (100 or 0), series 1
        /// the best alternative when it is cheaper, and series 2 the best alternative when it is
        /// not cheaper; the hover handler reads the series by these same indices.
        /// </summary>
        private void UpdateChart_CostCompare()
        {
            ChartControl chart = chartCostCompare;
            DataRow jobRow = null;
            // An empty job ID skips the lookup, so jobRow stays null and the placeholder branch
            // below runs.
            if (FCurrentJobID != "")
                jobRow = GetCurrentRowJob();

            // Detached and deleted rows are handled like a missing row, since reading a deleted
            // row's current column values throws.
            if (jobRow == null || jobRow.RowState == DataRowState.Detached || jobRow.RowState == DataRowState.Deleted)
            {
                chart.Series[0].Points.Clear();
                chart.Series[1].Points.Clear();
                chart.Series[2].Points.Clear();
                // Placeholder: three zero-value points in series 2 keep the three argument
                // categories present while no job is shown. The title is not set on this path.
                chart.Series[2].Points.Add(new SeriesPoint(rcQueueUI.Chart_TotalCost, new double[] { 0d }));
                chart.Series[2].Points.Add(new SeriesPoint(rcQueueUI.Chart_TotalFirstRowElapsedTime, new double[] { 0d }));
                chart.Series[2].Points.Add(new SeriesPoint(rcQueueUI.Chart_TotalElapsedTime, new double[] { 0d }));
                return;
            }

            chart.Titles[0].Text = rcQueueUI.Chart_CostCompare_Title;
            chart.Series[0].Points.Clear();
            chart.Series[1].Points.Clear();
            chart.Series[2].Points.Clear();

            // The direct casts require these columns to hold non-null double and TimeSpan values;
            // the times are charted in milliseconds.
            double costOrg = (double)jobRow[colTotalCostOrgSQL];
            double costBestAlt = (double)jobRow[colTotalCostBestAltSQL];
            TimeSpan responseOrg = (TimeSpan)jobRow[colTotalResponseTimeOrgSQL];
            TimeSpan responseBestAlt = (TimeSpan)jobRow[colTotalResponseTimeBestAltSQL];
            TimeSpan elapsedOrg = (TimeSpan)jobRow[colTotalElaspedTimeOrgSQL];
            TimeSpan elapsedBestAlt = (TimeSpan)jobRow[colTotalElaspedTimeBestAltSQL];

            // Points are added as elapsed, first-row, then cost; the placeholder branch adds them
            // in the reverse order.
            AddCostComparePoint(chart, rcQueueUI.Chart_TotalElapsedTime, elapsedOrg.TotalMilliseconds, elapsedBestAlt.TotalMilliseconds);
            AddCostComparePoint(chart, rcQueueUI.Chart_TotalFirstRowElapsedTime, responseOrg.TotalMilliseconds, responseBestAlt.TotalMilliseconds);
            AddCostComparePoint(chart, rcQueueUI.Chart_TotalCost, costOrg, costBestAlt);
        }

        /// <summary>
        /// Plots both values as a percentage of the original. For example, original 200 and best 50
        /// give series 0 = 100 and series 1 = 25. Original 80 and best 120 give series 0 = 100 and
        /// series 2 = 100, and equal values also land in series 2. A best value of 0 or less gives
        /// series 1 = 0. An original of 0 or less plots only series 0 = 0 and adds no alternative
        /// point, whatever bestAltValue is.
        /// </summary>
        private static void AddCostComparePoint(ChartControl chart, string argument, double originalValue, double bestAltValue)
        {
            if (originalValue > 0d)
            {
                chart.Series[0].Points.Add(new SeriesPoint(argument, new double[] { 100d }));
                if (bestAltValue > 0d)
                {
                    if (originalValue > bestAltValue)
                        chart.Series[1].Points.Add(new SeriesPoint(argument, new double[] { bestAltValue / originalValue * 100d }));
                    else
                        chart.Series[2].Points.Add(new SeriesPoint(argument, new double[] { 100d }));
                }
                else
                {
                    chart.Series[1].Points.Add(new SeriesPoint(argument, new double[] { 0d }));
                }
            }
            else
            {
                chart.Series[0].Points.Add(new SeriesPoint(argument, new double[] { 0d }));
            }
        }

        /// <summary>
        /// Builds the hint from the job row, so it shows the actual cost or time next to the
        /// plotted percentage rather than the percentage alone.
        /// </summary>
        private void chartCostCompare_ObjectHotTracked(object sender, DevExpress.XtraCharts.HotTrackEventArgs e)
        {
            SeriesPoint point = e.AdditionalObject as SeriesPoint;
            // Hovering anything other than a point hides the hint. A point without a Series
            // returns early and leaves any hint that is already shown.
            if (point == null)
            {
                toolTip.HideHint();
                return;
            }
            Series series = e.Object as Series;
            if (series == null)
                return;

            ChartControl chart = chartCostCompare;
            DataRow jobRow = GetCurrentRowJob();
            if (jobRow == null)
            {
                toolTip.HideHint();
                return;
            }
            TimeSpan time;
            string hint = string.Empty;

            // The series index chooses between the original and best-alternative formats and
            // columns. The argument is matched against the same resource strings used when the
            // points were added. An argument that matches none leaves hint empty, and that empty
            // hint is still shown.
            if (series == chart.Series[0])
            {
                if (point.Argument == rcQueueUI.Chart_TotalCost)
                {
                    hint = string.Format(rcQueueUI.Chart_TotalCostOrg, Quest.Tuning.Common.DisplayFormat.ToDisplay((double)jobRow[colTotalCostOrgSQL]), Quest.Tuning.Common.DisplayFormat.ToDisplay(point.Values[0]));
                }
                else if (point.Argument == rcQueueUI.Chart_TotalFirstRowElapsedTime)
                {
                    time = (TimeSpan)jobRow[colTotalResponseTimeOrgSQL];
                    hint = string.Format(rcQueueUI.Chart_TotalFirstRowElapsedTimeOrg, Quest.Tuning.Common.DisplayFormat.ToDisplayHMSMS(time), Quest.Tuning.Common.DisplayFormat.ToDisplay(point.Values[0]));
                }
                else if (point.Argument == rcQueueUI.Chart_TotalElapsedTime)
                {
                    time = (TimeSpan)jobRow[colTotalElaspedTimeOrgSQL];
                    hint = string.Format(rcQueueUI.Chart_TotalElapsedTimeOrg, Quest.Tuning.Common.DisplayFormat.ToDisplayHMSMS(time), Quest.Tuning.Common.DisplayFormat.ToDisplay(point.Values[0]));
                }
            }
            else if (series == chart.Series[1])
            {
                if (point.Argument == rcQueueUI.Chart_TotalCost)
                {
                    hint = string.Format(rcQueueUI.Chart_TotalCostBestAlt, Quest.Tuning.Common.DisplayFormat.ToDisplay((double)jobRow[colTotalCostBestAltSQL]), Quest.Tuning.Common.DisplayFormat.ToDisplay(point.Values[0]));
                }
                else if (point.Argument == rcQueueUI.Chart_TotalFirstRowElapsedTime)
                {
                    time = (TimeSpan)jobRow[colTotalResponseTimeBestAltSQL];
                    hint = string.Format(rcQueueUI.Chart_TotalFirstRowElapsedTimeBestAlt, Quest.Tuning.Common.DisplayFormat.ToDisplayHMSMS(time), Quest.Tuning.Common.DisplayFormat.ToDisplay(point.Values[0]));
                }
                else if (point.Argument == rcQueueUI.Chart_TotalElapsedTime)
                {
                    time = (TimeSpan)jobRow[colTotalElaspedTimeBestAltSQL];
                    hint = string.Format(rcQueueUI.Chart_TotalElapsedTimeBestAlt, Quest.Tuning.Common.DisplayFormat.ToDisplayHMSMS(time), Quest.Tuning.Common.DisplayFormat.ToDisplay(point.Values[0]));
                }
            }
            else if (series == chart.Series[2])
            {
                // Series 2 points are plotted at 100 even when the best alternative is worse. When
                // its value is strictly greater than the original, the hint shows Greater_100pcent
                // instead of the plotted value; the elapsed-time case uses Greater_100. Equal
                // values show the plotted 100.
                if (point.Argument == rcQueueUI.Chart_TotalCost)
                {
                    if ((double)jobRow[colTotalCostBestAltSQL] > (double)jobRow[colTotalCostOrgSQL])
                        hint = string.Format(rcQueueUI.Chart_TotalCostBestAlt, Quest.Tuning.Common.DisplayFormat.ToDisplay((double)jobRow[colTotalCostBestAltSQL]), Greater_100pcent);
                    else
                        hint = string.Format(rcQueueUI.Chart_TotalCostBestAlt, Quest.Tuning.Common.DisplayFormat.ToDisplay((double)jobRow[colTotalCostBestAltSQL]), Quest.Tuning.Common.DisplayFormat.ToDisplay(point.Values[0]));
                }
                else if (point.Argument == rcQueueUI.Chart_TotalFirstRowElapsedTime)
                {
                    time = (TimeSpan)jobRow[colTotalResponseTimeBestAltSQL];
                    if ((TimeSpan)jobRow[colTotalResponseTimeBestAltSQL] > (TimeSpan)jobRow[colTotalResponseTimeOrgSQL])
                        hint = string.Format(rcQueueUI.Chart_TotalFirstRowElapsedTimeBestAlt, Quest.Tuning.Common.DisplayFormat.ToDisplayHMSMS(time), Greater_100pcent);
                    else
                        hint = string.Format(rcQueueUI.Chart_TotalFirstRowElapsedTimeBestAlt, Quest.Tuning.Common.DisplayFormat.ToDisplayHMSMS(time), Quest.Tuning.Common.DisplayFormat.ToDisplay(point.Values[0]));
                }
                else if (point.Argument == rcQueueUI.Chart_TotalElapsedTime)
                {
                    time = (TimeSpan)jobRow[colTotalElaspedTimeBestAltSQL];
                    if ((TimeSpan)jobRow[colTotalElaspedTimeBestAltSQL] > (TimeSpan)jobRow[colTotalElaspedTimeOrgSQL])
                        hint = string.Format(rcQueueUI.Chart_TotalElapsedTimeBestAlt, Quest.Tuning.Common.DisplayFormat.ToDisplayHMSMS(time), Greater_100);
                    else
                        hint = string.Format(rcQueueUI.Chart_TotalElapsedTimeBestAlt, Quest.Tuning.Common.DisplayFormat.ToDisplayHMSMS(time), Quest.Tuning.Common.DisplayFormat.ToDisplay(point.Values[0]));
                }
            }
            toolTip.ShowHint(hint);
        }

        /// <summary>
        /// Fills the unbound status-image column from the row's status, with DBNull mapped to -1.
        /// An empty byte array leaves e.Value untouched.
        /// </summary>
        private void grdViewJobList_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            DataRowView rowView = e.Row as DataRowView;
            if (rowView == null)
                return;
            DataRow row = rowView.Row;
            if (row == null)
                return;
            byte[] image = TOptQStatus_Image.GetStatusImageByteArray((TOptQStatus)(row[colJobStatus] != DBNull.Value ? (int)row[colJobStatus] : -1));
            if (image.Length != 0)
                e.Value = image;
        }

        /// <summary>
        /// Returns null when there is no focused data row. It returns the scanning text for the
        /// four scan-phase statuses, the optimizing text for the nine optimize-phase statuses, and
        /// an empty string for every other status, including -1.
        /// </summary>
        private string GetStatusText()
        {
            int rowHandle = GetCurrentRowHandleJob();
            DataRow jobRow = grdViewJobList.GetDataRow(rowHandle);
            if (jobRow == null)
                return null;

            TOptQStatus status = (TOptQStatus)(jobRow[colJobStatus] != DBNull.Value ? (int)jobRow[colJobStatus] : -1);
            switch (status)
            {
                case TOptQStatus.Scanning:
                case TOptQStatus.WaitForScan:
                case TOptQStatus.WaitScanOnDispatcher:
                case TOptQStatus.PreparingSQL:
                    return rcQueueCommon.TOptQStatus_Scanning;
                case TOptQStatus.WaitForOptOptionFalseNoBindVar:
                case TOptQStatus.WaitForOptOptionFalse:
                case TOptQStatus.WaitForOptNoBindVar:
                case TOptQStatus.WaitForOpt:
                case TOptQStatus.OptimizingOptionFalseNoBindVar:
                case TOptQStatus.OptimizingOptionFalse:
                case TOptQStatus.OptimizingNoBindVar:
                case TOptQStatus.Optimizing:
                case TOptQStatus.WaitOptimizationOnDispatcher:
                    return rcQueueCommon.TOptQStatus_Optimizing;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Draws an overlay message on the classification chart. With no job rows or a total SQL
        /// count of 0 or less, it draws NoSQLForChart. Otherwise it draws text only while the
        /// focused job is scanning or optimizing; a null or empty status text draws nothing.
        /// </summary>
        private void chartSQLClassification_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (grdViewJobList.DataRowCount <= 0 || GetTotalSQL() <= 0)
            {
                Invoke(new delegate_DrawStringForChart(chartSQLClassification.DrawString), e.Graphics, rcQueueUI.NoSQLForChart);
                return;
            }
            string statusText = GetStatusText();
            if (!string.IsNullOrEmpty(statusText))
                Invoke(new delegate_DrawStringForChart(chartSQLClassification.DrawString), e.Graphics, statusText);
        }

        /// <summary>
        /// Any count above 1 gets the plural wording; 1, 0 and negative counts get the singular. A
        /// null resource string becomes empty.
        /// </summary>
        public string Quantifier(int count)
        {
            string quantifier = count > 1 ? Quest.Tuning.Oracle.Common.rsOracleCommon.StatusText_JobMultiple : Quest.Tuning.Oracle.Common.rsOracleCommon.StatusText_JobSingle;
            return quantifier ?? string.Empty;
        }

        /// <summary>
        /// Builds a new list on each call with at most one key, the current group ID. The list is
        /// empty when no group is set.
        /// </summary>
        public System.Collections.Generic.List<string> KeyOfUpperLevelForConcurrentCounting
        {
            get
            {
                List<string> keys = new List<string>(0);
                if (FCurrGroupID != null)
                    keys.Add(FCurrGroupID);
                return keys;
            }
        }

        /// <summary>
        /// All four schema handlers refresh only when the focused row's connection differs from
        /// FSchemaFromConn, and skip the refresh when it matches. Execution-schema editors read
        /// colJobConnectionExe and parsing-schema editors read colJobConnection. The string cast
        /// needs a focused data row whose column holds a string.
        /// </summary>
        private void repositoryItemLookUpEdit_ExeSchema1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if ((string)grdViewJobList.GetDataRow(grdViewJobList.FocusedRowHandle)[colJobConnectionExe] != FSchemaFromConn)
                Refresh_repositoryItemLookUpEdit_Schema1(SchemaType.ExecutionSchema);
        }

        private void repositoryItemLookUpEdit_Schema1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if ((string)grdViewJobList.GetDataRow(grdViewJobList.FocusedRowHandle)[colJobConnection] != FSchemaFromConn)
                Refresh_repositoryItemLookUpEdit_Schema1(SchemaType.ParsingSchema);
        }

        /// <summary>
        /// Opening the popup runs the same check as the button click, so the list is current
        /// whichever way the editor is opened.
        /// </summary>
        private void repositoryItemLookUpEdit_Schema1_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if ((string)grdViewJobList.GetDataRow(grdViewJobList.FocusedRowHandle)[colJobConnection] != FSchemaFromConn)
                Refresh_repositoryItemLookUpEdit_Schema1(SchemaType.ParsingSchema);
        }

        private void repositoryItemLookUpEdit_ExeSchema1_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if ((string)grdViewJobList.GetDataRow(grdViewJobList.FocusedRowHandle)[colJobConnectionExe] != FSchemaFromConn)
                Refresh_repositoryItemLookUpEdit_Schema1(SchemaType.ExecutionSchema);
        }

        /// <summary>
        /// Disposes the designer-created components only on an explicit dispose, then always lets
        /// the base class release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
