using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucScenarioExplorerGrid
    {
        /// <summary>
        /// One click on the check box of a row selects (or unselects) the scenario: the editor's
        /// value is turned over and posted to the row at once, so the bound scenario takes it
        /// without the user having to leave the cell. The handler leaves the editor after the
        /// click, so a shown editor turns over once per click.
        /// </summary>
        private void ActiveEditor_MouseUp(object sender, MouseEventArgs e)
        {
            CheckEdit edit = sender as CheckEdit;
            if (edit == null || e.Button != MouseButtons.Left)
                return;
            edit.MouseUp -= ActiveEditor_MouseUp;
            edit.Checked = !edit.Checked;
            grdViewScenarioExplorer.PostEditor();
            grdViewScenarioExplorer.UpdateCurrentRow();
        }
    }
}
