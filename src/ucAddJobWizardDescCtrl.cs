/*
 * Mirrors the queue setting ShowAddJobDesc in a check box beside a read-only description: the
 * constructor loads the setting, and each check change writes it back.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using Quest.Tuning.MessageBox;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucAddJobWizardDescCtrl : Quest.Tuning.Common.BaseXtraUserControl
    {
        public ucAddJobWizardDescCtrl()
        {
            InitializeComponent();
            // Runs after InitializeComponent has wired the handler, so a changed value is written
            // straight back once.
            chkShowDescAsFirstPage.Checked = TParaQueue.Instance.ShowAddJobDesc;
        }

        private void chkShowDescAsFirstPage_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                TParaQueue.Instance.ShowAddJobDesc = chkShowDescAsFirstPage.Checked;
            }
            catch (Exception ex)
            {
                // The check box keeps its new state even when saving the setting fails.
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
        }        
    }
}
