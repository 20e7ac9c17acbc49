using System;
using System.Globalization;
using System.Numerics;

namespace Quest.Tuning.Oracle.Common
{
    public static partial class TOracleCommon
    {
        /// <summary>
        /// A statistic as it is shown: with thousands separators, and with up to two decimals
        /// when aWithDecimals (otherwise rounded to a whole number). Null shows nothing; text that
        /// is not a number is shown as it is.
        /// </summary>
        public static string ChangeNumericFormat(this object aValue, bool aWithDecimals = true)
        {
            if (aValue == null || aValue is DBNull) return string.Empty;
            string format = aWithDecimals ? "#,##0.##" : "#,##0";
            if (aValue is BigInteger) return ((BigInteger)aValue).ToString("N0", CultureInfo.CurrentCulture);
            if (aValue is IConvertible && !(aValue is string) && !(aValue is bool) && !(aValue is DateTime) && !(aValue is char))
            {
                decimal d;
                try { d = Convert.ToDecimal(aValue, CultureInfo.InvariantCulture); }
                catch (OverflowException) { return Convert.ToDouble(aValue, CultureInfo.InvariantCulture).ToString(aWithDecimals ? "#,##0.##" : "#,##0", CultureInfo.CurrentCulture); }
                return d.ToString(format, CultureInfo.CurrentCulture);
            }
            string text = aValue.ToString();
            decimal parsed;
            if (decimal.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out parsed))
                return parsed.ToString(format, CultureInfo.CurrentCulture);
            return text;
        }
    
        /// <summary>aPart as a fraction of aTotal (0.6 for 6 of 10); 0 when aTotal is 0.</summary>
        public static double GetPercent(double aPart, double aTotal)
        {
            return aTotal == 0 ? 0 : aPart / aTotal;
        }
    }
}
