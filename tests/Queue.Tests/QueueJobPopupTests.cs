/*
 * Checks the popup on a job's status cell once the job has finished scanning and optimizing, using
 * the live queue window. It opens a window with a batch, adds one join job and starts its scan
 * through the controller dispatcher. After the job reaches a finished status, it calls the private
 * popup handler, reads the bar items that handler put in the menu, and clicks the explanation
 * item.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using Quest.Tuning.Common;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>
    /// The job list's status popup of a scanned and optimized job (the scan started just behind the
    /// licence check, as the job list starts it once a licence is valid).
    /// </summary>
    public class QueueJobPopupTests
    {
        [Fact]
        public void AnOptimizedJob_ItsStatusPopupOffersItsNextActionAndItsExplanation()
        {
            BaseUserControl queue;
            string batchID;
            using (frmQueueMain main = OpenWithBatch(out queue, out batchID))
            {
                AddJob(queue, batchID, "Join", "select e.ename, d.dname from emp e, dept d where e.deptno = d.deptno and e.sal > 1000 order by e.ename");
                ucQueueMidUI mid = Within(queue).OfType<ucQueueMidUI>().Single();
                GridView jobs = (GridView)Find<DevExpress.XtraGrid.GridControl>(queue, "grdJobList").MainView;
                WaitUntil(() => jobs.DataRowCount == 1);
                WaitIdle();
                // The private lookup turns row handle 0 into the JobInfo the dispatcher needs, so
                // the scan starts without going through a menu.
                JobInfo job = (JobInfo)typeof(ucQueueMidUI).GetMethod("GetJobInfoFromRowHandle", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mid, new object[] { 0 });
                mid.ExecuteInController_Dispatcher(TQueueUIActions.Job_ScanBuffer, new QueueGroup(batchID, job));
                TOptQStatus[] done = { TOptQStatus.CompletedAll, TOptQStatus.NoImprovement };
                // Either finished status is accepted, and the controller must also report no job
                // still processing, so the grid is not read mid-update. The limit passed here is
                // 120 instead of the default.
                WaitUntil(() => done.Contains((TOptQStatus)(int)jobs.GetDataRow(0)["Job Status"]) && !QueueController().IsAnyJobInProcessing, 120);
                WaitIdle();
                // Focus and selection make row 0 the job that the popup acts on.
                jobs.FocusedRowHandle = 0;
                jobs.SelectRow(0);

                PopupMenu popup = Field<PopupMenu>(mid, "popUserAction");
                // Row handle 0 and the status column stand in for a click on that job's status
                // cell. The menu is hidden right after, so only its filled links are read.
                typeof(ucQueueMidUI).GetMethod("StatusPopup", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mid, new object[] { 0, Field<object>(mid, "grdcolJobStatus") });
                popup.HidePopup();
                List<BarItem> items = popup.ItemLinks.Cast<BarItemLink>().Select(l => l.Item).ToList();
                // the job's status pairs with its next action: a script of the improvements, or an evaluation anew
                Assert.Equal(new[] { (TOptQStatus)(int)jobs.GetDataRow(0)["Job Status"] == TOptQStatus.CompletedAll ? "btnNextUserAction_GenerateRepScript" : "btnNextUserAction_ScanAndOpt",
                    "btnNextUserAction_ShowExplanation" }, items.Select(i => i.Name));
                // A name alone is not enough: every item must also show a caption.
                Assert.DoesNotContain(items, i => string.IsNullOrWhiteSpace(i.Caption));

                // By the assertion above, items[1] is the explanation item, and clicking it must
                // open the explanation popup editor.
                items[1].PerformClick();
                Assert.True(Field<DevExpress.XtraEditors.PopupContainerEdit>(mid, "pceJobExplanation").IsPopupOpen);
                main.Close();
            }
        }
    }
}
