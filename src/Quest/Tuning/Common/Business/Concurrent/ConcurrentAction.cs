namespace Quest.Tuning.Common.Business.Concurrent
{
    /// <summary>
    /// What a concurrency search does with what it finds (TConcurrentSearchingObj): Normal only
    /// reports, Retry searches again while the hit is still in process, Update / Add / Remove
    /// change the registry of running actions, and so on.
    /// </summary>
    public enum ConcurrentAction
    {
        Normal = 0,
        AbortAll = 1,
        Add = 2,
        AddForMulti = 3,
        BothAndRemove = 4,
        CheckAllOperationsAllowed = 5,
        CheckEmpty = 6,
        Clean = 7,
        Delete = 8,
        DeleteScan = 9,
        Detect = 10,
        Enqueue = 11,
        Error = 12,
        ForceCount0 = 13,
        ForceRemove = 14,
        HasAction = 15,
        IsAllowed = 16,
        IsSaveModifyObjAndRestrictShared = 17,
        IsSaveNotifyObj = 18,
        IsThereReqToDoListGetLock = 19,
        IsWaiting = 20,
        Manipulation = 21,
        NoHit = 22,
        QueueToEdit = 23,
        Remove = 24,
        RemoveOldLock = 25,
        RemoveScan = 26,
        Remove_All = 27,
        Remove_With_Checking_Establishment = 28,
        Retry = 29,
        SameTTOKeyWithReadLock = 30,
        SameTTOKeyWithWriteLock = 31,
        ScanSequence = 32,
        Search = 33,
        Set = 34,
        SetProcessing = 35,
        ShouldExist = 36,
        ShouldNotExist = 37,
        Update = 38,
        UpdateOrAdd = 39,
        UpdateScan = 40,
        WriteLog = 41,
        RemoveAll = Remove_All,
        Searh = Search,
        IsAllow = IsAllowed,
    }
}
