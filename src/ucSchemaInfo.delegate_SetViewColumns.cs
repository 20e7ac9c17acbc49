using System.ComponentModel;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucSchemaInfo
    {
        /// <summary>Shows the given columns of a grid view on the UI thread (SaveLoadLayout.SetViewVisableColumns).</summary>
        private delegate void delegate_SetViewColumns(GridView aView, BindingList<GridColumn> aShowColumns);
    }
}
