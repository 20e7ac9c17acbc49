// Stands in for DevExpress.XtraEditors.Controls.EditValueChangedFiringMode: when EditValueChanged is raised.
namespace DevExpress.XtraEditors.Controls
{
	public enum EditValueChangedFiringMode { Default, Buffered }
}
