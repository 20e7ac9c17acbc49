/*
 * Exercises the add-job wizard's scanner and inspector pages from the batch tree's menu.
 * AddThroughWizard clicks a tree item and lets a 300 ms WinForms timer drive the wizard that
 * opens. The timer closes other modal forms, sets both connection profiles and switches page. On a
 * later tick it records every job in lvJobs, checks the ones the predicate picks and clicks
 * Finish. The test seeds one job and runs two statements on the database directly. It then adds
 * one view job through the scanner and two statements through the inspector, and scans rows 1 to
 * 3, expecting one scanned statement each.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Devart.Data.Oracle;
using DevExpress.XtraGrid.Views.Grid;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>The add-job wizard's scanner and inspector pages, opened from the batch tree's menu of the main window.</summary>
    public class QueueScannerInspectorTests
    {
        /// <summary>Clicks the tree's aItem and, in the wizard it opens, checks the jobs aPick takes on its job page, then Finish.</summary>
        static List<CommonScanJob> AddThroughWizard(Control aTree, string aItem, Func<CommonScanJob, bool> aPick)
        {
            // listed stays null unless a tick reaches the job page, and it is what the method
            // returns.
            List<CommonScanJob> listed = null;
            // ticks counts only the ticks on which a visible wizard was found.
            int ticks = 0;
            // This is the Windows Forms timer, so Tick runs on the UI thread's message loop, the
            // same thread that performs the click below.
            using (var timer = new Timer { Interval = 300 })
            {
                timer.Tick += (s, e) =>
                {
                    // a message over the wizard is answered, and a wizard that stays open is left
                    foreach (Form message in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !(f is frmAddQueueJobWizard)).ToList())
                        message.Close();
                    frmAddQueueJobWizard wizard = Application.OpenForms.OfType<frmAddQueueJobWizard>().FirstOrDefault(f => f.Visible);
                    if (wizard == null)
                        return;
                    // On the 20th tick that finds a wizard, about six seconds at 300 ms, the
                    // wizard is cancelled, which ends a run that never reached Finish.
                    if (++ticks == 20)
                        wizard.DialogResult = DialogResult.Cancel;
                    if (ticks == 1)
                        wizard.BeginInvoke((Action)(() =>
                        {
                            wizard.SetAddJobConnectionProfile("scott/tiger@orcl");
                            wizard.SetAddJobConnectionProfileEXE("scott/tiger@orcl");
                            wizard.OnClickMenuItem(2, true);
                        }));
                    else if (ticks == 3)
                    {
                        // Tick 3 is used, so tick 2 passes without action after the page switch.
                        // Single requires exactly one visible lvJobs.
                        ListView jobs = Within(wizard).OfType<ListView>().Single(c => c.Name == "lvJobs" && c.Visible);
                        // Every listed job is recorded from the items' Tag before any check mark
                        // is changed, so the caller sees unpicked jobs too.
                        listed = jobs.Items.Cast<ListViewItem>().Select(i => (CommonScanJob)i.Tag).ToList();
                        foreach (ListViewItem item in jobs.Items)
                            item.Checked = aPick((CommonScanJob)item.Tag);
                        // Finish is posted with BeginInvoke, so it runs after the check marks are
                        // set.
                        wizard.BeginInvoke((Action)(() => Within(wizard).OfType<DevExpress.XtraEditors.SimpleButton>().Single(b => b.Name == "btnFinish").PerformClick()));
                    }
                };
                timer.Start();
                // The timer is already running when the click opens the wizard, so its ticks can
                // act on it.
                Field<DevExpress.XtraBars.BarItem>(aTree, aItem).PerformClick();
            }
            return listed;
        }

        [Fact]
        public void ScannerAndInspectorPages_AddJobsHoldingTheDatabasesStatements()
        {
            BaseUserControl queue;
            string batchID;
            using (frmQueueMain main = OpenWithBatch(out queue, out batchID))
            {
                GridView jobs = (GridView)Find<DevExpress.XtraGrid.GridControl>(queue, "grdJobList").MainView;
                Control tree = Within(queue).OfType<ucTreeMidUI>().Single();
                // This job sits at row 0; the scan loop at the end covers only rows 1 to 3, the
                // jobs added through the wizard.
                AddJob(queue, batchID, "Known", "select * from dept");
                WaitUntil(() => jobs.DataRowCount == 1);
                WaitIdle();
                using (OracleConnection connection = new OracleConnection("User Id=scott;Password=tiger;Server=orcl"))
                {
                    // Each reader is opened and disposed at once, since only the statements'
                    // execution matters for the inspector's list.
                    connection.Open();
                    foreach (string statement in new[] { "select ename from emp where comm is null and sal > 1234", "select ename from emp where comm is null and deptno = 10" })
                        using (System.Data.Common.DbCommand command = connection.CreateCommand())
                        {
                            command.CommandText = statement;
                            command.ExecuteReader().Dispose();
                        }
                }

                // the scanner's group of the jobs' database lists its view, with the view's query
                List<CommonScanJob> views = AddThroughWizard(tree, "btnSQLScanner", j => j.Name == "EMP_DEPT");
                // Only EMP_DEPT is checked, so Finish adds one job and the row count goes from 1
                // to 2.
                Assert.Contains(views, j => j.Name == "EMP_DEPT" && j.FromSQLText.Contains("JOIN dept"));
                WaitUntil(() => jobs.DataRowCount == 2);
                WaitIdle();

                // the inspector's lists the statements the database has run, their values as binds;
                // the two picked are two jobs of the list at once
                string[] ran = { "select ename from emp where comm is null and sal > :1", "select ename from emp where comm is null and deptno = :1" };
                List<CommonScanJob> run = AddThroughWizard(tree, "btnSQLInspector", j => ran.Contains(j.FromSQLText));
                // Exactly two matches means each run statement is listed once, and no listed
                // statement may touch the all_ views.
                Assert.Equal(2, run.Count(j => ran.Contains(j.FromSQLText)));
                Assert.DoesNotContain(run, j => j.FromSQLText.Contains("all_"));
                // Both checked statements become jobs, taking the rows from 2 to 4.
                WaitUntil(() => jobs.DataRowCount == 4);
                WaitIdle();
                Assert.Equal(4, jobs.DataRowCount);

                foreach (int row in new[] { 1, 2, 3 })
                {
                    // A JobInfo carrying only the JobID addresses the job for both the scan and
                    // the refresh.
                    JobInfo job = new JobInfo { JobID = jobs.GetDataRow(row)["JobID"].ToString() };
                    // The scan goes to the controller directly with ucQueueMid as caller.
                    // ScanSQL_Refresh then returns the job, whose ScanSQL must hold exactly one
                    // statement.
                    QueueController().ProcessUIRequest_Dispatcher(new TCommandWithCallerID(TQueueUIActions.Job_ScanBuffer, TQueueUserControl.ucQueueMid), new QueueGroup(batchID, job));
                    WaitIdle();
                    QueueGroup scanned = (QueueGroup)queue.ExecuteInController(TQueueUIActions.ScanSQL_Refresh, new QueueGroup(batchID, job));
                    Assert.Single(scanned.GroupJobs.AllJobInfos[0].ScanSQL);
                }
                main.Close();
            }
        }
    }
}
