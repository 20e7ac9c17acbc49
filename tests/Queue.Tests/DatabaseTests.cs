/*
 * Integration tests that open TDBAccessHelper or TScanDBAccessHelper on one login profile, run
 * statements through them and check the rows, flags and errors that come back against the known
 * contents of the sample schema. Each test owns its helper in a using block, and the shared Run
 * wrapper only drops the row count that ExecuteStatement reports. Expected values such as the
 * eight EMP rows, the index names and the schema object list come from the sample data. The one
 * test that creates a table drops it again in a finally block, so the other tests see only the
 * sample objects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Devart.Data.Oracle;
using Quest.Tuning.Oracle.Common;
using Xunit;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>
    /// The jobs that read the database, through TDBAccessHelper and TScanDBAccessHelper, on the
    /// PostgreSQL database that .ci/run sets up (stubs/Devart/setup-database.sh: login scott/tiger,
    /// database orcl, the Oracle dictionary and the sample schema).
    /// </summary>
    public class DatabaseTests
    {
        /// <summary>
        /// Every test builds its helpers from this user/password@database string; the connection
        /// test swaps in another password to get a failing login.
        /// </summary>
        const string Profile = "scott/tiger@orcl";

        /// <summary>
        /// ExecuteStatement needs an out row count, which this wrapper throws away so tests can use
        /// the returned table inline; for a statement that returns no rows the result is null.
        /// </summary>
        static DataTable Run(TDBAccessHelper aHelper, string aSQL, params TBindVar[] aBinds)
        {
            int rows;
            return aHelper.ExecuteStatement(aSQL, aBinds, out rows);
        }

        [Fact]
        public void ConnectionCheckPassesWithThePasswordAndFailsWithAnother()
        {
            using (TDBAccessHelper good = new TDBAccessHelper(Profile))
            using (TDBAccessHelper wrong = new TDBAccessHelper("scott/lion@orcl"))
            {
                // A login that fails makes CheckConnection return false and Schemas null, rather
                // than throwing.
                Assert.True(good.CheckConnection());
                Assert.False(wrong.CheckConnection());
                Assert.Null(wrong.Schemas);
            }
        }

        [Fact]
        public void SchemasListTheDatabaseUsers()
        {
            using (TDBAccessHelper helper = new TDBAccessHelper(Profile))
            {
                // Schema names come back upper-cased in the ParsingUser column, and the server's
                // own catalog schema is not listed.
                List<string> schemas = helper.Schemas.Rows.Cast<DataRow>().Select(r => (string)r["ParsingUser"]).ToList();
                Assert.Contains("SCOTT", schemas);
                Assert.DoesNotContain("PG_CATALOG", schemas);
            }
        }

        [Fact]
        public void PrivilegesAndBaselineSettingAreRead()
        {
            using (TDBAccessHelper helper = new TDBAccessHelper(Profile))
            {
                // The setting is forced off first so that OptUseSQLPlanBLs has a known value,
                // whatever the server default is.
                Run(helper, "SET oracle.optimizer_use_sql_plan_baselines = 'FALSE'");
                var p = helper.GetDatabasePrivilege();
                Assert.True(p.PrivAllModules.Version >= 11);
                // Has looks up a named system privilege: this login holds SELECT ANY DICTIONARY
                // but not ALTER SYSTEM.
                Assert.True(p.Has("SELECT ANY DICTIONARY"));
                Assert.False(p.Has("ALTER SYSTEM"));
                Assert.False(p.PrivBaseline.OptUseSQLPlanBLs);
                Assert.False(helper.UserHasOutlinePrivilege);
            }
        }

        [Fact]
        public void SchemaInfoReadsTableStatisticsColumnsIndexesAndViewText()
        {
            using (TScanDBAccessHelper helper = new TScanDBAccessHelper(Profile))
            {
                // The names are given in lower case here and in upper case below, and both find
                // the table. Num_Rows comes back as the string "8", not as a number.
                DataRow stats = helper.GetTableStatisticInfo("emp", "scott", null).Rows[0];
                Assert.Equal("8", stats["Num_Rows"]);
                Assert.Equal("SCOTT", stats["Owner"]);
                DataTable columns = helper.GetTableAllColumn("EMP", "SCOTT", null);
                // Columns come back in the table's column order, not sorted by name.
                Assert.Equal(new[] { "EMPNO", "ENAME", "JOB", "MGR", "HIREDATE", "SAL", "COMM", "DEPTNO" }, columns.Rows.Cast<DataRow>().Select(r => (string)r["Column_Name"]));
                Assert.Equal("NUMBER", columns.Rows[0]["Data_Type"]);
                // Indexes come back sorted by name.
                Assert.Equal(new[] { "EMP_DEPTNO_IX", "EMP_ENAME_IX", "EMP_PKEY", "EMP_UPPER_JOB_IX" }, helper.GetTableAllIndexes("EMP", "SCOTT", null).Rows.Cast<DataRow>().Select(r => (string)r["Index_Name"]));
                // There is one row per indexed column, with positions counted from 1, so
                // EMP_ENAME_IX has ENAME at position 1 and JOB at position 2.
                Assert.Contains("EMP_ENAME_IX JOB 2", helper.GetTableColumnsOfIndex("EMP", "SCOTT", null).Rows.Cast<DataRow>().Select(r => r["INDEX_NAME"] + " " + r["COLUMN_NAME"] + " " + r["COLUMN_POSITION"]));
                // A function-based index gives the expression at the requested position in the
                // server's own text, cast included.
                Assert.Equal("upper(job::text)", helper.GetFunctionalIndexExpression("SCOTT", "EMP_UPPER_JOB_IX", 1).Rows[0][0]);
                Assert.Contains("JOIN dept d", helper.GetViewText("EMP_DEPT", "SCOTT", null));
                Assert.Equal(new[] { "DEPT", "EMP" }, helper.GetDependentObjects("EMP_DEPT", "SCOTT", null, "VIEW").Rows.Cast<DataRow>().Select(r => (string)r["OBJECT_NAME"]));
                Assert.Equal("MATERIALIZED VIEW", helper.GetMaterializedViewStatisticInfo("DEPT_SALARIES", "SCOTT", null).Rows[0]["Object_Type"]);
                // An unknown table gives an empty table, not null or an exception.
                Assert.Equal(0, helper.GetTableStatisticInfo("NO_SUCH_TABLE", "SCOTT", null).Rows.Count);
            }
        }

        [Fact]
        public void AnalyzeTableScriptGathersTheStatisticsOfANewTable()
        {
            using (TScanDBAccessHelper helper = new TScanDBAccessHelper(Profile))
            {
                // The drop comes first so that a table left over from an aborted run does not make
                // CREATE fail.
                Run(helper, "DROP TABLE IF EXISTS scott.probe_tab");
                Run(helper, "CREATE TABLE scott.probe_tab (id numeric)");
                try
                {
                    Run(helper, "INSERT INTO scott.probe_tab VALUES (1), (2), (3)");
                    // Before the analysis Num_Rows is DBNull, so the three inserted rows are not
                    // yet counted.
                    Assert.Equal(DBNull.Value, helper.GetTableStatisticInfo("PROBE_TAB", "SCOTT", null).Rows[0]["Num_Rows"]);
                    Assert.Null(Run(helper, "ANALYZE TABLE SCOTT.PROBE_TAB COMPUTE STATISTICS"));
                    Assert.Equal("3", helper.GetTableStatisticInfo("PROBE_TAB", "SCOTT", null).Rows[0]["Num_Rows"]);
                }
                finally
                {
                    // This runs even when an assertion fails, so the probe table never shows up in
                    // the other tests.
                    Run(helper, "DROP TABLE scott.probe_tab");
                }
            }
        }

        [Fact]
        public void IndexRebuildScriptRunsAsReindex()
        {
            using (TDBAccessHelper helper = new TDBAccessHelper(Profile))
            {
                bool cancelled;
                // The result is the text log of the script run. It is checked for the processed
                // line and for the absence of any error.
                string result = helper.ExecuteNonQuery("ALTER INDEX SCOTT.EMP_DEPTNO_IX REBUILD TABLESPACE PG_DEFAULT;\n", true, out cancelled, true, false);
                Assert.DoesNotContain("ERROR", result.ToUpperInvariant());
                Assert.Contains("Statement processed.", result);
            }
        }

        [Fact]
        public void BrowseDataReadsPagesInTheExecutingSchema()
        {
            using (TDBAccessHelper helper = new TDBAccessHelper(Profile))
            {
                // The unqualified EMP below resolves only because the executing schema is set to
                // scott.
                helper.ExecuteUsingSchema = "scott";
                DataTable rows = new DataTable();
                DataTable columns = null;
                // Row bounds are inclusive: rows 0 to 2 give SMITH, ALLEN and WARD, and rows 3 to
                // 4 give JONES and BLAKE, five rows in all. Only the first call fills the column
                // table; the second appends to the same rows table.
                helper.GetTableData("SELECT ENAME, SAL FROM EMP ORDER BY EMPNO", 0, 2, true, rows, ref columns);
                helper.GetTableData("SELECT ENAME, SAL FROM EMP ORDER BY EMPNO", 3, 4, false, rows);
                Assert.Equal(new[] { "SMITH", "ALLEN", "WARD", "JONES", "BLAKE" }, rows.Rows.Cast<DataRow>().Select(r => (string)r["ENAME"]));
                Assert.Equal(new[] { "VARCHAR2", "NUMBER" }, columns.Rows.Cast<DataRow>().Select(r => (string)r["TypeName"]));
                // The reader stays open between page calls, so it is closed explicitly.
                helper.CloseDataReader();
            }
        }

        [Fact]
        public void AddJobWizardListsTheObjectsOfASchema()
        {
            using (TDBAccessHelper helper = new TDBAccessHelper(Profile))
            {
                string[] types = { "PROCEDURE", "PACKAGE BODY", "FUNCTION", "TRIGGER", "VIEW", "MATERIALIZED VIEW" };
                var objects = helper.GetSchemaObjects("scott", types);
                // The pairs come back as name and type sorted by name. The tables EMP and DEPT are
                // not among the requested types and so are not listed.
                Assert.Equal(new[] { "DEPT_HEADCOUNT/FUNCTION", "DEPT_SALARIES/MATERIALIZED VIEW", "EMP_CHECK_SAL/TRIGGER", "EMP_DEPT/VIEW", "RAISE_SALARY/PROCEDURE" },
                    objects.Select(o => o.Key + "/" + o.Value));
                Assert.Empty(helper.GetSchemaObjects("NOBODY", types));
            }
        }

        [Fact]
        public void BaselinesOfAStatementAreReadWithTheirPlan()
        {
            using (TDBAccessHelper helper = new TDBAccessHelper(Profile))
            {
                const string plan = "SQL_PLAN_SCOTT_EMP_DEPT20";
                // The handle is looked up by plan name through a bound query, so the test does not
                // depend on how handles are made.
                string handle = (string)Run(helper, "SELECT SQL_HANDLE FROM DBA_SQL_PLAN_BASELINES WHERE PLAN_NAME = :plan",
                    new TBindVar { Name = "plan", Value = plan }).Rows[0][0];
                DataRow flags = helper.GetBaselineFixedColumn(handle).Rows[0];
                Assert.Equal(new object[] { plan, "YES", "YES", "NO" }, flags.ItemArray);
                Assert.Equal("SCOTT", helper.GetBaseline(handle, plan).Rows[0]["PARSING_SCHEMA_NAME"]);
                Assert.Contains("Seq Scan on emp", helper.GetXPlan(handle, plan));
                // An unknown handle gives an empty table.
                Assert.Empty(helper.GetBaselineFixedColumn("SQL_0000000000000000").Rows);
            }
        }

        [Fact]
        public void CurrentSchemaFollowsTheExecutingSchema()
        {
            using (TDBAccessHelper helper = new TDBAccessHelper(Profile))
            {
                // An unknown executing schema leaves the current schema at the login user, SCOTT.
                // A known one, given in lower case, becomes current in upper case.
                helper.ExecuteUsingSchema = "NOBODY";
                Assert.Equal("SCOTT", helper.CurrentSchema);
                helper.ExecuteUsingSchema = "sys";
                Assert.Equal("SYS", helper.CurrentSchema);
                // With SYS current, the unqualified EMP is not found and the server error surfaces
                // with code 942.
                Assert.Equal(942, Assert.Throws<OracleException>(() => Run(helper, "SELECT * FROM EMP")).Code);
                // Convert.ToInt64 accepts whichever numeric type the count comes back as.
                Assert.Equal(8L, Convert.ToInt64(Run(helper, "SELECT COUNT(*) FROM \"SCOTT\".\"EMP\"").Rows[0][0]));
            }
        }

        [Fact]
        public void BindVariablesAreBoundByNameAndConvertedByTheServer()
        {
            using (TDBAccessHelper helper = new TDBAccessHelper(Profile))
            {
                // Bind names match with or without a leading colon and in any case, and the ':x'
                // inside a string literal is not taken as a bind. The string values are converted
                // by the server to the column types.
                DataTable t = Run(helper, "SELECT ENAME FROM SCOTT.EMP WHERE DEPTNO = :DEPTNO AND SAL > :sal AND JOB <> ':x' ORDER BY 1",
                    new TBindVar { Name = ":DEPTNO", Value = "20" }, new TBindVar { Name = "SAL", Value = "1000" });
                Assert.Equal(new[] { "FORD", "JONES" }, t.Rows.Cast<DataRow>().Select(r => (string)r["ENAME"]));
            }
        }

        [Fact]
        public void ServerErrorsComeBackAsOracleExceptions()
        {
            using (TDBAccessHelper helper = new TDBAccessHelper(Profile))
            {
                OracleException ex = Assert.Throws<OracleException>(() => Run(helper, "SELECT * FROM SCOTT.NO_SUCH_TABLE"));
                Assert.Equal(942, ex.Code);
                Assert.Contains("does not exist", ex.Message);
                // The helper still answers after the failed statement, so an error leaves its
                // connection usable.
                Assert.Equal(8L, Convert.ToInt64(Run(helper, "SELECT COUNT(*) FROM SCOTT.EMP").Rows[0][0]));
            }
        }
    }
}
