namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Whether the list of tables (database objects) a scenario's SQL refers to is still valid
    /// (LabXML.ParseTablelistIndicator), and the index page's state of that list.
    /// </summary>
    public enum TTablelistIndicator
    {
        none = 0,
        ti_Unknown = none,
        Default = none,
        /// <summary>The SQL changed since the list was read.</summary>
        sqlModified,
        /// <summary>The connection changed since the list was read.</summary>
        connModified,
        /// <summary>Both the SQL and the connection changed.</summary>
        sqlConnModified,
        /// <summary>The list is up to date.</summary>
        noModified,
        NotConnected,
        ConnectedWithoutDBObject,
        DescriptionRefreshNeeded,
        ColumnRefreshNeeded,
    }
}
