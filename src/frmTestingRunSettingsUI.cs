/*
 * Keeps the test-run settings form's enabled and visible states in step with its check boxes and
 * mode flags, and turns spin-editor values into padded rich-edit links. The update methods read
 * FTestRunMode, FIsTestRunSelectedCmd and the original-SQL flags, so those must be set before the
 * methods run. Spin values are clamped to their editor's range before they are formatted for
 * display.
 */
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Quest.Tuning.Oracle.Lab;
using Quest.Tuning.Common;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;
using Quest.Tuning.Oracle.Queue.TuningLab;
using DevExpress.XtraRichEdit.Model;
using Quest.Tuning.NewUI.Controls.Utility;
using Quest.Tuning.Common.Business;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class frmTestingRunSettings : BaseXtraForm
    {
        #region Utility helper

        private void UpdateCustomOrderAndTerm()
        {
            if (FTestRunMode == TestRunMode.CustomTestRun)
            {
                // This panel appears only while the percentage-of-original option is checked and
                // no original SQL is selected.
                panel1.Visible = this.chkTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime.Checked && !FIsOriSelected;

                this.speTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime.Enabled = this.chkTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime.Checked;
                this.speTerminationCriteria_CTR_UserDefinedTime.Enabled = this.chkTerminationCriteria_CTR_UserDefinedTime.Checked;

                // Chained assignment: all three fastest and percentage controls are hidden
                // together when the run covers selected commands, which matches
                // SetCustomTermination turning those values into no termination.
                this.chkTerminationCriteria_CTR_TotalRunTimeOfFastestSQL.Visible = this.speTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime.Visible
                    = chkTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime.Visible = !FIsTestRunSelectedCmd;

                // Read after the assignment above, so this block runs only when the percentage
                // option is shown.
                if (chkTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime.Visible)
                {
                    // The percentage option can be used only when the original SQL has bind
                    // variables, and panel2 is shown exactly when it cannot.
                    this.chkTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime.Enabled = FIsOriHasBindVars;
                    panel2.Visible = ! this.chkTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime.Enabled;
                }
            }
            else
            {
                this.speCustomTermOriginRunTime.Enabled = this.chkCustomTermPercentOfOriginal.Checked;
                this.timeEdtCustomTermUserDefined.Enabled = this.chkCustomTermUserDefine.Checked;
                // These two panels depend on FIsOriSelected in opposite ways: one shows only when
                // the original is selected and user-defined time is checked, the other only when
                // it is not selected and percentage is checked.
                this.pnlAllowTerminateOriginal.Visible = FIsOriSelected && this.chkCustomTermUserDefine.Checked;
                this.pnlPercentageOriginal.Visible = !FIsOriSelected && this.chkCustomTermPercentOfOriginal.Checked;

                // The reuse and include options and the choice of label text all follow
                // FIsOriHasTime.
                this.chkReuseOriginal.Visible = FIsOriHasTime;
                this.chkIncludeOriginal.Visible = FIsOriHasTime;
                this.lblPerctageOriginal.Text = FIsOriHasTime ? rcTestRunSettings.PercentOriginal_Choice : rcTestRunSettings.PercentOriginal_NoChoice;
            }
        }

        private void UpdateCustomSQLToTestRun()
        {
            this.lblCustomSQLToRunTitle.Text = FIsTestRunSelectedCmd ? rcTestRunSettings.TestRunAllSelectedAlternativesWithCriteria : rcTestRunSettings.TestRunAllAlternativesWithCriteria;
            this.chkCustomSQLToRunExecuteAll.Text = FIsTestRunSelectedCmd ? rcQueueUI.AllSelectedAltErnatives : rcQueueUI.AllAltErnatives;

            // One check box enables the minimum, maximum and percentage editors together.
            this.speCustomSQLToRunMinExecute.Enabled = this.speCustomSQLToRunMaxExecute.Enabled = this.speCustomSQLToRunPercentage.Enabled
                = this.chkCustomSQLToRunPercentage.Checked;
            this.speCustomSQLToRunLowestCost.Enabled = this.chkCustomSQLToRunLowestCost.Checked;
            this.speCustomSQLToRunLessPercentage.Enabled = this.chkCustomSQLToRunLessPercentage.Checked;
            this.speCustomSQLToRunLessNTime.Enabled = this.chkCustomSQLToRunLessNTime.Checked;
        }

        /// <summary>
        /// Get the value in the editor, bound by the range of the editor
        /// </summary>
        private decimal GetBoundedValue(SpinEdit se)
        {
            // Clamps into the range MinValue to MaxValue; for example, with a range of 1 to 100, a
            // value of 250 gives 100 and -5 gives 1.
            return Math.Min(se.Properties.MaxValue, Math.Max(se.Properties.MinValue, se.Value));
        }

        private decimal GetBoundedValue(HyperLinkSpinEdit se)
        {
            return Math.Min(se.MaxValue, Math.Max(se.MinValue, se.Value));
        }

        /// <summary>
        /// Change a SpinEdit to RichTextLink
        /// </summary>
        private RichEditLink SpinEditToRichLink(SpinEdit se)
        {
            string text = DisplayFormat.ToDisplayFloatOptional(this.GetBoundedValue(se));
            // The editor's Name is passed along with the text of the value it shows.
            return new RichEditLink( DisplayShortTextAsLink(text), se.Name);
        }

        /// <summary>
        /// Display a short text with spaces around it so that there is a blank area for pressing
        /// look better with selected link too.
        /// </summary>
        private string DisplayShortTextAsLink(string s)
        {
            // For example, "5" becomes " 5 ".
            return " " + s + " ";
        }
        #endregion

    }
}
