using System.Globalization;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>Helpers shared by the Oracle modules. This part: percentages for display.</summary>
    public static partial class TOracleCommon
    {
        /// <summary>
        /// aPart as a fraction of aTotal (GetPercent), with aText set to it as a percentage for
        /// display ("60%" for 6 of 10, one decimal at most); 0 and "0%" when aTotal is 0.
        /// </summary>
        public static double GetPercent(double aPart, double aTotal, ref string aText)
        {
            double fraction = GetPercent(aPart, aTotal);
            aText = (fraction * 100).ToString("0.#", CultureInfo.CurrentCulture) + "%";
            return fraction;
        }
    }
}
