using System.Drawing;
using DevExpress.XtraCharts;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Quest.Tuning.Common.DevExpressCtrls;
using Quest.Tuning.Oracle.Queue.TuningLab;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class frmResolutionReport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.topMarginBand1 = new DevExpress.XtraReports.UI.TopMarginBand();
            this.bottomMarginBand1 = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.lblResolutionReportTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDateValue = new DevExpress.XtraReports.UI.XRLabel();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            // Summary
            this.DetailMain = new DevExpress.XtraReports.UI.DetailReportBand();
            this.ghResolutionSummary = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.lblResolutionSummaryTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.DetailResolutionSummary = new DevExpress.XtraReports.UI.DetailBand();
            this.pnlImprovementOverall = new DevExpress.XtraReports.UI.XRPanel();
            this.chtResolutionSummary = new Quest.Tuning.Common.DevExpressCtrls.DevExpressReportChart(this.components);
            this.lblElapsedTime = new DevExpress.XtraReports.UI.XRLabel();
            this.lblFirstRowTime = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCPUUsedByThisSession = new DevExpress.XtraReports.UI.XRLabel();
            this.lblShowBestCriterion = new DevExpress.XtraReports.UI.XRLabel();
            this.tblElapsedTime = this.NewResolutionSummaryTable("tblElapsedTime");
            this.tblFirstRowTime = this.NewResolutionSummaryTable("tblFirstRowTime");
            this.tblCPUUsedByThisSession = this.NewResolutionSummaryTable("tblCPUUsedByThisSession");
            this.tblShowBestCriterion = this.NewResolutionSummaryTable("tblShowBestCriterion");
            // Comparison graphs
            this.detCompareGraph = new DevExpress.XtraReports.UI.DetailReportBand();
            this.ghCompareGraph = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.lblCompareGraphTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.DetailCompareGraph = new DevExpress.XtraReports.UI.DetailBand();
            this.chtLogicalReadAndPhyicalRead = new Quest.Tuning.Common.DevExpressCtrls.DevExpressReportChart(this.components);
            this.chtSortsRowsAndTableScanRowsGotten = new Quest.Tuning.Common.DevExpressCtrls.DevExpressReportChart(this.components);
            this.chtTableFetchByRowidAndFirstRowTime = new Quest.Tuning.Common.DevExpressCtrls.DevExpressReportChart(this.components);
            // Execution statistics comparison
            this.detExecutionStatisticsComparison = new DevExpress.XtraReports.UI.DetailReportBand();
            this.ghExecutionStatisticsComparison = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.lblGroupInfo = new DevExpress.XtraReports.UI.XRLabel();
            this.DetailExecutionStatisticsComparison = new DevExpress.XtraReports.UI.DetailBand();
            this.tblExecutionStatisticsComparison = new DevExpress.XtraReports.UI.XRTable();
            this.tableCellComparisonTitle = new DevExpress.XtraReports.UI.XRTableCell();
            this.tableCellScenarioName = new DevExpress.XtraReports.UI.XRTableCell();
            this.tableCellNoOfExecution = new DevExpress.XtraReports.UI.XRTableCell();
            this.tableCellStatus = new DevExpress.XtraReports.UI.XRTableCell();
            this.tableCellElapsedTime = new DevExpress.XtraReports.UI.XRTableCell();
            this.tableCellFirstRowTime = new DevExpress.XtraReports.UI.XRTableCell();
            this.tableCellCPU = new DevExpress.XtraReports.UI.XRTableCell();
            this.tableCellLogicalReads = new DevExpress.XtraReports.UI.XRTableCell();
            this.tableCellPhysicalReads = new DevExpress.XtraReports.UI.XRTableCell();
            // Session information
            this.detOptiSessionInfo = new DevExpress.XtraReports.UI.DetailReportBand();
            this.ghInfo = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.labelSessionInfoTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.DetailOptiSessionInfo = new DevExpress.XtraReports.UI.DetailBand();
            this.tblSessionInfo = new DevExpress.XtraReports.UI.XRTable();
            this.xrSessionNameValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrSessionModeValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrSessionConnectionValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrSessionSchemaValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrSessionGoalValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrSessionScenarioCountValue = new DevExpress.XtraReports.UI.XRTableCell();
            // Scenario list
            this.detScenarioList = new DevExpress.XtraReports.UI.DetailReportBand();
            this.ghScenarioInfo = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.lblScenarioInfoTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.DetailScenarioList = new DevExpress.XtraReports.UI.DetailBand();
            this.lblScenarioName = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelScenListFirst = new DevExpress.XtraReports.UI.XRLabel();
            this.lblScenarioFirst = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelScenListSecond = new DevExpress.XtraReports.UI.XRLabel();
            this.lblScenarioSecond = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelScenListThird = new DevExpress.XtraReports.UI.XRLabel();
            this.lblScenarioThird = new DevExpress.XtraReports.UI.XRLabel();
            this.DetailScenarioListExeStatistics = new DevExpress.XtraReports.UI.DetailReportBand();
            this.DetailScenarioListExeStatisticsBand = new DevExpress.XtraReports.UI.DetailBand();
            this.tblScenarioRuntime = new DevExpress.XtraReports.UI.XRTable();
            this.tblScenarioTrace = new DevExpress.XtraReports.UI.XRTable();
            this.tblScenarioSession = new DevExpress.XtraReports.UI.XRTable();
            this.xrSortOrderTitle = new DevExpress.XtraReports.UI.XRTableCell();
            this.DetailScenarioListDetail = new DevExpress.XtraReports.UI.DetailReportBand();
            this.ghScenarioListDetailBindVar = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.lblScenarioBindVarTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.ghScenarioListDetailPlan = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.subreportScenarioPlan = new DevExpress.XtraReports.UI.XRSubreport();
            this.DetailScenarioListDetailBand = new DevExpress.XtraReports.UI.DetailBand();
            this.xrLabelComments = new DevExpress.XtraReports.UI.XRLabel();
            this.lblComments = new DevExpress.XtraReports.UI.XRRichText();
            // Plan explorer
            this.DetailPlanExp = new DevExpress.XtraReports.UI.DetailReportBand();
            this.DetailPlanExpBand = new DevExpress.XtraReports.UI.DetailBand();
            this.DetailPlanExpListBad = new DevExpress.XtraReports.UI.DetailReportBand();
            this.DetailPlanExpListBadBand = new DevExpress.XtraReports.UI.DetailBand();
            this.lblPlanExpBadTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.lblPlanExpBadDesc = new DevExpress.XtraReports.UI.XRLabel();
            this.DetailPlanExpListGood = new DevExpress.XtraReports.UI.DetailReportBand();
            this.DetailPlanExpListGoodBand = new DevExpress.XtraReports.UI.DetailBand();
            this.lblPlanExpGoodTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.lblPlanExpGoodDesc = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            //
            // topMarginBand1 / bottomMarginBand1
            //
            this.topMarginBand1.Name = "topMarginBand1";
            this.topMarginBand1.HeightF = 67F;
            this.bottomMarginBand1.Name = "bottomMarginBand1";
            this.bottomMarginBand1.HeightF = 80F;
            //
            // ReportHeader
            //
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblResolutionReportTitle,
            this.lblDateValue});
            this.ReportHeader.HeightF = 60F;
            this.ReportHeader.Name = "ReportHeader";
            this.lblResolutionReportTitle.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.lblResolutionReportTitle.LocationF = new System.Drawing.PointF(0F, 0F);
            this.lblResolutionReportTitle.Name = "lblResolutionReportTitle";
            this.lblResolutionReportTitle.SizeF = new System.Drawing.SizeF(640F, 30F);
            this.lblResolutionReportTitle.Text = "SQL Optimization Resolution Report";
            this.lblDateValue.LocationF = new System.Drawing.PointF(0F, 32F);
            this.lblDateValue.Name = "lblDateValue";
            this.lblDateValue.SizeF = new System.Drawing.SizeF(640F, 20F);
            this.lblDateValue.Text = "Date: {0}";
            this.lblDateValue.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.lblDateValue_BeforePrint);
            //
            // Detail
            //
            this.Detail.HeightF = 0F;
            this.Detail.Name = "Detail";
            //
            // PageFooter
            //
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPageInfo1});
            this.PageFooter.HeightF = 25F;
            this.PageFooter.Name = "PageFooter";
            this.xrPageInfo1.LocationF = new System.Drawing.PointF(540F, 2F);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.PageInfo = DevExpress.XtraPrinting.PageInfo.NumberOfTotal;
            this.xrPageInfo1.SizeF = new System.Drawing.SizeF(100F, 20F);
            this.xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            //
            // DetailMain: the resolution summary
            //
            this.DetailMain.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.ghResolutionSummary,
            this.DetailResolutionSummary});
            this.DetailMain.Level = 0;
            this.DetailMain.Name = "DetailMain";
            this.DetailMain.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
            this.ghResolutionSummary.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblResolutionSummaryTitle});
            this.ghResolutionSummary.HeightF = 30F;
            this.ghResolutionSummary.Name = "ghResolutionSummary";
            this.SetSectionTitle(this.lblResolutionSummaryTitle, "lblResolutionSummaryTitle", "Resolution Summary");
            this.DetailResolutionSummary.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.pnlImprovementOverall});
            this.DetailResolutionSummary.HeightF = 610F;
            this.DetailResolutionSummary.Name = "DetailResolutionSummary";
            this.pnlImprovementOverall.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.chtResolutionSummary,
            this.lblElapsedTime,
            this.tblElapsedTime,
            this.lblFirstRowTime,
            this.tblFirstRowTime,
            this.lblCPUUsedByThisSession,
            this.tblCPUUsedByThisSession,
            this.lblShowBestCriterion,
            this.tblShowBestCriterion});
            this.pnlImprovementOverall.LocationF = new System.Drawing.PointF(0F, 0F);
            this.pnlImprovementOverall.Name = "pnlImprovementOverall";
            this.pnlImprovementOverall.SizeF = new System.Drawing.SizeF(640F, 600F);
            this.pnlImprovementOverall.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.panImprovementOverall_BeforePrint);
            //
            // chtResolutionSummary: one pane per statistic (the goal's first), a label bar and a
            // value bar per scenario in each, and the legend entries.
            //
            this.chtResolutionSummary.LocationF = new System.Drawing.PointF(0F, 0F);
            this.chtResolutionSummary.Name = "chtResolutionSummary";
            this.chtResolutionSummary.SizeF = new System.Drawing.SizeF(640F, 300F);
            XYDiagram summaryDiagram = new XYDiagram();
            summaryDiagram.PaneLayoutDirection = PaneLayoutDirection.Horizontal;
            SecondaryAxisY summaryPaneAxisY = new SecondaryAxisY("SummaryPanesAxisY");
            summaryPaneAxisY.Range.MinValue = 0D;
            summaryPaneAxisY.Range.MaxValue = 110D;
            summaryDiagram.SecondaryAxesY.Add(summaryPaneAxisY);
            summaryDiagram.AxisY.Range.MinValue = 0D;
            summaryDiagram.AxisY.Range.MaxValue = 110D;
            XYDiagramPaneBase[] summaryPanes = new XYDiagramPaneBase[4];
            summaryPanes[0] = summaryDiagram.DefaultPane;
            for (int i = 1; i < 4; i++)
            {
                XYDiagramPane pane = new XYDiagramPane("pane" + (i + 1).ToString());
                // The fourth pane is for the read goals only (shown when one is the goal).
                pane.Visible = i < 3;
                summaryDiagram.Panes.Add(pane);
                summaryPanes[i] = pane;
            }
            for (int i = 0; i < 4; i++)
            {
                SecondaryAxisX axisX = new SecondaryAxisX("pane" + (i + 1).ToString() + "AxisX");
                axisX.Label.Visible = false;
                summaryDiagram.SecondaryAxesX.Add(axisX);
                AxisYBase axisY = i == 0 ? (AxisYBase)summaryDiagram.AxisY : summaryPaneAxisY;
                this.chtResolutionSummary.Series.Add(this.NewPaneBarSeries("pane" + (i + 1).ToString() + "LabelSeries", summaryPanes[i], axisX, axisY, true));
                this.chtResolutionSummary.Series.Add(this.NewPaneBarSeries("pane" + (i + 1).ToString() + "ValueSeries", summaryPanes[i], axisX, axisY, false));
            }
            // The panes draw on their own X axes: the primary one is hidden, and the legend stands
            // under the panes, so that each scenario's bars and label have room.
            summaryDiagram.AxisX.Visible = false;
            this.chtResolutionSummary.Diagram = summaryDiagram;
            this.AddLegendSeries(this.chtResolutionSummary);
            this.chtResolutionSummary.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
            this.chtResolutionSummary.Legend.AlignmentVertical = LegendAlignmentVertical.BottomOutside;
            this.chtResolutionSummary.Legend.Direction = LegendDirection.LeftToRight;
            this.chtResolutionSummary.Titles.Add(new ChartTitle());
            this.chtResolutionSummary.CustomDrawSeriesPoint += new CustomDrawSeriesPointEventHandler(this.chtResolutionSummary_CustomDrawSeriesPoint);
            //
            // The four summary tables, each under its title.
            //
            this.SetSummaryTableTitle(this.lblElapsedTime, "lblElapsedTime", rcTuningLab_TempForReport.ResolutionReport_C_PointArguementElapsedTime, 305F);
            this.tblElapsedTime.LocationF = new System.Drawing.PointF(0F, 325F);
            this.SetSummaryTableTitle(this.lblFirstRowTime, "lblFirstRowTime", rcTuningLab_TempForReport.ResolutionReport_C_PointArguementFirstRowTime, 370F);
            this.tblFirstRowTime.LocationF = new System.Drawing.PointF(0F, 390F);
            this.SetSummaryTableTitle(this.lblCPUUsedByThisSession, "lblCPUUsedByThisSession", rcTuningLab_TempForReport.ResolutionReport_C_PointArguementTotalCPU, 435F);
            this.tblCPUUsedByThisSession.LocationF = new System.Drawing.PointF(0F, 455F);
            this.SetSummaryTableTitle(this.lblShowBestCriterion, "lblShowBestCriterion", string.Empty, 500F);
            this.tblShowBestCriterion.LocationF = new System.Drawing.PointF(0F, 520F);
            //
            // detCompareGraph: the comparison graphs
            //
            this.detCompareGraph.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.ghCompareGraph,
            this.DetailCompareGraph});
            this.detCompareGraph.Level = 1;
            this.detCompareGraph.Name = "detCompareGraph";
            this.ghCompareGraph.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblCompareGraphTitle});
            this.ghCompareGraph.HeightF = 30F;
            this.ghCompareGraph.Name = "ghCompareGraph";
            this.ghCompareGraph.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
            this.SetSectionTitle(this.lblCompareGraphTitle, "lblCompareGraphTitle", "Comparison Graph");
            this.DetailCompareGraph.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.chtLogicalReadAndPhyicalRead,
            this.chtSortsRowsAndTableScanRowsGotten,
            this.chtTableFetchByRowidAndFirstRowTime});
            this.DetailCompareGraph.HeightF = 780F;
            this.DetailCompareGraph.Name = "DetailCompareGraph";
            this.DetailCompareGraph.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.DetailCompareGraph_BeforePrint);
            this.SetComparisonChart(this.chtLogicalReadAndPhyicalRead, "chtLogicalReadAndPhyicalRead", 0F, "Logical Reads", Z_LogicalReadLabelSeries, Z_LogicalReadValueSeries, "Physical Reads", Z_PhysicalReadLabelSeries, Z_PhysicalReadValueSeries, true);
            this.SetComparisonChart(this.chtSortsRowsAndTableScanRowsGotten, "chtSortsRowsAndTableScanRowsGotten", 260F, "Sort Rows", Z_SortsRowsLabelSeries, Z_SortRowsValueSeries, "Table Scan Rows Gotten", Z_TableScanRowsGottenLabelSeries, Z_TableScanRowsGottenValueSeries, false);
            this.SetComparisonChart(this.chtTableFetchByRowidAndFirstRowTime, "chtTableFetchByRowidAndFirstRowTime", 520F, "Table Fetch by Rowid", Z_TableFetchByRowidLabelSeries, Z_TableFetchByRowidValueSeries, "First Row Time (ms)", Z_FirstRowTimeLabelSeries, Z_FirstRowTimeValueSeries, false);
            //
            // detExecutionStatisticsComparison: a column per selected scenario
            //
            this.detExecutionStatisticsComparison.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.ghExecutionStatisticsComparison,
            this.DetailExecutionStatisticsComparison});
            this.detExecutionStatisticsComparison.Level = 2;
            this.detExecutionStatisticsComparison.Name = "detExecutionStatisticsComparison";
            this.ghExecutionStatisticsComparison.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblGroupInfo});
            this.ghExecutionStatisticsComparison.HeightF = 30F;
            this.ghExecutionStatisticsComparison.Name = "ghExecutionStatisticsComparison";
            this.ghExecutionStatisticsComparison.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
            this.SetSectionTitle(this.lblGroupInfo, "lblGroupInfo", "Execution Statistics Comparison");
            this.DetailExecutionStatisticsComparison.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.tblExecutionStatisticsComparison});
            this.DetailExecutionStatisticsComparison.HeightF = 190F;
            this.DetailExecutionStatisticsComparison.Name = "DetailExecutionStatisticsComparison";
            this.DetailExecutionStatisticsComparison.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.DetailExecutionStatisticsComparison_BeforePrint);
            this.tblExecutionStatisticsComparison.LocationF = new System.Drawing.PointF(0F, 0F);
            this.tblExecutionStatisticsComparison.Name = "tblExecutionStatisticsComparison";
            this.tblExecutionStatisticsComparison.SizeF = new System.Drawing.SizeF(640F, 180F);
            this.AddHeadRow(this.tblExecutionStatisticsComparison, this.tableCellComparisonTitle, "tableCellComparisonTitle", "Statistics");
            this.AddHeadRow(this.tblExecutionStatisticsComparison, this.tableCellScenarioName, "tableCellScenarioName", "Alternative");
            this.AddHeadRow(this.tblExecutionStatisticsComparison, this.tableCellNoOfExecution, "tableCellNoOfExecution", "Test run");
            this.AddHeadRow(this.tblExecutionStatisticsComparison, this.tableCellStatus, "tableCellStatus", "Status");
            this.AddHeadRow(this.tblExecutionStatisticsComparison, this.tableCellElapsedTime, "tableCellElapsedTime", "Elapsed time");
            this.AddHeadRow(this.tblExecutionStatisticsComparison, this.tableCellFirstRowTime, "tableCellFirstRowTime", "First row time");
            this.AddHeadRow(this.tblExecutionStatisticsComparison, this.tableCellCPU, "tableCellCPU", "CPU used by this session");
            this.AddHeadRow(this.tblExecutionStatisticsComparison, this.tableCellLogicalReads, "tableCellLogicalReads", "Logical reads");
            this.AddHeadRow(this.tblExecutionStatisticsComparison, this.tableCellPhysicalReads, "tableCellPhysicalReads", "Physical reads");
            //
            // detOptiSessionInfo: the session
            //
            this.detOptiSessionInfo.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.ghInfo,
            this.DetailOptiSessionInfo});
            this.detOptiSessionInfo.Level = 3;
            this.detOptiSessionInfo.Name = "detOptiSessionInfo";
            this.ghInfo.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.labelSessionInfoTitle});
            this.ghInfo.HeightF = 30F;
            this.ghInfo.Name = "ghInfo";
            this.ghInfo.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
            this.SetSectionTitle(this.labelSessionInfoTitle, "labelSessionInfoTitle", "Session Information");
            this.DetailOptiSessionInfo.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.tblSessionInfo});
            this.DetailOptiSessionInfo.HeightF = 130F;
            this.DetailOptiSessionInfo.Name = "DetailOptiSessionInfo";
            this.DetailOptiSessionInfo.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.DetailOptiSessionInfo_BeforePrint);
            this.tblSessionInfo.LocationF = new System.Drawing.PointF(0F, 0F);
            this.tblSessionInfo.Name = "tblSessionInfo";
            this.tblSessionInfo.SizeF = new System.Drawing.SizeF(640F, 120F);
            this.AddNameValueRow(this.tblSessionInfo, "Session", this.xrSessionNameValue, "xrSessionNameValue");
            this.AddNameValueRow(this.tblSessionInfo, "Lab mode", this.xrSessionModeValue, "xrSessionModeValue");
            this.AddNameValueRow(this.tblSessionInfo, "Connection", this.xrSessionConnectionValue, "xrSessionConnectionValue");
            this.AddNameValueRow(this.tblSessionInfo, "Parsing schema", this.xrSessionSchemaValue, "xrSessionSchemaValue");
            this.AddNameValueRow(this.tblSessionInfo, "Optimization goal", this.xrSessionGoalValue, "xrSessionGoalValue");
            this.AddNameValueRow(this.tblSessionInfo, "Alternatives", this.xrSessionScenarioCountValue, "xrSessionScenarioCountValue");
            //
            // detScenarioList: one block per scenario
            //
            this.detScenarioList.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.ghScenarioInfo,
            this.DetailScenarioList,
            this.DetailScenarioListExeStatistics,
            this.DetailScenarioListDetail});
            this.detScenarioList.Level = 4;
            this.detScenarioList.Name = "detScenarioList";
            this.ghScenarioInfo.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblScenarioInfoTitle});
            this.ghScenarioInfo.HeightF = 30F;
            this.ghScenarioInfo.Name = "ghScenarioInfo";
            this.ghScenarioInfo.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
            this.SetSectionTitle(this.lblScenarioInfoTitle, "lblScenarioInfoTitle", "Alternatives");
            this.DetailScenarioList.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblScenarioName,
            this.xrLabelScenListFirst,
            this.lblScenarioFirst,
            this.xrLabelScenListSecond,
            this.lblScenarioSecond,
            this.xrLabelScenListThird,
            this.lblScenarioThird});
            this.DetailScenarioList.HeightF = 150F;
            this.DetailScenarioList.Name = "DetailScenarioList";
            this.DetailScenarioList.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.DetailScenarioList_BeforePrint);
            this.lblScenarioName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblScenarioName.LocationF = new System.Drawing.PointF(0F, 0F);
            this.lblScenarioName.Name = "lblScenarioName";
            this.lblScenarioName.SizeF = new System.Drawing.SizeF(640F, 22F);
            this.SetScenarioTextPair(this.xrLabelScenListFirst, "xrLabelScenListFirst", this.lblScenarioFirst, "lblScenarioFirst", 26F);
            this.SetScenarioTextPair(this.xrLabelScenListSecond, "xrLabelScenListSecond", this.lblScenarioSecond, "lblScenarioSecond", 67F);
            this.SetScenarioTextPair(this.xrLabelScenListThird, "xrLabelScenListThird", this.lblScenarioThird, "lblScenarioThird", 108F);
            //
            // DetailScenarioListExeStatistics: the scenario's run, trace and session statistics
            //
            this.DetailScenarioListExeStatistics.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.DetailScenarioListExeStatisticsBand});
            this.DetailScenarioListExeStatistics.Level = 0;
            this.DetailScenarioListExeStatistics.Name = "DetailScenarioListExeStatistics";
            this.DetailScenarioListExeStatisticsBand.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.tblScenarioRuntime,
            this.tblScenarioTrace,
            this.tblScenarioSession});
            this.DetailScenarioListExeStatisticsBand.HeightF = 460F;
            this.DetailScenarioListExeStatisticsBand.Name = "DetailScenarioListExeStatisticsBand";
            this.tblScenarioRuntime.Name = "tblScenarioRuntime";
            this.tblScenarioRuntime.LocationF = new System.Drawing.PointF(0F, 0F);
            this.tblScenarioRuntime.SizeF = new System.Drawing.SizeF(640F, 100F);
            this.AddTitleRow(this.tblScenarioRuntime, new XRTableCell(), "Execution");
            this.xrNumberOfExecution = this.AddNameValueRow(this.tblScenarioRuntime, "Test run", new XRTableCell(), "xrNumberOfExecution");
            this.xrStatus = this.AddNameValueRow(this.tblScenarioRuntime, "Status", new XRTableCell(), "xrStatus");
            this.xrRuntimeElapsedTime = this.AddNameValueRow(this.tblScenarioRuntime, "Elapsed time", new XRTableCell(), "xrRuntimeElapsedTime");
            this.xrRuntimeFirstRowElapsed = this.AddNameValueRow(this.tblScenarioRuntime, "First row time", new XRTableCell(), "xrRuntimeFirstRowElapsed");
            this.xrRuntimeRecordCount = this.AddNameValueRow(this.tblScenarioRuntime, "Records", new XRTableCell(), "xrRuntimeRecordCount");
            this.tblScenarioTrace.Name = "tblScenarioTrace";
            this.tblScenarioTrace.LocationF = new System.Drawing.PointF(0F, 105F);
            this.tblScenarioTrace.SizeF = new System.Drawing.SizeF(315F, 340F);
            this.AddTitleRow(this.tblScenarioTrace, this.xrSortOrderTitle, "Trace statistics");
            this.xrSortOrderTitle.Name = "xrSortOrderTitle";
            this.xrTraceTraceCPU = this.AddNameValueRow(this.tblScenarioTrace, "CPU", new XRTableCell(), "xrTraceTraceCPU");
            this.xrTraceTraceLogicalReads = this.AddNameValueRow(this.tblScenarioTrace, "Logical reads", new XRTableCell(), "xrTraceTraceLogicalReads");
            this.xrTraceTracePhysicalReads = this.AddNameValueRow(this.tblScenarioTrace, "Physical reads", new XRTableCell(), "xrTraceTracePhysicalReads");
            this.xrTraceTraceOther = this.AddNameValueRow(this.tblScenarioTrace, "Other", new XRTableCell(), "xrTraceTraceOther");
            this.xrTraceBuffer = this.AddNameValueRow(this.tblScenarioTrace, "Buffer", new XRTableCell(), "xrTraceBuffer");
            this.xrTraceCursorMisses = this.AddNameValueRow(this.tblScenarioTrace, "Cursor misses", new XRTableCell(), "xrTraceCursorMisses");
            this.xrTraceIO = this.AddNameValueRow(this.tblScenarioTrace, "I/O", new XRTableCell(), "xrTraceIO");
            this.xrTraceLock = this.AddNameValueRow(this.tblScenarioTrace, "Lock", new XRTableCell(), "xrTraceLock");
            this.xrTraceNetwork = this.AddNameValueRow(this.tblScenarioTrace, "Network", new XRTableCell(), "xrTraceNetwork");
            this.xrTraceWaitsTotal = this.AddNameValueRow(this.tblScenarioTrace, "Waits total", new XRTableCell(), "xrTraceWaitsTotal");
            this.xrTraceWaitOther = this.AddNameValueRow(this.tblScenarioTrace, "Wait other", new XRTableCell(), "xrTraceWaitOther");
            this.xrTraceParseExecuteFetchTotal = this.AddNameValueRow(this.tblScenarioTrace, "Parse/execute/fetch total", new XRTableCell(), "xrTraceParseExecuteFetchTotal");
            this.xrTraceTotalRowsProcessed = this.AddNameValueRow(this.tblScenarioTrace, "Total rows processed", new XRTableCell(), "xrTraceTotalRowsProcessed");
            this.xrTraceOptimizer = this.AddNameValueRow(this.tblScenarioTrace, "Optimizer", new XRTableCell(), "xrTraceOptimizer");
            this.tblScenarioSession.Name = "tblScenarioSession";
            this.tblScenarioSession.LocationF = new System.Drawing.PointF(325F, 105F);
            this.tblScenarioSession.SizeF = new System.Drawing.SizeF(315F, 340F);
            this.AddTitleRow(this.tblScenarioSession, new XRTableCell(), "Session statistics");
            this.xrSessionTotalCPU = this.AddNameValueRow(this.tblScenarioSession, "CPU used by this session", new XRTableCell(), "xrSessionTotalCPU");
            this.xrSessionLogicalReads = this.AddNameValueRow(this.tblScenarioSession, "Logical reads", new XRTableCell(), "xrSessionLogicalReads");
            this.xrSessionPhysicalReads = this.AddNameValueRow(this.tblScenarioSession, "Physical reads", new XRTableCell(), "xrSessionPhysicalReads");
            this.xrSessionConsistentGets = this.AddNameValueRow(this.tblScenarioSession, "Consistent gets", new XRTableCell(), "xrSessionConsistentGets");
            this.xrSessionConsistentChanges = this.AddNameValueRow(this.tblScenarioSession, "Consistent changes", new XRTableCell(), "xrSessionConsistentChanges");
            this.xrSessionChainedGets = this.AddNameValueRow(this.tblScenarioSession, "Chained gets", new XRTableCell(), "xrSessionChainedGets");
            this.xrSessionParseCPU = this.AddNameValueRow(this.tblScenarioSession, "Parse CPU", new XRTableCell(), "xrSessionParseCPU");
            this.xrSessionParseElapsed = this.AddNameValueRow(this.tblScenarioSession, "Parse elapsed", new XRTableCell(), "xrSessionParseElapsed");
            this.xrSessionRowIDGets = this.AddNameValueRow(this.tblScenarioSession, "Table fetch by rowid", new XRTableCell(), "xrSessionRowIDGets");
            this.xrSessionScanGets = this.AddNameValueRow(this.tblScenarioSession, "Table scan blocks gotten", new XRTableCell(), "xrSessionScanGets");
            this.xrSessionScanRows = this.AddNameValueRow(this.tblScenarioSession, "Table scan rows gotten", new XRTableCell(), "xrSessionScanRows");
            this.xrSessionScanLong = this.AddNameValueRow(this.tblScenarioSession, "Long table scans", new XRTableCell(), "xrSessionScanLong");
            this.xrSessionScanShort = this.AddNameValueRow(this.tblScenarioSession, "Short table scans", new XRTableCell(), "xrSessionScanShort");
            this.xrSessionSortRows = this.AddNameValueRow(this.tblScenarioSession, "Sort rows", new XRTableCell(), "xrSessionSortRows");
            this.xrSessionSorts = this.AddNameValueRow(this.tblScenarioSession, "Sorts (memory)", new XRTableCell(), "xrSessionSorts");
            this.xrSessionTempSeg = this.AddNameValueRow(this.tblScenarioSession, "Temporary segments", new XRTableCell(), "xrSessionTempSeg");
            this.xrOffloadingOperationCount = this.AddNameValueRow(this.tblScenarioSession, "Smart scan (offloading) operations", new XRTableCell(), "xrOffloadingOperationCount");
            this.xrTableRow68 = this.xrOffloadingOperationCount.Row;
            this.xrTableRow68.Name = "xrTableRow68";
            this.xrBloomFilterCount = this.AddNameValueRow(this.tblScenarioSession, "Bloom filters", new XRTableCell(), "xrBloomFilterCount");
            this.xrTableRow71 = this.xrBloomFilterCount.Row;
            this.xrTableRow71.Name = "xrTableRow71";
            //
            // DetailScenarioListDetail: bind variables, the plans and the user's comment
            //
            this.DetailScenarioListDetail.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.ghScenarioListDetailBindVar,
            this.ghScenarioListDetailPlan,
            this.DetailScenarioListDetailBand});
            this.DetailScenarioListDetail.Level = 1;
            this.DetailScenarioListDetail.Name = "DetailScenarioListDetail";
            this.ghScenarioListDetailBindVar.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblScenarioBindVarTitle});
            this.ghScenarioListDetailBindVar.HeightF = 25F;
            this.ghScenarioListDetailBindVar.Name = "ghScenarioListDetailBindVar";
            this.ghScenarioListDetailBindVar.Visible = false;
            this.lblScenarioBindVarTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblScenarioBindVarTitle.LocationF = new System.Drawing.PointF(0F, 0F);
            this.lblScenarioBindVarTitle.Name = "lblScenarioBindVarTitle";
            this.lblScenarioBindVarTitle.SizeF = new System.Drawing.SizeF(640F, 20F);
            this.lblScenarioBindVarTitle.Text = "Bind variables";
            this.ghScenarioListDetailPlan.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.subreportScenarioPlan});
            this.ghScenarioListDetailPlan.HeightF = 40F;
            this.ghScenarioListDetailPlan.Name = "ghScenarioListDetailPlan";
            this.subreportScenarioPlan.LocationF = new System.Drawing.PointF(0F, 0F);
            this.subreportScenarioPlan.Name = "subreportScenarioPlan";
            this.subreportScenarioPlan.SizeF = new System.Drawing.SizeF(640F, 35F);
            this.DetailScenarioListDetailBand.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabelComments,
            this.lblComments});
            this.DetailScenarioListDetailBand.HeightF = 60F;
            this.DetailScenarioListDetailBand.Name = "DetailScenarioListDetailBand";
            this.xrLabelComments.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.xrLabelComments.LocationF = new System.Drawing.PointF(0F, 5F);
            this.xrLabelComments.Name = "xrLabelComments";
            this.xrLabelComments.SizeF = new System.Drawing.SizeF(640F, 20F);
            this.lblComments.CanGrow = true;
            this.lblComments.LocationF = new System.Drawing.PointF(0F, 33F);
            this.lblComments.Name = "lblComments";
            this.lblComments.SizeF = new System.Drawing.SizeF(640F, 20F);
            //
            // DetailPlanExp: the plan explorer's findings
            //
            this.DetailPlanExp.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.DetailPlanExpBand,
            this.DetailPlanExpListBad,
            this.DetailPlanExpListGood});
            this.DetailPlanExp.Level = 5;
            this.DetailPlanExp.Name = "DetailPlanExp";
            this.DetailPlanExpBand.HeightF = 0F;
            this.DetailPlanExpBand.Name = "DetailPlanExpBand";
            this.SetPlanExpList(this.DetailPlanExpListBad, "DetailPlanExpListBad", 0, this.DetailPlanExpListBadBand, "DetailPlanExpListBadBand", this.lblPlanExpBadTitle, "lblPlanExpBadTitle", this.lblPlanExpBadDesc, "lblPlanExpBadDesc");
            this.DetailPlanExpListBadBand.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.DetailPlanExpListBad_BeforePrint);
            this.SetPlanExpList(this.DetailPlanExpListGood, "DetailPlanExpListGood", 1, this.DetailPlanExpListGoodBand, "DetailPlanExpListGoodBand", this.lblPlanExpGoodTitle, "lblPlanExpGoodTitle", this.lblPlanExpGoodDesc, "lblPlanExpGoodDesc");
            this.DetailPlanExpListGoodBand.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.DetailPlanExpListGood_BeforePrint);
            //
            // frmResolutionReport
            //
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.topMarginBand1,
            this.ReportHeader,
            this.Detail,
            this.DetailMain,
            this.detCompareGraph,
            this.detExecutionStatisticsComparison,
            this.detOptiSessionInfo,
            this.detScenarioList,
            this.DetailPlanExp,
            this.PageFooter,
            this.bottomMarginBand1});
            this.Margins = new System.Drawing.Printing.Margins(65, 65, 67, 80);
            this.Version = "11.2";
            this.OnBeforePrint += new Quest.Tuning.Common.DevExpressCtrls.DevExpressXtraReport.delegate_OnBeforeAfterPrintReport(this.frmResolutionReport_OnBeforePrint);
            this.OnAfterPrint += new Quest.Tuning.Common.DevExpressCtrls.DevExpressXtraReport.delegate_OnBeforeAfterPrintReport(this.frmResolutionReport_OnAfterPrint);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion

        #region Designer helpers
        private void SetSectionTitle(XRLabel aLabel, string aName, string aText)
        {
            aLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            aLabel.LocationF = new System.Drawing.PointF(0F, 0F);
            aLabel.Name = aName;
            aLabel.SizeF = new System.Drawing.SizeF(640F, 25F);
            aLabel.Text = aText;
        }

        private void SetSummaryTableTitle(XRLabel aLabel, string aName, string aText, float aTop)
        {
            aLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            aLabel.LocationF = new System.Drawing.PointF(0F, aTop);
            aLabel.Name = aName;
            aLabel.SizeF = new System.Drawing.SizeF(640F, 20F);
            aLabel.Text = aText;
        }

        private void SetScenarioTextPair(XRLabel aTitle, string aTitleName, XRLabel aText, string aTextName, float aTop)
        {
            aTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            aTitle.LocationF = new System.Drawing.PointF(0F, aTop);
            aTitle.Name = aTitleName;
            aTitle.SizeF = new System.Drawing.SizeF(640F, 18F);
            aText.CanGrow = true;
            aText.Multiline = true;
            aText.WordWrap = true;
            aText.Font = new System.Drawing.Font("Courier New", 9F);
            aText.LocationF = new System.Drawing.PointF(0F, aTop + 19F);
            aText.Name = aTextName;
            aText.SizeF = new System.Drawing.SizeF(640F, 20F);
        }

        /// <summary>A bar series of a pane of the summary chart: the hatched label bars (full height, carrying the text) or the value bars.</summary>
        private Series NewPaneBarSeries(string aName, XYDiagramPaneBase aPane, AxisXBase aAxisX, AxisYBase aAxisY, bool aIsLabelSeries)
        {
            Series series = new Series(aName, ViewType.Bar);
            SideBySideBarSeriesView view = new SideBySideBarSeriesView();
            view.Pane = aPane;
            view.AxisX = aAxisX;
            view.AxisY = aAxisY;
            // the label bar is a dashed line beside the value's bar, which takes the room
            view.BarWidth = aIsLabelSeries ? 0.4D : 1D;
            series.View = view;
            series.ShowInLegend = false;
            series.LabelsVisibility = aIsLabelSeries ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            // a label bar's text stands along the bar, from its top down, so that neighbouring labels do not overlap
            SideBySideBarSeriesLabel label = (SideBySideBarSeriesLabel)series.Label;
            label.TextOrientation = TextOrientation.TopToBottom;
            label.Position = BarSeriesLabelPosition.TopInside;
            return series;
        }

        /// <summary>The legend entries of the bar colours (series without points).</summary>
        private void AddLegendSeries(DevExpressReportChart aChart)
        {
            string[] names = { Z_OriginalScenLegend, Z_BestValueLegend, Z_WorstValueLegend, Z_ImprovedLegend, Z_NoImprovementLegend, Z_NoDataLegend };
            Color[] colors = { Z_OriginalColor, Z_BestValueColor, Z_WorstValueColor, Z_ImprovedColor, Z_NoImprovementColor, Z_NoDataColor };
            string[] texts = { rcTuningLab_TempForReport.C_Original_Title, rcTuningLab_TempForReport.C_BestValue, rcTuningLab_TempForReport.C_WorstValue, rcTuningLab_TempForReport.C_Improved, rcTuningLab_TempForReport.cHintNoImprovement, rcTuningLab_TempForReport.ResolutionReport_NoDataLegend };
            for (int i = 0; i < names.Length; i++)
            {
                Series series = new Series(names[i], ViewType.Bar);
                series.View.Color = colors[i];
                series.LegendText = texts[i];
                series.ShowInLegend = true;
                aChart.Series.Add(series);
            }
        }

        /// <summary>A comparison chart of two statistics: the first on the primary Y axis, the second on a secondary one.</summary>
        private void SetComparisonChart(DevExpressReportChart aChart, string aName, float aTop, string aFirstTitle, string aFirstLabelSeries, string aFirstValueSeries, string aSecondTitle, string aSecondLabelSeries, string aSecondValueSeries, bool aWithLegend)
        {
            aChart.LocationF = new System.Drawing.PointF(0F, aTop);
            aChart.Name = aName;
            aChart.SizeF = new System.Drawing.SizeF(640F, 250F);
            XYDiagram diagram = new XYDiagram();
            diagram.AxisY.Title.Text = aFirstTitle;
            diagram.AxisY.Title.Visible = true;
            diagram.AxisY.Range.MinValue = 0D;
            SecondaryAxisY secondY = new SecondaryAxisY(aName + "SecondAxisY");
            secondY.Title.Text = aSecondTitle;
            secondY.Title.Visible = true;
            secondY.Range.MinValue = 0D;
            diagram.SecondaryAxesY.Add(secondY);
            aChart.Diagram = diagram;
            aChart.Series.Add(NewPaneBarSeries(aFirstLabelSeries, diagram.DefaultPane, diagram.AxisX, diagram.AxisY, true));
            aChart.Series.Add(NewPaneBarSeries(aFirstValueSeries, diagram.DefaultPane, diagram.AxisX, diagram.AxisY, false));
            aChart.Series.Add(NewPaneBarSeries(aSecondLabelSeries, diagram.DefaultPane, diagram.AxisX, secondY, true));
            aChart.Series.Add(NewPaneBarSeries(aSecondValueSeries, diagram.DefaultPane, diagram.AxisX, secondY, false));
            if (aWithLegend) AddLegendSeries(aChart);
            ChartTitle title = new ChartTitle();
            title.Text = aFirstTitle + " / " + aSecondTitle;
            aChart.Titles.Add(title);
            aChart.CustomDrawSeriesPoint += new CustomDrawSeriesPointEventHandler(this.chtResolutionSummary_CustomDrawSeriesPoint);
        }

        private void AddTitleRow(XRTable aTable, XRTableCell aCell, string aText)
        {
            XRTableRow row = new XRTableRow();
            aCell.Text = aText;
            aCell.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            aCell.BackColor = Color.Gainsboro;
            aCell.Borders = BorderSide.All;
            aCell.BorderColor = Color.DarkGray;
            row.Cells.Add(aCell);
            row.Height = 20;
            aTable.Rows.Add(row);
        }

        /// <summary>A head cell (the comparison table's first column), alone in its row until the scenarios' columns are added.</summary>
        private void AddHeadRow(XRTable aTable, XRTableCell aCell, string aName, string aText)
        {
            aCell.Name = aName;
            AddTitleRow(aTable, aCell, aText);
            if (aTable.Rows.Count > 1) aCell.BackColor = Color.WhiteSmoke;
        }

        /// <summary>A row of a name and a value cell; returns the value cell.</summary>
        private XRTableCell AddNameValueRow(XRTable aTable, string aText, XRTableCell aValueCell, string aValueName)
        {
            XRTableRow row = new XRTableRow();
            XRTableCell nameCell = new XRTableCell();
            nameCell.Text = aText;
            nameCell.Borders = BorderSide.All;
            nameCell.BorderColor = Color.DarkGray;
            nameCell.WidthF = aTable.WidthF * 0.55F;
            aValueCell.Name = aValueName;
            aValueCell.Borders = BorderSide.All;
            aValueCell.BorderColor = Color.DarkGray;
            aValueCell.TextAlignment = TextAlignment.MiddleRight;
            aValueCell.WidthF = aTable.WidthF * 0.45F;
            row.Cells.Add(nameCell);
            row.Cells.Add(aValueCell);
            row.Height = 20;
            aTable.Rows.Add(row);
            return aValueCell;
        }

        private void SetPlanExpList(DetailReportBand aList, string aListName, int aLevel, DetailBand aBand, string aBandName, XRLabel aTitle, string aTitleName, XRLabel aDesc, string aDescName)
        {
            aList.Bands.Add(aBand);
            aList.Level = aLevel;
            aList.Name = aListName;
            aBand.Controls.AddRange(new XRControl[] { aTitle, aDesc });
            aBand.HeightF = 50F;
            aBand.Name = aBandName;
            aTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            aTitle.LocationF = new System.Drawing.PointF(0F, 0F);
            aTitle.Name = aTitleName;
            aTitle.SizeF = new System.Drawing.SizeF(640F, 20F);
            aDesc.CanGrow = true;
            aDesc.Multiline = true;
            aDesc.LocationF = new System.Drawing.PointF(0F, 22F);
            aDesc.Name = aDescName;
            aDesc.SizeF = new System.Drawing.SizeF(640F, 20F);
        }
        #endregion

        #region Controls
        private DevExpress.XtraReports.UI.TopMarginBand topMarginBand1;
        private DevExpress.XtraReports.UI.BottomMarginBand bottomMarginBand1;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.XRLabel lblResolutionReportTitle;
        private DevExpress.XtraReports.UI.XRLabel lblDateValue;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;

        private DevExpress.XtraReports.UI.DetailReportBand DetailMain;
        private DevExpress.XtraReports.UI.GroupHeaderBand ghResolutionSummary;
        private DevExpress.XtraReports.UI.XRLabel lblResolutionSummaryTitle;
        private DevExpress.XtraReports.UI.DetailBand DetailResolutionSummary;
        private DevExpress.XtraReports.UI.XRPanel pnlImprovementOverall;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressReportChart chtResolutionSummary;
        private DevExpress.XtraReports.UI.XRLabel lblElapsedTime;
        private DevExpress.XtraReports.UI.XRTable tblElapsedTime;
        private DevExpress.XtraReports.UI.XRLabel lblFirstRowTime;
        private DevExpress.XtraReports.UI.XRTable tblFirstRowTime;
        private DevExpress.XtraReports.UI.XRLabel lblCPUUsedByThisSession;
        private DevExpress.XtraReports.UI.XRTable tblCPUUsedByThisSession;
        private DevExpress.XtraReports.UI.XRLabel lblShowBestCriterion;
        private DevExpress.XtraReports.UI.XRTable tblShowBestCriterion;

        private DevExpress.XtraReports.UI.DetailReportBand detCompareGraph;
        private DevExpress.XtraReports.UI.GroupHeaderBand ghCompareGraph;
        private DevExpress.XtraReports.UI.XRLabel lblCompareGraphTitle;
        private DevExpress.XtraReports.UI.DetailBand DetailCompareGraph;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressReportChart chtLogicalReadAndPhyicalRead;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressReportChart chtSortsRowsAndTableScanRowsGotten;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressReportChart chtTableFetchByRowidAndFirstRowTime;

        private DevExpress.XtraReports.UI.DetailReportBand detExecutionStatisticsComparison;
        private DevExpress.XtraReports.UI.GroupHeaderBand ghExecutionStatisticsComparison;
        private DevExpress.XtraReports.UI.XRLabel lblGroupInfo;
        private DevExpress.XtraReports.UI.DetailBand DetailExecutionStatisticsComparison;
        private DevExpress.XtraReports.UI.XRTable tblExecutionStatisticsComparison;
        private DevExpress.XtraReports.UI.XRTableCell tableCellComparisonTitle;
        private DevExpress.XtraReports.UI.XRTableCell tableCellScenarioName;
        private DevExpress.XtraReports.UI.XRTableCell tableCellNoOfExecution;
        private DevExpress.XtraReports.UI.XRTableCell tableCellStatus;
        private DevExpress.XtraReports.UI.XRTableCell tableCellElapsedTime;
        private DevExpress.XtraReports.UI.XRTableCell tableCellFirstRowTime;
        private DevExpress.XtraReports.UI.XRTableCell tableCellCPU;
        private DevExpress.XtraReports.UI.XRTableCell tableCellLogicalReads;
        private DevExpress.XtraReports.UI.XRTableCell tableCellPhysicalReads;

        private DevExpress.XtraReports.UI.DetailReportBand detOptiSessionInfo;
        private DevExpress.XtraReports.UI.GroupHeaderBand ghInfo;
        private DevExpress.XtraReports.UI.XRLabel labelSessionInfoTitle;
        private DevExpress.XtraReports.UI.DetailBand DetailOptiSessionInfo;
        private DevExpress.XtraReports.UI.XRTable tblSessionInfo;
        private DevExpress.XtraReports.UI.XRTableCell xrSessionNameValue;
        private DevExpress.XtraReports.UI.XRTableCell xrSessionModeValue;
        private DevExpress.XtraReports.UI.XRTableCell xrSessionConnectionValue;
        private DevExpress.XtraReports.UI.XRTableCell xrSessionSchemaValue;
        private DevExpress.XtraReports.UI.XRTableCell xrSessionGoalValue;
        private DevExpress.XtraReports.UI.XRTableCell xrSessionScenarioCountValue;

        private DevExpress.XtraReports.UI.DetailReportBand detScenarioList;
        private DevExpress.XtraReports.UI.GroupHeaderBand ghScenarioInfo;
        private DevExpress.XtraReports.UI.XRLabel lblScenarioInfoTitle;
        private DevExpress.XtraReports.UI.DetailBand DetailScenarioList;
        private DevExpress.XtraReports.UI.XRLabel lblScenarioName;
        private DevExpress.XtraReports.UI.XRLabel xrLabelScenListFirst;
        private DevExpress.XtraReports.UI.XRLabel lblScenarioFirst;
        private DevExpress.XtraReports.UI.XRLabel xrLabelScenListSecond;
        private DevExpress.XtraReports.UI.XRLabel lblScenarioSecond;
        private DevExpress.XtraReports.UI.XRLabel xrLabelScenListThird;
        private DevExpress.XtraReports.UI.XRLabel lblScenarioThird;
        private DevExpress.XtraReports.UI.DetailReportBand DetailScenarioListExeStatistics;
        private DevExpress.XtraReports.UI.DetailBand DetailScenarioListExeStatisticsBand;
        private DevExpress.XtraReports.UI.XRTable tblScenarioRuntime;
        private DevExpress.XtraReports.UI.XRTable tblScenarioTrace;
        private DevExpress.XtraReports.UI.XRTable tblScenarioSession;
        private DevExpress.XtraReports.UI.XRTableCell xrNumberOfExecution;
        private DevExpress.XtraReports.UI.XRTableCell xrStatus;
        private DevExpress.XtraReports.UI.XRTableCell xrRuntimeElapsedTime;
        private DevExpress.XtraReports.UI.XRTableCell xrRuntimeFirstRowElapsed;
        private DevExpress.XtraReports.UI.XRTableCell xrRuntimeRecordCount;
        private DevExpress.XtraReports.UI.XRTableCell xrSortOrderTitle;
        private DevExpress.XtraReports.UI.XRTableCell xrTraceTraceCPU;
        private DevExpress.XtraReports.UI.XRTableCell xrTraceTraceLogicalReads;
        private DevExpress.XtraReports.UI.XRTableCell xrTraceTracePhysicalReads;
        private DevExpress.XtraReports.UI.XRTableCell xrTraceTraceOther;
        private DevExpress.XtraReports.UI.XRTableCell xrTraceBuffer;
        private DevExpress.XtraReports.UI.XRTableCell xrTraceCursorMisses;
        private DevExpress.XtraReports.UI.XRTableCell xrTraceIO;
        private DevExpress.XtraReports.UI.XRTableCell xrTraceLock;
        private DevExpress.XtraReports.UI.XRTableCell xrTraceNetwork;
        private DevExpress.XtraReports.UI.XRTableCell xrTraceWaitsTotal;
        private DevExpress.XtraReports.UI.XRTableCell xrTraceWaitOther;
        private DevExpress.XtraReports.UI.XRTableCell xrTraceParseExecuteFetchTotal;
        private DevExpress.XtraReports.UI.XRTableCell xrTraceTotalRowsProcessed;
        private DevExpress.XtraReports.UI.XRTableCell xrTraceOptimizer;
        private DevExpress.XtraReports.UI.XRTableCell xrSessionTotalCPU;
        private DevExpress.XtraReports.UI.XRTableCell xrSessionLogicalReads;
        private DevExpress.XtraReports.UI.XRTableCell xrSessionPhysicalReads;
        private DevExpress.XtraReports.UI.XRTableCell xrSessionConsistentGets;
        private DevExpress.XtraReports.UI.XRTableCell xrSessionConsistentChanges;
        private DevExpress.XtraReports.UI.XRTableCell xrSessionChainedGets;
        private DevExpress.XtraReports.UI.XRTableCell xrSessionParseCPU;
        private DevExpress.XtraReports.UI.XRTableCell xrSessionParseElapsed;
        private DevExpress.XtraReports.UI.XRTableCell xrSessionRowIDGets;
        private DevExpress.XtraReports.UI.XRTableCell xrSessionScanGets;
        private DevExpress.XtraReports.UI.XRTableCell xrSessionScanRows;
        private DevExpress.XtraReports.UI.XRTableCell xrSessionScanLong;
        private DevExpress.XtraReports.UI.XRTableCell xrSessionScanShort;
        private DevExpress.XtraReports.UI.XRTableCell xrSessionSortRows;
        private DevExpress.XtraReports.UI.XRTableCell xrSessionSorts;
        private DevExpress.XtraReports.UI.XRTableCell xrSessionTempSeg;
        private DevExpress.XtraReports.UI.XRTableCell xrOffloadingOperationCount;
        private DevExpress.XtraReports.UI.XRTableCell xrBloomFilterCount;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow68;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow71;
        private DevExpress.XtraReports.UI.DetailReportBand DetailScenarioListDetail;
        private DevExpress.XtraReports.UI.GroupHeaderBand ghScenarioListDetailBindVar;
        private DevExpress.XtraReports.UI.XRLabel lblScenarioBindVarTitle;
        private DevExpress.XtraReports.UI.GroupHeaderBand ghScenarioListDetailPlan;
        private DevExpress.XtraReports.UI.XRSubreport subreportScenarioPlan;
        private DevExpress.XtraReports.UI.DetailBand DetailScenarioListDetailBand;
        private DevExpress.XtraReports.UI.XRLabel xrLabelComments;
        private DevExpress.XtraReports.UI.XRRichText lblComments;

        private DevExpress.XtraReports.UI.DetailReportBand DetailPlanExp;
        private DevExpress.XtraReports.UI.DetailBand DetailPlanExpBand;
        private DevExpress.XtraReports.UI.DetailReportBand DetailPlanExpListBad;
        private DevExpress.XtraReports.UI.DetailBand DetailPlanExpListBadBand;
        private DevExpress.XtraReports.UI.XRLabel lblPlanExpBadTitle;
        private DevExpress.XtraReports.UI.XRLabel lblPlanExpBadDesc;
        private DevExpress.XtraReports.UI.DetailReportBand DetailPlanExpListGood;
        private DevExpress.XtraReports.UI.DetailBand DetailPlanExpListGoodBand;
        private DevExpress.XtraReports.UI.XRLabel lblPlanExpGoodTitle;
        private DevExpress.XtraReports.UI.XRLabel lblPlanExpGoodDesc;
        #endregion
    }
}
