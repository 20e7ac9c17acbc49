/*
 * Lets the user pick one connection profile and one schema in a modal dialog built entirely in
 * code. The constructor fills the connection list and selects the first entry. That selection runs
 * cbxConnection_SelectedIndexChanged, which reads that profile's schemas. Every change to either
 * box re-runs UpdateOK. The window size is read on Load and written on close to a file named after
 * CurrentModule, which ResetDefaultLayout deletes, so CurrentModule has to be set before the
 * dialog is shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Asks for the one connection and schema a set of jobs is sent on with (to another part of the
    /// program, aTo, from aFrom) when the jobs do not share one: the connection is picked from the
    /// jobs' connections, the schema from that connection's schemas (typed when the database cannot
    /// be read). The dialog's size is kept per module (CurrentModule) in the layout directory.
    /// </summary>
    public partial class frmGetConnectionSchema : Form
    {
        private readonly ComboBox cbxConnection;
        private readonly ComboBox cbxSchema;
        private readonly Button btnOK;

        public frmGetConnectionSchema(List<string> aConnectionProfiles, TMessageLocation aFrom, TMessageLocation aTo)
        {
            Text = "Choose Connection and Schema";
            FormBorderStyle = FormBorderStyle.Sizable;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(380, 150);
            MinimumSize = new Size(300, 170);

            TableLayoutPanel table = new TableLayoutPanel();
            table.Dock = DockStyle.Fill;
            table.ColumnCount = 2;
            table.RowCount = 3;
            table.Padding = new Padding(10);
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

            Label lblInfo = new Label();
            lblInfo.AutoSize = true;
            lblInfo.Text = string.Format(CultureInfo.CurrentCulture, "The jobs sent from {0} to {1} use different connections or schemas. Choose the ones to send them with.", aFrom, aTo);
            table.Controls.Add(lblInfo, 0, 0);
            table.SetColumnSpan(lblInfo, 2);

            Label lblConnection = new Label();
            lblConnection.AutoSize = true;
            lblConnection.Text = "Connection";
            cbxConnection = new ComboBox();
            // A DropDownList, so the connection text is always one of the listed profiles or
            // empty.
            cbxConnection.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxConnection.Dock = DockStyle.Fill;
            // Null or empty profiles are skipped and repeats are added once, so ["A", "", "A",
            // "B"] gives the two entries A and B.
            if (aConnectionProfiles != null)
            {
                foreach (string profile in aConnectionProfiles)
                {
                    if (!string.IsNullOrEmpty(profile) && !cbxConnection.Items.Contains(profile))
                        cbxConnection.Items.Add(profile);
                }
            }
            // Wired before the first selection is made further down, so selecting index 0 already
            // loads that connection's schemas.
            cbxConnection.SelectedIndexChanged += new EventHandler(cbxConnection_SelectedIndexChanged);
            table.Controls.Add(lblConnection, 0, 1);
            table.Controls.Add(cbxConnection, 1, 1);

            Label lblSchema = new Label();
            lblSchema.AutoSize = true;
            lblSchema.Text = "Schema";
            cbxSchema = new ComboBox();
            // A DropDown rather than a DropDownList, so a schema can be typed when the database
            // lists none.
            cbxSchema.DropDownStyle = ComboBoxStyle.DropDown;
            cbxSchema.Dock = DockStyle.Fill;
            // Typing or picking a schema re-checks OK on every change.
            cbxSchema.TextChanged += new EventHandler(delegate { UpdateOK(); });
            table.Controls.Add(lblSchema, 0, 2);
            table.Controls.Add(cbxSchema, 1, 2);

            FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Height = 40;
            pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            Button btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            pnlButtons.Controls.Add(btnCancel);
            pnlButtons.Controls.Add(btnOK);

            Controls.Add(table);
            Controls.Add(pnlButtons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;

            Load += new EventHandler(frmGetConnectionSchema_Load);
            FormClosed += new FormClosedEventHandler(frmGetConnectionSchema_FormClosed);
            // Selecting index 0 fires the handler, which calls UpdateOK and so needs btnOK to
            // exist already. With no profiles nothing fires, and the explicit UpdateOK call leaves
            // OK disabled.
            if (cbxConnection.Items.Count > 0)
                cbxConnection.SelectedIndex = 0;
            UpdateOK();
        }

        /// <summary>The module the dialog is opened from; its size is kept under that module.</summary>
        public TOracleCommon.Layouts CurrentModule { get; set; }

        /// <summary>The connection chosen.</summary>
        public string SelectedConProfile
        {
            // Null while nothing is selected, which after construction happens only when the list
            // is empty.
            get { return cbxConnection.SelectedItem as string; }
        }

        /// <summary>The schema chosen (or typed).</summary>
        public string SelectedSchema
        {
            // Trimmed, so a schema of only spaces reads as empty and keeps OK disabled.
            get { return cbxSchema.Text.Trim(); }
        }

        /// <summary>Forgets the dialog's size kept for aModule, so it opens at its first size again.</summary>
        public static void ResetDefaultLayout(TOracleCommon.Layouts aModule)
        {
            SaveLoadLayout.DeleteLayout(LayoutFileName(aModule));
        }

        private static string LayoutFileName(TOracleCommon.Layouts aModule)
        {
            // Load, FormClosed and ResetDefaultLayout all use this name, so a module X keeps its
            // size in GetConnectionSchema_X.txt.
            return "GetConnectionSchema_" + aModule.ToString() + ".txt";
        }

        private void cbxConnection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each change of connection rebuilds the schema list from scratch.
            cbxSchema.Items.Clear();
            string profile = SelectedConProfile;
            if (!string.IsNullOrEmpty(profile))
            {
                // A helper is opened just for this lookup and disposed at once. When
                // CheckConnection fails the list stays empty and the schema must be typed.
                using (TDBAccessHelper helper = new TDBAccessHelper(profile))
                {
                    DataTable schemas = helper.CheckConnection() ? helper.Schemas : null;
                    if (schemas != null)
                    {
                        foreach (DataRow row in schemas.Rows)
                            cbxSchema.Items.Add(Convert.ToString(row["ParsingUser"]));
                    }
                }
                // The current text, after DBObjConvert, is kept if it names a listed schema;
                // otherwise the first listed schema is selected. With an empty list the text is
                // left as it is.
                string current = TDBAccessHelper.DBObjConvert(cbxSchema.Text);
                if (cbxSchema.Items.Count > 0 && !cbxSchema.Items.Contains(current))
                    cbxSchema.SelectedIndex = 0;
            }
            UpdateOK();
        }

        /// <summary>OK needs a connection and a schema.</summary>
        private void UpdateOK()
        {
            btnOK.Enabled = !string.IsNullOrEmpty(SelectedConProfile) && SelectedSchema.Length > 0;
        }

        private void frmGetConnectionSchema_Load(object sender, EventArgs e)
        {
            string path = SaveLoadLayout.GetLayoutFilePath(LayoutFileName(CurrentModule));
            // No file means the dialog keeps its constructor size.
            if (!File.Exists(path)) return;
            string[] parts = File.ReadAllText(path).Split(';');
            int width, height;
            // Only exactly two invariant-culture integers joined by ';' are used. For example,
            // "250;100" with the minimum 300 x 170 gives 300 x 170, while "500" or "a;b" is
            // ignored.
            if (parts.Length == 2
                && int.TryParse(parts[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out width)
                && int.TryParse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out height))
            {
                Size = new Size(Math.Max(width, MinimumSize.Width), Math.Max(height, MinimumSize.Height));
            }
        }

        private void frmGetConnectionSchema_FormClosed(object sender, FormClosedEventArgs e)
        {
            string path = SaveLoadLayout.GetLayoutFilePath(LayoutFileName(CurrentModule));
            try
            {
                // The directory is created first so the write does not fail when it does not exist
                // yet.
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, string.Format(CultureInfo.InvariantCulture, "{0};{1}", Width, Height));
            }
            catch (Exception ex)
            {
                // Only I/O and access errors are caught and logged as a warning, since a lost size
                // only means the next dialog opens at its default size. Any other exception is
                // rethrown.
                if (!(ex is IOException) && !(ex is UnauthorizedAccessException)) throw;
                Quest.Tuning.Common.DebugLog.TLogMessage.SendWarning(Quest.Tuning.Common.Business.DebugLog.LogCategory.UI, "The dialog size could not be kept: " + ex.Message);
            }
        }
    }
}
