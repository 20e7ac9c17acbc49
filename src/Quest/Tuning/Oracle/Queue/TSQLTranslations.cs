using System.Collections.Generic;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// The SQL translations of a lab session: the translation registered for the session's SQL
    /// (SQLTranslation, at most one at a time) and the translation profiles the connection offers.
    /// </summary>
    public partial class TSQLTranslations
    {
        public TSQLTranslations()
        {
            TranslationProfiles = new List<string>();
        }

        /// <summary>The translation registered for the session's SQL; null when there is none.</summary>
        public TSQLTranslation SQLTranslation { get; set; }

        /// <summary>The names of the translation profiles known on the session's connection.</summary>
        public List<string> TranslationProfiles { get; set; }

        /// <summary>
        /// Replaces the registered translation by a copy of aTranslation with all its detail; its
        /// profile joins TranslationProfiles when it is new.
        /// </summary>
        public void ClearAndAddSQLTranslationWithDetail(TSQLTranslation aTranslation)
        {
            SQLTranslation = aTranslation == null ? null : aTranslation.Clone();
            if (aTranslation != null && !string.IsNullOrEmpty(aTranslation.TranslationProfile)
                && !TranslationProfiles.Contains(aTranslation.TranslationProfile))
                TranslationProfiles.Add(aTranslation.TranslationProfile);
        }

        /// <summary>A copy with a copy of the registered translation.</summary>
        public TSQLTranslations Clone()
        {
            TSQLTranslations t = new TSQLTranslations();
            t.SQLTranslation = SQLTranslation == null ? null : SQLTranslation.Clone();
            t.TranslationProfiles = new List<string>(TranslationProfiles);
            return t;
        }
    }
}
