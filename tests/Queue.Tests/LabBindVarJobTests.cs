/*
 * Opens a lab session on a statement with the bind variables :dno and :minsal and gets its plan
 * first. It then executes the original, while a timer fills each bind-variables form with "20" and
 * presses OK. The checks are that one form was shown, that both values reached the scenario in
 * order, and that the run ended with a non-negative elapsed time.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Quest.Tuning.Oracle.Common;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>Executing a statement with bind variables in the lab: the program asks for their values, then runs.</summary>
    public class LabBindVarJobTests : IDisposable
    {
        Form FForm;

        public void Dispose()
        {
            if (FForm != null)
                FForm.Close();
        }

        [Fact]
        public void ExecuteCurrent_AsksForTheValuesThenRuns()
        {
            FForm = new Form { ClientSize = new System.Drawing.Size(1440, 900) };
            ucSQLLabMainMidUI main = NewLabSession(FForm, "select ename, sal from emp where deptno = :dno and sal > :minsal");
            ucSQLLabSQLDetails details = Field<ucSQLLabSQLDetails>(main, "ucSQLDetails");
            // The plan is fetched and awaited before executing, so the execute starts from a
            // session with a plan.
            Click(details, "btnGetPlan_ItemClick");
            WaitUntil(() => !string.IsNullOrEmpty(main.CurrentLabSession.OriginalScenario.ExplainPlan));

            int asked = 0;
            using (Timer answer = new Timer { Interval = 300 })
            {
                // the bind variables' form is given a value for each, and OK
                answer.Tick += (s, e) =>
                {
                    // OpenForms changes when a form closes, so the loop works on a copied list.
                    foreach (frmBindVariablesForJob f in Application.OpenForms.OfType<frmBindVariablesForJob>().ToList())
                    {
                        // Counts forms across all ticks. The assertion below expects one, meaning
                        // both variables were asked for together.
                        asked++;
                        // Fills every bind-variable row, so both :dno and :minsal get "20".
                        foreach (DataRow row in Field<DataTable>(f, "tblBindVars").Rows)
                            row["colVarValue"] = "20";
                        Click(f, "btnOk_Click");
                    }
                };
                answer.Start();
                Click(details, "btnExecuteCurrent_ItemClick");
                WaitUntil(() => main.CurrentLabSession.OriginalScenario.Status == TLabScenarioStatus.ExecEnd);
            }
            Assert.Equal(1, asked);
            // Values in bind-variable order. Both are "20", so only the count and the values are
            // checked.
            Assert.Equal(new[] { "20", "20" }, main.CurrentLabSession.OriginalScenario.BindVars.Select(b => b.Value));
            Assert.True(main.CurrentLabSession.OriginalScenario.TotalElapsedTime >= TimeSpan.Zero);
        }
    }
}
