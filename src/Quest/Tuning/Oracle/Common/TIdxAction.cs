namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// An index action of the virtual-index editor. The editor raises the lower-case names; the
    /// lab forms handle the same values under their longer names.
    /// </summary>
    public enum TIdxAction
    {
        /// <summary>A new virtual index is created.</summary>
        New = 0,
        /// <summary>An existing index is referenced by the scenarios.</summary>
        AddIndexReference = 1,
        /// <summary>An index definition is replaced.</summary>
        ModifyIndex = 2,
        /// <summary>An index is added back to (or taken out of) use.</summary>
        ModifyIndexStatus = 3,
        /// <summary>The scenarios' reference to an index is removed.</summary>
        RemoveIndexReference = 4,
        /// <summary>An index is unlinked from the session.</summary>
        UnlinkIndex = 5,

        create = New,
        reference = AddIndexReference,
        replace = ModifyIndex,
        add = ModifyIndexStatus,
        delete = RemoveIndexReference,
        unlink = UnlinkIndex
    }
}
