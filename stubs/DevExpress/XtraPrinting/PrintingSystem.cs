// Stands in for DevExpress.XtraPrinting.PrintingSystem: the printing side of a report: its page
// settings and its laid-out pages.
using System.Drawing.Printing;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraPrinting
{
	public partial class PrintingSystem : System.ComponentModel.Component
	{
		private readonly XtraReport FReport;

		public PrintingSystem() : this(null) { }

		internal PrintingSystem(XtraReport report)
		{
			FReport = report;
			PageSettings = new XtraPageSettings(report);
		}

		public XtraPageSettings PageSettings { get; private set; }

		/// <summary>The report whose document this printing system holds.</summary>
		internal XtraReport Report { get { return FReport; } }

		public int PageCount { get { return FReport != null ? FReport.Pages.Count : 0; } }
	}

	/// <summary>Stands in for DevExpress.XtraPrinting.XtraPageSettings: the page settings of a printing system (those of its report).</summary>
	public partial class XtraPageSettings
	{
		private readonly XtraReport FReport;
		private PaperKind FPaperKind = PaperKind.Letter;
		private bool FLandscape;

		internal XtraPageSettings(XtraReport report)
		{
			FReport = report;
		}

		public PaperKind PaperKind
		{
			get { return FReport != null ? FReport.PaperKind : FPaperKind; }
			set { if (FReport != null) FReport.PaperKind = value; else FPaperKind = value; }
		}

		public bool Landscape
		{
			get { return FReport != null ? FReport.Landscape : FLandscape; }
			set { if (FReport != null) FReport.Landscape = value; else FLandscape = value; }
		}
	}
}
