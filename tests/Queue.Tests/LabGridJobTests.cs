using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.SQLWorkload.Common;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>The lab's alternatives grid after Get plan and Optimize, through the lab container as the program joins it.</summary>
    public class LabGridJobTests : IDisposable
    {
        Form FForm;

        public void Dispose()
        {
            if (FForm != null)
                FForm.Close();
        }

        ucSQLLabSQLDetails Optimized(out ucSQLLabMainMidUI aMain)
        {
            FForm = new Form { ClientSize = new System.Drawing.Size(1440, 900) };
            aMain = NewLabSession(FForm, "select ename, sal from emp where sal > 1000 order by ename");
            ucSQLLabMainMidUI main = aMain;
            ucSQLLabSQLDetails details = Field<ucSQLLabSQLDetails>(main, "ucSQLDetails");
            Click(details, "btnGetPlan_ItemClick");
            WaitUntil(() => !string.IsNullOrEmpty(main.CurrentLabSession.OriginalScenario.ExplainPlan));
            Click(details, "btnOptimize_ItemClick");
            WaitUntil(() => main.CurrentLabSession.CountScenarioByType(TScenarioType.EngGenerated) > 1);
            Settle();
            return details;
        }

        [Fact]
        public void Alternatives_ShowEachScenariosNameStatusAndCost()
        {
            ucSQLLabMainMidUI main;
            ucScenarioExplorerGrid grid = Optimized(out main).ScenarioExplorerGrid;

            GridColumn[] shown = grid.ScenarioExplorerGridView.VisibleColumns.Cast<GridColumn>().ToArray();
            Assert.Equal(new[] { "ScenarioName", "StatusRedraw", "TotalElapsedTime", "PlanCost" }, shown.Take(4).Select(c => c.FieldName));
        }

        [Fact]
        public void ClickOnAnAlternativesRow_ShowsItsSQLAndKeepsItsActions()
        {
            ucSQLLabMainMidUI main;
            ucSQLLabSQLDetails details = Optimized(out main);
            ucSQLLabTextEditor text = Field<ucSQLLabTextEditor>(details, "ucSQLTextScenario");
            DataGridView rows = Within(details.ScenarioExplorerGrid).OfType<DataGridView>().First();

            foreach (int row in new[] { 2, 1, 0 })
            {
                // a click on the row's name cell
                rows.Focus();
                rows.CurrentCell = rows.Rows[row].Cells[0];
                Settle();
                int id = text.SelectedScenarioID;
                Assert.Equal(main.CurrentLabSession.GetScenarioById(id).UnformattedSQLText, text.MainSQLEditor.SQLText);
                Assert.NotEmpty(text.MainSQLEditor.SQLText);
                Assert.True(Field<BarItem>(details, "btnGetPlan").Enabled);
                Assert.True(Field<BarItem>(details, "btnExecute").Enabled);
            }
        }

        [Fact]
        public void MeasurePickedInTheComparisonBarColumn_StaysTheGoalAfterANameEdit()
        {
            ucSQLLabMainMidUI main;
            ucScenarioExplorerGrid grid = Optimized(out main).ScenarioExplorerGrid;
            DataGridView rows = Within(grid).OfType<DataGridView>().First();
            // a click on the bar column's caption opens its list; "CPU time" is picked
            int bar = rows.Columns.Cast<DataGridViewColumn>().First(c => c.Tag == Field<GridColumn>(grid, "grdColComparisonBar")).Index;
            Rectangle header = rows.GetCellDisplayRectangle(bar, -1, false);
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(rows, new object[] { new MouseEventArgs(MouseButtons.Left, 1, header.X + 25, header.Y + header.Height / 2, 0) });
            Field<DevExpress.XtraEditors.ListBoxControl>(grid, "lbcComparisonList").SelectedValue = "TotalCPU";
            Click(grid, "lbcComparisonList_Click");
            Settle();
            Assert.Equal(TOptimizationGoal.TotalCPU, main.CurrentLabSession.OptimizationGoal);

            // an alternative renamed in its Name cell, the editor closed by a click on its Status cell
            rows.Focus();
            rows.CurrentCell = rows.Rows[1].Cells[0];
            grid.ScenarioExplorerGridView.ShowEditor();
            grid.ScenarioExplorerGridView.ActiveEditor.Text = "Zq";
            rows.CurrentCell = rows.Rows[1].Cells[1];
            Settle();

            Assert.Equal(TOptimizationGoal.TotalCPU, main.CurrentLabSession.OptimizationGoal);
        }

        [Fact]
        public void NamePickedInTheNameColumnsFilter_ShowsOnlyThatRow()
        {
            ucSQLLabMainMidUI main;
            ucScenarioExplorerGrid grid = Optimized(out main).ScenarioExplorerGrid;
            DevExpress.XtraGrid.Views.Grid.GridView view = grid.ScenarioExplorerGridView;
            GridColumn name = Field<GridColumn>(grid, "grdColScenarioName");
            string picked = view.GetRowCellDisplayText(1, name);

            view.ShowFilterPopup(name);   // the header's filter button
            Settle();
            object capture = typeof(Application).GetProperty("KeyboardCapture", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            ListBox values = (ListBox)((ToolStripControlHost)((ToolStrip)capture).Items[0]).Control;
            values.SelectedItem = picked;
            // the pick: a click on the name in the list
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(values, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
            Settle();

            Assert.Equal(1, view.RowCount);
            Assert.Equal(picked, view.GetRowCellDisplayText(0, name));
        }
    }
}
