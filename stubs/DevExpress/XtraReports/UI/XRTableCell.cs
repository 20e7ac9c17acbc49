// Stands in for DevExpress.XtraReports.UI.XRTableCell: one cell of a report table row; a label
// whose width the row gives it.
namespace DevExpress.XtraReports.UI
{
	public partial class XRTableCell : XRLabel
	{
		public XRTableCell()
		{
			Weight = 1D;
		}

		/// <summary>The share of the row's width this cell takes when cells have no width of their own.</summary>
		public double Weight { get; set; }

		public XRTableRow Row { get { return Parent as XRTableRow; } }
	}
}
