/*
 * Checks the job list's connection column and the add-job wizard's connection box on the main
 * window. One test stores a connection profile in the connection manager only after the window has
 * opened and expects a new job's row to show it as user@database, with the password left out; the
 * stored profiles setting is saved first and restored in finally, since the test overwrites a
 * global value. The other test uses a timer on the UI thread to reach the wizard opened by a
 * toolbar click, picks a profile, clears the box's text and expects the pick kept and no exception
 * thrown.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Preferences;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>The job list's connection column, through the queue container on the main window as the program joins it.</summary>
    public class QueueJobConnectionTests
    {
        [Fact]
        public void AJobOnAConnectionTypedAfterTheStart_ShowsItsConnection()
        {
            // The profiles setting as it was before the test, written back in finally whatever the
            // outcome.
            string stored = TConnectionManager.GetParameterValue(TParaBase.ParameterKey.Connection_Profiles, null);
            try
            {
                // no profile stored when the window opens
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Connection_Profiles, null);
                BaseUserControl queue;
                string batchID;
                using (frmQueueMain main = OpenWithBatch(out queue, out batchID))
                {
                    // the profile typed in the add-job wizard's connection box, as its picker stores it
                    ConnectionProfile profile = new ConnectionProfile { ProfileString = "scott/tiger@orcl" };
                    // Both calls take the profile by reference, so each may replace it; the same
                    // sequence stores it as the wizard's picker does.
                    TConnectionManager.RequestLoginInfo(ref profile);
                    System.Data.DataTable table = null;
                    TConnectionManager.ModifyConnection(ref profile, ref table);

                    GridView jobs = (GridView)queue.Controls.Find("grdJobList", true).OfType<GridControl>().Single().MainView;
                    AddJob(queue, batchID, "Job", "select * from emp where empno = 1");
                    WaitUntil(() => jobs.DataRowCount == 1);
                    WaitIdle();

                    // "scott/tiger@orcl" must show as "scott@orcl": user and database, without the
                    // password.
                    Assert.Equal("scott@orcl", jobs.GetRowCellDisplayText(0, jobs.Columns["Connection"]));
                    main.Close();
                }
            }
            finally
            {
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Connection_Profiles, stored);
            }
        }

        [Fact]
        public void TheWizardsConnectionBoxCleared_KeepsItsProfile()
        {
            Exception thrown = null;
            object kept = null;
            bool cleared = false;
            BaseUserControl queue;
            string batchID;
            using (frmQueueMain main = OpenWithBatch(out queue, out batchID))
            using (var timer = new Timer { Interval = 300 })
            {
                timer.Tick += (s, e) =>
                {
                    frmAddQueueJobWizard wizard = Application.OpenForms.OfType<frmAddQueueJobWizard>().FirstOrDefault(f => f.Visible);
                    // The cleared flag makes the tick act once, on the first visible wizard.
                    if (wizard == null || cleared)
                        return;
                    cleared = true;
                    ucChooseConnection box = Within(wizard).OfType<ucChooseConnection>().Single(c => c.Name == "ucChooseConnection1");
                    // a profile picked, then its text cleared by the user
                    try { box.lkpConnection.EditValue = "scott/tiger@orcl"; box.lkpConnection.MaskBox.Text = string.Empty; }
                    catch (Exception ex) { thrown = ex; }
                    // Read after the text was cleared, so it holds what the box kept from the
                    // pick.
                    kept = box.lkpConnection.EditValue;
                    // Cancel ends the modal wizard without adding a job and lets the click return.
                    wizard.DialogResult = DialogResult.Cancel;
                };
                timer.Start();
                Field<DevExpress.XtraBars.BarItem>(Within(queue).OfType<ucTreeMidUI>().Single(), "btnSQLScanner").PerformClick();
                // The click returns only after the wizard has closed; the wait then ensures the
                // tick has done its work.
                WaitUntil(() => cleared);
                Assert.Null(thrown);
                Assert.Equal("scott/tiger@orcl", kept);
                main.Close();
            }
        }
    }
}
