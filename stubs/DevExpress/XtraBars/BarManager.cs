// Stands in for DevExpress.XtraBars.BarManager, Bars, BarManagerItems (BarItems) and BarManagerDockControls: the
// component that owns a form's bar items and bars, lays the bars out as tool strips on its dock controls, shows
// the toolbars menu and raises ItemClick for every item of it that is clicked.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
	public partial class BarManager : Component, ISupportInitialize
	{
		private readonly Bars FBars;
		private readonly BarManagerItems FItems;
		private readonly BarManagerDockControls FDockControls;
		private readonly List<PopupMenu> FPopupMenus = new List<PopupMenu>();
		private readonly RepositoryItemCollection FRepositoryItems = new RepositoryItemCollection();
		private PersistentRepository FExternalRepository;
		private Control FForm;
		private object FImages;
		private object FLargeImages;
		private int FMaxItemId;
		private Bar FMainMenu;
		private Bar FStatusBar;
		private BarAndDockingController FController;
		private Control FActiveEditor;
		private int FInitCount;
		private int FUpdateCount;
		private bool FLayoutPending;
		private ContextMenuStrip FToolbarsMenu;

		public event ItemClickEventHandler ItemClick;
		public event ShowToolbarsContextMenuEventHandler ShowToolbarsContextMenu;

		public BarManager()
		{
			FBars = new Bars(this);
			FItems = new BarManagerItems(this);
			FDockControls = new BarManagerDockControls(this);
		}

		public BarManager(IContainer container) : this()
		{
			if (container != null) container.Add(this);
		}

		public Bars Bars { get { return FBars; } }

		public BarManagerItems Items { get { return FItems; } }

		public BarManagerDockControls DockControls { get { return FDockControls; } }

		/// <summary>The editor settings the manager's edit items take their editors from.</summary>
		public RepositoryItemCollection RepositoryItems { get { return FRepositoryItems; } }

		/// <summary>A repository shared with other controls, besides the manager's own.</summary>
		public PersistentRepository ExternalRepository
		{
			get { return FExternalRepository; }
			set { FExternalRepository = value; }
		}

		/// <summary>The popup menus that use this manager.</summary>
		public IList<PopupMenu> PopupMenus { get { return FPopupMenus.AsReadOnly(); } }

		/// <summary>The form or control whose edges the dock controls stand on.</summary>
		public Control Form
		{
			get { return FForm; }
			set
			{
				if (FForm == value) return;
				if (FForm != null) { FForm.HandleCreated -= Form_HandleCreated; FForm.ControlAdded -= Form_ControlAdded; }
				FForm = value;
				if (FForm != null) { FForm.HandleCreated += Form_HandleCreated; FForm.ControlAdded += Form_ControlAdded; }
				LayoutBars();
			}
		}

		/// <summary>A control added to the form later (one that fills it) is laid out inside the dock controls, not under them.</summary>
		private void Form_ControlAdded(object sender, ControlEventArgs e)
		{
			if (e.Control is BarDockControl) return;
			foreach (BarDockControl dc in FDockControls)
				if (dc.Parent == FForm && !(dc is StandaloneBarDockControl)) dc.SendToBack();
		}

		private void Form_HandleCreated(object sender, EventArgs e)
		{
			if (FLayoutPending) LayoutBars();
		}

		/// <summary>The images (an ImageList or ImageCollection) the items take by ImageIndex.</summary>
		public object Images
		{
			get { return FImages; }
			set { FImages = value; RefreshItems(); }
		}

		public object LargeImages
		{
			get { return FLargeImages; }
			set { FLargeImages = value; }
		}

		/// <summary>The next free item Id.</summary>
		public int MaxItemId
		{
			get { return FMaxItemId; }
			set { FMaxItemId = value; }
		}

		/// <summary>The bar shown as the form's main menu (a MenuStrip).</summary>
		public Bar MainMenu
		{
			get { return FMainMenu; }
			set
			{
				if (FMainMenu == value) return;
				Bar old = FMainMenu;
				FMainMenu = value;
				if (old != null) old.ReleaseStrip();
				if (value != null) value.ReleaseStrip();
				LayoutBars();
			}
		}

		public Bar StatusBar
		{
			get { return FStatusBar; }
			set { FStatusBar = value; LayoutBars(); }
		}

		public BarAndDockingController Controller
		{
			get { return FController; }
			set { FController = value; }
		}

		public bool AllowCustomization { get; set; } = true;
		public bool AllowQuickCustomization { get; set; } = true;
		public bool AllowMoveBarOnToolbar { get; set; } = true;
		public bool AllowItemAnimatedHighlighting { get; set; } = true;
		/// <summary>Whether a right click on a bar shows the toolbars menu.</summary>
		public bool AllowShowToolbarsPopup { get; set; } = true;
		public bool DockingEnabled { get; set; } = true;
		public bool ShowFullMenus { get; set; }
		public bool ShowScreenTipsInToolbars { get; set; } = true;
		public bool CloseButtonAffectAllTabs { get; set; } = true;
		public string Name { get; set; } = string.Empty;

		/// <summary>The editor of a bar edit item that is being edited, or null.</summary>
		public Control ActiveEditor { get { return FActiveEditor; } }

		internal void SetActiveEditor(Control editor)
		{
			FActiveEditor = editor;
		}

		public bool IsLoading { get { return FInitCount > 0; } }

		public void BeginInit()
		{
			FInitCount++;
		}

		public void EndInit()
		{
			if (FInitCount > 0 && --FInitCount == 0)
			{
				foreach (Bar bar in FBars) bar.StoreInitialState();
				LayoutBars();
			}
		}

		public void BeginUpdate()
		{
			FUpdateCount++;
		}

		public void EndUpdate()
		{
			if (FUpdateCount > 0 && --FUpdateCount == 0) LayoutBars();
		}

		/// <summary>Lays the bars out now, even while loading.</summary>
		public void ForceInitialize()
		{
			foreach (Bar bar in FBars) bar.StoreInitialState();
			FLayoutPending = true;
			DoLayoutBars();
		}

		public void ForceLinkCreate()
		{
			ForceInitialize();
		}

		/// <summary>The dock control a bar sits on: its standalone one, or the one for its edge.</summary>
		internal BarDockControl GetDockControl(Bar bar)
		{
			if (bar.DockStyle == BarDockStyle.Standalone) return bar.StandaloneBarDockControl;
			BarDockStyle style = bar.DockStyle == BarDockStyle.None ? BarDockStyle.Top : bar.DockStyle;
			foreach (BarDockControl dc in FDockControls)
				if (!(dc is StandaloneBarDockControl) && dc.DockStyle == style) return dc;
			return null;
		}

		/// <summary>Places every bar on its dock control (later, while loading or updating).</summary>
		internal void LayoutBars()
		{
			FLayoutPending = true;
			if (FInitCount > 0 || FUpdateCount > 0) return;
			DoLayoutBars();
		}

		private void DoLayoutBars()
		{
			if (!FLayoutPending) return;
			FLayoutPending = false;
			List<BarDockControl> controls = new List<BarDockControl>(FDockControls);
			foreach (Bar bar in FBars)
			{
				BarDockControl dc = GetDockControl(bar);
				if (dc != null && !controls.Contains(dc)) controls.Add(dc);
			}
			foreach (BarDockControl dc in controls) dc.Bars.Clear();
			foreach (Bar bar in FBars)
			{
				BarDockControl dc = GetDockControl(bar);
				if (dc != null) dc.Bars.Add(bar);
				else if (bar.HasStrip) bar.Strip.Visible = false;
			}
			foreach (BarDockControl dc in controls) dc.ArrangeBars();
		}

		internal void RefreshItems()
		{
			foreach (BarItem item in FItems)
				foreach (BarItemLink link in item.Links) link.Refresh();
		}

		internal void RegisterPopupMenu(PopupMenu menu)
		{
			if (!FPopupMenus.Contains(menu)) FPopupMenus.Add(menu);
		}

		internal void UnregisterPopupMenu(PopupMenu menu)
		{
			FPopupMenus.Remove(menu);
		}

		internal void RaiseItemClick(ItemClickEventArgs e)
		{
			ItemClickEventHandler handler = ItemClick;
			if (handler != null) handler(this, e);
		}

		/// <summary>Shows the toolbars menu: a check item per bar (to show or hide it) and the links handlers add.</summary>
		internal void ShowToolbarsMenu(Point screenPoint)
		{
			if (!AllowShowToolbarsPopup) return;
			BarItemLinkCollection extra = new BarItemLinkCollection(null);
			ShowToolbarsContextMenuEventHandler handler = ShowToolbarsContextMenu;
			if (handler != null) handler(this, new ShowToolbarsContextMenuEventArgs(extra));
			if (FToolbarsMenu == null) FToolbarsMenu = new ContextMenuStrip();
			BarViews.Release(FToolbarsMenu.Items);
			foreach (Bar bar in FBars)
			{
				if (bar.OptionsBar.Hidden || bar.IsMainMenu) continue;
				Bar target = bar;
				ToolStripMenuItem item = new ToolStripMenuItem(bar.ToString());
				item.Checked = bar.Visible;
				item.Enabled = !(bar.Visible && bar.OptionsBar.DisableClose);
				item.Click += delegate { target.Visible = !target.Visible; };
				FToolbarsMenu.Items.Add(item);
			}
			if (extra.Count > 0)
			{
				if (FToolbarsMenu.Items.Count > 0 && !extra[0].BeginGroup) FToolbarsMenu.Items.Add(new ToolStripSeparator());
				BarViews.Add(FToolbarsMenu.Items, extra, true);
			}
			if (FToolbarsMenu.Items.Count > 0) FToolbarsMenu.Show(screenPoint);
			// the links of the menu leave their items again; the menu's entries stay until it is shown next
			extra.Clear();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (FForm != null) FForm.HandleCreated -= Form_HandleCreated;
				foreach (Bar bar in new List<Bar>(FBars)) bar.ReleaseStrip();
				if (FToolbarsMenu != null) FToolbarsMenu.Dispose();
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>The bars of a manager.</summary>
	public partial class Bars : IEnumerable<Bar>
	{
		private readonly BarManager FManager;
		private readonly List<Bar> FList = new List<Bar>();

		internal Bars(BarManager manager) { FManager = manager; }

		public int Count { get { return FList.Count; } }

		public Bar this[int index] { get { return FList[index]; } }

		/// <summary>The bar with this BarName, or null.</summary>
		public Bar this[string barName] { get { return FList.Find(b => b.BarName == barName); } }

		public int IndexOf(Bar bar) { return bar == null ? -1 : FList.IndexOf(bar); }

		public bool Contains(Bar bar) { return FList.Contains(bar); }

		public int Add(Bar bar)
		{
			if (bar == null) throw new ArgumentNullException("bar");
			if (!FList.Contains(bar))
			{
				if (bar.Manager != null && bar.Manager != FManager) bar.Manager.Bars.Remove(bar);
				FList.Add(bar);
				bar.SetManager(FManager);
				FManager.LayoutBars();
			}
			return FList.IndexOf(bar);
		}

		public void AddRange(Bar[] bars)
		{
			foreach (Bar bar in bars) Add(bar);
		}

		public void Remove(Bar bar)
		{
			if (!FList.Remove(bar)) return;
			bar.SetManager(null);
			bar.ReleaseStrip();
			FManager.LayoutBars();
		}

		public IEnumerator<Bar> GetEnumerator() { return FList.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return FList.GetEnumerator(); }
	}

	/// <summary>The items of a manager.</summary>
	public partial class BarManagerItems : IEnumerable<BarItem>
	{
		private readonly BarManager FManager;
		private readonly List<BarItem> FList = new List<BarItem>();

		internal BarManagerItems(BarManager manager) { FManager = manager; }

		public int Count { get { return FList.Count; } }

		public BarItem this[int index] { get { return FList[index]; } }

		/// <summary>The item with this Name, or null.</summary>
		public BarItem this[string name] { get { return FList.Find(i => i.Name == name); } }

		public int IndexOf(BarItem item) { return FList.IndexOf(item); }

		public bool Contains(BarItem item) { return FList.Contains(item); }

		/// <summary>Adds an item to the manager; an item without an Id gets the next free one.</summary>
		public int Add(BarItem item)
		{
			if (item == null) throw new ArgumentNullException("item");
			if (!FList.Contains(item))
			{
				if (item.Manager != null && item.Manager != FManager) item.Manager.Items.Remove(item);
				FList.Add(item);
				if (item.Id < 0) item.Id = FManager.MaxItemId++;
				else if (item.Id >= FManager.MaxItemId) FManager.MaxItemId = item.Id + 1;
				item.SetManager(FManager);
			}
			return FList.IndexOf(item);
		}

		public void AddRange(BarItem[] items)
		{
			foreach (BarItem item in items) Add(item);
		}

		/// <summary>Takes an item out of the manager, with all its links.</summary>
		public void Remove(BarItem item)
		{
			if (!FList.Remove(item)) return;
			foreach (BarItemLink link in item.Links)
				if (link.Links != null) link.Links.Remove(link);
			item.SetManager(null);
		}

		public IEnumerator<BarItem> GetEnumerator() { return FList.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return FList.GetEnumerator(); }
	}

	/// <summary>The dock controls of a manager. The first four added without a dock of their own stand for the
	/// top, bottom, left and right edges, in that order (the order the designer adds them in).</summary>
	public partial class BarManagerDockControls : IEnumerable<BarDockControl>
	{
		private static readonly BarDockStyle[] EdgeOrder = { BarDockStyle.Top, BarDockStyle.Bottom, BarDockStyle.Left, BarDockStyle.Right };
		private readonly BarManager FManager;
		private readonly List<BarDockControl> FList = new List<BarDockControl>();

		internal BarManagerDockControls(BarManager manager) { FManager = manager; }

		public int Count { get { return FList.Count; } }

		public BarDockControl this[int index] { get { return FList[index]; } }

		/// <summary>The edge dock control for a dock style, or null.</summary>
		public BarDockControl this[BarDockStyle dockStyle]
		{
			get { return FList.Find(d => !(d is StandaloneBarDockControl) && d.DockStyle == dockStyle); }
		}

		public int IndexOf(BarDockControl dc) { return FList.IndexOf(dc); }

		public bool Contains(BarDockControl dc) { return FList.Contains(dc); }

		public int Add(BarDockControl dc)
		{
			if (dc == null) throw new ArgumentNullException("dc");
			if (FList.Contains(dc)) return FList.IndexOf(dc);
			if (!(dc is StandaloneBarDockControl) && dc.DockStyle == BarDockStyle.None)
			{
				foreach (BarDockStyle edge in EdgeOrder)
				{
					if (this[edge] == null)
					{
						dc.DockStyle = edge;
						break;
					}
				}
			}
			FList.Add(dc);
			dc.SetManager(FManager);
			FManager.LayoutBars();
			return FList.Count - 1;
		}

		public void AddRange(BarDockControl[] controls)
		{
			foreach (BarDockControl dc in controls) Add(dc);
		}

		public void Remove(BarDockControl dc)
		{
			if (!FList.Remove(dc)) return;
			dc.SetManager(null);
			FManager.LayoutBars();
		}

		public IEnumerator<BarDockControl> GetEnumerator() { return FList.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return FList.GetEnumerator(); }
	}
}
