using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>
    /// L15 on a session the lab made itself (not from a queue job), on a lab container of its own
    /// as the program joins it: the alternative set as best becomes the session's best.
    /// </summary>
    public class LabBestOnLabSessionJobTests : IDisposable
    {
        Form FForm;

        public void Dispose()
        {
            if (FForm != null)
                FForm.Hide();
        }

        [Fact]
        public void SetBestForTheQueue_OnALabMadeSession_TheSessionTakesTheAlternative()
        {
            typeof(TQueueController).GetField("FSingleLabController", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            FForm = new Form { ClientSize = new System.Drawing.Size(1024, 720) };
            ucLabBaseUI lab = new ucLabBaseUI { Dock = DockStyle.Fill };
            FForm.Controls.Add(lab);
            FForm.Show();
            ucSQLLabMainMidUI main = lab.SQLLabMainMidUI;
            main.SQLLabSessionTabMideUI.CreateNewSessionWithTabAdd(LabMode.SQLRewrite);
            ucSQLLabSQLDetails details = Field<ucSQLLabSQLDetails>(main, "ucSQLDetails");
            ucSQLLabTextEditor text = Field<ucSQLLabTextEditor>(details, "ucSQLTextScenario");
            WaitUntil(() => main.CurrentLabSession != null && text.SelectedScenario != null && text.CurrentSession == main.CurrentLabSession);
            text.IsSQLChangeByProgram = false;
            text.MainSQLEditor.SQLText = "select * from emp where deptno = 30";
            main.CurrentLabSession.ConnectionProfile = "scott/tiger@orcl";
            main.CurrentLabSession.ParsingSchema = "SCOTT";
            Click(details, "btnOptimize_ItemClick");
            WaitUntil(() => main.CurrentLabSession.CountScenarioByType(TScenarioType.EngGenerated) > 1
                && Field<ucScenarioExplorerMode>(details, "ucScenarioMode").OptimizeState >= SEOptimizeState.JustComplete);
            Scenario alternative = main.CurrentLabSession.ScenarioList.Where(x => x.GeneratedType == TScenarioType.EngGenerated).ElementAt(1);
            ucScenarioExplorerGrid grid = details.ScenarioExplorerGrid;
            WaitUntil(() => grid.GetRowHandleByID(alternative.ScenarioID) >= 0);
            grid.ScenarioExplorerGridView.ClearSelection();
            grid.ScenarioExplorerGridView.FocusedRowHandle = grid.GetRowHandleByID(alternative.ScenarioID);
            grid.ScenarioExplorerGridView.SelectRow(grid.GetRowHandleByID(alternative.ScenarioID));

            Click(details, "btnSetBestAltForOptQ_ItemClick");

            // The engine's answer reaches the session: its best alternative (the compare page's
            // right side, the trophy in the scenario list) is the one chosen.
            WaitUntil(() => main.CurrentLabSession.BestAlternativeID == alternative.ScenarioID, 15);
        }
    }
}
