using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// The add-queue-job wizard's page of SQL text: the statements typed or pasted in syeSQLBuffer
    /// become one paste-scan job (AddGroupJob_SQLBuffer), parsed and executed with the page's
    /// schemas. Names of the page's parts are those of ConstAddQueueJobWizardSQLBuffer.
    /// </summary>
    public partial class ucAddQueueJobWizardSQLBuffer : ucAddJobWizardCtrlBase
    {
        public SQLTextEditorCtrl syeSQLBuffer;

        public ucAddQueueJobWizardSQLBuffer()
        {
            Name = ConstAddQueueJobWizardSQLBuffer.ucAddQueueJobWizardSQLBuffer;
            syeSQLBuffer = new SQLTextEditorCtrl();
            syeSQLBuffer.Name = ConstAddQueueJobWizardSQLBuffer.syeSQLBuffer;
            syeSQLBuffer.Dock = DockStyle.Fill;
            syeSQLBuffer.barSQLTextEditor.Visible = false;
            pnlContent.Controls.Add(syeSQLBuffer);
            lblSelectSchema.Name = ConstAddQueueJobWizardSQLBuffer.lblSelectSchema;
            lkpParsingUser.Name = ConstAddQueueJobWizardSQLBuffer.lkpParsingUser;
            lkpParsingUserEXE.Name = ConstAddQueueJobWizardSQLBuffer.lkpParsingUserEXE;
        }

        /// <summary>Forgets the layout the page kept under aModule.</summary>
        public static bool ResetDefaultLayout(TOracleCommon.Layouts aModule)
        {
            return DeleteLayout(aModule, ConstAddQueueJobWizardSQLBuffer.ucAddQueueJobWizardSQLBuffer);
        }

        /// <summary>One job of the SQL text, when there is any, in a group of the queue.</summary>
        public CommonScanGroup AddGroupJob_SQLBuffer
        {
            get
            {
                CommonScanGroup group = new CommonScanGroup { GroupSource = TGroupSource.Queue };
                string text = syeSQLBuffer.SQLText;
                if (string.IsNullOrWhiteSpace(text))
                    return group;
                group.CommonScanJobs.Add(new CommonScanJob
                {
                    JobType = TCommonScanJobType.SQLFrom,
                    JobSubType = TCommonScanJobSubType.Buffer,
                    Name = rcAddJob.SQLText,
                    FromSQLText = text,
                    PathORSchema = ParsingUser,
                    ParsingSchema = ParsingUser,
                    ParsingSchemaEXE = ParsingUserEXE,
                });
                return group;
            }
        }
    }
}
