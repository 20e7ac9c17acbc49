/*
 * Checks the lab's alternatives grid once a session's original has a plan and has been optimized:
 * its columns, row clicks, filter lists, a custom filter and the comparison measure. Optimized
 * builds that state on a new form for each test, and BatchRunAll extends it by executing every
 * scenario. The static helpers open a column's filter popup, click a value in its list, or answer
 * the custom-filter dialog. Modal dialogs are answered from Windows Forms timers, because the
 * clicks that open them block while the dialogs are shown.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.SQLWorkload.Common;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>The lab's alternatives grid after Get plan and Optimize, through the lab container as the program joins it.</summary>
    public class LabGridJobTests : IDisposable
    {
        /// <summary>
        /// Made by Optimized, so each test that calls it gets its own form; Dispose closes it.
        /// </summary>
        Form FForm;

        public void Dispose()
        {
            if (FForm != null)
                FForm.Close();
        }

        /// <summary>
        /// Returns the details control of a new session whose original has a plan and more than one
        /// engine-generated rewrite; aMain hands back the session's main control for the caller's
        /// checks.
        /// </summary>
        ucSQLLabSQLDetails Optimized(out ucSQLLabMainMidUI aMain)
        {
            FForm = new Form { ClientSize = new System.Drawing.Size(1440, 900) };
            aMain = NewLabSession(FForm, "select ename, sal from emp where sal > 1000 order by ename");
            ucSQLLabMainMidUI main = aMain;
            ucSQLLabSQLDetails details = Field<ucSQLLabSQLDetails>(main, "ucSQLDetails");
            Click(details, "btnGetPlan_ItemClick");
            // Optimize is clicked only after the plan is back, so the two jobs never run at once.
            WaitUntil(() => !string.IsNullOrEmpty(main.CurrentLabSession.OriginalScenario.ExplainPlan));
            Click(details, "btnOptimize_ItemClick");
            // More than one rewrite, with the original, gives at least three rows, so tests can
            // use rows 0 to 2.
            WaitUntil(() => main.CurrentLabSession.CountScenarioByType(TScenarioType.EngGenerated) > 1);
            Settle();
            return details;
        }

        /// <summary>
        /// Adds a run of every scenario to the Optimized state and waits, with 120 as the wait's
        /// limit, until each scenario's status is ExecEnd.
        /// </summary>
        ucSQLLabSQLDetails BatchRunAll(out ucSQLLabMainMidUI aMain)
        {
            ucSQLLabSQLDetails details = Optimized(out aMain);
            ucSQLLabMainMidUI main = aMain;
            // Run all is clicked only once the optimize state has reached JustComplete or a later
            // state.
            WaitUntil(() => Field<ucScenarioExplorerMode>(details, "ucScenarioMode").OptimizeState >= SEOptimizeState.JustComplete);
            // The timer ticks every 300 ms while the click's dialog is modal and answers each
            // visible modal form with OK; ToList copies the open forms before their results are
            // set.
            using (Timer ok = new Timer { Interval = 300 })
            {
                // the test run settings are answered with OK
                ok.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList()) f.DialogResult = DialogResult.OK; };
                ok.Start();
                Click(details, "btnBatchRunAll_ItemClick");
                WaitUntil(() => main.CurrentLabSession.ScenarioList.All(s => s.Status == TLabScenarioStatus.ExecEnd), 120);
            }
            Settle();
            return details;
        }

        [Fact]
        public void Alternatives_ShowEachScenariosNameStatusAndCost()
        {
            ucSQLLabMainMidUI main;
            ucScenarioExplorerGrid grid = Optimized(out main).ScenarioExplorerGrid;

            GridColumn[] shown = grid.ScenarioExplorerGridView.VisibleColumns.Cast<GridColumn>().ToArray();
            // Only the first four visible columns are checked, in order; columns after the fourth
            // are not.
            Assert.Equal(new[] { "ScenarioName", "StatusRedraw", "TotalElapsedTime", "PlanCost" }, shown.Take(4).Select(c => c.FieldName));
        }

        [Fact]
        public void ClickOnAnAlternativesRow_ShowsItsSQLAndKeepsItsActions()
        {
            ucSQLLabMainMidUI main;
            ucSQLLabSQLDetails details = Optimized(out main);
            ucSQLLabTextEditor text = Field<ucSQLLabTextEditor>(details, "ucSQLTextScenario");
            // The first DataGridView found within the explorer grid is the row control that the
            // clicks go through.
            DataGridView rows = Within(details.ScenarioExplorerGrid).OfType<DataGridView>().First();

            // Rows are visited from 2 down to 0, so every step moves the current cell to a
            // different row.
            foreach (int row in new[] { 2, 1, 0 })
            {
                // a click on the row's name cell
                rows.Focus();
                rows.CurrentCell = rows.Rows[row].Cells[0];
                Settle();
                // The text shown is compared with the unformatted SQL of the scenario the editor
                // reports as selected, looked up on the session, not with a fixed string.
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
            // OnMouseDown is protected, so it is raised by reflection at a point 25 pixels into
            // the caption, vertically centred; a header at X 300, Y 0 and height 22 gives the
            // point (325, 11).
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(rows, new object[] { new MouseEventArgs(MouseButtons.Left, 1, header.X + 25, header.Y + header.Height / 2, 0) });
            // Picking TotalCPU is expected to make the session's goal TOptimizationGoal.TotalCPU,
            // which the assertion below checks.
            Field<DevExpress.XtraEditors.ListBoxControl>(grid, "lbcComparisonList").SelectedValue = "TotalCPU";
            Click(grid, "lbcComparisonList_Click");
            Settle();
            Assert.Equal(TOptimizationGoal.TotalCPU, main.CurrentLabSession.OptimizationGoal);

            // an alternative renamed in its Name cell, the editor closed by a click on its Status cell
            rows.Focus();
            rows.CurrentCell = rows.Rows[1].Cells[0];
            // The Name cell is put in edit mode and given new text; moving the current cell to the
            // Status cell then ends the edit, and the goal is checked again.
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
            GridView view = grid.ScenarioExplorerGridView;
            GridColumn name = Field<GridColumn>(grid, "grdColScenarioName");
            // Row 1's display name is the value picked, so the filter leaves exactly one row as
            // long as names are distinct.
            string picked = view.GetRowCellDisplayText(1, name);

            PickInFilterList(view, name, picked);

            Assert.Equal(1, view.RowCount);
            Assert.Equal(picked, view.GetRowCellDisplayText(0, name));
        }

        [Fact]
        public void BlanksAndNonBlanksPickedInMeasureColumns_ShowTheRowsNotRunAndTheRowsRun()
        {
            ucSQLLabMainMidUI main;
            ucSQLLabSQLDetails details = Optimized(out main);
            // the focused row, Original SQL, executed; the others not run
            Click(details, "btnExecute_ItemClick");
            WaitUntil(() => main.CurrentLabSession.OriginalScenario.HasExeResult);
            Settle();
            GridView view = details.ScenarioExplorerGrid.ScenarioExplorerGridView;
            // Reads the names of the rows the view shows now, in view order, through their
            // Scenario row objects.
            Func<string[]> shown = () => Enumerable.Range(0, view.RowCount).Select(r => ((Scenario)view.GetRow(r)).ScenarioName).ToArray();
            // Taken from the session's list before any filter, in list order; the blanks filter
            // below must show the rows in this same order to pass.
            string[] notRun = main.CurrentLabSession.ScenarioList.Where(s => !s.HasExeResult).Select(s => s.ScenarioName).ToArray();

            // Only the original has been executed, so the non-blanks pick on LogicalRead leaves
            // just its row.
            PickInFilterList(view, view.Columns["LogicalRead"], GridView.FilterNonBlanksText);
            Assert.Equal(new[] { main.CurrentLabSession.OriginalScenario.ScenarioName }, shown());
            // The LogicalRead filter is reset to all first; otherwise both column filters would
            // apply together with the blanks pick on TotalElapsedTime.
            PickInFilterList(view, view.Columns["LogicalRead"], GridView.FilterAllText);
            PickInFilterList(view, view.Columns["TotalElapsedTime"], GridView.FilterBlanksText);
            Assert.Equal(notRun, shown());
        }

        [Fact]
        public void CustomGreaterThanOnLogicalReads_ShowsTheRowsAboveTheValue()
        {
            ucSQLLabMainMidUI main;
            GridView view = BatchRunAll(out main).ScenarioExplorerGrid.ScenarioExplorerGridView;
            GridColumn reads = view.Columns["LogicalRead"];
            // Counts the expected rows from the data source, mapping each scenario to its list
            // index; for example, reads of 50, 120 and 400 give 2.
            int above = main.CurrentLabSession.ScenarioList.Count(s => Convert.ToInt64(view.GetListSourceRowCellValue(main.CurrentLabSession.ScenarioList.IndexOf(s), reads)) > 99);

            PickCustom(view, reads, "is greater than", "99");
            // Prevents a pass where nothing is above 99 and the filter also shows zero rows.
            Assert.True(above > 0);
            Assert.Equal(above, view.RowCount);
            Assert.All(Enumerable.Range(0, view.RowCount), i => Assert.True(Convert.ToInt64(view.GetRowCellValue(i, reads)) > 99));

            // the mistake: (Custom) again, cancelled
            PickCustom(view, reads, null, null);
            Assert.Equal(above, view.RowCount);
        }

        [Fact]
        public void StatusPickedInTheStatusColumnsFilter_ARowClickedStaysFocusedAndShowsItsSQL()
        {
            ucSQLLabMainMidUI main;
            ucSQLLabSQLDetails details = BatchRunAll(out main);
            ucScenarioExplorerGrid grid = details.ScenarioExplorerGrid;
            GridView view = grid.ScenarioExplorerGridView;
            GridColumn status = Field<GridColumn>(grid, "grdColStatus");
            // Filters to row 1's status; after a full batch run, more than two rows share it.
            PickInFilterList(view, status, view.GetRowCellDisplayText(1, status));
            Assert.True(view.RowCount > 2);

            // a click on the third row's name cell, then two filter lists opened and closed with nothing picked
            ucSQLLabTextEditor text = Field<ucSQLLabTextEditor>(details, "ucSQLTextScenario");
            DataGridView rows = Within(grid).OfType<DataGridView>().First();
            rows.Focus();
            rows.CurrentCell = rows.Rows[2].Cells[0];
            Settle();
            // Each filter list is opened and closed with no value picked.
            OpenFilterList(view, view.Columns["LogicalRead"]).Close();
            OpenFilterList(view, status).Close();
            Settle();

            // Focus must still be on row handle 2, and the editor must still show that row's
            // scenario and SQL.
            Assert.Equal(2, view.FocusedRowHandle);
            Scenario shown = (Scenario)view.GetRow(2);
            Assert.Equal(shown.ScenarioID, text.SelectedScenarioID);
            Assert.Equal(shown.UnformattedSQLText, text.MainSQLEditor.SQLText);
        }

        /// <summary>Opens aColumn's filter list, as the header's filter button does.</summary>
        static ToolStripDropDown OpenFilterList(GridView aView, GridColumn aColumn)
        {
            aView.ShowFilterPopup(aColumn);
            Settle();
            // The open popup is read from Application's non-public static KeyboardCapture property
            // and cast to a ToolStripDropDown.
            return (ToolStripDropDown)typeof(Application).GetProperty("KeyboardCapture", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }

        /// <summary>Picks aValue in aColumn's filter list (opened by the header's filter button) by a click on it.</summary>
        static void PickInFilterList(GridView aView, GridColumn aColumn, object aValue)
        {
            // The drop-down's first item hosts the list box of filter values.
            ListBox values = (ListBox)((ToolStripControlHost)OpenFilterList(aView, aColumn).Items[0]).Control;
            values.SelectedItem = aValue;
            // OnMouseClick is protected, so the click at (5, 5) inside the list is raised by
            // reflection once the item is selected.
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(values, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
            Settle();
        }

        /// <summary>(Custom) picked in the column's filter list, its dialog answered with anOperator and aValue (Cancel when anOperator is null).</summary>
        static void PickCustom(GridView aView, GridColumn aColumn, string anOperator, string aValue)
        {
            // Started before the pick because the custom dialog is modal. Each tick fills the
            // single combo box and the single text box on each visible modal form, then answers
            // OK, or Cancel when anOperator is null.
            using (Timer answer = new Timer { Interval = 300 })
            {
                answer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        f.Controls.OfType<ComboBox>().Single().SelectedItem = anOperator;
                        f.Controls.OfType<TextBox>().Single().Text = aValue;
                        f.DialogResult = anOperator == null ? DialogResult.Cancel : DialogResult.OK;
                    }
                };
                answer.Start();
                // Picking the custom entry is what opens the dialog that the timer answers.
                PickInFilterList(aView, aColumn, GridView.FilterCustomText);
            }
        }
    }
}
