// Stands in for DevExpress.XtraBars.ShowToolbarsContextMenuEventArgs and ShowToolbarsContextMenuEventHandler: the
// links of the toolbars menu (right click on a bar) that a handler may add to before it is shown.
using System;

namespace DevExpress.XtraBars
{
	public delegate void ShowToolbarsContextMenuEventHandler(object sender, ShowToolbarsContextMenuEventArgs e);

	public partial class ShowToolbarsContextMenuEventArgs : EventArgs
	{
		private readonly BarItemLinkCollection FItemLinks;

		public ShowToolbarsContextMenuEventArgs(BarItemLinkCollection itemLinks)
		{
			FItemLinks = itemLinks;
		}

		/// <summary>The links the menu shows after the list of bars.</summary>
		public BarItemLinkCollection ItemLinks { get { return FItemLinks; } }
	}
}
