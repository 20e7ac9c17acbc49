using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>What the lab's screens show of what the code fills them with.</summary>
    public class LabScreenTests
    {
        [Fact]
        public void AddSQLToTranslator_ShowsTheAlternativeBeingAdded()
        {
            using (Form form = new Form())
            {
                ucSQLLabMainMidUI main = NewLabSession(form, "select e.ename, d.dname from emp e, dept d where e.deptno = d.deptno");
                ucSQLLabSQLDetails details = Field<ucSQLLabSQLDetails>(main, "ucSQLDetails");
                ucSQLLabTextEditor text = Field<ucSQLLabTextEditor>(details, "ucSQLTextScenario");
                Click(details, "btnOptimize_ItemClick");
                // until the optimize work has ended too (Optimize is offered again): while it runs, Add to translator is declined
                WaitUntil(() => main.CurrentLabSession.CountScenarioByType(TScenarioType.EngGenerated) > 1 && Field<DevExpress.XtraBars.BarButtonItem>(details, "btnOptimize").Enabled);
                Scenario rewrite = main.CurrentLabSession.GetScenarioByType(TScenarioType.EngGenerated)[1];
                text.SQLNavigator.EditValue = rewrite;
                WaitUntil(() => text.SelectedScenario != null && text.SelectedScenario.ScenarioID == rewrite.ScenarioID);
                string shown = null;
                using (Timer answer = new Timer { Interval = 300 })
                {
                    // once the dialog has taken the alternative, its box is read and the dialog closed
                    answer.Tick += (s, e) =>
                    {
                        frmAddSQLToTranslator dialog = Application.OpenForms.OfType<frmAddSQLToTranslator>().FirstOrDefault();
                        if (dialog == null || Field<Scenario>(dialog, "FTargetScenario") == null) return;
                        shown = Field<DevExpress.XtraEditors.ImageComboBoxEdit>(dialog, "cmbTranslateToSQLList").Text;
                        dialog.Close();
                    };
                    answer.Start();
                    Click(details, "btnAddToSQLTranslator_ItemClick");
                }
                Assert.Equal(rewrite.ScenarioName, shown);
            }
        }

        [Fact]
        public void AddSQLToTranslator_LooksUpTheOriginalInTheCurrentSchema()
        {
            using (Form form = new Form())
            {
                ucSQLLabMainMidUI main = NewLabSession(form, "select * from emp where deptno = 10");
                ucSQLLabSQLDetails details = Field<ucSQLLabSQLDetails>(main, "ucSQLDetails");
                main.CurrentLabSession.ParsingSchema = string.Empty;   // the session works in the default schema
                // the lab's commands pass through, noting the schema each scenario lookup is sent
                TGeneralProcInUI lab = Field<TGeneralProcInUI>(details, "FExecuteInUIToUserControl");
                List<string> sent = new List<string>();
                details.FExecuteInUIToUserControl -= lab;
                details.FExecuteInUIToUserControl += (a, d) =>
                {
                    if (Equals(((TCommandWithCallerID)a).ActionCommand, TLabUItoUIActions.Lab_GetScenario))
                        sent.Add(((TuningSession)d).ParsingSchema);
                    return lab(a, d);
                };
                using (Timer answer = new Timer { Interval = 300 })
                {
                    // once the dialog has looked the original up, it is closed
                    answer.Tick += (s, e) =>
                    {
                        frmAddSQLToTranslator dialog = Application.OpenForms.OfType<frmAddSQLToTranslator>().FirstOrDefault();
                        if (dialog != null && Field<Scenario>(dialog, "FOriginalScenario") != null) dialog.Close();
                    };
                    answer.Start();
                    Click(details, "btnAddToSQLTranslator_ItemClick");
                }
                Assert.Equal(new[] { "SCOTT" }, sent);
            }
        }
    }
}
