using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Text;
using System.Windows.Forms;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// Small helpers shared by the whole program: number and date text that reads the same in
    /// every culture ("WithConversion"), collection tests, layout helpers, fonts and colours.
    /// </summary>
    public static partial class TCommon
    {
        #region Numbers and dates as text

        // Numbers are stored with the invariant culture; text in the user's culture is accepted
        // as well. Empty or unreadable text gives 0.
        public static double TryParseDoubleWithConversion(string aText)
        {
            double value;
            if (string.IsNullOrWhiteSpace(aText)) return 0;
            if (double.TryParse(aText.Trim(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value)) return value;
            if (double.TryParse(aText.Trim(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out value)) return value;
            return 0;
        }

        public static float TryParseFloatWithConversion(string aText)
        {
            float value;
            if (string.IsNullOrWhiteSpace(aText)) return 0;
            if (float.TryParse(aText.Trim(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value)) return value;
            if (float.TryParse(aText.Trim(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out value)) return value;
            return 0;
        }

        /// <summary>Whole numbers; a number with a fraction ("3.0") is rounded.</summary>
        public static int TryParseIntWithConversion(string aText)
        {
            int value;
            if (string.IsNullOrWhiteSpace(aText)) return 0;
            if (int.TryParse(aText.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value)) return value;
            double d = TryParseDoubleWithConversion(aText);
            if (d >= int.MinValue && d <= int.MaxValue) return (int)Math.Round(d);
            return 0;
        }

        public static BigInteger TryParseBigIntegerWithConversion(string aText)
        {
            BigInteger value;
            if (string.IsNullOrWhiteSpace(aText)) return BigInteger.Zero;
            if (BigInteger.TryParse(aText.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value)) return value;
            double d;
            if (double.TryParse(aText.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d) && !double.IsNaN(d) && !double.IsInfinity(d))
                return new BigInteger(Math.Round(d));
            return BigInteger.Zero;
        }

        /// <summary>
        /// Dates are stored day first, "d/MM/yyyy HH:mm:ss". A plain number is an OLE date (days
        /// since 30 Dec 1899), so "-1" and "-2" give two distinct dates before any real one.
        /// Text that is neither gives DateTime.MinValue.
        /// </summary>
        public static DateTime StrToDateTimeWithConversion(string aText)
        {
            if (string.IsNullOrWhiteSpace(aText)) return DateTime.MinValue;
            double oaDate;
            if (double.TryParse(aText.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out oaDate))
            {
                try { return DateTime.FromOADate(oaDate); }
                catch (ArgumentException) { return DateTime.MinValue; }
            }
            DateTime result;
            if (DateTime.TryParse(aText, TXMLOperator.DateTimeCulture.DateTimeFormat, DateTimeStyles.None, out result))
                return result;
            return DateTime.MinValue;
        }

        public static string DateTimeToStrWithConversion(DateTime aDateTime)
        {
            return aDateTime.ToString("d/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
        }

        #endregion

        #region Collections

        /// <summary>True when the collection is there and holds at least one element.</summary>
        public static bool HasElement(IEnumerable aCollection)
        {
            if (aCollection == null) return false;
            ICollection c = aCollection as ICollection;
            if (c != null) return c.Count > 0;
            IEnumerator e = aCollection.GetEnumerator();
            try { return e.MoveNext(); }
            finally { IDisposable d = e as IDisposable; if (d != null) d.Dispose(); }
        }

        /// <summary>The elements' text joined with aSeparator; empty for no collection.</summary>
        public static string ConcatElement<T>(IEnumerable<T> aElements, string aSeparator)
        {
            if (aElements == null) return string.Empty;
            return string.Join(aSeparator, aElements.Select(x => x == null ? string.Empty : x.ToString()));
        }

        public static IEnumerable<T> EnumValues<T>() where T : struct
        {
            return Enum.GetValues(typeof(T)).Cast<T>();
        }

        #endregion

        #region Files and product

        /// <summary>The database the program works with.</summary>
        public static TDatabaseType DatabaseType
        {
            get { return TDatabaseType.Oracle; }
        }

        /// <summary>A text file's content; the encoding comes from its byte order mark (UTF-8 without one).</summary>
        public static string ReadAllText(string aFileName)
        {
            using (StreamReader sr = new StreamReader(aFileName, Encoding.UTF8, true))
            {
                return sr.ReadToEnd();
            }
        }

        /// <summary>The program's icon, or the system's application icon when it has none.</summary>
        public static Icon GetProductIcon()
        {
            try
            {
                Icon icon = Icon.ExtractAssociatedIcon(System.Windows.Forms.Application.ExecutablePath);
                if (icon != null) return icon;
            }
            catch (Exception)
            {
                // No icon in the executable (or no executable path): use the system's one.
            }
            return SystemIcons.Application;
        }

        #endregion

        #region Text

        private const string FullWidthPunctuation = "\u3001\u3002\uFF0C\uFF0E\uFF1A\uFF1B\uFF01\uFF1F\uFF09\u300D\u300F\u3011";
        private const char ZeroWidthSpace = '\u200B';

        /// <summary>
        /// Puts a zero-width space after each full-width punctuation mark, so that text without
        /// spaces (Chinese, Japanese) can wrap there.
        /// </summary>
        public static string InsertBreakOpportunityAfterFullWidthPunctuation(string aText)
        {
            if (string.IsNullOrEmpty(aText)) return aText ?? string.Empty;
            StringBuilder sb = new StringBuilder(aText.Length + 8);
            InsertBreakOpportunityAfterFullWidthPunctuation(sb, aText);
            return sb.ToString();
        }

        /// <summary>Appends aText to aBuilder with the break opportunities added.</summary>
        public static void InsertBreakOpportunityAfterFullWidthPunctuation(StringBuilder aBuilder, string aText)
        {
            if (string.IsNullOrEmpty(aText)) return;
            for (int i = 0; i < aText.Length; i++)
            {
                aBuilder.Append(aText[i]);
                if (FullWidthPunctuation.IndexOf(aText[i]) >= 0 && (i + 1 >= aText.Length || aText[i + 1] != ZeroWidthSpace))
                    aBuilder.Append(ZeroWidthSpace);
            }
        }

        /// <summary>The size aText takes drawn in aFont.</summary>
        public static SizeF MeasureString(this string aText, Font aFont)
        {
            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                return g.MeasureString(aText ?? string.Empty, aFont);
            }
        }

        #endregion

        #region Layout

        /// <summary>Suspends the layout of aControl and of every control inside it.</summary>
        public static void SuspendLayoutCascade(Control aControl)
        {
            if (aControl == null) return;
            aControl.SuspendLayout();
            foreach (Control child in aControl.Controls)
                SuspendLayoutCascade(child);
        }

        /// <summary>Resumes the layout of the controls inside aControl, then of aControl itself.</summary>
        public static void ResumeLayoutCascade(Control aControl)
        {
            if (aControl == null) return;
            foreach (Control child in aControl.Controls)
                ResumeLayoutCascade(child);
            aControl.ResumeLayout(true);
        }

        /// <summary>Lays out aControl's children now, the inner ones first.</summary>
        public static void ForcePerformLayout(Control aControl)
        {
            if (aControl == null) return;
            foreach (Control child in aControl.Controls)
                ForcePerformLayout(child);
            aControl.PerformLayout();
        }

        /// <summary>
        /// Grows the table to the height its rows need, but never makes it smaller than it is.
        /// </summary>
        public static void ManualGrowNoShrink(this TableLayoutPanel aTable)
        {
            if (aTable == null) return;
            aTable.PerformLayout();
            int needed = aTable.GetPreferredSize(new Size(aTable.Width, 0)).Height;
            if (needed > aTable.Height)
                aTable.Height = needed;
        }

        #endregion

        #region Fonts and colours

        private static Font FDefaultFont;
        private static Font FDefaultFontBold;
        private static Font FDefaultFontUnderline;

        public static Font DefaultFont
        {
            get { return FDefaultFont ?? (FDefaultFont = Control.DefaultFont); }
        }

        public static Font DefaultFontBold
        {
            get { return FDefaultFontBold ?? (FDefaultFontBold = new Font(DefaultFont, FontStyle.Bold)); }
        }

        public static Font DefaultFontUnderline
        {
            get { return FDefaultFontUnderline ?? (FDefaultFontUnderline = new Font(DefaultFont, FontStyle.Underline)); }
        }

        /// <summary>Back colour of the original SQL in lists and charts.</summary>
        public static Color Color_Original { get { return Color.FromArgb(255, 228, 196); } }
        /// <summary>Back colour of the best alternative.</summary>
        public static Color Color_BestAlternative { get { return Color.FromArgb(198, 239, 206); } }
        /// <summary>An alternative faster than the original.</summary>
        public static Color Color_FasterAlternative { get { return Color.FromArgb(226, 247, 230); } }
        /// <summary>An alternative slower than the original.</summary>
        public static Color Color_SlowerAlternative { get { return Color.FromArgb(255, 222, 222); } }
        /// <summary>The scenario a comparison starts from.</summary>
        public static Color Color_ComparSource { get { return Color.FromArgb(255, 250, 205); } }
        /// <summary>The scenario it is compared with.</summary>
        public static Color Color_ComparWith { get { return Color.FromArgb(220, 236, 252); } }

        #endregion
    }
}
