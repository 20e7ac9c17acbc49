using System;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Quest.Tuning.Oracle.Common;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>The alternatives grid's Name filter after Optimize, through the lab container as the program joins it.</summary>
    public class LabNameFilterTests : IDisposable
    {
        Form FForm;

        public void Dispose()
        {
            if (FForm != null)
                FForm.Close();
        }

        [Fact]
        public void NamePickedInTheNameColumnsFilter_ShowsOnlyThatRow()
        {
            FForm = new Form { ClientSize = new System.Drawing.Size(1440, 900) };
            ucSQLLabMainMidUI main = NewLabSession(FForm, "select ename, sal from emp where sal > 1000 order by ename");
            ucSQLLabSQLDetails details = Field<ucSQLLabSQLDetails>(main, "ucSQLDetails");
            Click(details, "btnOptimize_ItemClick");
            WaitUntil(() => main.CurrentLabSession.CountScenarioByType(TScenarioType.EngGenerated) > 1);
            Settle();
            ucScenarioExplorerGrid grid = details.ScenarioExplorerGrid;
            GridView view = grid.ScenarioExplorerGridView;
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
