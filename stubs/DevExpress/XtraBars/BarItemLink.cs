// Stands in for DevExpress.XtraBars.BarItemLink: one place where an item is shown (on a bar, in a popup
// menu or a sub menu), with the caption, paint style and group start it holds for itself.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
	public partial class BarItemLink
	{
		private readonly BarItem FItem;
		private BarItemLinkCollection FLinks;
		private bool FBeginGroup;
		private BarLinkUserDefines FUserDefine;
		private string FUserCaption = string.Empty;
		private BarItemPaintStyle FUserPaintStyle = BarItemPaintStyle.Standard;
		private int FUserWidth;
		private Image FUserGlyph;
		private bool FVisible = true;
		private object FData;
		// the tool strip items now showing this link, with whether each sits in a menu
		internal readonly List<KeyValuePair<ToolStripItem, bool>> FViews = new List<KeyValuePair<ToolStripItem, bool>>();

		public BarItemLink(BarItem item)
		{
			if (item == null) throw new ArgumentNullException("item");
			FItem = item;
		}

		public BarItem Item { get { return FItem; } }

		/// <summary>The links collection (of a bar, popup menu or sub item) this link is in.</summary>
		public BarItemLinkCollection Links { get { return FLinks; } }

		internal void SetLinks(BarItemLinkCollection links)
		{
			FLinks = links;
		}

		/// <summary>The bar holding this link, if it sits on a bar.</summary>
		public Bar Bar { get { return FLinks == null ? null : FLinks.Owner as Bar; } }

		/// <summary>The bar, popup menu or sub item holding this link.</summary>
		public object LinkedObject { get { return FLinks == null ? null : FLinks.Owner; } }

		public BarManager Manager { get { return FItem.Manager; } }

		public bool BeginGroup
		{
			get { return FBeginGroup; }
			set
			{
				if (FBeginGroup == value) return;
				FBeginGroup = value;
				if (FLinks != null) FLinks.OnLinksChanged();
			}
		}

		public BarLinkUserDefines UserDefine
		{
			get { return FUserDefine; }
			set { FUserDefine = value; Refresh(); }
		}

		/// <summary>The caption the link shows instead of its item's, when UserDefine holds Caption.</summary>
		public string UserCaption
		{
			get { return FUserCaption; }
			set { FUserCaption = value ?? string.Empty; FUserDefine |= BarLinkUserDefines.Caption; Refresh(); }
		}

		/// <summary>The paint style the link uses instead of its item's; setting it makes UserDefine hold PaintStyle.</summary>
		public BarItemPaintStyle UserPaintStyle
		{
			get { return FUserPaintStyle; }
			set { FUserPaintStyle = value; FUserDefine |= BarLinkUserDefines.PaintStyle; Refresh(); }
		}

		public int UserWidth
		{
			get { return FUserWidth; }
			set { FUserWidth = value; FUserDefine |= BarLinkUserDefines.Width; Refresh(); }
		}

		public Image UserGlyph
		{
			get { return FUserGlyph; }
			set { FUserGlyph = value; FUserDefine |= BarLinkUserDefines.Glyph; Refresh(); }
		}

		/// <summary>The caption shown: the link's own when UserDefine holds Caption, else the item's.</summary>
		public string Caption
		{
			get { return (FUserDefine & BarLinkUserDefines.Caption) != 0 ? FUserCaption : FItem.Caption; }
			set { UserCaption = value; }
		}

		/// <summary>The paint style in use: the link's own when UserDefine holds PaintStyle, else the item's.</summary>
		public BarItemPaintStyle PaintStyle
		{
			get { return (FUserDefine & BarLinkUserDefines.PaintStyle) != 0 ? FUserPaintStyle : FItem.PaintStyle; }
		}

		public int Width
		{
			get { return (FUserDefine & BarLinkUserDefines.Width) != 0 ? FUserWidth : FItem.Width; }
			set { UserWidth = value; }
		}

		public int ImageIndex { get { return FItem.ImageIndex; } }

		/// <summary>The image shown: the link's own glyph, the item's image, or the manager's image at the item's index.</summary>
		public Image Image
		{
			get
			{
				if ((FUserDefine & BarLinkUserDefines.Glyph) != 0 && FUserGlyph != null) return FUserGlyph;
				return FItem.GetImage();
			}
		}

		public bool Enabled { get { return FItem.Enabled; } }

		/// <summary>Whether this link is shown (together with its item's Visibility).</summary>
		public bool Visible
		{
			get { return FVisible; }
			set { FVisible = value; Refresh(); }
		}

		/// <summary>Whether the link is shown at run time: its own Visible and its item's Visibility.</summary>
		public bool CanVisible
		{
			get { return FVisible && FItem.IsVisibleAtRuntime; }
		}

		public object Data { get { return FData; } set { FData = value; } }

		/// <summary>The screen bounds of the first tool strip item showing the link, or empty.</summary>
		public Rectangle ScreenBounds
		{
			get
			{
				foreach (KeyValuePair<ToolStripItem, bool> v in FViews)
				{
					ToolStrip owner = v.Key.Owner;
					if (owner != null && !owner.IsDisposed && owner.IsHandleCreated)
						return owner.RectangleToScreen(v.Key.Bounds);
				}
				return Rectangle.Empty;
			}
		}

		/// <summary>Brings every tool strip item showing this link up to date with it and its item.</summary>
		public void Refresh()
		{
			foreach (KeyValuePair<ToolStripItem, bool> v in FViews.ToArray())
			{
				if (v.Key.IsDisposed) { FViews.Remove(v); continue; }
				FItem.UpdateView(v.Key, this, v.Value);
			}
		}

		/// <summary>Makes a tool strip item showing this link; inMenu says whether it goes into a menu or onto a bar.</summary>
		internal ToolStripItem CreateView(bool inMenu)
		{
			ToolStripItem view = FItem.CreateView(this, inMenu);
			view.Tag = this;
			FViews.Add(new KeyValuePair<ToolStripItem, bool>(view, inMenu));
			FItem.UpdateView(view, this, inMenu);
			return view;
		}

		internal void ReleaseView(ToolStripItem view)
		{
			FViews.RemoveAll(v => v.Key == view);
		}

		/// <summary>Raises the item's click through this link.</summary>
		public void PerformClick()
		{
			FItem.OnClick(this);
		}

		public override string ToString()
		{
			return Caption;
		}
	}
}
