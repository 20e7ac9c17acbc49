namespace Quest.Tuning.Common.Business.Concurrent
{
    /// <summary>
    /// The answer of a concurrency search (TConcurrentManipulation): None when no running action
    /// stands in the way, otherwise what was found. The callers name "nothing found" and "may go
    /// ahead" under several names; those are aliases.
    /// </summary>
    public enum ConcurrentSearchingRtn
    {
        /// <summary>Nothing concurrent was found.</summary>
        None = 0,
        NotFound = None,
        No_Active = None,
        Found_No_One = None,
        NoConcurrentHit = None,
        NoConcurrentRuleHit = None,
        /// <summary>No keys to check (IsActionAllowed), told apart from None: an action with no rule of its own keeps None and goes ahead unwarned.</summary>
        NoHit = 2,
        Nothing = None,
        NoSearch = None,
        Empty = None,
        NotExist = None,
        NotExistRow = None,
        NotAssigned = None,
        Unknown = None,
        NoCheck = None,
        /// <summary>A search for a lock found none (no rule stands in the way).</summary>
        SearchingUnlock = None,

        /// <summary>The search ran and the action may go ahead.</summary>
        OK = 1,
        Success = OK,
        NoError = OK,
        Normal = OK,
        Proceed = OK,
        Allowed = OK,
        AllowPerformAction = OK,
        FoundAndCanProcess = OK,
        /// <summary>The entry was registered (Add and the like): the action goes ahead, as Success.</summary>
        WorkAdded = OK,

        AbortByHaveSameTOK = 10,
        AbortByNoSupportUnique = 11,
        AbortByNull = 12,
        AbortInvoke = 13,
        Allow_Locked = 14,
        Allow_lockBeyondScanningTime = 15,
        AllreadyDone = 16,
        AlreadyInProcess = 17,
        Busy = 18,
        ByPassAction = 19,
        ByPassScope = 20,
        CanWaiveButUseCurrentStatus = 21,
        ConcurrentRuleHit = 22,
        /// <summary>A search for a lock found one (a running action stands in the way).</summary>
        SearchingLock = ConcurrentRuleHit,
        CountOnly = 23,
        DeadLock = 24,
        Disable = 25,
        DisableAfterInfoConfirm_Disable = 26,
        ErrorToAccessDB = 27,
        Errored = 28,
        Exception = 29,
        ExecuteWithExistRow = 30,
        ExecuteWithNotExistRow = 31,
        Found = 32,
        FoundButCanNotProcess = 33,
        FoundHostAlert = 34,
        HasException = 35,
        HitActiveError = 36,
        HitConcurrectActionError = 37,
        HitDeleteError = 38,
        IgnoreAction = 39,
        IgnoreActionAndRecord = 40,
        IgnoreTargetBy = 41,
        InputSomethingWrong = 42,
        Locked = 43,
        Neg = 44,
        NeuSolo = 45,
        NoBatchID = 46,
        NoChange = 47,
        NotAllowed = 48,
        NotNeeded = 49,
        Not_processed = 50,
        ObjectParsingByOtherConn = 51,
        SessionEnd = 54,
        SkipConcurrentItem = 55,
        TurnOn = 56,
        Updated = 57,
        WarningMessage = 58,
    }
}
