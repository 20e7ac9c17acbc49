/*
 * Handles sorting, number formats, context menus and keyboard shortcuts for the schema grids
 * (tables, indexes, columns, materialized views) and the table tree list. ForceColumnCustomSort
 * puts every column of a grid's GridView into custom sort mode, and grdView_CustomColumnSort has
 * the matching event signature; it compares string cells as numbers or dates.
 * ChangeNumericFormatInGrdTables picks a number format for each bound column from the type of its
 * DataTable column. The mouse-down and PopupMenuShowing handlers pass work to the shared
 * TCommonPopupActions helpers with popupMenuGrids or popupMenuTreeList. The DataSourceChanged
 * handlers reapply date-time display through TCommon.
 */
using System;
using System.Collections.Generic;
using System.Data;

using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Views.Card;


using DevExpress.XtraGrid.Views.Card.ViewInfo;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Foundation;

using Quest.Tuning.Preferences;


using Quest.Tuning.MessageBox;
using Quest.Tuning.SQLWorkload;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.SQLab;



namespace Quest.Tuning.Oracle.Queue
{
    #region ucSchemaInfo

    public partial class ucSchemaInfo : AsyncOnSizeChangedBaseXtraUserControl
    {
        private void ForceColumnCustomSort(GridControl gcon)
        {
            // The as cast gives null when the main view is not a GridView, for example a card or
            // layout view, and then the grid is left unchanged.
            GridView grdView = gcon.MainView as GridView;
            if (grdView != null)
            {
                foreach (GridColumn column in grdView.Columns)
                {
                    // In custom mode the grid raises CustomColumnSort for each comparison. If a
                    // handler leaves Handled false, the default comparison is used.
                    column.SortMode = ColumnSortMode.Custom;
                    column.OptionsColumn.AllowFocus = true;

                }

            }
        }

        private void grdView_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            // A non-string cell value becomes null here, so both parses below fail and the pair
            // keeps the grid's default order.
            string val1 = e.Value1 as string;
            string val2 = e.Value2 as string;
            double temp1;
            double temp2;

            // Numbers are tried first, so numeric text sorts by value. For "9" against "10",
            // 9.CompareTo(10) is negative, which puts "9" first; plain text order would put "10"
            // first.
            if (Quest.Tuning.Common.DisplayFormat.TryParse(val1, out temp1) && double.TryParse(val2, out temp2))
            {
                e.Handled = true;
                e.Result = temp1.CompareTo(temp2);
            }
            else
            {
                DateTime date1;
                DateTime date2;
                // Dates are tried only when the pair is not numeric. Comparing ticks gives
                // chronological order. When neither parse succeeds, Handled stays false.
                if (DateTime.TryParse(val1, out date1) && DateTime.TryParse(val2, out date2))
                {
                    e.Handled = true;
                    e.Result = date1.Ticks.CompareTo(date2.Ticks);
                }
            }
        }

        private void ChangeNumericFormatInGrdTables(DevExpressGridControl aGrdTable)
        {
            // The casts need MainView to be a DevExpressGridView and DataSource to be a DataTable;
            // any other type throws InvalidCastException.
            if (aGrdTable != null && aGrdTable.DataSource != null && ((DevExpressGridView)aGrdTable.MainView).Columns != null)
            {
                foreach (GridColumn column in ((DevExpressGridView)aGrdTable.MainView).Columns)
                {
                    // Grid columns that have no DataTable column of the same name are skipped and
                    // keep their current format.
                    if (((DataTable)aGrdTable.DataSource).Columns[column.FieldName] != null)
                    {
                        Type lType = ((DataTable)aGrdTable.DataSource).Columns[column.FieldName].DataType;
                        if (lType == typeof(int) || lType == typeof(long))
                        {
                            column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            // N0 adds group separators and no decimals, so 1234567 shows as
                            // 1,234,567 in an en-US culture.
                            column.DisplayFormat.FormatString = "N0";
                        }
                        else if (lType == typeof(float) || lType == typeof(double) || lType == typeof(decimal))
                        {
                            column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            // Floating and decimal types use the culture's default decimal count, e.g. 1234.5
                            // as 1,234.50 in an en-US culture.
                            column.DisplayFormat.FormatString = "N";
                        }
                    }
                }
            }
        }


