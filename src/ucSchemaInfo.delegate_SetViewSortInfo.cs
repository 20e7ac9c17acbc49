using System.ComponentModel;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucSchemaInfo
    {
        /// <summary>Sorts a grid view by the given columns on the UI thread (SaveLoadLayout.SortView).</summary>
        private delegate void delegate_SetViewSortInfo(GridView aView, BindingList<GridColumn> aShowColumns, BindingList<GridColumn> aSortColumns);
    }
}
