using System.Threading;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Common
{
    public partial class OraReport
    {
        /// <summary>Shows the preview dialog in the report's culture, then goes back to the program's culture.</summary>
        public DialogResult ShowPreviewDialogCustom()
        {
            Thread.CurrentThread.CurrentUICulture = ReportCurrentUICulture;
            try
            {
                return ShowPreviewDialog();
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = SystemCurrentUICulture;
            }
        }
    }
}
