// Stand-in for the optimization-queue engine's capture of bind values (CaptureBindVars of
// OptQEngLib.dll), which finds on the job's database the values a statement's bind variables are
// run with. Here each bind variable is matched with the column the statement compares it with (a
// column of one of the statement's tables, as the dictionary lists them) and takes the value that
// column holds most often, read through the Oracle client with the job's connection. A bind
// variable compared with no column, or whose column holds no value, is answered without a data
// type: no value found.
// It also stands in for the engine's part in returning a job's optimized script to the program that
// sent the job: a job sent with the key GenKey is given a key of its own, which its caller waits
// under, and the script's request is answered with each statement that has a best alternative.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Devart.Data.Oracle;

namespace Quest.Tuning.Engine
{
    internal sealed partial class QueueStore
    {
        private const string FOperator = @"(?:=|<>|!=|\^=|>=|<=|>|<|(?:NOT\s+)?LIKE|(?:NOT\s+)?IN\s*\(|BETWEEN)";

        /// <summary>The asked SQL with their bind variables as captured (the kept binds are left as they are).</summary>
        private XElement CaptureBindVars(EngineCommand aCommand)
        {
            List<Tuple<GroupRec, JobRec, SqlRec>> asked = SentSql(aCommand);
            List<XElement> tasks = new List<XElement>();
            foreach (var item in asked)
            {
                string text, profile, schema;
                List<XElement> binds;
                lock (FLock)
                {
                    text = item.Item3.Text;
                    binds = item.Item3.BindVars.Where(b => b.Name == "Binds").SelectMany(b => b.Elements("Bind")).Select(b => new XElement(b)).ToList();
                    XElement exe = item.Item2.Fields.FirstOrDefault(f => f.Name.LocalName == "ExeConnectionProfile" && f.Value.Length > 0)
                        ?? item.Item2.Fields.FirstOrDefault(f => f.Name.LocalName == "ConnectionProfile");
                    profile = EngineCommand.Value(exe);
                    schema = item.Item3.ParsingSchema ?? EngineCommand.Value(item.Item2.Fields.FirstOrDefault(f => f.Name.LocalName == "ParsingSchema"));
                    // with no parsing schema, an unqualified table is the connected user's
                    if (string.IsNullOrEmpty(schema) && profile != null)
                        schema = profile.Split('/', '@')[0];
                }
                if (binds.Count > 0)
                    OnDatabase(profile, connection => { foreach (XElement bind in binds) Capture(connection, text, schema, bind); return 0; });
                lock (FLock)
                {
                    XElement task = TaskXml(item.Item2, new[] { item.Item3 }, false);
                    // the captured values in the kept binds' place, before the alternatives (where the reader takes binds)
                    XElement scan = task.Element("ScanSQL");
                    if (scan.Element("Binds") != null)
                        scan.Element("Binds").ReplaceWith(new XElement("Binds", binds));
                    tasks.Add(task);
                }
            }
            lock (FLock)
                return GroupsXml(new[] { GroupXml(FindGroup(GroupIdOf(aCommand)), tasks) });
        }

        /// <summary>Gives each new job of the answer that asks for a key (GenKey) a key of its own, in the job and the answer.</summary>
        private XElement GiveCallerKeys(XElement aAnswer)
        {
            lock (FLock)
            {
                foreach (XElement task in aAnswer.Descendants("Task").Where(t => EngineCommand.Value(t.Element("QAITKey")) == "GenKey"))
                {
                    string id = EngineCommand.Value(task.Element("ID"));
                    JobRec job = FGroups.SelectMany(g => g.Jobs).First(j => j.ID == id);
                    SetField(job, "QAITKey", "Job" + id + "-" + Guid.NewGuid().ToString("N").Substring(0, 12));
                    task.Element("QAITKey").ReplaceWith(new XElement(job.Fields.Last()));
                }
                return aAnswer;
            }
        }

        /// <summary>
        /// Answers a request for a job's optimized script with a message for each statement of the
        /// asked jobs that has a best alternative: that statement with only its best alternative,
        /// which takes its place in the script.
        /// </summary>
        private void ReturnScript(EngineCommand aCommand, Action<XElement> aReply)
        {
            List<XElement> answers = new List<XElement>();
            lock (FLock)
                foreach (var item in SentSql(aCommand).Where(i => Chosen(i.Item3) != null))
                    answers.Add(JobAnswer(item.Item1, item.Item2, new[] { item.Item3 }));
            // answered outside the lock: the answer may wait for the UI, which may be asking the engine
            foreach (XElement answer in answers)
                aReply(BestOnly(answer));
        }

