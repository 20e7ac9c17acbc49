// Stands in for ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel: the strip at one side of the
// host that shows a tab for each tool window auto-hidden at that side; clicking a tab slides the
// window out (or back in). The strip is shown only while it has tabs.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ActiproSoftware.UIStudio.Dock
{
    public partial class AutoHideTabStripPanel : Panel
    {
        internal const int StripThickness = 24;

        private DockManager FDockManager;
        private readonly List<ToolWindow> FTabs = new List<ToolWindow>();
        private List<Rectangle> FTabBounds = new List<Rectangle>();

        public AutoHideTabStripPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        /// <summary>The dock manager the strip belongs to; setting it registers the strip.</summary>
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
                    FDockManager.UnregisterStrip(this);
                }
                FDockManager = value;
                if (FDockManager != null)
                {
                    FDockManager.RegisterStrip(this);
                }
            }
        }

        /// <summary>The tool windows that have a tab on the strip.</summary>
        internal IList<ToolWindow> Tabs
        {
            get { return FTabs.AsReadOnly(); }
        }

        private bool IsVertical
        {
            get { return Dock == DockStyle.Left || Dock == DockStyle.Right; }
        }

        internal void AddTab(ToolWindow aWindow)
        {
            if (!FTabs.Contains(aWindow))
            {
                FTabs.Add(aWindow);
            }
            UpdateStrip();
        }

        internal void RemoveTab(ToolWindow aWindow)
        {
            FTabs.Remove(aWindow);
            UpdateStrip();
        }

        /// <summary>Shows the strip, at its thickness, while it has tabs.</summary>
        internal void UpdateStrip()
        {
            if (IsVertical)
            {
                Width = StripThickness;
            }
            else if (Dock == DockStyle.Top || Dock == DockStyle.Bottom)
            {
                Height = StripThickness;
            }
            Visible = FTabs.Count > 0;
            Invalidate();
        }

        protected override void OnDockChanged(System.EventArgs e)
        {
            base.OnDockChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.FillRectangle(SystemBrushes.Control, ClientRectangle);
            FTabBounds = TitleBar.TabBounds(e.Graphics, ClientRectangle, FTabs, IsVertical);
            for (int i = 0; i < FTabs.Count; i++)
            {
                bool showing = FDockManager != null && FDockManager.IsAutoHidePopupShowing(FTabs[i]);
                TitleBar.PaintTab(e.Graphics, FTabBounds[i], FTabs[i], showing, IsVertical);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left || FDockManager == null)
            {
                return;
            }
            for (int i = 0; i < FTabBounds.Count && i < FTabs.Count; i++)
            {
                if (FTabBounds[i].Contains(e.Location))
                {
                    FDockManager.ToggleAutoHidePopup(FTabs[i]);
                    return;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && FDockManager != null)
            {
                FDockManager.UnregisterStrip(this);
            }
            base.Dispose(disposing);
        }
    }
}
