// Stands in for DevExpress.XtraGrid.GridLevelNode and GridLevelNodeCollection: the grid's level tree, which names,
// for each master-detail relation, the view template a detail is copied from.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
	public partial class GridLevelNode
	{
		private readonly GridLevelNodeCollection FNodes;

		public GridLevelNode()
		{
			FNodes = new GridLevelNodeCollection(this);
		}

		public string RelationName { get; set; } = string.Empty;
		public BaseView LevelTemplate { get; set; }
		public GridLevelNode Parent { get; internal set; }
		public GridLevelNodeCollection Nodes { get { return FNodes; } }
		public bool IsRootLevel { get { return Parent == null; } }
		public bool HasChildren { get { return FNodes.Count > 0; } }
	}

	public partial class GridLevelNodeCollection : CollectionBase, IEnumerable<GridLevelNode>
	{
		private readonly GridLevelNode FOwner;

		public GridLevelNodeCollection(GridLevelNode owner)
		{
			FOwner = owner;
		}

		public GridLevelNode this[int index] { get { return (GridLevelNode)List[index]; } }

		public GridLevelNode this[string relationName] { get { return FindByRelationName(relationName); } }

		public GridLevelNode Add(string relationName, BaseView template)
		{
			var node = new GridLevelNode { RelationName = relationName, LevelTemplate = template };
			Add(node);
			return node;
		}

		public int Add(GridLevelNode node)
		{
			node.Parent = FOwner;
			return List.Add(node);
		}

		public void AddRange(GridLevelNode[] nodes)
		{
			if (nodes == null) return;
			foreach (var n in nodes) Add(n);
		}

		public void Remove(GridLevelNode node) { List.Remove(node); }

		public GridLevelNode FindByRelationName(string relationName)
		{
			return InnerList.Cast<GridLevelNode>().FirstOrDefault(n => string.Equals(n.RelationName, relationName, StringComparison.Ordinal));
		}

		public new IEnumerator<GridLevelNode> GetEnumerator()
		{
			return InnerList.Cast<GridLevelNode>().ToList().GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}
}
