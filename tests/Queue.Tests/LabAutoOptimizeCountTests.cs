/*
 * Starts Auto optimize on a two-table join, with a timer confirming the test run settings form. It
 * waits for the scenario explorer's progress bar to appear and then for its description to stop
 * starting with "0 ". It then checks that the description states the session's current count of
 * faster alternatives while the run is still going.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>The scenario explorer's top bar while Auto optimize runs, through the lab as the program joins it.</summary>
    public class LabAutoOptimizeCountTests : IDisposable
    {
        readonly Form FForm = new Form();

        public void Dispose()
        {
            FForm.Close();
        }

        [Fact]
        public void AutoOptimize_TheBarCountsTheFasterAlternativesWhileItRuns()
        {
            // A short join keeps the run brief, which is why the test must catch the bar while it
            // is still visible.
            ucSQLLabMainMidUI main = NewLabSession(FForm, "select e.ename, d.dname from emp e, dept d where e.deptno = d.deptno");
            ucSQLLabSQLDetails details = Field<ucSQLLabSQLDetails>(main, "ucSQLDetails");
            ucScenarioExplorerMode mode = Field<ucScenarioExplorerMode>(details, "ucScenarioMode");
            using (var answer = new Timer { Interval = 300 })
            {
                // the test run settings the run opens are taken as they are
                answer.Tick += (s, e) => Application.OpenForms.OfType<frmTestingRunSettings>().Where(f => f.Visible).ToList().ForEach(f => f.DialogResult = DialogResult.OK);
                answer.Start();
                Click(details, "btnAutoOptimize_ItemClick");
                WaitUntil(() => mode.ProgressBarVisible);

                // Stops either when the run ends (the bar is hidden) or when the count has left
                // zero.
                WaitUntil(() => !mode.ProgressBarVisible || !mode.ScenarioExplorerDesc.StartsWith("0 "));
            }

            // If the bar is already hidden, the count was never seen mid-run, and the test fails
            // with that message.
            Assert.True(mode.ProgressBarVisible, "the run ended before the bar counted a faster alternative");
            // For example, with 2 faster scenarios the text must begin "2 faster alternative(s)
            // found so far".
            Assert.StartsWith(main.CurrentLabSession.CountFasterScenarios() + " faster alternative(s) found so far", mode.ScenarioExplorerDesc);
        }
    }
}
