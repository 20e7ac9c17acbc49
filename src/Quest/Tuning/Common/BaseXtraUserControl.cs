using System;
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

        /// <summary>True while the control is not shown in a designer and has not been disposed.</summary>
        protected bool IsRunTime
        {
            get { return !DesignMode && LicenseManager.UsageMode != LicenseUsageMode.Designtime && !IsDisposed; }
        }

        /// <summary>
        /// Scales the control as WinForms does (for a new DPI or font), then lets the control scale what
        /// that leaves as it is (CustomScaleControl).
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            CustomScaleControl(factor, specified);
        }

        /// <summary>
        /// Scales what the WinForms scaling leaves as it is: the minimum and maximum sizes that are set.
        /// A control with sizes of its own to scale overrides this.
        /// </summary>
        protected virtual void CustomScaleControl(SizeF aFactor, BoundsSpecified aSpecified)
        {
            MinimumSize = ScaleSize(MinimumSize, aFactor, aSpecified);
            MaximumSize = ScaleSize(MaximumSize, aFactor, aSpecified);
        }

        private static Size ScaleSize(Size aSize, SizeF aFactor, BoundsSpecified aSpecified)
        {
            if (aSize.IsEmpty) return aSize;
            int width = (aSpecified & BoundsSpecified.Width) != 0 && aSize.Width > 0 ? (int)Math.Round(aSize.Width * aFactor.Width) : aSize.Width;
            int height = (aSpecified & BoundsSpecified.Height) != 0 && aSize.Height > 0 ? (int)Math.Round(aSize.Height * aFactor.Height) : aSize.Height;
            return new Size(width, height);
        }

        /// <summary>Takes the chosen font; a null font (no choice) leaves the control's font as it is.</summary>
        public virtual void UseCustomFont(CustomFontUserType type, Font font)
        {
            if (IsDisposed || font == null) return;
            Font = font;
        }
    }
}
