/*
 * Turns an optimization goal into its display name, taken from the same resource strings that
 * title the elapsed-time, first-row and CPU summary tables.
 */
using System;
using Quest.Tuning.Oracle.SQLWorkload.Common;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class frmResolutionReport
    {
        /// <summary>
        /// The method is static and reads no session state, so it can be called before a report has
        /// any data.
        /// </summary>
        public static string OptimizationGoalToString(TOptimizationGoal aOptimizationGoal)
        {
            // Only five goals have a display name. Any other goal yields an empty string.
            string GoalValue = String.Empty;
            switch (aOptimizationGoal)
            {
                case TOptimizationGoal.TotalElapsedTime:
                    GoalValue = TuningLab.rcTuningLab_TempForReport.ResolutionReport_C_PointArguementElapsedTime;
                    break;
                case TOptimizationGoal.FirstRowElapsed:
                    GoalValue = TuningLab.rcTuningLab_TempForReport.ResolutionReport_C_PointArguementFirstRowTime;
                    break;
                // Logical and physical reads get names here but have no summary table of their
                // own; for these goals the best-criterion table is placed first under the chart.
                case TOptimizationGoal.LogicalRead:
                    GoalValue = TuningLab.rcTuningLab_TempForReport.ResolutionReport_C_PointArguementLogicalReads;
                    break;
                case TOptimizationGoal.PhysicalRead:
                    GoalValue = TuningLab.rcTuningLab_TempForReport.ResolutionReport_C_PointArguementPhysicalReads;
                    break;
                case TOptimizationGoal.TotalCPU:
                    GoalValue = TuningLab.rcTuningLab_TempForReport.ResolutionReport_C_PointArguementTotalCPU;
                    break;
            }
            return GoalValue;
        }
    }
}
