// Stands in for DevExpress.XtraPrinting.PageInfo: what an XRPageInfo prints.
namespace DevExpress.XtraPrinting
{
	public enum PageInfo
	{
		None = 0,
		Number = 1,
		NumberOfTotal = 2,
		DateTime = 3
	}
}
