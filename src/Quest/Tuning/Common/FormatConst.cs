namespace Quest.Tuning.Common
{
    /// <summary>Number formats shared by the displays.</summary>
    public static partial class FormatConst
    {
        /// <summary>Thousands separators, and decimals (up to two) only when the number has any.</summary>
        public const string Number_Float_Optional = "#,##0.##";
    }
}
