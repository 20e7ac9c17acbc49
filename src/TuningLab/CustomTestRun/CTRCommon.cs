/*
 * Static helpers that keep no state of their own. They sort a scenario's CTRStatus into three
 * groups and build the display text for a CTRResultBindSet by handing its fields to LabCommon.
 * When the bind set records no exceed-time criterion, they work one out from its named shared test
 * run settings. They also supply a fixed list of optimization goals and write an exception's parts
 * to the error log. GetDisplayTextByScenarioStatus relies on GuessExceedCriteria; the other
 * members stand alone.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.Settings;
using Quest.Tuning.Common.Window;
using Quest.Tuning.Common.Context;
using Quest.Tuning.Common.Core;
using Quest.Tuning.Common.Utility;
using Quest.Tuning.Common.Misc;
using Quest.Tuning.Common.Locale;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Common.Component.TextEditArb;
using Quest.Tuning.Common.Entity;
using Quest.Tuning.Common.Repository;
using Quest.Tuning.Common.Report;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Foundation.Foundation;
using Quest.Tuning.Common.Foundation.Interfaces;
using Quest.Tuning.Oracle.Connection;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Lab;
using Quest.Tuning.Oracle.Repository;

namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun
{
    public static class CTRCommon
    {
        /// <summary>
        /// The three status checks put Valid, Outdate/NoPlan and NoBindVar/Invalid into separate
        /// groups, and a null scenario gives false from each of them.
        /// </summary>
        public static bool IsValidStatus(Scenario scen)
        {
            return (scen != null && scen.CTRStatus == CTRScenarioStatus.Valid);
        }

        public static bool IsMaybeValidStatus(Scenario scen)
        {
            return (scen != null && (scen.CTRStatus == CTRScenarioStatus.Outdate || scen.CTRStatus == CTRScenarioStatus.NoPlan));
        }

        public static bool IsNotValidStatus(Scenario scen)
        {
            return (scen != null && (scen.CTRStatus == CTRScenarioStatus.NoBindVar || scen.CTRStatus == CTRScenarioStatus.Invalid));
        }

        /// <summary>
        /// bs is dereferenced without a check, so it must not be null; the criterion passed on is
        /// the guessed one, which can differ from bs.ExceedTimeCriteria when that is Unknown.
        /// </summary>
        public static string GetDisplayTextByScenarioStatus(CTRResultBindSet bs, bool working, bool suggestExpand)
        {
            return LabCommon.GetDisplayTextByScenarioStatus(bs.Status, working, bs.Stat, bs.Error, bs.AbortedAt, CTRCommon.GuessExceedCriteria(bs),
                bs.ExceedTime, suggestExpand);
        }

        /// <summary>
        /// A stored criterion other than Unknown is returned as is; only Unknown together with a
        /// non-blank settings name triggers the lookup. For example, shared settings whose
        /// termination criterion is ByOriginalRunTimePercent yield Original. A termination
        /// criterion not named in the switch leaves the result Unknown.
        /// </summary>
        public static TExceedTimeCriteria GuessExceedCriteria(CTRResultBindSet bs)
        {
            TExceedTimeCriteria ret = bs.ExceedTimeCriteria;
            if (ret == TExceedTimeCriteria.Unknown)
            {
                if (!string.IsNullOrWhiteSpace(bs.TestRunSettings))
                {
                    TestRunSettings setting = TestRunSettingsDisplay.LookupSharedSetting(bs.TestRunSettings);
                    switch (setting.TestRunCriteriaObject.CriteriaDetailsObject.OrderAndTerminationObject.TerminationCriteria)
                    {
                        case TerminationCriterias.ByFastestSQLRunTime:
                            ret = TExceedTimeCriteria.Fastest;
                            break;
                        case TerminationCriterias.ByOriginalRunTimePercent:
                            ret = TExceedTimeCriteria.Original;
                            break;
                        case TerminationCriterias.ByUserDefinedTime:
                            ret = TExceedTimeCriteria.UserDefinedTime;
                            break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// A new list is built on each call, so a caller may add, remove or reorder entries without
        /// affecting what other callers get.
        /// </summary>
        public static List<TOptimizationGoal> BestGoals()
        {
            return new List<TOptimizationGoal>
            {
                TOptimizationGoal.TotalElapsedTime,
                TOptimizationGoal.FirstRowElapsed,
                TOptimizationGoal.TotalCPU,
                TOptimizationGoal.PhysicalRead,
                TOptimizationGoal.LogicalRead
            };
        }

        /// <summary>
        /// A null exception logs nothing. Otherwise the message, source and stack trace go out as
        /// separate Error entries, followed by the inner exception's full ToString text and the
        /// target method, each only when present.
        /// </summary>
        public static void LogException(Exception ex)
        {
            if (ex != null)
            {
                TLogMessage.SendLog(LogCategory.Error, ex.Message);
                TLogMessage.SendLog(LogCategory.Error, ex.Source);
                TLogMessage.SendLog(LogCategory.Error, ex.StackTrace);
                if (ex.InnerException != null)
                {
                    TLogMessage.SendLog(LogCategory.Error, ex.InnerException.ToString());
                }
                if (ex.TargetSite != null)
                {
                    TLogMessage.SendLog(LogCategory.Error, ex.TargetSite.ToString());
                }
            }
        }
    }
}
