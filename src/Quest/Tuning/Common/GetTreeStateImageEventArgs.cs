using System;
using DevExpress.XtraTreeList.Nodes;

namespace Quest.Tuning.Common
{
    public delegate void GetTreeStateImageEventHandler(object sender, GetTreeStateImageEventArgs e);

    /// <summary>
    /// Asks for the state image of a node of a ucPopupTreeEdit's tree: the handler sets
    /// NodeImageIndex (an index into the tree's StateImageList; -1: none) from the node's data object.
    /// </summary>
    public partial class GetTreeStateImageEventArgs : EventArgs
    {
        public GetTreeStateImageEventArgs(TreeListNode aNode, object aNodeObject, int aNodeImageIndex)
        {
            Node = aNode;
            NodeObject = aNodeObject;
            NodeImageIndex = aNodeImageIndex;
        }

        public TreeListNode Node { get; private set; }
        public object NodeObject { get; private set; }
        public int NodeImageIndex { get; set; }
    }
}
