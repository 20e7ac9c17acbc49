/*
 * A custom test run page that shows the original scenario's SQL read-only above a grid of bind
 * value sets, which the user adds, copies, deletes and edits. Each grid column after the name
 * stands for one bind variable, and each row's Tag holds its CTRBindSet, so cell edits are written
 * straight into the session's bind sets rather than kept in the grid. FFilling stops refills of
 * the grid from being handled as user edits. SaveSettings passes the edited session back through
 * CallMain, and validity comes from BindSetValidation. The splitter position is written to and
 * read back from a layout file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun
{
    /// <summary>
    /// The second page of a custom test run: the bind value sets the selected alternatives run
    /// with. The original SQL is shown above; below, one row per bind set (its name and one value
    /// per bind variable) that the user adds, copies, deletes and edits. The sets are loaded from
    /// and saved to the engine through the lab (Lab_CTRSetupBindLoadBindSets / SaveBindSets) and
    /// checked with BindSetValidation before the run.
    /// </summary>
    public partial class ucCTRSetupBind : ucCTRBase
    {
        /// <summary>
        /// Column 0 always holds the set's name, so grid column i maps to Values[i - 1] and to the
        /// bind variable at BindVars[i - 1]; AddRow, CellValueChanged and CellFormatting all rely
        /// on this.
        /// </summary>
        private const string C_NameColumn = "colBindSetName";
        /// <summary>
        /// NewBindSet fills {0} with the first number not yet in use, giving names such as "Bind
        /// Set 3".
        /// </summary>
        private const string C_NewBindSetName = "Bind Set {0}";

        private SplitContainer splitMain;
        private ucSQLLabTextEditor ucSQLLabTextEditor1;
        private Label lblBindSets;
        private FlowLayoutPanel pnlButtons;
        private Button btnAdd;
        private Button btnCopy;
        private Button btnDelete;
        private DataGridView grdBindSets;

        /// <summary>Set while the grid is refilled, so that the refill is not taken for user edits.</summary>
        private bool FFilling;

        public ucCTRSetupBind()
        {
            if (!DesignMode)
            {
                InitializePage();
            }
        }

        private void InitializePage()
        {
            // Layout is suspended while the controls are built and docked, and ResumeLayout(false)
            // at the end releases it.
            SuspendLayout();

            ucSQLLabTextEditor1 = new ucSQLLabTextEditor();
            ucSQLLabTextEditor1.Dock = DockStyle.Fill;
            ucSQLLabTextEditor1.Name = "ucSQLLabTextEditor1";
            ucSQLLabTextEditor1.DisplayOnly = true;
            ucSQLLabTextEditor1.EditorReadOnly = true;

            lblBindSets = new Label();
            lblBindSets.Text = "Bind value sets";
            lblBindSets.Dock = DockStyle.Top;
            lblBindSets.AutoSize = false;
            lblBindSets.Height = 20;
            lblBindSets.TextAlign = ContentAlignment.MiddleLeft;

            btnAdd = new Button { Text = "Add", AutoSize = true, Name = "btnAdd" };
            btnCopy = new Button { Text = "Copy", AutoSize = true, Name = "btnCopy" };
            btnDelete = new Button { Text = "Delete", AutoSize = true, Name = "btnDelete" };
            btnAdd.Click += btnAdd_Click;
            btnCopy.Click += btnCopy_Click;
            btnDelete.Click += btnDelete_Click;

            pnlButtons = new FlowLayoutPanel();
            pnlButtons.Dock = DockStyle.Top;
            pnlButtons.AutoSize = true;
            pnlButtons.Controls.AddRange(new Control[] { btnAdd, btnCopy, btnDelete });

            grdBindSets = new DataGridView();
            grdBindSets.Name = "grdBindSets";
            grdBindSets.Dock = DockStyle.Fill;
            grdBindSets.AllowUserToAddRows = false;
            grdBindSets.AllowUserToDeleteRows = false;
            grdBindSets.RowHeadersVisible = false;
            grdBindSets.SelectionMode = DataGridViewSelectionMode.CellSelect;
            grdBindSets.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // Edits write through to the bind set, formatting colours bad cells red, and a change
            // of selection updates the button states.
            grdBindSets.CellValueChanged += grdBindSets_CellValueChanged;
            grdBindSets.CellFormatting += grdBindSets_CellFormatting;
            grdBindSets.SelectionChanged += (s, e) => EndisableButtons();

            splitMain = new SplitContainer();
            splitMain.Dock = DockStyle.Fill;
            splitMain.Orientation = Orientation.Horizontal;
            splitMain.Name = "splitMain";
            splitMain.Panel1.Controls.Add(ucSQLLabTextEditor1);
            // Docked controls are laid out starting from the last one added: the label takes the
            // top edge first, the buttons go below it, and the grid fills what is left. Reordering
            // these calls changes the stacking.
            splitMain.Panel2.Controls.Add(grdBindSets);
            splitMain.Panel2.Controls.Add(pnlButtons);
            splitMain.Panel2.Controls.Add(lblBindSets);

            Controls.Add(splitMain);
            Name = "ucCTRSetupBind";
            Size = new Size(800, 600);
            ResumeLayout(false);
        }

        #region Properties set by the page's host

        /// <summary>The SQL pane shows only the SQL text editor (no description or index parts).</summary>
        public bool ShowOnlySQLTextEditor
        {
            // The editor exists only once InitializePage has run, so without it the getter gives
            // false and the setter does nothing.
            get { return ucSQLLabTextEditor1 != null && ucSQLLabTextEditor1.ShowOnlySQLTextEditor; }
            set { if (ucSQLLabTextEditor1 != null) ucSQLLabTextEditor1.ShowOnlySQLTextEditor = value; }
        }

        /// <summary>The SQL pane shows its tab header.</summary>
        public bool ShowTabHeader
        {
            get { return ucSQLLabTextEditor1 != null && ucSQLLabTextEditor1.ShowTabHeader; }
            set { if (ucSQLLabTextEditor1 != null) ucSQLLabTextEditor1.ShowTabHeader = value; }
        }

        private CTRBindVarSets BindVarSets
        {
            get
            {
                // Null whenever there is no lab, session or custom test run, so every caller
                // checks for null before using the sets.
                if (LabMain == null || CurrentSession == null || CurrentSession.CustomTestRun == null)
                    return null;
                return CurrentSession.CustomTestRun.BindVarSets;
            }
        }

        private bool IsReadOnly
        {
            get
            {
                // Anything with no custom test run counts as read-only, as does a stage whose mode
                // is ReadOnly.
                return LabMain == null || CurrentSession == null || CurrentSession.CustomTestRun == null
                    || CTRStageUtil.GetMode(CurrentSession.CustomTestRun.Stage) == CTRMode.ReadOnly;
            }
        }

        #endregion

        #region Session

        internal override void LoadSession(bool reload)
        {
            if (!IsCurrentSessionValid())
                return;
            // FillGrid builds its columns and rows from BindVarSets, so it runs after
            // LoadBindSets.
            LoadBindSets();
            ShowSQL();
            FillGrid();
        }

        internal void Return_SessionUpdated(TuningSession aSession)
        {
            // Only a notice about the session this page shows refreshes the SQL.
            if (aSession != null && IsCurrentSessionValid() && CurrentSession.Equals(aSession))
            {
                ShowSQL();
            }
        }

        /// <summary>A lab load finished (bind variables may have changed): the sets are read again.</summary>
        internal void Return_LabLoadLabComplete(TuningSession aSession)
        {
            if (aSession != null && IsCurrentSessionValid() && CurrentSession.Equals(aSession))
            {
                LoadBindSets();
                FillGrid();
            }
        }

        private void ShowSQL()
        {
            // The scenario with ID 0 is taken as the original; if there is none, the first
            // scenario in the list is used instead.
            Scenario original = CurrentSession.GetScenarioById(0);
            if (original == null && TCommon.HasElement(CurrentSession.ScenarioList))
                original = CurrentSession.ScenarioList[0];
            // The editor is cleared first, so an earlier session's SQL does not stay on screen
            // when no SQL text is found.
            ucSQLLabTextEditor1.ClearDetail();
            if (original != null && original.HasSQLText())
            {
                ucSQLLabTextEditor1.ScenarioID = original.ScenarioID;
                FormattedUnformattedSQLUtil.AssignBothSQLText(ucSQLLabTextEditor1, original);
            }
        }

        /// <summary>The edits go back to the engine when the page is left or the session saved.</summary>
        internal override void SaveSettings()
        {
            if (!IsCurrentSessionValid() || IsReadOnly || BindVarSets == null)
                return;
            // Commits any cell still being edited, so its CellValueChanged updates the bind set
            // before the session is sent.
            grdBindSets.EndEdit();
            CallMain(TLabUItoUIActions.Lab_CTRSetupBindSaveBindSets, CurrentSession.CloneWithoutScenario());
        }

        public override bool Recheck()
        {
            return Recheck(true, false);
        }

        #endregion

        #region Grid

        private void FillGrid()
        {
            // The finally block resets the flag on every path, including the early return when
            // there are no sets.
            FFilling = true;
            try
            {
                // Rows are cleared before columns, and the columns are rebuilt from the current
                // bind variables each time.
                grdBindSets.Rows.Clear();
                grdBindSets.Columns.Clear();
                CTRBindVarSets sets = BindVarSets;
                if (sets == null)
                    return;

                DataGridViewTextBoxColumn nameColumn = new DataGridViewTextBoxColumn();
                nameColumn.Name = C_NameColumn;
                nameColumn.HeaderText = "Name";
                grdBindSets.Columns.Add(nameColumn);
                foreach (CTRBindVar bv in sets.BindVars)
                {
                    DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                    // The column name comes from the bind variable's ID in invariant culture, so
                    // ID 3 gives "colBindVar3". The Tag keeps the variable for type checks.
                    col.Name = "colBindVar" + bv.ID.ToString(CultureInfo.InvariantCulture);
                    // A variable named X with DataType NUMBER gets the header "X (NUMBER)";
                    // without a type, the header is just X.
                    col.HeaderText = string.IsNullOrEmpty(bv.DataType) ? bv.Name : bv.Name + " (" + bv.DataType + ")";
                    col.Tag = bv;
                    grdBindSets.Columns.Add(col);
                }

                foreach (CTRBindSet bs in sets.BindSets)
                    AddRow(bs);

                grdBindSets.ReadOnly = IsReadOnly;
            }
            finally
            {
                FFilling = false;
            }
            EndisableButtons();
        }

        private void AddRow(CTRBindSet aBindSet)
        {
            // There is one cell per column. With three bind variables and two stored values, the
            // cells are [name, v0, v1, ""]; values beyond the columns are not shown.
            object[] cells = new object[grdBindSets.Columns.Count];
            cells[0] = aBindSet.Name;
            for (int i = 1; i < cells.Length; i++)
                cells[i] = i - 1 < aBindSet.Values.Count ? aBindSet.Values[i - 1] : string.Empty;
            int index = grdBindSets.Rows.Add(cells);
            // The Tag ties the row to its bind set, and edits and Copy/Delete find the set through
            // it.
            grdBindSets.Rows[index].Tag = aBindSet;
        }

        private void grdBindSets_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Index -1 stands for a header cell, and refills of the grid are not user edits.
            if (FFilling || e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            CTRBindSet bs = grdBindSets.Rows[e.RowIndex].Tag as CTRBindSet;
            if (bs == null)
                return;
            // The cell's value as text; an empty cell gives an empty string.
            string text = Convert.ToString(grdBindSets.Rows[e.RowIndex].Cells[e.ColumnIndex].Value, CultureInfo.CurrentCulture) ?? string.Empty;
            if (e.ColumnIndex == 0)
            {
                bs.Name = text;
            }
            else
            {
                // Values may be shorter than the column count. With three variables and one stored
                // value, editing column 3 pads Values to three entries and then sets Values[2].
                while (bs.Values.Count < grdBindSets.Columns.Count - 1)
                    bs.Values.Add(string.Empty);
                bs.Values[e.ColumnIndex - 1] = text;
            }
            bs.Modified = true;
            // Repainting the row runs CellFormatting again, so a red mark follows the new value.
            grdBindSets.InvalidateRow(e.RowIndex);
            MainEndisable();
        }

        /// <summary>A value its bind variable's type cannot take, and a repeated or empty name, show in red.</summary>
        private void grdBindSets_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || BindVarSets == null)
                return;
            CTRBindSet bs = grdBindSets.Rows[e.RowIndex].Tag as CTRBindSet;
            if (bs == null)
                return;
            bool bad;
            if (e.ColumnIndex == 0)
            {
                // A name is bad if it is blank or if it matches another set's name ignoring case
                // and surrounding spaces; "Set A" and " set a " both turn red.
                bad = string.IsNullOrWhiteSpace(bs.Name)
                    || BindVarSets.BindSets.Count(x => string.Equals(x.Name.Trim(), bs.Name.Trim(), StringComparison.OrdinalIgnoreCase)) > 1;
            }
            else
            {
                CTRBindVar bv = grdBindSets.Columns[e.ColumnIndex].Tag as CTRBindVar;
                // Only columns tagged with a bind variable are type-checked, using the cell's text
                // in the current culture.
                bad = bv != null && !BindSetValidation.IsValueOfType(Convert.ToString(e.Value, CultureInfo.CurrentCulture), bv.DataType);
            }
            // The default colour is set back explicitly, so a corrected value loses its red.
            e.CellStyle.ForeColor = bad ? Color.Red : grdBindSets.DefaultCellStyle.ForeColor;
        }

        private CTRBindSet FocusedBindSet()
        {
            // There is no current row when the grid is empty.
            if (grdBindSets.CurrentRow == null)
                return null;
            return grdBindSets.CurrentRow.Tag as CTRBindSet;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // NewBindSet gives null when the page is read-only or there are no sets, so Add then
            // does nothing.
            CTRBindSet bs = NewBindSet();
            if (bs == null)
                return;
            // The new set gets one empty value per bind variable, matching the grid's value
            // columns.
            foreach (CTRBindVar bv in BindVarSets.BindVars)
                bs.Values.Add(string.Empty);
            AppendBindSet(bs);
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            CTRBindSet from = FocusedBindSet();
            // Copying needs a focused row; the values go into the new set's own list, and its ID
            // and name are new.
            CTRBindSet bs = from == null ? null : NewBindSet();
            if (bs == null)
                return;
            bs.Values.AddRange(from.Values);
            AppendBindSet(bs);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            CTRBindSet bs = FocusedBindSet();
            if (bs == null || IsReadOnly)
                return;
            // The set is removed from the session's list and the grid is rebuilt from that list,
            // so rows and their tags stay in step.
            BindVarSets.BindSets.Remove(bs);
            FillGrid();
            MainEndisable();
        }

        /// <summary>A new bind set with the next serial number as its ID and a name no set has yet.</summary>
        private CTRBindSet NewBindSet()
        {
            CTRBindVarSets sets = BindVarSets;
            if (sets == null || IsReadOnly)
                return null;
            // The ID is one more than the larger of LastSerial and the highest existing ID. With
            // LastSerial 5 and IDs 2 and 7, the new ID is 8, and LastSerial becomes 8, so deleting
            // the top set does not bring its ID back.
            int id = Math.Max(sets.LastSerial, sets.BindSets.Count == 0 ? 0 : sets.BindSets.Max(x => x.ID)) + 1;
            sets.LastSerial = id;
            CTRBindSet bs = new CTRBindSet();
            bs.ID = id;
            bs.Modified = true;
            // Counting starts at the number of sets plus one and goes up while the name is taken,
            // compared ignoring case. With "Bind Set 1" and "Bind Set 3", 3 is taken, so the new
            // name is "Bind Set 4".
            int n = sets.BindSets.Count + 1;
            while (sets.BindSets.Any(x => string.Equals(x.Name, string.Format(C_NewBindSetName, n), StringComparison.OrdinalIgnoreCase)))
                n++;
            bs.Name = string.Format(C_NewBindSetName, n);
            return bs;
        }

        private void AppendBindSet(CTRBindSet aBindSet)
        {
            // The set joins the session's list first, and the row is then added under FFilling so
            // that filling its cells is not taken as an edit.
            BindVarSets.BindSets.Add(aBindSet);
            FFilling = true;
            try
            {
                AddRow(aBindSet);
            }
            finally
            {
                FFilling = false;
            }
            // Focusing the new row's name cell makes Copy and Delete act on the new set.
            grdBindSets.CurrentCell = grdBindSets.Rows[grdBindSets.Rows.Count - 1].Cells[0];
            EndisableButtons();
            MainEndisable();
        }

        private void EndisableButtons()
        {
            bool editable = !IsReadOnly && BindVarSets != null;
            // Add needs at least one bind variable, while Copy and Delete need a focused row.
            btnAdd.Enabled = editable && BindVarSets.BindVars.Count > 0;
            btnCopy.Enabled = editable && FocusedBindSet() != null;
            btnDelete.Enabled = editable && FocusedBindSet() != null;
        }

        internal override void Endisable()
        {
            EndisableButtons();
        }

        #endregion

        #region Checks

        /// <summary>The next page can be shown when there are bind variables, at least one bind set, and all sets are valid.</summary>
        internal bool CanNextStage()
        {
            CTRBindVarSets sets = BindVarSets;
            // Moving on needs bind variables, at least one set, and a passing validation of every
            // set.
            return sets != null && sets.BindVars.Count > 0 && sets.BindSets.Count > 0 && IsValid();
        }

        internal bool IsValid()
        {
            // No bind set at all is not ready either, as the base page's RecheckBindSet has it.
            CTRBindVarSets sets = BindVarSets;
            if (sets == null || sets.BindSets.Count == 0)
                return false;
            // A fresh validation checks all sets and gives the verdict.
            BindSetValidation validation = new BindSetValidation(sets);
            validation.ValidateAll();
            return validation.IsValid();
        }

        /// <summary>Tells the user what makes the bind sets invalid.</summary>
        internal void ShowInvalidExplanationPopup()
        {
            CTRBindVarSets sets = BindVarSets;
            string text;
            // The first matching cause is reported: no bind variables, then no bind sets, then the
            // validation's own explanation.
            if (sets == null || sets.BindVars.Count == 0)
            {
                text = "The SQL has no bind variables.";
            }
            else if (sets.BindSets.Count == 0)
            {
                text = string.Format(rcCTR.Msg_NoBindValuesDefinedClick0ToStartEnteringBindValues, btnAdd.Text);
            }
            else
            {
                BindSetValidation validation = new BindSetValidation(sets);
                validation.ValidateAll();
                text = validation.Explanation();
            }
            // An empty explanation shows no message.
            if (!string.IsNullOrEmpty(text))
                ShowMessage.Warning(text, "Bind Sets", MessageBoxButtons.OK);
        }

        /// <summary>With bind variables but no bind set yet, the warning bar says so, its link adding one.</summary>
        internal override void GetWarning(DevExpressRichTextEdit rch)
        {
            CTRBindVarSets sets = BindVarSets;
            if (sets == null || sets.BindVars.Count == 0 || sets.BindSets.Count > 0)
            {
                // The warning is cleared, along with the Tag that records it, whenever it does not
                // apply.
                rch.Text = string.Empty;
                rch.Tag = null;
            }
            else if (rch.Tag as string != rcCTR.Msg_NoBindValuesDefinedClick0ToStartEnteringBindValues)
            {
                // The Tag remembers that this message is shown, so later calls do not rebuild the
                // rich text; the link carries the Add button's caption.
                rch.Clear();
                rch.RtfFormatWithLink(RTF.WrapInHeader(rcCTR.Msg_NoBindValuesDefinedClick0ToStartEnteringBindValues), new RichEditLink(btnAdd.Text, string.Empty));
                rch.Tag = rcCTR.Msg_NoBindValuesDefinedClick0ToStartEnteringBindValues;
            }
        }

        internal override void WarningClicked()
        {
            // Clicking the warning's link works like pressing Add.
            btnAdd_Click(this, EventArgs.Empty);
        }

        #endregion

        #region Layout

        private static string LayoutFile
        {
            get { return SaveLoadLayout.GetLayoutFilePath(CTRConstants.QueueTuningCTRSetupBindDock); }
        }

        /// <summary>The page's layout is where the SQL and the bind sets split.</summary>
        internal override void SaveLayout(TLabSaveLoadLayoutScope aScope)
        {
            try
            {
                // The folder is created first, and the splitter distance is stored as plain
                // integer text in invariant culture.
                Directory.CreateDirectory(Path.GetDirectoryName(LayoutFile));
                File.WriteAllText(LayoutFile, splitMain.SplitterDistance.ToString(CultureInfo.InvariantCulture));
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                // The layout is a convenience: a folder that cannot be written keeps the default.
                System.Diagnostics.Trace.WriteLine("CTR bind page layout not saved: " + ex.Message);
            }
        }

        internal override void LoadLayout(TLabSaveLoadLayoutScope aScope)
        {
            int distance;
            // A stored distance is applied only if it parses and lies strictly between the panels'
            // minimums. With both minimums at 25 and a height of 600, values from 26 to 574 are
            // taken.
            if (File.Exists(LayoutFile)
                && int.TryParse(File.ReadAllText(LayoutFile).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out distance)
                && distance > splitMain.Panel1MinSize && distance < splitMain.Height - splitMain.Panel2MinSize)
            {
                splitMain.SplitterDistance = distance;
            }
        }

        internal static void ResetDefaultLayout()
        {
            // Removes the stored layout under the same key LayoutFile uses.
            SaveLoadLayout.DeleteLayout(CTRConstants.QueueTuningCTRSetupBindDock);
        }

        #endregion
    }
}
