using System.Globalization;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>Helpers shared by the Oracle modules. This part: percentages of decimal values.</summary>
    public static partial class TOracleCommon
    {
        /// <summary>
        /// aPart as a fraction of aTotal, with aText set to it as a percentage for display ("60%"
        /// for 6 of 10, one decimal at most); 0 and "0%" when aTotal is 0.
        /// </summary>
        public static decimal GetPercent(decimal aPart, decimal aTotal, ref string aText)
        {
            decimal fraction = aTotal == 0 ? 0 : aPart / aTotal;
            aText = (fraction * 100).ToString("0.#", CultureInfo.CurrentCulture) + "%";
            return fraction;
        }
    }
}
