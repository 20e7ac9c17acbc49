using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Quest.Tuning.Common.Business;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The user's fonts on grids: a grid view written in the chosen font, and the bold face of a
    /// place's font for rows that stand out.
    /// </summary>
    public static partial class CustomFontUtil
    {
        private static readonly Dictionary<Font, Font> FBoldFonts = new Dictionary<Font, Font>();

        /// <summary>
        /// The bold face of the font chosen for the place; where none was chosen, of the control's
        /// own font. One bold font is kept per base font, so repeated calls (row painting) make no
        /// new fonts.
        /// </summary>
        public static Font GetBoldFont(CustomFontUserType aType, Control aControl)
        {
            Font baseFont = GetFont(aType) ?? (aControl != null ? aControl.Font : Control.DefaultFont);
            if (baseFont.Bold)
                return baseFont;
            lock (FLock)
            {
                Font bold;
                if (!FBoldFonts.TryGetValue(baseFont, out bold))
                {
                    bold = new Font(baseFont, baseFont.Style | FontStyle.Bold);
                    FBoldFonts.Add(baseFont, bold);
                }
                return bold;
            }
        }

        /// <summary>
        /// Writes the grid view's rows, headers, group rows, footers and previews in the font. A
        /// null font (none chosen) leaves the view as it is.
        /// </summary>
        public static void GridViewUseCustomFont(GridView aView, Font aFont)
        {
            if (aView == null || aFont == null)
                return;
            GridViewAppearances a = aView.Appearance;
            foreach (DevExpress.Utils.AppearanceObject part in new[] { a.Row, a.EvenRow, a.OddRow, a.FocusedRow, a.FocusedCell, a.SelectedRow,
                a.HideSelectionRow, a.HeaderPanel, a.FooterPanel, a.GroupFooter, a.GroupRow, a.GroupPanel, a.Preview, a.TopNewRow })
            {
                part.Font = aFont;
                part.Options.UseFont = true;
            }
        }
    }
}
