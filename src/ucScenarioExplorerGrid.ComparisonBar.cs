/*
 * Custom-draws one cell of the scenario explorer grid, comparing a scenario's statistic for that
 * column against the lab's original scenario. Both values are read from the scenarios, and the
 * time columns are turned into seconds. A bar fraction and brush are chosen from that comparison,
 * and the value is then drawn as a bar, text, or both, depending on StatisticDisplayStyle. It
 * relies on shared state of the control: FCurrentLab, the four scenario brushes, FGridOwner, and
 * the find-panel text and selection of grdViewScenarioExplorer. The text-drawing branches draw the
 * text themselves and return, so the grid never paints its own DisplayText over them.
 */
using Devart.Data.Oracle;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Utils.Paint;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.SQLab;
using Quest.Tuning.SQLWorkload;
using Quest.Tuning.SQLWorkload.Support;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// The tuning session scenario explorer grid. 
    /// </summary>
    public partial class ucScenarioExplorerGrid : BaseXtraUserControl
    {
        #region Private Methods

        /// <summary>
        /// Draws the cell in e for aCurrentScenario. e.DisplayText is cleared up front and restored
        /// only on the plain-text path near the end, so every other path leaves the grid nothing to
        /// draw itself.
        /// </summary>
        private void ImplementComparisonBar(RowCellCustomDrawEventArgs e, Scenario aCurrentScenario)
        {
            // Records the column on every call, before any of the null checks below, so columns
            // are tracked even when nothing is drawn for them.
            FColumnsThatCouldBeWithBars.Add(e.Column);

            string columnFieldName = e.Column.FieldName;
            // Nothing is drawn and e is left untouched when there is no current scenario, no lab,
            // no original scenario, or no field name.
            if ((aCurrentScenario != null)
                && (FCurrentLab != null) && (FCurrentLab.OriginalScenario != null)
                && (!string.IsNullOrEmpty(columnFieldName)))
            {
                // The bar is inset 3 px on every side; a cell at (10,5) sized 100x20 gives a bar
                // at (13,8) sized 94x14.
                int border = 3;

                Rectangle barBounds = e.Bounds;
                barBounds.X = barBounds.X + border;
                barBounds.Y = barBounds.Y + border;
                barBounds.Height = barBounds.Height - (border * 2);
                barBounds.Width = barBounds.Width - (border * 2);

                // Defaults: a full-width bar and no brush; a value of -1 below marks a scenario
                // without an execution result.
                double CellNewWidthPercent = 1;
                double originalValue = 0;
                double newValue = 0;
                string valueStr = "";
                Brush barBrush = null;

                // Cleared so the grid does not draw the raw value under the custom drawing.
                e.DisplayText = "";

                // The best scenario for the goal that matches this column drives both the best
                // brush and the bold green text.
                TOptimizationGoal optimizationGoalbyFieldName = LabCommon.GetOptimizationGoalbyFieldName(columnFieldName);
                Scenario bestResult = FCurrentLab.SearchExtremeScenarioByGoal(optimizationGoalbyFieldName, TExtremeType.Best);

                // Elapsed-time columns hold TimeSpan text and are compared in seconds;
                // "00:01:30.5" becomes 90.5.
                if ((columnFieldName == "FirstRowElapsed")
                    || (columnFieldName == "TotalElapsedTime"))
                {
                    if (!FCurrentLab.OriginalScenario.HasExeResult)
                    {
                        originalValue = -1;
                    }
                    else
                    {
                        TimeSpan tmpSpan = new TimeSpan(0, 0, 0, 0, -1);
                        // Appending "" turns a null field value into an empty string. A failed
                        // TryParse leaves TimeSpan.Zero, giving 0 seconds, and any negative span
                        // is clamped to 0.
                        TimeSpan.TryParse(FCurrentLab.OriginalScenario.GetValueByFieldName(columnFieldName) + "", out tmpSpan);
                        if (tmpSpan < new TimeSpan(0, 0, 0, 0, 0))
                        {
                            originalValue = 0;
                        }
                        else
                        {
                            originalValue = tmpSpan.TotalSeconds;
                        }
                    }

                    if (!aCurrentScenario.HasExeResult)
                    {
                        newValue = -1;
                    }
                    else
                    {
                        TimeSpan tmpSpan = new TimeSpan(0, 0, 0, 0, -1);
                        // Same parsing for the scenario being drawn, so both sides use the same
                        // seconds scale.
                        TimeSpan.TryParse(aCurrentScenario.GetValueByFieldName(columnFieldName) + "", out tmpSpan);
                        if (tmpSpan < new TimeSpan(0, 0, 0, 0, 0))
                        {
                            newValue = 0;
                        }
                        else
                        {
                            newValue = tmpSpan.TotalSeconds;
                        }
                    }
                }
                else
                {
                    if (!FCurrentLab.OriginalScenario.HasExeResult)
                    {
                        originalValue = -1;
                    }
                    else
                    {
                        // Non-time columns are parsed as numbers through DisplayFormat.TryParse.
                        DisplayFormat.TryParse(FCurrentLab.OriginalScenario.GetValueByFieldName(columnFieldName) + "", out originalValue);
                    }
                    if (!aCurrentScenario.HasExeResult)
                    {
                        newValue = -1;
                    }
                    else
                    {
                        DisplayFormat.TryParse(aCurrentScenario.GetValueByFieldName(columnFieldName) + "", out newValue);
                    }
                }

                // The original scenario's row is compared with itself. Its bar width is never
                // scaled here, so in Graphs mode it fills the inset cell. A zero value forces the
                // fraction to 1, which the text-before-graphs layout reuses. The valueStr written
                // by GetPercent is replaced further down before it is drawn.
                if (FCurrentLab.OriginalScenario.ScenarioID == aCurrentScenario.ScenarioID) // original exe
                {
                    if ((FCurrentLab.OriginalScenario.HasExeResult) && (originalValue >= 0))
                    {
                        CellNewWidthPercent = TOracleCommon.GetPercent(originalValue, originalValue, ref valueStr);
                        if (originalValue == 0)
                        {
                            CellNewWidthPercent = 1;
                        }
                        barBrush = originalExe;
                    }
                }
                else // others
                {
                    // Other rows get a bar only when the raw value is non-null and both scenarios
                    // executed; otherwise barBrush stays null and no bar is drawn.
                    if ((aCurrentScenario.GetValueByFieldName(columnFieldName) != null) // value not null -> not invalid
                        && (aCurrentScenario.HasExeResult))
                    {
                        if ((FCurrentLab.OriginalScenario.HasExeResult) && (originalValue >= 0))
                        {
                            CellNewWidthPercent = TOracleCommon.GetPercent(newValue, originalValue, ref valueStr);

                            // The fraction is capped at 1, and equal values or a zero original
                            // force it to 1. A returned 0.4 on a 94 px bar gives (int)(94*0.4)=37
                            // px; a returned 1.3 is capped to the full 94 px.
                            CellNewWidthPercent = CellNewWidthPercent > 1 ? 1 : CellNewWidthPercent;
                            if ((newValue == originalValue)
                                || (originalValue == 0))
                            {
                                CellNewWidthPercent = 1;
                            }

                            // This scaled width is used by the Graphs and TextInGraphs styles; the
                            // text-before-graphs layout recomputes the width from the space left
                            // after the text.
                            barBounds.Width = (int)(barBounds.Width * CellNewWidthPercent);

                            // After the cap, >= 1 means exactly 1, i.e. no shorter than the
                            // original, and gets the bad brush. A negative fraction leaves
                            // barBrush null, so no bar is drawn.
                            if (CellNewWidthPercent >= 1)
                            {
                                barBrush = badScenario;
                            }
                            else if (CellNewWidthPercent >= 0)
                            {
                                // The best brush goes only to the row that is the best scenario
                                // for this goal and also beats the benchmark; other shorter bars
                                // get the nice brush.
                                if ((bestResult != null) && (bestResult.ScenarioID == aCurrentScenario.ScenarioID)
                                    && (FCurrentLab.IsBetterThanBenchmark(bestResult, optimizationGoalbyFieldName)))
                                {
                                    barBrush = bestScenario;
                                }
                                else
                                {
                                    barBrush = niceScenario;
                                }
                            }
                        }
                    }
                }

                Rectangle textRect = e.Bounds;

                // The text shown is always rebuilt here from the scenario, whatever GetPercent
                // wrote earlier.
                if ((columnFieldName == "FirstRowElapsed")
                    || (columnFieldName == "TotalElapsedTime"))
                {
                    valueStr = LabCommon.GetFormatDateTimeStr(aCurrentScenario, columnFieldName);
                }
                else
                {
                    valueStr = GetFormateNumberStr(e, aCurrentScenario);
                }

                // Widths below are measured with the bold font, so the layout does not shift when
                // a row is shown in bold.
                Font boldFont = e.Appearance.Font.ToBold(false);

                // The best, benchmark-beating row is shown in bold, except in the comparison bar
                // column. The green fore color is applied only when the row is not selected.
                if ((e.Column != grdColComparisonBar)
                    && (bestResult != null) && (bestResult.ScenarioID == aCurrentScenario.ScenarioID)
                    && (FCurrentLab.IsBetterThanBenchmark(bestResult, optimizationGoalbyFieldName)))
                {
                    e.Appearance.Font = boldFont;
                    if (!grdViewScenarioExplorer.IsRowSelected(e.RowHandle))
                    {
                        e.Appearance.ForeColor = Color.FromArgb((int)(0), 128, 0);
                    }
                }

                // The column's maximum value sizes a fixed text slot, so bars in different rows
                // line up.
                string MaxValue = GetMaxByScenarioFieldName(columnFieldName) + "";
                switch (columnFieldName)
                {
                    case "TotalCPU":
                    case "ParseCPU":
                    case "ParseElap":
                    case "IO":
                    case "WaitsTotal":
                    case "WaitOther":
                    case "ParseExeFetchTotal":
                    case "TraceCPU":
                    case "TraceOther":
                        {
                            if (!string.IsNullOrEmpty(MaxValue))
                            {
                                MaxValue = DisplayFormat.ToDisplay(Convert.ToDouble(MaxValue));
                            }
                            break;
                        }
                }

                // Widths are rounded away from zero; MaxValueWidth sizes the text slot for numeric
                // columns, and valueWidth sizes it for time columns.
                SizeF MaxValueSize = e.Graphics.MeasureString(MaxValue, boldFont);
                int MaxValueWidth = Convert.ToInt32(Math.Round(MaxValueSize.Width, MidpointRounding.AwayFromZero));

                SizeF valueSize = e.Graphics.MeasureString(valueStr, boldFont);
                int valueWidth = Convert.ToInt32(Math.Round(valueSize.Width, MidpointRounding.AwayFromZero));

                // Runs before any bar or text is drawn, in every display style.
                CTRCustomDrawDisableRow(e, aCurrentScenario);

                switch (StatisticDisplayStyle)
                {
                    // Bar only; since DisplayText was cleared, no number appears.
                    case TStatisticDisplayStyle.Graphs:
                        if (barBrush != null)
                        {
                            e.Graphics.FillRectangle(barBrush, barBounds);
                        }
                        break;
                    // Bar first, then the text left-aligned 3 px in, drawn on top of the bar.
                    case TStatisticDisplayStyle.TextInGraphs:
                        if (barBrush != null)
                        {
                            e.Graphics.FillRectangle(barBrush, barBounds);
                        }

                        textRect = e.Bounds;
                        textRect.X = textRect.X + border;
                        e.Appearance.GetTextOptions().HAlignment = HorzAlignment.Near;

                        // Each text branch makes two DrawMultiColorString calls: one with empty
                        // text, then one with valueStr. When the find-panel text occurs in
                        // valueStr, it is highlighted in gold at the found position; otherwise
                        // valueStr is drawn with the row's colors.
                        if (grdViewScenarioExplorer.IsRowSelected(e.RowHandle))
                        {
                            // An empty find text is mapped to -1 explicitly, because IndexOf with
                            // an empty string returns 0 and would count as a match. The search
                            // ignores case under the current culture.
                            int foundPosForSelect = grdViewScenarioExplorer.FindFilterText != string.Empty ? valueStr.IndexOf(grdViewScenarioExplorer.FindFilterText, StringComparison.CurrentCultureIgnoreCase) : -1;
                            if (foundPosForSelect == -1)
                            {
                                XPaint.Graphics.DrawMultiColorString(e.Cache, textRect, string.Empty, grdViewScenarioExplorer.FindFilterText, e.Appearance, e.Appearance.BackColor, grdViewScenarioExplorer.Appearance.FocusedRow.BackColor, false);

                                // A selected row with no match draws its text on the focused-row
                                // back color.
                                e.Appearance.BackColor = grdViewScenarioExplorer.Appearance.FocusedRow.BackColor;

                                XPaint.Graphics.DrawMultiColorString(e.Cache, textRect, valueStr, valueStr, e.Appearance, e.Appearance.ForeColor, e.Appearance.BackColor, false);
                            }
                            else
                            {
                                XPaint.Graphics.DrawMultiColorString(e.Cache, textRect, string.Empty, string.Empty, e.Appearance, e.Appearance.BackColor, grdViewScenarioExplorer.Appearance.FocusedRow.BackColor, false);

                                // When there is a match, the text's back color is switched to the
                                // normal row color, so only the gold highlight stands out.
                                e.Appearance.BackColor = grdViewScenarioExplorer.Appearance.Row.BackColor;

                                XPaint.Graphics.DrawMultiColorString(e.Cache, textRect, valueStr, grdViewScenarioExplorer.FindFilterText, e.Appearance, e.Appearance.ForeColor, Color.Gold, false, foundPosForSelect);
                            }
                        }
                        else
                        {
                            int foundPosForUnSelect = grdViewScenarioExplorer.FindFilterText != string.Empty ? valueStr.IndexOf(grdViewScenarioExplorer.FindFilterText, StringComparison.CurrentCultureIgnoreCase) : -1;
                            if (foundPosForUnSelect == -1)
                            {
                                XPaint.Graphics.DrawMultiColorString(e.Cache, textRect, string.Empty, grdViewScenarioExplorer.FindFilterText, e.Appearance, e.Appearance.BackColor, Color.White, false);

                                // In the scenario-comparison grid the cell keeps its own back
                                // color instead of the normal row color.
                                if (FGridOwner != ucScenarioExplorerGrid.TGridOwner.ScenarioComparison)
                                {
                                    e.Appearance.BackColor = grdViewScenarioExplorer.Appearance.Row.BackColor;
                                }

                                XPaint.Graphics.DrawMultiColorString(e.Cache, textRect, valueStr, valueStr, e.Appearance, e.Appearance.ForeColor, e.Appearance.BackColor, false);
                            }
                            else
                            {
                                XPaint.Graphics.DrawMultiColorString(e.Cache, textRect, string.Empty, grdViewScenarioExplorer.FindFilterText, e.Appearance, e.Appearance.BackColor, Color.Gold, false);

                                if (FGridOwner != ucScenarioExplorerGrid.TGridOwner.ScenarioComparison)
                                {
                                    e.Appearance.BackColor = grdViewScenarioExplorer.Appearance.Row.BackColor;
                                }

                                XPaint.Graphics.DrawMultiColorString(e.Cache, textRect, valueStr, grdViewScenarioExplorer.FindFilterText, e.Appearance, e.Appearance.ForeColor, Color.Gold, false, foundPosForUnSelect);
                            }
                        }
                        break;
                    // Text styles are right-aligned by default, and a plain value falls through to
                    // DisplayText for the grid to draw.
                    case TStatisticDisplayStyle.Text:
                    case TStatisticDisplayStyle.TextBeforeGraphs:
                    case TStatisticDisplayStyle.OnlyBestSQLCriterial:
                        textRect = e.Bounds;
                        e.Appearance.GetTextOptions().HAlignment = HorzAlignment.Far;
                        // A bar next to the text is drawn for TextBeforeGraphs, or for
                        // OnlyBestSQLCriterial when this is the comparison bar column and the
                        // column's goal is the lab's current goal. Any other case goes straight to
                        // the plain-text path.
                        if ((StatisticDisplayStyle == TStatisticDisplayStyle.TextBeforeGraphs)
                            || ((StatisticDisplayStyle == TStatisticDisplayStyle.OnlyBestSQLCriterial)
                            && (CurrentLabOptimizationGoal == optimizationGoalbyFieldName)
                            && (e.Column == grdColComparisonBar)))
                        {
                            // When the original has no result, the text keeps the full cell. This
                            // also means barBrush is null, since both brush paths require
                            // originalValue >= 0.
                            if ((originalValue >= 0))
                            {
                                if ((columnFieldName == "FirstRowElapsed") || (columnFieldName == "TotalElapsedTime"))
                                { textRect.Width = valueWidth; }
                                else
                                { textRect.Width = MaxValueWidth; }
                                // The text slot starts 11 px into the cell. With cell X 10 and
                                // MaxValueWidth 40, it spans 21 to 61 and the bar starts at 64.
                                textRect.X = e.Bounds.X + 11;
                                if (aCurrentScenario.HasExeResult == false
                                      && !string.IsNullOrEmpty(valueStr)
                                      && e.Column.FieldName == "TotalElapsedTime")
                                {
                                    // A TotalElapsedTime value shown for a scenario without an
                                    // execution result is moved 7 px further left.
                                    textRect.X = textRect.X - 7;
                                }
                                barBounds.X = textRect.Right + border;
                            }
                            if (barBrush != null)
                            {
                                // The bar fills the space after the text, scaled by the fraction.
                                // With cell right 210, text right 61 and fraction 0.5, the width
                                // is (210-61-3)*0.5 = 73 px. A start past the cell gives no bar;
                                // otherwise any bar is at least 1 px wide.
                                barBounds.Width = (int)((e.Bounds.Right - textRect.Right - border) * CellNewWidthPercent);
                                if (barBounds.Left > e.Bounds.Right)
                                {
                                    barBounds.Width = 0;
                                }
                                else if (barBounds.Width <= 0)
                                {
                                    barBounds.Width = 1;
                                }
                            }
                            // If the text slot overflows the cell, the text is drawn across the
                            // whole cell with no bar.
                            if (textRect.Right > e.Bounds.Right)
                            {
                                textRect = e.Bounds;

                                if (grdViewScenarioExplorer.IsRowSelected(e.RowHandle))
                                {
                                    int foundPosForMaxValueSelect = grdViewScenarioExplorer.FindFilterText != string.Empty ? valueStr.IndexOf(grdViewScenarioExplorer.FindFilterText, StringComparison.CurrentCultureIgnoreCase) : -1;
                                    if (foundPosForMaxValueSelect == -1)
                                    {
                                        XPaint.Graphics.DrawMultiColorString(e.Cache, textRect, string.Empty, grdViewScenarioExplorer.FindFilterText, e.Appearance, grdViewScenarioExplorer.Appearance.FocusedRow.BackColor, grdViewScenarioExplorer.Appearance.FocusedRow.BackColor, false);

                                        e.Appearance.BackColor = grdViewScenarioExplorer.Appearance.FocusedRow.BackColor;

                                        XPaint.Graphics.DrawMultiColorString(e.Cache, textRect, valueStr, valueStr, e.Appearance, e.Appearance.ForeColor, e.Appearance.BackColor, false);
                                    }
                                    else
                                    {
                                        XPaint.Graphics.DrawMultiColorString(e.Cache, textRect, string.Empty, string.Empty, e.Appearance, grdViewScenarioExplorer.Appearance.FocusedRow.BackColor, grdViewScenarioExplorer.Appearance.FocusedRow.BackColor, false);

                                        e.Appearance.BackColor = grdViewScenarioExplorer.Appearance.Row.BackColor;

                                        XPaint.Graphics.DrawMultiColorString(e.Cache, textRect, valueStr, grdViewScenarioExplorer.FindFilterText, e.Appearance, e.Appearance.ForeColor, Color.Gold, false, foundPosForMaxValueSelect);
                                    }
                                }
                                else
                                {
                                    int foundPosForMaxValueUnSelect = grdViewScenarioExplorer.FindFilterText != string.Empty ? valueStr.IndexOf(grdViewScenarioExplorer.FindFilterText, StringComparison.CurrentCultureIgnoreCase) : -1;
                                    if (foundPosForMaxValueUnSelect == -1)
                                    {
                                        XPaint.Graphics.DrawMultiColorString(e.Cache, textRect, string.Empty, grdViewScenarioExplorer.FindFilterText, e.Appearance, e.Appearance.BackColor, Color.White, false);
                                        if (FGridOwner != ucScenarioExplorerGrid.TGridOwner.ScenarioComparison)
                                        {
                                            e.Appearance.BackColor = grdViewScenarioExplorer.Appearance.Row.BackColor;
                                        }

                                        XPaint.Graphics.DrawMultiColorString(e.Cache, textRect, valueStr, valueStr, e.Appearance, e.Appearance.ForeColor, e.Appearance.BackColor, false);
                                    }
                                    else
                                    {
                                        XPaint.Graphics.DrawMultiColorString(e.Cache, textRect, string.Empty, grdViewScenarioExplorer.FindFilterText, e.Appearance, e.Appearance.BackColor, Color.Gold, false);
                                        if (FGridOwner != ucScenarioExplorerGrid.TGridOwner.ScenarioComparison)
                                        {
                                            e.Appearance.BackColor = grdViewScenarioExplorer.Appearance.Row.BackColor;
                                        }

                                        XPaint.Graphics.DrawMultiColorString(e.Cache, textRect, valueStr, grdViewScenarioExplorer.FindFilterText, e.Appearance, e.Appearance.ForeColor, Color.Gold, false, foundPosForMaxValueUnSelect);
                                    }
                                }
                                // Returns so the grid does not draw anything over the custom text;
                                // DisplayText stays empty.
                                return;
                            }
                            else
                            {
                                // The bar is drawn only when there is text beside it.
                                if (barBrush != null && !string.IsNullOrEmpty(valueStr))
                                {
                                    e.Graphics.FillRectangle(barBrush, barBounds);
                                }
                                if (grdViewScenarioExplorer.IsRowSelected(e.RowHandle))
                                {
                                    int foundPosForValueSelect = grdViewScenarioExplorer.FindFilterText != string.Empty ? valueStr.IndexOf(grdViewScenarioExplorer.FindFilterText, StringComparison.CurrentCultureIgnoreCase) : -1;
                                    if (foundPosForValueSelect == -1)
                                    {
                                        XPaint.Graphics.DrawMultiColorString(e.Cache, textRect, string.Empty, grdViewScenarioExplorer.FindFilterText, e.Appearance, grdViewScenarioExplorer.Appearance.FocusedRow.BackColor, grdViewScenarioExplorer.Appearance.FocusedRow.BackColor, false);
                                        e.Appearance.BackColor = grdViewScenarioExplorer.Appearance.FocusedRow.BackColor;

                                        XPaint.Graphics.DrawMultiColorString(e.Cache, textRect, valueStr, valueStr, e.Appearance, e.Appearance.ForeColor, e.Appearance.BackColor, false);
                                    }
                                    else
                                    {
                                        XPaint.Graphics.DrawMultiColorString(e.Cache, textRect, string.Empty, string.Empty, e.Appearance, grdViewScenarioExplorer.Appearance.FocusedRow.BackColor, grdViewScenarioExplorer.Appearance.FocusedRow.BackColor, false);

                                        e.Appearance.BackColor = grdViewScenarioExplorer.Appearance.Row.BackColor;

                                        XPaint.Graphics.DrawMultiColorString(e.Cache, textRect, valueStr, grdViewScenarioExplorer.FindFilterText, e.Appearance, e.Appearance.ForeColor, Color.Gold, false, foundPosForValueSelect);
                                    }
                                    // Same early return for a selected row after its text is
                                    // drawn.
                                    return;
                                }
                                else
                                {
                                    int foundPosForValueUnSelect = grdViewScenarioExplorer.FindFilterText != string.Empty ? valueStr.IndexOf(grdViewScenarioExplorer.FindFilterText, StringComparison.CurrentCultureIgnoreCase) : -1;
                                    if (foundPosForValueUnSelect == -1)
                                    {
                                        XPaint.Graphics.DrawMultiColorString(e.Cache, textRect, string.Empty, grdViewScenarioExplorer.FindFilterText, e.Appearance, e.Appearance.BackColor, Color.White, false);
                                        if (FGridOwner != ucScenarioExplorerGrid.TGridOwner.ScenarioComparison)
                                        {
                                            e.Appearance.BackColor = grdViewScenarioExplorer.Appearance.Row.BackColor;
                                        }

                                        XPaint.Graphics.DrawMultiColorString(e.Cache, textRect, valueStr, valueStr, e.Appearance, e.Appearance.ForeColor, e.Appearance.BackColor, false);
                                    }
                                    else
                                    {
                                        XPaint.Graphics.DrawMultiColorString(e.Cache, textRect, string.Empty, grdViewScenarioExplorer.FindFilterText, e.Appearance, e.Appearance.BackColor, Color.Gold, false);
                                        if (FGridOwner != ucScenarioExplorerGrid.TGridOwner.ScenarioComparison)
                                        {
                                            e.Appearance.BackColor = grdViewScenarioExplorer.Appearance.Row.BackColor;
                                        }

                                        XPaint.Graphics.DrawMultiColorString(e.Cache, textRect, valueStr, grdViewScenarioExplorer.FindFilterText, e.Appearance, e.Appearance.ForeColor, Color.Gold, false, foundPosForValueUnSelect);
                                    }
                                }
                                // Unselected rows return here too, so only the plain-text path
                                // below reaches the grid's own text drawing.
                                return;
                            }
                        }
                        // Plain-text styles hand the formatted value back to the grid, which draws
                        // it right-aligned.
                        e.DisplayText = valueStr;
                        break;
                    // Any other style draws nothing more, and the cell text stays empty.
                    default:
                        break;
                }
            }
        }
        #endregion
    }
}
