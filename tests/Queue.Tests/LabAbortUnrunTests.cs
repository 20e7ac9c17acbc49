using System;
using System.Linq;
using System.Windows.Forms;
using Quest.Tuning.Oracle.Common;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>L10: the bar's abort during Auto optimize, through the lab as the program joins it.</summary>
    public class LabAbortUnrunTests : IDisposable
    {
        readonly Form FForm = new Form();

        public void Dispose()
        {
            FForm.Close();
        }

        [Fact]
        public void AutoOptimize_AbortAnswersTheRowsNotStarted()
        {
            AbortAutoOptimizeAndResume(false);
        }

        [Fact]
        public void AutoOptimizeAfterOptimize_AbortAnswersTheRowsNotStarted()
        {
            AbortAutoOptimizeAndResume(true);
        }

        /// <summary>Auto optimize on a five-table join, aborted by the bar while a row runs, then resumed.</summary>
        private void AbortAutoOptimizeAndResume(bool aOptimizeFirst)
        {
            ucSQLLabMainMidUI main = NewLabSession(FForm, "select e.ename, d.dname, m.ename, b.grade, x.loc from emp e, dept d, emp m, salgrade b, dept x"
                + " where e.deptno = d.deptno and e.mgr = m.empno and e.sal between b.losal and b.hisal and x.deptno = m.deptno");
            ucSQLLabSQLDetails details = Field<ucSQLLabSQLDetails>(main, "ucSQLDetails");
            Func<TLabScenarioStatus, int> count = status => main.CurrentLabSession.ScenarioList.Count(s => s.Status == status);
            if (aOptimizeFirst)
            {
                // the rewrites made by Get plan and Optimize before the run, as a user makes them
                Click(details, "btnGetPlan_ItemClick");
                WaitUntil(() => !string.IsNullOrEmpty(main.CurrentLabSession.OriginalScenario.ExplainPlan) && Field<DevExpress.XtraBars.BarButtonItem>(details, "btnGetPlan").Enabled);
                Click(details, "btnOptimize_ItemClick");
                WaitUntil(() => main.CurrentLabSession.CountScenarioByType(TScenarioType.EngGenerated) > 3
                    && Field<ucScenarioExplorerMode>(details, "ucScenarioMode").OptimizeState >= SEOptimizeState.JustComplete);
            }
            using (var answer = new Timer { Interval = 300 })
            {
                // the test run settings the run opens are taken as they are
                answer.Tick += (s, e) => Application.OpenForms.OfType<frmTestingRunSettings>().Where(f => f.Visible).ToList().ForEach(f => f.DialogResult = DialogResult.OK);
                answer.Start();
                Click(details, "btnAutoOptimize_ItemClick");
                WaitUntil(() => count(TLabScenarioStatus.AutoOptExecEnd) >= 2 && count(TLabScenarioStatus.AutoOptExecStartRunSQL) == 1);
            }
            Click(details, "btnAbortAuto_ItemClick");
            WaitUntil(() => count(TLabScenarioStatus.AutoOptExecStopped) == 1);
            Settle();

            int ended = count(TLabScenarioStatus.AutoOptExecEnd);
            Assert.True(ended + 1 < main.CurrentLabSession.ScenarioList.Count, "the run ended before the abort");
            Assert.Equal(main.CurrentLabSession.ScenarioList.Count - ended - 1, count(TLabScenarioStatus.AutoOptExecutingStoppedBeforeStarted));
            // a resume runs the rest
            Click(details, "btnTempResume_ItemClick");
            WaitUntil(() => main.CurrentLabSession.ScenarioList.All(s => s.HasExeResult && (s.Status == TLabScenarioStatus.AutoOptExecEnd || s.Status == TLabScenarioStatus.ExecEnd)));
        }
    }
}
