using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun
{
    /// <summary>
    /// Tells the user that some of the ticked alternatives cannot be test run with different bind
    /// values (their SQL is not valid or has no bind variables) and asks whether to untick them.
    /// CanUncheck is true when the user agreed.
    /// </summary>
    public partial class frmNoBindVars : Form
    {
        private readonly Label lblMessage;
        private readonly Button btnUncheck;
        private readonly Button btnCancel;

        public frmNoBindVars()
        {
            Text = "Test Run Different Bind Values";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(420, 130);

            lblMessage = new Label();
            lblMessage.Location = new Point(12, 12);
            lblMessage.Size = new Size(396, 70);
            lblMessage.Text = "Some of the selected alternatives are not valid SQL with bind variables and cannot be test run with different bind values.\n\nUncheck them and continue?";

            btnUncheck = new Button();
            btnUncheck.Text = "Uncheck";
            btnUncheck.Location = new Point(252, 92);
            btnUncheck.DialogResult = DialogResult.OK;
            btnUncheck.Click += (s, e) => CanUncheck = true;

            btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.Location = new Point(333, 92);
            btnCancel.DialogResult = DialogResult.Cancel;

            Controls.Add(lblMessage);
            Controls.Add(btnUncheck);
            Controls.Add(btnCancel);
            AcceptButton = btnUncheck;
            CancelButton = btnCancel;
        }

        /// <summary>The user chose to untick the alternatives that cannot run.</summary>
        public bool CanUncheck { get; private set; }
    }
}
