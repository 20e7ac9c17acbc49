/*
 * Defines two internal enums and a [Flags] enum whose bits pick which data categories to clear.
 */
using System;

namespace Quest.Tuning.Oracle.Queue
{
    internal enum AutoCaptureState { None, Ready, Processing, Completed, Aborting, Aborted }

    internal enum ChildrenAction { UIStore_GetKey, UIStore_GetValue, UIStore_Merge, UIStore_ExistKey, UIStore_RemoveKey }

    /// <summary>
    /// Each member is a distinct power of two, so they combine with |; for example PlanSGA |
    /// Statistics gives 10.
    /// </summary>
    [Flags]
    public enum ClearData : uint
    {
        None = 0,
        PlanExplain = 1,
        PlanSGA = 2,
        PlanVirtual = 4,
        Statistics = 8,
        BestPractices = 16,
        OptimizationDetail = 32,
        IndexRecomDetail = 64
    }
}
