namespace Quest.Tuning.Common
{
    /// <summary>Text forms of the common enum types, as the engines read them in a command.</summary>
    public static partial class TCommonTypeChange
    {
        /// <summary>The Type attribute of an engine command: "Oracle" for Oracle.</summary>
        public static string DatabaseTypeToStr(TDatabaseType aDatabaseType)
        {
            switch (aDatabaseType)
            {
                case TDatabaseType.Oracle:
                    return "Oracle";
                default:
                    return aDatabaseType.ToString();
            }
        }
    }
}
