using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;
using static Quest.Tuning.Oracle.Queue.Tests.QueueCommentKeysTests;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>
    /// A comment saved in a list sorted by its comment column, on the main window as the program joins it: the save
    /// moves the row while a cell's editor is open, and the text shows on the edited row only.
    /// </summary>
    public class QueueSortedCommentTests
    {
        /// <summary>Each row's aName=aComment, in the order of the names.</summary>
        static string Comments(GridView aView, string aName, string aComment)
        {
            return string.Join("|", Enumerable.Range(0, aView.DataRowCount).Select(h => aView.GetDataRow(h))
                .OrderBy(r => r[aName]).Select(r => r[aName] + "=" + r[aComment]));
        }

        /// <summary>Sorts aView by aColumn alone, as a click on its header does, and focuses the first row.</summary>
        static void SortBy(GridView aView, GridColumn aColumn)
        {
            aView.SortInfo.ClearSorting();
            aColumn.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            Settle();
            aView.FocusedRowHandle = 0;
        }

        [Fact]
        public void JobCommentsSavedByOkAndByAClickOnAnotherJobsName_ShowOnTheEditedJobsOnly()
        {
            BaseUserControl queue;
            string batchID;
            using (frmQueueMain main = OpenWithBatch(out queue, out batchID))
            {
                DevExpress.XtraGrid.GridControl grid = Find<DevExpress.XtraGrid.GridControl>(queue, "grdJobList");
                GridView jobs = (GridView)grid.MainView;
                foreach (string name in new[] { "Job 1", "Job 2", "Job 3" }) AddJob(queue, batchID, name, "select * from emp");
                WaitUntil(() => jobs.DataRowCount == 3);
                WaitIdle();
                ucQueueMidUI mid = Within(queue).OfType<ucQueueMidUI>().Single();
                GridColumn comments = Field<GridColumn>(mid, "grdcolJobUserComments");
                SortBy(jobs, comments);
                string first = (string)jobs.GetDataRow(0)["JobName"];
                CommentByPopup(jobs, comments, "zz last by OK");
                Assert.Equal(string.Join("|", new[] { "Job 1", "Job 2", "Job 3" }.Select(n => n + "=" + (n == first ? "zz last by OK" : ""))),
                    Comments(jobs, "JobName", "User Comments"));

                // the next, closed by a press and release on the Name cell of the row below, as the main loop hands them on
                jobs.FocusedRowHandle = 0;
                string second = (string)jobs.GetDataRow(0)["JobName"];
                TypeInPopup(jobs, comments, "yy by click");
                PopupKeysTests.ClickCellPastPopup(grid, Field<object>(mid, "grdcolJobName"), 1);
                WaitIdle();
                string expected = string.Join("|", new[] { "Job 1", "Job 2", "Job 3" }.Select(n => n + "=" + (n == first ? "zz last by OK" : n == second ? "yy by click" : "")));
                Assert.Equal(expected, Comments(jobs, "JobName", "User Comments"));

                // a reselect of the batch reads the jobs the engine holds
                TreeList tree = Find<TreeList>(queue, "trvQueueTree");
                TreeListNode batch = tree.FocusedNode;
                tree.FocusedNode = tree.FindNodeByFieldValue("colNodeValueMember", TNodeType.QueueRootNode.ToString());
                WaitIdle();
                tree.FocusedNode = batch;
                WaitUntil(() => jobs.DataRowCount == 3);
                WaitIdle();
                Assert.Equal(expected, Comments(jobs, "JobName", "User Comments"));
                main.Close();
            }
        }

        [Fact]
        public void BatchCommentSavedByOk_ShowsOnTheEditedBatchOnly()
        {
            BaseUserControl queue;
            string batchID;
            using (frmQueueMain main = OpenWithBatch(out queue, out batchID))
            {
                // more batches than the list shows, so that the save moves the edited one out of view
                string[] names = Enumerable.Range(0, 40).Select(i => "P" + batchID + "-" + i.ToString("00")).ToArray();
                for (int i = 0; i < names.Length; i++)
                    queue.ExecuteInController(TQueueUIActions.Queue_AddGroup, new QueueGroup { GroupName = names[i], Description = i == 0 ? "" : "bb " + i.ToString("00") });
                TreeList tree = Find<TreeList>(queue, "trvQueueTree");
                tree.FocusedNode = tree.FindNodeByFieldValue("colNodeValueMember", TNodeType.QueueRootNode.ToString());
                ucQueueGroupMidUI mid = Within(queue).OfType<ucQueueGroupMidUI>().Single();
                GridView batches = (GridView)Find<DevExpress.XtraGrid.GridControl>(mid, "gridGroupList").MainView;
                WaitUntil(() => Enumerable.Range(0, batches.DataRowCount).Count(h => names.Contains(batches.GetDataRow(h)["colGroupName"])) == names.Length);
                WaitIdle();
                GridColumn comments = Field<GridColumn>(mid, "grdcolUserComments2");
                SortBy(batches, comments);
                batches.FocusedRowHandle = Enumerable.Range(0, batches.DataRowCount).Single(h => (string)batches.GetDataRow(h)["colGroupName"] == names[0]);
                CommentByPopup(batches, comments, "zz last by OK");

                // the list scrolled to the moved batch, its editor with it
                DataGridView rows = Within(Find<DevExpress.XtraGrid.GridControl>(mid, "gridGroupList")).OfType<DataGridView>().Single();
                Assert.Equal(rows.GetCellDisplayRectangle(rows.CurrentCell.ColumnIndex, rows.CurrentCell.RowIndex, false), batches.ActiveEditor.Bounds);
                Assert.Contains(string.Join("|", names.Select((n, i) => n + "=" + (i == 0 ? "zz last by OK" : "bb " + i.ToString("00")))), Comments(batches, "colGroupName", "colUserComments"));
                main.Close();
            }
        }
    }
}
