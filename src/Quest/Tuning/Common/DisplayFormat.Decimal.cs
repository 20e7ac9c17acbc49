using System.Globalization;

namespace Quest.Tuning.Common
{
    /// <summary>How numbers are shown to the user. This part: decimal values (spin editors, statistics).</summary>
    public static partial class DisplayFormat
    {
        /// <summary>A decimal whose decimals are shown only when it has any (up to four).</summary>
        public static string ToDisplayFloatOptional(decimal aValue)
        {
            return aValue.ToString("#,##0.####", CultureInfo.CurrentCulture);
        }

        /// <summary>A whole number (counts), shown as the other overloads show it.</summary>
        public static string ToDisplayFloatOptional(long aValue)
        {
            return aValue.ToString("#,##0", CultureInfo.CurrentCulture);
        }
    }
}
