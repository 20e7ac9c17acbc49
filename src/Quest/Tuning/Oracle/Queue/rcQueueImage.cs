/*
 * Draws toolbar and status pictures on demand. Every public property calls Draw afresh, so each
 * read returns a new Bitmap that the caller holds; nothing is cached. Draw fills a disc of the
 * given colour on a transparent square and paints one white sign over it. The sign is placed from
 * quarters and halves of the side, so the 16 and 24 pixel pictures keep the same shape. Many
 * properties pass the same size, colour and sign and so give identical pictures; for example,
 * every abort and stop picture is a white square on firebrick.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// The queue's and lab's toolbar and status pictures (16 or 24 pixels), drawn when asked for:
    /// a coloured disc with a white sign (play, stop, pause, arrows, check, ...).
    /// </summary>
    public partial class rcQueueImage
    {
        /// <summary>
        /// There is no public constructor; the pictures are read through the static properties.
        /// </summary>
        protected rcQueueImage()
        {
        }

        /// <summary>
        /// These are the signs Draw can paint; a value left out of its switch would give a bare
        /// disc.
        /// </summary>
        private enum Glyph { Circle, Square, SquareOutline, Play, Pause, First, Previous, Next, Last, Check, Exclamation, Info, Star, Bars, Folder, Page, Plus }

        /// <summary>
        /// Reading this property twice gives two separate bitmaps, so a caller that reads it inside
        /// a loop makes one per pass.
        /// </summary>
        public static Bitmap qso_Abort
        {
            get { return Draw(16, Color.Firebrick, Glyph.Square); }
        }

        public static Bitmap qso_AbortCurrent
        {
            get { return Draw(16, Color.Firebrick, Glyph.Square); }
        }

        public static Bitmap qso_Abort_AutoOptimize2
        {
            get { return Draw(16, Color.Firebrick, Glyph.Square); }
        }

        public static Bitmap qso_Abort_BatchRun
        {
            get { return Draw(16, Color.Firebrick, Glyph.Square); }
        }

        public static Bitmap qso_Abort_GenerateIndex
        {
            get { return Draw(16, Color.Firebrick, Glyph.Square); }
        }

        public static Bitmap qso_Abort_Optimize
        {
            get { return Draw(16, Color.Firebrick, Glyph.Square); }
        }

        public static Bitmap qso_Abort_OptimizeAndIndex
        {
            get { return Draw(16, Color.Firebrick, Glyph.Square); }
        }

        public static Bitmap qso_AutoAnalyzeSQL
        {
            get { return Draw(16, Color.DarkCyan, Glyph.Star); }
        }

        public static Bitmap qso_AutoOptimize2
        {
            get { return Draw(16, Color.DarkCyan, Glyph.Star); }
        }

        public static Bitmap qso_BatchRun
        {
            get { return Draw(16, Color.ForestGreen, Glyph.Play); }
        }

        public static Bitmap qso_Execute
        {
            get { return Draw(16, Color.ForestGreen, Glyph.Play); }
        }

        public static Bitmap qso_Information_24
        {
            get { return Draw(24, Color.SteelBlue, Glyph.Info); }
        }

        public static Bitmap qso_IntelligenceLevel_Index1
        {
            get { return Draw(16, Color.MediumPurple, Glyph.Bars); }
        }

        public static Bitmap qso_IntelligenceLevel_Optimize1
        {
            get { return Draw(16, Color.DarkCyan, Glyph.Star); }
        }

        public static Bitmap qso_NewUserDefine
        {
            get { return Draw(16, Color.DarkCyan, Glyph.Plus); }
        }

        public static Bitmap qso_OptimizeAndIndex
        {
            get { return Draw(16, Color.MediumPurple, Glyph.Bars); }
        }

        public static Bitmap qso_Restart
        {
            get { return Draw(16, Color.ForestGreen, Glyph.Circle); }
        }

        public static Bitmap qso_SQLInfo
        {
            get { return Draw(16, Color.SteelBlue, Glyph.Info); }
        }

        public static Bitmap qso_SQLNav_First
        {
            get { return Draw(16, Color.SteelBlue, Glyph.First); }
        }

        public static Bitmap qso_SQLNav_Last
        {
            get { return Draw(16, Color.SteelBlue, Glyph.Last); }
        }

        public static Bitmap qso_SQLNav_Next
        {
            get { return Draw(16, Color.SteelBlue, Glyph.Next); }
        }

        public static Bitmap qso_SQLNav_Priev
        {
            get { return Draw(16, Color.SteelBlue, Glyph.Previous); }
        }

        public static Bitmap qso_Stop
        {
            get { return Draw(16, Color.Firebrick, Glyph.Square); }
        }

        public static Bitmap qso_Trophy24
        {
            get { return Draw(24, Color.ForestGreen, Glyph.Check); }
        }

        public static Bitmap qso_Working24
        {
            get { return Draw(24, Color.RoyalBlue, Glyph.Circle); }
        }

        public static Bitmap qso_aborted
        {
            get { return Draw(16, Color.Firebrick, Glyph.Square); }
        }

        public static Bitmap qso_aborting
        {
            // The outline square is all that sets this apart from qso_aborted's filled one.
            get { return Draw(16, Color.Firebrick, Glyph.SquareOutline); }
        }

        public static Bitmap qso_completed
        {
            get { return Draw(16, Color.ForestGreen, Glyph.Check); }
        }

        public static Bitmap qso_index
        {
            get { return Draw(16, Color.MediumPurple, Glyph.Bars); }
        }

        public static Bitmap qso_loading
        {
            get { return Draw(16, Color.RoyalBlue, Glyph.Circle); }
        }

        public static Bitmap qso_open
        {
            get { return Draw(16, Color.Peru, Glyph.Folder); }
        }

        public static Bitmap qso_optimize
        {
            get { return Draw(16, Color.DarkCyan, Glyph.Star); }
        }

        public static Bitmap qso_paste
        {
            get { return Draw(16, Color.Peru, Glyph.Page); }
        }

        public static Bitmap qso_paused
        {
            get { return Draw(16, Color.DarkOrange, Glyph.Pause); }
        }

        public static Bitmap qso_pausing
        {
            // Orange instead of DarkOrange is the only difference from qso_paused.
            get { return Draw(16, Color.Orange, Glyph.Pause); }
        }

        public static Bitmap qso_review
        {
            get { return Draw(16, Color.Goldenrod, Glyph.Exclamation); }
        }

        public static Bitmap qso_warning
        {
            get { return Draw(16, Color.Goldenrod, Glyph.Exclamation); }
        }

        public static Bitmap qso_warning_16
        {
            get { return Draw(16, Color.Goldenrod, Glyph.Exclamation); }
        }

        public static Bitmap qso_working
        {
            get { return Draw(16, Color.RoyalBlue, Glyph.Circle); }
        }

        private static Bitmap Draw(int aSize, Color aColor, Glyph aGlyph)
        {
            // The new bitmap holds an alpha channel, so clearing it to Transparent leaves the
            // corners outside the disc see-through.
            Bitmap bmp = new Bitmap(aSize, aSize);
            using (Graphics g = Graphics.FromImage(bmp))
            using (Brush back = new SolidBrush(aColor))
            using (Pen pen = new Pen(Color.White, aSize / 8f))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.Clear(Color.Transparent);
                // The disc spans 0 to aSize-1, so its antialiased edge stays inside the bitmap.
                g.FillEllipse(back, 0, 0, aSize - 1, aSize - 1);
                // At 16 pixels s=16, m=8 and q=4, so most signs lie in the central box from 4 to
                // 12; at 24, q=6 and m=12 give a box from 6 to 18.
                float s = aSize, m = s / 2f, q = s / 4f;
                switch (aGlyph)
                {
                    case Glyph.Circle: g.DrawEllipse(pen, q, q, m, m); break;
                    // At 16 the square runs from 5 to 11, inset one pixel from the central box.
                    case Glyph.Square: g.FillRectangle(Brushes.White, q + 1, q + 1, m - 2, m - 2); break;
                    case Glyph.SquareOutline: g.DrawRectangle(pen, q + 1, q + 1, m - 2, m - 2); break;
                    // At 16 the triangle's corners are (5,4), (12,8) and (5,12), so it points
                    // right.
                    case Glyph.Play: g.FillPolygon(Brushes.White, new[] { new PointF(q + 1, q), new PointF(s - q, m), new PointF(q + 1, s - q) }); break;
                    // The two bars are each s/6 wide (about 2.7 pixels at 16) and m tall; the left
                    // bar starts at q and the right bar ends at s-q.
                    case Glyph.Pause: g.FillRectangle(Brushes.White, q, q, s / 6f, m); g.FillRectangle(Brushes.White, s - q - s / 6f, q, s / 6f, m); break;
                    // A bar at x=q with a left-pointing triangle whose tip sits one pixel right of
                    // it; Last mirrors this on the right.
                    case Glyph.First: g.DrawLine(pen, q, q, q, s - q); g.FillPolygon(Brushes.White, new[] { new PointF(s - q, q), new PointF(q + 1, m), new PointF(s - q, s - q) }); break;
                    case Glyph.Previous: g.FillPolygon(Brushes.White, new[] { new PointF(s - q, q), new PointF(q, m), new PointF(s - q, s - q) }); break;
                    case Glyph.Next: g.FillPolygon(Brushes.White, new[] { new PointF(q, q), new PointF(s - q, m), new PointF(q, s - q) }); break;
                    case Glyph.Last: g.DrawLine(pen, s - q, q, s - q, s - q); g.FillPolygon(Brushes.White, new[] { new PointF(q, q), new PointF(s - q - 1, m), new PointF(q, s - q) }); break;
                    // At 16 the check runs from (4,8) down to (7,11) and up to (12,4).
                    case Glyph.Check: g.DrawLines(pen, new[] { new PointF(q, m), new PointF(m - 1, s - q - 1), new PointF(s - q, q) }); break;
                    // A stroke from q-1 to m+1 over a dot s/8 wide centred on m near the bottom;
                    // Info flips this, with the dot above a stroke.
                    case Glyph.Exclamation: g.DrawLine(pen, m, q - 1, m, m + 1); g.FillEllipse(Brushes.White, m - s / 16f, s - q - 1, s / 8f, s / 8f); break;
                    case Glyph.Info: g.DrawLine(pen, m, m - 1, m, s - q); g.FillEllipse(Brushes.White, m - s / 16f, q - 1, s / 8f, s / 8f); break;
                    // Eight points alternate long arms, which reach one pixel past the central
                    // box, with inner points s/10 off centre, giving a four-pointed star.
                    case Glyph.Star: g.FillPolygon(Brushes.White, new[] { new PointF(m, q - 1), new PointF(m + s / 10f, m - s / 10f), new PointF(s - q + 1, m), new PointF(m + s / 10f, m + s / 10f), new PointF(m, s - q + 1), new PointF(m - s / 10f, m + s / 10f), new PointF(q - 1, m), new PointF(m - s / 10f, m - s / 10f) }); break;
                    case Glyph.Bars: g.DrawLine(pen, q, q + 1, s - q, q + 1); g.DrawLine(pen, q, m, s - q, m); g.DrawLine(pen, q, s - q - 1, s - q, s - q - 1); break;
                    // A wide body rectangle, plus a smaller tab above the body's left part.
                    case Glyph.Folder: g.FillRectangle(Brushes.White, q - 1, m - s / 8f, m + 2, q + 1); g.FillRectangle(Brushes.White, q - 1, q + 1, q, s / 8f); break;
                    case Glyph.Page: g.FillRectangle(Brushes.White, q + 1, q - 1, m - 2, m + 2); break;
                    case Glyph.Plus: g.DrawLine(pen, m, q, m, s - q); g.DrawLine(pen, q, m, s - q, m); break;
                }
            }
            // The using blocks release only the Graphics, brush and pen; the bitmap goes to the
            // caller.
            return bmp;
        }
    }
}
