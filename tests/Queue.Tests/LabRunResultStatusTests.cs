/*
 * Checks what Run result does on the original scenario once Get plan has finished. PlanDone builds
 * a fresh form and lab session, clicks Get plan, and waits for both GetPlanDone and an enabled Run
 * result button. Each test then clicks Run result while a timer watches for the result window,
 * reads what it needs and closes it. One test checks the status the original is left in; the other
 * fills a bind variable and reads the result window's pages.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>L12, the row's status after Run result, on a lab container of its own (as the program joins it).</summary>
    public class LabRunResultStatusTests : IDisposable
    {
        /// <summary>
        /// Created in PlanDone, so Dispose skips Close when a test failed before a form existed.
        /// </summary>
        Form FForm;

        public void Dispose()
        {
            if (FForm != null)
                FForm.Close();
        }

        /// <summary>A new session on aSQL with its plan got, Run result ready.</summary>
        ucSQLLabMainMidUI PlanDone(string aSQL, out ucSQLLabSQLDetails aDetails)
        {
            FForm = new Form { ClientSize = new Size(1024, 720) };
            ucSQLLabMainMidUI main = NewLabSession(FForm, aSQL);
            ucSQLLabSQLDetails details = aDetails = Field<ucSQLLabSQLDetails>(main, "ucSQLDetails");
            Click(details, "btnGetPlan_ItemClick");
            // Run result is clicked only once its button is enabled, so the wait covers that state
            // as well as the status.
            WaitUntil(() => main.CurrentLabSession.OriginalScenario.Status == TLabScenarioStatus.GetPlanDone && Field<DevExpress.XtraBars.BarItem>(details, "btnRunResult").Enabled);
            Settle();
            return main;
        }

        [Fact]
        public void RunResult_AfterGetPlan_EndsTheRowsBindVariableDetection()
        {
            ucSQLLabSQLDetails details;
            ucSQLLabMainMidUI main = PlanDone("select e.ename, d.dname from emp e, dept d where e.deptno = d.deptno", out details);
            bool shown = false;
            using (var answer = new Timer { Interval = 300 })
            {
                answer.Tick += (s, e) =>
                {
                    foreach (frmRetrieveResult f in Application.OpenForms.OfType<frmRetrieveResult>().Where(f => f.Visible).ToList())
                    {
                        shown = true;
                        f.Close();
                    }
                };
                answer.Start();
                Click(details, "btnRunResult_ItemClick");
                WaitUntil(() => shown, 20);
            }
            Settle();

            // Once the result window has been shown and closed, the original is left at
            // DetectingBindVarsDone.
            Assert.Equal(TLabScenarioStatus.DetectingBindVarsDone, main.CurrentLabSession.OriginalScenario.Status);
        }

        [Fact]
        public void RunResult_WithBindVariables_RunsTheStatementAndShowsTheValues()
        {
            ucSQLLabSQLDetails details;
            ucSQLLabMainMidUI main = PlanDone("select ename from emp where deptno = :dno", out details);
            string[] pages = null;
            using (var answer = new Timer { Interval = 300 })
            {
                // the bind variable is given 10, and the result's pages are told
                answer.Tick += (s, e) =>
                {
                    // The bind variable window asks for values before the statement runs. Each row
                    // of its table gets 10, and OK is clicked through its handler.
                    foreach (frmBindVariablesForJob f in Application.OpenForms.OfType<frmBindVariablesForJob>().ToList())
                    {
                        foreach (DataRow row in Field<DataTable>(f, "tblBindVars").Rows)
                            row["colVarValue"] = "10";
                        Click(f, "btnOk_Click");
                    }
                    foreach (frmRetrieveResult f in Application.OpenForms.OfType<frmRetrieveResult>().Where(f => f.Visible).ToList())
                    {
                        // Each page is read as its title plus its first control's text, which
                        // gives the strings matched below.
                        pages = Field<TabControl>(f, "FPages").TabPages.Cast<TabPage>().Select(p => p.Text + ": " + p.Controls[0].Text).ToArray();
                        f.Close();
                    }
                };
                answer.Start();
                Click(details, "btnRunResult_ItemClick");
                WaitUntil(() => pages != null, 20);
            }

            Assert.Equal(2, pages.Length);
            Assert.StartsWith("SQL 1", pages[0]);
            // The second page names the variable in upper case as :DNO, with its type in
            // parentheses and the value 10. The \s* and \s+ allow any spacing between the parts.
            Assert.Matches(@"^Bind variables: \s*Bindvars\s+:DNO \(\w+\) is 10", pages[1]);
        }
    }
}
