// Stands in for DevExpress.XtraEditors.Controls.IPictureMenu: the picture a picture editor
// (PictureEdit) shows, as its context menu works on it.
using System.Drawing;

namespace DevExpress.XtraEditors.Controls
{
	public interface IPictureMenu
	{
		Image Image { get; set; }
	}
}
