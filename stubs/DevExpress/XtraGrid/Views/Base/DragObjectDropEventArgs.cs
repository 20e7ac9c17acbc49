// Stands in for DevExpress.XtraGrid.Views.Base.DragObjectDropEventArgs and its handler: a column header the user
// dragged has been dropped at a new place.
using System;
using DevExpress.XtraGrid.Dragging;

namespace DevExpress.XtraGrid.Views.Base
{
	public delegate void DragObjectDropEventHandler(object sender, DragObjectDropEventArgs e);

	public partial class DragObjectDropEventArgs : EventArgs
	{
		public DragObjectDropEventArgs(object dragObject, PositionInfo dropInfo)
		{
			DragObject = dragObject;
			DropInfo = dropInfo;
		}

		public object DragObject { get; private set; }
		public PositionInfo DropInfo { get; private set; }
	}
}
