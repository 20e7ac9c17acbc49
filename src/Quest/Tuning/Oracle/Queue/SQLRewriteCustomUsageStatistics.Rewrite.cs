/*
 * Builds the rewrite and index generation attributes of the usage report from the TParaOptz and
 * TParaIdex settings and from CurrentSession's scenarios and indexes. Every statistic goes through
 * One, so a null or empty value yields an empty dictionary rather than an attribute with no value.
 * The custom-only statistics return null when the setting is predefined, and the level statistic
 * returns null when it is custom, so only the attributes that fit the chosen mode are sent.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// Usage statistics of SQL rewrite sessions. This part: the rewrite and index generation
    /// settings used and what they produced in CurrentSession. Each statistic is one attribute
    /// (name and value); an attribute without a value is left out.
    /// </summary>
    internal partial class SQLRewriteCustomUsageStatistics
    {
        /// <summary>
        /// Gives back an empty dictionary, not null, for a missing value. A count of 0 is the text
        /// "0" and is kept.
        /// </summary>
        private static IDictionary<string, string> One(string aName, string aValue)
        {
            Dictionary<string, string> usage = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(aValue))
                usage.Add(aName, aValue);
            return usage;
        }

        /// <summary>
        /// Invariant culture keeps the number's text the same whatever the user's regional settings
        /// are.
        /// </summary>
        private static string Count(int aCount)
        {
            return aCount.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The index settings are also compared with TParaOptz's custom marker, so CustomIndexInt
        /// counts as custom only when it holds that same text.
        /// </summary>
        private static bool IsCustom(string aType)
        {
            return aType == TParaOptz.C_Custom;
        }

        public static IDictionary<string, string> UsageStatistics_Custom_SQLRewrite_Optimize_Intelligence_Type()
        {
            return One("Optimize Intelligence Type", IsCustom(TParaOptz.Instance.CustomOptzInt) ? "Custom" : "Predefined");
        }

        public static IDictionary<string, string> UsageStatistics_Custom_SQLRewrite_Optimize_Intelligence_Level()
        {
            return One("Optimize Intelligence Level", IsCustom(TParaOptz.Instance.CustomOptzInt) ? null : "Predefined " + TParaOptz.Instance.OptzIntLevelName);
        }

        public static IDictionary<string, string> UsageStatistics_Custom_SQLRewrite_Optimize_Custom_Total_Quota()
        {
            // Example: a custom setting with a quota of 50 gives {"Custom SQLRewrite Total Quota":
            // "50"}, while a predefined one gives an empty dictionary.
            return One("Custom SQLRewrite Total Quota", IsCustom(TParaOptz.Instance.CustomOptzInt) ? Count(TParaOptz.Instance.OptzTotalQuota) : null);
        }

        public static IDictionary<string, string> UsageStatistics_Custom_SQLRewrite_Optimize_Custom_Number_of_Hints_Selected()
        {
            return One("Custom SQLRewrite Number of Hints Selected", IsCustom(TParaOptz.Instance.CustomOptzInt) ? Count(TParaOptz.Instance.OptzNumberOfHints) : null);
        }

        public static IDictionary<string, string> UsageStatistics_Custom_SQLRewrite_Number_of_SQL_Alternatives_Generated()
        {
            return One("Number of SQL Alternatives Generated", CurrentSession == null ? null : Count(CurrentSession.CountScenarioByType(TScenarioType.EngGenerated)));
        }

        public static IDictionary<string, string> UsageStatistics_Custom_SQLRewrite_Number_of_Index_Alternatives_Generated()
        {
            return One("Number of Index Alternatives Generated", CurrentSession == null ? null : Count(CurrentSession.CountScenarioByType(TScenarioType.Index)));
        }

        /// <summary>The kinds of the session's indexes, e.g. "Bitmap, NormalBtree".</summary>
        public static IDictionary<string, string> UsageStatistics_Custom_SQLRewrite_Index_Type()
        {
            if (CurrentSession == null || CurrentSession.AvailableIndex == null)
                return One("Index Type", null);
            // Indexes of type none are dropped and the rest reduced to distinct names sorted by
            // text, so the same index mix always gives the same value. If every index is none, the
            // joined text is empty and One leaves the attribute out.
            string kinds = string.Join(", ", CurrentSession.AvailableIndex
                .Where(i => i.IndexType != TIndexType.none)
                .Select(i => i.IndexType.ToString()).Distinct().OrderBy(k => k));
            return One("Index Type", kinds);
        }

        public static IDictionary<string, string> UsageStatistics_Custom_SQLRewrite_Index_Generation_Intelligence_Type()
        {
            // This value is never empty: a predefined setting still reports its level, so level 3
            // gives "Predefined Level 3".
            return One("Index Generation Intelligence Type",
                IsCustom(TParaIdex.Instance.CustomIndexInt) ? "Custom" : "Predefined Level " + Count(TParaIdex.Instance.IndexIntLevel));
        }

        public static IDictionary<string, string> UsageStatistics_Custom_SQLRewrite_Custom_Index_Set_Generation_Quota()
        {
            return One("Custom Index Set Generation Quota", IsCustom(TParaIdex.Instance.CustomIndexInt) ? Count(TParaIdex.Instance.IndexSetQuota) : null);
        }

        public static IDictionary<string, string> UsageStatistics_Custom_SQLRewrite_Custom_Index_Generation_Quota()
        {
            return One("Custom Index Generation Quota", IsCustom(TParaIdex.Instance.CustomIndexInt) ? Count(TParaIdex.Instance.IndexQuota) : null);
        }
    }
}
