namespace Quest.Tuning.Oracle
{
    /// <summary>Rich text (RTF) helpers of the Oracle modules. This part: the dodger blue header template of the charts' popups.</summary>
    public static partial class RTF
    {
        private const string BlueColor = @"\red0\green70\blue213;";
        private const string DodgerBlueColor = @"\red30\green144\blue255;";

        /// <summary>
        /// The same as WrapInHeaderBlackBlue with the named placeholders dodger blue (the lighter
        /// blue the charts use for the values).
        /// </summary>
        public static string WrapInHeaderBlackDodgerBlue(string aFormat, params int[] aBlueIndexes)
        {
            string rtf = WrapInHeaderBlackBlue(aFormat, aBlueIndexes);
            int colorTable = rtf.IndexOf(BlueColor, System.StringComparison.Ordinal);
            return colorTable < 0 ? rtf : rtf.Substring(0, colorTable) + DodgerBlueColor + rtf.Substring(colorTable + BlueColor.Length);
        }
    }
}
