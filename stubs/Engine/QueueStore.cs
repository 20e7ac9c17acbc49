// Stand-in for the optimization-queue part of the native engine (OptQEngLib.dll): it keeps the
// batches (sections), their jobs (tasks), the SQL scanned from each job, the alternatives of each
// SQL and its bind variables, and answers the queue's commands with the Groups/Group/Task/ScanSQL/
// OptSQL XML that QueueGroup, JobInfo, ScanedSQL and OptSQL read.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Xml.Linq;

namespace Quest.Tuning.Engine
{
    internal sealed class AltRec
    {
        public int ID;
        public string Text;
        public double Cost;
        public double? ElapsedSeconds;
        /// <summary>How long its run took to its first row.</summary>
        public double? ResponseSeconds { get { return ElapsedSeconds * SqlText.FirstRowShare(Text); } }
    }

    internal sealed class SqlRec
    {
        public int ID;
        public string Text;
        public string Status = "WaitForOpt";
        public string Comment;
        public string ParsingSchema;
        public bool ExecAfterOpt = true;
        public double Cost;
        public double? ElapsedSeconds;
        public double? ResponseSeconds { get { return ElapsedSeconds * SqlText.FirstRowShare(Text); } }
        public int? BestAltID;
        /// <summary>The best-alternative criterion the user chose for this SQL (null: the preferences' one).</summary>
        public int? Criterion;
        /// <summary>The alternative the user chose as the best (SetUDBestOptSQL).</summary>
        public int? UserAltID;
        /// <summary>Where the statement stands in its job's text.</summary>
        public int Offset, Line, Col;
        public List<AltRec> Alts = new List<AltRec>();
        public List<XElement> BindVars = new List<XElement>();
    }

    internal sealed class JobRec
    {
        public string ID;
        public List<XElement> Fields = new List<XElement>();
        public string Buffer = string.Empty;
        /// <summary>The file the job's text is kept in (what OptQGetBufferText answers).</summary>
        public string BufferFile;
        /// <summary>None (not started) until a scan is asked for; WaitForScan is set by the dispatcher that queues one.</summary>
        public string Status = "None";
        public List<SqlRec> SQL = new List<SqlRec>();
        public int NextSqlID = 0;
        public DateTime Modified = DateTime.Now;
    }

    internal sealed class GroupRec
    {
        public string ID;
        public string Name;
        public string Desc;
        public DateTime Created = DateTime.Now;
        public DateTime Modified = DateTime.Now;
        /// <summary>The module that submitted the batch (its number), as CreateSection sent it.</summary>
        public string Origin;
        public List<JobRec> Jobs = new List<JobRec>();
    }

    /// <summary>The queue's data and commands.</summary>
    internal sealed partial class QueueStore
    {
        private readonly object FLock = new object();
        private readonly List<GroupRec> FGroups = new List<GroupRec>();
        private int FNextGroupID = 1;
        private int FNextJobID = 1;

        /// <summary>The status of a statement the preferences do not run after optimizing: it waits for the user's go-ahead.</summary>
        private const string FWaitsForConfirmation = "WaitForExeOptionFalse";
        /// <summary>The same while its bind variables' values are wanted: the go-ahead asks for them.</summary>
        private const string FWaitsForValues = "WaitForExeOptionFalseNoBindVar";

        /// <summary>How long running one alternative takes per unit of its estimated cost.</summary>
        internal static int MillisecondsPerCost = 4;

        /// <summary>Task elements the engine keeps itself (the others are kept as sent).</summary>
        private static readonly HashSet<string> FJobOwnFields = new HashSet<string> { "ID", "ScanText", "BufferText", "TaskStatus", "ScanSQL" };
        /// <summary>Job fields answered even when the job was never sent them (empty then).</summary>
        private static readonly string[] FJobAlwaysAnswered = { "ParsingSchema", "DefaultExeParsingSchema", "ObjectName", "ObjSchemaPath" };
        /// <summary>What the job list offers a job of each status next, as its popup's captions pair them (nothing for the rest).</summary>
        private static readonly Dictionary<string, string> FJobNextAction = new Dictionary<string, string>
        {
            { "WaitForUserNoScan", "ScanAndOpt" }, { "NoImprovement", "ScanAndOpt" }, { "ScanAbort", "ScanAgainAndOpt" }, { "ScanError", "ScanAgainAndOpt" },
            { "WaitForUserErrorAborted", "GoFirstRow" }, { "WorkingNeedReviewSQL", "GoFirstRow" },
            { "CompletedAll", "GenerateRepScript" }, { "CompletedWithNoImprovement", "SendToGlobalIndexing" }
        };

        private readonly object FTurnLock = new object();
        private long FTurnsGiven;
        private long FTurnsServed;

        /// <summary>
        /// A queued command answered at once gets a turn as it reaches the engine (0: none for
        /// waiting calls and for scans, optimizations and executions, which run on beside the
        /// others); such commands are served in turn, so a later one never changes what an
        /// earlier one answers (a job added after a job list was asked for is not in that list).
        /// </summary>
        public long Arrive(EngineCommand aCommand)
        {
            if (!aCommand.IsDispatched || FLongRuns.Contains(aCommand.Name))
                return 0;
            lock (FTurnLock)
                return ++FTurnsGiven;
        }

        /// <summary>Waits for the commands before aTurn; one held up for long (its caller not taking its messages) is not waited for.</summary>
        public void WaitTurn(long aTurn)
        {
            lock (FTurnLock)
                while (aTurn != 0 && FTurnsServed < aTurn - 1)
                    if (!Monitor.Wait(FTurnLock, 2000))
                        FTurnsServed = aTurn - 1;
        }

        public void Served(long aTurn)
        {
            lock (FTurnLock)
            {
                if (aTurn > FTurnsServed)
                    FTurnsServed = aTurn;
                Monitor.PulseAll(FTurnLock);
            }
        }

        private static readonly HashSet<string> FLongRuns = new HashSet<string> { "EditBufferScan", "ScanningResume", "OptimizeSQL",
            "OptimizeFromScan", "OptimizeResume", "ScanToOptResume", "ExecuteSQL", "ExecuteSQLFromOpt", "ExecuteResume", "OptToExecResume" };

