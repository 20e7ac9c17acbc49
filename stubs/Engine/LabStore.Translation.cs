// Stand-in for the lab engine's (TOptimizerEng) SQL translation work: the translation profiles of the
// session's database, a new profile, a translation registered in a profile (as DBMS_SQL_TRANSLATOR
// does) and the translation a profile already has for a statement; and the plan of a text that is
// no scenario.
using System.Linq;
using System.Xml.Linq;

namespace Quest.Tuning.Engine
{
    internal sealed partial class LabStore
    {
        /// <summary>Answers the translation commands and the plan of a text; false for any other command.</summary>
        private bool ExecuteTranslation(EngineCommand aCommand, out XElement aAnswer)
        {
            aAnswer = null;
            switch (aCommand.Name)
            {
                case "LabSQLTranslationGetProfiles":
                case "LabSQLTranslationCreateProfile":
                case "LabSQLTranslationDeploy":
                case "LabSQLTranslationMatchExistingTranslation":
                    aAnswer = Sessions(SentSessions(aCommand).Select(s => Translation(aCommand.Name, Find(s), s)).ToList());
                    return true;
                case "LabGetExplanPlanFromTxt":
                    aAnswer = Sessions(SentSessions(aCommand).Select(s =>
                    {
                        XElement text = new XElement("Group", new XAttribute("id", IdOf(Find(s))), new XElement("Scenarios",
                            new XElement("Scenario", new XAttribute("id", "0"), EngineXml.Node("NonFormatted_SQL_Disp", s.Descendants("Scenario").Select(SqlOf).FirstOrDefault() ?? string.Empty))));
                        return Explain(text, new XElement("Group"), "ActualPlan");
                    }).ToList());
                    return true;
                default:
                    return false;
            }
        }

        private static XElement Translation(string aCommand, XElement aStored, XElement aSent)
        {
            XElement sent = aSent.Descendants("SQLTranslation").FirstOrDefault();
            string profile = (EngineCommand.Value(sent?.Element("CurrentProfile")) ?? string.Empty).Trim();
            string from = EngineCommand.Value(sent?.Element("FromText"));
            string to = EngineCommand.Value(sent?.Element("ToText"));
            if (aCommand != "LabSQLTranslationGetProfiles" && profile.Length == 0)
                throw new EngineException("NoProfile", aCommand + " names no translation profile.");
            if (!profile.StartsWith("\""))
                profile = profile.ToUpperInvariant();
            profile = profile.Trim('"');
            XElement translations = new XElement("SQLTranslations");
            OnDatabase(aStored, c =>
            {
                switch (aCommand)
                {
                    case "LabSQLTranslationCreateProfile":
                        if (Query(c, "SELECT 1 FROM all_sql_translation_profiles WHERE profile_name = :profile_name", "profile_name", profile).Count > 0)
                            throw new EngineException("ProfileExists", "The SQL translation profile " + profile + " already exists.");
                        Run(c, "INSERT INTO sys.sql_translation_profiles (profile_name) VALUES (:profile_name)", "profile_name", profile);
                        break;
                    case "LabSQLTranslationDeploy":
                        Run(c, "INSERT INTO sys.sql_translations (owner, profile_name, sql_text, translated_text, parsing_schema_name) " +
                            "SELECT owner, profile_name, :sql_text, :translated_text, :schema FROM sys.sql_translation_profiles WHERE profile_name = :profile_name " +
                            "ON CONFLICT (owner, profile_name, sql_text) DO UPDATE SET translated_text = excluded.translated_text, registration_time = localtimestamp",
                            "sql_text", from, "translated_text", to, "schema", SchemaOf(aStored), "profile_name", profile);
                        break;
                    case "LabSQLTranslationMatchExistingTranslation":
                        string existing = Query(c, "SELECT translated_text FROM all_sql_translations WHERE profile_name = :profile_name AND sql_text = :sql_text",
                            "profile_name", profile, "sql_text", from).Select(r => r[0] as string).FirstOrDefault();
                        if (existing != null)
                            translations.Add(new XElement("SQLTranslation", EngineXml.Node("CurrentProfile", profile), EngineXml.Node("FromText", from), EngineXml.Node("ToText", existing)));
                        break;
                }
                translations.AddFirst(Query(c, "SELECT profile_name FROM all_sql_translation_profiles ORDER BY profile_name").Select(r => EngineXml.Node("TranslationProfile", r[0])));
                return 0;
            });
            XElement answer = WithoutScenarios(aStored);
            answer.Add(translations);
            return answer;
        }
    }
}
