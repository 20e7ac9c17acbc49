// Stands in for DevExpress.XtraEditors.PanelControl: a Panel with an appearance, a look-and-feel and DevExpress
// border styles, which draws its own border.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
	public partial class PanelControl : Panel, ISupportInitialize
	{
		private readonly AppearanceObject FAppearance = new AppearanceObject();
		private readonly UserLookAndFeel FLookAndFeel;
		private readonly ToolTipHost FTips;
		private BorderStyles FBorderStyle = BorderStyles.Default;
		private int FInitCount;

		public PanelControl()
		{
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
			FLookAndFeel = new UserLookAndFeel(this);
			FTips = new ToolTipHost(this);
			FAppearance.Changed += (s, e) => { AppearanceHelper.Apply(this, FAppearance, false); Invalidate(); };
			FLookAndFeel.StyleChanged += (s, e) => Invalidate();
			UpdatePadding();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AppearanceObject Appearance { get { return FAppearance; } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UserLookAndFeel LookAndFeel { get { return FLookAndFeel; } }

		public new BorderStyles BorderStyle
		{
			get { return FBorderStyle; }
			set { FBorderStyle = value; UpdatePadding(); Invalidate(); }
		}

		public Image ContentImage { get; set; }
		public ContentAlignment ContentImageAlignment { get; set; } = ContentAlignment.MiddleCenter;

		public SuperToolTip SuperTip { get { return FTips.SuperTip; } set { FTips.SuperTip = value; } }
		public string ToolTip { get { return FTips.ToolTip; } set { FTips.ToolTip = value; } }
		public ToolTipController ToolTipController { get { return FTips.Controller; } set { FTips.Controller = value; } }

		/// <summary>The width of the border on each side.</summary>
		protected virtual int BorderWidth { get { return FBorderStyle == BorderStyles.NoBorder ? 0 : FBorderStyle == BorderStyles.Style3D ? 2 : 1; } }

		/// <summary>The room the border (and, for a group, the caption) takes.</summary>
		protected virtual Padding BorderPadding { get { int w = BorderWidth; return new Padding(w); } }

		protected void UpdatePadding()
		{
			Padding = BorderPadding;
		}

		public virtual void BeginInit() { FInitCount++; SuspendLayout(); }

		public virtual void EndInit()
		{
			if (FInitCount > 0) FInitCount--;
			ResumeLayout(true);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (ContentImage != null)
			{
				Rectangle r = DisplayRectangle;
				Size s = ContentImage.Size;
				int x = ContentImageAlignment.ToString().EndsWith("Left") ? r.Left
					: ContentImageAlignment.ToString().EndsWith("Right") ? r.Right - s.Width : r.Left + (r.Width - s.Width) / 2;
				int y = ContentImageAlignment.ToString().StartsWith("Top") ? r.Top
					: ContentImageAlignment.ToString().StartsWith("Bottom") ? r.Bottom - s.Height : r.Top + (r.Height - s.Height) / 2;
				e.Graphics.DrawImage(ContentImage, x, y, s.Width, s.Height);
			}
			DrawBorder(e.Graphics, ClientRectangle);
		}

		/// <summary>
		/// Every style but NoBorder and Style3D is drawn here as the same one-pixel line, and the
		/// look-and-feel only causes a repaint. DevExpress draws each border style its own way and
		/// takes the border from the active skin.
		/// </summary>
		protected virtual void DrawBorder(Graphics g, Rectangle r)
		{
			switch (FBorderStyle)
			{
				case BorderStyles.NoBorder:
					return;
				case BorderStyles.Style3D:
					ControlPaint.DrawBorder3D(g, r, Border3DStyle.Sunken);
					return;
				default:
					Color c = FAppearance.Options.UseBorderColor ? FAppearance.BorderColor : SystemColors.ControlDark;
					using (Pen p = new Pen(c)) g.DrawRectangle(p, r.X, r.Y, r.Width - 1, r.Height - 1);
					return;
			}
		}
	}
}
