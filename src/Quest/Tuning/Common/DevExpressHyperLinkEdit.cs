/*
 * Draws its own link with no call to the base painter, measuring and drawing the text with the
 * same font. Which of icon and text show depends on DisplayMode and on whether Properties.Image is
 * set. Alignment and background colour come from the appearance of an inner label that is never
 * shown. The underline is drawn as a line under the text rather than taken from the font: the font
 * is built without underline, and a flag from LinkFont says whether the line goes in, so a hover,
 * the focus and the line colour can each turn it off. Changes to text, font or DisplayMode resize
 * an auto-sized link and repaint it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Quest.Tuning.Common.Business;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The link of the program: a hyperlink editor that draws its text as a link in the style
    /// FontLineStyle gives (underlined, underlined on hover, bold, plain), with its icon as
    /// DisplayMode says, and raises OpenLink (then Click handlers run) when clicked.
    /// </summary>
    public partial class DevExpressHyperLinkEdit : HyperLinkEdit, IUseCustomFont
    {
        /// <summary>
        /// Only this label's Appearance is read, for the horizontal alignment and back colour; any
        /// change to that appearance repaints the link.
        /// </summary>
        private readonly LabelControl FInnerLable = new LabelControl();
        private TFontLineStyle FFontLineStyle = TFontLineStyle.Underline;
        private TDisplayMode FDisplayMode = TDisplayMode.TextAndIcon;
        private Color FUnderLineForeColor = Color.Empty;
        private bool FUseParentColorIfTransparent;
        /// <summary>
        /// Set by the mouse entering and leaving; only the UnderlineOnHover style reads it.
        /// </summary>
        private bool FHover;

        public DevExpressHyperLinkEdit()
        {
            // Lets BackColor have an alpha of zero, which BackgroundColor and OnPaintBackground
            // test for.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
            ShowUnderLineWhenEdit = true;
            BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // the whole control is the link, not only its text
            Properties.StartLinkOnClickingEmptySpace = true;
            FInnerLable.Appearance.Changed += (s, e) => Invalidate();
        }

        public DevExpressHyperLinkEdit(System.ComponentModel.IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        /// <summary>The label whose appearance (alignment, background) the link text is drawn with.</summary>
        [Browsable(false)]
        public LabelControl InnerLable { get { return FInnerLable; } }

        [DefaultValue(TFontLineStyle.Underline)]
        public TFontLineStyle FontLineStyle
        {
            get { return FFontLineStyle; }
            set { FFontLineStyle = value; Invalidate(); }
        }

        [DefaultValue(TDisplayMode.TextAndIcon)]
        public TDisplayMode DisplayMode
        {
            get { return FDisplayMode; }
            set { FDisplayMode = value; AdjustAutoSize(); Invalidate(); }
        }

        /// <summary>The colour of the underline; Empty: the text colour; Transparent: no underline is seen.</summary>
        public Color UnderLineForeColor
        {
            get { return FUnderLineForeColor; }
            set { FUnderLineForeColor = value; Invalidate(); }
        }

        /// <summary>False: no underline while the control has the focus.</summary>
        [DefaultValue(true)]
        public bool ShowUnderLineWhenEdit { get; set; }

        /// <summary>True: a transparent background shows the parent's colour.</summary>
        [DefaultValue(false)]
        public bool UseParentColorIfTransparent
        {
            get { return FUseParentColorIfTransparent; }
            set { FUseParentColorIfTransparent = value; Invalidate(); }
        }

        /// <summary>Takes the font the user chose for the place.</summary>
        public void UseCustomFont(CustomFontUserType aType, Font aFont)
        {
            if (aFont != null && !Font.Equals(aFont)) Font = aFont;
        }

        // an Icon-mode link with no image shows its text
        private bool ShowsText { get { return FDisplayMode != TDisplayMode.Icon || Properties.Image == null; } }
        /// <summary>
        /// With ShowsText: no image shows text in every mode; with an image, Text shows text only,
        /// Icon the icon only and TextAndIcon both.
        /// </summary>
        private bool ShowsIcon { get { return FDisplayMode != TDisplayMode.Text && Properties.Image != null; } }

        /// <summary>
        /// Returns a new Font the caller must dispose, always without the underline style. Bold
        /// gives no underline; Underline asks for one always, UnderlineOnHover only while hovered.
        /// In those two styles the focus can take it away when ShowUnderLineWhenEdit is false.
        /// </summary>
        private Font LinkFont(out bool aUnderline)
        {
            aUnderline = false;
            switch (FFontLineStyle)
            {
                case TFontLineStyle.Bold:
                    return new Font(Font, Font.Style | FontStyle.Bold);
                case TFontLineStyle.Underline:
                    aUnderline = true;
                    break;
                case TFontLineStyle.UnderlineOnHover:
                    aUnderline = FHover;
                    break;
            }
            if (Focused && !ShowUnderLineWhenEdit) aUnderline = false;
            return new Font(Font, Font.Style & ~FontStyle.Underline);
        }

        /// <summary>
        /// Uses the same font and flags as OnPaint, so the measured size matches the drawn text.
        /// </summary>
        private Size TextSize()
        {
            bool underline;
            using (Font f = LinkFont(out underline))
                return TextRenderer.MeasureText(DisplayText ?? string.Empty, f, new Size(int.MaxValue, int.MaxValue), TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding);
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            // Example with a 16x16 icon, 40x13 text, font height 13 and no padding: width 2 + 16 +
            // 3 + 40 = 61, height max(16, 13) + 2 = 18.
            int w = 2, h = 0;
            if (ShowsIcon) { w += Properties.Image.Width + (ShowsText ? 3 : 0); h = Properties.Image.Height; }
            if (ShowsText) { Size t = TextSize(); w += t.Width; h = Math.Max(h, t.Height); }
            return new Size(w + Padding.Horizontal, Math.Max(h, Font.Height) + Padding.Vertical + 2);
        }

        private void AdjustAutoSize()
        {
            // Only an auto-sized link is resized; it takes the size this control measures, not the
            // base editor's.
            if (AutoSize) Size = GetPreferredSize(Size.Empty);
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); AdjustAutoSize(); Invalidate(); }

        /// <summary>A link sized to its text takes the size of a new value and has its parent lay it out again, as a Windows Forms label does.</summary>
        protected override void UpdateDisplay() { base.UpdateDisplay(); AdjustAutoSize(); if (AutoSize && Parent != null) Parent.PerformLayout(this, "Text"); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); AdjustAutoSize(); }

        private Color BackgroundColor()
        {
            // The label's colour wins when it uses one. A fully transparent colour gives the
            // parent's colour only when UseParentColorIfTransparent is on; otherwise it stays
            // transparent.
            Color c = FInnerLable.Appearance.Options.UseBackColor ? FInnerLable.Appearance.BackColor : BackColor;
            if (c.A == 0 && FUseParentColorIfTransparent && Parent != null) return Parent.BackColor;
            return c;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Color c = BackgroundColor();
            // A transparent colour leaves the background to the base painter; any other fills the
            // client area.
            if (c.A == 0) base.OnPaintBackground(e);
            else using (SolidBrush b = new SolidBrush(c)) e.Graphics.FillRectangle(b, ClientRectangle);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The area left inside the padding; the content is placed within it.
            Rectangle r = new Rectangle(Padding.Left, Padding.Top, Math.Max(0, Width - Padding.Horizontal), Math.Max(0, Height - Padding.Vertical));
            Color back = BackgroundColor();
            if (back.A != 0) using (SolidBrush b = new SolidBrush(back)) e.Graphics.FillRectangle(b, ClientRectangle);

            // Content width is the preferred width less padding. With r.Width 100 and content 61,
            // Center gives x = r.X + 19. Content wider than r is kept from starting left of r.X,
            // so the text is clipped on the right instead.
            Size content = GetPreferredSize(Size.Empty);
            int contentWidth = content.Width - Padding.Horizontal;
            HorzAlignment align = FInnerLable.Appearance.TextOptions.HAlignment;
            int x = align == HorzAlignment.Center ? r.X + (r.Width - contentWidth) / 2
                : align == HorzAlignment.Far ? r.Right - contentWidth : r.X;
            x = Math.Max(r.X, x);

            if (ShowsIcon)
            {
                Image img = Properties.Image;
                e.Graphics.DrawImage(img, x, r.Y + (r.Height - img.Height) / 2, img.Width, img.Height);
                x += img.Width + 3;
            }
            if (ShowsText)
            {
                bool underline;
                using (Font f = LinkFont(out underline))
                {
                    // A disabled link is grey; otherwise the appearance's fore colour is used when
                    // it is set, else ActiveLinkColor.
                    Color fore = !Enabled ? SystemColors.GrayText
                        : Properties.Appearance.Options.UseForeColor && !Properties.Appearance.ForeColor.IsEmpty ? Properties.Appearance.ForeColor : Properties.ActiveLinkColor;
                    Size t = TextRenderer.MeasureText(DisplayText ?? string.Empty, f, new Size(int.MaxValue, int.MaxValue), TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding);
                    // The width is cut to the room right of x, and EndEllipsis shortens text that
                    // does not fit.
                    Rectangle tr = new Rectangle(x, r.Y + (r.Height - t.Height) / 2, Math.Max(0, Math.Min(t.Width, r.Right - x)), t.Height);
                    TextRenderer.DrawText(e.Graphics, DisplayText, f, tr, fore, TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
                    // An empty UnderLineForeColor uses the text colour; one with alpha zero, such
                    // as Transparent, skips the line.
                    Color line = FUnderLineForeColor.IsEmpty ? fore : FUnderLineForeColor;
                    // The line sits 2 px above the text's bottom and stops 3 px short of its right
                    // edge.
                    if (underline && line.A != 0)
                        using (Pen p = new Pen(line))
                            e.Graphics.DrawLine(p, tr.Left, tr.Bottom - 2, tr.Right - 3, tr.Bottom - 2);
                    // The focus rectangle goes around the text only, widened by 1 px each side.
                    if (Focused && ShowFocusCues) ControlPaint.DrawFocusRectangle(e.Graphics, Rectangle.Inflate(tr, 1, 0));
                }
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            FHover = true;
            Cursor = Cursors.Hand;
            // Only UnderlineOnHover looks different on hover, so other styles skip the repaint.
            if (FFontLineStyle == TFontLineStyle.UnderlineOnHover) Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            FHover = false;
            if (FFontLineStyle == TFontLineStyle.UnderlineOnHover) Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // A disabled link shows the default cursor as the mouse moves, replacing the hand set
            // on entry.
            Cursor = Enabled ? Cursors.Hand : Cursors.Default;
        }
    }
}
