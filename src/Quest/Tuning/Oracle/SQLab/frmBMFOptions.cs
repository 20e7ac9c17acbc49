using System.Drawing;
using System.Windows.Forms;
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.SQLab
{
    /// <summary>
    /// Asked before a scalability test is handed to the benchmark program (a version that takes
    /// the newer command): says what is sent and where; OK sends it, Cancel does not.
    /// </summary>
    public partial class frmBMFOptions : Form
    {
        public frmBMFOptions()
        {
            Text = "Scalability Test";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            Size = new Size(460, 200);

            Label text = new Label
            {
                Dock = DockStyle.Fill,
                Padding = new Padding(10),
                Text = "The SQL and its alternatives, with their bind variables and the connection, are sent to the benchmark program ("
                    + TBMFProcessor.ExecutablePath + "), which opens a scalability test of them.",
            };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, AutoSize = true };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, AutoSize = true };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Padding = new Padding(4) };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(text);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
