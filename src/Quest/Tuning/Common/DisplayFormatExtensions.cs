using System;

namespace Quest.Tuning.Common
{
    /// <summary>The display forms of DisplayFormat, also callable on the value (value.ToDisplay()).</summary>
    public static partial class DisplayFormatExtensions
    {
        /// <summary>A number with thousands separators and up to two decimals.</summary>
        public static string ToDisplay(this double aValue)
        {
            return DisplayFormat.ToDisplay(aValue);
        }

        /// <summary>A duration as hours:minutes:seconds.milliseconds.</summary>
        public static string ToDisplayHMSMS(this TimeSpan aValue)
        {
            return DisplayFormat.ToDisplayHMSMS(aValue);
        }
    }
}
