/*
 * UI tests that build a lab session on a fresh form, drive it to a grid, and then send a left
 * click to the DataGridView inside that grid the way the mouse would, checking what the click
 * opens or expands. Private members are reached by name through the UiTest helpers, and background
 * work is awaited by polling conditions with WaitUntil. Windows the program pops up are caught by
 * a 300 ms timer that compares Application.OpenForms with a snapshot taken before the action and
 * dismisses each new visible one. Dispose hides the form made for the test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>
    /// Lab jobs done by a click in a grid, on a lab container of its own (as the program joins it),
    /// the click given to the grid as the mouse gives it: L17, the best practice's script link opens
    /// the script viewer; L19, the custom test run result's expand button shows a scenario's bind sets.
    /// </summary>
    public class GridJobTests : IDisposable
    {
        /// <summary>
        /// This is the form of the current test, kept so Dispose can hide it; it stays null if no
        /// session was built.
        /// </summary>
        Form FForm;

        public void Dispose()
        {
            // xUnit disposes each test's instance after the test, so each form is hidden when its
            // test ends.
            if (FForm != null)
                FForm.Hide();
        }

        ucSQLLabMainMidUI NewSession(string aSQL)
        {
            // Each session gets its own form, large enough for the clicked cells to be displayed,
            // since GetCellDisplayRectangle gives an empty rectangle for cells that are not shown.
            FForm = new Form { ClientSize = new Size(1024, 720) };
            return NewLabSession(FForm, aSQL);
        }

        /// <summary>A left click at aPoint of a grid, as the mouse gives it (down, up, click); the windows it opens, each then closed.</summary>
        static List<string> Click(DataGridView aGrid, Point aPoint)
        {
            List<string> opened = new List<string>();
            // The snapshot makes only windows opened during the click count as new.
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            using (var answer = new Timer { Interval = 300 })
            {
                // A WinForms timer ticks on the UI thread, also inside a modal dialog's own
                // message loop, so it can dismiss a dialog that would otherwise block the click
                // handler.
                answer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f) && f.Visible).ToList())
                    {
                        // Adding the form to the snapshot keeps a form that is still closing from
                        // being counted again on the next tick.
                        before.Add(f);
                        opened.Add(f.GetType().Name);
                        // Setting DialogResult ends ShowDialog for a modal form; a modeless form
                        // is closed.
                        if (f.Modal) f.DialogResult = DialogResult.Cancel; else f.Close();
                    }
                };
                answer.Start();
                aGrid.Focus();
                MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, aPoint.X, aPoint.Y, 0);
                // The protected On methods are invoked by reflection in the order a real click
                // raises them, all with the same one-click arguments at aPoint.
                foreach (string raise in new[] { "OnMouseDown", "OnMouseUp", "OnClick", "OnMouseClick" })
                    typeof(Control).GetMethod(raise, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(aGrid, new object[] { e });
                // Settle runs while the timer is still alive, so the windows the click opens are
                // dismissed before it is disposed.
                Settle();
            }
            return opened;
        }

        static DataGridView Cells(DevExpress.XtraGrid.GridControl aGrid)
        {
            // Click coordinates are computed on the first DataGridView found among the grid
            // control's children.
            return aGrid.Controls.OfType<DataGridView>().First();
        }

        [Fact]
        public void BestPracticeScriptLink_AClickOpensTheScriptViewer()
        {
            ucSQLLabMainMidUI main = NewSession("select * from emp e, dept d where e.deptno = d.deptno and e.sal > 2000");
            Field<XtraTabControl>(main, "tabHeaderControl").SelectedTabPage = Field<XtraTabPage>(main, "tabHeaderBestPractices");
            Settle();
            Control bp = Field<Control>(main, "ucSQLLabBP");
            // The button is awaited until it is enabled, and the rows until they arrive, because
            // both become ready in the background.
            WaitUntil(() => Field<DevExpress.XtraBars.BarButtonItem>(bp, "btnBestPractice").Enabled);
            Field<DevExpress.XtraBars.BarButtonItem>(bp, "btnBestPractice").PerformClick();
            DataTable rows = Field<DataTable>(bp, "tblBestPractices");
            WaitUntil(() => rows.Rows.Count > 0);
            GridView grid = Field<GridView>(bp, "grdViewBestPractice");
            // Group rows have negative handles starting at -1. Each one is expanded until an
            // invalid handle is reached, so the grouped data rows get visible indexes.
            for (int r = -1; grid.IsValidRowHandle(r); r--)
                grid.SetRowExpanded(r, true);
            Settle();
            DataColumn script = Field<DataColumn>(bp, "colBPExecuteScript");
            // Appending "" turns a null or DBNull script into an empty string, so only rows with
            // script text qualify.
            int withScript = Enumerable.Range(0, grid.DataRowCount).First(r => !string.IsNullOrEmpty(grid.GetDataRow(r)[script] + ""));
            DataGridView cells = Cells(grid.GridControl);
            // Each cell column carries its GridColumn in Tag, and the script link column is found
            // by its field name.
            int column = cells.Columns.Cast<DataGridViewColumn>().Single(c => ((DevExpress.XtraGrid.Columns.GridColumn)c.Tag).FieldName == "colBPhplScript").Index;
            Rectangle link = cells.GetCellDisplayRectangle(column, grid.GetVisibleIndex(withScript), false);

            // The point lies 12 pixels into the cell and halfway down it. For a cell at (200, 80)
            // that is 20 high, the click lands at (212, 90).
            List<string> opened = Click(cells, new Point(link.X + 12, link.Y + link.Height / 2));

            Assert.Equal(new[] { "frmScriptViewer" }, opened);
        }

        [Fact]
        public void CustomTestRunResult_AClickOnTheExpandButtonShowsTheBindSets()
        {
            ucSQLLabMainMidUI main = NewSession("select * from emp where deptno = :dno and sal > :minsal");
            ucSQLLabSQLDetails details = Field<ucSQLLabSQLDetails>(main, "ucSQLDetails");
            UiTest.Click(details, "btnOptimize_ItemClick");
            // Optimizing runs in the background. The wait ends once engine-generated scenarios
            // exist and the optimize state has reached JustComplete or later.
            WaitUntil(() => main.CurrentLabSession.CountScenarioByType(TScenarioType.EngGenerated) > 0
                && Field<ucScenarioExplorerMode>(details, "ucScenarioMode").OptimizeState >= SEOptimizeState.JustComplete);
            Field<XtraTabControl>(main, "tabHeaderControl").SelectedTabPage = Field<XtraTabPage>(main, "tabHeaderCTR");
            Settle();
            ucCTRMain ctr = Field<ucCTRMain>(main, "ucCTRMain");
            main.CurrentLabSession.OriginalScenario.CTRSelected = true;
            // CurrPage is not public, so it is read by reflection on each call, because it changes
            // as pages are switched.
            Func<object> page = () => typeof(ucCTRMain).GetProperty("CurrPage", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ctr);
            UiTest.Click(ctr, "btnGoSetupBind_Click");
            WaitUntil(() => page() == ctr.SetupBindPage && Field<Control>(ctr.SetupBindPage, "btnAdd").Enabled);
            DataGridView sets = Field<DataGridView>(ctr.SetupBindPage, "grdBindSets");
            // Two Add clicks make bind set rows 0 and 1. Cells 1 and 2 of each row take the values
            // that the expected display text lists in that order.
            UiTest.Click(ctr.SetupBindPage, "btnAdd_Click");
            UiTest.Click(ctr.SetupBindPage, "btnAdd_Click");
            sets.Rows[0].Cells[1].Value = "20";
            sets.Rows[0].Cells[2].Value = "1000";
            sets.Rows[1].Cells[1].Value = "30";
            sets.Rows[1].Cells[2].Value = "1500";
            UiTest.Click(ctr, "btnGoSetupWizard_Click");
            WaitUntil(() => page() is ucCTRSetupWizard);
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            // Unlike Click, this timer answers modal dialogs with OK, so the run goes ahead with
            // the settings it offers.
            using (var answer = new Timer { Interval = 300 })
            {
                // the run's settings are taken as offered
                answer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f) && f.Visible).ToList())
                    {
                        before.Add(f);
                        if (f.Modal) f.DialogResult = DialogResult.OK; else f.Close();
                    }
                };
                answer.Start();
                UiTest.Click(ctr, "btnGoResult_Click");
                // The wait stays inside the using block so that dialogs raised during the run are
                // still answered.
                WaitUntil(() => page() == ctr.ResultPage && main.CurrentLabSession.CustomTestRun.ResultScenarios.All(r => r.Status == CTRResultScenarioStatus.Complete));
            }
            Settle();
            GridView scenarios = (GridView)Within(ctr.ResultPage).OfType<DevExpress.XtraGrid.GridControl>().First().MainView;
            DataGridView cells = Cells(scenarios.GridControl);
            // Column index -1 is the row header, where row 0's expand button sits, and its centre
            // is clicked.
            Rectangle button = cells.GetCellDisplayRectangle(-1, 0, false);

            Click(cells, new Point(button.X + button.Width / 2, button.Y + button.Height / 2));

            // The detail view of row 0 is non-null only if the click expanded the row.
            GridView bindSets = (GridView)scenarios.GetVisibleDetailView(0);
            Assert.NotNull(bindSets);
            // The column tagged BindVar shows each set's values joined by ", ".
            Assert.Equal(new[] { "20, 1000", "30, 1500" }, Enumerable.Range(0, bindSets.RowCount).Select(r => bindSets.GetRowCellDisplayText(r, bindSets.Columns.First(c => Equals(c.Tag, GVBindVarSpecialColumn.BindVar)))));
        }
    }
}
