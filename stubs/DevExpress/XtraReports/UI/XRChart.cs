// Stands in for DevExpress.XtraReports.UI.XRChart: a chart placed on a report; it holds series,
// diagram, legend and titles like a chart control and prints its drawing in its bounds.
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraCharts;

namespace DevExpress.XtraReports.UI
{
	public partial class XRChart : XRControl, IChartHost
	{
		private readonly ChartCore FCore;

		public XRChart()
		{
			FCore = new ChartCore(this);
			FCore.CustomDrawSeries = e => CustomDrawSeries?.Invoke(this, e);
			FCore.CustomDrawSeriesPoint = e => CustomDrawSeriesPoint?.Invoke(this, e);
			FCore.CustomDrawAxisLabel = e => CustomDrawAxisLabel?.Invoke(this, e);
		}

		ChartCore IChartHost.Core { get { return FCore; } }

		void IChartHost.OnChartChanged() { }

		public event CustomDrawSeriesEventHandler CustomDrawSeries;
		public event CustomDrawSeriesPointEventHandler CustomDrawSeriesPoint;
		public event CustomDrawAxisLabelEventHandler CustomDrawAxisLabel;

		public SeriesCollection Series { get { return FCore.Series; } }
		public SeriesBase SeriesTemplate { get { return FCore.SeriesTemplate; } }
		public Legend Legend { get { return FCore.Legend; } }
		public ChartTitleCollection Titles { get { return FCore.Titles; } }
		public PaletteRepository PaletteRepository { get { return FCore.PaletteRepository; } }

		public Diagram Diagram
		{
			get { return FCore.Diagram; }
			set { FCore.Diagram = value; }
		}

		public string PaletteName
		{
			get { return FCore.PaletteName; }
			set { FCore.PaletteName = value; }
		}

		public string AppearanceNameSerializable
		{
			get { return FCore.AppearanceName; }
			set { FCore.AppearanceName = value; }
		}

		public string AppearanceName
		{
			get { return FCore.AppearanceName; }
			set { FCore.AppearanceName = value; }
		}

		public Series[] SeriesSerializable
		{
			get { return Series.ToArray(); }
			set { Series.Clear(); if (value != null) Series.AddRange(value); }
		}

		public bool SideBySideEqualBarWidth
		{
			get { return FCore.SideBySideEqualBarWidth; }
			set { FCore.SideBySideEqualBarWidth = value; }
		}

		public string EmptyChartText
		{
			get { return FCore.EmptyChartText; }
			set { FCore.EmptyChartText = value ?? string.Empty; }
		}

		/// <summary>The chart drawn into a bitmap of <paramref name="size"/> (report units, one pixel each).</summary>
		public Image ExportToImage(Size size)
		{
			Bitmap bmp = new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height));
			bmp.SetResolution(100F, 100F);
			using (Graphics g = Graphics.FromImage(bmp))
			{
				FCore.BackColor = BackColor.IsEmpty || BackColor.A == 0 ? Color.White : BackColor;
				FCore.Draw(g, new Rectangle(0, 0, bmp.Width, bmp.Height));
			}
			return bmp;
		}

		internal override string GetPrintText()
		{
			return string.Empty;
		}

		internal protected override float MeasureContentHeight(Graphics g, float width)
		{
			return HeightF > 0 ? HeightF : 300F;
		}

		internal override PrintedItem Snapshot(RectangleF bounds)
		{
			PrintedItem i = base.Snapshot(bounds);
			i.Image = ExportToImage(new Size((int)Math.Ceiling(bounds.Width), (int)Math.Ceiling(bounds.Height)));
			i.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
			return i;
		}
	}
}
