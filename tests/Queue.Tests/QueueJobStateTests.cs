/*
 * Checks how a job's state appears in the job grid, the SQL grid and the job report preview, all
 * driven through the live queue window. Shared helpers build a scanned job of two statements, type
 * into grid cells through the in-place editor, and click bar items while a timer answers each
 * window that appears. The tests then comment a statement, ignore a statement or delete jobs, and
 * compare grid cells or report text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>
    /// A job's state as the job list, the SQL list and the job report show it, through the queue container on the
    /// main window as the program joins it; the scan starts just behind the licence check, as the job list starts it.
    /// </summary>
    public class QueueJobStateTests
    {
        /// <summary>A job of two statements added to the batch, scanned, focused and selected; its SQL list once shown.</summary>
        static GridView Scanned(BaseUserControl aQueue, string aBatchID, out ucQueueMidUI aMid, out GridView aJobs)
        {
            // The out parameter is copied to a local because an out parameter cannot be captured
            // by the lambdas below.
            GridView jobs = aJobs = (GridView)Find<DevExpress.XtraGrid.GridControl>(aQueue, "grdJobList").MainView;
            AddJob(aQueue, aBatchID, "Job", TwoStatements);
            WaitUntil(() => jobs.DataRowCount == 1);
            aMid = Within(aQueue).OfType<ucQueueMidUI>().Single();
            JobInfo job = (JobInfo)typeof(ucQueueMidUI).GetMethod("GetJobInfoFromRowHandle", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(aMid, new object[] { 0 });
            aMid.ExecuteInController_Dispatcher(TQueueUIActions.Job_ScanBuffer, new QueueGroup(aBatchID, job));
            // This waits only for the controller to go idle, so it accepts whatever status the
            // scan ends with.
            WaitUntil(() => !QueueController().IsAnyJobInProcessing, 120);
            WaitIdle();
            // Focusing and selecting the job row is followed by a wait for the SQL grid to hold
            // both statements of TwoStatements.
            aJobs.FocusedRowHandle = 0;
            aJobs.SelectRow(0);
            GridView rows = (GridView)Find<DevExpress.XtraGrid.GridControl>(aQueue, "grdSQLList").MainView;
            WaitUntil(() => rows.DataRowCount == 2);
            Settle();
            return rows;
        }

        /// <summary>The focused cell of aColumn edited to aValue, as the user types it.</summary>
        static void Edit(GridView aView, DevExpress.XtraGrid.Columns.GridColumn aColumn, string aValue)
        {
            // The column is focused before ShowEditor so that the editor opens on that cell of the
            // focused row. CloseEditor posts the typed value to the row, and WaitIdle lets the
            // handlers of that change run.
            aView.FocusedColumn = aColumn;
            aView.ShowEditor();
            Settle();
            aView.ActiveEditor.EditValue = aValue;
            aView.CloseEditor();
            WaitIdle();
        }

        /// <summary>
        /// Clicks aItem of aMid until aWindows windows opened: each is answered with aAnswer, a report preview read as
        /// text and closed; the text, empty when none.
        /// </summary>
        static string Click(ucQueueMidUI aMid, string aItem, DialogResult aAnswer, int aWindows)
        {
            // Forms already open are recorded so that the timer handles only the windows the click
            // opens.
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            string text = string.Empty;
            int windows = 0;
            // A Windows Forms timer ticks on the UI thread, so it can answer a modal dialog while
            // that dialog's own message loop holds up the click below.
            using (var answer = new System.Windows.Forms.Timer { Interval = 300 })
            {
                answer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f) && f.Visible).ToList())
                    {
                        // Every new visible form found counts toward aWindows, whether it is
                        // answered or read as a preview.
                        windows++;
                        var preview = Within(f).OfType<DevExpress.XtraPrinting.Control.PrintControl>().SingleOrDefault();
                        if (preview == null)
                        {
                            // Setting DialogResult on a modal form closes it with that answer.
                            f.DialogResult = aAnswer;
                            continue;
                        }
                        // The report text is reached through a non-public Report property and
                        // ToText method found by reflection. SingleOrDefault throws if a window
                        // holds more than one print control.
                        object report = typeof(DevExpress.XtraPrinting.PrintingSystem).GetProperty("Report", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(preview.PrintingSystem);
                        text = (string)report.GetType().GetMethod("ToText", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(report, null);
                        f.Close();
                    }
                };
                answer.Start();
                Field<DevExpress.XtraBars.BarItem>(aMid, aItem).PerformClick();
                // This blocks until the expected count is reached. If several previews were read,
                // text holds the last one.
                WaitUntil(() => windows == aWindows);
                WaitIdle();
            }
            return text;
        }

        /// <summary>
        /// Comments the first statement, then clicks the job report: OK answers the options dialog
        /// and the preview is read and closed, two windows in all.
        /// </summary>
        [Fact]
        public void JobReport_ShowsAStatementsCommentUnderItAloneAndTheConnectMode()
        {
            BaseUserControl queue;
            string batchID;
            using (frmQueueMain main = OpenWithBatch(out queue, out batchID))
            {
                ucQueueMidUI mid;
                GridView jobs;
                GridView rows = Scanned(queue, batchID, out mid, out jobs);
                rows.FocusedRowHandle = 0;
                Edit(rows, Field<DevExpress.XtraGrid.Columns.GridColumn>(Within(queue).OfType<ucJobMidUI>().Single(), "colgrdSQLUserComments"), "check the plan");

                string report = Click(mid, "btnQueueJobReport", DialogResult.OK, 2);
                Assert.Contains("Connect as:\tNormal", report);
                // Splitting on the comment gives one piece more than its occurrences. For example,
                // one occurrence gives two pieces, so a single piece after Skip(1) means the
                // comment appears exactly once.
                Assert.Single(report.Split(new[] { "check the plan" }, StringSplitOptions.None).Skip(1));
                main.Close();
            }
        }

        [Fact]
        public void IgnoringAStatementThatNeededNoOptimization_LeavesTheJobsStatusAsItWas()
        {
            BaseUserControl queue;
            string batchID;
            using (frmQueueMain main = OpenWithBatch(out queue, out batchID))
            {
                ucQueueMidUI mid;
                GridView jobs;
                GridView rows = Scanned(queue, batchID, out mid, out jobs);
                // The job status right after the scan, before any statement change, is the
                // expected value.
                TOptQStatus done = (TOptQStatus)(int)jobs.GetDataRow(0)["Job Status"];
                ucJobMidUI list = Within(queue).OfType<ucJobMidUI>().Single();
                // The status column is taken from the SQL list control, so SQL rows can be indexed
                // by that same DataColumn.
                DataColumn status = Field<DataColumn>(list, "colSQLStatus");
                // the first statement (one table) needed no optimization; the user marks it as ignored
                rows.FocusedRowHandle = 0;
                rows.SelectRow(0);
                Settle();
                Field<DevExpress.XtraBars.BarItem>(list, "btnMarkAsUserIgnored").PerformClick();
                // The wait is for the row itself to show IgnoredByUser, so the job status is
                // compared only after the change has applied.
                WaitUntil(() => (TOptQStatus)(int)rows.GetDataRow(0)[status] == TOptQStatus.IgnoredByUser);
                WaitIdle();
                Assert.Equal(done, (TOptQStatus)(int)jobs.GetDataRow(0)["Job Status"]);
                main.Close();
            }
        }

        [Fact]
        public void DeleteAfterACommentEditOnTwoSelectedJobs_AsksFirst()
        {
            BaseUserControl queue;
            string batchID;
            using (frmQueueMain main = OpenWithBatch(out queue, out batchID))
            {
                GridView jobs = (GridView)Find<DevExpress.XtraGrid.GridControl>(queue, "grdJobList").MainView;
                AddJob(queue, batchID, "Job 1", "select * from emp where deptno = 10");
                WaitUntil(() => jobs.DataRowCount == 1);
                AddJob(queue, batchID, "Job 2", "select * from dept where deptno = 20");
                WaitUntil(() => jobs.DataRowCount == 2);
                WaitIdle();
                ucQueueMidUI mid = Within(queue).OfType<ucQueueMidUI>().Single();
                // Both rows stay selected while the comment cell of the focused row is edited, the
                // case named by the test.
                jobs.FocusedRowHandle = 0;
                jobs.SelectRow(0);
                jobs.SelectRow(1);
                Edit(jobs, Field<DevExpress.XtraGrid.Columns.GridColumn>(mid, "grdcolJobUserComments"), "keep");

                // asked first; answered No, both jobs stay
                Click(mid, "btnDeleteSelected", DialogResult.No, 1);
                // Only one window is expected, the question; answering No must leave both rows.
                Assert.Equal(2, jobs.DataRowCount);
                main.Close();
            }
        }

        [Fact]
        public void TheFocusedFirstJobDeleted_MakesTheJobInItsPlaceCurrent()
        {
            BaseUserControl queue;
            string batchID;
            using (frmQueueMain main = OpenWithBatch(out queue, out batchID))
            {
                ucQueueMidUI mid;
                GridView jobs;
                // The returned SQL grid is not needed; the call leaves the first, scanned job
                // focused and selected.
                Scanned(queue, batchID, out mid, out jobs);
                AddJob(queue, batchID, "B", "select dname, loc from dept where deptno = 20");
                WaitUntil(() => jobs.DataRowCount == 2);
                WaitIdle();

                // the first job, focused, deleted once asked: B takes its place in the list and is the current job
                Click(mid, "btnDeleteSelected", DialogResult.Yes, 1);
                // Deletion is awaited by the row count. The job report, found by its file name
                // line, then shows that B is the job it reports on.
                WaitUntil(() => jobs.DataRowCount == 1);
                Assert.Contains("Name of file:\tB", Click(mid, "btnQueueJobReport", DialogResult.OK, 2));
                main.Close();
            }
        }
    }
}
