using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Queue;
using Xunit;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>The optimization queue's container on the main window (job S1, Q1, Q2).</summary>
    public class QueueViewTests
    {
        static void Wait(Func<bool> aDone)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!aDone() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        [Fact]
        public void MainWindowJoinsBothContainersAndItsTreeShowsANewBatch()
        {
            // The controllers are singletons: the window makes its own, as at the program's start.
            using (frmQueueMain main = UiTest.NewMainWindow())
            {
                main.Show();
                Application.DoEvents();
                BaseUserControl queue = main.QueuePage.Controls.OfType<BaseUserControl>().Single();
                BaseUserControl lab = main.LabPage.Controls.OfType<BaseUserControl>().Single();
                Assert.Equal((TExecuteInController)TQueueController.getQueueController(null).ProcessUIRequest, queue.ExecuteInController);
                Assert.Equal((TExecuteInController)TQueueController.getSingleSQLabController(null).ProcessUIRequest, lab.ExecuteInController);

                string name = "Batch " + Guid.NewGuid().ToString("N").Substring(0, 8);
                QueueGroup batch = new QueueGroup();
                batch.GroupName = name;
                Assert.NotNull(((QueueGroup)queue.ExecuteInController(TQueueUIActions.Queue_AddGroup, batch)).GroupID);

                TreeList tree = (TreeList)queue.Controls.Find("trvQueueTree", true).Single();
                tree.FindNodeByFieldValue("colNodeValueMember", TNodeType.QueueRootNode.ToString()).Expanded = true;
                Wait(() => tree.FindNodeByFieldValue("colNodeDisplayMember", name) != null);
                TreeListNode node = tree.FindNodeByFieldValue("colNodeDisplayMember", name);
                Assert.Equal(TNodeType.QueueGroupNode, node.GetValue("colNodeNodeType"));
                main.Close();
            }
        }
    }
}
