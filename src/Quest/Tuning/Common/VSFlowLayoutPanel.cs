using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The program's FlowLayoutPanel, double-buffered, that tells how much room its visible children
    /// really take: TrueHeight (from its top to below the lowest visible child, margins and padding
    /// included) and MaxWidthInChild (the widest visible child with its margins, plus padding), so a
    /// hosting layout can size the row or choose the flow direction from them; and whether its children
    /// each take a line of their own (IsEachFlowToLine) or could (CanEachFlowToLine).
    /// </summary>
    public partial class VSFlowLayoutPanel : FlowLayoutPanel
    {
        public VSFlowLayoutPanel()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        /// <summary>The height the visible children take as they are laid out now; the padding alone when none is visible.</summary>
        public int TrueHeight
        {
            get
            {
                int bottom = 0;
                foreach (Control c in Controls)
                {
                    if (!c.Visible) continue;
                    bottom = Math.Max(bottom, c.Bounds.Bottom + c.Margin.Bottom);
                }
                if (bottom == 0) return Padding.Vertical;
                return bottom + Padding.Bottom;
            }
        }

        /// <summary>The width of the widest visible child, margins included, plus the padding.</summary>
        public int MaxWidthInChild
        {
            get
            {
                int width = 0;
                foreach (Control c in Controls)
                {
                    if (!c.Visible) continue;
                    width = Math.Max(width, c.Width + c.Margin.Horizontal);
                }
                return width + Padding.Horizontal;
            }
        }

        /// <summary>
        /// The room the visible children take when each has a line of its own: the widest child and the
        /// sum of the children's heights, margins included.
        /// </summary>
        public Size ChildrenMaxSize
        {
            get
            {
                int width = 0, height = 0;
                foreach (Control c in Controls)
                {
                    if (!c.Visible) continue;
                    width = Math.Max(width, c.Width + c.Margin.Horizontal);
                    height += c.Height + c.Margin.Vertical;
                }
                return new Size(width, height);
            }
        }

        /// <summary>True when every visible child is set to break the flow after it (each has a line of its own).</summary>
        public bool IsEachFlowToLine
        {
            get
            {
                bool any = false;
                foreach (Control c in Controls)
                {
                    if (!c.Visible) continue;
                    if (!GetFlowBreak(c)) return false;
                    any = true;
                }
                return any;
            }
        }

        /// <summary>
        /// True when the room the panel's parent gives it (the parent's client area from the panel's
        /// position on) holds aSize plus the panel's padding: the children, aSize being what they take
        /// on lines of their own (ChildrenMaxSize), can each have a line.
        /// </summary>
        public bool CanEachFlowToLine(Size aSize)
        {
            Control host = Parent;
            if (host == null) return false;
            Size room = host.ClientSize;
            return room.Height - Top >= aSize.Height + Padding.Vertical
                && room.Width - Left >= aSize.Width + Padding.Horizontal;
        }

        /// <summary>Sets Visible only when it differs, so an unchanged panel is not laid out again.</summary>
        public void SetVisibleIfDifferent(bool aVisible)
        {
            if (Visible != aVisible) Visible = aVisible;
        }
    }
}
