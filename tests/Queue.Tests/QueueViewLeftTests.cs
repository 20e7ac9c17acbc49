/*
 * Checks the queue views through the queue container on the main window. Each test opens the
 * window with a fresh batch holding one job of two statements, scanned and waited out. A test then
 * either edits lookup cells in the job's SQL list, draws the batch list to a bitmap, or opens the
 * job's bind-variable dialog. Edits are checked in the grid and again after the tree focus leaves
 * the job and comes back, which reloads the list. Dialogs are answered by WinForms timers that
 * look for forms opened after a snapshot of Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Queue;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>
    /// What is left of the queue views' faults, through the queue container on the main window as the
    /// program joins it; scans start just behind the licence check, as the job list does once a licence
    /// is valid.
    /// </summary>
    public class QueueViewLeftTests
    {
        /// <summary>
        /// The main window as the program opens it, with a batch made as the add-job wizard's finish
        /// makes it (submitted by the optimizer) holding one job of two statements, scanned.
        /// </summary>
        static frmQueueMain OpenWithScannedJob(out BaseUserControl aQueue, out TreeList aTree, out string aBatchName)
        {
            frmQueueMain main = NewMainWindow();
            main.Show();
            Application.DoEvents();
            aQueue = main.QueuePage.Controls.OfType<BaseUserControl>().Single();
            QueueGroup batch = new QueueGroup();
            batch.GroupName = "Batch " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The origin is set to the optimizer module, and the batch-list test later expects
            // this value in the Submitted By column.
            batch.Origin = Quest.Tuning.Common.Business.TBaseCommon.ProductModule.SQLOptimizer;
            // The batch is created through the window's own controller rather than a separate one.
            string batchID = ((QueueGroup)aQueue.ExecuteInController(TQueueUIActions.Queue_AddGroup, batch)).GroupID;
            TreeList tree = aQueue.Controls.Find("trvQueueTree", true).OfType<TreeList>().Single();
            // The root is expanded and the batch is focused, so the job list shown is this batch's
            // list and its row count can be waited on.
            tree.FindNodeByFieldValue("colNodeValueMember", TNodeType.QueueRootNode.ToString()).Expanded = true;
            string name = batch.GroupName;
            WaitUntil(() => tree.FindNodeByFieldValue("colNodeDisplayMember", name) != null);
            tree.FocusedNode = tree.FindNodeByFieldValue("colNodeDisplayMember", name);
            Application.DoEvents();

            AddJob(aQueue, batchID, "Two", TwoStatements);
            GridView jobs = (GridView)aQueue.Controls.Find("grdJobList", true).OfType<DevExpress.XtraGrid.GridControl>().Single().MainView;
            WaitUntil(() => jobs.DataRowCount == 1);
            WaitIdle();
            ucQueueMidUI mid = Within(aQueue).OfType<ucQueueMidUI>().Single();
            // The job is read from row 0 of the job list through a private method of ucQueueMidUI,
            // and it carries the ID the scan request needs.
            JobInfo added = (JobInfo)typeof(ucQueueMidUI).GetMethod("GetJobInfoFromRowHandle", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mid, new object[] { 0 });
            mid.ExecuteInController_Dispatcher(TQueueUIActions.Job_ScanBuffer, new QueueGroup(batchID, added));
            // The status cell holds an int that is cast to TOptQStatus. The wait ends only when
            // the job has left all three running states and the controller reports nothing in
            // processing.
            TOptQStatus[] running = { TOptQStatus.WaitForScan, TOptQStatus.Scanning, TOptQStatus.Working };
            WaitUntil(() => !running.Contains((TOptQStatus)(int)jobs.GetDataRow(0)["Job Status"]) && !QueueController().IsAnyJobInProcessing);
            Settle();
            aTree = tree;
            aBatchName = name;
            return main;
        }

        /// <summary>Shows the job's SQL list as a click on the job's node in the tree does.</summary>
        static ucJobMidUI ShowSQLList(BaseUserControl aQueue, TreeList aTree, string aBatchName)
        {
            // The batch node must be expanded before its first child, the job node, exists to be
            // focused. The SQL list control is then found inside the container.
            var batchNode = aTree.FindNodeByFieldValue("colNodeDisplayMember", aBatchName);
            batchNode.Expanded = true;
            Settle();
            aTree.FocusedNode = batchNode.Nodes[0];
            Settle();
            return Within(aQueue).OfType<ucJobMidUI>().Single();
        }

        static int RowOf(GridView aView, string aColumn, object aValue)
        {
            // RowOf scans the rows in order and returns the first row whose cell equals aValue by
            // value (so boxed ints compare correctly), or -1 when no row matches.
            for (int r = 0; r < aView.DataRowCount; r++)
                if (Equals(aView.GetDataRow(r)[aColumn], aValue))
                    return r;
            return -1;
        }

        [Fact]
        public void BestAlternativeCriterion_PickedInTheSQLList_IsKept()
        {
            BaseUserControl queue;
            TreeList tree;
            string batchName;
            using (frmQueueMain main = OpenWithScannedJob(out queue, out tree, out batchName))
            {
                ucJobMidUI jobMid = ShowSQLList(queue, tree, batchName);
                GridView sqlList = Field<GridView>(jobMid, "gridViewSQList");
                var column = Field<DevExpress.XtraGrid.Columns.GridColumn>(jobMid, "colgrdSQLBestAlternativeCriterion");
                int join = RowOf(sqlList, "SQLID", 1);
                int before = Convert.ToInt32(sqlList.GetDataRow(join)["BestAlternativeCriteria"]);
                // The target criterion always differs from the current one. If the current one is
                // PlanCost the test picks ElapseTime, and otherwise it picks PlanCost.
                int wanted = before == (int)TBestAltCriteria.PlanCost ? (int)TBestAltCriteria.ElapseTime : (int)TBestAltCriteria.PlanCost;

                // the column shown (the default layout hides it), a click in its cell, then on the criterion in its list
                column.Visible = true;
                Settle();
                sqlList.GridControl.Focus();
                sqlList.FocusedRowHandle = join;
                sqlList.FocusedColumn = column;
                sqlList.ShowEditor();
                LookUpEdit editor = (LookUpEdit)sqlList.ActiveEditor;
                editor.ShowPopup();
                Settle();
                // The popup list is reached through PopupBaseEdit's private PopupContent property
                // and cast to a ListView.
                ListView items = (ListView)typeof(PopupBaseEdit).GetProperty("PopupContent", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor);
                // An item's Tag may be a DataRowView or a DataRow, so both are read by the column
                // name. Single requires exactly one item with the wanted value.
                ListViewItem item = items.Items.Cast<ListViewItem>().Single(i => Convert.ToInt32(i.Tag is DataRowView ? ((DataRowView)i.Tag)["colBestAltCriteria_Value"] : ((DataRow)i.Tag)["colBestAltCriteria_Value"]) == wanted);
                item.Selected = true;
                editor.ClosePopup();
                WaitIdle();

                Assert.Equal(wanted, Convert.ToInt32(sqlList.GetDataRow(RowOf(sqlList, "SQLID", 1))["BestAlternativeCriteria"]));
                // the best SQL pane shows the alternative of the criterion picked
                sqlList.FocusedRowHandle = RowOf(sqlList, "SQLID", 0);
                Settle();
                sqlList.FocusedRowHandle = RowOf(sqlList, "SQLID", 1);
                WaitIdle();
                Assert.NotEmpty(Field<Quest.Tuning.Common.SQLTextEditorCtrl>(jobMid, "ucBestSQLEditor").syeSQLText.Text.Trim());
                // the engine keeps it: the SQL list read again shows it
                tree.FocusedNode = tree.FindNodeByFieldValue("colNodeDisplayMember", batchName);
                Settle();
                sqlList = Field<GridView>(ShowSQLList(queue, tree, batchName), "gridViewSQList");
                Assert.Equal(wanted, Convert.ToInt32(sqlList.GetDataRow(RowOf(sqlList, "SQLID", 1))["BestAlternativeCriteria"]));
                main.Close();
            }
        }

        [Fact]
        public void ParsingSchema_PickedInTheSQLList_IsKept()
        {
            BaseUserControl queue;
            TreeList tree;
            string batchName;
            using (frmQueueMain main = OpenWithScannedJob(out queue, out tree, out batchName))
            {
                ucJobMidUI jobMid = ShowSQLList(queue, tree, batchName);
                GridView sqlList = Field<GridView>(jobMid, "gridViewSQList");
                var column = Field<DevExpress.XtraGrid.Columns.GridColumn>(jobMid, "colgrdSQLSetSchema");
                int join = RowOf(sqlList, "SQLID", 1);

                // a click in the statement's Set Schema cell, then on another schema in its list
                column.Visible = true;
                Settle();
                sqlList.GridControl.Focus();
                sqlList.FocusedRowHandle = join;
                sqlList.FocusedColumn = column;
                sqlList.ShowEditor();
                LookUpEdit editor = (LookUpEdit)sqlList.ActiveEditor;
                editor.ShowPopup();
                Settle();
                ListView items = (ListView)typeof(PopupBaseEdit).GetProperty("PopupContent", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor);
                // value reads a schema name from an item's Tag, which may be a DataRowView or a
                // DataRow.
                Func<ListViewItem, string> value = i => (i.Tag is DataRowView ? ((DataRowView)i.Tag)["SchemaName_Value"] : ((DataRow)i.Tag)["SchemaName_Value"]).ToString();
                // The first item that is neither empty nor SCOTT is picked.
                ListViewItem item = items.Items.Cast<ListViewItem>().First(i => value(i) != string.Empty && value(i) != "SCOTT");
                string wanted = value(item);
                // the statement has alternatives: the user answers Yes to the warning that asks
                List<Form> before = Application.OpenForms.Cast<Form>().ToList();
                using (var answer = new System.Windows.Forms.Timer { Interval = 300 })
                {
                    answer.Tick += (s, e) =>
                    {
                        // Each new visible form is answered Yes once. It is added to before so
                        // later ticks skip it.
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f) && f.Visible).ToList())
                        {
                            before.Add(f);
                            f.DialogResult = DialogResult.Yes;
                        }
                    };
                    answer.Start();
                    item.Selected = true;
                    editor.ClosePopup();
                    WaitIdle();
                }

                Assert.Equal(wanted, sqlList.GetDataRow(RowOf(sqlList, "SQLID", 1))["SetSchema"]);
                // Both the stored value and the text the cell displays must show the new schema.
                Assert.Equal(wanted, sqlList.GetRowCellDisplayText(RowOf(sqlList, "SQLID", 1), column));
                // the SQL list read again (the batch, then the job) shows it too
                tree.FocusedNode = tree.FindNodeByFieldValue("colNodeDisplayMember", batchName);
                Settle();
                sqlList = Field<GridView>(ShowSQLList(queue, tree, batchName), "gridViewSQList");
                Assert.Equal(wanted, sqlList.GetDataRow(RowOf(sqlList, "SQLID", 1))["SetSchema"]);
                main.Close();
            }
        }

        /// <summary>
        /// How many text pixels the grid shows in aColumn's cell of row aRow: pixels that stand out from the
        /// cell's background (the colour most of its pixels have), dark text on a plain row as light text on a
        /// selected one.
        /// </summary>
        static int InkInCell(DevExpress.XtraGrid.GridControl aGrid, string aColumn, int aRow)
        {
            // Drawing is read from the DataGridView inside the grid control. Its cell rectangle is
            // taken in displayed coordinates, so the row must be scrolled into view.
            DataGridView cells = aGrid.Controls.OfType<DataGridView>().Single();
            Rectangle r = cells.GetCellDisplayRectangle(cells.Columns[aColumn].Index, aRow, false);
            using (Bitmap shot = new Bitmap(cells.Width, cells.Height))
            {
                cells.DrawToBitmap(shot, new Rectangle(Point.Empty, cells.Size));
                List<Color> pixels = new List<Color>();
                // The first 18 pixels on the left and a 1-pixel border on the other sides are
                // skipped. The background is the colour found most often among the remaining
                // pixels.
                for (int x = r.Left + 18; x < r.Right - 1; x++)
                    for (int y = r.Top + 1; y < r.Bottom - 1; y++)
                        pixels.Add(shot.GetPixel(x, y));
                Color back = pixels.GroupBy(p => p).OrderByDescending(g => g.Count()).Select(g => g.Key).FirstOrDefault();
                // A pixel counts as ink when any channel differs from the background by more than
                // 64. On a white background (255,255,255), (180,180,180) differs by 75 and counts,
                // while (200,200,200) differs by 55 and does not.
                return pixels.Count(p => Math.Max(Math.Abs(p.R - back.R), Math.Max(Math.Abs(p.G - back.G), Math.Abs(p.B - back.B))) > 64);
            }
        }

        [Fact]
        public void BatchList_DrawsTheStatusAndTheSubmitter()
        {
            BaseUserControl queue;
            TreeList tree;
            string batchName;
            // Exceptions that reach Application.ThreadException during drawing are collected
            // instead of ending the test. The handler is removed in the finally block.
            List<Exception> thrown = new List<Exception>();
            ThreadExceptionEventHandler onThrow = (s, e) => thrown.Add(e.Exception);
            Application.ThreadException += onThrow;
            try
            {
                using (frmQueueMain main = OpenWithScannedJob(out queue, out tree, out batchName))
                {
                    // Focusing the root node shows the batch list.
                    tree.FocusedNode = tree.FindNodeByFieldValue("colNodeValueMember", TNodeType.QueueRootNode.ToString());
                    Settle();
                    ucQueueGroupMidUI groupMid = Within(queue).OfType<ucQueueGroupMidUI>().Single();
                    GridView batches = Field<GridView>(groupMid, "gridViewGroupList");
                    int row = RowOf(batches, "colGroupName", batchName);
                    // the user picks the batch's row among the batches listed before (which scrolls it into view)
                    batches.FocusedRowHandle = row;
                    Settle();
                    // the batch made as the wizard makes it: submitted by the optimizer, its work done
                    Assert.Equal((int)Quest.Tuning.Common.Business.TBaseCommon.ProductModule.SQLOptimizer, batches.GetDataRow(row)["colSubmittedBy"]);
                    // Each cell needs more than 20 ink pixels, so a cell drawn empty fails with
                    // the message given.
                    Assert.True(InkInCell(batches.GridControl, "grdcolGroupStatus2", row) > 20, "no status text");
                    Assert.True(InkInCell(batches.GridControl, "grdcolSubmittedBy2", row) > 20, "no submitter text");
                    Assert.Empty(thrown);
                    main.Close();
                }
            }
            finally
            {
                Application.ThreadException -= onThrow;
            }
        }

        [Fact]
        public void JobBindVariables_FocusingABindRowShowsItsStatement()
        {
            BaseUserControl queue;
            TreeList tree;
            string batchName;
            List<Exception> thrown = new List<Exception>();
            ThreadExceptionEventHandler onThrow = (s, e) => thrown.Add(e.Exception);
            Application.ThreadException += onThrow;
            try
            {
                using (frmQueueMain main = OpenWithScannedJob(out queue, out tree, out batchName))
                {
                    // The job row is focused and selected so that the menu item below acts on this
                    // job.
                    GridView jobs = (GridView)queue.Controls.Find("grdJobList", true).OfType<DevExpress.XtraGrid.GridControl>().Single().MainView;
                    jobs.FocusedRowHandle = 0;
                    jobs.SelectRow(0);
                    Settle();
                    List<string> shown = null;
                    List<Form> before = Application.OpenForms.Cast<Form>().ToList();
                    using (var answer = new System.Windows.Forms.Timer { Interval = 300 })
                    {
                        answer.Tick += (s, e) =>
                        {
                            // The timer acts on the first new visible form and stops itself. The
                            // null check on shown keeps the handler from running twice.
                            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !before.Contains(f) && f.Visible);
                            if (dialog == null || shown != null) return;
                            answer.Stop();
                            // a click on each bind row in turn
                            GridView binds = Within(dialog).OfType<DevExpress.XtraGrid.GridControl>().Select(g => (GridView)g.MainView).First(v => v.DataRowCount == 2);
                            shown = new List<string>();
                            // Rows are focused from the last to the first. After each focus the
                            // text of every control in the dialog is recorded, so the assertions
                            // can find which statement was shown for each bind row.
                            for (int r = binds.DataRowCount - 1; r >= 0; r--)
                            {
                                binds.FocusedRowHandle = r;
                                Settle();
                                shown.Add(string.Join("\n", Within(dialog).Select(c => c.Text)));
                            }
                            dialog.DialogResult = DialogResult.Cancel;
                        };
                        answer.Start();
                        // The private menu item is clicked in code, and the wait ends once the
                        // timer has recorded the dialog's text.
                        Field<DevExpress.XtraBars.BarItem>(Within(queue).OfType<ucQueueMidUI>().Single(), "mnJobInputVar_Current").PerformClick();
                        WaitUntil(() => shown != null);
                    }
                    Assert.Empty(thrown);
                    // Each bind variable's statement must have appeared after its row was focused.
                    Assert.Contains(shown, t => t.Contains("e.sal > :minsal"));
                    Assert.Contains(shown, t => t.Contains("deptno = :dno"));
                    main.Close();
                }
            }
            finally
            {
                Application.ThreadException -= onThrow;
            }
        }
    }
}
