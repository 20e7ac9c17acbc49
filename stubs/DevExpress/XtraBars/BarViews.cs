// Part of the stand-in for DevExpress.XtraBars: fills a tool strip (a bar, a context menu, a drop-down) with the
// tool strip items showing a list of links, separators before the links that begin a group.
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
	internal static class BarViews
	{
		/// <summary>Drops the tool strip items made for links earlier and disposes of them.</summary>
		public static void Release(ToolStripItemCollection items)
		{
			ToolStripItem[] old = new ToolStripItem[items.Count];
			items.CopyTo(old, 0);
			items.Clear();
			foreach (ToolStripItem view in old)
			{
				BarItemLink link = view.Tag as BarItemLink;
				if (link != null) link.ReleaseView(view);
				ToolStripDropDownItem dropDown = view as ToolStripDropDownItem;
				if (dropDown != null && dropDown.HasDropDownItems) Release(dropDown.DropDownItems);
				view.Dispose();
			}
		}

		/// <summary>Replaces the items with new ones showing the links (those whose item shows at run time).</summary>
		public static void Fill(ToolStripItemCollection items, IEnumerable<BarItemLink> links, bool inMenu)
		{
			Release(items);
			Add(items, links, inMenu);
		}

		/// <summary>Adds items showing the links after those already there.</summary>
		public static void Add(ToolStripItemCollection items, IEnumerable<BarItemLink> links, bool inMenu)
		{
			foreach (BarItemLink link in links)
			{
				if (link.BeginGroup && items.Count > 0) items.Add(new ToolStripSeparator { Available = link.CanVisible });
				BarLinkContainerItem container = link.Item as BarLinkContainerItem;
				if (container != null)
				{
					// a link container shows its own links in its place
					if (link.CanVisible) Add(items, container.ItemLinks, inMenu);
					continue;
				}
				items.Add(link.CreateView(inMenu));
			}
		}
	}
}
