// Stands in for DevExpress.XtraBars.PopupMenu: a menu of bar item links that ShowPopup shows as a
// ContextMenuStrip at a screen point (or below a DropDownButton, as its IDXDropDownControl); its links raise their
// items' ItemClick.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraBars
{
	public partial class PopupMenu : Component, ISupportInitialize, IBarLinksOwner, IDXDropDownControl
	{
		private BarManager FManager;
		private string FName = string.Empty;
		private string FMenuCaption = string.Empty;
		private bool FShowCaption;
		private readonly BarItemLinkCollection FItemLinks;
		private ContextMenuStrip FMenu;

		/// <summary>Raised before the menu is shown; handlers may change its links or cancel.</summary>
		public event CancelEventHandler BeforePopup;

		/// <summary>Raised when the menu has been shown.</summary>
		public event EventHandler Popup;

		/// <summary>Raised when the menu has closed.</summary>
		public event EventHandler CloseUp;

		public PopupMenu()
		{
			FItemLinks = new BarItemLinkCollection(this);
		}

		public PopupMenu(IContainer container) : this()
		{
			if (container != null) container.Add(this);
		}

		public PopupMenu(BarManager manager) : this()
		{
			Manager = manager;
		}

		public BarManager Manager
		{
			get { return FManager; }
			set
			{
				if (FManager == value) return;
				if (FManager != null) FManager.UnregisterPopupMenu(this);
				FManager = value;
				if (FManager != null) FManager.RegisterPopupMenu(this);
			}
		}

		public string Name
		{
			get { return FName; }
			set { FName = value ?? string.Empty; }
		}

		/// <summary>The caption shown at the top of the menu when ShowCaption is set.</summary>
		public string MenuCaption
		{
			get { return FMenuCaption; }
			set { FMenuCaption = value ?? string.Empty; }
		}

		public bool ShowCaption
		{
			get { return FShowCaption; }
			set { FShowCaption = value; }
		}

		public BarItemLinkCollection ItemLinks { get { return FItemLinks; } }

		/// <summary>The designer's description of the links; changing it changes ItemLinks.</summary>
		public LinksInfo LinksPersistInfo { get { return FItemLinks.Infos; } }

		/// <summary>Whether the menu is being shown.</summary>
		public bool Visible { get { return FMenu != null && !FMenu.IsDisposed && FMenu.Visible; } }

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

		/// <summary>Raises BeforePopup; false when a handler cancelled.</summary>
		internal bool RaiseBeforePopup()
		{
			CancelEventHandler handler = BeforePopup;
			if (handler == null) return true;
			CancelEventArgs e = new CancelEventArgs();
			handler(this, e);
			return !e.Cancel;
		}

		/// <summary>Shows the menu's links as a context menu at a point of the screen.</summary>
		public void ShowPopup(Point screenPoint)
		{
			if (!RaiseBeforePopup()) return;
			if (FMenu == null || FMenu.IsDisposed)
			{
				FMenu = new ContextMenuStrip();
				FMenu.Closed += delegate
				{
					EventHandler closeUp = CloseUp;
					if (closeUp != null) closeUp(this, EventArgs.Empty);
				};
			}
			BarViews.Fill(FMenu.Items, FItemLinks, true);
			if (FShowCaption && FMenuCaption.Length > 0)
			{
				ToolStripLabel caption = new ToolStripLabel(FMenuCaption);
				caption.Font = new Font(FMenu.Font, FontStyle.Bold);
				FMenu.Items.Insert(0, caption);
				FMenu.Items.Insert(1, new ToolStripSeparator());
			}
			if (FMenu.Items.Count == 0) return;
			FMenu.Show(screenPoint);
			EventHandler popup = Popup;
			if (popup != null) popup(this, EventArgs.Empty);
		}

		public void ShowPopup(BarManager manager, Point screenPoint)
		{
			if (manager != null) Manager = manager;
			ShowPopup(screenPoint);
		}

		/// <summary>Shows the menu at a point of a control (a drop-down button shows it below itself).</summary>
		public void Show(Control owner, Point location)
		{
			ShowPopup(owner != null ? owner.PointToScreen(location) : location);
		}

		void IDXDropDownControl.Hide()
		{
			HidePopup();
		}

		public void HidePopup()
		{
			if (FMenu != null && !FMenu.IsDisposed) FMenu.Close();
		}

		void IBarLinksOwner.OnLinksChanged()
		{
			// an open menu shows the new links; a closed one is filled when it is shown next
			if (Visible) BarViews.Fill(FMenu.Items, FItemLinks, true);
		}

		public void BeginInit() { }

		public void EndInit() { }

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Manager = null;
				if (FMenu != null)
				{
					BarViews.Release(FMenu.Items);
					FMenu.Dispose();
					FMenu = null;
				}
			}
			base.Dispose(disposing);
		}
	}
}
