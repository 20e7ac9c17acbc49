// Stands in for ActiproSoftware.UIStudio.Dock.TabbedMdiWindow: the base of a window a dock manager
// places in a tabbed container; it has a key, a caption (Text) and an image, and knows its container.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ActiproSoftware.UIStudio.Dock
{
    public partial class TabbedMdiWindow : Panel
    {
        private string FKey = string.Empty;
        private int FImageIndex = -1;
        private int FPaintSuspendCount;

        public TabbedMdiWindow()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>The name the dock manager finds the window by (also in saved layouts).</summary>
        public string Key
        {
            get { return FKey; }
            set { FKey = value ?? string.Empty; }
        }

        /// <summary>Index of the window's image in its dock manager's ImageList; -1 for none.</summary>
        public int ImageIndex
        {
            get { return FImageIndex; }
            set
            {
                FImageIndex = value;
                OnCaptionChanged();
            }
        }

        /// <summary>The container that shows the window; null while the window is not docked in one.</summary>
        public TabbedMdiContainer TabbedMdiContainer
        {
            get { return Parent as TabbedMdiContainer; }
        }

        /// <summary>Gives the focus to the window's first control that takes it (or to the window).</summary>
        internal void FocusContent()
        {
            if (!ContainsFocus && !SelectNextControl(null, true, true, true, true))
            {
                Focus();
            }
        }

        /// <summary>Stops painting the window itself until as many ResumePainting calls have been made.</summary>
        public void SuspendPainting()
        {
            FPaintSuspendCount++;
        }

        public void ResumePainting()
        {
            if (FPaintSuspendCount > 0)
            {
                FPaintSuspendCount--;
            }
            if (FPaintSuspendCount == 0)
            {
                Invalidate(true);
            }
        }

        protected bool IsPaintingSuspended
        {
            get { return FPaintSuspendCount > 0; }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (!IsPaintingSuspended)
            {
                base.OnPaintBackground(e);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!IsPaintingSuspended)
            {
                base.OnPaint(e);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            OnCaptionChanged();
        }

        /// <summary>Repaints whatever shows the window's caption (title bar, tab).</summary>
        protected virtual void OnCaptionChanged()
        {
            if (Parent != null)
            {
                Parent.Invalidate();
            }
        }

        /// <summary>The image the window's caption shows, from its dock manager's ImageList.</summary>
        internal virtual Image CaptionImage
        {
            get { return null; }
        }
    }
}
