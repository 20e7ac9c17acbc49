/*
 * Drives a SQL-rewrite session in the main window's lab. SQL is typed in as the user's, a
 * user-defined alternative is made from it, and that alternative is formatted, given a plan, and
 * then left and re-entered through the navigator. After that round trip the editor must still hold
 * the formatted text. Each step waits on a visible outcome before the next, because the lab's jobs
 * finish on their own time.
 */
using System;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>A formatted user-defined alternative, through the main window's lab as the program joins it.</summary>
    public class LabFormatExplorerTests : IDisposable
    {
        /// <summary>
        /// Assigned at the start of the test, so it stays null if making the window throws; Dispose
        /// therefore closes it with the null-conditional call.
        /// </summary>
        frmQueueMain FMain;

        public void Dispose()
        {
            FMain?.Close();
        }

        [Fact]
        public void FormatSQL_StaysAfterGetPlanAndAVisitToAnotherRow()
        {
            FMain = NewMainWindow();
            FMain.Show();
            ((TabControl)FMain.LabPage.Parent).SelectedTab = FMain.LabPage;
            ucSQLLabMainMidUI main = FMain.LabBaseUI.SQLLabMainMidUI;
            main.SQLLabSessionTabMideUI.CreateNewSessionWithTabAdd(LabMode.SQLRewrite);
            ucSQLLabSQLDetails details = Field<ucSQLLabSQLDetails>(main, "ucSQLDetails");
            ucSQLLabTextEditor text = Field<ucSQLLabTextEditor>(details, "ucSQLTextScenario");
            // Typing is held back until a session exists, holds only its original scenario, and
            // the text editor has a selected scenario and is bound to that same session.
            WaitUntil(() => main.CurrentLabSession != null && main.CurrentLabSession.ScenarioList.Count == 1 && text.SelectedScenario != null && text.CurrentSession == main.CurrentLabSession);
            // Marks the text set next as typed by the user rather than set by the program.
            text.IsSQLChangeByProgram = false;
            text.MainSQLEditor.SQLText = "select e.ename, d.dname from emp e, dept d where e.deptno = d.deptno";
            main.CurrentLabSession.ConnectionProfile = "scott/tiger@orcl";
            main.CurrentLabSession.ParsingSchema = "SCOTT";
            Click(details, "btnCreateUserDefined_ItemClick");
            // The new alternative is recognised by its generated type, and its reference is kept
            // so it can be looked up again after the navigator moves away.
            WaitUntil(() => text.SelectedScenario != null && text.SelectedScenario.GeneratedType == TScenarioType.UserDefined);
            Scenario alternative = text.SelectedScenario;
            Settle();
            Click(details, "btnFormatSQL_ItemClick");
            // A newline in the editor is the sign that Format SQL has rewritten the one-line
            // statement typed above.
            WaitUntil(() => text.MainSQLEditor.SQLText.Contains("\n"));

            Click(details, "btnGetPlan_ItemClick");
            // Waits for the plan on the session's copy of the alternative and for the Get plan
            // button to be enabled again, so the navigation below does not overlap the running
            // job.
            WaitUntil(() => !string.IsNullOrEmpty(main.CurrentLabSession.GetScenario(alternative).ExplainPlan) && Field<DevExpress.XtraBars.BarItem>(details, "btnGetPlan").Enabled);
            text.SQLNavigator.EditValue = main.CurrentLabSession.OriginalScenario;   // as the user's pick in the navigator
            // The original scenario has ID 0, so this confirms the editor has switched away from
            // the alternative.
            WaitUntil(() => text.SelectedScenario.ScenarioID == 0);
            text.SQLNavigator.EditValue = main.CurrentLabSession.GetScenario(alternative);
            WaitUntil(() => text.SelectedScenario.ScenarioID == alternative.ScenarioID);
            Settle();

            // The statement was typed lower-case on one line, so only text that kept its
            // formatting (upper-case keywords, one clause per line) matches this prefix.
            Assert.StartsWith("SELECT e.ename, d.dname\nFROM emp e, dept d\nWHERE", text.MainSQLEditor.SQLText);
        }
    }
}
