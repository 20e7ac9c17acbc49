using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;

namespace Quest.Tuning.Common.DevExpressCtrls
{
    /// <summary>
    /// The chart of the program's reports: finds series by name, recolours points and labels from
    /// the reports' custom draw handlers, and turns grey with a message when there is no data
    /// (ShowDisableChart).
    /// </summary>
    public partial class DevExpressReportChart : XRChart
    {
        private readonly ChartNoDataState FNoData = new ChartNoDataState();

        public DevExpressReportChart(IContainer container)
        {
            if (container != null) container.Add(this);
        }

        /// <summary>The palette the chart is drawn with again after the no-data look; null: the one in use before.</summary>
        [DefaultValue(null)]
        public string OriginalColor { get; set; }

        /// <summary>The series of that name; null when there is none.</summary>
        public Series GetSeriesByName(string aName)
        {
            foreach (Series s in Series)
                if (string.Equals(s.Name, aName, System.StringComparison.Ordinal)) return s;
            return null;
        }

        /// <summary>Hides the series behind one grey placeholder of the given view, labelled <paramref name="aText"/>.</summary>
        public void ShowDisableChart(string aSeriesName, string aText, ViewType aViewType)
        {
            FNoData.Show(Series, PaletteRepository, () => PaletteName, p => PaletteName = p, aSeriesName, aText, aViewType, PieSeriesLabelPosition.Inside, null, null);
        }

        /// <summary>Undoes ShowDisableChart.</summary>
        public void RestoreChart()
        {
            FNoData.Restore(Series, p => PaletteName = p, OriginalColor);
        }

        /// <summary>Draws a pie slice in the colour (from a CustomDrawSeriesPoint handler).</summary>
        public void ChangePiePointColor(PieDrawOptions aOptions, Color aColor)
        {
            ChartNoDataState.ChangePiePointColor(aOptions, aColor);
        }

        /// <summary>Draws a bar in the colour (from a CustomDrawSeriesPoint handler).</summary>
        public void ChangeBarPointColor(BarDrawOptions aOptions, Color aColor)
        {
            ChartNoDataState.ChangeBarPointColor(aOptions, aColor);
        }

        /// <summary>Sets the look of a series' labels.</summary>
        public void LableStyleSettingBySeries(Series aSeries, bool aLabelVisible, bool aLineVisible, Color aBackColor, Color aTextColor, Font aFont)
        {
            ChartNoDataState.LableStyleSettingBySeries(aSeries, aLabelVisible, aLineVisible, aBackColor, aTextColor, aFont);
        }
    }
}
