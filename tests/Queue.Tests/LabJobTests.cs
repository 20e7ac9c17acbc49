using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>The tuning lab's jobs through its top container, as the program joins it.</summary>
    public class LabJobTests : IDisposable
    {
        /// <summary>The lab's window is put away after each test, so it is not taken for a window another test opens.</summary>
        public void Dispose()
        {
            if (FLab != null)
                FLab.FindForm().Hide();
        }

        // The lab controller is one for the program (getSingleSQLabController), joined to the lab
        // container made first; these tests make theirs anew (as a program start does) and share it.
        static ucLabBaseUI FLab;

        /// <summary>A new SQL-rewrite session on the lab container, shown with its original scenario selected.</summary>
        static ucSQLLabMainMidUI NewSession()
        {
            if (FLab == null)
            {
                typeof(TQueueController).GetField("FSingleLabController", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
                Form form = new Form();
                FLab = new ucLabBaseUI { Dock = DockStyle.Fill };
                form.Controls.Add(FLab);
                form.Show();
            }
            FLab.FindForm().Show();
            ucSQLLabMainMidUI main = FLab.SQLLabMainMidUI;
            if (main.CurrentLabSession != null)
                return main; // made by an earlier test: the jobs below share it
            main.SQLLabSessionTabMideUI.CreateNewSessionWithTabAdd(LabMode.SQLRewrite);
            WaitUntil(() => main.CurrentLabSession != null && main.CurrentLabSession.ScenarioList.Count == 1 && Text(main).SelectedScenario != null
                && Text(main).SelectedScenario.ScenarioID == 0 && Text(main).CurrentSession == main.CurrentLabSession);
            return main;
        }

        static ucSQLLabSQLDetails Details(ucSQLLabMainMidUI aMain) { return Field<ucSQLLabSQLDetails>(aMain, "ucSQLDetails"); }

        static ucSQLLabTextEditor Text(ucSQLLabMainMidUI aMain) { return Field<ucSQLLabTextEditor>(Details(aMain), "ucSQLTextScenario"); }

        [Fact]
        public void NewSession_ShowsItsOriginalScenario()
        {
            ucSQLLabMainMidUI main = NewSession();

            Assert.False(string.IsNullOrEmpty(main.CurrentLabSession.SessionID));
            Assert.Equal(LabMode.SQLRewrite, main.CurrentLabSession.Mode);
            // The SQL text page shows it: its navigator holds the original scenario, selected.
            Assert.Equal(0, main.CurrentLabSession.OriginalScenario.ScenarioID);
            Assert.Equal(0, Text(main).SelectedScenario.ScenarioID);
        }

        /// <summary>A new session whose original SQL is typed in and whose connection is the database's (scott/tiger@orcl, SCOTT).</summary>
        static ucSQLLabMainMidUI SessionWithSQL()
        {
            ucSQLLabMainMidUI main = NewSession();
            // Typed in: a key press marks the change as the user's (IsSQLChangeByProgram false).
            Text(main).IsSQLChangeByProgram = false;
            Text(main).MainSQLEditor.SQLText = "select * from emp where deptno = 10";
            main.CurrentLabSession.ConnectionProfile = "scott/tiger@orcl";
            main.CurrentLabSession.ParsingSchema = "SCOTT";
            return main;
        }

        static ucSQLLabMainMidUI FOptimized;

        /// <summary>A session optimized (made once, shared): the Optimize button, until its rewrites are back.</summary>
        static ucSQLLabMainMidUI Optimized()
        {
            if (FOptimized == null)
            {
                ucSQLLabMainMidUI main = SessionWithSQL();
                Click(Details(main), "btnOptimize_ItemClick");
                WaitUntil(() => main.CurrentLabSession.CountScenarioByType(TScenarioType.EngGenerated) > 0);
                FOptimized = main;
            }
            return FOptimized;
        }

        [Fact]
        public void Optimize_ShowsTheRewritesInTheAlternativesGrid()
        {
            ucSQLLabMainMidUI main = Optimized();

            // The original's SQL, as typed, reached the session (the check before optimizing reads it there).
            Assert.Equal("select * from emp where deptno = 10", main.CurrentLabSession.OriginalScenario.UnformattedSQLText);
            WaitUntil(() => Details(main).ScenarioExplorerGrid.ScenarioExplorerGridView.RowCount == main.CurrentLabSession.ScenarioList.Count);
        }

        [Fact]
        public void GetPlan_GivesTheOriginalItsPlan()
        {
            ucSQLLabMainMidUI main = Optimized();

            Click(Details(main), "btnGetPlan_ItemClick");

            WaitUntil(() => !string.IsNullOrEmpty(main.CurrentLabSession.OriginalScenario.ExplainPlan));
            Assert.Contains("EMP", main.CurrentLabSession.OriginalScenario.ExplainPlan);
        }

        [Fact]
        public void Execute_RunsTheOriginalAndKeepsItsRunTime()
        {
            ucSQLLabMainMidUI main = Optimized();

            Click(Details(main), "ProcessExecuteCurrent");

            Scenario original = main.CurrentLabSession.OriginalScenario;
            WaitUntil(() => original.Status == TLabScenarioStatus.ExecEnd && original.ExecSQLResults != null);
            Assert.True(original.ExecSQLResults.TotalElapsedTime > TimeSpan.Zero);
        }

        [Fact]
        public void ClearOptimizationResults_AnsweredNo_KeepsTheAlternatives()
        {
            ucSQLLabMainMidUI main = Optimized();
            int scenarios = main.CurrentLabSession.ScenarioList.Count;
            List<string> asked = new List<string>();

            using (System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 300 })
            {
                // No to the question before the results are cleared
                answer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList().ForEach(f => { asked.Add(f.Text); f.DialogResult = DialogResult.No; });
                answer.Start();
                Click(Details(main), "btnClearOriginalSce_ItemClick");
                Settle();
            }

            Assert.Single(asked);
            Assert.Equal(scenarios, main.CurrentLabSession.ScenarioList.Count);
        }
    }
}
