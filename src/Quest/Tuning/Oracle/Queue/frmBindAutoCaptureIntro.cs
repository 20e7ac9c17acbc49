/*
 * Builds an introduction dialog in code: a text label fills the form above a bottom strip holding
 * OK and the check box. The check box starts from the stored flag, and the FormClosed handler
 * writes it back every time the form closes, however it is closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// The introduction the queue shows once to a new user: the bind variables of a job's SQL can be
    /// captured from the database automatically instead of being typed in. Ticking "Do not show
    /// this again" turns the introduction off (TParaQueue.ShowBindAutoCaptureIntro, which stores it).
    /// </summary>
    public partial class frmBindAutoCaptureIntro : Form
    {
        private readonly CheckBox chkDoNotShowAgain;

        public frmBindAutoCaptureIntro()
        {
            Text = "Auto Capture Bind Variables";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(420, 190);

            Label lblIntro = new Label();
            lblIntro.Dock = DockStyle.Fill;
            lblIntro.Padding = new Padding(12);
            lblIntro.Text = "SQL statements that use bind variables need values for them before they can be executed. "
                + "Instead of entering the values yourself, you can let the optimizer capture them: "
                + "open Bind Variables for a job and choose Auto Capture, and the values the application "
                + "used are taken from the database for each statement of the job.";

            chkDoNotShowAgain = new CheckBox();
            chkDoNotShowAgain.Text = "Do not show this again";
            chkDoNotShowAgain.AutoSize = true;
            // A ticked box means the introduction is off, so the box starts as the inverse of the
            // stored flag; if it was switched off earlier, the box opens ticked.
            chkDoNotShowAgain.Checked = !TParaQueue.Instance.ShowBindAutoCaptureIntro;

            Button btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;

            FlowLayoutPanel pnlBottom = new FlowLayoutPanel();
            pnlBottom.Dock = DockStyle.Bottom;
            pnlBottom.Height = 40;
            // With right-to-left flow, the OK button (added first) sits at the right edge and the
            // check box sits to its left.
            pnlBottom.FlowDirection = FlowDirection.RightToLeft;
            pnlBottom.Controls.Add(btnOK);
            pnlBottom.Controls.Add(chkDoNotShowAgain);

            // Docking is laid out from the last-added control back, so the Bottom panel takes its
            // strip first and the Fill label gets only the space above it; swapping these two
            // lines would let the text run under the buttons.
            Controls.Add(lblIntro);
            Controls.Add(pnlBottom);
            AcceptButton = btnOK;
            // Enter and Escape both end on OK, so the dialog has no cancel path.
            CancelButton = btnOK;
            FormClosed += new FormClosedEventHandler(frmBindAutoCaptureIntro_FormClosed);
        }

        private void frmBindAutoCaptureIntro_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This runs on every close, including Escape and the close box, so the box's state is
            // always stored.
            TParaQueue.Instance.ShowBindAutoCaptureIntro = !chkDoNotShowAgain.Checked;
        }
    }
}
