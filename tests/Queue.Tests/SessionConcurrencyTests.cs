/*
 * These tests exercise the lab's session tab and the batch list through the main window, reaching
 * private fields and handlers by reflection, as a user's clicks would. Open selects the lab page
 * and returns its session tab. Each test creates a session or batch, then uses a WinForms timer to
 * answer the modal windows that appear while a handler runs. One test saves a session under a
 * unique name, closes its tab and reopens it through the open dialog. Another registers a
 * concurrent editing action on the session first and expects the save to be refused before any
 * name is asked. The third types a batch comment into the batch list grid and reads it back from
 * the controller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.Common.TabComponent;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Queue.TuningLab;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>The lab's session tab and the batch list, with the concurrency answers their views read.</summary>
    public class SessionConcurrencyTests
    {
        /// <summary>The main window as the program opens it, with its lab's session tab.</summary>
        static frmQueueMain Open(out ucSQLLabSessionTabMidUI aTabs)
        {
            frmQueueMain main = NewMainWindow();
            main.Show();
            Application.DoEvents();
            // The lab page's parent is reached through reflection because its tab control type is
            // not referenced here. The session tab is created only once the page is shown.
            main.LabPage.Parent.GetType().GetProperty("SelectedTab").SetValue(main.LabPage.Parent, main.LabPage);   // the user's click on the lab's page
            Application.DoEvents();
            // Within searches the control tree recursively, and Single requires exactly one
            // session tab under the lab page.
            aTabs = Within(main.LabPage).OfType<ucSQLLabSessionTabMidUI>().Single();
            return main;
        }

        [Fact]
        public void SaveThenOpen_TheSavedSessionOpensAgainInATab()
        {
            ucSQLLabSessionTabMidUI tabs;
            // A unique name makes the open dialog's row match this run's session only, not
            // sessions saved by earlier runs.
            string name = "Saved " + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (frmQueueMain main = Open(out tabs))
            using (var answer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                ucSessionTabHeaderControl header = Field<ucSessionTabHeaderControl>(tabs, "ucSessionTabControl1");
                header.btnCreatePopup.PerformClick();
                // The new tab's Tag carries the TuningSession once the tab has been created, so
                // both conditions are polled together.
                WaitUntil(() => header.PageCount == 1 && header.SelectedPage.Tag is TuningSession);
                TuningSession session = (TuningSession)header.SelectedPage.Tag;

                // The name prompt gets the name; the open list gets the saved session chosen.
                answer.Tick += (s, e) =>
                {
                    // Only modal windows are answered, so the main window and non-modal panels are
                    // left alone.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                    {
                        // The save prompt has no distinct type here, so it is recognised by its
                        // title and its only TextBox is filled.
                        if (f.Text == "Save Session")
                            f.Controls.OfType<TextBox>().Single().Text = name;
                        else if (f is frmLoadLabSession)
                        {
                            var grid = Field<DevExpressGridView>(f, "gridView1");
                            for (int i = 0; i < grid.DataRowCount; i++)
                                if (grid.GetRowCellValue(i, "grdColSessionName") as string == name) grid.SelectRow(i); else grid.UnselectRow(i);
                        }
                        // OK closes each answered window and returns control to the blocked call.
                        f.DialogResult = DialogResult.OK;
                    }
                };
                answer.Start();

                // The tab's Save.
                typeof(ucSQLLabSessionTabMidUI).GetMethod("ucSessionTabControl1_OnSaveSession", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(tabs, new object[] { header, new ucSessionTabHeaderControl.CommonActionEventArgs(header.SelectedPage.Text, session) });
                // The wait uses StartsWith because the tab caption may carry more than the
                // session's name after saving.
                WaitUntil(() => session.LabSessionStatus == TLabSessionStatus.Saved && header.SelectedPage.Text.StartsWith(name));

                // CloseTab returns true when the tab closed. A page count of zero means the reopen
                // below creates a fresh tab rather than reusing one.
                Assert.True(header.CloseTab(header.SelectedPage));
                Assert.Equal(0, header.PageCount);

                header.btnOpen.PerformClick();
                WaitUntil(() => header.PageCount == 1);
                TuningSession opened = (TuningSession)header.SelectedPage.Tag;
                // Matching SessionID shows that the reopened tab holds the saved session and not a
                // new one.
                Assert.Equal(session.SessionID, opened.SessionID);
                Assert.StartsWith(name, header.SelectedPage.Text);
                main.Close();
            }
        }
    
        /// <summary>
        /// A write lock of the session tab is refused while another action runs on the same session:
        /// saving while its custom test run is edited shows the program's message and asks no name.
        /// </summary>
        [Fact]
        public void Save_RefusedWhileTheSessionsTestRunIsEdited()
        {
            ucSQLLabSessionTabMidUI tabs;
            using (frmQueueMain main = Open(out tabs))
            using (var answer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                ucSessionTabHeaderControl header = Field<ucSessionTabHeaderControl>(tabs, "ucSessionTabControl1");
                header.btnCreatePopup.PerformClick();
                WaitUntil(() => header.PageCount == 1 && header.SelectedPage.Tag is TuningSession);
                TuningSession session = (TuningSession)header.SelectedPage.Tag;
                // Every modal window's title is recorded and then cancelled, so the assert can
                // tell which windows appeared and in what order.
                var shown = new List<string>();
                answer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                    {
                        shown.Add(f.Text);
                        f.DialogResult = DialogResult.Cancel;
                    }
                };
                answer.Start();
                // The custom test run's editing, as its page registers it.
                var lab = Within(main.LabPage).OfType<ucMainMidLabBaseUI>().Single();
                // This registers the same key and processing kind that the custom test run's page
                // uses while editing. The save's write lock then meets a running action on this
                // session.
                var editing = new List<TConcurrentSearchingObj> { new TConcurrentSearchingObj(new TConcurrentObj(LabCommon.ToKey(session), TLabProcessing.CTREditing, null), ConcurrentAction.Add) };
                lab.ConcurrentManipulationWithCounting(ref editing);

                typeof(ucSQLLabSessionTabMidUI).GetMethod("ucSessionTabControl1_OnSaveSession", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(tabs, new object[] { header, new ucSessionTabHeaderControl.CommonActionEventArgs(header.SelectedPage.Text, session) });

                // The refusal message, answered by the timer while the handler runs, must be the
                // only window shown. No Save Session prompt may follow it.
                Assert.Equal(new[] { "Action forbidden" }, shown);
                // A refused save must leave the session unsaved.
                Assert.NotEqual(TLabSessionStatus.Saved, session.LabSessionStatus);
                main.Close();
            }
        }

        [Fact]
        public void BatchComment_TypedInTheBatchList_IsStored()
        {
            ucSQLLabSessionTabMidUI tabs;
            using (frmQueueMain main = Open(out tabs))
            {
                BaseUserControl queue = main.QueuePage.Controls.OfType<BaseUserControl>().Single();
                QueueGroup batch = new QueueGroup();
                batch.GroupName = "Batch " + Guid.NewGuid().ToString("N").Substring(0, 8);
                string batchID = ((QueueGroup)queue.ExecuteInController(TQueueUIActions.Queue_AddGroup, batch)).GroupID;
                var tree = Within(queue).OfType<DevExpress.XtraTreeList.TreeList>().Single(t => t.Name == "trvQueueTree");
                // Focusing the root node is what lets the batch list show every batch. The new
                // batch's row is then polled for below.
                tree.FocusedNode = tree.FindNodeByFieldValue("colNodeValueMember", TNodeType.QueueRootNode.ToString());
                ucQueueGroupMidUI list = Within(queue).OfType<ucQueueGroupMidUI>().Single();
                var grid = Field<DevExpressGridView>(list, "gridViewGroupList");
                int row = -1;
                // The lambda assigns row as a side effect. DefaultIfEmpty(-1) yields -1 until the
                // batch is listed, so if it sits in data row 4, row becomes 4 and the wait ends.
                WaitUntil(() => (row = Enumerable.Range(0, grid.DataRowCount).Where(i => grid.GetDataRow(i)["colGroupID"].ToString() == batchID).DefaultIfEmpty(-1).First()) >= 0);

                // Typed into the batch's comment cell.
                grid.FocusedRowHandle = row;
                grid.FocusedColumn = Field<DevExpress.XtraGrid.Columns.GridColumn>(list, "grdcolUserComments2");
                grid.ShowEditor();
                grid.ActiveEditor.EditValue = "a comment";
                // CloseEditor posts the edited value to the row, which is what stores it. Without
                // it the comment stays in the editor only.
                grid.CloseEditor();

                QueueGroups all = (QueueGroups)queue.ExecuteInController(TQueueUIActions.Queue_GetQueueGroups, new QueueGroups());
                // The grid's comment column is kept as the batch's Description, so the batch read
                // back from the controller must carry the typed text.
                Assert.Contains(all.FGroupCollection, g => g.GroupID == batchID && g.Description == "a comment");
                main.Close();
            }
        }
    }
}
