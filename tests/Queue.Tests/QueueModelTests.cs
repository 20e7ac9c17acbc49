/*
 * Tests the queue's data model without a window. It covers reading the engine's group XML and
 * writing it back, status name conversions, status helper extension methods, statistics objects
 * filled from data rows, index cardinality and one saved queue setting. The statistics tests build
 * DataRows whose columns come, by reflection, from each statistics class's string constants. Only
 * the settings test touches shared state, and it restores the old value in finally.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Preferences;
using Quest.Tuning.Oracle.Queue;
using Xunit;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    public class QueueModelTests
    {
        // A batch as the queue engine sends it: values HTML-encoded in CDATA, one job holding one
        // scanned statement with two alternatives.
        private const string EngineGroupXml =
            "<Groups FirstLoaded=\"True\">" +
              "<Group><ID><![CDATA[G1]]></ID>" +
                "<Name><![CDATA[Batch &amp; one]]></Name>" +
                "<Desc><![CDATA[nightly]]></Desc>" +
                "<Status><![CDATA[SectionWorking]]></Status>" +
                "<TotalJobs><![CDATA[1]]></TotalJobs>" +
                "<OriginalCost><![CDATA[12.5]]></OriginalCost>" +
                "<Tasks>" +
                  "<Task><ID><![CDATA[J1]]></ID><Name><![CDATA[Job one]]></Name>" +
                    "<TaskStatus><![CDATA[Optimizing]]></TaskStatus>" +
                    "<ScanSQL ID=\"0\"><ScannedSQLStatus><![CDATA[WaitForExe]]></ScannedSQLStatus>" +
                      "<StatementType><![CDATA[SELECT]]></StatementType>" +
                      "<SQLText><![CDATA[select * from emp where sal &lt; 10]]></SQLText>" +
                      "<OptSQL ID=\"1\"><SQLText><![CDATA[select /*+ FULL(emp) */ * from emp where sal &lt; 10]]></SQLText></OptSQL>" +
                      "<OptSQL ID=\"2\"><SQLText><![CDATA[select * from emp where sal + 0 &lt; 10]]></SQLText></OptSQL>" +
                    "</ScanSQL>" +
                  "</Task>" +
                "</Tasks>" +
              "</Group>" +
            "</Groups>";

        [Fact]
        public void GroupWithJobScannedSqlAndAlternatives_ReadFromEngineXml_AndWrittenBack()
        {
            // The constructor parses the whole document, and values come back decoded: &amp; in
            // the name becomes & and &lt; in the SQL becomes <.
            QueueGroups groups = new QueueGroups(EngineGroupXml);

            QueueGroup group = (QueueGroup)groups.GetGroup(0);
            Assert.Equal("G1", group.GroupID);
            Assert.Equal("Batch & one", group.GroupName);
            // The stored name SectionWorking reads as GroupWorking.
            Assert.Equal(TOptQStatus.GroupWorking, group.GroupStatus);

            JobInfo job = Assert.Single(group.GroupJobs.AllJobInfos);
            Assert.Equal("J1", job.JobID);
            Assert.Equal(TOptQStatus.Optimizing, job.Status);

            ScanedSQL sql = job.GetFirst;
            Assert.Equal("select * from emp where sal < 10", sql.SQLText);
            Assert.Equal(TOptQStatus.WaitForExe, sql.ScanSQLStatus);
            Assert.Equal(TSQLStatementType.ssSelect, sql.SQLStatementType);
            // Alternatives are keyed by their ID attribute, and the keys are sorted so the
            // collection's own order is not checked.
            Assert.Equal(new[] { 1, 2 }, sql.OptSQL.Keys.OrderBy(k => k).ToArray());
            Assert.Equal("select * from emp where sal + 0 < 10", sql.OptSQL[2].SQLText);

            // Written back as the command the engine takes: the group with its task, the task's
            // scanned statement with both alternatives.
            XDocument written = XDocument.Parse(group.toXML(true));
            XElement g = written.Root.Element("Group");
            Assert.Equal("Batch &amp; one", g.Element("Name").Value);
            Assert.Equal(((int)TOptQStatus.GroupWorking).ToString(), g.Element("Status").Value);
            XElement task = g.Element("Tasks").Element("Task");
            Assert.Equal("J1", task.Element("ID").Value);
            Assert.Equal("Optimizing", task.Element("TaskStatus").Value);

            // The statement is written on its own, and each alternative's ID comes out as a child
            // element where the input had an attribute.
            XDocument writtenSql = XDocument.Parse(sql.toXML());
            Assert.Equal("WaitForExe", writtenSql.Root.Element("ScannedSQLStatus").Value);
            Assert.Equal(new[] { "1", "2" }, writtenSql.Root.Elements("OptSQL").Select(o => o.Element("ID").Value).ToArray());
        }

        [Fact]
        public void StatusNames_MapToTOptQStatus_AndBack()
        {
            // Every status with a non-empty name must convert back to itself. An empty name marks
            // a status with no stored form, which is skipped.
            foreach (TOptQStatus status in Enum.GetValues(typeof(TOptQStatus)))
            {
                string text = OptQStatusConversion.OptQStatusToString(status);
                if (text.Length == 0) continue;
                Assert.Equal(status, OptQStatusConversion.StringToOptQStatus(text));
            }
            // Stored names that differ from the member names.
            Assert.Equal(TOptQStatus.SettingSQLSchema, OptQStatusConversion.StringToOptQStatus("ReparsingScannedSQL"));
            Assert.Equal(TOptQStatus.JobPause, OptQStatusConversion.StringToOptQStatus("Pause"));
            Assert.Equal("SectionPauseNeedReviewJob", OptQStatusConversion.OptQStatusToString(TOptQStatus.GroupPauseNeedReviewJob));
            // Unknown text reads as None, not Default.
            Assert.Equal(TOptQStatus.None, OptQStatusConversion.StringToOptQStatus("scanning"));
            // The label shown for a status comes from the program's resources.
            Assert.StartsWith("Scanning", TOptQStatus_ToString.Text(TOptQStatus.Scanning));
        }

        [Fact]
        public void StatusUtil_GroupsAndMapsAbortAndPause()
        {
            Assert.True(TLabScenarioStatus.ExecutionResultMisMatch.IsError());
            Assert.False(TLabScenarioStatus.ExecAborted.IsError());
            Assert.True(TLabScenarioStatus.ExecutionAbortingExceedBenchmark.IsAbort());

            // AbortOrPause(true) gives the stopping form of an aborting status and
            // AbortOrPause(false) the aborted form of a stopped one. A status already in the asked
            // form stays as it is.
            Assert.Equal(TLabScenarioStatus.ExecStopping, TLabScenarioStatus.ExecAborting.AbortOrPause(true));
            Assert.Equal(TLabScenarioStatus.AutoOptExecAborted, TLabScenarioStatus.AutoOptExecStopped.AbortOrPause(false));
            Assert.Equal(TLabScenarioStatus.ExecStopped, TLabScenarioStatus.ExecStopped.AbortOrPause(true));

            Assert.True(TLabScenarioStatus.ExecutingAbortedBeforeStarted.IsAbortOrPause());
            // Benchmark aborts have no pause form.
            Assert.False(TLabScenarioStatus.ExecutionAbortedExceedBenchmark.IsAbortOrPause());
        }

        /// <summary>
        /// Builds a one-row table whose columns are the values of statisticType's public string
        /// constants, skipping skipColumn and adding a duplicate only once. Each cell holds its
        /// column name plus -value, so a constant Refresh_Mode gives the cell Refresh_Mode-value.
        /// </summary>
        private static DataRow RowWithColumnsOf(Type statisticType, string skipColumn)
        {
            DataTable table = new DataTable();
            foreach (FieldInfo f in statisticType.GetFields(BindingFlags.Public | BindingFlags.Static)
                         .Where(f => f.IsLiteral && f.FieldType == typeof(string)))
            {
                string column = (string)f.GetRawConstantValue();
                if (column != skipColumn && !table.Columns.Contains(column))
                    table.Columns.Add(column, typeof(object));
            }
            DataRow row = table.NewRow();
            foreach (DataColumn c in table.Columns) row[c] = c.ColumnName + "-value";
            return row;
        }

        [Fact]
        public void StatisticsClasses_FilledFromDataRow()
        {
            TTableStatistic table = new TTableStatistic("SCOTT", "EMP", "TABLE", null);
            DataRow row = RowWithColumnsOf(typeof(TTableStatistic), null);
            // Num_Rows gets a number, and the property must read it back as the text 1400.
            row[TTableStatistic.C_Num_Rows] = 1400;
            table.FillDataByDataRow(row);
            Assert.True(table.HasContent);
            Assert.Equal("1400", table.Num_Rows);
            // Other fields take their column's text unchanged.
            Assert.Equal("Last_Analyzed-value", table.Last_Analyzed);

            TMaterializedViewStatistic mview = new TMaterializedViewStatistic("SCOTT", "EMP_MV", "MATERIALIZED VIEW", null);
            mview.FillDataByDataRow(RowWithColumnsOf(typeof(TMaterializedViewStatistic), null));
            Assert.True(mview.HasContent);
            Assert.Equal("Refresh_Mode-value", mview.Refresh_Mode);
        }

        [Fact]
        public void IndexWhoseRowsAreNoMultipleOfItsKeys_ShowsTheAverageRowsPerKeyAsCardinality()
        {
            // As the schema information fills a table: its statistic (text), then its indexes
            // (ALL_INDEXES) and their columns.
            DataTable statistic = new DataTable();
            statistic.Columns.Add("Num_Rows", typeof(string));
            statistic.Rows.Add("1000");
            DataTable indexes = new DataTable();
            indexes.Columns.Add("Index_Name", typeof(string));
            // Distinct keys are a decimal, as in ALL_INDEXES. With 1000 rows and 3 keys the
            // average is 333.33, and the cardinality column must hold 333.
            indexes.Columns.Add("Distinct_Keys", typeof(decimal));
            indexes.Rows.Add("EMP_DEPT", 3m);
            DataTable indexColumns = new DataTable();
            indexColumns.Columns.Add("INDEX_NAME", typeof(string));
            indexColumns.Columns.Add("Column_Name", typeof(string));
            indexColumns.Rows.Add("EMP_DEPT", "DEPTNO");
            using (TSQLRelatedDBObjectSchemaInfo emp = new TSQLRelatedDBObjectSchemaInfo("SCOTT", "EMP", "TABLE", null))
            {
                // The statistic is filled before the indexes, the order the schema information
                // uses, so the row count is present when cardinality is derived.
                emp.FillTableStatisticByTable(statistic);
                emp.FillIndexesByTable(indexes, indexColumns);
                DataRow index = Assert.Single(emp.TabIndexes.Rows.Cast<DataRow>());
                Assert.Equal(333, index[TSQLRelatedDBObjectSchemaInfo.C_Cardinality]);
            }
        }

        [Fact]
        public void StatisticsRowMissingAColumn_Throws_AndLeavesNoContent()
        {
            // The row lacks the Query column, so the fill must throw ArgumentException and must
            // not leave the object reading as having content.
            TMaterializedViewStatistic mview = new TMaterializedViewStatistic();
            DataRow row = RowWithColumnsOf(typeof(TMaterializedViewStatistic), TMaterializedViewStatistic.C_Query);
            Assert.Throws<ArgumentException>(() => mview.FillDataByDataRow(row));
            Assert.False(mview.HasContent);
        }

        [Fact]
        public void QueueSettings_RadioChoiceSavedUnderItsOwnKey_IsReadBackAsOneSetting()
        {
            // This changes and saves the shared instance, so finally saves the earlier value back
            // for later runs.
            TParaQueue settings = TParaQueue.Instance;
            string before = settings.ExecuteAlternative.Value;
            try
            {
                // The choice is stored as the enum member's name.
                settings.ExecuteAlternative.Value = TParaQueue.ExecuteSQLCrit.LessAverage.ToString();
                settings.SaveValuesToReg();
                // Saved under the key of the chosen choice, read under the key of another one.
                Assert.Equal("LessAverage", TConnectionManager.GetParameterValue(TParaBase.ParameterKey.Execute_SQL_Criteria_By_Percentage, null));
            }
            finally
            {
                settings.ExecuteAlternative.Value = before;
                settings.SaveValuesToReg();
            }
        }
    }
}
