// Stands in for DevExpress.XtraTreeList.TreeListHitInfo and HitInfoType: what part of a tree list lies at a point
// (a node's cell, its expand button or image, a column header, the empty area) and which node and column it is.
using System.Drawing;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
	public enum HitInfoType
	{
		None,
		Empty,
		Cell,
		Button,
		StateImage,
		SelectImage,
		Row,
		RowIndent,
		RowIndicator,
		Column,
		ColumnPanel,
		HScrollBar,
		VScrollBar
	}

	public partial class TreeListHitInfo
	{
		public TreeListHitInfo(Point mousePoint)
		{
			MousePoint = mousePoint;
		}

		public Point MousePoint { get; private set; }
		public HitInfoType HitInfoType { get; internal set; }
		public TreeListNode Node { get; internal set; }
		public TreeListColumn Column { get; internal set; }
		public bool InRow { get { return Node != null; } }
		public bool InRowCell { get { return HitInfoType == HitInfoType.Cell; } }
	}
}
