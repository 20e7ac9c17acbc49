using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Xunit;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>What the UI tests share: waiting on the message loop and the queue, a control's fields, handlers and controls, the main window with a new batch.</summary>
    static class UiTest
    {
        public static void WaitUntil(Func<bool> aCondition, int aSeconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(aSeconds);
            while (!aCondition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Lets the message loop run for a second.</summary>
        public static void Settle()
        {
            for (int i = 0; i < 50; i++) { Application.DoEvents(); Thread.Sleep(20); }
        }

        /// <summary>The field aName of aOwner, declared by its type or a base type.</summary>
        public static T Field<T>(object aOwner, string aName)
        {
            for (Type t = aOwner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(aName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return (T)f.GetValue(aOwner);
            }
            throw new MissingFieldException(aOwner.GetType().Name, aName);
        }

        /// <summary>Calls aOwner's handler aHandler, as its control's click does.</summary>
        public static void Click(object aOwner, string aHandler)
        {
            MethodInfo method = aOwner.GetType().GetMethod(aHandler, BindingFlags.NonPublic | BindingFlags.Instance);
            method.Invoke(aOwner, method.GetParameters().Length == 0 ? new object[0] : new object[] { null, null });
        }

        public static IEnumerable<Control> Within(Control aOwner)
        {
            return aOwner.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Within(c)));
        }

        public static T Find<T>(Control aOwner, string aName) where T : class
        {
            return aOwner.Controls.Find(aName, true).Single() as T;
        }

        public static TQueueController QueueController()
        {
            return (TQueueController)typeof(TQueueController).GetField("FQueueController", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }

        public static void WaitIdle()
        {
            Settle();
            WaitUntil(() => !QueueController().IsAnyJobInProcessing);
            Settle();
        }

        public const string TwoStatements = "select * from emp where deptno = :dno;\nselect e.ename, d.dname from emp e, dept d where e.deptno = d.deptno and e.sal > :minsal order by e.ename;";
        public const string ThreeStatements = "select ename from emp where sal > 1000;\nselect d.dname, count(*) from emp e join dept d on e.deptno = d.deptno group by d.dname;\nselect * from dept where loc like 'N%' order by dname;";

        /// <summary>Adds a job of SQL text to the batch, as the add-job wizard's finish does.</summary>
        public static void AddJob(BaseUserControl aQueue, string aBatchID, string aName, string aSQL)
        {
            JobInfo job = new JobInfo();
            job.SubmittedBy = Quest.Tuning.Common.Business.TBaseCommon.ProductModule.SQLOptimizer;
            job.ScanBuffer = ListOfJobInfo.BuildCommandAddJobFromScanBuffer(aSQL, "SCOTT", aName, string.Empty, "SCOTT");
            job.ConnectionProfile = "scott/tiger@orcl";
            job.ExeConnectionProfile = "scott/tiger@orcl";
            aQueue.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_AddJob, TQueueUserControl.ucQueueMid), new QueueGroup(aBatchID, job));
        }

        /// <summary>
        /// The tuning lab in aForm, with a new SQL-rewrite session holding aSQL on scott/tiger@orcl
        /// (as the connection picker sets it), its original scenario in the editor.
        /// </summary>
        public static ucSQLLabMainMidUI NewLabSession(Form aForm, string aSQL)
        {
            typeof(TQueueController).GetField("FSingleLabController", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            ucLabBaseUI lab = new ucLabBaseUI { Dock = DockStyle.Fill };
            aForm.Controls.Add(lab);
            aForm.Show();
            ucSQLLabMainMidUI main = lab.SQLLabMainMidUI;
            main.SQLLabSessionTabMideUI.CreateNewSessionWithTabAdd(LabMode.SQLRewrite);
            ucSQLLabTextEditor text = Field<ucSQLLabTextEditor>(Field<ucSQLLabSQLDetails>(main, "ucSQLDetails"), "ucSQLTextScenario");
            WaitUntil(() => main.CurrentLabSession != null && main.CurrentLabSession.ScenarioList.Count == 1 && text.SelectedScenario != null
                && text.SelectedScenario.ScenarioID == 0 && text.CurrentSession == main.CurrentLabSession);
            text.IsSQLChangeByProgram = false;
            text.MainSQLEditor.SQLText = aSQL;
            main.CurrentLabSession.ConnectionProfile = "scott/tiger@orcl";
            main.CurrentLabSession.ParsingSchema = "SCOTT";
            return main;
        }

        /// <summary>
        /// A new main window with the statics the program's start has fresh: no controllers, and the
        /// tree's batch list neither loaded nor loading (an earlier window may have closed mid-load).
        /// </summary>
        public static frmQueueMain NewMainWindow()
        {
            // what an earlier window left running ends first
            if (QueueController() != null)
                WaitIdle();
            foreach (string field in new[] { "FQueueController", "FSingleLabController" })
                typeof(TQueueController).GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            foreach (string field in new[] { "IsGroupListLoaded", "IsGroupLoading", "IsReceivingQueueGroupsFromQueueGroupMid", "DelayShowStatusError" })
                typeof(ucTreeMidUI).GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            typeof(ucTreeMidUI).GetField("lockGetGroupList", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            return new frmQueueMain();
        }

        /// <summary>The main window as the program opens it, with a new batch focused in the tree.</summary>
        public static frmQueueMain OpenWithBatch(out BaseUserControl aQueue, out string aBatchID)
        {
            frmQueueMain main = NewMainWindow();
            main.Show();
            Application.DoEvents();
            aQueue = main.QueuePage.Controls.OfType<BaseUserControl>().Single();
            QueueGroup batch = new QueueGroup();
            batch.GroupName = "Batch " + Guid.NewGuid().ToString("N").Substring(0, 8);
            aBatchID = ((QueueGroup)aQueue.ExecuteInController(TQueueUIActions.Queue_AddGroup, batch)).GroupID;
            TreeList tree = Find<TreeList>(aQueue, "trvQueueTree");
            tree.FindNodeByFieldValue("colNodeValueMember", TNodeType.QueueRootNode.ToString()).Expanded = true;
            string name = batch.GroupName;
            WaitUntil(() => tree.FindNodeByFieldValue("colNodeDisplayMember", name) != null);
            tree.FocusedNode = tree.FindNodeByFieldValue("colNodeDisplayMember", name);
            Application.DoEvents();
            return main;
        }
    }
}
