using System.Windows.Forms;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The program's TableLayoutPanel: double-buffered, so the many small cells of a dialog's
    /// layout do not flicker while they are laid out again.
    /// </summary>
    public partial class BaseTableLayoutPanel : TableLayoutPanel
    {
        public BaseTableLayoutPanel()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
        }
    }
}
