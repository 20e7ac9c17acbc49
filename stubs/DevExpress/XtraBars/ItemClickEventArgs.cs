// Stands in for DevExpress.XtraBars.ItemClickEventArgs and ItemClickEventHandler: the item (and the link of it)
// that was clicked, checked or opened.
using System;

namespace DevExpress.XtraBars
{
	public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

	public partial class ItemClickEventArgs : EventArgs
	{
		private readonly BarItem FItem;
		private readonly BarItemLink FLink;

		public ItemClickEventArgs(BarItem item, BarItemLink link)
		{
			FItem = item;
			FLink = link;
		}

		/// <summary>The item clicked.</summary>
		public BarItem Item { get { return FItem; } }

		/// <summary>The link clicked; null when the item was clicked from code.</summary>
		public BarItemLink Link { get { return FLink; } }
	}
}
