/*
 * Fills the resolution report's bands and charts just before they print, from the current tuning
 * session and its scenarios. The report's print handlers call into the helpers here: the summary
 * panel rebuilds its chart and fills the per-goal tables, the comparison graph band rebuilds three
 * dual-axis charts, and each scenario detail row fills its labels, statistics and plan subreport.
 * The handlers share session state held in fields: the current session, the benchmark and best
 * scenarios, the selected scenario list and a running detail-row counter. After printing, the
 * thread's UI culture is put back to the system culture when a report language is configured.
 */
using DevExpress.Data;
using DevExpress.Sparkline;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Designer;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using Devart.Data.Oracle;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Util;
using Quest.Tuning.Hook;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.Lab;
using Quest.Tuning.Oracle.PlanAnalyzer;
using Quest.Tuning.Oracle.PlanExplorer;
using Quest.Tuning.Oracle.Queue.TuningLab;
using Quest.Tuning.Oracle.SQLab;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.Preferences;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Queue
{
  public partial class frmResolutionReport : OraReport
  {
    #region Private Methods

    /// <summary>
    /// Turns a boxed series-point value into a double for chart heights. Int and long are
    /// converted, double is unboxed and TimeSpan becomes total milliseconds, so 1.5 seconds gives
    /// 1500. Any other type, including null, yields 0.
    /// </summary>
    private double CastValueToDouble(object aSeriesPointValue)
    {
      double rSeriesPointValueCasting = 0;
      if (aSeriesPointValue is int || aSeriesPointValue is long)
      {
        rSeriesPointValueCasting = Convert.ToDouble(aSeriesPointValue);
      }
      else if (aSeriesPointValue is double)
      {
        rSeriesPointValueCasting = (double)aSeriesPointValue;
      }
      else if (aSeriesPointValue is TimeSpan)
      {
        rSeriesPointValueCasting = ((TimeSpan)aSeriesPointValue).TotalMilliseconds;
      }

      return rSeriesPointValueCasting;
    }

    /// <summary>
    /// Returns 0 when IsDefaultValue accepts the value and otherwise the same number
    /// CastValueToDouble produces.
    /// </summary>
    private double ConvertValueToNonDefault(object aSeriesPointValue)
    {
      double rSeriesPointValueCasting = 0;

      if (!IsDefaultValue(aSeriesPointValue))
      {
        rSeriesPointValueCasting = CastValueToDouble(aSeriesPointValue);
      }

      return rSeriesPointValueCasting;
    }

    /// <summary>
    /// Custom-draw step for one bar. Every point's Tag must be a SeriesPointTagObject, because it
    /// is cast without a check. Points tagged as dash-line label bars get a light horizontal hatch
    /// and no border. Every point then gets the bar colour stored in its tag.
    /// </summary>
    private void SetBarColor(CustomDrawSeriesPointEventArgs e)
    {
      BarDrawOptions lOptions = e.SeriesDrawOptions as BarDrawOptions;
      if (((SeriesPointTagObject)e.SeriesPoint.Tag).SeriesPointBarType == BarType.DashLineLabelBar && lOptions != null)
      {
        lOptions.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Hatch;
        lOptions.Border.Visible = false;
        // The hatch style is set only when the fill options really are hatch options.
        HatchFillOptions lFillOption = lOptions.FillStyle.Options as HatchFillOptions;
        if (lFillOption != null)
        {
          lFillOption.HatchStyle = HatchStyle.LightHorizontal;
        }
      }
      chtResolutionSummary.ChangeBarPointColor(e.SeriesDrawOptions as BarDrawOptions, ((SeriesPointTagObject)e.SeriesPoint.Tag).BarColor);
    }

    /// <summary>
    /// Stamps the current date, as a long date string in the current culture, into the report's
    /// date label when it prints.
    /// </summary>
    private void lblDateValue_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
    {
      this.lblDateValue.Text = string.Format(Format_Date, DateTime.Now.ToLongDateString());
    }

    /// <summary>
    /// Writes the best-criterion caption above the summary table that matches the session's
    /// optimization goal. Physical and logical reads share a single general table. Any goal not
    /// listed falls back to the elapsed-time table.
    /// </summary>
    private void SetResolutionSummaryTableTitle()
    {
      switch (FCurrentSession.OptimizationGoal)
      {
        case TOptimizationGoal.TotalElapsedTime:
          this.lblElapsedTime.Text = string.Format(rcTuningLab_TempForReport.ResolutionReport_BestCriteria, FOptimizationGoalDisplayText);
          break;
        case TOptimizationGoal.FirstRowElapsed:
          this.lblFirstRowTime.Text = string.Format(rcTuningLab_TempForReport.ResolutionReport_BestCriteria, FOptimizationGoalDisplayText);
          break;
        case TOptimizationGoal.TotalCPU:
          this.lblCPUUsedByThisSession.Text = string.Format(rcTuningLab_TempForReport.ResolutionReport_BestCriteria, FOptimizationGoalDisplayText);
          break;
        case TOptimizationGoal.PhysicalRead:
        case TOptimizationGoal.LogicalRead:
          this.lblShowBestCriterion.Text = string.Format(rcTuningLab_TempForReport.ResolutionReport_BestCriteria, FOptimizationGoalDisplayText);
          break;
        default:
          this.lblElapsedTime.Text = string.Format(rcTuningLab_TempForReport.ResolutionReport_BestCriteria, FOptimizationGoalDisplayText);
          break;
      }
    }

    /// <summary>
    /// Fills the improvement summary only when there is a session with at least one scenario. The
    /// panel shows only if the benchmark scenario has an execution result. The tables are filled
    /// only if the benchmark was tested.
    /// </summary>
    private void DoSummaryBeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
    {
      if (FCurrentSession != null && FCurrentSession.ScenarioList.Count > 0)
      {
        Scenario lBenchScen = FBenchmarkScenario;

        pnlImprovementOverall.Visible = lBenchScen.HasExeResult;

        if (lBenchScen.Tested)
        {
          SetResolutionSummaryTableTitle();

          // Elapsed time, first-row time and CPU each have a dedicated table, so these three are
          // always filled.
          SetResolutionSummaryTables(this.tblElapsedTime, TOptimizationGoal.TotalElapsedTime);
          SetResolutionSummaryTables(this.tblFirstRowTime, TOptimizationGoal.FirstRowElapsed);
          SetResolutionSummaryTables(this.tblCPUUsedByThisSession, TOptimizationGoal.TotalCPU);

          // The extra best-criterion table is needed only for the read goals, which have no
          // dedicated table. For any other goal it is hidden so that no stale content prints.
          if (FCurrentSession.OptimizationGoal == TOptimizationGoal.PhysicalRead || FCurrentSession.OptimizationGoal == TOptimizationGoal.LogicalRead)
          {
            this.lblShowBestCriterion.Visible = true;
            this.tblShowBestCriterion.Visible = true;
            SetResolutionSummaryTables(this.tblShowBestCriterion, FCurrentSession.OptimizationGoal);
          }
          else
          {
            this.lblShowBestCriterion.Visible = false;
            this.tblShowBestCriterion.Visible = false;
          }
        }
      }
    }

    /// <summary>
    /// Rebuilds the three comparison charts only when a benchmark scenario exists and the
    /// comparison-graph option is on.
    /// </summary>
    private void DetailCompareGraph_BeforePrint(object sender, PrintEventArgs e)
    {
      if (FHasBenchmarkScenario && TParaQueue.Instance.ResolutionReportComparisonGraph.Value)
      {
        // Points are cleared first so that printing or previewing the band again does not stack
        // new points on top of the old ones.
        foreach (var lSeries in this.chtLogicalReadAndPhyicalRead.Series)
        {
          ((Series)lSeries).Points.Clear();
        }
        foreach (var lSeries in this.chtSortsRowsAndTableScanRowsGotten.Series)
        {
          ((Series)lSeries).Points.Clear();
        }
        foreach (var lSeries in this.chtTableFetchByRowidAndFirstRowTime.Series)
        {
          ((Series)lSeries).Points.Clear();
        }

        if (Quest.Tuning.Common.TCommon.HasElement(SelectedScenarioList))
        {
          // A throwaway session is built from the selected scenarios so that the largest value of
          // each metric is searched among those scenarios only. The scenario returned by each
          // search is discarded; only the extreme value is kept as the axis maximum.
          TuningSession lTmpSession = new TuningSession();
          lTmpSession.AddScenario(SelectedScenarioList);

          Scenario lFakeScenario = null;
          object lLogicalReadMaxScenario; lTmpSession.SearchExtremeScenarioByGoal(TOptimizationGoal.LogicalRead, out lFakeScenario, out lLogicalReadMaxScenario, TExtremeType.Longest);
          object lPhysicalReadMaxScenario; lTmpSession.SearchExtremeScenarioByGoal(TOptimizationGoal.PhysicalRead, out lFakeScenario, out lPhysicalReadMaxScenario, TExtremeType.Longest);
          object lSortRowsMaxScenario; lTmpSession.SearchExtremeScenarioByGoal(TOptimizationGoal.SortRows, out lFakeScenario, out lSortRowsMaxScenario, TExtremeType.Longest);
          object lScanRowsMaxScenario; lTmpSession.SearchExtremeScenarioByGoal(TOptimizationGoal.ScanRows, out lFakeScenario, out lScanRowsMaxScenario, TExtremeType.Longest);
          object lRowidGetsMaxScenario; lTmpSession.SearchExtremeScenarioByGoal(TOptimizationGoal.RowidGets, out lFakeScenario, out lRowidGetsMaxScenario, TExtremeType.Longest);
          object lFirstRowElapsed; lTmpSession.SearchExtremeScenarioByGoal(TOptimizationGoal.FirstRowElapsed, out lFakeScenario, out lFirstRowElapsed, TExtremeType.Longest);

          Scenario lBestScen = FBenchmarkScenario;

          if (FHasBenchmarkScenario)
          {
            #region If Flag, Configure chart for showing each goal in one by one

            // Each selected scenario adds a label and value point pair for each of the six
            // metrics. Logical and physical reads share one chart, as do sort rows and scan rows,
            // and rowid fetches and first-row time. All pairs are measured against the benchmark
            // scenario and the metric's maximum.
            foreach (Scenario lScenario in SelectedScenarioList)
            {
              AddSeriesPointsPairToSeries(TOptimizationGoal.LogicalRead, this.chtLogicalReadAndPhyicalRead.Series[Z_LogicalReadLabelSeries], this.chtLogicalReadAndPhyicalRead.Series[Z_LogicalReadValueSeries], lLogicalReadMaxScenario, lBestScen, lScenario, SeriesPointValueType.ExactValue);

              AddSeriesPointsPairToSeries(TOptimizationGoal.PhysicalRead, this.chtLogicalReadAndPhyicalRead.Series[Z_PhysicalReadLabelSeries], this.chtLogicalReadAndPhyicalRead.Series[Z_PhysicalReadValueSeries], lPhysicalReadMaxScenario, lBestScen, lScenario, SeriesPointValueType.ExactValue);

              AddSeriesPointsPairToSeries(TOptimizationGoal.SortRows, this.chtSortsRowsAndTableScanRowsGotten.Series[Z_SortsRowsLabelSeries], this.chtSortsRowsAndTableScanRowsGotten.Series[Z_SortRowsValueSeries], lSortRowsMaxScenario, lBestScen, lScenario, SeriesPointValueType.ExactValue);

              AddSeriesPointsPairToSeries(TOptimizationGoal.ScanRows, this.chtSortsRowsAndTableScanRowsGotten.Series[Z_TableScanRowsGottenLabelSeries], this.chtSortsRowsAndTableScanRowsGotten.Series[Z_TableScanRowsGottenValueSeries], lScanRowsMaxScenario, lBestScen, lScenario, SeriesPointValueType.ExactValue);

              AddSeriesPointsPairToSeries(TOptimizationGoal.RowidGets, this.chtTableFetchByRowidAndFirstRowTime.Series[Z_TableFetchByRowidLabelSeries], this.chtTableFetchByRowidAndFirstRowTime.Series[Z_TableFetchByRowidValueSeries], lRowidGetsMaxScenario, lBestScen, lScenario, SeriesPointValueType.ExactValue);

              AddSeriesPointsPairToSeries(TOptimizationGoal.FirstRowElapsed, this.chtTableFetchByRowidAndFirstRowTime.Series[Z_FirstRowTimeLabelSeries], this.chtTableFetchByRowidAndFirstRowTime.Series[Z_FirstRowTimeValueSeries], lFirstRowElapsed, lBestScen, lScenario, SeriesPointValueType.ExactValue);
            }
            #endregion
          }

          // Each chart's primary Y axis takes the first metric's maximum and its first secondary Y
          // axis takes the second, so both series scale to their own largest value.
          SetAxisYMaximumValue(((XYDiagram)this.chtLogicalReadAndPhyicalRead.Diagram).AxisY, lLogicalReadMaxScenario);
          SetAxisYMaximumValue(((XYDiagram)this.chtLogicalReadAndPhyicalRead.Diagram).SecondaryAxesY[0], lPhysicalReadMaxScenario);
          SetAxisYMaximumValue(((XYDiagram)this.chtSortsRowsAndTableScanRowsGotten.Diagram).AxisY, lSortRowsMaxScenario);
          SetAxisYMaximumValue(((XYDiagram)this.chtSortsRowsAndTableScanRowsGotten.Diagram).SecondaryAxesY[0], lScanRowsMaxScenario);
          SetAxisYMaximumValue(((XYDiagram)this.chtTableFetchByRowidAndFirstRowTime.Diagram).AxisY, lRowidGetsMaxScenario);
          SetAxisYMaximumValue(((XYDiagram)this.chtTableFetchByRowidAndFirstRowTime.Diagram).SecondaryAxesY[0], lFirstRowElapsed);
        }

        // Legend text is localized even when no scenario is selected and the charts stay empty.
        SetLegendLocalization(this.chtLogicalReadAndPhyicalRead);
      }
    }

    /// <summary>
    /// A null maximum leaves the axis range untouched. Otherwise the axis maximum is set to the
    /// adjusted height.
    /// </summary>
    private void SetAxisYMaximumValue(AxisYBase aAxisY, object aMaximumValue)
    {
      if (aMaximumValue != null)
      {
        aMaximumValue = GetProperSeriesPointHeight(aMaximumValue);

        aAxisY.Range.MaxValue = aMaximumValue;
      }
    }

    /// <summary>
    /// Keeps the axis maximum positive. A maximum of 0 or less, or of a type CastValueToDouble does
    /// not handle, becomes 1 so the range still has a span. A TimeSpan of 2 seconds becomes 2000.
    /// </summary>
    private object GetProperSeriesPointHeight(object aMaximumValue)
    {
      object rValue;
      double lDoubleValue = CastValueToDouble(aMaximumValue);
      if (lDoubleValue <= 0)
      {
        rValue = 1;
      }
      else
      {
        rValue = lDoubleValue;
      }
      return rValue;
    }

    /// <summary>
    /// Builds the ordered list of caption and text pairs for one scenario, based on the lab mode,
    /// the scenario's generated type and the report options. It then copies the list into the given
    /// label pairs.
    /// </summary>
    private void SetScenarioDetailText(Scenario aScen, List<Tuple<XRLabel, XRLabel>> aListLabelPairs)
    {
      List<Tuple<String, String>> lListScenarioText = new List<Tuple<string, string>>();
      if ((FCurrentSession.Mode == LabMode.ScenarioBuilder || FCurrentSession.Mode == LabMode.AutoGenerate)
        && TParaQueue.Instance.ResolutionReportSQLText.Value && aScen != null)
      {
        switch (aScen.GeneratedType)
        {
          // Index scenarios show the SQL text followed by the creation script of their indexes.
          // Trailing CR and LF characters are trimmed and one newline is appended, so the script
          // ends with exactly one line break.
          case TScenarioType.Index:
            lListScenarioText.Add(new Tuple<string, string>(rcTuningLab_TempForReport.C_SQLText, (aScen.EitherSQLText() ?? "")));
            string lIndexScript = TIndexObject.ConstructIndexCreationScript(FCurrentSession.GetIndexes(aScen), false, true, aScen.IndexReferences).TrimEnd('\r', '\n') + System.Environment.NewLine;
            lListScenarioText.Add(new Tuple<string, string>(rcTuningLab_TempForReport.C_IndexScript, lIndexScript));
            break;
          // A user-defined scenario that references indexes is handled like an index scenario.
          // Without index references it shows only its SQL text.
          case TScenarioType.UserDefined:
            if (aScen.IndexReferences.Count > 0)
            {
              goto case TScenarioType.Index;
            }
            goto default;
          // The original scenario also shows its SGA text when there is any. Baseline scenarios
          // add no text.
          case TScenarioType.Original:
            lListScenarioText.Add(new Tuple<string, string>(rcTuningLab_TempForReport.C_SQLText, (aScen.EitherSQLText() ?? "")));
            if (!string.IsNullOrEmpty(aScen.SGAText))
            {
              lListScenarioText.Add(new Tuple<string, string>(rcTuningLab_TempForReport.C_SGASQLText, aScen.SGAText));
            }
            break;
          case TScenarioType.Baseline:
            break;
          default:
            lListScenarioText.Add(new Tuple<string, string>(rcTuningLab_TempForReport.C_SQLText, (aScen.EitherSQLText() ?? "")));
            break;
        }
      }
      // Plan explorer mode uses the formatted SQL text instead of the raw text. It has its own
      // per-type options for plan recommendations and for SQL text with outline data.
      if (FCurrentSession.Mode == LabMode.PlanExplorer)
      {
        switch (aScen.GeneratedType)
        {
          case TScenarioType.Original:
            if (TParaQueue.Instance.ResolutionReportSQLText.Value)
            {
              lListScenarioText.Add(new Tuple<string, string>(rcTuningLab_TempForReport.C_SQLText, (aScen.FormattedSQLText ?? string.Empty)));
              if (!string.IsNullOrEmpty(aScen.SGAText))
              {
                lListScenarioText.Add(new Tuple<string, string>(rcTuningLab_TempForReport.C_SGASQLText, (aScen.SGAText ?? string.Empty)));
              }
            }
            break;
          case TScenarioType.PlanExplorerPlan:
            // The plan information entry reads only the first "bad" recommendation, so the
            // guard requires at least one bad recommendation.
            if (Fake_PlanExpData.ResolutionReportPlanRecommendation && Fake_PlanExpData.PlanExpListBad.Count > 0)
            {
              lListScenarioText.Add(new Tuple<string, string>(rcTuningLab_TempForReport.ResolutionReport_PlanExp_PlanInformation,
                (Fake_PlanExpData.PlanExpListBad[0].Title ?? string.Empty) + Environment.NewLine + (Fake_PlanExpData.PlanExpListBad[0].Desc ?? string.Empty)));
            }
            if (TParaQueue.Instance.ResolutionReportSQLText.Value)
            {
              lListScenarioText.Add(new Tuple<string, string>(rcTuningLab_TempForReport.C_SQLText, aScen.FormattedSQLText));
            }
            // Outline-data SQL text is added only when that option is on and the text is not
            // empty.
            if (Fake_PlanExpData.ResolutionReportSQLTextWithOutlineData && !string.IsNullOrEmpty(Fake_PlanExpData.DummySQLTextWithOutlineData))
            {
              lListScenarioText.Add(new Tuple<string, string>(rcTuningLab_TempForReport.ResolutionReport_PlanExp_SQLTextWithOutlineData, (Fake_PlanExpData.DummySQLTextWithOutlineData)));
            }
            break;
        }
      }

      // Fill label as data length
      int lMaxElement = Math.Max(aListLabelPairs.Count, lListScenarioText.Count);
      // Runs over the longer of the label list and the text list. Label pairs at an index with no
      // text entry are cleared.
      for (int index = 0; index <= lMaxElement - 1; index++)
      {
        SetScenarioDetailText(aListLabelPairs, lListScenarioText, index);
      }
    }

    /// <summary>
    /// Copies entry index into label pair index when both lists have it. Otherwise it clears both
    /// labels of that pair, so text left from the previous scenario row does not carry over.
    /// </summary>
    private void SetScenarioDetailText(List<Tuple<XRLabel, XRLabel>> aListLabelPairs, List<Tuple<string, string>> list, int index)
    {
      if (index <= list.Count - 1 && index <= aListLabelPairs.Count - 1)
      {
        aListLabelPairs[index].Item1.Text = list[index].Item1;
        aListLabelPairs[index].Item2.Text = list[index].Item2;
      }
      else
      {
        aListLabelPairs[index].Item2.Text = null;
        aListLabelPairs[index].Item1.Text = null;
      }
    }

    /// <summary>
    /// Fills one scenario detail row from the data source's current row.
    /// </summary>
    private void DetailScenarioList_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
    {
      Scenario lData = null;

      // The counter increases once per printed row, even when the row is null. It supplies the "n
      // of total" position shown in the scenario title.
      this.DetailScenarioList_IterationCount++;

      lData = (Scenario)detScenarioList.GetCurrentRow();

      if (FCurrentSession != null && lData != null)
      {
        // The best scenario gets its own title format, which sets it apart from the others.
        if (FHasBestScenario && FBestScenario.Equals(lData))
        {
          this.lblScenarioName.Text = string.Format(rcTuningLab_TempForReport.ResolutionReport_SQLOfTotalSQLForBest,
            lData.ScenarioName, DetailScenarioList_IterationCount, DetailScenarioList_TotalScenarioCount);
        }
        else
        {
          this.lblScenarioName.Text = string.Format(rcTuningLab_TempForReport.ResolutionReport_SQLOfTotalSQL,
            lData.ScenarioName, DetailScenarioList_IterationCount, DetailScenarioList_TotalScenarioCount);
        }

        // Only three caption and text slots exist, so at most three text entries per scenario are
        // shown.
        List<Tuple<XRLabel, XRLabel>> lListLabelPairs = new List<Tuple<XRLabel, XRLabel>>();
        lListLabelPairs.Add(new Tuple<XRLabel, XRLabel>(xrLabelScenListFirst, lblScenarioFirst));
        lListLabelPairs.Add(new Tuple<XRLabel, XRLabel>(xrLabelScenListSecond, lblScenarioSecond));
        lListLabelPairs.Add(new Tuple<XRLabel, XRLabel>(xrLabelScenListThird, lblScenarioThird));
        SetScenarioDetailText(lData, lListLabelPairs);

        // Bind Variables
        ghScenarioListDetailBindVar.Visible = FCurrentSession.Mode == LabMode.PlanExplorer && Fake_PlanExpData.ResolutionReportBindVariables && lData.BindVars.Count > 0;
        // Execution Info
        ghScenarioListDetailPlan.Visible = TParaQueue.Instance.ResolutionReportExecutionPlan.Value;

        // The plan subreport receives the session, this scenario and the names of scenarios
        // sharing its plan, and is redrawn for each row.
        if (TParaQueue.Instance.ResolutionReportExecutionPlan.Value && subreportScenarioPlan != null)
        {
          (subreportScenarioPlan.ReportSource as rpActualAndVirtualPlan).PassPlan(FCurrentSession, lData, FCurrentSession.GetIDsNameString(lData.SamePlanScenarios), ImgMode);
        }

        // User Comment
        if (!string.IsNullOrEmpty((lData.UserComment ?? "").Trim()))
        {
          // Text that is empty or only whitespace counts as no comment. In that case both labels
          // are cleared, and the label's Rtf is set to null so earlier rich text does not remain.
          this.lblComments.Text = lData.UserComment;
          this.xrLabelComments.Text = rcTuningLab_TempForReport.ResolutionReport_UserCommentTitle;
          SetUserCommentLabelPosition();
        }
        else
        {
          this.lblComments.Rtf = null;
          this.xrLabelComments.Text = null;
        }

        if (TParaQueue.Instance.ResolutionReportExecutionStatistic.Value)
        {
          // The two Exadata rows show only when the session reports Exadata. An unknown (null)
          // value counts as false.
          xrTableRow68.Visible = FCurrentSession.IsExaData.GetValueOrDefault(false);
          xrTableRow71.Visible = FCurrentSession.IsExaData.GetValueOrDefault(false);
          if (FCurrentSession.IsExaData.GetValueOrDefault(false))
          {
            this.xrOffloadingOperationCount.Text = lData.SmartScan.ToDisplay();
            this.xrBloomFilterCount.Text = lData.BloomFilter.ToDisplay();
          }

          // The test-run resource culture is switched to the report culture only while the
          // execution-count text is built, then set back. This keeps that line in the report
          // language while the rest of the application stays in the system culture.
          rcTestRunSettings.Culture = this.ReportCurrentUICulture;
          this.xrNumberOfExecution.Text = Lab.TestRunSettingsDisplay.DisplayOneLine(lData);
          rcTestRunSettings.Culture = this.SystemCurrentUICulture;
          this.xrStatus.Text = LabCommon.GetStatusString(lData);

          // Trace, session and runtime statistics are numeric values formatted for display. The
          // optimizer is shown as plain text.
          this.xrTraceBuffer.Text = lData.Buffer.ChangeNumericFormat();
          this.xrTraceCursorMisses.Text = lData.CurMisses.ChangeNumericFormat();
          this.xrTraceIO.Text = lData.IO.ChangeNumericFormat();
          this.xrTraceLock.Text = lData.Lock.ChangeNumericFormat();
          this.xrTraceNetwork.Text = lData.Network.ChangeNumericFormat();
          this.xrTraceOptimizer.Text = lData.Optimizer;
          this.xrTraceParseExecuteFetchTotal.Text = lData.ParseExeFetchTotal.ChangeNumericFormat();
          this.xrTraceTotalRowsProcessed.Text = lData.TotalRowProcessed.ChangeNumericFormat();
          this.xrTraceTraceCPU.Text = lData.TraceCPU.ChangeNumericFormat();
          this.xrTraceTraceLogicalReads.Text = lData.TraceLogicalRead.ChangeNumericFormat();
          this.xrTraceTraceOther.Text = lData.TraceOther.ChangeNumericFormat();
          this.xrTraceTracePhysicalReads.Text = lData.TracePhysicalRead.ChangeNumericFormat();
          this.xrTraceWaitOther.Text = lData.WaitOther.ChangeNumericFormat();
          this.xrTraceWaitsTotal.Text = lData.WaitsTotal.ChangeNumericFormat();
          SetTraceStatisticTableTitle(xrSortOrderTitle);

          this.xrSessionChainedGets.Text = lData.ChainedGets.ChangeNumericFormat();
          this.xrSessionLogicalReads.Text = lData.LogicalRead.ChangeNumericFormat();
          this.xrSessionParseCPU.Text = lData.ParseCPU.ChangeNumericFormat();
          this.xrSessionParseElapsed.Text = lData.ParseElap.ChangeNumericFormat();
          this.xrSessionPhysicalReads.Text = lData.PhysicalRead.ChangeNumericFormat();
          this.xrSessionRowIDGets.Text = lData.RowidGet.ChangeNumericFormat();
          this.xrSessionScanGets.Text = lData.ScanGet.ChangeNumericFormat();
          this.xrSessionScanLong.Text = lData.ScanLong.ChangeNumericFormat();
          this.xrSessionScanRows.Text = lData.ScanRow.ChangeNumericFormat();
          this.xrSessionScanShort.Text = lData.ScanShort.ChangeNumericFormat();
          this.xrSessionSortRows.Text = lData.SortRow.ChangeNumericFormat();
          this.xrSessionSorts.Text = lData.SortsInMem.ChangeNumericFormat();
          this.xrSessionTempSeg.Text = lData.TempSeg.ChangeNumericFormat();
          this.xrSessionTotalCPU.Text = lData.TotalCPU.ChangeNumericFormat();
          this.xrSessionConsistentChanges.Text = lData.ConsistentChanges.ChangeNumericFormat();
          this.xrSessionConsistentGets.Text = lData.ConsistentGets.ChangeNumericFormat();

          // Elapsed and first-row times are formatted by LabCommon from the named scenario fields.
          this.xrRuntimeElapsedTime.Text = LabCommon.GetFormatDateTimeStr(lData, "TotalElapsedTime");
          this.xrRuntimeFirstRowElapsed.Text = LabCommon.GetFormatDateTimeStr(lData, "FirstRowElapsed");
          this.xrRuntimeRecordCount.Text = lData.RecordCount.ChangeNumericFormat();
        }
      }
    }

    /// <summary>
    /// Runs only when the summary option is on. The improvement chart is re-initialized before the
    /// summary tables are filled, so each print starts from a fresh chart.
    /// </summary>
    private void panImprovementOverall_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
    {
      if (TParaQueue.Instance.ResolutionReportSummary.Value)
      {
        // renew chart
        InitImprovementChart();
        DoSummaryBeforePrint(sender, e);
      }
    }

    /// <summary>
    /// Before printing, page-break handling is adjusted for the first detail report band.
    /// </summary>
    private void frmResolutionReport_OnBeforePrint()
    {
      CancelPageBreakPropertyForFirstDetailReportBand();
    }

    /// <summary>
    /// The UI culture is restored only when a language name is configured, which is the case where
    /// the report may have run under another culture.
    /// </summary>
    private void frmResolutionReport_OnAfterPrint()
    {
      if (!string.IsNullOrEmpty(TParaComm.Instance.LanguageName))
      {
        Thread.CurrentThread.CurrentUICulture = SystemCurrentUICulture;
      }
    }
    #endregion
  }
}
