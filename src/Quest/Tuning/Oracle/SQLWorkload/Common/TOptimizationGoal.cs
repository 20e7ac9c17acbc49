// The lab callers name this enum both as Quest.Tuning.Oracle.SQLWorkload.Common.TOptimizationGoal and
// unqualified from files that do not import that namespace; the global alias makes both one type.
global using TOptimizationGoal = Quest.Tuning.Oracle.SQLWorkload.Common.TOptimizationGoal;

namespace Quest.Tuning.Oracle.SQLWorkload.Common
{
    /// <summary>
    /// The measure by which a session ranks its scenarios (and the statistic a grid column or a
    /// result chart shows). None means no goal is chosen.
    /// </summary>
    public enum TOptimizationGoal
    {
        None,
        TotalElapsedTime,
        FirstRowElapsed,
        PhysicalRead,
        LogicalRead,
        TotalCPU,
        ParseCPU,
        ScanRows,
        ScanGets,
        RowidGets,
        ParseElapsed,
        ChainedGets,
        SortsInMem,
        TempSeg,
        ScanShort,
        ScanLong,
        ParseExecuteFetchTotal,
        TraceCPU,
        TraceOther,
        Network,
        IO,
        Buffer,
        Lock,
        WaitsTotal,
        WaitOther,
        TotalRowsProcessed,
        TracePhysicalReads,
        TraceLogicalReads,
        CursorMisses,
        SortRows,
        Optimizer,
        ConsistentChanges,
        ConsistentGets,
        PlanCost,
        ExecutionStartTime,

        /// <summary>The result chart's name for the time to the first row.</summary>
        FirstRowsElapsedTime = FirstRowElapsed,
    }
}
