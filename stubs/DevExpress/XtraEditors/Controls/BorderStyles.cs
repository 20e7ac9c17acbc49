// Stands in for DevExpress.XtraEditors.Controls.BorderStyles: how an editor draws its border.
namespace DevExpress.XtraEditors.Controls
{
	public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
}
