// Stand-in for the lab engine's (TOptimizerEng) further jobs: test-run criteria kept per session,
// auto optimize / auto baseline / plan-explorer analyze (alternatives generated, then run), plan
// generation, index advice, described objects, the tablespaces for new indexes, best practices from the statement's shape, session
// parameters, stored outlines and SQL plan baselines deployed to the session's database.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Quest.Tuning.Engine
{
    internal sealed partial class LabStore
    {
        /// <summary>The test-run criteria (TestRunSettings) each session keeps, by "session id|kind".</summary>
        private readonly Dictionary<string, XElement> FCriteria = new Dictionary<string, XElement>();
        /// <summary>The best practices last generated for each session (a BestPractice element), by session id.</summary>
        private readonly Dictionary<string, XElement> FBestPractices = new Dictionary<string, XElement>();

        /// <summary>Answers the commands of this part; false for any other.</summary>
        private bool ExecuteJob(EngineCommand aCommand, Action<XElement> aAnswer, Func<bool> aIsStopped)
        {
            switch (aCommand.Name)
            {
                case "LabAutoOptimize":
                    AutoRun(aCommand, aAnswer, aIsStopped, "SQLRewrite");
                    return true;
                case "LabAutoGenBaseline":
                    AutoRun(aCommand, aAnswer, aIsStopped, "Baseline");
                    return true;
                case "PEpGenerateXPlan":
                    AutoRun(aCommand, aAnswer, aIsStopped, "PlanExplorerPlan");
                    return true;
            }
            XElement answer;
            lock (FLock)
            {
                switch (aCommand.Name)
                {
                    case "LabGenBaseline":
                        answer = Sessions(SentSessions(aCommand).Select(s => Rewrite(Find(s), "Baseline")).ToList());
                        break;
                    case "LabIndexAdvice":
                        answer = Sessions(SentSessions(aCommand).Select(s => AdviseIndexes(Find(s))).ToList());
                        break;
                    case "LabCreateUserDefinedAlternative":
                        answer = Sessions(SentSessions(aCommand).Select(s => CreateUserDefined(Find(s), s)).ToList());
                        break;
                    case "LabNewIndex":
                        answer = Sessions(SentSessions(aCommand).Select(s => NewIndex(Find(s), s)).ToList());
                        break;
                    case "LabRefreshDescDetail":
                        answer = Sessions(SentSessions(aCommand).Select(s => Describe(Find(s), s)).ToList());
                        break;
                    case "LabGetTestRunCriteria":
                    case "LabGetTestRunCurrentCriteria":
                    case "LabGetMultiBindSetTestRunCriteria":
                    case "LabGetLastMultiBindSetTestRunCriteria":
                    case "LabGetMultiBindSetTestRunCurrentCriteria":
                    case "LabModifyTestRunCriteria":
                    case "LabModifyTestRunCurrentCriteria":
                    case "LabModifyMultiBindSetTestRunCriteria":
                    case "LabModifyMultiBindSetTestRunCurrentCriteria":
                        answer = Criteria(aCommand);
                        break;
                    case "LabGenerateBestPractices":
                    case "LabGetBestPractices":
                        answer = Sessions(SentSessions(aCommand).Select(s => BestPractices(Find(s), s, aCommand.Name == "LabGenerateBestPractices")).ToList());
                        break;
                    case "LabGetSessionParameter":
                    case "LabSetSessionParameter":
                        answer = Sessions(SentSessions(aCommand).Select(s => SessionParameters(Find(s), s, aCommand.Name == "LabSetSessionParameter")).ToList());
                        break;
                    case "LabGetOutlineCategory":
                        answer = Sessions(SentSessions(aCommand).Select(s => OutlineCategories(Find(s))).ToList());
                        break;
                    case "LabInitDeployOutline":
                        answer = Sessions(SentSessions(aCommand).Select(s => OriginalAndSent(Explain(Find(s), new XElement("Group"), "ActualPlan"), s)).ToList());
                        break;
                    case "LabDeployOutline":
                        answer = Sessions(SentSessions(aCommand).Select(s => DeployOutline(Find(s), s)).ToList());
                        break;
                    case "LabRequestTablespace":
                        answer = Sessions(SentSessions(aCommand).Select(s => Tablespaces(Find(s), s)).ToList());
                        break;
                    case "LabRequestPlanBaselineSQLHandle":
                        answer = Sessions(SentSessions(aCommand).Select(s => BaselineHandle(Find(s))).ToList());
                        break;
                    case "LabDeployBaseline":
                    case "LabBaselineScript":
                        answer = Sessions(SentSessions(aCommand).Select(s => DeployBaseline(Find(s), s, aCommand.Name == "LabBaselineScript")).ToList());
                        break;
                    default:
                        if (!ExecuteTranslation(aCommand, out answer))
                            return false;
                        break;
                }
            }
            aAnswer(answer);
            return true;
        }

        /// <summary>
        /// Auto optimize, auto baseline and plan-explorer analyze: the alternatives of aType are made
        /// (plan-explorer plans with their plans), answered, and then every scenario of the session runs.
        /// </summary>
        private void AutoRun(EngineCommand aCommand, Action<XElement> aAnswer, Func<bool> aIsStopped, string aType)
        {
            XElement answer;
            lock (FLock)
            {
                List<XElement> sessions = SentSessions(aCommand).Select(s => Rewrite(Find(s), aType)).ToList();
                if (aType == "PlanExplorerPlan")
                    sessions.ForEach(s => Explain(s, new XElement("Group"), "ActualPlan"));
                answer = Sessions(sessions);
            }
            aAnswer(answer);
            RunScenarios(aCommand, aAnswer, aIsStopped, "AutoOptExecEnd", "AutoOptExecAborted", true, "AutoOptExecPaused");
        }

        /// <summary>Gets or keeps the session's test-run criteria of the kind the command names; a session without any gets the defaults.</summary>
        private XElement Criteria(EngineCommand aCommand)
        {
            bool modify = aCommand.Name.StartsWith("LabModify", StringComparison.Ordinal);
            string kind = aCommand.Name.Substring(modify ? "LabModify".Length : "LabGet".Length).Replace("Last", string.Empty);
            List<XElement> answers = new List<XElement>();
            foreach (XElement sent in SentSessions(aCommand))
            {
                XElement stored = Find(sent);
                string key = IdOf(stored) + "|" + kind;
                if (modify)
                {
                    XElement settings = sent.Element("TestRunSettings");
                    if (settings == null)
                        throw new EngineException("NoCriteria", aCommand.Name + " sends no test-run settings.");
                    FCriteria[key] = new XElement(settings);
                }
                XElement criteria;
                if (!FCriteria.TryGetValue(key, out criteria))
                    criteria = new XElement("TestRunSettings", new XAttribute("TestRunMode", kind.Contains("Current") ? "CurrentSpecial" : "UsageSymptom"));
                XElement answer = WithoutScenarios(stored);
                answer.Add(new XElement(criteria));
                answers.Add(answer);
            }
            return Sessions(answers);
        }

        /// <summary>The stored session with only its original (unless aWithOriginal is false) and the scenarios aSent names.</summary>
        private static XElement OriginalAndSent(XElement aStored, XElement aSent, bool aWithOriginal = true)
        {
            HashSet<string> ids = new HashSet<string>(aSent.Descendants("Scenario").Select(x => (string)x.Attribute("id")).Where(i => i != null));
            if (aWithOriginal)
                ids.Add("0");
            XElement copy = new XElement(aStored);
            copy.Descendants("Scenario").Where(x => !ids.Contains((string)x.Attribute("id"))).Remove();
            return copy;
        }

        /// <summary>The stored scenario aSent names first (else the original).</summary>
        private static XElement SentScenario(XElement aStored, XElement aSent)
        {
            string id = aSent.Descendants("Scenario").Select(x => (string)x.Attribute("id")).FirstOrDefault(i => i != null) ?? "0";
            XElement scenario = aStored.Descendants("Scenario").FirstOrDefault(x => (string)x.Attribute("id") == id);
            if (scenario == null)
                throw new EngineException("NoScenario", "Lab session " + IdOf(aStored) + " has no scenario " + id + ".");
            return scenario;
        }

        /// <summary>
        /// Best practices of the statement (the SQL the command sends, else the original's): generating
        /// keeps them and answers with a message; getting answers with those kept (made now when none are).
        /// </summary>
        private XElement BestPractices(XElement aStored, XElement aSent, bool aGenerate)
        {
            string id = IdOf(aStored);
            XElement practices;
            if (aGenerate || !FBestPractices.TryGetValue(id, out practices))
            {
                string sql = aSent.Descendants("Scenario").Select(SqlOf).FirstOrDefault(t => !string.IsNullOrWhiteSpace(t))
                    ?? SqlOf(SentScenario(aStored, new XElement("Group")));
                if (sql == null && aGenerate)
                    throw new EngineException("NoSQL", "Lab session " + id + " has no SQL to give best practices for.");
                practices = sql == null ? new XElement("BestPractice") : new XElement("BestPractice", EngineXml.Node("BestPracticesSQL", sql), Advise(aStored, sql));
                if (sql != null)
                    FBestPractices[id] = practices;
            }
            XElement answer = WithoutScenarios(aStored);
            if (aGenerate)
                answer.Add(EngineXml.Node("Messages", practices.Elements("Advice").Count().ToString(CultureInfo.InvariantCulture) + " best practices found for the statement."));
            else
                answer.Add(new XElement(practices));
            return answer;
        }

        private static XElement Advice(int aId, string aType, string aCategory, string aTitle, string aDescription, string aScript, string aUndo)
        {
            XElement advice = new XElement("Advice", new XAttribute("id", aId), new XAttribute("help_id", 0), new XAttribute("rank", aId),
                new XAttribute("type", aType), new XAttribute("category", aCategory),
                EngineXml.Node("Title_h", aTitle), EngineXml.Node("Description_h", aDescription));
            if (aScript != null)
                advice.Add(new XElement("Scripts",
                    new XElement("ExecuteScripts", EngineXml.Node("Execute", aScript), EngineXml.Node("Comment", "-- " + aTitle)),
                    new XElement("UndoScripts", aUndo == null ? null : EngineXml.Node("Execute", aUndo))));
            return advice;
        }

        /// <summary>
        /// The advice for a statement, from its shape and its objects in the session's database:
        /// SELECT *, functions on filtered columns, leading wildcards, joins in the WHERE clause,
        /// tables without statistics and filtered or joined columns no index leads with.
        /// </summary>
        private static List<XElement> Advise(XElement aSession, string aSQL)
        {
            List<XElement> result = new List<XElement>();
            string text = Regex.Replace(aSQL, @"--[^\n]*|/\*.*?\*/", " ", RegexOptions.Singleline);
            if (Regex.IsMatch(text, @"\bSELECT\s+(DISTINCT\s+)?\*", RegexOptions.IgnoreCase))
                result.Add(Advice(result.Count + 1, "text", "SQL", "Name the columns the statement needs instead of SELECT *",
                    "SELECT * reads every column, so the statement cannot be answered from an index alone and breaks when columns are added.", null, null));
            foreach (Match m in Regex.Matches(text, @"\b(UPPER|LOWER|TRUNC|TO_CHAR|SUBSTR|NVL)\s*\(\s*((?:[A-Za-z_]\w*\.)?[A-Za-z_]\w*)[^()]*\)\s*(=|<|>|\bLIKE\b|\bIN\b)", RegexOptions.IgnoreCase))
                result.Add(Advice(result.Count + 1, "text", "SQL", "The function " + m.Groups[1].Value.ToUpperInvariant() + " on " + m.Groups[2].Value + " keeps an index on it from being used",
                    "Compare the column itself, or index the expression " + m.Groups[1].Value.ToUpperInvariant() + "(" + m.Groups[2].Value + ").", null, null));
            foreach (Match m in Regex.Matches(text, @"((?:[A-Za-z_]\w*\.)?[A-Za-z_]\w*)\s+LIKE\s+'%", RegexOptions.IgnoreCase))
                result.Add(Advice(result.Count + 1, "text", "SQL", "The pattern on " + m.Groups[1].Value + " starts with a wildcard",
                    "A LIKE pattern starting with % cannot use an index on " + m.Groups[1].Value + "; every row is read.", null, null));
            if (ProfileOf(aSession) == null)
                return result;
            string schema = SchemaOf(aSession);
            OnDatabase(aSession, connection =>
            {
                List<DescribedObject> objects = DescribeObjects(connection, schema, aSQL);
                if (objects.Count > 1 && Regex.IsMatch(text, @"\bFROM\s+[^;]*?,", RegexOptions.IgnoreCase | RegexOptions.Singleline) && !Regex.IsMatch(text, @"\bJOIN\b", RegexOptions.IgnoreCase))
                    result.Add(Advice(result.Count + 1, "text", "SQL", "Join " + string.Join(", ", objects.Select(o => o.Name)) + " with JOIN ... ON",
                        "The tables are joined in the WHERE clause; a JOIN clause keeps the join conditions apart from the filters and no join is left out by mistake.", null, null));
                foreach (DescribedObject o in objects.Where(x => x.Type == "TABLE"))
                {
                    object analyzed = Query(connection, "SELECT last_analyzed FROM all_tables WHERE owner = :owner AND table_name = :name", "owner", o.Owner, "name", o.Name).Select(r => r[0]).FirstOrDefault();
                    if (analyzed == null || analyzed is DBNull)
                        result.Add(Advice(result.Count + 1, "DDL", "Statistics", "Gather the statistics of " + o.Owner + "." + o.Name,
                            o.Name + " has no statistics, so the optimizer guesses its size.", "ANALYZE TABLE " + o.Owner + "." + o.Name + " COMPUTE STATISTICS", null));
                }
                foreach (var entry in PredicateColumns(objects, aSQL))
                    foreach (string column in entry.Item2)
                    {
                        bool led = Query(connection, "SELECT 1 FROM all_ind_columns WHERE table_owner = :owner AND table_name = :name AND column_name = :col AND column_position = 1",
                            "owner", entry.Item1.Owner, "name", entry.Item1.Name, "col", column).Count > 0;
                        if (led)
                            continue;
                        string index = entry.Item1.Owner + "." + entry.Item1.Name + "_" + column + "_IX";
                        result.Add(Advice(result.Count + 1, "DDL", "Index", "Index " + entry.Item1.Name + " on " + column,
                            "No index of " + entry.Item1.Name + " leads with " + column + ", which the statement filters or joins on.",
                            "CREATE INDEX " + index + " ON " + entry.Item1.Owner + "." + entry.Item1.Name + " (" + column + ")", "DROP INDEX " + index));
                    }
                return 0;
            });
            return result;
        }

        /// <summary>
        /// The session parameters of the scenario the command names: setting keeps those sent and
        /// explains the scenario with them; getting answers with those kept, else with the database's
        /// current values of the parameters the optimizer reads.
        /// </summary>
        private static XElement SessionParameters(XElement aStored, XElement aSent, bool aSet)
        {
            XElement scenario = SentScenario(aStored, aSent);
            if (aSet)
            {
                XElement sent = aSent.Descendants("SessionParameters").FirstOrDefault();
                scenario.Elements("SessionParameters").Remove();
                if (sent != null)
                    scenario.Add(ParameterList(sent.Elements("Parameter").Select(p => Tuple.Create(EngineCommand.Value(p.Element("Name")), EngineCommand.Value(p.Element("Value"))))));
                Explain(aStored, aSent, "ActualPlan");
            }
            else if (scenario.Element("SessionParameters") == null)
            {
                List<Tuple<string, string>> current = OnDatabase(aStored, c => Query(c, "SELECT upper(name), value FROM v$parameter WHERE isses_modifiable = 'TRUE' " +
                    "AND (name LIKE 'enable%' OR name LIKE 'optimizer%' OR name LIKE '%cost' OR name = 'work_mem') ORDER BY name")
                    .Select(r => Tuple.Create(Convert.ToString(r[0], CultureInfo.InvariantCulture), Convert.ToString(r[1], CultureInfo.InvariantCulture))).ToList());
                XElement answer = OriginalAndSent(aStored, aSent);
                answer.Descendants("Scenario").Where(x => (string)x.Attribute("id") == (string)scenario.Attribute("id")).ToList().ForEach(x => x.Add(ParameterList(current)));
                return answer;
            }
            return OriginalAndSent(aStored, aSent);
        }

        /// <summary>A scenario's SessionParameters element: its text is the list as XML (Parameter elements with Name and Value).</summary>
        private static XElement ParameterList(IEnumerable<Tuple<string, string>> aParameters)
        {
            XElement list = new XElement("SessionParameters", aParameters.Select(p => new XElement("Parameter", new XElement("Name", p.Item1), new XElement("Value", p.Item2 ?? string.Empty))));
            return EngineXml.Node("SessionParameters", list.ToString(SaveOptions.DisableFormatting));
        }

        /// <summary>The session with the scenarios aSent names and the tablespaces of its database that tables and indexes are in.</summary>
        private static XElement Tablespaces(XElement aStored, XElement aSent)
        {
            List<string> names = OnDatabase(aStored, c => Query(c, "SELECT tablespace_name FROM all_tables UNION SELECT tablespace_name FROM all_indexes ORDER BY 1")
                .Select(r => Convert.ToString(r[0], CultureInfo.InvariantCulture)).Where(n => n.Length > 0).ToList());
            XElement answer = OriginalAndSent(aStored, aSent, false);
            answer.Add(new XElement("Tablespaces", names.Select(n => EngineXml.Node("Tablespace", n))));
            return answer;
        }

        /// <summary>The stored-outline categories of the session's database (DEFAULT first).</summary>
        private static XElement OutlineCategories(XElement aStored)
        {
            List<string> categories = OnDatabase(aStored, c => Query(c, "SELECT DISTINCT category FROM user_outlines ORDER BY category").Select(r => (string)r[0]).ToList());
            XElement answer = WithoutScenarios(aStored);
            answer.Add(new[] { "DEFAULT" }.Concat(categories.Where(x => x != "DEFAULT")).Select(x => EngineXml.Node("Category", x)));
            return answer;
        }

        /// <summary>
        /// Deploys the scenario's plan as a stored outline (the name and category sent) for the
        /// original statement, with the scenario's hints, into the session's database; an outline
        /// of that name is replaced.
        /// </summary>
        private static XElement DeployOutline(XElement aStored, XElement aSent)
        {
            XElement sent = aSent.Descendants("Scenario").FirstOrDefault();
            string name = EngineCommand.Value(sent?.Element("DeployOutlineName"));
            string category = EngineCommand.Value(sent?.Element("DeployOutlineCategory"));
            if (string.IsNullOrWhiteSpace(name) || string.IsNullOrWhiteSpace(category))
                throw new EngineException("NoOutlineName", "The outline to deploy needs a name and a category.");
            string original = SqlOf(SentScenario(aStored, new XElement("Group")));
            string hints = Regex.Match(SqlOf(SentScenario(aStored, aSent)) ?? string.Empty, @"/\*\+(.*?)\*/", RegexOptions.Singleline).Groups[1].Value.Trim();
            OnDatabase(aStored, c => Run(c, "INSERT INTO sys.outlines (name, category, sql_text, hints) VALUES (:name, :category, :sql_text, :hints) " +
                "ON CONFLICT (name) DO UPDATE SET category = excluded.category, sql_text = excluded.sql_text, hints = excluded.hints, \"timestamp\" = localtimestamp",
                "name", name.Trim().ToUpperInvariant(), "category", category.Trim().ToUpperInvariant(), "sql_text", original, "hints", hints));
            return OriginalAndSent(aStored, aSent);
        }

        private static string Handle(System.Data.Common.DbConnection aConnection, string aSQL)
        {
            return (string)Query(aConnection, "SELECT 'SQL_' || lpad(to_hex(hashtextextended(:sql_text, 0)), 16, '0') FROM dual", "sql_text", aSQL)[0][0];
        }

        /// <summary>The SQL handle of the original statement (as the database's plan baselines name it).</summary>
        private static XElement BaselineHandle(XElement aStored)
        {
            string sql = SqlOf(SentScenario(aStored, new XElement("Group")));
            aStored.Elements("SQLHandle").Remove();
            aStored.Add(EngineXml.Node("SQLHandle", OnDatabase(aStored, c => Handle(c, sql))));
            return WithoutScenarios(aStored);
        }

        /// <summary>
        /// Deploys the scenario's plan as a SQL plan baseline of the original statement (name,
        /// description and flags as sent) and keeps the outcome on the scenario (a ConnProfile
        /// element); for the script only, answers with the script that does it.
        /// </summary>
        private static XElement DeployBaseline(XElement aStored, XElement aSent, bool aScriptOnly)
        {
            XElement argument = aSent.Descendants("DeployBaselineArgument").FirstOrDefault();
            if (argument == null)
                throw new EngineException("NoBaseline", "The command names no baseline to deploy.");
            XElement scenario = SentScenario(aStored, aSent);
            string original = SqlOf(SentScenario(aStored, new XElement("Group")));
            string plan = ((string)argument.Attribute("PlanName") ?? string.Empty).Trim();
            if (plan.Length == 0)
                plan = "SQL_PLAN_LAB_" + IdOf(aStored) + "_" + (string)scenario.Attribute("id");
            Func<string, string> yesNo = a => (string)argument.Attribute(a) == "true" ? "YES" : "NO";
            string description = EngineCommand.Value(argument.Element("Description")) ?? string.Empty;
            if (aScriptOnly)
            {
                string handle = OnDatabase(aStored, c => Handle(c, original));
                string script = "-- Deploys " + EngineCommand.Value(scenario.Element("Name")) + " as the plan baseline " + plan + " of " + handle + "\n"
                    + "DECLARE\n  n PLS_INTEGER;\nBEGIN\n"
                    + "  n := DBMS_SPM.LOAD_PLANS_FROM_SQLSET(sql_handle => '" + handle + "', plan_name => '" + plan.Replace("'", "''") + "');\n"
                    + "  n := DBMS_SPM.ALTER_SQL_PLAN_BASELINE(sql_handle => '" + handle + "', plan_name => '" + plan.Replace("'", "''") + "', attribute_name => 'ENABLED', attribute_value => '" + yesNo("Enabled") + "');\n"
                    + "  n := DBMS_SPM.ALTER_SQL_PLAN_BASELINE(sql_handle => '" + handle + "', plan_name => '" + plan.Replace("'", "''") + "', attribute_name => 'FIXED', attribute_value => '" + yesNo("Fixed") + "');\n"
                    + "  n := DBMS_SPM.ALTER_SQL_PLAN_BASELINE(sql_handle => '" + handle + "', plan_name => '" + plan.Replace("'", "''") + "', attribute_name => 'AUTOPURGE', attribute_value => '" + yesNo("AutoPurge") + "');\n"
                    + "END;\n/";
                XElement answer = WithoutScenarios(aStored);
                answer.Add(EngineXml.Node("DeployScript", script));
                return answer;
            }
            string schema = SchemaOf(aStored);
            string sqlHandle = OnDatabase(aStored, c =>
            {
                Run(c, "INSERT INTO sys.sql_plan_baselines (sql_text, plan_name, parsing_schema_name, description, enabled, fixed, autopurge, optimizer_cost) " +
                    "VALUES (:sql_text, :plan_name, :schema, :description, :enabled, :fixed, :autopurge, :cost)",
                    "sql_text", original, "plan_name", plan, "schema", schema, "description", description,
                    "enabled", yesNo("Enabled"), "fixed", yesNo("Fixed"), "autopurge", yesNo("AutoPurge"), "cost", (decimal)SqlText.Cost(SqlOf(scenario)));
                return Handle(c, original);
            });
            scenario.Elements("ConnProfile").Remove();
            scenario.Add(new XElement("ConnProfile", new XAttribute("name", ProfileOf(aStored)), new XAttribute("DeployErrorType", "None"),
                new XAttribute("deploy_date", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)),
                new XAttribute("PlanName", plan), new XAttribute("SQLHandle", sqlHandle)));
            aStored.Elements("SQLHandle").Remove();
            aStored.Add(EngineXml.Node("SQLHandle", sqlHandle));
            return OriginalAndSent(aStored, aSent, false);
        }
    }
}
