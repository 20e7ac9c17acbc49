using System;
using System.Drawing;
using System.Globalization;
using DevExpress.XtraReports.UI;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.DevExpressCtrls.DevExpressXtraReport;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// The base of the program's reports: the culture reports are written in
    /// (ReportCurrentUICulture) and the one to go back to (SystemCurrentUICulture),
    /// OnBeforePrint / OnAfterPrint around the printing of the whole report, the user's font for
    /// every control but those named in ReportUIComponent_NoCustomFontNeeded, and progress bars
    /// in table cells.
    /// </summary>
    public partial class OraReport : XtraReport, IUseCustomFont
    {
        private readonly CultureInfo FSystemCurrentUICulture;

        public OraReport()
        {
            FSystemCurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            BeforePrint += (s, e) => OnBeforePrint?.Invoke();
            AfterPrint += (s, e) => OnAfterPrint?.Invoke();
        }

        /// <summary>Raised before the report prints (builds its pages).</summary>
        public new event delegate_OnBeforeAfterPrintReport OnBeforePrint;

        /// <summary>Raised after the report has printed.</summary>
        public new event delegate_OnBeforeAfterPrintReport OnAfterPrint;

        /// <summary>The culture the report is written in: the language chosen for plans and notes, else the program's.</summary>
        public CultureInfo ReportCurrentUICulture
        {
            get
            {
                string name = TParaComm.Instance.LanguageName;
                if (!string.IsNullOrEmpty(name))
                {
                    try { return CultureInfo.GetCultureInfo(name); }
                    catch (CultureNotFoundException) { }
                }
                return FSystemCurrentUICulture;
            }
        }

        /// <summary>The program's culture when the report was made: the one to go back to after printing.</summary>
        public CultureInfo SystemCurrentUICulture { get { return FSystemCurrentUICulture; } }

        /// <summary>Gives every control of the report the font, but those named in ReportUIComponent_NoCustomFontNeeded.</summary>
        public virtual void UseCustomFont(CustomFontUserType type, Font font)
        {
            if (font == null) return;
            foreach (Band band in Bands) ApplyFont(band.Controls, font);
        }

        private static void ApplyFont(XRControlCollection aControls, Font aFont)
        {
            foreach (XRControl c in aControls)
            {
                if (ReportUIComponent_NoCustomFontNeeded.Contains(c.Name)) continue;
                if (c.Font != null && !c.Font.Equals(aFont))
                    c.Font = new Font(aFont.FontFamily, c.Font.Size, c.Font.Style);
                ApplyFont(c.Controls, aFont);
            }
        }

        /// <summary>Puts a progress bar filling the table cell into it and returns it.</summary>
        public DevExpressReportProgressBar AddProgressBar(XRTableCell aCell)
        {
            DevExpressReportProgressBar bar = new DevExpressReportProgressBar();
            if (aCell == null) return bar;
            bar.Name = (aCell.Name ?? string.Empty) + "ProgressBar";
            float pad = 2f;
            bar.LocationF = new PointF(pad, pad);
            bar.SizeF = new SizeF(Math.Max(1f, aCell.WidthF - 2 * pad), Math.Max(1f, aCell.HeightF - 2 * pad));
            aCell.Controls.Add(bar);
            return bar;
        }
    }
}
