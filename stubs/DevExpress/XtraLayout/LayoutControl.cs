// Stands in for DevExpress.XtraLayout.LayoutControl and OptionsFocus: a scrollable container that places its
// controls by the layout items of its Root group, stretching them with its size and showing scroll bars when it
// is smaller than the items' least sizes; it paints the items' captions and the groups' frames.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraLayout
{
	public partial class LayoutControl : ScrollableControl, ISupportInitialize
	{
		private LayoutControlGroup FRoot;
		private readonly OptionsFocus FOptionsFocus = new OptionsFocus();
		/// <summary>
		/// The look and feel is kept but never read here, since painting below ignores it;
		/// DevExpress draws the control by its look-and-feel skin.
		/// </summary>
		private readonly UserLookAndFeel FLookAndFeel;
		private int FInitCount;
		private int FUpdateCount;
		private bool FLayingOut;
		/// <summary>
		/// Only stored: this stub offers no customization menu, whereas the DevExpress control
		/// shows one on right-click when this is true.
		/// </summary>
		private bool FAllowCustomizationMenu = true;

		public LayoutControl()
		{
			FLookAndFeel = new UserLookAndFeel(this);
			AutoScroll = true;
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
			LayoutControlGroup root = new LayoutControlGroup();
			root.Name = "Root";
			root.GroupBordersVisible = false;
			root.TextVisible = false;
			Root = root;
		}

		/// <summary>The group holding all items; its size is the control's designed size.</summary>
		public LayoutControlGroup Root
		{
			get { return FRoot; }
			set
			{
				if (FRoot == value || value == null) return;
				if (FRoot != null) FRoot.SetOwnerControl(null);
				FRoot = value;
				FRoot.SetOwnerControl(this);
				FRoot.ItemsChanged();
			}
		}

		public OptionsFocus OptionsFocus { get { return FOptionsFocus; } }

		public UserLookAndFeel LookAndFeel { get { return FLookAndFeel; } }

		public bool AllowCustomizationMenu { get { return FAllowCustomizationMenu; } set { FAllowCustomizationMenu = value; } }

		public bool IsLoading { get { return FInitCount > 0; } }

		public void BeginInit() { FInitCount++; }

		public void EndInit()
		{
			if (FInitCount > 0 && --FInitCount == 0) LayoutItems();
		}

		public void BeginUpdate() { FUpdateCount++; }

		public void EndUpdate()
		{
			if (FUpdateCount > 0 && --FUpdateCount == 0) LayoutItems();
		}

		/// <summary>Lays the items out again.</summary>
		public void Refresh(bool relayout)
		{
			if (relayout) LayoutItems();
			Refresh();
		}

		/// <summary>The least size the items need (below it the control scrolls).</summary>
		public Size MinimumItemsSize
		{
			get { return FRoot == null ? Size.Empty : FRoot.GetMinSize(Font); }
		}

		/// <summary>Places every item for the present size (after loading and updates).</summary>
		internal void LayoutItems()
		{
			if (FInitCount > 0 || FUpdateCount > 0 || FLayingOut || FRoot == null || IsDisposed) return;
			FLayingOut = true;
			try
			{
				Size min = FRoot.GetMinSize(Font);
				if (AutoScrollMinSize != min) AutoScrollMinSize = min;
				Rectangle client = ClientRectangle;
				int w = Math.Max(client.Width, min.Width);
				int h = Math.Max(client.Height, min.Height);
				Point scroll = AutoScrollPosition;
				FRoot.SetBounds(new Rectangle(scroll.X, scroll.Y, w, h));
			}
			finally
			{
				FLayingOut = false;
			}
			Invalidate();
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			LayoutItems();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			LayoutItems();
		}

		protected override void OnScroll(ScrollEventArgs se)
		{
			base.OnScroll(se);
			LayoutItems();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (FRoot != null) PaintGroup(e.Graphics, FRoot);
		}

		/// <summary>
		/// Draws a group frame as a plain ControlDark rectangle with the caption over its top edge,
		/// and a separator as a single line; DevExpress paints groups, captions and separators with
		/// skin painters instead.
		/// </summary>
		private void PaintGroup(Graphics g, LayoutControlGroup group)
		{
			if (group.GroupBordersVisible && group.Visible)
			{
				Rectangle r = group.Bounds;
				int caption = group.TextVisible ? Font.Height + 4 : 2;
				using (Pen pen = new Pen(SystemColors.ControlDark))
					g.DrawRectangle(pen, r.X, r.Y + caption / 2, Math.Max(0, r.Width - 1), Math.Max(0, r.Height - caption / 2 - 1));
				if (group.TextVisible && group.Text.Length > 0)
				{
					Size text = TextRenderer.MeasureText(group.Text, Font);
					Rectangle tr = new Rectangle(r.X + 6, r.Y, text.Width, text.Height);
					using (SolidBrush back = new SolidBrush(BackColor)) g.FillRectangle(back, tr);
					TextRenderer.DrawText(g, group.Text, Font, tr, ForeColor);
				}
			}
			foreach (BaseLayoutItem item in group.Items)
			{
				if (!item.Visible) continue;
				LayoutControlGroup child = item as LayoutControlGroup;
				if (child != null) { PaintGroup(g, child); continue; }
				LayoutControlItem ci = item as LayoutControlItem;
				if (ci != null)
				{
					Rectangle tr = ci.GetTextBounds(Font);
					if (!tr.IsEmpty)
					{
						Font font = ci.AppearanceItemCaption.Options.UseFont ? ci.AppearanceItemCaption.Font : Font;
						Color fore = ci.AppearanceItemCaption.Options.UseForeColor ? ci.AppearanceItemCaption.ForeColor : ForeColor;
						TextRenderer.DrawText(g, ci.Text, font, tr, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
					}
				}
				SplitterItem splitter = item as SplitterItem;
				if (splitter is SimpleSeparator)
				{
					Rectangle r = splitter.Bounds;
					using (Pen pen = new Pen(SystemColors.ControlDark))
					{
						if (splitter.IsVertical) g.DrawLine(pen, r.X + r.Width / 2, r.Top, r.X + r.Width / 2, r.Bottom);
						else g.DrawLine(pen, r.Left, r.Y + r.Height / 2, r.Right, r.Y + r.Height / 2);
					}
				}
			}
		}
	}

	/// <summary>How a layout control moves the focus.</summary>
	public partial class OptionsFocus
	{
		public bool AllowFocusControlOnActivatedTabPage { get; set; } = true;
		public bool AllowFocusControlOnLabelClick { get; set; }
		public bool AllowFocusGroups { get; set; } = true;
		public bool AllowFocusTabbedGroups { get; set; } = true;
		/// <summary>Whether the tab order follows the items' places.</summary>
		public bool EnableAutoTabOrder { get; set; } = true;
		public bool ActivateSelectedControlOnGotFocus { get; set; } = true;
	}
}
