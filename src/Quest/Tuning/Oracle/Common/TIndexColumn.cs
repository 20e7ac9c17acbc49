namespace Quest.Tuning.Oracle.Common
{
    /// <summary>One column (or expression, for a function-based index) of an index, with its order.</summary>
    public partial class TIndexColumn
    {
        public string Name { get; set; }
        public TColumnOrder Order { get; set; }

        public TIndexColumn(string aName, TColumnOrder aOrder)
        {
            Name = aName ?? string.Empty;
            Order = aOrder;
        }
    }
}
