/*
 * Exercises the lab's data model without any window. It parses a session list from the engine's
 * group XML, checks sessions, scenarios and their statuses, and checks the XML a session writes
 * back for controller commands. It also covers merging engine replies into an already open
 * session, index scripts built from a session's index list, custom test run stages and chart
 * preferences. Each test builds its objects from inline XML or literals, so the tests share no
 * state and can run in any order.
 */
using System.Collections.Generic;
using System.Linq;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.SQLWorkload.Common;
using Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun;
using Xunit;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>
    /// One fact per model area. The EngineSessionsXml constant is the input of the first three
    /// tests.
    /// </summary>
    public class LabModelTests
    {
        // A list of lab sessions as the lab engine answers LabGetListOfLab / LabLoadLab: values
        // HTML-encoded in CDATA, one session holding the original SQL and one engine rewrite.
        private const string EngineSessionsXml =
            "<Groups>" +
              "<Group id=\"S7\" mode=\"Rewrite\" status=\"Saved\" isplsql=\"NotPLSQL\">" +
                "<Name><![CDATA[Emp &amp; salaries]]></Name>" +
                "<ConnectionProfile><![CDATA[scott@orcl]]></ConnectionProfile>" +
                "<ParsingSchema><![CDATA[SCOTT]]></ParsingSchema>" +
                "<OptGoal>FirstRowElaps</OptGoal>" +
                "<Scenarios>" +
                  "<Scenario id=\"0\" type=\"Original\" status=\"GetPlanDone\">" +
                    "<Name><![CDATA[Original]]></Name>" +
                    "<NonFormatted_SQL_Disp><![CDATA[select * from emp where sal &lt; 10]]></NonFormatted_SQL_Disp>" +
                  "</Scenario>" +
                  "<Scenario id=\"1\" type=\"SQLRewrite\" status=\"ExecEnd\">" +
                    "<Name><![CDATA[Alt 1]]></Name>" +
                    "<NonFormatted_SQL_Disp><![CDATA[select /*+ FULL(emp) */ * from emp where sal &lt; 10]]></NonFormatted_SQL_Disp>" +
                  "</Scenario>" +
                "</Scenarios>" +
              "</Group>" +
              "<Group id=\"S8\" mode=\"Baseline\"><Name><![CDATA[Second]]></Name></Group>" +
            "</Groups>";

        [Fact]
        public void LabSessionWithScenarios_ReadFromEngineXml_AndWrittenBack()
        {
            // Both groups must come out as sessions, including the bare S8 with only a name and a
            // mode, which the count of 2 checks.
            TuningSessions list = new TuningSessions(EngineSessionsXml);

            Assert.Equal(2, list.Count);
            TuningSession s = list.GetSession("S7");
            // The CDATA hands the reader the literal &amp;, so the single ampersand here shows the
            // session decoding the HTML encoding on top of the XML.
            Assert.Equal("Emp & salaries", s.Name);
            // The engine's mode word is not the enum name. Rewrite reads as SQLRewrite, Baseline
            // (at S8) reads as PlanControl, and OptGoal FirstRowElaps reads as FirstRowElapsed.
            Assert.Equal(LabMode.SQLRewrite, s.Mode);
            Assert.Equal(TLabSessionStatus.Saved, s.LabSessionStatus);
            Assert.Equal(TIsPLSQL.NotPLSQL, s.IsPLSQL);
            Assert.Equal("scott@orcl", s.ConnectionProfile);
            Assert.Equal(TOptimizationGoal.FirstRowElapsed, s.OptimizationGoal);
            Assert.Equal(2, s.ScenarioList.Count);
            Assert.Equal(TScenarioType.Original, s.OriginalScenario.GeneratedType);
            // The &lt; in the displayed SQL decodes to <, by the same decoding as the name.
            Assert.Equal("select * from emp where sal < 10", s.OriginalScenario.UnformattedSQLText);
            Scenario alt = s.GetScenarioById(1);
            // The engine's scenario type SQLRewrite maps to EngGenerated, while Original keeps its
            // own name.
            Assert.Equal(TScenarioType.EngGenerated, alt.GeneratedType);
            Assert.Equal(TLabScenarioStatus.ExecEnd, alt.Status);
            // Ids that name no scenario add nothing. Of 1 and 5 only 1 exists, so the result is
            // its name alone, with no separator.
            Assert.Equal("Alt 1", s.ScenarioIDsToNameList(new[] { 1, 5 }));
            Assert.Equal(LabMode.PlanControl, list.GetSession("S8").Mode);

            // What the controller sends back (the scenario text as a modify command writes it)
            // reads back as the same session.
            TuningSession back = new TuningSession(s.toXML(TLabUIActions.LabModifyScenario));
            // The round trip through toXML keeps the id and the decoded name, so whatever encoding
            // toXML applies is undone by the constructor.
            Assert.Equal("S7", back.SessionID);
            Assert.Equal("Emp & salaries", back.Name);
            Assert.Equal(LabMode.SQLRewrite, back.Mode);
            Assert.Equal(TOptimizationGoal.FirstRowElapsed, back.OptimizationGoal);
            // Scenario order survives the round trip: the original (id 0) first, then the rewrite
            // (id 1).
            Assert.Equal(new[] { 0, 1 }, back.ScenarioList.Select(x => x.ScenarioID));
            // With the LabModifyScenario action the written XML carries each scenario's SQL text,
            // and the rewrite's hint and its decoded < come back intact.
            Assert.Equal("select /*+ FULL(emp) */ * from emp where sal < 10", back.GetScenarioById(1).UnformattedSQLText);
        }

        [Fact]
        public void SessionCommandWithoutScenarios_LeavesThemOut_AndStatusGoesToEveryScenario()
        {
            // Parsing the whole Groups document as a single session yields S7, as the SessionID
            // check below confirms.
            TuningSession s = new TuningSession(EngineSessionsXml);
            // Session-level SetStatus puts the status on every scenario, overwriting both the
            // original's GetPlanDone and the rewrite's ExecEnd.
            s.SetStatus(TLabScenarioStatus.ExecWaitingToStart);
            Assert.All(s.ScenarioList, x => Assert.Equal(TLabScenarioStatus.ExecWaitingToStart, x.Status));

            // With OmitScenarioInXML set, the written XML keeps the session id but has no
            // scenarios, so the reader gets an empty list.
            s.OmitScenarioInXML = true;
            TuningSession back = new TuningSession(s.toXML(TLabUIActions.LabChangeScenarioStatus));
            Assert.Empty(back.ScenarioList);
            Assert.Equal("S7", back.SessionID);
        }

        [Fact]
        public void EngineReplies_MergeIntoTheOpenSession_KeepingItsScenarios()
        {
            // Starts empty, so the only session in the list is the one added next.
            TuningSessions open = new TuningSessions();
            // UpdateOrAddSession returns the instance the list keeps. The test holds that instance
            // and its rewrite scenario to see later replies change them in place.
            TuningSession stored = open.UpdateOrAddSession(new TuningSession(EngineSessionsXml));
            Scenario alt = stored.GetScenarioById(1);

            // A status reply names only the scenario whose status changed.
            open.SetStatus(new TuningSession("<Group id=\"S7\"><Scenarios><Scenario id=\"1\" status=\"GetPlanError\"/></Scenarios></Group>"));
            Assert.Equal(TLabScenarioStatus.GetPlanError, alt.Status);
            // The original is absent from the reply and keeps GetPlanDone, so a partial reply
            // touches only the scenarios it names.
            Assert.Equal(TLabScenarioStatus.GetPlanDone, stored.OriginalScenario.Status);

            // A rename reply merges into the same session object and scenario objects.
            TuningSession merged = open.UpdateOrAddSession(new TuningSession("<Group id=\"S7\"><Name>Renamed</Name></Group>"));
            // The same id S7 means update, not add. The stored object is returned with its name
            // replaced, its scenario objects are kept although the reply lists none, and the count
            // stays at 1.
            Assert.Same(stored, merged);
            Assert.Equal("Renamed", stored.Name);
            Assert.Same(alt, stored.GetScenarioById(1));
            Assert.Equal(1, open.Count);
        }

        [Fact]
        public void SessionIndexes_ReadFromXml_GiveTheScriptOfTheIndexesAScenarioUses()
        {
            // Index definitions sit once at session level under AvaiableIdxList_Disp. A scenario
            // refers to them by idx_id and adds per-use options such as a tablespace.
            const string xml =
                "<Group id=\"S9\" mode=\"Rewrite\">" +
                  "<AvaiableIdxList_Disp>" +
                    "<IndexObj idx_id=\"1\" type=\"UNIQUE\"><Name>EMP_IX1</Name><Schema>SCOTT</Schema>" +
                      "<TableObj><Schema>SCOTT</Schema><Name>EMP</Name></TableObj>" +
                      "<Columns><Column>DEPTNO</Column><Column order=\"DESC\">SAL</Column></Columns></IndexObj>" +
                    "<IndexObj idx_id=\"2\"><Name>Emp_ix2</Name><TableObj><Name>EMP</Name></TableObj>" +
                      "<Columns><Column>ENAME</Column></Columns><PARALLEL degree=\"4\"/></IndexObj>" +
                  "</AvaiableIdxList_Disp>" +
                  "<Scenarios><Scenario id=\"3\" type=\"IndexGen\"><IndexObj idx_id=\"2\" Tablespace=\"USERS\"/></Scenario></Scenarios>" +
                "</Group>";
            TuningSession s = new TuningSession(xml);

            Assert.Equal(2, s.AvailableIndex.Count);
            Scenario scen = s.GetScenarioById(3);
            // The scenario type IndexGen reads as TScenarioType.Index.
            Assert.Equal(TScenarioType.Index, scen.GeneratedType);
            // GetIndexes resolves scenario 3's reference idx_id 2 to the session's second index.
            // IndexReferences supplies the USERS tablespace, which the session's index does not
            // hold.
            string script = TIndexObject.ConstructIndexCreationScript(s.GetIndexes(scen), false, true, scen.IndexReferences);
            // Worked case: the mixed-case name Emp_ix2 is quoted while EMP stays bare, and with no
            // Schema elements neither name is qualified. PARALLEL degree 4 becomes PARALLEL 4, and
            // the script ends with a semicolon; Trim drops surrounding whitespace.
            Assert.Equal("CREATE INDEX \"Emp_ix2\" ON EMP (ENAME) TABLESPACE USERS PARALLEL 4;", script.Trim());
            // The first index gives UNIQUE from its type, SCOTT-qualified names, an unquoted
            // upper-case name and DESC from the column's order attribute. CreationScript with null
            // adds no semicolon.
            Assert.Equal("CREATE UNIQUE INDEX SCOTT.EMP_IX1 ON SCOTT.EMP (DEPTNO, SAL DESC)", s.AvailableIndex[0].CreationScript(null));
        }

        [Fact]
        public void CustomTestRunStages_SplitIntoModeAndPage_AndSwitch()
        {
            // The screens' "not set" names are one stage.
            Assert.Equal(CTRStage.None, CTRStage.Invalid);
            Assert.Equal(CTRStage.None, CTRStage.NA);
            // Null is a further "not set" stage, and its mode is None.
            Assert.Equal(CTRMode.None, CTRStage.Null.GetMode());

            // Is is true when the stage's mode or page matches any given entry.
            // Readonly_ConfirmSetup passes with Wizard listed before Result, and an empty list is
            // always false.
            Assert.True(CTRStage.Edit_DefineBindValues.Is(CTRMode.Edit));
            Assert.True(CTRStage.Readonly_ConfirmSetup.Is(CTRPage.Wizard, CTRPage.Result));
            Assert.False(CTRStage.Brandnew_SelectAlternatives.Is(new CTRMode[0]));
            // Switching the mode keeps the page: Edit_DefineBindValues becomes
            // Readonly_DefineBindValues.
            Assert.Equal(CTRStage.Readonly_DefineBindValues, CTRStage.Edit_DefineBindValues.SwitchTo(CTRMode.ReadOnly));
            // Switching the page keeps the mode, and New_SQL's mode is the one spelled Brandnew in
            // the stage names.
            Assert.Equal(CTRStage.Brandnew_DefineBindValues, CTRStage.New_SQL.SwitchTo(CTRPage.Bind));
            // No result stage has a bind page: the stage stays as it is.
            Assert.Equal(CTRStage.Result, CTRStage.Result.SwitchTo(CTRPage.Bind));
        }

        [Fact]
        public void ChartPreferences_RoundTripThroughXml()
        {
            // Every chart setting gets a set value: flags mixed true and false, a fractional zoom
            // and two hidden ids. A field lost or swapped between ToXML and FromXML would change
            // one of them.
            CTRPref pref = new CTRPref
            {
                ChartCountTopN = 5,
                ChartCountIncomplete = 2,
                ChartZoom = 1.5,
                ChartShowDistribution = true,
                ChartShowMarker = false,
                ChartShowLabel = true,
                ChartView = CTRChartView.PerformanceVariation,
                ChartHiddenScenarios = new List<int> { 3, 7 },
            };

            CTRPref back = new CTRPref();
            // FromXML fills an existing instance, so back starts from its own constructed values.
            back.FromXML(pref.ToXML());

            Assert.Equal(5, back.ChartCountTopN);
            Assert.Equal(2, back.ChartCountIncomplete);
            Assert.Equal(1.5, back.ChartZoom);
            Assert.True(back.ChartShowDistribution);
            Assert.False(back.ChartShowMarker);
            Assert.True(back.ChartShowLabel);
            Assert.Equal(CTRChartView.PerformanceVariation, back.ChartView);
            // The hidden scenario ids come back in their order, 3 then 7.
            Assert.Equal(new[] { 3, 7 }, back.ChartHiddenScenarios);
        }
    }
}
