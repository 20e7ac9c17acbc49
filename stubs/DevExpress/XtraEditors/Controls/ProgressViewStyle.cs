// Stands in for DevExpress.XtraEditors.Controls.ProgressViewStyle: a progress bar drawn whole or in blocks.
namespace DevExpress.XtraEditors.Controls
{
	public enum ProgressViewStyle { Solid, Broken }
}
