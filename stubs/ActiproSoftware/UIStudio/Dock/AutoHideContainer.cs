// Stands in for ActiproSoftware.UIStudio.Dock.AutoHideContainer: the pane that slides out over the
// host, beside its auto-hide strip, showing the auto-hidden tool window whose tab was clicked, with
// a title bar whose pin docks the window again. It slides back in when the focus leaves it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ActiproSoftware.UIStudio.Dock
{
    public partial class AutoHideContainer : Panel
    {
        private DockManager FDockManager;
        private AutoHideTabStripPanel FStrip;
        private ToolWindow FWindow;

        public AutoHideContainer()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            BorderStyle = BorderStyle.FixedSingle;
        }

        /// <summary>The dock manager the container belongs to; setting it registers the container.</summary>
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
                    FDockManager.UnregisterAutoHideContainer(this);
                }
                FDockManager = value;
                if (FDockManager != null)
                {
                    FDockManager.RegisterAutoHideContainer(this);
                }
            }
        }

        /// <summary>The strip whose tabs this container slides out.</summary>
        public AutoHideTabStripPanel AutoHideTabStripPanel
        {
            get { return FStrip; }
            set { FStrip = value; }
        }

        /// <summary>The auto-hidden window shown now; null while the container is slid in.</summary>
        internal ToolWindow ShownWindow
        {
            get { return FWindow; }
        }

        private List<TitleBarButton> TitleButtons
        {
            get { return TitleBar.ButtonsFor(FWindow, true); }
        }

        private Rectangle TitleBarBounds
        {
            get { return new Rectangle(0, 0, ClientSize.Width, TitleBar.Height); }
        }

        /// <summary>Slides the window out beside the strip, at its docked size.</summary>
        internal void ShowWindow(ToolWindow aWindow)
        {
            FWindow = aWindow;
            if (aWindow.Parent != this)
            {
                Controls.Add(aWindow);
            }
            Control host = Parent;
            Rectangle strip = FStrip != null ? FStrip.Bounds : Rectangle.Empty;
            DockStyle side = FStrip != null ? FStrip.Dock : DockStyle.Left;
            Size size = aWindow.DockedSize;
            Rectangle area = host != null ? host.DisplayRectangle : new Rectangle(Point.Empty, size);
            Dock = DockStyle.None;
            switch (side)
            {
                case DockStyle.Right:
                    Bounds = new Rectangle(strip.Left - size.Width, strip.Top, size.Width, strip.Height);
                    break;
                case DockStyle.Top:
                    Bounds = new Rectangle(strip.Left, strip.Bottom, strip.Width, size.Height);
                    break;
                case DockStyle.Bottom:
                    Bounds = new Rectangle(strip.Left, strip.Top - size.Height, strip.Width, size.Height);
                    break;
                default:
                    if (strip.IsEmpty)
                    {
                        strip = new Rectangle(area.Left, area.Top, 0, area.Height);
                    }
                    Bounds = new Rectangle(strip.Right, strip.Top, size.Width, strip.Height);
                    break;
            }
            Rectangle inner = ClientRectangle;
            aWindow.Bounds = new Rectangle(0, TitleBar.Height, inner.Width, Math.Max(0, inner.Height - TitleBar.Height));
            aWindow.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            aWindow.Visible = true;
            Visible = true;
            BringToFront();
            aWindow.FocusContent();
            Invalidate();
            if (FStrip != null)
            {
                FStrip.Invalidate();
            }
        }

        /// <summary>Slides the shown window back in.</summary>
        internal void HideWindow()
        {
            if (FWindow != null)
            {
                FWindow.Visible = false;
                FWindow.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                FWindow = null;
            }
            Visible = false;
            if (FStrip != null)
            {
                FStrip.Invalidate();
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (FWindow != null && FDockManager != null)
            {
                FDockManager.HideAutoHidePopup(this);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (FWindow != null)
            {
                TitleBar.Paint(e.Graphics, TitleBarBounds, FWindow, ContainsFocus, TitleButtons, true);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            ToolWindow window = FWindow;
            if (window == null || e.Button != MouseButtons.Left || !TitleBarBounds.Contains(e.Location))
            {
                return;
            }
            switch (TitleBar.HitTest(TitleBarBounds, TitleButtons, e.Location))
            {
                case TitleBarButton.Close:
                    window.Close();
                    break;
                case TitleBarButton.AutoHide:
                    // the pin docks the window again where it came from
                    window.Open();
                    break;
                default:
                    window.FocusContent();
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && FDockManager != null)
            {
                FDockManager.UnregisterAutoHideContainer(this);
            }
            base.Dispose(disposing);
        }
    }
}
