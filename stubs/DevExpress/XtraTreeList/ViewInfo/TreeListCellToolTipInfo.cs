// Stands in for DevExpress.XtraTreeList.ViewInfo.TreeListCellToolTipInfo: the object a tool tip names for one cell
// of a tree list (node and column).
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.ViewInfo
{
	public partial class TreeListCellToolTipInfo
	{
		public TreeListCellToolTipInfo(TreeListNode node, TreeListColumn column, object cellName)
		{
			Node = node;
			Column = column;
			CellName = cellName;
		}

		public TreeListNode Node { get; private set; }
		public TreeListColumn Column { get; private set; }
		public object CellName { get; private set; }

		public override bool Equals(object obj)
		{
			var other = obj as TreeListCellToolTipInfo;
			return other != null && other.Node == Node && other.Column == Column && Equals(other.CellName, CellName);
		}

		public override int GetHashCode()
		{
			return (Node == null ? 0 : Node.GetHashCode()) ^ (Column == null ? 0 : Column.GetHashCode());
		}
	}
}
