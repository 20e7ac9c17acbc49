/*
 * Tests the first pages of the custom test run on a freshly optimized lab session. Optimized
 * builds the session, and ClickCell sends a synthetic left click to a cell of the grid. Page reads
 * which page is showing through reflection. One test ticks two grid rows and checks that exactly
 * those scenarios are picked. Another marks plans as outdated and checks the bind page columns. A
 * third runs the original with one bind set and checks that the result summary and grid name the
 * original as best.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraTab;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>
    /// L19, the custom test run's first page: alternatives picked by clicking their check boxes
    /// in the page's grid, on a lab container of its own (as the program joins it).
    /// </summary>
    public class LabCTRPickJobTests : IDisposable
    {
        /// <summary>
        /// Created by each test through Optimized and only hidden in Dispose, not closed.
        /// </summary>
        Form FForm;

        public void Dispose()
        {
            if (FForm != null)
                FForm.Hide();
        }

        /// <summary>A new session of the statement, optimized, its custom test run page shown.</summary>
        ucSQLLabMainMidUI Optimized(string aSQL)
        {
            FForm = new Form { ClientSize = new Size(1024, 720) };
            ucSQLLabMainMidUI main = NewLabSession(FForm, aSQL);
            ucSQLLabSQLDetails details = Field<ucSQLLabSQLDetails>(main, "ucSQLDetails");
            Click(details, "btnOptimize_ItemClick");
            // Waits for at least two engine alternatives and for the optimize state to reach
            // JustComplete, so the grid is complete before the tab switch.
            WaitUntil(() => main.CurrentLabSession.CountScenarioByType(TScenarioType.EngGenerated) > 1
                && Field<ucScenarioExplorerMode>(details, "ucScenarioMode").OptimizeState >= SEOptimizeState.JustComplete);
            // Switches the lab header to its custom test run tab directly, without a click.
            Field<XtraTabControl>(main, "tabHeaderControl").SelectedTabPage = Field<XtraTabPage>(main, "tabHeaderCTR");
            Settle();
            return main;
        }

        /// <summary>A left click in the middle of a cell of the focused grid, as the mouse gives it (down, up, click).</summary>
        static void ClickCell(DataGridView aGrid, int aRow, int aColumn)
        {
            aGrid.Focus();
            // With false, the rectangle is the cell's displayed part. The click point is its
            // centre, for example (x+w/2, y+h/2).
            Rectangle cell = aGrid.GetCellDisplayRectangle(aColumn, aRow, false);
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            // Invokes the protected Control handlers in mouse order: down, up, click, then mouse
            // click. The same arguments (left button, one click) are used for each.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(aGrid, new object[] { e });
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(aGrid, new object[] { e });
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(aGrid, new object[] { e });
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(aGrid, new object[] { e });
            Settle();
        }

        /// <summary>The page that the custom test run shows.</summary>
        static object Page(ucCTRMain aCTR)
        {
            // CurrPage is non-public, so it is read by reflection. The result is compared by
            // reference with the page objects.
            return typeof(ucCTRMain).GetProperty("CurrPage", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(aCTR);
        }

        [Fact]
        public void TickTwoRows_ExactlyThoseTwoArePicked()
        {
            ucSQLLabMainMidUI main = Optimized("select * from emp where deptno = :dno and sal > :minsal");
            ucCTRMain ctr = Field<ucCTRMain>(main, "ucCTRMain");
            ucScenarioExplorerGrid grid = ctr.SetupSQLPage.ScenarioExplorerGrid;
            // The DataGridView held inside the DevExpress GridControl. Single fails if there is
            // not exactly one.
            DataGridView cells = Field<DevExpress.XtraGrid.GridControl>(grid, "grdScenarioExplorer").Controls.OfType<DataGridView>().Single();
            // At least three rows, so that rows 1 and 2 exist.
            WaitUntil(() => cells.RowCount >= 3);
            // The only visible check box column whose Tag is a GridColumn bound to CTRSelected.
            // The cast throws if the Tag is anything else.
            int check = cells.Columns.Cast<DataGridViewColumn>().Single(c => c is DataGridViewCheckBoxColumn && c.Visible && ((DevExpress.XtraGrid.Columns.GridColumn)c.Tag).FieldName == "CTRSelected").Index;

            // Rows 1 and 2 are ticked and row 0 is left alone, so a pick made by position is also
            // caught.
            ClickCell(cells, 1, check);
            ClickCell(cells, 2, check);

            var view = grid.ScenarioExplorerGridView;
            // Maps visible positions 1 and 2 through the view to their scenarios, which follows
            // the view's sort order.
            int[] clicked = { ((Scenario)view.GetRow(view.GetVisibleRowHandle(1))).ScenarioID, ((Scenario)view.GetRow(view.GetVisibleRowHandle(2))).ScenarioID };
            // Both sides are sorted by ID, so the comparison is by set, not by click order.
            Assert.Equal(clicked.OrderBy(x => x), main.CurrentLabSession.ScenarioList.Where(s => s.CTRSelected).Select(s => s.ScenarioID).OrderBy(x => x));
        }

        [Fact]
        public void PlansOutdated_AfterThePlanFillTheBindPageShowsTheBindVariable()
        {
            ucSQLLabMainMidUI main = Optimized("select * from emp where deptno = :dno");
            ucCTRMain ctr = Field<ucCTRMain>(main, "ucCTRMain");
            // Calls the non-public handler with the current session, as the window would when the
            // connection changes.
            typeof(ucSQLLabMainMidUI).GetMethod("UpdateConnectionOutdateFlagInUI", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { main.CurrentLabSession });
            // Picks the original so that going to the bind page has a selection.
            main.CurrentLabSession.OriginalScenario.CTRSelected = true;
            Click(ctr, "btnGoSetupBind_Click");
            WaitUntil(() => Page(ctr) == ctr.SetupBindPage);

            // Headers must be exactly Name followed by one column for :dno with its type.
            Assert.Equal(new[] { "Name", ":dno (VARCHAR2)" }, Field<DataGridView>(ctr.SetupBindPage, "grdBindSets").Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
        }

        [Fact]
        public void OriginalBest_TheSummaryAndGridNameTheOriginal()
        {
            ucSQLLabMainMidUI main = Optimized("select * from emp where deptno = :dno");
            ucCTRMain ctr = Field<ucCTRMain>(main, "ucCTRMain");
            main.CurrentLabSession.OriginalScenario.CTRSelected = true;
            Click(ctr, "btnGoSetupBind_Click");
            // Waits for btnAdd to be enabled as well, because adding a set before that would be
            // lost.
            WaitUntil(() => Page(ctr) == ctr.SetupBindPage && Field<Control>(ctr.SetupBindPage, "btnAdd").Enabled);
            Click(ctr.SetupBindPage, "btnAdd_Click");
            // Column 0 is Name, so column 1 is the value for :dno.
            Field<DataGridView>(ctr.SetupBindPage, "grdBindSets").Rows[0].Cells[1].Value = "10";
            Click(ctr, "btnGoSetupWizard_Click");
            WaitUntil(() => Page(ctr) is ucCTRSetupWizard);
            using (Timer answer = new Timer { Interval = 300 })
            {
                // the test run settings are answered with OK
                answer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList()) f.DialogResult = DialogResult.OK; };
                answer.Start();
                Click(ctr, "btnGoResult_Click");
                // ResultScenarios can be null just after the page switch, so it is checked before
                // All.
                WaitUntil(() => Page(ctr) == ctr.ResultPage && main.CurrentLabSession.CustomTestRun.ResultScenarios != null
                    && main.CurrentLabSession.CustomTestRun.ResultScenarios.All(r => r.Status == CTRResultScenarioStatus.Complete));
                Settle();
            }

            object summary = Field<object>(ctr.ResultPage, "ucCTRResultSummary1");
            string original = main.CurrentLabSession.OriginalScenario.ScenarioNameForNavigator(LabMode.SQL);
            // Expects the best alternative ID to be 0, the ID the original must carry for this to
            // pass.
            Assert.Equal(0, main.CurrentLabSession.CustomTestRun.GetBestAltID());
            Assert.Equal(original, Field<Control>(Field<object>(summary, "ucResultSummary1"), "lnkBestAltName").Text);
            DevExpress.XtraGrid.Views.Grid.GridView rows = (DevExpress.XtraGrid.Views.Grid.GridView)Field<DevExpress.XtraGrid.GridControl>(Field<object>(summary, "ucResultGrid1"), "gridControl1").MainView;
            // Finds the name column by its Tag, not by position.
            DevExpress.XtraGrid.Columns.GridColumn name = rows.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().First(c => Equals(c.Tag, GVScenarioSpecialColumn.Name));
            Assert.Equal(original, rows.GetRowCellDisplayText(0, name));
        }
    }
}
