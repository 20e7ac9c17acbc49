// Stand-in for the SQL analysis of the native queue/lab engine (OptQEngLib.dll): splitting a job's
// text into statements, making rewrite alternatives of a statement and estimating their cost.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Quest.Tuning.Engine
{
    /// <summary>Plain text work on SQL: statements of a script, alternatives of a statement, costs.</summary>
    public static partial class SqlText
    {
        /// <summary>
        /// The statements of a script: split at ';' and at a line holding only '/', outside quotes
        /// and comments; blank pieces are dropped, each statement is trimmed.
        /// </summary>
        public static List<string> SplitStatements(string aScript)
        {
            List<string> result = new List<string>();
            if (string.IsNullOrEmpty(aScript))
                return result;
            StringBuilder current = new StringBuilder();
            int i = 0;
            int n = aScript.Length;
            while (i < n)
            {
                char c = aScript[i];
                if (c == '\'' || c == '"')
                {
                    int end = aScript.IndexOf(c, i + 1);
                    while (end >= 0 && end + 1 < n && aScript[end + 1] == c)
                        end = aScript.IndexOf(c, end + 2);
                    end = end < 0 ? n - 1 : end;
                    current.Append(aScript, i, end - i + 1);
                    i = end + 1;
                }
                else if (c == '-' && i + 1 < n && aScript[i + 1] == '-')
                {
                    int end = aScript.IndexOf('\n', i);
                    end = end < 0 ? n : end;
                    current.Append(aScript, i, end - i);
                    i = end;
                }
                else if (c == '/' && i + 1 < n && aScript[i + 1] == '*')
                {
                    int end = aScript.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    end = end < 0 ? n : end + 2;
                    current.Append(aScript, i, end - i);
                    i = end;
                }
                else if (c == ';' || (c == '/' && IsAloneOnLine(aScript, i)))
                {
                    Add(result, current);
                    i++;
                }
                else
                {
                    current.Append(c);
                    i++;
                }
            }
            Add(result, current);
            return result;
        }

        private static bool IsAloneOnLine(string s, int at)
        {
            int start = s.LastIndexOf('\n', Math.Max(0, at - 1));
            int end = s.IndexOf('\n', at);
            string line = s.Substring(start + 1, (end < 0 ? s.Length : end) - start - 1);
            return line.Trim() == "/";
        }

        private static void Add(List<string> aList, StringBuilder aText)
        {
            string statement = aText.ToString().Trim();
            aText.Clear();
            if (Regex.Replace(statement, @"(--[^\n]*)|(/\*.*?\*/)", "", RegexOptions.Singleline).Trim().Length > 0)
                aList.Add(statement);
        }

        /// <summary>The first keyword of the statement (SELECT, INSERT, ...), upper case.</summary>
        public static string StatementType(string aSQL)
        {
            Match m = Regex.Match(Regex.Replace(aSQL ?? "", @"(--[^\n]*)|(/\*.*?\*/)", " ", RegexOptions.Singleline), @"[A-Za-z]+");
            return m.Success ? m.Value.ToUpperInvariant() : string.Empty;
        }

        /// <summary>The bind variables (":name" or ":1") a statement uses, in order, without repeats; quoted text is skipped.</summary>
        public static List<string> BindVariables(string aSQL)
        {
            string text = Regex.Replace(aSQL ?? string.Empty, @"'([^']|'')*'|--[^\n]*|/\*.*?\*/", " ", RegexOptions.Singleline);
            List<string> names = new List<string>();
            foreach (Match m in Regex.Matches(text, @"(?<![:\w]):([A-Za-z_][\w$#]*|\d+)"))
            {
                if (!names.Contains(m.Value, StringComparer.OrdinalIgnoreCase))
                    names.Add(m.Value);
            }
            return names;
        }

        /// <summary>Statements the optimizer rewrites: queries and DML.</summary>
        public static bool IsOptimizable(string aSQL)
        {
            switch (StatementType(aSQL))
            {
                case "SELECT":
                case "WITH":
                case "INSERT":
                case "UPDATE":
                case "DELETE":
                case "MERGE":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>The tables named after FROM, JOIN, INTO and UPDATE, in order, without repeats.</summary>
        public static List<string> Tables(string aSQL)
        {
            List<string> tables = new List<string>();
            foreach (Match m in Regex.Matches(aSQL ?? "", @"\b(FROM|JOIN|INTO|UPDATE)\s+([A-Za-z_][\w$#.]*)", RegexOptions.IgnoreCase))
            {
                string name = m.Groups[2].Value;
                if (!tables.Contains(name, StringComparer.OrdinalIgnoreCase) && !IsKeyword(name))
                    tables.Add(name);
            }
            foreach (Match m in Regex.Matches(aSQL ?? "", @"\bFROM\s+[^;]*?(?=\bWHERE\b|\bGROUP\b|\bORDER\b|$)", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                foreach (string part in m.Value.Substring(4).Split(','))
                {
                    Match t = Regex.Match(part.Trim(), @"^([A-Za-z_][\w$#.]*)");
                    if (t.Success && !IsKeyword(t.Value) && !tables.Contains(t.Value, StringComparer.OrdinalIgnoreCase))
                        tables.Add(t.Value);
                }
            }
            return tables;
        }

        private static bool IsKeyword(string aWord)
        {
            switch (aWord.ToUpperInvariant())
            {
                case "SELECT": case "WHERE": case "LATERAL": case "TABLE":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Rewrites of a statement: optimizer hints placed after its first keyword (per table where a
        /// hint names one). A statement the optimizer does not rewrite has none.
        /// </summary>
        public static List<string> Alternatives(string aSQL)
        {
            List<string> result = new List<string>();
            if (!IsOptimizable(aSQL))
                return result;
            List<string> tables = Tables(aSQL);
            List<string> hints = new List<string> { "ALL_ROWS", "FIRST_ROWS(10)" };
            foreach (string table in tables)
            {
                string alias = table.Contains('.') ? table.Substring(table.LastIndexOf('.') + 1) : table;
                hints.Add("FULL(" + alias + ")");
                hints.Add("INDEX(" + alias + ")");
            }
            if (tables.Count > 1)
            {
                hints.Add("ORDERED USE_NL");
                hints.Add("USE_HASH");
            }
            Match first = Regex.Match(aSQL, @"\b(SELECT|INSERT|UPDATE|DELETE|MERGE)\b", RegexOptions.IgnoreCase);
            if (!first.Success)
                return result;
            foreach (string hint in hints)
                result.Add(aSQL.Substring(0, first.Index + first.Length) + " /*+ " + hint + " */" + aSQL.Substring(first.Index + first.Length));
            return result;
        }

        /// <summary>
        /// The share of a run's time until its first row: a FIRST_ROWS hint returns it soonest; a
        /// statement that sorts or groups returns it only at its end; others half way.
        /// </summary>
        public static double FirstRowShare(string aSQL)
        {
            string sql = aSQL ?? string.Empty;
            if (Regex.IsMatch(sql, @"/\*\+[^*]*FIRST_ROWS", RegexOptions.IgnoreCase))
                return 0.2;
            return Regex.IsMatch(sql, @"\b(ORDER\s+BY|GROUP\s+BY|DISTINCT|UNION)\b", RegexOptions.IgnoreCase) ? 1 : 0.5;
        }

        /// <summary>
        /// An estimated cost: grows with the tables, joins, predicates and sorts of the statement;
        /// a FULL hint on a filtered table costs more, an INDEX hint less, join-method hints depend on
        /// the number of tables.
        /// </summary>
        public static double Cost(string aSQL)
        {
            string sql = aSQL ?? string.Empty;
            int tables = Math.Max(1, Tables(sql).Count);
            int predicates = Regex.Matches(sql, @"(=|<|>|\bLIKE\b|\bIN\b|\bBETWEEN\b)", RegexOptions.IgnoreCase).Count;
            int sorts = Regex.Matches(sql, @"\b(ORDER\s+BY|GROUP\s+BY|DISTINCT|UNION)\b", RegexOptions.IgnoreCase).Count;
            int subqueries = Math.Max(0, Regex.Matches(sql, @"\bSELECT\b", RegexOptions.IgnoreCase).Count - 1);
            double cost = 10 * tables * tables + 3 * predicates + 8 * sorts + 15 * subqueries + sql.Length / 20.0;
            string hint = Regex.Match(sql, @"/\*\+(.*?)\*/", RegexOptions.Singleline).Groups[1].Value.ToUpperInvariant();
            if (hint.Contains("FULL("))
                cost *= predicates > 0 ? 1.4 : 0.9;
            if (hint.Contains("INDEX("))
                cost *= predicates > 0 ? 0.7 : 1.2;
            if (hint.Contains("USE_HASH"))
                cost *= tables > 2 ? 0.8 : 1.1;
            if (hint.Contains("ORDERED"))
                cost *= tables > 2 ? 0.9 : 1.05;
            if (hint.Contains("FIRST_ROWS"))
                cost *= sorts > 0 ? 1.15 : 0.95;
            return Math.Round(cost, 2);
        }
    }
}
