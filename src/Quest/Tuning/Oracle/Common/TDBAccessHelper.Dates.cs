using System;
using System.Globalization;
using System.Text;
using Devart.Data.Oracle;

namespace Quest.Tuning.Oracle.Common
{
    public partial class TDBAccessHelper
    {
        /// <summary>
        /// The Oracle date format a bind type names in parentheses, e.g. "DateTime (DD-MM-YYYY
        /// HH24:MI:SS)" gives "DD-MM-YYYY HH24:MI:SS"; false when the type names none.
        /// </summary>
        public static bool GetOracleDateTimeFormat(string aType, out string aOracleFormat)
        {
            aOracleFormat = string.Empty;
            if (string.IsNullOrEmpty(aType)) return false;
            int open = aType.IndexOf('(');
            int close = aType.LastIndexOf(')');
            if (open < 0 || close <= open + 1) return false;
            aOracleFormat = aType.Substring(open + 1, close - open - 1).Trim();
            return aOracleFormat.Length > 0;
        }

        /// <summary>A date written in an Oracle date format (YYYY, MM, MON, DD, HH24, HH, MI, SS, AM).</summary>
        public static string ToOracleDateTimeString(DateTime aValue, string aOracleFormat)
        {
            return aValue.ToString(ToNetFormat(aOracleFormat), CultureInfo.InvariantCulture);
        }

        /// <summary>Reads a date written in an Oracle date format; false when the text does not match it.</summary>
        public static bool ParseOracleDate(string aText, string aOracleFormat, out OracleDate aDate)
        {
            return OracleDate.TryParse(aText, aOracleFormat, out aDate);
        }

        /// <summary>The .NET date format of an Oracle one; text in double quotes and separators are kept.</summary>
        private static string ToNetFormat(string aOracleFormat)
        {
            string f = aOracleFormat ?? string.Empty;
            StringBuilder sb = new StringBuilder();
            int i = 0;
            while (i < f.Length)
            {
                string rest = f.Substring(i).ToUpperInvariant();
                if (rest.StartsWith("YYYY")) { sb.Append("yyyy"); i += 4; }
                else if (rest.StartsWith("YY")) { sb.Append("yy"); i += 2; }
                else if (rest.StartsWith("MONTH")) { sb.Append("MMMM"); i += 5; }
                else if (rest.StartsWith("MON")) { sb.Append("MMM"); i += 3; }
                else if (rest.StartsWith("MM")) { sb.Append("MM"); i += 2; }
                else if (rest.StartsWith("MI")) { sb.Append("mm"); i += 2; }
                else if (rest.StartsWith("DD")) { sb.Append("dd"); i += 2; }
                else if (rest.StartsWith("HH24")) { sb.Append("HH"); i += 4; }
                else if (rest.StartsWith("HH12")) { sb.Append("hh"); i += 4; }
                else if (rest.StartsWith("HH")) { sb.Append("hh"); i += 2; }
                else if (rest.StartsWith("SS")) { sb.Append("ss"); i += 2; }
                else if (rest.StartsWith("AM") || rest.StartsWith("PM")) { sb.Append("tt"); i += 2; }
                else if (f[i] == '"')
                {
                    int end = f.IndexOf('"', i + 1);
                    if (end < 0) end = f.Length - 1;
                    sb.Append('\'').Append(f.Substring(i + 1, Math.Max(0, end - i - 1))).Append('\'');
                    i = end + 1;
                }
                else if (char.IsLetter(f[i])) { sb.Append('\\').Append(f[i]); i++; }
                else { sb.Append(f[i] == '/' || f[i] == ':' ? "\\" + f[i] : f[i].ToString()); i++; }
            }
            return sb.ToString();
        }
    }
}
