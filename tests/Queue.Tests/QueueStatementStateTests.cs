/*
 * Tests what the SQL list shows for a job's statements once they are scanned and optimized.
 * Scanned adds a one-statement job and sends it to the controller's scan. It waits until the row
 * leaves the waiting and scanning states and the controller is idle, then selects the job so the
 * SQL list fills and its first statement is focused. Cell reads the focused statement through a
 * DataColumn field of the list. EnterBinds drives the bind-variable window with a timer. The tests
 * cover the go-ahead popup of an update, both plan panes, captured and typed bind values, and a
 * lab choice that becomes the queue's best SQL once its session tab closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Queue.TuningLab;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>
    /// A job's statements as the SQL list shows them once scanned and optimized (the scan started
    /// just behind the licence check, as the job list starts it once a licence is valid): the
    /// go-ahead's popup, the plan panes, the bind values given from the job list or captured, the
    /// lab's choice of the best alternative.
    /// </summary>
    public class QueueStatementStateTests
    {
        /// <summary>
        /// Only these two states are waited out. Scanned also waits for the controller to report no
        /// job in processing.
        /// </summary>
        static readonly TOptQStatus[] FRunning = { TOptQStatus.WaitForScan, TOptQStatus.Scanning };

        /// <summary>A job of aSQL added to the batch, scanned and optimized, shown in the SQL list with its first statement focused.</summary>
        static ucJobMidUI Scanned(BaseUserControl aQueue, string aBatchID, string aName, string aSQL, out GridView aRows)
        {
            AddJob(aQueue, aBatchID, aName, aSQL);
            ucQueueMidUI mid = Within(aQueue).OfType<ucQueueMidUI>().Single();
            GridView jobs = (GridView)Find<DevExpress.XtraGrid.GridControl>(aQueue, "grdJobList").MainView;
            WaitUntil(() => jobs.DataRowCount == 1);
            WaitIdle();
            // The batch is new, so the added job is row 0, read through the private
            // GetJobInfoFromRowHandle.
            JobInfo job = (JobInfo)typeof(ucQueueMidUI).GetMethod("GetJobInfoFromRowHandle", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mid, new object[] { 0 });
            mid.ExecuteInController_Dispatcher(TQueueUIActions.Job_ScanBuffer, new QueueGroup(aBatchID, job));
            // A limit of 120 is passed here; the status cell holds an int, which is cast to
            // TOptQStatus.
            WaitUntil(() => !FRunning.Contains((TOptQStatus)(int)jobs.GetDataRow(0)["Job Status"]) && !QueueController().IsAnyJobInProcessing, 120);
            WaitIdle();
            // The job row is focused and selected before the wait for the SQL list's rows.
            jobs.FocusedRowHandle = 0;
            jobs.SelectRow(0);
            GridView rows = (GridView)Find<DevExpress.XtraGrid.GridControl>(aQueue, "grdSQLList").MainView;
            WaitUntil(() => rows.DataRowCount > 0);
            Settle();
            // The first statement is focused only after a Settle. Cell and the tests read
            // whichever row is focused.
            rows.FocusedRowHandle = 0;
            Settle();
            aRows = rows;
            return Within(aQueue).OfType<ucJobMidUI>().Single();
        }

        static object Cell(ucJobMidUI aList, GridView aRows, string aColumn)
        {
            // aColumn names a DataColumn field of the list, not a caption, and that DataColumn
            // object indexes the row.
            return aRows.GetDataRow(aRows.FocusedRowHandle)[Field<DataColumn>(aList, aColumn)];
        }

        [Fact]
        public void AStatementWaitingForTheGoAhead_ItsPopupNamesEachItemAndTheGoAheadRunsIt()
        {
            BaseUserControl queue;
            string batchID;
            using (frmQueueMain main = OpenWithBatch(out queue, out batchID))
            {
                GridView rows;
                ucJobMidUI list = Scanned(queue, batchID, "Update", "update emp set sal = sal * 1.1 where deptno in (select d.deptno from dept d where d.loc = 'DALLAS')", out rows);
                // After its scan the update waits at WaitForExeOptionFalse, the state whose popup
                // is checked next.
                Assert.Equal(TOptQStatus.WaitForExeOptionFalse, (TOptQStatus)(int)Cell(list, rows, "colSQLStatus"));
                PopupMenu popup = Field<PopupMenu>(list, "popSQLUserAction");
                // StatusPopup fills popSQLUserAction for row 0 and the status column. The menu is
                // hidden again, and only its item links are inspected.
                typeof(ucJobMidUI).GetMethod("StatusPopup", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { 0, Field<object>(list, "colgrdSQLStatus") });
                popup.HidePopup();
                List<BarItem> items = popup.ItemLinks.Cast<BarItemLink>().Select(l => l.Item).ToList();
                // Exactly two items, in this order, so items[0] clicked below is the go-ahead.
                Assert.Equal(new[] { "btnNextUserAction_Exe", "btnNextUserAction_ShowExplanation" }, items.Select(i => i.Name));
                Assert.DoesNotContain(items, i => string.IsNullOrWhiteSpace(i.Caption));

                items[0].PerformClick();
                // Either completed state passes; the test does not fix whether an alternative
                // improves on the update.
                WaitUntil(() => (TOptQStatus)(int)Cell(list, rows, "colSQLStatus") == TOptQStatus.CompletedWithNoImprovement
                    || (TOptQStatus)(int)Cell(list, rows, "colSQLStatus") == TOptQStatus.Completed, 120);
                main.Close();
            }
        }

        /// <summary>Opens the job list's bind-variable window; aOnShown gets it at each tick until it answers true (then it is closed, or it closes itself).</summary>
        static void EnterBinds(BaseUserControl aQueue, Func<frmBindVariablesForJob, bool> aOnShown)
        {
            // done holds the latest callback answer and ends the wait. An answer of false leaves
            // the window open for the next tick.
            bool done = false;
            using (var timer = new Timer { Interval = 300 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (frmBindVariablesForJob f in Application.OpenForms.OfType<frmBindVariablesForJob>().Where(f => f.Visible).ToList())
                        if (done = aOnShown(f))
                            f.DialogResult = f.DialogResult == DialogResult.OK ? DialogResult.OK : DialogResult.Cancel;
                };
                timer.Start();
                // The bind window opens for the current job from the job list's menu item, with
                // the timer already running.
                Field<BarItem>(Within(aQueue).OfType<ucQueueMidUI>().Single(), "mnJobInputVar_Current").PerformClick();
                WaitUntil(() => done, 120);
            }
        }

        [Fact]
        public void AnOptimizedStatement_ItsAndItsBestAlternativesPlansAreShown()
        {
            BaseUserControl queue;
            string batchID;
            using (frmQueueMain main = OpenWithBatch(out queue, out batchID))
            {
                GridView rows;
                ucJobMidUI list = Scanned(queue, batchID, "Join", "select e.ename, d.dname from emp e, dept d where e.deptno = d.deptno and e.sal > 1000 order by e.ename", out rows);
                // The best SQL editor filling shows that the best alternative has loaded; only
                // then are both plan panes' XML read.
                WaitUntil(() => Field<SQLTextEditorCtrl>(list, "ucBestSQLEditor").SQLText.Length > 0);
                Assert.Contains("TABLE ACCESS FULL", Field<ucExplainPlan>(list, "ucOriPlan").Xml);
                Assert.Contains("TABLE ACCESS FULL", Field<ucExplainPlan>(list, "ucBestPlan").Xml);
                main.Close();
            }
        }

        [Fact]
        public void AutoCaptureOnAnOptimizedJob_FillsItsBinds()
        {
            BaseUserControl queue;
            string batchID;
            using (frmQueueMain main = OpenWithBatch(out queue, out batchID))
            {
                GridView rows;
                ucJobMidUI list = Scanned(queue, batchID, "Join", "select e.ename, d.dname from emp e, dept d where e.deptno = d.deptno and e.sal > :minsal order by e.ename", out rows);
                // A non-empty best SQL confirms the job was optimized before the capture starts.
                Assert.NotEqual(string.Empty, Field<SQLTextEditorCtrl>(list, "ucBestSQLEditor").SQLText);
                List<DataRow> binds = null;
                EnterBinds(queue, f =>
                {
                    // The private capture state is compared through ToString. Ready starts the
                    // capture through the click handler. Completed copies the bind table's rows,
                    // which makes the callback answer true.
                    string state = Field<object>(f, "FAutoCaptureState").ToString();
                    if (state == "Ready")
                        Click(f, "btnAutoCapture_Click");
                    else if (state == "Completed")
                        binds = Field<DataTable>(f, "tblBindVars").Rows.Cast<DataRow>().ToList();
                    return binds != null;
                });
                // Single requires exactly one :minsal row, and its captured value must not be
                // empty.
                Assert.NotEqual(string.Empty, binds.Single(r => r["colVarName"].ToString() == ":minsal")["colVarValue"].ToString());
                main.Close();
            }
        }

        [Fact]
        public void BindValuesGivenFromTheJobList_ReachTheSQLList()
        {
            BaseUserControl queue;
            string batchID;
            using (frmQueueMain main = OpenWithBatch(out queue, out batchID))
            {
                GridView rows;
                ucJobMidUI list = Scanned(queue, batchID, "Binds", "select * from emp where deptno = :dno", out rows);
                // A statement with a bind variable starts at ValuesRequested.
                Assert.Equal(TBindVarStatus.ValuesRequested, (TBindVarStatus)(int)Cell(list, rows, "colBindVarStatus"));
                EnterBinds(queue, f =>
                {
                    // Every bind gets 10 and OK is clicked through its handler. Returning true
                    // ends the wait on the first tick that finds the window.
                    foreach (DataRow row in Field<DataTable>(f, "tblBindVars").Rows)
                        row["colVarValue"] = "10";
                    Click(f, "btnOk_Click");
                    return true;
                });
                // The status must reach ValuesFilled within a limit of 30.
                WaitUntil(() => (TBindVarStatus)(int)Cell(list, rows, "colBindVarStatus") == TBindVarStatus.ValuesFilled, 30);
                main.Close();
            }
        }

        [Fact]
        public void TheLabsChoiceForAStatementWithNoAlternative_IsTheQueuesBestOnceTheSessionCloses()
        {
            BaseUserControl queue;
            string batchID;
            using (frmQueueMain main = OpenWithBatch(out queue, out batchID))
            using (var answer = new Timer { Interval = 300 })
            {
                // closing the session: not saved
                answer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.OfType<frmCloseSessionRenamePrompt>().ToList()) f.DialogResult = DialogResult.No; };
                // The timer runs for the whole test, answering No to each rename prompt while the
                // session tab closes.
                answer.Start();
                GridView rows;
                ucJobMidUI list = Scanned(queue, batchID, "Dept", "select dname, loc from dept where deptno = 20", out rows);
                // This single-table lookup ends CompletedWithNotOptimized, so the queue holds no
                // alternative of its own before the lab.
                Assert.Equal(TOptQStatus.CompletedWithNotOptimized, (TOptQStatus)(int)Cell(list, rows, "colSQLStatus"));
                // opened in the lab just behind the licence check, as the SQL list opens it once a licence is valid
                JobInfo job = (JobInfo)typeof(ucJobMidUI).GetMethod("GetJobAndSQLFromID", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { new List<string> { Cell(list, rows, "colSQLID").ToString() } });
                list.ExecuteInController_Dispatcher(TQueueUIActions.SendOptQJobToLab, new QueueGroup(batchID, job));
                ucSQLLabMainMidUI lab = Within(main.LabPage).OfType<ucSQLLabMainMidUI>().Single();
                // The session and its original scenario must exist before the details pane is
                // read.
                WaitUntil(() => lab.CurrentLabSession != null && lab.CurrentLabSession.OriginalScenario != null);
                ucSQLLabSQLDetails details = Field<ucSQLLabSQLDetails>(lab, "ucSQLDetails");
                WaitUntil(() => Field<ucSQLLabTextEditor>(details, "ucSQLTextScenario").MainSQLEditor.SQLText.Length > 0);
                Click(details, "btnOptimize_ItemClick");
                // The wait ends once there is at least one engine-generated scenario and the
                // optimize state is at or past JustComplete.
                WaitUntil(() => lab.CurrentLabSession.CountScenarioByType(TScenarioType.EngGenerated) > 0
                    && Field<ucScenarioExplorerMode>(details, "ucScenarioMode").OptimizeState >= SEOptimizeState.JustComplete, 120);
                Scenario alternative = lab.CurrentLabSession.ScenarioList.First(x => x.GeneratedType == TScenarioType.EngGenerated);
                GridView scenarios = details.ScenarioExplorerGrid.ScenarioExplorerGridView;
                // The scenario's row handle stays negative until the grid shows it, so it is
                // waited for before being focused and selected.
                WaitUntil(() => details.ScenarioExplorerGrid.GetRowHandleByID(alternative.ScenarioID) >= 0);
                scenarios.ClearSelection();
                scenarios.FocusedRowHandle = details.ScenarioExplorerGrid.GetRowHandleByID(alternative.ScenarioID);
                scenarios.SelectRow(scenarios.FocusedRowHandle);
                Click(details, "btnSetBestAltForOptQ_ItemClick");
                // The session's BestAlternativeID must match before the tab is closed.
                WaitUntil(() => lab.CurrentLabSession.BestAlternativeID == alternative.ScenarioID, 20);
                lab.SQLLabSessionTabMideUI.SessionTabControl.CloseTab(lab.SQLLabSessionTabMideUI.SessionTabControl.SelectedPage);

                // After the tab closes, the queue's best SQL editor must show the alternative's
                // unformatted text within a limit of 30.
                WaitUntil(() => Field<SQLTextEditorCtrl>(list, "ucBestSQLEditor").SQLText == alternative.UnformattedSQLText, 30);
                main.Close();
            }
        }
    }
}
