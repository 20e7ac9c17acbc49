using System.Globalization;

namespace Quest.Tuning.Common
{
    /// <summary>Whole numbers as they are shown, also callable as runCount.ToDisplay().</summary>
    public static partial class DisplayFormat
    {
        /// <summary>A whole number with thousands separators.</summary>
        public static string ToDisplay(this int aValue)
        {
            return aValue.ToString("#,##0", CultureInfo.CurrentCulture);
        }

        /// <summary>A whole number with thousands separators.</summary>
        public static string ToDisplay(this long aValue)
        {
            return aValue.ToString("#,##0", CultureInfo.CurrentCulture);
        }
    }
}
