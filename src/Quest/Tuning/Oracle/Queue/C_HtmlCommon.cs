namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>Texts shared by the HTML detail pages of the queue and the lab.</summary>
    public static partial class C_HtmlCommon
    {
        /// <summary>The name shown for a user-made (custom) setting or alternative.</summary>
        public const string C_Custom = "Custom";
    }
}
