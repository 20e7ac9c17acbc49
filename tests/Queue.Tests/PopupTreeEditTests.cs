/*
 * Exercises the schema pop-up tree edit on its own, with string data nodes appended straight to
 * its inner tree list. Focusing a node must set EditValue and raise exactly one FocusedNodeChanged
 * carrying the tree node and its record. Setting EditValue must move the focus without a further
 * event. Clear must empty both nodes and value. A GetStateImage handler decides the state image of
 * each row the tree shows.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using Quest.Tuning.Common;
using Xunit;

namespace Quest.Tuning.Oracle.Queue.Tests
{
    // The popup tree edit of the schema information: its nodes carry the schema objects' data nodes.
    public class PopupTreeEditTests
    {
        /// <summary>
        /// Each call makes a new record, and the assertions compare records with Assert.Same, so
        /// identity rather than the name is what they check.
        /// </summary>
        private static DataNode<string, string> Node(string aName)
        {
            return new DataNode<string, string>(aName, "TABLE", aName);
        }

        [Fact]
        public void FocusingANode_PassesNodeAndObject_AndEditValueIsTheObject()
        {
            using (var edit = new ucPopupTreeEdit())
            {
                var emp = Node("SCOTT.EMP");
                var dept = Node("SCOTT.DEPT");
                edit.InnerTree.AppendNode(emp, null);
                TreeListNode deptNode = edit.InnerTree.AppendNode(dept, null);
                var seen = new List<FocusedTreeNodeChangedEventArgs>();
                edit.FocusedNodeChanged += (s, e) => seen.Add(e);

                edit.InnerTree.FocusedNode = deptNode;

                Assert.Same(dept, edit.EditValue);
                var args = Assert.Single(seen);
                Assert.Same(deptNode, args.Node);
                Assert.Same(dept, args.NodeObject);
                // Nothing was focused before, so the old object is null.
                Assert.Null(args.OldNodeObject);

                // Setting the value (a double click in the summary tree) focuses the node quietly.
                edit.EditValue = emp;
                Assert.Same(emp, edit.InnerTree.GetDataRecordByNode(edit.InnerTree.FocusedNode));
                Assert.Single(seen);
            }
        }

        [Fact]
        public void Clear_RemovesTheNodesAndTheValue()
        {
            using (var edit = new ucPopupTreeEdit())
            {
                edit.InnerTree.FocusedNode = edit.InnerTree.AppendNode(Node("SCOTT.EMP"), null);
                // Starts as a non-null marker, so the null check below proves that Clear raised
                // FocusedNodeChanged with a null object.
                object last = "none";
                edit.FocusedNodeChanged += (s, e) => last = e.NodeObject;

                edit.Clear();

                Assert.Equal(0, edit.InnerTree.Nodes.Count);
                Assert.Null(edit.EditValue);
                Assert.Null(last);
            }
        }

        [Fact]
        public void StateImage_ComesFromGetStateImage_ForTheNodesObject()
        {
            using (var edit = new ucPopupTreeEdit())
            {
                // Gives index 2 to the name SCOTT.EMP_V and 1 to any other, so the two rows expect
                // different images: SCOTT.EMP gets 1 and SCOTT.EMP_V gets 2.
                edit.GetStateImage += (s, e) => e.NodeImageIndex = ((DataNode<string, string>)e.NodeObject).Name == "SCOTT.EMP_V" ? 2 : 1;
                edit.InnerTree.AppendNode(Node("SCOTT.EMP"), null);
                edit.InnerTree.AppendNode(Node("SCOTT.EMP_V"), null);

                // the tree list shows its nodes in a TreeView: each row's state image is the one the handler gave
                TreeView shown = edit.InnerTree.Controls.OfType<TreeView>().Single();
                // Text and state image index are joined as name:index, so one sequence comparison
                // checks row order and images together.
                Assert.Equal(new[] { "SCOTT.EMP:1", "SCOTT.EMP_V:2" },
                    shown.Nodes.Cast<TreeNode>().Select(n => n.Text + ":" + n.StateImageIndex));
            }
        }
    }
}
