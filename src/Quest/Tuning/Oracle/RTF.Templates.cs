using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace Quest.Tuning.Oracle
{
    /// <summary>
    /// Rich text (RTF) helpers of the Oracle modules. This part: the templates the popups and
    /// explanation labels are filled from (DevExpressRichTextEdit.RtfFormat fills {0}, {1}, ...).
    /// </summary>
    public static partial class RTF
    {
        private const string Header =
            @"{\rtf1\ansi\deff0{\fonttbl{\f0\fswiss Tahoma;}}" +
            @"{\colortbl ;\red0\green0\blue0;\red0\green70\blue213;\red128\green128\blue128;\red192\green0\blue0;}" +
            @"\f0\fs17 ";

        private static readonly Regex FPlaceholder = new Regex(@"\{(\d+)\}");

        /// <summary>An information popup: {0} the title (bold, blue), {1} the message below it.</summary>
        public static readonly string Template_Popup_Info = Header + @"\cf2\b {0}\b0\cf1\par {1}\par}";

        /// <summary>An error popup: {0} the title (bold, red), {1} the message below it.</summary>
        public static readonly string Template_Popup_Error = Header + @"\cf4\b {0}\b0\cf1\par {1}\par}";

        /// <summary>
        /// An RTF template of aFormat: its text black, the placeholders named in aBlueIndexes blue
        /// (the values), the other placeholders black. The text is escaped; the placeholders stay
        /// for RtfFormat to fill.
        /// </summary>
        public static string WrapInHeaderBlackBlue(string aFormat, params int[] aBlueIndexes)
        {
            return Wrap(aFormat, 2, aBlueIndexes);
        }

        /// <summary>An RTF template of aFormat in black; its placeholders stay for RtfFormat to fill.</summary>
        public static string WrapInHeader(string aFormat)
        {
            return Wrap(aFormat, 1, null);
        }

        /// <summary>The same as WrapInHeaderBlackBlue with the named placeholders grey (values not current, e.g. while paused).</summary>
        public static string WrapInHeaderBlackGrey(string aFormat, params int[] aGreyIndexes)
        {
            return Wrap(aFormat, 3, aGreyIndexes);
        }

        private static string Wrap(string aFormat, int aColor, int[] aIndexes)
        {
            StringBuilder sb = new StringBuilder(Header);
            sb.Append(@"\cf1 ");
            string format = aFormat ?? string.Empty;
            int at = 0;
            foreach (Match m in FPlaceholder.Matches(format))
            {
                sb.Append(RTFEscape(format.Substring(at, m.Index - at)));
                int index = int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
                bool colored = aIndexes != null && System.Array.IndexOf(aIndexes, index) >= 0;
                if (colored) sb.Append(@"\cf").Append(aColor).Append(' ');
                sb.Append(m.Value);
                if (colored) sb.Append(@"\cf1 ");
                at = m.Index + m.Length;
            }
            sb.Append(RTFEscape(format.Substring(at)));
            sb.Append("}");
            return sb.ToString();
        }
    }
}
