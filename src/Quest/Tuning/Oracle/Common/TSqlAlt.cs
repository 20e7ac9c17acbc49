namespace Quest.Tuning.Oracle.Common
{
    /// <summary>An SQL statement handed to another program: its name and its text.</summary>
    public partial class TSqlAlt
    {
        public string Name { get; set; }
        public string Text { get; set; }
    }
}
