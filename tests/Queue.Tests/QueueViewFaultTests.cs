using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Queue;
using Xunit;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>Queue jobs on a scanned job's SQL list, through the views on the main window.</summary>
    public class QueueViewFaultTests
    {
        static void WaitUntil(Func<bool> aCondition, int aSeconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(aSeconds);
            while (!aCondition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        static void Settle()
        {
            for (int i = 0; i < 50; i++) { Application.DoEvents(); Thread.Sleep(20); }
        }

        static T Field<T>(object aOwner, string aName)
        {
            return (T)aOwner.GetType().GetField(aName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(aOwner);
        }

        static void NewControllers()
        {
            foreach (string field in new[] { "FQueueController", "FSingleLabController" })
                typeof(TQueueController).GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        static TCommandWithCallerID Cmd(TQueueUIActions aAction)
        {
            return new TCommandWithCallerID(aAction, TQueueUserControl.ucJobMid);
        }

        /// <summary>
        /// A batch with one job of aText, scanned into its statements: the scan starts behind the licence
        /// check (as ucQueueMidUI does once a licence is valid), through a controller of its own.
        /// </summary>
        static QueueGroup ScannedJob(string aText)
        {
            NewControllers();
            var got = new List<object>();
            TQueueController queue = TQueueController.getQueueController((a, d) => { lock (got) got.Add(d); return null; });
            QueueGroup batch = new QueueGroup();
            batch.GroupName = "Batch " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string batchID = ((QueueGroup)queue.ProcessUIRequest(Cmd(TQueueUIActions.Queue_AddGroup), batch)).GroupID;
            JobInfo job = new JobInfo { JobName = "Job", ScanBuffer = aText, ConnectionProfile = "scott/tiger@orcl", ExeConnectionProfile = "scott/tiger@orcl" };
            queue.ProcessUIRequest_Dispatcher(Cmd(TQueueUIActions.Job_Add), new QueueGroup(batchID, job));
            QueueGroup added = null;
            WaitUntil(() =>
            {
                lock (got)
                    added = got.OfType<QueueGroup>().FirstOrDefault(g => g.GroupID == batchID && g.GroupJobs.AllJobInfos.Count > 0
                        && !string.IsNullOrEmpty(g.GroupJobs.AllJobInfos[0].JobID));
                return added != null;
            });
            WaitUntil(() => !queue.IsAnyJobInProcessing);
            queue.ProcessUIRequest_Dispatcher(Cmd(TQueueUIActions.Job_ScanBuffer), new QueueGroup(batchID, added.GroupJobs.AllJobInfos[0]));
            WaitUntil(() => !queue.IsAnyJobInProcessing);
            QueueGroup result = new QueueGroup(batchID, new JobInfo { JobID = added.GroupJobs.AllJobInfos[0].JobID });
            result.GroupName = batch.GroupName;
            NewControllers();
            return result;
        }

        /// <summary>The main window as the program opens it, with aJob's node focused in the tree: its SQL list shown.</summary>
        static frmQueueMain OpenOnJob(QueueGroup aJob, int aStatements, out BaseUserControl aQueue, out GridView aSQLList)
        {
            ucTreeMidUI.IsGroupListLoaded = false;
            frmQueueMain main = new frmQueueMain();
            main.FormClosed += (s, e) => ucTreeMidUI.IsGroupListLoaded = false;
            main.Show();
            Application.DoEvents();
            aQueue = main.QueuePage.Controls.OfType<BaseUserControl>().Single();
            TreeList tree = (TreeList)aQueue.Controls.Find("trvQueueTree", true).Single();
            tree.FindNodeByFieldValue("colNodeValueMember", TNodeType.QueueRootNode.ToString()).Expanded = true;
            WaitUntil(() => tree.FindNodeByFieldValue("colNodeDisplayMember", aJob.GroupName) != null);
            TreeListNode batch = tree.FindNodeByFieldValue("colNodeDisplayMember", aJob.GroupName);
            tree.FocusedNode = batch;
            batch.Expanded = true;
            Func<TreeListNode> jobNode = () => batch.Nodes.Cast<TreeListNode>().FirstOrDefault(n => Equals(n.GetValue("colNodeNodeType"), TNodeType.QueueJobNode));
            WaitUntil(() => jobNode() != null);
            tree.FocusedNode = jobNode();
            GridView sql = (GridView)((DevExpress.XtraGrid.GridControl)aQueue.Controls.Find("grdSQLList", true).Single()).MainView;
            WaitUntil(() => sql.DataRowCount == aStatements);
            Settle();
            aSQLList = sql;
            return main;
        }

        static ScanedSQL Stored(BaseUserControl aQueue, QueueGroup aJob, int aSQLID)
        {
            JobInfo job = new JobInfo { JobID = aJob.GroupJobs.AllJobInfos[0].JobID };
            QueueGroup listed = (QueueGroup)aQueue.ExecuteInController(TQueueUIActions.ScanSQL_Refresh, new QueueGroup(aJob.GroupID, job));
            return listed.GroupJobs.AllJobInfos[0].ScanSQL[aSQLID];
        }

        [Fact]
        public void CommentOnTheSecondStatement_IsStored()
        {
            QueueGroup job = ScannedJob("select * from emp where deptno = 10;\nselect ename from emp where sal > 1000;");
            BaseUserControl queue;
            GridView sql;
            using (frmQueueMain main = OpenOnJob(job, 2, out queue, out sql))
            {
                Control jobMid = sql.GridControl;
                while (!(jobMid is ucJobMidUI)) jobMid = jobMid.Parent;
                System.Data.DataColumn id = Field<System.Data.DataColumn>(jobMid, "colSQLID");
                sql.FocusedRowHandle = Enumerable.Range(0, sql.DataRowCount).Single(r => sql.GetDataRow(r)[id].ToString() == "2");
                sql.FocusedColumn = Field<DevExpress.XtraGrid.Columns.GridColumn>(jobMid, "colgrdSQLUserComments");
                sql.ShowEditor();
                sql.ActiveEditor.EditValue = "check the plan";
                sql.CloseEditor();
                Settle();

                Assert.Equal("check the plan", Stored(queue, job, 2).Comment);
                Assert.Null(Stored(queue, job, 1).Comment);
                main.Close();
            }
        }
    }
}
