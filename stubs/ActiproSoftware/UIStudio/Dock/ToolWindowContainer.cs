// Stands in for ActiproSoftware.UIStudio.Dock.ToolWindowContainer: the container that shows its
// tool windows docked in the host: a title bar with the selected window's caption and its buttons
// (close, auto-hide, options), the selected window below it and, when it holds several windows, a
// tab strip to switch between them. Dragging the title bar to an edge of the host docks the
// container there; double-clicking it floats the window.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ActiproSoftware.UIStudio.Dock
{
    public partial class ToolWindowContainer : TabbedMdiContainer
    {
        private const int DragThreshold = 4;
        private const int DockEdgeDistance = 48;

        private ToolWindow FSelected;
        private bool FLayingOut;
        private bool FMouseDownOnTitle;
        private bool FDragging;
        private Point FMouseDownAt;
        private List<Rectangle> FTabBounds = new List<Rectangle>();
        private List<ToolWindow> FTabWindows = new List<ToolWindow>();

        public ToolWindowContainer()
        {
        }

        /// <summary>The tool windows shown in the container (not closed, auto-hidden or floating).</summary>
        internal List<ToolWindow> DockedWindows
        {
            get
            {
                List<ToolWindow> result = new List<ToolWindow>();
                foreach (Control c in Controls)
                {
                    ToolWindow window = c as ToolWindow;
                    if (window != null && window.State == ToolWindowState.Docked)
                    {
                        result.Add(window);
                    }
                }
                return result;
            }
        }

        /// <summary>The tool window the container shows.</summary>
        public ToolWindow SelectedToolWindow
        {
            get
            {
                if (FSelected != null && (FSelected.Parent != this || FSelected.State != ToolWindowState.Docked))
                {
                    FSelected = null;
                }
                if (FSelected == null)
                {
                    List<ToolWindow> docked = DockedWindows;
                    FSelected = docked.Count > 0 ? docked[0] : null;
                }
                return FSelected;
            }
            set
            {
                if (value != null && value.Parent != this)
                {
                    return;
                }
                FSelected = value;
                PerformLayout();
                Invalidate();
            }
        }

        internal override Size PreferredDockedSize
        {
            get
            {
                ToolWindow selected = SelectedToolWindow;
                if (selected != null)
                {
                    return selected.DockedSize;
                }
                Size size = Size.Empty;
                foreach (Control c in Controls)
                {
                    ToolWindow window = c as ToolWindow;
                    if (window != null)
                    {
                        size = new Size(Math.Max(size.Width, window.DockedSize.Width), Math.Max(size.Height, window.DockedSize.Height));
                    }
                }
                return size;
            }
        }

        internal override bool HasContent
        {
            get { return DockedWindows.Count > 0; }
        }

        internal override bool CanResizeEdge
        {
            get
            {
                ToolWindow selected = SelectedToolWindow;
                return selected == null || selected.ResolvedCanResize;
            }
        }

        private bool ShowsTitleBar
        {
            get
            {
                ToolWindow selected = SelectedToolWindow;
                return selected != null && selected.ResolvedHasTitleBar;
            }
        }

        private bool ShowsTabStrip
        {
            get
            {
                return DockedWindows.Count > 1
                    && (DockManager == null || DockManager.DocumentMdiStyle != DocumentMdiStyle.HideTabStrips);
            }
        }

        private Rectangle TitleBarBounds
        {
            get
            {
                if (!ShowsTitleBar)
                {
                    return Rectangle.Empty;
                }
                Rectangle r = ContentRectangle;
                return new Rectangle(r.Left, r.Top, r.Width, TitleBar.Height);
            }
        }

        private Rectangle TabStripBounds
        {
            get
            {
                if (!ShowsTabStrip)
                {
                    return Rectangle.Empty;
                }
                Rectangle r = ContentRectangle;
                return new Rectangle(r.Left, r.Bottom - TitleBar.TabStripHeight, r.Width, TitleBar.TabStripHeight);
            }
        }

        private Rectangle WindowBounds
        {
            get
            {
                Rectangle r = ContentRectangle;
                Rectangle title = TitleBarBounds;
                Rectangle tabs = TabStripBounds;
                int top = r.Top + title.Height;
                int bottom = r.Bottom - tabs.Height;
                return new Rectangle(r.Left, top, r.Width, Math.Max(0, bottom - top));
            }
        }

        private List<TitleBarButton> TitleButtons
        {
            get { return TitleBar.ButtonsFor(SelectedToolWindow, false); }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            ToolWindow window = e.Control as ToolWindow;
            if (window != null)
            {
                window.Dock = DockStyle.None;
                if (FSelected == null && window.State == ToolWindowState.Docked)
                {
                    FSelected = window;
                }
                PerformLayout();
                Invalidate();
            }
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            if (e.Control == FSelected)
            {
                FSelected = null;
            }
            PerformLayout();
            Invalidate();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (FLayingOut)
            {
                return;
            }
            FLayingOut = true;
            try
            {
                ToolWindow selected = SelectedToolWindow;
                Rectangle bounds = WindowBounds;
                foreach (Control c in Controls)
                {
                    ToolWindow window = c as ToolWindow;
                    if (window == null)
                    {
                        continue;
                    }
                    if (window.Dock != DockStyle.None)
                    {
                        // the container places its windows itself (resources may have docked one)
                        window.Dock = DockStyle.None;
                    }
                    if (window == selected)
                    {
                        window.Bounds = bounds;
                        window.Visible = true;
                    }
                    else
                    {
                        window.Visible = false;
                    }
                }
            }
            finally
            {
                FLayingOut = false;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // the docked size of the windows follows a container docked in the host once the dock
            // manager has laid it out (inside a container container, it follows the user's drags)
            if (IsTopLevel && Dock != DockStyle.Fill && Dock != DockStyle.None
                && DockManager != null && DockManager.IsLaidOut && Visible && Width > 0 && Height > 0)
            {
                TakeDockedSize();
            }
        }

        /// <summary>Makes the container's present size the docked size of its windows.</summary>
        internal void TakeDockedSize()
        {
            Size size = ContentRectangle.Size;
            foreach (ToolWindow window in DockedWindows)
            {
                window.DockedSize = size;
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            Invalidate();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ToolWindow selected = SelectedToolWindow;
            Rectangle title = TitleBarBounds;
            if (selected != null && !title.IsEmpty)
            {
                TitleBar.Paint(e.Graphics, title, selected, ContainsFocus, TitleButtons, false);
            }
            FTabBounds.Clear();
            FTabWindows.Clear();
            Rectangle strip = TabStripBounds;
            if (!strip.IsEmpty)
            {
                e.Graphics.FillRectangle(SystemBrushes.ControlLight, strip);
                FTabWindows = DockedWindows;
                FTabBounds = TitleBar.TabBounds(e.Graphics, strip, FTabWindows, false);
                for (int i = 0; i < FTabWindows.Count; i++)
                {
                    TitleBar.PaintTab(e.Graphics, FTabBounds[i], FTabWindows[i], FTabWindows[i] == selected, false);
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            ToolWindow selected = SelectedToolWindow;
            for (int i = 0; i < FTabBounds.Count && i < FTabWindows.Count; i++)
            {
                if (FTabBounds[i].Contains(e.Location))
                {
                    SelectedToolWindow = FTabWindows[i];
                    FTabWindows[i].FocusContent();
                    return;
                }
            }
            Rectangle title = TitleBarBounds;
            if (selected == null || !title.Contains(e.Location))
            {
                return;
            }
            switch (TitleBar.HitTest(title, TitleButtons, e.Location))
            {
                case TitleBarButton.Close:
                    selected.Close();
                    return;
                case TitleBarButton.AutoHide:
                    selected.AutoHide();
                    return;
                case TitleBarButton.Options:
                    ShowOptionsMenu(selected, TitleBar.ButtonBounds(title, TitleButtons.IndexOf(TitleBarButton.Options)));
                    return;
            }
            if (e.Clicks == 2)
            {
                selected.Float();
                return;
            }
            selected.FocusContent();
            FMouseDownOnTitle = true;
            FMouseDownAt = e.Location;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (FMouseDownOnTitle && !FDragging
                && (Math.Abs(e.X - FMouseDownAt.X) > DragThreshold || Math.Abs(e.Y - FMouseDownAt.Y) > DragThreshold))
            {
                ToolWindow selected = SelectedToolWindow;
                if (selected != null && selected.ResolvedCanDrag)
                {
                    FDragging = true;
                    Capture = true;
                    Cursor = Cursors.SizeAll;
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            bool dragged = FDragging;
            FMouseDownOnTitle = false;
            FDragging = false;
            if (!dragged)
            {
                return;
            }
            Capture = false;
            Cursor = Cursors.Default;
            ToolWindow selected = SelectedToolWindow;
            Control host = DockManager != null ? DockManager.HostContainerControl : null;
            if (selected == null || host == null)
            {
                return;
            }
            // dropped near an edge of the host: the container (with the containers around it) docks there
            Point p = host.PointToClient(PointToScreen(e.Location));
            Rectangle area = host.ClientRectangle;
            DockStyle side = DockStyle.None;
            int best = DockEdgeDistance;
            if (p.X - area.Left < best) { best = p.X - area.Left; side = DockStyle.Left; }
            if (area.Right - p.X < best) { best = area.Right - p.X; side = DockStyle.Right; }
            if (p.Y - area.Top < best) { best = p.Y - area.Top; side = DockStyle.Top; }
            if (area.Bottom - p.Y < best) { side = DockStyle.Bottom; }
            if (side != DockStyle.None && selected.CanDockHostAt(side))
            {
                DockManager.MoveToSide(this, side);
            }
        }

        private void ShowOptionsMenu(ToolWindow aWindow, Rectangle aButton)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            if (aWindow.ResolvedCanFloat)
            {
                menu.Items.Add("Floating", null, delegate { aWindow.Float(); });
            }
            if (aWindow.ResolvedCanAutoHide)
            {
                menu.Items.Add("Auto Hide", null, delegate { aWindow.AutoHide(); });
            }
            if (aWindow.ResolvedCanClose)
            {
                menu.Items.Add("Close", null, delegate { aWindow.Close(); });
            }
            menu.Closed += delegate { BeginInvoke((MethodInvoker)menu.Dispose); };
            menu.Show(this, new Point(aButton.Left, aButton.Bottom));
        }
    }
}
