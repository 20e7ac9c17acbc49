using System;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Quest.Tuning.Common
{
    public static partial class TCommon
    {
        /// <summary>
        /// Shows the date columns of a grid with their time as well (the user's short date and
        /// long time, "G"); a grid shows only the date otherwise.
        /// </summary>
        public static void ShowTimeForDateColumnInGridTable(GridControl aGrid, GridView aView)
        {
            if (aView == null) return;
            foreach (GridColumn column in aView.Columns)
            {
                if (column.ColumnType == typeof(DateTime) || column.ColumnType == typeof(DateTime?))
                {
                    column.DisplayFormat.FormatType = FormatType.DateTime;
                    column.DisplayFormat.FormatString = "G";
                }
            }
            if (aGrid != null) aGrid.Refresh();
        }
    }
}
