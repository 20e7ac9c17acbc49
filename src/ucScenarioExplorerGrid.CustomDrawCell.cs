/*
 * Paints the cells of the scenario explorer grid, one scenario per row. The custom-draw handler
 * maps the event's row handle to a data row and reads its ScenarioID. It then looks up the
 * Scenario in FCurrentLab and picks a rendering by column: formatted times and numbers, comparison
 * bars depending on StatisticDisplayStyle, status text and icons, and the scenario name with
 * classification or best-alternative icons. Status and name cells highlight the grid's find-filter
 * text with XPaint. CTRCustomDrawDisableRow runs after the column drawing so that rows the CTR
 * setup grid rejects are greyed out.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using DevExpress.Utils;
using DevExpress.Utils.Paint;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Lab;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Oracle.Queue.TuningLab;
using Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraRichEdit.Layout;
using SQLWorkload;

namespace Quest.Tuning.Oracle.Queue {
    /// <summary>
    /// Class for ucScenarioExplorerGrid.
    /// </summary>
    public partial class ucScenarioExplorerGrid : BaseXtraUserControl {
        /// <summary>
        /// Process for ScenarioExplorer custom drawing.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void grdViewScenarioExplorer_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e) {
            // GetRowHandle translates the event's handle. A result of -1 or less means there is no
            // data row, so scenario_ID stays null and the handler returns without custom drawing.
            var i = GetRowHandle(e.RowHandle);
            object scenario_ID = null;
            if (i > -1)
            {
                scenario_ID = grdViewScenarioExplorer.GetRowCellValue(i, "ScenarioID");
            }

            Scenario sce = null;
            var indicatorRect = e.Bounds;

            if (FCurrentLab != null && scenario_ID != null) {
                sce = FCurrentLab.GetScenarioById(Convert.ToInt32(scenario_ID));
            }

            // Without a lab or a matching scenario the cell is left to the grid's default drawing,
            // and the greying step at the end is skipped as well.
            if (sce == null) {
                return;
            }

            // Description and result-comparison cells get no column-specific drawing, but they
            // still reach the greying step at the end.
            if (e.Column != grdColDescription && e.Column != grdColResultComparison) {
                if (e.Column == grdColFirstRowElapsed || e.Column == grdColLastRowElapsed || e.Column == grdColTotalElapsedTime) {
                    // In current-value mode the elapsed times are shown as right-aligned time
                    // strings and then passed with the scenario to DrawBestText. In any other
                    // display style the value is drawn as a comparison bar.
                    if (StatisticDisplayStyle == TStatisticDisplayStyle.CurrentValue || e.Column == grdColPlanCost) {
                        e.Appearance.GetTextOptions().HAlignment = HorzAlignment.Far;
                        e.DisplayText = LabCommon.GetFormatDateTimeStr(sce, e.Column.FieldName);

                        DrawBestText(e, sce);
                    }
                    else {
                        ImplementComparisonBar(e, sce);
                    }
                }
                else if (e.Column == grdColPlanCost && sce.PlanCost >= 0) {
                    // A negative plan cost skips this branch and falls to the final else. There
                    // the plan-cost check sends it through DrawFormateNumberStr with true instead
                    // of false.
                    DrawFormateNumberStr(e,sce, false);
                }
                else if (e.Column == grdColRemarks) {
                    // The remark is read from the scenario by field name. A value that is not a
                    // string gives null text because of the as cast.
                    e.DisplayText = sce.GetValueByFieldName(e.Column.FieldName) as string;
                }
                else if (e.Column == grdColStatus ) {

                    // The grid's own status text is cleared, and the status is painted below with
                    // DrawMultiColorString so that a find-filter match can be highlighted.
                    e.DisplayText = "";

                    // A selected row is highlighted only while the grid has the focus; otherwise its
                    // status keeps the colour of an unselected row.
                    e.Appearance.ForeColor = LabCommon.GetDisplayTextColorByScenarioStatus(sce.Status, grdViewScenarioExplorer.IsRowSelected(e.RowHandle) && grdScenarioExplorer.ContainsFocus);

                    var status = LabCommon.GetDisplayTextByScenarioStatus(sce, true);
                    // The status reads Executing only while the TotalElapsedTime cell holds the
                    // planning marker. In any other executing state the cell text becomes empty,
                    // and the status icon column shows the execution-end image instead.
                    if (status == rcLabCommon.Executing && i > -1) 
                    { 
                        scenario_ID = grdViewScenarioExplorer.GetRowCellValue(i, "TotalElapsedTime");
                        if(scenario_ID.ToString() != "-00:00:00.0010000")//If the value is this, then it indicates the planning step of state (estimate plan step)
                        { 
                            status = string.Empty; 
                        }
                    }
                    // Holds the position of the find-filter text inside the status, ignoring case.
                    // It is -1 when the filter is empty or not found. For example, status
                    // "Executing" with filter "cut" gives 3.
                    var indexOfsubString = grdViewScenarioExplorer.FindFilterText != string.Empty ? status.IndexOf(grdViewScenarioExplorer.FindFilterText,StringComparison.CurrentCultureIgnoreCase) : -1; 
                    // On a selected row without a match, a first call with empty text uses the
                    // focused-row back colour, and the status is then drawn on that colour. With a
                    // match, the back colour switches to the ordinary row colour and the matched
                    // part is drawn with gold starting at indexOfsubString.
                    if (grdViewScenarioExplorer.IsRowSelected(e.RowHandle)) {
                        if (indexOfsubString == -1) 
                        { 
                            XPaint.Graphics.DrawMultiColorString(e.Cache, indicatorRect, string.Empty, grdViewScenarioExplorer.FindFilterText, e.Appearance,e.Appearance.BackColor,grdViewScenarioExplorer.Appearance.FocusedRow.BackColor, false); 
                            e.Appearance.BackColor = grdViewScenarioExplorer.Appearance.FocusedRow.BackColor;
                            XPaint.Graphics.DrawMultiColorString(e.Cache, indicatorRect, status, status, e.Appearance,e.Appearance.ForeColor,e.Appearance.BackColor, false); 
                        }
                        else { 
                            XPaint.Graphics.DrawMultiColorString(e.Cache, indicatorRect, string.Empty, string.Empty, e.Appearance,e.Appearance.BackColor,grdViewScenarioExplorer.Appearance.FocusedRow.BackColor, false); 
                            // With a match, the selection colour gives way to the row colour
                            // before the gold-highlighted text is drawn.
                            e.Appearance.BackColor = grdViewScenarioExplorer.Appearance.Row.BackColor; 
                            XPaint.Graphics.DrawMultiColorString(e.Cache, indicatorRect, status, grdViewScenarioExplorer.FindFilterText, e.Appearance, e.Appearance.ForeColor, System.Drawing.Color.Gold, false, indexOfsubString); 
                        } 
                    }
                    else {
                        // Unselected rows follow the same two-pass pattern, with white or gold
                        // passed to the first, empty pass.
                        if (indexOfsubString == -1) 
                        { 
                            XPaint.Graphics.DrawMultiColorString(e.Cache, indicatorRect, string.Empty, grdViewScenarioExplorer.FindFilterText, e.Appearance,e.Appearance.BackColor,System.Drawing.Color.White, false);
                            // In the scenario-comparison grid, unselected rows keep their own back
                            // colour. Every other owner repaints them with the row colour.
                            if (FGridOwner!= TGridOwner.ScenarioComparison)
                            {
                                e.Appearance.BackColor = grdViewScenarioExplorer.Appearance.Row.BackColor;
                            } 
                            XPaint.Graphics.DrawMultiColorString(e.Cache, indicatorRect, status, status, e.Appearance,e.Appearance.ForeColor,e.Appearance.BackColor, false); 
                        }
                        else { 
                            XPaint.Graphics.DrawMultiColorString(e.Cache, indicatorRect, string.Empty, grdViewScenarioExplorer.FindFilterText, e.Appearance, e.Appearance.BackColor, System.Drawing.Color.Gold, false); 
                            if (FGridOwner!= TGridOwner.ScenarioComparison)
                            {
                                e.Appearance.BackColor = grdViewScenarioExplorer.Appearance.Row.BackColor; 
                            }
                            XPaint.Graphics.DrawMultiColorString(e.Cache, indicatorRect, status, grdViewScenarioExplorer.FindFilterText, e.Appearance, e.Appearance.ForeColor, System.Drawing.Color.Gold, false, indexOfsubString); 
                        } 
                    }
                }
                else if (e.Column == grdColCTRStatus ) {
                    // The CTR status only changes alignment, and the grid draws its own text.
                    e.Appearance.GetTextOptions().HAlignment = HorzAlignment.Near;
                }
                else if (e.Column == grdColOptimizer) {
                    e.DisplayText = sce.Optimizer;
                }
                else if (e.Column == grdColComparisonBar) {
                    // This column is always drawn as a bar, whatever StatisticDisplayStyle says.
                    ImplementComparisonBar(e, sce);
                }
                else if (e.Column == grdColComparisonColumn) {
                    if (StatisticDisplayStyle == TStatisticDisplayStyle.CurrentValue || e.Column == grdColPlanCost) {
                        // The comparison column carries the field name of whichever statistic it
                        // shows. When that is the total elapsed time, it needs the time format and
                        // DrawBestText instead of the number format.
                        if (e.Column.FieldName == grdColTotalElapsedTime.FieldName) 
                        { 
                            e.DisplayText = LabCommon.GetFormatDateTimeStr(sce, e.Column.FieldName); 
                            DrawBestText(e, sce); 
                        }
                        else { 
                            DrawFormateNumberStr(e, sce, true); 
                        }
                    }
                    else {
                        ImplementComparisonBar(e, sce);
                    }
                }
                else if(e.Column == grdColScenarioName)
                {
                    indicatorRect = e.Bounds;
                    // The best alternative gets imgIcon image 8 at the left edge, and its name
                    // moves 24 px right. For bounds X=100, Width=150 the text rectangle becomes
                    // X=124, Width=126.
                    if (sce.ScenarioID == FCurrentLab.BestAlternativeID) {
                        e.Graphics.DrawImageUnscaled(imgIcon.Images[8], e.Bounds.Location.X + 2, e.Bounds.Location.Y);
                        e.DisplayText = "";
                        indicatorRect.X = indicatorRect.X + 24;
                        indicatorRect.Width = indicatorRect.Width - 24;

                        // A selected row with no match gets a white name on the focused-row
                        // colour. A selected row with a match gets a blue name on the row colour,
                        // with the matched part drawn in gold first.
                        if (grdViewScenarioExplorer.IsRowSelected(e.RowHandle)) 
                        { 
                            var indexOfsubString = grdViewScenarioExplorer.FindFilterText != string.Empty ? sce.ScenarioName.ToString().IndexOf(grdViewScenarioExplorer.FindFilterText, StringComparison.CurrentCultureIgnoreCase) : -1;
                            if (indexOfsubString == -1) 
                            { 
                                e.Appearance.ForeColor = System.Drawing.Color.White; 
                                e.Appearance.BackColor = grdViewScenarioExplorer.Appearance.FocusedRow.BackColor; 
                            }
                            else { 
                                e.Appearance.ForeColor = System.Drawing.Color.Blue; 
                                e.Appearance.BackColor = grdViewScenarioExplorer.Appearance.Row.BackColor; 
                                XPaint.Graphics.DrawMultiColorString(e.Cache, indicatorRect, sce.ScenarioName.ToString(), grdViewScenarioExplorer.FindFilterText, e.Appearance, System.Drawing.Color.White, System.Drawing.Color.Gold, false, indexOfsubString); 
                            } 
                        }
                        else {
                            e.Appearance.ForeColor = System.Drawing.Color.Blue;
                        }

                        // The grey for rejected CTR rows is set before DrawString, so the name
                        // itself is painted in it. The early return skips the classification icons
                        // and the handler's final greying call, which is why the call is repeated
                        // here.
                        CTRCustomDrawDisableRow(e, sce);

                         e.Appearance.DrawString(e.Cache, sce.ScenarioName, indicatorRect, TOracleCommon.CustomDrawCellDrawStringFormat); 
                         CTRCustomDrawDisableRow(e, sce);
                         return; 
                    }

                    // Only the original scenario gets an icon from iglSQLIcon, chosen by the lab's
                    // classification type. Types not listed here, and all other scenarios, draw no
                    // icon.
                    if (sce.GeneratedType == TScenarioType.Original && FCurrentLab.OriginalClassification != null) {
                        switch (FCurrentLab.OriginalClassification.ClassificationType) {
                            case TClassificationType.Problematic:
                                e.Graphics.DrawImageUnscaled(iglSQLIcon.Images[IndexSimple], e.Bounds.Location.X + 2, e.Bounds.Location.Y);
                                break;
                            case TClassificationType.Complex:
                                e.Graphics.DrawImageUnscaled(iglSQLIcon.Images[IndexComplex], e.Bounds.Location.X + 2, e.Bounds.Location.Y);
                                break;
                            case TClassificationType.Simple:
                                e.Graphics.DrawImageUnscaled(iglSQLIcon.Images[IndexProblematic], e.Bounds.Location.X + 2, e.Bounds.Location.Y);
                                break;
                            case TClassificationType.Invalid:
                                e.Graphics.DrawImageUnscaled(iglSQLIcon.Images[IndexInvalid], e.Bounds.Location.X + 2, e.Bounds.Location.Y);
                                break;
                        }

                    }

                    // The name always moves 24 px right, whether or not an icon was drawn, so
                    // names line up in the column.
                    e.DisplayText = "";
                    indicatorRect.X = indicatorRect.X + 24;
                    indicatorRect.Width = indicatorRect.Width - 24;
                    // Name highlighting mirrors the status column, except that the name's fore
                    // colour is always blue.
                    if (grdViewScenarioExplorer.IsRowSelected(e.RowHandle)) {
                        var indexOfsubString = grdViewScenarioExplorer.FindFilterText != string.Empty ? sce.ScenarioName.ToString().IndexOf(grdViewScenarioExplorer.FindFilterText, StringComparison.CurrentCultureIgnoreCase) : -1;
                        if (indexOfsubString == -1) {
                            XPaint.Graphics.DrawMultiColorString(e.Cache, indicatorRect, string.Empty, grdViewScenarioExplorer.FindFilterText, e.Appearance,System.Drawing.Color.White,grdViewScenarioExplorer.Appearance.FocusedRow.BackColor, false);
                            e.Appearance.ForeColor = System.Drawing.Color.Blue;
                            e.Appearance.BackColor = grdViewScenarioExplorer.Appearance.FocusedRow.BackColor;
                            XPaint.Graphics.DrawMultiColorString(e.Cache, indicatorRect, sce.ScenarioName.ToString(), string.Empty, e.Appearance,e.Appearance.ForeColor,grdViewScenarioExplorer.Appearance.FocusedRow.BackColor, false);
                        } else {
                            XPaint.Graphics.DrawMultiColorString(e.Cache, indicatorRect, string.Empty, string.Empty, e.Appearance,System.Drawing.Color.White, e.Appearance.BackColor, false);
                            e.Appearance.ForeColor = System.Drawing.Color.Blue;
                            e.Appearance.BackColor = grdViewScenarioExplorer.Appearance.Row.BackColor;
                            XPaint.Graphics.DrawMultiColorString(e.Cache, indicatorRect, sce.ScenarioName.ToString(), grdViewScenarioExplorer.FindFilterText, e.Appearance, e.Appearance.ForeColor, System.Drawing.Color.Gold, false, indexOfsubString);
                        }
                    } else {
                        var indexOfsubString = grdViewScenarioExplorer.FindFilterText != string.Empty ? sce.ScenarioName.ToString().IndexOf(grdViewScenarioExplorer.FindFilterText, StringComparison.CurrentCultureIgnoreCase) : -1;
                        if (indexOfsubString == -1) {
                            XPaint.Graphics.DrawMultiColorString(e.Cache, indicatorRect, string.Empty, grdViewScenarioExplorer.FindFilterText, e.Appearance, System.Drawing.Color.White, System.Drawing.Color.White, false);
                            e.Appearance.ForeColor = System.Drawing.Color.Blue;
                            // Unselected rows get the same ScenarioComparison exception for the
                            // back colour as in the status column.
                            if (FGridOwner != TGridOwner.ScenarioComparison) { 
                                e.Appearance.BackColor = grdViewScenarioExplorer.Appearance.Row.BackColor; 
                            }
                            XPaint.Graphics.DrawMultiColorString(e.Cache, indicatorRect, sce.ScenarioName.ToString(), string.Empty, e.Appearance,e.Appearance.ForeColor,e.Appearance.BackColor, false);
                        } else {
                            XPaint.Graphics.DrawMultiColorString(e.Cache, indicatorRect, string.Empty, grdViewScenarioExplorer.FindFilterText, e.Appearance, System.Drawing.Color.White, System.Drawing.Color.Gold, false);
                            e.Appearance.ForeColor = System.Drawing.Color.Blue;
                            if (FGridOwner != TGridOwner.ScenarioComparison) { 
                                e.Appearance.BackColor = grdViewScenarioExplorer.Appearance.Row.BackColor; 
                            }
                            XPaint.Graphics.DrawMultiColorString(e.Cache, indicatorRect, sce.ScenarioName.ToString(), grdViewScenarioExplorer.FindFilterText, e.Appearance, e.Appearance.ForeColor, System.Drawing.Color.Gold, false, indexOfsubString);
                        }
                    }
                }
                else if (e.Column == grdcolOffloadingAndBloomFilterCount) {
                    indicatorRect = e.Bounds;
                    // When GetOffloadingOperationImage returns an image, it replaces the text and
                    // is drawn 6 px below the cell top. Otherwise the grid draws the cell as
                    // usual.
                    var displayImage = GetOffloadingOperationImage(sce);
                    if (displayImage != null) {
                        e.Graphics.DrawImageUnscaled(displayImage, e.Bounds.Location.X + 2, e.Bounds.Location.Y + 6);
                        e.DisplayText = "";
                        indicatorRect.X = indicatorRect.X + 24;
                        indicatorRect.Width = indicatorRect.Width - 24;
                    }
                }
                else if (e.Column == gridColumnStatusIcon) {
                    byte[] imgbyte;
                    // When ExecutingProcess is true for the status and the elapsed time is not the
                    // planning marker, the icon is the AutoOptExecEnd image. Here the marker is
                    // read from the scenario, while the status column reads it from the grid cell.
                    if (ExecutingProcess(sce.Status) && sce.TotalElapsedTime.ToString() != "-00:00:00.0010000") {//planing step flag
                        imgbyte = GetStatusImageByteArray(TLabScenarioStatus.AutoOptExecEnd, sce.Tested);
                    }
                    else {
                        imgbyte = GetStatusImageByteArray(sce.Status, sce.Tested);

                        // A status without an image gets a transparent GIF, so something is still
                        // drawn. Only the executing path can leave imgbyte null and draw nothing.
                        if (imgbyte == null) {
                            imgbyte = TOracleCommonDraw.TransparentGifInByteArray;
                        }
                    }

                    if (imgbyte != null) {
                        // The stream and the image live only for this draw call and are disposed
                        // right after it.
                        using (var imgStream = new MemoryStream(imgbyte))
                        using (var grag = System.Drawing.Image.FromStream(imgStream)) {
                            e.Graphics.DrawImageUnscaled(grag, e.Bounds.Location.X + 1, e.Bounds.Location.Y + 1);
                        }
                    }
                }
                else if (e.Column == grdColRecordCount) {
                    DrawFormateNumberStr(e, sce, false);
                }
                else if (e.Column == grdColSysRemark) {
                    e.Appearance.GetTextOptions().HAlignment = HorzAlignment.Near;
                    // Shows the scenario's test-run settings condensed into a single left-aligned
                    // line.
                    e.DisplayText = TestRunSettingsDisplay.DisplayOneLine(sce);
                }
                else if ((e.Column == grdColTotalCPU && sce.TotalCPU >= 0) ||
                    (e.Column == grdColParseCPU && sce.ParseCPU >= 0) ||
                    (e.Column == grdColParseElapsed && sce.ParseElap >= 0) ||
                    (e.Column == grdColParseExecuteFetchTotal && sce.ParseExeFetchTotal >= 0) ||
                    (e.Column == grdColSortsInMem && sce.SortsInMem >= 0) ||
                    (e.Column == grdColTraceCPU && sce.TraceCPU >= 0) ||
                    (e.Column == grdColTraceOther && sce.TraceOther >= 0) ||
                    (e.Column == grdColTraceLogicalReads && sce.TraceLogicalRead >= 0) ||
                    (e.Column == grdColConsistentChanges && sce.ConsistentChanges >= 0)||
                    (e.Column == grdColConsistentGets && sce.ConsistentGets >= 0)) {
                    // These statistics use this branch only when non-negative. Negative values
                    // reach the final else, which makes the same choice between a number and a
                    // bar.
                    if (StatisticDisplayStyle == TStatisticDisplayStyle.CurrentValue || e.Column == grdColPlanCost) {
                        DrawFormateNumberStr(e, sce, true);
                    }
                    else {
                        ImplementComparisonBar(e, sce);
                    }
                }
                else {
                    // Any other column shows a formatted number in current-value mode and a
                    // comparison bar otherwise.
                    if (StatisticDisplayStyle == TStatisticDisplayStyle.CurrentValue || e.Column == grdColPlanCost) {
                        DrawFormateNumberStr(e, sce, true);
                    }
                    else {
                        ImplementComparisonBar(e, sce);
                    }
                }
            }

            // Greying is applied after the column-specific drawing on every path that got this
            // far, including the description and result-comparison columns.
            CTRCustomDrawDisableRow(e, sce);
        }

        /// <summary>
        /// Greys out a row only when the grid belongs to CTR setup and CTRCommon.IsNotValidStatus
        /// rejects the scenario. The text becomes light grey on a selected row and dim grey
        /// otherwise, and all other rows keep the colour set earlier.
        /// </summary>
        private void CTRCustomDrawDisableRow(RowCellCustomDrawEventArgs e, Scenario sce) {
            if(FGridOwner == TGridOwner.CTRSetupSQL && CTRCommon.IsNotValidStatus(sce)) {
                if (grdViewScenarioExplorer.IsRowSelected(e.RowHandle))
                {
                    e.Appearance.ForeColor = System.Drawing.Color.LightGray;
                    // Returning here makes the bare block below act as the unselected case.
                    return;
                }
                {
                    e.Appearance.ForeColor = System.Drawing.Color.DimGray;
                }
            }
        }
    }
}
