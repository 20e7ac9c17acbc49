/*
 * Holds what one chart needs to switch to a no-data look and back: the series it hid with their
 * former Visible flags, the placeholder series it added, and the palette in use before. Restore
 * does nothing without an earlier Show. A second Show only swaps the placeholder and keeps the
 * state saved by the first. The palette is read and written through delegates, so both chart
 * classes that own an instance share this code. The static helpers recolour bar and pie points and
 * style a series' labels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraCharts;

namespace Quest.Tuning.Common.DevExpressCtrls
{
    /// <summary>
    /// The "no data" look of the program's charts (DevExpressChartControl, DevExpressReportChart):
    /// the chart's own series are hidden and one grey placeholder series stands in their place,
    /// until Restore brings the series and the palette back.
    /// </summary>
    internal sealed class ChartNoDataState
    {
        /// <summary>The palette registered for the placeholder when the chart names none.</summary>
        internal const string NoDataPaletteName = "NoDataGray";
        /// <summary>The name of the placeholder series when the chart names none.</summary>
        internal const string NoDataSeriesName = "NoData";

        /// <summary>
        /// Pairs each hidden series with its Visible flag from before Show, so Restore gives each
        /// series back what it had.
        /// </summary>
        private readonly List<KeyValuePair<Series, bool>> FHidden = new List<KeyValuePair<Series, bool>>();
        private Series FPlaceholder;
        private string FSavedPalette;

        internal bool IsShown { get { return FPlaceholder != null; } }

        internal void Show(SeriesCollection aSeries, PaletteRepository aPalettes, Func<string> aGetPalette, Action<string> aSetPalette,
            string aSeriesName, string aText, ViewType aViewType, PieSeriesLabelPosition? aPosition, string aSerNameForNoData, string aColorForNoData)
        {
            // Only the first Show saves the palette and the visibility. A repeat would record the
            // already hidden series as invisible and the placeholder palette as the original.
            if (!IsShown)
            {
                FSavedPalette = aGetPalette();
                FHidden.Clear();
                foreach (Series s in aSeries.ToArray())
                {
                    FHidden.Add(new KeyValuePair<Series, bool>(s, s.Visible));
                    s.Visible = false;
                }
            }
            else aSeries.Remove(FPlaceholder);

            // Takes the caller's name first, then the chart's configured no-data name, then
            // "NoData". For example, null and "Empty" give "Empty".
            string name = !string.IsNullOrEmpty(aSeriesName) ? aSeriesName : !string.IsNullOrEmpty(aSerNameForNoData) ? aSerNameForNoData : NoDataSeriesName;
            Series placeholder = new Series(name, aViewType);
            string text = aText ?? string.Empty;
            // One point of value 1 fills the whole view, such as a full pie or a single bar. Its
            // argument carries the message, which the "{A}" pattern shows as the label.
            placeholder.Points.Add(new SeriesPoint(text, 1.0));
            placeholder.ShowInLegend = false;
            // Labels show only when there is text, so a null or empty aText leaves a bare grey
            // shape.
            placeholder.LabelsVisibility = text.Length > 0 ? DefaultBoolean.True : DefaultBoolean.False;
            placeholder.Label.Visible = text.Length > 0;
            placeholder.Label.TextPattern = "{A}";
            PieSeriesLabel pie = placeholder.Label as PieSeriesLabel;
            // The position applies only to pie labels; other views ignore it.
            if (pie != null && aPosition.HasValue) pie.Position = aPosition.Value;
            aSeries.Add(placeholder);
            FPlaceholder = placeholder;

            string palette = aColorForNoData;
            // The caller's palette is used only when it is registered in the repository. Otherwise
            // the one-entry silver palette is added once and reused on later calls.
            if (string.IsNullOrEmpty(palette) || !aPalettes.ContainsKey(palette))
            {
                if (!aPalettes.ContainsKey(NoDataPaletteName))
                    aPalettes.Add(NoDataPaletteName, new Palette(NoDataPaletteName, new PaletteEntry[] { new PaletteEntry(Color.Silver) }));
                palette = NoDataPaletteName;
            }
            aSetPalette(palette);
        }

        internal void Restore(SeriesCollection aSeries, Action<string> aSetPalette, string aOriginalColor)
        {
            if (!IsShown) return;
            aSeries.Remove(FPlaceholder);
            FPlaceholder = null;
            // A series removed from the chart while the placeholder was up is skipped, not added
            // back.
            foreach (KeyValuePair<Series, bool> s in FHidden)
                if (aSeries.Contains(s.Key)) s.Key.Visible = s.Value;
            FHidden.Clear();
            // An OriginalColor set on the chart wins over the palette saved at Show.
            aSetPalette(!string.IsNullOrEmpty(aOriginalColor) ? aOriginalColor : FSavedPalette);
        }

        internal static void ChangeBarPointColor(BarDrawOptions aOptions, Color aColor)
        {
            if (aOptions == null) return;
            aOptions.Color = aColor;
            // Unless the fill is hatched, the second colour is set as well, so the point is drawn
            // in the one colour.
            if (aOptions.FillStyle != null && aOptions.FillStyle.Options != null && aOptions.FillStyle.FillMode != FillMode.Hatch)
                aOptions.FillStyle.Options.Color2 = aColor;
        }

        internal static void ChangePiePointColor(PieDrawOptions aOptions, Color aColor)
        {
            if (aOptions == null) return;
            aOptions.Color = aColor;
            if (aOptions.FillStyle != null && aOptions.FillStyle.Options != null && aOptions.FillStyle.FillMode != FillMode.Hatch)
                aOptions.FillStyle.Options.Color2 = aColor;
        }

        /// <summary>
        /// Sets both the series' LabelsVisibility and the label's Visible flag, and both line
        /// flags, so each pair agrees. A null font keeps the label's current font.
        /// </summary>
        internal static void LableStyleSettingBySeries(Series aSeries, bool aLabelVisible, bool aLineVisible, Color aBackColor, Color aTextColor, Font aFont)
        {
            if (aSeries == null) return;
            aSeries.LabelsVisibility = aLabelVisible ? DefaultBoolean.True : DefaultBoolean.False;
            SeriesLabelBase label = aSeries.Label;
            if (label == null) return;
            label.Visible = aLabelVisible;
            label.LineVisible = aLineVisible;
            label.LineVisibility = aLineVisible ? DefaultBoolean.True : DefaultBoolean.False;
            label.BackColor = aBackColor;
            label.TextColor = aTextColor;
            if (aFont != null) label.Font = aFont;
        }
    }
}
