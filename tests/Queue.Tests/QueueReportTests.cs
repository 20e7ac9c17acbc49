using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>
    /// The queue's job and summary reports on scanned jobs, opened from the job list's report
    /// buttons on the main window as the program joins it; the scans are started just behind the
    /// licence check, as the job list does once a licence is valid.
    /// </summary>
    public class QueueReportTests
    {
        /// <summary>
        /// The main window with a new batch holding two jobs (two and three statements), each scanned
        /// (and so optimized) behind the licence check, as the job list starts the scan.
        /// </summary>
        static frmQueueMain OpenWithScannedJobs(out ucQueueMidUI aMid, out GridView aJobs, out string aBatchName)
        {
            BaseUserControl queue;
            string batchID;
            frmQueueMain main = OpenWithBatch(out queue, out batchID);
            aBatchName = Find<TreeList>(queue, "trvQueueTree").FocusedNode.GetValue("colNodeDisplayMember").ToString();

            AddJob(queue, batchID, "Two", TwoStatements);
            GridView jobs = (GridView)((DevExpress.XtraGrid.GridControl)queue.Controls.Find("grdJobList", true).Single()).MainView;
            WaitUntil(() => jobs.DataRowCount == 1);
            AddJob(queue, batchID, "Three", ThreeStatements);
            WaitUntil(() => jobs.DataRowCount == 2);
            WaitIdle();
            ucQueueMidUI mid = Within(queue).OfType<ucQueueMidUI>().Single();
            MethodInfo jobOfRow = typeof(ucQueueMidUI).GetMethod("GetJobInfoFromRowHandle", BindingFlags.NonPublic | BindingFlags.Instance);
            for (int row = 0; row < 2; row++)
            {
                mid.ExecuteInController_Dispatcher(TQueueUIActions.Job_ScanBuffer, new QueueGroup(batchID, (JobInfo)jobOfRow.Invoke(mid, new object[] { row })));
                WaitIdle();
            }
            aMid = mid;
            aJobs = jobs;
            return main;
        }

        /// <summary>Clicks aItem of aMid, answers the option dialog with OK and reads the preview's pages as text (form feeds between them).</summary>
        static string ReportText(ucQueueMidUI aMid, string aItem)
        {
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            string text = null;
            using (var answer = new System.Windows.Forms.Timer { Interval = 300 })
            {
                answer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f) && f.Visible).ToList())
                    {
                        DevExpress.XtraPrinting.Control.PrintControl preview = Within(f).OfType<DevExpress.XtraPrinting.Control.PrintControl>().SingleOrDefault();
                        if (preview == null)
                        {
                            f.DialogResult = DialogResult.OK;
                            continue;
                        }
                        object report = typeof(DevExpress.XtraPrinting.PrintingSystem).GetProperty("Report", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(preview.PrintingSystem);
                        text = (string)report.GetType().GetMethod("ToText", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(report, null);
                        f.Close();
                    }
                };
                answer.Start();
                Field<DevExpress.XtraBars.BarItem>(aMid, aItem).PerformClick();
                WaitUntil(() => text != null);
            }
            return text;
        }

        [Fact]
        public void JobReport_ShowsEachStatementWithItsTextAndBestAlternative()
        {
            ucQueueMidUI mid;
            GridView jobs;
            string batchName;
            using (frmQueueMain main = OpenWithScannedJobs(out mid, out jobs, out batchName))
            {
                int two = Enumerable.Range(0, jobs.DataRowCount).Single(r => (string)jobs.GetDataRow(r)["JobName"] == "Two");
                jobs.FocusedRowHandle = two;
                jobs.ClearSelection();
                jobs.SelectRow(two);
                Settle();
                string report = ReportText(mid, "btnQueueJobReport");
                // the first statement starts on the first page, under its name
                string firstPage = report.Split('\f')[0];
                Assert.Contains("SQL Name: SQL 1", firstPage);
                Assert.Contains("select * from emp where deptno = :dno", firstPage);
                // the second follows under its own name, with its text and its best alternative's
                string second = report.Substring(report.IndexOf("SQL Name: SQL 2", StringComparison.Ordinal));
                Assert.Contains("e.sal > :minsal order by e.ename", second);
                Assert.Contains("select /*+", second);
                main.Close();
            }
        }

        [Fact]
        public void SummaryReport_ShowsItsLabelsBesideTheirValues()
        {
            ucQueueMidUI mid;
            GridView jobs;
            string batchName;
            using (frmQueueMain main = OpenWithScannedJobs(out mid, out jobs, out batchName))
            {
                string report = ReportText(mid, "btnQueueSummaryReport");
                Assert.Contains("Batch name:\t" + batchName, report);
                Assert.Contains("Total jobs:\t2", report);
                Assert.Contains("Name of object:\tThree", report);
                main.Close();
            }
        }
    }
}
