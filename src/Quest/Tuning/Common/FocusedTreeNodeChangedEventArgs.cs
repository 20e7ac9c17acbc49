using System;
using DevExpress.XtraTreeList.Nodes;

namespace Quest.Tuning.Common
{
    public delegate void FocusedTreeNodeChangedEventHandler(object sender, FocusedTreeNodeChangedEventArgs e);

    /// <summary>
    /// Raised when the focused node of a ucPopupTreeEdit's tree changes: the node focused before and
    /// now, each with its data object (null for no node).
    /// </summary>
    public partial class FocusedTreeNodeChangedEventArgs : EventArgs
    {
        public FocusedTreeNodeChangedEventArgs(TreeListNode aOldNode, object aOldNodeObject, TreeListNode aNode, object aNodeObject)
        {
            OldNode = aOldNode;
            OldNodeObject = aOldNodeObject;
            Node = aNode;
            NodeObject = aNodeObject;
        }

        public TreeListNode OldNode { get; private set; }
        public object OldNodeObject { get; private set; }
        public TreeListNode Node { get; private set; }
        public object NodeObject { get; private set; }
    }
}
