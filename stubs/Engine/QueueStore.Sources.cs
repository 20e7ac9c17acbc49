// Stand-in for the engine's reading of the groups of two other modules of the product, the SQL
// scanner and the SQL inspector, that the add-job wizard adds jobs from (ScannerGetGroups,
// ScannerGetGroupJobs, InspectorGetGroups, InspectorGetGroupJobs of OptQEngLib.dll). Those modules
// are not here, so a group is a database the queue's jobs connect to: the scanner's jobs are the
// views of the connected user's schema (each with its query), the inspector's are the statements
// that database has run, as PostgreSQL's statistics (pg_stat_statements) keep them, its
// placeholders written as bind variables. Each group, then each job list, is its own message,
// followed by an end message, as the program reads them.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Quest.Tuning.Engine
{
    internal sealed partial class QueueStore
    {
        /// <summary>Answers one of the four commands; false for any other.</summary>
        private bool AnswerSources(EngineCommand aCommand, Action<XElement> aReply)
        {
            switch (aCommand.Name)
            {
                case "ScannerGetGroups":
                    foreach (string profile in KnownProfiles())
                        aReply(new XElement("JobGroup", new XAttribute("Path", Shown(profile))));
                    break;
                case "InspectorGetGroups":
                    foreach (string profile in KnownProfiles())
                        aReply(new XElement("InspectorGroup", new XAttribute("ID", Shown(profile)), new XAttribute("Name", Shown(profile))));
                    break;
                case "ScannerGetGroupJobs":
                    XElement group = aCommand.All("JobGroup").FirstOrDefault();
                    string scanned = ProfileShownAs(group == null ? null : (string)group.Attribute("Path"));
                    aReply(new XElement("JobGroup", new XAttribute("Path", Shown(scanned)), OnDatabase(scanned, Views)));
                    break;
                case "InspectorGetGroupJobs":
                    XElement inspected = aCommand.All("InspectorGroup").FirstOrDefault();
                    aReply(new XElement("Jobs", OnDatabase(ProfileShownAs(inspected == null ? null : (string)inspected.Attribute("ID")), RunStatements)));
                    break;
                default:
                    return false;
            }
            aReply(new XElement("Message", new XAttribute("End", "True")));
            return true;
        }

        /// <summary>The connection profiles (user/password@database) of the queue's jobs, each once.</summary>
        private List<string> KnownProfiles()
        {
            lock (FLock)
                return FGroups.SelectMany(g => g.Jobs).SelectMany(j => j.Fields)
                    .Where(f => f.Name.LocalName == "ConnectionProfile" || f.Name.LocalName == "ExeConnectionProfile")
                    .Select(f => EngineCommand.Value(f) ?? string.Empty).Where(p => p.Contains("@"))
                    .Distinct(StringComparer.OrdinalIgnoreCase).ToList();
        }

        /// <summary>A profile as a group is named: user@database, without the password.</summary>
        private static string Shown(string aProfile)
        {
            return Regex.Replace(aProfile, "/[^@]*@", "@");
        }

        private string ProfileShownAs(string aShown)
        {
            string profile = KnownProfiles().FirstOrDefault(p => string.Equals(Shown(p), aShown, StringComparison.OrdinalIgnoreCase));
            if (profile == null)
                throw new EngineException("NoSuchGroup", "There is no group " + aShown + ".");
            return profile;
        }

        /// <summary>The connected user's views, a job each with the view's query.</summary>
        private static List<XElement> Views(DbConnection aConnection)
        {
            string owner = UserOf(aConnection);
            return LabStore.Query(aConnection, "SELECT view_name, text FROM all_views WHERE owner = :owner ORDER BY view_name", "owner", owner)
                .Select(r => ScanJob("Object", "View", Convert.ToString(r[0]), owner, Convert.ToString(r[1]))).ToList();
        }

        /// <summary>The statements run on the database by the connected user (its own queries of the dictionary left out), most run first.</summary>
        private static List<XElement> RunStatements(DbConnection aConnection)
        {
            string owner = UserOf(aConnection);
            List<XElement> jobs = new List<XElement>();
            foreach (object[] row in LabStore.Query(aConnection, "SELECT s.query FROM pg_stat_statements s JOIN pg_roles r ON r.oid = s.userid"
                + " JOIN pg_database d ON d.oid = s.dbid WHERE d.datname = current_database() AND r.rolname = current_user"
                + " GROUP BY s.query ORDER BY sum(s.calls) DESC, s.query"))
            {
                string text = Convert.ToString(row[0]).Trim();
                if (!Regex.IsMatch(text, @"^(SELECT|WITH|INSERT|UPDATE|DELETE|MERGE)\b", RegexOptions.IgnoreCase)
                    || Regex.IsMatch(text, @"\b(pg_\w+|sys\.\w+|all_\w+|user_\w+|dba_\w+|session_\w+|v\$\w+|sys_context|dbms_\w+|dual|hashtext|information_schema|current_database|current_schema)\b", RegexOptions.IgnoreCase))
                    continue;
                string sql = Regex.Replace(text, @"\$(\d+)", ":$1");
                jobs.Add(ScanJob("Inspector", "Unknown", "SQL " + (jobs.Count + 1), owner, sql));
            }
            return jobs;
        }

        private static XElement ScanJob(string aType, string aSubType, string aName, string aSchema, string aSQL)
        {
            return new XElement("Job", new XAttribute("Type", aType), new XAttribute("SubType", aSubType),
                EngineXml.Node("Name", aName), EngineXml.Node("PathORSchema", aSchema), EngineXml.Node("ParsingSchema", aSchema),
                EngineXml.Node("SQLText", aSQL));
        }

        private static string UserOf(DbConnection aConnection)
        {
            return Convert.ToString(Scalar(aConnection, "SELECT user FROM dual")).ToUpperInvariant();
        }
    }
}
