using System;
using System.Globalization;

namespace Quest.Tuning.Common
{
    public static partial class TCommon
    {
        private static readonly string[] FShortNumberSuffixes = { "", "K", "M", "B", "T" };

        /// <summary>
        /// A number shortened for a chart label: thousands as K, millions as M, billions as B and
        /// trillions as T, the rest formatted with aFormat (1234567 gives "1.23M").
        /// </summary>
        public static string ShortNumberString(double aValue, string aFormat)
        {
            double v = Math.Abs(aValue);
            int i = 0;
            while (v >= 1000 && i < FShortNumberSuffixes.Length - 1)
            {
                v /= 1000;
                i++;
            }
            string text = v.ToString(aFormat, CultureInfo.CurrentCulture) + FShortNumberSuffixes[i];
            return aValue < 0 ? "-" + text : text;
        }
    }
}
