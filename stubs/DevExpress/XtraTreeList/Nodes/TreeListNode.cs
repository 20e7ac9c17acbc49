// Stands in for DevExpress.XtraTreeList.Nodes.TreeListNode and TreeListNodes: a node of a tree list with its cell
// values (one per column, read and written by column, field name or position), its child nodes, parent, level,
// expanded, checked and visible state, images and tag. Each node is shown by a System.Windows.Forms.TreeNode.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
	public partial class TreeListNode
	{
		private readonly TreeList FTreeList;
		private readonly TreeListNodes FNodes;
		private readonly TreeNode FTreeNode;
		private readonly Dictionary<int, object> FValues = new Dictionary<int, object>();
		private bool FVisible = true;

		public TreeListNode(int id, TreeListNodes owner)
		{
			Id = id;
			Owner = owner;
			FTreeList = owner == null ? null : owner.TreeList;
			FNodes = new TreeListNodes(FTreeList, this);
			FTreeNode = new TreeNode { Tag = this };
		}

		public int Id { get; private set; }
		public TreeListNodes Owner { get; internal set; }
		public TreeList TreeList { get { return FTreeList; } }
		public TreeListNodes Nodes { get { return FNodes; } }
		public TreeListNode ParentNode { get { return Owner == null ? null : Owner.ParentNode; } }
		public object Tag { get; set; }
		internal TreeNode TreeNode { get { return FTreeNode; } }

		/// <summary>The record the node was made from (the data given to AppendNode, or the bound list item).</summary>
		public object DataRecord { get; internal set; }

		public int Level { get { return ParentNode == null ? 0 : ParentNode.Level + 1; } }
		/// <summary>True when the node has child nodes; set it on a node whose children are loaded when it first expands.</summary>
		public bool HasChildren
		{
			get { return FNodes.Count > 0 || FHasChildrenMark; }
			set
			{
				FHasChildrenMark = value;
				if (value && FNodes.Count == 0 && FTreeNode.Nodes.Count == 0) FTreeNode.Nodes.Add(new TreeNode());
				else if (!value) RemovePlaceholder();
			}
		}

		private bool FHasChildrenMark;

		/// <summary>Drops the empty tree node that shows the expand button of a node whose children are not loaded yet.</summary>
		internal void RemovePlaceholder()
		{
			foreach (TreeNode t in FTreeNode.Nodes.Cast<TreeNode>().Where(t => t.Tag == null).ToList()) t.Remove();
		}
		public int Index { get { return Owner == null ? -1 : Owner.IndexOf(this); } }
		public TreeListNode FirstNode { get { return FNodes.FirstNode; } }
		public TreeListNode LastNode { get { return FNodes.LastNode; } }
		public TreeListNode NextNode { get { int i = Index; return Owner != null && i + 1 < Owner.Count ? Owner[i + 1] : null; } }
		public TreeListNode PrevNode { get { int i = Index; return Owner != null && i > 0 ? Owner[i - 1] : null; } }

		public bool Expanded
		{
			get { return FTreeNode.IsExpanded; }
			set { if (value) FTreeNode.Expand(); else FTreeNode.Collapse(); }
		}

		public bool Checked
		{
			get { return FTreeNode.Checked; }
			set { FTreeNode.Checked = value; }
		}

		public bool Selected
		{
			get { return FTreeList != null && FTreeList.FocusedNode == this; }
			set { if (value && FTreeList != null) FTreeList.FocusedNode = this; }
		}

		public bool Focused { get { return Selected; } }

		/// <summary>A hidden node stays in its parent's Nodes but is not shown.</summary>
		public bool Visible
		{
			get { return FVisible; }
			set
			{
				if (FVisible == value) return;
				FVisible = value;
				if (FTreeList != null) FTreeList.OnNodeVisibilityChanged(this);
			}
		}

		public int ImageIndex { get; set; } = -1;
		public int SelectImageIndex { get; set; } = -1;
		public int StateImageIndex { get; set; } = -1;

		/// <summary>The value of a cell: the column is given as a TreeListColumn, its field name or name, or its position.</summary>
		public object GetValue(object columnID)
		{
			int index = ResolveColumn(columnID);
			object value;
			if (index >= 0 && FValues.TryGetValue(index, out value)) return value;
			var column = index >= 0 && FTreeList != null && index < FTreeList.Columns.Count ? FTreeList.Columns[index] : null;
			string field = column != null ? column.FieldName : columnID as string;
			return FTreeList == null ? null : FTreeList.GetRecordValue(DataRecord, field);
		}

		public string GetDisplayText(object columnID)
		{
			int index = ResolveColumn(columnID);
			var column = FTreeList != null && index >= 0 && index < FTreeList.Columns.Count ? FTreeList.Columns[index] : null;
			object value = GetValue(columnID);
			if (column != null && column.ColumnEdit != null) return column.ColumnEdit.GetDisplayText(column.Format.IsEmpty ? null : column.Format, value);
			return column != null ? column.Format.GetDisplayText(value) : Convert.ToString(value);
		}

		public void SetValue(object columnID, object value)
		{
			int index = ResolveColumn(columnID);
			if (index < 0) return;
			FValues[index] = value;
			if (FTreeList != null) FTreeList.OnNodeValueChanged(this, index);
		}

		public object this[object columnID]
		{
			get { return GetValue(columnID); }
			set { SetValue(columnID, value); }
		}

		private int ResolveColumn(object columnID)
		{
			var column = columnID as TreeListColumn;
			if (column != null) return column.AbsoluteIndex;
			if (columnID is int) return (int)columnID;
			var name = columnID as string;
			if (name != null && FTreeList != null)
			{
				var c = FTreeList.Columns[name];
				return c == null ? -1 : c.AbsoluteIndex;
			}
			return -1;
		}

		/// <summary>Sets the cells from node data: an array by column position, a DataRow or record by field name.</summary>
		internal void SetData(object nodeData)
		{
			DataRecord = nodeData;
			var array = nodeData as object[];
			if (array != null)
				for (int i = 0; i < array.Length; i++) FValues[i] = array[i];
		}

		public void ExpandAll()
		{
			FTreeNode.ExpandAll();
		}

		public void Collapse() { FTreeNode.Collapse(); }
		public void Expand() { FTreeNode.Expand(); }

		public bool HasAsParent(TreeListNode node)
		{
			for (var p = ParentNode; p != null; p = p.ParentNode) if (p == node) return true;
			return false;
		}

		public override string ToString() { return FTreeNode.Text; }
	}

	public partial class TreeListNodes : IEnumerable<TreeListNode>
	{
		private readonly TreeList FTreeList;
		private readonly TreeListNode FParentNode;
		private readonly List<TreeListNode> FList = new List<TreeListNode>();

		public TreeListNodes(TreeList treeList, TreeListNode parentNode)
		{
			FTreeList = treeList;
			FParentNode = parentNode;
		}

		public TreeListNodes(TreeList treeList) : this(treeList, null) { }

		public TreeList TreeList { get { return FTreeList; } }
		public TreeListNode ParentNode { get { return FParentNode; } }
		public int Count { get { return FList.Count; } }
		public TreeListNode this[int index] { get { return FList[index]; } }
		public TreeListNode FirstNode { get { return FList.Count > 0 ? FList[0] : null; } }
		public TreeListNode LastNode { get { return FList.Count > 0 ? FList[FList.Count - 1] : null; } }

		internal TreeNodeCollection TreeNodes
		{
			get { return FParentNode != null ? FParentNode.TreeNode.Nodes : FTreeList.TreeView.Nodes; }
		}

		/// <summary>Adds a node with these cell values (an array by column position, or a record).</summary>
		public TreeListNode Add(object nodeData)
		{
			return FTreeList.AppendNode(nodeData, FParentNode);
		}

		internal void AddNode(TreeListNode node)
		{
			FList.Add(node);
			node.Owner = this;
			if (node.Visible) TreeNodes.Add(node.TreeNode);
		}

		public int IndexOf(TreeListNode node) { return FList.IndexOf(node); }
		public bool Contains(TreeListNode node) { return FList.Contains(node); }

		public void Remove(TreeListNode node)
		{
			if (node != null && FList.Contains(node)) FTreeList.DeleteNode(node);
		}

		public void RemoveAt(int index) { Remove(FList[index]); }

		public void Clear()
		{
			foreach (var node in FList.ToList()) FTreeList.DeleteNode(node);
		}

		internal void RemoveNode(TreeListNode node)
		{
			FList.Remove(node);
			// in an update, after which the tree view lays its rows out anew: on Mono a node taken from
			// under a collapsed parent otherwise still counts as a row, and the rows below move up onto the parent's
			FTreeList.BeginUpdate();
			node.TreeNode.Remove();
			FTreeList.EndUpdate();
		}

		/// <summary>Shows a node that was made visible again at its place among its visible siblings.</summary>
		internal void ShowNode(TreeListNode node)
		{
			if (node.TreeNode.TreeView != null) return;
			int at = FList.Take(FList.IndexOf(node)).Count(n => n.Visible);
			TreeNodes.Insert(at, node.TreeNode);
		}

		public IEnumerator<TreeListNode> GetEnumerator() { return FList.ToList().GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}
}
