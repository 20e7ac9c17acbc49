using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>The lab's index alternative when the connection changes under it, through the lab container as the program joins it.</summary>
    public class LabIndexDialogTests : IDisposable
    {
        Form FForm;

        public void Dispose()
        {
            if (FForm != null)
                FForm.Close();
        }

        [Fact]
        public void ConnectionPickedWithTheIndexAlternativeSelected_ShowsNoBusyWarning()
        {
            FForm = new Form();
            ucSQLLabMainMidUI main = NewLabSession(FForm, "select ename from emp where sal > 2500");
            ucSQLLabSQLDetails details = Field<ucSQLLabSQLDetails>(main, "ucSQLDetails");
            ucSQLLabTextEditor text = Field<ucSQLLabTextEditor>(details, "ucSQLTextScenario");
            Click(details, "btnGenerateVirtualIndex_ItemClick");
            WaitUntil(() => main.CurrentLabSession.CountScenarioByType(TScenarioType.Index) > 0
                && Field<DevExpress.XtraBars.BarItem>(details, "btnGenerateVirtualIndex").Enabled);
            Scenario index = main.CurrentLabSession.GetScenarioByType(TScenarioType.Index)[0];
            text.SQLNavigator.EditValue = index;   // as the user's pick in the navigator
            WaitUntil(() => text.SelectedScenario.ScenarioID == index.ScenarioID);
            Settle();

            List<string> boxes = new List<string>();
            bool clicking = false;
            using (Timer answer = new Timer { Interval = 300 })
            {
                // the connection dialog is answered with the same database under another profile; any other box is counted and answered OK
                answer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && f.DialogResult == DialogResult.None).ToList())
                    {
                        if (f is frmLabSelectConnectionSchema)
                        {
                            ((frmLabSelectConnectionSchema)f).ConnectionProfile = "scott/tiger@ORCL";
                            if (!clicking)
                            {
                                clicking = true;
                                f.BeginInvoke((Action)(() => { Click(f, "btnOk_Click"); clicking = false; }));
                            }
                            continue;
                        }
                        boxes.Add(string.Join(" ", Within(f).Select(c => c.Text)));
                        f.DialogResult = DialogResult.OK;
                    }
                };
                answer.Start();
                Click(main, "btnConnect_Click");
                // the connection is taken (the click returns once the dialog has closed and the session's views have it)
                WaitUntil(() => main.CurrentLabSession.ConnectionProfile == "scott/tiger@ORCL" && Field<Control>(main, "btnConnect").Text == "scott@ORCL");
            }

            Assert.Empty(boxes);
        }
    }
}
