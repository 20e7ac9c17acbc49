// Stands in for DevExpress.XtraPrinting.PaddingInfo: the inner padding of a report control, in
// units of its Dpi (100 = hundredths of an inch).
namespace DevExpress.XtraPrinting
{
	public struct PaddingInfo
	{
		public static readonly PaddingInfo Empty = new PaddingInfo(0, 0, 0, 0, 100F);

		public PaddingInfo(int left, int right, int top, int bottom, float dpi)
		{
			Left = left; Right = right; Top = top; Bottom = bottom; Dpi = dpi;
		}

		public PaddingInfo(int left, int right, int top, int bottom) : this(left, right, top, bottom, 100F) { }

		public PaddingInfo(int all) : this(all, all, all, all, 100F) { }

		public int Left { get; set; }
		public int Right { get; set; }
		public int Top { get; set; }
		public int Bottom { get; set; }
		public float Dpi { get; set; }

		public int All
		{
			get { return (Left == Right && Right == Top && Top == Bottom) ? Left : -1; }
			set { Left = Right = Top = Bottom = value; }
		}

		/// <summary><paramref name="rect"/> (in units of <paramref name="dpi"/>) less this padding.</summary>
		public System.Drawing.RectangleF ToRectangle(System.Drawing.RectangleF rect, float dpi)
		{
			float f = Dpi > 0 ? dpi / Dpi : 1F;
			return new System.Drawing.RectangleF(rect.X + Left * f, rect.Y + Top * f,
				System.Math.Max(0F, rect.Width - (Left + Right) * f), System.Math.Max(0F, rect.Height - (Top + Bottom) * f));
		}

		public override string ToString()
		{
			return string.Format("{0}, {1}, {2}, {3}", Left, Right, Top, Bottom);
		}
	}
}