        /// <summary>Fills aBind with the value its column holds most often; without a data type when none is found.</summary>
        private static void Capture(DbConnection aConnection, string aSQL, string aSchema, XElement aBind)
        {
            string name = (string)aBind.Attribute("name");
            aBind.SetAttributeValue("datatype", string.Empty);
            aBind.SetAttributeValue("null", "true");
            aBind.SetAttributeValue("value", string.Empty);
            string text = Regex.Replace(aSQL, @"'([^']|'')*'|--[^\n]*|/\*.*?\*/", " ", RegexOptions.Singleline);
            string bind = Regex.Escape(name) + @"(?![\w$#])";
            Match m = Regex.Match(text, @"(?:([A-Za-z_][\w$#]*)\.)?([A-Za-z_][\w$#]*)\s*" + FOperator + @"\s*" + bind, RegexOptions.IgnoreCase);
            if (!m.Success)
                m = Regex.Match(text, bind + @"\s*" + FOperator + @"\s*(?:([A-Za-z_][\w$#]*)\.)?([A-Za-z_][\w$#]*)", RegexOptions.IgnoreCase);
            if (!m.Success)
                return;
            string qualifier = m.Groups[1].Value, column = m.Groups[2].Value.ToUpperInvariant();
            // the tables the qualifier names (as the table or its alias) are looked at first
            IEnumerable<string> tables = SqlText.Tables(aSQL).OrderBy(t => qualifier.Length > 0
                && (t.EndsWith(qualifier, StringComparison.OrdinalIgnoreCase) || Regex.IsMatch(text, @"\b" + Regex.Escape(t) + @"\s+(AS\s+)?" + Regex.Escape(qualifier) + @"\b", RegexOptions.IgnoreCase)) ? 0 : 1);
            foreach (string table in tables)
            {
                int dot = table.LastIndexOf('.');
                string owner = (dot > 0 ? table.Substring(0, dot) : aSchema ?? string.Empty).ToUpperInvariant();
                string tableName = table.Substring(dot + 1).ToUpperInvariant();
                object type = Scalar(aConnection, "SELECT data_type FROM all_tab_columns WHERE owner = :owner AND table_name = :tab AND column_name = :col",
                    "owner", owner, "tab", tableName, "col", column);
                if (type == null)
                    continue;
                // the names are the dictionary's own, so they stand in the query as names
                object value = Scalar(aConnection, "SELECT " + column + " FROM " + owner + "." + tableName + " WHERE " + column + " IS NOT NULL GROUP BY " + column
                    + " ORDER BY COUNT(*) DESC, " + column + " FETCH FIRST 1 ROWS ONLY");
                if (value == null)
                    return;
                string dataType = type.ToString();
                if (value is DateTime)
                {
                    dataType = "DateTime (DD-MM-YYYY HH24:MI:SS)";
                    value = ((DateTime)value).ToString("dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                }
                else if (value is decimal)
                    value = ((decimal)value).ToString("0.##########", CultureInfo.InvariantCulture);
                aBind.SetAttributeValue("datatype", FBindDataTypes.Contains(dataType) ? dataType : dataType.Contains("CHAR") ? "VARCHAR2" : "NUMBER");
                aBind.SetAttributeValue("null", "false");
                aBind.SetAttributeValue("value", Convert.ToString(value, CultureInfo.InvariantCulture));
                return;
            }
        }

        /// <summary>The first value of a query whose :name parameters take the values given in pairs; null for no row or a null.</summary>
        private static object Scalar(DbConnection aConnection, string aSQL, params string[] aParameters)
        {
            using (DbCommand command = aConnection.CreateCommand())
            {
                command.CommandText = aSQL;
                for (int i = 0; i + 1 < aParameters.Length; i += 2)
                {
                    DbParameter parameter = command.CreateParameter();
                    parameter.ParameterName = aParameters[i];
                    parameter.Value = aParameters[i + 1];
                    command.Parameters.Add(parameter);
                }
                object value = command.ExecuteScalar();
                return value == DBNull.Value ? null : value;
            }
        }

        /// <summary>Runs aWork on a connection opened with a job's or a lab session's profile (user/password@database); database errors become engine errors.</summary>
        internal static T OnDatabase<T>(string aProfile, Func<DbConnection, T> aWork)
        {
            Match m = Regex.Match(aProfile ?? string.Empty, @"^([^/@]+)/([^@]*)@(.+)$");
            if (!m.Success)
                throw new EngineException("BadConnection", "The connection profile " + aProfile + " is not user/password@database.");
            try
            {
                using (OracleConnection connection = new OracleConnection("User Id=" + m.Groups[1].Value + ";Password=" + m.Groups[2].Value + ";Server=" + m.Groups[3].Value))
                {
                    connection.Open();
                    return aWork(connection);
                }
            }
            catch (DbException ex)
            {
                throw new EngineException("Database", ex.Message);
            }
        }
    }
}
