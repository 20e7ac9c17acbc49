namespace Quest.Tuning.Common
{
    /// <summary>What TUIStore.Merge did with the value it was given.</summary>
    public enum MergeReturn
    {
        /// <summary>Nothing was stored under the key; the value is now.</summary>
        Added = 0,
        /// <summary>Another value was stored under the key; the new one replaced it.</summary>
        Updated = 1,
        /// <summary>The same value was stored already.</summary>
        Unchanged = 2,
        /// <summary>The control has no such member to read; nothing was stored.</summary>
        NotStored = 3,
    }
}
