/*
 * These tests drive the queue's main window and check three things: that the queue and lab
 * containers are wired to the singleton controllers, that a new batch appears in the tree, and
 * what the user sees after cancelled or saved dialogs. Modal windows cannot be clicked from the
 * test thread, so a WinForms timer polls Application.OpenForms and answers each window while the
 * call under test is blocked. Each test saves what it changes in shared state and restores it
 * before closing the window, because later tests open a fresh window on the same statics.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Queue;
using Quest.Tuning.Preferences;
using Xunit;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>The optimization queue's container on the main window (job S1, Q1, Q2).</summary>
    public class QueueViewTests
    {
        /// <summary>
        /// Polls aDone while pumping the message loop, for up to 20 seconds. Unlike
        /// UiTest.WaitUntil, it returns quietly on timeout, so the lookup that follows decides
        /// whether the test fails.
        /// </summary>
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
                // Two delegates are equal only when both the method and the target object match.
                // This passes only if the container calls the same controller instance that
                // getQueueController returns.
                Assert.Equal((TExecuteInController)TQueueController.getQueueController(null).ProcessUIRequest, queue.ExecuteInController);
                Assert.Equal((TExecuteInController)TQueueController.getSingleSQLabController(null).ProcessUIRequest, lab.ExecuteInController);

                // A unique name, such as "Batch 3f9a1c0e" (the first 8 of the Guid's 32 hex
                // digits), makes sure the display-text lookup finds only this run's batch.
                string name = "Batch " + Guid.NewGuid().ToString("N").Substring(0, 8);
                QueueGroup batch = new QueueGroup();
                batch.GroupName = name;
                // A GroupID on the returned group shows that the controller created the batch.
                Assert.NotNull(((QueueGroup)queue.ExecuteInController(TQueueUIActions.Queue_AddGroup, batch)).GroupID);

                TreeList tree = (TreeList)queue.Controls.Find("trvQueueTree", true).Single();
                // The root is expanded so its batch nodes are listed. They arrive through the
                // message loop, which is why the next line polls.
                tree.FindNodeByFieldValue("colNodeValueMember", TNodeType.QueueRootNode.ToString()).Expanded = true;
                Wait(() => tree.FindNodeByFieldValue("colNodeDisplayMember", name) != null);
                TreeListNode node = tree.FindNodeByFieldValue("colNodeDisplayMember", name);
                // The node-type column tells a batch node from the other kinds of node in the same
                // tree.
                Assert.Equal(TNodeType.QueueGroupNode, node.GetValue("colNodeNodeType"));
                main.Close();
            }
        }

        [Fact]
        public void BatchListError_AfterTheAddJobWizardClosed_IsShown()
        {
            BaseUserControl queue;
            string batchID;
            using (frmQueueMain main = UiTest.OpenWithBatch(out queue, out batchID))
            using (var answer = new Timer { Interval = 300 })
            {
                ucTreeMidUI tree = UiTest.Within(queue).OfType<ucTreeMidUI>().Single();
                bool wizardClosed = false;
                int warnings = 0;
                // Every visible window other than the main one is cancelled. The add-job wizard
                // only sets wizardClosed, and any other window counts as one warning.
                answer.Tick += (s, e) =>
                {
                    // ToList takes a snapshot, because closing a modal form changes OpenForms
                    // while the loop is still running.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != main && f.Visible).ToList())
                    {
                        if (f is frmAddQueueJobWizard)
                            wizardClosed = true;
                        else
                            warnings++;
                        f.DialogResult = DialogResult.Cancel;
                    }
                };
                answer.Start();
                // the add-job wizard opened and cancelled
                UiTest.Field<DevExpress.XtraBars.BarItem>(tree, "btnSQLScanner").PerformClick();
                UiTest.WaitUntil(() => wizardClosed);
                // This gives any follow-up windows from closing the wizard time to appear. The
                // reset below then drops them from the count.
                UiTest.Settle();
                warnings = 0;
                // then a load of the batch list reports an error
                tree.ExecuteInUIFromUserControl(TQueueControllerActions.Queue_GetQueueGroups_ShowStatusWithError, null);
                UiTest.Settle();
                Assert.Equal(1, warnings);
                main.Close();
            }
        }

        [Fact]
        public void TerminationCriteria_AZeroTimeLeftUnderAnotherStopRule_IsSaved()
        {
            // The preferences are a shared singleton whose values get persisted. They are kept
            // here and written back in the finally block, so other tests see them unchanged.
            string time = TParaQueue.Instance.UserDefinedTime;
            string rule = TParaQueue.Instance.TerminateExecution.Value;
            using (frmQueueMain main = UiTest.NewMainWindow())
            using (var answer = new Timer { Interval = 300 })
            {
                main.Show();
                Application.DoEvents();
                BaseUserControl queue = main.QueuePage.Controls.OfType<BaseUserControl>().Single();
                List<string> refused = new List<string>();
                bool clicked = false;
                answer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != main && f.Visible).ToList())
                    {
                        if (f is frmQueuePreferences)
                        {
                            // On later ticks the preferences window is left to close through its
                            // own Save and Close. It is cancelled only if a refusal message was
                            // seen, so the call below can still return.
                            if (clicked) { if (refused.Count > 0) f.DialogResult = DialogResult.Cancel; continue; }
                            clicked = true;
                            // the user-defined rule with its time at zero, then back to the faster SQL rule, then OK
                            ucPrefQueueTerminationCriteria page = UiTest.Within(f).OfType<ucPrefQueueTerminationCriteria>().Single();
                            DevExpress.XtraEditors.RadioGroup rules = UiTest.Field<DevExpress.XtraEditors.RadioGroup>(page, "rdgTerminate");
                            rules.EditValue = "UserDefined";
                            UiTest.Field<Quest.Tuning.Common.DevExpressCtrls.TimeSpanEdit>(page, "timeUserDefined").TimeSpan = TimeSpan.Zero;
                            rules.EditValue = "FasterSQL";
                            // The click is queued on the form's message loop so it runs after this
                            // tick's handler has returned.
                            f.BeginInvoke((Action)(() => UiTest.Click(f, "SaveAndClose")));
                        }
                        else
                        {
                            // Any other window is recorded with all its control texts, so a
                            // failure shows what it said, then answered with OK.
                            refused.Add(string.Join(" ", UiTest.Within(f).Select(c => c.Text)));
                            f.DialogResult = DialogResult.OK;
                        }
                    }
                };
                answer.Start();
                try
                {
                    // The timer answers the windows while this call runs, and the asserts read the
                    // outcome once it returns.
                    queue.ExecuteInController(TQueueUIActions.OpenPreferencesWindow_QueueExeCriteria, null);
                    Assert.True(clicked);
                    Assert.Empty(refused);
                    Assert.Equal("FasterSQL", TParaQueue.Instance.TerminateExecution.Value);
                    // The zero time must be stored as "0" even though the chosen stop rule no
                    // longer uses it.
                    Assert.Equal("0", TParaQueue.Instance.UserDefinedTime);
                }
                finally
                {
                    answer.Stop();
                    TParaQueue.Instance.UserDefinedTime = time;
                    TParaQueue.Instance.TerminateExecution.Value = rule;
                    TParaQueue.Instance.SaveValuesToReg();
                    main.Close();
                }
            }
        }
    }
}
