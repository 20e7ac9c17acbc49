namespace Quest.Tuning.Oracle.Common
{
    /// <summary>The names of the SQLClassification element of the lab XML.</summary>
    public static partial class C_Classification
    {
        public const string SQLClassification = "SQLClassification";
        public const string type = "type";
        public const string Reason = "Reason";
    }
}
