using System;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraReports.UI;

namespace Quest.Tuning.Common.DevExpressCtrls.DevExpressXtraReport
{
    /// <summary>
    /// A bar in a report cell: filled to Position (0 to 100 percent) in ForeColor. It prints as a
    /// picture drawn when the report prints it.
    /// </summary>
    public partial class DevExpressReportProgressBar : XRPictureBox
    {
        private float FPosition;

        public DevExpressReportProgressBar()
        {
            Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
        }

        /// <summary>How full the bar is, in percent (0 to 100).</summary>
        public float Position
        {
            get { return FPosition; }
            set { FPosition = Math.Max(0f, Math.Min(100f, value)); }
        }

        /// <summary>The picture of the bar at its size.</summary>
        public Image DrawBar()
        {
            int w = Math.Max(1, (int)Math.Round(WidthF)), h = Math.Max(1, (int)Math.Round(HeightF));
            Bitmap bmp = new Bitmap(w, h);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(BackColor.A == 0 ? Color.White : BackColor);
                int barH = Math.Max(1, h * 2 / 3);
                Rectangle frame = new Rectangle(0, (h - barH) / 2, w - 1, barH - 1);
                int fill = (int)Math.Round((frame.Width) * FPosition / 100f);
                if (fill > 0)
                    using (SolidBrush b = new SolidBrush(ForeColor)) g.FillRectangle(b, frame.X, frame.Y, fill, frame.Height + 1);
                using (Pen p = new Pen(Color.Gray)) g.DrawRectangle(p, frame);
            }
            return bmp;
        }

        protected override void OnBeforePrint(PrintEventArgs e)
        {
            Image old = Image;
            Image = DrawBar();
            if (old != null && !ReferenceEquals(old, Image)) old.Dispose();
            base.OnBeforePrint(e);
        }
    }
}
