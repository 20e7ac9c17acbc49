using System.Drawing;

namespace Quest.Tuning.Common
{
    /// <summary>The fonts the user chose for the places of the program. This part: sizing controls to a new font.</summary>
    public static partial class CustomFontUtil
    {
        /// <summary>The ratio of aNew's line height to aOld's (1 when either is missing), to scale a control's size with its font.</summary>
        public static float Scale(Font aOld, Font aNew)
        {
            if (aOld == null || aNew == null) return 1f;
            float oldHeight = aOld.GetHeight();
            if (oldHeight <= 0) return 1f;
            return aNew.GetHeight() / oldHeight;
        }
    }
}
