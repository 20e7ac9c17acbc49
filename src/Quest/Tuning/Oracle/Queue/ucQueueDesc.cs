using System;
using System.Drawing;
using System.Windows.Forms;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// The queue's "Create New Job" page: the view the batch tree brings to the front on its
    /// create-new-job node. It shows what a job is and how the add-job wizard goes; the page is
    /// built when the view comes to the front and discarded when the tree leaves the node.
    /// </summary>
    public partial class ucQueueDesc : BaseUserControlMidLvl
    {
        private readonly Label lblTitle;
        private readonly Label lblDescription;

        public ucQueueDesc()
        {
            lblTitle = new Label();
            lblTitle.Dock = DockStyle.Top;
            lblTitle.AutoSize = false;
            lblTitle.Height = 32;
            lblTitle.Padding = new Padding(8, 8, 8, 0);
            lblTitle.Font = new Font(Font.FontFamily, Font.Size + 3, FontStyle.Bold);

            lblDescription = new Label();
            lblDescription.Dock = DockStyle.Fill;
            lblDescription.AutoSize = false;
            lblDescription.Padding = new Padding(8);

            Controls.Add(lblDescription);
            Controls.Add(lblTitle);
            Load += new EventHandler(ucQueueDesc_Load);
        }

        private void ucQueueDesc_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;
            AddUserControlToBase(TQueueUserControl.ucQueueDesc, this);
        }

        private void ShowPage()
        {
            lblTitle.Text = rcQueueUI.TreeNode_CreateNewTask;
            lblDescription.Text = rcQueueMidUI.QueueDesc_Text;
        }

        private void DiscardPage()
        {
            lblTitle.Text = string.Empty;
            lblDescription.Text = string.Empty;
        }

        /// <summary>
        /// Queue_BringUIToFront builds the page and brings the view to the front;
        /// Queue_DiscardBrowser empties it. Other requests go to the container.
        /// </summary>
        public override object ExecuteInUIFromUserControl(object aAction, object bObject)
        {
            if (aAction is TQueueUItoUIActions)
            {
                switch ((TQueueUItoUIActions)aAction)
                {
                    case TQueueUItoUIActions.Queue_BringUIToFront:
                        ShowPage();
                        BringToFront();
                        return null;
                    case TQueueUItoUIActions.Queue_DiscardBrowser:
                        DiscardPage();
                        return null;
                }
            }
            return base.ExecuteInUIFromUserControl(aAction, bObject);
        }
    }
}
