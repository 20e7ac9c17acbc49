// Stands in for DevExpress.Utils.Paint.XPaint: drawing helpers; DrawMultiColorString draws a text with the part that
// matches a search text highlighted in other colours.
using System;
using System.Drawing;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils.Paint
{
	public partial class XPaint
	{
		private static readonly XPaint FGraphics = new XPaint();

		/// <summary>The painter in use.</summary>
		public static XPaint Graphics { get { return FGraphics; } }

		public void DrawMultiColorString(GraphicsCache cache, Rectangle bounds, string text, string matchedText, AppearanceObject appearance,
			Color highlightForeColor, Color highlightBackColor, bool invert)
		{
			DrawMultiColorString(cache, bounds, text, matchedText, appearance, highlightForeColor, highlightBackColor, invert, -1);
		}

		/// <summary>
		/// Draws text in the appearance, with the part equal to matchedText (found from containsIndex, or searched for
		/// where containsIndex is negative) in the highlight colours; invert highlights all but that part.
		/// </summary>
		public void DrawMultiColorString(GraphicsCache cache, Rectangle bounds, string text, string matchedText, AppearanceObject appearance,
			Color highlightForeColor, Color highlightBackColor, bool invert, int containsIndex)
		{
			if (string.IsNullOrEmpty(text) || bounds.Width <= 0 || bounds.Height <= 0) return;
			Font font = appearance.GetFont();
			Color fore = appearance.GetForeColor();
			int start = -1, length = 0;
			if (!string.IsNullOrEmpty(matchedText))
			{
				start = containsIndex >= 0 && containsIndex + matchedText.Length <= text.Length
					&& string.Compare(text, containsIndex, matchedText, 0, matchedText.Length, StringComparison.CurrentCultureIgnoreCase) == 0
					? containsIndex : text.IndexOf(matchedText, StringComparison.CurrentCultureIgnoreCase);
				length = start >= 0 ? matchedText.Length : 0;
			}
			using (StringFormat sf = appearance.GetStringFormat())
			{
				sf.FormatFlags |= StringFormatFlags.NoWrap | StringFormatFlags.MeasureTrailingSpaces;
				if (appearance.TextOptions.VAlignment == VertAlignment.Default) sf.LineAlignment = StringAlignment.Center;
				if (start < 0)
				{
					cache.DrawString(text, font, cache.GetSolidBrush(invert ? highlightForeColor : fore), bounds, sf);
					return;
				}
				// lay the text out once, then paint the highlight behind the matched (or, inverted, the other) characters
				CharacterRange[] ranges = { new CharacterRange(start, length) };
				sf.SetMeasurableCharacterRanges(ranges);
				Region[] regions = cache.Graphics.MeasureCharacterRanges(text, font, bounds, sf);
				RectangleF match = regions.Length > 0 ? regions[0].GetBounds(cache.Graphics) : RectangleF.Empty;
				foreach (Region r in regions) r.Dispose();
				Region clip = cache.Graphics.Clip;
				try
				{
					cache.Graphics.SetClip(bounds, System.Drawing.Drawing2D.CombineMode.Intersect);
					if (!invert)
					{
						cache.FillRectangle(cache.GetSolidBrush(highlightBackColor), match);
						cache.DrawString(text, font, cache.GetSolidBrush(fore), bounds, sf);
						cache.Graphics.SetClip(match, System.Drawing.Drawing2D.CombineMode.Intersect);
						cache.DrawString(text, font, cache.GetSolidBrush(highlightForeColor), bounds, sf);
					}
					else
					{
						cache.FillRectangle(cache.GetSolidBrush(highlightBackColor), bounds);
						cache.DrawString(text, font, cache.GetSolidBrush(highlightForeColor), bounds, sf);
						cache.FillRectangle(cache.GetSolidBrush(appearance.GetBackColor()), match);
						cache.Graphics.SetClip(match, System.Drawing.Drawing2D.CombineMode.Intersect);
						cache.DrawString(text, font, cache.GetSolidBrush(fore), bounds, sf);
					}
				}
				finally
				{
					cache.Graphics.Clip = clip;
				}
			}
		}
	}
}
