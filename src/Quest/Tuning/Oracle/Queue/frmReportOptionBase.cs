using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// The dialog the queue's report options share: one check box per report section, each bound to
    /// a queue setting (TParaQueue) and its stored key. OK writes the choices to the settings and
    /// stores them ("T"/"F", as the other queue settings are); Cancel leaves them as they were.
    /// </summary>
    public partial class frmReportOptionBase : Form
    {
        private class TSection
        {
            public CheckBox Box;
            public TParaBase.ChkProp Setting;
            public TParaBase.ParameterKey Key;
        }

        private readonly List<TSection> FSections = new List<TSection>();
        private readonly FlowLayoutPanel pnlSections;
        private readonly Button btnOK;
        private readonly Button btnCancel;

        public frmReportOptionBase()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 300);

            pnlSections = new FlowLayoutPanel();
            pnlSections.Dock = DockStyle.Fill;
            pnlSections.FlowDirection = FlowDirection.TopDown;
            pnlSections.WrapContents = false;
            pnlSections.AutoScroll = true;
            pnlSections.Padding = new Padding(10);

            FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            pnlButtons.Height = 40;
            btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Click += new EventHandler(btnOK_Click);
            pnlButtons.Controls.Add(btnCancel);
            pnlButtons.Controls.Add(btnOK);

            Controls.Add(pnlSections);
            Controls.Add(pnlButtons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>Adds the check box of a report section, showing the setting's present value.</summary>
        protected CheckBox AddSection(string aCaption, TParaBase.ChkProp aSetting, TParaBase.ParameterKey aKey)
        {
            CheckBox box = new CheckBox();
            box.Text = aCaption;
            box.AutoSize = true;
            box.Checked = aSetting.Value;
            pnlSections.Controls.Add(box);
            FSections.Add(new TSection { Box = box, Setting = aSetting, Key = aKey });
            return box;
        }

        /// <summary>Adds a control of the form's own (a choice that is not a check box) to the sections.</summary>
        protected void AddControl(Control aControl)
        {
            pnlSections.Controls.Add(aControl);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            foreach (TSection section in FSections)
            {
                section.Setting.Value = section.Box.Checked;
                TConnectionManager.SetParameterValue(section.Key, section.Box.Checked ? "T" : "F");
            }
        }
    }
}
