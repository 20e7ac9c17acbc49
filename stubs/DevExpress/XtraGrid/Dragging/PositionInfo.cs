// Stands in for DevExpress.XtraGrid.Dragging.PositionInfo: where a dragged column header was dropped (its new
// visible index; negative when dropped off the header panel).
namespace DevExpress.XtraGrid.Dragging
{
	public partial class PositionInfo
	{
		public PositionInfo(int index)
		{
			Index = index;
		}

		public int Index { get; private set; }
		public bool Valid { get { return Index >= 0; } }
	}
}
