// Stands in for DevExpress.XtraBars.ItemCancelEventArgs / ItemCancelEventHandler: the arguments of
// a bar item event that the handler may cancel (an edit item about to show its editor).
using System.ComponentModel;

namespace DevExpress.XtraBars
{
	public delegate void ItemCancelEventHandler(object sender, ItemCancelEventArgs e);

	public partial class ItemCancelEventArgs : CancelEventArgs
	{
		public ItemCancelEventArgs(BarItem item, BarItemLink link)
		{
			Item = item;
			Link = link;
		}

		public BarItem Item { get; private set; }
		public BarItemLink Link { get; private set; }
	}
}
