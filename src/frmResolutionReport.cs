/*
 * Builds a printable report that compares the tuning scenarios of one session against its
 * benchmark scenario. The constructor sets up the plan subreport, applies the custom font to the
 * scenario labels, and shows or hides each band from the TParaQueue report preferences. It then
 * binds the scenario lists to the bands. The summary table gets one row per selected scenario,
 * holding a name, the goal value, a progress bar and time-saved and improvement cells. The
 * benchmark fills the table's existing row and first cells, and every other scenario appends new
 * ones. The benchmark, best and worst scenarios are read live from FCurrentSession on each access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using DevExpress.XtraCharts;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.DevExpressCtrls.DevExpressUtil;
using Quest.Tuning.Common.DevExpressCtrls.DevExpressXtraReport;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.SQLab;
using SDIC = System.Drawing.Imaging;
using SDI = System.Drawing;
using Devart.Data.Oracle;
using Quest.Tuning.Preference;
using DevExpress.XtraCharts.Native;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using ActiproSoftware.Collections;
using DevExpress.XtraRichEdit.API.Native;
using System.Diagnostics.Eventing.Reader;
using Quest.Tuning.Oracle.SQLWorkload;
using System.Drawing.Text;

#pragma warning disable 162,168,169,649,659

namespace Quest.Tuning.Oracle.Queue
{
    public partial class frmResolutionReport : OraReport
    {
        #region Private Property   
        /// <summary>
        /// True when the session has a benchmark scenario; the value is re-read through
        /// FBenchmarkScenario on every access, so it follows later changes to the session.
        /// </summary>
        private bool FHasBenchmarkScenario
        {
            get
            {
                return FBenchmarkScenario != null;
            }
        }
        /// <summary>
        /// Dereferences FCurrentSession directly, so it must not be read before the constructor has
        /// assigned that field.
        /// </summary>
        private Scenario FBenchmarkScenario
        {
            get
            {
                return FCurrentSession.BenchmarkScenario;
            }
        }

        private bool FHasBestScenario
        {
            get
            {
                return FBestScenario != null;
            }
        }
        private Scenario FBestScenario
        {
            get
            {
                return FCurrentSession.BestScenario;
            }
        }

        private bool FHasWorstScenario
        {
            get
            {
                return FWorstScenario != null;
            }
        }

        private Scenario FWorstScenario
        {
            get
            {
                return FCurrentSession.WorstScenario;
            }
        }
        #endregion

        #region Private FIELD
        /// <summary>
        /// Filled in InitData from the designer text of lblDateValue, so it holds whatever date
        /// format that label was given.
        /// </summary>
        string Format_Date = String.Empty;
        string FOptimizationGoalDisplayText = String.Empty;
        Font Z_ScenarioNameFont = TCommon.DefaultFontBold;
        Font Z_OtherStatisticFont = TCommon.DefaultFont;
        private int veriticalSpaceBetweenHeaderAndComponent = 8;
        string C_NoImprovement = ConstResolutionreport.C_NoImprovement;
        /// <summary>
        /// Field initializers run before the constructor body, so the plan image mode is taken from
        /// the preferences once, when the report object is created.
        /// </summary>
        TPlanImageMode ImgMode = TParaQueue.Instance.ResolutionReportImageModeSelectedValue.Value;
        #endregion

        #region ClientInterface
        /// <summary>
        /// When any argument is null, the body is skipped entirely, including InitializeComponent,
        /// so the report is left without its designed bands or data.
        /// </summary>
        public frmResolutionReport(TuningSession aTune, List<int> aFullScenarioListID, List<int> aSelectedScenarioListIDForScenarioList)
        {

            // The order below matters: controls must exist before they are configured, and
            // FCurrentSession must be set before SetComponentFont and VisibleControl, which read
            // its Mode and scenarios.
            if (aTune != null && aFullScenarioListID != null && aSelectedScenarioListIDForScenarioList != null)
            {
                InitializeComponent();
                FCurrentSession = aTune;
                InitControl();
                SetComponentFont();
                VisibleControl();
                InitData(aTune, aFullScenarioListID, aSelectedScenarioListIDForScenarioList);
                Name = TuningLab.rcTuningLab.OptimizeSQLResolutionReport;
                // Margins are in hundredths of an inch, given as left, right, top and bottom.
                Margins = new System.Drawing.Printing.Margins(65, 65, 67, 80);
            }


        }

        #endregion

        #region private function
        /// <summary>
        /// The component names are collected before CustomFontUtil.Subscribe is called. The list is
        /// cleared first so that a second call does not add the names twice.
        /// </summary>
        private void SetComponentFont()
        {
            ReportUIComponent_NoCustomFontNeeded.Clear();
            ReportUIComponent_NoCustomFontNeeded.Add("lblSQLOptimizer");
            ReportUIComponent_NoCustomFontNeeded.Add("lblForOracle");
            ReportUIComponent_NoCustomFontNeeded.Add("picSQLOptimizer");

            ReportUIComponent_NoCustomFontNeeded.Add("xrPageInfo1");
            ReportUIComponent_NoCustomFontNeeded.Add(lblScenarioFirst.Name);
            ReportUIComponent_NoCustomFontNeeded.Add(lblScenarioSecond.Name);
            ReportUIComponent_NoCustomFontNeeded.Add(lblScenarioThird.Name);

            ReportUIComponent_NoCustomFontNeeded.Add("subreportScenarioPlan");
            ReportUIComponent_NoCustomFontNeeded.Add("chtResolutionSummary");
            ReportUIComponent_NoCustomFontNeeded.Add("chtLogicalReadAndPhyicalRead");
            ReportUIComponent_NoCustomFontNeeded.Add("chtSortsRowsAndTableScanRowsGotten");
            ReportUIComponent_NoCustomFontNeeded.Add("chtTableFetchByRowidAndFirstRowTime");


            CustomFontUtil.Subscribe(CustomFontUserType.ProductGenericFont_NotInUseUntilPRC20120518, this);

            Font CustomFont = null;

            // SQLRewrite, PlanControl and PlanExplanation all resolve to the OptimizeSQL font. Any
            // other mode leaves CustomFont null, so the scenario labels keep their designer font.
            switch (FCurrentSession.Mode)
            {
                case LabMode.SQLRewrite:
                case LabMode.PlanControl:
                    {
                        CustomFont = CustomFontUtil.GetFont(CustomFontUserType.OptimizeSQL);
                    }
                    break;
                case LabMode.PlanExplanation:
                    {
                        CustomFont = CustomFontUtil.GetFont(CustomFontUserType.OptimizeSQL);
                    }
                    break;
            }

            if (CustomFont != null)
            {
                Font fontPortion = CustomFont;
                // The first label's current font is passed as the reference for scaling. The
                // adjusted font comes back through the ref argument and is then shared by all
                // three scenario labels.
                CustomFontUtil.AdjustFontSizeByScale(CustomFontUserType.OptimizeSQL, lblScenarioFirst.Font, ref fontPortion);
                lblScenarioFirst.Font = fontPortion;
                lblScenarioSecond.Font = fontPortion;
                lblScenarioThird.Font = fontPortion;
            }

        }

        private void InitControl()
        {
            // Each report gets its own new plan subreport instance as the source.
            subreportScenarioPlan.ReportSource = new rpActualAndVirtualPlan();
        }

        private void VisibleControl()
        {
            if (FCurrentSession != null)
            {
                // The chained assignment shows or hides both the main detail band and the summary
                // group header with the same preference.
                DetailMain.Visible = ghResolutionSummary.Visible = TParaQueue.Instance.ResolutionReportSummary.Value;
                // The overall improvement panel needs a benchmark that actually has an execution
                // result; otherwise there is nothing to compare against.
                pnlImprovementOverall.Visible = FBenchmarkScenario != null && FBenchmarkScenario.HasExeResult;
                detCompareGraph.Visible = TParaQueue.Instance.ResolutionReportComparisonGraph.Value;
                detExecutionStatisticsComparison.Visible = TParaQueue.Instance.ResolutionReportExStatisticsComparison.Value;
                detOptiSessionInfo.Visible = TParaQueue.Instance.ResolutionReportSessionInfo.Value;
                detScenarioList.Visible = TParaQueue.Instance.ResolutionReportScenarioList.Value;
                // Execution statistics only appear inside the scenario list, so both preferences
                // must be on.
                DetailScenarioListExeStatistics.Visible = TParaQueue.Instance.ResolutionReportScenarioList.Value && TParaQueue.Instance.ResolutionReportExecutionStatistic.Value;
                // The scenario detail band is shown when the list is on and at least one of plan
                // or SQL text is requested.
                DetailScenarioListDetail.Visible = TParaQueue.Instance.ResolutionReportScenarioList.Value && (TParaQueue.Instance.ResolutionReportExecutionPlan.Value || TParaQueue.Instance.ResolutionReportSQLText.Value);


                //=============== for plan explanation ========================
                DetailPlanExp.Visible = FCurrentSession.Mode == LabMode.PlanExplanation;
                // These two bands depend only on whether their lists are non-empty, not on the
                // session mode set on the line above.
                DetailPlanExpListBad.Visible = Fake_PlanExpData.PlanExpListBad.Count > 0;
                DetailPlanExpListGood.Visible = Fake_PlanExpData.PlanExpListGood.Count > 0;

            }
        }

        /// <summary>
        /// Only the first enabled section, checked in the order summary, comparison graph,
        /// statistics comparison, session info and scenario list, loses its page break. For
        /// example, with the summary off and the graph on, only ghCompareGraph is changed. Later
        /// sections keep their breaks, and if none is enabled nothing changes.
        /// </summary>
        private void CancelPageBreakPropertyForFirstDetailReportBand()
        {
            if (TParaQueue.Instance.ResolutionReportSummary.Value)
            {
                DetailMain.PageBreak = DevExpress.XtraReports.UI.PageBreak.None;
            }
            else if (TParaQueue.Instance.ResolutionReportComparisonGraph.Value)
            {
                this.ghCompareGraph.PageBreak = DevExpress.XtraReports.UI.PageBreak.None;
            }
            else if (TParaQueue.Instance.ResolutionReportExStatisticsComparison.Value)
            {
                this.ghExecutionStatisticsComparison.PageBreak = DevExpress.XtraReports.UI.PageBreak.None;
            }
            else if (TParaQueue.Instance.ResolutionReportSessionInfo.Value)
            {
                this.ghInfo.PageBreak = DevExpress.XtraReports.UI.PageBreak.None;
            }
            else if (TParaQueue.Instance.ResolutionReportScenarioList.Value)
            {
                this.ghScenarioInfo.PageBreak = DevExpress.XtraReports.UI.PageBreak.None;
            }
        }


        /// <summary>
        /// 初始化Tune 数据
        /// </summary>
        /// <param name="aTune"></param>
        void InitData(TuningSession aTune, List<int> aFullScenarioListID, List<int> aSelectedScenarioListIDForScenarioList)
        {
            // Both counters are reset before any data is bound, so a report without a scenario
            // list reports zero.
            this.DetailScenarioList_TotalScenarioCount = 0;
            this.DetailScenarioList_IterationCount = 0;
            if (aTune != null)
            {
                // A usage event is sent only for PlanControl and SQLRewrite; other modes send
                // nothing.
                if (aTune.Mode == LabMode.PlanControl)
                {
                    UsageStatistics_PlanControl_Report();
                }
                else if (aTune.Mode == LabMode.SQLRewrite)
                {
                    UsageStatistics_SQLRewrite_Report();
                }

                // When selected-scenario info is not needed, SelectedScenarioList is left
                // untouched rather than cleared.
                if (this.IsSelectedScenarioInfoNeeded())
                {
                    if (TCommon.HasElement(aSelectedScenarioListIDForScenarioList))
                    {
                        this.SelectedScenarioList = BuildScenarioListWithScenarioDetails(aSelectedScenarioListIDForScenarioList);
                    }
                    else
                    {
                        this.SelectedScenarioList = null;
                    }
                }

                FOptimizationGoalDisplayText = OptimizationGoalToString(aTune.OptimizationGoal);
                Format_Date = lblDateValue.Text;


                if (TParaQueue.Instance.ResolutionReportScenarioList.Value)
                {
                    // AllAlternatives rebuilds a list from every scenario ID. Any other mode
                    // reuses SelectedScenarioList, which may be null if it was not built above.
                    if (TParaQueue.Instance.ResolutionReportScenarioListMode.Value == TParaQueue.TPlanScenarioListMode.AllAlternatives)
                    {
                        this.detScenarioList.DataSource = this.BuildScenarioListWithScenarioDetails(aFullScenarioListID);
                    }
                    else
                    {
                        this.detScenarioList.DataSource = this.SelectedScenarioList;
                    }

                    if (detScenarioList.DataSource != null)
                    {
                        // The cast requires the bound source to be a
                        // BindingListWithOnRemove<Scenario>. Its count becomes the total shown for
                        // the scenario list.
                        this.DetailScenarioList_TotalScenarioCount = ((BindingListWithOnRemove<Scenario>)(detScenarioList.DataSource)).Count;
                    }
                }
                else
                {
                    // With the scenario list preference off, the band gets no data source.
                    detScenarioList.DataSource = null;
                }

                if (FCurrentSession.Mode == LabMode.PlanControl || FCurrentSession.Mode == LabMode.SQLRewrite)
                {
                    //不需要特意初始化
                }
                else if (FCurrentSession.Mode == LabMode.PlanExplanation)
                {
                    // Plan explanation mode replaces three titles and binds the bad and good plan
                    // lists to their bands.
                    lblResolutionReportTitle.Text = TuningLab.rcTuningLab_TempForReport.ResolutionReport_PlanExp_Title;
                    lblGroupInfo.Text = TuningLab.rcTuningLab_TempForReport.ResolutionReport_PlanExp_ExecutionsComparison;
                    labelSessionInfoTitle.Text = TuningLab.rcTuningLab_TempForReport.ResolutionReport_PlanExp_SessionInformation;
                    DetailPlanExpListBad.DataSource = Fake_PlanExpData.PlanExpListBad;
                    DetailPlanExpListGood.DataSource = Fake_PlanExpData.PlanExpListGood;
                }
            }
        }

        /// <summary>
        /// Chart points are added before the summary tables are positioned; both steps are driven
        /// by the session's optimization goal.
        /// </summary>
        void InitImprovementChart()
        {
            AddSeriesPointToResolutionSummaryChart(FCurrentSession.OptimizationGoal);
            SetResolutionSummaryTablesLocation(FCurrentSession.OptimizationGoal);
        }

        /// <summary>
        /// Returns the benchmark value minus the compared value for the chosen goal, so a positive
        /// result means the compared scenario used less. For example, LogicalRead 1000 against 400
        /// gives 600. The two elapsed-time goals are formatted as time. Unlisted goals and null
        /// scenarios give an empty string.
        /// </summary>
        private string CalculateTimeImprovement(TOptimizationGoal agoal, Scenario orgSce, Scenario compareSce)
        {
            string ret = String.Empty;
            if (orgSce != null && compareSce != null)
            {
                switch (agoal)
                {
                    case TOptimizationGoal.LogicalRead:
                        ret = (orgSce.LogicalRead - compareSce.LogicalRead).ToDisplay();
                        break;
                    case TOptimizationGoal.PhysicalRead:
                        ret = (orgSce.PhysicalRead - compareSce.PhysicalRead).ToDisplay();
                        break;
                    case TOptimizationGoal.TotalCPU:
                        ret = (orgSce.TotalCPU - compareSce.TotalCPU).ToDisplay();
                        break;
                    case TOptimizationGoal.TotalElapsedTime:
                        ret = (orgSce.TotalElapsedTime - compareSce.TotalElapsedTime).ToDisplayHMSMS();
                        break;
                    case TOptimizationGoal.FirstRowElapsed:
                        ret = (orgSce.FirstRowElapsed - compareSce.FirstRowElapsed).ToDisplayHMSMS();
                        break;
                    case TOptimizationGoal.Buffer:
                        ret = (orgSce.Buffer - compareSce.Buffer).ToDisplay();
                        break;
                    case TOptimizationGoal.ChainedGets:
                        ret = (orgSce.ChainedGets - compareSce.ChainedGets).ToDisplay();
                        break;
                    case TOptimizationGoal.CursorMisses:
                        ret = (orgSce.CurMisses - compareSce.CurMisses).ToDisplay();
                        break;
                    case TOptimizationGoal.IO:
                        ret = (orgSce.IO - compareSce.IO).ToDisplay();
                        break;
                    case TOptimizationGoal.WaitsTotal:
                        ret = (orgSce.WaitsTotal - compareSce.WaitsTotal).ToDisplay();
                        break;
                    case TOptimizationGoal.Lock:
                        ret = (orgSce.Lock - compareSce.Lock).ToDisplay();
                        break;
                    case TOptimizationGoal.Network:
                        ret = (orgSce.Network - compareSce.Network).ToDisplay();
                        break;
                    case TOptimizationGoal.ParseElapsed:
                        ret = (orgSce.ParseElap - compareSce.ParseElap).ToDisplay();
                        break;
                    case TOptimizationGoal.ParseCPU:
                        ret = (orgSce.ParseCPU - compareSce.ParseCPU).ToDisplay();
                        break;
                    case TOptimizationGoal.ParseExecuteFetchTotal:
                        ret = (orgSce.ParseExeFetchTotal - compareSce.ParseExeFetchTotal).ToDisplay();
                        break;
                    case TOptimizationGoal.RowidGets:
                        ret = (orgSce.RowidGet - compareSce.RowidGet).ToDisplay();
                        break;
                    case TOptimizationGoal.ScanGets:
                        ret = (orgSce.ScanGet - compareSce.ScanGet).ToDisplay();
                        break; 
                    case TOptimizationGoal.ScanLong:
                        ret = (orgSce.ScanLong - compareSce.ScanLong).ToDisplay();
                        break;
                    case TOptimizationGoal.ScanRows:
                        ret = (orgSce.ScanRow - compareSce.ScanRow).ToDisplay();
                        break;
                    case TOptimizationGoal.ScanShort:
                        ret = (orgSce.ScanShort - compareSce.ScanShort).ToDisplay();
                        break;
                    case TOptimizationGoal.SortRows:
                        ret = (orgSce.SortRow - compareSce.SortRow).ToDisplay();
                        break;
                    case TOptimizationGoal.SortsInMem:
                        ret = (orgSce.SortsInMem - compareSce.SortsInMem).ToDisplay();
                        break;
                    case TOptimizationGoal.TempSeg:
                        ret = (orgSce.TempSeg - compareSce.TempSeg).ToDisplay();
                        break;
                    case TOptimizationGoal.TotalRowsProcessed:
                        ret = (orgSce.TotalRowProcessed - compareSce.TotalRowProcessed).ToDisplay();
                        break;
                    case TOptimizationGoal.TraceCPU:
                        ret = (orgSce.TraceCPU - compareSce.TraceCPU).ToDisplay();
                        break;
                    case TOptimizationGoal.TraceLogicalReads:
                        ret = (orgSce.TraceLogicalRead - compareSce.TraceLogicalRead).ToDisplay();
                        break;
                    case TOptimizationGoal.TraceOther:
                        ret = (orgSce.TraceOther - compareSce.TraceOther).ToDisplay();
                        break;
                    case TOptimizationGoal.TracePhysicalReads:
                        ret = (orgSce.TracePhysicalRead - compareSce.TracePhysicalRead).ToDisplay();
                        break;
                    case TOptimizationGoal.WaitOther:
                        ret = (orgSce.WaitOther - compareSce.WaitOther).ToDisplay();
                        break;
                }

            }

            return ret;
        }

        /// <summary>
        /// Anything not above zero becomes 0, including negatives and NaN; for example, -1 gives 0
        /// and 2.5 stays 2.5.
        /// </summary>
        private double ConvertToValidData(double aValue)
        {
            double ret = 0;
            if (aValue > 0)
            {
                ret = aValue;
            }
            return ret;
        }

        private double ConvertToDouble(int obj)
        {
            return Convert.ToDouble(obj);
        }
        /// <summary>
        /// Turns a fraction into a percentage clamped to 0..100. For example, 0.375 gives 37.5, 1.2
        /// gives 120 and is capped at 100, and -0.1 gives 0.
        /// </summary>
        private float ConvertToPecent(decimal aValue)
        {
            float ret = decimal.ToSingle(aValue) * 100;
            ret = ret > 100 ? 100 : ret;
            ret = ret < 0 ? 0 : ret;
            return ret;
        }

        /// <summary>
        /// Negative values, such as -1, produce an empty string instead of a number; zero and above
        /// are printed.
        /// </summary>
        private string DataToString(int aValue)
        {
            string ret = String.Empty;
            if (aValue >= 0)
            {
                ret = aValue.ToString();
            }
            return ret;
        }
        /// <summary>
        /// Same rule as the int overload; non-negative values are formatted with ToDisplay.
        /// </summary>
        private string DataToString(double aValue)
        {
            string ret = String.Empty;
            if (aValue >= 0)
            {
                ret = aValue.ToDisplay();
            }
            return ret;
        }
        /// <summary>
        /// A TimeSpan with negative ticks gives an empty string; otherwise it is formatted as a
        /// time string.
        /// </summary>
        private string DataToString(TimeSpan aValue)
        {
            string ret = String.Empty;
            if (aValue.Ticks >= 0)
            {
                ret = TOracleCommon.ConvertToFormateDateTimeStr(aValue);
            }
            return ret;
        }

        private void UsageStatistics_PlanControl_Report()
        {
            //Send the tuning data usage statistics
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "PlanControl Report");
        }

        private void UsageStatistics_SQLRewrite_Report()
        {
            //Send the tuning data usage statistics
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "SQLRewrite Report");
        }

        /// <summary>
        /// 用实际的Optimization Goal的绝对值替换比较的点
        /// </summary>
        /// <param name="aSeries"></param>
        /// <param name="aPointIndex"></param>
        /// <param name="aSeriesPointValue"></param>
        /// <param name="aScenario"></param>
        private void ReplacePoint(Series aSeries, int aPointIndex, double aSeriesPointValue, Scenario aScenario)
        {
            // The new point keeps the old point's argument and gets the new value. Removing and
            // then inserting at the same index keeps the series order unchanged.
            if (aSeries != null && aPointIndex < aSeries.Points.Count)
            {
                SeriesPoint pResolutionSummaryChartPoint = new SeriesPoint(aSeries.Points[aPointIndex].Argument, new double[] { aSeriesPointValue });
                if (aScenario != null)
                {
                    // With a null scenario, the replacement point carries no Tag, so the old
                    // point's tag is not carried over.
                    pResolutionSummaryChartPoint.Tag = aScenario;
                }
                aSeries.Points.RemoveAt(aPointIndex);
                aSeries.Points.Insert(aPointIndex, pResolutionSummaryChartPoint);
            }
        }

        /// <summary>
        /// The cell order in a row comes from the call order in SetResolutionSummaryTables. That
        /// order is name, goal value, progress bar, then time saved and improvement.
        /// </summary>
        private void AddScenarioNameCell(XRTableRow aTableRow, Font aFont, Scenario aScenario)
        {
            if (aTableRow != null)
            {
                XRTableCell newCell;
                // The benchmark row already has its cells, so its name goes into the first
                // existing cell; every other scenario appends a new cell.
                if (IsBenchmarkScenario(aScenario))
                {
                    newCell = aTableRow.Cells[0];
                }
                else
                {
                    newCell = new XRTableCell();
                    aTableRow.Cells.Add(newCell);
                }
                SetTableCellProperty(newCell, aFont, ResolutionSummaryTableCellType.ScenarioNameCell);
                if (IsBestScenario(aScenario))
                {
                    // The best scenario's name is wrapped in the best-alternative title format;
                    // all others show the bare name.
                    newCell.Text = String.Format(TuningLab.rcTuningLab_TempForReport.ResolutionReport_BestAlternTitle, aScenario.ScenarioName);
                }
                else
                {
                    newCell.Text = aScenario.ScenarioName;
                }

            }
        }

        private void AddOptimizationGoalValueCell(XRTableRow aTableRow, Font aFont, Scenario aScenario, TOptimizationGoal aOptimizationGoal)
        {
            if (aTableRow != null && aScenario != null)
            {
                XRTableCell newCell;
                if (IsBenchmarkScenario(aScenario))
                {
                    // For the benchmark, the goal value goes into the second existing cell of its
                    // row.
                    newCell = aTableRow.Cells[1];
                }
                else
                {
                    newCell = new XRTableCell();
                    aTableRow.Cells.Add(newCell);
                }
                SetTableCellProperty(newCell, aFont, ResolutionSummaryTableCellType.OptimizationGoalValuCell);
                object oValue;
                BindingListWithOnRemove<Scenario> scenarioList = new BindingListWithOnRemove<Scenario>();
                scenarioList.Add(aScenario);
                TuningSession tune = new TuningSession();
                tune.AddScenario(scenarioList);
                aScenario.GetValueByGoal(aOptimizationGoal, out oValue);
                // A null or default goal value leaves the cell text blank rather than printing a
                // zero.
                if (oValue != null && !IsDefaultValue(oValue))
                {
                    // A TimeSpan value is printed as a time. Every other value is printed as a
                    // number.
                    if (oValue is TimeSpan)
                    {
                        newCell.Text = TOracleCommon.ConvertToFormateDateTimeStr((TimeSpan)oValue);
                    }
                    else
                    {
                        newCell.Text = TOracleCommon.ChangeNumericFormat(oValue, false);
                    }
                }
            }
        }

        private void AddProgressBarCell(XRTableRow aTableRow, Font aFont, Scenario aScenario, TOptimizationGoal aOptimizationGoal)
        {
            // Without a benchmark there is nothing to measure against, so no progress cell is
            // added for any scenario.
            if (aTableRow != null && aScenario != null && FHasBenchmarkScenario)
            {
                XRTableCell newCell;
                Scenario orgScenario = FBenchmarkScenario;
                // The benchmark is found by Equals here rather than IsBenchmarkScenario, and its
                // bar goes into the third existing cell.
                if (aScenario.Equals(orgScenario))
                {
                    newCell = aTableRow.Cells[2];
                }
                else
                {
                    newCell = new XRTableCell();
                    aTableRow.Cells.Add(newCell);
                }
                SetTableCellProperty(newCell, aFont, ResolutionSummaryTableCellType.ProgressBarCell);
                DevExpressReportProgressBar pProgressBar = AddProgressBar(newCell);
                BindingListWithOnRemove<Scenario> tList = new BindingListWithOnRemove<Scenario>();
                tList.Add(orgScenario);
                tList.Add(aScenario);
                TuningSession tune = new TuningSession();
                tune.AddScenario(tList);
                object oValue, eValue;
                aScenario.GetValueByGoal(aOptimizationGoal, out eValue);
                orgScenario.GetValueByGoal(aOptimizationGoal, out oValue);
                if (eValue != null && oValue != null)
                {
                    // The value is relative to the benchmark. A result of -1 is shown as an empty
                    // bar (position 0), and any other value is used as the bar position.
                    double dValue = GetRelativeValue(oValue, eValue, aScenario);
                    pProgressBar.Position = dValue == -1 ? 0 : (float)dValue;
                    // The bar colour depends on both values and on whether this scenario holds the
                    // best or the worst value for the goal.
                    pProgressBar.ForeColor = GetSeriesPointColor(aScenario, oValue, eValue, IsBestGoalValueScenario(aOptimizationGoal, aScenario, TExtremeType.Best), IsBestGoalValueScenario(aOptimizationGoal, aScenario, TExtremeType.Worst));
                }
            }
        }

        private void AddTimeSavedAndTimeImprovementCells(XRTableRow aTableRow, Font aFont, Scenario aScenario, TOptimizationGoal aOptimizationGoal)
        {
            // The benchmark row gets no time-saved or improvement cells from this method; only the
            // other scenarios are compared.
            if (aTableRow != null && aScenario != null && !IsBenchmarkScenario(aScenario))
            {
                XRTableCell newCellForSaveTime = new XRTableCell();
                aTableRow.Cells.Add(newCellForSaveTime);
                SetTableCellProperty(newCellForSaveTime, aFont, ResolutionSummaryTableCellType.TimeSaveCell);

                XRTableCell newCellForImprovement = new XRTableCell();
                aTableRow.Cells.Add(newCellForImprovement);
                SetTableCellProperty(newCellForImprovement, aFont, ResolutionSummaryTableCellType.TimeImprovement);

                object orgValue, compareValue;
                // The method's return value is cast to double and used for the comparison; the out
                // values are not read afterwards.
                double dOrgValue = (double)(aScenario.GetValueByGoal(aOptimizationGoal, out orgValue));
                double dCompareValue = (double)(FBenchmarkScenario.GetValueByGoal(aOptimizationGoal, out compareValue));
                // A negative value on either side marks both cells as not available.
                if (dCompareValue < 0 || dOrgValue < 0)
                {
                    newCellForSaveTime.Text = newCellForImprovement.Text = TuningLab.rcTuningLab_TempForReport.ResolutionReport_NA;
                }
                else
                {
                    // Savings are computed only when the scenario's value is strictly lower than
                    // the benchmark's.
                    if (dOrgValue < dCompareValue)
                    {
                        String pctSaved = String.Empty;
                        // A zero value cannot give an improvement factor, so saved is taken from
                        // GetPercent(1, 1) and improvement shows the no-improvement text.
                        if (dOrgValue == 0)
                        {
                            //虽然是一个倍数，但是instantly还是需要用%来表示
                            TOracleCommon.GetPercent(decimal.One, decimal.One, ref pctSaved);
                            newCellForSaveTime.Text = pctSaved;
                            newCellForImprovement.Text = C_NoImprovement;
                        }
                        else
                        {
                            // Saved is the gap divided by the benchmark value. For example, a
                            // benchmark of 200 and a scenario of 50 give 150 / 200, which is 75%.
                            TOracleCommon.GetPercent(new decimal(Math.Abs(dOrgValue - dCompareValue)), new decimal(dCompareValue), ref pctSaved);
                            newCellForSaveTime.Text = pctSaved;

                            String pctImprovement = String.Empty;
                            // Improvement is the value GetPercent returns for the benchmark over
                            // the scenario (200 and 50 in the example above), rounded to two
                            // decimals away from zero and then formatted as a number.
                            newCellForImprovement.Text = TOracleCommon.ChangeNumericFormat((decimal.Round(TOracleCommon.GetPercent(new decimal(dCompareValue), new decimal(dOrgValue), ref pctImprovement), 2, MidpointRounding.AwayFromZero)), false);
                        }
                    }
                    else
                    {
                        // Equal or worse scenarios show zero formatted with the culture's percent
                        // pattern, and improvement shows N/A.
                        newCellForSaveTime.Text = ((double)0).ToString("p");
                        newCellForImprovement.Text = TuningLab.rcTuningLab_TempForReport.ResolutionReport_NA;
                    }
                }
            }
        }

        /// <summary>
        /// Rows are filled in SelectedScenarioList order. Each row's cells must be added in the
        /// order of the calls below, because non-benchmark cells are appended.
        /// </summary>
        private void SetResolutionSummaryTables(XRTable aTable, TOptimizationGoal aOptimizationGoal)
        {
            Font FScenarioNameFont, FOtherStatisticFont;
            GetTableFontFromResolutionSummaryTables(aOptimizationGoal, out FScenarioNameFont, out FOtherStatisticFont);
            // Begins the table's init block, which the EndInit call at the end of this method
            // closes.
            aTable.BeginInit();
            if (FCurrentSession != null && TCommon.HasElement(SelectedScenarioList))
            {
                foreach (Scenario pScenario in SelectedScenarioList)
                {
                    XRTableRow newRow;
                    if (IsBenchmarkScenario(pScenario))
                    {
                        // The benchmark writes into the existing second row of the table, and each
                        // other scenario appends a new row after it.
                        newRow = aTable.Rows[1];
                    }
                    else
                    {
                        newRow = new XRTableRow();
                        aTable.Rows.Add(newRow);
                    }
                    // Every row, the benchmark's included, is set to a height of 20.
                    newRow.Height = 20;
                    AddScenarioNameCell(newRow, FScenarioNameFont, pScenario);
                    AddOptimizationGoalValueCell(newRow, FOtherStatisticFont, pScenario, aOptimizationGoal);
                    AddProgressBarCell(newRow, FOtherStatisticFont, pScenario, aOptimizationGoal);
                    AddTimeSavedAndTimeImprovementCells(newRow, FOtherStatisticFont, pScenario, aOptimizationGoal);
                }
            }
            aTable.EndInit();
        }
        #endregion
    }
}
