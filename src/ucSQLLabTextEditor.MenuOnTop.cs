using DevExpress.XtraBars;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucSQLLabTextEditor
    {
        /// <summary>Puts aBtn at the top of both editors' right-click menus, without a separator line.</summary>
        internal void AddRightClickMenuItemOnTop(BarItem aBtn)
        {
            AddRightClickMenuItemOnTop(aBtn, false);
        }
    }
}
