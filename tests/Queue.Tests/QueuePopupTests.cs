/*
 * Runs one test on the main window. A job holding a single update statement is added to a new
 * batch and scanned by sending its JobInfo straight to the controller dispatcher. The test then
 * waits until the row leaves WaitForScan and the controller reports no job in processing. Next,
 * the batch node is expanded and its first child focused so that the SQL list fills. The status
 * cell's popup is built through the private StatusPopup method. Clicking its Show explanation item
 * must open the list's popup container with explanation text that names the Execute button.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Quest.Tuning.Common;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>The SQL list's popups (job Q7, Q11), the scan started just behind the licence check as the job list starts it.</summary>
    public class QueuePopupTests
    {
        [Fact]
        public void ShowExplanationOfAStatementWaitingForTheGoAhead_ShowsTheExplanation()
        {
            BaseUserControl queue;
            string batchID;
            using (frmQueueMain main = OpenWithBatch(out queue, out batchID))
            {
                AddJob(queue, batchID, "Update", "update emp set sal = sal * 1.1 where deptno in (select d.deptno from dept d where d.loc = 'DALLAS')");
                ucQueueMidUI mid = Within(queue).OfType<ucQueueMidUI>().Single();
                GridView jobs = (GridView)Find<DevExpress.XtraGrid.GridControl>(queue, "grdJobList").MainView;
                WaitUntil(() => jobs.DataRowCount == 1);
                WaitIdle();
                // GetJobInfoFromRowHandle is private, so reflection fetches the JobInfo behind row
                // 0, the only row after the wait above.
                JobInfo job = (JobInfo)typeof(ucQueueMidUI).GetMethod("GetJobInfoFromRowHandle", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mid, new object[] { 0 });
                mid.ExecuteInController_Dispatcher(TQueueUIActions.Job_ScanBuffer, new QueueGroup(batchID, job));
                // Both conditions must hold: the row has left WaitForScan and the controller has
                // no job in processing, with 120 passed as the wait's limit.
                WaitUntil(() => (TOptQStatus)(int)jobs.GetDataRow(0)["Job Status"] != TOptQStatus.WaitForScan && !QueueController().IsAnyJobInProcessing, 120);
                WaitIdle();
                // the job's node in the tree opens its SQL list
                TreeList tree = Find<TreeList>(queue, "trvQueueTree");
                TreeListNode batch = tree.FocusedNode;
                // The batch is expanded and settled before its first child node is focused.
                batch.Expanded = true;
                Settle();
                tree.FocusedNode = batch.Nodes[0];
                GridView rows = (GridView)Find<DevExpress.XtraGrid.GridControl>(queue, "grdSQLList").MainView;
                WaitUntil(() => rows.DataRowCount > 0);
                rows.FocusedRowHandle = 0;
                Settle();

                // the status cell's popup, then its Show explanation item
                ucJobMidUI list = Within(queue).OfType<ucJobMidUI>().Single();
                PopupMenu popup = Field<PopupMenu>(list, "popSQLUserAction");
                // StatusPopup is invoked with row handle 0 and the status column to fill
                // popSQLUserAction. HidePopup then closes the menu while its item links stay
                // available for the click below.
                typeof(ucJobMidUI).GetMethod("StatusPopup", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { 0, Field<object>(list, "colgrdSQLStatus") });
                popup.HidePopup();
                rows.GridControl.Focus();
                // Single throws unless exactly one link carries this item name.
                popup.ItemLinks.Cast<BarItemLink>().Single(l => l.Item.Name == "btnNextUserAction_ShowExplanation").Item.PerformClick();
                Settle();

                Control content = Field<Control>(list, "ppcSQLList");
                // Three checks follow: the editor reports its popup open, the container control is
                // visible, and rtbExplain holds the explanation text.
                Assert.True(Field<PopupContainerEdit>(list, "pceSQLList").IsPopupOpen);
                Assert.True(content.Visible);
                Assert.Contains("Execute button", Field<RichTextBox>(list, "rtbExplain").Text);
                main.Close();
            }
        }
    }
}
