/*
 * Custom-draws numeric cells of the scenario explorer grid. DrawFormateNumberStr gets the cell
 * text from GetFormateNumberStr, which reads the value from the Scenario rather than the cell. It
 * can have DrawBestText set a bold green font first, then paints the text itself. On selected and
 * unselected rows it marks any match of the grid's find-filter text in gold.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils.Paint;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using Quest.Tuning.Common;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.MdiLayout;
using System.Windows.Forms.Design;
using ActiproSoftware.WinUICore;
using ActiproSoftware.Windows.Extensions;
using DevExpress.XtraEditors.Drawing;
using Quest.Tuning.Common.Properties;
using DevExpress.XtraPrinting.Preview;
using Quest.Tuning.Oracle.Common.Utility;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList.Menu;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucScenarioExplorerGrid: BaseXtraUserControl
    {
        private void DrawFormateNumberStr(RowCellCustomDrawEventArgs e, Scenario aCurrentScenario, bool outstandBest)
        {
            // "" + e.CellValue turns null into an empty string, so null and empty cells both leave
            // the method before anything is changed.
            if (string.IsNullOrEmpty("" + e.CellValue))
                return;

            string sNewCellValueString = GetFormateNumberStr(e, aCurrentScenario);

            // The text is painted below with DrawMultiColorString, so the grid's own display text
            // is cleared and not shown as well.
            e.DisplayText = "";
            Rectangle r = e.Bounds;

            // Bold green is applied before the text is drawn, so the drawn text uses it.
            if (outstandBest)
            {
                DrawBestText(e, aCurrentScenario);
            }

            int labelIndex;
            if (grdViewScenarioExplorer.IsRowSelected(e.RowHandle))
            {
                // The match position is case-insensitive in the current culture, and -1 when the
                // filter is empty; for example, filter "23" in "1,234" gives 3.
                labelIndex = grdViewScenarioExplorer.FindFilterText == string.Empty ? -1 : sNewCellValueString.IndexOf(grdViewScenarioExplorer.FindFilterText, StringComparison.CurrentCultureIgnoreCase);

                if (labelIndex == -1)
                {
                    // With no match, a first call passes empty text with the cell's current back
                    // colour. The back colour is then switched to the focused-row colour before
                    // the full string is drawn with it.
                    XPaint.Graphics.DrawMultiColorString(e.Cache, r, string.Empty, grdViewScenarioExplorer.FindFilterText, e.Appearance, e.Appearance.BackColor, grdViewScenarioExplorer.Appearance.FocusedRow.BackColor, false, -1);
                    e.Appearance.BackColor = grdViewScenarioExplorer.Appearance.FocusedRow.BackColor;

                    XPaint.Graphics.DrawMultiColorString(e.Cache, r, sNewCellValueString, sNewCellValueString, e.Appearance, e.Appearance.ForeColor, e.Appearance.BackColor, false, -1);
                }
                else
                {
                    // With a match on a selected row, the back colour becomes the plain row colour
                    // and only the matched span at labelIndex is drawn on gold.
                    XPaint.Graphics.DrawMultiColorString(e.Cache, r, string.Empty, string.Empty, e.Appearance, e.Appearance.BackColor, grdViewScenarioExplorer.Appearance.FocusedRow.BackColor, false, -1);
                    e.Appearance.BackColor = grdViewScenarioExplorer.Appearance.Row.BackColor;

                    XPaint.Graphics.DrawMultiColorString(e.Cache, r, sNewCellValueString, grdViewScenarioExplorer.FindFilterText, e.Appearance, e.Appearance.ForeColor, Color.Gold, false, labelIndex);
                }
            }
            else
            {
                labelIndex = grdViewScenarioExplorer.FindFilterText == string.Empty ? -1 : sNewCellValueString.IndexOf(grdViewScenarioExplorer.FindFilterText, StringComparison.CurrentCultureIgnoreCase);
                if (labelIndex == -1)
                {
                    // Unselected rows follow the same two-call pattern as selected ones, with
                    // white in place of the focused-row colour.
                    XPaint.Graphics.DrawMultiColorString(e.Cache, r, string.Empty, grdViewScenarioExplorer.FindFilterText, e.Appearance, e.Appearance.BackColor, Color.White, false, -1);
                    // Scenario comparison grids keep their own back colour on unselected rows; the
                    // other owners take the row colour.
                    if (FGridOwner != TGridOwner.ScenarioComparison)
                    {
                        e.Appearance.BackColor = grdViewScenarioExplorer.Appearance.Row.BackColor;
                    }
                    XPaint.Graphics.DrawMultiColorString(e.Cache, r, sNewCellValueString, sNewCellValueString, e.Appearance, e.Appearance.ForeColor, e.Appearance.BackColor, false, -1);
                }
                else
                {
                    XPaint.Graphics.DrawMultiColorString(e.Cache, r, string.Empty, grdViewScenarioExplorer.FindFilterText, e.Appearance, e.Appearance.BackColor, Color.Gold, false, -1);
                    if (FGridOwner != TGridOwner.ScenarioComparison)
                    {
                        e.Appearance.BackColor = grdViewScenarioExplorer.Appearance.Row.BackColor;
                    }
                    XPaint.Graphics.DrawMultiColorString(e.Cache, r, sNewCellValueString, grdViewScenarioExplorer.FindFilterText, e.Appearance, e.Appearance.ForeColor, Color.Gold, false, labelIndex);
                }
            }
        }

        private void DrawBestText(RowCellCustomDrawEventArgs e, Scenario aCurrentScenario)
        {
            // The column's field name picks the optimisation goal, and the lab's best scenario for
            // that goal is looked up.
            TOptimizationGoal theGoal = LabCommon.GetOptimizationGoalbyFieldName(e.Column.FieldName);
            Scenario aBest = FCurrentLab.SearchExtremeScenarioByGoal(theGoal, TExtremeType.Best);
            Font newFont = FontExtension.ToBold(e.Appearance.Font, false);
            // Only the best scenario's own row is emphasised, and only when it beats the benchmark
            // for that goal. The comparison bar column and a lab with no best scenario are
            // skipped.
            if (e.Column != grdColComparisonBar && aBest != null && aBest.ScenarioID == aCurrentScenario.ScenarioID &&
                (FCurrentLab.IsBetterThanBenchmark(aBest, theGoal))
                )
            {
                e.Appearance.Font = newFont;
                if (!grdViewScenarioExplorer.IsRowSelected(e.RowHandle))
                {
                    // Dark green is used on unselected rows, and a brighter green on selected
                    // rows.
                    e.Appearance.ForeColor = Color.FromArgb(0, 128, 0);
                }
                else
                {
                    e.Appearance.ForeColor = Color.FromArgb(0, 250, 0);
                }
            }
        }

        private string GetFormateNumberStr(RowCellCustomDrawEventArgs e, Scenario aSce)
        {
            if (string.IsNullOrEmpty("" + e.CellValue))
                return String.Empty;
            string s = "";
            double temp;
            // The value is fetched from the scenario by field name; e.CellValue is only checked
            // for emptiness.
            object v = aSce.GetValueByFieldName(e.Column.FieldName);
            // Values that don't parse, or that are negative, leave s empty. For example, "-1"
            // gives "", so DrawFormateNumberStr paints a blank cell.
            if (DisplayFormat.TryParse("" + v, out temp) && temp >= 0)
            {
                switch (e.Column.FieldName)
                {
                    case "PlanCost":
                        // PlanCost goes through DisplayFormat.ToDisplayFloatOptional with the
                        // parsed double. Every other field passes the raw value to
                        // ChangeNumericFormat.
                        s = DisplayFormat.ToDisplayFloatOptional(temp);
                        break;
                    default:
                        s = Quest.Tuning.Oracle.Common.TOracleCommon.ChangeNumericFormat(v, false);
                        break;
                }
            }
            return s;
        }

    }
}
