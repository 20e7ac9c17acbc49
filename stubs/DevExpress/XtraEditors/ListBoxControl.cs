// Stands in for DevExpress.XtraEditors.ListBoxControl (and BaseListBoxControl): a ListBox with an appearance, a
// look-and-feel, DevExpress border styles and a DrawItem event a handler may draw items in.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
	public partial class BaseListBoxControl : ListBox, ISupportInitialize
	{
		private readonly AppearanceObject FAppearance = new AppearanceObject();
		private readonly UserLookAndFeel FLookAndFeel;
		private readonly ToolTipHost FTips;
		private BorderStyles FBorderStyle = BorderStyles.Default;

		public BaseListBoxControl()
		{
			FLookAndFeel = new UserLookAndFeel(this);
			FTips = new ToolTipHost(this);
			IntegralHeight = false;
			DrawMode = DrawMode.OwnerDrawFixed;
			ItemHeight = Math.Max(Font.Height + 3, 17);
			FAppearance.Changed += (s, e) => { AppearanceHelper.Apply(this, FAppearance, false); Invalidate(); };
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AppearanceObject Appearance { get { return FAppearance; } }

		public UserLookAndFeel LookAndFeel { get { return FLookAndFeel; } }

		public new BorderStyles BorderStyle
		{
			get { return FBorderStyle; }
			set
			{
				FBorderStyle = value;
				// Style3D maps to the sunken WinForms border, NoBorder to none, and every other
				// DevExpress style to a plain single line. The DevExpress control instead draws
				// each border style itself.
				base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None
					: value == BorderStyles.Style3D ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle;
			}
		}

		public string ToolTip { get { return FTips.ToolTip; } set { FTips.ToolTip = value; } }
		public SuperToolTip SuperTip { get { return FTips.SuperTip; } set { FTips.SuperTip = value; } }
		public ToolTipController ToolTipController { get { return FTips.Controller; } set { FTips.Controller = value; } }

		public new event ListBoxDrawItemEventHandler DrawItem;

		public void BeginInit() { BeginUpdate(); }
		public void EndInit() { EndUpdate(); }

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			ItemHeight = Math.Max(Font.Height + 3, 17);
		}

		/// <summary>The text an item shows.</summary>
		protected virtual string GetItemTextAt(int index) { return GetItemText(Items[index]); }

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			if (e.Index < 0 || e.Index >= Items.Count) { e.DrawBackground(); return; }
			AppearanceObject app = new AppearanceObject(FAppearance);
			bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
			app.BackColor = selected ? SystemColors.Highlight : BackColor;
			app.ForeColor = selected ? SystemColors.HighlightText : Enabled ? ForeColor : SystemColors.GrayText;
			app.Font = Font;
			using (GraphicsCache cache = new GraphicsCache(e.Graphics))
			{
				ListBoxDrawItemEventArgs args = new ListBoxDrawItemEventArgs(cache, app, e.Bounds, Items[e.Index], e.Index, e.State);
				DrawItem?.Invoke(this, args);
				if (args.Handled) return;
				DrawItemContent(cache, args);
			}
		}

		/// <summary>Draws an item as the control does by default.</summary>
		protected virtual void DrawItemContent(GraphicsCache cache, ListBoxDrawItemEventArgs e)
		{
			cache.FillRectangle(e.Appearance.BackColor, e.Bounds);
			Rectangle r = new Rectangle(e.Bounds.X + 2, e.Bounds.Y, e.Bounds.Width - 4, e.Bounds.Height);
			TextRenderer.DrawText(cache.Graphics, GetItemTextAt(e.Index), e.Appearance.Font, r, e.Appearance.ForeColor,
				TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
			if ((e.State & DrawItemState.Focus) == DrawItemState.Focus) ControlPaint.DrawFocusRectangle(cache.Graphics, e.Bounds);
		}
	}

	public partial class ListBoxControl : BaseListBoxControl
	{
	}
}
