/*
 * Drives a lab session through save, close and reopen using the tab header's context menu, with a
 * WinForms timer answering the modal windows those actions open. The timer ticks on the UI thread
 * while each modal loop runs. On the save prompt it fills in a unique name and presses the accept
 * button. In the open dialog it selects the row with that name and clicks Open. After reopening,
 * the test waits for the current session to carry the name and an original scenario, then compares
 * the editor's SQL with the typed text.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraTab;
using Quest.Tuning.Common.TabComponent;
using Quest.Tuning.Oracle.Queue.TuningLab;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>A typed session saved, closed and opened again, through the session tabs' menu and the open dialog.</summary>
    public class LabSaveReopenJobTests : IDisposable
    {
        Form FForm;

        public void Dispose()
        {
            if (FForm != null)
                FForm.Close();
        }

        [Fact]
        public void TypedSessionSavedClosedAndOpened_ShowsItsSQL()
        {
            const string sql = "select * from emp where sal > 1000 order by ename";
            FForm = new Form { ClientSize = new System.Drawing.Size(1440, 900) };
            ucSQLLabMainMidUI main = NewLabSession(FForm, sql);
            ucSQLLabSQLDetails details = Field<ucSQLLabSQLDetails>(main, "ucSQLDetails");
            ucSessionTabHeaderControl header = Field<ucSessionTabHeaderControl>(main.SQLLabSessionTabMideUI, "ucSessionTabControl1");
            ContextMenuStrip menu = Field<ContextMenuStrip>(header, "FTabMenu");
            // Six hex digits of a new GUID keep the name distinct from sessions saved by earlier
            // runs. The open dialog's row is later found with Single on this name.
            string name = "Typed " + Guid.NewGuid().ToString("N").Substring(0, 6);

            using (Timer answer = new Timer { Interval = 300 })
            {
                // the name prompt gets the name, the open dialog opens that session
                answer.Tick += (s, e) =>
                {
                    // ToList copies OpenForms before the loop, because pressing a button can close
                    // a form while the collection is being walked.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        if (f.Text == "Save Session")
                        {
                            f.Controls.OfType<TextBox>().Single().Text = name;
                            ((Button)f.AcceptButton).PerformClick();
                        }
                        else if (f is frmLoadLabSession)
                        {
                            DevExpress.XtraGrid.Views.Grid.GridView rows = Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gridView1");
                            // Single throws unless exactly one grid row has this name in its
                            // grdColSessionName column.
                            int row = Enumerable.Range(0, rows.RowCount).Single(r => (string)rows.GetDataRow(r)["grdColSessionName"] == name);
                            rows.ClearSelection();
                            rows.FocusedRowHandle = row;
                            rows.SelectRow(row);
                            Click(f, "btnOpen_Click");
                        }
                    }
                };
                answer.Start();
                // the editor loses the focus to the tab's menu: Save, then Close
                Click(details, "ucSQLTextScenario_Leave");
                // The menu acts on the page held in the private FMenuPage field. That field is set
                // by reflection to the selected page before each menu click, here for Save and
                // again for Close.
                typeof(ucSessionTabHeaderControl).GetField("FMenuPage", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(header, header.SelectedPage);
                menu.Items[0].PerformClick();
                Settle();
                Assert.StartsWith(name, header.SelectedPage.Text);
                typeof(ucSessionTabHeaderControl).GetField("FMenuPage", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(header, header.SelectedPage);
                menu.Items.Cast<ToolStripItem>().Single(i => i.Text == "Close").PerformClick();
                Settle();
                // No pages are left, so the session shown later can only come from the saved copy.
                Assert.Equal(0, header.PageCount);

                Click(header, "OpenSession");
                // The name and the original scenario are both awaited, because the editor text is
                // read only after the reopened session is complete.
                WaitUntil(() => main.CurrentLabSession != null && main.CurrentLabSession.Name == name && main.CurrentLabSession.OriginalScenario != null);
                Settle();
            }
            ucSQLLabTextEditor text = Field<ucSQLLabTextEditor>(details, "ucSQLTextScenario");
            Assert.Equal(sql, text.MainSQLEditor.SQLText);
        }
    }
}
