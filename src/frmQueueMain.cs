/*
 * Builds the main window: a tab control with the queue page and the lab page fills the form above
 * a status strip holding one stretching label.
 */
using System;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// The main window: one page for the optimization queue, one for the tuning lab.
    /// </summary>
    public partial class frmQueueMain : Form
    {
        private TabControl tabMain;
        private TabPage tabPageQueue;
        private TabPage tabPageLab;
        private StatusStrip statusMain;
        private ToolStripStatusLabel lblStatus;

        public frmQueueMain()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it fills tabPageQueue and tabPageLab, and
            // before StartHost, whose request handler selects those pages.
            StartPages();
            StartHost();
        }

        /// <summary>Puts the queue's and the lab's containers on their pages.</summary>
        partial void StartPages();

        public TabPage QueuePage
        {
            get { return tabPageQueue; }
        }

        public TabPage LabPage
        {
            get { return tabPageLab; }
        }

        private void InitializeComponent()
        {
            tabMain = new TabControl();
            tabPageQueue = new TabPage();
            tabPageLab = new TabPage();
            statusMain = new StatusStrip();
            lblStatus = new ToolStripStatusLabel();
            tabMain.SuspendLayout();
            SuspendLayout();
            tabPageQueue.Name = "tabPageQueue";
            tabPageQueue.Text = "Optimization Queue";
            tabPageLab.Name = "tabPageLab";
            tabPageLab.Text = "Tuning Lab";
            tabMain.Name = "tabMain";
            tabMain.Dock = DockStyle.Fill;
            tabMain.TabPages.Add(tabPageQueue);
            tabMain.TabPages.Add(tabPageLab);
            lblStatus.Name = "lblStatus";
            lblStatus.Spring = true;
            lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            statusMain.Name = "statusMain";
            statusMain.Items.Add(lblStatus);
            Name = "frmQueueMain";
            Text = "Optimization Queue and Tuning Lab";
            ClientSize = new System.Drawing.Size(1440, 900);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(tabMain);
            Controls.Add(statusMain);
            tabMain.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
