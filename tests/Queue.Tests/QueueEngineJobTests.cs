/*
 * Runs the queue's job operations end to end on the main window: a batch gets jobs, each job's
 * scan is dispatched to the controller, and the tests wait on the job list's status column and the
 * controller's processing flag before checking what the grids, panes and dialogs show. Non-public
 * members (the row-to-job lookup, bar items, dialog tables, grid views) are reached by reflection
 * or by field name, so each step acts as the program's own dispatch or the user's click does.
 * Dialogs opened by a toolbar click are read and closed by a timer ticking on the UI thread while
 * the click is still waiting on them. The scanned statements are read through the same UI-to-UI
 * command the job list uses to ask the SQL list for its table.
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
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Queue;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>
    /// The queue's jobs on scanned statements, through the queue container on the main window as the
    /// program joins it; the scan is started just behind the licence check, as the job list does
    /// once a licence is valid.
    /// </summary>
    public class QueueEngineJobTests
    {
        /// <summary>
        /// The job list control inside the queue container; Single throws when there is none or
        /// more than one.
        /// </summary>
        static ucQueueMidUI QueueMid(BaseUserControl aQueue)
        {
            return Within(aQueue).OfType<ucQueueMidUI>().Single();
        }

        /// <summary>
        /// aRow is a grid row handle (0 for the first data row), turned into a job by the control's
        /// own private lookup called through reflection.
        /// </summary>
        static JobInfo JobOfRow(ucQueueMidUI aMid, int aRow)
        {
            return (JobInfo)typeof(ucQueueMidUI).GetMethod("GetJobInfoFromRowHandle", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(aMid, new object[] { aRow });
        }

        /// <summary>The SQL list of the focused job, as the job list asks the SQL list for it.</summary>
        static DataTable ScannedSQL(BaseUserControl aQueue)
        {
            // The command is addressed to the SQL list control with no argument, so the table it
            // returns belongs to whichever job is focused in the job list at the time of the call.
            return (DataTable)aQueue.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_GetTableScannedSQL, TQueueUserControl.ucJobMid), null);
        }

        /// <summary>
        /// The window with a batch holding two jobs (two and three statements), both scanned: each
        /// scan started just behind the licence check, as the job list starts it once a licence is valid.
        /// </summary>
        static frmQueueMain OpenWithScannedJobs(out BaseUserControl aQueue, out string aBatchID, out GridView aJobs)
        {
            frmQueueMain main = OpenWithBatch(out aQueue, out aBatchID);
            // Each job is added only after the row before it has appeared, so the row-count waits
            // see the jobs arrive one at a time.
            AddJob(aQueue, aBatchID, "Two", TwoStatements);
            GridView jobs = (GridView)Find<DevExpress.XtraGrid.GridControl>(aQueue, "grdJobList").MainView;
            WaitUntil(() => jobs.DataRowCount == 1);
            AddJob(aQueue, aBatchID, "Three", ThreeStatements);
            WaitUntil(() => jobs.DataRowCount == 2);
            WaitIdle();
            ucQueueMidUI mid = QueueMid(aQueue);
            // Statuses meaning a job is still being processed; a job counts as scanned once its
            // status leaves all three, whatever status it ends in.
            TOptQStatus[] running = { TOptQStatus.WaitForScan, TOptQStatus.Scanning, TOptQStatus.Working };
            for (int row = 0; row < 2; row++)
            {
                // Each scan is dispatched and waited out before the next one starts, so the two
                // jobs never scan at the same time.
                mid.ExecuteInController_Dispatcher(TQueueUIActions.Job_ScanBuffer, new QueueGroup(aBatchID, JobOfRow(mid, row)));
                // A copy of the loop variable for the lambda, since a for loop's variable is one
                // variable shared by all iterations.
                int scanned = row;
                // Both conditions must hold: the row's status has left the running set and the
                // controller reports no job in processing; the status column holds a boxed int, so
                // it is unboxed as int before the enum cast.
                WaitUntil(() => !running.Contains((TOptQStatus)(int)jobs.GetDataRow(scanned)["Job Status"]) && !QueueController().IsAnyJobInProcessing);
            }
            Settle();
            aJobs = jobs;
            return main;
        }

        [Fact]
        public void Scan_ShowsStatementsClassificationCostsAndTimes()
        {
            BaseUserControl queue;
            string batchID;
            GridView jobs;
            // Exceptions left unhandled on the UI thread during the test are gathered here instead
            // of stopping it, so the test can assert at its end that none occurred.
            List<Exception> thrown = new List<Exception>();
            ThreadExceptionEventHandler onThrow = (s, e) => thrown.Add(e.Exception);
            Application.ThreadException += onThrow;
            try
            {
                using (frmQueueMain main = OpenWithScannedJobs(out queue, out batchID, out jobs))
                {
                    for (int row = 0; row < 2; row++)
                    {
                        // Focusing the row makes the SQL list follow that job before its table is
                        // read below.
                        jobs.FocusedRowHandle = row;
                        Settle();
                        DataRow job = jobs.GetDataRow(row);
                        // The cast needs the column to hold a boxed double; any other type throws
                        // InvalidCastException instead of failing the comparison.
                        Assert.True((double)job["Total Cost Org SQL"] > 0);
                        Assert.IsType<TimeSpan>(job["Total Elasped Time Org SQL"]);
                        DataTable sql = ScannedSQL(queue);
                        // The job named Two must list 2 statements and the other job 3.
                        Assert.Equal(job["JobName"].ToString() == "Two" ? 2 : 3, sql.Rows.Count);
                        Assert.All(sql.Rows.Cast<DataRow>(), r => Assert.NotEqual((int)TSQLClassification.None, Convert.ToInt32(r["SQLClassification"])));
                        Assert.All(sql.Rows.Cast<DataRow>(), r => Assert.True(Convert.ToDouble(r["OriginalPlanCost"]) > 0));
                    }
                    Assert.Empty(thrown);
                    main.Close();
                }
            }
            finally
            {
                // Detached in finally so a failing test leaves no handler on the application-wide
                // event.
                Application.ThreadException -= onThrow;
            }
        }

        /// <summary>
        /// Invokes a non-public instance method by name on aOwner's runtime type; a name with no
        /// match makes GetMethod return null and the call throw.
        /// </summary>
        static T Call<T>(object aOwner, string aMethod, params object[] aArgs)
        {
            return (T)aOwner.GetType().GetMethod(aMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(aOwner, aArgs);
        }

        /// <summary>
        /// Linear search by Equals on boxed values, so the types must match as well: an int 1
        /// matches a cell holding int 1 but not one holding long 1. Returns -1 when no row matches.
        /// </summary>
        static int RowOf(GridView aView, string aColumn, object aValue)
        {
            for (int r = 0; r < aView.DataRowCount; r++)
                if (Equals(aView.GetDataRow(r)[aColumn], aValue))
                    return r;
            return -1;
        }

        /// <summary>Clicks aItem of aOwner and hands each window it opens to aOnOpen (which closes it) until aDone holds.</summary>
        static void ClickAndAnswer(object aOwner, string aItem, Func<Form, bool> aOnOpen, Func<bool> aDone)
        {
            // Windows already open before the click are never answered.
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            // Each new window is handed to aOnOpen once, even if it is still open on later ticks.
            List<Form> seen = new List<Form>();
            // A Windows Forms timer ticks on the UI thread, so it keeps running inside the message
            // loop of a modal dialog that the click opens.
            using (var answer = new System.Windows.Forms.Timer { Interval = 300 })
            {
                answer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f) && !seen.Contains(f) && f.Visible).ToList())
                    {
                        seen.Add(f);
                        if (aOnOpen(f))
                        {
                            // Setting DialogResult ends a modal dialog's ShowDialog; a modeless
                            // window is closed directly. Cancel is used so the dialog confirms
                            // nothing.
                            if (f.Modal) f.DialogResult = DialogResult.Cancel; else f.Close();
                        }
                    }
                };
                answer.Start();
                // The click can stay inside a modal dialog until the timer closes it; the wait for
                // aDone follows only then.
                Field<DevExpress.XtraBars.BarItem>(aOwner, aItem).PerformClick();
                WaitUntil(aDone);
            }
        }

        static string AllText(Control aOwner)
        {
            // The owner's text and that of every control Within returns, one per line, so a check
            // finds its words whichever control holds them.
            return string.Join("\n", new[] { aOwner }.Concat(Within(aOwner)).Select(c => c.Text));
        }

        [Fact]
        public void BestAlternative_ShowsInTheBestSQLPane()
        {
            BaseUserControl queue;
            string batchID;
            GridView jobs;
            using (frmQueueMain main = OpenWithScannedJobs(out queue, out batchID, out jobs))
            {
                jobs.FocusedRowHandle = RowOf(jobs, "JobName", "Two");
                Settle();
                ucJobMidUI jobMid = Within(queue).OfType<ucJobMidUI>().Single();
                GridView sqlList = Field<GridView>(jobMid, "gridViewSQList");
                Control bestPane = Field<Control>(jobMid, "ucBestSQLEditor");
                // the join was optimized and run after the scan; its best alternative by elapsed time shows
                int join = RowOf(sqlList, "SQLID", 1);
                sqlList.FocusedRowHandle = join;
                Settle();
                string byElapsed = AllText(bestPane);
                Assert.Contains("/*+", byElapsed);

                main.Close();
            }
        }

        [Fact]
        public void ViewSourceAndOptimizedScript_ShowTheJobsText()
        {
            BaseUserControl queue;
            string batchID;
            GridView jobs;
            using (frmQueueMain main = OpenWithScannedJobs(out queue, out batchID, out jobs))
            {
                jobs.FocusedRowHandle = RowOf(jobs, "JobName", "Two");
                // The job is both focused and selected, as a user's click on its row leaves it.
                jobs.SelectRow(jobs.FocusedRowHandle);
                Settle();
                ucQueueMidUI mid = QueueMid(queue);
                string source = null;
                // Every new window is read and then closed; the wait ends once a text has been
                // captured.
                ClickAndAnswer(mid, "btnShowSource", f => { source = AllText(f); return true; }, () => source != null);
                Assert.Contains("deptno = :dno", source);

                string script = null;
                // Only the confirmation window's text is kept; any other window opened by the
                // click is still closed.
                ClickAndAnswer(mid, "btnReturnJob", f => { if (f is frmOptConfirmation) script = AllText(f); return true; }, () => script != null);
                Assert.Contains("e.sal > :minsal", script);
                main.Close();
            }
        }

        [Fact]
        public void BindVariables_TheJobsAndTheStatementsDialogsListTheirBinds()
        {
            BaseUserControl queue;
            string batchID;
            GridView jobs;
            using (frmQueueMain main = OpenWithScannedJobs(out queue, out batchID, out jobs))
            {
                jobs.FocusedRowHandle = RowOf(jobs, "JobName", "Two");
                jobs.SelectRow(jobs.FocusedRowHandle);
                Settle();
                List<string> binds = null;
                // The current job's bind-variable dialog; its table is read by field name.
                ClickAndAnswer(QueueMid(queue), "mnJobInputVar_Current", f =>
                {
                    DataTable vars = Field<DataTable>(f, "tblBindVars");
                    // Each bind row is flattened into its values joined by spaces, so a bind name
                    // matches whichever column holds it.
                    binds = vars.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)).ToList();
                    return true;
                }, () => binds != null);
                Assert.Contains(binds, b => b.Contains(":dno"));
                Assert.Contains(binds, b => b.Contains(":minsal"));

                // the statement's own dialog, from the SQL list
                ucJobMidUI jobMid = Within(queue).OfType<ucJobMidUI>().Single();
                GridView sqlList = Field<GridView>(jobMid, "gridViewSQList");
                // The statement with SQLID 0, the one holding :dno, is focused and selected before
                // its own dialog is opened.
                sqlList.FocusedRowHandle = RowOf(sqlList, "SQLID", 0);
                sqlList.SelectRow(sqlList.FocusedRowHandle);
                Settle();
                binds = null;
                ClickAndAnswer(jobMid, "btnSQLInputBindVar", f =>
                {
                    binds = Field<DataTable>(f, "tblBindVars").Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)).ToList();
                    return true;
                }, () => binds != null);
                Assert.Contains(binds, b => b.Contains(":dno"));
                main.Close();
            }
        }

        /// <summary>
        /// A single five-table join with one bind; the pause test adds it as its job's only
        /// statement.
        /// </summary>
        const string Slow = "select e.ename, d.dname, s.grade, b.comm, m.ename from emp e, dept d, salgrade s, bonus b, emp m where e.deptno = d.deptno and e.sal between s.losal and s.hisal and b.ename = e.ename and e.mgr = m.empno and e.sal > :minsal order by e.ename;";

        [Fact]
        public void PauseDuringARun_PausesTheJobAndResumeGoesOn()
        {
            BaseUserControl queue;
            string batchID;
            using (frmQueueMain main = OpenWithBatch(out queue, out batchID))
            {
                AddJob(queue, batchID, "Slow", Slow);
                GridView jobs = (GridView)Find<DevExpress.XtraGrid.GridControl>(queue, "grdJobList").MainView;
                WaitUntil(() => jobs.DataRowCount == 1);
                WaitIdle();
                ucQueueMidUI mid = QueueMid(queue);
                mid.ExecuteInController_Dispatcher(TQueueUIActions.Job_ScanBuffer, new QueueGroup(batchID, JobOfRow(mid, 0)));
                // The pause is clicked only once the job has reached Working.
                WaitUntil(() => (TOptQStatus)(int)jobs.GetDataRow(0)["Job Status"] == TOptQStatus.Working);
                Settle();
                jobs.FocusedRowHandle = 0;
                // One bar item both pauses and resumes, depending on the focused job's state.
                Field<DevExpress.XtraBars.BarItem>(mid, "btnPauseAndResume").PerformClick();
                // A pause counts as done only when the job shows JobPause and the controller has
                // no job in processing.
                WaitUntil(() => (TOptQStatus)(int)jobs.GetDataRow(0)["Job Status"] == TOptQStatus.JobPause && !QueueController().IsAnyJobInProcessing);
                // At least one statement must show a status whose enum name contains "Pause".
                Assert.Contains(ScannedSQL(queue).Rows.Cast<DataRow>(), r => ((TOptQStatus)Convert.ToInt32(r["SQLStatus"])).ToString().Contains("Pause"));

                Settle();
                // The same item clicked again resumes the job.
                Field<DevExpress.XtraBars.BarItem>(mid, "btnPauseAndResume").PerformClick();
                // The job must run on to CompletedAll, with a longer limit passed to the wait.
                WaitUntil(() => (TOptQStatus)(int)jobs.GetDataRow(0)["Job Status"] == TOptQStatus.CompletedAll, 120);
                main.Close();
            }
        }
    }
}
