using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The small status icons of the job and scenario grids, as PNG bytes. Each icon is made once
    /// and the same array is handed out every time, so callers may compare the arrays by reference.
    /// </summary>
    public static partial class TJobStatus_Image
    {
        /// <summary>The icons, by their index in the status image list.</summary>
        public enum StatusImageIdx
        {
            /// <summary>No icon.</summary>
            Nostatus = -1,
            Running = 0,
            Executing = Running,
            Complete = 1,
            ComplateOK = Complete,
            Error = 2,
            Aborting = 3,
            Stop = 4,
            Stopping = 5,
            Abort = 6,
            Wait = 7,
            Executing7 = Wait,
        }

        private static readonly Dictionary<StatusImageIdx, byte[]> FCache = new Dictionary<StatusImageIdx, byte[]>();
        private static readonly object FLock = new object();

        /// <summary>The icon as PNG bytes; null for Nostatus.</summary>
        public static byte[] GetStatusImageByteArray(StatusImageIdx aIdx)
        {
            if (aIdx == StatusImageIdx.Nostatus) return null;
            lock (FLock)
            {
                byte[] bytes;
                if (!FCache.TryGetValue(aIdx, out bytes))
                {
                    bytes = Draw(aIdx);
                    FCache[aIdx] = bytes;
                }
                return bytes;
            }
        }

        private static byte[] Draw(StatusImageIdx aIdx)
        {
            Color c;
            switch (aIdx)
            {
                case StatusImageIdx.Running: c = Color.RoyalBlue; break;
                case StatusImageIdx.Complete: c = Color.ForestGreen; break;
                case StatusImageIdx.Error: c = Color.Firebrick; break;
                case StatusImageIdx.Aborting: c = Color.Orange; break;
                case StatusImageIdx.Stop: c = Color.DimGray; break;
                case StatusImageIdx.Stopping: c = Color.Silver; break;
                case StatusImageIdx.Abort: c = Color.DarkOrange; break;
                default: c = Color.Goldenrod; break;
            }
            using (Bitmap bmp = new Bitmap(16, 16))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                using (Brush b = new SolidBrush(c))
                {
                    g.Clear(Color.Transparent);
                    g.FillEllipse(b, 2, 2, 12, 12);
                }
                using (MemoryStream ms = new MemoryStream())
                {
                    bmp.Save(ms, ImageFormat.Png);
                    return ms.ToArray();
                }
            }
        }
    }
}
