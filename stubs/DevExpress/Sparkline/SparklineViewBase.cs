// Stands in for DevExpress.Sparkline.SparklineViewBase, LineSparklineView and SparklineViewType: how a sparkline
// (a small chart of a series of numbers in a cell) is drawn: its colour, which points it highlights (start, end,
// minimum, maximum) and, for a line, its markers.
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Sparkline.Core;

namespace DevExpress.Sparkline
{
	public enum SparklineViewType
	{
		Line,
		Area,
		Bar,
		WinLoss
	}

	public abstract partial class SparklineViewBase
	{
		public abstract SparklineViewType Type { get; }
		public Color Color { get; set; } = Color.FromArgb(0, 114, 198);
		public bool HighlightStartPoint { get; set; }
		public bool HighlightEndPoint { get; set; }
		public bool HighlightMinPoint { get; set; }
		public bool HighlightMaxPoint { get; set; }
		public Color StartPointColor { get; set; } = Color.Green;
		public Color EndPointColor { get; set; } = Color.Green;
		public Color MinPointColor { get; set; } = Color.Red;
		public Color MaxPointColor { get; set; } = Color.Blue;

		/// <summary>Draws the values into a rectangle.</summary>
		public void Draw(Graphics g, Rectangle bounds, IList<double> values)
		{
			new SparklinePainter(this).Draw(g, bounds, values);
		}
	}

	public partial class LineSparklineView : SparklineViewBase
	{
		public override SparklineViewType Type { get { return SparklineViewType.Line; } }
		public bool ShowMarkers { get; set; }
		public int MarkerSize { get; set; } = 5;
		public Color MarkerColor { get; set; } = Color.Black;
		public int LineWidth { get; set; } = 1;
	}
}
