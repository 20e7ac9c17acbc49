// Stands in for Devart.Data.Oracle.OracleDate: an Oracle DATE value (date and time to the second)
// that may be null; parsed from text, also by an Oracle datetime format model (e.g. DD-MON-YYYY HH24:MI:SS).
using System;
using System.Data.SqlTypes;
using System.Globalization;
using System.Text;

namespace Devart.Data.Oracle
{
    [Serializable]
    public partial struct OracleDate : IComparable, INullable
    {
        public static readonly OracleDate Null = new OracleDate();
        public static readonly OracleDate MinValue = new OracleDate(new DateTime(1, 1, 1));
        public static readonly OracleDate MaxValue = new OracleDate(new DateTime(9999, 12, 31, 23, 59, 59));

        private readonly DateTime FValue;
        private readonly bool FHasValue;

        public OracleDate(DateTime value)
        {
            // an Oracle DATE keeps whole seconds
            FValue = new DateTime(value.Year, value.Month, value.Day, value.Hour, value.Minute, value.Second);
            FHasValue = true;
        }

        public OracleDate(int year, int month, int day)
            : this(new DateTime(year, month, day))
        {
        }

        public OracleDate(int year, int month, int day, int hour, int minute, int second)
            : this(new DateTime(year, month, day, hour, minute, second))
        {
        }

        /// <summary>Parses the text like <see cref="Parse(string)"/>.</summary>
        public OracleDate(string value)
            : this(Parse(value).Value)
        {
        }

        public static OracleDate Now
        {
            get { return new OracleDate(DateTime.Now); }
        }

        public bool IsNull
        {
            get { return !FHasValue; }
        }

        /// <summary>The date and time; throws when the value is null.</summary>
        public DateTime Value
        {
            get
            {
                if (!FHasValue)
                {
                    throw new SqlNullValueException("The OracleDate is null.");
                }
                return FValue;
            }
        }

        public int Year { get { return Value.Year; } }
        public int Month { get { return Value.Month; } }
        public int Day { get { return Value.Day; } }
        public int Hour { get { return Value.Hour; } }
        public int Minute { get { return Value.Minute; } }
        public int Second { get { return Value.Second; } }

        /// <summary>Parses a date (and time) written in the current culture or the invariant one.</summary>
        public static OracleDate Parse(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            DateTime result;
            if (DateTime.TryParse(value, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out result)
                || DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out result))
            {
                return new OracleDate(result);
            }
            throw new FormatException(string.Format("'{0}' is not a valid date.", value));
        }

        /// <summary>Parses text written in an Oracle datetime format model, as TO_DATE(value, format) does
        /// (English month and day names; case of the text does not matter).</summary>
        public static OracleDate Parse(string value, string oracleFormat)
        {
            OracleDate result;
            if (TryParse(value, oracleFormat, out result))
            {
                return result;
            }
            throw new FormatException(string.Format("'{0}' does not match the date format '{1}'.", value, oracleFormat));
        }

        public static bool TryParse(string value, string oracleFormat, out OracleDate result)
        {
            result = Null;
            if (value == null || string.IsNullOrEmpty(oracleFormat))
            {
                return false;
            }
            string netFormat = ToNetFormat(oracleFormat);
            DateTime parsed;
            if (DateTime.TryParseExact(value.Trim(), netFormat, CultureInfo.InvariantCulture,
                DateTimeStyles.AllowWhiteSpaces | DateTimeStyles.AllowInnerWhite, out parsed))
            {
                result = new OracleDate(parsed);
                return true;
            }
            // Oracle matches month names regardless of case (JAN, Jan, jan)
            string title = CultureInfo.InvariantCulture.TextInfo.ToTitleCase(value.Trim().ToLowerInvariant());
            if (DateTime.TryParseExact(title, netFormat, CultureInfo.InvariantCulture,
                DateTimeStyles.AllowWhiteSpaces | DateTimeStyles.AllowInnerWhite, out parsed))
            {
                result = new OracleDate(parsed);
                return true;
            }
            return false;
        }

        /// <summary>Turns an Oracle datetime format model into a .NET custom format string.</summary>
        internal static string ToNetFormat(string oracleFormat)
        {
            string f = oracleFormat.Trim();
            StringBuilder net = new StringBuilder();
            int i = 0;
            while (i < f.Length)
            {
                string rest = f.Substring(i).ToUpperInvariant();
                if (rest.StartsWith("\""))
                {
                    int close = f.IndexOf('"', i + 1);
                    if (close < 0) close = f.Length;
                    net.Append('\'').Append(f.Substring(i + 1, close - i - 1)).Append('\'');
                    i = close + 1;
                    continue;
                }
                // Format elements that are not in this list, such as J, DDD or the FM modifier,
                // are escaped below and so must appear as those literal letters in the text,
                // whereas Oracle's TO_DATE reads them as date elements.
                string[] tokens = { "YYYY", "SYYYY", "RRRR", "YY", "RR", "MONTH", "MON", "MM", "DD", "DY", "DAY",
                                    "HH24", "HH12", "HH", "MI", "SS", "FF", "AM", "PM", "A.M.", "P.M." };
                string[] netTokens = { "yyyy", "yyyy", "yyyy", "yy", "yy", "MMMM", "MMM", "MM", "dd", "ddd", "dddd",
                                       "HH", "hh", "hh", "mm", "ss", "FFFFFFF", "tt", "tt", "tt", "tt" };
                bool matched = false;
                for (int t = 0; t < tokens.Length; t++)
                {
                    if (rest.StartsWith(tokens[t]))
                    {
                        net.Append(netTokens[t]);
                        i += tokens[t].Length;
                        matched = true;
                        break;
                    }
                }
                if (!matched)
                {
                    char c = f[i];
                    if (char.IsLetter(c) || c == '\\' || c == '%' || c == '\'')
                    {
                        net.Append('\\');
                    }
                    net.Append(c);
                    i++;
                }
            }
            return net.ToString();
        }

        public override string ToString()
        {
            return FHasValue ? FValue.ToString(CultureInfo.CurrentCulture) : "null";
        }

        public string ToString(string format)
        {
            return FHasValue ? FValue.ToString(format, CultureInfo.CurrentCulture) : "null";
        }

        public int CompareTo(object obj)
        {
            if (!(obj is OracleDate))
            {
                throw new ArgumentException("The object is not an OracleDate.");
            }
            OracleDate other = (OracleDate)obj;
            if (IsNull)
            {
                return other.IsNull ? 0 : -1;
            }
            if (other.IsNull)
            {
                return 1;
            }
            return FValue.CompareTo(other.FValue);
        }

        public override bool Equals(object obj)
        {
            return obj is OracleDate && CompareTo(obj) == 0;
        }

        public override int GetHashCode()
        {
            return FHasValue ? FValue.GetHashCode() : 0;
        }

        public static bool operator ==(OracleDate a, OracleDate b) { return a.CompareTo(b) == 0; }
        public static bool operator !=(OracleDate a, OracleDate b) { return a.CompareTo(b) != 0; }
        public static bool operator <(OracleDate a, OracleDate b) { return a.CompareTo(b) < 0; }
        public static bool operator >(OracleDate a, OracleDate b) { return a.CompareTo(b) > 0; }
        public static bool operator <=(OracleDate a, OracleDate b) { return a.CompareTo(b) <= 0; }
        public static bool operator >=(OracleDate a, OracleDate b) { return a.CompareTo(b) >= 0; }

        public static explicit operator DateTime(OracleDate value)
        {
            return value.Value;
        }

        public static implicit operator OracleDate(DateTime value)
        {
            return new OracleDate(value);
        }
    }
}
