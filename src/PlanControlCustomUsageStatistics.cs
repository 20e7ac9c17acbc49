/*
 * Turns the settings and results of a plan-control tuning session into usage-statistics entries.
 * Each public method returns a dictionary holding at most one attribute name mapped to a readable
 * label. Apart from the two optimize-intelligence methods, every method reads the shared static
 * CurrentSession, which callers assign beforehand, and a null session yields an empty dictionary.
 * Most test-run methods parse the session's criteria XML afresh into a TestRunSettings object and
 * return early unless the saved wizard page matches their group, so the methods do not depend on
 * one another or on call order. Counts and percentages are bucketed through the inherited Between
 * and GetValueStringFromRange helpers against the static range tables, while enum settings map to
 * fixed labels through switch statements or if chains.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Numerics;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Lab;
using Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun;
using Quest.Tuning.Oracle.SQLab;
using Quest.Tuning.SQLWorkload;
using CTRWhatsNext = Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun.CTRWhatsNext;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// Declares only static members, so CurrentSession is the one piece of state shared by all
    /// calls. Between, GetValueStringFromRange and DEFAULT_INT_FOR_IGNORE are inherited from
    /// TUsageStatisticsCommon rather than declared here.
    /// </summary>
    internal class PlanControlCustomUsageStatistics : TUsageStatisticsCommon
    {
        #region Static ranges

        /// <summary>
        /// Buckets for the custom extended total quota. The first entry covers exactly 30,000, so a
        /// quota below 30,000 matches no entry at all. The last entry ends at the inherited
        /// DEFAULT_INT_FOR_IGNORE, and its label reads as open-ended. For example, a quota of
        /// 75,000 lands in the 50,001 ~ 100,000 entry.
        /// </summary>
        private static RangeValue[] RangeCustomExtendedTotalQuota = new RangeValue[8]
        {
            new RangeValue(30000, 30000, "30,000 (Minimum)"),
            new RangeValue(30001, 50000, "30,001 ~ 50,000"),
            new RangeValue(50001, 100000, "50,001 ~ 100,000"),
            new RangeValue(100001, 500000, "100,001 ~ 500,000"),
            new RangeValue(500001, 1000000, "500,001 ~ 1,000,000"),
            new RangeValue(1000001, 5000000, "1,000,001 ~ 5,000,000"),
            new RangeValue(5000001, 10000000, "5,000,001 ~ 10,000,000"),
            new RangeValue(10000001, DEFAULT_INT_FOR_IGNORE, "> 10,000,000")
        };

        /// <summary>
        /// Improvement percentages are doubles, so each upper bound is written as n.999999 to take
        /// fractional values up to the next whole-number bucket; a scaled improvement of 42.5 falls
        /// in 40 ~ 49.999999. The 0 ~ 0 entry covers a value of exactly zero, and any negative
        /// value lies below every entry.
        /// </summary>
        private static RangeValue[] Range_PercentageofImprovement = new RangeValue[13]
        {
            new RangeValue(0, 0, "No Best Alternative Found"),
            new RangeValue(0.000001, 0.999999, "< 1% of total"),
            new RangeValue(1, 5.999999, "1% ~ 5% of total"),
            new RangeValue(6, 10.999999, "6% ~ 10% of total"),
            new RangeValue(11, 19.999999, "11% ~ 19% of total"),
            new RangeValue(20, 29.999999, "20% ~ 29% of total"),
            new RangeValue(30, 39.999999, "30% ~ 39% of total"),
            new RangeValue(40, 49.999999, "40% ~ 49% of total"),
            new RangeValue(50, 59.999999, "50% ~ 59% of total"),
            new RangeValue(60, 69.999999, "60% ~ 69% of total"),
            new RangeValue(70, 79.999999, "70% ~ 79% of total"),
            new RangeValue(80, 89.999999, "80% ~ 89% of total"),
            new RangeValue(90, 100, "90% ~ 100% of total")
        };

        /// <summary>
        /// Unlike the multi-bind tables, this one starts with a 0 ~ 0 entry, so a zero count still
        /// gets the "No alternatives generated" label. The buckets widen from tens to hundreds to
        /// thousands; 150 alternatives fall in 100 ~ 199.
        /// </summary>
        private static RangeValue[] Range_NumberOfAlternativeGenerated = new RangeValue[17]
        {
            new RangeValue(0, 0, "No alternatives generated"),
            new RangeValue(1, 9, "1 ~ 9"),
            new RangeValue(10, 19, "10 ~ 19"),
            new RangeValue(20, 29, "20 ~ 29"),
            new RangeValue(30, 39, "30 ~ 39"),
            new RangeValue(40, 49, "40 ~ 49"),
            new RangeValue(50, 99, "50 ~ 99"),
            new RangeValue(100, 199, "100 ~ 199"),
            new RangeValue(200, 299, "200 ~ 299"),
            new RangeValue(300, 399, "300 ~ 399"),
            new RangeValue(400, 499, "400 ~ 499"),
            new RangeValue(500, 599, "500 ~ 599"),
            new RangeValue(600, 799, "600 ~ 799"),
            new RangeValue(800, 999, "800 ~ 999"),
            new RangeValue(1000, 1999, "1,000 ~ 1,999"),
            new RangeValue(2000, 4999, "2,000 ~ 4,999"),
            new RangeValue(5000, DEFAULT_INT_FOR_IGNORE, ">= 5,000")
        };

        /// <summary>
        /// Buckets the number of SQL alternatives selected in the custom test run setup. The first
        /// entry starts at 1, so an empty selection matches no bucket. The four multi-bind tables
        /// hold identical bounds and labels but are separate arrays, so editing one leaves the
        /// other three unchanged.
        /// </summary>
        private static RangeValue[] Range_NumberOfAlternativesIncludedInTheMultiBindTestRunSession
            = new RangeValue[16]
            {
                new RangeValue(1, 9, "1 ~ 9"),
                new RangeValue(10, 19, "10 ~ 19"),
                new RangeValue(20, 29, "20 ~ 29"),
                new RangeValue(30, 39, "30 ~ 39"),
                new RangeValue(40, 49, "40 ~ 49"),
                new RangeValue(50, 99, "50 ~ 99"),
                new RangeValue(100, 199, "100 ~ 199"),
                new RangeValue(200, 299, "200 ~ 299"),
                new RangeValue(300, 399, "300 ~ 399"),
                new RangeValue(400, 499, "400 ~ 499"),
                new RangeValue(500, 599, "500 ~ 599"),
                new RangeValue(600, 799, "600 ~ 799"),
                new RangeValue(800, 999, "800 ~ 999"),
                new RangeValue(1000, 1999, "1,000 ~ 1,999"),
                new RangeValue(2000, 4999, "2,000 ~ 4,999"),
                new RangeValue(5000, DEFAULT_INT_FOR_IGNORE, ">= 5,000")
            };

        /// <summary>
        /// Buckets the number of bind sets defined for the custom test run, using the same bounds
        /// as the alternative tables; for example, 1,200 bind sets fall in 1,000 ~ 1,999.
        /// </summary>
        private static RangeValue[] Range_NumberOfBindSetsIncludedInTheMultiBindTestRunSession
            = new RangeValue[16]
            {
                new RangeValue(1, 9, "1 ~ 9"),
                new RangeValue(10, 19, "10 ~ 19"),
                new RangeValue(20, 29, "20 ~ 29"),
                new RangeValue(30, 39, "30 ~ 39"),
                new RangeValue(40, 49, "40 ~ 49"),
                new RangeValue(50, 99, "50 ~ 99"),
                new RangeValue(100, 199, "100 ~ 199"),
                new RangeValue(200, 299, "200 ~ 299"),
                new RangeValue(300, 399, "300 ~ 399"),
                new RangeValue(400, 499, "400 ~ 499"),
                new RangeValue(500, 599, "500 ~ 599"),
                new RangeValue(600, 799, "600 ~ 799"),
                new RangeValue(800, 999, "800 ~ 999"),
                new RangeValue(1000, 1999, "1,000 ~ 1,999"),
                new RangeValue(2000, 4999, "2,000 ~ 4,999"),
                new RangeValue(5000, DEFAULT_INT_FOR_IGNORE, ">= 5,000")
            };

        /// <summary>
        /// Used for the count of alternatives included in a multi-bind test run, as returned by the
        /// helper in SQLRewriteCustomUsageStatistics, rather than for the count chosen during
        /// setup.
        /// </summary>
        private static RangeValue[] Range_NumberOfAlternativesIncludedInTheMultiBindTestRun = new RangeValue[16]
        {
            new RangeValue(1, 9, "1 ~ 9"),
            new RangeValue(10, 19, "10 ~ 19"),
            new RangeValue(20, 29, "20 ~ 29"),
            new RangeValue(30, 39, "30 ~ 39"),
            new RangeValue(40, 49, "40 ~ 49"),
            new RangeValue(50, 99, "50 ~ 99"),
            new RangeValue(100, 199, "100 ~ 199"),
            new RangeValue(200, 299, "200 ~ 299"),
            new RangeValue(300, 399, "300 ~ 399"),
            new RangeValue(400, 499, "400 ~ 499"),
            new RangeValue(500, 599, "500 ~ 599"),
            new RangeValue(600, 799, "600 ~ 799"),
            new RangeValue(800, 999, "800 ~ 999"),
            new RangeValue(1000, 1999, "1,000 ~ 1,999"),
            new RangeValue(2000, 4999, "2,000 ~ 4,999"),
            new RangeValue(5000, DEFAULT_INT_FOR_IGNORE, ">= 5,000")
        };

        /// <summary>
        /// Buckets the number of bind sets included in the run. A count of 5,000 or more lands in
        /// the last entry, whose upper bound is the inherited DEFAULT_INT_FOR_IGNORE.
        /// </summary>
        private static RangeValue[] Range_NumberOfBindSetsIncludedInTheMultiBindTestRun = new RangeValue[16]
        {
            new RangeValue(1, 9, "1 ~ 9"),
            new RangeValue(10, 19, "10 ~ 19"),
            new RangeValue(20, 29, "20 ~ 29"),
            new RangeValue(30, 39, "30 ~ 39"),
            new RangeValue(40, 49, "40 ~ 49"),
            new RangeValue(50, 99, "50 ~ 99"),
            new RangeValue(100, 199, "100 ~ 199"),
            new RangeValue(200, 299, "200 ~ 299"),
            new RangeValue(300, 399, "300 ~ 399"),
            new RangeValue(400, 499, "400 ~ 499"),
            new RangeValue(500, 599, "500 ~ 599"),
            new RangeValue(600, 799, "600 ~ 799"),
            new RangeValue(800, 999, "800 ~ 999"),
            new RangeValue(1000, 1999, "1,000 ~ 1,999"),
            new RangeValue(2000, 4999, "2,000 ~ 4,999"),
            new RangeValue(5000, DEFAULT_INT_FOR_IGNORE, ">= 5,000")
        };

        #endregion

        /// <summary>
        /// Session that most methods here report on. Callers assign it before asking for
        /// statistics, because a null value makes those methods return an empty dictionary. Being
        /// public and static, it is shared by every caller, and whatever was assigned last is what
        /// the next call reads.
        /// </summary>
        public static TuningSession CurrentSession = null;

        #region Test Run Custom Multi-Bind Test Run

        /// <summary>
        /// Reports the number of alternatives chosen in the custom test run setup, taken as the
        /// Count of SetupSQLSelection. The guard checks CurrentSession and its ScenarioList and
        /// then reads CustomTestRun, so CustomTestRun has to be set whenever a session with a
        /// scenario list is present.
        /// </summary>
        public static IDictionary<string, string>
            UsageStatistics_Custom_PlanControl_NumberOfAlternativesIncludedInTheMultiBindTestRunSession()
        {
            // Each method wraps its work in a Begin and an End log message; the text of each
            // message is fixed in the call.
            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "Begin - UsageStatistics_Custom_SQLRewrite_NumberOfAlternativesIncludedInTheMultiBindTestRunSession");

            // Starts empty and gains at most one entry, so callers can merge the results of
            // several methods. An empty dictionary means the attribute did not apply.
            Dictionary<string, string> usage = new Dictionary<string, string>();

            string attributeName = "Number of Alternatives Selected";
            string attributeValue = string.Empty;

            if (CurrentSession != null && CurrentSession.ScenarioList != null)
            {
                // Between matches the count against the table, and the code treats any negative
                // index as no match. With 25 selected alternatives, the index points at the 20 ~
                // 29 entry.
                int rangeIndex = Between(CurrentSession.CustomTestRun.SetupSQLSelection.Count,
                    Range_NumberOfAlternativesIncludedInTheMultiBindTestRunSession);
                if (rangeIndex >= 0)
                {
                    // The label comes from the inherited helper, which receives a
                    // CustomStatistics_Attributes identifier together with the table and index,
                    // rather than being read from the RangeValue here.
                    attributeValue = GetValueStringFromRange(
                        CustomStatistics_Attributes.CustomTestRunNumberOfAlternativesSelected,
                        Range_NumberOfAlternativesIncludedInTheMultiBindTestRunSession, rangeIndex);
                }
            }

            // Skips the Add when no bucket matched, so the dictionary stays empty instead of
            // carrying a blank value.
            if (attributeValue != string.Empty)
            {
                usage.Add(attributeName, attributeValue);
            }

            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "End - UsageStatistics_Custom_SQLRewrite_NumberOfAlternativesIncludedInTheMultiBindTestRunSession");

            return usage;
        }

        /// <summary>
        /// Reports the number of bind sets defined for the custom test run. It uses the same
        /// session guard as the alternatives method, and so the same requirement that CustomTestRun
        /// is set.
        /// </summary>
        public static IDictionary<string, string>
            UsageStatistics_Custom_PlanControl_NumberOfBindSetsIncludedInTheMultiBindTestRunSession()
        {
            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "Begin - UsageStatistics_Custom_SQLRewrite_NumberOfBindSetsIncludedInTheMultiBindTestRunSession");

            Dictionary<string, string> usage = new Dictionary<string, string>();

            string attributeName = "Number of Bind Sets Defined";
            string attributeValue = string.Empty;

            if (CurrentSession != null && CurrentSession.ScenarioList != null)
            {
                // Counts the BindSets held in the custom test run's bind variable sets. Three bind
                // sets give the 1 ~ 9 entry, and zero matches nothing because this table starts at
                // 1.
                int rangeIndex = Between(CurrentSession.CustomTestRun.BindVarSets.BindSets.Count,
                    Range_NumberOfBindSetsIncludedInTheMultiBindTestRunSession);
                if (rangeIndex >= 0)
                {
                    attributeValue = GetValueStringFromRange(
                        CustomStatistics_Attributes.CustomTestRunNumberOfBindSetsSelected,
                        Range_NumberOfBindSetsIncludedInTheMultiBindTestRunSession, rangeIndex);
                }
            }

            if (attributeValue != string.Empty)
            {
                usage.Add(attributeName, attributeValue);
            }

            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "End - UsageStatistics_Custom_SQLRewrite_NumberOfBindSetsIncludedInTheMultiBindTestRunSession");

            return usage;
        }

        /// <summary>
        /// Reports how many alternatives the run included, delegating the count to
        /// SQLRewriteCustomUsageStatistics.GetSelectedAlternatives. It writes the same dictionary
        /// key as the setup-selection method but passes a different CustomStatistics_Attributes
        /// identifier when building the label.
        /// </summary>
        public static IDictionary<string, string>
            UsageStatistics_Custom_PlanControl_NumberOfAlternativesIncludedInTheMultiBindTestRun(
                CTRWhatsNext aTestAll)
        {
            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "Begin - UsageStatistics_Custom_SQLRewrite_NumberOfAlternativesIncludedInTheMultiBindTestRun");

            Dictionary<string, string> usage = new Dictionary<string, string>();

            string attributeName = "Number of Alternatives Selected";
            string attributeValue = string.Empty;

            if (CurrentSession != null && CurrentSession.ScenarioList != null)
            {
                // The CTRWhatsNext argument is passed through unchanged; how it affects the count
                // is decided inside the helper.
                int rangeIndex = Between(
                    SQLRewriteCustomUsageStatistics.GetSelectedAlternatives(CurrentSession, aTestAll),
                    Range_NumberOfAlternativesIncludedInTheMultiBindTestRun);
                if (rangeIndex >= 0)
                {
                    attributeValue = GetValueStringFromRange(
                        CustomStatistics_Attributes.CustomTestRunNumberOfAlternativesTested,
                        Range_NumberOfAlternativesIncludedInTheMultiBindTestRun, rangeIndex);
                }
            }

            if (attributeValue != string.Empty)
            {
                usage.Add(attributeName, attributeValue);
            }

            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "End - UsageStatistics_Custom_SQLRewrite_NumberOfAlternativesIncludedInTheMultiBindTestRun");

            return usage;
        }
        
        /// <summary>
        /// Totals bind sets across all result scenarios of the custom test run. With aTestAll true,
        /// every ResultBindSet counts; otherwise only those with Selected set count. For two
        /// scenarios holding 3 and 4 bind sets, 2 of them selected, true gives 7 and false gives 2.
        /// It reads CurrentSession.CustomTestRun without a null check, so both must be set before
        /// calling.
        /// </summary>
        private static int GetSelectedBindSets(bool aTestAll)
        {
            int res = 0;

            // An empty ResultScenarios collection leaves the total at zero.
            foreach (CTRResultScenario s in CurrentSession.CustomTestRun.ResultScenarios)
            {
                if (aTestAll)
                {
                    // Adding the Count saves walking the bind sets when every one of them is
                    // included.
                    res += s.ResultBindSets.Count;
                }
                else
                {
                    foreach (CTRResultBindSet bs in s.ResultBindSets)
                    {
                        if (bs.Selected)
                        {
                            res += 1;
                        }
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Has the same shape as the alternatives-in-run method. The count comes from
        /// SQLRewriteCustomUsageStatistics.GetSelectedBindSets with the session and the
        /// CTRWhatsNext value, and is bucketed against the bind-sets-in-run table.
        /// </summary>
        public static IDictionary<string, string>
            UsageStatistics_Custom_PlanControl_NumberOfBindSetsIncludedInTheMultiBindTestRun(
                CTRWhatsNext aTestAll)
        {
            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "Begin - UsageStatistics_Custom_SQLRewrite_NumberOfBindSetsIncludedInTheMultiBindTestRun");

            Dictionary<string, string> usage = new Dictionary<string, string>();

            string attributeName = "Number of Bind Sets Defined";
            string attributeValue = string.Empty;

            if (CurrentSession != null && CurrentSession.ScenarioList != null)
            {
                // A result of 5,000 or more bind sets maps to the open-ended last entry of the
                // table.
                int rangeIndex = Between(
                    SQLRewriteCustomUsageStatistics.GetSelectedBindSets(CurrentSession, aTestAll),
                    Range_NumberOfBindSetsIncludedInTheMultiBindTestRun
                );
                if (rangeIndex >= 0)
                {
                    attributeValue = GetValueStringFromRange(
                        CustomStatistics_Attributes.CustomTestRunNumberOfBindSetsTested,
                        Range_NumberOfBindSetsIncludedInTheMultiBindTestRun, rangeIndex);
                }
            }

            if (attributeValue != string.Empty)
            {
                usage.Add(attributeName, attributeValue);
            }

            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "End - UsageStatistics_Custom_SQLRewrite_NumberOfBindSetsIncludedInTheMultiBindTestRun");

            return usage;
        }

        /// <summary>
        /// Reports whether the custom test run retrieves all rows. It parses the custom test run's
        /// own TestRunCriteriaXML, not the session-level XML that the Special and Customized Setup
        /// methods read.
        /// </summary>
        public static IDictionary<string, string>
            UsageStatistics_Custom_PlanControl_MultiBindTestRun_TestRun_RowsRetrieved()
        {
            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "Begin - UsageStatistics_Custom_PlanControl_TestRun_Custom_RowsRetrieved");

            Dictionary<string, string> usage = new Dictionary<string, string>();

            // Returns early when there is no session or no criteria XML to parse. These early
            // returns also skip the End log message.
            if (CurrentSession == null || string.IsNullOrEmpty(CurrentSession.CustomTestRun.TestRunCriteriaXML))
            {
                return usage;
            }

            // A fresh TestRunSettings is filled on every call, so nothing is cached between
            // methods and each one sees the XML as it currently stands.
            TestRunSettings cTRsettings = new TestRunSettings();
            cTRsettings.FillDataFromXML(CurrentSession.CustomTestRun.TestRunCriteriaXML);

            // Only settings saved from the CustomizedSetup_CustomTestRun page count; any other
            // page produces no entry.
            if (cTRsettings.CurrentPage != TestRunPage.CustomizedSetup_CustomTestRun)
            {
                return usage;
            }

            string attributeName = "Test Run Custom - Rows Retrieved";
            string attributeValue = string.Empty;

            // A value of true gives the default label, and any other value gives "Limited rows".
            // Because both branches assign, the empty check below always passes here.
            if (cTRsettings.CustomSettingsObject.CriteriaDetailsObject.ExecutionMethodObject.IsRetrieveAllRows ==
                true)
            {
                attributeValue = "All rows (Default)";
            }
            else
            {
                attributeValue = "Limited rows";
            }

            if (attributeValue != string.Empty)
            {
                usage.Add(attributeName, attributeValue);
            }

            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "End - UsageStatistics_Custom_PlanControl_TestRun_Custom_RowsRetrieved");

            return usage;
        }

        /// <summary>
        /// Reports which test-run choice was made, read from WizardSettings.WhatsNext of the custom
        /// test run. The XML and page checks still apply, even though the reported value does not
        /// come from the parsed settings.
        /// </summary>
        public static IDictionary<string, string> UsageStatistics_Custom_PlanControl_SelectWhatToTest()
        {
            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "Begin - UsageStatistics_Custom_PlanControl_SelectWhatToTest");

            Dictionary<string, string> usage = new Dictionary<string, string>();

            if (CurrentSession == null || string.IsNullOrEmpty(CurrentSession.CustomTestRun.TestRunCriteriaXML))
            {
                return usage;
            }

            TestRunSettings cTRsettings = new TestRunSettings();
            cTRsettings.FillDataFromXML(CurrentSession.CustomTestRun.TestRunCriteriaXML);

            if (cTRsettings.CurrentPage != TestRunPage.CustomizedSetup_CustomTestRun)
            {
                return usage;
            }

            string attributeName = "MultiBindTestRun Test Run Custom - SelectWhatToTest";
            string attributeValue = string.Empty;

            // Deleted and Changed share one label, and All and Select each get their own. Any
            // other WhatsNext value leaves the attribute empty, so nothing is added.
            if (CurrentSession.CustomTestRun.WizardSettings.WhatsNext == CTRWhatsNext.Deleted ||
                CurrentSession.CustomTestRun.WizardSettings.WhatsNext == CTRWhatsNext.Changed)
            {
                attributeValue = "Update Previous Test Run Result";
            }
            else if (CurrentSession.CustomTestRun.WizardSettings.WhatsNext == CTRWhatsNext.All)
            {
                attributeValue = "Test Run All";
            }
            else if (CurrentSession.CustomTestRun.WizardSettings.WhatsNext == CTRWhatsNext.Select)
            {
                attributeValue = "Test Run Selected";
            }

            if (attributeValue != string.Empty)
            {
                usage.Add(attributeName, attributeValue);
            }

            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "End - UsageStatistics_Custom_PlanControl_SelectWhatToTest");

            return usage;
        }

        /// <summary>
        /// Maps the custom test run's run-time retrieval method to labels lettered (a) to (e).
        /// </summary>
        public static IDictionary<string, string>
            UsageStatistics_Custom_PlanControl_MultiBindTestRun_TestRun_RunTimeRetrievalMethod()
        {
            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "Begin - UsageStatistics_Custom_PlanControl_TestRun_Custom_RunTimeRetrievalMethod");

            Dictionary<string, string> usage = new Dictionary<string, string>();

            if (CurrentSession == null || string.IsNullOrEmpty(CurrentSession.CustomTestRun.TestRunCriteriaXML))
            {
                return usage;
            }

            TestRunSettings cTRsettings = new TestRunSettings();
            cTRsettings.FillDataFromXML(CurrentSession.CustomTestRun.TestRunCriteriaXML);

            if (cTRsettings.CurrentPage != TestRunPage.CustomizedSetup_CustomTestRun)
            {
                return usage;
            }

            string attributeName = "Test Run Custom - Run Time Retrieval Method";
            string attributeValue = string.Empty;

            // The default branch assigns nothing, so methods such as Run2If and RunMIf, which the
            // Customized Setup variant does label, return an empty dictionary here.
            switch (cTRsettings.CustomSettingsObject.CriteriaDetailsObject.RunTimeRetrievalMethodObject
                .TestRunMethod)
            {
                case TestRunMethods.RunOrg2AndOther1:

                    attributeValue = "(a) Run first SQL twice and all others SQL once";
                    break;

                case TestRunMethods.RunAll2UseSecondRunTime:
                    attributeValue = "(b) Run all SQL twice using the second run time";
                    break;

                case TestRunMethods.Run1:
                    attributeValue = "(c) Run all SQL once";
                    break;

                case TestRunMethods.RunM:
                    attributeValue = "(d) Run all SQL multiple times";
                    break;

                case TestRunMethods.Run1AndFlush:
                    attributeValue =
                        "(e) Flush BUFFER_CACHE before running each SQL (Running all SQL once)";
                    break;

                default:
                    break;
            }

            if (attributeValue != string.Empty)
            {
                usage.Add(attributeName, attributeValue);
            }

            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "End - UsageStatistics_Custom_PlanControl_TestRun_Custom_RunTimeRetrievalMethod");

            return usage;
        }

        /// <summary>
        /// Reports the execution order chosen for the custom test run. Once the XML and page checks
        /// pass, it always adds an entry.
        /// </summary>
        public static IDictionary<string, string>
            UsageStatistics_Custom_PlanControl_MultiBindTestRun_TestRun_ExecutionOrder()
        {
            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "Begin - UsageStatistics_Custom_PlanControl_TestRun_Custom_ExecutionOrder");

            Dictionary<string, string> usage = new Dictionary<string, string>();

            if (CurrentSession == null || string.IsNullOrEmpty(CurrentSession.CustomTestRun.TestRunCriteriaXML))
            {
                return usage;
            }

            TestRunSettings cTRsettings = new TestRunSettings();
            cTRsettings.FillDataFromXML(CurrentSession.CustomTestRun.TestRunCriteriaXML);

            if (cTRsettings.CurrentPage != TestRunPage.CustomizedSetup_CustomTestRun)
            {
                return usage;
            }

            string attributeName = "Test Run Custom - Execution Order";
            string attributeValue = string.Empty;

            // Only PlanCost gets its own label. IntelligenceOrder and every unrecognised value
            // share "Intelligence Order".
            switch (cTRsettings.CustomSettingsObject.CriteriaDetailsObject.OrderAndTerminationObject
                .ExecutionOrder)
            {
                case ExecutionOrders.PlanCost:
                    attributeValue = "Plan Cost";
                    break;

                case ExecutionOrders.IntelligenceOrder:
                default:
                    attributeValue = "Intelligence Order";
                    break;
            }

            if (attributeValue != string.Empty)
            {
                usage.Add(attributeName, attributeValue);
            }

            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "End - UsageStatistics_Custom_PlanControl_TestRun_Custom_ExecutionOrder");

            return usage;
        }

        /// <summary>
        /// Maps the custom test run's termination criteria to lettered labels (a) to (d).
        /// </summary>
        public static IDictionary<string, string>
            UsageStatistics_Custom_PlanControl_MultiBindTestRun_TestRun_TerminationCriteria()
        {
            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "Begin - UsageStatistics_Custom_PlanControl_TestRun_Custom_TerminationCriteria");

            Dictionary<string, string> usage = new Dictionary<string, string>();

            if (CurrentSession == null || string.IsNullOrEmpty(CurrentSession.CustomTestRun.TestRunCriteriaXML))
            {
                return usage;
            }

            TestRunSettings cTRsettings = new TestRunSettings();
            cTRsettings.FillDataFromXML(CurrentSession.CustomTestRun.TestRunCriteriaXML);

            if (cTRsettings.CurrentPage != TestRunPage.CustomizedSetup_CustomTestRun)
            {
                return usage;
            }

            string attributeName = "Test Run Custom - Termination Criteria";
            string attributeValue = string.Empty;

            // Here the default branch sits with NoTermination, so an unrecognised value is
            // reported as "(d) Run without termination". The Customized Setup variant instead
            // falls back to (a).
            switch (cTRsettings.CustomSettingsObject.CriteriaDetailsObject.OrderAndTerminationObject
                .TerminationCriteria)
            {
                case TerminationCriterias.ByFastestSQLRunTime:
                    attributeValue = "(a) Run time of the fastest SQL (Default)";
                    break;

                case TerminationCriterias.ByOriginalRunTimePercent:
                    attributeValue = "(b) Percentage of the original SQL run time";
                    break;

                case TerminationCriterias.ByUserDefinedTime:
                    attributeValue = "(c) User defined time";
                    break;

                case TerminationCriterias.NoTermination:
                default:
                    attributeValue = "(d) Run without termination";
                    break;

            }

            if (attributeValue != string.Empty)
            {
                usage.Add(attributeName, attributeValue);
            }

            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "End - UsageStatistics_Custom_PlanControl_TestRun_Custom_TerminationCriteria");

            return usage;
        }

        /// <summary>
        /// Reports the best-alternative criterion for the custom test run. Unlike the other
        /// methods, it logs under LogCategory.SQLRewrite, so its Begin and End messages appear in
        /// that category.
        /// </summary>
        public static
            IDictionary<string, string> UsageStatistics_Custom_PlanControl_MultiBindTestRun_TestRun_Custom_BestAlternativeCriteria()
        {
            TLogMessage.SendLog(LogCategory.SQLRewrite,
                "Begin - UsageStatistics_Custom_SQLRewrite_TestRun_Custom_BestAlternativeCriteria");

            Dictionary<string, string> usage = new Dictionary<string, string>();

            if (CurrentSession == null || string.IsNullOrEmpty(CurrentSession.CustomTestRun.TestRunCriteriaXML))
            {
                return usage;
            }

            TestRunSettings cTRsettings = new TestRunSettings();
            cTRsettings.FillDataFromXML(CurrentSession.CustomTestRun.TestRunCriteriaXML);

            if (cTRsettings.CurrentPage != TestRunPage.CustomizedSetup_CustomTestRun)
            {
                return usage;
            }

            string attributeName = "Test Run Custom - Best Alternative Criteria";
            string attributeValue = string.Empty;

            // Switches on the Avg-prefixed BestAlternativeCriterias members, whereas the
            // Customized Setup variant switches on the non-averaged ones. Any value outside the
            // five cases here is reported as average CPU.
            switch (cTRsettings.CustomSettingsObject.CriteriaDetailsObject.BestAlternativeCriteriasObject
                .BestAltCriteria)
            {
                case BestAlternativeCriterias.AvgElapsedTime:
                    attributeValue = "Average Elapsed Time (Default)";
                    break;

                case BestAlternativeCriterias.AvgFirstRowTime:
                    attributeValue = "First Row Time";
                    break;

                case BestAlternativeCriterias.AvgPhysicalReads:
                    attributeValue = "Physical Reads";
                    break;

                case BestAlternativeCriterias.AvgLogicalReads:
                    attributeValue = "Session Logical Reads";
                    break;

                case BestAlternativeCriterias.AvgCPUUsedBySession:
                default:
                    attributeValue = "Average CPU used by current session";
                    break;
            }

            if (attributeValue != string.Empty)
            {
                usage.Add(attributeName, attributeValue);
            }

            TLogMessage.SendLog(LogCategory.SQLRewrite,
                "End - UsageStatistics_Custom_SQLRewrite_TestRun_Custom_BestAlternativeCriteria");

            return usage;
        }

        #endregion

        #region Test Run Wizard - Special Setup

        /// <summary>
        /// Reads the session-level TestRunCriteriaXML and the CustomCurrentSettingsObject branch of
        /// the parsed settings. There is no page check, so it reports a value whenever the XML is
        /// present.
        /// </summary>
        public static IDictionary<string, string> UsageStatistics_Custom_PlanControl_TestRun_Special_RunOn()
        {
            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "Begin - UsageStatistics_Custom_PlanControl_TestRun_Special_RunOn");

            Dictionary<string, string> usage = new Dictionary<string, string>();

            if (CurrentSession == null || string.IsNullOrEmpty(CurrentSession.TestRunCriteriaXML))
            {
                return usage;
            }

            TestRunSettings cTRsettings = new TestRunSettings();
            cTRsettings.FillDataFromXML(CurrentSession.TestRunCriteriaXML);

            string attributeName = "Test Run Special - Exectuion Method";
            string attributeValue = string.Empty;

            // ClientDynamic and ServerDynamic have their own labels. ServerStatic and any
            // unrecognised platform share the default label.
            switch (cTRsettings.CustomCurrentSettingsObject.CriteriaDetailsObject.ExecutionMethodObject.RunOn)
            {
                case RunOnPlatform.ClientDynamic:
                    attributeValue = "Run on Client";
                    break;

                case RunOnPlatform.ServerDynamic:
                    attributeValue = "Run on Server as dynamic SQL";
                    break;

                case RunOnPlatform.ServerStatic:
                default:
                    attributeValue = "Run on Server as static SQL (Default)";
                    break;
            }

            if (attributeValue != string.Empty)
            {
                usage.Add(attributeName, attributeValue);
            }

            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "End - UsageStatistics_Custom_PlanControl_TestRun_Special_RunOn");

            return usage;
        }

        /// <summary>
        /// Uses the same platform mapping as the Special variant, but reads it from
        /// CustomSettingsObject of the custom test run's criteria and only on the
        /// CustomizedSetup_CustomTestRun page. Its dictionary key is the same one the Customized
        /// Setup RunOn method writes.
        /// </summary>
        public static IDictionary<string, string> UsageStatistics_Custom_PlanControl_MultiBindTestRun_TestRun_RunOn()
        {
            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "Begin - UsageStatistics_Custom_PlanControl_TestRun_Custom_RunOn");

            Dictionary<string, string> usage = new Dictionary<string, string>();

            if (CurrentSession == null || string.IsNullOrEmpty(CurrentSession.CustomTestRun.TestRunCriteriaXML))
            {
                return usage;
            }

            TestRunSettings cTRsettings = new TestRunSettings();
            cTRsettings.FillDataFromXML(CurrentSession.CustomTestRun.TestRunCriteriaXML);

            if (cTRsettings.CurrentPage != TestRunPage.CustomizedSetup_CustomTestRun)
            {
                return usage;
            }

            string attributeName = "Test Run Custom - Exectuion Method";
            string attributeValue = string.Empty;

            // Because ServerStatic shares its branch with the default, every page-matching call
            // adds exactly one entry.
            switch (cTRsettings.CustomSettingsObject.CriteriaDetailsObject.ExecutionMethodObject.RunOn)
            {
                case RunOnPlatform.ClientDynamic:
                    attributeValue = "Run on Client";
                    break;

                case RunOnPlatform.ServerDynamic:
                    attributeValue = "Run on Server as dynamic SQL";
                    break;

                case RunOnPlatform.ServerStatic:
                default:
                    attributeValue = "Run on Server as static SQL (Default)";
                    break;
            }

            if (attributeValue != string.Empty)
            {
                usage.Add(attributeName, attributeValue);
            }

            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "End - UsageStatistics_Custom_PlanControl_TestRun_Custom_RunOn");

            return usage;
        }

        /// <summary>
        /// Mirrors the custom rows-retrieved check, but reads CustomCurrentSettingsObject from the
        /// session-level XML and skips the page check. Any parsed settings therefore give either
        /// "All rows (Default)" or "Limited rows".
        /// </summary>
        public static IDictionary<string, string> UsageStatistics_Custom_PlanControl_TestRun_Special_RowsRetrieved()
        {
            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "Begin - UsageStatistics_Custom_PlanControl_TestRun_Special_RowsRetrieved");

            Dictionary<string, string> usage = new Dictionary<string, string>();

            if (CurrentSession == null || string.IsNullOrEmpty(CurrentSession.TestRunCriteriaXML))
            {
                return usage;
            }

            TestRunSettings cTRsettings = new TestRunSettings();
            cTRsettings.FillDataFromXML(CurrentSession.TestRunCriteriaXML);

            string attributeName = "Test Run Special - Rows Retrieved";
            string attributeValue = string.Empty;

            // Any value other than true is reported as limited rows.
            if (cTRsettings.CustomCurrentSettingsObject.CriteriaDetailsObject.ExecutionMethodObject
                    .IsRetrieveAllRows == true)
            {
                attributeValue = "All rows (Default)";
            }
            else
            {
                attributeValue = "Limited rows";
            }

            if (attributeValue != string.Empty)
            {
                usage.Add(attributeName, attributeValue);
            }

            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "End - UsageStatistics_Custom_PlanControl_TestRun_Special_RowsRetrieved");

            return usage;
        }

        /// <summary>
        /// Reports the run-time retrieval method from the session-level settings, with no page
        /// check, reading CustomCurrentSettingsObject just as the other Special methods do.
        /// </summary>
        public static IDictionary<string, string>
            UsageStatistics_Custom_PlanControl_TestRun_Special_RunTimeRetrievalMethod()
        {
            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "Begin - UsageStatistics_Custom_PlanControl_TestRun_Special_RunTimeRetrievalMethod");

            Dictionary<string, string> usage = new Dictionary<string, string>();

            if (CurrentSession == null || string.IsNullOrEmpty(CurrentSession.TestRunCriteriaXML))
            {
                return usage;
            }

            TestRunSettings cTRsettings = new TestRunSettings();
            cTRsettings.FillDataFromXML(CurrentSession.TestRunCriteriaXML);

            string attributeName = "Test Run Special - Run Time Retrieval Method";
            string attributeValue = string.Empty;

            // Only three retrieval methods are labelled here, lettered (a) to (c). Any other
            // TestRunMethods value falls to the empty default and leaves the dictionary empty.
            switch (cTRsettings.CustomCurrentSettingsObject.CriteriaDetailsObject.RunTimeRetrievalMethodObject
                .TestRunMethod)
            {
                case TestRunMethods.Run1:
                    attributeValue = "(a) Run all SQL once";
                    break;

                case TestRunMethods.RunM:
                    attributeValue = "(b) Run all SQL multiple times";
                    break;

                case TestRunMethods.Run1AndFlush:
                    attributeValue = "(c) Flush BUFFER_CACHE before running each SQL (Running SQL once)";
                    break;

                default:
                    break;
            }

            if (attributeValue != string.Empty)
            {
                usage.Add(attributeName, attributeValue);
            }

            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "End - UsageStatistics_Custom_PlanControl_TestRun_Special_RunTimeRetrievalMethod");

            return usage;
        }

        #endregion

        #region Test Run Wizard - Mode

        /// <summary>
        /// Reports which wizard page the session-level settings were saved from. An entry is always
        /// added once the XML is present.
        /// </summary>
        public static IDictionary<string, string> UsageStatistics_Custom_PlanControl_TestRun_Mode()
        {
            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "Begin - UsageStatistics_Custom_PlanControl_TestRun_Mode");

            Dictionary<string, string> usage = new Dictionary<string, string>();

            if (CurrentSession == null || string.IsNullOrEmpty(CurrentSession.TestRunCriteriaXML))
            {
                return usage;
            }

            TestRunSettings cTRsettings = new TestRunSettings();
            cTRsettings.FillDataFromXML(CurrentSession.TestRunCriteriaXML);

            string attributeName = "Test Run Setting Mode";
            string attributeValue = string.Empty;

            // Only CustomizedSetup is named. UsageSymptom, CustomizedSetup_CustomTestRun and every
            // other page are reported as the default Usage and Symptoms mode.
            if (cTRsettings.CurrentPage == TestRunPage.CustomizedSetup)
            {
                attributeValue = "Customized Setup";
            }
            else
            {
                attributeValue = "Usage And Symptoms (Default)";
            }

            if (attributeValue != string.Empty)
            {
                usage.Add(attributeName, attributeValue);
            }

            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "End - UsageStatistics_Custom_PlanControl_TestRun_Mode");

            return usage;
        }

        #endregion

        #region Test Run Wizard - Usage(Default) Page

        /// <summary>
        /// Combines two SystemSettingsObject values, where the SQL is used and how it is run, into
        /// one label, and considers only the UsageSymptom page. The chain checks all sixteen pairs
        /// of four WhereSQLUsed values and four HowSQLUsed values. Any other pair leaves the value
        /// empty, so nothing is added.
        /// </summary>
        public static IDictionary<string, string>
            UsageStatistics_Custom_PlanControl_TestRun_Usage_WhereAndHowSQLUsed()
        {
            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "Begin - UsageStatistics_Custom_PlanControl_TestRun_Usage_WhereAndHowSQLUsed");

            Dictionary<string, string> usage = new Dictionary<string, string>();

            if (CurrentSession == null || string.IsNullOrEmpty(CurrentSession.TestRunCriteriaXML))
            {
                return usage;
            }

            TestRunSettings cTRsettings = new TestRunSettings();
            cTRsettings.FillDataFromXML(CurrentSession.TestRunCriteriaXML);

            if (cTRsettings.CurrentPage != TestRunPage.UsageSymptom)
            {
                return usage;
            }

            string attributeName = "Test Run Usage - Where and How SQL Used";
            string attributeValue = string.Empty;


            // Each branch tests both properties together, so the order of the branches does not
            // change which label is chosen. For example, ReportOrBatch with ClientDynamic can
            // satisfy only the third test.
            if (cTRsettings.SystemSettingsObject.WhereSQLUse ==
                Lab.WhereSQLUsed.ReportOrBatch && cTRsettings.SystemSettingsObject.HowSQLUse ==
                HowSQLUsed.ServerStatic)
            {
                attributeValue = "(a) Report or Batch + Inside PL/SQL Block as static SQL";
            }
            else if (cTRsettings.SystemSettingsObject.WhereSQLUse ==
                     Lab.WhereSQLUsed.ReportOrBatch && cTRsettings.SystemSettingsObject.HowSQLUse ==
                     HowSQLUsed.ServerDynamic)
            {
                attributeValue = "(a) Report or Batch + Inside PL/SQL Block as dynamic SQL";
            }
            else if (cTRsettings.SystemSettingsObject.WhereSQLUse ==
                     Lab.WhereSQLUsed.ReportOrBatch && cTRsettings.SystemSettingsObject.HowSQLUse ==
                     HowSQLUsed.ClientDynamic)
            {
                attributeValue = "(b) Report or Batch + Executed as dynamic SQL";
            }
            else if (cTRsettings.SystemSettingsObject.WhereSQLUse ==
                     Lab.WhereSQLUsed.ReportOrBatch && cTRsettings.SystemSettingsObject.HowSQLUse ==
                     HowSQLUsed.Unknown)
            {
                attributeValue = "(c) Report or Batch + Undefined/All";
            }
            else if (cTRsettings.SystemSettingsObject.WhereSQLUse ==
                     Lab.WhereSQLUsed.OnlineQuery_AllRecord &&
                     cTRsettings.SystemSettingsObject.HowSQLUse ==
                     HowSQLUsed.ServerStatic)
            {
                attributeValue = "(d) Online Query (All Rows) + Inside PL/SQL Block as static SQL";
            }
            else if (cTRsettings.SystemSettingsObject.WhereSQLUse ==
                     Lab.WhereSQLUsed.OnlineQuery_AllRecord &&
                     cTRsettings.SystemSettingsObject.HowSQLUse ==
                     HowSQLUsed.ServerDynamic)
            {
                attributeValue = "(d) Online Query (All Rows) + Inside PL/SQL Block as dynamic SQL";
            }
            else if (cTRsettings.SystemSettingsObject.WhereSQLUse ==
                     Lab.WhereSQLUsed.OnlineQuery_AllRecord &&
                     cTRsettings.SystemSettingsObject.HowSQLUse ==
                     HowSQLUsed.ClientDynamic)
            {
                attributeValue = "(e) Online Query (All Rows) + Executed as dynamic SQL";
            }
            else if (cTRsettings.SystemSettingsObject.WhereSQLUse ==
                     Lab.WhereSQLUsed.OnlineQuery_AllRecord &&
                     cTRsettings.SystemSettingsObject.HowSQLUse ==
                     HowSQLUsed.Unknown)
            {
                attributeValue = "(f) Online Query (All Rows) + Undefined/All";
            }
            else if (cTRsettings.SystemSettingsObject.WhereSQLUse ==
                     Lab.WhereSQLUsed.OnlineQuery_FirstNRcord &&
                     cTRsettings.SystemSettingsObject.HowSQLUse ==
                     HowSQLUsed.ServerStatic)
            {
                attributeValue =
                    "(g) Online Query (Limit Rows) + Inside PL/SQL Block as static SQL";
            }
            else if (cTRsettings.SystemSettingsObject.WhereSQLUse ==
                     Lab.WhereSQLUsed.OnlineQuery_FirstNRcord &&
                     cTRsettings.SystemSettingsObject.HowSQLUse ==
                     HowSQLUsed.ServerDynamic)
            {
                attributeValue =
                    "(g) Online Query (Limit Rows) + Inside PL/SQL Block as dynamic SQL";
            }
            else if (cTRsettings.SystemSettingsObject.WhereSQLUse ==
                     Lab.WhereSQLUsed.OnlineQuery_FirstNRcord &&
                     cTRsettings.SystemSettingsObject.HowSQLUse ==
                     HowSQLUsed.ClientDynamic)
            {
                attributeValue = "(h) Online Query (Limit Rows) + Executed as dynamic SQL";
            }
            else if (cTRsettings.SystemSettingsObject.WhereSQLUse ==
                     Lab.WhereSQLUsed.OnlineQuery_FirstNRcord &&
                     cTRsettings.SystemSettingsObject.HowSQLUse ==
                     HowSQLUsed.Unknown)
            {
                attributeValue = "(i) Online Query (Limit Rows) + Undefined/All";
            }
            else if (cTRsettings.SystemSettingsObject.WhereSQLUse ==
                     Lab.WhereSQLUsed.Unknown && cTRsettings.SystemSettingsObject.HowSQLUse ==
                     HowSQLUsed.ServerStatic)
            {
                // Unknown paired with ServerStatic is the only pair whose label carries the
                // (Default) marker.
                attributeValue =
                    "(j) Undefined/All +  Inside PL/SQL Block as static SQL (Default)";
            }
            else if (cTRsettings.SystemSettingsObject.WhereSQLUse ==
                     Lab.WhereSQLUsed.Unknown && cTRsettings.SystemSettingsObject.HowSQLUse ==
                     HowSQLUsed.ServerDynamic)
            {
                attributeValue = "(j) Undefined/All +  Inside PL/SQL Block as dynamic SQL";
            }
            else if (cTRsettings.SystemSettingsObject.WhereSQLUse ==
                     Lab.WhereSQLUsed.Unknown && cTRsettings.SystemSettingsObject.HowSQLUse ==
                     HowSQLUsed.ClientDynamic)
            {
                attributeValue = "(k) Undefined/All + Executed as dynamic SQL";
            }
            else if (cTRsettings.SystemSettingsObject.WhereSQLUse ==
                     Lab.WhereSQLUsed.Unknown && cTRsettings.SystemSettingsObject.HowSQLUse ==
                     HowSQLUsed.Unknown)
            {
                attributeValue = "(l) Undefined/All + Undefined/All";
            }


            if (attributeValue != string.Empty)
            {
                usage.Add(attributeName, attributeValue);
            }

            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "End - UsageStatistics_Custom_PlanControl_TestRun_Usage_WhereAndHowSQLUsed");

            return usage;
        }

        /// <summary>
        /// Reports the symptom chosen on the UsageSymptom page, combined with the AffectOtherSQL
        /// flag, giving six possible labels.
        /// </summary>
        public static IDictionary<string, string> UsageStatistics_Custom_PlanControl_TestRun_Usage_Symptoms()
        {
            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "Begin - UsageStatistics_Custom_PlanControl_TestRun_Usage_Symptoms");

            Dictionary<string, string> usage = new Dictionary<string, string>();

            if (CurrentSession == null || string.IsNullOrEmpty(CurrentSession.TestRunCriteriaXML))
            {
                return usage;
            }

            TestRunSettings cTRsettings = new TestRunSettings();
            cTRsettings.FillDataFromXML(CurrentSession.TestRunCriteriaXML);

            if (cTRsettings.CurrentPage != TestRunPage.UsageSymptom)
            {
                return usage;
            }

            string attributeName = "Test Run Usage - Symptoms";
            string attributeValue = string.Empty;

            // CPU and IO each have two labels, and RunTime shares its branch with any unrecognised
            // symptom. AffectOtherSQL false picks the "only" label and any other value picks the
            // "Affect other SQL performance" label. For example, IO with the flag set yields "(e)
            // IO + Affect other SQL performance".
            switch (cTRsettings.SystemSettingsObject.SymptomObject.Symptom)
            {
                case Symptoms.CPU:

                    if (cTRsettings.SystemSettingsObject.SymptomObject.AffectOtherSQL == false)
                    {
                        attributeValue = "(a) CPU only";
                    }
                    else
                    {
                        attributeValue = "(d) CPU + Affect other SQL performance";
                    }

                    break;

                case Symptoms.IO:

                    if (cTRsettings.SystemSettingsObject.SymptomObject.AffectOtherSQL == false)
                    {
                        attributeValue = "(b) IO only";
                    }
                    else
                    {
                        attributeValue = "(e) IO + Affect other SQL performance";
                    }

                    break;

                case Symptoms.RunTime:
                default:

                    if (cTRsettings.SystemSettingsObject.SymptomObject.AffectOtherSQL == false)
                    {
                        attributeValue = "(c) Run Time only (Default)";
                    }
                    else
                    {
                        attributeValue = "(f) Run Time + Affect other SQL performance";
                    }

                    break;
            }

            if (attributeValue != string.Empty)
            {
                usage.Add(attributeName, attributeValue);
            }
            
            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "End - UsageStatistics_Custom_PlanControl_TestRun_Usage_Symptoms");

            return usage;
        }

        /// <summary>
        /// Reports how often the SQL runs, combined with the FlushBufferCache flag from the symptom
        /// settings, giving eight possible labels. Only the UsageSymptom page is considered.
        /// </summary>
        public static IDictionary<string, string>
            UsageStatistics_Custom_PlanControl_TestRun_Usage_Frequency_And_SlowFirstExecution()
        {
            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "Begin - UsageStatistics_Custom_PlanControl_TestRun_Usage_Frequency_And_SlowFirstExecution");

            Dictionary<string, string> usage = new Dictionary<string, string>();

            if (CurrentSession == null || string.IsNullOrEmpty(CurrentSession.TestRunCriteriaXML))
            {
                return usage;
            }

            TestRunSettings cTRsettings = new TestRunSettings();
            cTRsettings.FillDataFromXML(CurrentSession.TestRunCriteriaXML);

            if (cTRsettings.CurrentPage != TestRunPage.UsageSymptom)
            {
                return usage;
            }

            string attributeName = "Test Run Usage - Freqeuncy and Slow First Execution";
            string attributeValue = string.Empty;

            // A set FlushBufferCache flag is reported as "Slow First Execution". For example, High
            // with the flag set gives "(g) High + Slow First Execution", and an unrecognised
            // frequency is treated like Unknown.
            switch (cTRsettings.SystemSettingsObject.Frequency)
            {
                case Frequencies.Low:

                    if (cTRsettings.SystemSettingsObject.SymptomObject.FlushBufferCache == false)
                    {
                        attributeValue = "(a) Low";
                    }
                    else
                    {
                        attributeValue = "(e) Low + Slow First Execution";
                    }

                    break;

                case Frequencies.Medium:

                    if (cTRsettings.SystemSettingsObject.SymptomObject.FlushBufferCache == false)
                    {
                        attributeValue = "(b) Medium";
                    }
                    else
                    {
                        attributeValue = "(f) Medium + Slow First Execution";
                    }

                    break;

                case Frequencies.High:

                    if (cTRsettings.SystemSettingsObject.SymptomObject.FlushBufferCache == false)
                    {
                        attributeValue = "(c) High";
                    }
                    else
                    {
                        attributeValue = "(g) High + Slow First Execution";
                    }

                    break;

                case Frequencies.Unknown:
                default:

                    if (cTRsettings.SystemSettingsObject.SymptomObject.FlushBufferCache == false)
                    {
                        attributeValue = "(d) Unknown or frequency varies (Default)";
                    }
                    else
                    {
                        attributeValue = "(h) Unknown or frequency varies + Slow First Execution";
                    }

                    break;
            }

            if (attributeValue != string.Empty)
            {
                usage.Add(attributeName, attributeValue);
            }

            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "End - UsageStatistics_Custom_PlanControl_TestRun_Usage_Frequency_And_SlowFirstExecution");

            return usage;
        }

        #endregion

        #region Test Run Wizard - Customized Setup Page

        /// <summary>
        /// Reads the session-level criteria on the CustomizedSetup page, and so is separate from
        /// the custom-test-run variant, which parses a different XML and requires a different page.
        /// </summary>
        public static IDictionary<string, string> UsageStatistics_Custom_PlanControl_TestRun_Custom_BestAlternativeCriteria()
        {
            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "Begin - UsageStatistics_Custom_PlanControl_TestRun_Custom_BestAlternativeCriteria");

            Dictionary<string, string> usage = new Dictionary<string, string>();

            if (CurrentSession == null || string.IsNullOrEmpty(CurrentSession.TestRunCriteriaXML))
            {
                return usage;
            }

            TestRunSettings cTRsettings = new TestRunSettings();
            cTRsettings.FillDataFromXML(CurrentSession.TestRunCriteriaXML);

            if (cTRsettings.CurrentPage != TestRunPage.CustomizedSetup)
            {
                return usage;
            }

            string attributeName = "Test Run Custom - Best Alternative Criteria";
            string attributeValue = string.Empty;

            // Switches on the non-averaged criteria. ElapsedTime and any other value fall to
            // "Elapsed Time (Default)", so an entry is always added once the page check passes.
            switch (cTRsettings.CustomSettingsObject.CriteriaDetailsObject.BestAlternativeCriteriasObject
                .BestAltCriteria)
            {
                case BestAlternativeCriterias.CPUUsedBySession:
                    attributeValue = "CPU used by current session";
                    break;

                case BestAlternativeCriterias.FirstRowTime:
                    attributeValue = "First Row Time";
                    break;

                case BestAlternativeCriterias.PhysicalReads:
                    attributeValue = "Physical Reads";
                    break;

                case BestAlternativeCriterias.LogicalReads:
                    attributeValue = "Session Logical Reads";
                    break;

                case BestAlternativeCriterias.ElapsedTime:
                default:
                    attributeValue = "Elapsed Time (Default)";
                    break;
            }

            if (attributeValue != string.Empty)
            {
                usage.Add(attributeName, attributeValue);
            }

            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "End - UsageStatistics_Custom_PlanControl_TestRun_Custom_BestAlternativeCriteria");

            return usage;
        }

        /// <summary>
        /// Uses the same mapping as the custom-test-run RunOn method, but reads the session-level
        /// TestRunCriteriaXML and only on the CustomizedSetup page. Both methods write the same
        /// dictionary key.
        /// </summary>
        public static IDictionary<string, string> UsageStatistics_Custom_PlanControl_TestRun_Custom_RunOn()
        {
            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "Begin - UsageStatistics_Custom_PlanControl_TestRun_Custom_RunOn");

            Dictionary<string, string> usage = new Dictionary<string, string>();

            if (CurrentSession == null || string.IsNullOrEmpty(CurrentSession.TestRunCriteriaXML))
            {
                return usage;
            }

            TestRunSettings cTRsettings = new TestRunSettings();
            cTRsettings.FillDataFromXML(CurrentSession.TestRunCriteriaXML);

            if (cTRsettings.CurrentPage != TestRunPage.CustomizedSetup)
            {
                return usage;
            }

            string attributeName = "Test Run Custom - Exectuion Method";
            string attributeValue = string.Empty;

            // ServerStatic and unrecognised platforms share the default label, so a matching page
            // always yields one entry.
            switch (cTRsettings.CustomSettingsObject.CriteriaDetailsObject.ExecutionMethodObject.RunOn)
            {
                case RunOnPlatform.ClientDynamic:
                    attributeValue = "Run on Client";
                    break;

                case RunOnPlatform.ServerDynamic:
                    attributeValue = "Run on Server as dynamic SQL";
                    break;

                case RunOnPlatform.ServerStatic:
                default:
                    attributeValue = "Run on Server as static SQL (Default)";
                    break;
            }

            if (attributeValue != string.Empty)
            {
                usage.Add(attributeName, attributeValue);
            }

            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "End - UsageStatistics_Custom_PlanControl_TestRun_Custom_RunOn");

            return usage;
        }

        /// <summary>
        /// Same logic as the custom-test-run rows check, apart from which XML is parsed and which
        /// page is required.
        /// </summary>
        public static IDictionary<string, string> UsageStatistics_Custom_PlanControl_TestRun_Custom_RowsRetrieved()
        {
            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "Begin - UsageStatistics_Custom_PlanControl_TestRun_Custom_RowsRetrieved");

            Dictionary<string, string> usage = new Dictionary<string, string>();

            if (CurrentSession == null || string.IsNullOrEmpty(CurrentSession.TestRunCriteriaXML))
            {
                return usage;
            }

            TestRunSettings cTRsettings = new TestRunSettings();
            cTRsettings.FillDataFromXML(CurrentSession.TestRunCriteriaXML);

            if (cTRsettings.CurrentPage != TestRunPage.CustomizedSetup)
            {
                return usage;
            }

            string attributeName = "Test Run Custom - Rows Retrieved";
            string attributeValue = string.Empty;

            if (cTRsettings.CustomSettingsObject.CriteriaDetailsObject.ExecutionMethodObject.IsRetrieveAllRows ==
                true)
            {
                attributeValue = "All rows (Default)";
            }
            else
            {
                attributeValue = "Limited rows";
            }

            if (attributeValue != string.Empty)
            {
                usage.Add(attributeName, attributeValue);
            }

            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "End - UsageStatistics_Custom_PlanControl_TestRun_Custom_RowsRetrieved");

            return usage;
        }

        /// <summary>
        /// Reports the run-time retrieval method on the CustomizedSetup page, where the set of
        /// labelled methods differs from the other two variants.
        /// </summary>
        public static IDictionary<string, string>
            UsageStatistics_Custom_PlanControl_TestRun_Custom_RunTimeRetrievalMethod()
        {
            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "Begin - UsageStatistics_Custom_PlanControl_TestRun_Custom_RunTimeRetrievalMethod");

            Dictionary<string, string> usage = new Dictionary<string, string>();

            if (CurrentSession == null || string.IsNullOrEmpty(CurrentSession.TestRunCriteriaXML))
            {
                return usage;
            }

            TestRunSettings cTRsettings = new TestRunSettings();
            cTRsettings.FillDataFromXML(CurrentSession.TestRunCriteriaXML);

            if (cTRsettings.CurrentPage != TestRunPage.CustomizedSetup)
            {
                return usage;
            }

            string attributeName = "Test Run Custom - Run Time Retrieval Method";
            string attributeValue = string.Empty;

            // Covers six retrieval methods lettered (a) to (f), with Run2If marked as the default.
            // RunM, which the other two variants label, hits the empty default here and adds
            // nothing.
            switch (cTRsettings.CustomSettingsObject.CriteriaDetailsObject.RunTimeRetrievalMethodObject
                .TestRunMethod)
            {
                case TestRunMethods.Run2If:
                    attributeValue =
                        "(a) Run all SQL twice if original SQL runs faster than defined time, else run once. (Default)";
                    break;

                case TestRunMethods.RunMIf:
                    attributeValue =
                        "(b) Run all SQL multiple times if original SQL runs faster than defined time, else run once";
                    break;

                case TestRunMethods.RunOrg2AndOther1:
                    attributeValue = "(c) Run original SQL twice and all others SQL once";
                    break;

                case TestRunMethods.RunAll2UseSecondRunTime:
                    attributeValue = "(d) Run all SQL twice using the second run time";
                    break;

                case TestRunMethods.Run1:
                    attributeValue = "(e) Run all SQL once";
                    break;

                case TestRunMethods.Run1AndFlush:
                    attributeValue = "(f) Flush BUFFER_CACHE before running each SQL (Running SQL once)";
                    break;

                default:
                    break;
            }

            if (attributeValue != string.Empty)
            {
                usage.Add(attributeName, attributeValue);
            }

            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "End - UsageStatistics_Custom_PlanControl_TestRun_Custom_RunTimeRetrievalMethod");

            return usage;
        }

        /// <summary>
        /// Reports the execution order from the session-level criteria on the CustomizedSetup page.
        /// </summary>
        public static IDictionary<string, string> UsageStatistics_Custom_PlanControl_TestRun_Custom_ExecutionOrder()
        {
            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "Begin - UsageStatistics_Custom_PlanControl_TestRun_Custom_ExecutionOrder");

            Dictionary<string, string> usage = new Dictionary<string, string>();

            if (CurrentSession == null || string.IsNullOrEmpty(CurrentSession.TestRunCriteriaXML))
            {
                return usage;
            }

            TestRunSettings cTRsettings = new TestRunSettings();
            cTRsettings.FillDataFromXML(CurrentSession.TestRunCriteriaXML);

            if (cTRsettings.CurrentPage != TestRunPage.CustomizedSetup)
            {
                return usage;
            }

            string attributeName = "Test Run Custom - Execution Order";
            string attributeValue = string.Empty;

            // PlanCost is the only value with its own label. Everything else, including
            // unrecognised values, is reported as Intelligence Order.
            switch (cTRsettings.CustomSettingsObject.CriteriaDetailsObject.OrderAndTerminationObject
                .ExecutionOrder)
            {
                case ExecutionOrders.PlanCost:
                    attributeValue = "Plan Cost";
                    break;

                case ExecutionOrders.IntelligenceOrder:
                default:
                    attributeValue = "Intelligence Order";
                    break;
            }

            if (attributeValue != string.Empty)
            {
                usage.Add(attributeName, attributeValue);
            }

            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "End - UsageStatistics_Custom_PlanControl_TestRun_Custom_ExecutionOrder");

            return usage;
        }

        /// <summary>
        /// Reports the termination criteria from the session-level criteria on the CustomizedSetup
        /// page.
        /// </summary>
        public static IDictionary<string, string> UsageStatistics_Custom_PlanControl_TestRun_Custom_TerminationCriteria()
        {
            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "Begin - UsageStatistics_Custom_PlanControl_TestRun_Custom_TerminationCriteria");

            Dictionary<string, string> usage = new Dictionary<string, string>();

            if (CurrentSession == null || string.IsNullOrEmpty(CurrentSession.TestRunCriteriaXML))
            {
                return usage;
            }

            TestRunSettings cTRsettings = new TestRunSettings();
            cTRsettings.FillDataFromXML(CurrentSession.TestRunCriteriaXML);

            if (cTRsettings.CurrentPage != TestRunPage.CustomizedSetup)
            {
                return usage;
            }

            string attributeName = "Test Run Custom - Termination Criteria";
            string attributeValue = string.Empty;

            // Here the default branch shares the ByFastestSQLRunTime case, so an unrecognised
            // value is reported as (a). Writing the default label first does not change which case
            // matches.
            switch (cTRsettings.CustomSettingsObject.CriteriaDetailsObject.OrderAndTerminationObject
                .TerminationCriteria)
            {
                case TerminationCriterias.ByFastestSQLRunTime:
                default:
                    attributeValue = "(a) Run time of the fastest SQL (Default)";
                    break;

                case TerminationCriterias.ByOriginalRunTimePercent:
                    attributeValue = "(b) Percentage of the original SQL run time";
                    break;

                case TerminationCriterias.ByUserDefinedTime:
                    attributeValue = "(c) User defined time";
                    break;

                case TerminationCriterias.NoTermination:
                    attributeValue = "(d) Run without termination";
                    break;
            }

            if (attributeValue != string.Empty)
            {
                usage.Add(attributeName, attributeValue);
            }

            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "End - UsageStatistics_Custom_PlanControl_TestRun_Custom_TerminationCriteria");

            return usage;
        }

        /// <summary>
        /// Reports how extra alternatives are picked for testing. It only applies on the
        /// CustomizedSetup page and only when WantToOptimize is not true; in every other case the
        /// dictionary comes back empty.
        /// </summary>
        public static IDictionary<string, string> UsageStatistics_Custom_PlanControl_TestRun_Custom_AdditonialSQLtoExecute()
        {
            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "Begin - UsageStatistics_Custom_PlanControl_TestRun_Custom_AdditonialSQLtoExecute");

            Dictionary<string, string> usage = new Dictionary<string, string>();

            if (CurrentSession == null || string.IsNullOrEmpty(CurrentSession.TestRunCriteriaXML))
            {
                return usage;
            }

            TestRunSettings cTRsettings = new TestRunSettings();
            cTRsettings.FillDataFromXML(CurrentSession.TestRunCriteriaXML);

            // Both conditions share one guard, so the switch runs only when the page matches and
            // WantToOptimize is anything other than true.
            if (cTRsettings.CurrentPage != TestRunPage.CustomizedSetup
                || cTRsettings.CustomSettingsObject.WantToOptimize == true
            )
            {
                return usage;
            }

            string attributeName = "Test Run Custom - Additonial SQL to Execute";
            string attributeValue = string.Empty;

            // The label letters follow the meaning of each choice, not the order of the cases.
            // PercentageOfAltWithLowestCost shares its label with any unrecognised method.
            switch (cTRsettings.CustomSettingsObject.CriteriaDetailsObject.SQLToTestRunObject
                .SQLToTestRunMethod)
            {
                case SQLToTestRunMethods.AllAltWithCostLessThanAllAltAvgCost:
                    attributeValue = "(d) All alternatives with cost less than average of all alternatives";
                    break;

                case SQLToTestRunMethods.AllAltWithCostLessThanOrgCostByNTimes:
                    attributeValue =
                        "(f) All alternatives with cost less than the original by N times";
                    break;

                case SQLToTestRunMethods.AllAltWithCostLessThanOrgCostByPercentage:
                    attributeValue =
                        "(e) All alternatives with cost less than the original SQL by percentage";
                    break;

                case SQLToTestRunMethods.AllAltWithLessOrEqualOrgCost:
                    attributeValue = "(c) All alternatives with cost less than or equal to original SQL";
                    break;

                case SQLToTestRunMethods.AllSelectedAlt:
                    attributeValue = "(g) All alternatives";
                    break;

                case SQLToTestRunMethods.NumberOfAltWithLowestCost:
                    attributeValue = "(b) Number of alternatives with lowest cost";
                    break;

                case SQLToTestRunMethods.PercentageOfAltWithLowestCost:
                default:
                    attributeValue = "(a) Percentage of alternative with lowest cost (Default)";
                    break;
            }

            if (attributeValue != string.Empty)
            {
                usage.Add(attributeName, attributeValue);
            }

            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "End - UsageStatistics_Custom_PlanControl_TestRun_Custom_AdditonialSQLtoExecute");

            return usage;
        }

        #endregion

        #region Optimize Wizard

        /// <summary>
        /// Reads the optimize parameters from the TParaOptz singleton instead of CurrentSession, so
        /// it reports a value even when no session is set.
        /// </summary>
        public static IDictionary<string, string> UsageStatistics_Custom_PlanControl_Optimize_Intelligence_Type()
        {
            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "Begin - UsageStatistics_Custom_PlanControl_Optimize_Intelligence_Type");

            Dictionary<string, string> usage = new Dictionary<string, string>();

            string attributeName = "Optimize Intelligence Type";
            string attributeValue = string.Empty;

            // The comparison with "Custom" is an ordinal, case-sensitive string equality, so only
            // that exact spelling selects the extended-quota label.
            if (TParaOptz.Instance.CustomBaselineInt == "Custom")
            {
                attributeValue = "Use Extended Total Quota";
            }
            else
            {
                // The switch has no default, so a BaselineIntLevel outside 1 to 5 leaves the value
                // empty and adds nothing.
                switch (TParaOptz.Instance.BaselineIntLevel)
                {
                    case 1:
                        attributeValue = "Predefined Level 1";
                        break;
                    case 2:
                        attributeValue = "Predefined Level 2";
                        break;
                    case 3:
                        attributeValue = "Predefined Level 3";
                        break;
                    case 4:
                        attributeValue = "Predefined Level 4";
                        break;
                    case 5:
                        attributeValue = "Predefined Level 5";
                        break;
                }
            }

            if (attributeValue != string.Empty)
            {
                usage.Add(attributeName, attributeValue);
            }

            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "End - UsageStatistics_Custom_PlanControl_Optimize_Intelligence_Type");

            return usage;
        }

        /// <summary>
        /// Applies only when CustomBaselineInt is "Custom", the same test the intelligence-type
        /// method uses. Like that method, it reads TParaOptz rather than CurrentSession.
        /// </summary>
        public static IDictionary<string, string> UsageStatistics_Custom_PlanControl_Custom_Extended_Total_Quota()
        {
            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "Begin - UsageStatistics_Custom_PlanControl_Custom_Extended_Total_Quota");

            Dictionary<string, string> usage = new Dictionary<string, string>();

            string attributeName = "Custom Plan Control Custom Extended Total Quota";
            string attributeValue = string.Empty;

            if (TParaOptz.Instance.CustomBaselineInt == "Custom")
            {
                // For example, a quota of 250,000 falls in 100,001 ~ 500,000, while a quota under
                // 30,000 matches no entry and leaves the dictionary empty.
                int rangeIndex = Between(TParaOptz.Instance.BaselineTotalQuota, RangeCustomExtendedTotalQuota);
                if (rangeIndex >= 0)
                {
                    attributeValue = GetValueStringFromRange(
                        CustomStatistics_Attributes.CustomPlanControlCustomExtendedTotalQuota,
                        RangeCustomExtendedTotalQuota, rangeIndex);
                }
            }

            if (attributeValue != string.Empty)
            {
                usage.Add(attributeName, attributeValue);
            }

            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "End - UsageStatistics_Custom_PlanControl_Custom_Extended_Total_Quota");

            return usage;
        }

        /// <summary>
        /// Reports the classification of the original SQL. The condition "OriginalClassification is
        /// null == false" is read as a not-null test, because "is null" binds before "==".
        /// </summary>
        public static IDictionary<string, string> UsageStatistics_Custom_PlanControl_SQL_Classification()
        {
            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "Begin - UsageStatistics_Custom_PlanControl_SQL_Classification");

            Dictionary<string, string> usage = new Dictionary<string, string>();

            string attributeName = "Original SQL Classification";
            string attributeValue = string.Empty;

            if (CurrentSession != null && CurrentSession.OriginalClassification is null == false)
            {
                // Four classification types get labels, and the switch has no default, so any
                // other type leaves the value empty.
                switch (CurrentSession.OriginalClassification.ClassificationType)
                {
                    case TClassificationType.ctComplex:

                        attributeValue = "Complex";
                        break;

                    case TClassificationType.ctInvalid:

                        attributeValue = "Invalid";
                        break;

                    case TClassificationType.ctProblematic:

                        attributeValue = "Problematic";
                        break;

                    case TClassificationType.ctSimple:

                        attributeValue = "Simple";
                        break;
                }
            }

            if (attributeValue != string.Empty)
            {
                usage.Add(attributeName, attributeValue);
            }

            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "End - UsageStatistics_Custom_PlanControl_SQL_Classification");

            return usage;
        }

        /// <summary>
        /// Counts the session's scenarios of type Baseline and buckets the count against the
        /// generated-alternatives table.
        /// </summary>
        public static IDictionary<string, string> UsageStatistics_Custom_PlanControl_Number_of_Alternatives_Generated()
        {
            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "Begin - UsageStatistics_Custom_PlanControl_Number_of_Alternatives_Generated");

            Dictionary<string, string> usage = new Dictionary<string, string>();

            string attributeName = "Number of Alternatives Generated";
            string attributeValue = string.Empty;

            if (CurrentSession != null && CurrentSession.ScenarioList != null)
            {
                // A zero count matches the 0 ~ 0 entry and is reported as "No alternatives
                // generated", while 7 baselines fall in 1 ~ 9.
                int rangeIndex = Between(CurrentSession.GetScenarioByType(TScenarioType.Baseline).Count,
                    Range_NumberOfAlternativeGenerated);
                if (rangeIndex >= 0)
                {
                    attributeValue = GetValueStringFromRange(
                        CustomStatistics_Attributes.CustomPlanControlNumberOfAlternativesGenerated,
                        Range_NumberOfAlternativeGenerated, rangeIndex);
                }
            }

            if (attributeValue != string.Empty)
            {
                usage.Add(attributeName, attributeValue);
            }

            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "End - UsageStatistics_Custom_PlanControl_Number_of_Alternatives_Generated");

            return usage;
        }

        /// <summary>
        /// Measures how much the best scenario improved on the original under the current
        /// optimization goal.
        /// </summary>
        public static IDictionary<string, string>
            UsageStatistics_Custom_PlanControl_Percentage_of_Best_Alternative_Improvement()
        {
            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "Begin - UsageStatistics_Custom_PlanControl_Percentage_of_Best_Alternative_Improvement");

            Dictionary<string, string> usage = new Dictionary<string, string>();

            string attributeName = "Percentage of Best Alternative Improvement";
            string attributeValue = string.Empty;

            // Applies only in LabMode.Run and only when an original scenario with execution
            // results exists; otherwise nothing is added.
            if (CurrentSession != null && CurrentSession.Mode == LabMode.Run &&
                CurrentSession.OriginalScenario != null && CurrentSession.OriginalScenario.HasExeResult)
            {
                // A missing best scenario, or one without execution results, gets a fixed label
                // written here rather than one taken from the percentage table.
                if (CurrentSession.BestScenario == null || !CurrentSession.BestScenario.HasExeResult)
                {
                    // No Best Alternative Found
                    attributeValue = "(a) No Best Alternative Found";
                }
                else
                {
                    double x;
                    double y;

                    // The goal is compared by its string form. Values other than Total,
                    // LogicalReads, FirstRow, PhysicalReads and CPU match no branch and leave the
                    // attribute empty.
                    if (TParaSQLab.Instance.OptimizationGoal.Value.ToString() == "Total")
                    {
                        // Negative elapsed times are clamped to zero before conversion to seconds,
                        // so x and y are never negative in the time-based branches.
                        TimeSpan org = CurrentSession.OriginalScenario.TotalElapsedTime < new TimeSpan(0, 0, 0, 0, 0)
                            ? new TimeSpan(0, 0, 0, 0, 0)
                            : CurrentSession.OriginalScenario.TotalElapsedTime;
                        x = org.TotalSeconds;
                        TimeSpan best = CurrentSession.BestScenario.TotalElapsedTime < new TimeSpan(0, 0, 0, 0, 0)
                            ? new TimeSpan(0, 0, 0, 0, 0)
                            : CurrentSession.BestScenario.TotalElapsedTime;
                        y = best.TotalSeconds;

                        // x - y is the saving and x the baseline. For an original of 8 s and a
                        // best of 2 s, GetPercent receives 6 and 8, and its result times 100 is
                        // matched against the percentage buckets.
                        int rangeIndex = Between(TOracleCommon.GetPercent(x - y, x) * 100,
                            Range_PercentageofImprovement);
                        if (rangeIndex >= 0)
                        {
                            attributeValue = GetValueStringFromRange(
                                CustomStatistics_Attributes.CustomPlanControlPercentageOfBestAlternativeImprovement,
                                Range_PercentageofImprovement, rangeIndex);
                        }
                    }
                    else if (TParaSQLab.Instance.OptimizationGoal.Value.ToString() == "LogicalReads")
                    {
                        // Logical reads go into x and y as they are, without the clamping applied
                        // to the time values.
                        x = CurrentSession.OriginalScenario.LogicalRead;
                        y = CurrentSession.BestScenario.LogicalRead;

                        int rangeIndex = Between(TOracleCommon.GetPercent(x - y, x) * 100,
                            Range_PercentageofImprovement
                        );
                        if (rangeIndex >= 0)
                        {
                            attributeValue = GetValueStringFromRange(
                                CustomStatistics_Attributes.CustomPlanControlPercentageOfBestAlternativeImprovement,
                                Range_PercentageofImprovement, rangeIndex);
                        }
                    }
                    else if (TParaSQLab.Instance.OptimizationGoal.Value.ToString() == "FirstRow")
                    {
                        // Applies the same clamping as the Total branch, but to first-row elapsed
                        // time instead of total elapsed time.
                        TimeSpan org = CurrentSession.OriginalScenario.FirstRowElapsed < new TimeSpan(0, 0, 0, 0, 0)
                            ? new TimeSpan(0, 0, 0, 0, 0)
                            : CurrentSession.OriginalScenario.FirstRowElapsed;
                        x = org.TotalSeconds;
                        TimeSpan best = CurrentSession.BestScenario.FirstRowElapsed < new TimeSpan(0, 0, 0, 0, 0)
                            ? new TimeSpan(0, 0, 0, 0, 0)
                            : CurrentSession.BestScenario.FirstRowElapsed;
                        y = best.TotalSeconds;

                        int rangeIndex = Between(TOracleCommon.GetPercent(x - y, x) * 100,
                            Range_PercentageofImprovement
                        );
                        if (rangeIndex >= 0)
                        {
                            attributeValue = GetValueStringFromRange(
                                CustomStatistics_Attributes.CustomPlanControlPercentageOfBestAlternativeImprovement,
                                Range_PercentageofImprovement, rangeIndex);
                        }
                    }
                    else if (TParaSQLab.Instance.OptimizationGoal.Value.ToString() == "PhysicalReads")
                    {
                        // Physical reads, like logical reads, are used directly as the baseline
                        // and best values.
                        x = CurrentSession.OriginalScenario.PhysicalRead;
                        y = CurrentSession.BestScenario.PhysicalRead;

                        int rangeIndex = Between(TOracleCommon.GetPercent(x - y, x) * 100,
                            Range_PercentageofImprovement
                        );
                        if (rangeIndex >= 0)
                        {
                            attributeValue = GetValueStringFromRange(
                                CustomStatistics_Attributes.CustomPlanControlPercentageOfBestAlternativeImprovement,
                                Range_PercentageofImprovement, rangeIndex);
                        }
                    }
                    else if (TParaSQLab.Instance.OptimizationGoal.Value.ToString() == "CPU")
                    {
                        // A best scenario that used more CPU than the original gives a negative
                        // saving x - y, which is then passed to GetPercent like any other value.
                        x = CurrentSession.OriginalScenario.TotalCPU;
                        y = CurrentSession.BestScenario.TotalCPU;

                        int rangeIndex = Between(TOracleCommon.GetPercent(x - y, x) * 100,
                            Range_PercentageofImprovement
                        );
                        if (rangeIndex >= 0)
                        {
                            attributeValue = GetValueStringFromRange(
                                CustomStatistics_Attributes.CustomPlanControlPercentageOfBestAlternativeImprovement,
                                Range_PercentageofImprovement, rangeIndex);
                        }
                    }
                }
            }

            // Every branch above either set a label or left the value empty, so this check decides
            // whether the single entry is recorded.
            if (attributeValue != string.Empty)
            {
                usage.Add(attributeName, attributeValue);
            }

            TLogMessage.SendLog(LogCategory.TPCUsageStatistics,
                "End - UsageStatistics_Custom_PlanControl_Percentage_of_Best_Alternative_Improvement");

            return usage;
        }

        #endregion
    }
}
