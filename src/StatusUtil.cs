/*
 * Extension methods that sort TLabScenarioStatus values into groups (error, abort, stop,
 * bind-variable detection, plan retrieval ended without a plan) and convert between the paired
 * aborted and stopped forms of execution statuses. Every group test goes through In, a linear
 * membership check over a params list. AbortOrPause holds the only mapping between the two
 * families. IsAbortOrPause takes its answer from that mapping, not from the IsAbort and IsStop
 * lists, so the two can give different answers for the same status.
 */
using System.Collections.Generic;

namespace Quest.Tuning.Oracle.Queue
{
    public static class StatusUtil
    {
        /// <summary>
        /// Returns true on the first element equal to self, scanning left to right, and false for
        /// an empty list. Duplicates in the list do no harm. Each classifier below is a fixed list
        /// passed here, so adding a status to a group means adding it to that call's arguments.
        /// </summary>
        public static bool In(this TLabScenarioStatus self, params TLabScenarioStatus[] aStatus)
        {
            foreach (var status in aStatus)
            {
                if (self == status) return true;
            }
            return false;


        }

        /// <summary>
        /// Seven statuses count as errors, including the two result-mismatch statuses and
        /// GetPlanError, which IsGetPlanEndWithoutPlan also reports.
        /// </summary>
        public static bool IsError(this TLabScenarioStatus status)
        {
            return status.In(TLabScenarioStatus.ExeError,
                             TLabScenarioStatus.AutoOptExeError,
                             TLabScenarioStatus.GetPlanError,
                             TLabScenarioStatus.ConnectError,
                             TLabScenarioStatus.DetectingBindVarsError,
                             TLabScenarioStatus.ExecutionResultMisMatch,
                             TLabScenarioStatus.AutoOptExecutionResultMisMatch);
        }

        /// <summary>
        /// Twelve statuses count as aborts: the finished (Aborted) and in-progress (Aborting) forms
        /// for plain and AutoOpt execution, before-start aborts, and aborts for exceeding the
        /// benchmark.
        /// </summary>
        public static bool IsAbort(this TLabScenarioStatus status)
        {
            return status.In(TLabScenarioStatus.AutoOptExecAborted,
                          TLabScenarioStatus.AutoOptExecAborting,
                          TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted,
                          TLabScenarioStatus.AutoOptExecutingAbortingBeforeStarted,
                          TLabScenarioStatus.AutoOptExecutionAbortedExceedBenchmark,
                          TLabScenarioStatus.AutoOptExecutionAbortingExceedBenchmark,
                          TLabScenarioStatus.ExecAborted,
                          TLabScenarioStatus.ExecAborting,
                          TLabScenarioStatus.ExecutingAbortedBeforeStarted,
                          TLabScenarioStatus.ExecutingAbortingBeforeStarted,
                          TLabScenarioStatus.ExecutionAbortedExceedBenchmark,
                          TLabScenarioStatus.ExecutionAbortingExceedBenchmark);
        }

        /// <summary>
        /// Besides the Stopped and Stopping forms, ExecTestRunCriteriaNotFit also counts as a stop
        /// here.
        /// </summary>
        internal static bool IsStop(this TLabScenarioStatus status)
        {
            return status.In(TLabScenarioStatus.AutoOptExecStopped,
                                TLabScenarioStatus.AutoOptExecStopping,
                                TLabScenarioStatus.AutoOptExecutingStoppedBeforeStarted,
                                TLabScenarioStatus.AutoOptExecutingStoppingBeforeStarted,
                                TLabScenarioStatus.ExecStopped,
                                TLabScenarioStatus.ExecStopping,
                                TLabScenarioStatus.ExecutingStoppedBeforeStarted,
                                TLabScenarioStatus.ExecutingStoppingBeforeStarted,
                                TLabScenarioStatus.ExecTestRunCriteriaNotFit
                                );
        }

        internal static bool IsBindVar(this TLabScenarioStatus status)
        {
            return status.In(TLabScenarioStatus.DetectingBindVars,
                            TLabScenarioStatus.DetectingBindVarsDone);
        }

