/*
 * Exercises the job list's report and delete commands and the tree's rename command on a live main
 * window holding one batch. A shared helper adds one job, selects it and clicks a named bar item.
 * A timer answers every window that opens and records its type name until the caller's condition
 * on the grid and those names holds. The rename test instead edits the tree node in place, then
 * reads the groups back from the controller to see that the new name reached the queue.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Queue;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>The optimization queue's jobs through its views on the main window, as the program joins them.</summary>
    public class QueueJobTests
    {
        [Fact]
        public void AddJob_ListsItOnceWithItsValues()
        {
            BaseUserControl queue;
            string batchID;
            using (frmQueueMain main = OpenWithBatch(out queue, out batchID))
            {
                // As the wizard's finish: the new batch was just focused (its job list is asked for) when the job is added.
                AddJob(queue, batchID, "SQL text", "select * from emp where deptno = 10");
                GridView jobs = (GridView)Find<DevExpress.XtraGrid.GridControl>(queue, "grdJobList").MainView;
                WaitUntil(() => jobs.DataRowCount == 1);
                Settle();
                Assert.Equal(1, jobs.DataRowCount);
                Assert.Equal("SQL text", jobs.GetRowCellDisplayText(0, jobs.Columns["JobName"]));
                // The connection is read from the underlying data row, not from the display text.
                Assert.Equal("scott/tiger@orcl", jobs.GetDataRow(0)["Connection"]);

                // Focusing the batch again lists its job anew, still once.
                TreeList tree = Find<TreeList>(queue, "trvQueueTree");
                TreeListNode batch = tree.FocusedNode;
                // The root node is found by its node type's name, held in colNodeValueMember.
                tree.FocusedNode = tree.FindNodeByFieldValue("colNodeValueMember", TNodeType.QueueRootNode.ToString());
                Settle();
                tree.FocusedNode = batch;
                Settle();
                Assert.Equal(1, jobs.DataRowCount);
                main.Close();
            }
        }

        /// <summary>
        /// Adds a job, clicks aItem of the job list and answers each window it opens (Yes to a question,
        /// OK to another dialog, a preview closed) until aDone holds for the job list and the windows' type names; those names.
        /// </summary>
        static List<string> ClickOnOneJob(string aItem, Func<GridView, List<string>, bool> aDone)
        {
            BaseUserControl queue;
            string batchID;
            var opened = new List<string>();
            using (frmQueueMain main = OpenWithBatch(out queue, out batchID))
            using (var answer = new System.Windows.Forms.Timer { Interval = 300 })
            {
                // Forms open before the job is added are recorded, so the timer sees only windows
                // that appear afterwards.
                List<Form> before = Application.OpenForms.Cast<Form>().ToList();
                AddJob(queue, batchID, "SQL text", "select * from emp where deptno = 10");
                // The search starts at the grid control and climbs parents until the ucQueueMidUI
                // that owns the bar items.
                Control mid = Find<Control>(queue, "grdJobList");
                GridView jobs = (GridView)((DevExpress.XtraGrid.GridControl)mid).MainView;
                WaitUntil(() => jobs.DataRowCount == 1);
                Settle();
                answer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f) && f.Visible).ToList())
                    {
                        opened.Add(f.GetType().Name);
                        // A modal form gets Yes if it has a button reading Yes once the ampersand
                        // mnemonic is removed, and OK otherwise. Any modeless form is closed.
                        if (f.Modal) f.DialogResult = f.Controls.OfType<Button>().Any(b => b.Text.Replace("&", "") == "Yes") ? DialogResult.Yes : DialogResult.OK; else f.Close();
                    }
                };
                answer.Start();
                jobs.SelectRow(0);   // as the user's click on the row
                while (!(mid is ucQueueMidUI)) mid = mid.Parent;
                Field<DevExpress.XtraBars.BarItem>(mid, aItem).PerformClick();
                // The names are returned only after the main window is closed.
                WaitUntil(() => aDone(jobs, opened));
                main.Close();
            }
            return opened;
        }

        [Fact]
        public void JobReport_AsksItsOptionsThenShowsThePreview()
        {
            // Two windows are expected, and the options dialog must be the first.
            var opened = ClickOnOneJob("btnQueueJobReport", (jobs, windows) => windows.Count == 2);
            Assert.Equal("frmQueueJobReportOption", opened[0]);
        }

        [Fact]
        public void SummaryReport_AsksItsOptionsThenShowsThePreview()
        {
            var opened = ClickOnOneJob("btnQueueSummaryReport", (jobs, windows) => windows.Count == 2);
            Assert.Equal("frmQueueSummaryReportOption", opened[0]);
        }

        /// <summary>
        /// A single window, the confirmation, is expected before the row count drops to zero.
        /// </summary>
        [Fact]
        public void DeleteSelectedJob_TakesItOffTheList()
        {
            // asked first, the job named in the question
            Assert.Single(ClickOnOneJob("btnDeleteSelected", (jobs, windows) => jobs.DataRowCount == 0));
        }

        [Fact]
        public void RenameBatch_InTheTree_RenamesItInTheQueue()
        {
            BaseUserControl queue;
            string batchID;
            using (frmQueueMain main = OpenWithBatch(out queue, out batchID))
            {
                TreeList tree = Find<TreeList>(queue, "trvQueueTree");
                Control treeMid = tree;
                while (!(treeMid is ucTreeMidUI)) treeMid = treeMid.Parent;
                Field<DevExpress.XtraBars.BarItem>(treeMid, "btnRenameGroup").PerformClick();
                TextBox editor = null;
                // The rename opens an in-place TextBox inside the tree, so the test polls for the
                // first visible one.
                WaitUntil(() => (editor = Within(tree).OfType<TextBox>().FirstOrDefault(t => t.Visible)) != null);
                // The random suffix keeps the name distinct, so the check below can match only
                // this rename.
                string name = "Renamed " + Guid.NewGuid().ToString("N").Substring(0, 8);
                editor.Text = name;
                tree.CloseEditor();
                Settle();

                // The controller fills the passed QueueGroups with every group, and the match
                // needs both the batch ID and the new name.
                QueueGroups all = (QueueGroups)queue.ExecuteInController(TQueueUIActions.Queue_GetQueueGroups, new QueueGroups());
                Assert.Contains(all.FGroupCollection, g => g.GroupID == batchID && g.GroupName == name);
                main.Close();
            }
        }
    }
}
