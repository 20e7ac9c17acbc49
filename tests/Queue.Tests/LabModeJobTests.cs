/*
 * Runs lab jobs on a lab container made fresh for each test. Lab clears the program-wide lab
 * controller by reflection and shows a new container on its own form. Optimize types SQL into the
 * current session as the user's and clicks Optimize, then waits for rewrites and a finished
 * optimize state. The last test also clears the queue controller, adds and scans a queue job
 * through its dispatcher, and sends the statement to the lab. It then checks that Set best writes
 * the chosen alternative back into the scanned statement, with ToUI recording each Job_Add payload
 * the queue reports.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTab;
using Quest.Tuning.Common;
using Quest.Tuning.Common.TabComponent;
using Quest.Tuning.Oracle.Common;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>
    /// Lab jobs on a lab container of its own, as the program joins it: a session made with New is
    /// a rewrite session that optimizes (L1, L7) and whose default switches to plan control, the
    /// compare page opens in time (L16), and a queue statement's session sets its best alternative
    /// with its own button (L15).
    /// </summary>
    public class LabModeJobTests : IDisposable
    {
        /// <summary>
        /// Hidden, not closed, by Dispose.
        /// </summary>
        Form FForm;

        public void Dispose()
        {
            if (FForm != null)
                FForm.Hide();
        }

        ucSQLLabMainMidUI Lab()
        {
            // With the static field null, the next request for the lab controller makes a new one,
            // joined to the container made below rather than to an earlier test's.
            typeof(TQueueController).GetField("FSingleLabController", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            FForm = new Form { ClientSize = new System.Drawing.Size(1024, 720) };
            ucLabBaseUI lab = new ucLabBaseUI { Dock = DockStyle.Fill };
            FForm.Controls.Add(lab);
            FForm.Show();
            return lab.SQLLabMainMidUI;
        }

        static ucSQLLabSQLDetails Details(ucSQLLabMainMidUI aMain) { return Field<ucSQLLabSQLDetails>(aMain, "ucSQLDetails"); }

        /// <summary>The new session, given its SQL and optimized with the Optimize button.</summary>
        static void Optimize(ucSQLLabMainMidUI aMain, string aSQL)
        {
            ucSQLLabSQLDetails details = Details(aMain);
            ucSQLLabTextEditor text = Field<ucSQLLabTextEditor>(details, "ucSQLTextScenario");
            // Typing waits until a session exists and the editor is bound to it.
            WaitUntil(() => aMain.CurrentLabSession != null && text.SelectedScenario != null && text.CurrentSession == aMain.CurrentLabSession);
            text.IsSQLChangeByProgram = false;
            text.MainSQLEditor.SQLText = aSQL;
            aMain.CurrentLabSession.ConnectionProfile = "scott/tiger@orcl";
            aMain.CurrentLabSession.ParsingSchema = "SCOTT";
            Field<BarButtonItem>(details, "btnOptimize").PerformClick();
            // Returns only when rewrites exist and the mode shows JustComplete or later, so
            // callers act on a finished optimize.
            WaitUntil(() => aMain.CurrentLabSession.CountScenarioByType(TScenarioType.EngGenerated) > 0
                && Field<ucScenarioExplorerMode>(details, "ucScenarioMode").OptimizeState >= SEOptimizeState.JustComplete);
        }

        [Fact]
        public void NewSession_IsARewriteSessionThatOptimizes()
        {
            ucSQLLabMainMidUI main = Lab();

            // Clicks the New button on the session tab header, as a user would.
            Field<ucSessionTabHeaderControl>(main.SQLLabSessionTabMideUI, "ucSessionTabControl1").btnCreatePopup.PerformClick();

            // The session takes the kind the engine answers, a rewrite session: the rewrite toolbar
            // shows, with its Optimize button, and optimizing makes alternatives.
            WaitUntil(() => main.CurrentLabSession != null && main.CurrentLabSession.Mode == LabMode.SQLRewrite
                && Field<BarButtonItem>(Details(main), "btnOptimize").Visibility == BarItemVisibility.Always, 15);
            Optimize(main, "select * from emp where deptno = 30");
        }

        [Fact]
        public void SwitchDefaultToPlanControl_FromTheNewButtonsKind_MakesNewAPlanControlSession()
        {
            ucSQLLabMainMidUI main = Lab();
            ucSessionTabHeaderControl tabs = Field<ucSessionTabHeaderControl>(main.SQLLabSessionTabMideUI, "ucSessionTabControl1");
            try
            {
                // The New button's kind is SQL rewrite, so the switch turns it to plan control.
                tabs.btnSetCreateSessionDefaultMode.GenerateClickEvent();
                tabs.btnCreatePopup.PerformClick();
                ucSQLLabTextEditor text = Field<ucSQLLabTextEditor>(Details(main), "ucSQLTextScenario");
                WaitUntil(() => main.CurrentLabSession != null && main.CurrentLabSession.Mode == LabMode.Baseline
                    && text.SelectedScenario != null && text.CurrentSession == main.CurrentLabSession, 15);
            }
            finally
            {
                // Clicked again in finally, so the default kind is switched back even when the
                // wait fails; otherwise later New clicks would keep making plan-control sessions.
                tabs.btnSetCreateSessionDefaultMode.GenerateClickEvent();
            }
        }

        [Fact]
        public void ComparePage_OpensInAFewSeconds()
        {
            ucSQLLabMainMidUI main = Lab();
            main.SQLLabSessionTabMideUI.CreateNewSessionWithTabAdd(LabMode.SQLRewrite);
            // A three-table join with a correlated subquery gives the compare page a larger
            // statement to load.
            Optimize(main, "select e.ename, d.dname, m.ename from emp e, dept d, emp m where e.deptno = d.deptno and e.mgr = m.empno"
                + " and e.sal > (select avg(sal) from emp x where x.deptno = e.deptno) order by e.ename");

            // Only the tab switch is timed: it must finish within 8 seconds, and the left side
            // must show the original's SQL.
            Stopwatch watch = Stopwatch.StartNew();
            Field<XtraTabControl>(main, "tabHeaderControl").SelectedTabPage = Field<XtraTabPage>(main, "tabHeaderCompare");
            watch.Stop();

            ucSQLLabCompareScenario compare = Field<ucSQLLabCompareScenario>(main, "ucCompareScenario");
            Assert.Equal(main.CurrentLabSession.OriginalScenario.UnformattedSQLText, compare.ucSQLTextAndPlan_Left.TextEditor.MainSQLEditor.SQLText);
            Assert.True(watch.Elapsed < TimeSpan.FromSeconds(8), "the compare page took " + watch.Elapsed);
        }

        /// <summary>
        /// A concurrent queue, static so ToUI can fill it, lets the controller's enqueues and the
        /// test's reads overlap.
        /// </summary>
        static readonly System.Collections.Concurrent.ConcurrentQueue<object> FJobsAdded = new System.Collections.Concurrent.ConcurrentQueue<object>();

        static object ToUI(object aAction, object aData)
        {
            // Only Job_Add commands that carry a caller ID are kept; every call returns null.
            if (aAction is TCommandWithCallerID && Equals(((TCommandWithCallerID)aAction).ActionCommand, TQueueControllerActions.Job_Add))
                FJobsAdded.Enqueue(aData);
            return null;
        }

        [Fact]
        public void SetBestButton_OnAQueueSession_IsEnabledAndSetsTheStatementsBest()
        {
            // A queue job scanned into its statement (the scan starts behind the licence check).
            typeof(TQueueController).GetField("FQueueController", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            // The fresh queue controller reports back through ToUI, which fills FJobsAdded.
            TQueueController queue = TQueueController.getQueueController(ToUI);
            // A new GUID in the name keeps this group apart from groups left by earlier runs.
            QueueGroup batch = (QueueGroup)queue.ProcessUIRequest(TQueueUIActions.Queue_AddGroup, new QueueGroup { GroupName = "Best " + Guid.NewGuid().ToString("N") });
            queue.ProcessUIRequest_Dispatcher(new TCommandWithCallerID(TQueueUIActions.Job_Add, TQueueUserControl.ucJobMid),
                new QueueGroup(batch.GroupID, new JobInfo { JobName = "Job", ScanBuffer = "select ename, sal from emp where deptno = 10" }));
            QueueGroup added = null;
            // The reported group is matched by ID, and the assignment inside the lambda keeps the
            // last matching payload for reading its job below.
            WaitUntil(() => !queue.IsAnyJobInProcessing && (added = (QueueGroup)FJobsAdded.LastOrDefault(d => ((QueueGroup)d).GroupID == batch.GroupID)) != null);
            JobInfo job = added.GroupJobs.AllJobInfos[0];
            queue.ProcessUIRequest_Dispatcher(new TCommandWithCallerID(TQueueUIActions.Job_ScanBuffer, TQueueUserControl.ucJobMid), new QueueGroup(batch.GroupID, job));
            WaitUntil(() => !queue.IsAnyJobInProcessing);
            // Refetched on each call through ScanSQL_Refresh, so it shows the statement as it is
            // after Set best.
            Func<ScanedSQL> statement = () => ((QueueGroup)queue.ProcessUIRequest(TQueueUIActions.ScanSQL_Refresh, new QueueGroup(batch.GroupID, new JobInfo { JobID = job.JobID }))).GroupJobs.AllJobInfos[0].GetFirst;

            // Sent to the lab and optimized there; an alternative chosen in the grid.
            ucSQLLabMainMidUI main = Lab();
            // Sent to the lab controller that Lab made anew, with the group ID as section and the
            // job ID as task.
            TQueueController.getSingleSQLabController(ToUI).ProcessControllerRequest(WorkflowControllerCommandType.SendOptQJobToLab,
                new WFSImportOptQAltToLab { SectionID = batch.GroupID, TaskID = job.JobID, ScannedSQLID = statement().SQLID, ConnectionProfile = "scott/tiger@orcl", SetSchema = "SCOTT" });
            WaitUntil(() => main.CurrentLabSession != null && main.CurrentLabSession.OptQInfoToLab.TaskID == job.JobID && main.CurrentLabSession.OriginalScenario != null
                && main.CurrentLabSession.OriginalScenario.UnformattedSQLText == "select ename, sal from emp where deptno = 10");
            ucSQLLabSQLDetails details = Details(main);
            Field<BarButtonItem>(details, "btnOptimize").PerformClick();
            WaitUntil(() => main.CurrentLabSession.CountScenarioByType(TScenarioType.EngGenerated) > 0
                && Field<ucScenarioExplorerMode>(details, "ucScenarioMode").OptimizeState >= SEOptimizeState.JustComplete);
            // The last engine-generated scenario is taken, so the pick is an alternative and not
            // the original.
            Scenario alternative = main.CurrentLabSession.ScenarioList.Last(x => x.GeneratedType == TScenarioType.EngGenerated);
            ucScenarioExplorerGrid grid = details.ScenarioExplorerGrid;
            WaitUntil(() => grid.GetRowHandleByID(alternative.ScenarioID) >= 0);
            // The selection is cleared first, so the alternative's row is the only one focused and
            // selected while Set best's enabled state is awaited.
            grid.ScenarioExplorerGridView.ClearSelection();
            grid.ScenarioExplorerGridView.FocusedRowHandle = grid.GetRowHandleByID(alternative.ScenarioID);
            grid.ScenarioExplorerGridView.SelectRow(grid.GetRowHandleByID(alternative.ScenarioID));
            BarButtonItem setBest = Field<BarButtonItem>(details, "btnSetBestAltForOptQ");
            WaitUntil(() => setBest.Enabled, 15);

            setBest.PerformClick();

            WaitUntil(() =>
            {
                ScanedSQL sql = statement();
                int best;
                // Passes once BestOptAltElap parses to a key of OptSQL whose SQL matches the
                // chosen alternative; for example "3", with OptSQL[3] holding that text.
                return int.TryParse(sql.BestOptAltElap, out best) && sql.OptSQL.ContainsKey(best) && sql.OptSQL[best].SQLText == alternative.UnformattedSQLText;
            });
        }
    }
}
