// Stands in for DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo and GridHitTest: what part of a grid view lies
// at a point (a row cell, a row's indicator, a column header, the empty area) and which row and column it is.
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
	/// <summary>
	/// This stub lists fewer hit kinds than the DevExpress enum, which also has members such as
	/// Footer and FilterPanel.
	/// </summary>
	public enum GridHitTest
	{
		None,
		ColumnButton,
		ColumnEdge,
		Column,
		ColumnPanel,
		ColumnFilterButton,
		RowIndicator,
		RowCell,
		Row,
		RowDetail,
		EmptyRow,
		HScrollBar,
		VScrollBar,
		GroupPanel,
		MasterTabPageHeader
	}

	public partial class GridHitInfo
	{
		public GridHitInfo()
		{
			RowHandle = GridControl.InvalidRowHandle;
		}

		public GridHitInfo(BaseView view, Point hitPoint) : this()
		{
			View = view;
			HitPoint = hitPoint;
		}

		public BaseView View { get; internal set; }
		public Point HitPoint { get; internal set; }
		public GridHitTest HitTest { get; internal set; }
		public int RowHandle { get; internal set; }
		public GridColumn Column { get; internal set; }

		public bool IsValid { get { return View != null; } }
		public bool InRow { get { return HitTest == GridHitTest.Row || HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator || HitTest == GridHitTest.RowDetail; } }
		public bool InRowCell { get { return HitTest == GridHitTest.RowCell; } }
		public bool InDataRow { get { return InRow && RowHandle >= 0; } }
		public bool InColumn { get { return HitTest == GridHitTest.Column || HitTest == GridHitTest.ColumnEdge || HitTest == GridHitTest.ColumnFilterButton; } }
		public bool InColumnPanel { get { return InColumn || HitTest == GridHitTest.ColumnPanel || HitTest == GridHitTest.ColumnButton; } }
		public bool InGroupPanel { get { return HitTest == GridHitTest.GroupPanel; } }

		public override string ToString()
		{
			return HitTest + " row " + RowHandle + (Column == null ? string.Empty : " column " + Column.Name);
		}
	}
}
