using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using Quest.Tuning.Common;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>
    /// Keys after a pick in a drop-down that its owner closes, or after a click outside it: the keyboard is the
    /// window's again, as the program joins each drop-down (the main loop hands every key to the control holding its capture).
    /// </summary>
    public class PopupKeysTests : IDisposable
    {
        Form FForm;

        public void Dispose()
        {
            if (FForm != null)
                FForm.Close();
        }

        /// <summary>The control the main loop hands keys to while it holds the keyboard's capture; null when the window has the keys.</summary>
        static object KeyboardCapture()
        {
            return typeof(Application).GetProperty("KeyboardCapture", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }

        /// <summary>A key as the main loop hands it to aControl: its pre-processing first, then the control's own.</summary>
        static void Key(Control aControl, Keys aKey)
        {
            Message m = Message.Create(aControl.Handle, 0x100, (IntPtr)aKey, IntPtr.Zero);
            if (!aControl.PreProcessMessage(ref m))
                typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(aControl, new object[] { m });
        }

        /// <summary>
        /// A click on aColumn's cell of grid row aRow while a pop-up is open, as the main loop hands it on: the pop-up
        /// closes, then the grid takes the left button's press and release. Returns the grid's rows.
        /// </summary>
        internal static DataGridView ClickCellPastPopup(DevExpress.XtraGrid.GridControl aGrid, object aColumn, int aRow)
        {
            typeof(ToolStripManager).GetMethod("FireAppClicked", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            DataGridView rows = Within(aGrid).OfType<DataGridView>().Single();
            System.Drawing.Rectangle cell = rows.GetCellDisplayRectangle(rows.Columns.Cast<DataGridViewColumn>().Single(c => c.Tag == aColumn).Index, aRow, false);
            IntPtr at = (IntPtr)((cell.Top + cell.Height / 2) << 16 | (cell.Left + cell.Width / 2));
            foreach (int message in new[] { 0x201, 0x202 })
                typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(rows, new object[] { Message.Create(rows.Handle, message, (IntPtr)(message == 0x201 ? 1 : 0), at) });
            return rows;
        }

        /// <summary>A new SQL-rewrite session in the lab, its statement's plan got.</summary>
        ucSQLLabSQLDetails SessionWithPlan(string aSQL)
        {
            FForm = new Form { ClientSize = new System.Drawing.Size(1440, 900) };
            ucSQLLabMainMidUI main = NewLabSession(FForm, aSQL);
            ucSQLLabSQLDetails details = Field<ucSQLLabSQLDetails>(main, "ucSQLDetails");
            Click(details, "btnGetPlan_ItemClick");
            WaitUntil(() => !string.IsNullOrEmpty(main.CurrentLabSession.OriginalScenario.ExplainPlan) && !string.IsNullOrEmpty(main.CurrentLabSession.OriginalScenario.DescDetail));
            Settle();
            return details;
        }

        [Fact]
        public void ObjectPickedInTheSchemaView_GivesTheKeysBack()
        {
            ucSQLLabSQLDetails details = SessionWithPlan("select e.ename, d.dname from emp e, dept d where e.deptno = d.deptno");
            Field<ActiproSoftware.UIStudio.Dock.ToolWindow>(details, "tlwDescribleDetails").Activate();
            ucPopupTreeEdit objects = Field<ucPopupTreeEdit>(Field<ucSchemaInfo>(details, "ucSchema"), "ucPopupTreeEdit1");
            WaitUntil(() => objects.InnerTree.Nodes.Count == 2);

            objects.ShowPopup();
            Settle();
            objects.InnerTree.FocusedNode = objects.InnerTree.Nodes.Cast<TreeListNode>().Last();
            Key(Within(objects.InnerTree).OfType<TreeView>().Single(), Keys.Enter);   // the pick
            Settle();

            Assert.Null(KeyboardCapture());
        }

        [Fact]
        public void ComparisonPickedInTheAlternativesGrid_GivesTheKeysBack()
        {
            ucScenarioExplorerGrid grid = SessionWithPlan("select ename, sal from emp where sal > 1000 order by ename").ScenarioExplorerGrid;
            DevExpressPopupContainerControl list = Field<DevExpressPopupContainerControl>(grid, "pccExecutionInfo");
            // a click on the comparison column's caption opens the list below it
            list.Show(grid.ScenarioExplorerGridView, Field<DevExpress.XtraGrid.Columns.GridColumn>(grid, "grdColComparisonBar"));
            Settle();
            Assert.True(list.IsPopupOpen);

            Click(grid, "lbcComparisonList_Click");   // the pick
            Settle();

            Assert.False(list.IsPopupOpen);
            Assert.Null(KeyboardCapture());
        }

        [Fact]
        public void ValuePickedInAColumnsFilter_GivesTheKeysBack()
        {
            BaseUserControl queue;
            string batchID;
            using (frmQueueMain main = OpenWithBatch(out queue, out batchID))
            {
                GridView jobs = (GridView)Find<DevExpress.XtraGrid.GridControl>(queue, "grdJobList").MainView;
                AddJob(queue, batchID, "A", "select * from emp where deptno = 10");
                AddJob(queue, batchID, "B", "select dname from dept");
                WaitUntil(() => jobs.DataRowCount == 2);
                WaitIdle();
                var column = jobs.VisibleColumns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().First(c => c.OptionsFilter.AllowFilter);

                jobs.ShowFilterPopup(column);   // the header's filter button
                Settle();
                ListBox values = (ListBox)((ToolStripControlHost)((ToolStrip)KeyboardCapture()).Items[0]).Control;
                values.SelectedIndex = 0;   // (All)
                Key(values, Keys.Enter);   // the pick
                Settle();

                Assert.Null(KeyboardCapture());
                main.Close();
            }
        }

        [Fact]
        public void CommentPopupClosedByAClickOnTheGrid_LeavesTheKeysWithTheGrid()
        {
            BaseUserControl queue;
            string batchID;
            using (frmQueueMain main = OpenWithBatch(out queue, out batchID))
            {
                DevExpress.XtraGrid.GridControl grid = Find<DevExpress.XtraGrid.GridControl>(queue, "grdJobList");
                GridView jobs = (GridView)grid.MainView;
                AddJob(queue, batchID, "A", "select * from emp where deptno = 10");
                AddJob(queue, batchID, "B", "select dname from dept");
                WaitUntil(() => jobs.DataRowCount == 2);
                WaitIdle();
                ucQueueMidUI mid = Within(queue).OfType<ucQueueMidUI>().Single();
                jobs.FocusedRowHandle = 0;
                jobs.FocusedColumn = Field<DevExpress.XtraGrid.Columns.GridColumn>(mid, "grdcolJobUserComments");
                jobs.ShowEditor();
                Settle();
                ((DevExpress.XtraEditors.MemoExEdit)jobs.ActiveEditor).ShowPopup();
                Settle();

                // a click on the other row's job type
                DataGridView rows = ClickCellPastPopup(grid, Field<object>(mid, "grdcolJobType"), 1);
                Settle();

                Assert.Equal(1, jobs.FocusedRowHandle);
                Assert.True(rows.Focused);
                main.Close();
            }
        }
    }
}
