namespace Quest.Tuning.Oracle.Common
{
    /// <summary>The state of an index of a lab session in the scenarios that use it.</summary>
    public enum TIndexStatus
    {
        None = 0,
        /// <summary>The index is new, made in the lab.</summary>
        New,
        /// <summary>The index already exists in the database.</summary>
        Existing,
        /// <summary>The index was changed in the lab.</summary>
        Modified,
        /// <summary>The index is no longer linked to a scenario.</summary>
        Unlinked,
    }
}
