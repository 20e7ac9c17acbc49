/*
 * Drives the tuning lab inside a real main window against an Oracle database. Each test clears the
 * lab controller's static field, builds and shows frmQueueMain, and opens a session of a given
 * mode with its SQL and connection set. It then clicks private handlers through the shared UiTest
 * helpers and polls with WaitUntil until the session, the controls or the database show the
 * result. The deploy test deploys two plans under typed names, checks each in
 * dba_sql_plan_baselines, then follows the hint's link to the host. Dispose closes the window if a
 * test opened one.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>The lab's deploy page after a deploy, and the actions on alternatives (format, index impact), through the lab container as the program joins it.</summary>
    public class LabDeployIndexTests : IDisposable
    {
        /// <summary>
        /// Set only by NewSession; xUnit makes a new instance for each test, so this holds at most
        /// the one window that test built.
        /// </summary>
        frmQueueMain FMain;

        public void Dispose()
        {
            // Null-conditional because the session preference test never builds a main window.
            FMain?.Close();
        }

        /// <summary>A new session of aMode in the main window's lab, as NewLabSession makes one.</summary>
        ucSQLLabMainMidUI NewSession(string aSQL, LabMode aMode)
        {
            // Clears TQueueController's private static FSingleLabController through reflection
            // before the window is built, so each test starts with that field null rather than
            // with whatever an earlier test left in it.
            typeof(TQueueController).GetField("FSingleLabController", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
            FMain = new frmQueueMain();
            FMain.Show();
            ((TabControl)FMain.LabPage.Parent).SelectedTab = FMain.LabPage;
            // The session is opened through the lab page's own mid UI, the one the main window
            // shows, not a separately built lab container.
            ucSQLLabMainMidUI main = FMain.LabBaseUI.SQLLabMainMidUI;
            main.SQLLabSessionTabMideUI.CreateNewSessionWithTabAdd(aMode);
            ucSQLLabTextEditor text = Field<ucSQLLabTextEditor>(Details(main), "ucSQLTextScenario");
            // Waits until the new session holds exactly one scenario, the original, and the SQL
            // editor is bound to it; setting the SQL earlier could land before the editor knows
            // its session.
            WaitUntil(() => main.CurrentLabSession != null && main.CurrentLabSession.ScenarioList.Count == 1 && text.SelectedScenario != null && text.CurrentSession == main.CurrentLabSession);
            // Cleared before the SQL is set on the next line, so that change is not flagged as one
            // the program made.
            text.IsSQLChangeByProgram = false;
            text.MainSQLEditor.SQLText = aSQL;
            main.CurrentLabSession.ConnectionProfile = "scott/tiger@orcl";
            main.CurrentLabSession.ParsingSchema = "SCOTT";
            return main;
        }

        /// <summary>
        /// Reads the private ucSQLDetails field of the mid UI; the tests reach every button handler
        /// through it.
        /// </summary>
        static ucSQLLabSQLDetails Details(ucSQLLabMainMidUI aMain) { return Field<ucSQLLabSQLDetails>(aMain, "ucSQLDetails"); }

        /// <summary>
        /// Counts the rows of dba_sql_plan_baselines with exactly this plan name, bound as the
        /// :name parameter, on a connection opened and disposed for each call; the deploy test
        /// polls it until the count is 1.
        /// </summary>
        static int Baselines(string aPlanName)
        {
            using (var connection = new Devart.Data.Oracle.OracleConnection("User Id=scott;Password=tiger;Server=orcl"))
            {
                connection.Open();
                var command = connection.CreateCommand();
                command.CommandText = "SELECT count(*) FROM dba_sql_plan_baselines WHERE plan_name = :name";
                var p = command.CreateParameter();
                p.ParameterName = "name";
                p.Value = aPlanName;
                command.Parameters.Add(p);
                // ExecuteScalar returns the count as an object, so Convert.ToInt32 is needed
                // rather than a cast.
                return Convert.ToInt32(command.ExecuteScalar());
            }
        }

        [Fact]
        public void Deploy_AfterADeployManagePlansReachesTheHostAndAnotherPlanIsDeployedUnderTheNameTyped()
        {
            // Keeps the low 20 bits of the tick count (0 to 1,048,575; a count of 5,000,000 gives
            // 805,696), so the statement text differs from run to run and no earlier run's
            // baseline matches it.
            int statement = Environment.TickCount & 0xFFFFF;
            ucSQLLabMainMidUI main = NewSession("select * from emp where deptno = 20 and empno <> " + statement, LabMode.PlanControl);
            Click(Details(main), "btnGenerateBaseline_ItemClick");
            WaitUntil(() => main.CurrentLabSession.CountScenarioByType(TScenarioType.Baseline) > 0);
            // Every scenario is explained before the deploy page is used; the wait below holds
            // only once all of them have a plan.
            Click(Details(main), "btnGetPlanAll_ItemClick");
            WaitUntil(() => main.CurrentLabSession.ScenarioList.All(s => !string.IsNullOrEmpty(s.ExplainPlan)));
            Field<DevExpress.XtraTab.XtraTabControl>(main, "tabHeaderControl").SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(main, "tabHeaderDeploy");
            // The deploy UI is nested one level inside the deploy page control, so two
            // private-field reads are needed.
            Control deploy = Field<Control>(Field<Control>(main, "ucSQLLabDeployPage1"), "ucSQLLabDeployUI1");
            DevExpress.XtraEditors.ComboBoxEdit plans = Field<DevExpress.XtraEditors.ComboBoxEdit>(deploy, "cbePlan");
            // Two deploys in one session: the first baseline alternative, then the original, in
            // that order.
            foreach (Scenario plan in new[] { main.CurrentLabSession.GetScenarioByType(TScenarioType.Baseline)[0], main.CurrentLabSession.OriginalScenario })
            {
                plans.EditValue = plan;   // the second pick comes after the first plan's deploy
                Settle();
                // Statement number plus scenario ID gives each of the two deploys its own plan
                // name, so both can be checked for a count of exactly 1.
                string name = "SQL_PLAN_D" + statement + "_" + plan.ScenarioID;
                Field<Control>(deploy, "edtPlanName").Text = name;
                Click(deploy, "btnDeploy_Click");
                // Polls the database until exactly one baseline row carries the name typed for
                // this plan.
                WaitUntil(() => Baselines(name) == 1);
            }

            // the hint above the options links to the host's manage-plan tab
            DevExpressRichTextEdit hint = Field<DevExpressRichTextEdit>(deploy, "dvExprssRchTxtEdtTopHint");
            // One character past the start of "Manage plans" is inside the link; if the text were
            // missing, IndexOf gives -1 and the position of character 0 is used.
            System.Drawing.Point link = hint.GetPositionFromCharIndex(hint.Text.IndexOf("Manage plans") + 1);
            // OnMouseUp is protected on Control, so it is invoked through reflection with a left
            // click 2 px inside that character's position.
            typeof(Control).GetMethod("OnMouseUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(hint, new object[] { new MouseEventArgs(MouseButtons.Left, 1, link.X + 2, link.Y + 2, 0) });
            // The main window's status label shows what the dispatcher received, so the link is
            // shown to reach the host by that text.
            WaitUntil(() => Field<ToolStripStatusLabel>(FMain, "lblStatus").Text.StartsWith("Dispatcher received Force_Show_Manage_Plan_Tab_With_SQL_ID"));
        }

        [Fact]
        public void FormatSQL_ShowsTheUserDefinedAlternativeFormatted()
        {
            // A single-line statement, so a line break in the editor afterwards can only come from
            // formatting.
            ucSQLLabMainMidUI main = NewSession("select e.ename, d.dname from emp e, dept d where e.deptno = d.deptno", LabMode.SQLRewrite);
            ucSQLLabTextEditor text = Field<ucSQLLabTextEditor>(Details(main), "ucSQLTextScenario");
            Click(Details(main), "btnCreateUserDefined_ItemClick");
            // Formatting acts on the selected alternative, so the test waits until the new
            // user-defined one is selected.
            WaitUntil(() => text.SelectedScenario != null && text.SelectedScenario.GeneratedType == TScenarioType.UserDefined);
            Settle();

            Click(Details(main), "btnFormatSQL_ItemClick");

            WaitUntil(() => text.MainSQLEditor.SQLText.Contains("\n"));
        }

        [Fact]
        public void IndexImpactAnalysis_IsOfferedOnAnIndexAlternativePickedOnceAUserDefinedOneExists()
        {
            // The index impact button is checked on the index alternative while a user-defined
            // alternative also exists.
            ucSQLLabMainMidUI main = NewSession("select e.ename, d.dname from emp e, dept d where e.deptno = d.deptno", LabMode.SQLRewrite);
            ucSQLLabTextEditor text = Field<ucSQLLabTextEditor>(Details(main), "ucSQLTextScenario");
            Click(Details(main), "btnGenerateVirtualIndex_ItemClick");
            // the user-defined one is made once the index work has ended (Generate index is offered again)
            WaitUntil(() => main.CurrentLabSession.CountScenarioByType(TScenarioType.Index) > 0
                && Field<DevExpress.XtraBars.BarItem>(Details(main), "btnGenerateVirtualIndex").Enabled);
            Click(Details(main), "btnCreateUserDefined_ItemClick");
            WaitUntil(() => text.SelectedScenario != null && text.SelectedScenario.GeneratedType == TScenarioType.UserDefined);
            Scenario index = main.CurrentLabSession.GetScenarioByType(TScenarioType.Index)[0];

            // Setting the navigator's EditValue selects the scenario the way a user's pick does;
            // the wait below confirms the editor followed it.
            text.SQLNavigator.EditValue = index;   // as the user's pick in the navigator
            WaitUntil(() => text.SelectedScenario.ScenarioID == index.ScenarioID);

            Assert.True(Field<DevExpress.XtraBars.BarItem>(Details(main), "btnIndexImpactAnalysis").Enabled);
        }

        [Fact]
        public void SessionPreference_ShowsTheSettingsTheSessionRunsWith()
        {
            // The preference form is built directly, with no main window, and disposed by the
            // using block.
            using (frmSessionPreference form = new frmSessionPreference(IntelligenceType.OptimizeStats, null))
            {
                // FEditors maps each preference key to the text box that shows its value.
                var fields = Field<System.Collections.Generic.Dictionary<Quest.Tuning.Preferences.TParaBase.ParameterKey, TextBox>>(form, "FEditors");
                Assert.Equal(TParaOptz.Instance.CustomOptzInt, fields[Quest.Tuning.Preferences.TParaBase.ParameterKey.Optimize_Intelligence_Type].Text);
                // The level name is "Level " followed by the editor's text, e.g. text "3" gives
                // "Level 3".
                Assert.Equal(TParaOptz.Instance.OptzIntLevelName, "Level " + fields[Quest.Tuning.Preferences.TParaBase.ParameterKey.Optimize_Intelligence_Level].Text);
            }
        }
    }
}
