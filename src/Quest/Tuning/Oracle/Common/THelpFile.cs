using System.Globalization;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Joins controls to topics of the Oracle help file: F1 on a control (or on any control inside
    /// it, for the cascade) opens the help file, which the HelpProvider's HelpNamespace names
    /// (TOracleCommon.GetOracleHelpFile), at the topic's id.
    /// </summary>
    public static partial class THelpFile
    {
        /// <summary>The topic id of aTopic, as the keyword a HelpProvider and Help.ShowHelp take.</summary>
        public static string GetHelpId(HelpTopics aTopic)
        {
            return ((int)aTopic).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>F1 on aControl opens the help at aTopic.</summary>
        public static void AssignHelpTopic(HelpProvider aProvider, Control aControl, HelpTopics aTopic)
        {
            if (aProvider == null || aControl == null)
                return;
            aProvider.SetHelpNavigator(aControl, HelpNavigator.TopicId);
            aProvider.SetHelpKeyword(aControl, GetHelpId(aTopic));
            aProvider.SetShowHelp(aControl, true);
        }

        /// <summary>F1 on aControl or on any control inside it opens the help at aTopic.</summary>
        public static void AssignHelpTopicCascade(HelpProvider aProvider, Control aControl, HelpTopics aTopic)
        {
            if (aProvider == null || aControl == null)
                return;
            AssignHelpTopic(aProvider, aControl, aTopic);
            foreach (Control child in aControl.Controls)
                AssignHelpTopicCascade(aProvider, child, aTopic);
        }
    }
}
