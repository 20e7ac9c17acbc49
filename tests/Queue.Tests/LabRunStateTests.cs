/*
 * Runs whole lab sessions on a form of their own and checks what a run leaves on the scenarios. It
 * covers a batch run's waiting rows, a pause and resume, a start with a user-defined termination
 * time, clearing the original's results, the report's tables, and the custom test run's selection
 * after optimize. Optimized opens a session on the given SQL, can pick the schema in the bar, and
 * optimizes until more than one engine alternative exists. The constructor's timer answers visible
 * modal windows with OK; tests needing another answer stop it first.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraTab;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>
    /// L9, L10, L18, L19: what a run leaves on the session's rows (a batch run's waiting rows, a
    /// pause and its resume, a restart clearing the original, the report's summary, the custom test
    /// run's original), on a lab container of its own (as the program joins it).
    /// </summary>
    public class LabRunStateTests : IDisposable
    {
        /// <summary>
        /// The two correlated subqueries and the sort make each execution long enough for a batch
        /// run to be seen part way through and paused.
        /// </summary>
        const string Slow = "select e.ename, d.dname from emp e, dept d where e.deptno = d.deptno and e.sal > (select avg(sal) from emp where deptno = e.deptno)"
            + " and e.mgr in (select empno from emp where job = 'MANAGER') order by e.ename";
        readonly Form FForm = new Form();
        readonly Timer FAnswer = new Timer { Interval = 300 };

        public LabRunStateTests()
        {
            // the test run settings (and any other window asking) are answered with OK
            FAnswer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList()) f.DialogResult = DialogResult.OK; };
            FAnswer.Start();
        }

        public void Dispose()
        {
            FAnswer.Dispose();
            FForm.Close();
        }

        static ucSQLLabSQLDetails Details(ucSQLLabMainMidUI aMain) { return Field<ucSQLLabSQLDetails>(aMain, "ucSQLDetails"); }

        static bool AnyIs(ucSQLLabMainMidUI aMain, TLabScenarioStatus aStatus) { return aMain.CurrentLabSession.ScenarioList.Any(s => s.Status == aStatus); }

        ucSQLLabMainMidUI Optimized(string aSQL, bool aSchemaPicked = false)
        {
            ucSQLLabMainMidUI main = NewLabSession(FForm, aSQL);
            if (aSchemaPicked)
            {
                // the schema picked in the lab's bar, as a user picks it
                main.CurrentLabSession.ParsingSchema = string.Empty;
                Field<DevExpress.XtraEditors.ComboBoxEdit>(main, "comboBoxEditSchema").EditValue = "SCOTT";
            }
            Click(Details(main), "btnOptimize_ItemClick");
            WaitUntil(() => main.CurrentLabSession.CountScenarioByType(TScenarioType.EngGenerated) > 1
                && Field<ucScenarioExplorerMode>(Details(main), "ucScenarioMode").OptimizeState >= SEOptimizeState.JustComplete);
            return main;
        }

        [Fact]
        public void BatchRun_TheRowsStillWaitingKeepWaitingWhenTheFirstEnd()
        {
            ucSQLLabMainMidUI main = Optimized(Slow);

            Click(Details(main), "btnBatchRunAll_ItemClick");
            // Two finished rows show the run is under way without requiring it to be done.
            WaitUntil(() => main.CurrentLabSession.ScenarioList.Count(s => s.Status == TLabScenarioStatus.ExecEnd) >= 2);

            // At that moment every other row must still be ExecWaitingToStart; ending the first
            // rows must not move the waiting ones to another status.
            Assert.All(main.CurrentLabSession.ScenarioList, s => Assert.Contains(s.Status, new[] { TLabScenarioStatus.ExecEnd, TLabScenarioStatus.ExecWaitingToStart }));
            WaitUntil(() => main.CurrentLabSession.ScenarioList.All(s => s.Status == TLabScenarioStatus.ExecEnd));
        }

        [Fact]
        public void BatchRun_ResumeRunsWhatThePauseLeft()
        {
            ucSQLLabMainMidUI main = Optimized(Slow);
            Click(Details(main), "btnBatchRunAll_ItemClick");
            // Abort is clicked once at least one row has ended, so the pause leaves some rows done
            // and others not started.
            WaitUntil(() => AnyIs(main, TLabScenarioStatus.ExecEnd));
            Click(Details(main), "btnAbortAuto_ItemClick");
            // The pause is complete once some row is ExecutingStoppedBeforeStarted and no row is
            // still waiting.
            WaitUntil(() => AnyIs(main, TLabScenarioStatus.ExecutingStoppedBeforeStarted) && !AnyIs(main, TLabScenarioStatus.ExecWaitingToStart));
            Settle();

            Click(Details(main), "btnTempResume_ItemClick");

            // Resume must bring every row to ExecEnd with execution results, including the rows
            // the pause stopped.
            WaitUntil(() => main.CurrentLabSession.ScenarioList.All(s => s.Status == TLabScenarioStatus.ExecEnd && s.HasExeResult));
        }

        [Fact]
        public void BatchRun_StartsWithAUserDefinedTerminationOfWholeHours()
        {
            ucSQLLabMainMidUI main = Optimized("select * from emp where sal > 1000 order by ename");
            // The OK timer is stopped so the settings window is filled in by the user timer below
            // instead of being closed with OK.
            FAnswer.Stop();
            DialogResult started = DialogResult.None;
            using (var user = new Timer { Interval = 300 })
            {
                // the test run settings as a user fills them: the customized setup, ended at a user-defined 1:00:00, Start
                user.Tick += (s, e) =>
                {
                    foreach (frmTestingRunSettings f in Application.OpenForms.OfType<frmTestingRunSettings>().Where(f => f.Visible).ToList())
                    {
                        // Stopped at once so the window is handled only on this tick.
                        user.Stop();
                        Click(f, "hyperCustom_OpenLink");
                        Field<DevExpress.XtraEditors.CheckEdit>(f, "chkCustomTermUserDefine").Checked = true;
                        Field<Quest.Tuning.Common.DevExpressCtrls.TimeSpanEdit>(f, "timeEdtCustomTermUserDefined").TimeSpan = TimeSpan.FromHours(1);
                        // Calls the Validated handler as leaving the editor would, so the one-hour
                        // value is taken in before Start.
                        Click(f, "timeEdtCustomTermUserDefined_Validated");   // the editor left
                        Click(f, "btnStartTestRun_Click");
                        started = f.DialogResult;
                        // If Start did not accept the settings, the window is cancelled so the
                        // batch-run click returns and the assert below reports the result.
                        if (started != DialogResult.OK) f.DialogResult = DialogResult.Cancel;
                    }
                };
                user.Start();
                Click(Details(main), "btnBatchRunAll_ItemClick");
            }

            Assert.Equal(DialogResult.OK, started);
            WaitUntil(() => main.CurrentLabSession.ScenarioList.All(s => s.Status == TLabScenarioStatus.ExecEnd));
        }

        [Fact]
        public void RestartClearingTheOriginal_LeavesItWithoutResults()
        {
            ucSQLLabMainMidUI main = Optimized("select * from emp where sal > 1000 order by ename");
            Click(Details(main), "btnBatchRunAll_ItemClick");
            WaitUntil(() => main.CurrentLabSession.ScenarioList.All(s => s.Status == TLabScenarioStatus.ExecEnd));
            Settle();

            // Yes to the question before the results are cleared
            FAnswer.Stop();
            using (Timer yes = new Timer { Interval = 300 })
            {
                yes.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList().ForEach(f => f.DialogResult = DialogResult.Yes);
                yes.Start();
                Click(Details(main), "btnClearOriginalSce_ItemClick");
            }
            FAnswer.Start();
            // Clearing leaves one scenario, the original, which must then have no execution
            // result.
            WaitUntil(() => main.CurrentLabSession.ScenarioList.Count == 1);
            Settle();

            Assert.False(main.CurrentLabSession.OriginalScenario.HasExeResult);
        }

        [Fact]
        public void ResolutionReport_AfterABatchRun_FillsItsSummaryTables()
        {
            ucSQLLabMainMidUI main = Optimized("select * from emp where sal > 1000 order by ename");
            Click(Details(main), "btnBatchRunAll_ItemClick");
            WaitUntil(() => main.CurrentLabSession.ScenarioList.All(s => s.Status == TLabScenarioStatus.ExecEnd));
            Settle();

            Field<XtraTabControl>(main, "tabHeaderControl").SelectedTabPage = Field<XtraTabPage>(main, "tabHeaderReport");
            Settle();

            // Once the report tab is shown, its print control must hold a frmResolutionReport.
            frmResolutionReport report = Assert.IsType<frmResolutionReport>(Field<ucPrintControl>(Field<ucSQLLabResolution>(main, "ucResolution"), "ucPrintControl").Report);
            // the original's row (the template's) and one row for each alternative after it
            Assert.True(Field<DevExpress.XtraReports.UI.XRTable>(report, "tblElapsedTime").Rows.Count > 2);
        }

        [Fact]
        public void CustomTestRun_TakesTheOriginalRightAfterOptimize()
        {
            ucSQLLabMainMidUI main = Optimized("select * from emp where deptno = :dno and sal > :minsal", true);
            Field<XtraTabControl>(main, "tabHeaderControl").SelectedTabPage = Field<XtraTabPage>(main, "tabHeaderCTR");
            Settle();
            ucCTRMain ctr = Field<ucCTRMain>(main, "ucCTRMain");
            // The original and the scenario at index 1 are ticked for the custom test run.
            main.CurrentLabSession.OriginalScenario.CTRSelected = true;
            main.CurrentLabSession.ScenarioList[1].CTRSelected = true;

            Click(ctr, "btnGoSetupBind_Click");

            // CurrPage is non-public, so reflection reads it. The wait passes once the setup bind
            // page is current and the original is still selected.
            WaitUntil(() => typeof(ucCTRMain).GetProperty("CurrPage", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ctr) == ctr.SetupBindPage
                && main.CurrentLabSession.OriginalScenario.CTRSelected, 20);
        }
    }
}
