/*
 * Translates between text and enum values for job statuses, user actions, user-action hint
 * sentences, SQL classifications, next user actions, best-alternative criteria and scan-object
 * types, using one static switch or if-chain per direction and no shared state. Text-to-enum
 * methods match whole strings exactly and case-sensitively, and turn unrecognised input into a
 * fallback member, None in most of them. Enum-to-text methods fall back to an empty string for
 * statuses, user actions and classifications, to "None" for next user actions and to "Elapsed" for
 * criteria. In most pairs the text equals the member name, but some members use other text, so
 * both methods of a pair must be changed together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Microsoft.Win32;


namespace Quest.Tuning.Oracle.Queue
{
    public static class OptQStatusConversion
    {
        #region OptQStatus Conversion

        /// <summary>
        /// The match is on the whole string, so "scanning" or "Scanning " falls through to the
        /// default. A null argument also reaches the default, because a string switch with no null
        /// case sends null there.
        /// </summary>
        public static TOptQStatus StringToOptQStatus(string aOptQStatus)
        {

            switch (aOptQStatus)
            {

                // Default and None are separate members: only the literal "Default" yields
                // Default, while every unmatched text yields None.
                case ("Default"):
                    return TOptQStatus.Default;

                case ("None"):
                    return TOptQStatus.None;

                case ("WaitForUserNoScan"):
                    return TOptQStatus.WaitForUserNoScan;

                case ("Scanning"):
                    return TOptQStatus.Scanning;

                case ("WaitForScan"):
                    return TOptQStatus.WaitForScan;

                case ("WaitForUserErrorAborted"):
                    return TOptQStatus.WaitForUserErrorAborted;

                case ("Working"):
                    return TOptQStatus.Working;

                case ("ScanAbort"):
                    return TOptQStatus.ScanAbort;

                case ("ScanError"):
                    return TOptQStatus.ScanError;

                case ("NoOptNeededNoScanedSQL"):
                    return TOptQStatus.NoOptNeededNoScanedSQL;

                case ("NoOptNeededAll"):
                    return TOptQStatus.NoOptNeededAll;

                case ("CompletedAll"):
                    return TOptQStatus.CompletedAll;

                case ("NoImprovement"):
                    return TOptQStatus.NoImprovement;

                case ("RtnCompletedJob"):
                    return TOptQStatus.RtnCompletedJob;

                // The OptionFalse and NoBindVar suffixes form separate members, so
                // "WaitForOptOptionFalseNoBindVar", "WaitForOptOptionFalse", "WaitForOptNoBindVar"
                // and "WaitForOpt" give four distinct results.
                case ("NoOptNeededOptionFalse"):
                    return TOptQStatus.NoOptNeededOptionFalse;

                case ("WaitForOptOptionFalseNoBindVar"):
                    return TOptQStatus.WaitForOptOptionFalseNoBindVar;

                case ("WaitForOptOptionFalse"):
                    return TOptQStatus.WaitForOptOptionFalse;

                case ("WaitForOptNoBindVar"):
                    return TOptQStatus.WaitForOptNoBindVar;

                case ("WaitForOpt"):
                    return TOptQStatus.WaitForOpt;

                case ("OptimizingOptionFalseNoBindVar"):
                    return TOptQStatus.OptimizingOptionFalseNoBindVar;

                case ("OptimizingOptionFalse"):
                    return TOptQStatus.OptimizingOptionFalse;

                case ("WaitForOptUserConfirm"):
                    return TOptQStatus.WaitForOptUserConfirm;

                case ("OptimizingNoBindVar"):
                    return TOptQStatus.OptimizingNoBindVar;

                case ("Optimizing"):
                    return TOptQStatus.Optimizing;

                case ("WaitForExeOptionFalseNoBindVar"):
                    return TOptQStatus.WaitForExeOptionFalseNoBindVar;

                case ("WaitForExeOptionFalse"):
                    return TOptQStatus.WaitForExeOptionFalse;

                case ("WaitForExeNoBindVar"):
                    return TOptQStatus.WaitForExeNoBindVar;

                // These two texts are spelled exactly like their members, and the same spelling
                // must appear in both switches.
                case ("NoAlernative"):
                    return TOptQStatus.NoAlernative;

                case ("AlernativeOptionFalse"):
                    return TOptQStatus.AlernativeOptionFalse;

                case ("OptAbort"):
                    return TOptQStatus.OptAbort;

                case ("OptError"):
                    return TOptQStatus.OptError;

                case ("WaitForExe"):
                    return TOptQStatus.WaitForExe;

                case ("Executing"):
                    return TOptQStatus.Executing;

                case ("ExeAbort"):
                    return TOptQStatus.ExeAbort;

                case ("ExeError"):
                    return TOptQStatus.ExeError;

                // In this pair the text differs from the member name: "ReparsingScannedSQL" gives
                // SettingSQLSchema, and OptQStatusToString writes SettingSQLSchema back as the
                // same text.
                case ("ReparsingScannedSQL"):
                    return TOptQStatus.SettingSQLSchema;

                // Each Completed variant needs its full text, so "Completed" alone gives Completed
                // and not CompletedWithNoImprovement.
                case ("CompletedWithNoImprovement"):
                    return TOptQStatus.CompletedWithNoImprovement;

                case ("Completed"):
                    return TOptQStatus.Completed;

                case ("IgnoredByUser"):
                    return TOptQStatus.IgnoredByUser;

                case ("CompletedWithNoImpExecritFalse"):
                    return TOptQStatus.CompletedWithNoImpExecritFalse;

                case ("InvalidSQLNoOpt"):
                    return TOptQStatus.InvalidSQLNoOpt;

                case ("PreparingSQL"):
                    return TOptQStatus.PreparingSQL;

                // The plain "Pause" text maps to JobPause. The three WaitFor...Pause texts below
                // map to the Wait...OnDispatcherPause members, while ScanningPause,
                // OptimizingPause and ExecutingPause keep their own names. OptQStatusToString
                // mirrors each of these pairs.
                case ("Pause"):
                    return TOptQStatus.JobPause;

                case ("WaitForScanPause"):
                    return TOptQStatus.WaitScanOnDispatcherPause;

                case ("ScanningPause"):
                    return TOptQStatus.ScanningPause;

                case ("WaitForOptPause"):
                    return TOptQStatus.WaitOptimizationOnDispatcherPause;

                case ("OptimizingPause"):
                    return TOptQStatus.OptimizingPause;

                case ("WaitForExePause"):
                    return TOptQStatus.WaitExecutionOnDispatcherPause;

                case ("ExecutingPause"):
                    return TOptQStatus.ExecutingPause;

                // These two texts equal their member names, unlike the wait-pause cases just
                // above.
                case ("WaitForScnToOptPause"):
                    return TOptQStatus.WaitForScnToOptPause;

                case ("WaitForOptToExePause"):
                    return TOptQStatus.WaitForOptToExePause;

                // Each -Aborting text is its own exact case, distinct from the ScanAbort, OptAbort
                // and ExeAbort texts above. The same holds for each -Pausing text against its
                // -Pause counterpart.
                case ("ScanAborting"):
                    return TOptQStatus.ScanAborting;

                case ("OptAborting"):
                    return TOptQStatus.OptAborting;

                case ("ExeAborting"):
                    return TOptQStatus.ExeAborting;

                case ("JobPausing"):
                    return TOptQStatus.JobPausing;

                case ("ScanningPausing"):
                    return TOptQStatus.ScanningPausing;

                case ("OptimizingPausing"):
                    return TOptQStatus.OptimizingPausing;

                case ("ExecutingPausing"):
                    return TOptQStatus.ExecutingPausing;

                // The NeedReviewSQL statuses are separate members, so "WorkingNeedReviewSQL" never
                // parses as Working.
                case ("WorkingNeedReviewSQL"):
                    return TOptQStatus.WorkingNeedReviewSQL;

                case ("CompletedWithNotOptimized"):
                    return TOptQStatus.CompletedWithNotOptimized;

                case ("SQLCompletedWithNoImprovement"):
                    return TOptQStatus.SQLCompletedWithNoImprovement;

                case ("PauseNeedReviewSQL"):
                    return TOptQStatus.PauseNeedReviewSQL;

                // The pause forms of the OptionFalse and NoBindVar statuses are listed by exact
                // full name. A combination not written here, such as a pause form of an Exe wait
                // status, parses to None.
                case ("WaitForOptPauseOptionFalseNoBindVar"):
                    return TOptQStatus.WaitForOptPauseOptionFalseNoBindVar;

                case ("WaitForOptPauseOptionFalse"):
                    return TOptQStatus.WaitForOptPauseOptionFalse;

                case ("WaitForOptPauseNoBindVar"):
                    return TOptQStatus.WaitForOptPauseNoBindVar;

                case ("OptimizingPauseOptionFalseNoBindVar"):
                    return TOptQStatus.OptimizingPauseOptionFalseNoBindVar;

                case ("OptimizingPauseOptionFalse"):
                    return TOptQStatus.OptimizingPauseOptionFalse;

                case ("OptimizingPauseNoBindVar"):
                    return TOptQStatus.OptimizingPauseNoBindVar;

                case ("OptimizingPausingOptionFalseNoBindVar"):
                    return TOptQStatus.OptimizingPausingOptionFalseNoBindVar;

                case ("OptimizingPausingOptionFalse"):
                    return TOptQStatus.OptimizingPausingOptionFalse;

                case ("OptimizingPausingNoBindVar"):
                    return TOptQStatus.OptimizingPausingNoBindVar;

                // Section texts map to Group members: "SectionPause" gives GroupPause, and
                // OptQStatusToString writes Group members back with the Section prefix.
                case ("SectionWaitForUserErrorAborted"):
                    return TOptQStatus.GroupWaitForUserErrorAborted;

                case ("SectionWorking"):
                    return TOptQStatus.GroupWorking;

                case ("SectionCompletedAll"):
                    return TOptQStatus.GroupCompletedAll;

                case ("SectionNoImprovement"):
                    return TOptQStatus.GroupNoImprovement;

                case ("SectionRtnCompletedJob"):
                    return TOptQStatus.GroupRtnCompletedJob;

                case ("SectionCompletedWithNoImprovement"):
                    return TOptQStatus.GroupCompletedWithNoImprovement;

                case ("SectionWorkingNeedReviewJob"):
                    return TOptQStatus.GroupWorkingNeedReviewJob;

                case ("SectionCompletedWithNotOptimized"):
                    return TOptQStatus.GroupCompletedWithNotOptimized;

                case ("SectionPausing"):
                    return TOptQStatus.GroupPausing;

                case ("SectionPause"):
                    return TOptQStatus.GroupPause;

                case ("SectionPauseNeedReviewJob"):
                    return TOptQStatus.GroupPauseNeedReviewJob;

                // Any other text, an empty string included, returns None, so after parsing the
                // text "None" and unrecognised text cannot be told apart.
                default:
                    return TOptQStatus.None;

            }

        }
        #endregion

        /// <summary>
        /// For each member with a case here, the returned text parses back to the same member
        /// through StringToOptQStatus, including the renamed pairs such as SettingSQLSchema,
        /// JobPause, the dispatcher-pause waits and the Group statuses. The case order differs from
        /// the parser's, which has no effect because each case is a distinct constant.
        /// </summary>
        public static string OptQStatusToString(TOptQStatus aOptQStatus)
        {
            switch (aOptQStatus)
            {

                case (TOptQStatus.Default):
                    return "Default";

                case (TOptQStatus.None):
                    return "None";

                case (TOptQStatus.WaitForUserNoScan):
                    return "WaitForUserNoScan";

                case (TOptQStatus.Scanning):
                    return "Scanning";

                case (TOptQStatus.WaitForScan):
                    return "WaitForScan";

                case (TOptQStatus.WaitForUserErrorAborted):
                    return "WaitForUserErrorAborted";

                case (TOptQStatus.Working):
                    return "Working";

                case (TOptQStatus.ScanAbort):
                    return "ScanAbort";

                case (TOptQStatus.ScanError):
                    return "ScanError";

                case (TOptQStatus.NoOptNeededNoScanedSQL):
                    return "NoOptNeededNoScanedSQL";

                case (TOptQStatus.NoOptNeededAll):
                    return "NoOptNeededAll";

                case (TOptQStatus.CompletedAll):
                    return "CompletedAll";

                case (TOptQStatus.NoImprovement):
                    return "NoImprovement";

                case (TOptQStatus.RtnCompletedJob):
                    return "RtnCompletedJob";

                case (TOptQStatus.NoOptNeededOptionFalse):
                    return "NoOptNeededOptionFalse";

                case (TOptQStatus.WaitForOptOptionFalseNoBindVar):
                    return "WaitForOptOptionFalseNoBindVar";

                case (TOptQStatus.WaitForOptOptionFalse):
                    return "WaitForOptOptionFalse";

                case (TOptQStatus.WaitForOptNoBindVar):
                    return "WaitForOptNoBindVar";

                case (TOptQStatus.WaitForOpt):
                    return "WaitForOpt";

                case (TOptQStatus.OptimizingOptionFalseNoBindVar):
                    return "OptimizingOptionFalseNoBindVar";

                case (TOptQStatus.OptimizingOptionFalse):
                    return "OptimizingOptionFalse";

                case (TOptQStatus.WaitForOptUserConfirm):
                    return "WaitForOptUserConfirm";

                case (TOptQStatus.OptimizingNoBindVar):
                    return "OptimizingNoBindVar";

                case (TOptQStatus.Optimizing):
                    return "Optimizing";

                case (TOptQStatus.WaitForExeOptionFalseNoBindVar):
                    return "WaitForExeOptionFalseNoBindVar";

                case (TOptQStatus.WaitForExeOptionFalse):
                    return "WaitForExeOptionFalse";

                case (TOptQStatus.WaitForExeNoBindVar):
                    return "WaitForExeNoBindVar";

                case (TOptQStatus.NoAlernative):
                    return "NoAlernative";

                case (TOptQStatus.AlernativeOptionFalse):
                    return "AlernativeOptionFalse";

                case (TOptQStatus.OptAbort):
                    return "OptAbort";

                case (TOptQStatus.OptError):
                    return "OptError";

                case (TOptQStatus.WaitForExe):
                    return "WaitForExe";

                case (TOptQStatus.Executing):
                    return "Executing";

                case (TOptQStatus.ExeAbort):
                    return "ExeAbort";

                case (TOptQStatus.ExeError):
                    return "ExeError";

                case (TOptQStatus.CompletedWithNoImprovement):
                    return "CompletedWithNoImprovement";

                case (TOptQStatus.Completed):
                    return "Completed";

                case (TOptQStatus.IgnoredByUser):
                    return "IgnoredByUser";

                // SettingSQLSchema is written as "ReparsingScannedSQL", not as its own name, so
                // searching for the member name will not find its text form.
                case (TOptQStatus.SettingSQLSchema):
                    return "ReparsingScannedSQL";

                case (TOptQStatus.InvalidSQLNoOpt):
                    return "InvalidSQLNoOpt";

                case (TOptQStatus.PreparingSQL):
                    return "PreparingSQL";

                // JobPause is written as the bare "Pause", and the dispatcher-pause wait members
                // below are written as WaitFor...Pause texts.
                case (TOptQStatus.JobPause):
                    return "Pause";

                // These pause members keep their own names as text, unlike the dispatcher-pause
                // waits placed between them.
                case (TOptQStatus.ScanningPause):
                    return "ScanningPause";

                case (TOptQStatus.WaitScanOnDispatcherPause):
                    return "WaitForScanPause";

                case (TOptQStatus.OptimizingPause):
                    return "OptimizingPause";

                case (TOptQStatus.WaitOptimizationOnDispatcherPause):
                    return "WaitForOptPause";

                case (TOptQStatus.ExecutingPause):
                    return "ExecutingPause";

                case (TOptQStatus.WaitExecutionOnDispatcherPause):
                    return "WaitForExePause";

                case (TOptQStatus.WaitForScnToOptPause):
                    return "WaitForScnToOptPause";

                case (TOptQStatus.WaitForOptToExePause):
                    return "WaitForOptToExePause";

                case (TOptQStatus.ScanAborting):
                    return "ScanAborting";

                case (TOptQStatus.OptAborting):
                    return "OptAborting";

                case (TOptQStatus.ExeAborting):
                    return "ExeAborting";

                case (TOptQStatus.JobPausing):
                    return "JobPausing";

                case (TOptQStatus.ScanningPausing):
                    return "ScanningPausing";

                case (TOptQStatus.OptimizingPausing):
                    return "OptimizingPausing";

                case (TOptQStatus.ExecutingPausing):
                    return "ExecutingPausing";

                case (TOptQStatus.WorkingNeedReviewSQL):
                    return "WorkingNeedReviewSQL";

                case (TOptQStatus.CompletedWithNotOptimized):
                    return "CompletedWithNotOptimized";

                case (TOptQStatus.SQLCompletedWithNoImprovement):
                    return "SQLCompletedWithNoImprovement";

                case (TOptQStatus.PauseNeedReviewSQL):
                    return "PauseNeedReviewSQL";

                // The pause combinations of OptionFalse and NoBindVar keep their member names as
                // text.
                case (TOptQStatus.WaitForOptPauseOptionFalseNoBindVar):
                    return "WaitForOptPauseOptionFalseNoBindVar";

                case (TOptQStatus.WaitForOptPauseOptionFalse):
                    return "WaitForOptPauseOptionFalse";

                case (TOptQStatus.WaitForOptPauseNoBindVar):
                    return "WaitForOptPauseNoBindVar";

                case (TOptQStatus.OptimizingPauseOptionFalseNoBindVar):
                    return "OptimizingPauseOptionFalseNoBindVar";

                case (TOptQStatus.OptimizingPauseOptionFalse):
                    return "OptimizingPauseOptionFalse";

                case (TOptQStatus.OptimizingPauseNoBindVar):
                    return "OptimizingPauseNoBindVar";

                case (TOptQStatus.OptimizingPausingOptionFalseNoBindVar):
                    return "OptimizingPausingOptionFalseNoBindVar";

                case (TOptQStatus.OptimizingPausingOptionFalse):
                    return "OptimizingPausingOptionFalse";

                case (TOptQStatus.OptimizingPausingNoBindVar):
                    return "OptimizingPausingNoBindVar";

                // Group members are written with the Section prefix; for example, GroupWorking
                // becomes "SectionWorking".
                case (TOptQStatus.GroupWaitForUserErrorAborted):
                    return "SectionWaitForUserErrorAborted";

                case (TOptQStatus.GroupWorking):
                    return "SectionWorking";

                case (TOptQStatus.GroupCompletedAll):
                    return "SectionCompletedAll";

                case (TOptQStatus.GroupNoImprovement):
                    return "SectionNoImprovement";

                case (TOptQStatus.GroupRtnCompletedJob):
                    return "SectionRtnCompletedJob";

                case (TOptQStatus.GroupCompletedWithNoImprovement):
                    return "SectionCompletedWithNoImprovement";

                case (TOptQStatus.GroupWorkingNeedReviewJob):
                    return "SectionWorkingNeedReviewJob";

                case (TOptQStatus.GroupCompletedWithNotOptimized):
                    return "SectionCompletedWithNotOptimized";

                case (TOptQStatus.GroupPausing):
                    return "SectionPausing";

                case (TOptQStatus.GroupPause):
                    return "SectionPause";

                case (TOptQStatus.GroupPauseNeedReviewJob):
                    return "SectionPauseNeedReviewJob";

                // This case comes last here, though it sits among the Completed cases in the
                // parser; switch order does not matter.
                case (TOptQStatus.CompletedWithNoImpExecritFalse):
                    return "CompletedWithNoImpExecritFalse";

                // A value with no case, such as an integer cast to TOptQStatus, gives an empty
                // string, which StringToOptQStatus turns into None.
                default:
                    return "";
            }
        }

        #region User Action
        /// <summary>
        /// Matching is exact and case-sensitive. In all sixteen cases the text equals the
        /// TUserAction member name, spelling included, so "ComfirmScanning" must be matched exactly
        /// as written.
        /// </summary>
        public static TUserAction StringToUserAction(string aUserAction)
        {

            switch (aUserAction)
            {
                case ("Default"):
                    return TUserAction.Default;

                case ("None"):
                    return TUserAction.None;

                case ("ComfirmScanning"):
                    return TUserAction.ComfirmScanning;

                case ("ReviewStatusInSQL"):
                    return TUserAction.ReviewStatusInSQL;

                case ("RestartScanning"):
                    return TUserAction.RestartScanning;

                case ("InspectErrAndScanAgain"):
                    return TUserAction.InspectErrAndScanAgain;

                case ("ConfirmExeAndInpBindVars"):
                    return TUserAction.ConfirmExeAndInpBindVars;

                case ("ConfirmExe"):
                    return TUserAction.ConfirmExe;

                case ("PreConfirmExeAndInpBindVars"):
                    return TUserAction.PreConfirmExeAndInpBindVars;

                case ("PreConfirmExe"):
                    return TUserAction.PreConfirmExe;

                case ("InpBindVars"):
                    return TUserAction.InpBindVars;

                case ("RestartOpt"):
                    return TUserAction.RestartOpt;

                case ("RestartExe"):
                    return TUserAction.RestartExe;

                case ("InspectErrAndOptAgain"):
                    return TUserAction.InspectErrAndOptAgain;

                case ("InspectErrAndExeAgain"):
                    return TUserAction.InspectErrAndExeAgain;

                // The lower-case prefix is part of the text, so "UaHint" would fall to the
                // default.
                case ("uaHint"):
                    return TUserAction.uaHint;

                // Unmatched text, an empty string or null returns None, not Default.
                default:
                    return TUserAction.None;
            }
        }


        /// <summary>
        /// Writes the same sixteen names back. A value without a case returns an empty string,
        /// which parses to None rather than to the original value.
        /// </summary>
        public static string UserActionToString(TUserAction aUserAction)
        {
            switch (aUserAction)
            {
                case (TUserAction.Default):
                    return "Default";

                case (TUserAction.None):
                    return "None";

                case (TUserAction.ComfirmScanning):
                    return "ComfirmScanning";

                case (TUserAction.ReviewStatusInSQL):
                    return "ReviewStatusInSQL";

                case (TUserAction.RestartScanning):
                    return "RestartScanning";

                case (TUserAction.InspectErrAndScanAgain):
                    return "InspectErrAndScanAgain";

                case (TUserAction.ConfirmExeAndInpBindVars):
                    return "ConfirmExeAndInpBindVars";

                case (TUserAction.ConfirmExe):
                    return "ConfirmExe";

                case (TUserAction.PreConfirmExeAndInpBindVars):
                    return "PreConfirmExeAndInpBindVars";

                case (TUserAction.PreConfirmExe):
                    return "PreConfirmExe";

                case (TUserAction.InpBindVars):
                    return "InpBindVars";

                case (TUserAction.RestartOpt):
                    return "RestartOpt";

                case (TUserAction.RestartExe):
                    return "RestartExe";

                case (TUserAction.InspectErrAndOptAgain):
                    return "InspectErrAndOptAgain";

                case (TUserAction.InspectErrAndExeAgain):
                    return "InspectErrAndExeAgain";

                case (TUserAction.uaHint):
                    return "uaHint";

                default:
                    return "";
            }
        }


        /// <summary>
        /// Maps hint sentences, not member names, to TUserActionHint. The argument must not be
        /// null, because Contains is called on it before the switch.
        /// </summary>
        public static TUserActionHint StringToUserActionHint(string aUserActionHint)
        {
            // Any text containing "Error" (case-sensitive) returns Error before the exact
            // sentences are tried, so "Scan Error in line" gives Error here. "scan error" does not
            // match here and goes on to the switch, where, being non-empty and unlisted, it also
            // ends in Error.
            if (aUserActionHint.Contains("Error"))
            {
                return TUserActionHint.Error;
            }

            // Each case is the full sentence, matched character for character, so any change to a
            // sentence's spelling, spacing or case moves it to the default branch.
            switch (aUserActionHint)
            {
                case ("Default"):
                    return TUserActionHint.Default;

                case ("No valid SQL found in Job"):
                    return TUserActionHint.NoSQLFound;

                case ("No optimization need for any SQL in this Job"):
                    return TUserActionHint.NoOptNeedForAnySQL;

                case ("SQL Wait for user to review sataus"):
                    return TUserActionHint.SQLWaitForUserReview;

                case ("No improvement found for any SQL in this Job"):
                    return TUserActionHint.NoBetterAltFound;

                case ("SQL not satisfied optimization option"):
                    return TUserActionHint.SQLNotSatisifiedOpt;

                case ("No alternatives generated"):
                    return TUserActionHint.NoAltGenerated;

                case ("Alternative not satisfied execution criteria"):
                    return TUserActionHint.AltNotSatisifiedExec;

                case ("No alternatives with better execution time found"):
                    return TUserActionHint.NoAltWithBetterExecTime;

                case ("User marked this SQL to have no optimization needed"):
                    return TUserActionHint.UserMarkedNoOptNeeded;

                case ("SQL is invalid to be optimized"):
                    return TUserActionHint.InvSQLNoOptimized;

                // This is the last listed sentence; any other non-empty sentence becomes Error in
                // the default branch.
                case ("Reparsing the SQL by changed of schema"):
                    return TUserActionHint.ReparsingSQLSchemaChanged;

                // Only the empty string reaches Default here; every other unmatched text becomes
                // Error, so "Default" is the one non-empty text that yields Default.
                default:
                    if (aUserActionHint != "")
                    {
                        return TUserActionHint.Error;
                    }
                    return TUserActionHint.Default;
            }
        }
        #endregion

        #region SQL Classification Conversion

        /// <summary>
        /// Matches the text exactly against five TSQLClassification members. Unmatched or null text
        /// returns None, the same result as the text "None".
        /// </summary>
        public static TSQLClassification StringToSQLClassification(string aSQLClassification)
        {

            switch (aSQLClassification)
            {

                case ("None"):
                    return TSQLClassification.None;

                case ("NoPlan"):
                    return TSQLClassification.NoPlan;

                case ("Problematic"):
                    return TSQLClassification.Problematic;

                case ("Complex"):
                    return TSQLClassification.Complex;

                case ("Simple"):
                    return TSQLClassification.Simple;

                default:
                    return TSQLClassification.None;

            }

        }


        /// <summary>
        /// Covers the same five members as StringToSQLClassification. A value with no case returns
        /// an empty string, which parses back to None.
        /// </summary>
        public static string SQLClassificationToString(TSQLClassification aSQLClassification)
        {
            switch (aSQLClassification)
            {

                case (TSQLClassification.None):
                    return "None";

                case (TSQLClassification.NoPlan):
                    return "NoPlan";

                case (TSQLClassification.Problematic):
                    return "Problematic";

                case (TSQLClassification.Complex):
                    return "Complex";

                case (TSQLClassification.Simple):
                    return "Simple";

                default:
                    return "";
            }
        }

        #endregion

        #region NextUserAction Conversion

        /// <summary>
        /// Matching is exact. Two texts differ from their members: "PreConfirmExeAndInpBindVars"
        /// gives InputBindVarAndPreExe and "PreConfirmExe" gives PreExe. These texts are worded the
        /// same as the TUserAction texts of the same name.
        /// </summary>
        public static TNextUserAction StingToNextUserAction(string aNextUserAction)
        {
            switch (aNextUserAction)
            {
                case ("None"):
                    return TNextUserAction.None;

                case ("ScanAndOpt"):
                    return TNextUserAction.ScanAndOpt;
                case ("GoFirstRow"):
                    return TNextUserAction.GoFirstRow;

                case ("ScanAgainAndOpt"):
                    return TNextUserAction.ScanAgainAndOpt;

                case ("OptSQL"):
                    return TNextUserAction.OptSQL;

                case ("InputBindVarAndExe"):
                    return TNextUserAction.InputBindVarAndExe;

                case ("Exe"):
                    return TNextUserAction.Exe;

                case ("PreConfirmExeAndInpBindVars"):
                    return TNextUserAction.InputBindVarAndPreExe;

                case ("PreConfirmExe"):
                    return TNextUserAction.PreExe;

                case ("InputBindVar"):
                    return TNextUserAction.InputBindVar;

                case ("OptSQLAgain"):
                    return TNextUserAction.OptSQLAgain;

                case ("ExeAgain"):
                    return TNextUserAction.ExeAgain;

                case ("MarkAsUserIgnored"):
                    return TNextUserAction.MarkAsUserIgnored;

                case ("CopyToSQLab"):
                    return TNextUserAction.CopyToSQLab;

                case ("SendToGlobalIndexing"):
                    return TNextUserAction.SendToGlobalIndexing;

                case ("ScanAfterChangingSchema"):
                    return TNextUserAction.ScanAfterChangingSchema;
                case ("GenerateRepScript"):
                    return TNextUserAction.GenerateRepScript;

                case ("ChangeExeCriteria"):
                    return TNextUserAction.ChangeExeCriteria;

                // Any other text, empty or null included, returns None, the same member as the
                // text "None".
                default:
                    return TNextUserAction.None;
            }

        }
        #endregion

        #region NextUserAction Conversion

        /// <summary>
        /// Covers the same eighteen members as StingToNextUserAction, in the same order.
        /// InputBindVarAndPreExe and PreExe are written with their PreConfirm texts, so they parse
        /// back to the same members.
        /// </summary>
        public static string NextUserActionToString(TNextUserAction aNextUserAction)
        {

            switch (aNextUserAction)
            {
                case (TNextUserAction.None):
                    return "None";

                case (TNextUserAction.ScanAndOpt):
                    return "ScanAndOpt";

                case (TNextUserAction.GoFirstRow):
                    return "GoFirstRow";

                case (TNextUserAction.ScanAgainAndOpt):
                    return "ScanAgainAndOpt";

                case (TNextUserAction.OptSQL):
                    return "OptSQL";

                case (TNextUserAction.InputBindVarAndExe):
                    return "InputBindVarAndExe";

                case (TNextUserAction.Exe):
                    return "Exe";

                case (TNextUserAction.InputBindVarAndPreExe):
                    return "PreConfirmExeAndInpBindVars";

                case (TNextUserAction.PreExe):
                    return "PreConfirmExe";

                case (TNextUserAction.InputBindVar):
                    return "InputBindVar";

                case (TNextUserAction.OptSQLAgain):
                    return "OptSQLAgain";

                case (TNextUserAction.ExeAgain):
                    return "ExeAgain";

                case (TNextUserAction.MarkAsUserIgnored):
                    return "MarkAsUserIgnored";

                case (TNextUserAction.CopyToSQLab):
                    return "CopyToSQLab";

                case (TNextUserAction.SendToGlobalIndexing):
                    return "SendToGlobalIndexing";

                case (TNextUserAction.ScanAfterChangingSchema):
                    return "ScanAfterChangingSchema";

                case (TNextUserAction.GenerateRepScript):
                    return "GenerateRepScript";

                case (TNextUserAction.ChangeExeCriteria):
                    return "ChangeExeCriteria";
                // Unlike the other enum-to-text methods here, a value without a case returns
                // "None" instead of an empty string. Either text parses back to None.
                default:
                    return "None";
            }

        }
        #endregion

        #region Best Alternative Option

        /// <summary>
        /// "UserDefined" gives UserSelected, "Elapsed" gives ElapseTime and "Response" gives
        /// ResponseTime. The comparisons are exact and case-sensitive, and == on strings accepts
        /// null without throwing.
        /// </summary>
        public static TBestAltCriteria RegToXML_BestAlternativeOption(string aRegBestAlt)
        {

            if (aRegBestAlt == "UserDefined")
                return TBestAltCriteria.UserSelected;

            if (aRegBestAlt == "Elapsed")
                return TBestAltCriteria.ElapseTime;

            if (aRegBestAlt == "Response")
                return TBestAltCriteria.ResponseTime;

            // Unmatched text, null included, falls back to ElapseTime, the same result as
            // "Elapsed".
            return TBestAltCriteria.ElapseTime;
        }

        /// <summary>
        /// Writes the three members back as "UserDefined", "Elapsed" and "Response", the texts
        /// RegToXML_BestAlternativeOption accepts, so each converts back to the same member.
        /// </summary>
        public static string XML_BestAlternativeOptionToReg(TBestAltCriteria aXMLBestAlt)
        {

            if (aXMLBestAlt == TBestAltCriteria.UserSelected)
                return "UserDefined";

            if (aXMLBestAlt == TBestAltCriteria.ElapseTime)
                return "Elapsed";

            if (aXMLBestAlt == TBestAltCriteria.ResponseTime)
                return "Response";

            // Any other value falls back to "Elapsed", which parses to ElapseTime.
            return "Elapsed";
        }


        #endregion

        #region CommonScanObject Conversion

        /// <summary>
        /// Matching is exact. Each text equals its TScanObjectType member name except the
        /// repository case below, and unmatched or null text returns None.
        /// </summary>
        public static TScanObjectType StringToScanObjectType(string aScanObjectType)
        {

            switch (aScanObjectType)
            {

                case ("None"):
                    return TScanObjectType.None;

                case ("FileUnknown"):
                    return TScanObjectType.FileUnknown;

                case ("ObjectUnknown"):
                    return TScanObjectType.ObjectUnknown;

                case ("InspectorUnknown"):
                    return TScanObjectType.InspectorUnknown;

                case ("ObjectProcedure"):
                    return TScanObjectType.ObjectProcedure;

                case ("ObjectPackage"):
                    return TScanObjectType.ObjectPackage;

                case ("ObjectFunction"):
                    return TScanObjectType.ObjectFunction;

                case ("ObjectMView"):
                    return TScanObjectType.ObjectMView;

                case ("ObjectTrigger"):
                    return TScanObjectType.ObjectTrigger;

                case ("ObjectView"):
                    return TScanObjectType.ObjectView;

                case ("FileBinary"):
                    return TScanObjectType.FileBinary;

                case ("FileCobol"):
                    return TScanObjectType.FileCobol;

                case ("FileSQLPlus"):
                    return TScanObjectType.FileSQLPlus;

                case ("FileBuffer"):
                    return TScanObjectType.FileBuffer;

                // This text carries a prefix that the member name lacks, so only the full prefixed
                // text yields PARepository; "PARepository" alone returns None.
                case ("QuestPARepository"):
                    return TScanObjectType.PARepository;

                default:
                    return TScanObjectType.None;

            }

        }

        #endregion


    }
}
