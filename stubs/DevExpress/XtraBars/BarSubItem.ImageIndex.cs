// Stands in for DevExpress.XtraBars.BarSubItem: the constructor that also names the item's image
// (its index in the manager's image list).
namespace DevExpress.XtraBars
{
	public partial class BarSubItem
	{
		public BarSubItem(BarManager manager, string caption, int imageIndex) : this(manager, caption)
		{
			ImageIndex = imageIndex;
		}
	}
}
