/*
 * Converts between strings and ASCII bytes, maps character positions to byte positions and back,
 * and finds a control's location by summing offsets up its parent chain.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Queue
{
    public class Util
    {
        #region UI Utility Static Function

        public static Byte[] StrToByteArray(string str)
        {
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            return encoding.GetBytes(str);
        }

        public static string ByteArrayToStr(Byte[] dBytes, int intByteIndex, int intByteCount)
        {
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            // Clamps the count so decoding never reads past the array end; for example, 10 bytes,
            // index 4 and count 20 decode 6 bytes.
            intByteCount = Math.Min(dBytes.Length - intByteIndex, intByteCount);
            return (encoding.GetString(dBytes, intByteIndex, intByteCount));
        }

        public static int ConvertBytePosToStringPos(string strText, int intBytePos)
        {
            // Encodes the whole text, decodes only the first intBytePos bytes, and returns that
            // string's length; ASCII uses one byte per character, so 8 characters and position 5
            // give 5.
            return ByteArrayToStr(StrToByteArray(strText), 0, intBytePos).Length;
        }
        public static int ConvertStringPosToBytePos(string strText, int intStringPos)
        {
            return StrToByteArray(strText.Substring(0, intStringPos)).Length;
        }

        public static Point GetAbsLoc(Control control)
        {
            Point point = new Point(0, 0);
            // Each pass adds the control's offset within its parent, climbing until a control has
            // no parent.
            while (control != null)
            {
                point.X += control.Left;
                point.Y += control.Top;

                control = control.Parent;
            }
            point.Y += 30;
            return point;
        }

        #endregion 
    }
}
