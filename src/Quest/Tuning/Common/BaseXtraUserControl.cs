using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Quest.Tuning.Common.Business;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// Base of the program's user controls: a double-buffered XtraUserControl that takes the font the
    /// user chose for its place (IUseCustomFont). A control that needs more than its own font set
    /// overrides UseCustomFont.
    /// </summary>
    public partial class BaseXtraUserControl : XtraUserControl, IUseCustomFont
    {
        public BaseXtraUserControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        private SizeF FQAutoScaleFactor = new SizeF(1f, 1f);

        /// <summary>
        /// How far the control has been scaled since it was made (for a DPI or font other than the one it
        /// was designed for): the product of the factors ScaleControl was given; (1, 1) when never scaled.
        /// </summary>
        public SizeF QAutoScaleFactor
        {
            get { return FQAutoScaleFactor; }
        }

        /// <summary>
        /// Records the factor (QAutoScaleFactor) and scales the control through CustomScaleControl.
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            float width = (specified & BoundsSpecified.Width) != 0 ? factor.Width : 1f;
            float height = (specified & BoundsSpecified.Height) != 0 ? factor.Height : 1f;
            FQAutoScaleFactor = new SizeF(FQAutoScaleFactor.Width * width, FQAutoScaleFactor.Height * height);
            CustomScaleControl(factor, specified);
        }

        /// <summary>
        /// Scales the control as WinForms does. A control that scales itself otherwise overrides this
        /// (and calls it, or not, for the ordinary scaling).
        /// </summary>
        protected virtual void CustomScaleControl(SizeF aFactor, BoundsSpecified aSpecified)
        {
            base.ScaleControl(aFactor, aSpecified);
        }

        /// <summary>Takes the chosen font; a null font (no choice) leaves the control's font as it is.</summary>
        public virtual void UseCustomFont(CustomFontUserType type, Font font)
        {
            if (IsDisposed || font == null) return;
            Font = font;
        }
    }
}
