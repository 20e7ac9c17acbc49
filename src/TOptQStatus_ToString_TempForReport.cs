/*
 * Turns a TOptQStatus value into its display text with one switch that reads a static member of
 * rcQueueCommon_TempForReport for each status. Each case copies its member into a local and breaks
 * out, and the single return at the end hands that value back. The class has no fields, so calls
 * share nothing and can come in any order. A status with no case leaves the local at its starting
 * empty string, so the caller gets "" and no exception.
 */
using System.Collections.Generic;


namespace Quest.Tuning.Oracle.Queue
{
    #region TOptQStatus_ToString_TempForReport
    /// <summary>
    /// Get the text that describes a job or a sql status
    /// </summary>
    public static class TOptQStatus_ToString_TempForReport
    {

        /// <summary>
        /// get the text that describes a job/sql's status
        /// </summary>
        /// <param name="aOS"></param>
        /// <returns></returns>
        public static string Text(TOptQStatus aOS)
        {
            // Starts empty so that any TOptQStatus value without a case below returns "" from
            // Text. That includes an integer cast to the enum that matches no member. There is no
            // default branch and nothing is thrown, so callers that show this text should expect
            // an empty result.
            string strResult = string.Empty;
            // Most cases read the member named TOptQStatus_ plus the status name. For example,
            // Scanning reads TOptQStatus_Scanning, breaks, and that string is returned. The
            // exceptions are Default, which shares None's member, and two dispatcher statuses
            // whose member names are shortened. A status added to the enum needs its own case
            // here, or its text comes back empty.
            switch (aOS)
            {
                //--------------------------------------------------
                // value when a job/a sql is created
                //--------------------------------------------------
                case TOptQStatus.Default:
                // Default has no statements of its own and falls into the None block, so both
                // values return TOptQStatus_None. C# allows this stacking only because the Default
                // label is empty.
                case TOptQStatus.None:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_None;
                        break;
                    }
                case TOptQStatus.WaitForUserNoScan:
                    {
                        // WaitForUserNoScan is grouped with the creation values rather than the
                        // scan-phase cases, but it reads its own member, not the None one.
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_WaitForUserNoScan;
                        break;
                    }
                //--------------------------------------------------
                // Scan Phase
                //--------------------------------------------------
                case TOptQStatus.Scanning:
                    {
                        // Scanning, WaitForScan, ScanAbort and ScanError each read a separate
                        // member, so changing one text leaves the others unchanged.
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_Scanning;
                        break;
                    }
                case TOptQStatus.WaitForScan:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_WaitForScan;
                        break;
                    }
                case TOptQStatus.WaitForUserErrorAborted:
                    {
                        // WaitForUserErrorAborted and Working are job-level values.
                        // GroupWaitForUserErrorAborted and GroupWorking near the end of the switch
                        // read their own Group members, so the two levels can carry different
                        // texts.
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_WaitForUserErrorAborted;
                        break;
                    }
                case TOptQStatus.Working:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_Working;
                        break;
                    }
                case TOptQStatus.ScanAbort:
                    {
                        // ScanAbort here and ScanAborting further down are separate cases reading
                        // separate members. The same split holds for OptAbort and OptAborting, and
                        // for ExeAbort and ExeAborting.
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_ScanAbort;
                        break;
                    }
                case TOptQStatus.ScanError:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_ScanError;
                        break;
                    }
                case TOptQStatus.NoOptNeededNoScanedSQL:
                    {
                        // The member names repeat the enum names exactly. Renaming an enum member
                        // therefore also needs the matching member renamed, or this line stops
                        // compiling.
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_NoOptNeededNoScanedSQL;
                        break;
                    }
                case TOptQStatus.NoOptNeededAll:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_NoOptNeededAll;
                        break;
                    }
                case TOptQStatus.CompletedAll:
                    {
                        // CompletedAll, NoImprovement and RtnCompletedJob each have a
                        // Group-prefixed counterpart further down, which reads a distinct
                        // TOptQStatus_Group member.
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_CompletedAll;
                        break;
                    }
                case TOptQStatus.NoImprovement:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_NoImprovement;
                        break;
                    }
                case TOptQStatus.RtnCompletedJob:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_RtnCompletedJob;
                        break;
                    }
                case TOptQStatus.NoOptNeededOptionFalse:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_NoOptNeededOptionFalse;
                        break;
                    }
                // WaitForOpt, Optimizing, WaitForExe and the OptimizingPause and OptimizingPausing
                // forms each come in four variants: plain, OptionFalse, NoBindVar and
                // OptionFalseNoBindVar. Every variant has its own case and member, so a new
                // variant needs a case of its own.
                case TOptQStatus.WaitForOptOptionFalseNoBindVar:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_WaitForOptOptionFalseNoBindVar;
                        break;
                    }
                case TOptQStatus.WaitForOptOptionFalse:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_WaitForOptOptionFalse;
                        break;
                    }
                case TOptQStatus.WaitForOptNoBindVar:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_WaitForOptNoBindVar;
                        break;
                    }
                case TOptQStatus.WaitForOpt:
                    {
                        // Plain WaitForOpt closes its family of four. Each of the three suffixed
                        // forms above reads a member whose name carries the same suffix.
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_WaitForOpt;
                        break;
                    }
                case TOptQStatus.OptimizingOptionFalseNoBindVar:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_OptimizingOptionFalseNoBindVar;
                        break;
                    }
                case TOptQStatus.WaitForOptUserConfirm:
                    {
                        // WaitForOptUserConfirm sits between the Optimizing variants but is a
                        // separate status with its own member. It is not one of the OptionFalse or
                        // NoBindVar forms.
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_WaitForOptUserConfirm;
                        break;
                    }
                case TOptQStatus.OptimizingOptionFalse:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_OptimizingOptionFalse;
                        break;
                    }
                case TOptQStatus.OptimizingNoBindVar:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_OptimizingNoBindVar;
                        break;
                    }
                case TOptQStatus.Optimizing:
                    {
                        // Plain Optimizing is the last of its four variants. Case order has no
                        // effect on the result, because every label in this switch is distinct and
                        // only the matching block runs.
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_Optimizing;
                        break;
                    }
                case TOptQStatus.WaitForExeOptionFalseNoBindVar:
                    {
                        // WaitForExeOptionFalseNoBindVar, WaitForExeOptionFalse and
                        // WaitForExeNoBindVar come first. Their plain WaitForExe form is placed
                        // after the abort and error cases below.
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_WaitForExeOptionFalseNoBindVar;
                        break;
                    }
                case TOptQStatus.WaitForExeOptionFalse:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_WaitForExeOptionFalse;
                        break;
                    }
                case TOptQStatus.WaitForExeNoBindVar:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_WaitForExeNoBindVar;
                        break;
                    }
                case TOptQStatus.NoAlernative:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_NoAlernative;
                        break;
                    }
                case TOptQStatus.AlernativeOptionFalse:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_AlernativeOptionFalse;
                        break;
                    }
                case TOptQStatus.OptAbort:
                    {
                        // OptAbort and OptError, like ExeAbort and ExeError further down, each
                        // read their own member. An abort and an error in the same phase can
                        // therefore show different texts.
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_OptAbort;
                        break;
                    }
                case TOptQStatus.OptError:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_OptError;
                        break;
                    }
                case TOptQStatus.WaitForExe:
                    {
                        // Plain WaitForExe, the fourth variant of the WaitForExe family listed
                        // above the abort cases.
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_WaitForExe;
                        break;
                    }
                case TOptQStatus.Executing:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_Executing;
                        break;
                    }
                case TOptQStatus.ExeAbort:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_ExeAbort;
                        break;
                    }
                case TOptQStatus.ExeError:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_ExeError;
                        break;
                    }
                case TOptQStatus.CompletedWithNoImprovement:
                    {
                        // CompletedWithNoImprovement is one of four related statuses, each with
                        // its own member. The others are CompletedWithNoImpExecritFalse,
                        // SQLCompletedWithNoImprovement and GroupCompletedWithNoImprovement.
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_CompletedWithNoImprovement;
                        break;
                    }
                case TOptQStatus.Completed:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_Completed;
                        break;
                    }
                case TOptQStatus.IgnoredByUser:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_IgnoredByUser;
                        break;
                    }
                case TOptQStatus.WaitScanOnDispatcher:
                    {
                        // WaitScanOnDispatcher reads a member spelled with the full status name,
                        // unlike the next two cases.
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_WaitScanOnDispatcher;
                        break;
                    }
                case TOptQStatus.WaitOptimizationOnDispatcher:
                    {
                        // Shortened member name: WaitOptimizationOnDispatcher reads
                        // TOptQStatus_WaitOptOnDispatcher. The "TOptQStatus_ plus status name"
                        // pattern does not find it.
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_WaitOptOnDispatcher;
                        break;
                    }
                case TOptQStatus.WaitExecutionOnDispatcher:
                    {
                        // Shortened member name: WaitExecutionOnDispatcher reads
                        // TOptQStatus_WaitExeOnDispatcher.
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_WaitExeOnDispatcher;
                        break;
                    }
                case TOptQStatus.SettingSQLSchema:
                    {
                        // SettingSQLSchema, CompletedWithNoImpExecritFalse, InvalidSQLNoOpt and
                        // PreparingSQL each map one to one to a member of the same name.
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_SettingSQLSchema;
                        break;
                    }
                case TOptQStatus.CompletedWithNoImpExecritFalse:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_CompletedWithNoImpExecritFalse;
                        break;
                    }
                case TOptQStatus.InvalidSQLNoOpt:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_InvalidSQLNoOpt;
                        break;
                    }
                case TOptQStatus.PreparingSQL:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_PreparingSQL;
                        break;
                    }
                case TOptQStatus.JobPause:
                    {
                        // JobPause, ScanningPause, OptimizingPause and ExecutingPause each have a
                        // Pausing form further down (JobPausing and the rest). Each Pausing form
                        // has a separate case and member, so the two sets never share text here.
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_JobPause;
                        break;
                    }
                case TOptQStatus.ScanningPause:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_ScanningPause;
                        break;
                    }
                case TOptQStatus.OptimizingPause:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_OptimizingPause;
                        break;
                    }
                case TOptQStatus.ExecutingPause:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_ExecutingPause;
                        break;
                    }
                case TOptQStatus.WaitScanOnDispatcherPause:
                    {
                        // The Pause forms of the dispatcher statuses use full member names.
                        // WaitOptimizationOnDispatcherPause and WaitExecutionOnDispatcherPause
                        // read members spelled out in full, unlike the shortened non-pause members
                        // above.
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_WaitScanOnDispatcherPause;
                        break;
                    }
                case TOptQStatus.WaitOptimizationOnDispatcherPause:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_WaitOptimizationOnDispatcherPause;
                        break;
                    }
                case TOptQStatus.WaitExecutionOnDispatcherPause:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_WaitExecutionOnDispatcherPause;
                        break;
                    }
                case TOptQStatus.WaitForScnToOptPause:
                    {
                        // WaitForScnToOptPause and WaitForOptToExePause have no non-pause
                        // counterpart in this switch. Each reads its own member.
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_WaitForScnToOptPause;
                        break;
                    }
                case TOptQStatus.WaitForOptToExePause:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_WaitForOptToExePause;
                        break;
                    }
                case TOptQStatus.ScanAborting:
                    {
                        // ScanAborting, OptAborting and ExeAborting are distinct from ScanAbort,
                        // OptAbort and ExeAbort above. Each reads its own member.
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_ScanAborting;
                        break;
                    }
                case TOptQStatus.OptAborting:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_OptAborting;
                        break;
                    }
                case TOptQStatus.ExeAborting:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_ExeAborting;
                        break;
                    }
                case TOptQStatus.JobPausing:
                    {
                        // JobPausing, ScanningPausing, OptimizingPausing and ExecutingPausing pair
                        // with the Pause cases above. OptimizingPausing also has three suffixed
                        // variants further down.
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_JobPausing;
                        break;
                    }
                case TOptQStatus.ScanningPausing:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_ScanningPausing;
                        break;
                    }
                case TOptQStatus.OptimizingPausing:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_OptimizingPausing;
                        break;
                    }
                case TOptQStatus.ExecutingPausing:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_ExecutingPausing;
                        break;
                    }
                case TOptQStatus.WorkingNeedReviewSQL:
                    {
                        // WorkingNeedReviewSQL and PauseNeedReviewSQL below pair with
                        // GroupWorkingNeedReviewJob and GroupPauseNeedReviewJob. The Group forms
                        // end in Job rather than SQL, in both the enum and the member names.
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_WorkingNeedReviewSQL;
                        break;
                    }
                case TOptQStatus.CompletedWithNotOptimized:
                    {
                        // CompletedWithNotOptimized has a Group counterpart,
                        // GroupCompletedWithNotOptimized, which reads its own member.
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_CompletedWithNotOptimized;
                        break;
                    }
                case TOptQStatus.SQLCompletedWithNoImprovement:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_SQLCompletedWithNoImprovement;
                        break;
                    }
                case TOptQStatus.PauseNeedReviewSQL:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_PauseNeedReviewSQL;
                        break;
                    }
                case TOptQStatus.WaitForOptPauseOptionFalseNoBindVar:
                    {
                        // This WaitForOptPause family has three cases: OptionFalseNoBindVar,
                        // OptionFalse and NoBindVar. No plain WaitForOptPause case appears in this
                        // switch.
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_WaitForOptPauseOptionFalseNoBindVar;
                        break;
                    }
                case TOptQStatus.WaitForOptPauseOptionFalse:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_WaitForOptPauseOptionFalse;
                        break;
                    }
                case TOptQStatus.WaitForOptPauseNoBindVar:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_WaitForOptPauseNoBindVar;
                        break;
                    }
                case TOptQStatus.OptimizingPauseOptionFalseNoBindVar:
                    {
                        // OptimizingPauseOptionFalseNoBindVar, OptimizingPauseOptionFalse and
                        // OptimizingPauseNoBindVar, together with the plain OptimizingPause case
                        // above, make up the four OptimizingPause variants.
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_OptimizingPauseOptionFalseNoBindVar;
                        break;
                    }
                case TOptQStatus.OptimizingPauseOptionFalse:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_OptimizingPauseOptionFalse;
                        break;
                    }
                case TOptQStatus.OptimizingPauseNoBindVar:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_OptimizingPauseNoBindVar;
                        break;
                    }
                case TOptQStatus.OptimizingPausingOptionFalseNoBindVar:
                    {
                        // The three suffixed OptimizingPausing variants, together with the plain
                        // OptimizingPausing case above, make up its family of four. Each variant
                        // reads its own member.
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_OptimizingPausingOptionFalseNoBindVar;
                        break;
                    }
                case TOptQStatus.OptimizingPausingOptionFalse:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_OptimizingPausingOptionFalse;
                        break;
                    }
                case TOptQStatus.OptimizingPausingNoBindVar:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_OptimizingPausingNoBindVar;
                        break;
                    }
                case TOptQStatus.GroupWaitForUserErrorAborted:
                    {
                        // The Group-prefixed statuses from here to the end of the switch each read
                        // a TOptQStatus_Group member. Each is separate from the job-level status
                        // with the same suffix.
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_GroupWaitForUserErrorAborted;
                        break;
                    }
                case TOptQStatus.GroupWorking:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_GroupWorking;
                        break;
                    }
                case TOptQStatus.GroupCompletedAll:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_GroupCompletedAll;
                        break;
                    }
                case TOptQStatus.GroupNoImprovement:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_GroupNoImprovement;
                        break;
                    }
                case TOptQStatus.GroupRtnCompletedJob:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_GroupRtnCompletedJob;
                        break;
                    }
                case TOptQStatus.GroupCompletedWithNoImprovement:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_GroupCompletedWithNoImprovement;
                        break;
                    }
                case TOptQStatus.GroupWorkingNeedReviewJob:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_GroupWorkingNeedReviewJob;
                        break;
                    }
                case TOptQStatus.GroupCompletedWithNotOptimized:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_GroupCompletedWithNotOptimized;
                        break;
                    }
                case TOptQStatus.GroupPausing:
                    {
                        // GroupPausing and GroupPause mirror the Pausing and Pause split used for
                        // jobs. Each reads its own Group member.
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_GroupPausing;
                        break;
                    }
                case TOptQStatus.GroupPause:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_GroupPause;
                        break;
                    }
                case TOptQStatus.GroupPauseNeedReviewJob:
                    {
                        strResult = rcQueueCommon_TempForReport.TOptQStatus_GroupPauseNeedReviewJob;
                        break;
                    }
            }
            // Returns the member copied by the matching case, or the initial empty string when no
            // case matched the value.
            return strResult;
        }
    }
    #endregion
    
}
