using System.Windows.Forms;
using DevExpress.XtraEditors;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// The main window's two pages: the optimization queue's top container (ucQueueBaseUI) and the
    /// tuning lab's (ucLabBaseUI), each filling its page above its status bar. Each container joins
    /// its own controller when it is made.
    /// </summary>
    public partial class frmQueueMain
    {
        private ucQueueBaseUI FQueueBaseUI;
        private ucLabBaseUI FLabBaseUI;

        public ucQueueBaseUI QueueBaseUI
        {
            get { return FQueueBaseUI; }
        }

        public ucLabBaseUI LabBaseUI
        {
            get { return FLabBaseUI; }
        }

        partial void StartPages()
        {
            FQueueBaseUI = new ucQueueBaseUI();
            FQueueBaseUI.StartStatusBar(AddPage(tabPageQueue, FQueueBaseUI));
            FLabBaseUI = new ucLabBaseUI();
            FLabBaseUI.StartStatusBar(AddPage(tabPageLab, FLabBaseUI));
        }

        /// <summary>Puts aContainer on aPage, filling it above a status bar panel, which it returns.</summary>
        private static PanelControl AddPage(TabPage aPage, Control aContainer)
        {
            PanelControl statusPanel = new PanelControl();
            statusPanel.Dock = DockStyle.Bottom;
            statusPanel.Height = 24;
            aContainer.Dock = DockStyle.Fill;
            aPage.Controls.Add(aContainer);
            aPage.Controls.Add(statusPanel);
            return statusPanel;
        }
    }
}
