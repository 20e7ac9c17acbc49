/*
 * Converts CTR enums to and from text. Scenario and result-group statuses become display strings
 * from rcCTR, and stages and next-step values round-trip through their enum member names. Lab
 * scenario statuses become fixed key strings, job status images map to status labels, and
 * optimization goals map to their average labels. Each method is static and keeps no state. Most
 * of them return an empty string or the None value for input they do not handle.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Settings;
using Quest.Tuning.Common.Window;
using Quest.Tuning.Common.Context;
using Quest.Tuning.Common.Core;
using Quest.Tuning.Common.Utility;
using Quest.Tuning.Common.Misc;
using Quest.Tuning.Common.Locale;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Common.Entity;
using Quest.Tuning.Common.Repository;
using Quest.Tuning.Common.Report;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Foundation.Foundation;
using Quest.Tuning.Common.Foundation.Interfaces;
using Quest.Tuning.Oracle.Connection;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Common.LoadReplay;
using Quest.Tuning.Oracle.Common.SessionBrowser;
using Quest.Tuning.Oracle.Lab;
using Quest.Tuning.SQLWorkload;

namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun
{
    public static class CTRString
    {
        /// <summary>
        /// Only NoBindVar and Invalid produce text; Valid, NoPlan and any other status, Outdate
        /// included, give an empty string.
        /// </summary>
        public static string DisplayTextFrom(CTRScenarioStatus arg)
        {
            switch (arg)
            {
                case CTRScenarioStatus.NoBindVar:
                    return rcCTR.SetupSQL_Status_NoBindVariablesInSQL;
                case CTRScenarioStatus.Invalid:
                    return rcCTR.SetupSQL_Status_InvalidSQL;
                case CTRScenarioStatus.Valid:
                case CTRScenarioStatus.NoPlan:
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Reads text written by StringFrom(CTRStage), which uses the member name. Enum.TryParse
        /// matches names case-sensitively here. It also accepts numeric text, so a number parses
        /// even when no member has that value. Null, blank or unknown names give None.
        /// </summary>
        internal static CTRStage CustomTestRunStageFrom(string p)
        {
            var Stage = CTRStage.None;
            if (!Enum.TryParse<CTRStage>(p, out Stage))
            {
                // On failure TryParse leaves the enum's default value in the out variable; setting
                // None explicitly keeps the result from depending on which member has the value
                // zero.
                Stage = CTRStage.None;
            }
            return Stage;
        }

        /// <summary>
        /// Writes the member name, which CustomTestRunStageFrom parses back to the same stage.
        /// </summary>
        internal static string StringFrom(CTRStage arg)
        {
            return arg.ToString();
        }

        internal static string StringFrom(CTRWhatsNext arg)
        {
            return arg.ToString();
        }

        /// <summary>
        /// Parses the same way as CustomTestRunStageFrom: names written by StringFrom(CTRWhatsNext)
        /// round-trip, and anything that fails to parse becomes None.
        /// </summary>
        internal static CTRWhatsNext CTRWhatsNextFrom(string p)
        {
            var whatsnext = CTRWhatsNext.None;
            if (!Enum.TryParse<CTRWhatsNext>(p, out whatsnext))
            {
                whatsnext = CTRWhatsNext.None;
            }
            return whatsnext;
        }

        /// <summary>
        /// Waiting and Executing show their text only when reallyWorking is true and otherwise give
        /// an empty string. Incomplete and Complete always show their text, and any other status
        /// gives an empty string.
        /// </summary>
        public static string DisplayTextFrom(CTRResultScenarioStatus arg, bool reallyWorking)
        {
            switch (arg)
            {
                case CTRResultScenarioStatus.Waiting:
                    return reallyWorking ? rcCTR.GroupStatus_Waiting : String.Empty;
                case CTRResultScenarioStatus.Executing:
                    return reallyWorking ? rcCTR.GroupStatus_Executing : String.Empty;
                case CTRResultScenarioStatus.Incomplete:
                    return rcCTR.GroupStatus_Incomplete;
                case CTRResultScenarioStatus.Complete:
                    return rcCTR.GroupStatus_Complete;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Returns fixed key strings rather than text from a resource class. The stopping and
        /// stopped statuses, including the before-started ones, return keys spelled with Pausing
        /// and Paused. Statuses not listed here are handed to LabXML.TLabScenarioStatusToText.
        /// </summary>
        public static string StringFrom(TLabScenarioStatus aStatus)
        {
            switch (aStatus)
            {
                case TLabScenarioStatus.ExecAborting:
                    return "MultiBindSetExecAborting";
                case TLabScenarioStatus.ExecAborted:
                    return "MultiBindSetExecAborted";
                case TLabScenarioStatus.ExeError:
                    return "MultiBindSetExeError";
                case TLabScenarioStatus.ExecEndRunSQL:
                    return "MultiBindSetExecEndRunSQL";
                case TLabScenarioStatus.ExecWaitingToStart:
                    return "MultiBindSetExecWaitingToStart";
                case TLabScenarioStatus.ExecStartRunSQL:
                    return "MultiBindSetExecStartRunSQL";
                case TLabScenarioStatus.ExecEnd:
                    return "MultiBindSetExecEnd";
                case TLabScenarioStatus.ExecTestRunCriteriaNotFit:
                    return "MultiBindSetExecTestRunCriteriaNotFit";
                case TLabScenarioStatus.ExecProgress:
                    return "MultiBindSetExecProgress";
                case TLabScenarioStatus.ExecutingAbortingBeforeStarted:
                    return "MultiBindSetExecAbortingBeforeStarted";
                case TLabScenarioStatus.ExecutingAbortedBeforeStarted:
                    return "MultiBindSetExecAbortedBeforeStarted";
                case TLabScenarioStatus.ExecutionAbortingExceedBenchmark:
                    return "MultiBindSetExecAbortingExceedBenchmark";
                case TLabScenarioStatus.ExecutionAbortedExceedBenchmark:
                    return "MultiBindSetExecAbortedExceedBenchmark";
                case TLabScenarioStatus.ExecutionTerminationCriteriaBreak:
                    return "MultiBindSetExecutionTerminationCriteriaBreak";
                case TLabScenarioStatus.ExecutionResultMisMatch:
                    return "MultiBindSetExecutionResultMisMatch";
                case TLabScenarioStatus.ExecStopping:
                    return "MultiBindSetExecPausing";
                case TLabScenarioStatus.ExecStopped:
                    return "MultiBindSetExecPaused";
                case TLabScenarioStatus.ExecutingStoppingBeforeStarted:
                    return "MultiBindSetExecPausingBeforeStarted";
                case TLabScenarioStatus.ExecutingStoppedBeforeStarted:
                    return "MultiBindSetExecPausedBeforeStarted";

                default:
                    return LabXML.TLabScenarioStatusToText(aStatus);
            }
        }

        internal static string StringFrom(byte[] value)
        {
            if (value == TJobStatus_Image.GetStatusImageByteArray(TJobStatus_Image.StatusImageIdx.Running))
                return rcLabCommon.Executing;
            if (value == TJobStatus_Image.GetStatusImageByteArray(TJobStatus_Image.StatusImageIdx.Wait))
                return rcTuningLab.TLabStatus_Waiting;
            if (value == TJobStatus_Image.GetStatusImageByteArray(TJobStatus_Image.StatusImageIdx.Complete))
                return rcTuningLab.TLabStatus_Completed;
            if (value == TJobStatus_Image.GetStatusImageByteArray(TJobStatus_Image.StatusImageIdx.Error))
                return rcTuningLab.TLabStatus_ExeError;
            if (value == TJobStatus_Image.GetStatusImageByteArray(TJobStatus_Image.StatusImageIdx.Abort))
                return rcTuningLab.TLabStatus_ExecAborted;
            if (value == TJobStatus_Image.GetStatusImageByteArray(TJobStatus_Image.StatusImageIdx.Stop))
                return rcTuningLab.TLabStatus_Stopped;
            return String.Empty;
        }

        /// <summary>
        /// Gives labels for exactly the five goals listed by CTRCommon.BestGoals; any other goal
        /// gives an empty string.
        /// </summary>
        internal static string DisplayTextFromAverage(TOptimizationGoal arg)
        {
            switch (arg)
            {
                case TOptimizationGoal.TotalElapsedTime:
                    return rcCTR.AverageGoal_AverageElapsedTime;
                case TOptimizationGoal.FirstRowElapsed:
                    return rcCTR.AverageGoal_AverageFirstRowTime;
                case TOptimizationGoal.PhysicalRead:
                    return rcCTR.AverageGoal_AveragePhysicalReads;
                case TOptimizationGoal.LogicalRead:
                    return rcCTR.AverageGoal_AverageLogicalReads;
                case TOptimizationGoal.TotalCPU:
                    return rcCTR.AverageGoal_AverageCPUUsedByThisSession;
                default:
                    return string.Empty;
            }
        }
    }
}
