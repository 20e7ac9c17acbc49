// Stand-in for the optimization-queue part of the native engine (OptQEngLib.dll): the figures it
// answers with, computed from the statements it keeps (classification, best alternatives by each
// criterion, cost and time totals of a job and a batch, batch status) and the user's queue
// preferences it reads (HKEY_CURRENT_USER\Software\SQLTuning\Parameters, where the program keeps them).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Win32;

namespace Quest.Tuning.Engine
{
    internal sealed partial class QueueStore
    {
        /// <summary>The data types a bind variable of a queue job can be given.</summary>
        internal static readonly string[] FBindDataTypes = { "VARCHAR2", "CHAR", "NUMBER", "DATE", "DateTime (DD-MM-YYYY HH24:MI:SS)", "TIMESTAMP", "CLOB" };

        /// <summary>A queue preference as the program stores it; aDefault when never stored.</summary>
        private static string Preference(string aName, string aDefault)
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\SQLTuning\Parameters", false))
                {
                    object value = key == null ? null : key.GetValue(aName);
                    return value == null ? aDefault : value.ToString();
                }
            }
            catch (Exception ex) when (ex is System.Security.SecurityException || ex is UnauthorizedAccessException || ex is System.IO.IOException)
            {
                return aDefault;
            }
        }

        private static bool Preference(string aName, bool aDefault)
        {
            string value = Preference(aName, aDefault ? "T" : "F");
            return value == "T" || string.Equals(value, "True", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The best-alternative criterion the preferences set: elapsed time (2) or first-row time (3).</summary>
        private static int PreferredCriterion()
        {
            return Preference("Best_Alternative_Selected_Elapsed", "Elapsed") == "Response" ? 3 : 2;
        }

        /// <summary>
        /// The statement's class: NoPlan for one the optimizer does not rewrite, Problematic for
        /// three tables or more or a subquery, Complex for a join or a sort, Simple otherwise.
        /// </summary>
        internal static string Classification(string aSQL)
        {
            if (!SqlText.IsOptimizable(aSQL))
                return "NoPlan";
            int tables = SqlText.Tables(aSQL).Count;
            string upper = aSQL.ToUpperInvariant();
            if (tables >= 3 || upper.IndexOf("SELECT", upper.IndexOf("SELECT", StringComparison.Ordinal) + 6, StringComparison.Ordinal) >= 0)
                return "Problematic";
            if (tables == 2 || System.Text.RegularExpressions.Regex.IsMatch(upper, @"\b(ORDER|GROUP)\s+BY\b|\bDISTINCT\b|\bJOIN\b"))
                return "Complex";
            return "Simple";
        }

        /// <summary>What a scanned statement waits for: optimizing when the preferences optimize its class.</summary>
        private static string ScannedStatus(string aSQL)
        {
            if (!SqlText.IsOptimizable(aSQL))
                return "InvalidSQLNoOpt";
            string cls = Classification(aSQL);
            bool optimize = cls == "Problematic" ? Preference("SQL_to_Optimize_Problematic", true)
                : cls == "Complex" ? Preference("SQL_to_Optimize_Complex", true) : Preference("SQL_to_Optimize_Simple", false);
            return optimize ? "WaitForOpt" : "CompletedWithNotOptimized";
        }

        /// <summary>Whether the preferences run statements of this kind after optimizing them.</summary>
        private static bool ExecutesAfterOptimizing(string aSQL)
        {
            string type = SqlText.StatementType(aSQL);
            switch (type)
            {
                case "SELECT":
                case "WITH": return Preference("Execute_SQL_Types_Select", true);
                case "INSERT": return Preference("Execute_SQL_Types_Insert", false);
                case "UPDATE": return Preference("Execute_SQL_Types_Update", false);
                case "DELETE": return Preference("Execute_SQL_Types_Delete", false);
                case "MERGE": return Preference("Execute_SQL_Types_Merge", false);
                default: return false;
            }
        }

        private static AltRec Alt(SqlRec aSQL, int? aID)
        {
            return aSQL.Alts.FirstOrDefault(a => a.ID == aID);
        }

        /// <summary>The alternative of the lowest estimated cost.</summary>
        private static AltRec LowestCost(SqlRec aSQL)
        {
            return aSQL.Alts.OrderBy(a => a.Cost).FirstOrDefault();
        }

        /// <summary>The alternative whose run gave its first row soonest.</summary>
        private static AltRec FastestFirstRow(SqlRec aSQL)
        {
            return aSQL.Alts.Where(a => a.ElapsedSeconds.HasValue).OrderBy(a => a.ResponseSeconds.Value).FirstOrDefault();
        }

        private static string Ratio(double? aOriginal, double? aBest)
        {
            return aOriginal.HasValue && aBest.HasValue && aBest.Value > 0 ? EngineXml.Number(Math.Round(aOriginal.Value / aBest.Value, 2)) : string.Empty;
        }

        private static XElement BestNode(string aName, AltRec aAlt)
        {
            XElement node = EngineXml.Node(aName, aAlt.ID);
            node.Add(new XAttribute("PlanCost", EngineXml.Number(aAlt.Cost)));
            if (aAlt.ElapsedSeconds.HasValue)
            {
                node.Add(new XAttribute("ElaspedTime", EngineXml.Number(aAlt.ElapsedSeconds.Value / 86400.0)));
                node.Add(new XAttribute("ResponsedTime", EngineXml.Number(aAlt.ResponseSeconds.Value / 86400.0)));
            }
            return node;
        }

        /// <summary>The SQL's best alternatives by elapsed and first-row time, by plan cost and the user's choice, with their improvements.</summary>
        private static void AddBest(XElement aScan, SqlRec aSQL)
        {
            AltRec best = Alt(aSQL, aSQL.BestAltID);
            AltRec plan = LowestCost(aSQL);
            AltRec user = Alt(aSQL, aSQL.UserAltID);
            AltRec firstRow = FastestFirstRow(aSQL) ?? best;
            if (best != null)
            {
                aScan.Add(BestNode("BestOptSQLIDElap", best), BestNode("BestOptSQLIDResp", firstRow));
                aScan.Add(EngineXml.Node("ImprovementElap", Ratio(aSQL.ElapsedSeconds, best.ElapsedSeconds)),
                    EngineXml.Node("ImprovementResp", Ratio(aSQL.ResponseSeconds, firstRow.ResponseSeconds)));
                aScan.Add(EngineXml.Node("ImpPlanCostElsp", Ratio(aSQL.Cost, best.Cost)), EngineXml.Node("ImpPlanCostResp", Ratio(aSQL.Cost, firstRow.Cost)));
            }
            if (plan != null)
                aScan.Add(BestNode("BestOptSQLIDPlan", plan), EngineXml.Node("ImprovementPlan", Ratio(aSQL.Cost, plan.Cost)));
            if (user != null)
                aScan.Add(BestNode("UDBestOptSQLID", user), EngineXml.Node("ImprovementUD", Ratio(aSQL.ElapsedSeconds, user.ElapsedSeconds)),
                    EngineXml.Node("ImpPlanCostUD", Ratio(aSQL.Cost, user.Cost)));
        }

        /// <summary>The best alternative by the SQL's criterion: the user's choice (1), the lowest cost (4), else the fastest.</summary>
        private static AltRec Chosen(SqlRec aSQL)
        {
            int criterion = aSQL.Criterion ?? PreferredCriterion();
            return criterion == 1 ? Alt(aSQL, aSQL.UserAltID) : criterion == 4 ? LowestCost(aSQL)
                : criterion == 3 ? FastestFirstRow(aSQL) ?? Alt(aSQL, aSQL.BestAltID) : Alt(aSQL, aSQL.BestAltID);
        }

        /// <summary>The answer about SQL with each SQL's alternatives cut down to its best by its criterion.</summary>
        private XElement BestOnly(XElement aGroups)
        {
            lock (FLock)
            {
                string groupID = EngineCommand.Value(aGroups.Element("Group").Element("ID"));
                GroupRec group = FindGroup(groupID);
                foreach (XElement task in aGroups.Descendants("Task"))
                {
                    JobRec job = FindJob(group, EngineCommand.Value(task.Element("ID")));
                    foreach (XElement scan in task.Elements("ScanSQL"))
                    {
                        AltRec best = Chosen(job.SQL.First(q => q.ID == (int)scan.Attribute("ID")));
                        scan.Elements("OptSQL").Where(o => best == null || (int)o.Attribute("ID") != best.ID).Remove();
                    }
                }
                return aGroups;
            }
        }

        /// <summary>
        /// The answer about SQL without their texts and alternatives: a statement's bind variables
        /// and status, which the program takes in place of what it holds for the statement.
        /// </summary>
        private static XElement BindsOnly(XElement aGroups)
        {
            aGroups.Descendants("ScanSQL").Elements().Where(e => e.Name == "SQLText" || e.Name == "OptSQL").Remove();
            return aGroups;
        }

        /// <summary>Cost, elapsed-time and first-row-time totals of statements: original, best alternative (the original where none).</summary>
        private static double[] Totals(IEnumerable<SqlRec> aSQL)
        {
            double[] totals = new double[6];
            foreach (SqlRec sql in aSQL)
            {
                AltRec best = Alt(sql, sql.BestAltID);
                totals[0] += sql.Cost;
                totals[1] += best != null ? best.Cost : sql.Cost;
                totals[2] += sql.ElapsedSeconds ?? 0;
                totals[3] += best != null && best.ElapsedSeconds.HasValue ? best.ElapsedSeconds.Value : sql.ElapsedSeconds ?? 0;
                AltRec firstRow = FastestFirstRow(sql);
                totals[4] += sql.ResponseSeconds ?? 0;
                totals[5] += firstRow != null ? firstRow.ResponseSeconds.Value : sql.ResponseSeconds ?? 0;
            }
            return totals;
        }

        /// <summary>A batch's cost and time figures, times in days.</summary>
        private static void AddGroupFigures(XElement aGroup, List<SqlRec> aSQL)
        {
            double[] t = Totals(aSQL);
            bool run = aSQL.Any(s => s.ElapsedSeconds.HasValue);
            aGroup.Add(EngineXml.Node("OriginalCost", EngineXml.Number(t[0])), EngineXml.Node("BestAltCost", EngineXml.Number(t[1])),
                EngineXml.Node("TimesOfImprovementInCost", Ratio(t[0], t[1])),
                EngineXml.Node("OriginalElaspedTime", EngineXml.Number(t[2] / 86400.0)), EngineXml.Node("BestAltElaspedTime", EngineXml.Number(t[3] / 86400.0)),
                EngineXml.Node("TimesOfImprovementInTime", run ? Ratio(t[2], t[3]) : string.Empty));
        }

        /// <summary>A job's figures: totals (times in days), statements by class and by improvement, bind data types.</summary>
        private static void AddJobFigures(XElement aTask, JobRec aJob)
        {
            double[] t = Totals(aJob.SQL);
            aTask.Add(EngineXml.Node("TotalCostOrgSQL", EngineXml.Number(t[0])), EngineXml.Node("TotalCostBestAltSQL", EngineXml.Number(t[1])),
                EngineXml.Node("TotalElaspedTimeOrgSQL", EngineXml.Number(t[2] / 86400.0)), EngineXml.Node("TotalElaspedTimeBestAltSQL", EngineXml.Number(t[3] / 86400.0)),
                EngineXml.Node("TotalResponseTimeOrgSQL", EngineXml.Number(t[4] / 86400.0)), EngineXml.Node("TotalResponseTimeBestAltSQL", EngineXml.Number(t[5] / 86400.0)),
                EngineXml.Node("TotalImprovment", aJob.SQL.Any(s => s.ElapsedSeconds.HasValue) ? Ratio(t[2], t[3]) : string.Empty),
                EngineXml.Node("InvalidSQL", aJob.SQL.Count(s => Classification(s.Text) == "NoPlan")),
                EngineXml.Node("LastModified", EngineXml.Date(aJob.Modified)));
            foreach (string cls in new[] { "Problematic", "Complex", "Simple" })
            {
                List<SqlRec> sql = aJob.SQL.Where(s => Classification(s.Text) == cls).ToList();
                aTask.Add(EngineXml.Node(cls + "SQL", sql.Count),
                    EngineXml.Node(cls + "SQLWithImprovement", sql.Count(s => Improvement(s) > 1)),
                    EngineXml.Node(cls + "SQLWithNoImprovement", sql.Count(s => s.Alts.Count > 0 && s.ElapsedSeconds.HasValue && Improvement(s) <= 1)));
            }
            foreach (string type in FBindDataTypes)
                aTask.Add(EngineXml.Node("DataType", type));
        }

        /// <summary>A batch's status from its jobs'.</summary>
        private static string GroupStatus(GroupRec aGroup)
        {
            List<string> jobs = aGroup.Jobs.Select(j => j.Status).ToList();
            if (jobs.Count == 0)
                return "None";
            if (jobs.Any(s => s.EndsWith("Pausing", StringComparison.Ordinal)))
                return "SectionPausing";
            if (jobs.Any(s => s.Contains("Pause")))
                return "SectionPause";
            if (jobs.Any(s => s == "WaitForUserErrorAborted"))
                return "SectionWaitForUserErrorAborted";
            if (jobs.All(s => s == "RtnCompletedJob"))
                return "SectionRtnCompletedJob";
            if (jobs.All(s => s == "CompletedAll" || s == "RtnCompletedJob"))
                return "SectionCompletedAll";
            if (jobs.All(s => s == "NoImprovement"))
                return "SectionNoImprovement";
            if (jobs.All(s => s == "NoOptNeededAll" || s == "NoOptNeededNoScanedSQL"))
                return "SectionCompletedWithNotOptimized";
            if (jobs.All(s => s == "CompletedAll" || s == "RtnCompletedJob" || s == "NoImprovement" || s == "NoOptNeededAll" || s == "NoOptNeededNoScanedSQL"))
                return "SectionCompletedWithNoImprovement";
            return "SectionWorking";
        }
    }

    public static partial class EngineXml
    {
        /// <summary>A date as the program reads it: day first, 24-hour time.</summary>
        public static string Date(DateTime aValue)
        {
            return aValue.ToString("d/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }
}
