using System.Text;

namespace Quest.Tuning.Oracle
{
    /// <summary>Rich text (RTF) helpers of the Oracle modules. This part: escaping text.</summary>
    public static partial class RTF
    {
        /// <summary>
        /// Text made safe to put in RTF: \, { and } are escaped, line breaks become \line and
        /// characters beyond ASCII become \uN? escapes.
        /// </summary>
        public static string RTFEscape(string aText)
        {
            if (string.IsNullOrEmpty(aText)) return string.Empty;
            StringBuilder sb = new StringBuilder(aText.Length + 16);
            for (int i = 0; i < aText.Length; i++)
            {
                char c = aText[i];
                switch (c)
                {
                    case '\\': sb.Append(@"\\"); break;
                    case '{': sb.Append(@"\{"); break;
                    case '}': sb.Append(@"\}"); break;
                    case '\r':
                        if (i + 1 < aText.Length && aText[i + 1] == '\n') i++;
                        sb.Append(@"\line ");
                        break;
                    case '\n': sb.Append(@"\line "); break;
                    default:
                        if (c > 127) sb.Append(@"\u").Append((int)(short)c).Append('?');
                        else sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }
    }
}
