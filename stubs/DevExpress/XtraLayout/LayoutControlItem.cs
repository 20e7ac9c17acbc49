// Stands in for DevExpress.XtraLayout.LayoutControlItem, EmptySpaceItem, SplitterItem and SimpleSeparator: the
// items of a LayoutControl. A control item places its Control (with a caption beside it); an empty space item
// only takes room.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraLayout
{
	public partial class LayoutControlItem : BaseLayoutItem
	{
		private Control FControl;
		private Size FControlMinSize;
		private Size FControlMaxSize;
		private bool FFillControlToClientArea = true;
		private TextAlignModeItem FTextAlignMode = TextAlignModeItem.UseParentOptions;

		public LayoutControlItem() { }

		public LayoutControlItem(LayoutControl layoutControl, Control control) : this()
		{
			Control = control;
			if (layoutControl != null && layoutControl.Root != null) layoutControl.Root.Items.Add(this);
		}

		/// <summary>The control the item places.</summary>
		public Control Control
		{
			get { return FControl; }
			set
			{
				FControl = value;
				LayoutControl owner = Owner;
				if (value != null && owner != null && value.Parent != owner) owner.Controls.Add(value);
				OnChanged();
			}
		}

		/// <summary>The least size of the control (a 0 side: no limit).</summary>
		public Size ControlMinSize { get { return FControlMinSize; } set { FControlMinSize = value; OnChanged(); } }

		/// <summary>The largest size of the control (a 0 side: no limit).</summary>
		public Size ControlMaxSize { get { return FControlMaxSize; } set { FControlMaxSize = value; OnChanged(); } }

		/// <summary>Whether the control fills the item's whole content area (else it keeps its own size).</summary>
		public bool FillControlToClientArea { get { return FFillControlToClientArea; } set { FFillControlToClientArea = value; OnChanged(); } }

		public TextAlignModeItem TextAlignMode { get { return FTextAlignMode; } set { FTextAlignMode = value; OnChanged(); } }

		/// <summary>The room round the control: padding and caption.</summary>
		private Size Extras(Font font)
		{
			Size text = GetTextAreaSize(font);
			int w = Padding.Width + (TextOnTop ? 0 : text.Width);
			int h = Padding.Height + (TextOnTop ? text.Height : 0);
			return new Size(w, h);
		}

		internal override Size GetMinSize(Font font)
		{
			Size own = base.GetMinSize(font);
			Size extras = Extras(font);
			// a control limit, where set, stands for the item's own
			int w = FControlMinSize.Width > 0 ? FControlMinSize.Width + extras.Width : own.Width;
			int h = FControlMinSize.Height > 0 ? FControlMinSize.Height + extras.Height : own.Height;
			return new Size(w, h);
		}

		internal override Size GetMaxSize(Font font)
		{
			Size own = base.GetMaxSize(font);
			Size extras = Extras(font);
			int w = FControlMaxSize.Width > 0 ? FControlMaxSize.Width + extras.Width : own.Width;
			int h = FControlMaxSize.Height > 0 ? FControlMaxSize.Height + extras.Height : own.Height;
			return new Size(w, h);
		}

		/// <summary>The area for the caption, in layout control coordinates (empty when none).</summary>
		internal Rectangle GetTextBounds(Font font)
		{
			Size text = GetTextAreaSize(font);
			if (text.IsEmpty) return Rectangle.Empty;
			Rectangle r = Bounds;
			Rectangle inner = new Rectangle(r.X + Padding.Left, r.Y + Padding.Top, r.Width - Padding.Width, r.Height - Padding.Height);
			return TextOnTop
				? new Rectangle(inner.X, inner.Y, inner.Width, text.Height)
				: new Rectangle(inner.X, inner.Y, text.Width, inner.Height);
		}

		internal override void SetBounds(Rectangle bounds)
		{
			base.SetBounds(bounds);
			if (FControl == null) return;
			FControl.Visible = Visible;
			if (!Visible) return;
			Font font = Owner != null ? Owner.Font : Control.DefaultFont;
			Size text = GetTextAreaSize(font);
			Rectangle inner = new Rectangle(bounds.X + Padding.Left, bounds.Y + Padding.Top,
				Math.Max(0, bounds.Width - Padding.Width), Math.Max(0, bounds.Height - Padding.Height));
			if (TextOnTop) inner = new Rectangle(inner.X, inner.Y + text.Height, inner.Width, Math.Max(0, inner.Height - text.Height));
			else inner = new Rectangle(inner.X + text.Width, inner.Y, Math.Max(0, inner.Width - text.Width), inner.Height);
			if (!FFillControlToClientArea)
			{
				// the control keeps its own size (within the area and its limits), at the area's top left
				int w = Math.Min(inner.Width, FControlMaxSize.Width > 0 ? FControlMaxSize.Width : inner.Width);
				int h = Math.Min(inner.Height, FControlMaxSize.Height > 0 ? FControlMaxSize.Height : inner.Height);
				w = Math.Max(w, Math.Min(inner.Width, FControlMinSize.Width));
				inner = new Rectangle(inner.X, inner.Y, w, h);
			}
			if (FControl.Bounds != inner) FControl.Bounds = inner;
		}
	}

	/// <summary>An item that only takes room.</summary>
	public partial class EmptySpaceItem : BaseLayoutItem
	{
		public EmptySpaceItem() { }

		public EmptySpaceItem(LayoutControlGroup parent) : this()
		{
			if (parent != null) parent.Items.Add(this);
		}
	}

	/// <summary>A thin bar between items (it keeps its designed thickness).</summary>
	public partial class SplitterItem : BaseLayoutItem
	{
		public SplitterItem()
		{
			Padding = Utils.Padding.Empty;
		}

		internal bool IsVertical { get { return Size.Height > Size.Width; } }

		internal override Size GetMinSize(Font font)
		{
			return IsVertical ? new Size(Size.Width, 0) : new Size(0, Size.Height);
		}

		internal override Size GetMaxSize(Font font)
		{
			return IsVertical ? new Size(Size.Width, 0) : new Size(0, Size.Height);
		}
	}

	/// <summary>A line between items.</summary>
	public partial class SimpleSeparator : SplitterItem
	{
	}
}
