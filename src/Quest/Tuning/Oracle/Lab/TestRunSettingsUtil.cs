/*
 * Lenient parsers turn stored strings into RunOnPlatform and HowSQLUsed values, and a helper
 * reports whether parsed settings terminate by a percentage of the original run time. An exact
 * enum name wins first, then a fixed set of aliases, and for RunOnPlatform a boolean reading of
 * the string. IsOriginalRelated reads its settings through the shared cache in
 * TestRunSettingsDisplay.
 */
using System;
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.Lab
{
    public static class TestRunSettingsUtil
    {
        /// <summary>
        /// Example: "ClientDynamic" parses directly, "Client" or "RunOnClient" gives ClientDynamic,
        /// a string that VagueParseBool reads as true gives ClientDynamic, and anything else gives
        /// ServerStatic.
        /// </summary>
        public static RunOnPlatform VagueParseRunOnPlatform(string str)
        {
            RunOnPlatform ret = RunOnPlatform.ServerStatic;
            // A failed TryParse overwrites ret with default(RunOnPlatform); every switch branch
            // below reassigns it, so the initializer never decides the result.
            if (Enum.TryParse<RunOnPlatform>(str, out ret) == false)
            {
                switch (str)
                {
                    case "RunOnServer":
                    case "Server":
                        ret = RunOnPlatform.ServerStatic;
                        break;
                    case "RunOnClient":
                    case "Client":
                        ret = RunOnPlatform.ClientDynamic;
                        break;
                    default:
                        {
                            bool bClient;
                            bool bOK = TOracleCommon.VagueParseBool(str, out bClient, false);
                            if (bOK == true && bClient == true)
                            {
                                ret = RunOnPlatform.ClientDynamic;
                            }
                            else
                            {
                                ret = RunOnPlatform.ServerStatic;
                            }
                        }
                        break;
                }
            }
            return ret;
        }
        /// <summary>
        /// Unlike VagueParseRunOnPlatform, there is no boolean fallback. An unmatched string
        /// returns the default(HowSQLUsed) value left by the failed TryParse, not the ServerStatic
        /// initializer.
        /// </summary>
        public static HowSQLUsed VagueParseHowSQLUsed(string str)
        {
            HowSQLUsed ret = HowSQLUsed.ServerStatic;
            if (Enum.TryParse<HowSQLUsed>(str, out ret) == false)
            {
                switch (str)
                {
                    case "RunOnServer":
                    case "Server":
                        ret = HowSQLUsed.ServerStatic;
                        break;
                    case "RunOnClient":
                    case "Client":
                        ret = HowSQLUsed.ClientDynamic;
                        break;
                    default:
                        break;
                }
            }
            return ret;
        }
        
        /// <summary> for editor, check whether is original related only, to show pe field </summary>
        public static bool IsOriginalRelated(bool isCTR, String xml)
        {
            // isCTR switches from the test run criteria to the custom settings criteria. Only
            // ByOriginalRunTimePercent returns true; null XML or any other criterion returns
            // false.
            TestRunSettings trs = TestRunSettingsDisplay.LookupSharedSetting(xml);
            if (trs != null)
            {
                TCriteriaDetails crit = trs.TestRunCriteriaObject.CriteriaDetailsObject;
                if (isCTR == true)
                {
                    crit = trs.CustomSettingsObject.CriteriaDetailsObject;
                }
                switch (crit.OrderAndTerminationObject.TerminationCriteria)
                {
                    case TerminationCriterias.ByFastestSQLRunTime:
                        return false;
                    case TerminationCriterias.ByFastestSQLRunTimeInHistory:
                        return false;
                    case TerminationCriterias.ByOriginalRunTimePercent:
                        return true;
                    case TerminationCriterias.ByUserDefinedTime:
                        return false;
                    case TerminationCriterias.NoTermination:
                        return false;
                }
            }

            return false;
        }

    }
}
