// Stand-in for the lab engine's (TOptimizerEng) description of a statement's objects and its index
// advice: the tables and views a scenario's SQL names, looked up in the session's database
// (DescDetail), index alternatives on the columns the statement filters and joins on, and the
// user-defined alternative whose indexes the user edits by hand.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Quest.Tuning.Engine
{
    internal sealed partial class LabStore
    {
        /// <summary>An object the statement names, as the dictionary knows it.</summary>
        private sealed class DescribedObject
        {
            public string Owner, Name, Type, Alias;
            public List<string> Columns = new List<string>();
        }

        private static readonly HashSet<string> FNotAliases = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "WHERE", "JOIN", "ON", "INNER", "LEFT", "RIGHT", "FULL", "CROSS", "OUTER", "NATURAL", "GROUP", "ORDER", "HAVING", "UNION", "MINUS", "INTERSECT", "SET", "VALUES", "USING", "CONNECT", "START", "FOR", "WITH" };

        /// <summary>The tables, views and materialized views aSQL names, in order, with their aliases and columns.</summary>
        private static List<DescribedObject> DescribeObjects(DbConnection aConnection, string aSchema, string aSQL)
        {
            List<DescribedObject> result = new List<DescribedObject>();
            foreach (string named in SqlText.Tables(aSQL))
            {
                int dot = named.LastIndexOf('.');
                string owner = dot < 0 ? aSchema : named.Substring(0, dot).ToUpperInvariant();
                string name = (dot < 0 ? named : named.Substring(dot + 1)).ToUpperInvariant();
                object[] row = Query(aConnection, "SELECT owner, object_name, object_type FROM all_objects WHERE owner = :owner AND object_name = :name " +
                    "AND object_type IN ('TABLE', 'VIEW', 'MATERIALIZED VIEW')", "owner", owner, "name", name).FirstOrDefault();
                if (row == null)
                    continue;
                DescribedObject described = new DescribedObject { Owner = (string)row[0], Name = (string)row[1], Type = (string)row[2] };
                Match alias = Regex.Match(aSQL, @"\b" + Regex.Escape(named) + @"\s+(?:AS\s+)?([A-Za-z_][\w$#]*)", RegexOptions.IgnoreCase);
                described.Alias = alias.Success && !FNotAliases.Contains(alias.Groups[1].Value) ? alias.Groups[1].Value : described.Name;
                described.Columns = Query(aConnection, "SELECT column_name FROM all_tab_columns WHERE owner = :owner AND table_name = :name ORDER BY column_id",
                    "owner", described.Owner, "name", described.Name).Select(r => (string)r[0]).ToList();
                result.Add(described);
            }
            return result;
        }

        /// <summary>
        /// Gives the scenarios of aSent (all when it names none) their DescDetail: the objects their
        /// SQL names, read from the session's database. A session without a connection is left as it is.
        /// </summary>
        private static XElement Describe(XElement aStored, XElement aSent)
        {
            if (ProfileOf(aStored) == null)
                return aStored;
            HashSet<string> ids = new HashSet<string>(aSent.Descendants("Scenario").Select(x => (string)x.Attribute("id")).Where(i => i != null));
            List<XElement> scenarios = aStored.Descendants("Scenario").Where(x => SqlOf(x) != null && (ids.Count == 0 || ids.Contains((string)x.Attribute("id")))).ToList();
            string schema = SchemaOf(aStored);
            OnDatabase(aStored, connection =>
            {
                foreach (XElement scenario in scenarios)
                {
                    XElement objects = new XElement("DBObjects");
                    foreach (DescribedObject o in DescribeObjects(connection, schema, SqlOf(scenario)))
                        objects.Add(new XElement("Objects", new XAttribute("type", CultureInfo.InvariantCulture.TextInfo.ToTitleCase(o.Type.ToLowerInvariant())),
                            EngineXml.Node("Schema", o.Owner), EngineXml.Node("Name", o.Name)));
                    scenario.Elements("DescDetail").Remove();
                    scenario.Add(new XElement("DescDetail", objects));
                }
                return 0;
            });
            return aStored;
        }

        /// <summary>
        /// The columns of each table aSQL filters or joins on (in the order the statement names them):
        /// a column compared in its WHERE or ON clauses, named with the table's alias or, unqualified,
        /// a column only that table has.
        /// </summary>
        private static List<Tuple<DescribedObject, List<string>>> PredicateColumns(List<DescribedObject> aObjects, string aSQL)
        {
            List<Tuple<DescribedObject, List<string>>> result = new List<Tuple<DescribedObject, List<string>>>();
            string text = Regex.Replace(aSQL, @"'([^']|'')*'", "''");
            string predicates = string.Join(" ", Regex.Matches(text, @"\b(WHERE|ON)\b(.*?)(?=\b(GROUP\s+BY|ORDER\s+BY|HAVING|UNION|JOIN|INNER|LEFT|RIGHT|FULL|CROSS)\b|$)",
                RegexOptions.IgnoreCase | RegexOptions.Singleline).Cast<Match>().Select(m => m.Groups[2].Value));
            const string column = @"(?:([A-Za-z_][\w$#]*)\.)?([A-Za-z_][\w$#]*)";
            const string comparison = @"\s*(?:=|<>|!=|<=|>=|<|>|\bLIKE\b|\bIN\b|\bBETWEEN\b)\s*";
            foreach (Match m in Regex.Matches(predicates, column + comparison + "(?:" + column + ")?", RegexOptions.IgnoreCase))
            {
                foreach (int group in new[] { 1, 3 })
                {
                    string qualifier = m.Groups[group].Value;
                    string name = m.Groups[group + 1].Value.ToUpperInvariant();
                    if (name.Length == 0)
                        continue;
                    List<DescribedObject> owners = aObjects.Where(o => o.Type == "TABLE" && o.Columns.Contains(name)
                        && (qualifier.Length == 0 || string.Equals(qualifier, o.Alias, StringComparison.OrdinalIgnoreCase) || string.Equals(qualifier, o.Name, StringComparison.OrdinalIgnoreCase))).ToList();
                    if (owners.Count != 1)
                        continue;
                    Tuple<DescribedObject, List<string>> entry = result.FirstOrDefault(e => e.Item1 == owners[0]);
                    if (entry == null)
                        result.Add(entry = Tuple.Create(owners[0], new List<string>()));
                    if (!entry.Item2.Contains(name))
                        entry.Item2.Add(name);
                }
            }
            return result;
        }

        /// <summary>
        /// Index advice on the session's original SQL: an index on each table's filter and join
        /// columns (one alternative each, and one using them all when there are several), added to the
        /// session's indexes (AvaiableIdxList_Disp) unless the session already has that index.
        /// </summary>
        private static XElement AdviseIndexes(XElement aSession)
        {
            XElement scenarios = aSession.Element("Scenarios");
            XElement original = scenarios?.Elements("Scenario").FirstOrDefault(s => (string)s.Attribute("id") == "0");
            string sql = original == null ? null : SqlOf(original);
            if (sql == null)
                throw new EngineException("NoSQL", "The session has no original SQL to advise indexes for.");
            string schema = SchemaOf(aSession);
            List<Tuple<DescribedObject, List<string>>> columns = OnDatabase(aSession, c => PredicateColumns(DescribeObjects(c, schema, sql), sql));
            XElement indexes = aSession.Element("AvaiableIdxList_Disp");
            if (indexes == null)
                aSession.Add(indexes = new XElement("AvaiableIdxList_Disp"));
            int nextId = indexes.Elements("IndexObj").Select(i => ParseId((string)i.Attribute("idx_id"))).DefaultIfEmpty(0).Max() + 1;
            List<string> made = new List<string>();
            foreach (var entry in columns)
            {
                string key = entry.Item1.Owner + "." + entry.Item1.Name + "(" + string.Join(",", entry.Item2) + ")";
                XElement same = indexes.Elements("IndexObj").FirstOrDefault(i => IndexKey(i) == key);
                if (same != null)
                    continue;
                string id = (nextId++).ToString(CultureInfo.InvariantCulture);
                indexes.Add(new XElement("IndexObj", new XAttribute("idx_id", id), new XAttribute("type", ""), new XAttribute("ref_count", "0"),
                    new XAttribute("isFunction", "false"), new XAttribute("REVERSE", "false"),
                    EngineXml.Node("Name", "LAB_" + entry.Item1.Name + "_IX" + id), EngineXml.Node("Schema", entry.Item1.Owner),
                    new XElement("TableObj", EngineXml.Node("Schema", entry.Item1.Owner), EngineXml.Node("Name", entry.Item1.Name)),
                    new XElement("Columns", entry.Item2.Select(n => new XElement("Column", new XAttribute("order", "ASC"), new XCData(n))))));
                made.Add(id);
            }
            List<List<string>> alternatives = made.Select(i => new List<string> { i }).ToList();
            if (made.Count > 1)
                alternatives.Add(made);
            int number = scenarios.Elements("Scenario").Count(s => (string)s.Attribute("type") == "IndexGen");
            foreach (List<string> used in alternatives)
            {
                scenarios.Add(new XElement("Scenario", new XAttribute("type", "IndexGen"),
                    EngineXml.Node("Name", "Index Alt " + (++number).ToString(CultureInfo.InvariantCulture)),
                    EngineXml.Node("NonFormatted_SQL_Disp", sql),
                    used.Select(i => new XElement("IndexObj", new XAttribute("idx_id", i)))));
                foreach (XElement index in indexes.Elements("IndexObj").Where(x => used.Contains((string)x.Attribute("idx_id"))))
                    index.SetAttributeValue("ref_count", (ParseId((string)index.Attribute("ref_count")) + 1).ToString(CultureInfo.InvariantCulture));
            }
            NumberScenarios(aSession);
            return aSession;
        }

        /// <summary>
        /// A user-defined alternative with the SQL the user wrote, else that of the scenario aSent
        /// refers to (or names); its objects read from the database. The answer carries it alone.
        /// </summary>
        private static XElement CreateUserDefined(XElement aStored, XElement aSent)
        {
            XElement argument = aSent.Element("CreateUserDefined");
            string sql = EngineCommand.Value(argument?.Element("SQL"));
            if (string.IsNullOrWhiteSpace(sql))
            {
                string reference = (string)argument?.Attribute("ReferenceScenarioID");
                sql = SqlOf(SentScenario(aStored, reference == null || reference == "-1" ? aSent : new XElement("Group", new XElement("Scenario", new XAttribute("id", reference)))));
            }
            XElement scenarios = aStored.Element("Scenarios");
            int number = scenarios.Elements("Scenario").Count(s => (string)s.Attribute("type") == "UserDefined");
            XElement scenario = new XElement("Scenario", new XAttribute("type", "UserDefined"),
                EngineXml.Node("Name", "User Alt " + (number + 1).ToString(CultureInfo.InvariantCulture)),
                EngineXml.Node("NonFormatted_SQL_Disp", sql));
            scenarios.Add(scenario);
            NumberScenarios(aStored);
            XElement created = new XElement("Group", new XElement("Scenario", new XAttribute("id", (string)scenario.Attribute("id"))));
            return OriginalAndSent(Describe(aStored, created), created, false);
        }

        /// <summary>
        /// The index the user put together in the index editor (aSent's NewIndex) added to the
        /// session's indexes and used by the scenarios aSent names. The answer carries the new index
        /// first, marked Add, then the session's other indexes, and those scenarios marked Add with
        /// the new index their first.
        /// </summary>
        private static XElement NewIndex(XElement aStored, XElement aSent)
        {
            XElement made = aSent.Element("NewIndex")?.Element("IndexObj");
            if (made == null || !made.Descendants("Column").Any())
                throw new EngineException("NoIndex", "The command sends no index with a column.");
            XElement indexes = aStored.Element("AvaiableIdxList_Disp");
            if (indexes == null)
                aStored.Add(indexes = new XElement("AvaiableIdxList_Disp"));
            string id = (indexes.Elements("IndexObj").Select(i => ParseId((string)i.Attribute("idx_id"))).DefaultIfEmpty(0).Max() + 1).ToString(CultureInfo.InvariantCulture);
            HashSet<string> ids = new HashSet<string>(aSent.Descendants("Scenario").Select(x => (string)x.Attribute("id")).Where(i => i != null));
            List<XElement> users = aStored.Descendants("Scenario").Where(x => ids.Contains((string)x.Attribute("id"))).ToList();
            XElement index = new XElement(made);
            index.SetAttributeValue("idx_id", id);
            index.SetAttributeValue("ref_count", users.Count.ToString(CultureInfo.InvariantCulture));
            indexes.Add(index);
            foreach (XElement scenario in users)
                scenario.Add(new XElement("IndexObj", new XAttribute("idx_id", id)));
            XElement answer = OriginalAndSent(aStored, aSent, false);
            foreach (XElement list in new[] { answer.Element("AvaiableIdxList_Disp") }.Concat(answer.Descendants("Scenario")))
            {
                XElement added = list.Elements("IndexObj").Last(i => (string)i.Attribute("idx_id") == id);
                added.Remove();
                list.AddFirst(added);
                (list.Name == "Scenario" ? list : added).SetAttributeValue("UIaction", "Add");
            }
            return answer;
        }

        /// <summary>
        /// The indexes of aScenario that PostgreSQL reads through for aSQL, and how its cost changes
        /// with them (with / without): the statement is explained, the indexes made in a transaction,
        /// the statement explained again and the transaction rolled back. A scenario with no index, a
        /// session with no connection or a statement the database refuses gives none and 1.
        /// </summary>
        private static Tuple<List<XElement>, double> IndexesUsed(XElement aSession, XElement aScenario, string aSQL)
        {
            HashSet<string> ids = new HashSet<string>(aScenario.Elements("IndexObj").Select(i => (string)i.Attribute("idx_id")));
            List<XElement> indexes = (aSession.Element("AvaiableIdxList_Disp")?.Elements("IndexObj") ?? Enumerable.Empty<XElement>())
                .Where(i => ids.Contains((string)i.Attribute("idx_id")) && i.Element("TableObj") != null).ToList();
            Tuple<List<XElement>, double> none = Tuple.Create(new List<XElement>(), 1.0);
            if (indexes.Count == 0 || ProfileOf(aSession) == null)
                return none;
            try
            {
                return OnDatabase(aSession, connection =>
                {
                    using (DbTransaction transaction = connection.BeginTransaction())
                    {
                        double without = PlanCost(Plan(connection, aSQL)[0]);
                        foreach (XElement index in indexes)
                        {
                            XElement table = index.Element("TableObj");
                            Run(connection, "CREATE INDEX " + IndexName(index) + " ON " + EngineCommand.Value(table.Element("Schema")) + "." + EngineCommand.Value(table.Element("Name"))
                                + " (" + string.Join(", ", index.Descendants("Column").Select(c => EngineCommand.Value(c))) + ")");
                        }
                        List<string> lines = Plan(connection, aSQL);
                        string plan = string.Join("\n", lines);
                        double with = PlanCost(lines[0]);
                        transaction.Rollback();
                        return Tuple.Create(indexes.Where(i => plan.IndexOf(" " + IndexName(i) + " ", StringComparison.OrdinalIgnoreCase) >= 0).ToList(), without > 0 ? with / without : 1.0);
                    }
                });
            }
            catch (EngineException)
            {
                return none;
            }
        }

        /// <summary>The name an index is made under to explain with it: its own, else one from its id.</summary>
        private static string IndexName(XElement aIndex)
        {
            return EngineCommand.Value(aIndex.Element("Name")) ?? "LAB_IX" + (string)aIndex.Attribute("idx_id");
        }

        /// <summary>PostgreSQL's plan of aSQL, a line a row.</summary>
        private static List<string> Plan(DbConnection aConnection, string aSQL)
        {
            return Query(aConnection, "EXPLAIN " + aSQL).Select(r => Convert.ToString(r[0], CultureInfo.InvariantCulture)).ToList();
        }

        /// <summary>The total cost of a plan's first line.</summary>
        private static double PlanCost(string aFirstLine)
        {
            Match cost = Regex.Match(aFirstLine, @"cost=[\d.]+\.\.([\d.]+)");
            return cost.Success ? double.Parse(cost.Groups[1].Value, CultureInfo.InvariantCulture) : 0;
        }

        /// <summary>An index as "OWNER.TABLE(COL,...)".</summary>
        private static string IndexKey(XElement aIndex)
        {
            XElement table = aIndex.Element("TableObj");
            return EngineCommand.Value(table?.Element("Schema")) + "." + EngineCommand.Value(table?.Element("Name")) + "("
                + string.Join(",", aIndex.Descendants("Column").Select(c => EngineCommand.Value(c))) + ")";
        }
    }
}
