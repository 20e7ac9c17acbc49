namespace Quest.Tuning.Oracle.Common
{
    /// <summary>Helpers shared by the Oracle modules. This part: a decimal fraction without display text.</summary>
    public static partial class TOracleCommon
    {
        /// <summary>aPart as a fraction of aTotal (0.4 for 4 of 10); 0 when aTotal is 0.</summary>
        public static decimal GetPercent(decimal aPart, decimal aTotal)
        {
            return aTotal == 0 ? 0 : aPart / aTotal;
        }
    }
}
