using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// A line drawn across the control, horizontal or vertical as Style says, LineWidth pixels thick
    /// (at most the control's thickness), centred, in LineColor. Used as a separator and as the
    /// bars of a comparison.
    /// </summary>
    public partial class SimpleLine : Control
    {
        private Color FLineColor = SystemColors.ControlDark;
        private int FLineWidth = 1;
        private LineStyle FStyle = LineStyle.HORIZONTAL;

        public SimpleLine()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
            BackColor = Color.Transparent;
        }

        [DefaultValue(typeof(Color), "ControlDark")]
        public Color LineColor
        {
            get { return FLineColor; }
            set { if (FLineColor != value) { FLineColor = value; Invalidate(); } }
        }

        [DefaultValue(1)]
        public int LineWidth
        {
            get { return FLineWidth; }
            set { value = value < 1 ? 1 : value; if (FLineWidth != value) { FLineWidth = value; Invalidate(); } }
        }

        [DefaultValue(LineStyle.HORIZONTAL)]
        public LineStyle Style
        {
            get { return FStyle; }
            set { if (FStyle != value) { FStyle = value; Invalidate(); } }
        }

        /// <summary>Sets Visible only when it differs, so an unchanged line is not laid out again.</summary>
        public void SetVisibleIfDifferent(bool aVisible)
        {
            if (Visible != aVisible) Visible = aVisible;
        }

        protected override Size DefaultSize
        {
            get { return new Size(100, 3); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = ClientRectangle;
            if (r.Width <= 0 || r.Height <= 0) return;
            bool horizontal = FStyle == LineStyle.HORIZONTAL;
            int thickness = System.Math.Min(FLineWidth, horizontal ? r.Height : r.Width);
            Rectangle line = horizontal
                ? new Rectangle(r.Left, r.Top + (r.Height - thickness) / 2, r.Width, thickness)
                : new Rectangle(r.Left + (r.Width - thickness) / 2, r.Top, thickness, r.Height);
            using (SolidBrush brush = new SolidBrush(FLineColor))
                e.Graphics.FillRectangle(brush, line);
        }
    }
}
