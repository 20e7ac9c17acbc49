using System.Text;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// The preference page of the optimization (SQL rewrite) intelligence. This part: the names
    /// the lab shows for the chosen predefined set and level.
    /// </summary>
    public partial class ucPrefOptzInt : UserControl
    {
        /// <summary>
        /// The display names of a predefined hint set (its stored name in words:
        /// "UseOracleOptimizationHints" is "Use Oracle Optimization Hints") and of the level
        /// chosen for optimization.
        /// </summary>
        public static void GetLocalizedOptInt(string aSetName, out string aSetLocalized, out string aLevelLocalized)
        {
            aSetLocalized = NameToWords(aSetName);
            aLevelLocalized = TParaOptz.Instance.OptzIntLevelName;
        }

        /// <summary>A stored name in words: a capital letter after a small one, or an underscore, starts a word.</summary>
        internal static string NameToWords(string aName)
        {
            if (string.IsNullOrEmpty(aName)) return string.Empty;
            StringBuilder sb = new StringBuilder(aName.Length + 8);
            for (int i = 0; i < aName.Length; i++)
            {
                char c = aName[i];
                if (c == '_')
                {
                    if (sb.Length > 0 && sb[sb.Length - 1] != ' ') sb.Append(' ');
                    continue;
                }
                if (i > 0 && char.IsUpper(c) && char.IsLower(aName[i - 1]) && sb[sb.Length - 1] != ' ')
                    sb.Append(' ');
                sb.Append(c);
            }
            return sb.ToString().Trim();
        }
    }
}
