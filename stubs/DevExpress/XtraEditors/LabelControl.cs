// Stands in for DevExpress.XtraEditors.LabelControl: a Label that draws its text and image after its appearance
// (alignment, wrapping, image beside the text) and sizes itself by LabelAutoSizeMode.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
	public partial class LabelControl : Label
	{
		private readonly AppearanceObject FAppearance = new AppearanceObject();
		private readonly UserLookAndFeel FLookAndFeel;
		private readonly ToolTipHost FTips;
		private LabelAutoSizeMode FAutoSizeMode = LabelAutoSizeMode.Default;
		private ImageAlignToText FImageAlignToText = ImageAlignToText.None;
		private BorderStyles FBorderStyle = BorderStyles.Default;
		private bool FLineVisible;
		private const int ImageGap = 4;

		public LabelControl()
		{
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
			FLookAndFeel = new UserLookAndFeel(this);
			FTips = new ToolTipHost(this);
			FAppearance.Changed += (s, e) => { AppearanceHelper.Apply(this, FAppearance, false); AdjustSize(); Invalidate(); };
			base.AutoSize = true;
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AppearanceObject Appearance { get { return FAppearance; } }

		public UserLookAndFeel LookAndFeel { get { return FLookAndFeel; } }

		public LabelAutoSizeMode AutoSizeMode
		{
			get { return FAutoSizeMode; }
			set
			{
				if (value == LabelAutoSizeMode.Vertical && Width <= 1 && !string.IsNullOrEmpty(Text))
				{
					// a label with no width yet keeps the width of its text on one line
					FAutoSizeMode = LabelAutoSizeMode.Horizontal;
					Width = GetPreferredSize(Size.Empty).Width;
				}
				FAutoSizeMode = value;
				base.AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal;
				AdjustSize();
			}
		}

		public ImageAlignToText ImageAlignToText { get { return FImageAlignToText; } set { FImageAlignToText = value; AdjustSize(); Invalidate(); } }

		public new BorderStyles BorderStyle { get { return FBorderStyle; } set { FBorderStyle = value; Invalidate(); } }

		public bool LineVisible { get { return FLineVisible; } set { FLineVisible = value; Invalidate(); } }
		/// <summary>
		/// Only stored here: OnPaint always draws Text with DrawString, so HTML tags show as typed,
		/// unlike DevExpress, whose LabelControl formats the text as HTML when this is true.
		/// </summary>
		public bool AllowHtmlString { get; set; }
		/// <summary>
		/// Only stored here: the line that LineVisible turns on is always drawn plain, unlike
		/// DevExpress, where this property decides whether that line has a shadow.
		/// </summary>
		public bool ShowLineShadow { get; set; }

		public new Image Image
		{
			get { return FAppearance.Image; }
			set { FAppearance.Image = value; }
		}

		public SuperToolTip SuperTip { get { return FTips.SuperTip; } set { FTips.SuperTip = value; } }
		public string ToolTip { get { return FTips.ToolTip; } set { FTips.ToolTip = value; } }
		public string ToolTipTitle { get { return FTips.Title; } set { FTips.Title = value; } }
		public ToolTipController ToolTipController { get { return FTips.Controller; } set { FTips.Controller = value; } }

		private Image ShownImage { get { return FAppearance.Image; } }

		private bool ImageBeside
		{
			get
			{
				return ShownImage != null && (FImageAlignToText == ImageAlignToText.LeftTop || FImageAlignToText == ImageAlignToText.LeftCenter
					|| FImageAlignToText == ImageAlignToText.LeftBottom || FImageAlignToText == ImageAlignToText.RightTop
					|| FImageAlignToText == ImageAlignToText.RightCenter || FImageAlignToText == ImageAlignToText.RightBottom);
			}
		}

		private bool ImageAboveOrBelow { get { return ShownImage != null && !ImageBeside && FImageAlignToText != ImageAlignToText.None; } }

		private StringFormat CreateStringFormat()
		{
			StringFormat sf = FAppearance.GetStringFormat();
			if (FAppearance.TextOptions.WordWrap == WordWrap.Default && FAutoSizeMode == LabelAutoSizeMode.Vertical)
				sf.FormatFlags &= ~StringFormatFlags.NoWrap;
			if (FAppearance.TextOptions.VAlignment == VertAlignment.Default) sf.LineAlignment = StringAlignment.Near;
			if (FAppearance.TextOptions.HotkeyPrefix == HKeyPrefix.Default) sf.HotkeyPrefix = UseMnemonic ? System.Drawing.Text.HotkeyPrefix.Show : System.Drawing.Text.HotkeyPrefix.None;
			return sf;
		}

		public override Size GetPreferredSize(Size proposedSize)
		{
			Image img = ShownImage;
			int imgW = ImageBeside ? img.Width + ImageGap : 0;
			int imgH = ImageAboveOrBelow ? img.Height + ImageGap : 0;
			int maxW = FAutoSizeMode == LabelAutoSizeMode.Vertical ? Math.Max(1, Width - imgW - Padding.Horizontal) : int.MaxValue;
			Size text;
			using (Graphics g = CreateGraphics())
			using (StringFormat sf = CreateStringFormat())
			{
				SizeF s = string.IsNullOrEmpty(Text) ? new SizeF(0, Font.Height) : g.MeasureString(Text, Font, maxW, sf);
				text = new Size((int)Math.Ceiling(s.Width), (int)Math.Ceiling(s.Height));
			}
			int w = text.Width + imgW + Padding.Horizontal;
			int h = Math.Max(text.Height + imgH, ImageBeside ? img.Height : 0) + Padding.Vertical;
			if (ImageAboveOrBelow) w = Math.Max(w, img.Width + Padding.Horizontal);
			return new Size(w, h);
		}

		private bool FAdjusting;

		private void AdjustSize()
		{
			if (FAdjusting || FAutoSizeMode != LabelAutoSizeMode.Vertical || !IsHandleCreated && Parent == null) return;
			FAdjusting = true;
			try { Height = GetPreferredSize(Size.Empty).Height; }
			finally { FAdjusting = false; }
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			AdjustSize();
			Invalidate();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			AdjustSize();
		}

		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			AdjustSize();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle r = new Rectangle(Padding.Left, Padding.Top, Width - Padding.Horizontal, Height - Padding.Vertical);
			Image img = ShownImage;
			if (img != null)
			{
				Point p;
				switch (FImageAlignToText)
				{
					case ImageAlignToText.LeftTop: p = new Point(r.Left, r.Top); r.X += img.Width + ImageGap; r.Width -= img.Width + ImageGap; break;
					case ImageAlignToText.LeftCenter: p = new Point(r.Left, r.Top + (r.Height - img.Height) / 2); r.X += img.Width + ImageGap; r.Width -= img.Width + ImageGap; break;
					case ImageAlignToText.LeftBottom: p = new Point(r.Left, r.Bottom - img.Height); r.X += img.Width + ImageGap; r.Width -= img.Width + ImageGap; break;
					case ImageAlignToText.RightTop: p = new Point(r.Right - img.Width, r.Top); r.Width -= img.Width + ImageGap; break;
					case ImageAlignToText.RightCenter: p = new Point(r.Right - img.Width, r.Top + (r.Height - img.Height) / 2); r.Width -= img.Width + ImageGap; break;
					case ImageAlignToText.RightBottom: p = new Point(r.Right - img.Width, r.Bottom - img.Height); r.Width -= img.Width + ImageGap; break;
					case ImageAlignToText.TopLeft: case ImageAlignToText.TopCenter: case ImageAlignToText.TopRight:
						p = new Point(FImageAlignToText == ImageAlignToText.TopLeft ? r.Left : FImageAlignToText == ImageAlignToText.TopRight ? r.Right - img.Width : r.Left + (r.Width - img.Width) / 2, r.Top);
						r.Y += img.Height + ImageGap; r.Height -= img.Height + ImageGap; break;
					case ImageAlignToText.BottomLeft: case ImageAlignToText.BottomCenter: case ImageAlignToText.BottomRight:
						p = new Point(FImageAlignToText == ImageAlignToText.BottomLeft ? r.Left : FImageAlignToText == ImageAlignToText.BottomRight ? r.Right - img.Width : r.Left + (r.Width - img.Width) / 2, r.Bottom - img.Height);
						r.Height -= img.Height + ImageGap; break;
					default:
						// no alignment to the text: the image fills the label's background, centred
						p = new Point(r.Left + (r.Width - img.Width) / 2, r.Top + (r.Height - img.Height) / 2); break;
				}
				if (Enabled) g.DrawImage(img, p.X, p.Y, img.Width, img.Height);
				else ControlPaint.DrawImageDisabled(g, img, p.X, p.Y, BackColor);
			}
			if (!string.IsNullOrEmpty(Text) && r.Width > 0 && r.Height > 0)
			{
				using (StringFormat sf = CreateStringFormat())
				using (SolidBrush b = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
					g.DrawString(Text, Font, b, r, sf);
			}
			if (FLineVisible)
			{
				int y = Height / 2;
				int x = string.IsNullOrEmpty(Text) ? 0 : (int)g.MeasureString(Text, Font).Width + r.Left + ImageGap;
				if (x < Width) g.DrawLine(SystemPens.ControlDark, x, y, Width, y);
			}
			if (FBorderStyle != BorderStyles.NoBorder && FBorderStyle != BorderStyles.Default)
				g.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
		}
	}
}
