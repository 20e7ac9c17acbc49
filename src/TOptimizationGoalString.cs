/*
 * Turns each optimization goal value into a display string through one shared dictionary that the
 * static constructor fills and StringFrom reads. Most strings come from members of
 * TuningLab.rcScenStatTreeList, two come from rcQueueUI and two goals map to an empty string.
 * Pairs is public and writable, so code elsewhere can add or replace entries, and StringFrom
 * returns whatever is stored at the time of the call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
namespace Quest.Tuning.Oracle.Queue
{
    public static class TOptimizationGoalString
    {
        /// <summary>
        /// One dictionary shared by every caller, keyed by goal. Only the goals assigned in the
        /// static constructor have entries unless other code adds more.
        /// </summary>
        public static Dictionary<TOptimizationGoal, string> Pairs
            = new Dictionary<TOptimizationGoal, string>();
        /// <summary>
        /// Runs once, before the first use of Pairs or StringFrom. Indexer assignment replaces any
        /// earlier value for a key instead of throwing. If reading one of the source members throws
        /// here, the type fails to initialize and later uses of this class fail too.
        /// </summary>
        static TOptimizationGoalString()
        {
            Pairs[TOptimizationGoal.Buffer] = TuningLab.rcScenStatTreeList.TraceNode_Buffer;
            Pairs[TOptimizationGoal.ChainedGets] = TuningLab.rcScenStatTreeList.StatNode_TableFetchContinuedRow;
            Pairs[TOptimizationGoal.ConsistentChanges] = TuningLab.rcScenStatTreeList.StatNode_ConsistentChanges;
            Pairs[TOptimizationGoal.ConsistentGets] = TuningLab.rcScenStatTreeList.StatNode_ConsistentGets;
            Pairs[TOptimizationGoal.CursorMisses] = TuningLab.rcScenStatTreeList.TraceNode_CursorMisses;
             // ExecutionStartTime and PlanCost are stored with string.Empty, so looking them up
             // succeeds but yields empty text rather than a missing key.
             Pairs[TOptimizationGoal.ExecutionStartTime]	= string.Empty;
            // FirstRowElapsed and TotalElapsedTime read their text from rcQueueUI, unlike the
            // goals around them.
            Pairs[TOptimizationGoal.FirstRowElapsed] = rcQueueUI.StatNode_FirstRowTime;
            Pairs[TOptimizationGoal.IO] = TuningLab.rcScenStatTreeList.TraceNode_IO;
            Pairs[TOptimizationGoal.Lock] = TuningLab.rcScenStatTreeList.TraceNode_Lock;
            Pairs[TOptimizationGoal.LogicalRead] = TuningLab.rcScenStatTreeList.StatNode_SessionLogicalReads;
            Pairs[TOptimizationGoal.Network] = TuningLab.rcScenStatTreeList.TraceNode_Network;
            Pairs[TOptimizationGoal.Optimizer] = TuningLab.rcScenStatTreeList.TraceNode_Optimizer;
            Pairs[TOptimizationGoal.ParseCPU] = TuningLab.rcScenStatTreeList.StatNode_ParseTimeCPU;
            Pairs[TOptimizationGoal.ParseElapsed] = TuningLab.rcScenStatTreeList.StatNode_ParseTimeElapsed;
            Pairs[TOptimizationGoal.ParseExecuteFetchTotal] = TuningLab.rcScenStatTreeList.TraceNode_ParseExecuteFetchTotal;
            Pairs[TOptimizationGoal.PhysicalRead] = TuningLab.rcScenStatTreeList.StatNode_PhysicalReads;
            Pairs[TOptimizationGoal.PlanCost]	= string.Empty;
            Pairs[TOptimizationGoal.RowidGets] = TuningLab.rcScenStatTreeList.StatNode_TableFetchByRowid;
            Pairs[TOptimizationGoal.ScanGets] = TuningLab.rcScenStatTreeList.StatNode_TableScanBlocksGotten;
            Pairs[TOptimizationGoal.ScanLong] = TuningLab.rcScenStatTreeList.StatNode_TableScansLongTables;
            Pairs[TOptimizationGoal.ScanRows] = TuningLab.rcScenStatTreeList.StatNode_TableScanRowsGotten;
            Pairs[TOptimizationGoal.ScanShort] = TuningLab.rcScenStatTreeList.StatNode_TableScansShortTables;
            Pairs[TOptimizationGoal.SortRows] = TuningLab.rcScenStatTreeList.StatNode_SortsRows;
            Pairs[TOptimizationGoal.SortsInMem] = TuningLab.rcScenStatTreeList.StatNode_SortsMemory;
            Pairs[TOptimizationGoal.TempSeg] = TuningLab.rcScenStatTreeList.StatNode_SortsDisk;
            Pairs[TOptimizationGoal.TotalCPU] = TuningLab.rcScenStatTreeList.StatNode_CPUUsedByThisSession;
            Pairs[TOptimizationGoal.TotalElapsedTime] = rcQueueUI.StatNode_ElapsedTime;
            Pairs[TOptimizationGoal.TotalRowsProcessed] = TuningLab.rcScenStatTreeList.TraceNode_TotalRowsProcessed;
            Pairs[TOptimizationGoal.TraceCPU] = TuningLab.rcScenStatTreeList.TraceNode_TraceCPU;
            Pairs[TOptimizationGoal.TraceLogicalReads] = TuningLab.rcScenStatTreeList.TraceNode_TraceLogicalReads;
            Pairs[TOptimizationGoal.TraceOther] = TuningLab.rcScenStatTreeList.TraceNode_TraceOther;
            Pairs[TOptimizationGoal.TracePhysicalReads] = TuningLab.rcScenStatTreeList.TraceNode_TracePhysicalReads;
            Pairs[TOptimizationGoal.WaitOther] = TuningLab.rcScenStatTreeList.TraceNode_WaitOther;
            Pairs[TOptimizationGoal.WaitsTotal] = TuningLab.rcScenStatTreeList.TraceNode_WaitsTotal;
        }

        public static string StringFrom(TOptimizationGoal arg)
        {

            // Uses the dictionary indexer, so a goal with no entry throws KeyNotFoundException
            // instead of returning null or an empty string.
            return Pairs[arg];
        }
    }
}
