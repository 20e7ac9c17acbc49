using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// The optimization queue's preferences: its pages (ucPrefQueueOptions,
    /// ucPrefQueueTerminationCriteria) on tabs, each showing the stored settings. OK checks and
    /// stores every page and closes; a page that refuses is shown with its reason and the dialog
    /// stays open. Cancel stores nothing.
    /// </summary>
    public partial class frmQueuePreferences : XtraForm
    {
        private readonly TabControl FTabs = new TabControl();
        private readonly ucPrefBase[] FPages;

        /// <summary>Opens on the termination criteria page when aShowTermination, else on the options.</summary>
        public frmQueuePreferences(bool aShowTermination)
        {
            FPages = new ucPrefBase[] { new ucPrefQueueOptions(), new ucPrefQueueTerminationCriteria() };
            string[] titles = { "Options", "Termination Criteria" };
            Text = "Optimization Queue Preferences";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(640, 520);

            FTabs.Dock = DockStyle.Fill;
            for (int i = 0; i < FPages.Length; i++)
            {
                TabPage page = new TabPage(titles[i]);
                FPages[i].Dock = DockStyle.Fill;
                page.Controls.Add(FPages[i]);
                FTabs.TabPages.Add(page);
                string error;
                if (!FPages[i].LoadSetting(out error))
                    XtraMessageBox.Show(error, titles[i], MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            FTabs.SelectedIndex = aShowTermination ? 1 : 0;

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 40, Padding = new Padding(6) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            Button ok = new Button { Text = "OK" };
            ok.Click += (s, e) => SaveAndClose();
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(FTabs);
            Controls.Add(buttons);
        }

        private void SaveAndClose()
        {
            for (int i = 0; i < FPages.Length; i++)
            {
                string error;
                if (!FPages[i].ValidateAndSave(out error))
                {
                    FTabs.SelectedIndex = i;
                    XtraMessageBox.Show(error, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            DialogResult = DialogResult.OK;
        }
    }
}
