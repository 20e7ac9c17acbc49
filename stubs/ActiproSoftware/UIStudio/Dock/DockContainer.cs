// Stands in for ActiproSoftware.UIStudio.Dock.DockContainer: the base of the containers a dock
// manager docks at a side of its host (ToolWindowContainer, DockContainerContainer). Docked
// directly in the host, a container takes its tool windows' docked size and can be resized by
// dragging its inner edge; it hides itself while it has nothing to show.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ActiproSoftware.UIStudio.Dock
{
    public abstract partial class DockContainer : Panel
    {
        internal const int SplitterSize = 4;

        private DockManager FDockManager;
        private bool FResizing;
        private Point FResizeStart;
        private Size FResizeStartSize;

        protected DockContainer()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        /// <summary>The dock manager that lays the container out; setting it registers the container.</summary>
        public DockManager DockManager
        {
            get { return FDockManager; }
            set
            {
                if (FDockManager == value)
                {
                    return;
                }
                if (FDockManager != null)
                {
                    FDockManager.UnregisterContainer(this);
                }
                FDockManager = value;
                if (FDockManager != null)
                {
                    FDockManager.RegisterContainer(this);
                }
            }
        }

        /// <summary>True when the container is docked directly in its host (not nested in another container).</summary>
        internal bool IsTopLevel
        {
            get { return !(Parent is DockContainerContainer); }
        }

        /// <summary>The side the container, or the top-level container holding it, is docked at.</summary>
        internal DockStyle HostSide
        {
            get
            {
                Control c = this;
                while (c.Parent is DockContainerContainer)
                {
                    c = c.Parent;
                }
                return c.Dock;
            }
        }

        /// <summary>The size the container's tool windows ask for when docked.</summary>
        internal abstract Size PreferredDockedSize { get; }

        /// <summary>True while the container has a tool window docked in it.</summary>
        internal abstract bool HasContent { get; }

        /// <summary>Whether the user may drag the container's inner edge.</summary>
        internal abstract bool CanResizeEdge { get; }

        /// <summary>The edge the user drags to resize the container; empty when it cannot be resized.</summary>
        internal Rectangle SplitterBounds
        {
            get
            {
                if (!IsTopLevel || !CanResizeEdge)
                {
                    return Rectangle.Empty;
                }
                Rectangle r = ClientRectangle;
                switch (Dock)
                {
                    case DockStyle.Left: return new Rectangle(r.Right - SplitterSize, r.Top, SplitterSize, r.Height);
                    case DockStyle.Right: return new Rectangle(r.Left, r.Top, SplitterSize, r.Height);
                    case DockStyle.Top: return new Rectangle(r.Left, r.Bottom - SplitterSize, r.Width, SplitterSize);
                    case DockStyle.Bottom: return new Rectangle(r.Left, r.Top, r.Width, SplitterSize);
                    default: return Rectangle.Empty;
                }
            }
        }

        /// <summary>The client area without the resize edge.</summary>
        protected Rectangle ContentRectangle
        {
            get
            {
                Rectangle r = ClientRectangle;
                Rectangle s = SplitterBounds;
                if (s.IsEmpty)
                {
                    return r;
                }
                switch (Dock)
                {
                    case DockStyle.Left: r.Width -= SplitterSize; break;
                    case DockStyle.Right: r.X += SplitterSize; r.Width -= SplitterSize; break;
                    case DockStyle.Top: r.Height -= SplitterSize; break;
                    case DockStyle.Bottom: r.Y += SplitterSize; r.Height -= SplitterSize; break;
                }
                if (r.Width < 0) r.Width = 0;
                if (r.Height < 0) r.Height = 0;
                return r;
            }
        }

        /// <summary>Sizes a top-level container to its docked size along the side it is docked at.</summary>
        internal void ApplyDockedSize()
        {
            if (!IsTopLevel)
            {
                return;
            }
            Size preferred = PreferredDockedSize;
            int edge = CanResizeEdge ? SplitterSize : 0;
            switch (Dock)
            {
                case DockStyle.Left:
                case DockStyle.Right:
                    Width = preferred.Width + edge;
                    break;
                case DockStyle.Top:
                case DockStyle.Bottom:
                    Height = preferred.Height + edge;
                    break;
            }
        }

        /// <summary>Shows the container while it has something to show, and lets the container
        /// holding it follow.</summary>
        internal void UpdateContent()
        {
            Visible = HasContent;
            PerformLayout();
            Invalidate();
            DockContainerContainer outer = Parent as DockContainerContainer;
            if (outer != null)
            {
                outer.UpdateContent();
            }
        }

        protected override void OnDockChanged(EventArgs e)
        {
            base.OnDockChanged(e);
            PerformLayout();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle s = SplitterBounds;
            if (!s.IsEmpty)
            {
                e.Graphics.FillRectangle(SystemBrushes.Control, s);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && SplitterBounds.Contains(e.Location))
            {
                FResizing = true;
                FResizeStart = PointToScreen(e.Location);
                FResizeStartSize = Size;
                Capture = true;
                return;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (FResizing)
            {
                Point now = PointToScreen(e.Location);
                int dx = now.X - FResizeStart.X;
                int dy = now.Y - FResizeStart.Y;
                int min = SplitterSize + TitleBar.Height;
                switch (Dock)
                {
                    case DockStyle.Left: Width = Math.Max(min, FResizeStartSize.Width + dx); break;
                    case DockStyle.Right: Width = Math.Max(min, FResizeStartSize.Width - dx); break;
                    case DockStyle.Top: Height = Math.Max(min, FResizeStartSize.Height + dy); break;
                    case DockStyle.Bottom: Height = Math.Max(min, FResizeStartSize.Height - dy); break;
                }
                return;
            }
            Rectangle s = SplitterBounds;
            if (!s.IsEmpty && s.Contains(e.Location))
            {
                Cursor = (Dock == DockStyle.Left || Dock == DockStyle.Right) ? Cursors.VSplit : Cursors.HSplit;
            }
            else
            {
                Cursor = Cursors.Default;
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (FResizing)
            {
                FResizing = false;
                Capture = false;
                return;
            }
            base.OnMouseUp(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && FDockManager != null)
            {
                FDockManager.UnregisterContainer(this);
            }
            base.Dispose(disposing);
        }
    }
}
