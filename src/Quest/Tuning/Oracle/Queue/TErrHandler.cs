namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>The text of the last engine error TWinErrHandler converted for the user.</summary>
    public static class TErrHandler
    {
        private static string FMessage = string.Empty;

        /// <summary>The converted text; empty before the first conversion.</summary>
        public static string Message
        {
            get { return FMessage; }
            internal set { FMessage = value ?? string.Empty; }
        }
    }
}
