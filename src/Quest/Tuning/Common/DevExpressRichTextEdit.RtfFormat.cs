using System.Globalization;
using System.Text.RegularExpressions;

namespace Quest.Tuning.Common
{
    /// <summary>The rich text box of the program. This part: filling RTF templates.</summary>
    public partial class DevExpressRichTextEdit
    {
        private static readonly Regex FPlaceholder = new Regex(@"\{(\d+)\}");

        /// <summary>
        /// Fills the {0}, {1}, ... placeholders of an RTF template with the arguments; the RTF's
        /// own braces are left alone (string.Format would take them for placeholders). A
        /// placeholder without an argument stays as it is. The arguments are put in as given, so
        /// text that may hold RTF control characters is to be escaped first (RTF.RTFEscape).
        /// </summary>
        public static string RtfFormat(string aTemplate, params object[] aArgs)
        {
            if (aTemplate == null) return string.Empty;
            return FPlaceholder.Replace(aTemplate, m =>
            {
                int i = int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
                if (aArgs == null || i >= aArgs.Length) return m.Value;
                return aArgs[i] == null ? string.Empty : System.Convert.ToString(aArgs[i], CultureInfo.CurrentCulture);
            });
        }
    }
}
