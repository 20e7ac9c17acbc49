// Stands in for DevExpress.XtraBars.BarCustomContainerItem, BarSubItem and BarLinkContainerItem: items that hold
// links of their own. A sub item shows them in a drop-down menu; a link container shows them in its place.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
	public partial class BarCustomContainerItem : BarItem, IBarLinksOwner
	{
		private readonly BarItemLinkCollection FItemLinks;

		/// <summary>Raised before the item's links are shown.</summary>
		public event EventHandler Popup;

		public BarCustomContainerItem()
		{
			FItemLinks = new BarItemLinkCollection(this);
		}

		public BarCustomContainerItem(BarManager manager, string caption) : this()
		{
			if (manager != null) manager.Items.Add(this);
			Caption = caption;
		}

		public BarItemLinkCollection ItemLinks { get { return FItemLinks; } }

		/// <summary>The designer's description of the links; changing it changes ItemLinks.</summary>
		public LinksInfo LinksPersistInfo { get { return FItemLinks.Infos; } }

		public BarItemLink AddItem(BarItem item)
		{
			return FItemLinks.Add(item);
		}

		public void AddItems(BarItem[] items)
		{
			FItemLinks.AddRange(items);
		}

		public BarItemLink InsertItem(BarItemLink beforeLink, BarItem item)
		{
			return FItemLinks.Insert(beforeLink, item);
		}

		public void RemoveLink(BarItemLink link)
		{
			FItemLinks.Remove(link);
		}

		public void ClearLinks()
		{
			FItemLinks.Clear();
		}

		void IBarLinksOwner.OnLinksChanged()
		{
			// the drop-downs and bars showing this item show its new links
			foreach (BarItemLink link in Links)
			{
				if (link.Bar != null) link.Bar.OnLinksChanged();
				link.Refresh();
			}
		}

		internal void RaisePopup()
		{
			EventHandler handler = Popup;
			if (handler != null) handler(this, EventArgs.Empty);
		}
	}

	public partial class BarSubItem : BarCustomContainerItem
	{
		public BarSubItem() { }

		public BarSubItem(BarManager manager, string caption) : base(manager, caption) { }

		internal override ToolStripItem CreateView(BarItemLink link, bool inMenu)
		{
			ToolStripDropDownItem view = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
			view.DropDownOpening += delegate
			{
				RaisePopup();
				BarViews.Fill(view.DropDownItems, ItemLinks, true);
			};
			view.Click += delegate { OnClick(link); };
			BarViews.Fill(view.DropDownItems, ItemLinks, true);
			return view;
		}

		internal override void UpdateView(ToolStripItem view, BarItemLink link, bool inMenu)
		{
			base.UpdateView(view, link, inMenu);
			ToolStripDropDownItem dropDown = view as ToolStripDropDownItem;
			if (dropDown != null && !dropDown.Pressed) BarViews.Fill(dropDown.DropDownItems, ItemLinks, true);
		}
	}

	public partial class BarLinkContainerItem : BarCustomContainerItem
	{
		public BarLinkContainerItem() { }

		public BarLinkContainerItem(BarManager manager, string caption) : base(manager, caption) { }
	}
}
