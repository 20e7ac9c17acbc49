using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraCharts;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Quest.Tuning.Common;
using Quest.Tuning.Common.DevExpressCtrls;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Queue.TuningLab;
using Quest.Tuning.Oracle.SQLWorkload.Common;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// The resolution report of a lab session. This piece: the report's data (the session, the
    /// scenarios it lists), the names of its chart series, the colours of its bars, and the
    /// building of its summary tables.
    /// </summary>
    public partial class frmResolutionReport
    {
        #region Names of the chart series
        /// <summary>The top of a relative bar: the benchmark's value is 100 (percent).</summary>
        private const double Z_MaxResolutionChartValue = 100;

        // Legend entries (series without points) of the summary and comparison charts.
        private const string Z_OriginalScenLegend = "OriginalScenLegend";
        private const string Z_BestValueLegend = "BestValueLegend";
        private const string Z_WorstValueLegend = "WorstValueLegend";
        private const string Z_ImprovedLegend = "ImprovedLegend";
        private const string Z_NoImprovementLegend = "NoImprovementLegend";
        private const string Z_NoDataLegend = "NoDataLegend";

        // Label and value series of the comparison charts, one pair per statistic.
        private const string Z_LogicalReadLabelSeries = "LogicalReadLabelSeries";
        private const string Z_LogicalReadValueSeries = "LogicalReadValueSeries";
        private const string Z_PhysicalReadLabelSeries = "PhysicalReadLabelSeries";
        private const string Z_PhysicalReadValueSeries = "PhysicalReadValueSeries";
        private const string Z_SortsRowsLabelSeries = "SortsRowsLabelSeries";
        private const string Z_SortRowsValueSeries = "SortRowsValueSeries";
        private const string Z_TableScanRowsGottenLabelSeries = "TableScanRowsGottenLabelSeries";
        private const string Z_TableScanRowsGottenValueSeries = "TableScanRowsGottenValueSeries";
        private const string Z_TableFetchByRowidLabelSeries = "TableFetchByRowidLabelSeries";
        private const string Z_TableFetchByRowidValueSeries = "TableFetchByRowidValueSeries";
        private const string Z_FirstRowTimeLabelSeries = "FirstRowTimeLabelSeries";
        private const string Z_FirstRowTimeValueSeries = "FirstRowTimeValueSeries";
        #endregion

        #region Bar colours (the legend series carry the same ones)
        private static readonly Color Z_OriginalColor = Color.SteelBlue;
        private static readonly Color Z_BestValueColor = Color.ForestGreen;
        private static readonly Color Z_WorstValueColor = Color.Firebrick;
        private static readonly Color Z_ImprovedColor = Color.YellowGreen;
        private static readonly Color Z_NoImprovementColor = Color.Orange;
        private static readonly Color Z_NoDataColor = Color.Silver;
        #endregion

        #region Report data
        /// <summary>The lab session the report is about.</summary>
        private TuningSession FCurrentSession;

        /// <summary>The scenarios the user selected for the summary, the graphs and the statistics comparison.</summary>
        private BindingListWithOnRemove<Scenario> SelectedScenarioList;

        /// <summary>How many scenarios the scenario list prints, and which of them is printing (from 1).</summary>
        private int DetailScenarioList_TotalScenarioCount;
        private int DetailScenarioList_IterationCount;

        /// <summary>
        /// What the plan-explorer parts of the report show. The lab sends no plan-explorer
        /// findings, so the lists are empty and the options off: those parts stay hidden.
        /// </summary>
        private readonly TPlanExpReportData Fake_PlanExpData = new TPlanExpReportData();

        /// <summary>The plan-explorer findings and options of a resolution report.</summary>
        private sealed class TPlanExpReportData
        {
            public readonly List<TPlanExpFinding> PlanExpListBad = new List<TPlanExpFinding>();
            public readonly List<TPlanExpFinding> PlanExpListGood = new List<TPlanExpFinding>();
            public bool ResolutionReportPlanRecommendation;
            public bool ResolutionReportSQLTextWithOutlineData;
            public bool ResolutionReportBindVariables;
            public string DummySQLTextWithOutlineData = string.Empty;
        }

        /// <summary>One plan-explorer finding: a title and its description.</summary>
        private sealed class TPlanExpFinding
        {
            public string Title { get; set; }
            public string Desc { get; set; }
        }

        /// <summary>The cells of a row of a resolution summary table, left to right.</summary>
        private enum ResolutionSummaryTableCellType
        {
            ScenarioNameCell,
            OptimizationGoalValuCell,
            ProgressBarCell,
            TimeSaveCell,
            TimeImprovement,
        }
        #endregion

        #region Scenarios
        /// <summary>The session's scenarios with these IDs, in the order of the IDs; IDs the session does not hold are skipped.</summary>
        private BindingListWithOnRemove<Scenario> BuildScenarioListWithScenarioDetails(List<int> aScenarioIDs)
        {
            BindingListWithOnRemove<Scenario> result = new BindingListWithOnRemove<Scenario>();
            if (FCurrentSession == null || aScenarioIDs == null) return result;
            foreach (int id in aScenarioIDs)
            {
                foreach (Scenario s in FCurrentSession.ScenarioList)
                {
                    if (s != null && s.ScenarioID == id)
                    {
                        if (!result.Contains(s)) result.Add(s);
                        break;
                    }
                }
            }
            return result;
        }

        private bool IsBenchmarkScenario(Scenario aScenario)
        {
            return aScenario != null && FHasBenchmarkScenario && FBenchmarkScenario.Equals(aScenario);
        }

        private bool IsBestScenario(Scenario aScenario)
        {
            return aScenario != null && FHasBestScenario && FBestScenario.Equals(aScenario);
        }

        /// <summary>True for a statistic that was never measured (the lab's "unset" markers: -1, -1 ms, no date, no text).</summary>
        private bool IsDefaultValue(object aValue)
        {
            if (aValue == null) return false;
            if (aValue is int) return (int)aValue == LabXML.DefaultInt;
            if (aValue is long) return (long)aValue == LabXML.DefaultInt;
            if (aValue is double) return (double)aValue == LabXML.DefaultDouble;
            if (aValue is float) return (float)aValue == LabXML.DefaultDouble;
            if (aValue is decimal) return (decimal)aValue == LabXML.DefaultInt;
            if (aValue is TimeSpan) return (TimeSpan)aValue == LabXML.DefaultTimeSpan;
            if (aValue is DateTime) return (DateTime)aValue == LabXML.DefaultDateTime;
            if (aValue is string) return string.IsNullOrEmpty((string)aValue);
            return false;
        }

        /// <summary>True for a statistic that was cleared (the lab's "cleared" markers: -2, -2 ms, the cleared date).</summary>
        private bool IsDefaultClearValue(object aValue)
        {
            if (aValue == null) return false;
            if (aValue is int) return (int)aValue == LabXML.DefaultClearInt;
            if (aValue is long) return (long)aValue == LabXML.DefaultClearInt;
            if (aValue is double) return (double)aValue == LabXML.DefaultClearInt;
            if (aValue is float) return (float)aValue == LabXML.DefaultClearInt;
            if (aValue is decimal) return (decimal)aValue == LabXML.DefaultClearInt;
            if (aValue is TimeSpan) return (TimeSpan)aValue == new TimeSpan(0, 0, 0, 0, LabXML.DefaultClearInt);
            if (aValue is DateTime) return (DateTime)aValue == LabXML.DefaultClearDateTime;
            return false;
        }

        /// <summary>
        /// The colour of a scenario's bar against the benchmark's value: the benchmark its own
        /// colour, no value grey, the best and worst value theirs, else improved (below the
        /// benchmark) or not improved.
        /// </summary>
        private Color GetSeriesPointColor(Scenario aScenario, object aBenchmarkValue, object aValue, bool aIsBest, bool aIsWorst)
        {
            if (IsBenchmarkScenario(aScenario)) return Z_OriginalColor;
            if (aValue == null || IsDefaultValue(aValue) || IsDefaultClearValue(aValue)) return Z_NoDataColor;
            if (aIsBest) return Z_BestValueColor;
            if (aIsWorst) return Z_WorstValueColor;
            if (aBenchmarkValue == null || IsDefaultValue(aBenchmarkValue) || IsDefaultClearValue(aBenchmarkValue)) return Z_NoDataColor;
            return CastValueToDouble(aValue) < CastValueToDouble(aBenchmarkValue) ? Z_ImprovedColor : Z_NoImprovementColor;
        }
        #endregion

        #region Summary tables
        /// <summary>The fonts of a summary table: names bold; the statistics bold too in the table of the session's goal.</summary>
        private void GetTableFontFromResolutionSummaryTables(TOptimizationGoal aOptimizationGoal, out Font aScenarioNameFont, out Font aOtherStatisticFont)
        {
            aScenarioNameFont = Z_ScenarioNameFont;
            aOtherStatisticFont = Z_OtherStatisticFont;
            bool isGoalTable = FCurrentSession != null && FCurrentSession.OptimizationGoal == aOptimizationGoal;
            if (isGoalTable && aOtherStatisticFont != null)
                aOtherStatisticFont = new Font(aOtherStatisticFont, aOtherStatisticFont.Style | FontStyle.Bold);
        }

        /// <summary>Gives a summary table cell its font, border, alignment and width by the column it is in.</summary>
        private void SetTableCellProperty(XRTableCell aCell, Font aFont, ResolutionSummaryTableCellType aType)
        {
            if (aCell == null) return;
            if (aFont != null) aCell.Font = aFont;
            aCell.Borders = BorderSide.All;
            aCell.BorderColor = Color.DarkGray;
            aCell.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
            aCell.WidthF = ResolutionSummaryColumnWidth(aType);
            // A new cell has no height until the table is laid out; the progress bar put into it
            // is sized from it, so it gets the rows' height now.
            if (aCell.HeightF < 1f) aCell.HeightF = 20f;
            switch (aType)
            {
                case ResolutionSummaryTableCellType.ScenarioNameCell:
                    aCell.TextAlignment = TextAlignment.MiddleLeft;
                    break;
                case ResolutionSummaryTableCellType.ProgressBarCell:
                    aCell.TextAlignment = TextAlignment.MiddleCenter;
                    break;
                default:
                    aCell.TextAlignment = TextAlignment.MiddleRight;
                    break;
            }
        }

        private static float ResolutionSummaryColumnWidth(ResolutionSummaryTableCellType aType)
        {
            switch (aType)
            {
                case ResolutionSummaryTableCellType.ScenarioNameCell: return 190f;
                case ResolutionSummaryTableCellType.OptimizationGoalValuCell: return 110f;
                case ResolutionSummaryTableCellType.ProgressBarCell: return 160f;
                default: return 90f;
            }
        }

        /// <summary>
        /// A summary table as SetResolutionSummaryTables fills it: a header row, then the
        /// benchmark's row (name, value, bar); the other scenarios' rows are added to it.
        /// </summary>
        private XRTable NewResolutionSummaryTable(string aName)
        {
            XRTable table = new XRTable();
            table.Name = aName;
            table.BeginInit();
            XRTableRow header = new XRTableRow();
            header.Name = aName + "Header";
            string[] captions = { "Alternative", "Value", "Compared with original", "Saved", "Improvement" };
            ResolutionSummaryTableCellType[] types = { ResolutionSummaryTableCellType.ScenarioNameCell, ResolutionSummaryTableCellType.OptimizationGoalValuCell, ResolutionSummaryTableCellType.ProgressBarCell, ResolutionSummaryTableCellType.TimeSaveCell, ResolutionSummaryTableCellType.TimeImprovement };
            for (int i = 0; i < captions.Length; i++)
            {
                XRTableCell cell = new XRTableCell();
                SetTableCellProperty(cell, Z_ScenarioNameFont, types[i]);
                cell.BackColor = Color.Gainsboro;
                cell.Text = captions[i];
                header.Cells.Add(cell);
            }
            header.Height = 20;
            table.Rows.Add(header);
            XRTableRow benchmark = new XRTableRow();
            benchmark.Name = aName + "Benchmark";
            for (int i = 0; i < 3; i++)
            {
                XRTableCell cell = new XRTableCell();
                SetTableCellProperty(cell, Z_OtherStatisticFont, types[i]);
                benchmark.Cells.Add(cell);
            }
            benchmark.Height = 20;
            table.Rows.Add(benchmark);
            table.SizeF = new SizeF(640f, 40f);
            table.EndInit();
            return table;
        }

        /// <summary>Makes the four summary tables (and their titles) that are missing, under the chart of the summary panel.</summary>
        private void EnsureResolutionSummaryTablesExisted()
        {
            if (pnlImprovementOverall == null) return;
            float top = chtResolutionSummary != null ? chtResolutionSummary.BottomF + 5 : 0f;
            EnsureResolutionSummaryTable(ref lblElapsedTime, ref tblElapsedTime, "ElapsedTime", rcTuningLab_TempForReport.ResolutionReport_C_PointArguementElapsedTime, ref top);
            EnsureResolutionSummaryTable(ref lblFirstRowTime, ref tblFirstRowTime, "FirstRowTime", rcTuningLab_TempForReport.ResolutionReport_C_PointArguementFirstRowTime, ref top);
            EnsureResolutionSummaryTable(ref lblCPUUsedByThisSession, ref tblCPUUsedByThisSession, "CPUUsedByThisSession", rcTuningLab_TempForReport.ResolutionReport_C_PointArguementTotalCPU, ref top);
            EnsureResolutionSummaryTable(ref lblShowBestCriterion, ref tblShowBestCriterion, "ShowBestCriterion", string.Empty, ref top);
        }

        private void EnsureResolutionSummaryTable(ref XRLabel aLabel, ref XRTable aTable, string aName, string aTitle, ref float aTop)
        {
            if (aLabel == null)
            {
                aLabel = new XRLabel();
                aLabel.Name = "lbl" + aName;
                aLabel.Font = Z_ScenarioNameFont;
                aLabel.Text = aTitle;
                aLabel.LocationF = new PointF(0f, aTop);
                aLabel.SizeF = new SizeF(640f, 20f);
                pnlImprovementOverall.Controls.Add(aLabel);
            }
            if (aTable == null)
            {
                aTable = NewResolutionSummaryTable("tbl" + aName);
                aTable.LocationF = new PointF(0f, aLabel.BottomF);
                pnlImprovementOverall.Controls.Add(aTable);
            }
            aTop = aTable.BottomF + 5;
        }
        #endregion

        #region Print handlers
        /// <summary>Bars get the colour their point carries; the label bars show the text it carries, the value bars none.</summary>
        private void chtResolutionSummary_CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
        {
            SeriesPointTagObject tag = e.SeriesPoint == null ? null : e.SeriesPoint.Tag as SeriesPointTagObject;
            if (tag == null) return;
            SetBarColor(e);
            e.LabelText = tag.SeriesPointBarType == BarType.DashLineLabelBar ? tag.LabelText : string.Empty;
        }

        /// <summary>
        /// Fills the execution statistics comparison: a column per selected scenario, headed by
        /// its name, with its runs, status and main statistics.
        /// </summary>
        private void DetailExecutionStatisticsComparison_BeforePrint(object sender, PrintEventArgs e)
        {
            XRTable table = tblExecutionStatisticsComparison;
            if (table == null) return;
            table.BeginInit();
            // Back to the designed head column before the scenarios' columns are added.
            for (int i = 1; i < table.Rows.Count; i++)
                while (table.Rows[i].Cells.Count > 1)
                    table.Rows[i].Cells.RemoveAt(table.Rows[i].Cells.Count - 1);
            int column = 0;
            if (FCurrentSession != null && TCommon.HasElement(SelectedScenarioList))
            {
                Font nameFont = Z_ScenarioNameFont, statFont = Z_OtherStatisticFont;
                foreach (Scenario s in SelectedScenarioList)
                {
                    column++;
                    AddNewCellToDetailExecutionStatisticsComparisonTables(table, nameFont, statFont);
                    SetScenarioNameFieldForExeStatComparisonTables(table, column, s);
                    tableCellNoOfExecution.Row.Cells[column].Text = Lab.TestRunSettingsDisplay.DisplayOneLine(s);
                    tableCellStatus.Row.Cells[column].Text = LabCommon.GetStatusString(s);
                    tableCellElapsedTime.Row.Cells[column].Text = LabCommon.GetFormatDateTimeStr(s, "TotalElapsedTime");
                    tableCellFirstRowTime.Row.Cells[column].Text = LabCommon.GetFormatDateTimeStr(s, "FirstRowElapsed");
                    tableCellCPU.Row.Cells[column].Text = s.TotalCPU.ChangeNumericFormat();
                    tableCellLogicalReads.Row.Cells[column].Text = s.LogicalRead.ChangeNumericFormat();
                    tableCellPhysicalReads.Row.Cells[column].Text = s.PhysicalRead.ChangeNumericFormat();
                }
            }
            // The head column takes two shares of the width, each scenario one.
            SetTheCellWidthInDetailExecutionStatisticsComparisonTables(table, table.WidthF / (column + 2));
            table.EndInit();
        }

        /// <summary>The session's name, lab mode, connection, schema and optimization goal.</summary>
        private void DetailOptiSessionInfo_BeforePrint(object sender, PrintEventArgs e)
        {
            if (FCurrentSession == null) return;
            xrSessionNameValue.Text = FCurrentSession.Name;
            xrSessionModeValue.Text = FCurrentSession.Mode.ToString();
            xrSessionConnectionValue.Text = Quest.Tuning.Oracle.ConnectionPoolWrapper.TConnectionManager.ReverseConnectionString(FCurrentSession.ConnectionProfile);
            xrSessionSchemaValue.Text = string.IsNullOrEmpty(FCurrentSession.ParsingSchema) ? rsOracleCommon_TempForReport.DefaultSchema : FCurrentSession.ParsingSchema;
            xrSessionGoalValue.Text = FOptimizationGoalDisplayText;
            xrSessionScenarioCountValue.Text = FCurrentSession.ScenarioList.Count.ToString();
        }

        private void DetailPlanExpListBad_BeforePrint(object sender, PrintEventArgs e)
        {
            TPlanExpFinding finding = DetailPlanExpListBad.GetCurrentRow() as TPlanExpFinding;
            lblPlanExpBadTitle.Text = finding == null ? string.Empty : finding.Title;
            lblPlanExpBadDesc.Text = finding == null ? string.Empty : finding.Desc;
        }

        private void DetailPlanExpListGood_BeforePrint(object sender, PrintEventArgs e)
        {
            TPlanExpFinding finding = DetailPlanExpListGood.GetCurrentRow() as TPlanExpFinding;
            lblPlanExpGoodTitle.Text = finding == null ? string.Empty : finding.Title;
            lblPlanExpGoodDesc.Text = finding == null ? string.Empty : finding.Desc;
        }
        #endregion
    }
}
