// Stands in for the events of DevExpress.XtraTreeList.TreeList: a node about to expand, collapse or take the focus
// (BeforeExpand, BeforeCollapse, BeforeFocusNode), the focus having moved (FocusedNodeChanged), a node checked or
// expanded (NodeEventArgs), and a node cell about to be painted (CustomDrawNodeCell).
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
	public delegate void NodeEventHandler(object sender, NodeEventArgs e);
	public delegate void BeforeExpandEventHandler(object sender, BeforeExpandEventArgs e);
	public delegate void BeforeCollapseEventHandler(object sender, BeforeCollapseEventArgs e);
	public delegate void BeforeFocusNodeEventHandler(object sender, BeforeFocusNodeEventArgs e);
	public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);
	public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);
	public delegate void GetStateImageEventHandler(object sender, GetStateImageEventArgs e);
	public delegate void GetSelectImageEventHandler(object sender, GetSelectImageEventArgs e);

	/// <summary>Asks which state image a node shows; a handler sets NodeImageIndex (-1 for none).</summary>
	public partial class GetStateImageEventArgs : NodeEventArgs
	{
		public GetStateImageEventArgs(TreeListNode node, int nodeImageIndex) : base(node) { NodeImageIndex = nodeImageIndex; }
		public int NodeImageIndex { get; set; }
	}

	/// <summary>Asks which image a node shows (FocusedNode tells whether it is the focused one).</summary>
	public partial class GetSelectImageEventArgs : GetStateImageEventArgs
	{
		public GetSelectImageEventArgs(TreeListNode node, int nodeImageIndex, bool focusedNode) : base(node, nodeImageIndex) { FocusedNode = focusedNode; }
		public bool FocusedNode { get; private set; }
	}

	public partial class NodeEventArgs : EventArgs
	{
		public NodeEventArgs(TreeListNode node) { Node = node; }
		public TreeListNode Node { get; private set; }
	}

	public partial class BeforeExpandEventArgs : NodeEventArgs
	{
		public BeforeExpandEventArgs(TreeListNode node) : base(node) { CanExpand = true; }
		public bool CanExpand { get; set; }
	}

	public partial class BeforeCollapseEventArgs : NodeEventArgs
	{
		public BeforeCollapseEventArgs(TreeListNode node) : base(node) { CanCollapse = true; }
		public bool CanCollapse { get; set; }
	}

	public partial class FocusedNodeChangedEventArgs : NodeEventArgs
	{
		public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; }
		public TreeListNode OldNode { get; private set; }
	}

	public partial class BeforeFocusNodeEventArgs : FocusedNodeChangedEventArgs
	{
		public BeforeFocusNodeEventArgs(TreeListNode oldNode, TreeListNode node) : base(oldNode, node) { CanFocus = true; }
		public bool CanFocus { get; set; }
	}

	/// <summary>A node cell about to be painted: change Appearance or CellText, or paint it and set Handled.</summary>
	public partial class CustomDrawNodeCellEventArgs : NodeEventArgs
	{
		public CustomDrawNodeCellEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, TreeListNode node,
			TreeListColumn column, object cellValue, string cellText, bool focused) : base(node)
		{
			Cache = cache;
			Bounds = bounds;
			Appearance = appearance;
			Column = column;
			CellValue = cellValue;
			CellText = cellText;
			Focused = focused;
		}

		public GraphicsCache Cache { get; private set; }
		public Graphics Graphics { get { return Cache.Graphics; } }
		public Rectangle Bounds { get; private set; }
		public AppearanceObject Appearance { get; private set; }
		public TreeListColumn Column { get; private set; }
		public object CellValue { get; private set; }
		public string CellText { get; set; }
		public bool Focused { get; private set; }
		public bool Handled { get; set; }
	}
}
