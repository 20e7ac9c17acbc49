// Stands in for DevExpress.XtraEditors.Controls.ShowDropDown: when a popup editor opens its list.
namespace DevExpress.XtraEditors.Controls
{
	public enum ShowDropDown { Never, SingleClick, DoubleClick }
}
