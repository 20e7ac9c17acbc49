// Stands in for DevExpress.XtraEditors.Controls.TextEditStyles: whether a button editor lets the user type.
namespace DevExpress.XtraEditors.Controls
{
	public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
}
