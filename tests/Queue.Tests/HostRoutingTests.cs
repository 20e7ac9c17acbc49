/*
 * Tests how messages are routed between the queue and lab controllers and the main window.
 * ReceiveInUI stands in as the UI callback for the controllers and records every message it gets
 * in the shared ToUI queue, and UIGot then searches that record. Each controller is built through
 * Controller, which first empties a named non-public static field of TQueueController. The first
 * test checks that the window brings the lab page forward when the lab asks. The second builds a
 * batch, then adds, scans and optimizes a job. It then closes a lab session sent back from that
 * batch and checks the two messages the UI gets.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>
    /// The main window as the module's host: what the queue and lab controllers send the main form
    /// and the workflow controller reaches the window and the queue. The controllers are made with
    /// this class as their UI before the window, which joins them as the program does.
    /// </summary>
    public class HostRoutingTests
    {
        /// <summary>
        /// Never emptied, so entries from earlier tests stay for the life of the test process.
        /// Searches filter by action and data so that old entries do not match.
        /// </summary>
        static readonly ConcurrentQueue<Tuple<object, object>> ToUI = new ConcurrentQueue<Tuple<object, object>>();

        /// <summary>
        /// The UI callback handed to each controller. It records the action and data in arrival
        /// order and always answers null.
        /// </summary>
        static object ReceiveInUI(object aAction, object aData)
        {
            ToUI.Enqueue(Tuple.Create(aAction, aData));
            return null;
        }

        /// <summary>
        /// Sets the named non-public static field of TQueueController to null before the factory
        /// runs. A misspelt name makes GetField return null, and the SetValue call then throws
        /// NullReferenceException.
        /// </summary>
        static TQueueController Controller(string aField, Func<TQueueController> aMake)
        {
            FieldInfo field = typeof(TQueueController).GetField(aField, BindingFlags.NonPublic | BindingFlags.Static);
            field.SetValue(null, null);
            return aMake();
        }

        /// <summary>
        /// True if any recorded message has a TCommandWithCallerID whose ActionCommand equals
        /// aAction and whose data passes aData.
        /// </summary>
        static bool UIGot(TQueueControllerActions aAction, Func<object, bool> aData)
        {
            return ToUI.Any(c => c.Item1 is TCommandWithCallerID && Equals(((TCommandWithCallerID)c.Item1).ActionCommand, aAction) && aData(c.Item2));
        }

        [Fact]
        public void LabAsksToBeShown_MainWindowShowsTheLabPage()
        {
            // The lab controller exists before the window, which joins it as the program does.
            TQueueController lab = Controller("FSingleLabController", () => TQueueController.getSingleSQLabController(ReceiveInUI));
            using (var main = new frmQueueMain())
            {
                main.Show();
                // The queue page is selected first, so the assertion can pass only if the lab's
                // request switched tabs.
                TabControl pages = (TabControl)main.LabPage.Parent;
                pages.SelectedTab = main.QueuePage;

                lab.ProcessUIRequest(TLabUIActions.FocusSelfModule, null);

                Assert.Same(main.LabPage, pages.SelectedTab);
                main.Close();
            }
        }

        [Fact]
        public void LabSessionFromTheQueueCloses_QueueReleasesAndRefreshesItsSQL()
        {
            TQueueController queue = Controller("FQueueController", () => TQueueController.getQueueController(ReceiveInUI));
            TQueueController lab = Controller("FSingleLabController", () => TQueueController.getSingleSQLabController(ReceiveInUI));
            // The Guid in "N" format (32 hex digits) keeps the group name unique on each run.
            QueueGroup batch = (QueueGroup)queue.ProcessUIRequest(TQueueUIActions.Queue_AddGroup, new QueueGroup { GroupName = "Host " + Guid.NewGuid().ToString("N") });
            // Sent as if from ucJobMid. Completion is seen only through the UI messages and the
            // processing flag.
            queue.ProcessUIRequest_Dispatcher(new TCommandWithCallerID(TQueueUIActions.Job_Add, TQueueUserControl.ucJobMid),
                new QueueGroup(batch.GroupID, new JobInfo { JobName = "Job", ScanBuffer = "select name from emp where id = 1" }));
            WaitUntil(() => UIGot(TQueueControllerActions.Job_Add, d => ((QueueGroup)d).GroupID == batch.GroupID) && !queue.IsAnyJobInProcessing);
            // Takes the job as the controller reported it, including its JobID, from the most
            // recent Job_Add message.
            JobInfo job = ((QueueGroup)ToUI.Last(c => Equals(((TCommandWithCallerID)c.Item1).ActionCommand, TQueueControllerActions.Job_Add)).Item2).GroupJobs.AllJobInfos[0];
            queue.ProcessUIRequest_Dispatcher(new TCommandWithCallerID(TQueueUIActions.Job_ScanBuffer, TQueueUserControl.ucJobMid), new QueueGroup(batch.GroupID, job));
            WaitUntil(() => !queue.IsAnyJobInProcessing);
            // Reads back the first SQL the scan produced, which gives the SQLID needed below.
            ScanedSQL sql = ((QueueGroup)queue.ProcessUIRequest(TQueueUIActions.ScanSQL_Refresh, new QueueGroup(batch.GroupID, new JobInfo { JobID = job.JobID }))).GroupJobs.AllJobInfos[0].GetFirst;
            // A job that carries only the one SQL id, so the optimize request targets just that
            // statement.
            JobInfo one = new JobInfo { JobID = job.JobID };
            one.ScanSQL.Add(sql.SQLID, new ScanedSQL { SQLID = sql.SQLID });
            queue.ProcessUIRequest_Dispatcher(new TCommandWithCallerID(TQueueUIActions.ScanSQL_Optimize, TQueueUserControl.ucJobMid), new QueueGroup(batch.GroupID, one));
            WaitUntil(() => !queue.IsAnyJobInProcessing);

            using (var main = new frmQueueMain())
            {
                // Describes a lab session that was opened from this batch, job and scanned SQL.
                var fromQueue = new WFSImportOptQAltToLab { SectionID = batch.GroupID, TaskID = job.JobID, ScannedSQLID = sql.SQLID };
                lab.ProcessUIRequest(TLabUIActions.Lab_CloseSession_SendBackToQueue, fromQueue);

                // There is no wait here, so both messages must be in ToUI by the time
                // ProcessUIRequest returns.
                Assert.True(UIGot(TQueueControllerActions.CloseSQLabPage, d => fromQueue.Equals(d)));
                Assert.True(UIGot(TQueueControllerActions.OptQ_RefreshOptQueue, d => ((QueueGroup)d).GroupID == batch.GroupID
                    && ((QueueGroup)d).GroupJobs.AllJobInfos[0].JobID == job.JobID && ((QueueGroup)d).GroupJobs.AllJobInfos[0].ScanSQL.ContainsKey(sql.SQLID)));
            }
        }

    }
}
