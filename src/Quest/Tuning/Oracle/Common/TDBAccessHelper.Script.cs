using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Text;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// This part: the schema the connection works in, whether a stored outline name is taken, and
    /// the running of a script (the script viewer's Execute).
    /// </summary>
    public partial class TDBAccessHelper
    {
        private volatile bool FCancelScript;

        /// <summary>
        /// The schema the connection works in: the database's current schema; when it cannot be
        /// read, the schema set by ExecuteUsingSchema, else the user the profile connects as.
        /// </summary>
        public string CurrentSchema
        {
            get
            {
                DbConnection conn = Connection;
                if (conn != null)
                {
                    try
                    {
                        using (DbCommand cmd = conn.CreateCommand())
                        {
                            cmd.CommandText = "SELECT SYS_CONTEXT('USERENV', 'CURRENT_SCHEMA') FROM DUAL";
                            object value = cmd.ExecuteScalar();
                            if (value != null && !(value is DBNull) && !string.IsNullOrEmpty(Convert.ToString(value)))
                                return Convert.ToString(value);
                        }
                    }
                    catch (DbException)
                    {
                        // Falls back on what the helper knows below.
                    }
                }
                if (!string.IsNullOrWhiteSpace(FExecuteUsingSchema))
                    return DBObjConvert(FExecuteUsingSchema.Trim());
                return DBObjConvert(ProfileUser(ConnProfileStr));
            }
        }

        /// <summary>The user part of a connection profile ("user[/password]@database"); empty when there is none.</summary>
        private static string ProfileUser(string aProfile)
        {
            if (string.IsNullOrEmpty(aProfile)) return string.Empty;
            string user = aProfile;
            int at = user.LastIndexOf('@');
            if (at >= 0) user = user.Substring(0, at);
            int slash = user.IndexOf('/');
            if (slash >= 0) user = user.Substring(0, slash);
            return user.Trim();
        }

        /// <summary>
        /// True when the database already holds a stored outline of that name (outline names are
        /// unique in the database; the name is compared as the database stores it). False when the
        /// name is empty or the database cannot be reached.
        /// </summary>
        public bool IsOutlineNameUsed(string aOutlineName)
        {
            if (string.IsNullOrWhiteSpace(aOutlineName)) return false;
            DbConnection conn = Connection;
            if (conn == null) return false;
            string name = DBObjConvert(aOutlineName.Trim());
            // DBA_OUTLINES sees every outline; a user without access to it sees its own in USER_OUTLINES.
            foreach (string view in new string[] { "DBA_OUTLINES", "USER_OUTLINES" })
            {
                try
                {
                    using (DbCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = "SELECT COUNT(*) FROM " + view + " WHERE NAME = :name";
                        DbParameter p = cmd.CreateParameter();
                        p.ParameterName = "name";
                        p.Value = name;
                        cmd.Parameters.Add(p);
                        return Convert.ToInt64(cmd.ExecuteScalar(), CultureInfo.InvariantCulture) > 0;
                    }
                }
                catch (DbException)
                {
                    // Try the next view.
                }
            }
            return false;
        }

        /// <summary>Asks a script running in ExecuteNonQuery to stop before its next statement.</summary>
        public void CancelExecution()
        {
            FCancelScript = true;
        }

        /// <summary>
        /// Runs a script on the profile's database and gives back, HTML-encoded, one line per
        /// statement: the rows it affected, or the database's error. With aSplitScript the text is
        /// cut into statements (a ";" ending a line ends a statement; a PL/SQL block, from
        /// DECLARE, BEGIN or CREATE ... PROCEDURE/FUNCTION/PACKAGE/TRIGGER/TYPE on, ends at a line
        /// holding only "/"); otherwise the text is one statement. aStopOnError stops at the first
        /// error; aListRows adds the rows a query returns, one a line. aStopByCancel tells whether
        /// CancelExecution stopped the run. Throws InvalidOperationException when the database
        /// cannot be reached.
        /// </summary>
        public string ExecuteNonQuery(string aSQLText, bool aSplitScript, out bool aStopByCancel, bool aStopOnError, bool aListRows)
        {
            aStopByCancel = false;
            FCancelScript = false;
            DbConnection conn = Connection;
            if (conn == null)
                throw new InvalidOperationException("The database of the connection profile cannot be reached.");
            List<string> statements = aSplitScript ? SplitScript(aSQLText) : new List<string> { (aSQLText ?? string.Empty).Trim() };
            StringBuilder result = new StringBuilder();
            foreach (string statement in statements)
            {
                if (string.IsNullOrWhiteSpace(statement)) continue;
                if (FCancelScript)
                {
                    aStopByCancel = true;
                    break;
                }
                try
                {
                    using (DbCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = statement;
                        using (DbDataReader r = cmd.ExecuteReader())
                        {
                            if (r.FieldCount > 0)
                            {
                                int rows = 0;
                                while (r.Read())
                                {
                                    rows++;
                                    if (!aListRows) continue;
                                    object[] values = new object[r.FieldCount];
                                    r.GetValues(values);
                                    string[] texts = Array.ConvertAll(values, v => Convert.ToString(v, CultureInfo.CurrentCulture));
                                    result.AppendLine(string.Join("\t", texts));
                                }
                                result.AppendLine(string.Format(CultureInfo.CurrentCulture, "{0} row(s) selected.", rows));
                            }
                            else if (r.RecordsAffected >= 0)
                                result.AppendLine(string.Format(CultureInfo.CurrentCulture, "{0} row(s) affected.", r.RecordsAffected));
                            else
                                result.AppendLine("Statement processed.");
                        }
                    }
                }
                catch (DbException ex)
                {
                    result.AppendLine(ex.Message);
                    if (aStopOnError) break;
                }
            }
            return TXMLOperator.HtmlEncode(result.ToString());
        }

        /// <summary>The statements of a script (see ExecuteNonQuery), without their ending ";" or "/".</summary>
        private static List<string> SplitScript(string aScript)
        {
            List<string> list = new List<string>();
            StringBuilder current = new StringBuilder();
            bool inBlock = false;
            string[] lines = (aScript ?? string.Empty).Replace("\r\n", "\n").Split('\n');
            foreach (string line in lines)
            {
                string trimmed = line.Trim();
                if (trimmed == "/")
                {
                    Flush(list, current);
                    inBlock = false;
                    continue;
                }
                if (current.Length == 0 && StartsBlock(trimmed)) inBlock = true;
                if (!inBlock && trimmed.EndsWith(";", StringComparison.Ordinal))
                {
                    current.AppendLine(line.TrimEnd().TrimEnd(';'));
                    Flush(list, current);
                    continue;
                }
                if (current.Length > 0 || trimmed.Length > 0) current.AppendLine(line);
            }
            Flush(list, current);
            return list;
        }

        private static void Flush(List<string> aList, StringBuilder aCurrent)
        {
            string s = aCurrent.ToString().Trim();
            if (s.Length > 0) aList.Add(s);
            aCurrent.Length = 0;
        }

        private static bool StartsBlock(string aLine)
        {
            string u = aLine.ToUpperInvariant();
            if (u.StartsWith("DECLARE", StringComparison.Ordinal) || u.StartsWith("BEGIN", StringComparison.Ordinal)) return true;
            if (!u.StartsWith("CREATE", StringComparison.Ordinal)) return false;
            foreach (string kind in new string[] { " PROCEDURE ", " FUNCTION ", " PACKAGE ", " TRIGGER ", " TYPE " })
                if ((u + " ").Contains(kind)) return true;
            return false;
        }
    }
}
