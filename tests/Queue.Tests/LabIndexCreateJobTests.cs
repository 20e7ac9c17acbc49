using System;
using System.Linq;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>The manual index editor's Create Index, through the lab container as the program joins it.</summary>
    public class LabIndexCreateJobTests : IDisposable
    {
        Form FForm;

        public void Dispose()
        {
            if (FForm != null)
                FForm.Close();
        }

        [Fact]
        public void IndexEditor_AnIndexMadeWithAColumnReachesTheUserDefinedAlternative()
        {
            FForm = new Form();
            ucSQLLabMainMidUI main = NewLabSession(FForm, "select e.ename, d.dname from emp e, dept d where e.deptno = d.deptno");
            ucSQLLabSQLDetails details = Field<ucSQLLabSQLDetails>(main, "ucSQLDetails");
            Click(details, "btnGetPlan_ItemClick");
            // the Get plan has ended, as the user sees it end (its button enabled again): while it runs, Create user defined is declined
            WaitUntil(() => !string.IsNullOrEmpty(main.CurrentLabSession.OriginalScenario.DescDetail) && Field<DevExpress.XtraBars.BarButtonItem>(details, "btnGetPlan").Enabled);
            Click(details, "btnPopUserIndex_ItemClick");   // Create user defined, with an index
            WaitUntil(() => main.CurrentLabSession.CountScenarioByType(TScenarioType.UserDefined) == 1);
            ucVirtualIndex editor = Field<ucVirtualIndex>(Field<Control>(Field<ucSQLLabTextEditor>(details, "ucSQLTextScenario"), "ucSQLLabIndex1"), "ucVirtualIndex1");
            CheckedListBox columns = Field<CheckedListBox>(editor, "FColumns");
            WaitUntil(() => columns.Items.Count > 0);

            columns.SetItemChecked(columns.Items.IndexOf("DEPTNO"), true);   // on SCOTT.EMP, the first table
            Settle();
            int warnings = 0;
            using (Timer ok = new Timer { Interval = 300 })
            {
                // Yes to the question before the scenario changes; a warning would be answered OK, as the user does; with nothing else running there is none
                ok.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { if (f.Controls.OfType<Button>().Any(b => b.Text.Replace("&", "") == "Yes")) f.DialogResult = DialogResult.Yes; else { warnings++; f.Close(); } } };
                ok.Start();
                Field<Button>(editor, "FCreate").PerformClick();
            }
            Settle();

            Scenario user = main.CurrentLabSession.ScenarioList.Single(s => s.GeneratedType == TScenarioType.UserDefined);
            TIndexObject made = main.CurrentLabSession.AvailableIndex.Single(i => user.IndexReferences.Any(r => r.ID == i.ID));
            Assert.Equal("EMP", made.TableName);
            Assert.Equal(new[] { "DEPTNO" }, made.Columns.Select(c => c.Name));
            Assert.Equal(1, Field<ListView>(editor, "FIndexes").Items.Cast<ListViewItem>().Count(i => i.Checked));
            Assert.Equal(0, warnings);
        }
    }
}
