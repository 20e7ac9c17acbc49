/*
 * Runs the full lab flow on a form of its own. It optimizes a correlated-subquery SQL until more
 * than one engine alternative exists, batch-runs all scenarios to ExecEnd and opens the report
 * tab. It then unticks the first entry of the print control's scenario list and checks which
 * scenarios the report covers. The constructor's timer answers every visible modal window with OK
 * for the whole test, and Dispose stops it before closing the form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTab;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>L18: the scenarios the resolution report covers when an alternative is left out, on a lab container of its own (as the program joins it).</summary>
    public class LabReportCountTests : IDisposable
    {
        readonly Form FForm = new Form();
        readonly Timer FAnswer = new Timer { Interval = 300 };

        public LabReportCountTests()
        {
            // the test run settings are answered with OK
            FAnswer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList()) f.DialogResult = DialogResult.OK; };
            FAnswer.Start();
        }

        public void Dispose()
        {
            FAnswer.Dispose();
            FForm.Close();
        }

        [Fact]
        public void LeavingOneAlternativeOut_KeepsTheOthersAndTheBest()
        {
            ucSQLLabMainMidUI main = NewLabSession(FForm, "select e.ename, d.dname from emp e, dept d where e.deptno = d.deptno and e.sal > (select avg(sal) from emp where deptno = e.deptno) order by e.ename");
            ucSQLLabSQLDetails details = Field<ucSQLLabSQLDetails>(main, "ucSQLDetails");
            Click(details, "btnOptimize_ItemClick");
            // Both conditions are awaited before the batch run: the alternatives must exist, and
            // the explorer's optimize state must be JustComplete or later.
            WaitUntil(() => main.CurrentLabSession.CountScenarioByType(TScenarioType.EngGenerated) > 1
                && Field<ucScenarioExplorerMode>(details, "ucScenarioMode").OptimizeState >= SEOptimizeState.JustComplete);
            Click(details, "btnBatchRunAll_ItemClick");
            WaitUntil(() => main.CurrentLabSession.ScenarioList.All(s => s.Status == TLabScenarioStatus.ExecEnd));
            Settle();
            Field<XtraTabControl>(main, "tabHeaderControl").SelectedTabPage = Field<XtraTabPage>(main, "tabHeaderReport");
            Settle();
            ucPrintControl print = Field<ucPrintControl>(Field<ucSQLLabResolution>(main, "ucResolution"), "ucPrintControl");

            // the user unticks the first alternative the report's list offers
            Field<CheckedListBox>(print, "FScenarios").SetItemChecked(0, false);
            Settle();

            TuningSession session = main.CurrentLabSession;
            var covered = print.GetAllSelectedScenario().ScenarioList.Select(s => s.ScenarioID).ToList();
            Assert.Equal(session.ScenarioList.Count - 1, covered.Count);
            // Together with the count check: all but one scenario are covered, and the best
            // scenario is among them.
            Assert.Contains(session.BestScenario.ScenarioID, covered);
        }
    }
}
