using System;
using System.IO;
using System.Linq;
using BMF;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Xunit;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    public class BMFTests
    {
        // A lab session as the lab engine answers it: the original SQL and one rewrite, with their run text.
        private const string SessionXml =
            "<Group id=\"S7\" mode=\"Rewrite\"><Name>Emp</Name>" +
              "<ConnectionProfile><![CDATA[scott@orcl]]></ConnectionProfile><ParsingSchema>SCOTT</ParsingSchema>" +
              "<Scenarios>" +
                "<Scenario id=\"0\" type=\"Original\"><Name>Original</Name><SQL_Run><![CDATA[select * from emp where sal &lt; 10]]></SQL_Run></Scenario>" +
                "<Scenario id=\"1\" type=\"SQLRewrite\"><Name>Alt 1</Name><SQL_Run><![CDATA[select /*+ FULL(emp) */ * from emp where sal &lt; 10]]></SQL_Run></Scenario>" +
              "</Scenarios>" +
            "</Group>";

        private static string[] CommandFiles()
        {
            return Directory.GetFiles(Path.GetTempPath(), "BMFCommand_*.xml");
        }

        // Hands the command to the benchmark program as the lab's scalability test does, with BMF_EXE set to aExecutable.
        private static bool Open(string aExecutable, string aWorkflowXml)
        {
            string old = Environment.GetEnvironmentVariable(TBMFProcessor.ExecutableVariable);
            Environment.SetEnvironmentVariable(TBMFProcessor.ExecutableVariable, aExecutable);
            try
            {
                return TBMFProcessor.OpeningBMF(TBMFProcessor.ConstructBMFXml(aWorkflowXml));
            }
            finally
            {
                Environment.SetEnvironmentVariable(TBMFProcessor.ExecutableVariable, old);
            }
        }

        [Fact]
        public void ScalabilityTest_CommandFileHoldsTheSessionsStatements_AndTheBenchmarkProgramReadsThemBack()
        {
            // The command the lab's scalability test builds from a session (ucSQLLabMainMidUI, TAction.TestForScalability).
            TuningSession session = new TuningSession(SessionXml);
            TBMFContext context = new TBMFContext("scott", "", TBMFProcessor.ConvertConnectionString(session.ConnectionProfile, ""), session.ParsingSchema, OraConnectMode.UserOnly);
            foreach (Scenario scenario in session.ScenarioList)
                context.SQLs.Add(new TSqlAlt { Name = scenario.ScenarioName, Text = scenario.SQLRunText });
            WFSSQLToBMF message = new WFSSQLToBMF { ConnectionProfile = session.ConnectionProfile, ContextXML = context.ToXML(true) };

            // BMF_EXE names a file that is no program: the command file is written, the start fails.
            string notAProgram = Path.GetTempFileName();
            string[] before = CommandFiles();
            Assert.False(Open(notAProgram, message.ToXML()));
            string file = Assert.Single(CommandFiles().Except(before));
            try
            {
                BMFCommand read = BMFCommand.Load(file);
                Assert.True(read.IsNewerFormat);
                Assert.Equal("orcl", read.Server);
                Assert.Equal(new[] { "Original", "Alt 1" }, read.Statements.Select(s => s.Name));
                Assert.Equal(session.ScenarioList.Select(s => s.SQLRunText), read.Statements.Select(s => s.Text));
                Assert.Equal("select * from emp where sal < 10", read.Statements[0].Text);
            }
            finally
            {
                File.Delete(file);
                File.Delete(notAProgram);
            }
        }

        [Fact]
        public void BenchmarkProgramMissing_NothingStarts_AndNoCommandFileIsWritten()
        {
            string missing = Path.Combine(Path.GetTempPath(), "no-such-folder", "BMF.exe");
            string[] before = CommandFiles();
            WFSSQLToBMF message = new WFSSQLToBMF { ConnectionProfile = "scott@orcl", ContextXML = "<Command Name=\"CapacityTest\"><Sqls/></Command>" };

            Assert.False(Open(missing, message.ToXML()));
            Assert.Equal(before, CommandFiles());
        }
    }
}
