// Stands in for DevExpress.XtraEditors.SimpleButton: a Button with an appearance, a look-and-feel, an image location,
// border styles and tool tips.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
	public partial class SimpleButton : Button
	{
		private readonly AppearanceObject FAppearance = new AppearanceObject();
		private readonly UserLookAndFeel FLookAndFeel;
		private readonly ToolTipHost FTips;
		private ImageLocation FImageLocation = ImageLocation.Default;
		private BorderStyles FButtonStyle = BorderStyles.Default;
		private bool FAllowFocus = true;

		/// <summary>
		/// The button is built on the Windows Forms Button and its flat styles, whereas the
		/// library's SimpleButton is not a Windows Forms Button and paints itself with its skins.
		/// </summary>
		public SimpleButton()
		{
			FLookAndFeel = new UserLookAndFeel(this);
			FTips = new ToolTipHost(this);
			FAppearance.Changed += (s, e) => ApplyAppearance();
			UseVisualStyleBackColor = true;
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AppearanceObject Appearance { get { return FAppearance; } }

		public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
		public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
		public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();

		public UserLookAndFeel LookAndFeel { get { return FLookAndFeel; } }

		public ImageLocation ImageLocation
		{
			get { return FImageLocation; }
			set
			{
				FImageLocation = value;
				switch (value)
				{
					case ImageLocation.TopCenter: TextImageRelation = TextImageRelation.ImageAboveText; ImageAlign = ContentAlignment.TopCenter; break;
					case ImageLocation.BottomCenter: TextImageRelation = TextImageRelation.TextAboveImage; ImageAlign = ContentAlignment.BottomCenter; break;
					case ImageLocation.MiddleRight: TextImageRelation = TextImageRelation.TextBeforeImage; ImageAlign = ContentAlignment.MiddleRight; break;
					case ImageLocation.MiddleCenter: TextImageRelation = TextImageRelation.Overlay; ImageAlign = ContentAlignment.MiddleCenter; break;
					default: TextImageRelation = TextImageRelation.ImageBeforeText; ImageAlign = ContentAlignment.MiddleLeft; break;
				}
			}
		}

		/// <summary>The border: flat styles draw a flat button, NoBorder none, the others a standard one.</summary>
		public BorderStyles ButtonStyle
		{
			get { return FButtonStyle; }
			set { FButtonStyle = value; ApplyAppearance(); }
		}

		public BorderStyles BorderStyle { get { return ButtonStyle; } set { ButtonStyle = value; } }

		/// <summary>Whether the button takes the focus when clicked or tabbed to.</summary>
		public bool AllowFocus
		{
			get { return FAllowFocus; }
			set { FAllowFocus = value; SetStyle(ControlStyles.Selectable, value); TabStop = value && TabStop; }
		}

		/// <summary>Whether the focused button draws a focus rectangle (Default: as Windows does).</summary>
		public DefaultBoolean ShowFocusRectangle { get; set; } = DefaultBoolean.Default;
		/// <summary>
		/// This is only a stored flag: the caption is drawn as plain text, with no tags read,
		/// whereas in the library this setting formats the caption by HTML-like tags.
		/// </summary>
		public bool AllowHtmlDraw { get; set; }
		public bool AutoWidthInLayoutControl { get; set; }

		protected override bool ShowFocusCues
		{
			get { return ShowFocusRectangle == DefaultBoolean.True || (ShowFocusRectangle == DefaultBoolean.Default && base.ShowFocusCues); }
		}

		public SuperToolTip SuperTip { get { return FTips.SuperTip; } set { FTips.SuperTip = value; } }
		public string ToolTip { get { return FTips.ToolTip; } set { FTips.ToolTip = value; } }
		public string ToolTipTitle { get { return FTips.Title; } set { FTips.Title = value; } }
		public ToolTipController ToolTipController { get { return FTips.Controller; } set { FTips.Controller = value; } }

		private void ApplyAppearance()
		{
			AppearanceHelper.Apply(this, FAppearance, false);
			bool custom = FAppearance.Options.UseBackColor || FAppearance.Options.UseBorderColor;
			switch (FButtonStyle)
			{
				case BorderStyles.NoBorder:
					FlatStyle = FlatStyle.Flat;
					FlatAppearance.BorderSize = 0;
					break;
				case BorderStyles.Flat: case BorderStyles.UltraFlat: case BorderStyles.HotFlat: case BorderStyles.Simple: case BorderStyles.Office2003:
					FlatStyle = FlatStyle.Flat;
					FlatAppearance.BorderSize = 1;
					break;
				default:
					FlatStyle = custom ? FlatStyle.Flat : FlatStyle.Standard;
					FlatAppearance.BorderSize = 1;
					break;
			}
			if (FAppearance.Options.UseBorderColor) FlatAppearance.BorderColor = FAppearance.BorderColor;
			UseVisualStyleBackColor = !FAppearance.Options.UseBackColor;
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs pevent)
		{
			base.OnPaint(pevent);
			if (FAppearance.Options.UseBackColor && FAppearance.BackColor2 != Color.Empty && FButtonStyle != BorderStyles.NoBorder)
			{
				// a gradient back colour: paint it under the text and image again
				Rectangle r = ClientRectangle;
				r.Inflate(-1, -1);
				if (r.Width <= 0 || r.Height <= 0) return;
				using (System.Drawing.Drawing2D.LinearGradientBrush b = new System.Drawing.Drawing2D.LinearGradientBrush(r, FAppearance.BackColor, FAppearance.BackColor2, FAppearance.GradientMode))
					pevent.Graphics.FillRectangle(b, r);
				// Over a gradient, the image is drawn at the left and the text centred whatever
				// ImageLocation says, unlike the library, which places them by ImageLocation.
				if (Image != null)
				{
					Rectangle ir = new Rectangle(r.X + 4, r.Y + (r.Height - Image.Height) / 2, Image.Width, Image.Height);
					pevent.Graphics.DrawImage(Image, ir);
				}
				TextRenderer.DrawText(pevent.Graphics, Text, Font, r, Enabled ? ForeColor : SystemColors.GrayText,
					TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			}
		}
	}
}
