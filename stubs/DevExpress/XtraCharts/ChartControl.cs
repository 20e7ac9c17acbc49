// Stands in for DevExpress.XtraCharts.ChartControl: a chart control that draws its series (bars, lines, points, pie, range bars) on its diagram with GDI+, with axes, constant lines, titles and legend, and reports what lies under the mouse.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
	public partial class ChartControl : Control, ISupportInitialize, IChartHost
	{
		private readonly ChartCore FCore;
		private int FInitCount;
		private object FHotObject;

		public ChartControl()
		{
			FCore = new ChartCore(this);
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
			BackColor = Color.White;
			CrosshairEnabled = DefaultBoolean.Default;
			ToolTipEnabled = DefaultBoolean.Default;
			RuntimeHitTesting = true;
			BorderOptions = new RectangularBorder { OwnerHost = this };
			Padding = new RectangleIndents { OwnerHost = this };
			BackImage = new BackgroundImage { OwnerHost = this };
			FCore.CustomDrawSeries = e => CustomDrawSeries?.Invoke(this, e);
			FCore.CustomDrawSeriesPoint = e => CustomDrawSeriesPoint?.Invoke(this, e);
			FCore.CustomDrawAxisLabel = e => CustomDrawAxisLabel?.Invoke(this, e);
		}

		ChartCore IChartHost.Core { get { return FCore; } }

		void IChartHost.OnChartChanged()
		{
			if (FInitCount == 0 && IsHandleCreated) Invalidate();
		}

		public event CustomDrawSeriesEventHandler CustomDrawSeries;
		public event CustomDrawSeriesPointEventHandler CustomDrawSeriesPoint;
		public event CustomDrawAxisLabelEventHandler CustomDrawAxisLabel;
		public event HotTrackEventHandler ObjectHotTracked;
		public event HotTrackEventHandler ObjectSelected;

		public SeriesCollection Series { get { return FCore.Series; } }
		public SeriesBase SeriesTemplate { get { return FCore.SeriesTemplate; } }
		public Legend Legend { get { return FCore.Legend; } }
		public ChartTitleCollection Titles { get { return FCore.Titles; } }
		public PaletteRepository PaletteRepository { get { return FCore.PaletteRepository; } }
		public CrosshairOptions CrosshairOptions { get { return FCore.CrosshairOptions; } }

		public Diagram Diagram
		{
			get { return FCore.Diagram; }
			set { FCore.Diagram = value; Invalidate(); }
		}

		public string PaletteName
		{
			get { return FCore.PaletteName; }
			set { FCore.PaletteName = value; Invalidate(); }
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

		/// <summary>The series, as the designer sets them.</summary>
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

		public int SideBySideBarDistanceFixed
		{
			get { return FCore.SideBySideBarDistanceFixed; }
			set { FCore.SideBySideBarDistanceFixed = value; }
		}

		public double SideBySideBarDistance
		{
			get { return FCore.SideBySideBarDistance; }
			set { FCore.SideBySideBarDistance = value; }
		}

		public string EmptyChartText
		{
			get { return FCore.EmptyChartText; }
			set { FCore.EmptyChartText = value ?? string.Empty; Invalidate(); }
		}

		public DefaultBoolean CrosshairEnabled { get; set; }

		/// <summary>The room left between the chart's edge and what it draws.</summary>
		public new RectangleIndents Padding { get; private set; }

		public BackgroundImage BackImage { get; private set; }

		/// <summary>Whether a click selects a series or point.</summary>
		public bool RuntimeSelection { get; set; }

		/// <summary>The border round the whole chart.</summary>
		public RectangularBorder BorderOptions { get; private set; }
		public DefaultBoolean ToolTipEnabled { get; set; }
		public bool RuntimeHitTesting { get; set; }
		public SeriesSelectionMode SeriesSelectionMode { get; set; }
		public ElementSelectionMode SelectionMode { get; set; }
		/// <summary>
		/// In this stub the setter only stores the value, unlike DevExpress, where setting it binds
		/// the series to the data.
		/// </summary>
		public object DataSource { get; set; }

		/// <summary>The colours of the chart's palette for <paramref name="count"/> items.</summary>
		public PaletteEntry[] GetPaletteEntries(int count)
		{
			Palette p = FCore.ActivePalette;
			PaletteEntry[] a = new PaletteEntry[Math.Max(0, count)];
			for (int i = 0; i < a.Length; i++) a[i] = new PaletteEntry(p.GetColor(i));
			return a;
		}

		/// <summary>What lies at <paramref name="point"/> (client coordinates) in the last drawing.</summary>
		public ChartHitInfo CalcHitInfo(Point point)
		{
			return FCore.HitTest(point);
		}

		public ChartHitInfo CalcHitInfo(int x, int y)
		{
			return CalcHitInfo(new Point(x, y));
		}

		public void RefreshData()
		{
			// Only repaints in this stub, whereas DevExpress RefreshData also reloads the series'
			// points from the data source.
			Invalidate();
		}


		public void BeginInit() { FInitCount++; }

		public void EndInit()
		{
			if (FInitCount > 0) FInitCount--;
			if (FInitCount == 0) Invalidate();
		}

		/// <summary>Draws the chart into an image of the control's size.</summary>
		public Image ExportToImage()
		{
			Bitmap bmp = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
			using (Graphics g = Graphics.FromImage(bmp)) FCore.Draw(g, new Rectangle(0, 0, bmp.Width, bmp.Height));
			return bmp;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			FCore.BackColor = BackColor;
			FCore.BackImage = BackImage;
			FCore.Draw(e.Graphics, Rectangle.Round(Padding.Apply(ClientRectangle)));
			if (BorderOptions.Shown)
				using (Pen p = new Pen(BorderOptions.Color.IsEmpty ? Color.Gray : BorderOptions.Color, BorderOptions.Thickness))
					e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
			base.OnPaint(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (!RuntimeHitTesting || ObjectHotTracked == null) return;
			ChartHitInfo hi = CalcHitInfo(e.Location);
			object obj = hi.HitObject;
			if (obj == FHotObject && !(hi.SeriesPoint != null)) return;
			FHotObject = obj;
			ObjectHotTracked(this, new HotTrackEventArgs(obj, hi.SeriesPoint, hi));
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			if (!RuntimeHitTesting || ObjectSelected == null) return;
			ChartHitInfo hi = CalcHitInfo(e.Location);
			ObjectSelected(this, new HotTrackEventArgs(hi.HitObject, hi.SeriesPoint, hi));
		}
	}
}
