/*
 * Opens a lab session on a correlated-subquery join and optimizes it. It then batch-runs all
 * alternatives, with a timer confirming each modal dialog. While several rows are still waiting,
 * it selects the last grid row and aborts it. The checks are that exactly one row is aborted
 * before starting, others still wait, the abort button stays usable, and all other rows finish.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Quest.Tuning.Oracle.Common;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>Abort selected during a batch run of the lab: it aborts the selected waiting row only.</summary>
    public class LabAbortSelectedTests : IDisposable
    {
        /// <summary>
        /// Set inside the test and closed in Dispose, even when an assertion fails.
        /// </summary>
        Form FForm;

        public void Dispose()
        {
            if (FForm != null)
                FForm.Close();
        }

        [Fact]
        public void AbortSelected_AbortsTheWaitingRowTheOthersRunOn()
        {
            FForm = new Form { ClientSize = new System.Drawing.Size(1440, 900) };
            ucSQLLabMainMidUI main = NewLabSession(FForm, "select e.ename, d.dname from emp e, dept d where e.deptno = d.deptno"
                + " and e.sal > (select avg(sal) from emp where deptno = e.deptno) order by e.ename");
            ucSQLLabSQLDetails details = Field<ucSQLLabSQLDetails>(main, "ucSQLDetails");
            Click(details, "btnOptimize_ItemClick");
            // Optimization needs at least two engine-generated alternatives before the batch run
            // makes sense.
            WaitUntil(() => main.CurrentLabSession.CountScenarioByType(TScenarioType.EngGenerated) > 1);
            Settle();
            Func<TLabScenarioStatus, int> count = status => main.CurrentLabSession.ScenarioList.Count(s => s.Status == status);

            // A Windows Forms timer raises Tick on the UI thread only while messages are
            // processed. Disposing it at the end of the block stops answering dialogs after that
            // point.
            using (Timer answer = new Timer { Interval = 300 })
            {
                // the test-run settings are taken as they are
                answer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.DialogResult = DialogResult.OK; };
                answer.Start();
                Click(details, "btnBatchRunAll_ItemClick");
                // More than two waiting rows means the last row is still unstarted when it is
                // aborted.
                WaitUntil(() => count(TLabScenarioStatus.ExecWaitingToStart) > 2);
            }
            // the last row, waiting, is picked in the alternatives and aborted
            DataGridView rows = Within(details.ScenarioExplorerGrid).OfType<DataGridView>().First();
            rows.Focus();
            // Makes the last row current, which is the selection the abort acts on.
            rows.CurrentCell = rows.Rows[rows.RowCount - 1].Cells[0];
            Click(details, "btnAbortSelected_ItemClick");
            // Exactly one row must turn aborted-before-start; a second one would mean more than
            // the selection was hit.
            WaitUntil(() => count(TLabScenarioStatus.ExecutingAbortedBeforeStarted) == 1);
            Settle();

            Assert.True(count(TLabScenarioStatus.ExecWaitingToStart) > 0);
            Assert.True(Field<DevExpress.XtraBars.BarItem>(details, "btnAbortSelected").Enabled);
            // Every row except the aborted one must reach ExecEnd. For example, with 6 rows, 5
            // must end.
            WaitUntil(() => count(TLabScenarioStatus.ExecEnd) == main.CurrentLabSession.ScenarioList.Count - 1);
        }
    }
}
