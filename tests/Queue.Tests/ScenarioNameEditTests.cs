using System;
using System.Linq;
using System.Windows.Forms;
using Quest.Tuning.Oracle.Common;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>
    /// L5: an alternative renamed in its Name cell of the lab's alternatives grid, through the lab
    /// container as the program joins it; a name the grid's Validating refuses is not kept.
    /// </summary>
    public class ScenarioNameEditTests : IDisposable
    {
        Form FForm;

        public void Dispose()
        {
            if (FForm != null)
                FForm.Close();
        }

        /// <summary>aName typed into the Name cell of the row showing aRowName, then a click on the first row; the row's name as shown.</summary>
        static string Rename(DataGridView aRows, ucScenarioExplorerGrid aGrid, string aRowName, string aName)
        {
            int row = Enumerable.Range(0, aRows.RowCount).First(r => aRowName.Equals(aRows.Rows[r].Cells[0].FormattedValue));
            aRows.Focus();
            aRows.CurrentCell = aRows.Rows[row].Cells[0];
            aGrid.ScenarioExplorerGridView.ShowEditor();
            aGrid.ScenarioExplorerGridView.ActiveEditor.Text = aName;
            aRows.CurrentCell = aRows.Rows[0].Cells[0];
            Settle();
            return (string)aRows.Rows[row].Cells[0].FormattedValue;
        }

        [Fact]
        public void EmptiedName_KeepsTheOldName()
        {
            FForm = new Form { ClientSize = new System.Drawing.Size(1440, 900) };
            ucSQLLabMainMidUI main = NewLabSession(FForm, "select e.ename, d.dname from emp e, dept d where e.deptno = d.deptno");
            ucSQLLabSQLDetails details = Field<ucSQLLabSQLDetails>(main, "ucSQLDetails");
            Click(details, "btnOptimize_ItemClick");
            WaitUntil(() => main.CurrentLabSession.CountScenarioByType(TScenarioType.EngGenerated) > 3);
            Settle();
            ucScenarioExplorerGrid grid = details.ScenarioExplorerGrid;
            DataGridView rows = Within(grid).OfType<DataGridView>().First();

            Assert.Equal("Zq", Rename(rows, grid, "Alt 2", "Zq"));
            Assert.Equal("Alt 3", Rename(rows, grid, "Alt 3", ""));
        }
    }
}
