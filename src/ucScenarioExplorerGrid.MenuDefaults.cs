using DevExpress.XtraBars;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucScenarioExplorerGrid
    {
        /// <summary>
        /// Puts aBtn into the details right-click menu at the default position: the start of the
        /// menu (index 0), without a separator line.
        /// </summary>
        internal void InsertDetailsRightClickMenuItem(BarItem aBtn)
        {
            InsertDetailsRightClickMenuItem(aBtn, 0, false);
        }
    }
}
