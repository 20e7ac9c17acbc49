namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucSQLLabIndex
    {
        /// <summary>
        /// A column of the table list with how the index being edited uses it: whether the index
        /// holds the column, and whether the column leads the index (the list draws a leading
        /// column red and another indexed column blue).
        /// </summary>
        private sealed class ColumnIndexRelation
        {
            public ColumnIndexRelation(string aColumnName, bool aIsIndexed, bool aIsLeading)
            {
                ColumnName = aColumnName;
                IsIndexed = aIsIndexed;
                IsLeading = aIsIndexed && aIsLeading;
            }

            public string ColumnName { get; private set; }

            public bool IsIndexed { get; private set; }

            public bool IsLeading { get; private set; }

            public override string ToString()
            {
                return ColumnName ?? string.Empty;
            }
        }
    }
}
