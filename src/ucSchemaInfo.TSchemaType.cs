namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucSchemaInfo
    {
        /// <summary>
        /// The kind of a node in the schema-object tree: the summary node (the overview page), or a
        /// database object the SQL refers to: table, view, materialized view or synonym. None is a
        /// node that stands for no object.
        /// </summary>
        private enum TSchemaType
        {
            None = 0,
            Summary,
            Table,
            View,
            MaterializeView,
            Synonym,
        }
    }
}
