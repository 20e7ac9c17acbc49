// Stands in for DevExpress.XtraReports.UI.VerticalAnchorStyles: which band edges a control keeps
// its distance to when the band grows.
namespace DevExpress.XtraReports.UI
{
	[System.Flags]
	public enum VerticalAnchorStyles
	{
		None = 0,
		Top = 1,
		Bottom = 2,
		Both = Top | Bottom
	}
}
