// Stands in for DevExpress.Utils.Menu.DXMenuItem, DXMenuCheckItem, DXSubMenuItem, DXPopupMenu,
// DXMenuItemCollection, IDXDropDownControl and IDXMenuManager: menus that grids and editors build and show (as a ContextMenuStrip).
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
	/// <summary>A control that drops down below a button (a popup menu, a popup control).</summary>
	public interface IDXDropDownControl
	{
		void Show(Control owner, Point location);
		void Hide();
		bool Visible { get; }
	}

	/// <summary>A component that shows popup menus for controls (a bar manager).</summary>
	public interface IDXMenuManager
	{
		void ShowPopupMenu(DXPopupMenu menu, Control control, Point position);
	}

	public partial class DXMenuItem
	{
		public DXMenuItem() : this(string.Empty) { }
		public DXMenuItem(string caption) : this(caption, null) { }

		public DXMenuItem(string caption, EventHandler click) : this(caption, click, null) { }

		public DXMenuItem(string caption, EventHandler click, Image image)
		{
			Caption = caption ?? string.Empty;
			Image = image;
			if (click != null) Click += click;
		}

		public event EventHandler Click;

		public string Caption { get; set; }
		public Image Image { get; set; }
		public bool Enabled { get; set; } = true;
		public bool Visible { get; set; } = true;
		public bool BeginGroup { get; set; }
		public object Tag { get; set; }
		public Keys Shortcut { get; set; }
		public DXMenuItemCollection Collection { get; internal set; }

		/// <summary>Raises Click, as choosing the item does.</summary>
		public void GenerateClickEvent()
		{
			if (Enabled) OnClick();
		}

		protected virtual void OnClick()
		{
			Click?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>The menu strip item showing this item.</summary>
		internal virtual ToolStripItem CreateToolStripItem()
		{
			ToolStripMenuItem item = new ToolStripMenuItem(Caption, Image) { Enabled = Enabled, Tag = this, ShortcutKeys = IsValidShortcut(Shortcut) ? Shortcut : Keys.None };
			item.Click += (s, e) => GenerateClickEvent();
			return item;
		}

		private static bool IsValidShortcut(Keys k)
		{
			return k != Keys.None && (k & Keys.Modifiers) != Keys.None;
		}

		public override string ToString() { return Caption; }
	}

	public partial class DXMenuCheckItem : DXMenuItem
	{
		private bool FChecked;

		public DXMenuCheckItem() { }
		public DXMenuCheckItem(string caption) : base(caption) { }
		public DXMenuCheckItem(string caption, bool check) : base(caption) { FChecked = check; }

		public DXMenuCheckItem(string caption, bool check, Image image, EventHandler checkedChanged) : base(caption, null, image)
		{
			FChecked = check;
			if (checkedChanged != null) CheckedChanged += checkedChanged;
		}

		public event EventHandler CheckedChanged;

		public bool Checked
		{
			get { return FChecked; }
			set
			{
				if (FChecked == value) return;
				FChecked = value;
				CheckedChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		protected override void OnClick()
		{
			Checked = !Checked;
			base.OnClick();
		}

		internal override ToolStripItem CreateToolStripItem()
		{
			ToolStripMenuItem item = (ToolStripMenuItem)base.CreateToolStripItem();
			item.Checked = FChecked;
			return item;
		}
	}

	public partial class DXSubMenuItem : DXMenuItem
	{
		private readonly DXMenuItemCollection FItems;

		public DXSubMenuItem() : this(string.Empty) { }

		public DXSubMenuItem(string caption) : base(caption)
		{
			FItems = new DXMenuItemCollection();
		}

		public event EventHandler BeforePopup;

		public DXMenuItemCollection Items { get { return FItems; } }

		internal override ToolStripItem CreateToolStripItem()
		{
			ToolStripMenuItem item = new ToolStripMenuItem(Caption, Image) { Enabled = Enabled, Tag = this };
			// Unlike DevExpress, which raises BeforePopup each time a submenu is about to open,
			// this stub raises it once, while the parent menu's strip is being built. Items a
			// handler adds here still appear, because Fill copies them in afterwards.
			BeforePopup?.Invoke(this, EventArgs.Empty);
			DXPopupMenu.Fill(item.DropDownItems, FItems);
			return item;
		}
	}

	public partial class DXMenuItemCollection : Collection<DXMenuItem>
	{
		protected override void InsertItem(int index, DXMenuItem item)
		{
			base.InsertItem(index, item);
			item.Collection = this;
		}

		protected override void RemoveItem(int index)
		{
			this[index].Collection = null;
			base.RemoveItem(index);
		}

		public DXMenuItem this[string caption]
		{
			get
			{
				foreach (DXMenuItem item in this) if (item.Caption == caption) return item;
				return null;
			}
		}
	}

	public enum MenuViewType { Menu, RibbonMiniToolbar, Toolbar }

	public partial class DXPopupMenu : DXSubMenuItem, IDXDropDownControl
	{
		private ContextMenuStrip FStrip;

		public DXPopupMenu() { }

		public DXPopupMenu(EventHandler beforePopup) { if (beforePopup != null) BeforePopup += beforePopup; }

		/// <summary>
		/// MenuViewType is stored but never read in this stub, so every menu shows as a
		/// ContextMenuStrip. DevExpress shows the RibbonMiniToolbar and Toolbar kinds as toolbars
		/// instead.
		/// </summary>
		public MenuViewType MenuViewType { get; set; }

		public event EventHandler CloseUp;

		internal static void Fill(ToolStripItemCollection target, DXMenuItemCollection items)
		{
			foreach (DXMenuItem item in items)
			{
				if (!item.Visible) continue;
				if (item.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
				target.Add(item.CreateToolStripItem());
			}
		}

		/// <summary>Shows the menu at a point of a control.</summary>
		public void ShowPopup(Control control, Point location)
		{
			Hide();
			FStrip = new ContextMenuStrip();
			// The strip is filled straight from Items, so this stub never raises the popup menu's
			// own BeforePopup, and a handler passed to the constructor does not run. DevExpress
			// raises that event before the menu is shown.
			Fill(FStrip.Items, Items);
			if (FStrip.Items.Count == 0) return;
			FStrip.Closed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
			FStrip.Show(control, location);
		}

		public void Show(Control owner, Point location) { ShowPopup(owner, location); }

		public void Hide()
		{
			if (FStrip != null && FStrip.Visible) FStrip.Close();
		}

		bool IDXDropDownControl.Visible { get { return FStrip != null && FStrip.Visible; } }
	}
}
