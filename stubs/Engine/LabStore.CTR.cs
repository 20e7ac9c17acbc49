// Stand-in for the custom-test-run part of the lab engine (behind TOptimizerEng): the bind
// variables the engine finds in a scenario's SQL, and the custom test run each session keeps (its
// stage, the alternatives chosen, the bind variables they share with their sets of values), and its
// run: each alternative run on the database once with each bind set, timed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Quest.Tuning.Engine
{
    internal sealed partial class LabStore
    {
        /// <summary>
        /// Gives a scenario the bind variables its SQL uses (a Binds element, as the lab reads it),
        /// when it has none yet: those sent keep their values.
        /// </summary>
        private static void FindBinds(XElement aScenario, string aSQL)
        {
            if (aScenario.Element("Binds") != null && aScenario.Element("Binds").HasElements)
                return;
            aScenario.Elements("Binds").Remove();
            int id = 0;
            aScenario.Add(new XElement("Binds", SqlText.BindVariables(aSQL).Select(name =>
                new XElement("Bind", new XAttribute("id", (++id).ToString(CultureInfo.InvariantCulture)), new XAttribute("clientid", name),
                    new XAttribute("name", name), new XAttribute("null", "false"), new XAttribute("refcount", "1"),
                    EngineXml.Node("Datatype", "VARCHAR2"), EngineXml.Node("Value", string.Empty)))));
        }

        /// <summary>Whether a command is one of the custom test run's (LabCTR*, LabMultiBindSet*) kept here.</summary>
        private static bool IsCTR(string aName)
        {
            return aName.StartsWith("LabCTR", System.StringComparison.Ordinal) || aName.StartsWith("LabMultiBindSet", System.StringComparison.Ordinal);
        }

        /// <summary>
        /// A custom test run command: the session takes what is sent, its custom test run the parts
        /// sent (each in place of the one it keeps), and answers with both. Loading the bind sets
        /// gives them the bind variables the alternatives chosen use.
        /// </summary>
        private XElement CTR(EngineCommand aCommand)
        {
            List<XElement> answer = new List<XElement>();
            foreach (XElement sent in SentSessions(aCommand))
            {
                XElement copy = new XElement(sent);
                copy.Elements("CustomTestRun").Remove();
                XElement stored = Merge(Find(sent), copy);
                XElement ctr = stored.Element("CustomTestRun");
                if (ctr == null)
                    stored.Add(ctr = new XElement("CustomTestRun"));
                foreach (XElement part in sent.Elements("CustomTestRun").Elements())
                {
                    ctr.Elements(part.Name).Remove();
                    ctr.Add(new XElement(part));
                }
                if (aCommand.Name == "LabCTRSetupBindLoadBindSets")
                {
                    XElement sets = BindVarSets(stored, ctr);
                    ctr.Elements("MultiBindVarSets").Remove();
                    ctr.Add(sets);
                }
                answer.Add(stored);
            }
            return Sessions(answer);
        }

        /// <summary>
        /// The bind variables the chosen alternatives use (one each by name, with the number of
        /// alternatives using it), the sets of values kept (each value staying with its bind
        /// variable's name, those of bind variables no longer used dropped), and which of them each
        /// alternative uses.
        /// </summary>
        private static XElement BindVarSets(XElement aSession, XElement aCTR)
        {
            HashSet<string> chosen = new HashSet<string>((EngineCommand.Value(aCTR.Element("SetupSQLSelection")) ?? string.Empty)
                .Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()));
            List<string> names = new List<string>();
            Dictionary<string, int> uses = new Dictionary<string, int>();
            XElement scenarios = new XElement("Scenarios");
            foreach (XElement scenario in aSession.Elements("Scenarios").Elements("Scenario").Where(x => chosen.Contains((string)x.Attribute("id"))))
            {
                XElement usage = new XElement("Scenario", new XAttribute("id", (string)scenario.Attribute("id")));
                foreach (string name in SqlText.BindVariables(SqlOf(scenario) ?? string.Empty))
                {
                    if (!names.Contains(name))
                        names.Add(name);
                    uses[name] = (uses.ContainsKey(name) ? uses[name] : 0) + 1;
                    string bid = (names.IndexOf(name) + 1).ToString(CultureInfo.InvariantCulture);
                    usage.Add(new XElement("BindVar", new XAttribute("bid", bid), EngineXml.Node("BindId", name)));
                }
                scenarios.Add(usage);
            }
            XElement kept = aCTR.Element("MultiBindVarSets");
            XElement values = kept == null ? new XElement("ValueSets", new XAttribute("LastSetIndex", "0")) : new XElement(kept.Element("ValueSets"));
            foreach (XElement value in values.Descendants("BindValue").ToList())
            {
                string name = EngineCommand.Value(kept.Element("Binds").Elements("Bind").FirstOrDefault(b => (string)b.Attribute("bid") == (string)value.Attribute("bid"))?.Element("Name"));
                if (names.Contains(name))
                    value.SetAttributeValue("bid", (names.IndexOf(name) + 1).ToString(CultureInfo.InvariantCulture));
                else
                    value.Remove();
            }
            return new XElement("MultiBindVarSets",
                new XElement("Binds", names.Select(n => new XElement("Bind", new XAttribute("bid", (names.IndexOf(n) + 1).ToString(CultureInfo.InvariantCulture)),
                    new XAttribute("refcount", uses[n].ToString(CultureInfo.InvariantCulture)), EngineXml.Node("Name", n), EngineXml.Node("Datatype", "VARCHAR2")))),
                values,
                scenarios);
        }

        /// <summary>
        /// Runs each scenario the command names with each of its bind sets (the custom test run's
        /// Scenarios): the statement on the session's database with the set's values, timed. After
        /// each run the session is answered with the scenario and its results: the bind set's run
        /// time, and the average over the sets run.
        /// </summary>
        private void RunBindSets(EngineCommand aCommand, Action<XElement> aAnswer, Func<bool> aIsStopped)
        {
            foreach (XElement sent in SentSessions(aCommand))
            {
                HashSet<string> named = new HashSet<string>(sent.Elements("Scenarios").Elements("Scenario").Select(x => (string)x.Attribute("id")));
                foreach (XElement wanted in sent.Elements("CustomTestRun").Elements("Scenarios").Elements("Scenario")
                    .Where(x => named.Count == 0 || named.Contains((string)x.Attribute("id"))).ToList())
                {
                    string id = (string)wanted.Attribute("id");
                    XElement session, scenario, result;
                    string sql;
                    lock (FLock)
                    {
                        session = Find(sent);
                        scenario = session.Descendants("Scenario").FirstOrDefault(x => (string)x.Attribute("id") == id && x.Parent.Parent == session);
                        sql = scenario == null ? null : SqlOf(scenario);
                        XElement ctr = session.Element("CustomTestRun") ?? new XElement("CustomTestRun");
                        if (ctr.Parent == null)
                            session.Add(ctr);
                        XElement results = ctr.Element("Scenarios") ?? new XElement("Scenarios");
                        if (results.Parent == null)
                            ctr.Add(results);
                        result = results.Elements("Scenario").FirstOrDefault(x => (string)x.Attribute("id") == id);
                        if (result == null)
                            results.Add(result = new XElement("Scenario", new XAttribute("id", id), new XElement("ValueSets")));
                        result.SetAttributeValue("status", "Executing");
                    }
                    if (sql == null)
                        continue;
                    foreach (string bsid in wanted.Elements("ValueSets").Elements("ValueSet").Select(x => (string)x.Attribute("bsid")).ToList())
                    {
                        if (aIsStopped())
                            return;
                        XElement run = RunBindSet(session, sql, bsid);
                        XElement answer;
                        lock (FLock)
                        {
                            result.Element("ValueSets").Elements("ValueSet").Where(x => (string)x.Attribute("bsid") == bsid).Remove();
                            result.Element("ValueSets").Add(run);
                            result.Elements("Average").Remove();
                            List<XElement> stats = result.Element("ValueSets").Elements("ValueSet").Elements("RunTime").Elements("SessionStat").ToList();
                            Func<string, double> average = name => stats.Average(x => double.Parse((string)x.Element(name) ?? "0", CultureInfo.InvariantCulture));
                            if (stats.Count > 0)
                                result.Add(new XElement("Average",
                                    EngineXml.Node("ElapsedTime", Days(stats.Average(x => TimeSpan.Parse((string)x.Element("ElapsedTime"), CultureInfo.InvariantCulture).TotalDays))),
                                    EngineXml.Node("ResponseTime", Days(stats.Average(x => TimeSpan.Parse((string)x.Element("ResponseTime"), CultureInfo.InvariantCulture).TotalDays))),
                                    EngineXml.Node("CPUTotal", EngineXml.Number(average("CPUTotal"))),
                                    EngineXml.Node("LogicalReads", EngineXml.Number(average("LogicalReads"))),
                                    EngineXml.Node("PhysicalReads", EngineXml.Number(average("PhysicalReads")))));
                            bool done = wanted.Elements("ValueSets").Elements("ValueSet").All(w => result.Element("ValueSets").Elements("ValueSet")
                                .Any(x => (string)x.Attribute("bsid") == (string)w.Attribute("bsid")));
                            result.SetAttributeValue("status", done ? "Complete" : "Executing");
                            result.Parent.Parent.Elements("OptimizationGoal").Remove();
                            result.Parent.Parent.Add(BestByGoal(result.Parent));
                            answer = new XElement(session);
                            answer.Element("Scenarios")?.Elements("Scenario").Where(s => (string)s.Attribute("id") != id).Remove();
                        }
                        aAnswer(Sessions(new[] { answer }));
                    }
                }
            }
        }

        /// <summary>A time in days, to the tick (a run of a few milliseconds is a few 1e-8 days).</summary>
        private static string Days(double aDays)
        {
            return aDays.ToString("0.################", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// For each goal (the Average figure it is judged by), the scenario run with the lowest
        /// average, the original, and how much lower the best is than the original, in percent.
        /// </summary>
        private static XElement BestByGoal(XElement aResults)
        {
            XElement goals = new XElement("OptimizationGoal");
            foreach (string[] goal in new[] { new[] { "TotalElaps", "ElapsedTime" }, new[] { "FirstRowElaps", "ResponseTime" },
                new[] { "CPUTime", "CPUTotal" }, new[] { "LogRead", "LogicalReads" }, new[] { "PhyRead", "PhysicalReads" } })
            {
                var figures = aResults.Elements("Scenario").Where(x => x.Element("Average") != null)
                    .Select(x => new { id = (string)x.Attribute("id"), value = double.Parse((string)x.Element("Average").Element(goal[1]), CultureInfo.InvariantCulture) }).ToList();
                if (figures.Count == 0)
                    continue;
                var best = figures.OrderBy(x => x.value).First();
                var original = figures.FirstOrDefault(x => x.id == "0");
                XElement figure = new XElement(goal[0], new XAttribute("BestAlt", best.id));
                if (original != null)
                {
                    figure.Add(new XAttribute("OrigAlt", original.id));
                    figure.Add(new XAttribute("Improvment", EngineXml.Number(original.value > 0 ? (original.value - best.value) / original.value * 100 : 0)));
                }
                goals.Add(figure);
            }
            return goals;
        }

        /// <summary>
        /// One run of a statement with a bind set's values (a number given as text is taken as a
        /// number, as the database converts it): its rows fetched, timed; a database error ends it in error.
        /// </summary>
        private XElement RunBindSet(XElement aSession, string aSQL, string aBsid)
        {
            List<object> parameters = new List<object>();
            lock (FLock)
            {
                XElement sets = aSession.Element("CustomTestRun")?.Element("MultiBindVarSets");
                XElement values = sets?.Element("ValueSets")?.Elements("ValueSet").FirstOrDefault(x => (string)x.Attribute("bsid") == aBsid);
                foreach (XElement bind in sets == null ? Enumerable.Empty<XElement>() : sets.Element("Binds").Elements("Bind"))
                {
                    XElement value = values?.Descendants("BindValue").FirstOrDefault(x => (string)x.Attribute("bid") == (string)bind.Attribute("bid"));
                    string text = value == null ? null : EngineCommand.Value(value);
                    decimal number;
                    parameters.Add(EngineCommand.Value(bind.Element("Name")).TrimStart(':'));
                    parameters.Add(text != null && decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out number) ? (object)number : text);
                }
            }
            XElement run = new XElement("ValueSet", new XAttribute("bsid", aBsid));
            try
            {
                System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
                int rows = OnDatabase(aSession, c => Query(c, aSQL, parameters.ToArray()).Count);
                watch.Stop();
                double cost = SqlText.Cost(aSQL);
                run.SetAttributeValue("status", "ExecEnd");
                run.Add(new XElement("RunTime", new XElement("SessionStat", new XAttribute("status", "OK"),
                    EngineXml.Node("ElapsedTime", RunTime(watch.Elapsed)),
                    EngineXml.Node("ResponseTime", RunTime(watch.Elapsed)),
                    EngineXml.Node("CPUTotal", EngineXml.Number(watch.Elapsed.TotalSeconds * 0.8)),
                    EngineXml.Node("LogicalReads", Math.Round(cost * 10 + rows).ToString(CultureInfo.InvariantCulture)),
                    EngineXml.Node("PhysicalReads", Math.Round(cost).ToString(CultureInfo.InvariantCulture)),
                    EngineXml.Node("RowCount", rows.ToString(CultureInfo.InvariantCulture)))));
            }
            catch (EngineException ex)
            {
                run.SetAttributeValue("status", "ExecError");
                run.Add(new XElement("ErrorDetails", EngineXml.Node("Message", ex.Message)));
            }
            return run;
        }
    }
}