        public void Execute(EngineCommand aCommand, Action<XElement> aReply, Func<bool> aIsAborted)
        {
            switch (aCommand.Name)
            {
                case "CreateSection": Answer(aReply, CreateSection(aCommand)); break;
                case "GetSections":
                case "GetSectionDetail":
                    // A queued request gets the list in one message; a waiting one a message a batch
                    // (the waiting caller reads one batch from each message).
                    XElement sections = GetSections(aCommand.Name == "GetSectionDetail");
                    if (aCommand.IsDispatched)
                        Answer(aReply, sections);
                    else
                        foreach (XElement group in sections.Elements("Group").ToList())
                            Answer(aReply, GroupsXml(new[] { group }));
                    break;
                case "ModifySection": Answer(aReply, ModifySection(aCommand)); break;
                case "DeleteSection": Answer(aReply, DeleteSection(aCommand)); break;
                case "CreateTask": AnswerByJob(aReply, GiveCallerKeys(CreateTask(aCommand)), aCommand.IsDispatched); break;
                case "ModifyTask": Answer(aReply, ModifyTask(aCommand)); break;
                case "DeleteTask": AnswerByJob(aReply, DeleteTasks(aCommand, false), aCommand.IsDispatched); break;
                case "DeleteAllTask": Answer(aReply, DeleteTasks(aCommand, true)); break;
                case "GetTasks": AnswerByJob(aReply, GetTasks(aCommand, false), aCommand.IsDispatched); break;
                case "GetTasksHeader": Answer(aReply, GetTasks(aCommand, false)); break;
                case "OptQGetBufferText": Answer(aReply, GetTasks(aCommand, true)); break;
                case "GetSQLList":
                case "CheckScannedSQLExist":
                case "CheckOptSQLExist":
                case "IsTestRunDone": Answer(aReply, GetSQL(aCommand)); break;
                // the statements' state first (it takes the place of what the program holds of them), then the statements whole
                case "RefreshSQLList": Answer(aReply, StateOnly(GetSQL(aCommand))); Answer(aReply, GetSQL(aCommand)); break;
                // a statement's details, then its plan (the SQL list's plan pane), and its best alternative with its plan
                case "GetScanSQL": Answer(aReply, GetSQL(aCommand)); Answer(aReply, PlansOnly(GetSQL(aCommand))); break;
                case "GetBestOptimizationSQL": Answer(aReply, WithPlans(BestOnly(GetSQL(aCommand)))); break;
                case "GetBindVars": Answer(aReply, BindsOnly(GetSQL(aCommand))); break;
                case "SetTaskStatus":
                case "SetScanStatus":
                    // the jobs' new state, then the batch's (a pause or a wait shows in the batch list)
                    Answer(aReply, aCommand.Name == "SetTaskStatus" ? SetTaskStatus(aCommand) : SetScanStatus(aCommand));
                    lock (FLock)
                        aReply(GroupAnswer(FindGroup(GroupIdOf(aCommand))));
                    break;
                case "ModifyScanDesc":
                case "OptQUpdateSQLLevelSchema": Answer(aReply, ModifyScanSQL(aCommand)); break;
                case "UpdateBindVars":
                case "UpdateBindVarsExe": Answer(aReply, StateOnly(UpdateBindVars(aCommand))); break;
                // the values, with the go-ahead of the statements waiting for it
                case "UpdateBindVarsPreExe": UpdateBindVars(aCommand); Answer(aReply, ConfirmExecution(aCommand)); break;
                case "CaptureBindVars": Answer(aReply, CaptureBindVars(aCommand)); break;
                case "SetBestOptSQL":
                case "SetUDBestOptSQL":
                case "ChangeBestOptSQL": Answer(aReply, SetBest(aCommand)); break;
                case "GenerateQueueJobReport":
                case "GenerateQueueSummaryReport":
                    // the report's batch first (its heading), then for a job report the job with its SQL,
                    // each with its best alternative (the one the report shows) and their plans
                    lock (FLock)
                        Answer(aReply, GroupsXml(new[] { GroupXml(FindGroup(GroupIdOf(aCommand)), null) }));
                    if (aCommand.Name == "GenerateQueueJobReport")
                        Answer(aReply, WithPlans(BestOnly(GetSQL(aCommand))));
                    break;
                case "ReturnScriptRequest": ReturnScript(aCommand, aReply); break;
                case "SendJobToBMF": Answer(aReply, SendToBMF(aCommand)); break;
                case "RequestBMFVersion": Answer(aReply, BMFVersion(aCommand)); break;
                case "DoSendReturnScript": Answer(aReply, MarkReturned(aCommand)); break;
                case "OptQWFSendToGI": Answer(aReply, StatementsOf(aCommand)); break;
                case "GetAllPausedConnection":
                case "GetResumeInfo": Answer(aReply, Paused(aCommand, false)); break;
                case "IsPauseAlready": Answer(aReply, Paused(aCommand, true)); break;
                case "OptQUpdatePreConfirmFlag": Answer(aReply, ConfirmExecution(aCommand)); break;
                case "EditBufferScan":
                case "ScanningResume": Scan(aCommand, aReply, aIsAborted); break;
                case "OptimizeSQL":
                case "OptimizeFromScan":
                case "OptimizeResume":
                case "ScanToOptResume": Optimize(aCommand, aReply, aIsAborted); break;
                case "ExecuteSQL":
                case "ExecuteSQLFromOpt":
                case "ExecuteResume":
                case "OptToExecResume": ExecuteSQL(aCommand, aReply, aIsAborted); break;
                default:
                    if (!AnswerSources(aCommand, aReply))
                        throw new EngineException("UnknownCommand", "The queue engine has no command " + aCommand.Name + ".");
                    break;
            }
        }

        private static void Answer(Action<XElement> aReply, XElement aGroups)
        {
            aReply(aGroups);
        }

        /// <summary>A queued request's jobs a message a job (the queue's views read the first job of each message); a waiting one's in one.</summary>
        private static void AnswerByJob(Action<XElement> aReply, XElement aGroups, bool aByJob)
        {
            XElement tasks = aGroups.Element("Group") == null ? null : aGroups.Element("Group").Element("Tasks");
            if (!aByJob || tasks == null || tasks.Elements("Task").Count() <= 1)
            {
                aReply(aGroups);
                return;
            }
            foreach (XElement task in tasks.Elements("Task").ToList())
            {
                XElement one = new XElement(aGroups);
                one.Element("Group").Element("Tasks").ReplaceNodes(new XElement(task));
                aReply(one);
            }
        }

        #region reading a command

        private static XElement FirstGroup(EngineCommand aCommand)
        {
            return aCommand.All("Group").FirstOrDefault();
        }

        private static string GroupIdOf(EngineCommand aCommand)
        {
            XElement group = FirstGroup(aCommand);
            return group == null ? null : EngineCommand.Value(group.Element("ID"));
        }

        private GroupRec FindGroup(string aID)
        {
            GroupRec group = FGroups.FirstOrDefault(g => g.ID == aID);
            if (group == null)
                throw new EngineException("NoSuchSection", "There is no batch " + (aID ?? "(none)") + ".");
            return group;
        }

        private static IEnumerable<XElement> Tasks(EngineCommand aCommand)
        {
            return aCommand.All("Task");
        }

