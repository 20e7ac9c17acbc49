/*
 * Exercises the lab's view pages, a custom test run and a set-best-for-queue flow on lab
 * containers built the way the program builds them. LabViewJobTests shares one optimized and
 * executed session through static fields. Optimized builds it on the first call and only shows it
 * again later, so each of those tests ends back on the details page. The other two classes clear
 * the static lab controller by reflection and build their own container. Long operations are
 * awaited by polling session state, and windows opened along the way are answered from a WinForms
 * timer.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraTab;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>The tuning lab's pages (custom test run, resolution report, compare) through its top container, as the program joins it.</summary>
    public class LabViewJobTests : IDisposable
    {
        /// <summary>
        /// Hides instead of closing, so the shared static container survives for the next test,
        /// which Optimized shows again.
        /// </summary>
        public void Dispose()
        {
            if (FLab != null)
                FLab.FindForm().Hide();
        }

        /// <summary>
        /// Static so every test instance xUnit creates for this class reuses one container and one
        /// session.
        /// </summary>
        static ucLabBaseUI FLab;
        static ucSQLLabMainMidUI FOptimized;

        /// <summary>
        /// A lab container on a window of the main window's size, with a session whose SQL was typed
        /// in, optimized and its original executed (made once, shared).
        /// </summary>
        static ucSQLLabMainMidUI Optimized()
        {
            // Later calls return the saved session as it is. State left by an earlier test, such
            // as the selected page, carries over.
            if (FOptimized != null)
            {
                FLab.FindForm().Show();
                return FOptimized;
            }
            // The static FSingleLabController is set to null by reflection before the container is
            // made, so no controller kept from another test is present.
            typeof(TQueueController).GetField("FSingleLabController", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
            Form form = new Form { ClientSize = new System.Drawing.Size(1024, 720) };
            FLab = new ucLabBaseUI { Dock = DockStyle.Fill };
            form.Controls.Add(FLab);
            form.Show();
            ucSQLLabMainMidUI main = FLab.SQLLabMainMidUI;
            main.SQLLabSessionTabMideUI.CreateNewSessionWithTabAdd(LabMode.SQLRewrite);
            // Waits until the new session is current, holds only the original scenario (ID 0), and
            // the editor shows that scenario of that session. Only then is text typed in.
            WaitUntil(() => main.CurrentLabSession != null && main.CurrentLabSession.ScenarioList.Count == 1 && Text(main).SelectedScenario != null
                && Text(main).SelectedScenario.ScenarioID == 0 && Text(main).CurrentSession == main.CurrentLabSession);
            Text(main).IsSQLChangeByProgram = false;
            Text(main).MainSQLEditor.SQLText = "select * from emp where deptno = 10";
            // The connection and schema go on the session after the text and before any engine
            // command is clicked.
            main.CurrentLabSession.ConnectionProfile = "scott/tiger@orcl";
            main.CurrentLabSession.ParsingSchema = "SCOTT";
            // Optimize, Get plan and execute run in turn, each awaited by polling the session. The
            // tests sharing this session then find alternatives, a plan and execution results.
            Click(Details(main), "btnOptimize_ItemClick");
            WaitUntil(() => main.CurrentLabSession.CountScenarioByType(TScenarioType.EngGenerated) > 0);
            Click(Details(main), "btnGetPlan_ItemClick");
            WaitUntil(() => !string.IsNullOrEmpty(main.CurrentLabSession.OriginalScenario.ExplainPlan));
            Click(Details(main), "ProcessExecuteCurrent");
            Scenario original = main.CurrentLabSession.OriginalScenario;
            // Execution counts as finished only when the status is ExecEnd and results are
            // attached.
            WaitUntil(() => original.Status == TLabScenarioStatus.ExecEnd && original.ExecSQLResults != null);
            // Saved only after every wait has passed. If one fails, FOptimized stays null and the
            // next test builds from scratch.
            FOptimized = main;
            return main;
        }

        static ucSQLLabSQLDetails Details(ucSQLLabMainMidUI aMain) { return Field<ucSQLLabSQLDetails>(aMain, "ucSQLDetails"); }

        static ucSQLLabTextEditor Text(ucSQLLabMainMidUI aMain) { return Field<ucSQLLabTextEditor>(Details(aMain), "ucSQLTextScenario"); }

        /// <summary>Selects a page by its header, as a click on the header tab does.</summary>
        static void SelectPage(ucSQLLabMainMidUI aMain, string aHeader)
        {
            // Sets the selected page directly, then pumps messages once so work posted by the
            // change is handled before the caller reads the page.
            Field<XtraTabControl>(aMain, "tabHeaderControl").SelectedTabPage = Field<XtraTabPage>(aMain, aHeader);
            Application.DoEvents();
        }

        [Fact]
        public void LabInformation_ShowsTheStatementsClassAndTheOptimizationsFigures()
        {
            ucSQLLabMainMidUI main = Optimized();
            Settle();
            TabControl pages = Field<TabControl>(Field<ucHtmlLabInfo>(Details(main), "ucHtmlLabInfo1"), "FTabs");
            // The lab information control keeps one TabPage per section. The text of each page's
            // first control is joined with newlines so one Contains can search every page.
            string text = string.Join("\n", System.Linq.Enumerable.Select(System.Linq.Enumerable.Cast<TabPage>(pages.TabPages), p => p.Controls[0].Text));
            int made = main.CurrentLabSession.CountScenarioByType(TScenarioType.EngGenerated);
            Assert.Contains("Type: Simple", text);
            // The figure must equal the count of engine-generated scenarios. With 3 of them, for
            // example, the text must contain "total SQL Remain: 3".
            Assert.Contains("total SQL Remain: " + made, text);
            Assert.DoesNotContain("Optimization summary", text);
        }

        [Fact]
        public void CustomTestRunPage_Opens()
        {
            ucSQLLabMainMidUI main = Optimized();
            // The pointer rests where the page's plan pane shows its note a moment, as Xvfb's may.
            System.Drawing.Point pointer = Cursor.Position;
            // The pointer position is saved and moved to a point given in the lab's client
            // coordinates for the page switch. It is restored right after.
            Cursor.Position = FLab.PointToScreen(new System.Drawing.Point(680, 430));

            SelectPage(main, "tabHeaderCTR");
            Cursor.Position = pointer;

            ucCTRMain ctr = Field<ucCTRMain>(main, "ucCTRMain");
            Assert.NotNull(ctr);
            // The control must be hosted directly on the CTR tab page, not merely exist.
            Assert.Same(Field<XtraTabPage>(main, "tabpageCTR"), ctr.Parent);
            // Returns to the details page, which the other tests sharing the container start from.
            SelectPage(main, "tabHeaderSQLDetails");
        }

        [Fact]
        public void ResolutionReport_IsBuiltEachTimeThePageIsEntered()
        {
            ucSQLLabMainMidUI main = Optimized();
            ucSQLLabResolution resolution;

            SelectPage(main, "tabHeaderReport");
            resolution = Field<ucSQLLabResolution>(main, "ucResolution");
            // The first entry leaves a frmResolutionReport in the print control.
            Assert.IsType<frmResolutionReport>(Field<ucPrintControl>(resolution, "ucPrintControl").Report);
            SelectPage(main, "tabHeaderSQLDetails");
            // Entering again builds the report again, in place of the pages shown before.
            SelectPage(main, "tabHeaderReport");

            // The second entry must again leave a report, and it must have at least one page.
            frmResolutionReport report = Assert.IsType<frmResolutionReport>(Field<ucPrintControl>(resolution, "ucPrintControl").Report);
            Assert.NotEmpty(report.Pages);
            SelectPage(main, "tabHeaderSQLDetails");
        }

        [Fact]
        public void ComparePage_ShowsTheOriginalBesideTheAlternativeChosen()
        {
            ucSQLLabMainMidUI main = Optimized();

            SelectPage(main, "tabHeaderCompare");
            ucSQLLabCompareScenario compare = Field<ucSQLLabCompareScenario>(main, "ucCompareScenario");
            ucScenarioExplorerGrid grid = compare.ScenarioExplorerGrid;
            // Focuses the row of scenario ID 1. The next wait expects it on the right side and the
            // original, ID 0, on the left.
            grid.ScenarioExplorerGridView.FocusedRowHandle = grid.GetRowHandleByID(1);
            Application.DoEvents();

            ucSQLTextAndPlan left = compare.ucSQLTextAndPlan_Left;
            ucSQLTextAndPlan right = compare.ucSQLTextAndPlan_Right;
            // Both sides load asynchronously, so their selected IDs are polled before any text is
            // compared.
            WaitUntil(() => left.TextEditor.SelectedScenarioID == 0 && right.TextEditor.SelectedScenarioID == 1);
            Assert.Equal(main.CurrentLabSession.OriginalScenario.UnformattedSQLText, left.TextEditor.MainSQLEditor.SQLText);
            SelectPage(main, "tabHeaderSQLDetails");
        }
    }

    /// <summary>
    /// L19: a custom test run of two alternatives over two bind sets, on a lab container of its own
    /// (as the program joins it) whose session's SQL takes a bind variable.
    /// </summary>
    public class LabCustomTestRunJobTests : IDisposable
    {
        Form FForm;

        public void Dispose()
        {
            // Hides the form instead of closing it, like the other classes here.
            if (FForm != null)
                FForm.Hide();
        }

        /// <summary>The page the custom test run shows.</summary>
        static object Page(ucCTRMain aCTR)
        {
            // CurrPage is a private instance property read by reflection. The test compares it by
            // reference with the page objects ucCTRMain exposes.
            return typeof(ucCTRMain).GetProperty("CurrPage", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(aCTR);
        }

        [Fact]
        public void CustomTestRun_TwoAlternativesOverTwoBindSets_ResultsReachTheView()
        {
            // Clears the static lab controller, as Optimized does, before this test's own
            // container is built.
            typeof(TQueueController).GetField("FSingleLabController", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
            FForm = new Form { ClientSize = new System.Drawing.Size(1024, 720) };
            ucLabBaseUI lab = new ucLabBaseUI { Dock = DockStyle.Fill };
            FForm.Controls.Add(lab);
            FForm.Show();
            ucSQLLabMainMidUI main = lab.SQLLabMainMidUI;
            main.SQLLabSessionTabMideUI.CreateNewSessionWithTabAdd(LabMode.SQLRewrite);
            ucSQLLabSQLDetails details = Field<ucSQLLabSQLDetails>(main, "ucSQLDetails");
            ucSQLLabTextEditor text = Field<ucSQLLabTextEditor>(details, "ucSQLTextScenario");
            WaitUntil(() => main.CurrentLabSession != null && main.CurrentLabSession.ScenarioList.Count == 1 && text.SelectedScenario != null
                && text.SelectedScenario.ScenarioID == 0 && text.CurrentSession == main.CurrentLabSession);
            text.IsSQLChangeByProgram = false;
            // :dno is the bind variable that the bind-set page later gets values for.
            text.MainSQLEditor.SQLText = "select * from emp where deptno = :dno";
            main.CurrentLabSession.ConnectionProfile = "scott/tiger@orcl";
            main.CurrentLabSession.ParsingSchema = "SCOTT";
            Click(details, "btnOptimize_ItemClick");
            WaitUntil(() => main.CurrentLabSession.CountScenarioByType(TScenarioType.EngGenerated) > 0
                && Field<ucScenarioExplorerMode>(details, "ucScenarioMode").OptimizeState >= SEOptimizeState.JustComplete);
            // The first engine-generated scenario in the list becomes the second scenario of the
            // run.
            Scenario alternative = System.Linq.Enumerable.First(main.CurrentLabSession.ScenarioList, x => x.GeneratedType == TScenarioType.EngGenerated);

            // The page, the original and an alternative ticked, two bind sets with their values.
            Field<XtraTabControl>(main, "tabHeaderControl").SelectedTabPage = Field<XtraTabPage>(main, "tabHeaderCTR");
            Application.DoEvents();
            ucCTRMain ctr = Field<ucCTRMain>(main, "ucCTRMain");
            // The original and one alternative are ticked, so two result scenarios are expected.
            main.CurrentLabSession.OriginalScenario.CTRSelected = true;
            alternative.CTRSelected = true;
            Click(ctr, "btnGoSetupBind_Click");
            WaitUntil(() => Page(ctr) == ctr.SetupBindPage);
            ucCTRSetupBind bind = ctr.SetupBindPage;
            DataGridView sets = Field<DataGridView>(bind, "grdBindSets");
            WaitUntil(() => Field<Control>(bind, "btnAdd").Enabled);
            // Two clicks add two bind sets. Cell 1 of rows 0 and 1 then gets 10 and 20.
            Click(bind, "btnAdd_Click");
            Click(bind, "btnAdd_Click");
            sets.Rows[0].Cells[1].Value = "10";
            sets.Rows[1].Cells[1].Value = "20";
            Click(ctr, "btnGoSetupWizard_Click");
            WaitUntil(() => Page(ctr) is ucCTRSetupWizard);
            // The test run settings are answered with OK, as the other windows it opens.
            System.Collections.Generic.List<string> opened = new System.Collections.Generic.List<string>();
            // Forms already open are listed first, so the timer records and answers only windows
            // opened during the run.
            System.Collections.Generic.List<Form> before = new System.Collections.Generic.List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms));
            using (var answer = new System.Windows.Forms.Timer { Interval = 300 })
            {
                answer.Tick += (s, e) =>
                {
                    foreach (Form f in System.Linq.Enumerable.ToList(System.Linq.Enumerable.Where(System.Linq.Enumerable.Cast<Form>(Application.OpenForms), f => !before.Contains(f) && f.Visible)))
                    {
                        // Added to before at once, so a form still open at the next tick is
                        // neither recorded nor answered twice.
                        before.Add(f);
                        // Records the type name and the private msgbox_text value where the form's
                        // type has one. A type without it gives just the name and a colon, which
                        // is the form the assertion expects for frmTestingRunSettings.
                        opened.Add(f.GetType().Name + ":" + f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(f));
                        // Setting DialogResult ends a modal loop; a modeless window is closed
                        // instead.
                        if (f.Modal) f.DialogResult = DialogResult.OK; else f.Close();
                    }
                };
                answer.Start();
                Click(ctr, "btnGoResult_Click");
                WaitUntil(() => Page(ctr) == ctr.ResultPage, 60);
                WaitUntil(() =>
                {
                    CTRResultScenarios results = main.CurrentLabSession.CustomTestRun.ResultScenarios;
                    // Two scenarios, each with two bind sets, and every bind set carrying a Stat:
                    // 2 × 2 = 4 runs with statistics.
                    return results != null && results.Count == 2 && System.Linq.Enumerable.All(results, r => r.ResultBindSets != null && r.ResultBindSets.Count == 2
                        && System.Linq.Enumerable.All(r.ResultBindSets, b => b.Stat != null));
                }, 60);
            }
            // No message on the way (as "This cannot start while another operation is running"),
            // and the results grid shows the two alternatives run.
            Assert.Equal(new[] { "frmTestingRunSettings:" }, opened);
            object summary = Field<object>(ctr.ResultPage, "ucCTRResultSummary1");
            DevExpress.XtraGrid.GridControl grid = Field<DevExpress.XtraGrid.GridControl>(Field<object>(summary, "ucResultGrid1"), "gridControl1");
            // The grid must be bound to the very collection the session's custom test run holds,
            // compared by reference.
            WaitUntil(() => grid.DataSource == main.CurrentLabSession.CustomTestRun.ResultScenarios);
        }
    }

    /// <summary>
    /// L15: a queue statement sent to the lab, optimized there and an alternative set as its best,
    /// on a lab container of its own (as the program joins it) whose only session is the one sent.
    /// </summary>
    public class LabBestForQueueJobTests : IDisposable
    {
        Form FForm;

        public void Dispose()
        {
            if (FForm != null)
                FForm.Hide();
        }

        /// <summary>
        /// Collects every Job_Add payload the queue controller sends to ToUI. It is a concurrent
        /// queue, so adds from another thread and reads by the test can overlap.
        /// </summary>
        static readonly System.Collections.Concurrent.ConcurrentQueue<object> FJobsAdded = new System.Collections.Concurrent.ConcurrentQueue<object>();

        /// <summary>
        /// Given to both controllers as their UI callback. It keeps Job_Add data and returns null
        /// for every action.
        /// </summary>
        static object ToUI(object aAction, object aData)
        {
            if (aAction is TCommandWithCallerID && Equals(((TCommandWithCallerID)aAction).ActionCommand, TQueueControllerActions.Job_Add))
                FJobsAdded.Enqueue(aData);
            return null;
        }

        [Fact]
        public void SetBestForTheQueue_TheQueueStatementTakesTheAlternative()
        {
            // A queue job scanned into its statement (the scan starts behind the licence check, as
            // the queue view starts it once a licence is valid).
            typeof(TQueueController).GetField("FQueueController", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
            // The static queue controller was set to null just before, so this call does not reuse
            // a controller from another test.
            TQueueController queue = TQueueController.getQueueController(ToUI);
            QueueGroup batch = (QueueGroup)queue.ProcessUIRequest(TQueueUIActions.Queue_AddGroup, new QueueGroup { GroupName = "Best " + Guid.NewGuid().ToString("N") });
            queue.ProcessUIRequest_Dispatcher(new TCommandWithCallerID(TQueueUIActions.Job_Add, TQueueUserControl.ucJobMid),
                new QueueGroup(batch.GroupID, new JobInfo { JobName = "Job", ScanBuffer = "select ename from emp where deptno = 20" }));
            QueueGroup added = null;
            // Picks the newest Job_Add for this group's ID. The assignment inside the lambda keeps
            // the match after the wait ends.
            WaitUntil(() => !queue.IsAnyJobInProcessing && (added = (QueueGroup)System.Linq.Enumerable.LastOrDefault(FJobsAdded, d => ((QueueGroup)d).GroupID == batch.GroupID)) != null);
            JobInfo job = added.GroupJobs.AllJobInfos[0];
            // The scan is a second dispatch, on the job from the add, and the wait uses the same
            // in-processing flag.
            queue.ProcessUIRequest_Dispatcher(new TCommandWithCallerID(TQueueUIActions.Job_ScanBuffer, TQueueUserControl.ucJobMid), new QueueGroup(batch.GroupID, job));
            WaitUntil(() => !queue.IsAnyJobInProcessing);
            // Each call refreshes the job through ScanSQL_Refresh and returns its first scanned
            // statement, so later polls see what the lab writes back.
            Func<ScanedSQL> statement = () => ((QueueGroup)queue.ProcessUIRequest(TQueueUIActions.ScanSQL_Refresh, new QueueGroup(batch.GroupID, new JobInfo { JobID = job.JobID }))).GroupJobs.AllJobInfos[0].GetFirst;
            int sqlID = statement().SQLID;

            // Sent to the lab, optimized there, an alternative set as best.
            typeof(TQueueController).GetField("FSingleLabController", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
            FForm = new Form { ClientSize = new System.Drawing.Size(1024, 720) };
            ucLabBaseUI lab = new ucLabBaseUI { Dock = DockStyle.Fill };
            FForm.Controls.Add(lab);
            FForm.Show();
            ucSQLLabMainMidUI main = lab.SQLLabMainMidUI;
            // The lab controller gets the group, job and scanned SQL IDs, with a connection and
            // schema, to open the statement as a lab session.
            TQueueController.getSingleSQLabController(ToUI).ProcessControllerRequest(WorkflowControllerCommandType.SendOptQJobToLab,
                new WFSImportOptQAltToLab { SectionID = batch.GroupID, TaskID = job.JobID, ScannedSQLID = sqlID, ConnectionProfile = "scott/tiger@orcl", SetSchema = "SCOTT" });
            // The session must carry the job's ID and the scanned text before anything is
            // optimized.
            WaitUntil(() => main.CurrentLabSession != null && main.CurrentLabSession.OptQInfoToLab.TaskID == job.JobID && main.CurrentLabSession.OriginalScenario != null
                && main.CurrentLabSession.OriginalScenario.UnformattedSQLText == "select ename from emp where deptno = 20");
            ucSQLLabSQLDetails details = Field<ucSQLLabSQLDetails>(main, "ucSQLDetails");
            Click(details, "btnOptimize_ItemClick");
            // Until the optimization has come back whole: its last answers wait for the window.
            WaitUntil(() => main.CurrentLabSession.CountScenarioByType(TScenarioType.EngGenerated) > 0
                && Field<ucScenarioExplorerMode>(details, "ucScenarioMode").OptimizeState >= SEOptimizeState.JustComplete);
            Scenario alternative = System.Linq.Enumerable.First(main.CurrentLabSession.ScenarioList, x => x.GeneratedType == TScenarioType.EngGenerated);
            ucScenarioExplorerGrid grid = details.ScenarioExplorerGrid;
            WaitUntil(() => grid.GetRowHandleByID(alternative.ScenarioID) >= 0);
            // The selection is cleared, then the alternative's row is focused and selected, so
            // only that row is selected when set-best is clicked.
            grid.ScenarioExplorerGridView.ClearSelection();
            grid.ScenarioExplorerGridView.FocusedRowHandle = grid.GetRowHandleByID(alternative.ScenarioID);
            grid.ScenarioExplorerGridView.SelectRow(grid.GetRowHandleByID(alternative.ScenarioID));
            Click(details, "btnSetBestAltForOptQ_ItemClick");

            WaitUntil(() =>
            {
                ScanedSQL sql = statement();
                int best;
                // BestOptAltElap holds the best alternative's key as text. It must parse as an int
                // and be a key of OptSQL, and that entry's SQL must equal the chosen alternative's
                // text.
                return int.TryParse(sql.BestOptAltElap, out best) && sql.OptSQL.ContainsKey(best) && sql.OptSQL[best].SQLText == alternative.UnformattedSQLText;
            });
        }
    }
}
