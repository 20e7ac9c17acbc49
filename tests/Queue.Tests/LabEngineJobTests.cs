/*
 * Exercises the tuning lab's engine jobs on a bare lab container against an Oracle database.
 * NewSession closes any earlier container, clears the controller's static field, shows a new form
 * with a ucLabBaseUI, and opens a session with its SQL and connection set. Tests then click
 * private handlers and poll the session's scenarios, the buttons' Enabled state or the database
 * through Rows. ClickAndAnswer runs a WinForms timer that answers every window the click opens, so
 * modal dialogs do not stop the test. FLab is static and is closed both by Dispose and by the next
 * NewSession.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>The tuning lab's jobs that the lab engine answers from the session's statement and database, through the lab container as the program joins it.</summary>
    public class LabEngineJobTests : IDisposable
    {
        /// <summary>
        /// Closes the form around the container a test built and forgets it; a test that built none
        /// leaves FLab null and nothing is closed.
        /// </summary>
        public void Dispose()
        {
            if (FLab != null)
                FLab.FindForm().Close();
            FLab = null;
        }

        /// <summary>
        /// Static so the static helpers can set it; it holds the one container the current test
        /// built.
        /// </summary>
        static ucLabBaseUI FLab;

        /// <summary>
        /// A new session of aMode on a new lab container (as a program start makes it), its original
        /// SQL typed in, on the database's connection (scott/tiger@orcl, SCOTT).
        /// </summary>
        static ucSQLLabMainMidUI NewSession(string aSQL, LabMode aMode = LabMode.SQLRewrite)
        {
            // A container still open from an earlier session is closed before a new one is made,
            // so one lab container is open at a time.
            if (FLab != null)
                FLab.FindForm().Close();
            // Clears TQueueController's private static FSingleLabController through reflection, so
            // the new container starts with that field null rather than with the one an earlier
            // test left.
            typeof(TQueueController).GetField("FSingleLabController", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
            Form form = new Form();
            FLab = new ucLabBaseUI { Dock = DockStyle.Fill };
            form.Controls.Add(FLab);
            form.Show();
            ucSQLLabMainMidUI main = FLab.SQLLabMainMidUI;
            main.SQLLabSessionTabMideUI.CreateNewSessionWithTabAdd(aMode);
            // Waits for the single original scenario, ID 0, to be selected in an editor bound to
            // the new session before the SQL is typed in.
            WaitUntil(() => main.CurrentLabSession != null && main.CurrentLabSession.ScenarioList.Count == 1
                && Text(main).SelectedScenario != null && Text(main).SelectedScenario.ScenarioID == 0 && Text(main).CurrentSession == main.CurrentLabSession);
            // Cleared before the SQL is set, so the change is not flagged as one the program made.
            Text(main).IsSQLChangeByProgram = false;
            Text(main).MainSQLEditor.SQLText = aSQL;
            main.CurrentLabSession.ConnectionProfile = "scott/tiger@orcl";
            main.CurrentLabSession.ParsingSchema = "SCOTT";
            return main;
        }

        /// <summary>
        /// Reads the private ucSQLDetails field; every handler these tests click lives on it or on
        /// its children.
        /// </summary>
        static ucSQLLabSQLDetails Details(ucSQLLabMainMidUI aMain) { return Field<ucSQLLabSQLDetails>(aMain, "ucSQLDetails"); }

        /// <summary>
        /// The SQL editor is a private field of the details page, read anew on each call.
        /// </summary>
        static ucSQLLabTextEditor Text(ucSQLLabMainMidUI aMain) { return Field<ucSQLLabTextEditor>(Details(aMain), "ucSQLTextScenario"); }

        /// <summary>
        /// Clicks aHandler of the details page and answers each window it opens: with aAnswer when it
        /// takes the window (returns true), else with OK (a window that is not a dialog is closed),
        /// until aDone holds; the windows' type names.
        /// </summary>
        static List<string> ClickAndAnswer(ucSQLLabMainMidUI aMain, string aHandler, Func<bool> aDone, Func<Form, bool> aAnswer = null)
        {
            List<string> opened = new List<string>();
            // Windows open before the click are recorded so only windows the click opens are
            // answered.
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            // A WinForms timer ticks on the UI thread, including inside a modal dialog's message
            // loop, so it can answer a dialog that blocks the Click call below; disposing it at
            // the end of the block stops the answering.
            using (var answer = new System.Windows.Forms.Timer { Interval = 300 })
            {
                answer.Tick += (s, e) =>
                {
                    // ToList copies the matches first, because closing a form changes
                    // Application.OpenForms while it is being iterated.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f) && f.Visible).ToList())
                    {
                        // Adding the window to before means each window is answered once, not
                        // again on later ticks while it closes.
                        before.Add(f);
                        opened.Add(f.GetType().Name);
                        // A caller that handled the window itself returns true and the default
                        // answer is skipped.
                        if (aAnswer != null && aAnswer(f))
                            continue;
                        // Setting DialogResult ends a modal dialog's loop with OK; a window that
                        // is not modal has no such loop and is closed instead.
                        if (f.Modal) f.DialogResult = DialogResult.OK; else f.Close();
                    }
                };
                // Started before the click, since the click may open a modal dialog and not return
                // until it is answered.
                answer.Start();
                Click(Details(aMain), aHandler);
                WaitUntil(aDone);
            }
            // Type names in the order the windows were first seen.
            return opened;
        }

        /// <summary>Get plan, until the original has its plan and the plan work has ended (Get plan is offered again).</summary>
        static Scenario GetPlan(ucSQLLabMainMidUI aMain)
        {
            Click(Details(aMain), "btnGetPlan_ItemClick");
            Scenario original = aMain.CurrentLabSession.OriginalScenario;
            // Both the plan and the re-enabled Get plan button are needed: the plan can arrive
            // before the job has fully ended.
            WaitUntil(() => !string.IsNullOrEmpty(original.ExplainPlan) && Field<DevExpress.XtraBars.BarButtonItem>(Details(aMain), "btnGetPlan").Enabled);
            return original;
        }

        [Fact]
        public void GetPlan_DescribesTheTablesTheStatementJoins()
        {
            ucSQLLabMainMidUI main = NewSession("select e.ename, d.dname from emp e, dept d where e.deptno = d.deptno");

            Scenario original = GetPlan(main);

            // The table description is polled separately, as it need not be filled when the plan
            // is.
            WaitUntil(() => !string.IsNullOrEmpty(original.DescDetail));
            List<string> tables = LabCommon.DescDetailToTables(original.DescDetail).Select(t => t.Name).ToList();
            // The tables come back in the order the statement names them: EMP, then DEPT.
            Assert.Equal(new[] { "EMP", "DEPT" }, tables);
        }

        [Fact]
        public void BatchRun_OpensTheTestRunSettingsAndRunsTheScenarios()
        {
            ucSQLLabMainMidUI main = NewSession("select * from emp where deptno = 10");
            Click(Details(main), "btnOptimize_ItemClick");
            // Rewrites are made first, so the batch run has more than the original to run.
            WaitUntil(() => main.CurrentLabSession.CountScenarioByType(TScenarioType.EngGenerated) > 0);

            // Waits until every scenario has ended its run and holds results; the run settings
            // dialog is answered OK along the way.
            List<string> opened = ClickAndAnswer(main, "btnBatchRunAll_ItemClick",
                () => main.CurrentLabSession.ScenarioList.All(s => s.Status == TLabScenarioStatus.ExecEnd && s.ExecSQLResults != null));

            Assert.Contains("frmTestingRunSettings", opened);
        }

        [Fact]
        public void BatchRun_TheModeBarsAbortPausesItBatchRunResumesAndAbortAllStopsIt()
        {
            ucSQLLabMainMidUI main = NewSession("select e.ename, d.dname from emp e, dept d where e.deptno = d.deptno and e.sal > (select avg(sal) from emp where deptno = e.deptno)"
                + " and e.mgr in (select empno from emp where job = 'MANAGER') order by e.ename");
            Optimize(main);
            // True when at least one scenario of the session has the given status.
            Func<TLabScenarioStatus, bool> anyIs = status => main.CurrentLabSession.ScenarioList.Any(s => s.Status == status);

            // paused after the first run: what is not run yet stops before it starts
            ClickAndAnswer(main, "btnBatchRunAll_ItemClick", () => anyIs(TLabScenarioStatus.ExecEnd));
            // Clicked once the first run has ended, while later scenarios are still waiting.
            Click(Details(main), "btnAbortAuto_ItemClick");
            WaitUntil(() => anyIs(TLabScenarioStatus.ExecutingStoppedBeforeStarted) && !anyIs(TLabScenarioStatus.ExecWaitingToStart));
            // The status is checked again after Settle, so a scenario that returns to waiting
            // after the pause would still fail the test.
            Settle();
            Assert.False(anyIs(TLabScenarioStatus.ExecWaitingToStart));

            // run again, then aborted after its first run: none waits any more, and what had not started is aborted
            ClickAndAnswer(main, "btnBatchRunAll_ItemClick", () => !anyIs(TLabScenarioStatus.ExecutingStoppedBeforeStarted) && anyIs(TLabScenarioStatus.ExecWaitingToStart)
                && anyIs(TLabScenarioStatus.ExecEnd));
            Click(Details(main), "btnAbortAll_ItemClick");
            // After AbortAll, the scenarios that had not started are marked aborted before
            // starting and none stays waiting.
            WaitUntil(() => anyIs(TLabScenarioStatus.ExecutingAbortedBeforeStarted) && !anyIs(TLabScenarioStatus.ExecWaitingToStart));
            Settle();
            Assert.False(anyIs(TLabScenarioStatus.ExecWaitingToStart));
        }

        /// <summary>Optimize, until the rewrites are in and the optimize work has ended (Optimize is offered again).</summary>
        static void Optimize(ucSQLLabMainMidUI aMain)
        {
            Click(Details(aMain), "btnOptimize_ItemClick");
            // The re-enabled Optimize button shows the job has ended, not just that its first
            // rewrite has arrived.
            WaitUntil(() => aMain.CurrentLabSession.CountScenarioByType(TScenarioType.EngGenerated) > 0 && Field<DevExpress.XtraBars.BarButtonItem>(Details(aMain), "btnOptimize").Enabled);
        }

        /// <summary>
        /// Depth-first search in control order: each child is checked before its own children, the
        /// first match is returned, and null comes back when nothing matches; a null aName matches
        /// any name.
        /// </summary>
        static T Find<T>(Control aParent, string aName = null) where T : Control
        {
            foreach (Control c in aParent.Controls)
            {
                if (c is T && (aName == null || c.Name == aName))
                    return (T)c;
                T found = Find<T>(c, aName);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>Shows a page of the lab, as a click on its tab (aHeader, e.g. tabHeaderBestPractices).</summary>
        static void ShowPage(ucSQLLabMainMidUI aMain, string aHeader)
        {
            Field<DevExpress.XtraTab.XtraTabControl>(aMain, "tabHeaderControl").SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(aMain, aHeader);
            // DoEvents lets the tab change's queued messages run before the test goes on.
            Application.DoEvents();
        }

        /// <summary>
        /// Runs any SQL on its own connection and returns every row as an array of column values;
        /// parameters come as name/value pairs.
        /// </summary>
        static List<object[]> Rows(string aSQL, params object[] aParameters)
        {
            using (var connection = new Devart.Data.Oracle.OracleConnection("User Id=scott;Password=tiger;Server=orcl"))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = aSQL;
                    // i + 1 < Length takes whole pairs only: ("name", x) gives one parameter, an
                    // empty list gives none, and an unpaired last item is ignored.
                    for (int i = 0; i + 1 < aParameters.Length; i += 2)
                    {
                        var p = command.CreateParameter();
                        p.ParameterName = (string)aParameters[i];
                        p.Value = aParameters[i + 1];
                        command.Parameters.Add(p);
                    }
                    var rows = new List<object[]>();
                    using (var reader = command.ExecuteReader())
                        while (reader.Read())
                        {
                            object[] row = new object[reader.FieldCount];
                            // GetValues fills the array in the reader's column order, one slot per
                            // column.
                            reader.GetValues(row);
                            rows.Add(row);
                        }
                    return rows;
                }
            }
        }

        [Fact]
        public void GenerateIndexes_GivesAnIndexAlternativeOnTheJoinColumns()
        {
            ucSQLLabMainMidUI main = NewSession("select e.ename, d.dname from emp e, dept d where e.deptno = d.deptno");

            Click(Details(main), "btnGenerateVirtualIndex_ItemClick");

            WaitUntil(() => main.CurrentLabSession.CountScenarioByType(TScenarioType.Index) > 0);
            // First throws if no available index is on EMP, which fails the test.
            TIndexObject index = main.CurrentLabSession.AvailableIndex.First(i => i.TableName == "EMP");
            // For the join e.deptno = d.deptno, the EMP index is expected on DEPTNO alone.
            Assert.Equal(new[] { "DEPTNO" }, index.Columns.Select(c => c.Name));
        }

        [Fact]
        public void IndexAlternative_IsPlannedThroughItsIndexWhereTheDatabaseReadsThroughIt()
        {
            Rows("CREATE TABLE IF NOT EXISTS lab_grades AS SELECT g AS id, g % 5000 AS grade FROM generate_series(1, 100000) g");
            Rows("ANALYZE lab_grades");
            ucSQLLabMainMidUI main = NewSession("select id from lab_grades where grade = 42");
            Scenario original = GetPlan(main);
            Click(Details(main), "btnGenerateVirtualIndex_ItemClick");
            WaitUntil(() => main.CurrentLabSession.CountScenarioByType(TScenarioType.Index) > 0);
            // The first index alternative made by the index job.
            Scenario index = main.CurrentLabSession.GetScenarioByType(TScenarioType.Index)[0];

            // the indexes' tablespaces are answered OK
            ClickAndAnswer(main, "btnGetPlanforScenarioWithouPlan_ItemClick", () => !string.IsNullOrEmpty(main.CurrentLabSession.GetScenario(index).ExplainPlan));

            // Only the index alternative's plan reads through an index; the original's mentions
            // none.
            Assert.Contains("INDEX RANGE SCAN", main.CurrentLabSession.GetScenario(index).ExplainPlan);
            Assert.DoesNotContain("INDEX", original.ExplainPlan);
            // No index on LAB_GRADES exists in the database afterwards, so the alternative was
            // planned with an index that was never built there.
            Assert.Empty(Rows("SELECT 1 FROM all_indexes WHERE table_name = 'LAB_GRADES'"));
        }

        [Fact]
        public void OptimizeAndIndex_GivesRewritesThenIndexAlternativesAndFreesTheSession()
        {
            ucSQLLabMainMidUI main = NewSession("select ename, sal from emp where sal > 1000 order by ename");
            GetPlan(main);

            // Calls the details page's private IsRewritingAndIndexing through reflection on each
            // evaluation, so the wait sees its current value.
            Func<bool> busy = () => (bool)typeof(ucSQLLabSQLDetails).GetMethod("IsRewritingAndIndexing", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(Details(main), null);

            Click(Details(main), "btnOptimizeAndIndex_ItemClick");

            // Index alternatives come after the rewrites, so the wait covers the whole job and the
            // busy flag must be cleared too.
            WaitUntil(() => main.CurrentLabSession.CountScenarioByType(TScenarioType.Index) > 0 && !busy());
            Assert.True(main.CurrentLabSession.CountScenarioByType(TScenarioType.EngGenerated) > 0);
            Assert.True(main.CurrentLabSession.CountScenarioByType(TScenarioType.Index) > 0);
            Assert.False(busy());
        }

        [Fact]
        public void AutoOptimize_RunsTheRewritesItMakes()
        {
            ucSQLLabMainMidUI main = NewSession("select * from emp where deptno = 10");

            // Waits for rewrites to exist and for every scenario to have run results with a
            // positive elapsed time.
            List<string> opened = ClickAndAnswer(main, "btnAutoOptimize_ItemClick", () => main.CurrentLabSession.CountScenarioByType(TScenarioType.EngGenerated) > 0
                && main.CurrentLabSession.ScenarioList.All(s => s.ExecSQLResults != null && s.ExecSQLResults.TotalElapsedTime > TimeSpan.Zero));

            Assert.Contains("frmTestingRunSettings", opened);
        }

        [Fact]
        public void GenerateBaselines_GivesAPlanControlSessionItsPlans()
        {
            ucSQLLabMainMidUI main = NewSession("select * from emp where deptno = 10", LabMode.PlanControl);

            Click(Details(main), "btnGenerateBaseline_ItemClick");

            WaitUntil(() => main.CurrentLabSession.CountScenarioByType(TScenarioType.Baseline) > 0);
        }

        [Fact]
        public void PlanExplorerAnalyze_ExploresAndRunsThePlans()
        {
            ucSQLLabMainMidUI main = NewSession("select e.ename, d.dname from emp e, dept d where e.deptno = d.deptno", LabMode.PlanExplorer);

            ClickAndAnswer(main, "btnPlanExpAutoAnalyze_ItemClick", () => main.CurrentLabSession.CountScenarioByType(TScenarioType.PlanExplorerPlan) > 0
                && main.CurrentLabSession.GetScenarioByType(TScenarioType.PlanExplorerPlan).All(s => !string.IsNullOrEmpty(s.ExplainPlan) && s.ExecSQLResults != null));
        }

        [Fact]
        public void PlanExplorerAnalyze_OffersItsAbortOnlyWhileItRuns()
        {
            ucSQLLabMainMidUI main = NewSession("select e.ename, d.dname from emp e, dept d where e.deptno = d.deptno", LabMode.PlanExplorer);
            DevExpress.XtraBars.BarButtonItem abort = Field<DevExpress.XtraBars.BarButtonItem>(Details(main), "btnPlanExpAbort");
            bool offered = false;

            // offered accumulates whether Abort was ever enabled during the run; as && evaluates
            // left to right, the wait cannot end until Abort has been seen enabled at least once.
            ClickAndAnswer(main, "btnPlanExpAutoAnalyze_ItemClick", () => (offered |= abort.Enabled) && main.CurrentLabSession.CountScenarioByType(TScenarioType.PlanExplorerPlan) > 0
                && main.CurrentLabSession.GetScenarioByType(TScenarioType.PlanExplorerPlan).All(s => !string.IsNullOrEmpty(s.ExplainPlan) && s.ExecSQLResults != null));

            // After the plans have run, Abort must turn disabled again.
            WaitUntil(() => !abort.Enabled);
        }

        [Fact]
        public void BestPractices_ListsAdviceAndOpensItsScript()
        {
            ucSQLLabMainMidUI main = NewSession("select * from emp e, dept d where e.deptno = d.deptno and e.sal > 2000");
            ShowPage(main, "tabHeaderBestPractices");
            Control bp = Field<Control>(main, "ucSQLLabBP");
            System.Data.DataTable rows = Field<System.Data.DataTable>(bp, "tblBestPractices");
            // the button is offered once the page's own fetch has put the statement in its editor
            WaitUntil(() => Field<DevExpress.XtraBars.BarButtonItem>(bp, "btnBestPractice").Enabled);

            Click(bp, "btnBestPractice_ItemClick");

            WaitUntil(() => rows.Rows.Count > 0);
            DevExpress.XtraGrid.Views.Grid.GridView grid = Field<DevExpress.XtraGrid.Views.Grid.GridView>(bp, "grdViewBestPractice");
            System.Data.DataColumn column = Field<System.Data.DataColumn>(bp, "colBPExecuteScript");
            // Focuses the first row with a script; + "" turns a DBNull or null cell into "", so
            // rows without one are skipped, and First throws if no row has one.
            grid.FocusedRowHandle = Enumerable.Range(0, grid.RowCount).First(r => !string.IsNullOrEmpty(grid.GetDataRow(r)[column] + ""));
            List<string> opened = new List<string>();
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            // Unlike ClickAndAnswer, every new window is cancelled and recorded with the text of
            // its first control.
            using (var answer = new System.Windows.Forms.Timer { Interval = 300 })
            {
                answer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f) && f.Visible).ToList())
                    {
                        opened.Add(f.GetType().Name + ":" + Find<Control>(f, null).Text);
                        f.DialogResult = DialogResult.Cancel;
                    }
                };
                answer.Start();
                Click(bp, "ClickOpenScript");
            }
            // Exactly one window, the script viewer, is expected from opening the script.
            Assert.Single(opened);
            Assert.StartsWith("frmScriptViewer", opened[0]);
        }

        [Fact]
        public void SessionParameters_ListTheValuesTheScenarioRunsWith()
        {
            ucSQLLabMainMidUI main = NewSession("select * from emp where deptno = 10");
            GetPlan(main);
            // -1 means the parameters dialog has not been seen yet; the wait ends only once it has
            // been counted.
            int rows = -1;

            ClickAndAnswer(main, "btnAlterSession_ItemClick", () => rows >= 0, f =>
            {
                if (f.GetType().Name != "frmSessionParameters")
                    return false;
                // Counts the grid's data rows, leaving out the empty new-row line.
                rows = Find<DataGridView>(f).Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow);
                f.DialogResult = DialogResult.Cancel;
                // True keeps the default OK from being applied to a dialog already cancelled.
                return true;
            });

            Assert.True(rows > 0);
        }

        [Fact]
        public void DeployOutline_LeavesTheOutlineInTheDatabase()
        {
            ucSQLLabMainMidUI main = NewSession("select * from emp where deptno = 10");
            Optimize(main);
            Scenario rewrite = main.CurrentLabSession.GetScenarioByType(TScenarioType.EngGenerated)[0];
            Text(main).SQLNavigator.EditValue = rewrite;   // as the user's pick in the navigator
            WaitUntil(() => Text(main).SelectedScenario != null && Text(main).SelectedScenario.ScenarioID == rewrite.ScenarioID);
            // The tick count makes the outline name differ from run to run.
            string name = "OL_" + DateTime.Now.Ticks;
            // Every window the click opens is counted: the deploy dialog, then the message that
            // the outline is deployed, so the wait ends at 2.
            int windows = 0;

            ClickAndAnswer(main, "btnDeployOutline_ItemClick", () => windows >= 2, f =>
            {
                windows++;   // the dialog, then the message that the outline is deployed
                if (!(f is frmDeployOutline))
                    return false;
                Field<Control>(f, "edtOutlineName").Text = name;
                Field<Control>(f, "cbxCategory").Text = "LAB_TESTS";
                // BeginInvoke posts the Deploy click so it runs after this tick handler returns,
                // inside the dialog's own message loop.
                f.BeginInvoke((Action)(() => Field<Button>(f, "btnDeploy").PerformClick()));
                return true;
            });

            // Single throws unless exactly one outline carries the name; its category must be the
            // one typed.
            Assert.Equal("LAB_TESTS", Rows("SELECT category FROM user_outlines WHERE name = :name", "name", name).Single()[0]);
        }

        [Fact]
        public void DeployBaseline_ShowsItsScriptAndLeavesTheBaselineInTheDatabase()
        {
            // a statement of its own, that no earlier run has a baseline for
            ucSQLLabMainMidUI main = NewSession("select * from emp where deptno = 10 and empno <> " + (Environment.TickCount & 0xFFFFF), LabMode.PlanControl);
            Click(Details(main), "btnGenerateBaseline_ItemClick");
            WaitUntil(() => main.CurrentLabSession.CountScenarioByType(TScenarioType.Baseline) > 0);
            // The first generated baseline plan is the one deployed.
            Scenario plan = main.CurrentLabSession.GetScenarioByType(TScenarioType.Baseline)[0];
            // a plan is deployed once it has been explained
            Click(Details(main), "btnGetPlanAll_ItemClick");
            WaitUntil(() => !string.IsNullOrEmpty(main.CurrentLabSession.GetScenario(plan).ExplainPlan));
            ShowPage(main, "tabHeaderDeploy");
            Control deploy = Field<Control>(Field<Control>(main, "ucSQLLabDeployPage1"), "ucSQLLabDeployUI1");
            // the plan is picked from the page's plan list
            DevExpress.XtraEditors.ComboBoxEdit plans = Field<DevExpress.XtraEditors.ComboBoxEdit>(deploy, "cbePlan");
            // The plan must be among the deploy page's listed plans before it is picked.
            Assert.Contains(plan, plans.Properties.Items.Cast<object>());
            plans.EditValue = plan;
            Settle();

            // The session ID is appended to the plan name, so the deploy below is checked under a
            // name of this session.
            string planName = "SQL_PLAN_LAB_T" + main.CurrentLabSession.SessionID;
            Field<Control>(deploy, "edtPlanName").Text = planName;
            string script = null;
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            using (var answer = new System.Windows.Forms.Timer { Interval = 300 })
            {
                answer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f) && f.Visible).ToList())
                    {
                        // The script is read from the viewer's editor before the viewer is
                        // cancelled.
                        script = Field<SQLTextEditorCtrl>(f, "txtSQLText").SQLText;
                        f.DialogResult = DialogResult.Cancel;
                    }
                };
                answer.Start();
                Click(deploy, "btnShowScript_Click");
            }
            Assert.Contains(planName, script);

            Click(deploy, "btnDeploy_Click");

            // Polls until exactly one baseline row carries the typed plan name.
            WaitUntil(() => Rows("SELECT parsing_schema_name FROM dba_sql_plan_baselines WHERE plan_name = :name", "name", planName).Count == 1);
        }

        [Fact]
        public void AddSQLToTranslator_RegistersTheTranslationInAProfile()
        {
            ucSQLLabMainMidUI main = NewSession("select * from emp where deptno = 10");
            Optimize(main);
            Scenario rewrite = main.CurrentLabSession.GetScenarioByType(TScenarioType.EngGenerated)[0];
            Text(main).SQLNavigator.EditValue = rewrite;
            WaitUntil(() => Text(main).SelectedScenario != null && Text(main).SelectedScenario.ScenarioID == rewrite.ScenarioID);
            // The tick count makes the profile name differ from run to run.
            string profile = "LAB_PROFILE_" + DateTime.Now.Ticks;
            bool closed = false;

            ClickAndAnswer(main, "btnAddToSQLTranslator_ItemClick", () => closed, f =>
            {
                // The new-profile dialog gets its name here, then falls through to the default OK.
                if (f is frmCreateTranslationProfile)
                    ((frmCreateTranslationProfile)f).NewProfileName = profile;   // then OK
                if (!(f is frmAddSQLToTranslator))
                    return false;
                // The wait ends when the add dialog closes after Add.
                f.FormClosed += (s, e) => closed = true;
                f.BeginInvoke((Action)(() =>
                {
                    // The profile list's second button makes a new profile, then Add registers the translation.
                    var profiles = Field<DevExpress.XtraEditors.ImageComboBoxEdit>(f, "cmbProfileList");
                    System.Reflection.MethodInfo button = f.GetType().GetMethod("cmbProfileList_ButtonClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    // Buttons[1] is the profile list's second button; its handler is private, so
                    // it is invoked through reflection with that button.
                    button.Invoke(f, new object[] { profiles, new DevExpress.XtraEditors.Controls.ButtonPressedEventArgs(profiles.Properties.Buttons[1]) });
                    Application.DoEvents();
                    Click(f, "btnAdd_Click");
                }));
                return true;
            });

            // The profile holds exactly one translation, whose text is the rewrite's unformatted
            // SQL.
            Assert.Equal(rewrite.UnformattedSQLText, Rows("SELECT translated_text FROM all_sql_translations WHERE profile_name = :name", "name", profile).Single()[0]);
        }
    }
}