        //Explanation for showing popup menu on top of other control: https://msdn.microsoft.com/en-us/library/yx0552fh.aspx
        private void grdTables_MouseDown(object sender, MouseEventArgs e)
        {
            // Control.MousePosition gives the cursor in screen coordinates, so the menu opens
            // where the click happened even over other controls.
            TCommonPopupActions.GridView.ShowGridMenu(sender, e, popupMenuGrids, grdViewTables,Control.MousePosition,false,false); 
         }

        private void grdIndexes_MouseDown(object sender, MouseEventArgs e)
        {
            TCommonPopupActions.GridView.ShowGridMenu(sender, e, popupMenuGrids, gridViewIndexes, Control.MousePosition, false, false);
        }

        private void grdColumns_MouseDown(object sender, MouseEventArgs e)
        {
            TCommonPopupActions.GridView.ShowGridMenu(sender, e, popupMenuGrids, gridViewColumns, Control.MousePosition, false, false);
        }

        private void trvTables_MouseDown(object sender, MouseEventArgs e)
        {
            // The tree list uses its own menu, and its helper takes no view argument.
            TCommonPopupActions.TreeList.ShowPopupMenu(sender, e, popupMenuTreeList,Control.MousePosition); 
        }
        private void grdMViews_MouseDown(object sender, MouseEventArgs e)
        {
            TCommonPopupActions.GridView.ShowGridMenu(sender, e, popupMenuGrids, grdViewMViews, Control.MousePosition, false, false); 
        }

        private void grdViewTables_DataSourceChanged(object sender, EventArgs e)
        {
            // Runs after each data-source change so that date columns in the newly bound data show
            // their time part as well.
            TCommon.ShowTimeForDateColumnInGridTable(grdTables, grdViewTables);
        }

        private void gridViewIndexes_DataSourceChanged(object sender, EventArgs e)
        {
            TCommon.ShowTimeForDateColumnInGridTable(grdIndexes, gridViewIndexes);
        }

        private void gridViewColumns_DataSourceChanged(object sender, EventArgs e)
        {
            TCommon.ShowTimeForDateColumnInGridTable(grdColumns, gridViewColumns);
        }

        /// <summary>
        /// Click ALT+Down invokes btnAnalyze dropdown pranel
        /// </summary>
        private void btnAnalyze_KeyDown(object sender, KeyEventArgs e)
        {
            // Modifiers must equal Keys.Alt exactly, so Ctrl+Alt+Down or Shift+Alt+Down does not
            // open the dropdown.
            if ((e.Modifiers == Keys.Alt) && (e.KeyCode == Keys.Down))
            {
                btnAnalyze.ShowDropDown();
            }
        }

        private void gridViewColumns_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // This overload takes no view argument; it receives the sender, which is the view
            // raising PopupMenuShowing.
            TCommonPopupActions.GridView.ShowGridMenu(sender, e, popupMenuGrids, Control.MousePosition, false, false);
        }

        private void grdViewTables_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            TCommonPopupActions.GridView.ShowGridMenu(sender, e, popupMenuGrids, Control.MousePosition, false, false);
 
        }

        private void grdViewMViews_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            TCommonPopupActions.GridView.ShowGridMenu(sender, e, popupMenuGrids, Control.MousePosition, false, false);
 
        }

        private void gridViewIndexes_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            TCommonPopupActions.GridView.ShowGridMenu(sender, e, popupMenuGrids, Control.MousePosition, false, false);
 
        }

        private void hypMarterializedView_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifiers, so only a bare Space triggers the click; Shift+Space or
            // Ctrl+Space is ignored.
            if (e.KeyData == Keys.Space)
            {
                ClickMarterializedView();
            }
        }
    }

    #endregion // ucSchemaInfo




}
