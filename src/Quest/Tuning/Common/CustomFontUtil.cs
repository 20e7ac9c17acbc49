using System.Collections.Generic;
using System.Drawing;
using Quest.Tuning.Common.Business;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The fonts the user chose for the places of the program (CustomFontUserType). A place
    /// without a chosen font uses the control's own font.
    /// </summary>
    public static partial class CustomFontUtil
    {
        private static readonly Dictionary<CustomFontUserType, Font> FFonts = new Dictionary<CustomFontUserType, Font>();
        private static readonly object FLock = new object();

        /// <summary>The font the user chose for the place; null when none was chosen.</summary>
        public static Font GetFont(CustomFontUserType aType)
        {
            lock (FLock)
            {
                Font f;
                return FFonts.TryGetValue(aType, out f) ? f : null;
            }
        }

        /// <summary>Sets (or, with null, clears) the font of a place.</summary>
        public static void SetFont(CustomFontUserType aType, Font aFont)
        {
            lock (FLock)
            {
                if (aFont == null) FFonts.Remove(aType);
                else FFonts[aType] = aFont;
            }
        }
    }
}
