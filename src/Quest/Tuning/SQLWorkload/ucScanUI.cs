using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Quest.Tuning.Common;

namespace Quest.Tuning.SQLWorkload
{
    /// <summary>
    /// The statements a scan found (gridControl1 / gridView1, its data source a ScannedSQLs) above
    /// the source text they come from (sqlTextEditorCtrl1). ToViewerMode makes it a viewer: the
    /// list and the text can be read, not changed.
    /// </summary>
    public partial class ucScanUI : XtraUserControl
    {
        public GridControl gridControl1;
        public GridView gridView1;
        public SQLTextEditorCtrl sqlTextEditorCtrl1;
        private readonly SplitContainer FSplit;

        public ucScanUI()
        {
            gridControl1 = new GridControl { Name = "gridControl1", Dock = DockStyle.Fill };
            gridView1 = new GridView(gridControl1) { Name = "gridView1" };
            gridControl1.MainView = gridView1;
            gridView1.Columns.AddVisible("Description", "SQL");
            gridView1.Columns.AddVisible("Line", "Line");
            gridView1.Columns.AddVisible("Column", "Column");
            sqlTextEditorCtrl1 = new SQLTextEditorCtrl { Name = "sqlTextEditorCtrl1", Dock = DockStyle.Fill };
            FSplit = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            FSplit.Panel1.Controls.Add(gridControl1);
            FSplit.Panel2.Controls.Add(sqlTextEditorCtrl1);
            Controls.Add(FSplit);
        }

        /// <summary>Makes the control a viewer: the list and the text are read-only and the editor shows no tool bar.</summary>
        public void ToViewerMode()
        {
            gridView1.OptionsBehavior.Editable = false;
            sqlTextEditorCtrl1.ReadOnly = true;
            sqlTextEditorCtrl1.ShowToolBar = false;
            sqlTextEditorCtrl1.AttachCommonPopup(true);
        }
    }
}
