using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Quest.Tuning.Common.Business;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// Base of the program's dialogs: a double-buffered XtraForm that takes the font the user chose
    /// for its place (IUseCustomFont).
    /// </summary>
    public partial class BaseXtraForm : XtraForm, IUseCustomFont
    {
        public BaseXtraForm()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        /// <summary>Takes the chosen font; a null font (no choice) leaves the form's font as it is.</summary>
        public virtual void UseCustomFont(CustomFontUserType type, Font font)
        {
            if (IsDisposed || font == null) return;
            Font = font;
        }
    }
}
