using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Xunit;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>The tuning lab's jobs that the lab engine answers from the session's statement and database, through the lab container as the program joins it.</summary>
    public class LabEngineJobTests : IDisposable
    {
        public void Dispose()
        {
            if (FLab != null)
                FLab.FindForm().Close();
            FLab = null;
        }

        static void WaitUntil(Func<bool> aCondition, int aSeconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(aSeconds);
            while (!aCondition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        static T Field<T>(object aOwner, string aName)
        {
            for (Type t = aOwner.GetType(); t != null; t = t.BaseType)
            {
                System.Reflection.FieldInfo f = t.GetField(aName, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
                if (f != null)
                    return (T)f.GetValue(aOwner);
            }
            throw new MissingFieldException(aOwner.GetType().Name, aName);
        }

        static void Click(object aOwner, string aHandler)
        {
            System.Reflection.MethodInfo method = aOwner.GetType().GetMethod(aHandler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            method.Invoke(aOwner, method.GetParameters().Length == 0 ? new object[0] : new object[] { null, null });
        }

        static ucLabBaseUI FLab;

        /// <summary>
        /// A new session of aMode on a new lab container (as a program start makes it), its original
        /// SQL typed in, on the database's connection (scott/tiger@orcl, SCOTT).
        /// </summary>
        static ucSQLLabMainMidUI NewSession(string aSQL, LabMode aMode = LabMode.SQLRewrite)
        {
            if (FLab != null)
                FLab.FindForm().Close();
            typeof(TQueueController).GetField("FSingleLabController", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
            Form form = new Form();
            FLab = new ucLabBaseUI { Dock = DockStyle.Fill };
            form.Controls.Add(FLab);
            form.Show();
            ucSQLLabMainMidUI main = FLab.SQLLabMainMidUI;
            main.SQLLabSessionTabMideUI.CreateNewSessionWithTabAdd(aMode);
            WaitUntil(() => main.CurrentLabSession != null && main.CurrentLabSession.ScenarioList.Count == 1
                && Text(main).SelectedScenario != null && Text(main).SelectedScenario.ScenarioID == 0 && Text(main).CurrentSession == main.CurrentLabSession);
            Text(main).IsSQLChangeByProgram = false;
            Text(main).MainSQLEditor.SQLText = aSQL;
            main.CurrentLabSession.ConnectionProfile = "scott/tiger@orcl";
            main.CurrentLabSession.ParsingSchema = "SCOTT";
            return main;
        }

        static ucSQLLabSQLDetails Details(ucSQLLabMainMidUI aMain) { return Field<ucSQLLabSQLDetails>(aMain, "ucSQLDetails"); }

        static ucSQLLabTextEditor Text(ucSQLLabMainMidUI aMain) { return Field<ucSQLLabTextEditor>(Details(aMain), "ucSQLTextScenario"); }

        /// <summary>
        /// Clicks aHandler of the details page and answers each window it opens with aAnswer (a
        /// dialog is given OK when aAnswer leaves it open), until aDone holds; the windows' type names.
        /// </summary>
        static List<string> ClickAndAnswer(ucSQLLabMainMidUI aMain, string aHandler, Func<bool> aDone, Action<Form> aAnswer = null)
        {
            List<string> opened = new List<string>();
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            using (var answer = new System.Windows.Forms.Timer { Interval = 300 })
            {
                answer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f) && f.Visible).ToList())
                    {
                        before.Add(f);
                        opened.Add(f.GetType().Name);
                        aAnswer?.Invoke(f);
                        if (f.Visible && !f.IsDisposed)
                        {
                            if (f.Modal) f.DialogResult = DialogResult.OK; else f.Close();
                        }
                    }
                };
                answer.Start();
                Click(Details(aMain), aHandler);
                WaitUntil(aDone);
            }
            return opened;
        }

        /// <summary>Get plan, until the original has its plan.</summary>
        static Scenario GetPlan(ucSQLLabMainMidUI aMain)
        {
            Click(Details(aMain), "btnGetPlan_ItemClick");
            Scenario original = aMain.CurrentLabSession.OriginalScenario;
            WaitUntil(() => !string.IsNullOrEmpty(original.ExplainPlan));
            return original;
        }

        [Fact]
        public void GetPlan_DescribesTheTablesTheStatementJoins()
        {
            ucSQLLabMainMidUI main = NewSession("select e.ename, d.dname from emp e, dept d where e.deptno = d.deptno");

            Scenario original = GetPlan(main);

            WaitUntil(() => !string.IsNullOrEmpty(original.DescDetail));
            List<string> tables = LabCommon.DescDetailToTables(original.DescDetail).Select(t => t.Name).ToList();
            Assert.Equal(new[] { "EMP", "DEPT" }, tables);
        }

        [Fact]
        public void BatchRun_OpensTheTestRunSettingsAndRunsTheScenarios()
        {
            ucSQLLabMainMidUI main = NewSession("select * from emp where deptno = 10");
            Click(Details(main), "btnOptimize_ItemClick");
            WaitUntil(() => main.CurrentLabSession.CountScenarioByType(TScenarioType.EngGenerated) > 0);

            List<string> opened = ClickAndAnswer(main, "btnBatchRunAll_ItemClick",
                () => main.CurrentLabSession.ScenarioList.All(s => s.Status == TLabScenarioStatus.ExecEnd && s.ExecSQLResults != null));

            Assert.Contains("frmTestingRunSettings", opened);
        }
    }
}
