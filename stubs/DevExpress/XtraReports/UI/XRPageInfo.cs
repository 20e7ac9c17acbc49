// Stands in for DevExpress.XtraReports.UI.XRPageInfo: prints the page number (and page count)
// of the page it lands on, through its Format.
using System.Drawing;

namespace DevExpress.XtraReports.UI
{
	public partial class XRPageInfo : XRLabel
	{
		public XRPageInfo()
		{
			PageInfo = DevExpress.XtraPrinting.PageInfo.NumberOfTotal;
		}

		public DevExpress.XtraPrinting.PageInfo PageInfo { get; set; }

		/// <summary>A format with {0} for the page number and {1} for the page count.</summary>
		public string Format { get; set; }

		internal string FormatPage(int pageNumber, int pageCount)
		{
			switch (PageInfo)
			{
				case DevExpress.XtraPrinting.PageInfo.Number:
					return string.Format(string.IsNullOrEmpty(Format) ? "{0}" : Format, pageNumber, pageCount);
				case DevExpress.XtraPrinting.PageInfo.DateTime:
					return string.Format(string.IsNullOrEmpty(Format) ? "{0}" : Format, System.DateTime.Now);
				case DevExpress.XtraPrinting.PageInfo.None:
					return Text;
				default:
					return string.Format(string.IsNullOrEmpty(Format) ? "Page {0} of {1}" : Format, pageNumber, pageCount);
			}
		}

		internal override string GetPrintText()
		{
			return FormatPage(1, 1);
		}
	}
}