        /// <summary>
        /// GetPlanStopped counts here but not in IsStop, while GetPlanError counts both here and in
        /// IsError.
        /// </summary>
        internal static bool IsGetPlanEndWithoutPlan(this TLabScenarioStatus status)
        {
            return status.In(TLabScenarioStatus.GetPlanError,
                            TLabScenarioStatus.GetPlanStopped);
        }

        /// <summary>
        /// AbortOrPause returns an unmapped status unchanged for both flags, so the two calls are
        /// equal and this returns false. For a mapped status, exactly one direction changes it.
        /// ExecAborted gives ExecStopped for true and ExecAborted for false, which differ, so the
        /// result is true. The ExceedBenchmark statuses and ExecTestRunCriteriaNotFit are not in
        /// the mapping, so this returns false for them even though IsAbort or IsStop returns true.
        /// </summary>
        public static bool IsAbortOrPause(this TLabScenarioStatus status)
        {
            return status.AbortOrPause(true) != status.AbortOrPause(false);
        }

        /// <summary>
        /// With isPause true, each of the eight aborted or aborting statuses maps to its stopped or
        /// stopping counterpart; with false, the mapping runs the other way. Any other status is
        /// returned unchanged, including one already in the target family: ExecStopping with
        /// isPause true stays ExecStopping.
        /// </summary>
        public static TLabScenarioStatus AbortOrPause(this TLabScenarioStatus status, bool isPause)
        {
            TLabScenarioStatus newStatus = status;
            if (isPause)
            {
                switch (status)
                {
                    case TLabScenarioStatus.AutoOptExecAborted:
                        newStatus = TLabScenarioStatus.AutoOptExecStopped;
                        break;
                    case TLabScenarioStatus.AutoOptExecAborting:
                        newStatus = TLabScenarioStatus.AutoOptExecStopping;
                        break;
                    case TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted:
                        newStatus = TLabScenarioStatus.AutoOptExecutingStoppedBeforeStarted;
                        break;
                    case TLabScenarioStatus.AutoOptExecutingAbortingBeforeStarted:
                        newStatus = TLabScenarioStatus.AutoOptExecutingStoppingBeforeStarted;
                        break;
                    case TLabScenarioStatus.ExecAborted:
                        newStatus = TLabScenarioStatus.ExecStopped;
                        break;
                    case TLabScenarioStatus.ExecAborting:
                        newStatus = TLabScenarioStatus.ExecStopping;
                        break;
                    case TLabScenarioStatus.ExecutingAbortedBeforeStarted:
                        newStatus = TLabScenarioStatus.ExecutingStoppedBeforeStarted;
                        break;
                    case TLabScenarioStatus.ExecutingAbortingBeforeStarted:
                        newStatus = TLabScenarioStatus.ExecutingStoppingBeforeStarted;
                        break;
                }
            }
            else
            {
                switch (status)
                {
                    case TLabScenarioStatus.AutoOptExecStopped:
                        newStatus = TLabScenarioStatus.AutoOptExecAborted;
                        break;
                    case TLabScenarioStatus.AutoOptExecStopping:
                        newStatus = TLabScenarioStatus.AutoOptExecAborting;
                        break;
                    case TLabScenarioStatus.AutoOptExecutingStoppedBeforeStarted:
                        newStatus = TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted;
                        break;
                    case TLabScenarioStatus.AutoOptExecutingStoppingBeforeStarted:
                        newStatus = TLabScenarioStatus.AutoOptExecutingAbortingBeforeStarted;
                        break;
                    case TLabScenarioStatus.ExecStopped:
                        newStatus = TLabScenarioStatus.ExecAborted;
                        break;
                    case TLabScenarioStatus.ExecStopping:
                        newStatus = TLabScenarioStatus.ExecAborting;
                        break;
                    case TLabScenarioStatus.ExecutingStoppedBeforeStarted:
                        newStatus = TLabScenarioStatus.ExecutingAbortedBeforeStarted;
                        break;
                    case TLabScenarioStatus.ExecutingStoppingBeforeStarted:
                        newStatus = TLabScenarioStatus.ExecutingAbortingBeforeStarted;
                        break;
                }
            }

            return newStatus;
        }
    }
}
