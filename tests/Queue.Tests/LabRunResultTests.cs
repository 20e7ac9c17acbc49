/*
 * Checks Run result after Execute current on a user-defined alternative while the scenario grid's
 * name cell is open for editing. The test creates the alternative, sets a filtered and sorted SQL
 * in the editor and gets its plan. It then opens the name editor, executes the current scenario
 * and waits for ExecEnd and an enabled Run result. A timer collects the labels of the result
 * window, and the row count shown must be the alternative's.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>L12, Run result after Execute current, on a lab container of its own (as the program joins it).</summary>
    public class LabRunResultTests : IDisposable
    {
        /// <summary>
        /// Set by the test itself, so Dispose closes it only when it was made.
        /// </summary>
        Form FForm;

        public void Dispose()
        {
            if (FForm != null)
                FForm.Close();
        }

        [Fact]
        public void RunResult_AfterExecuteWithTheNameCellOpen_ShowsTheChosenAlternativesRows()
        {
            FForm = new Form { ClientSize = new Size(1024, 720) };
            ucSQLLabMainMidUI main = NewLabSession(FForm, "select e.ename, d.dname from emp e, dept d where e.deptno = d.deptno");
            ucSQLLabSQLDetails details = Field<ucSQLLabSQLDetails>(main, "ucSQLDetails");
            ucSQLLabTextEditor text = Field<ucSQLLabTextEditor>(details, "ucSQLTextScenario");
            Click(details, "btnCreateUserDefined_ItemClick");
            WaitUntil(() => text.SelectedScenario != null && text.SelectedScenario.GeneratedType == TScenarioType.UserDefined);
            Scenario alternative = text.SelectedScenario;
            Settle();
            // Cleared so the editor takes the SQL set next as the user's change, not the
            // program's.
            text.IsSQLChangeByProgram = false;
            text.MainSQLEditor.SQLText = "select e.ename, d.dname from emp e, dept d where e.deptno = d.deptno and e.sal > 1000 order by e.ename";
            Click(details, "btnGetPlan_ItemClick");
            // The plan is read from the session's copy of the alternative, and Get plan must be
            // enabled again before the next step.
            WaitUntil(() => !string.IsNullOrEmpty(main.CurrentLabSession.GetScenario(alternative).ExplainPlan) && Field<DevExpress.XtraBars.BarItem>(details, "btnGetPlan").Enabled);
            // the alternative's row clicked on its name, which opens the name's editor
            GridView view = details.ScenarioExplorerGrid.ScenarioExplorerGridView;
            view.FocusedColumn = view.Columns["ScenarioName"];
            // Opening the editor leaves the grid editing the alternative's name cell; Execute
            // current and Run result are used in that state.
            view.ShowEditor();
            Settle();

            Click(details, "btnExecuteCurrent_ItemClick");
            WaitUntil(() => main.CurrentLabSession.GetScenario(alternative).Status == TLabScenarioStatus.ExecEnd);
            WaitUntil(() => Field<DevExpress.XtraBars.BarItem>(details, "btnRunResult").Enabled);
            Settle();
            string shown = null;
            using (var answer = new Timer { Interval = 300 })
            {
                answer.Tick += (s, e) =>
                {
                    foreach (frmRetrieveResult f in Application.OpenForms.OfType<frmRetrieveResult>().Where(f => f.Visible).ToList())
                    {
                        shown = string.Join("|", Within(f).OfType<Label>().Select(l => l.Text));
                        f.Close();
                    }
                };
                answer.Start();
                Click(details, "btnRunResult_ItemClick");
                WaitUntil(() => shown != null, 20);
            }

            // The label must report the alternative's filtered and sorted SQL, which the test
            // expects to return 7 rows.
            Assert.Contains("7 row(s) retrieved.", shown);
        }
    }
}
