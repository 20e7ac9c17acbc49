using System.Drawing;

namespace Quest.Tuning.Common
{
    /// <summary>Fonts made from another font with a style added.</summary>
    public static partial class FontExtension
    {
        /// <summary>aFont in bold (its other styles kept); with aDisposeSource, aFont is disposed.</summary>
        public static Font ToBold(this Font aFont, bool aDisposeSource)
        {
            return WithStyle(aFont, FontStyle.Bold, aDisposeSource);
        }

        /// <summary>aFont underlined (its other styles kept); with aDisposeSource, aFont is disposed.</summary>
        public static Font ToUnderline(this Font aFont, bool aDisposeSource)
        {
            return WithStyle(aFont, FontStyle.Underline, aDisposeSource);
        }

        private static Font WithStyle(Font aFont, FontStyle aStyle, bool aDisposeSource)
        {
            if (aFont == null) return null;
            Font result = new Font(aFont, aFont.Style | aStyle);
            if (aDisposeSource) aFont.Dispose();
            return result;
        }
    }
}
