namespace Quest.Tuning.SQLWorkload
{
    /// <summary>
    /// A statement a scan found in a source text: its description and where it is (offset and
    /// length in the text, line and column, both 1-based; -1 when not known).
    /// </summary>
    public partial class ScannedSQL
    {
        public ScannedSQL()
        {
            Description = string.Empty;
            Offset = Length = Line = Column = -1;
        }

        public string Description { get; set; }
        public int Offset { get; set; }
        public int Length { get; set; }
        public int Line { get; set; }
        public int Column { get; set; }
    }
}
