using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The program's plain panel: a double-buffered PanelControl (appearance, look and feel and
    /// border style as a PanelControl has them).
    /// </summary>
    public partial class BasePanel : PanelControl
    {
        public BasePanel()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }
    }
}
