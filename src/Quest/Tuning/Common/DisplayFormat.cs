using System;
using System.Globalization;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// How numbers, dates and durations are shown to the user (in the user's culture), and the
    /// reading of numbers the user or a grid shows.
    /// </summary>
    public static partial class DisplayFormat
    {
        /// <summary>A date and time in the user's short date and long time form.</summary>
        public static string ToDisplay(DateTime aValue)
        {
            if (aValue == DateTime.MinValue) return string.Empty;
            return aValue.ToString("G", CultureInfo.CurrentCulture);
        }

        /// <summary>A number with thousands separators and up to two decimals.</summary>
        public static string ToDisplay(double aValue)
        {
            return aValue.ToString("#,##0.##", CultureInfo.CurrentCulture);
        }

        /// <summary>A number whose decimals are shown only when it has any (up to four).</summary>
        public static string ToDisplayFloatOptional(double aValue)
        {
            return aValue.ToString("#,##0.####", CultureInfo.CurrentCulture);
        }

        /// <summary>A duration as hours:minutes:seconds.milliseconds, e.g. 01:02:03.004; hours go past 24.</summary>
        public static string ToDisplayHMSMS(TimeSpan aValue)
        {
            string sign = aValue < TimeSpan.Zero ? "-" : string.Empty;
            TimeSpan t = aValue.Duration();
            return string.Format(CultureInfo.InvariantCulture, "{0}{1:00}:{2:00}:{3:00}.{4:000}", sign, (long)t.TotalHours, t.Minutes, t.Seconds, t.Milliseconds);
        }

        /// <summary>A date and time written out in full (long date and long time).</summary>
        public static string ToDisplayFullLong(DateTime aValue)
        {
            return aValue.ToString("F", CultureInfo.CurrentCulture);
        }

        /// <summary>Reads a number shown in the user's culture (or the invariant one); false when it is not one.</summary>
        public static bool TryParse(string aText, out double aValue)
        {
            aValue = 0;
            if (string.IsNullOrWhiteSpace(aText)) return false;
            string s = aText.Trim();
            return double.TryParse(s, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out aValue)
                || double.TryParse(s, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out aValue);
        }

        /// <summary>A number shown as text; 0 when the text is not one.</summary>
        public static double ParseDouble(string aText)
        {
            double value;
            return TryParse(aText, out value) ? value : 0;
        }
    }
}
