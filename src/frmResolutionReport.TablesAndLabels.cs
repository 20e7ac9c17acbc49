/*
 * Positions and fills the text parts of the resolution report: the summary tables stacked under
 * the chart, the bar labels, the legend, the execution statistics comparison tables, the trace
 * table title and the comments label. Bar label text flows from GetBarLabelText to either
 * GetLabelText_RelativeValue, which uses GetRelativeValue, or GetLabelText_ExactValue. Several
 * methods read shared session state: FCurrentSession, FBenchmarkScenario, and FHasBestScenario
 * with FBestScenario, which add a best-alternative marker to scenario names. The layout methods
 * set each control's Top from the Bottom of the control placed just before it, so the assignments
 * only work in top-to-bottom order.
 */
#region | Using |

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using ActiproSoftware.SyntaxEditor;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.DevExpressCtrls;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Queue.TuningLab;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.Preferences;
using Quest.Tuning.SQLWorkload;
using System.Collections;
using Debug = System.Diagnostics.Debug;

#endregion | Using |

namespace Quest.Tuning.Oracle.Queue
{
    public partial class frmResolutionReport : Quest.Tuning.Oracle.Common.OraReport
    {
        #region | Private method |

        /// <summary>
        /// Stacks the label and table pairs below the chart, 5 units apart, putting the table for
        /// the chosen optimization goal first. Each pair is a label with its table placed directly
        /// under the label's bottom edge. Because each Top is computed from a Bottom set a line
        /// earlier, reordering the assignments inside a case would overlap or misplace the tables.
        /// </summary>
        private void SetResolutionSummaryTablesLocation(TOptimizationGoal aOptimizationGoal)
        {
            // The tables and labels must exist before their Top and Bottom are read or set below.
            EnsureResolutionSummaryTablesExisted();

            // If there is no chart there is no anchor, so every control keeps its current
            // position.
            if (chtResolutionSummary != null) // Confirm there is a pic of charter.
            {
                switch (aOptimizationGoal)
                {
                    case TOptimizationGoal.TotalElapsedTime:
                        {
                            lblElapsedTime.Top = chtResolutionSummary.Bottom + 5;
                            tblElapsedTime.Top = lblElapsedTime.Bottom;

                            lblFirstRowTime.Top = tblElapsedTime.Bottom + 5;
                            tblFirstRowTime.Top = lblFirstRowTime.Bottom;

                            lblCPUUsedByThisSession.Top = tblFirstRowTime.Bottom + 5;
                            tblCPUUsedByThisSession.Top = lblCPUUsedByThisSession.Bottom;

                            // In every case the best-criterion label is anchored directly to the
                            // chart bottom, not to the previous table.
                            lblShowBestCriterion.Top = chtResolutionSummary.Bottom + 5;
                            tblShowBestCriterion.Top = lblShowBestCriterion.Bottom;
                        }
                        break;
                    // For both read goals the best-criterion table comes first and the elapsed,
                    // first-row and CPU tables follow it in that order.
                    case TOptimizationGoal.PhysicalRead:
                    case TOptimizationGoal.LogicalRead:
                        {
                            lblShowBestCriterion.Top = chtResolutionSummary.Bottom + 5;
                            tblShowBestCriterion.Top = lblShowBestCriterion.Bottom;

                            lblElapsedTime.Top = tblShowBestCriterion.Bottom + 5;
                            tblElapsedTime.Top = lblElapsedTime.Bottom;

                            lblFirstRowTime.Top = tblElapsedTime.Bottom + 5;
                            tblFirstRowTime.Top = lblFirstRowTime.Bottom;

                            lblCPUUsedByThisSession.Top = tblFirstRowTime.Bottom + 5;
                            tblCPUUsedByThisSession.Top = lblCPUUsedByThisSession.Bottom;
                        }
                        break;
                    // CPU goal: CPU table first, then elapsed time, then first-row time.
                    case TOptimizationGoal.TotalCPU:
                        {
                            lblCPUUsedByThisSession.Top = chtResolutionSummary.Bottom + 5;
                            tblCPUUsedByThisSession.Top = lblCPUUsedByThisSession.Bottom;

                            lblElapsedTime.Top = tblCPUUsedByThisSession.Bottom + 5;
                            tblElapsedTime.Top = lblElapsedTime.Bottom;

                            lblFirstRowTime.Top = tblElapsedTime.Bottom + 5;
                            tblFirstRowTime.Top = lblFirstRowTime.Bottom;

                            lblShowBestCriterion.Top = chtResolutionSummary.Bottom + 5;
                            tblShowBestCriterion.Top = lblShowBestCriterion.Bottom;
                        }
                        break;
                    // First-row goal: first-row table first, then elapsed time, then CPU.
                    case TOptimizationGoal.FirstRowElapsed:
                        {
                            lblFirstRowTime.Top = chtResolutionSummary.Bottom + 5;
                            tblFirstRowTime.Top = lblFirstRowTime.Bottom;

                            lblElapsedTime.Top = tblFirstRowTime.Bottom + 5;
                            tblElapsedTime.Top = lblElapsedTime.Bottom;

                            lblCPUUsedByThisSession.Top = tblElapsedTime.Bottom + 5;
                            tblCPUUsedByThisSession.Top = lblCPUUsedByThisSession.Bottom;

                            lblShowBestCriterion.Top = chtResolutionSummary.Bottom + 5;
                            tblShowBestCriterion.Top = lblShowBestCriterion.Bottom;
                        }
                        break;
                    // Any other goal uses the same order as TotalElapsedTime.
                    default:
                        {
                            lblElapsedTime.Top = chtResolutionSummary.Bottom + 5;
                            tblElapsedTime.Top = lblElapsedTime.Bottom;

                            lblFirstRowTime.Top = tblElapsedTime.Bottom + 5;
                            tblFirstRowTime.Top = lblFirstRowTime.Bottom;

                            lblCPUUsedByThisSession.Top = tblFirstRowTime.Bottom + 5;
                            tblCPUUsedByThisSession.Top = lblCPUUsedByThisSession.Bottom;

                            lblShowBestCriterion.Top = chtResolutionSummary.Bottom + 5;
                            tblShowBestCriterion.Top = lblShowBestCriterion.Bottom;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Builds the text for one chart bar. A current value that IsDefaultValue treats as empty
        /// produces a "no data" text. This is the scenario-specific text, using the
        /// best-alternative variant for the best scenario, when names are shown, or else the
        /// legend's no-data text. Any other value is formatted as relative or exact.
        /// </summary>
        private string GetBarLabelText(SeriesPointValueType aSeriesPointValueType, object aValueForCompare, object aCurrentValue, Scenario aScenario, bool aShowScenarioName)
        {
            string result;

            if (IsDefaultValue(aCurrentValue))
            {
                if (aShowScenarioName)
                {
                    if (FHasBestScenario && FBestScenario.Equals(aScenario))
                        result = string.Format(rcTuningLab_TempForReport.ResolutionReport_BestAlternNoData, aScenario.ScenarioName);
                    else
                        result = string.Format(rcTuningLab_TempForReport.ResolutionReport_NoData, aScenario.ScenarioName);
                }
                else
                    result = rcTuningLab_TempForReport.ResolutionReport_NoDataLegend;
            }
            else
            {
                // Relative mode compares the scenario's value against aValueForCompare. Every
                // other mode prints the value itself.
                if (aSeriesPointValueType == SeriesPointValueType.RelativeValue)
                    result = GetLabelText_RelativeValue(aCurrentValue, aValueForCompare, aScenario, aShowScenarioName);
                else
                    result = GetLabelText_ExactValue(aCurrentValue, aScenario, aShowScenarioName);
            }

            return result;
        }

        /// <summary>
        /// Returns an empty string when either value is null or default. A bar gets a relative
        /// number only for the benchmark scenario or when the current value is strictly below the
        /// comparison value. Otherwise it is labelled N/A, with the scenario name and best marker
        /// when names are shown.
        /// </summary>
        private string GetLabelText_RelativeValue(object aCurrentValue, object aValueForCompare, Scenario aScenario, bool aShowScenarioName)
        {
            string result = "";

            if (aCurrentValue != null && aValueForCompare != null && !IsDefaultValue(aValueForCompare) && !IsDefaultValue(aCurrentValue))
            {
                double relativeValue;
                double iValueForCompare = CastValueToDouble(aValueForCompare);
                double iCurrentValue = CastValueToDouble(aCurrentValue);

                // Example: comparison 200, current 50, non-benchmark scenario: 50 < 200, so the
                // label shows 0.25 × Z_MaxResolutionChartValue. With current 250 the N/A branch is
                // taken instead.
                if (IsBenchmarkScenario(aScenario) || iCurrentValue < iValueForCompare)
                {
                    relativeValue = GetRelativeValue(aValueForCompare, aCurrentValue, aScenario);
                    // GetRelativeValue returns -1 only for a null argument. That sentinel is shown
                    // as 0 rather than as a negative number.
                    relativeValue = (relativeValue == -1) ? 0 : relativeValue;

                    // The computed ratio goes through the same exact-value formatting as raw
                    // values, including the scenario-name wrapping.
                    result = GetLabelText_ExactValue(relativeValue, aScenario, aShowScenarioName);
                }
                else
                {
                    if (aShowScenarioName)
                    {
                        if (FHasBestScenario && FBestScenario.Equals(aScenario))
                            result = string.Format(rcTuningLab_TempForReport.ResolutionReport_NAWithBestScenario, aScenario.ScenarioName);
                        else
                            result = string.Format(rcTuningLab_TempForReport.ResolutionReport_NAWithScenarioName, aScenario.ScenarioName);
                    }
                    else
                        result = rcTuningLab_TempForReport.ResolutionReport_NA;
                }
            }

            return result;
        }

        /// <summary>
        /// Formats a single value: null gives an empty string, and default or default-clear values
        /// give N/A. Anything else is formatted numerically by TOracleCommon.ChangeNumericFormat.
        /// The scenario name and best marker are wrapped around the result even when it is N/A.
        /// </summary>
        private string GetLabelText_ExactValue(object aCurrentValue, Scenario aScenario, bool aShowScenarioName)
        {
            string result = "";
            if (aCurrentValue != null)
            {
                if (IsDefaultValue(aCurrentValue))
                    result = rcTuningLab_TempForReport.ResolutionReport_NA;
                else
                {
                    if (IsDefaultClearValue(aCurrentValue))
                        result = rcTuningLab_TempForReport.ResolutionReport_NA;
                    else
                    {
                        // TimeSpan values are shown as whole milliseconds; the int cast truncates,
                        // so 1.9 ms becomes 1.
                        if (aCurrentValue is TimeSpan)
                            aCurrentValue = (int)((TimeSpan)aCurrentValue).TotalMilliseconds;

                        result = TOracleCommon.ChangeNumericFormat(aCurrentValue, false);
                    }
                }

                if (aShowScenarioName)
                {
                    if (FHasBestScenario && FBestScenario.Equals(aScenario))
                        result = string.Format(rcTuningLab_TempForReport.ResolutionReport_BestAlternForLabelTextNumericFormat, aScenario.ScenarioName, result);
                    else
                        result = string.Format(rcTuningLab_TempForReport.ResolutionReport_LabelTextNumericFormat, aScenario.ScenarioName, result);
                }
            }

            return result;
        }

        /// <summary>
        /// True when any report section that uses the selected scenario is switched on. The
        /// scenario list counts only in SelectedAlternativeOnly mode.
        /// </summary>
        private bool IsSelectedScenarioInfoNeeded()
        {
            return TParaQueue.Instance.ResolutionReportSummary.Value
                   || TParaQueue.Instance.ResolutionReportComparisonGraph.Value
                   || TParaQueue.Instance.ResolutionReportExStatisticsComparison.Value
                   || (TParaQueue.Instance.ResolutionReportScenarioList.Value && TParaQueue.Instance.ResolutionReportScenarioListMode.Value == TParaQueue.TPlanScenarioListMode.SelectedAlternativeOnly);
        }

        /// <summary>
        /// Asks the session for the scenario holding the extreme (best or worst, per type) value of
        /// the goal. The result is false when the session finds none.
        /// </summary>
        private bool IsBestGoalValueScenario(TOptimizationGoal aOptimizationGoal, Scenario aScenario, TExtremeType type)
        {
            Scenario scenario = FCurrentSession.SearchExtremeScenarioByGoal(aOptimizationGoal, type);
            return scenario != null && scenario.Equals(aScenario);
        }

        /// <summary>
        /// Sets widths on every row except row 0, giving column 0 twice the width of the others.
        /// Example: aCellWidth 40.7 gives 80 for the first column and 40 for the rest, because the
        /// cast truncates before doubling. A null table or negative width changes nothing.
        /// </summary>
        private void SetTheCellWidthInDetailExecutionStatisticsComparisonTables(XRTable aTable, double aCellWidth)
        {
            if (aTable != null && aCellWidth >= 0)
            {
                for (int i = 1; i < aTable.Rows.Count; i++)
                {
                    for (int j = 0; j < aTable.Rows[i].Cells.Count; j++)
                    {
                        if (j == 0)
                            aTable.Rows[i].Cells[j].Width = 2 * (int)aCellWidth; // i_0_HeadColumn
                        else
                            aTable.Rows[i].Cells[j].Width = (int)aCellWidth;
                    }
                }
            }
        }

        /// <summary>
        /// Appends one bordered cell to every row except row 0, adding a column for another
        /// scenario. Row 1 holds scenario names and uses the scenario-name font. Other rows use the
        /// statistics font, and a null font argument falls back to the matching Z_ default.
        /// </summary>
        private void AddNewCellToDetailExecutionStatisticsComparisonTables(XRTable aTable,Font aScenarioNameFont,Font aOtherStatisticFont)
        {
            if (aTable != null)
            {
                for (int i = 1; i < aTable.Rows.Count; i++)
                {
                    XRTableCell tblCell = new XRTableCell();
                    tblCell.Borders = BorderSide.All;
                    tblCell.BorderColor = Color.DarkGray;
                    // Two units of left and right padding, none top or bottom, at 100 dpi.
                    tblCell.Padding = new PaddingInfo(2, 2, 0, 0, 100f);
                    if (i == 1)
                    {
                        if (aScenarioNameFont != null)
                            tblCell.Font = aScenarioNameFont;
                        else
                            tblCell.Font = Z_ScenarioNameFont;

                        tblCell.TextAlignment = TextAlignment.MiddleLeft;
                    }
                    else
                    {
                        if (aOtherStatisticFont != null)
                            tblCell.Font = aOtherStatisticFont;
                        else
                            tblCell.Font = Z_OtherStatisticFont;

                        // The rows headed by the execution-count and status cells get left-aligned
                        // text; all other statistic rows are right-aligned.
                        if (aTable.Rows[i].Cells[0] == tableCellNoOfExecution || aTable.Rows[i].Cells[0] == tableCellStatus)
                            tblCell.TextAlignment = TextAlignment.MiddleLeft;
                        else
                            tblCell.TextAlignment = TextAlignment.MiddleRight;
                    }

                    aTable.Rows[i].Cells.Add(tblCell);
                }
            }
        }

        /// <summary>
        /// Writes the scenario name into row 1 at the given column, adding the best-alternative
        /// title format for the best scenario. The method does nothing for a null table or
        /// scenario, a table with fewer than two rows, or a column past the end of row 1.
        /// </summary>
        private void SetScenarioNameFieldForExeStatComparisonTables(XRTable aTable, int aColumnNumber, Scenario aScenario)
        {
            if (aTable != null && aScenario != null)
            {
                if (aTable.Rows.Count >= 2)
                {
                    if (aColumnNumber < aTable.Rows[1].Cells.Count)
                    {
                        if (FHasBestScenario && FBestScenario.Equals(aScenario))
                            aTable.Rows[1].Cells[aColumnNumber].Text = string.Format(rcTuningLab_TempForReport.ResolutionReport_BestAlternTitle, aScenario.ScenarioName);
                        else
                            aTable.Rows[1].Cells[aColumnNumber].Text = aScenario.ScenarioName;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the trace table title only when the benchmark scenario's trace statistics are
        /// not set up or failed to load. Any other status, or missing session, scenario or results,
        /// leaves the cell text unchanged.
        /// </summary>
        private void SetTraceStatisticTableTitle(XRTableCell aTableCell)
        {
            Scenario benchmarkScenario = FBenchmarkScenario;
            if (aTableCell != null && FCurrentSession != null && benchmarkScenario != null && benchmarkScenario.ExecSQLResults != null)
            {
                if (benchmarkScenario.ExecSQLResults.TraceStatStatus == TStatStatus.NotSetup)
                    aTableCell.Text = rcTuningLab_TempForReport.ResolutionReport_TraceIsNotSetUpTableTitle;
                else if (benchmarkScenario.ExecSQLResults.TraceStatStatus == TStatStatus.Error)
                    aTableCell.Text = rcTuningLab_TempForReport.ResolutionReport_TraceErrorRetrieving;
            }
        }

        /// <summary>
        /// Sets localized legend text on each chart series, looked up by the Z_ series-name
        /// constants. The original-value series is titled generically in benchmark and tune-only
        /// modes. In trace mode it takes the benchmark scenario's name. In any other mode its text
        /// is left as it is.
        /// </summary>
        private void SetLegendLocalization(DevExpressReportChart aChart)
        {
            switch (FCurrentSession.Mode)
            {
                case LabMode.BenchmarkAndTune:
                case LabMode.TuneOnly:
                    aChart.Series[Z_OriginalScenLegend].LegendText = rcTuningLab_TempForReport.C_Original_Title;
                    break;
                case LabMode.TuneFromTrace:
                    aChart.Series[Z_OriginalScenLegend].LegendText = FBenchmarkScenario.ScenarioName;
                    break;
            }

            aChart.Series[Z_BestValueLegend].LegendText = rcTuningLab_TempForReport.C_BestValue;
            aChart.Series[Z_WorstValueLegend].LegendText = rcTuningLab_TempForReport.C_WorstValue;
            aChart.Series[Z_ImprovedLegend].LegendText = rcTuningLab_TempForReport.C_Improved;
            aChart.Series[Z_NoImprovementLegend].LegendText = rcTuningLab_TempForReport.cHintNoImprovement;
            aChart.Series[Z_NoDataLegend].LegendText = rcTuningLab_TempForReport.ResolutionReport_NoDataLegend;
        }

        /// <summary>
        /// Returns -1 when either value is null and 0 when either is default. The result is the
        /// chart maximum for the benchmark scenario, a zero comparison value (avoiding division by
        /// zero) or a value that did not go down. Any other case gives the current-to-comparison
        /// ratio scaled to that maximum, rounded to two decimals.
        /// </summary>
        private double GetRelativeValue(object aValueForCompare, object aCurrentValue, Scenario aScenario)
        {
            double result = -1;

            if (aValueForCompare != null && aCurrentValue != null)
            {
                if (IsDefaultValue(aCurrentValue) || IsDefaultValue(aValueForCompare))
                    result = 0;
                else
                {
                    double iValueForCompare = CastValueToDouble(aValueForCompare);
                    double iCurrentValue = CastValueToDouble(aCurrentValue);

                    // Example: comparison 300, current 100 gives Math.Round(0.3333… ×
                    // Z_MaxResolutionChartValue, 2); comparison 100, current 100 gives the full
                    // maximum.
                    if (IsBenchmarkScenario(aScenario) || iValueForCompare == 0 || iValueForCompare <= iCurrentValue)
                        result = Z_MaxResolutionChartValue;
                    else
                        result = Math.Round((iCurrentValue / iValueForCompare) * Z_MaxResolutionChartValue, 2);
                }
            }

            return result;
        }

        /// <summary>
        /// Measures the comment text's rendered height in its font and places lblComments below it.
        /// The label's top becomes xrLabelComments.Top + height + the header spacing. For example,
        /// top 10 and height 14 put it at 24 plus that spacing; the height is truncated to int.
        /// </summary>
        private void SetUserCommentLabelPosition()
        {
            SizeF lblSize = Quest.Tuning.Common.CustomFontUtil.GetSizeOftheFontText(xrLabelComments.Font, xrLabelComments.Text);
            lblComments.Top = xrLabelComments.Top + (int)lblSize.Height + this.veriticalSpaceBetweenHeaderAndComponent;
        }
        #endregion | Private method |
    }
}
