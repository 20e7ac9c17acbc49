using System;
using System.Data;
using System.Linq;
using System.Reflection;
using DevExpress.XtraGrid.Views.Grid;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>
    /// Jobs scanned together and a run aborted, through the queue container on the main window as
    /// the program joins it; a scan starts just behind the licence check, as the job list starts it.
    /// </summary>
    public class QueueMultiJobTests
    {
        const string TwoStatements = "select * from emp where deptno = :dno;\nselect e.ename, d.dname from emp e, dept d where e.deptno = d.deptno and e.sal > :minsal order by e.ename;";
        const string ThreeStatements = "select ename from emp where sal > 1000;\nselect d.dname, count(*) from emp e join dept d on e.deptno = d.deptno group by d.dname;\nselect * from dept where loc like 'N%' order by dname;";
        const string Slow = "select e.ename, d.dname, s.grade, b.comm, m.ename from emp e, dept d, salgrade s, bonus b, emp m where e.deptno = d.deptno and e.sal between s.losal and s.hisal and b.ename = e.ename and e.mgr = m.empno and e.sal > :minsal order by e.ename;";

        static readonly TOptQStatus[] Running = { TOptQStatus.WaitForScan, TOptQStatus.Scanning, TOptQStatus.Working };

        /// <summary>Adds a job of SQL text to the batch, as the add-job wizard's finish does, and waits for its row.</summary>
        static void AddJob(BaseUserControl aQueue, GridView aJobs, string aBatchID, string aName, string aSQL)
        {
            int rows = aJobs.DataRowCount;
            JobInfo job = new JobInfo();
            job.SubmittedBy = Quest.Tuning.Common.Business.TBaseCommon.ProductModule.SQLOptimizer;
            job.ScanBuffer = ListOfJobInfo.BuildCommandAddJobFromScanBuffer(aSQL, "SCOTT", aName, string.Empty, "SCOTT");
            job.ConnectionProfile = "scott/tiger@orcl";
            job.ExeConnectionProfile = "scott/tiger@orcl";
            aQueue.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_AddJob, TQueueUserControl.ucQueueMid), new QueueGroup(aBatchID, job));
            WaitUntil(() => aJobs.DataRowCount == rows + 1);
        }

        static int RowOf(GridView aJobs, string aName)
        {
            return Enumerable.Range(0, aJobs.DataRowCount).Single(r => (string)aJobs.GetDataRow(r)["JobName"] == aName);
        }

        static TOptQStatus StatusOf(GridView aJobs, string aName)
        {
            return (TOptQStatus)(int)aJobs.GetDataRow(RowOf(aJobs, aName))["Job Status"];
        }

        /// <summary>The jobs aNames of the job list in one group, as its Scan sends the selected jobs once the licence is valid.</summary>
        static void Scan(ucQueueMidUI aMid, GridView aJobs, string aBatchID, params string[] aNames)
        {
            MethodInfo jobOfRow = typeof(ucQueueMidUI).GetMethod("GetJobInfoFromRowHandle", BindingFlags.NonPublic | BindingFlags.Instance);
            QueueGroup group = new QueueGroup(aBatchID, null);
            foreach (string name in aNames)
                group.GroupJobs.AllJobInfos.Add((JobInfo)jobOfRow.Invoke(aMid, new object[] { RowOf(aJobs, name) }));
            aMid.ExecuteInController_Dispatcher(TQueueUIActions.Job_ScanBuffer, group);
        }

        [Fact]
        public void TwoJobsScannedTogether_BothFinish()
        {
            BaseUserControl queue;
            string batchID;
            using (frmQueueMain main = OpenWithBatch(out queue, out batchID))
            {
                GridView jobs = (GridView)Find<DevExpress.XtraGrid.GridControl>(queue, "grdJobList").MainView;
                AddJob(queue, jobs, batchID, "Slow", Slow);
                AddJob(queue, jobs, batchID, "Two", TwoStatements);
                AddJob(queue, jobs, batchID, "Three", ThreeStatements);
                WaitIdle();
                ucQueueMidUI mid = Within(queue).OfType<ucQueueMidUI>().Single();
                // while one scan runs, the two selected jobs wait for it, and are then scanned as one command
                Scan(mid, jobs, batchID, "Slow");
                Scan(mid, jobs, batchID, "Two", "Three");
                WaitUntil(() => !QueueController().IsAnyJobInProcessing, 120);
                Settle();
                Assert.DoesNotContain(StatusOf(jobs, "Two"), Running);
                Assert.DoesNotContain(StatusOf(jobs, "Three"), Running);
                main.Close();
            }
        }

        [Fact]
        public void AbortDuringARun_StopsTheJob()
        {
            BaseUserControl queue;
            string batchID;
            using (frmQueueMain main = OpenWithBatch(out queue, out batchID))
            {
                GridView jobs = (GridView)Find<DevExpress.XtraGrid.GridControl>(queue, "grdJobList").MainView;
                AddJob(queue, jobs, batchID, "Slow", Slow);
                WaitIdle();
                ucQueueMidUI mid = Within(queue).OfType<ucQueueMidUI>().Single();
                Scan(mid, jobs, batchID, "Slow");
                WaitUntil(() => StatusOf(jobs, "Slow") == TOptQStatus.Working);
                // the job is selected in the list, as a click on its row selects it
                jobs.FocusedRowHandle = 0;
                jobs.SelectRow(0);
                Settle();
                Field<DevExpress.XtraBars.BarItem>(mid, "btnAbortScanCurrent").PerformClick();
                WaitUntil(() => !QueueController().IsAnyJobInProcessing && !QueueController().IsAnyAbortProcessing, 30);
                Settle();
                Assert.Equal(TOptQStatus.WaitForUserErrorAborted, StatusOf(jobs, "Slow"));
                main.Close();
            }
        }
    }
}
