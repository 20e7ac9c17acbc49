// Stands in for DevExpress.XtraEditors.GroupControl: a panel with a caption bar above its content.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
	public partial class GroupControl : PanelControl
	{
		private readonly AppearanceObject FAppearanceCaption = new AppearanceObject();
		private bool FShowCaption = true;

		public GroupControl()
		{
			FAppearanceCaption.Changed += (s, e) => { UpdatePadding(); Invalidate(); };
			UpdatePadding();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AppearanceObject AppearanceCaption { get { return FAppearanceCaption; } }

		public bool ShowCaption { get { return FShowCaption; } set { FShowCaption = value; UpdatePadding(); Invalidate(); } }

		public Image CaptionImage { get; set; }

		[Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override string Text
		{
			get { return base.Text; }
			set { base.Text = value; Invalidate(); }
		}

		protected int CaptionHeight
		{
			get
			{
				if (!FShowCaption) return 0;
				Font f = FAppearanceCaption.Options.UseFont ? FAppearanceCaption.GetFont() : Font;
				return f.Height + 6;
			}
		}

		protected override Padding BorderPadding
		{
			get
			{
				int w = BorderWidth;
				return new Padding(w, w + (FAppearanceCaption == null ? 0 : CaptionHeight), w, w);
			}
		}

		/// <summary>The caption bar.</summary>
		public Rectangle CaptionBounds { get { return new Rectangle(0, 0, Width, CaptionHeight); } }

		protected override void OnFontChanged(System.EventArgs e)
		{
			base.OnFontChanged(e);
			UpdatePadding();
		}

		/// <summary>
		/// This stub paints a flat caption bar (a ControlLight back unless AppearanceCaption sets
		/// one, then an optional image, the text and a dark bottom line), unlike DevExpress, which
		/// paints the group and its caption with the current skin.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (!FShowCaption) return;
			Rectangle r = CaptionBounds;
			Color back = FAppearanceCaption.Options.UseBackColor ? FAppearanceCaption.BackColor : SystemColors.ControlLight;
			using (SolidBrush b = new SolidBrush(back)) e.Graphics.FillRectangle(b, r);
			int x = 6;
			if (CaptionImage != null)
			{
				e.Graphics.DrawImage(CaptionImage, x, (r.Height - CaptionImage.Height) / 2, CaptionImage.Width, CaptionImage.Height);
				x += CaptionImage.Width + 4;
			}
			Color fore = FAppearanceCaption.Options.UseForeColor ? FAppearanceCaption.ForeColor : ForeColor;
			Font f = FAppearanceCaption.Options.UseFont ? FAppearanceCaption.GetFont() : Font;
			using (StringFormat sf = FAppearanceCaption.GetStringFormat())
			using (SolidBrush fb = new SolidBrush(fore))
			{
				sf.LineAlignment = StringAlignment.Center;
				e.Graphics.DrawString(Text, f, fb, new Rectangle(x, 0, r.Width - x - 4, r.Height), sf);
			}
			using (Pen p = new Pen(SystemColors.ControlDark)) e.Graphics.DrawLine(p, 0, r.Bottom - 1, r.Width, r.Bottom - 1);
		}
	}
}
