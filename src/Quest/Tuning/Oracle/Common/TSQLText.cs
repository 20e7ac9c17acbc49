namespace Quest.Tuning.Oracle.Common
{
    /// <summary>The text of an SQL statement.</summary>
    public partial class TSQLText
    {
        public string SQLText { get; set; }
    }
}
