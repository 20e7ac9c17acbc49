using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraCharts;

namespace Quest.Tuning.Common.DevExpressCtrls
{
    /// <summary>
    /// The chart of the program's views. With no data to show it turns grey (ShowDisableChart:
    /// its series are hidden behind one grey placeholder) and its Paint handler writes a message
    /// on it (DrawString); RestoreChart brings the series and the palette back.
    /// </summary>
    public partial class DevExpressChartControl : ChartControl
    {
        private readonly ChartNoDataState FNoData = new ChartNoDataState();

        public DevExpressChartControl()
        {
            DrawFormat = new StringFormat(StringFormat.GenericDefault);
        }

        public DevExpressChartControl(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        /// <summary>The palette the placeholder is drawn with; null: a grey one.</summary>
        [DefaultValue(null)]
        public string ColorForNoData { get; set; }

        /// <summary>The name of the placeholder series; null: "NoData".</summary>
        [DefaultValue(null)]
        public string SerNameForNoData { get; set; }

        /// <summary>The palette RestoreChart puts back; null: the one in use before ShowDisableChart.</summary>
        [DefaultValue(null)]
        public string OriginalColor { get; set; }

        /// <summary>Where DrawString writes its message (the chart's centre when the point lies outside it).</summary>
        public int DrawStringX { get; set; }
        public int DrawStringY { get; set; }

        /// <summary>How DrawString lays its message out.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public StringFormat DrawFormat { get; set; }

        /// <summary>True while the chart shows the no-data placeholder.</summary>
        [Browsable(false)]
        public bool IsChartDisabled { get { return FNoData.IsShown; } }

        /// <summary>Hides the series behind one grey placeholder of the given view, labelled <paramref name="aText"/>.</summary>
        public void ShowDisableChart(string aSeriesName, string aText, ViewType aViewType, PieSeriesLabelPosition aLabelPosition = PieSeriesLabelPosition.Inside)
        {
            FNoData.Show(Series, PaletteRepository, () => PaletteName, p => PaletteName = p, aSeriesName, aText, aViewType, aLabelPosition, SerNameForNoData, ColorForNoData);
            Invalidate();
        }

        /// <summary>Undoes ShowDisableChart.</summary>
        public void RestoreChart()
        {
            FNoData.Restore(Series, p => PaletteName = p, OriginalColor);
            Invalidate();
        }

        /// <summary>Writes a message on the chart (from its Paint handler) at DrawStringX/DrawStringY.</summary>
        public void DrawString(Graphics aGraphics, string aText)
        {
            if (aGraphics == null || string.IsNullOrEmpty(aText)) return;
            StringFormat format = DrawFormat ?? StringFormat.GenericDefault;
            Point at = new Point(DrawStringX, DrawStringY);
            using (SolidBrush brush = new SolidBrush(ForeColor))
            {
                if (ClientRectangle.Contains(at))
                {
                    aGraphics.DrawString(aText, Font, brush, new RectangleF(at.X, at.Y, ClientSize.Width - at.X, ClientSize.Height - at.Y), format);
                    return;
                }
                using (StringFormat centre = new StringFormat(format) { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                    aGraphics.DrawString(aText, Font, brush, ClientRectangle, centre);
            }
        }
    }
}
