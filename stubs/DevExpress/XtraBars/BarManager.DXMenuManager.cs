// Part of the stand-in for DevExpress.XtraBars.BarManager (added by the editors part): a bar manager serves as the
// menu manager (IDXMenuManager) that editors name in their MenuManager property, and shows their menus.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraBars
{
	public partial class BarManager : IDXMenuManager
	{
		public void ShowPopupMenu(DXPopupMenu menu, Control control, Point position)
		{
			if (menu != null && control != null) menu.ShowPopup(control, position);
		}
	}
}
