/*
 * Tests the results page of a custom test run for a statement with two bind variables. BindPage
 * optimizes a new session and picks the original and the first engine alternative. Run adds the
 * bind sets 10/1000 and 20/2000, starts the run with Answering confirming its dialogs, and caches
 * the finished page in static fields for the other tests in the class. The tests check the summary
 * and chart, changing the goal and the distribution option, and chart hiding kept in the saved
 * preferences. The no-bind-set test clears the cache because it replaces the shared form and
 * session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraTab;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun;
using Quest.Tuning.Oracle.SQLWorkload.Common;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>
    /// L19, the custom test run's results: the original and an alternative of a statement with two
    /// bind variables, run over two bind sets, on a lab container of its own (as the program joins
    /// it); the result page's summary and chart, its goal and chart preferences; and a run asked
    /// for with no bind set.
    /// </summary>
    public class LabCTRResultJobTests : IDisposable
    {
        /// <summary>
        /// Static fields outlive the per-test class instances xUnit creates, which is how one
        /// finished run is shared.
        /// </summary>
        static Form FForm;
        static ucSQLLabMainMidUI FMain;
        static ucCTRMain FCTR;

        /// <summary>
        /// Hides rather than closes, so a later test can show the cached form again.
        /// </summary>
        public void Dispose()
        {
            if (FForm != null)
                FForm.Hide();
        }

        static object Page(ucCTRMain aCTR)
        {
            return typeof(ucCTRMain).GetProperty("CurrPage", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(aCTR);
        }

        /// <summary>A new session of the statement, optimized, its custom test run page on its bind sets.</summary>
        static ucCTRMain BindPage(string aSQL)
        {
            // Overwrites FForm and FMain. Any run cached before then belongs to the replaced
            // session.
            FForm = new Form { ClientSize = new System.Drawing.Size(1024, 720) };
            ucSQLLabMainMidUI main = FMain = NewLabSession(FForm, aSQL);
            ucSQLLabSQLDetails details = Field<ucSQLLabSQLDetails>(main, "ucSQLDetails");
            Click(details, "btnOptimize_ItemClick");
            // One engine alternative is enough here, because only the first one is picked below.
            WaitUntil(() => main.CurrentLabSession.CountScenarioByType(TScenarioType.EngGenerated) > 0
                && Field<ucScenarioExplorerMode>(details, "ucScenarioMode").OptimizeState >= SEOptimizeState.JustComplete);
            Field<XtraTabControl>(main, "tabHeaderControl").SelectedTabPage = Field<XtraTabPage>(main, "tabHeaderCTR");
            Application.DoEvents();
            ucCTRMain ctr = Field<ucCTRMain>(main, "ucCTRMain");
            main.CurrentLabSession.OriginalScenario.CTRSelected = true;
            // First throws if optimizing produced no engine-generated scenario.
            main.CurrentLabSession.ScenarioList.First(x => x.GeneratedType == TScenarioType.EngGenerated).CTRSelected = true;
            Click(ctr, "btnGoSetupBind_Click");
            WaitUntil(() => Page(ctr) == ctr.SetupBindPage && Field<Control>(ctr.SetupBindPage, "btnAdd").Enabled);
            return ctr;
        }

        /// <summary>Calls aHandler of aOwner, answering each window it opens with OK; the windows' types and texts.</summary>
        static List<string> Answering(object aOwner, string aHandler)
        {
            // Each entry is the form type name, a colon, and the form's msgbox_text field. The
            // field part is empty when the type has no such field.
            List<string> opened = new List<string>();
            // Forms already open are ignored. Each new form is added to this list once it is
            // handled, so it is recorded only once.
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            using (Timer answer = new Timer { Interval = 300 })
            {
                answer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f) && f.Visible).ToList())
                    {
                        before.Add(f);
                        opened.Add(f.GetType().Name + ":" + f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f));
                        // Modal forms get OK, which ends their ShowDialog. Others are closed.
                        if (f.Modal) f.DialogResult = DialogResult.OK; else f.Close();
                    }
                };
                answer.Start();
                Click(aOwner, aHandler);
                // The timer runs only through the click and Settle. Dialogs that open later go
                // unanswered.
                Settle();
            }
            return opened;
        }

        /// <summary>The run of two alternatives over the bind sets 10/1000 and 20/2000, to its end (made once, shared).</summary>
        static ucCTRMain Run()
        {
            // Reuse shows the form again that Dispose hid, and returns the finished run.
            if (FCTR != null)
            {
                FForm.Show();
                return FCTR;
            }
            ucCTRMain ctr = BindPage("select * from emp where deptno = :dno and sal > :minsal");
            DataGridView sets = Field<DataGridView>(ctr.SetupBindPage, "grdBindSets");
            Click(ctr.SetupBindPage, "btnAdd_Click");
            Click(ctr.SetupBindPage, "btnAdd_Click");
            // Column 1 is :dno and column 2 is :minsal, for the sets (10, 1000) and (20, 2000).
            sets.Rows[0].Cells[1].Value = "10";
            sets.Rows[0].Cells[2].Value = "1000";
            sets.Rows[1].Cells[1].Value = "20";
            sets.Rows[1].Cells[2].Value = "2000";
            Click(ctr, "btnGoSetupWizard_Click");
            WaitUntil(() => Page(ctr) is ucCTRSetupWizard);
            Answering(ctr, "btnGoResult_Click");
            WaitUntil(() => Page(ctr) == ctr.ResultPage && FMain.CurrentLabSession.CustomTestRun.ResultScenarios.All(r => r.Status == CTRResultScenarioStatus.Complete));
            Settle();
            // Cached only after every result scenario is Complete, so a failed run is rebuilt next
            // time.
            FCTR = ctr;
            return ctr;
        }

        static T ResultView<T>(ucCTRMain aCTR, string aName)
        {
            return Field<T>(Field<object>(aCTR.ResultPage, "ucCTRResultSummary1"), aName);
        }

        /// <summary>The scenario with the lowest average for the goal among those run.</summary>
        static int Best(TOptimizationGoal aGoal)
        {
            // Orders by the value GetStat gives for the goal, lowest first. OrderBy is stable, so
            // ties keep list order.
            return FMain.CurrentLabSession.CustomTestRun.ResultScenarios.OrderBy(r => { object raw; double value; ucResultChart.GetStat(r, aGoal, out raw, out value); return value; }).First().ID;
        }

        [Fact]
        public void Run_SummaryNamesTheBestAlternativeAndTheChartDrawsTheRuns()
        {
            ucCTRMain ctr = Run();

            ucResultSummary summary = ResultView<ucResultSummary>(ctr, "ucResultSummary1");
            int best = FMain.CurrentLabSession.CustomTestRun.GetBestAltID();
            // The best alternative must be one of the scenarios selected for the run.
            Assert.Contains(best, FMain.CurrentLabSession.CustomTestRun.SetupSQLSelection);
            Assert.StartsWith("Best alt found", Field<Control>(summary, "lblMainStatus").Text);
            Assert.Equal(FMain.CurrentLabSession.GetScenarioById(best).ScenarioName, Field<Control>(summary, "lnkBestAltName").Text);
            // Two bind sets were added in Run.
            Assert.Equal("2", Field<Control>(summary, "lblNumberOfBindSetsValue").Text);
            DevExpress.XtraCharts.ChartControl chart = Field<DevExpress.XtraCharts.ChartControl>(ResultView<object>(ctr, "ucResultChart1"), "chartControlMain");
            Assert.True(chart.Visible);
            // At least one series has points, which means the runs were drawn.
            Assert.Contains(chart.Series.Cast<DevExpress.XtraCharts.Series>(), s => s.Points.Count > 0);
        }

        [Fact]
        public void GoalAndChartPreference_ChangeTheView()
        {
            ucCTRMain ctr = Run();
            object chartView = ResultView<object>(ctr, "ucResultChart1");
            DevExpress.XtraCharts.ChartControl chart = Field<DevExpress.XtraCharts.ChartControl>(chartView, "chartControlMain");

            // Setting EditValue changes the goal as a user's pick would.
            Field<DevExpress.XtraEditors.ImageComboBoxEdit>(chartView, "icbeGoal").EditValue = TOptimizationGoal.LogicalRead;
            Settle();
            Assert.Equal(TOptimizationGoal.LogicalRead, FMain.CurrentLabSession.CustomTestRun.Goal);
            // The test's own lowest-average pick for logical reads must match the run's best
            // alternative.
            Assert.Equal(Best(TOptimizationGoal.LogicalRead), FMain.CurrentLabSession.CustomTestRun.GetBestAltID());
            Assert.Equal(FMain.CurrentLabSession.GetScenarioById(Best(TOptimizationGoal.LogicalRead)).ScenarioName,
                Field<Control>(ResultView<object>(ctr, "ucResultSummary1"), "lnkBestAltName").Text);

            // The count before the change, to see that the distribution adds series.
            int series = chart.Series.Count;
            Field<DevExpress.XtraEditors.CheckEdit>(chartView, "chkDistribution").Checked = true;
            Settle();
            Assert.True(chart.Series.Count > series, "the distribution adds the bind sets' points");
            // The option is saved in the run's UserData as an XML attribute.
            Assert.Contains("ChartShowDistribution=\"True\"", FMain.CurrentLabSession.CustomTestRun.UserData);
        }

        [Fact]
        public void ChartScenariosHiddenOneAfterTheOther_ThePreferenceKeepsBothHidden()
        {
            ucCTRMain ctr = Run();
            DevExpress.XtraEditors.CheckedListBoxControl list = Field<DevExpress.XtraEditors.CheckedListBoxControl>(ResultView<object>(ctr, "ucResultChart1"), "chkLstBxSeries");
            // The index of the list item whose Series is tagged with that scenario's ID. Single
            // throws on no match or on more than one.
            Func<int, int> entry = id => Enumerable.Range(0, list.Items.Count).Single(i =>
                list.Items[i].Value is DevExpress.XtraCharts.Series s && ((CTRResultScenario)s.Tag).ID == id);
            int[] ids = FMain.CurrentLabSession.CustomTestRun.ResultScenarios.Select(r => r.ID).OrderBy(x => x).ToArray();
            try
            {
                // the user unticks each scenario in the chart's list (Overall view), one after the other
                foreach (int id in ids)
                {
                    // Unticks one scenario at a time, with a Settle between, so each change is
                    // saved on top of the previous one.
                    list.SetItemCheckState(entry(id), CheckState.Unchecked);
                    Settle();
                }

                // Reads the preference back from UserData. Both IDs must be hidden, not only the
                // last one unticked.
                CTRPref saved = new CTRPref();
                saved.FromXML(FMain.CurrentLabSession.CustomTestRun.UserData);
                Assert.Equal(ids, saved.ChartHiddenScenarios.OrderBy(x => x));
            }
            finally
            {
                // Ticks every scenario again, so later tests on the shared run see all of them.
                foreach (int id in ids)
                    list.SetItemCheckState(entry(id), CheckState.Checked);
                Settle();
            }
        }

        [Fact]
        public void NoBindSet_TheBindPageSaysSoAndStays()
        {
            // BindPage below replaces FForm and FMain, so the cached run is dropped and the next
            // Run rebuilds it.
            FCTR = null;
            // No set is added, so the wizard has no bind values.
            ucCTRMain ctr = BindPage("select * from emp where deptno = :dno");

            List<string> opened = Answering(ctr, "btnGoSetupWizard_Click");

            // The page must still be the bind page after the one message window was confirmed.
            Assert.Same(ctr.SetupBindPage, Page(ctr));
            Assert.Single(opened);
            Assert.Contains("No bind values defined", opened[0]);
            Assert.StartsWith("No bind values defined", Field<Control>(ctr, "rchWarning").Text);
        }
    }
}
