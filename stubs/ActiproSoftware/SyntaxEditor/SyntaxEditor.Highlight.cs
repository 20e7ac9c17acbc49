// Part of the stand-in for ActiproSoftware.SyntaxEditor.SyntaxEditor: marks ranges of the text with
// a background colour (e.g. where two SQL texts differ); the marks stay through re-colouring and
// are dropped when the whole text is replaced.
using System.Collections.Generic;
using System.Drawing;

namespace ActiproSoftware.SyntaxEditor
{
    public partial class SyntaxEditor
    {
        private struct THighlight
        {
            public int Offset;
            public int Length;
            public Color BackColor;
        }

        private readonly List<THighlight> FHighlights = new List<THighlight>();

        /// <summary>Gives length characters from offset the background colour.</summary>
        public void HighlightRange(int offset, int length, Color backColor)
        {
            if (length <= 0)
            {
                return;
            }
            THighlight highlight;
            highlight.Offset = offset;
            highlight.Length = length;
            highlight.BackColor = backColor;
            FHighlights.Add(highlight);
            // coloured once after the marks of a comparison are all given, not once for each mark
            ScheduleColorize();
        }

        /// <summary>Removes every background mark.</summary>
        public void ClearHighlights()
        {
            if (FHighlights.Count == 0)
            {
                return;
            }
            FHighlights.Clear();
            ScheduleColorize();
        }

        /// <summary>Paints the marks; called while colouring, with the selection saved.</summary>
        private void ApplyHighlights(int textLength)
        {
            SelectAll();
            SelectionBackColor = BackColor;
            foreach (THighlight highlight in FHighlights)
            {
                int offset = System.Math.Min(highlight.Offset, textLength);
                int length = System.Math.Min(highlight.Length, textLength - offset);
                if (length > 0)
                {
                    Select(offset, length);
                    SelectionBackColor = highlight.BackColor;
                }
            }
        }
    }
}
