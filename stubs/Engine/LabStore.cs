// Stand-in for the tuning-lab part of the native engine (the lab engine behind TOptimizerEng): it
// keeps the lab sessions (Group elements holding their Scenarios) as the program sends them, gives
// new sessions and scenarios their ids, applies changes to them and answers with the sessions.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Quest.Tuning.Engine
{
    /// <summary>The lab's sessions and commands.</summary>
    internal sealed partial class LabStore
    {
        private readonly object FLock = new object();
        private readonly List<XElement> FSessions = new List<XElement>();
        private readonly QueueStore FQueue;
        /// <summary>The queue SQL (batch, job, SQL id) each imported session was made from.</summary>
        private readonly Dictionary<string, Tuple<string, string, int>> FImportedFrom = new Dictionary<string, Tuple<string, string, int>>();

        public LabStore(QueueStore aQueue)
        {
            FQueue = aQueue;
        }
        private int FNextSessionID = 1;

        public void Execute(EngineCommand aCommand, Action<XElement> aAnswer, Func<bool> aIsStopped)
        {
            if (ExecuteJob(aCommand, aAnswer, aIsStopped))
                return;
            XElement answer;
            switch (aCommand.Name)
            {
                // The names the program sends these under (LabCommon's command names).
                case "LabGaussianExeOrder":
                case "LabGaussianMultiBindSetExeOrder":
                    // The order of a batch run or a custom test run: the scenarios it names, as sent (without a
                    // status: the order changes none, and a stop asked for meanwhile stands); the program then
                    // runs each, over its bind sets in a custom test run.
                    lock (FLock)
                        answer = Sessions(SentSessions(aCommand).Select(s => OriginalAndSent(Find(s), s, false)).ToList());
                    answer.Descendants("Scenario").Attributes("status").Remove();
                    aAnswer(answer);
                    return;
                case "LabExecutScenarios":
                case "LabExecutSpecialScenarios":
                case "LabBatchExeScenario":
                case "LabMultiBindSetExecutScenarios":
                case "LabMultiBindSetExecutSpecialScenarios":
                case "LabMultiBindSetExeScenario":
                    if (SentSessions(aCommand).Any(s => s.Elements("CustomTestRun").Elements("Scenarios").Any()))
                        RunBindSets(aCommand, aAnswer, aIsStopped);
                    else
                        RunScenarios(aCommand, aAnswer, aIsStopped);
                    return;
            }
            lock (FLock)
            {
                switch (aCommand.Name)
                {
                    case "LabOptimizing":
                        answer = Sessions(SentSessions(aCommand).Select(s => Rewrite(Find(s))).ToList());
                        break;
                    case "LabCreateNewLab":
                        answer = Sessions(new[] { Create(aCommand) });
                        break;
                    case "LabImportLabFromOptQ":
                        answer = Sessions(new[] { Import(aCommand) });
                        break;
                    case "LabSaveScenarios":
                        answer = Sessions(SentSessions(aCommand).Select(s => MarkSaved(Merge(Find(s), s))).ToList());
                        break;
                    case "LabCloseLab":
                        answer = Sessions(Close(aCommand).Select(WithoutScenarios));
                        break;
                    case "LabGetListOfLab":
                        answer = Sessions(FSessions.Select(WithoutScenarios));
                        break;
                    case "LabDeleteLab":
                        {
                            // The answer names the deleted sessions, so that their queues can be let go.
                            List<XElement> deleted = SentSessions(aCommand).Select(Find).ToList();
                            foreach (XElement session in deleted)
                                FSessions.Remove(session);
                            answer = Sessions(deleted.Select(WithoutScenarios));
                        }
                        break;
                    case "LabSetBestAltForOptQ":
                        answer = Sessions(SentSessions(aCommand).Select(s => SetBestForQueue(Merge(Find(s), s), s)).ToList());
                        break;
                    case "LabDeleteScenario":
                        answer = Sessions(SentSessions(aCommand).Select(s => DeleteScenarios(Find(s), s)).ToList());
                        break;
                    case "LabReuseLab":
                        // Both restarts are sent under this one name; the clear-original one names the
                        // original among the scenario types to clear.
                        answer = Sessions(SentSessions(aCommand).Select(s => Restart(Find(s), s)).ToList());
                        break;
                    case "LabGetScenarioPlan":
                    case "LabRefreshAllPlan":
                    case "LabFillMissingPlan":
                    case "LabCTRFillPlan":
                        answer = Sessions(SentSessions(aCommand).Select(s => Describe(Explain(Find(s), s, "ActualPlan"), s)).ToList());
                        break;
                    case "LabGetScenarioVirtualPlan":
                        answer = Sessions(SentSessions(aCommand).Select(s => Describe(Explain(Find(s), s, "VirtualPlan"), s)).ToList());
                        break;
                    case "LabFormat":
                        answer = Sessions(SentSessions(aCommand).Select(s => OriginalAndSent(Format(Merge(Find(s), s), s), s, false)).ToList());
                        break;
                    case "LabChangeScenarioStatus":
                        // A status change answers with the scenarios it changed.
                        answer = Sessions(SentSessions(aCommand).Select(s => OriginalAndSent(Merge(Find(s), s), s, false)).ToList());
                        break;
                    case "LabBindVarReq":
                    case "LabBindVarReqWithExeSQL":
                        {
                            // The bind variables are found as the scenarios are merged; those the status change before it set detecting end it done.
                            List<XElement> detected = SentSessions(aCommand).Select(s => Merge(Find(s), s)).ToList();
                            detected.SelectMany(s => s.Descendants("Scenario")).Where(x => (string)x.Attribute("status") == "DetectingBindVars").ToList()
                                .ForEach(x => x.SetAttributeValue("status", "DetectingBindVarsDone"));
                            answer = Sessions(detected);
                        }
                        break;
                    case "LabLoadLab":
                    case "LabListOfScenarios":
                    case "LabGetAllScenariosInfo":
                        answer = Sessions(SentSessions(aCommand).Select(Find).ToList());
                        break;
                    case "LabRebarDataIntegration":
                        answer = Sessions(Integrate(aCommand));
                        break;
                    case "LabResumeSession":
                        // What a pause left: the scenarios it stopped, as a batch run's order; the program then runs each.
                        answer = Sessions(SentSessions(aCommand).Select(s => Paused(Find(s))).ToList());
                        break;
                    case "LabGetBindVarDataTypes":
                        // The data types a bind variable may be given, for no session in particular.
                        answer = new XElement("Groups", new XElement("Group", QueueStore.FBindDataTypes.Select(t => new XElement("DataType", t))));
                        break;
                    case "LabLoadScenarioDetail":
                    case "LabGetDeployDetail":
                        // The detail (with its deploy results) of the scenarios the command names (of all when it names none).
                        answer = Sessions(SentSessions(aCommand).Select(s => s.Descendants("Scenario").Any() ? OriginalAndSent(Find(s), s, false) : Find(s)).ToList());
                        break;
                    default:
                        // Every other lab command changes what it sends and answers with the session.
                        answer = IsCTR(aCommand.Name) ? CTR(aCommand) : Sessions(SentSessions(aCommand).Select(s => Merge(Find(s), s)).ToList());
                        break;
                }
            }
            // Answered outside the lock: the answer may wait for the UI, which may be asking the engine.
            aAnswer(answer);
        }

        private static XElement Sessions(IEnumerable<XElement> aSessions)
        {
            return new XElement("Groups", aSessions.Select(s => new XElement(s)));
        }

        private static List<XElement> SentSessions(EngineCommand aCommand)
        {
            List<XElement> sessions = aCommand.All("Group").ToList();
            if (sessions.Count == 0)
                throw new EngineException("NoSession", aCommand.Name + " names no lab session.");
            return sessions;
        }

        /// <summary>A session's id: its id attribute (or an ID / SessionID attribute or element).</summary>
        private static string IdOf(XElement aElement)
        {
            foreach (string name in new[] { "id", "ID", "SessionID" })
            {
                string value = (string)aElement.Attribute(name) ?? EngineCommand.Value(aElement.Element(name));
                if (!string.IsNullOrEmpty(value))
                    return value;
            }
            return null;
        }

        private XElement Find(XElement aSent)
        {
            string id = IdOf(aSent);
            XElement found = FSessions.FirstOrDefault(s => IdOf(s) == id);
            if (found == null)
                throw new EngineException("NoSuchSession", "There is no lab session " + (id ?? "(none)") + ".");
            // The session works on the connection and schema the program last sent with it.
            foreach (string name in new[] { "ConnectionProfile", "ParsingSchema" })
            {
                XElement sent = aSent.Element(name);
                if (sent != null && !string.IsNullOrWhiteSpace(EngineCommand.Value(sent)))
                {
                    found.Elements(name).Remove();
                    found.Add(new XElement(sent));
                }
            }
            return found;
        }

        private XElement Create(EngineCommand aCommand)
        {
            XElement session = new XElement(SentSessions(aCommand)[0]);
            string id = IdOf(session);
            if (string.IsNullOrEmpty(id) || id == "-1" || FSessions.Any(s => IdOf(s) == id))
                session.SetAttributeValue("id", (FNextSessionID++).ToString(CultureInfo.InvariantCulture));
            // A session sent without a kind is made of the default kind, a rewrite session.
            if (string.IsNullOrEmpty((string)session.Attribute("mode")))
                session.SetAttributeValue("mode", "Rewrite");
            // A new session starts with its original scenario (0), which the SQL is then given to.
            XElement scenarios = session.Element("Scenarios");
            if (scenarios == null)
                session.Add(scenarios = new XElement("Scenarios"));
            if (!scenarios.Elements("Scenario").Any())
                scenarios.Add(new XElement("Scenario", new XAttribute("id", "0"), new XAttribute("type", "Original")));
            NumberScenarios(session);
            FSessions.Add(MarkNew(session));
            return session;
        }

        /// <summary>
        /// A new session made from a queue job's SQL (the Section/Task/Job the command names): the
        /// SQL becomes the original scenario and the queue's alternatives its rewrite scenarios.
        /// </summary>
        private XElement Import(EngineCommand aCommand)
        {
            XElement section = aCommand.All("Section").FirstOrDefault();
            XElement task = section == null ? null : section.Element("Task");
            string sectionId = section == null ? null : EngineCommand.Value(section.Element("ID"));
            string taskId = task == null ? null : EngineCommand.Value(task.Element("ID"));
            int sqlId = task == null || task.Element("Job") == null ? -1 : ParseId((string)task.Element("Job").Attribute("id"));
            Tuple<string, List<string>, string> sql = FQueue.FindSql(sectionId, taskId, sqlId);
            if (sql == null)
                throw new EngineException("NoSuchSQL", "The queue has no SQL " + sqlId + " in job " + (taskId ?? "(none)") + " of batch " + (sectionId ?? "(none)") + ".");
            // The session the lab made for it takes the SQL; a session the engine does not keep yet is made.
            XElement session = FSessions.FirstOrDefault(s => IdOf(s) == IdOf(SentSessions(aCommand)[0])) ?? Create(aCommand);
            FImportedFrom[IdOf(session)] = Tuple.Create(sectionId, taskId, sqlId);
            XElement original = session.Descendants("Scenario").First(x => (string)x.Attribute("id") == "0");
            original.Elements("NonFormatted_SQL_Disp").Remove();
            original.Add(EngineXml.Node("NonFormatted_SQL_Disp", sql.Item1));
            if (sql.Item3 != null && session.Element("ConnectionProfile") == null)
                session.Add(EngineXml.Node("ConnectionProfile", sql.Item3));
            int number = 0;
            foreach (string alternative in sql.Item2)
                session.Element("Scenarios").Add(new XElement("Scenario", new XAttribute("type", "SQLRewrite"),
                    EngineXml.Node("Name", "Alt " + (++number).ToString(CultureInfo.InvariantCulture)),
                    EngineXml.Node("NonFormatted_SQL_Disp", alternative)));
            NumberScenarios(session);
            return session;
        }

        /// <summary>
        /// Makes the scenario the command chooses (the session's user-defined best alternative, else
        /// the first scenario sent other than the original) the session's best alternative and,
        /// for a session imported from the queue, the best alternative of the queue SQL it was
        /// made from. A session the lab made itself has no queue SQL: its choice stays its own.
        /// </summary>
        private XElement SetBestForQueue(XElement aStored, XElement aSent)
        {
            string chosen = EngineCommand.Value(aStored.Element("UserDefinedBestAlt"));
            if (string.IsNullOrEmpty(chosen) || chosen == "-1")
                chosen = aSent.Descendants("Scenario").Select(x => (string)x.Attribute("id")).FirstOrDefault(i => i != null && i != "0");
            XElement scenario = aStored.Descendants("Scenario").FirstOrDefault(x => (string)x.Attribute("id") == chosen);
            string sql = scenario == null ? null : SqlOf(scenario);
            if (sql == null)
                throw new EngineException("NoScenario", "Lab session " + IdOf(aStored) + " names no alternative to use.");
            aStored.Elements("UserDefinedBestAlt").Remove();
            aStored.Add(EngineXml.Node("UserDefinedBestAlt", chosen));
            Tuple<string, string, int> from;
            if (FImportedFrom.TryGetValue(IdOf(aStored), out from))
                FQueue.SetBestFromLab(from.Item1, from.Item2, from.Item3, sql);
            return aStored;
        }

        /// <summary>Gives each scenario without an id the next free one (the first, the original, gets 0).</summary>
        private static void NumberScenarios(XElement aSession)
        {
            List<XElement> scenarios = aSession.Descendants("Scenario").ToList();
            int next = scenarios.Select(s => ParseId((string)s.Attribute("id"))).DefaultIfEmpty(-1).Max() + 1;
            foreach (XElement scenario in scenarios)
            {
                if (ParseId((string)scenario.Attribute("id")) < 0)
                    scenario.SetAttributeValue("id", (next++).ToString(CultureInfo.InvariantCulture));
                if (scenario.Attribute("type") == null)
                    scenario.SetAttributeValue("type", ParseId((string)scenario.Attribute("id")) == 0 ? "Original" : "UserDefined");
                // The original is named as the lab's views name it; alternatives are "Alt N"
                if ((string)scenario.Attribute("type") == "Original" && string.IsNullOrEmpty(EngineCommand.Value(scenario.Element("Name"))))
                    scenario.SetElementValue("Name", "Original SQL");
                Analyse(scenario);
            }
        }

        /// <summary>The scenario's SQL as sent (NonFormatted_SQL_Disp, else SQL_Disp or SQL_Run).</summary>
        private static string SqlOf(XElement aScenario)
        {
            return EngineCommand.Value(aScenario.Element("NonFormatted_SQL_Disp"))
                ?? EngineCommand.Value(aScenario.Element("SQL_Disp"))
                ?? EngineCommand.Value(aScenario.Element("SQL_Run"));
        }

        /// <summary>Gives a scenario the parts the engine works out from its SQL: display, run text and cost.</summary>
        private static void Analyse(XElement aScenario)
        {
            string sql = SqlOf(aScenario);
            if (sql == null)
                return;
            aScenario.Elements("SQL_Run").Remove();
            aScenario.Elements("PlanCost").Remove();
            // a display laid out from this SQL (a format) stays
            if (EngineCommand.Value(aScenario.Element("SQL_Disp")) != Layout(sql))
            {
                aScenario.Elements("SQL_Disp").Remove();
                aScenario.Add(EngineXml.Node("SQL_Disp", sql));
            }
            XElement run = EngineXml.Node("SQL_Run", sql);
            run.SetAttributeValue("StatementType", SqlText.StatementType(sql));
            aScenario.Add(run);
            aScenario.Add(EngineXml.Node("PlanCost", Math.Round(SqlText.Cost(sql)).ToString(CultureInfo.InvariantCulture)));
            FindBinds(aScenario, sql);
            // the original statement's class, by the queue's rule, with the reason for it
            if ((string)aScenario.Attribute("id") == "0")
            {
                string kind = QueueStore.Classification(sql);
                aScenario.Elements("SQLClassification").Remove();
                aScenario.Add(new XElement("SQLClassification", new XAttribute("type", kind == "NoPlan" ? "NotOptimizable" : kind),
                    new XElement("Reason", kind == "Problematic" ? "The statement reads three tables or more, or holds a subquery."
                        : kind == "Complex" ? "The statement joins two tables, or sorts, groups or removes duplicates."
                        : kind == "Simple" ? "The statement reads one table, with no join or sort." : "The statement is not one the optimizer rewrites.")));
            }
        }

        /// <summary>Adds a scenario of aType (a rewrite, a plan baseline, a plan-explorer plan) for each alternative of the original SQL not yet in the session.</summary>
        private static XElement Rewrite(XElement aSession, string aType = "SQLRewrite")
        {
            XElement scenarios = aSession.Element("Scenarios");
            XElement original = scenarios == null ? null
                : scenarios.Elements("Scenario").FirstOrDefault(s => (string)s.Attribute("type") == "Original") ?? scenarios.Elements("Scenario").FirstOrDefault();
            string sql = original == null ? null : SqlOf(original);
            if (sql == null)
                throw new EngineException("NoSQL", "The session has no original SQL to optimize.");
            HashSet<string> known = new HashSet<string>(scenarios.Elements("Scenario").Select(SqlOf).Where(t => t != null));
            int number = scenarios.Elements("Scenario").Count(s => (string)s.Attribute("type") == aType);
            DateTime start = DateTime.Now;
            List<string> generated = SqlText.Alternatives(sql);
            // what the optimization did: the alternatives made, and those kept (the ones not in the session already)
            aSession.Elements("OptimizationDetail").Remove();
            aSession.Add(new XElement("OptimizationDetail", new XAttribute("Start", EngineXml.Date(start)), new XAttribute("End", EngineXml.Date(DateTime.Now)),
                new XAttribute("Accumulated", (DateTime.Now - start).Ticks), new XAttribute("SQLGenerated", generated.Count),
                new XAttribute("SQLRemained", generated.Count(a => !known.Contains(a)))));
            foreach (string alternative in generated.Where(a => !known.Contains(a)))
            {
                XElement scenario = new XElement("Scenario", new XAttribute("type", aType),
                    EngineXml.Node("Name", "Alt " + (++number).ToString(CultureInfo.InvariantCulture)),
                    EngineXml.Node("NonFormatted_SQL_Disp", alternative));
                scenarios.Add(scenario);
            }
            NumberScenarios(aSession);
            return aSession;
        }

        /// <summary>
        /// Runs the scenarios the command names (all of the session's when it names none, or with
        /// aAll): each takes a time growing with its cost, measured into its RunTime, and ends in
        /// aEnd (aAborted when an abort ends the run, aPaused when a pause does). Each is answered as it
        /// starts and as it ends, with the share of the rows ended; after a stop, the rows not started
        /// are answered as aborted (or paused) before they started.
        /// </summary>
        private void RunScenarios(EngineCommand aCommand, Action<XElement> aAnswer, Func<bool> aIsStopped, string aEnd = "ExecEnd", string aAborted = "ExecAborted", bool aAll = false, string aPaused = "ExecPaused")
        {
            foreach (XElement sent in SentSessions(aCommand))
            {
                List<Tuple<XElement, string>> work;
                XElement session;
                lock (FLock)
                {
                    session = Find(sent);
                    List<string> ids = aAll ? new List<string>() : sent.Descendants("Scenario").Select(s => (string)s.Attribute("id")).Where(i => i != null).ToList();
                    work = session.Descendants("Scenario").Where(s => ids.Count == 0 || ids.Contains((string)s.Attribute("id")))
                        .Select(s => Tuple.Create(s, SqlOf(s))).Where(t => t.Item2 != null).ToList();
                }
                foreach (var item in work)
                {
                    XElement start;
                    lock (FLock)
                    {
                        item.Item1.SetAttributeValue("status", aEnd.Replace("End", "StartRunSQL"));
                        start = RunAnswer(session, item.Item1, work.IndexOf(item) * 100 / work.Count);
                    }
                    aAnswer(Sessions(new[] { start }));
                    double cost = SqlText.Cost(item.Item2);
                    System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
                    int total = (int)Math.Min(2000, cost * QueueStore.MillisecondsPerCost);
                    while (watch.ElapsedMilliseconds < total && !aIsStopped())
                        System.Threading.Thread.Sleep(5);
                    bool stopped = aIsStopped();
                    XElement answer;
                    lock (FLock)
                    {
                        item.Item1.SetAttributeValue("status", stopped ? (OptQEngine.IsPaused(aCommand.RequestId) ? aPaused : aAborted) : aEnd);
                        item.Item1.Elements("RunTime").Remove();
                        if (!stopped)
                        {
                            // a run to its end tests the scenario
                            item.Item1.SetAttributeValue("Tested", "true");
                            double seconds = watch.Elapsed.TotalSeconds;
                            item.Item1.Add(new XElement("RunTime", new XElement("SessionStat", new XAttribute("status", "OK"),
                                EngineXml.Node("ElapsedTime", RunTime(watch.Elapsed)),
                                EngineXml.Node("ResponseTime", RunTime(watch.Elapsed)),
                                EngineXml.Node("CPUTotal", EngineXml.Number(seconds * 0.8)),
                                EngineXml.Node("LogicalReads", Math.Round(cost * 10).ToString(CultureInfo.InvariantCulture)),
                                EngineXml.Node("PhysicalReads", Math.Round(cost).ToString(CultureInfo.InvariantCulture)))));
                        }
                        answer = RunAnswer(session, item.Item1, (work.IndexOf(item) + 1) * 100 / work.Count);
                    }
                    aAnswer(Sessions(new[] { answer }));
                    if (!stopped)
                        continue;
                    // A status change the program sends as the run stops may have given the stopped row back its
                    // earlier status: the stop's is kept, and the rows not started take theirs from it.
                    string end = OptQEngine.IsPaused(aCommand.RequestId) ? aPaused : aAborted;
                    lock (FLock)
                        item.Item1.SetAttributeValue("status", end);
                    string before = end + (aEnd.StartsWith("AutoOpt", StringComparison.Ordinal) ? "BeforeStart" : "BeforeStarted");
                    foreach (var rest in work.Skip(work.IndexOf(item) + 1))
                    {
                        lock (FLock)
                        {
                            rest.Item1.SetAttributeValue("status", before);
                            answer = RunAnswer(session, rest.Item1, (work.IndexOf(rest) + 1) * 100 / work.Count);
                        }
                        aAnswer(Sessions(new[] { answer }));
                    }
                    return;
                }
            }
        }

        /// <summary>A copy of aSession holding only aScenario, with the percentage of the run's rows ended.</summary>
        private static XElement RunAnswer(XElement aSession, XElement aScenario, int aPercentage)
        {
            XElement answer = new XElement(aSession);
            answer.Element("Scenarios")?.Elements("Scenario").Where(s => s.Attribute("id")?.Value != aScenario.Attribute("id")?.Value).Remove();
            answer.Add(new XElement("Progress", new XAttribute("Percentage", aPercentage)));
            return answer;
        }

        /// <summary>
        /// Explains the scenarios the command names (all of them when it names none) into aPlanElement:
        /// the statement costed as a whole, over a full access of each table it names, or an access
        /// through the scenario's index where PostgreSQL reads through it (its cost then changed as
        /// PostgreSQL's changes with the indexes).
        /// </summary>
        private static XElement Explain(XElement aStored, XElement aSent, string aPlanElement)
        {
            HashSet<string> ids = new HashSet<string>(aSent.Descendants("Scenario").Select(x => (string)x.Attribute("id")).Where(i => i != null));
            foreach (XElement scenario in aStored.Descendants("Scenario").Where(x => ids.Count == 0 || ids.Contains((string)x.Attribute("id"))))
            {
                string sql = SqlOf(scenario);
                if (sql == null)
                    continue;
                Tuple<List<XElement>, double> used = IndexesUsed(aStored, scenario, sql);
                double cost = SqlText.Cost(sql) * used.Item2;
                List<string> tables = SqlText.Tables(sql);
                XElement statement = new XElement("Operation", new XAttribute("Name", SqlText.StatementType(sql) + " STATEMENT"),
                    new XAttribute("Cost", Math.Round(cost).ToString(CultureInfo.InvariantCulture)));
                foreach (string table in tables)
                {
                    string part = Math.Round(cost / tables.Count).ToString(CultureInfo.InvariantCulture);
                    XElement index = used.Item1.FirstOrDefault(i => string.Equals(EngineCommand.Value(i.Element("TableObj").Element("Name")),
                        table.Substring(table.LastIndexOf('.') + 1), StringComparison.OrdinalIgnoreCase));
                    statement.Add(index == null
                        ? new XElement("Operation", new XAttribute("Name", "TABLE ACCESS FULL"), new XAttribute("Object", table.ToUpperInvariant()), new XAttribute("Cost", part))
                        : new XElement("Operation", new XAttribute("Name", "TABLE ACCESS BY INDEX ROWID"), new XAttribute("Object", table.ToUpperInvariant()), new XAttribute("Cost", part),
                            new XElement("Operation", new XAttribute("Name", "INDEX RANGE SCAN"), new XAttribute("Object", IndexName(index).ToUpperInvariant()), new XAttribute("Cost", part))));
                }
                scenario.Elements(aPlanElement).Remove();
                scenario.Elements(aPlanElement + "Flag").Remove();
                scenario.Add(new XElement(aPlanElement, new XElement("ExplainPlan", statement)));
                scenario.Elements("PlanCost").Remove();
                scenario.Add(EngineXml.Node("PlanCost", Math.Round(cost).ToString(CultureInfo.InvariantCulture)));
                scenario.SetAttributeValue("status", "GetPlanDone");
            }
            return aStored;
        }

        /// <summary>A run time as the program reads it (a time of day without a date): "0:00:01.250".</summary>
        private static string RunTime(TimeSpan aTime)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}:{1:mm\\:ss\\.fff}", (int)aTime.TotalHours, aTime);
        }

        private static int ParseId(string aText)
        {
            int id;
            return aText != null && int.TryParse(aText, NumberStyles.Integer, CultureInfo.InvariantCulture, out id) ? id : -1;
        }

        /// <summary>
        /// Takes the session-level attributes and elements the command sends, and each scenario it
        /// sends in place of the stored one with that id (new ones are added and numbered).
        /// </summary>
        private static XElement Merge(XElement aStored, XElement aSent)
        {
            foreach (XAttribute attribute in aSent.Attributes())
                aStored.SetAttributeValue(attribute.Name, attribute.Value);
            foreach (XElement element in aSent.Elements())
            {
                if (element.Name.LocalName == "Scenarios")
                {
                    XElement stored = aStored.Element("Scenarios");
                    if (stored == null)
                        aStored.Add(stored = new XElement("Scenarios"));
                    foreach (XElement scenario in element.Elements("Scenario"))
                    {
                        string id = (string)scenario.Attribute("id");
                        XElement old = stored.Elements("Scenario").FirstOrDefault(s => id != null && (string)s.Attribute("id") == id);
                        if (old != null)
                            MergeScenario(old, scenario);
                        else
                            stored.Add(new XElement(scenario));
                    }
                    NumberScenarios(aStored);
                }
                else if (element.Name.LocalName == "CustomTestRun" && aStored.Element("CustomTestRun") != null)
                {
                    // The custom test run takes the parts sent, each in place of the one it keeps.
                    foreach (XElement part in element.Elements())
                    {
                        aStored.Element("CustomTestRun").Elements(part.Name).Remove();
                        aStored.Element("CustomTestRun").Add(new XElement(part));
                    }
                }
                else
                {
                    aStored.Elements(element.Name).Remove();
                    aStored.Add(new XElement(element));
                }
            }
            return aStored;
        }

        private static void MergeScenario(XElement aStored, XElement aSent)
        {
            foreach (XAttribute attribute in aSent.Attributes())
                aStored.SetAttributeValue(attribute.Name, attribute.Value);
            // A new text drops the display laid out for the old one; the same text sent again keeps it.
            if (aSent.Element("NonFormatted_SQL_Disp") != null && EngineCommand.Value(aSent.Element("NonFormatted_SQL_Disp")) != SqlOf(aStored))
                aStored.Elements("SQL_Disp").Remove();
            foreach (XElement element in aSent.Elements())
            {
                aStored.Elements(element.Name).Remove();
                aStored.Add(new XElement(element));
            }
            Analyse(aStored);
        }

        /// <summary>Removes the scenarios the command names (never the original, scenario 0); answers with them.</summary>
        private static XElement DeleteScenarios(XElement aStored, XElement aSent)
        {
            HashSet<string> ids = new HashSet<string>(aSent.Descendants("Scenario").Select(x => (string)x.Attribute("id")).Where(i => i != null && i != "0"));
            List<XElement> deleted = aStored.Descendants("Scenario").Where(x => ids.Contains((string)x.Attribute("id"))).ToList();
            deleted.Remove();
            foreach (XElement scenario in deleted)
                scenario.SetAttributeValue("UIaction", "Delete");
            // The answer names the deleted scenarios (the program takes them out of its copy).
            XElement answer = WithoutScenarios(aStored);
            answer.Add(new XElement("Scenarios", deleted));
            return answer;
        }

        /// <summary>The session with only the scenarios a pause stopped (a paused status), now waiting to start again.</summary>
        private static XElement Paused(XElement aStored)
        {
            List<XElement> paused = aStored.Descendants("Scenario").Where(x => ((string)x.Attribute("status") ?? string.Empty).Contains("Paused")).ToList();
            paused.ForEach(x => x.SetAttributeValue("status", "ExecWaitingToStart"));
            XElement answer = WithoutScenarios(aStored);
            answer.Add(new XElement("Scenarios", paused));
            return answer;
        }

        /// <summary>
        /// Starts the session again from its original SQL: every other scenario goes with the
        /// optimization's details, and the original's run results too when the command names the
        /// original among the types to clear.
        /// </summary>
        private static XElement Restart(XElement aStored, XElement aSent)
        {
            aStored.Descendants("Scenario").Where(x => (string)x.Attribute("id") != "0").Remove();
            aStored.Elements("OptimizationDetail").Remove();
            if (aSent.Descendants("ClearScenarioType").Any(t => t.Value == "Original"))
                foreach (XElement original in aStored.Descendants("Scenario"))
                {
                    original.Elements("RunTime").Remove();
                    original.SetAttributeValue("status", " ");
                    original.Attributes("Tested").Remove();
                }
            return aStored;
        }

        private static readonly string[] FClauses = { "SELECT", "FROM", "WHERE", "GROUP BY", "HAVING", "ORDER BY", "UNION ALL", "UNION", "INSERT INTO", "VALUES", "UPDATE", "SET", "DELETE FROM", "MERGE INTO", "USING", "WHEN" };

        /// <summary>Lays the SQL of each scenario aSent names out for reading: each main clause on its own line, its keyword in capitals.</summary>
        private static XElement Format(XElement aSession, XElement aSent)
        {
            HashSet<string> ids = new HashSet<string>(aSent.Descendants("Scenario").Select(x => (string)x.Attribute("id")));
            foreach (XElement scenario in aSession.Descendants("Scenario").Where(x => ids.Contains((string)x.Attribute("id"))))
            {
                string sql = SqlOf(scenario);
                if (sql == null)
                    continue;
                scenario.Elements("SQL_Disp").Remove();
                scenario.Add(EngineXml.Node("SQL_Disp", Layout(sql)));
            }
            return aSession;
        }

        /// <summary>aSql laid out for reading: each main clause on its own line, its keyword in capitals.</summary>
        private static string Layout(string aSql)
        {
            string text = System.Text.RegularExpressions.Regex.Replace(aSql.Trim(), @"\s+", " ");
            foreach (string clause in FClauses)
            {
                string pattern = @"\s*\b" + clause.Replace(" ", @"\s+") + @"\b";
                text = System.Text.RegularExpressions.Regex.Replace(text, pattern, "\n" + clause, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }
            return text.TrimStart('\n');
        }

        private static XElement WithoutScenarios(XElement aSession)
        {
            XElement copy = new XElement(aSession);
            copy.Elements("Scenarios").Remove();
            return copy;
        }
    }
}
