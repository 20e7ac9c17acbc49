/*
 * Builds a fixed-height wizard button bar. Four 80-pixel buttons sit in a right-to-left flow panel
 * that fills the control. The buttons are public fields so the hosting form can wire their events.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Quest.Tuning.Common
{
    /// <summary>The button bar of a wizard (frmWizardUI): Back, Next, Finish and Cancel, right-aligned.</summary>
    public partial class ucWizardCommonBtnControl : XtraUserControl
    {
        public SimpleButton btnBack;
        public SimpleButton btnNext;
        public SimpleButton btnFinish;
        public SimpleButton btnCancel;

        public ucWizardCommonBtnControl()
        {
            btnBack = new SimpleButton { Name = "btnBack", Text = "< Back", Width = 80 };
            btnNext = new SimpleButton { Name = "btnNext", Text = "Next >", Width = 80 };
            btnFinish = new SimpleButton { Name = "btnFinish", Text = "Finish", Width = 80 };
            // When this button is clicked on a modal form, its DialogResult closes that form with
            // Cancel.
            btnCancel = new SimpleButton { Name = "btnCancel", Text = "Cancel", Width = 80, DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
            // In right-to-left flow the first control added sits rightmost, so the bar reads Back,
            // Next, Finish, Cancel from left to right.
            buttons.Controls.AddRange(new Control[] { btnCancel, btnFinish, btnNext, btnBack });
            Controls.Add(buttons);
            Height = 40;
        }
    }
}
