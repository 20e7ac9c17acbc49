using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>Images the Oracle modules draw with.</summary>
    public static partial class TOracleCommonDraw
    {
        private static readonly Lazy<byte[]> FTransparentGif = new Lazy<byte[]>(CreateTransparentGif);

        /// <summary>A 1x1 fully transparent GIF, the picture of an image cell that shows nothing.</summary>
        public static byte[] TransparentGifInByteArray
        {
            get { return FTransparentGif.Value; }
        }

        private static byte[] CreateTransparentGif()
        {
            using (Bitmap bmp = new Bitmap(1, 1, PixelFormat.Format32bppArgb))
            using (MemoryStream ms = new MemoryStream())
            {
                bmp.SetPixel(0, 0, Color.Transparent);
                bmp.MakeTransparent();
                bmp.Save(ms, ImageFormat.Gif);
                return ms.ToArray();
            }
        }
    }
}
