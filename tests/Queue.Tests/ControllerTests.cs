/*
 * Drives the queue controller and the tuning lab controller from the UI side and checks what they
 * hand back. Both controllers are static singletons: Queue() and Lab() clear the singleton field
 * by reflection once and recreate it with ReceiveInUI as the UI callback, so every reply lands in
 * the shared ToUI queue, which is only ever added to and is searched by batch or session ID.
 * Requests through ProcessUIRequest return their answer directly; requests through
 * ProcessUIRequest_Dispatcher run in the background, so the tests poll with WaitUntil and
 * WaitIdle. Most tests make their own uniquely named batch or session, so replies left by other
 * tests do not match their filters.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Queue;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>
    /// The queue's and the lab's jobs as the UI asks for them: through TQueueController, to the
    /// engine stand-in (OptQEngLib.dll in the test folder) and back to the UI entry.
    /// </summary>
    public class ControllerTests
    {
        /// <summary>What the controller handed to the UI, in order.</summary>
        static readonly ConcurrentQueue<Tuple<object, object>> ToUI = new ConcurrentQueue<Tuple<object, object>>();
        /// <summary>
        /// Guards the lazy creation in Queue() and Lab(), so each controller is made once even when
        /// called from several threads.
        /// </summary>
        static readonly object ControllerLock = new object();
        static TQueueController FQueue;
        static TQueueController FLab;
        static int FBatchNo;

        /// <summary>
        /// The UI's answer to the controller is always null; only the call is recorded.
        /// </summary>
        static object ReceiveInUI(object aAction, object aData)
        {
            ToUI.Enqueue(Tuple.Create(aAction, aData));
            return null;
        }

        /// <summary>The queue controller, made (once) with this class as its UI.</summary>
        static TQueueController Queue()
        {
            lock (ControllerLock)
            {
                if (FQueue == null)
                {
                    // The controller is a singleton: one made by another test's window is replaced.
                    typeof(TQueueController).GetField("FQueueController", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                    // The field was just cleared, so this call makes a new controller bound to
                    // ReceiveInUI.
                    FQueue = TQueueController.getQueueController(ReceiveInUI);
                }
                return FQueue;
            }
        }

        /// <summary>The tuning lab's controller, made (once) with this class as its UI.</summary>
        static TQueueController Lab()
        {
            lock (ControllerLock)
            {
                if (FLab == null)
                {
                    // Clears the lab singleton so the next call makes a new lab controller bound
                    // to ReceiveInUI.
                    typeof(TQueueController).GetField("FSingleLabController", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                    FLab = TQueueController.getSingleSQLabController(ReceiveInUI);
                }
                return FLab;
            }
        }

        static TCommandWithCallerID Cmd(TQueueUIActions aAction)
        {
            // Every queue request is sent as coming from the job list control ucJobMid.
            return new TCommandWithCallerID(aAction, TQueueUserControl.ucJobMid);
        }

        static bool UIGot(TQueueControllerActions aAction, Func<object, bool> aData)
        {
            // Only replies whose command is a TCommandWithCallerID carrying the given controller
            // action match; lab replies arrive as CommandReturn data and are searched separately.
            return ToUI.Any(c => c.Item1 is TCommandWithCallerID && Equals(((TCommandWithCallerID)c.Item1).ActionCommand, aAction) && aData(c.Item2));
        }

        static void WaitIdle()
        {
            // Idle needs both flags false: a running job and a running abort are tracked apart.
            WaitUntil(() => !Queue().IsAnyJobInProcessing && !Queue().IsAnyAbortProcessing);
        }

        static QueueGroup NewBatch()
        {
            QueueGroup group = new QueueGroup();
            // The counter and six hex digits of a new GUID keep batch names distinct between tests
            // and between runs.
            group.GroupName = "Batch " + Interlocked.Increment(ref FBatchNo) + " " + Guid.NewGuid().ToString("N").Substring(0, 6);
            // Queue_AddGroup is answered at once with the group as the engine made it, including
            // the GroupID the tests rely on.
            return (QueueGroup)Queue().ProcessUIRequest(Cmd(TQueueUIActions.Queue_AddGroup), group);
        }

        /// <summary>Adds a job holding aText to aBatch and returns the batch with the job as the engine keeps it.</summary>
        static QueueGroup AddJob(QueueGroup aBatch, string aText)
        {
            QueueGroup send = new QueueGroup(aBatch.GroupID, new JobInfo { JobName = "Job", ScanBuffer = aText });
            Queue().ProcessUIRequest_Dispatcher(Cmd(TQueueUIActions.Job_Add), send);
            // Waits for this batch's Job_Add reply, then for the queue to go idle before the reply
            // is read.
            WaitUntil(() => UIGot(TQueueControllerActions.Job_Add, d => d is QueueGroup && ((QueueGroup)d).GroupID == aBatch.GroupID));
            WaitIdle();
            // ToUI holds replies of other tests as well, so the last Job_Add reply for this batch
            // is taken; it lists the added job first.
            QueueGroup added = (QueueGroup)ToUI.Last(c => Equals(((TCommandWithCallerID)c.Item1).ActionCommand, TQueueControllerActions.Job_Add)
                && ((QueueGroup)c.Item2).GroupID == aBatch.GroupID).Item2;
            // The group returned holds only the new job, which the other helpers always read at
            // AllJobInfos[0].
            return new QueueGroup(aBatch.GroupID, added.GroupJobs.AllJobInfos[0]);
        }

        static QueueGroup ScanAndWait(QueueGroup aJob)
        {
            Queue().ProcessUIRequest_Dispatcher(Cmd(TQueueUIActions.Job_ScanBuffer), aJob);
            WaitIdle();
            return SqlList(aJob);
        }

        static QueueGroup SqlList(QueueGroup aJob)
        {
            // Only the JobID is sent; ScanSQL_Refresh answers with the job and its scanned
            // statements.
            JobInfo job = new JobInfo { JobID = aJob.GroupJobs.AllJobInfos[0].JobID };
            return (QueueGroup)Queue().ProcessUIRequest(Cmd(TQueueUIActions.ScanSQL_Refresh), new QueueGroup(aJob.GroupID, job));
        }

        /// <summary>
        /// Two statements, each ended by ';'; the scan test expects them back without the ';' and
        /// without the newline.
        /// </summary>
        const string TwoStatements = "select e.name from emp e where e.dept_id = 10;\nupdate dept set budget = budget * 2 where id = 10;";

        [Fact]
        public void CreateBatch_EngineGivesItAnIdAndListsIt()
        {
            QueueGroup batch = NewBatch();

            Assert.False(string.IsNullOrEmpty(batch.GroupID));
            QueueGroups all = (QueueGroups)Queue().ProcessUIRequest(Cmd(TQueueUIActions.Queue_GetQueueGroups), new QueueGroups());
            Assert.Contains(all.FGroupCollection, g => g.GroupID == batch.GroupID && g.GroupName == batch.GroupName);
        }

        [Fact]
        public void AddJob_IsListedWithItsTextAndNotScannedWhileTheLicenceIsRefused()
        {
            QueueGroup job = AddJob(NewBatch(), TwoStatements);

            QueueGroup detail = (QueueGroup)Queue().ProcessUIRequest(Cmd(TQueueUIActions.Job_Get_Detail), job);
            // The job detail's ScanBuffer is expected to name a file holding the job's text, so
            // the file is read back and compared.
            Assert.Equal(TwoStatements, System.IO.File.ReadAllText(detail.GroupJobs.AllJobInfos[0].ScanBuffer));
            // After only adding the job its ScanSQL is empty; statements appear once
            // Job_ScanBuffer runs, as the next test shows.
            Assert.Empty(SqlList(job).GroupJobs.AllJobInfos[0].ScanSQL);
        }

        [Fact]
        public void Scan_SplitsTheJobIntoItsStatements()
        {
            QueueGroup list = ScanAndWait(AddJob(NewBatch(), TwoStatements));

            List<ScanedSQL> sql = list.GroupJobs.AllJobInfos[0].getScanSLQList();
            // Sorting by SQLID is expected to give text order, which the expected array assumes.
            Assert.Equal(new[] { "select e.name from emp e where e.dept_id = 10", "update dept set budget = budget * 2 where id = 10" },
                sql.OrderBy(s => s.SQLID).Select(s => s.SQLText).ToArray());
        }

        [Fact]
        public void OptimizeOneStatement_GivesAlternativesMadeFromIt()
        {
            QueueGroup job = ScanAndWait(AddJob(NewBatch(), TwoStatements));
            ScanedSQL first = job.GroupJobs.AllJobInfos[0].getScanSLQList().OrderBy(s => s.SQLID).First();
            JobInfo one = new JobInfo { JobID = job.GroupJobs.AllJobInfos[0].JobID };
            // The request's ScanSQL holds only the chosen statement's ID, which selects what the
            // engine optimizes.
            one.ScanSQL.Add(first.SQLID, new ScanedSQL { SQLID = first.SQLID });

            Queue().ProcessUIRequest_Dispatcher(Cmd(TQueueUIActions.ScanSQL_Optimize), new QueueGroup(job.GroupID, one));
            WaitIdle();

            ScanedSQL optimized = SqlList(job).GroupJobs.AllJobInfos[0].ScanSQL[first.SQLID];
            Assert.NotEmpty(optimized.OptSQL);
            // Each alternative must keep the statement's table and predicate text yet differ from
            // the original.
            Assert.All(optimized.OptSQL.Values, alt => Assert.Contains("emp e where e.dept_id = 10", alt.SQLText));
            Assert.All(optimized.OptSQL.Values, alt => Assert.NotEqual(first.SQLText, alt.SQLText));
        }

        [Fact]
        public void Execute_ReportsTheStatementsTimeAndCost()
        {
            QueueGroup job = ScanAndWait(AddJob(NewBatch(), "select * from emp where id = 1"));
            ScanedSQL sql = job.GroupJobs.AllJobInfos[0].getScanSLQList()[0];
            JobInfo one = new JobInfo { JobID = job.GroupJobs.AllJobInfos[0].JobID };
            one.ScanSQL.Add(sql.SQLID, new ScanedSQL { SQLID = sql.SQLID });

            Queue().ProcessUIRequest_Dispatcher(Cmd(TQueueUIActions.OptSQL_Execute), new QueueGroup(job.GroupID, one));
            WaitIdle();

            ScanedSQL run = SqlList(job).GroupJobs.AllJobInfos[0].ScanSQL[sql.SQLID];
            // A run must report a positive elapsed time and plan cost and end either completed or
            // completed with no improvement.
            Assert.True(run.OriginalSQLElapsedTime > TimeSpan.Zero);
            Assert.True(run.OriginalPlanCost > 0);
            Assert.Contains(run.ScanSQLStatus, new[] { TOptQStatus.Completed, TOptQStatus.CompletedWithNoImprovement });
        }

        [Fact]
        public void DeleteJob_RemovesItFromTheBatch()
        {
            QueueGroup job = AddJob(NewBatch(), TwoStatements);

            Queue().ProcessUIRequest_Dispatcher(Cmd(TQueueUIActions.Job_Delete), job);
            WaitIdle();

            // The job list is answered through ToUI, so the last reply for this batch after
            // WaitIdle is the list after the deletion.
            Queue().ProcessUIRequest_Dispatcher(Cmd(TQueueUIActions.JobList_Request), new QueueGroup(job.GroupID, null));
            WaitIdle();
            QueueGroup listed = (QueueGroup)ToUI.Last(c => c.Item2 is QueueGroup && ((QueueGroup)c.Item2).GroupID == job.GroupID).Item2;
            Assert.DoesNotContain(listed.GroupJobs.AllJobInfos, j => j.JobID == job.GroupJobs.AllJobInfos[0].JobID);
        }

        /// <summary>
        /// Expensive by SqlText.Cost: four tables (10 × 4 × 4 = 160), three '=' and one LIKE (3 × 4
        /// = 12) and one ORDER BY (8), about 180 plus its length / 20.
        /// </summary>
        const string Slow = "select a.x, b.y, c.z from ta a, tb b, tc c, td d where a.id = b.id and b.id = c.id and c.id = d.id and a.v like 'x%' order by a.x";

        /// <summary>Starts executing the job's statement and returns once the engine runs it.</summary>
        static JobInfo RunExecution(QueueGroup aJob)
        {
            ScanedSQL sql = aJob.GroupJobs.AllJobInfos[0].getScanSLQList()[0];
            JobInfo one = new JobInfo { JobID = aJob.GroupJobs.AllJobInfos[0].JobID };
            one.ScanSQL.Add(sql.SQLID, new ScanedSQL { SQLID = sql.SQLID });
            Queue().ProcessUIRequest_Dispatcher(Cmd(TQueueUIActions.OptSQL_Execute), new QueueGroup(aJob.GroupID, one));
            // Polls until the statement is Executing, so the abort or pause that follows reaches a
            // running execution.
            WaitUntil(() => SqlList(aJob).GroupJobs.AllJobInfos[0].ScanSQL[sql.SQLID].ScanSQLStatus == TOptQStatus.Executing);
            return one;
        }

        [Fact]
        public void Abort_StopsTheRunningExecution()
        {
            QueueGroup job = ScanAndWait(AddJob(NewBatch(), Slow));
            JobInfo one = RunExecution(job);

            // The group carries no job; Abort_Completed is expected to hand back this same object,
            // which d == abort checks by reference.
            QueueGroup abort = new QueueGroup(job.GroupID, null);
            Queue().ProcessUIRequest_Dispatcher(Cmd(TQueueUIActions.Abort_Request), abort);
            WaitIdle();

            Assert.True(UIGot(TQueueControllerActions.Abort_Completed, d => d == abort));
            // GetFirst reads the statement ID placed in the request JobInfo by RunExecution.
            Assert.Equal(TOptQStatus.ExeAbort, SqlList(job).GroupJobs.AllJobInfos[0].ScanSQL[one.GetFirst.SQLID].ScanSQLStatus);
        }

        [Fact]
        public void Pause_LeavesTheRunningExecutionPaused()
        {
            QueueGroup job = ScanAndWait(AddJob(NewBatch(), Slow));
            JobInfo one = RunExecution(job);

            QueueGroup pause = new QueueGroup(job.GroupID, null);
            Queue().ProcessUIRequest_Dispatcher(Cmd(TQueueUIActions.PauseRquest), pause);
            WaitIdle();

            Assert.True(UIGot(TQueueControllerActions.Pause_Completed, d => d == pause));
            Assert.Equal(TOptQStatus.ExecutingPause, SqlList(job).GroupJobs.AllJobInfos[0].ScanSQL[one.GetFirst.SQLID].ScanSQLStatus);
        }

        [Fact]
        public void JobListOfAMissingBatch_ShowsTheEnginesError()
        {
            Queue().ProcessUIRequest_Dispatcher(Cmd(TQueueUIActions.JobList_Request), new QueueGroup("no-such-batch", null));
            WaitIdle();

            // A missing batch is reported as an Exception whose message names the batch ID.
            Assert.True(UIGot(TQueueControllerActions.JobList_ShowStatusWithError, d => d is Exception && ((Exception)d).Message.Contains("no-such-batch")));
        }

        // ---- tuning lab ----

        /// <summary>A new session as the lab makes one: created by name and mode, then given its SQL.</summary>
        static TuningSession NewSession(string aSQL)
        {
            TuningSession session = new TuningSession();
            session.Name = "Session " + Guid.NewGuid().ToString("N").Substring(0, 6);
            session.Mode = LabMode.SQLRewrite;
            TuningSession created = (TuningSession)Lab().ProcessUIRequest(TLabUIActions.LabCreateNewLab, session);
            // CloneWithoutScenario with a scenario of the same ID sends only the new text of the
            // original scenario 0.
            TuningSession change = created.CloneWithoutScenario(new Scenario(created.ScenarioList[0].ScenarioID) { UnformattedSQLText = aSQL });
            return (TuningSession)Lab().ProcessUIRequest(TLabUIActions.LabModifyScenario, change);
        }

        [Fact]
        public void LabCreateSession_EngineGivesItAnIdAndAnOriginalScenario()
        {
            TuningSession session = new TuningSession();
            session.Name = "New session";
            session.Mode = LabMode.SQLRewrite;

            TuningSession created = (TuningSession)Lab().ProcessUIRequest(TLabUIActions.LabCreateNewLab, session);

            Assert.False(string.IsNullOrEmpty(created.SessionID));
            // A new session is expected to hold exactly one scenario, with ID 0.
            Assert.Equal(0, created.ScenarioList.Single().ScenarioID);
        }

        [Fact]
        public void LabModifyScenario_KeepsTheNewText()
        {
            TuningSession session = NewSession("select * from emp");
            TuningSession change = session.CloneWithoutScenario(new Scenario(0) { UnformattedSQLText = "select id from emp e, dept d where e.d = d.id" });

            TuningSession changed = (TuningSession)Lab().ProcessUIRequest(TLabUIActions.LabModifyScenario, change);

            Assert.Equal("select id from emp e, dept d where e.d = d.id", changed.ScenarioList[0].UnformattedSQLText);
        }

        [Fact]
        public void LabListAndLoadSessions_FindTheSavedSession()
        {
            TuningSession session = NewSession("select * from dept");

            Lab().ProcessUIRequest_Dispatcher(new TCommandWithCallerID(TLabUIActions.LabGetListOfLab, TQueueUserControl.ucTuneMainMidUI), new TuningSessions());
            Lab().ProcessUIRequest_Dispatcher(new TCommandWithCallerID(TLabUIActions.LabLoadLab, TQueueUserControl.ucTuneMainMidUI), session.CloneWithoutScenario());
            // WaitIdle watches only the queue controller, so the lab controller's own flag is
            // polled here.
            WaitUntil(() => !Lab().IsAnyJobInProcessing);

            // Lab replies carry a CommandReturn whose ControllerAction names the reply and whose
            // MessageReturn holds the session.
            Func<TLabControllerActions, bool> got = action => ToUI.Any(c => c.Item2 is CommandReturn && ((CommandReturn)c.Item2).ControllerAction == action
                && ((CommandReturn)c.Item2).MessageReturn is TuningSession && ((TuningSession)((CommandReturn)c.Item2).MessageReturn).SessionID == session.SessionID);
            Assert.True(got(TLabControllerActions.LabGetListOfLab_Content));
            Assert.True(got(TLabControllerActions.LabLoadLab_Content));
        }

        [Fact]
        public void LabImportFromSTS_GivesTheSessionsTheirMode()
        {
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "sts-" + Guid.NewGuid().ToString("N") + ".xml");
            System.IO.File.WriteAllText(path, "<?xml version=\"1.0\"?><ROWSET><ROW><SQL_TEXT>select ename from emp</SQL_TEXT></ROW></ROWSET>");
            try
            {
                // The import reads an STS export: one ROW whose SQL_TEXT holds a statement.
                TuningSession imported = (TuningSession)Lab().ProcessUIRequest(TLabUIActions.LabRebarDataIntegration, new LabRebarData { STSFilePath = path });

                Assert.Equal(LabMode.SQLRewrite, imported.Mode);
                Assert.Contains(ToUI, c => c.Item2 is CommandReturn && ((CommandReturn)c.Item2).ControllerAction == TLabControllerActions.LabUpdateSessionStatus
                    && ((CommandReturn)c.Item2).MessageReturn is TuningSession && ((TuningSession)((CommandReturn)c.Item2).MessageReturn).SessionID == imported.SessionID
                    && ((TuningSession)((CommandReturn)c.Item2).MessageReturn).Mode == LabMode.SQLRewrite);
            }
            finally
            {
                System.IO.File.Delete(path);
            }
        }

        [Fact]
        public void LabModifyScenarioOfAMissingSession_ReportsTheError()
        {
            TuningSession missing = new TuningSession();
            missing.SessionID = "no-such-session";
            missing.AddScenario(new Scenario(0) { UnformattedSQLText = "select 1 from dual" });

            // A missing session yields a null answer plus a CommandReturn pairing
            // LabModifyScenario with LabFocusLabSession.
            Assert.Null(Lab().ProcessUIRequest(TLabUIActions.LabModifyScenario, missing));
            Assert.Contains(ToUI, c => c.Item2 is CommandReturn && ((CommandReturn)c.Item2).UIAction == TLabUIActions.LabModifyScenario
                && ((CommandReturn)c.Item2).ControllerAction == TLabControllerActions.LabFocusLabSession);
        }
    }
}
