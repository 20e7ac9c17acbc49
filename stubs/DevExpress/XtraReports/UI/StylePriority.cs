// Stands in for DevExpress.XtraReports.UI.StylePriority: which of a control's own appearance
// values win over those of a style.
namespace DevExpress.XtraReports.UI
{
	public partial class StylePriority
	{
		public StylePriority()
		{
			UseFont = UseForeColor = UseBackColor = UseBorderColor = UseBorders = UseBorderWidth = UseTextAlignment = UsePadding = UseBorderDashStyle = true;
		}

		public bool UseFont { get; set; }
		public bool UseForeColor { get; set; }
		public bool UseBackColor { get; set; }
		public bool UseBorderColor { get; set; }
		public bool UseBorders { get; set; }
		public bool UseBorderWidth { get; set; }
		public bool UseTextAlignment { get; set; }
		public bool UsePadding { get; set; }
		public bool UseBorderDashStyle { get; set; }
	}
}
