/*
 * Creates a scanned job by driving the queue controller directly, then opens the main window on
 * that job and works its SQL list the way a user would. ScannedJob adds a batch and a job, scans
 * the job and can optimize it, waiting on the controller's busy flag between steps. It returns
 * only the batch ID, batch name and job ID. The tests use that to find the job in the tree, act on
 * the grid or toolbar, and then read the stored statements again through the window's own
 * controller. The last test loads the host example program and checks the SQL page of the add-job
 * wizard it opens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Queue;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>Queue jobs on a scanned job's SQL list, through the views on the main window.</summary>
    public class QueueViewFaultTests
    {
        /// <summary>
        /// Uses reflection to set TQueueController's two private static controller fields to null.
        /// ScannedJob calls this before it builds its controller and again before it returns, so
        /// the window opened afterwards does not start with the scan's controller in those fields.
        /// </summary>
        static void NewControllers()
        {
            foreach (string field in new[] { "FQueueController", "FSingleLabController" })
                typeof(TQueueController).GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        /// <summary>
        /// Every request in this file is tagged with ucJobMid as its caller.
        /// </summary>
        static TCommandWithCallerID Cmd(TQueueUIActions aAction)
        {
            return new TCommandWithCallerID(aAction, TQueueUserControl.ucJobMid);
        }

        /// <summary>
        /// A batch with one job of aText, scanned into its statements: the scan starts behind the licence
        /// check (as ucQueueMidUI does once a licence is valid), through a controller of its own.
        /// </summary>
        static QueueGroup ScannedJob(string aText, bool aOptimized = false)
        {
            NewControllers();
            var got = new List<object>();
            // The callback stores every data object the controller reports and returns null. It
            // takes a lock because reports may arrive on other threads while WaitUntil reads the
            // list.
            TQueueController queue = TQueueController.getQueueController((a, d) => { lock (got) got.Add(d); return null; });
            QueueGroup batch = new QueueGroup();
            batch.GroupName = "Batch " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Queue_AddGroup goes through the synchronous ProcessUIRequest, so the new batch's
            // GroupID can be read straight from the returned group.
            string batchID = ((QueueGroup)queue.ProcessUIRequest(Cmd(TQueueUIActions.Queue_AddGroup), batch)).GroupID;
            JobInfo job = new JobInfo { JobName = "Job", ScanBuffer = aText, ConnectionProfile = "scott/tiger@orcl", ExeConnectionProfile = "scott/tiger@orcl" };
            // Job_Add is dispatched, so the new job's ID only arrives later through the callback.
            // The wait below looks for a reported group with this batch's ID whose first job has a
            // non-empty JobID.
            queue.ProcessUIRequest_Dispatcher(Cmd(TQueueUIActions.Job_Add), new QueueGroup(batchID, job));
            QueueGroup added = null;
            WaitUntil(() =>
            {
                lock (got)
                    added = got.OfType<QueueGroup>().FirstOrDefault(g => g.GroupID == batchID && g.GroupJobs.AllJobInfos.Count > 0
                        && !string.IsNullOrEmpty(g.GroupJobs.AllJobInfos[0].JobID));
                return added != null;
            });
            // The scan is only dispatched once the controller reports no job in processing, and it
            // is waited out the same way.
            WaitUntil(() => !queue.IsAnyJobInProcessing);
            queue.ProcessUIRequest_Dispatcher(Cmd(TQueueUIActions.Job_ScanBuffer), new QueueGroup(batchID, added.GroupJobs.AllJobInfos[0]));
            WaitUntil(() => !queue.IsAnyJobInProcessing);
            // When optimizing, ScanSQL_Refresh is given a job that carries only its JobID and
            // returns the scanned statements. Those statements are then sent to ScanSQL_Optimize,
            // which gets a longer wait limit than the scan.
            if (aOptimized)
            {
                JobInfo all = new JobInfo { JobID = added.GroupJobs.AllJobInfos[0].JobID };
                QueueGroup listed = (QueueGroup)queue.ProcessUIRequest(Cmd(TQueueUIActions.ScanSQL_Refresh), new QueueGroup(batchID, all));
                queue.ProcessUIRequest_Dispatcher(Cmd(TQueueUIActions.ScanSQL_Optimize), listed);
                Settle();
                WaitUntil(() => !queue.IsAnyJobInProcessing, 120);
            }
            // The result keeps only the IDs and the batch name, so every test has to read the
            // job's statements again through its own window.
            QueueGroup result = new QueueGroup(batchID, new JobInfo { JobID = added.GroupJobs.AllJobInfos[0].JobID });
            result.GroupName = batch.GroupName;
            NewControllers();
            return result;
        }

        /// <summary>The main window as the program opens it, with aJob's node focused in the tree: its SQL list shown.</summary>
        static frmQueueMain OpenOnJob(QueueGroup aJob, int aStatements, out BaseUserControl aQueue, out GridView aSQLList)
        {
            frmQueueMain main = NewMainWindow();
            main.Show();
            Application.DoEvents();
            aQueue = main.QueuePage.Controls.OfType<BaseUserControl>().Single();
            TreeList tree = (TreeList)aQueue.Controls.Find("trvQueueTree", true).Single();
            // The root node is expanded so the tree loads its batches, and the batch node is then
            // found by its display name.
            tree.FindNodeByFieldValue("colNodeValueMember", TNodeType.QueueRootNode.ToString()).Expanded = true;
            WaitUntil(() => tree.FindNodeByFieldValue("colNodeDisplayMember", aJob.GroupName) != null);
            TreeListNode batch = tree.FindNodeByFieldValue("colNodeDisplayMember", aJob.GroupName);
            tree.FocusedNode = batch;
            batch.Expanded = true;
            // The job node is found among the batch's children by its node type, not by its name,
            // and is looked up again on every call because the children load after the batch node
            // is expanded.
            Func<TreeListNode> jobNode = () => batch.Nodes.Cast<TreeListNode>().FirstOrDefault(n => Equals(n.GetValue("colNodeNodeType"), TNodeType.QueueJobNode));
            WaitUntil(() => jobNode() != null);
            tree.FocusedNode = jobNode();
            GridView sql = (GridView)((DevExpress.XtraGrid.GridControl)aQueue.Controls.Find("grdSQLList", true).Single()).MainView;
            // The wait ends only when the SQL list shows exactly aStatements rows, so a wrong
            // count shows up as a timeout.
            WaitUntil(() => sql.DataRowCount == aStatements);
            Settle();
            aSQLList = sql;
            return main;
        }

        static ScanedSQL Stored(BaseUserControl aQueue, QueueGroup aJob, int aSQLID)
        {
            // The refresh is given a job carrying only its JobID, and the returned job's ScanSQL
            // is indexed with aSQLID.
            JobInfo job = new JobInfo { JobID = aJob.GroupJobs.AllJobInfos[0].JobID };
            QueueGroup listed = (QueueGroup)aQueue.ExecuteInController(TQueueUIActions.ScanSQL_Refresh, new QueueGroup(aJob.GroupID, job));
            return listed.GroupJobs.AllJobInfos[0].ScanSQL[aSQLID];
        }

        [Fact]
        public void CommentOnTheSecondStatement_IsStored()
        {
            // Two statements separated by ";\n" scan into two rows, with SQL IDs 0 and 1.
            QueueGroup job = ScannedJob("select * from emp where deptno = 10;\nselect ename from emp where sal > 1000;");
            BaseUserControl queue;
            GridView sql;
            using (frmQueueMain main = OpenOnJob(job, 2, out queue, out sql))
            {
                // The code walks up from the grid to its ucJobMidUI parent, because the column
                // objects are private fields of that control.
                Control jobMid = sql.GridControl;
                while (!(jobMid is ucJobMidUI)) jobMid = jobMid.Parent;
                System.Data.DataColumn id = Field<System.Data.DataColumn>(jobMid, "colSQLID");
                // Single picks the one row whose SQL ID reads "1" and throws if none or several
                // match.
                sql.FocusedRowHandle = Enumerable.Range(0, sql.DataRowCount).Single(r => sql.GetDataRow(r)[id].ToString() == "1");
                sql.FocusedColumn = Field<DevExpress.XtraGrid.Columns.GridColumn>(jobMid, "colgrdSQLUserComments");
                sql.ShowEditor();
                // the editor stays open once the cell's value is loaded into it
                Settle();
                Assert.NotNull(sql.ActiveEditor);
                // Setting EditValue and then calling CloseEditor commits the new text to the
                // focused row, the same as typing into the cell and leaving it.
                sql.ActiveEditor.EditValue = "check the plan";
                sql.CloseEditor();
                Settle();

                Assert.Equal("check the plan", Stored(queue, job, 1).Comment);
                // The second statement keeps its empty comment, which shows the edit went only to
                // the focused row.
                Assert.Equal(string.Empty, Stored(queue, job, 0).Comment);
                main.Close();
            }
        }

        [Fact]
        public void SendToBenchmark_AsksItsOptionsAndWritesTheStatementWithItsAlternatives()
        {
            // The job is optimized so that the statement has alternatives to send along with it.
            QueueGroup job = ScannedJob("select * from emp where deptno = 10", true);
            BaseUserControl queue;
            GridView sql;
            string notAProgram = System.IO.Path.GetTempFileName();
            string old = Environment.GetEnvironmentVariable(TBMFProcessor.ExecutableVariable);
            // The command files that already exist are recorded, so the one this click writes can
            // be told apart from them.
            string[] before = System.IO.Directory.GetFiles(System.IO.Path.GetTempPath(), "BMFCommand_*.xml");
            var opened = new List<string>();
            using (frmQueueMain main = OpenOnJob(job, 1, out queue, out sql))
            using (var answer = new System.Windows.Forms.Timer { Interval = 300 })
            {
                // BMF_EXE names a file that is no program: the command file is written, the start fails.
                Environment.SetEnvironmentVariable(TBMFProcessor.ExecutableVariable, notAProgram);
                try
                {
                    // Every 300 ticks the timer handles any visible form that was not open at this
                    // point. It records the form's type name, then clicks its btnOK if it has one
                    // and closes it otherwise, which answers the options dialog.
                    List<Form> windows = Application.OpenForms.Cast<Form>().ToList();
                    answer.Tick += (s, e) =>
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !windows.Contains(f) && f.Visible).ToList())
                        {
                            opened.Add(f.GetType().Name);
                            Button ok = f.Controls.Find("btnOK", true).OfType<Button>().FirstOrDefault();
                            if (ok != null) ok.PerformClick(); else f.Close();
                        }
                    };
                    answer.Start();
                    Control jobMid = sql.GridControl;
                    while (!(jobMid is ucJobMidUI)) jobMid = jobMid.Parent;
                    sql.FocusedRowHandle = 0;
                    // The tool bar's benchmark button (enabled by the statement's classification).
                    typeof(ucJobMidUI).GetMethod("btn_BMFCurrentToolbar_ItemClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(jobMid, new object[] { null, null });
                    string[] files = null;
                    // The wait ends once at least one new BMFCommand_*.xml file appears in the
                    // temp folder. The file is loaded and then deleted.
                    WaitUntil(() => (files = System.IO.Directory.GetFiles(System.IO.Path.GetTempPath(), "BMFCommand_*.xml").Except(before).ToArray()).Length > 0);
                    Settle();
                    BMF.BMFCommand sent = BMF.BMFCommand.Load(files.Single());
                    System.IO.File.Delete(files.Single());

                    Assert.Equal("frmSendSQLOption", opened[0]);
                    // The expected server is the part of the job's connection profile
                    // "scott/tiger@orcl" after the @.
                    Assert.Equal("orcl", sent.Server);
                    Assert.Equal("select * from emp where deptno = 10", sent.Statements[0].Text);
                    // The first statement is the original text, and each one after it is an
                    // alternative that must still contain the original from and where clauses.
                    Assert.NotEmpty(sent.Statements.Skip(1));
                    Assert.All(sent.Statements.Skip(1), alt => Assert.Contains("from emp where deptno = 10", alt.Text));
                }
                finally
                {
                    // The environment variable is restored and the temp file is deleted even if an
                    // assertion fails.
                    Environment.SetEnvironmentVariable(TBMFProcessor.ExecutableVariable, old);
                    System.IO.File.Delete(notAProgram);
                }
                main.Close();
            }
        }
    
        [Fact]
        public void HostExample_StatementSentToTheQueue_IsOnTheWizardsSQLPage()
        {
            // The path climbs five folders from the test assembly's folder and then goes down into
            // the host example's Debug net48 build output.
            string example = System.IO.Path.GetFullPath(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(QueueViewFaultTests).Assembly.Location),
                "..", "..", "..", "..", "..", "examples", "HostExample", "bin", "Debug", "net48", "HostExample.exe"));
            // SendStatements is a private static method of the example's Program class, and it is
            // invoked with no arguments.
            MethodInfo send = Assembly.LoadFrom(example).GetType("HostExample.Program").GetMethod("SendStatements", BindingFlags.NonPublic | BindingFlags.Static);
            string shown = null;
            using (frmQueueMain main = NewMainWindow())
            using (var answer = new System.Windows.Forms.Timer { Interval = 300 })
            {
                main.Show();
                Application.DoEvents();
                // The timer waits for a visible add-job wizard, reads the text of its SQL page,
                // and cancels the wizard. shown stays null until the wizard has appeared.
                answer.Tick += (s, e) =>
                {
                    frmAddQueueJobWizard wizard = Application.OpenForms.OfType<frmAddQueueJobWizard>().FirstOrDefault(f => f.Visible);
                    if (wizard == null)
                        return;
                    shown = Field<ucAddQueueJobWizardSQLBuffer>(wizard, "AddQueueJobWizardSQLBuffer").syeSQLBuffer.SQLText;
                    wizard.DialogResult = DialogResult.Cancel;
                };
                answer.Start();
                // As the example does once the window is shown: a statement to the lab, one to the queue.
                send.Invoke(null, null);
                WaitUntil(() => shown != null);
                Assert.Equal("select * from emp where deptno = 10", shown);
                main.Close();
            }
        }
    }
}
