using System.Collections.Generic;
using Quest.Tuning.Common.Business.Concurrent;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The container's registry of running actions and its concurrency rules.
    /// - A running entry (TConcurrentObj) carries the keys of what it works on (outside in: a group,
    ///   a job, a statement; a session, a scenario, ...), an action (a TJobProcessing, TLabProcessing,
    ///   ... value, or null) and a status (a TOptQStatus, TLabScenarioStatus, ... value, or null).
    /// - A rule (AddConcurrentRule) says, for an action, which running actions and which running
    ///   statuses stand in its way on related keys: the same keys, what holds them or what they hold.
    ///   A running status stands in the way only while it is still changing
    ///   (ConcurrentStatusShouldCompleted false).
    /// ConcurrentManipulation answers a list of questions (TConcurrentSearchingObj); what each does is
    /// its ConcurrentAction: add, update or remove entries, count them, or check the rules.
    /// </summary>
    public abstract partial class BaseUserControl
    {
        private sealed class TConcurrentRule
        {
            public object Action;
            public object Status;
            public List<object> DetailActions;
            public List<object> DetailStatuses;
        }

        private readonly object FConcurrentLock = new object();
        private readonly List<TConcurrentRule> FConcurrentRules = new List<TConcurrentRule>();
        private readonly List<TConcurrentObj> FRunning = new List<TConcurrentObj>();

        /// <summary>
        /// Adds a rule: aAction (when the searched status is aStatus; a None or null status takes any)
        /// may not run while, on related keys, an action of aDetailActions runs or an entry is in a
        /// still-changing status of aDetailStatuses. The lists are copied.
        /// </summary>
        protected void AddConcurrentRule(object aAction, object aStatus, List<object> aDetailActions, List<object> aDetailStatuses)
        {
            TConcurrentRule rule = new TConcurrentRule();
            rule.Action = aAction;
            rule.Status = aStatus;
            rule.DetailActions = aDetailActions == null ? new List<object>() : new List<object>(aDetailActions);
            rule.DetailStatuses = aDetailStatuses == null ? new List<object>() : new List<object>(aDetailStatuses);
            lock (FConcurrentLock)
            {
                FConcurrentRules.Add(rule);
            }
        }

        /// <summary>
        /// Answers each question of the list (its HitConcurrentRuleRtn) and returns the weightiest answer:
        /// a rule hit by a running action, then a rule hit by a running status only, then any other answer.
        /// - Add: checks the rules and registers the entry when nothing stands in its way (WorkAdded).
        /// - Enqueue, AddForMulti, Set, SetProcessing: registers the entry (WorkAdded); an entry that only
        ///   carries a status replaces the one already there for the same keys.
        /// - UpdateOrAdd: Update, and registers the entry when there was none.
        /// - Update, UpdateScan: with an action, ends one running entry of that action on the same keys
        ///   (the action finished); with only a status, sets the status of the status entry of the same
        ///   keys. Updated or NoChange when found, ExecuteWithNotExistRow when not.
        /// - Remove, Delete, ForceRemove, RemoveScan, BothAndRemove, Remove_With_Checking_Establishment,
        ///   RemoveOldLock: removes the entries of the same keys and action, for a probe (Check...) also
        ///   those of the work its rule names (Found / NotFound); a Delete that removes nothing answers
        ///   OK, or ConcurrentRuleHit when a running action stands in the way.
        /// - Remove_All, Clean, AbortAll, ForceCount0: removes every entry on the keys or what they hold,
        ///   of the action when one is given (Found / NotFound).
        /// - IsThereReqToDoListGetLock: Busy while work runs on related keys (IsBusy), else Normal;
        ///   IsWaiting: NotAllowed while it does, else None.
        /// - HasAction, ShouldExist, ShouldNotExist, Detect: Found when an entry of the action
        ///   (or status) runs on the keys or what they hold, NotFound otherwise; ShouldNotExist of a
        ///   probe (Check...) as RowsStillRunning says.
        /// - WriteLog: reports the entries on the keys (CountOnly), changes nothing.
        /// - SameTTOKeyWithReadLock / SameTTOKeyWithWriteLock (the lab's session tab): AbortByNull (go
        ///   ahead) when no rule of the action is hit on related keys and no lock stands in the way,
        ///   else AbortByHaveSameTOK. A read lock is held until it is removed (RemoveOldLock) and stands
        ///   in the way of another lock of its action; a write lock is only a check (its callers release
        ///   nothing) and is refused by any lock held on related keys.
        /// - IsSaveModifyObjAndRestrictShared (the batch list): AllowPerformAction, or
        ///   HitConcurrectActionError when a rule is hit; a probe (Check...) that finds work answers
        ///   CanWaiveButUseCurrentStatus, overall CountOnly.
        /// - IsSaveNotifyObj (the batch list's delete and pause): registers the entry and answers
        ///   AllowPerformAction, or HitDeleteError when a rule is hit; overall HitActiveError when only
        ///   some are hit, HitConcurrectActionError when all are.
        /// - CheckAllOperationsAllowed: a probe (Check...) answers as the rules do (None when nothing is
        ///   found); another action answers OK when nothing runs on related keys, else AbortInvoke.
        /// - Manipulation (the SQL list's actions): Found when nothing stands in the way, else as below.
        /// - any other (Normal, Search, IsAllowed, Error, Retry, QueueToEdit, DeleteScan, ...):
        ///   checks the rules: ConcurrentRuleHit when a running action stands in the way,
        ///   CanWaiveButUseCurrentStatus when only a still-changing status does, or when the checked
        ///   action is a probe (Check...) and anything is found; otherwise
        ///   NoConcurrentRuleHit (NeuSolo for DeleteScan and UpdateScan checks).
        /// </summary>
        public virtual ConcurrentSearchingRtn ConcurrentManipulation(ref List<TConcurrentSearchingObj> aListOfConcurrentSearchObjs)
        {
            ConcurrentSearchingRtn overall = ConcurrentSearchingRtn.None;
            if (aListOfConcurrentSearchObjs == null || aListOfConcurrentSearchObjs.Count == 0) return overall;
            int overallWeight = -1;
            int notifyHit = 0, notifyAdded = 0;
            lock (FConcurrentLock)
            {
                foreach (TConcurrentSearchingObj search in aListOfConcurrentSearchObjs)
                {
                    if (search == null || search.ConcurrentObj == null) continue;
                    search.HitConcurrentRuleRtn = ManipulateOne(search.ConcurrentObj, search.ConcurrentAction);
                    if (search.ConcurrentAction == ConcurrentAction.IsSaveNotifyObj)
                    {
                        if (search.HitConcurrentRuleRtn == ConcurrentSearchingRtn.HitDeleteError) notifyHit++;
                        else notifyAdded++;
                    }
                    int weight = WeightOf(search.HitConcurrentRuleRtn);
                    if (weight > overallWeight)
                    {
                        overallWeight = weight;
                        overall = search.HitConcurrentRuleRtn;
                    }
                }
            }
            if (notifyHit > 0) return notifyAdded > 0 ? ConcurrentSearchingRtn.HitActiveError : ConcurrentSearchingRtn.HitConcurrectActionError;
            if (overall == ConcurrentSearchingRtn.CanWaiveButUseCurrentStatus
                && aListOfConcurrentSearchObjs.Exists(o => o != null && o.ConcurrentAction == ConcurrentAction.IsSaveModifyObjAndRestrictShared))
                return ConcurrentSearchingRtn.CountOnly;
            return overall;
        }

        /// <summary>
        /// Counts the running entries that match one of aObjects: keys compared as aKeyMatchStyle says,
        /// action and status as aObjectMatchStyle says (a null one takes any). Each entry is counted once,
        /// under its action (its status when it carries no action).
        /// </summary>
        public ConcurrentSummary ConcurrentCountingAllProcesses(List<TConcurrentObj> aObjects, TKeyMatchStyle aKeyMatchStyle, TObjectMatchStyle aObjectMatchStyle)
        {
            ConcurrentSummary summary = new ConcurrentSummary();
            if (aObjects == null) return summary;
            lock (FConcurrentLock)
            {
                foreach (TConcurrentObj running in FRunning)
                {
                    foreach (TConcurrentObj wanted in aObjects)
                    {
                        if (wanted == null) continue;
                        if (!KeysMatch(running.Keys, wanted.Keys, aKeyMatchStyle)) continue;
                        if (wanted.Action != null && !ActionMatches(running.Action, wanted.Action)) continue;
                        if (wanted.Status != null && !object.Equals(running.Status, wanted.Status)) continue;
                        summary.Add(running.Action ?? running.Status);
                        break;
                    }
                }
            }
            return summary;
        }

        private ConcurrentSearchingRtn ManipulateOne(TConcurrentObj aObj, ConcurrentAction aAction)
        {
            switch (aAction)
            {
                case ConcurrentAction.Add:
                    {
                        ConcurrentSearchingRtn check = CheckRules(aObj, ConcurrentAction.Add);
                        if (check == ConcurrentSearchingRtn.ConcurrentRuleHit) return check;
                        Register(aObj);
                        return ConcurrentSearchingRtn.WorkAdded;
                    }
                case ConcurrentAction.Enqueue:
                case ConcurrentAction.AddForMulti:
                case ConcurrentAction.Set:
                case ConcurrentAction.SetProcessing:
                    Register(aObj);
                    return ConcurrentSearchingRtn.WorkAdded;
                case ConcurrentAction.UpdateOrAdd:
                    {
                        ConcurrentSearchingRtn rtn = Update(aObj);
                        if (rtn != ConcurrentSearchingRtn.ExecuteWithNotExistRow) return rtn;
                        Register(aObj);
                        return ConcurrentSearchingRtn.WorkAdded;
                    }
                case ConcurrentAction.Update:
                    return Update(aObj);
                case ConcurrentAction.Delete:
                    // A delete the queue checks before it asks (delete, return, send, reports): OK
                    // when it removes nothing and no running action stands in the way.
                    if (RemoveWhere(o => KeysEqual(o.Keys, aObj.Keys) && SameActionOrStatus(o, aObj)) > 0) return ConcurrentSearchingRtn.Found;
                    return CheckRules(aObj, aAction) == ConcurrentSearchingRtn.NoConcurrentRuleHit ? ConcurrentSearchingRtn.OK : ConcurrentSearchingRtn.ConcurrentRuleHit;
                case ConcurrentAction.Remove:
                case ConcurrentAction.ForceRemove:
                case ConcurrentAction.RemoveScan:
                case ConcurrentAction.BothAndRemove:
                case ConcurrentAction.Remove_With_Checking_Establishment:
                case ConcurrentAction.RemoveOldLock:
                    return RemoveWhere(o => KeysEqual(o.Keys, aObj.Keys) && (SameActionOrStatus(o, aObj) || (IsProbe(aObj.Action) && RuleNames(aObj.Action, o.Action)))) > 0
                        ? ConcurrentSearchingRtn.Found : ConcurrentSearchingRtn.NotFound;
                case ConcurrentAction.Remove_All:
                case ConcurrentAction.Clean:
                case ConcurrentAction.AbortAll:
                case ConcurrentAction.ForceCount0:
                    return RemoveWhere(o => IsHeadOf(aObj.Keys, o.Keys) && (aObj.Action == null || ActionMatches(o.Action, aObj.Action))) > 0
                        ? ConcurrentSearchingRtn.Found : ConcurrentSearchingRtn.NotFound;
                case ConcurrentAction.IsThereReqToDoListGetLock:
                    return IsBusy(aObj, aAction) ? ConcurrentSearchingRtn.Busy : ConcurrentSearchingRtn.Normal;
                case ConcurrentAction.IsWaiting:
                    return IsBusy(aObj, aAction) ? ConcurrentSearchingRtn.NotAllowed : ConcurrentSearchingRtn.None;
                case ConcurrentAction.ShouldNotExist:
                    if (IsProbe(aObj.Action)) return RowsStillRunning(aObj);
                    goto case ConcurrentAction.Detect;
                case ConcurrentAction.HasAction:
                case ConcurrentAction.ShouldExist:
                case ConcurrentAction.Detect:
                    foreach (TConcurrentObj o in FRunning)
                        if (IsHeadOf(aObj.Keys, o.Keys) && (SameActionOrStatus(o, aObj) || ProbeCovers(aObj.Action, o.Action)))
                            return ConcurrentSearchingRtn.Found;
                    return ConcurrentSearchingRtn.NotFound;
                case ConcurrentAction.WriteLog:
                    foreach (TConcurrentObj o in FRunning)
                        if (KeysRelated(o.Keys, aObj.Keys))
                            return ConcurrentSearchingRtn.CountOnly;
                    return ConcurrentSearchingRtn.NotFound;
                case ConcurrentAction.SameTTOKeyWithReadLock:
                case ConcurrentAction.SameTTOKeyWithWriteLock:
                    {
                        bool write = aAction == ConcurrentAction.SameTTOKeyWithWriteLock;
                        if (CheckRules(aObj, aAction) != ConcurrentSearchingRtn.NoConcurrentRuleHit
                            || FRunning.Exists(o => o is TLockEntry && KeysRelated(o.Keys, aObj.Keys) && (write || ActionMatches(o.Action, aObj.Action))))
                            return ConcurrentSearchingRtn.AbortByHaveSameTOK;
                        if (!write) FRunning.Add(new TLockEntry(aObj));
                        return ConcurrentSearchingRtn.AbortByNull;
                    }
                case ConcurrentAction.IsSaveModifyObjAndRestrictShared:
                    {
                        ConcurrentSearchingRtn check = CheckRules(aObj, aAction);
                        if (check == ConcurrentSearchingRtn.NoConcurrentRuleHit) return ConcurrentSearchingRtn.AllowPerformAction;
                        return IsProbe(aObj.Action) ? check : ConcurrentSearchingRtn.HitConcurrectActionError;
                    }
                case ConcurrentAction.IsSaveNotifyObj:
                    if (CheckRules(aObj, aAction) != ConcurrentSearchingRtn.NoConcurrentRuleHit) return ConcurrentSearchingRtn.HitDeleteError;
                    Register(aObj);
                    return ConcurrentSearchingRtn.AllowPerformAction;
                case ConcurrentAction.CheckAllOperationsAllowed:
                    if (IsProbe(aObj.Action)) return CheckRules(aObj, aAction);
                    foreach (TConcurrentObj o in FRunning)
                        if (KeysRelated(o.Keys, aObj.Keys) && (o.Action != null || !ConcurrentStatusShouldCompleted(o.Status)))
                            return ConcurrentSearchingRtn.AbortInvoke;
                    return ConcurrentSearchingRtn.OK;
                case ConcurrentAction.CheckEmpty:
                    {
                        // Asks whether nothing stands in the way: OK then, else what was hit.
                        ConcurrentSearchingRtn hit = CheckRules(aObj, aAction);
                        return hit == ConcurrentSearchingRtn.NoConcurrentRuleHit ? ConcurrentSearchingRtn.OK : hit;
                    }
                case ConcurrentAction.Manipulation:
                    {
                        // Asks whether the action may go ahead: Found then, else what was hit.
                        ConcurrentSearchingRtn hit = CheckRules(aObj, aAction);
                        return hit == ConcurrentSearchingRtn.NoConcurrentRuleHit ? ConcurrentSearchingRtn.Found : hit;
                    }
                default:
                    return CheckRules(aObj, aAction);
            }
        }

        /// <summary>True when work runs on related keys: what the rules of a probe (Check...) name, else an entry of the action.</summary>
        private bool IsBusy(TConcurrentObj aObj, ConcurrentAction aAction)
        {
            if (IsProbe(aObj.Action)) return CheckRules(aObj, aAction) != ConcurrentSearchingRtn.NoConcurrentRuleHit;
            return FRunning.Exists(o => KeysRelated(o.Keys, aObj.Keys) && ActionMatches(o.Action, aObj.Action));
        }

        /// <summary>A lock held by a read lock (SameTTOKeyWithReadLock) until it is removed.</summary>
        private sealed class TLockEntry : TConcurrentObj
        {
            public TLockEntry(TConcurrentObj aObj) : base(new List<string>(aObj.Keys), aObj.Action, null)
            {
            }
        }

        private void Register(TConcurrentObj aObj)
        {
            TConcurrentObj entry = new TConcurrentObj(new List<string>(aObj.Keys), aObj.Action, aObj.Status);
            if (entry.Action == null)
            {
                // A status entry says what state its keys are in: one per keys.
                FRunning.RemoveAll(o => o.Action == null && KeysEqual(o.Keys, entry.Keys));
            }
            FRunning.Add(entry);
        }

        private ConcurrentSearchingRtn Update(TConcurrentObj aObj)
        {
            if (aObj.Action != null)
            {
                // The action finished on these keys: one running entry of it ends.
                int index = FRunning.FindIndex(o => KeysEqual(o.Keys, aObj.Keys) && ActionMatches(o.Action, aObj.Action));
                if (index < 0) return ConcurrentSearchingRtn.ExecuteWithNotExistRow;
                FRunning.RemoveAt(index);
                return ConcurrentSearchingRtn.Updated;
            }
            TConcurrentObj found = FRunning.Find(o => o.Action == null && KeysEqual(o.Keys, aObj.Keys));
            if (found == null) return ConcurrentSearchingRtn.ExecuteWithNotExistRow;
            if (object.Equals(found.Status, aObj.Status)) return ConcurrentSearchingRtn.NoChange;
            found.Status = aObj.Status;
            return ConcurrentSearchingRtn.Updated;
        }

        private int RemoveWhere(System.Predicate<TConcurrentObj> aMatch)
        {
            return FRunning.RemoveAll(aMatch);
        }

        private ConcurrentSearchingRtn CheckRules(TConcurrentObj aObj, ConcurrentAction aAction)
        {
            bool hitByAction = false;
            bool hitByStatus = false;
            foreach (object action in ActionsOf(aObj.Action))
            {
                foreach (TConcurrentRule rule in FConcurrentRules)
                {
                    if (!object.Equals(rule.Action, action)) continue;
                    if (!IsAnyStatus(rule.Status) && aObj.Status != null && !object.Equals(rule.Status, aObj.Status)) continue;
                    foreach (TConcurrentObj running in FRunning)
                    {
                        if (!KeysRelated(running.Keys, aObj.Keys)) continue;
                        foreach (object runningAction in ActionsOf(running.Action))
                        {
                            if (rule.DetailActions.Contains(runningAction)) hitByAction = true;
                        }
                        if (running.Status != null && rule.DetailStatuses.Contains(running.Status)
                            && !ConcurrentStatusShouldCompleted(running.Status))
                            hitByStatus = true;
                    }
                }
            }
            if ((hitByAction || hitByStatus) && IsProbe(aObj.Action)) return ConcurrentSearchingRtn.CanWaiveButUseCurrentStatus;
            if (hitByAction) return ConcurrentSearchingRtn.ConcurrentRuleHit;
            if (hitByStatus) return ConcurrentSearchingRtn.CanWaiveButUseCurrentStatus;
            if (aAction == ConcurrentAction.DeleteScan || aAction == ConcurrentAction.UpdateScan) return ConcurrentSearchingRtn.NeuSolo;
            return ConcurrentSearchingRtn.NoConcurrentRuleHit;
        }

        /// <summary>
        /// A probe (an action named Check..., e.g. CheckSQLProgressBar, CheckProgressBar) only asks
        /// whether work runs on its keys; it stands in no one's way.
        /// </summary>
        private static bool IsProbe(object aAction)
        {
            foreach (object a in ActionsOf(aAction))
                if (a is System.Enum && a.ToString().StartsWith("Check", System.StringComparison.Ordinal)) return true;
            return false;
        }

        private static int WeightOf(ConcurrentSearchingRtn aRtn)
        {
            if (aRtn == ConcurrentSearchingRtn.ConcurrentRuleHit || aRtn == ConcurrentSearchingRtn.AbortByHaveSameTOK
                || aRtn == ConcurrentSearchingRtn.HitConcurrectActionError || aRtn == ConcurrentSearchingRtn.AbortInvoke) return 3;
            if (aRtn == ConcurrentSearchingRtn.CanWaiveButUseCurrentStatus) return 2;
            if (aRtn != ConcurrentSearchingRtn.None) return 1;
            return 0;
        }

        /// <summary>A None (value 0) or null status in a rule takes any searched status.</summary>
        private static bool IsAnyStatus(object aStatus)
        {
            if (aStatus == null) return true;
            if (aStatus is System.Enum) return System.Convert.ToInt64(aStatus) == 0;
            return false;
        }

        private static IEnumerable<object> ActionsOf(object aAction)
        {
            return TConcurrentActionOf.Actions(aAction);
        }

        private static bool ActionMatches(object aRunning, object aWanted)
        {
            foreach (object r in ActionsOf(aRunning))
                foreach (object w in ActionsOf(aWanted))
                    if (object.Equals(r, w)) return true;
            return false;
        }

        /// <summary>
        /// Whether a probe of the custom test run (CheckCTRTestRun) or of optimize-and-index
        /// (CheckRewritingAndIndexing) asks after the running action: its rule names the work it asks after.
        /// </summary>
        private bool ProbeCovers(object aProbe, object aRunning)
        {
            if (aProbe == null || (aProbe.ToString() != "CheckCTRTestRun" && aProbe.ToString() != "CheckRewritingAndIndexing")) return false;
            return RuleNames(aProbe, aRunning);
        }

        /// <summary>Whether the rule of the probe aProbe names the running action aRunning.</summary>
        private bool RuleNames(object aProbe, object aRunning)
        {
            if (aRunning == null) return false;
            foreach (TConcurrentRule rule in FConcurrentRules)
                if (ActionMatches(aProbe, rule.Action))
                    foreach (object running in ActionsOf(aRunning))
                        if (rule.DetailActions.Contains(running)) return true;
            return false;
        }

        /// <summary>
        /// ShouldNotExist of a probe (e.g. CheckBatchRunExecuting on a session): Found while the work its rule
        /// names runs on the keys or what they hold, the keys' own session entry (Session...) aside; None when
        /// only that entry is left (the caller releases it) or nothing runs there; NotNeeded when none of the
        /// work runs but other work runs on what the keys hold (e.g. a plain batch run's rows, asked after a
        /// custom test run).
        /// </summary>
        private ConcurrentSearchingRtn RowsStillRunning(TConcurrentObj aObj)
        {
            bool own = false, other = false;
            foreach (TConcurrentObj o in FRunning)
            {
                if (!IsHeadOf(aObj.Keys, o.Keys)) continue;
                bool session = KeysEqual(o.Keys, aObj.Keys) && o.Action != null && o.Action.ToString().StartsWith("Session", System.StringComparison.Ordinal);
                if (!RuleNames(aObj.Action, o.Action)) other |= !KeysEqual(o.Keys, aObj.Keys);
                else if (session) own = true;
                else return ConcurrentSearchingRtn.Found;
            }
            return own || !other ? ConcurrentSearchingRtn.None : ConcurrentSearchingRtn.NotNeeded;
        }

        private static bool SameActionOrStatus(TConcurrentObj aRunning, TConcurrentObj aWanted)
        {
            if (aWanted.Action != null) return ActionMatches(aRunning.Action, aWanted.Action);
            if (aWanted.Status != null) return aRunning.Action == null && object.Equals(aRunning.Status, aWanted.Status);
            return true;
        }

        private static bool KeysEqual(List<string> a, List<string> b)
        {
            if (a.Count != b.Count) return false;
            for (int i = 0; i < a.Count; i++)
                if (!string.Equals(a[i], b[i])) return false;
            return true;
        }

        /// <summary>True when aHead is aKeys or holds it (aHead's keys start aKeys).</summary>
        private static bool IsHeadOf(List<string> aHead, List<string> aKeys)
        {
            if (aHead.Count > aKeys.Count) return false;
            for (int i = 0; i < aHead.Count; i++)
                if (!string.Equals(aHead[i], aKeys[i])) return false;
            return true;
        }

        private static bool KeysRelated(List<string> a, List<string> b)
        {
            return IsHeadOf(a, b) || IsHeadOf(b, a);
        }

        private static bool KeysMatch(List<string> aRunning, List<string> aWanted, TKeyMatchStyle aStyle)
        {
            switch (aStyle)
            {
                case TKeyMatchStyle.Match_Head:
                    return IsHeadOf(aRunning, aWanted);
                case TKeyMatchStyle.ContainsKey:
                    return IsHeadOf(aWanted, aRunning);
                case TKeyMatchStyle.No_Match:
                    return aRunning.Count > aWanted.Count && IsHeadOf(aWanted, aRunning);
                default:
                    return KeysRelated(aRunning, aWanted);
            }
        }
    }
}
