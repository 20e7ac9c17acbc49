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
            FForm = new Form { ClientSize = new System.Drawing.Size(1024, 720) };
            ucSQLLabMainMidUI main = NewLabSession(FForm, "select * from emp where deptno = 30");
            ucSQLLabSQLDetails details = Field<ucSQLLabSQLDetails>(main, "ucSQLDetails");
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
