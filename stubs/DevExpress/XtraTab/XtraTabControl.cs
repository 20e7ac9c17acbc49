// Stands in for DevExpress.XtraTab.XtraTabControl, XtraTabPageCollection and ClosePageButtonEventArgs: a tab
// control that paints a header per visible page, shows the selected page below it and raises SelectedPageChanging
// (cancellable) and SelectedPageChanged when another page is selected.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraTab
{
	public partial class XtraTabControl : Control, ISupportInitialize
	{
		private const int HeaderPadding = 6;
		private const int CloseButtonSize = 14;

		private readonly XtraTabPageCollection FTabPages;
		private XtraTabPage FSelectedPage;
		private XtraTabPage FPendingSelected;
		private DefaultBoolean FShowTabHeader = DefaultBoolean.Default;
		private DefaultBoolean FMultiLine = DefaultBoolean.Default;
		private object FImages;
		private readonly AppearanceObject FAppearance = new AppearanceObject();
		private readonly PageAppearance FAppearancePage = new PageAppearance();
		private readonly UserLookAndFeel FLookAndFeel;
		private TabButtons FHeaderButtons = TabButtons.Default;
		private TabButtonShowMode FHeaderButtonsShowMode = TabButtonShowMode.Default;
		private ClosePageButtonShowMode FClosePageButtonShowMode = ClosePageButtonShowMode.Default;
		private TabHeaderLocation FHeaderLocation = TabHeaderLocation.Top;
		private BorderStyles FBorderStyle = BorderStyles.Default;
		private BorderStyles FBorderStylePage = BorderStyles.Default;
		private string FPaintStyleName = string.Empty;
		private int FTabPageWidth;
		private int FInitCount;
		private readonly ToolTip FToolTip = new ToolTip();
		private XtraTabPage FToolTipPage;
		private readonly List<KeyValuePair<XtraTabPage, Rectangle>> FHeaders = new List<KeyValuePair<XtraTabPage, Rectangle>>();

		public event TabPageChangingEventHandler SelectedPageChanging;
		public event TabPageChangedEventHandler SelectedPageChanged;

		/// <summary>Raised when the close button of the header is clicked (the args are a ClosePageButtonEventArgs).</summary>
		public event EventHandler CloseButtonClick;

		public XtraTabControl()
		{
			FTabPages = new XtraTabPageCollection(this);
			FLookAndFeel = new UserLookAndFeel(this);
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw, true);
			FAppearance.Changed += delegate { ApplyAppearance(); };
			FAppearancePage.Changed += delegate { OnHeadersChanged(); };
			Size = new Size(300, 300);
		}

		public XtraTabPageCollection TabPages { get { return FTabPages; } }

		/// <summary>The page shown. Set before the page is added, it is selected when it comes.</summary>
		public XtraTabPage SelectedTabPage
		{
			get { return FSelectedPage; }
			set
			{
				if (value != null && !FTabPages.Contains(value))
				{
					FPendingSelected = value;
					return;
				}
				SelectPage(value);
			}
		}

		public int SelectedTabPageIndex
		{
			get { return FSelectedPage == null ? -1 : FTabPages.IndexOf(FSelectedPage); }
			set
			{
				if (value >= 0 && value < FTabPages.Count) SelectPage(FTabPages[value]);
			}
		}

		/// <summary>Whether the page headers are shown (False hides them; Default and True show them).</summary>
		public DefaultBoolean ShowTabHeader
		{
			get { return FShowTabHeader; }
			set { FShowTabHeader = value; OnHeadersChanged(); }
		}

		public DefaultBoolean MultiLine
		{
			get { return FMultiLine; }
			set { FMultiLine = value; OnHeadersChanged(); }
		}

		/// <summary>The images (an ImageList or ImageCollection) pages take by ImageIndex.</summary>
		public object Images
		{
			get { return FImages; }
			set { FImages = value; OnHeadersChanged(); }
		}

		public AppearanceObject Appearance { get { return FAppearance; } }

		/// <summary>The appearance of all pages' headers and client areas (a page's own wins).</summary>
		public PageAppearance AppearancePage { get { return FAppearancePage; } }

		public UserLookAndFeel LookAndFeel { get { return FLookAndFeel; } }

		public TabButtons HeaderButtons
		{
			get { return FHeaderButtons; }
			set { FHeaderButtons = value; OnHeadersChanged(); }
		}

		public TabButtonShowMode HeaderButtonsShowMode
		{
			get { return FHeaderButtonsShowMode; }
			set { FHeaderButtonsShowMode = value; OnHeadersChanged(); }
		}

		public ClosePageButtonShowMode ClosePageButtonShowMode
		{
			get { return FClosePageButtonShowMode; }
			set { FClosePageButtonShowMode = value; OnHeadersChanged(); }
		}

		public TabHeaderLocation HeaderLocation
		{
			get { return FHeaderLocation; }
			set { FHeaderLocation = value; OnHeadersChanged(); }
		}

		public BorderStyles BorderStyle
		{
			get { return FBorderStyle; }
			// Only BorderStylePage affects the border drawn here: no border for NoBorder, and a
			// one-pixel line for every other value. DevExpress also draws the control's own border
			// in this style.
			set { FBorderStyle = value; OnHeadersChanged(); }
		}

		public BorderStyles BorderStylePage
		{
			get { return FBorderStylePage; }
			set { FBorderStylePage = value; OnHeadersChanged(); }
		}

		public string PaintStyleName
		{
			get { return FPaintStyleName; }
			// Unlike the other look properties, setting this neither lays out nor repaints the
			// control, and the painting below does not read it. In DevExpress the paint style
			// decides how headers and borders are drawn.
			set { FPaintStyleName = value ?? string.Empty; }
		}

		/// <summary>The width of every header (0: each as wide as its caption).</summary>
		public int TabPageWidth
		{
			get { return FTabPageWidth; }
			set { FTabPageWidth = value; OnHeadersChanged(); }
		}

		public bool IsLoading { get { return FInitCount > 0; } }

		public void BeginInit() { FInitCount++; }

		public void EndInit()
		{
			if (FInitCount > 0 && --FInitCount == 0) OnHeadersChanged();
		}

		private bool HeaderShown { get { return FShowTabHeader != DefaultBoolean.False; } }

		private bool CloseButtonShown
		{
			get
			{
				// This stub draws a single close button, at the right end of the header row, and
				// only in these cases. HeaderButtonsShowMode plays no part here. DevExpress also
				// draws close buttons inside page headers for the modes that name page headers,
				// and hides header buttons when HeaderButtonsShowMode is Never.
				return (FHeaderButtons & TabButtons.Close) != 0
					|| FClosePageButtonShowMode == ClosePageButtonShowMode.InTabControlHeader
					|| FClosePageButtonShowMode == ClosePageButtonShowMode.InAllTabPagesAndTabControlHeader
					|| FClosePageButtonShowMode == ClosePageButtonShowMode.InActiveTabPageAndTabControlHeader;
			}
		}

		/// <summary>The height of the header row.</summary>
		private int HeaderHeight
		{
			get
			{
				if (!HeaderShown) return 0;
				int imageHeight = 0;
				foreach (XtraTabPage page in FTabPages)
				{
					Image image = GetPageImage(page);
					if (image != null) imageHeight = Math.Max(imageHeight, image.Height);
				}
				return Math.Max(Font.Height, imageHeight) + HeaderPadding;
			}
		}

		private int BorderWidth { get { return FBorderStylePage == BorderStyles.NoBorder ? 0 : 1; } }

		/// <summary>The area the selected page fills.</summary>
		public override Rectangle DisplayRectangle
		{
			get
			{
				Rectangle r = ClientRectangle;
				int header = HeaderHeight;
				int border = BorderWidth;
				switch (FHeaderLocation)
				{
					case TabHeaderLocation.Bottom: r = new Rectangle(r.X, r.Y, r.Width, r.Height - header); break;
					// Left and Right fall here as well, so their headers sit along the top with
					// the page below them. DevExpress puts the headers for those locations in a
					// column at the control's side, with the page beside them.
					default: r = new Rectangle(r.X, r.Y + header, r.Width, r.Height - header); break;
				}
				r.Inflate(-border, -border);
				if (r.Width < 0) r.Width = 0;
				if (r.Height < 0) r.Height = 0;
				return r;
			}
		}

		/// <summary>The size the control needs for a page client area of the size given.</summary>
		public Size CalcSizeByPageClient(Size clientSize)
		{
			int border = BorderWidth;
			return new Size(clientSize.Width + 2 * border, clientSize.Height + HeaderHeight + 2 * border);
		}

		internal Image GetPageImage(XtraTabPage page)
		{
			if (page.Image != null) return page.Image;
			return ImageCollection.GetImageListImage(FImages, page.ImageIndex);
		}

		/// <summary>Selects a page, unless a SelectedPageChanging handler cancels.</summary>
		private void SelectPage(XtraTabPage page)
		{
			if (page == FSelectedPage) return;
			if (page != null && !FTabPages.Contains(page)) return;
			XtraTabPage prev = FSelectedPage;
			TabPageChangingEventHandler changing = SelectedPageChanging;
			if (changing != null)
			{
				TabPageChangingEventArgs e = new TabPageChangingEventArgs(prev, page);
				changing(this, e);
				if (e.Cancel) return;
			}
			FSelectedPage = page;
			FPendingSelected = null;
			if (page != null)
			{
				page.Bounds = DisplayRectangle;
				page.Visible = true;
				page.BringToFront();
			}
			if (prev != null && prev != page && !prev.IsDisposed) prev.Visible = false;
			Invalidate();
			TabPageChangedEventHandler changed = SelectedPageChanged;
			if (changed != null) changed(this, new TabPageChangedEventArgs(prev, page));
		}

		/// <summary>The first visible page after (or else before) the one given.</summary>
		private XtraTabPage FindOtherVisiblePage(XtraTabPage page)
		{
			int index = FTabPages.IndexOf(page);
			for (int i = index + 1; i < FTabPages.Count; i++)
				if (FTabPages[i].PageVisible) return FTabPages[i];
			for (int i = Math.Min(index, FTabPages.Count) - 1; i >= 0; i--)
				if (FTabPages[i].PageVisible) return FTabPages[i];
			return null;
		}

		internal void OnPageAdded(XtraTabPage page)
		{
			page.Visible = false;
			if (!Controls.Contains(page)) Controls.Add(page);
			if (FPendingSelected == page || (FSelectedPage == null && page.PageVisible && FPendingSelected == null))
				SelectPage(page);
			OnHeadersChanged();
		}

		internal void OnPageRemoved(XtraTabPage page)
		{
			if (Controls.Contains(page)) Controls.Remove(page);
			if (FSelectedPage == page)
			{
				FSelectedPage = null;
				XtraTabPage next = null;
				foreach (XtraTabPage p in FTabPages)
					if (p.PageVisible) { next = p; break; }
				if (next != null) SelectPage(next);
				else
				{
					TabPageChangedEventHandler changed = SelectedPageChanged;
					if (changed != null) changed(this, new TabPageChangedEventArgs(page, null));
				}
			}
			OnHeadersChanged();
		}

		internal void OnPageVisibilityChanged(XtraTabPage page)
		{
			if (!page.PageVisible && page == FSelectedPage)
			{
				XtraTabPage other = FindOtherVisiblePage(page);
				if (other != null) SelectPage(other);
			}
			else if (page.PageVisible && FSelectedPage == null)
				SelectPage(FindOtherVisiblePage(null)); // the first page shown
			OnHeadersChanged();
		}

		internal void OnHeadersChanged()
		{
			if (FInitCount > 0) return;
			PerformLayout();
			Invalidate();
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			XtraTabPage page = e.Control as XtraTabPage;
			if (page != null && !FTabPages.Contains(page)) FTabPages.Add(page);
		}

		protected override void OnControlRemoved(ControlEventArgs e)
		{
			base.OnControlRemoved(e);
			XtraTabPage page = e.Control as XtraTabPage;
			if (page != null && FTabPages.Contains(page)) FTabPages.Remove(page);
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			Rectangle r = DisplayRectangle;
			foreach (XtraTabPage page in FTabPages)
				if (page.Bounds != r) page.Bounds = r;
			CalcHeaders();
			base.OnLayout(levent);
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			OnHeadersChanged();
		}

		private void ApplyAppearance()
		{
			if (FAppearance.Options.UseBackColor) BackColor = FAppearance.BackColor;
			if (FAppearance.Options.UseForeColor) ForeColor = FAppearance.ForeColor;
			if (FAppearance.Options.UseFont) Font = FAppearance.Font;
			Invalidate();
		}

		private Rectangle CloseButtonBounds
		{
			get
			{
				int h = HeaderHeight;
				int y = FHeaderLocation == TabHeaderLocation.Bottom ? ClientSize.Height - h : 0;
				return new Rectangle(ClientSize.Width - CloseButtonSize - 4, y + (h - CloseButtonSize) / 2, CloseButtonSize, CloseButtonSize);
			}
		}

		/// <summary>Works out where each visible page's header is.</summary>
		private void CalcHeaders()
		{
			FHeaders.Clear();
			if (!HeaderShown) return;
			int h = HeaderHeight;
			int y = FHeaderLocation == TabHeaderLocation.Bottom ? ClientSize.Height - h : 0;
			// Headers go in one row from left to right whatever MultiLine says, and headers past
			// the right edge are cut off. DevExpress wraps them into more rows when MultiLine is
			// True, and otherwise lets the user scroll them with the Prev and Next header buttons.
			int x = 2;
			foreach (XtraTabPage page in FTabPages)
			{
				if (!page.PageVisible) continue;
				int width = page.TabPageWidth > 0 ? page.TabPageWidth : FTabPageWidth;
				if (width <= 0)
				{
					width = TextRenderer.MeasureText(page.HeaderText, HeaderFont(page)).Width + 2 * HeaderPadding;
					Image image = GetPageImage(page);
					if (image != null) width += image.Width + 3;
				}
				FHeaders.Add(new KeyValuePair<XtraTabPage, Rectangle>(page, new Rectangle(x, y, width, h)));
				x += width;
			}
		}

		private Font HeaderFont(XtraTabPage page)
		{
			if (page.Appearance.Header.Options.UseFont) return page.Appearance.Header.Font;
			if (FAppearancePage.Header.Options.UseFont) return FAppearancePage.Header.Font;
			return Font;
		}

		/// <summary>The page whose header is at a point of the control, or null.</summary>
		public XtraTabPage GetPageAt(Point pt)
		{
			foreach (KeyValuePair<XtraTabPage, Rectangle> h in FHeaders)
				if (h.Value.Contains(pt)) return h.Key;
			return null;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			Rectangle page = DisplayRectangle;
			if (BorderWidth > 0)
			{
				Rectangle border = page;
				border.Inflate(1, 1);
				border.Width -= 1;
				border.Height -= 1;
				using (Pen pen = new Pen(SystemColors.ControlDark)) g.DrawRectangle(pen, border);
			}
			if (!HeaderShown) return;
			if (FHeaders.Count == 0 && FTabPages.Count > 0) CalcHeaders();
			foreach (KeyValuePair<XtraTabPage, Rectangle> h in FHeaders)
				PaintHeader(g, h.Key, h.Value);
			if (CloseButtonShown)
			{
				Rectangle b = CloseButtonBounds;
				using (Pen pen = new Pen(ForeColor, 2))
				{
					g.DrawLine(pen, b.Left + 3, b.Top + 3, b.Right - 3, b.Bottom - 3);
					g.DrawLine(pen, b.Left + 3, b.Bottom - 3, b.Right - 3, b.Top + 3);
				}
			}
		}

		private void PaintHeader(Graphics g, XtraTabPage page, Rectangle r)
		{
			bool active = page == FSelectedPage;
			AppearanceObject own = active ? page.Appearance.HeaderActive : page.Appearance.Header;
			AppearanceObject shared = active ? FAppearancePage.HeaderActive : FAppearancePage.Header;
			Color back = own.Options.UseBackColor ? own.BackColor
				: shared.Options.UseBackColor ? shared.BackColor
				: active ? SystemColors.Window : SystemColors.Control;
			Color fore = !page.PageEnabled ? SystemColors.GrayText
				: own.Options.UseForeColor ? own.ForeColor
				: shared.Options.UseForeColor ? shared.ForeColor : ForeColor;
			Rectangle tab = active ? r : new Rectangle(r.X, r.Y + 2, r.Width, r.Height - 2);
			using (SolidBrush brush = new SolidBrush(back)) g.FillRectangle(brush, tab);
			using (Pen pen = new Pen(SystemColors.ControlDark))
				g.DrawRectangle(pen, tab.X, tab.Y, tab.Width - 1, tab.Height - (active ? 0 : 1));
			Rectangle content = Rectangle.Inflate(tab, -HeaderPadding / 2, 0);
			Image image = GetPageImage(page);
			if (image != null)
			{
				g.DrawImage(image, content.X, content.Y + (content.Height - image.Height) / 2, image.Width, image.Height);
				content = new Rectangle(content.X + image.Width + 3, content.Y, content.Width - image.Width - 3, content.Height);
			}
			TextRenderer.DrawText(g, page.HeaderText, HeaderFont(page), content, fore,
				TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button != MouseButtons.Left) return;
			if (HeaderShown && CloseButtonShown && CloseButtonBounds.Contains(e.Location))
			{
				EventHandler handler = CloseButtonClick;
				// Both arguments are the selected page, because the header's single close button
				// is the only one here. In DevExpress, a click on a page header's own close button
				// gives that page.
				if (handler != null) handler(this, new ClosePageButtonEventArgs(FSelectedPage, FSelectedPage));
				return;
			}
			XtraTabPage page = GetPageAt(e.Location);
			if (page != null && page.PageEnabled)
			{
				SelectPage(page);
				if (FSelectedPage == page && CanFocus) Focus();
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			XtraTabPage page = GetPageAt(e.Location);
			if (page == FToolTipPage) return;
			FToolTipPage = page;
			string tip = page == null ? string.Empty : page.ToolTipText;
			FToolTip.SetToolTip(this, tip);
		}

		protected override bool IsInputKey(Keys keyData)
		{
			if ((keyData & Keys.KeyCode) == Keys.Left || (keyData & Keys.KeyCode) == Keys.Right) return true;
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled || !Focused) return;
			if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right) SelectNeighbour(e.KeyCode == Keys.Right);
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if ((keyData & Keys.Control) == Keys.Control && (keyData & Keys.KeyCode) == Keys.Tab && ContainsFocus)
			{
				SelectNeighbour((keyData & Keys.Shift) != Keys.Shift);
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>Selects the next (or previous) visible, enabled page, going round.</summary>
		private void SelectNeighbour(bool forward)
		{
			int count = FTabPages.Count;
			if (count == 0) return;
			int start = Math.Max(0, SelectedTabPageIndex);
			for (int step = 1; step <= count; step++)
			{
				int i = ((forward ? start + step : start - step) % count + count) % count;
				XtraTabPage p = FTabPages[i];
				if (p.PageVisible && p.PageEnabled) { SelectPage(p); return; }
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) FToolTip.Dispose();
			base.Dispose(disposing);
		}
	}

	/// <summary>The pages of an XtraTabControl, in header order.</summary>
	public partial class XtraTabPageCollection : IEnumerable<XtraTabPage>
	{
		private readonly XtraTabControl FOwner;
		private readonly List<XtraTabPage> FList = new List<XtraTabPage>();

		internal XtraTabPageCollection(XtraTabControl owner) { FOwner = owner; }

		public int Count { get { return FList.Count; } }

		public XtraTabPage this[int index] { get { return FList[index]; } }

		public int IndexOf(XtraTabPage page) { return FList.IndexOf(page); }

		public bool Contains(XtraTabPage page) { return FList.Contains(page); }

		public XtraTabPage Add(XtraTabPage page)
		{
			return Insert(FList.Count, page);
		}

		/// <summary>Adds a new page with this header text.</summary>
		public XtraTabPage Add(string text)
		{
			XtraTabPage page = new XtraTabPage();
			page.Text = text;
			return Add(page);
		}

		public void AddRange(XtraTabPage[] pages)
		{
			foreach (XtraTabPage page in pages) Add(page);
		}

		public XtraTabPage Insert(int index, XtraTabPage page)
		{
			if (page == null) throw new ArgumentNullException("page");
			if (FList.Contains(page)) return page;
			if (index < 0 || index > FList.Count) index = FList.Count;
			FList.Insert(index, page);
			FOwner.OnPageAdded(page);
			return page;
		}

		public void Remove(XtraTabPage page)
		{
			if (!FList.Remove(page)) return;
			FOwner.OnPageRemoved(page);
		}

		public void RemoveAt(int index)
		{
			Remove(FList[index]);
		}

		public void Clear()
		{
			foreach (XtraTabPage page in FList.ToArray()) Remove(page);
		}

		public IEnumerator<XtraTabPage> GetEnumerator() { return FList.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return FList.GetEnumerator(); }
	}

	/// <summary>The page a close button click concerns.</summary>
	public partial class ClosePageButtonEventArgs : EventArgs
	{
		private readonly XtraTabPage FPage;
		private readonly XtraTabPage FPrevPage;

		public ClosePageButtonEventArgs(XtraTabPage prevPage, XtraTabPage page)
		{
			FPrevPage = prevPage;
			FPage = page;
		}

		public XtraTabPage Page { get { return FPage; } }

		public XtraTabPage PrevPage { get { return FPrevPage; } }
	}
}
