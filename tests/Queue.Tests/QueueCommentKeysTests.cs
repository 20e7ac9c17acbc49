using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>
    /// Keys after a comment's pop-up closes, on the main window as the program joins it: the keyboard is the
    /// window's again (the main loop hands every key to the control holding its capture) and Enter closes the cell.
    /// </summary>
    public class QueueCommentKeysTests
    {
        /// <summary>The control the main loop hands keys to while it holds the keyboard's capture; null when the window has the keys.</summary>
        internal static object KeyboardCapture()
        {
            return typeof(Application).GetProperty("KeyboardCapture", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }

        /// <summary>Opens the pop-up of the comment cell aColumn of aView's focused row and types aText into it; returns the pop-up.</summary>
        internal static Control TypeInPopup(GridView aView, DevExpress.XtraGrid.Columns.GridColumn aColumn, string aText)
        {
            aView.FocusedColumn = aColumn;
            aView.ShowEditor();
            Settle();
            MemoExEdit editor = (MemoExEdit)aView.ActiveEditor;
            editor.ShowPopup();
            Settle();
            Control popup = Field<Control>(editor, "FContent");
            Within(popup).OfType<TextBox>().Single().Text = aText;
            return popup;
        }

        /// <summary>Opens the pop-up of the comment cell aColumn of aView's focused row, types aText into it and clicks its OK.</summary>
        internal static void CommentByPopup(GridView aView, DevExpress.XtraGrid.Columns.GridColumn aColumn, string aText)
        {
            Within(TypeInPopup(aView, aColumn, aText)).OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            WaitIdle();
        }

        /// <summary>
        /// The comment the engine holds for the second statement of a new job scanned into two, after aComment has
        /// worked in the SQL list with that statement focused (the list and its comment column given).
        /// </summary>
        internal static string SQLCommentStored(Action<GridView, DevExpress.XtraGrid.Columns.GridColumn> aComment)
        {
            BaseUserControl queue;
            string batchID;
            using (frmQueueMain main = OpenWithBatch(out queue, out batchID))
            {
                AddJob(queue, batchID, "A", "select * from emp where deptno = :dno and sal > :minsal; select dname, loc from dept where deptno = 20;");
                GridView jobs = (GridView)Find<DevExpress.XtraGrid.GridControl>(queue, "grdJobList").MainView;
                WaitUntil(() => jobs.DataRowCount == 1);
                WaitIdle();
                ucQueueMidUI mid = Within(queue).OfType<ucQueueMidUI>().Single();
                JobInfo job = (JobInfo)typeof(ucQueueMidUI).GetMethod("GetJobInfoFromRowHandle", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mid, new object[] { 0 });
                mid.ExecuteInController_Dispatcher(TQueueUIActions.Job_ScanBuffer, new QueueGroup(batchID, job));
                WaitIdle();
                TreeList tree = Find<TreeList>(queue, "trvQueueTree");
                tree.FindNodeByFieldValue("colNodeValueMember", batchID).Expanded = true;
                WaitUntil(() => tree.FindNodeByFieldValue("colNodeDisplayMember", "A") != null);
                tree.FocusedNode = tree.FindNodeByFieldValue("colNodeDisplayMember", "A");
                GridView sql = (GridView)Find<DevExpress.XtraGrid.GridControl>(queue, "grdSQLList").MainView;
                WaitUntil(() => sql.DataRowCount == 2);
                Settle();
                sql.FocusedRowHandle = 1;
                aComment(sql, Field<DevExpress.XtraGrid.Columns.GridColumn>(Within(queue).OfType<ucJobMidUI>().Single(), "colgrdSQLUserComments"));

                QueueGroup listed = (QueueGroup)queue.ExecuteInController(TQueueUIActions.ScanSQL_Refresh, new QueueGroup(batchID, new JobInfo { JobID = job.JobID }));
                main.Close();
                return listed.GroupJobs.AllJobInfos[0].ScanSQL[1].Comment;
            }
        }

        /// <summary>Enter as the main loop hands it to aControl: its pre-processing (the dialog keys) first, then the control's own, when that leaves it.</summary>
        static void Enter(Control aControl)
        {
            Message m = Message.Create(aControl.Handle, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero);
            if (!aControl.PreProcessMessage(ref m))
                typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(aControl, new object[] { m });
        }

        [Fact]
        public void CommentOkInTheSQLList_GivesTheKeysBackToTheWindow()
        {
            Assert.Equal("check the plan", SQLCommentStored((sql, column) =>
            {
                // the comment's handler writes the statements back and refreshes the job, which closes the cell's editor
                CommentByPopup(sql, column, "check the plan");
                Assert.Null(KeyboardCapture());
            }));
        }

        [Fact]
        public void CommentClosedByAClickOnAnotherStatement_IsStored()
        {
            Assert.Equal("check the plan", SQLCommentStored((sql, column) =>
            {
                TypeInPopup(sql, column, "check the plan");
                // a click on the other statement, as the main loop hands it on: the pop-up closes before the grid takes the click
                typeof(ToolStripManager).GetMethod("FireAppClicked", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                WaitIdle();
            }));
        }

        [Fact]
        public void EnterAfterAJobCommentsOk_ClosesTheCell()
        {
            BaseUserControl queue;
            string batchID;
            using (frmQueueMain main = OpenWithBatch(out queue, out batchID))
            {
                GridView jobs = (GridView)Find<DevExpress.XtraGrid.GridControl>(queue, "grdJobList").MainView;
                AddJob(queue, batchID, "B", "select e.ename, d.dname from emp e, dept d where e.deptno = d.deptno");
                WaitUntil(() => jobs.DataRowCount == 1);
                WaitIdle();
                jobs.FocusedRowHandle = 0;
                CommentByPopup(jobs, Field<DevExpress.XtraGrid.Columns.GridColumn>(Within(queue).OfType<ucQueueMidUI>().Single(), "grdcolJobUserComments"), "keep");
                Assert.Null(KeyboardCapture());

                Enter(Within(jobs.ActiveEditor).OfType<TextBox>().Single());
                WaitIdle();

                Assert.Null(jobs.ActiveEditor);
                Assert.Equal("keep", jobs.GetDataRow(0)["User Comments"]);
                main.Close();
            }
        }
    }
}
