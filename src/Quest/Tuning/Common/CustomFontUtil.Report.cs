using System.Drawing;
using System.Windows.Forms;
using Quest.Tuning.Common.Business;

namespace Quest.Tuning.Common
{
    /// <summary>The fonts the user chose for the places of the program. This part: fonts in reports.</summary>
    public static partial class CustomFontUtil
    {
        /// <summary>The size a text takes when drawn in the font (empty for no text or no font).</summary>
        public static SizeF GetSizeOftheFontText(Font aFont, string aText)
        {
            if (aFont == null || string.IsNullOrEmpty(aText)) return SizeF.Empty;
            Size size = TextRenderer.MeasureText(aText, aFont);
            return new SizeF(size.Width, size.Height);
        }

        /// <summary>
        /// Scales the user's font (aFont) to a control whose designed font is aBaseFont: the chosen
        /// font keeps its family and style, and its size is the designed size times the ratio of
        /// the chosen size to the program's default size. With no chosen font, aFont becomes the
        /// designed font.
        /// </summary>
        public static void AdjustFontSizeByScale(CustomFontUserType aType, Font aBaseFont, ref Font aFont)
        {
            if (aBaseFont == null) return;
            if (aFont == null)
            {
                aFont = aBaseFont;
                return;
            }
            float defaultSize = TCommon.DefaultFont != null ? TCommon.DefaultFont.Size : 8.25f;
            float ratio = defaultSize > 0 ? aFont.Size / defaultSize : 1f;
            float size = aBaseFont.Size * ratio;
            if (size <= 0) size = aBaseFont.Size;
            aFont = new Font(aFont.FontFamily, size, aFont.Style, aFont.Unit);
        }
    }

    /// <summary>Font helpers.</summary>
    public static class FontExtensions
    {
        /// <summary>
        /// The font at another size, with its family and style; a missing font (no font chosen)
        /// gives the program's default font at that size.
        /// </summary>
        public static Font ToSize(this Font aFont, float aSize)
        {
            Font font = aFont ?? TCommon.DefaultFont ?? Control.DefaultFont;
            if (aSize <= 0) return font;
            return new Font(font.FontFamily, aSize, font.Style, font.Unit);
        }
    }
}
