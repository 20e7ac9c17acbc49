/*
 * Checks the lab's schema view and manual index editor after a plan is fetched for a statement
 * over two tables. NewSessionWithPlan builds the session on a new form, clicks Get plan, and waits
 * until the original scenario has both a plan and a describe result. Each test then reaches
 * controls through their private field names. It polls for asynchronous updates before asserting.
 * Dispose closes only the form made by the last call.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Xunit;
using static Quest.Tuning.Oracle.Queue.Tests.UiTest;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    /// <summary>The lab's schema view and manual index editor, fed by the objects the engine describes, through the lab container as the program joins it.</summary>
    public class LabSchemaIndexJobTests : IDisposable
    {
        /// <summary>
        /// The join names two tables, so the object tree is expected to hold two nodes and the
        /// index editor two tables.
        /// </summary>
        const string Join = "select e.ename, d.dname from emp e, dept d where e.deptno = d.deptno";

        Form FForm;

        public void Dispose()
        {
            if (FForm != null)
                FForm.Close();
        }

        /// <summary>A new SQL-rewrite session on a new lab container, aSQL typed in, on scott/tiger@orcl; Get plan clicked.</summary>
        ucSQLLabSQLDetails NewSessionWithPlan(string aSQL, out ucSQLLabMainMidUI aMain)
        {
            FForm = new Form();
            ucSQLLabMainMidUI main = aMain = NewLabSession(FForm, aSQL);
            ucSQLLabSQLDetails details = Field<ucSQLLabSQLDetails>(main, "ucSQLDetails");
            Click(details, "btnGetPlan_ItemClick");
            Scenario original = main.CurrentLabSession.OriginalScenario;
            // Both the explain plan and the describe detail must be non-empty. Waiting on only one
            // could let a test read the schema view before both results are in.
            WaitUntil(() => !string.IsNullOrEmpty(original.ExplainPlan) && !string.IsNullOrEmpty(original.DescDetail));
            return details;
        }

        [Fact]
        public void SchemaView_AnalyzeOfATableShowsItsScript()
        {
            ucSQLLabMainMidUI main;
            ucSQLLabSQLDetails details = NewSessionWithPlan(Join, out main);
            Field<ActiproSoftware.UIStudio.Dock.ToolWindow>(details, "tlwDescribleDetails").Activate();   // the Describe details tab
            ucSchemaInfo schema = Field<ucSchemaInfo>(details, "ucSchema");
            ucPopupTreeEdit objects = Field<ucPopupTreeEdit>(schema, "ucPopupTreeEdit1");
            // One node per table of Join. The wait covers the tree filling after the Describe tab
            // is shown.
            WaitUntil(() => objects.InnerTree.Nodes.Count == 2);
            objects.InnerTree.FocusedNode = objects.InnerTree.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>()
                .Single(n => objects.InnerTree.GetDataRecordByNode(n).ToString() == "SCOTT.EMP");   // picked in the object drop-down
            string script = null;
            // While the Analyze handler runs, the timer finds the visible result window, joins the
            // text of all its TextBoxes into script and closes the window.
            using (var answer = new Timer { Interval = 300 })
            {
                answer.Tick += (s, e) =>
                {
                    foreach (frmRetrieveResult f in Application.OpenForms.OfType<frmRetrieveResult>().Where(f => f.Visible).ToList())
                    {
                        // Joining with a bar lets one Contains find the expected script in any of
                        // the boxes.
                        script = string.Join("|", Within(f).OfType<TextBox>().Select(t => t.Text));
                        f.Close();
                    }
                };
                answer.Start();
                Click(schema, "btnAnalyze_Click");
            }

            // A null script here means no result window was seen before the Click returned.
            Assert.Contains("ANALYZE TABLE SCOTT.EMP COMPUTE STATISTICS;", script);
        }

        [Fact]
        public void SchemaView_ShownAgain_KeepsTheObjectsOfTheLatestPlan()
        {
            ucSQLLabMainMidUI main;
            ucSQLLabSQLDetails details = NewSessionWithPlan(Join, out main);   // described while the Describe details tab is hidden
            ActiproSoftware.UIStudio.Dock.ToolWindow describe = Field<ActiproSoftware.UIStudio.Dock.ToolWindow>(details, "tlwDescribleDetails");
            describe.Activate();
            ucSchemaInfo schema = Field<ucSchemaInfo>(details, "ucSchema");
            ucPopupTreeEdit objects = Field<ucPopupTreeEdit>(schema, "ucPopupTreeEdit1");
            WaitUntil(() => objects.InnerTree.Nodes.Count == 2);
            // the statement changed to one on a single table and planned again, the tab shown
            ucSQLLabTextEditor text = Field<ucSQLLabTextEditor>(details, "ucSQLTextScenario");
            // The flag is cleared before the text is set, as in every test here that types SQL
            // into the editor.
            text.IsSQLChangeByProgram = false;
            text.MainSQLEditor.SQLText = "select * from dept";
            Click(details, "btnGetPlan_ItemClick");
            // One node now, for the single table of the new statement.
            WaitUntil(() => objects.InnerTree.Nodes.Count == 1);

            // Switching to the plan tab and back shows the schema view again. The assertion checks
            // that this does not bring back the two objects of the first plan.
            Field<ActiproSoftware.UIStudio.Dock.ToolWindow>(details, "tlwExecutionPlan").Activate();
            Settle();
            describe.Activate();
            Settle();

            Assert.Equal(1, objects.InnerTree.Nodes.Count);
        }

        [Fact]
        public void IndexEditor_ListsTheColumnsOfTheStatementsTablesAndTheSessionsIndexes()
        {
            ucSQLLabMainMidUI main;
            ucSQLLabSQLDetails details = NewSessionWithPlan(Join, out main);
            Click(details, "btnGenerateVirtualIndex_ItemClick");
            // A count above zero shows generation has produced index scenarios, but it may still
            // be running, so the next wait polls IsIndexing.
            WaitUntil(() => main.CurrentLabSession.CountScenarioByType(TScenarioType.Index) > 0);
            // the index generation has ended, as the user sees it end, before the next action
            MethodInfo indexing = typeof(ucSQLLabSQLDetails).GetMethod("IsIndexing", BindingFlags.NonPublic | BindingFlags.Instance);
            // IsIndexing is a private method, invoked by reflection with no arguments. Its bool
            // result is polled until it turns false.
            WaitUntil(() => !(bool)indexing.Invoke(details, null));

            Click(details, "btnPopUserIndex_ItemClick");   // Create user defined, with an index

            // Exactly one user-defined scenario, made by the popup click.
            WaitUntil(() => main.CurrentLabSession.CountScenarioByType(TScenarioType.UserDefined) == 1);
            // The editor sits three levels down: the text editor, its index panel, then the
            // virtual index control.
            ucVirtualIndex editor = Field<ucVirtualIndex>(Field<Control>(Field<ucSQLLabTextEditor>(details, "ucSQLTextScenario"), "ucSQLLabIndex1"), "ucVirtualIndex1");
            CheckedListBox columns = Field<CheckedListBox>(editor, "FColumns");
            WaitUntil(() => columns.Items.Count > 0);
            // Tables in the order they appear in the FROM list, each qualified by its schema.
            Assert.Equal(new[] { "SCOTT.EMP", "SCOTT.DEPT" }, Field<ComboBox>(editor, "FTables").Items.Cast<string>());
            Assert.Equal(new[] { "EMPNO", "ENAME", "JOB", "MGR", "HIREDATE", "SAL", "COMM", "DEPTNO" }, columns.Items.Cast<string>());
            // One list item is expected for each entry in the session's AvailableIndex.
            Assert.Equal(main.CurrentLabSession.AvailableIndex.Count, Field<ListView>(editor, "FIndexes").Items.Count);
        }
    }
}
