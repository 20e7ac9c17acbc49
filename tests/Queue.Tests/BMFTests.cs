/*
 * Tests that the lab's scalability test writes a benchmark command file into the temp folder
 * holding the session's server, statements and profile password, and that it writes none when the
 * benchmark program is missing. TestForScalability points the executable environment variable at a
 * chosen path, runs the lab's private action handler by reflection, then puts the variable back.
 * Each test snapshots the BMFCommand_*.xml files before the run and treats the one file added
 * afterwards as the run's command file, deleting it at the end.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using BMF;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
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
            // The pattern also matches files left by earlier runs, so the tests compare the sets
            // before and after instead of counting files.
            return Directory.GetFiles(Path.GetTempPath(), "BMFCommand_*.xml");
        }

        // The lab's scalability test on the session (ucSQLLabMainMidUI, TAction.TestForScalability), with BMF_EXE set to aExecutable.
        private static void TestForScalability(string aExecutable, TuningSession aSession)
        {
            // The previous value is kept so the finally block can restore it even when the invoked
            // action throws, since the variable is process-wide.
            string old = Environment.GetEnvironmentVariable(TBMFProcessor.ExecutableVariable);
            Environment.SetEnvironmentVariable(TBMFProcessor.ExecutableVariable, aExecutable);
            try
            {
                using (ucSQLLabMainMidUI lab = new ucSQLLabMainMidUI())
                {
                    // Action_OnLabMidUI is private, so it is reached by reflection; its second
                    // parameter's enum type is read from the signature and its None member is made
                    // with Enum.Parse.
                    MethodInfo action = typeof(ucSQLLabMainMidUI).GetMethod("Action_OnLabMidUI", BindingFlags.NonPublic | BindingFlags.Instance);
                    Type scope = action.GetParameters()[1].ParameterType;
                    // MethodInfo.Invoke wraps anything the action throws in a
                    // TargetInvocationException, so an action that throws fails the test.
                    action.Invoke(lab, new object[] { ucSQLLabMainMidUI.TAction.TestForScalability, Enum.Parse(scope, "None"), aSession });
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable(TBMFProcessor.ExecutableVariable, old);
            }
        }

        [Fact]
        public void ScalabilityTest_CommandFileHoldsTheSessionsStatements_AndTheBenchmarkProgramReadsThemBack()
        {
            TuningSession session = new TuningSession(SessionXml);
            // BMF_EXE names a file that is no program: the command file is written, the start fails.
            string notAProgram = Path.GetTempFileName();
            string[] before = CommandFiles();
            TestForScalability(notAProgram, session);
            // Assert.Single checks that exactly one new command file appeared and returns its
            // path.
            string file = Assert.Single(CommandFiles().Except(before));
            try
            {
                BMFCommand read = BMFCommand.Load(file);
                // The profile scott@orcl is expected to yield the server "orcl", the part after
                // '@'.
                Assert.Equal("orcl", read.Server);
                Assert.Equal(new[] { "Original", "Alt 1" }, read.Statements.Select(s => s.Name));
                Assert.Equal(session.ScenarioList.Select(s => s.SQLRunText), read.Statements.Select(s => s.Text));
                // The CDATA in SessionXml holds the entity &lt; literally; expecting a plain '<'
                // here, together with the assert above, shows that the text reaches the file
                // already decoded as the session's SQLRunText.
                Assert.Equal("select * from emp where sal < 10", read.Statements[0].Text);
            }
            finally
            {
                File.Delete(file);
                File.Delete(notAProgram);
            }
        }

        [Fact]
        public void ScalabilityTest_CommandCarriesTheProfilesPassword()
        {
            // The profile takes the user/password@server form, so the command must carry the part
            // between '/' and '@'.
            TuningSession session = new TuningSession(SessionXml.Replace("scott@orcl", "scott/tiger@orcl"));
            string notAProgram = Path.GetTempFileName();
            string[] before = CommandFiles();
            TestForScalability(notAProgram, session);
            string file = Assert.Single(CommandFiles().Except(before));
            try
            {
                // The raw XML is read instead of BMFCommand, because the password is expected as
                // the Password attribute of the root's Connection element.
                XElement connection = XDocument.Load(file).Root.Element("Connection");
                Assert.Equal("tiger", (string)connection.Attribute("Password"));
            }
            finally
            {
                File.Delete(file);
                File.Delete(notAProgram);
            }
        }

        [Fact]
        public void BenchmarkProgramMissing_NothingStarts_AndTheLabGoesOn()
        {
            string[] before = CommandFiles();
            // The path lies under a folder that does not exist, so no program can be found there.
            TestForScalability(Path.Combine(Path.GetTempPath(), "no-such-folder", "BMF.exe"), new TuningSession(SessionXml));
            // Array equality compares element by element in order, so the list of command files
            // must be unchanged: nothing added by the run.
            Assert.Equal(before, CommandFiles());
        }
    }
}
