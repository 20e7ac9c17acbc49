/*
 * Builds a dialog in code that asks for a profile name, with a red error label and OK/Cancel
 * buttons. OK calls ValidateProfileName on the box's text and sets DialogResult only when that
 * returns null, which closes the form. When a reason comes back, it is shown and focus returns to
 * the box; editing the text clears it again. Cancel closes through its own DialogResult without
 * checking anything. ValidateProfileName is static, so a caller can check a name without the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// Asks the name of a new SQL translation profile. OK is taken only for a name the database can
    /// store: not empty, without double quotes, at most 128 characters. NewProfileName is the name
    /// as it was typed (trimmed); the caller converts it as the database stores names.
    /// </summary>
    public partial class frmCreateTranslationProfile : Form
    {
        public const int MaxProfileNameLength = 128;

        private readonly TextBox edtProfileName;
        private readonly Label lblError;

        public frmCreateTranslationProfile()
        {
            Text = "New Translation Profile";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(380, 130);

            Label lblName = new Label();
            lblName.Text = "Profile name:";
            lblName.AutoSize = true;
            lblName.Location = new Point(12, 18);

            edtProfileName = new TextBox();
            edtProfileName.Location = new Point(110, 15);
            edtProfileName.Width = 255;
            // This caps only what can be typed; the length rule in ValidateProfileName is checked
            // again on the converted name.
            edtProfileName.MaxLength = MaxProfileNameLength;
            edtProfileName.TextChanged += new EventHandler(edtProfileName_TextChanged);

            lblError = new Label();
            lblError.AutoSize = true;
            lblError.ForeColor = Color.Firebrick;
            lblError.Location = new Point(110, 45);

            Button btnOK = new Button();
            btnOK.Text = "OK";
            // OK has no DialogResult of its own, so the form stays open until btnOK_Click accepts
            // the name, even when Enter presses OK through AcceptButton.
            btnOK.Click += new EventHandler(btnOK_Click);

            Button btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;

            FlowLayoutPanel pnlBottom = new FlowLayoutPanel();
            pnlBottom.Dock = DockStyle.Bottom;
            pnlBottom.Height = 40;
            pnlBottom.FlowDirection = FlowDirection.RightToLeft;
            pnlBottom.Controls.Add(btnCancel);
            pnlBottom.Controls.Add(btnOK);

            Controls.Add(lblName);
            Controls.Add(edtProfileName);
            Controls.Add(lblError);
            Controls.Add(pnlBottom);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>The name the user gave the new profile (trimmed).</summary>
        public string NewProfileName
        {
            get { return edtProfileName.Text.Trim(); }
            // Null is stored as empty text, so the getter's Trim never sees null.
            set { edtProfileName.Text = value ?? string.Empty; }
        }

        /// <summary>Why the name cannot be taken; null when it can.</summary>
        public static string ValidateProfileName(string aName)
        {
            // Trimming first makes a name of only blanks count as empty and keeps outer blanks out
            // of the length.
            string name = (aName ?? string.Empty).Trim();
            if (name.Length == 0) return "Enter a name for the profile.";
            if (name.IndexOf('"') >= 0) return "A profile name may not contain a double quote.";
            // The limit is measured on the name after DBObjConvert, so a name that fits the box's
            // MaxLength can still be refused here if the conversion makes it longer.
            if (TDBAccessHelper.DBObjConvert(name).Length > MaxProfileNameLength)
                return "A profile name is limited to " + MaxProfileNameLength + " characters.";
            return null;
        }

        private void edtProfileName_TextChanged(object sender, EventArgs e)
        {
            // The old reason goes as soon as the text changes, so it never describes a name that
            // is no longer in the box.
            lblError.Text = string.Empty;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The raw text is passed; ValidateProfileName trims it itself, which matches what
            // NewProfileName returns.
            string error = ValidateProfileName(edtProfileName.Text);
            if (error != null)
            {
                lblError.Text = error;
                edtProfileName.Focus();
                return;
            }
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.OK;
        }
    }
}