        private static List<int> SqlIdsOf(XElement aTask)
        {
            List<int> ids = new List<int>();
            foreach (XElement scan in aTask.Elements("ScanSQL"))
            {
                string id = (string)scan.Attribute("ID") ?? EngineCommand.Value(scan.Element("ID"));
                int value;
                if (id != null && int.TryParse(id, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
                    ids.Add(value);
            }
            return ids;
        }

        #endregion

        #region writing the answer

        private XElement GroupsXml(IEnumerable<XElement> aGroups)
        {
            return new XElement("Groups", new XAttribute("FirstLoaded", "True"), aGroups);
        }

        private XElement GroupXml(GroupRec aGroup, IEnumerable<XElement> aTasks)
        {
            XElement group = new XElement("Group",
                EngineXml.Node("ID", aGroup.ID),
                EngineXml.Node("Name", aGroup.Name ?? string.Empty),
                EngineXml.Node("Desc", aGroup.Desc ?? string.Empty),
                EngineXml.Node("Status", GroupStatus(aGroup)),
                EngineXml.Node("CreateTime", EngineXml.Date(aGroup.Created)),
                EngineXml.Node("LastModified", EngineXml.Date(aGroup.Modified)),
                EngineXml.Node("TotalJobs", aGroup.Jobs.Count),
                EngineXml.Node("JobsWithImprovement", aGroup.Jobs.Count(j => j.SQL.Any(s => Improvement(s) > 1))),
                EngineXml.Node("JobsOptimizedWithNoImprovement", aGroup.Jobs.Count(j => j.SQL.Any(s => s.Alts.Count > 0) && !j.SQL.Any(s => Improvement(s) > 1))),
                EngineXml.Node("JobsNotOptimized", aGroup.Jobs.Count(j => j.SQL.All(s => s.Alts.Count == 0))));
            group.Add(EngineXml.Node("Origin", aGroup.Origin));
            AddGroupFigures(group, aGroup.Jobs.SelectMany(j => j.SQL).ToList());
            List<XElement> tasks = aTasks == null ? new List<XElement>() : aTasks.ToList();
            if (tasks.Count > 0)
                group.Add(new XElement("Tasks", tasks));
            return group;
        }


        private static XElement TaskXml(JobRec aJob, IEnumerable<SqlRec> aSQL, bool aWithBuffer)
        {
            XElement task = new XElement("Task", EngineXml.Node("ID", aJob.ID));
            foreach (XElement field in aJob.Fields)
                task.Add(new XElement(field));
            foreach (string name in FJobAlwaysAnswered)
                if (task.Element(name) == null)
                    task.Add(EngineXml.Node(name, string.Empty));
            if (aWithBuffer)
                task.Add(EngineXml.Node("BufferText", aJob.BufferFile));
            task.Add(EngineXml.Node("TaskStatus", aJob.Status));
            SqlRec waiting = aJob.SQL.FirstOrDefault(s => s.Status == FWaitsForConfirmation || s.Status == FWaitsForValues);
            if (waiting != null)
                task.Add(EngineXml.Node("UserAction", ConfirmAction(waiting)));
            else if (aJob.SQL.Any(s => !s.ExecAfterOpt))
                task.Add(EngineXml.Node("UserAction", "None"));
            string next;
            task.Add(EngineXml.Node("NextAction", FJobNextAction.TryGetValue(aJob.Status, out next) ? next : "None"));
            AddJobFigures(task, aJob);
            if (aSQL != null)
                foreach (SqlRec sql in aSQL)
                    task.Add(ScanSqlXml(sql, EngineCommand.Value(aJob.Fields.FirstOrDefault(f => f.Name == "ParsingSchema"))));
            return task;
        }

        /// <summary>The go-ahead a waiting statement asks for: with its bind variables' values while they are wanted.</summary>
        private static string ConfirmAction(SqlRec aSQL)
        {
            return aSQL.Status == FWaitsForValues ? "PreConfirmExeAndInpBindVars" : "PreConfirmExe";
        }

        /// <summary>The status of an optimized statement that waits for the go-ahead: without its bind values while they are wanted.</summary>
        private static string WaitingStatus(SqlRec aSQL)
        {
            return aSQL.BindVars.Any(b => b.Name == "BindVarStatus" && EngineCommand.Value(b) == "ValuesRequest") ? FWaitsForValues : FWaitsForConfirmation;
        }

        private static XElement ScanSqlXml(SqlRec aSQL, string aJobSchema)
        {
            XElement scan = new XElement("ScanSQL", new XAttribute("ID", aSQL.ID));
            scan.Add(new XAttribute("PlanCost", EngineXml.Number(aSQL.Cost)));
            if (aSQL.ElapsedSeconds.HasValue)
            {
                scan.Add(new XAttribute("ElaspedTime", EngineXml.Number(aSQL.ElapsedSeconds.Value / 86400.0)));
                scan.Add(new XAttribute("ResponsedTime", EngineXml.Number(aSQL.ResponseSeconds.Value / 86400.0)));
            }
            scan.Add(EngineXml.Node("Name", "SQL " + (aSQL.ID + 1).ToString(CultureInfo.InvariantCulture)));
            scan.Add(EngineXml.Node("ScannedSQLStatus", aSQL.Status));
            // a statement the preferences do not run after optimizing waits for the user's go-ahead (run, or give the values and run)
            if (aSQL.Status == FWaitsForConfirmation || aSQL.Status == FWaitsForValues)
                scan.Add(EngineXml.Node("UserAction", ConfirmAction(aSQL)), EngineXml.Node("NextAction", aSQL.Status == FWaitsForValues ? "InputBindVarAndExe" : "Exe"));
            // and once run (or before) asks nothing of the user
            else if (!aSQL.ExecAfterOpt)
                scan.Add(EngineXml.Node("UserAction", "None"), EngineXml.Node("NextAction", "None"));
            scan.Add(EngineXml.Node("Class", Classification(aSQL.Text)));
            scan.Add(EngineXml.Node("StatementType", SqlText.StatementType(aSQL.Text)));
            // the offset counted from 1, as the optimized script's confirmation reads it
            scan.Add(new XElement("Position", new XAttribute("OffSet", aSQL.Offset + 1), new XAttribute("Line", aSQL.Line),
                new XAttribute("Col", aSQL.Col), new XAttribute("SQLLength", aSQL.Text.Length)));
            scan.Add(EngineXml.Node("BestOptCriterion", aSQL.Criterion ?? PreferredCriterion()));
            scan.Add(EngineXml.Node("Comment", aSQL.Comment ?? string.Empty));
            if (aSQL.ParsingSchema != null)
                scan.Add(EngineXml.Node("ParsingSchema", aSQL.ParsingSchema));
            AddBest(scan, aSQL);
            scan.Add(EngineXml.Node("ExecuteAfterOptimizing", aSQL.ExecAfterOpt ? "true" : "false"));
            scan.Add(EngineXml.Node("SQLText", aSQL.Text));
            // the tables it reads, each under its owner (the parsing schema where the name has none)
            foreach (string table in SqlText.Tables(aSQL.Text))
            {
                int dot = table.LastIndexOf('.');
                scan.Add(new XElement("SQLRelatedDBObj",
                    EngineXml.Node("Owner", (dot > 0 ? table.Substring(0, dot) : aSQL.ParsingSchema ?? aJobSchema ?? string.Empty).ToUpperInvariant()),
                    EngineXml.Node("Name", (dot > 0 ? table.Substring(dot + 1) : table).ToUpperInvariant())));
            }
            foreach (XElement bind in aSQL.BindVars)
                scan.Add(new XElement(bind));
            foreach (AltRec alt in aSQL.Alts)
            {
                string info = "Cost " + EngineXml.Number(alt.Cost)
                    + (alt.ElapsedSeconds.HasValue ? "; elapsed " + EngineXml.Number(alt.ElapsedSeconds.Value) + " s" : "");
                scan.Add(new XElement("OptSQL", new XAttribute("ID", alt.ID),
                    EngineXml.Node("SQLText", alt.Text),
                    EngineXml.Node("SQLInformation", info)));
            }
            return scan;
        }

        /// <summary>Original elapsed time over the best alternative's (1 when not both known).</summary>
        private static double Improvement(SqlRec aSQL)
        {
            AltRec best = aSQL.Alts.FirstOrDefault(a => a.ID == aSQL.BestAltID);
            if (best == null || !best.ElapsedSeconds.HasValue || !aSQL.ElapsedSeconds.HasValue || best.ElapsedSeconds.Value <= 0)
                return 1;
            return Math.Round(aSQL.ElapsedSeconds.Value / best.ElapsedSeconds.Value, 2);
        }

        /// <summary>
        /// A job report's SQL with each statement's and alternative's plan (ExplainPlan, after its
        /// text): the statement costed as a whole, over a full access of each table it names.
        /// </summary>
        private static XElement WithPlans(XElement aAnswer)
        {
            foreach (XElement text in aAnswer.Descendants("SQLText").Where(t => t.Parent.Name == "ScanSQL" || t.Parent.Name == "OptSQL").ToList())
            {
                string sql = EngineCommand.Value(text);
                List<string> tables = SqlText.Tables(sql);
                XElement statement = new XElement("Operation", new XAttribute("Name", SqlText.StatementType(sql) + " STATEMENT"),
                    new XAttribute("Cost", EngineXml.Number(SqlText.Cost(sql))));
                foreach (string table in tables)
                    statement.Add(new XElement("Operation", new XAttribute("Name", "TABLE ACCESS FULL"), new XAttribute("Object", table.ToUpperInvariant()),
                        new XAttribute("Cost", EngineXml.Number(Math.Round(SqlText.Cost(sql) / tables.Count, 2)))));
                text.AddAfterSelf(new XElement("ExplainPlan", statement));
            }
            return aAnswer;
        }

        /// <summary>
        /// The statements' plans alone, each under its statement's id: the program takes such a part
        /// into the statement it holds (where an answer with the statement's text changes its text only).
        /// </summary>
        private static XElement PlansOnly(XElement aAnswer)
        {
            foreach (XElement scan in WithPlans(aAnswer).Descendants("ScanSQL"))
                scan.Elements().Where(e => e.Name != "ExplainPlan").Remove();
            return aAnswer;
        }

        /// <summary>The batch alone, as the engine tells its new state after a status change or a statement's last answer (the batch list reads it).</summary>
        private XElement GroupAnswer(GroupRec aGroup)
        {
            return GroupsXml(new[] { GroupXml(aGroup, null) });
        }

        /// <summary>The answer about one job: its group with that job and the SQL given (all when null).</summary>
        private XElement JobAnswer(GroupRec aGroup, JobRec aJob, IEnumerable<SqlRec> aSQL)
        {
            return GroupsXml(new[] { GroupXml(aGroup, new[] { TaskXml(aJob, aSQL ?? aJob.SQL, false) }) });
        }

        #endregion

        #region batches and jobs

        private XElement CreateSection(EngineCommand aCommand)
        {
            lock (FLock)
            {
                XElement sent = FirstGroup(aCommand);
                GroupRec group = new GroupRec
                {
                    ID = (FNextGroupID++).ToString(CultureInfo.InvariantCulture),
                    Name = sent == null ? null : EngineCommand.Value(sent.Element("Name")),
                    Desc = sent == null ? null : EngineCommand.Value(sent.Element("Desc")),
                };
                // the module that sent the batch; one made in the queue itself has none (0)
                int origin;
                group.Origin = sent != null && int.TryParse(EngineCommand.Value(sent.Element("Origin")), NumberStyles.Integer, CultureInfo.InvariantCulture, out origin) && origin >= 0
                    ? origin.ToString(CultureInfo.InvariantCulture) : "0";
                if (string.IsNullOrEmpty(group.Name))
                    group.Name = "Batch " + group.ID;
                if (FGroups.Any(g => string.Equals(g.Name, group.Name, StringComparison.OrdinalIgnoreCase)))
                    throw new EngineException("DuplicateSection", "A batch named " + group.Name + " already exists.");
                FGroups.Add(group);
                return GroupsXml(new[] { GroupXml(group, null) });
            }
        }

        private XElement GetSections(bool aWithJobs)
        {
            lock (FLock)
            {
                return GroupsXml(FGroups.Select(g => GroupXml(g, aWithJobs ? g.Jobs.Select(j => TaskXml(j, null, false)) : null)).ToList());
            }
        }

        private XElement ModifySection(EngineCommand aCommand)
        {
            lock (FLock)
            {
                XElement sent = FirstGroup(aCommand);
                GroupRec group = FindGroup(GroupIdOf(aCommand));
                string name = EngineCommand.Value(sent.Element("Name"));
                string desc = EngineCommand.Value(sent.Element("Desc"));
                if (name != null)
                    group.Name = name;
                if (desc != null)
                    group.Desc = desc;
                group.Modified = DateTime.Now;
                return GroupsXml(new[] { GroupXml(group, null) });
            }
        }

        private XElement DeleteSection(EngineCommand aCommand)
        {
            lock (FLock)
            {
                List<XElement> deleted = new List<XElement>();
                foreach (XElement sent in aCommand.All("Group").ToList())
                {
                    string id = EngineCommand.Value(sent.Element("ID"));
                    GroupRec group = FGroups.FirstOrDefault(g => g.ID == id);
                    if (group != null)
                    {
                        FGroups.Remove(group);
                        deleted.Add(GroupXml(group, null));
                    }
                }
                return GroupsXml(deleted);
            }
        }

        private XElement CreateTask(EngineCommand aCommand)
        {
            lock (FLock)
            {
                GroupRec group = FindGroup(GroupIdOf(aCommand));
                List<XElement> tasks = new List<XElement>();
                foreach (XElement sent in Tasks(aCommand).ToList())
                {
                    string buffer = EngineCommand.Value(sent.Element("ScanText")) ?? EngineCommand.Value(sent.Element("BufferText")) ?? string.Empty;
                    List<XElement> scanJobs = ScanJobs(buffer);
                    // a task whose scan text lists jobs (the add-job wizard's) makes one job of each
                    foreach (XElement scanJob in scanJobs.Count > 0 ? scanJobs : new List<XElement> { null })
                    {
                        JobRec job = new JobRec { ID = (FNextJobID++).ToString(CultureInfo.InvariantCulture) };
                        CopyFields(sent, job);
                        job.Buffer = buffer;
                        if (scanJob != null)
                            TakeScanJob(scanJob, job);
                        KeepText(job, scanJob == null ? null : scanJob.Parent);
                        group.Jobs.Add(job);
                        tasks.Add(TaskXml(job, job.SQL, false));
                    }
                }
                group.Modified = DateTime.Now;
                return GroupsXml(new[] { GroupXml(group, tasks) });
            }
        }

        /// <summary>The Job elements a scan text lists (what to scan: a file, a database object, SQL text); none for plain SQL.</summary>
        private static List<XElement> ScanJobs(string aBuffer)
        {
            string text = aBuffer.TrimStart();
            if (!text.StartsWith("<", StringComparison.Ordinal))
                return new List<XElement>();
            try
            {
                return XElement.Parse(text).DescendantsAndSelf("Job").Where(j => j.Attribute("Type") != null).ToList();
            }
            catch (System.Xml.XmlException)
            {
                return new List<XElement>();
            }
        }

        /// <summary>Names, types and fills a job from the Job element it was listed as: its SQL text, else the file it names.</summary>
        private static void TakeScanJob(XElement aScanJob, JobRec aJob)
        {
            string type = (string)aScanJob.Attribute("Type") ?? string.Empty;
            string subType = (string)aScanJob.Attribute("SubType") ?? string.Empty;
            string name = EngineCommand.Value(aScanJob.Element("Name")) ?? string.Empty;
            string path = EngineCommand.Value(aScanJob.Element("PathORSchema")) ?? string.Empty;
            string sql = EngineCommand.Value(aScanJob.Element("SQLText")) ?? string.Empty;
            string objectType;
            if (type == "SQLFrom") objectType = "FileBuffer";
            else if (type == "PARepository") objectType = "PARepository";
            else if (type == "File" || type == "Object") objectType = type + (subType == "NOTAssigned" || subType.Length == 0 ? "Unknown" : subType);
            else objectType = type + "Unknown";
            if (name.Length == 0)
                name = type == "SQLFrom" ? "SQL text " + aJob.ID : System.IO.Path.GetFileName(path);
            SetField(aJob, "ObjectType", objectType);
            SetField(aJob, "ObjectName", name);
            SetField(aJob, "ObjSchemaPath", path);
            if (aJob.Fields.All(f => f.Name != "Name" || f.Value.Length == 0))
                SetField(aJob, "Name", name);
            string parsing = EngineCommand.Value(aScanJob.Element("ParsingSchema")) ?? string.Empty;
            if (parsing.Length > 0)
                SetField(aJob, "ParsingSchema", parsing);
            aJob.Buffer = sql.Length > 0 ? sql : System.IO.File.Exists(path) ? System.IO.File.ReadAllText(path) : string.Empty;
        }

        /// <summary>
        /// Keeps the job's text in a file of the queue's folder (the Path and SpoolFileExt of the
        /// job group it was listed in; the temporary folder otherwise), named after the job.
        /// </summary>
        private static void KeepText(JobRec aJob, XElement aJobGroup)
        {
            string folder = aJobGroup == null ? null : (string)aJobGroup.Attribute("Path");
            string ext = (aJobGroup == null ? null : (string)aJobGroup.Attribute("SpoolFileExt")) ?? ".spf";
            if (aJob.BufferFile != null)
                folder = System.IO.Path.GetDirectoryName(aJob.BufferFile);
            else if (string.IsNullOrEmpty(folder))
                folder = System.IO.Path.GetTempPath();
            System.IO.Directory.CreateDirectory(folder);
            if (aJob.BufferFile == null)
                aJob.BufferFile = System.IO.Path.Combine(folder, "Job" + aJob.ID + "-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ext);
            System.IO.File.WriteAllText(aJob.BufferFile, aJob.Buffer);
        }

        private static void SetField(JobRec aJob, string aName, string aValue)
        {
            aJob.Fields.RemoveAll(f => f.Name == aName);
            aJob.Fields.Add(EngineXml.Node(aName, aValue));
        }

        private static void CopyFields(XElement aSent, JobRec aJob)
        {
            foreach (XElement field in aSent.Elements())
            {
                // a job sent with its submitter unset (-1) keeps the submitter it has
                if (FJobOwnFields.Contains(field.Name.LocalName) || field.HasElements || (field.Name.LocalName == "RequestBy" && field.Value == "-1"))
                    continue;
                aJob.Fields.RemoveAll(f => f.Name == field.Name);
                aJob.Fields.Add(new XElement(field));
            }
        }

        private XElement ModifyTask(EngineCommand aCommand)
        {
            lock (FLock)
            {
                GroupRec group = FindGroup(GroupIdOf(aCommand));
                List<XElement> tasks = new List<XElement>();
                foreach (XElement sent in Tasks(aCommand))
                {
                    JobRec job = FindJob(group, EngineCommand.Value(sent.Element("ID")));
                    CopyFields(sent, job);
                    string buffer = EngineCommand.Value(sent.Element("ScanText"));
                    if (buffer != null && buffer != job.Buffer)
                    {
                        // A new text makes the scanned SQL out of date.
                        job.Buffer = buffer;
                        KeepText(job, null);
                        job.SQL.Clear();
                        job.Status = "None";
                    }
                    tasks.Add(TaskXml(job, job.SQL, false));
                }
                return GroupsXml(new[] { GroupXml(group, tasks) });
            }
        }

        private static JobRec FindJob(GroupRec aGroup, string aID)
        {
            JobRec job = aGroup.Jobs.FirstOrDefault(j => j.ID == aID);
            if (job == null)
                throw new EngineException("NoSuchTask", "There is no job " + (aID ?? "(none)") + " in batch " + aGroup.ID + ".");
            return job;
        }

        private XElement DeleteTasks(EngineCommand aCommand, bool aAll)
        {
            lock (FLock)
            {
                GroupRec group = FindGroup(GroupIdOf(aCommand));
                List<XElement> deleted = new List<XElement>();
                List<JobRec> jobs = aAll ? group.Jobs.ToList()
                    : Tasks(aCommand).Select(t => FindJob(group, EngineCommand.Value(t.Element("ID")))).ToList();
                foreach (JobRec job in jobs)
                {
                    group.Jobs.Remove(job);
                    deleted.Add(new XElement("Task", EngineXml.Node("ID", job.ID)));
                }
                group.Modified = DateTime.Now;
                return GroupsXml(new[] { GroupXml(group, deleted) });
            }
        }

        private XElement GetTasks(EngineCommand aCommand, bool aWithBuffer)
        {
            lock (FLock)
            {
                GroupRec group = FindGroup(GroupIdOf(aCommand));
                List<string> asked = Tasks(aCommand).Select(t => EngineCommand.Value(t.Element("ID"))).Where(id => id != null).ToList();
                IEnumerable<JobRec> jobs = asked.Count > 0 ? asked.Select(id => FindJob(group, id)) : group.Jobs;
                return GroupsXml(new[] { GroupXml(group, jobs.Select(j => TaskXml(j, aWithBuffer ? new SqlRec[0] : null, aWithBuffer)).ToList()) });
            }
        }

        #endregion

        #region scanned SQL

        /// <summary>The asked jobs with their SQL (only the asked SQL where a job names some).</summary>
        private XElement GetSQL(EngineCommand aCommand)
        {
            lock (FLock)
            {
                GroupRec group = FindGroup(GroupIdOf(aCommand));
                List<XElement> tasks = new List<XElement>();
                foreach (XElement sent in Tasks(aCommand))
                {
                    JobRec job = FindJob(group, EngineCommand.Value(sent.Element("ID")));
                    List<int> ids = SqlIdsOf(sent);
                    tasks.Add(TaskXml(job, ids.Count == 0 ? job.SQL : job.SQL.Where(s => ids.Contains(s.ID)), false));
                }
                return GroupsXml(new[] { GroupXml(group, tasks) });
            }
        }

        /// <summary>
        /// A scanned SQL of the queue (batch aSectionID, job aTaskID, SQL aSqlID; the job's first
        /// SQL when aSqlID is -1): its text, its alternatives' texts and the job's connection
        /// profile; null when there is no such SQL.
        /// </summary>
        public Tuple<string, List<string>, string> FindSql(string aSectionID, string aTaskID, int aSqlID)
        {
            lock (FLock)
            {
                GroupRec group = FGroups.FirstOrDefault(g => g.ID == aSectionID);
                JobRec job = group == null ? null : group.Jobs.FirstOrDefault(j => j.ID == aTaskID);
                SqlRec sql = job == null ? null : aSqlID < 0 ? job.SQL.FirstOrDefault() : job.SQL.FirstOrDefault(q => q.ID == aSqlID);
                if (sql == null)
                    return null;
                XElement profile = job.Fields.FirstOrDefault(f => f.Name.LocalName == "ExeConnectionProfile" && f.Value.Length > 0)
                    ?? job.Fields.FirstOrDefault(f => f.Name.LocalName == "ConnectionProfile");
                return Tuple.Create(sql.Text, sql.Alts.Select(a => a.Text).ToList(), profile == null ? null : EngineCommand.Value(profile));
            }
        }

        /// <summary>
        /// Makes aText the best alternative of a queue SQL (a lab session's choice, the user's: kept as
        /// its user-defined alternative under the user's criterion): an alternative with that text
        /// is added when the SQL has none.
        /// </summary>
        public void SetBestFromLab(string aSectionID, string aTaskID, int aSqlID, string aText)
        {
            lock (FLock)
            {
                GroupRec group = FindGroup(aSectionID);
                JobRec job = FindJob(group, aTaskID);
                SqlRec sql = aSqlID < 0 ? job.SQL.FirstOrDefault() : job.SQL.FirstOrDefault(q => q.ID == aSqlID);
                if (sql == null)
                    throw new EngineException("NoSuchSQL", "Job " + aTaskID + " has no SQL " + aSqlID + ".");
                AltRec alt = sql.Alts.FirstOrDefault(a => a.Text == aText);
                if (alt == null)
                {
                    alt = new AltRec { ID = sql.Alts.Select(a => a.ID).DefaultIfEmpty(0).Max() + 1, Text = aText, Cost = SqlText.Cost(aText) };
                    sql.Alts.Add(alt);
                }
                sql.BestAltID = sql.UserAltID = alt.ID;
                sql.Criterion = 1;
            }
        }

        /// <summary>Records that the jobs' optimized script went back to their caller.</summary>
        private XElement MarkReturned(EngineCommand aCommand)
        {
            lock (FLock)
            {
                GroupRec group = FindGroup(GroupIdOf(aCommand));
                List<XElement> tasks = new List<XElement>();
                foreach (XElement sent in Tasks(aCommand))
                {
                    JobRec job = FindJob(group, EngineCommand.Value(sent.Element("ID")));
                    job.Status = "RtnCompletedJob";
                    tasks.Add(TaskXml(job, new SqlRec[0], false));
                }
                return GroupsXml(new[] { GroupXml(group, tasks) });
            }
        }

        /// <summary>The asked jobs' statements (their best alternative where one was found) for index analysis.</summary>
        private XElement StatementsOf(EngineCommand aCommand)
        {
            lock (FLock)
            {
                GroupRec group = FindGroup(GroupIdOf(aCommand));
                XElement statements = new XElement("STATEMENTS");
                foreach (XElement sent in Tasks(aCommand))
                {
                    JobRec job = FindJob(group, EngineCommand.Value(sent.Element("ID")));
                    foreach (SqlRec sql in job.SQL.Where(q => SqlText.IsOptimizable(q.Text)))
                    {
                        AltRec best = sql.Alts.FirstOrDefault(a => a.ID == sql.BestAltID);
                        statements.Add(new XElement("STATEMENT", new XAttribute("ID", job.ID + "." + sql.ID),
                            EngineXml.Node("SQLText", best != null ? best.Text : sql.Text),
                            EngineXml.Node("ParsingSchema", sql.ParsingSchema ?? string.Empty)));
                    }
                }
                return new XElement("Groups", statements);
            }
        }

        /// <summary>The asked group's jobs that hold paused work, with their connections and paused SQL.</summary>
        /// <summary>The group's paused jobs; asked whether it is paused (aAskingIfPaused), a group with none
        /// answers one task marked EmptyTask.</summary>
        private XElement Paused(EngineCommand aCommand, bool aAskingIfPaused)
        {
            lock (FLock)
            {
                GroupRec group = FindGroup(GroupIdOf(aCommand));
                List<XElement> tasks = new List<XElement>();
                foreach (JobRec job in group.Jobs)
                {
                    List<SqlRec> paused = job.SQL.Where(q => q.Status.Contains("Pause")).ToList();
                    if (job.Status.Contains("Pause") || paused.Count > 0)
                        tasks.Add(TaskXml(job, paused, false));
                }
                if (aAskingIfPaused && tasks.Count == 0)
                    tasks.Add(new XElement("Task", EngineXml.Node("EmptyTask", "1")));
                return GroupsXml(new[] { GroupXml(group, tasks) });
            }
        }

        private XElement SetTaskStatus(EngineCommand aCommand)
        {
            lock (FLock)
            {
                GroupRec group = FindGroup(GroupIdOf(aCommand));
                List<XElement> tasks = new List<XElement>();
                foreach (XElement sent in Tasks(aCommand))
                {
                    JobRec job = FindJob(group, EngineCommand.Value(sent.Element("ID")));
                    string status = EngineCommand.Value(sent.Element("TaskStatus"));
                    if (!string.IsNullOrEmpty(status))
                        job.Status = status;
                    tasks.Add(TaskXml(job, new SqlRec[0], false));
                }
                return GroupsXml(new[] { GroupXml(group, tasks) });
            }
        }

        private XElement SetScanStatus(EngineCommand aCommand)
        {
            return ForEachSentSql(aCommand, (sql, sent) =>
            {
                string status = EngineCommand.Value(sent.Element("ScannedSQLStatus"));
                if (!string.IsNullOrEmpty(status))
                    sql.Status = status;
            }, true);
        }

        private XElement ModifyScanSQL(EngineCommand aCommand)
        {
            return ForEachSentSql(aCommand, (sql, sent) =>
            {
                string comment = EngineCommand.Value(sent.Element("Desc"));
                string schema = EngineCommand.Value(sent.Element("ParsingSchema"));
                if (comment != null)
                    sql.Comment = comment;
                bool reparse = schema != null && aCommand.Name == "OptQUpdateSQLLevelSchema";
                if (reparse && schema != sql.ParsingSchema)
                {
                    // parsed anew under the new schema: its alternatives and runs are out of date
                    sql.ParsingSchema = schema;
                    sql.Alts.Clear();
                    sql.BestAltID = sql.UserAltID = null;
                    sql.ElapsedSeconds = null;
                }
                else if (schema != null)
                    sql.ParsingSchema = schema;
                if (reparse)
                    sql.Status = ScannedStatus(sql.Text);
            });
        }

        private XElement UpdateBindVars(EngineCommand aCommand)
        {
            return ForEachSentSql(aCommand, (sql, sent) =>
            {
                XElement binds = sent.Element("Binds");
                if (binds == null)
                    return;
                // The values sent replace the kept ones; the SQL is ready once every variable has one.
                bool filled = EngineCommand.Value(sent.Element("BindVarStatus")) == "ValuesFillAlready"
                    || binds.Elements("Bind").All(b => !string.IsNullOrEmpty((string)b.Attribute("value")));
                sql.BindVars = new List<XElement> { EngineXml.Node("BindVarStatus", filled ? "ValuesFillAlready" : "ValuesRequest"), new XElement(binds) };
                if (sql.Status == FWaitsForConfirmation || sql.Status == FWaitsForValues)
                    sql.Status = WaitingStatus(sql);
            });
        }

        private XElement SetBest(EngineCommand aCommand)
        {
            return ForEachSentSql(aCommand, (sql, sent) =>
            {
                // the criterion the user chose (ChangeBestOptSQL), and the alternative named as the best
                XElement option = sent.Element("BestOptOption");
                int criterion;
                if (option != null && int.TryParse((string)option.Attribute("Criterion"), NumberStyles.Integer, CultureInfo.InvariantCulture, out criterion) && criterion > 0)
                    sql.Criterion = criterion;
                XElement opt = sent.Elements("OptSQL").FirstOrDefault();
                string best = (opt == null ? null : (string)opt.Attribute("ID") ?? EngineCommand.Value(opt.Element("ID"))) ?? EngineCommand.Value(sent.Element("UDBestOptSQLID")) ?? EngineCommand.Value(sent.Element("BestOptSQLIDElap"));
                int id;
                if (best == null || !int.TryParse(best, NumberStyles.Integer, CultureInfo.InvariantCulture, out id) || !sql.Alts.Any(a => a.ID == id))
                    return;
                if (aCommand.Name == "SetBestOptSQL")
                    sql.BestAltID = id;
                else if (aCommand.Name == "SetUDBestOptSQL" || sql.Criterion == 1)
                {
                    sql.UserAltID = id;
                    sql.Criterion = 1;
                }
            });
        }

        /// <summary>Applies aChange to each SQL the command names and answers with those SQL.</summary>
        private XElement ForEachSentSql(EngineCommand aCommand, Action<SqlRec, XElement> aChange, bool aJobStatusFollows = false)
        {
            lock (FLock)
            {
                GroupRec group = FindGroup(GroupIdOf(aCommand));
                List<XElement> tasks = new List<XElement>();
                foreach (XElement sentTask in Tasks(aCommand))
                {
                    JobRec job = FindJob(group, EngineCommand.Value(sentTask.Element("ID")));
                    List<SqlRec> changed = new List<SqlRec>();
                    foreach (XElement sentSql in sentTask.Elements("ScanSQL"))
                    {
                        int id = SqlIdsOf(new XElement("T", sentSql)).DefaultIfEmpty(-1).First();
                        SqlRec sql = job.SQL.FirstOrDefault(s => s.ID == id);
                        if (sql == null)
                            continue;
                        aChange(sql, sentSql);
                        changed.Add(sql);
                    }
                    if (aJobStatusFollows && changed.Count > 0)
                        UpdateJobStatus(job);
                    tasks.Add(TaskXml(job, changed, false));
                }
                return GroupsXml(new[] { GroupXml(group, tasks) });
            }
        }

        #endregion

        #region scan, optimize, execute

        private void Scan(EngineCommand aCommand, Action<XElement> aReply, Func<bool> aIsAborted)
        {
            List<Tuple<GroupRec, JobRec>> jobs;
            lock (FLock)
            {
                GroupRec group = FindGroup(GroupIdOf(aCommand));
                jobs = Tasks(aCommand).Select(t => Tuple.Create(group, FindJob(group, EngineCommand.Value(t.Element("ID"))))).ToList();
            }
            foreach (var pair in jobs)
            {
                GroupRec group = pair.Item1;
                JobRec job = pair.Item2;
                XElement answer;
                lock (FLock)
                {
                    job.Status = "Scanning";
                    answer = JobAnswer(group, job, new SqlRec[0]);
                }
                // Answered outside the lock: the answer may wait for the UI, which may be asking the engine.
                aReply(answer);
                List<string> statements = SqlText.SplitStatements(job.Buffer);
                List<SqlRec> found = new List<SqlRec>();
                bool aborted = false;
                int at = 0;
                foreach (string statement in statements)
                {
                    // each statement is parsed in turn (a time growing with its cost); a stop is seen between them
                    if (aIsAborted() || Run(statement, SqlText.Cost(statement) / 4, aIsAborted) == null)
                    {
                        aborted = true;
                        break;
                    }
                    int offset = Math.Max(0, job.Buffer.IndexOf(statement, at, StringComparison.Ordinal));
                    at = offset + statement.Length;
                    int lineStart = job.Buffer.LastIndexOf('\n', Math.Max(0, offset - 1)) + 1;
                    SqlRec sql = new SqlRec
                    {
                        Text = statement,
                        Cost = SqlText.Cost(statement),
                        Status = ScannedStatus(statement),
                        ExecAfterOpt = ExecutesAfterOptimizing(statement),
                        Offset = offset,
                        Line = job.Buffer.Take(offset).Count(c => c == '\n') + 1,
                        Col = offset - (offset == 0 ? 0 : lineStart) + 1,
                    };
                    // The statement's bind variables are listed without values, for the user to fill in.
                    List<string> binds = SqlText.BindVariables(statement);
                    sql.BindVars.Add(EngineXml.Node("BindVarStatus", binds.Count == 0 ? "NoBindVar" : "ValuesRequest"));
                    if (binds.Count > 0)
                        sql.BindVars.Add(new XElement("Binds", binds.Select((b, i) => new XElement("Bind",
                            new XAttribute("id", (i + 1).ToString(CultureInfo.InvariantCulture)), new XAttribute("clientid", (i + 1).ToString(CultureInfo.InvariantCulture)),
                            new XAttribute("name", b), new XAttribute("null", "true"), new XAttribute("datatype", "VARCHAR2"), new XAttribute("value", "")))));
                    found.Add(sql);
                }
                lock (FLock)
                {
                    if (aborted)
                    {
                        job.Status = "ScanAbort";
                    }
                    else
                    {
                        job.SQL.Clear();
                        job.NextSqlID = 0;
                        foreach (SqlRec sql in found)
                        {
                            sql.ID = job.NextSqlID++;
                            job.SQL.Add(sql);
                        }
                        if (found.Count == 0)
                            job.Status = "NoOptNeededNoScanedSQL";
                        else
                            UpdateJobStatus(job);
                    }
                    job.Modified = group.Modified = DateTime.Now;
                    answer = JobAnswer(group, job, job.SQL);
                }
                // Answered outside the lock: the answer may wait for the UI, which may be asking the engine.
                aReply(answer);
            }
        }

        /// <summary>The SQL a command is about: those its jobs name, or all SQL of the jobs.</summary>
        private List<Tuple<GroupRec, JobRec, SqlRec>> SentSql(EngineCommand aCommand)
        {
            lock (FLock)
            {
                GroupRec group = FindGroup(GroupIdOf(aCommand));
                List<Tuple<GroupRec, JobRec, SqlRec>> result = new List<Tuple<GroupRec, JobRec, SqlRec>>();
                foreach (XElement sent in Tasks(aCommand))
                {
                    JobRec job = FindJob(group, EngineCommand.Value(sent.Element("ID")));
                    List<int> ids = SqlIdsOf(sent);
                    foreach (SqlRec sql in job.SQL.Where(s => ids.Count == 0 || ids.Contains(s.ID)))
                        result.Add(Tuple.Create(group, job, sql));
                }
                return result;
            }
        }

        private void Optimize(EngineCommand aCommand, Action<XElement> aReply, Func<bool> aIsAborted)
        {
            foreach (var item in SentSql(aCommand))
            {
                SqlRec sql = item.Item3;
                XElement answer, groupAnswer;
                lock (FLock)
                {
                    sql.Status = "Optimizing";
                    sql.Alts.Clear();
                    sql.BestAltID = null;
                    answer = JobAnswer(item.Item1, item.Item2, new[] { sql });
                }
                // Answered outside the lock: the answer may wait for the UI, which may be asking the engine.
                aReply(answer);
                bool aborted = false;
                int id = 1;
                foreach (string text in SqlText.Alternatives(sql.Text))
                {
                    // each rewrite is made in turn (a time growing with its cost); a stop is seen between them
                    if (aIsAborted() || Run(text, SqlText.Cost(text) / 4, aIsAborted) == null)
                    {
                        aborted = true;
                        break;
                    }
                    AltRec alt = new AltRec { ID = id++, Text = text, Cost = SqlText.Cost(text) };
                    lock (FLock)
                    {
                        sql.Alts.Add(alt);
                    }
                }
                lock (FLock)
                {
                    if (aborted)
                        sql.Status = "OptAbort";
                    else if (sql.Alts.Count == 0)
                        sql.Status = "NoAlernative";
                    else
                    {
                        sql.BestAltID = sql.Alts.OrderBy(a => a.Cost).First().ID;
                        sql.Status = sql.ExecAfterOpt ? "WaitForExe" : WaitingStatus(sql);
                    }
                    UpdateJobStatus(item.Item2);
                    groupAnswer = aborted ? null : GroupAnswer(item.Item1);
                    answer = JobAnswer(item.Item1, item.Item2, new[] { sql });
                }
                // Answered outside the lock: the answer may wait for the UI, which may be asking the engine.
                if (groupAnswer != null)
                    aReply(groupAnswer);
                aReply(answer);
            }
        }

        private void ExecuteSQL(EngineCommand aCommand, Action<XElement> aReply, Func<bool> aIsAborted)
        {
            ExecuteSQL(SentSql(aCommand), aReply, aIsAborted);
        }

        /// <summary>
        /// The user's go-ahead for the sent statements that wait for it: each that has its bind values
        /// is run as an execution runs it, and the job is answered as it then stands (its statements'
        /// state without their text and alternatives, so that it takes the place of what the program
        /// holds).
        /// </summary>
        private XElement ConfirmExecution(EngineCommand aCommand)
        {
            List<Tuple<GroupRec, JobRec, SqlRec>> sent = SentSql(aCommand);
            ExecuteSQL(sent.Where(s => s.Item3.Status == FWaitsForConfirmation).ToList(), answer => { }, () => false);
            lock (FLock)
            {
                XElement answer = GroupsXml(new[] { GroupXml(FindGroup(GroupIdOf(aCommand)), sent.Select(s => s.Item2).Distinct().Select(j => TaskXml(j, j.SQL, false))) });
                StateOnly(answer);
                // what no longer waits asks nothing more of the user
                foreach (XElement item in answer.Descendants("Task").Concat(answer.Descendants("ScanSQL")).Where(e => e.Element("UserAction") == null))
                    item.Add(EngineXml.Node("UserAction", "None"));
                return answer;
            }
        }

        /// <summary>The answer's statements without their text and alternatives: their state then takes the place of what the program holds.</summary>
        private static XElement StateOnly(XElement aAnswer)
        {
            aAnswer.Descendants("ScanSQL").Elements().Where(e => e.Name == "SQLText" || e.Name == "OptSQL").Remove();
            return aAnswer;
        }

        private void ExecuteSQL(List<Tuple<GroupRec, JobRec, SqlRec>> aSQL, Action<XElement> aReply, Func<bool> aIsAborted)
        {
            foreach (var item in aSQL)
            {
                SqlRec sql = item.Item3;
                List<AltRec> alts;
                XElement answer, groupAnswer;
                lock (FLock)
                {
                    sql.Status = "Executing";
                    alts = sql.Alts.ToList();
                    answer = JobAnswer(item.Item1, item.Item2, new[] { sql });
                }
                // Answered outside the lock: the answer may wait for the UI, which may be asking the engine.
                aReply(answer);
                bool aborted = false;
                double? original = Run(sql.Text, sql.Cost, aIsAborted);
                if (original == null)
                    aborted = true;
                else
                {
                    lock (FLock)
                    {
                        sql.ElapsedSeconds = original;
                    }
                    foreach (AltRec alt in alts)
                    {
                        double? elapsed = Run(alt.Text, alt.Cost, aIsAborted);
                        if (elapsed == null)
                        {
                            aborted = true;
                            break;
                        }
                        lock (FLock)
                        {
                            alt.ElapsedSeconds = elapsed;
                        }
                    }
                }
                lock (FLock)
                {
                    AltRec best = sql.Alts.Where(a => a.ElapsedSeconds.HasValue).OrderBy(a => a.ElapsedSeconds.Value).FirstOrDefault();
                    if (best != null)
                        sql.BestAltID = best.ID;
                    if (aborted)
                        sql.Status = "ExeAbort";
                    else
                        sql.Status = Improvement(sql) > 1 ? "Completed" : "CompletedWithNoImprovement";
                    UpdateJobStatus(item.Item2);
                    groupAnswer = aborted ? null : GroupAnswer(item.Item1);
                    answer = JobAnswer(item.Item1, item.Item2, new[] { sql });
                }
                // Answered outside the lock: the answer may wait for the UI, which may be asking the engine.
                if (groupAnswer != null)
                    aReply(groupAnswer);
                aReply(answer);
            }
        }

        /// <summary>
        /// Runs a statement: takes a time that grows with its estimated cost and measures it; null
        /// when the request was aborted meanwhile.
        /// </summary>
        private static double? Run(string aText, double aCost, Func<bool> aIsAborted)
        {
            Stopwatch watch = Stopwatch.StartNew();
            int total = (int)Math.Min(2000, aCost * MillisecondsPerCost);
            while (watch.ElapsedMilliseconds < total)
            {
                if (aIsAborted())
                    return null;
                Thread.Sleep(Math.Min(10, Math.Max(1, total - (int)watch.ElapsedMilliseconds)));
            }
            return aIsAborted() ? (double?)null : Math.Round(watch.Elapsed.TotalSeconds, 4);
        }

        private static void UpdateJobStatus(JobRec aJob)
        {
            aJob.Modified = DateTime.Now;
            if (aJob.SQL.Any(s => s.Status.Contains("Pause")))
                aJob.Status = "Pause";
            else if (aJob.SQL.Any(s => s.Status.EndsWith("Abort", StringComparison.Ordinal)))
                aJob.Status = "WaitForUserErrorAborted";
            else if (aJob.SQL.All(s => s.Status == "CompletedWithNotOptimized" || s.Status == "InvalidSQLNoOpt" || s.Status == "IgnoredByUser"))
                aJob.Status = "NoOptNeededAll";
            else if (aJob.SQL.All(s => s.Status.StartsWith("Completed", StringComparison.Ordinal) || s.Status == "InvalidSQLNoOpt" || s.Status == "NoAlernative" || s.Status == "IgnoredByUser"
                    || s.Status == FWaitsForConfirmation || s.Status == FWaitsForValues))
                aJob.Status = aJob.SQL.Any(s => s.Status == "Completed" || ((s.Status == FWaitsForConfirmation || s.Status == FWaitsForValues) && Alt(s, s.BestAltID) != null && Alt(s, s.BestAltID).Cost < s.Cost))
                    ? "CompletedAll" : "NoImprovement";
            else
                aJob.Status = "Working";
        }

        #endregion
    }
}
