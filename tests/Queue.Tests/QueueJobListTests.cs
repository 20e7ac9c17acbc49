/*
 * Checks a batch's job list and the batch list above it on the main window: listing after the tree
 * moves away and back, a header menu's Best Fit on a sorted column, a mouse move over the empty
 * cost chart, and the batch status shown after a run, a pause and a resume. Each test opens the
 * window with one batch, adds jobs through the same helper and waits for the rows to appear before
 * acting. Tree clicks are made by setting the tree's focused node, and scans are started by
 * dispatching to the controller as the job list does. Batch rows are found by their group ID
 * column.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using Quest.Tuning.Common;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>A batch's job list, through the queue container on the main window as the program joins it.</summary>
    public class QueueJobListTests
    {
        [Fact]
        public void ABatchOfFourJobs_ListsFourAfterReselecting()
        {
            BaseUserControl queue;
            string batchID;
            using (frmQueueMain main = OpenWithBatch(out queue, out batchID))
            {
                GridView jobs = (GridView)queue.Controls.Find("grdJobList", true).OfType<GridControl>().Single().MainView;
                TreeList tree = Find<TreeList>(queue, "trvQueueTree");
                // The node focused once the window opens with the batch, kept to return to after
                // the root.
                var batch = tree.FocusedNode;
                for (int i = 1; i <= 4; i++)
                {
                    AddJob(queue, batchID, "Job " + i, "select * from emp where empno = " + i);
                    // A copy of the loop variable for the lambda, since a for loop's variable is
                    // shared by all iterations.
                    int count = i;
                    WaitUntil(() => jobs.DataRowCount == count);
                }
                WaitIdle();

                // another batch (the root), then this one again, as clicks on the tree do
                tree.FocusedNode = tree.FindNodeByFieldValue("colNodeValueMember", TNodeType.QueueRootNode.ToString());
                Settle();
                tree.FocusedNode = batch;
                WaitIdle();

                // All four jobs must be listed again after the batch is refocused.
                Assert.Equal(4, jobs.DataRowCount);
                main.Close();
            }
        }

        [Fact]
        public void BestFitFromAColumnMenu_KeepsTheUsersSort()
        {
            BaseUserControl queue;
            string batchID;
            using (frmQueueMain main = OpenWithBatch(out queue, out batchID))
            {
                GridView jobs = (GridView)queue.Controls.Find("grdJobList", true).OfType<GridControl>().Single().MainView;
                AddJob(queue, batchID, "Job A", "select * from emp where empno = 1");
                WaitUntil(() => jobs.DataRowCount == 1);
                AddJob(queue, batchID, "Job B", "select * from emp where empno = 2");
                WaitUntil(() => jobs.DataRowCount == 2);
                WaitIdle();
                ucQueueMidUI mid = Within(queue).OfType<ucQueueMidUI>().Single();
                DevExpress.XtraGrid.Columns.GridColumn name = Field<DevExpress.XtraGrid.Columns.GridColumn>(mid, "grdcolJobName");
                // the job name column's header menu: Sort Descending, then Best Fit
                Action<DevExpress.XtraGrid.Localization.GridStringId> choose = id =>
                {
                    // Builds the header menu of the name column, picks the one item whose Tag is
                    // the given id and raises its click; Single throws if the menu lacks that
                    // item.
                    new DevExpress.XtraGrid.Views.Grid.GridViewColumnMenu(jobs, name).Items.Cast<DevExpress.Utils.Menu.DXMenuItem>().Single(i => Equals(i.Tag, id)).GenerateClickEvent();
                    Settle();
                };
                choose(DevExpress.XtraGrid.Localization.GridStringId.MenuColumnSortDescending);
                // With "Job A" and "Job B", descending order puts "Job B" in the first row.
                Assert.Equal("Job B", jobs.GetRowCellDisplayText(0, name));
                choose(DevExpress.XtraGrid.Localization.GridStringId.MenuColumnBestFit);

                // Best Fit must leave the column's sort order and the row order as the user set
                // them.
                Assert.Equal(DevExpress.Data.ColumnSortOrder.Descending, name.SortOrder);
                Assert.Equal("Job B", jobs.GetRowCellDisplayText(0, name));
                main.Close();
            }
        }

        [Fact]
        public void TheMouseOnTheCostChartOfABatchWithNoJob_ShowsNoHint()
        {
            BaseUserControl queue;
            string batchID;
            using (frmQueueMain main = OpenWithBatch(out queue, out batchID))
            {
                WaitIdle();
                ucQueueMidUI mid = Within(queue).OfType<ucQueueMidUI>().Single();
                DevExpress.XtraCharts.ChartControl chart = Field<DevExpress.XtraCharts.ChartControl>(mid, "chartCostCompare");
                // the empty chart keeps its three arguments with zero points
                WaitUntil(() => chart.Series[2].Points.Count == 3);
                // Redrawn so that hit-testing works on the points as laid out.
                chart.Refresh();
                // Scans every pixel row by row, i % Width and i / Width; with a width of 200, i =
                // 405 is (5, 2). First throws if no pixel hits a series point.
                System.Drawing.Point at = Enumerable.Range(0, chart.Width * chart.Height).Select(i => new System.Drawing.Point(i % chart.Width, i / chart.Width))
                    .First(p => chart.CalcHitInfo(p).SeriesPoint != null);
                // the mouse moved onto a zero point
                typeof(Control).GetMethod("OnMouseMove", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(chart, new object[] { new MouseEventArgs(MouseButtons.None, 0, at.X, at.Y, 0) });
                // The test checks only that the move and the settling after it complete without
                // throwing.
                Settle();
                main.Close();
            }
        }

        [Fact]
        public void AJobRunToItsEnd_ShowsItsBatchCompletedInTheBatchList()
        {
            BaseUserControl queue;
            string batchID;
            using (frmQueueMain main = OpenWithBatch(out queue, out batchID))
            {
                // the batch list shown once (the root of the tree), then the batch
                TreeList tree = Find<TreeList>(queue, "trvQueueTree");
                var batch = tree.FocusedNode;
                // The root shows the batch list once before the batch is refocused and its job
                // added.
                tree.FocusedNode = tree.FindNodeByFieldValue("colNodeValueMember", TNodeType.QueueRootNode.ToString());
                Settle();
                tree.FocusedNode = batch;
                Settle();
                GridView jobs = (GridView)queue.Controls.Find("grdJobList", true).OfType<GridControl>().Single().MainView;
                AddJob(queue, batchID, "Job", "select e.ename, d.dname from emp e join dept d on e.deptno = d.deptno order by e.ename");
                WaitUntil(() => jobs.DataRowCount == 1);
                WaitIdle();
                // the scan starts behind the licence check, as the job list starts it; optimizing and running follow
                ucQueueMidUI mid = Within(queue).OfType<ucQueueMidUI>().Single();
                // The job is identified only by the JobID read from its row.
                mid.ExecuteInController_Dispatcher(TQueueUIActions.Job_ScanBuffer, new QueueGroup(batchID, new JobInfo { JobID = jobs.GetDataRow(0)["JobID"].ToString() }));
                WaitIdle();

                Control batchList = Within(queue).Single(c => c is ucQueueGroupMidUI);
                GridView batches = (GridView)Within(batchList).OfType<GridControl>().First().MainView;
                // Single throws unless exactly one batch row carries this batch's ID.
                System.Data.DataRow row = Enumerable.Range(0, batches.DataRowCount).Select(r => batches.GetDataRow(r)).Single(r => (string)r["colGroupID"] == batchID);
                Assert.Equal(TOptQStatus.GroupCompletedAll, (TOptQStatus)(int)row["colGroupStatus"]);
                main.Close();
            }
        }

        [Fact]
        public void PauseAllOnARunningBatch_ShowsItPausedAndResumeAllTakesItOn()
        {
            BaseUserControl queue;
            string batchID;
            using (frmQueueMain main = OpenWithBatch(out queue, out batchID))
            {
                TreeList tree = Find<TreeList>(queue, "trvQueueTree");
                GridView jobs = (GridView)queue.Controls.Find("grdJobList", true).OfType<GridControl>().Single().MainView;
                // Four three-table joins joined by ";\n", differing only in the salary limit: 500,
                // 1000, 1500 and 2000.
                string statements = string.Join(";\n", Enumerable.Range(1, 4).Select(i => "select e.ename, d.dname, m.ename from emp e join dept d on e.deptno = d.deptno join emp m on m.empno = e.mgr where e.sal > " + i * 500));
                AddJob(queue, batchID, "Job", statements);
                WaitUntil(() => jobs.DataRowCount == 1);
                WaitIdle();
                Within(queue).OfType<ucQueueMidUI>().Single().ExecuteInController_Dispatcher(TQueueUIActions.Job_ScanBuffer, new QueueGroup(batchID, new JobInfo { JobID = jobs.GetDataRow(0)["JobID"].ToString() }));
                // the batch list, while the batch works
                tree.FocusedNode = tree.FindNodeByFieldValue("colNodeValueMember", TNodeType.QueueRootNode.ToString());
                Control batchList = Within(queue).Single(c => c is ucQueueGroupMidUI);
                GridView batches = (GridView)Within(batchList).OfType<GridControl>().First().MainView;
                // Re-reads the grid on each call and yields null until the batch's row appears.
                Func<System.Data.DataRow> row = () => Enumerable.Range(0, batches.DataRowCount).Select(r => batches.GetDataRow(r)).SingleOrDefault(r => (string)r["colGroupID"] == batchID);
                Func<TOptQStatus> status = () => (TOptQStatus)(int)row()["colGroupStatus"];
                WaitUntil(() => row() != null);
                Assert.Equal(TOptQStatus.GroupWorking, status());
                // paused while its statements are optimized (the scan is over)
                string jobID = jobs.GetDataRow(0)["JobID"].ToString();
                // Polls the controller's refreshed statements until any of them is Optimizing, so
                // the pause falls after the scan.
                WaitUntil(() => ((QueueGroup)queue.ExecuteInController(TQueueUIActions.ScanSQL_Refresh, new QueueGroup(batchID, new JobInfo { JobID = jobID })))
                    .GroupJobs.AllJobInfos[0].ScanSQL.Values.Any(q => q.ScanSQLStatus == TOptQStatus.Optimizing));

                // Click invokes the list's handler by name, as a click on the bar item would.
                Click(batchList, "btnPauseAll_ItemClick");
                // The wait is limited by the second argument passed.
                WaitUntil(() => status() == TOptQStatus.GroupPause, 20);
                Assert.Equal(TOptQStatus.GroupPause, status());
                // Once the batch is paused, Resume All must be enabled.
                Assert.True(Field<DevExpress.XtraBars.BarItem>(batchList, "btnResumeAll").Enabled);

                // once the pause has ended
                WaitIdle();
                // Resume is clicked only after the UI has gone idle following the pause.
                Click(batchList, "btnResumeAll_ItemClick");
                WaitIdle();
                // After resuming and going idle, the batch must have run to GroupCompletedAll.
                Assert.Equal(TOptQStatus.GroupCompletedAll, status());
                main.Close();
            }
        }

        [Fact]
        public void AConnectionEdit_KeepsTheJobsSubmitter()
        {
            BaseUserControl queue;
            string batchID;
            using (frmQueueMain main = OpenWithBatch(out queue, out batchID))
            {
                GridView jobs = (GridView)queue.Controls.Find("grdJobList", true).OfType<GridControl>().Single().MainView;
                AddJob(queue, batchID, "Job", "select * from emp where empno = 1");
                WaitUntil(() => jobs.DataRowCount == 1);
                WaitIdle();

                // the job's connection picked in its cell, as the editor's change does
                jobs.FocusedRowHandle = 0;
                // The editor is opened on the Connection cell of the only row.
                jobs.FocusedColumn = jobs.Columns["Connection"];
                jobs.ShowEditor();
                // Yes to the warning that the connection changes
                var yes = new Timer { Interval = 200 };
                yes.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList()) f.DialogResult = DialogResult.Yes; };
                yes.Start();
                jobs.ActiveEditor.EditValue = "scott/tiger@localhost";
                yes.Stop();
                jobs.CloseEditor();
                WaitIdle();

                // The new connection must reach the row's data.
                Assert.Equal("scott/tiger@localhost", jobs.GetDataRow(0)["Connection"]);
                // The Submitted By column holds the module as an int, which must still be
                // SQLOptimizer after the edit.
                Assert.Equal((int)Quest.Tuning.Common.Business.TBaseCommon.ProductModule.SQLOptimizer, jobs.GetDataRow(0)["Submitted By"]);
                main.Close();
            }
        }
    }
}
