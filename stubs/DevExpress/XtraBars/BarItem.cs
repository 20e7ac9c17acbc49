// Stands in for DevExpress.XtraBars.BarItem: the base of the bar items. An item belongs to a BarManager, is shown
// by links (on bars, in popup menus and sub menus, each a ToolStripItem) and raises ItemClick when one is clicked.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
	public partial class BarItem : Component
	{
		private BarManager FManager;
		private string FName = string.Empty;
		private string FCaption = string.Empty;
		private string FHint = string.Empty;
		private string FDescription = string.Empty;
		private bool FEnabled = true;
		private BarItemVisibility FVisibility = BarItemVisibility.Always;
		private BarItemPaintStyle FPaintStyle = BarItemPaintStyle.Standard;
		private int FImageIndex = -1;
		private int FImageIndexDisabled = -1;
		private Image FImage;
		private int FId = -1;
		private int FWidth;
		private object FTag;
		private SuperToolTip FSuperTip;
		private readonly List<BarItemLink> FLinks = new List<BarItemLink>();

		public event ItemClickEventHandler ItemClick;

		public BarItem() { }

		public BarItem(BarManager manager) : this()
		{
			if (manager != null) manager.Items.Add(this);
		}

		/// <summary>The manager the item belongs to (set when it is added to the manager's Items).</summary>
		public BarManager Manager
		{
			get { return FManager; }
			set
			{
				if (FManager == value) return;
				if (value != null) value.Items.Add(this);
				else if (FManager != null) FManager.Items.Remove(this);
			}
		}

		internal void SetManager(BarManager manager)
		{
			FManager = manager;
			RefreshLinks();
		}

		public string Name
		{
			get { return FName; }
			set { FName = value ?? string.Empty; }
		}

		public virtual string Caption
		{
			get { return FCaption; }
			set { FCaption = value ?? string.Empty; RefreshLinks(); }
		}

		/// <summary>The tool tip of the item's links.</summary>
		public string Hint
		{
			get { return FHint; }
			set { FHint = value ?? string.Empty; RefreshLinks(); }
		}

		public string Description
		{
			get { return FDescription; }
			set { FDescription = value ?? string.Empty; }
		}

		public SuperToolTip SuperTip
		{
			get { return FSuperTip; }
			set { FSuperTip = value; RefreshLinks(); }
		}

		public virtual bool Enabled
		{
			get { return FEnabled; }
			set { if (FEnabled == value) return; FEnabled = value; RefreshLinks(); }
		}

		public BarItemVisibility Visibility
		{
			get { return FVisibility; }
			set { if (FVisibility == value) return; FVisibility = value; RefreshLinks(); }
		}

		/// <summary>Whether the item's links show when the program runs.</summary>
		public bool IsVisibleAtRuntime
		{
			get { return FVisibility == BarItemVisibility.Always || FVisibility == BarItemVisibility.OnlyInRuntime; }
		}

		public BarItemPaintStyle PaintStyle
		{
			get { return FPaintStyle; }
			set { FPaintStyle = value; RefreshLinks(); }
		}

		/// <summary>The index of the item's image in its manager's Images (-1: none).</summary>
		public int ImageIndex
		{
			get { return FImageIndex; }
			set { FImageIndex = value; RefreshLinks(); }
		}

		/// <summary>The index of the image shown while the item is disabled (-1: the normal image, greyed).</summary>
		public int ImageIndexDisabled
		{
			get { return FImageIndexDisabled; }
			set { FImageIndexDisabled = value; RefreshLinks(); }
		}

		public Image Image
		{
			get { return FImage; }
			set { FImage = value; RefreshLinks(); }
		}

		public Image Glyph
		{
			get { return Image; }
			set { Image = value; }
		}

		/// <summary>The item's number within its manager, kept by the designer.</summary>
		public int Id
		{
			get { return FId; }
			set { FId = value; }
		}

		/// <summary>The width of the item's links on bars (0: the width their content needs).</summary>
		public virtual int Width
		{
			get { return FWidth; }
			set { FWidth = value; RefreshLinks(); }
		}

		public object Tag
		{
			get { return FTag; }
			set { FTag = value; }
		}

		/// <summary>Every link of the item; those on bars first, in the order of the manager's bars.</summary>
		public BarItemLinkReadOnlyCollection Links
		{
			get
			{
				List<BarItemLink> onBars = new List<BarItemLink>();
				List<BarItemLink> others = new List<BarItemLink>();
				foreach (BarItemLink link in FLinks)
					(link.Bar != null ? onBars : others).Add(link);
				if (FManager != null)
					onBars.Sort((a, b) => FManager.Bars.IndexOf(a.Bar).CompareTo(FManager.Bars.IndexOf(b.Bar)));
				onBars.AddRange(others);
				return new BarItemLinkReadOnlyCollection(onBars);
			}
		}

		internal void RegisterLink(BarItemLink link)
		{
			if (!FLinks.Contains(link)) FLinks.Add(link);
		}

		internal void UnregisterLink(BarItemLink link)
		{
			FLinks.Remove(link);
		}

		/// <summary>Makes a new link to this item (a BarEditItem makes a BarEditItemLink).</summary>
		internal virtual BarItemLink CreateLink()
		{
			return new BarItemLink(this);
		}

		/// <summary>The item's own image, or the image at ImageIndex in the manager's Images; null for one with nothing drawn (its caption shows instead).</summary>
		internal Image GetImage()
		{
			if (FImage != null) return FImage;
			if (FManager == null) return null;
			if (!FEnabled && FImageIndexDisabled >= 0)
				return Drawn(ImageCollection.GetImageListImage(FManager.Images, FImageIndexDisabled));
			return Drawn(ImageCollection.GetImageListImage(FManager.Images, FImageIndex));
		}

		private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<Image, object> FBlank = new System.Runtime.CompilerServices.ConditionalWeakTable<Image, object>();

		private static Image Drawn(Image aImage)
		{
			if (aImage == null) return null;
			bool blank = (bool)FBlank.GetValue(aImage, image =>
			{
				using (Bitmap b = new Bitmap(image))
					for (int x = 0; x < b.Width; x++)
						for (int y = 0; y < b.Height; y++)
							if (b.GetPixel(x, y).A > 0) return false;
				return true;
			});
			return blank ? null : aImage;
		}

		/// <summary>Brings all tool strip items showing this item up to date.</summary>
		protected void RefreshLinks()
		{
			foreach (BarItemLink link in FLinks.ToArray()) link.Refresh();
		}

		/// <summary>Makes the tool strip item that shows a link of this item on a bar or in a menu.</summary>
		internal virtual ToolStripItem CreateView(BarItemLink link, bool inMenu)
		{
			ToolStripItem view = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
			view.Click += delegate { OnClick(link); };
			return view;
		}

		/// <summary>Shows the item's caption, image, tool tip, state and visibility on a tool strip item.</summary>
		internal virtual void UpdateView(ToolStripItem view, BarItemLink link, bool inMenu)
		{
			Control owner = view.Owner;
			if (owner != null && owner.InvokeRequired && owner.IsHandleCreated)
			{
				owner.BeginInvoke(new MethodInvoker(delegate { UpdateView(view, link, inMenu); }));
				return;
			}
			string caption = link.Caption;
			Image image = link.Image;
			bool showText, showImage;
			if (inMenu)
			{
				showText = true;
				showImage = image != null;
			}
			else
			{
				switch (link.PaintStyle)
				{
					case BarItemPaintStyle.Caption:
						showText = true;
						showImage = false;
						break;
					case BarItemPaintStyle.CaptionGlyph:
						showText = true;
						showImage = image != null;
						break;
					default:
						showImage = image != null;
						showText = !showImage;
						break;
				}
			}
			view.Text = showText ? caption : string.Empty;
			view.Image = showImage ? image : null;
			view.DisplayStyle = showText && showImage ? ToolStripItemDisplayStyle.ImageAndText
				: showImage ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
			string tip = FHint;
			if (string.IsNullOrEmpty(tip) && FSuperTip != null) tip = FSuperTip.ToString();
			if (string.IsNullOrEmpty(tip)) tip = caption;
			view.ToolTipText = tip;
			view.Enabled = FEnabled;
			view.Available = link.CanVisible;
			// the separator before a link that begins a group shows only with the link
			int index = view.Owner != null ? view.Owner.Items.IndexOf(view) : -1;
			if (index > 0 && link.BeginGroup && view.Owner.Items[index - 1] is ToolStripSeparator) view.Owner.Items[index - 1].Available = view.Available;
			int width = link.Width;
			if (width > 0 && !inMenu)
			{
				view.AutoSize = false;
				view.Width = width;
			}
		}

		/// <summary>Raises ItemClick for a link of this item (null: from code).</summary>
		internal virtual void OnClick(BarItemLink link)
		{
			if (!FEnabled) return;
			ItemClickEventArgs e = new ItemClickEventArgs(this, link);
			ItemClickEventHandler handler = ItemClick;
			if (handler != null) handler(this, e);
			if (FManager != null) FManager.RaiseItemClick(e);
		}

		/// <summary>Acts as if the item were clicked.</summary>
		public void PerformClick()
		{
			OnClick(null);
		}

		/// <summary>Clicks the item through one of its links.</summary>
		public void PerformClick(BarItemLink link)
		{
			OnClick(link);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && FManager != null) FManager.Items.Remove(this);
			base.Dispose(disposing);
		}

		public override string ToString()
		{
			return string.IsNullOrEmpty(FCaption) ? FName : FCaption;
		}
	}
}
