/*
 * Extends frmReportOptionBase with seven check-box sections bound to TParaQueue settings, then
 * appends a label and a drop-down for the plan display to the same section panel. Pressing OK
 * first runs the base's click handler, which stores the check boxes. The form then closes, and
 * this form's FormClosed handler stores the plan display, but only when the result is OK.
 */
using System;
using System.Windows.Forms;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// The options of the job report: which parts each SQL shows (information, user comment, the
    /// original SQL's text, plan and converted text, the best alternative's text and plan) and how
    /// plans are drawn.
    /// </summary>
    public partial class frmQueueJobReportOption : frmReportOptionBase
    {
        private readonly ComboBox cbxImageMode;

        public frmQueueJobReportOption()
        {
            Text = "Job Report Options";
            TParaQueue para = TParaQueue.Instance;
            AddSection("SQL information", para.JobSQLInformation, TParaBase.ParameterKey.Job_Report_SQL_Information);
            AddSection("SQL user comment", para.JobSQLUserComment, TParaBase.ParameterKey.Job_Report_SQL_User_Comment);
            AddSection("Original SQL text", para.JobOriginalSQLText, TParaBase.ParameterKey.Job_Report_Original_SQL_Text);
            AddSection("Original SQL plan", para.JobOriginalSQLPlan, TParaBase.ParameterKey.Job_Report_Original_SQL_Plan);
            AddSection("Original converted SQL", para.JobOriginalSQLConverted, TParaBase.ParameterKey.Job_Report_Original_Converted_SQL);
            AddSection("Best alternative SQL text", para.JobBestAlternativeSQLText, TParaBase.ParameterKey.Job_Report_Best_Alternative_SQL_Text);
            AddSection("Best alternative SQL plan", para.JobBestAlternativeSQLPlan, TParaBase.ParameterKey.Job_Report_Best_Alternative_SQL_Plan);

            cbxImageMode = new ComboBox();
            cbxImageMode.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxImageMode.Width = 200;
            // The items are the enum values themselves, so SelectedItem can be cast straight back
            // to TPlanImageMode without parsing text.
            foreach (TPlanImageMode mode in Enum.GetValues(typeof(TPlanImageMode)))
            {
                cbxImageMode.Items.Add(mode);
            }
            // A stored value that matches no item leaves nothing selected; the type test in the
            // close handler then skips storing.
            cbxImageMode.SelectedItem = para.JobSQLImageModeSelectedValue.Value;
            Label lblImageMode = new Label();
            lblImageMode.Text = "Plan display";
            lblImageMode.AutoSize = true;
            AddControl(lblImageMode);
            AddControl(cbxImageMode);
            FormClosed += new FormClosedEventHandler(frmQueueJobReportOption_FormClosed);
        }

        /// <summary>On OK, the plan display chosen is written to the setting and stored.</summary>
        private void frmQueueJobReportOption_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Cancel, Escape or the close box leave the plan display setting and its stored value
            // unchanged.
            if (DialogResult != DialogResult.OK) return;
            // A null selection fails this type test, so the setting is not overwritten with
            // nothing.
            if (cbxImageMode.SelectedItem is TPlanImageMode)
            {
                TPlanImageMode mode = (TPlanImageMode)cbxImageMode.SelectedItem;
                TParaQueue.Instance.JobSQLImageModeSelectedValue.Value = mode;
                // The mode is stored as the enum member's name, the text ToString gives.
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Job_Report_Image_Mode_Selected_Value, mode.ToString());
            }
        }
    }
}
