/*
 * Shows a modal grid of name/value pairs for a scenario's session parameters and hands back the
 * edited list. ShowDlg is the only way in: it builds the form around the given list. On OK it
 * reads the grid through Edited, which marks each row modified against the original list, and
 * compares the two lists with SameParameters to report whether anything changed. The
 * outline-category button calls back for category names and writes the chosen one into the
 * USE_STORED_OUTLINES row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Edits the session parameters (ALTER SESSION settings) a scenario runs with: one row per
    /// parameter, name and value. The outline categories of the database are offered as values
    /// (for USE_STORED_OUTLINES), fetched when the user asks for them.
    /// </summary>
    public partial class frmSessionParameters : Form
    {
        /// <summary>Fetches the outline categories of the database.</summary>
        public delegate List<string> RequestCategoryListHandler();

        private readonly DataGridView FGrid;
        private readonly RequestCategoryListHandler FRequestCategoryList;
        private readonly List<TSessionParameter> FOriginal;

        /// <summary>
        /// Private, so the form is created and disposed only inside ShowDlg. A null list becomes an
        /// empty one so FOriginal can be searched and compared without checks.
        /// </summary>
        private frmSessionParameters(string aScenarioName, RequestCategoryListHandler aRequestCategoryList, List<TSessionParameter> aParameters)
        {
            FRequestCategoryList = aRequestCategoryList;
            FOriginal = aParameters ?? new List<TSessionParameter>();
            Text = "Session Parameters - " + (aScenarioName ?? string.Empty);
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(520, 380);
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;

            // AllowUserToAddRows gives the grid an empty placeholder row, which every loop over
            // its rows skips through IsNewRow.
            FGrid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = true, AllowUserToDeleteRows = true, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            FGrid.Columns.Add("Name", "Parameter");
            FGrid.Columns.Add("Value", "Value");
            foreach (TSessionParameter p in FOriginal)
                FGrid.Rows.Add(p.Name, p.Value);

            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, AutoSize = true };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, AutoSize = true };
            // Without a callback there is nothing to fetch, so the button is disabled.
            Button categories = new Button { Text = "Outline Categories...", AutoSize = true, Enabled = aRequestCategoryList != null };
            categories.Click += Categories_Click;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Padding = new Padding(4) };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            buttons.Controls.Add(categories);
            Controls.Add(FGrid);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// Shows the form for the scenario's parameters. On OK, aParameters becomes the edited list
        /// (rows without a name are left out), aChanged tells whether it differs from what was
        /// given, and true is returned; on Cancel nothing changes and false is returned.
        /// </summary>
        public static bool ShowDlg(TDBAccessHelper aDBAccessHelper, string aScenarioName, RequestCategoryListHandler aRequestCategoryList,
            ref List<TSessionParameter> aParameters, out bool aChanged)
        {
            aChanged = false;
            using (frmSessionParameters f = new frmSessionParameters(aScenarioName, aRequestCategoryList, aParameters))
            {
                if (f.ShowDialog() != DialogResult.OK)
                    return false;
                List<TSessionParameter> edited = f.Edited();
                // Compared with FOriginal rather than aParameters, so a null input counts as an
                // empty list. For example, null in and no named rows out gives aChanged false.
                aChanged = !SameParameters(f.FOriginal, edited);
                aParameters = edited;
                return true;
            }
        }

        private List<TSessionParameter> Edited()
        {
            // EndEdit commits a cell still being edited, so a value typed just before OK is read.
            FGrid.EndEdit();
            List<TSessionParameter> result = new List<TSessionParameter>();
            foreach (DataGridViewRow row in FGrid.Rows)
            {
                if (row.IsNewRow) continue;
                string name = Convert.ToString(row.Cells[0].Value);
                if (string.IsNullOrWhiteSpace(name)) continue;
                string value = Convert.ToString(row.Cells[1].Value) ?? string.Empty;
                // The original is found by trimmed name ignoring case, while values compare
                // exactly. An original NLS_SORT = BINARY edited to binary is flagged modified, and
                // a name absent before is always modified.
                TSessionParameter before = FOriginal.Find(p => string.Equals(p.Name, name.Trim(), StringComparison.OrdinalIgnoreCase));
                bool modified = before == null || before.Value != value;
                result.Add(new TSessionParameter(name.Trim(), value, modified));
            }
            return result;
        }

        private static bool SameParameters(List<TSessionParameter> a, List<TSessionParameter> b)
        {
            // The comparison follows row order, so the same pairs in another order (A,B against
            // B,A) count as changed.
            if (a.Count != b.Count) return false;
            for (int i = 0; i < a.Count; i++)
            {
                if (!string.Equals(a[i].Name, b[i].Name, StringComparison.OrdinalIgnoreCase) || a[i].Value != b[i].Value)
                    return false;
            }
            return true;
        }

        private void Categories_Click(object sender, EventArgs e)
        {
            List<string> categories = FRequestCategoryList == null ? null : FRequestCategoryList();
            // A null or empty result from the callback ends here with a message instead of an
            // empty picker.
            if (categories == null || categories.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show(this, "The database has no outline categories.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The chosen category becomes the value of USE_STORED_OUTLINES (added when missing).
            using (Form pick = new Form { Text = "Outline Categories", StartPosition = FormStartPosition.CenterParent, Size = new Size(300, 320), ShowInTaskbar = false })
            {
                ListBox list = new ListBox { Dock = DockStyle.Fill };
                list.Items.AddRange(categories.ToArray());
                // Double-clicking sets DialogResult, which closes the modal picker like OK. If no
                // item is selected, the choice is dropped below.
                list.DoubleClick += (s, a) => { pick.DialogResult = DialogResult.OK; };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                pick.Controls.Add(list);
                pick.Controls.Add(ok);
                pick.AcceptButton = ok;
                if (pick.ShowDialog(this) != DialogResult.OK || list.SelectedItem == null) return;
                string category = list.SelectedItem.ToString();
                foreach (DataGridViewRow row in FGrid.Rows)
                {
                    // The first row whose untrimmed name equals USE_STORED_OUTLINES, ignoring
                    // case, gets the category. If no row matches, a new row is added after the
                    // loop.
                    if (!row.IsNewRow && string.Equals(Convert.ToString(row.Cells[0].Value), "USE_STORED_OUTLINES", StringComparison.OrdinalIgnoreCase))
                    {
                        row.Cells[1].Value = category;
                        return;
                    }
                }
                FGrid.Rows.Add("USE_STORED_OUTLINES", category);
            }
        }
    }
}
