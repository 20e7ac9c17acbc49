/*
 * Turns a TNextUserAction value into display text read from properties of rcQueueCommon. The
 * one-argument Text gives one general label per action. The two-argument Text picks text for a
 * specific pairing of action and TOptQStatus queue status, and returns an empty string when that
 * pairing has no text. Both methods are static switches with no shared state, so they can be
 * called in any order. Neither throws for an unmatched value, since each switch leaves its
 * empty-string default in place.
 */
using System;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// This class provides a locale aware string when given a TNextUserAction.
    /// </summary>
    public static class TNextUserAction_ToString
    {
        /// <summary>
        /// Gets the corresponding text value with the given TNextUserAction.
        /// </summary>
        /// <param name="aNUA">TNextUserAction.</param>
        /// <returns>
        /// String with the corresponding text value.
        /// </returns>
        public static String Text(TNextUserAction aNUA)
        {
            // Empty is the default result: any action without a case below, such as GoFirstJob,
            // ReviewJobs or None, or a numeric value outside the enum, comes back as an empty
            // string rather than an exception.
            String strRet = String.Empty;

            // Each case reads exactly one rcQueueCommon property and breaks, so the result depends
            // only on aNUA; there is no fall-through between cases and their order does not
            // matter.
            switch (aNUA)
            {
                case TNextUserAction.Exe:
                    strRet = rcQueueCommon.TNextUserAction_Exe;
                    break;
                case TNextUserAction.PreExe:
                    strRet = rcQueueCommon.TNextUserAction_PreExe;
                    break;
                case TNextUserAction.ExeAgain:
                    strRet = rcQueueCommon.TNextUserAction_ExeAgain;
                    break;
                case TNextUserAction.GoFirstRow:
                    strRet = rcQueueCommon.TNextUserAction_GoFirstRow;
                    break;
                case TNextUserAction.InputBindVar:
                    strRet = rcQueueCommon.TNextUserAction_InputBindVar;
                    break;
                case TNextUserAction.InputBindVarAndExe:
                    strRet = rcQueueCommon.TNextUserAction_InputBindVarAndExe;
                    break;
                case TNextUserAction.InputBindVarAndPreExe:
                    strRet = rcQueueCommon.TNextUserAction_InputBindVarAndPreExe;
                    break;
                case TNextUserAction.OptSQL:
                    strRet = rcQueueCommon.TNextUserAction_OptSQL;
                    break;
                case TNextUserAction.OptSQLAgain:
                    strRet = rcQueueCommon.TNextUserAction_OptSQLAgain;
                    break;
                case TNextUserAction.ScanAgainAndOpt:
                    strRet = rcQueueCommon.TNextUserAction_ScanAgainAndOpt;
                    break;
                case TNextUserAction.ScanAndOpt:
                    strRet = rcQueueCommon.TNextUserAction_ScanAndOpt;
                    break;
                case TNextUserAction.MarkAsUserIgnored:
                    strRet = rcQueueCommon.TNextUserAction_MarkAsUserIgnored;
                    break;
                // The enum member and the property it reads are spelled differently here, so a
                // text search on one name will not find the other.
                case TNextUserAction.CopyToSQLab:
                    strRet = rcQueueCommon.TNextUserAction_CopyToSQLLab;
                    break;
                case TNextUserAction.SendToGlobalIndexing:
                    strRet = rcQueueCommon.TNextUserAction_SendToGlobalIndexing;
                    break;
                case TNextUserAction.ShowExplanation:
                    strRet = rcQueueCommon.TNextUserAction_ShowExplanation;
                    break;
                case TNextUserAction.ShowError:
                    strRet = rcQueueCommon.TNextUserAction_ShowError;
                    break;
                case TNextUserAction.ScanAfterChangingSchema:
                    strRet = rcQueueCommon.TNextUserAction_ScanAfterChangingSchema;
                    break;
                case TNextUserAction.GenerateRepScript:
                    strRet = rcQueueCommon.TNextUserAction_GenerateRepScript;
                    break;
                case TNextUserAction.ChangeExeCriteria:
                    strRet = rcQueueCommon.TNextUserAction_ChangeExeCriteria;
                    break;
            }
            // Callers that display this value should be ready for an empty string, which is how
            // this method reports that no label exists for the action.
            return strRet;
        }

        /// <summary>
        /// Gets the text for the given TNextUserAction in the context of the given queue status.
        /// </summary>
        /// <param name="st">The queue status.</param>
        /// <param name="aNUA">TNextUserAction.</param>
        /// <returns>
        /// String with the corresponding text value, or an empty string if none applies.
        /// </returns>
        public static String Text(TOptQStatus st, TNextUserAction aNUA)
        {
            // Unlike the first overload, most cases here set text only when st matches a listed
            // status. For any other status the action keeps this empty default, so an empty result
            // means the pair has no text, not that the action is unknown.
            String strRet = String.Empty;
            // Cases are chosen by action first and then by status, so the same status can produce
            // different text under different actions. For example, OptAbort gives a
            // start-optimization text under OptSQLAgain and a mark-as-ignored text under
            // MarkAsUserIgnored.
            switch (aNUA)
            {
                case TNextUserAction.Exe:
                    // Exe has text for a single status. With st equal to, say, ExeError, this
                    // branch is skipped and the method returns an empty string.
                    if (st == TOptQStatus.WaitForExeOptionFalse)
                    {
                        strRet = rcQueueCommon.TNextUserAction_WaitForExeOptionFalse_AutoExe;
                    }
                    break;
                // PreExe accepts two statuses, each mapped to its own property; like every else-if
                // chain here, at most one assignment happens per call.
                case TNextUserAction.PreExe:
                    if (st == TOptQStatus.WaitForOptOptionFalse)
                    {
                        strRet = rcQueueCommon.TNextUserAction_WaitForOptOptionFalse_AutoExe;
                    }
                    else if (st == TOptQStatus.OptimizingOptionFalse)
                    {
                        strRet = rcQueueCommon.TNextUserAction_OptimizingOptionFalse_AutoExe;
                    }
                    break;
                // ExeAgain covers the failed and aborted execution statuses plus
                // CompletedWithNoImpExecritFalse, each with distinct text.
                case TNextUserAction.ExeAgain:
                    if (st == TOptQStatus.ExeError)
                    {
                        strRet = rcQueueCommon.TNextUserAction_ExeError_StartExe;
                    }
                    else if (st == TOptQStatus.ExeAbort)
                    {
                        strRet = rcQueueCommon.TNextUserAction_ExeAbort_StartExe;
                    }
                    else if (st == TOptQStatus.CompletedWithNoImpExecritFalse)
                    {
                        strRet = rcQueueCommon.TNextUserAction_CompletedWithNoImpExecritFalse_StartExe;
                    }
                    break;
                // GoFirstRow covers WaitForUserErrorAborted and WorkingNeedReviewSQL; any other
                // status gives an empty string.
                case TNextUserAction.GoFirstRow:
                    if (st == TOptQStatus.WaitForUserErrorAborted)
                    {
                        strRet = rcQueueCommon.TNextUserAction_WaitForUserErrorAborted_GoFirstSQL;
                    }
                    else if (st == TOptQStatus.WorkingNeedReviewSQL)
                    {
                        strRet = rcQueueCommon.TNextUserAction_WorkingNeedReviewSQL_GoFirstSQL;
                    }
                    break;
                // InputBindVar has the longest list: six statuses whose names end in NoBindVar,
                // covering the waiting and optimizing states with and without the OptionFalse
                // variant.
                case TNextUserAction.InputBindVar:
                    if (st == TOptQStatus.WaitForExeNoBindVar)
                    {
                        strRet = rcQueueCommon.TNextUserAction_WaitForExeNoBindVar_InputBindVar;
                    }
                    else if (st == TOptQStatus.WaitForExeOptionFalseNoBindVar)
                    {
                        strRet = rcQueueCommon.TNextUserAction_WaitForExeOptionFalseNoBindVar_InputBindVar;
                    }
                    else if (st == TOptQStatus.OptimizingNoBindVar)
                    {
                        strRet = rcQueueCommon.TNextUserAction_OptimizingNoBindVar_InputBindVar;
                    }
                    else if (st == TOptQStatus.WaitForOptNoBindVar)
                    {
                        strRet = rcQueueCommon.TNextUserAction_WaitForOptNoBindVar_InputBindVar;
                    }
                    else if (st == TOptQStatus.OptimizingOptionFalseNoBindVar)
                    {
                        strRet = rcQueueCommon.TNextUserAction_OptimizingOptionFalseNoBindVar_InputBindVar;
                    }
                    else if (st == TOptQStatus.WaitForOptOptionFalseNoBindVar)
                    {
                        strRet = rcQueueCommon.TNextUserAction_WaitForOptOptionsFalseNoBindVar_InputBindVar;
                    }
                    break;
                // InputBindVarAndExe and InputBindVarAndPreExe each match statuses that
                // InputBindVar also handles, so one status can yield text under more than one
                // action.
                case TNextUserAction.InputBindVarAndExe:
                    if (st == TOptQStatus.WaitForExeOptionFalseNoBindVar)
                    {
                        strRet = rcQueueCommon.TNextUserAction_WaitForExeOptionFalseNoBindVar_InputBindVarAndAutoExe;
                    }
                    break;
                case TNextUserAction.InputBindVarAndPreExe:
                    if (st == TOptQStatus.WaitForOptOptionFalseNoBindVar)
                    {
                        strRet = rcQueueCommon.TNextUserAction_WaitForOptOptionFalseNoBindVar_InputBindVar;
                    }
                    else if (st == TOptQStatus.OptimizingOptionFalseNoBindVar)
                    {
                        strRet = rcQueueCommon.TNextUserAction_OptimizingOptionFalseNoBindVar_InputBindVarAndAutoExe;
                    }
                    break;
                // OptSQL only has text when st is NoOptNeededOptionFalse.
                case TNextUserAction.OptSQL:
                    if (st == TOptQStatus.NoOptNeededOptionFalse)
                    {
                        strRet = rcQueueCommon.TNextUserAction_NoOptNeededOptionFalse_IgnoreCriteriaAndOpt;
                    }
                    break;
                case TNextUserAction.OptSQLAgain:
                    if (st == TOptQStatus.OptAbort)
                    {
                        strRet = rcQueueCommon.TNextUserAction_OptAbort_StartOpt;
                    }
                    else if (st == TOptQStatus.OptError)
                    {
                        strRet = rcQueueCommon.TNextUserAction_OptError_StartOpt;
                    }
                    else if (st == TOptQStatus.WaitForOptUserConfirm)
                    {
                        strRet = rcQueueCommon.TNextUserAction_WaitForUserNoScan_StartOpt;
                    }
                    break;
                // ScanAgainAndOpt handles the aborted and failed scan statuses, while ScanAndOpt
                // below handles WaitForUserNoScan and NoImprovement.
                case TNextUserAction.ScanAgainAndOpt:
                    if (st == TOptQStatus.ScanAbort)
                    {
                        strRet = rcQueueCommon.TNextUserAction_ScanAbort_StartOpt;
                    }
                    else if (st == TOptQStatus.ScanError)
                    {
                        strRet = rcQueueCommon.TNextUserAction_ScanError_StartOpt;
                    }
                    break;
                case TNextUserAction.ScanAndOpt:
                    if (st == TOptQStatus.WaitForUserNoScan)
                    {
                        strRet = rcQueueCommon.TNextUserAction_WaitForUserNoScan_StartOpt;
                    }
                    else if (st == TOptQStatus.NoImprovement)
                    {
                        strRet = rcQueueCommon.TNextUserAction_NoImprovement_StartOpt;
                    }
                    break;
                // MarkAsUserIgnored lists seven statuses: the optimization and execution abort and
                // error statuses, plus the three WaitForExe statuses. Each status reads its own
                // property.
                case TNextUserAction.MarkAsUserIgnored:
                    if (st == TOptQStatus.OptAbort)
                    {
                        strRet = rcQueueCommon.TNextUserAction_OptAbort_MarkAsUserIgnored;
                    }
                    else if (st == TOptQStatus.OptError)
                    {
                        strRet = rcQueueCommon.TNextUserAction_OptError_MarkAsUserIgnored;
                    }
                    else if (st == TOptQStatus.ExeError)
                    {
                        strRet = rcQueueCommon.TNextUserAction_ExeError_MarkAsUserIgnored;
                    }
                    else if (st == TOptQStatus.ExeAbort)
                    {
                        strRet = rcQueueCommon.TNextUserAction_ExeAbort_MarkAsUserIgnored;
                    }
                    else if (st == TOptQStatus.WaitForExeNoBindVar)
                    {
                        strRet = rcQueueCommon.TNextUserAction_WaitForExeNoBindVar_MarkAsUserIgnored;
                    }
                    else if (st == TOptQStatus.WaitForExeOptionFalse)
                    {
                        strRet = rcQueueCommon.TNextUserAction_WaitForExeOptionFalse_MarkAsUserIgnored;
                    }
                    else if (st == TOptQStatus.WaitForExeOptionFalseNoBindVar)
                    {
                        strRet = rcQueueCommon.TNextUserAction_WaitForExeOptionFalseNoBindVar_MarkAsUserIgnored;
                    }
                    break;
                // CopyToSQLab has text for CompletedWithNoImpExecritFalse,
                // SQLCompletedWithNoImprovement and NoAlernative, using a separate property for
                // each.
                case TNextUserAction.CopyToSQLab:
                    if (st == TOptQStatus.CompletedWithNoImpExecritFalse)
                    {
                        strRet = rcQueueCommon.TNextUserAction_CompletedWithNoImpExecritFalse_OpenTuningLab;
                    }
                    else if (st == TOptQStatus.SQLCompletedWithNoImprovement)
                    {
                        strRet = rcQueueCommon.TNextUserAction_SQLCompletedWithNoImprovement_OpenTuningLab;
                    }
                    else if (st == TOptQStatus.NoAlernative)
                    {
                        strRet = rcQueueCommon.TNextUserAction_NoAlternative_OpenTuningLab;
                    }
                    break;
                case TNextUserAction.SendToGlobalIndexing:
                    if (st == TOptQStatus.CompletedWithNoImprovement)
                    {
                        strRet = rcQueueCommon.TNextUserAction_CompletedWithNoImprovement_SendToGI;
                    }
                    else if (st == TOptQStatus.SQLCompletedWithNoImprovement)
                    {
                        // For SQLCompletedWithNoImprovement this branch reuses the general label
                        // from the one-argument overload instead of a status-specific property.
                        // Changing that property therefore changes both methods' output.
                        strRet = rcQueueCommon.TNextUserAction_SendToGlobalIndexing;
                    }
                    break;
                // ShowExplanation and ShowError ignore st entirely and return the same general
                // labels as the one-argument overload, so their result does not depend on the
                // status.
                case TNextUserAction.ShowExplanation:
                    strRet = rcQueueCommon.TNextUserAction_ShowExplanation;
                    break;
                case TNextUserAction.ShowError:
                    strRet = rcQueueCommon.TNextUserAction_ShowError;
                    break;
                case TNextUserAction.GenerateRepScript:
                    // Script-generation text exists only for CompletedAll.
                    if (st == TOptQStatus.CompletedAll)
                    {
                        strRet = rcQueueCommon.TNextUserAction_CompletedAll_GenerateScript;
                    }
                    break;
                // CompletedWithNoImpExecritFalse is also matched under ExeAgain and CopyToSQLab,
                // so this one status gives three different texts depending on the chosen action.
                case TNextUserAction.ChangeExeCriteria:
                    if (st == TOptQStatus.CompletedWithNoImpExecritFalse)
                    {
                        strRet = rcQueueCommon.TNextUserAction_CompletedWithNoImpExecritFalse_OpenOptions;
                    }
                    break;
                // GoFirstJob and ReviewJobs are handled only in this overload and ignore st; the
                // one-argument Text returns an empty string for them.
                case TNextUserAction.GoFirstJob:
                    strRet = rcQueueCommon.TNextUserAction_GoFirstJob;
                    break;
                case TNextUserAction.ReviewJobs:
                    strRet = rcQueueCommon.TNextUserAction_ReviewJobs;
                    break;
                // None is listed explicitly but assigns nothing, so it returns the empty default
                // just like an unmatched pair.
                case TNextUserAction.None:
                    break;
            }
            // Example: Text(TOptQStatus.ScanError, TNextUserAction.ScanAgainAndOpt) returns the
            // ScanError_StartOpt text. Text(TOptQStatus.ScanError, TNextUserAction.ScanAndOpt)
            // returns an empty string, because ScanAndOpt does not list ScanError.
            return strRet;
        }
    }
}
