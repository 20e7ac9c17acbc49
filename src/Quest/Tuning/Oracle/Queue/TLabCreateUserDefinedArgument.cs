namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// What a request to create a user-defined alternative carries besides the session: the
    /// scenario the alternative is made from and the SQL text the user wrote.
    /// </summary>
    public partial class TLabCreateUserDefinedArgument
    {
        public TLabCreateUserDefinedArgument()
        {
            ReferenceScenarioID = -1;
        }

        /// <summary>ID of the scenario the alternative is made from; -1 when none is named.</summary>
        public int ReferenceScenarioID { get; set; }

        /// <summary>The user's SQL text of the alternative, as written (not formatted).</summary>
        public string UDUnformattedSQLText { get; set; }
    }
}
