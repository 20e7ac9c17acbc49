using System;
using System.Drawing;

namespace Quest.Tuning.MessageBox
{
    /// <summary>Scales sizes laid out at 96 DPI by a control's auto-scale factor (its QAutoScaleFactor).</summary>
    public static partial class DPI
    {
        /// <summary>
        /// aValue scaled by the factor's width (BoundsScale.Width) or height (BoundsScale.Height,
        /// the default), rounded to the nearest pixel.
        /// </summary>
        public static int Scale(int aValue, SizeF aFactor, BoundsScale aBounds = BoundsScale.Height)
        {
            float f = aBounds == BoundsScale.Width ? aFactor.Width : aFactor.Height;
            if (f <= 0) f = 1f;
            return (int)Math.Round(aValue * f, MidpointRounding.AwayFromZero);
        }
    }
}
