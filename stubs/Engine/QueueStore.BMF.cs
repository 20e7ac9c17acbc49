// Stand-in for the native queue engine's hand-over to the benchmark program (OptQEngLib.dll:
// RequestBMFVersion, SendJobToBMF): it tells the installed benchmark program's version, and starts
// it with a command file holding a job's statements and the alternatives the BMFOptions ask for.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace Quest.Tuning.Engine
{
    internal sealed partial class QueueStore
    {
        /// <summary>Where the benchmark program is: the path in BMF_EXE, else BMF\BMF.exe beside the program.</summary>
        private static string BMFPath()
        {
            string path = Environment.GetEnvironmentVariable("BMF_EXE");
            return string.IsNullOrWhiteSpace(path) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BMF", "BMF.exe") : path.Trim();
        }

        /// <summary>The installed benchmark program's file version; empty when it is not installed.</summary>
        private static string InstalledBMFVersion()
        {
            string path = BMFPath();
            if (!File.Exists(path))
                return string.Empty;
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(path);
            return string.Format(CultureInfo.InvariantCulture, "{0}.{1}.{2}", info.FileMajorPart, info.FileMinorPart, info.FileBuildPart);
        }

        /// <summary>The asked batch with one task carrying the benchmark program's version.</summary>
        private XElement BMFVersion(EngineCommand aCommand)
        {
            lock (FLock)
            {
                GroupRec group = FindGroup(GroupIdOf(aCommand));
                XElement task = new XElement("Task", EngineXml.Node("BMFVersion", InstalledBMFVersion()));
                return GroupsXml(new[] { GroupXml(group, new[] { task }) });
            }
        }

        /// <summary>
        /// Writes the command for the sent job's statements (each with the alternatives its BMFOptions
        /// ask for) into a file in the temporary folder and starts the benchmark program on it; answers
        /// the job with those statements.
        /// </summary>
        private XElement SendToBMF(EngineCommand aCommand)
        {
            string version = InstalledBMFVersion();
            if (version.Length == 0)
                throw new EngineException("BMFNotInstalled", "The benchmark program is not installed at " + BMFPath() + ".");
            XElement command;
            lock (FLock)
            {
                GroupRec group = FindGroup(GroupIdOf(aCommand));
                XElement sent = Tasks(aCommand).First();
                JobRec job = FindJob(group, EngineCommand.Value(sent.Element("ID")));
                XElement options = sent.Element("BMFOptions") ?? new XElement("BMFOptions");
                XElement connect = options.Element("ConnectInfo") ?? new XElement("ConnectInfo");
                bool newer = new Version(version) > new Version(5, 7, int.MaxValue);
                command = new XElement("Command", new XAttribute("Name", newer ? "SQLScalability" : "CapacityTest"), new XAttribute("Type", "Oracle"));
                if (newer)
                    command.Add(new XAttribute("CallingProgram", "Optimization Queue"));
                string mode = EngineCommand.Value(connect.Element("ConnOption")) ?? string.Empty;
                command.Add(new XElement("Connection",
                    new XAttribute("Server", EngineCommand.Value(connect.Element("ConnServer")) ?? string.Empty),
                    new XAttribute("User", EngineCommand.Value(connect.Element("ConnUser")) ?? string.Empty),
                    new XAttribute("Password", EngineCommand.Value(connect.Element("ConnPwd")) ?? string.Empty),
                    new XAttribute("Mode", mode.IndexOf("SYSDBA", StringComparison.OrdinalIgnoreCase) >= 0 ? "SYSDBA"
                        : mode.IndexOf("SYSOPER", StringComparison.OrdinalIgnoreCase) >= 0 ? "SYSOPER" : string.Empty)));
                command.Add(new XElement("Context"));
                List<int> ids = SqlIdsOf(sent);
                List<SqlRec> statements = job.SQL.Where(s => ids.Count == 0 || ids.Contains(s.ID)).ToList();
                XElement binds = new XElement("Binds");
                foreach (XElement bind in statements.SelectMany(s => s.BindVars).Where(b => b.Name.LocalName == "Binds").SelectMany(b => b.Elements("Bind")))
                    binds.Add(new XElement("Bind", new XAttribute("id", (string)bind.Attribute("name") ?? string.Empty),
                        new XAttribute("null", string.IsNullOrEmpty((string)bind.Attribute("value")) ? "True" : "False"),
                        new XElement("Datatype", new XCData((string)bind.Attribute("datatype") ?? string.Empty)),
                        new XElement("Value", new XCData((string)bind.Attribute("value") ?? string.Empty))));
                command.Add(binds);
                XElement sqls = new XElement("Sqls");
                foreach (SqlRec sql in statements)
                {
                    if (Asked(options, "OriginalSQLIncluded") != null)
                        sqls.Add(BMFSql("SQL " + (sql.ID + 1), sql.Text));
                    foreach (AltRec alt in ChosenAlts(sql, options))
                        sqls.Add(BMFSql("SQL " + (sql.ID + 1) + " Alt " + alt.ID, alt.Text));
                }
                command.Add(sqls);
            }
            string file = Path.Combine(Path.GetTempPath(), "BMFCommand_" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(file, new XDocument(command).ToString(), Encoding.UTF8);
            try
            {
                using (Process.Start(new ProcessStartInfo(BMFPath(), "\"" + file + "\"") { UseShellExecute = false }))
                {
                }
            }
            catch (System.ComponentModel.Win32Exception e)
            {
                throw new EngineException("BMFNotStarted", "The benchmark program " + BMFPath() + " could not be started: " + e.Message);
            }
            return GetSQL(aCommand);
        }

        private static XElement Asked(XElement aOptions, string aOption)
        {
            return aOptions.Elements("BMFOption").FirstOrDefault(o => EngineCommand.Value(o) == aOption);
        }

        /// <summary>
        /// The alternatives the options ask for: the best ones by elapsed time and by first-row time
        /// (the stand-in times both alike), all that beat the original or the first Num; by estimated
        /// cost where a statement was not run; and the user's chosen best alternative (SetUDBestOptSQL).
        /// </summary>
        private static IEnumerable<AltRec> ChosenAlts(SqlRec aSQL, XElement aOptions)
        {
            List<AltRec> chosen = new List<AltRec>();
            bool timed = aSQL.ElapsedSeconds.HasValue && aSQL.Alts.Any(a => a.ElapsedSeconds.HasValue);
            Func<AltRec, double> measure = a => timed ? a.ElapsedSeconds ?? double.MaxValue : a.Cost;
            double original = timed ? aSQL.ElapsedSeconds.Value : aSQL.Cost;
            List<AltRec> faster = aSQL.Alts.Where(a => measure(a) < original).OrderBy(measure).ToList();
            foreach (string option in new[] { "BestElapsedTimeSQLIncluded", "BestResponseTimeSQLIncluded" })
            {
                XElement asked = Asked(aOptions, option);
                if (asked == null)
                    continue;
                int num;
                chosen.AddRange((string)asked.Attribute("All") == "TRUE" ? faster
                    : faster.Take(int.TryParse((string)asked.Attribute("Num"), out num) ? Math.Max(num, 0) : 0));
            }
            if (Asked(aOptions, "UserDefindSQLIncluded") != null)
                chosen.AddRange(aSQL.Alts.Where(a => a.ID == aSQL.BestAltID));
            return chosen.Distinct();
        }

        private static XElement BMFSql(string aName, string aText)
        {
            return new XElement("Sql", new XAttribute("SQLName", aName), new XCData(WebUtility.HtmlEncode(aText)));
        }
    }
}
