using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>Helpers shared by the Oracle modules. This part: the Oracle help file.</summary>
    public static partial class TOracleCommon
    {
        /// <summary>File name of the Oracle help file, looked for beside the program.</summary>
        public const string OracleHelpFileName = "OracleHelp.chm";

        /// <summary>Full path of the Oracle help file (beside the program), as HelpProvider.HelpNamespace takes it.</summary>
        public static string GetOracleHelpFile()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, OracleHelpFileName);
        }

        /// <summary>
        /// Opens the Oracle help file at topic aTopicId, over aParent. Where the help file is not
        /// installed the user is told so instead.
        /// </summary>
        public static void ShowOracleHelpTopic(Control aParent, int aTopicId)
        {
            string file = GetOracleHelpFile();
            if (!File.Exists(file))
            {
                System.Windows.Forms.MessageBox.Show(aParent, "The help file " + file + " is not installed.", Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Help.ShowHelp(aParent, file, HelpNavigator.TopicId, aTopicId.ToString(CultureInfo.InvariantCulture));
        }
    }
}
