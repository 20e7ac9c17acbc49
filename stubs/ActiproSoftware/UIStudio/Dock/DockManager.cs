// Stands in for ActiproSoftware.UIStudio.Dock.DockManager: the component that docks a host
// control's tool windows. It keeps the tool windows, tool window containers, container containers,
// auto-hide strips and auto-hide containers that name it; when initialization ends it docks each
// container at its side of the host with its tool windows' docked size (a container that names no
// side goes to the left, the largest one fills the rest), auto-hides, slides out, closes and
// re-docks tool windows, tracks the focused one, and saves and loads the layout (DockManager.Layout.cs).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ActiproSoftware.UIStudio.Dock
{
    public partial class DockManager : Component, ISupportInitialize
    {
        private static readonly DockStyle[] FStripSides = { DockStyle.Left, DockStyle.Right, DockStyle.Top, DockStyle.Bottom };

        private readonly ToolWindowCollection FToolWindows = new ToolWindowCollection();
        private readonly List<DockContainer> FContainers = new List<DockContainer>();
        private readonly List<AutoHideTabStripPanel> FStrips = new List<AutoHideTabStripPanel>();
        private readonly List<AutoHideContainer> FAutoHideContainers = new List<AutoHideContainer>();
        private Control FHostContainerControl;
        private DocumentMdiStyle FDocumentMdiStyle = DocumentMdiStyle.TabbedMdi;
        private ImageList FImageList;
        private bool FToolWindowsCanClose = true;
        private bool FToolWindowsCanFloat = true;
        private ToolWindow FFocusedToolWindow;
        private int FInitCount;
        private bool FLaidOut;

        public DockManager()
        {
        }

        public DockManager(IContainer container)
            : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        /// <summary>Raised after the user has dragged a tool window by its title bar to a side of the
        /// host (not by a resize, an auto-hide or a re-dock).</summary>
        public event EventHandler ToolWindowDragged;

        /// <summary>Raised when an auto-hidden tool window that was slid out slides back in.</summary>
        public event TabbedMdiWindowEventHandler AutoHideToolWindowHiding;

        /// <summary>How the windows sharing a container are presented (HideTabStrips: no tabs).</summary>
        public DocumentMdiStyle DocumentMdiStyle
        {
            get { return FDocumentMdiStyle; }
            set
            {
                FDocumentMdiStyle = value;
                foreach (DockContainer container in FContainers)
                {
                    container.PerformLayout();
                    container.Invalidate();
                }
            }
        }

        /// <summary>The control whose sides the containers are docked at.</summary>
        public Control HostContainerControl
        {
            get { return FHostContainerControl; }
            set
            {
                if (FHostContainerControl == value)
                {
                    return;
                }
                if (FHostContainerControl != null)
                {
                    FHostContainerControl.HandleCreated -= Host_HandleCreated;
                }
                FHostContainerControl = value;
                if (FHostContainerControl != null)
                {
                    FHostContainerControl.HandleCreated += Host_HandleCreated;
                }
            }
        }

        /// <summary>The images tool windows show by their ImageIndex.</summary>
        public ImageList ImageList
        {
            get { return FImageList; }
            set
            {
                FImageList = value;
                InvalidateAll();
            }
        }

        /// <summary>Whether tool windows whose CanClose is Default may be closed.</summary>
        public bool ToolWindowsCanClose
        {
            get { return FToolWindowsCanClose; }
            set
            {
                FToolWindowsCanClose = value;
                InvalidateAll();
            }
        }

        /// <summary>Whether tool windows whose CanFloat is Default may be floated.</summary>
        public bool ToolWindowsCanFloat
        {
            get { return FToolWindowsCanFloat; }
            set
            {
                FToolWindowsCanFloat = value;
                InvalidateAll();
            }
        }

        /// <summary>The tool windows of this manager.</summary>
        public ToolWindowCollection ToolWindows
        {
            get { return FToolWindows; }
        }

        /// <summary>The tool window that holds the focus; null when none does.</summary>
        public ToolWindow FocusedToolWindow
        {
            get { return FFocusedToolWindow; }
        }

        /// <summary>True once the manager has laid its containers out in the host.</summary>
        internal bool IsLaidOut
        {
            get { return FLaidOut; }
        }

        internal bool HasAutoHideStrips
        {
            get { return FStrips.Count > 0; }
        }

        public void BeginInit()
        {
            FInitCount++;
        }

        public void EndInit()
        {
            if (FInitCount > 0)
            {
                FInitCount--;
            }
            if (FInitCount == 0)
            {
                LayOut();
            }
        }

        /// <summary>Closes every tool window that is shown (docked or floating); with
        /// includeAutoHidden, also those auto-hidden to a strip.</summary>
        public void CloseAllActiveToolWindows(bool includeAutoHidden)
        {
            foreach (ToolWindow window in new List<ToolWindow>(FToolWindows))
            {
                if (window.State == ToolWindowState.Docked || window.State == ToolWindowState.Floating
                    || (includeAutoHidden && window.State == ToolWindowState.AutoHide))
                {
                    window.Close();
                }
            }
        }

        private void Host_HandleCreated(object sender, EventArgs e)
        {
            if (!FLaidOut && FInitCount == 0)
            {
                LayOut();
            }
        }

        /// <summary>Docks each top-level container at its side with its docked size, and shows only
        /// what has something to show.</summary>
        private void LayOut()
        {
            Control host = FHostContainerControl;
            if (host == null)
            {
                return;
            }
            host.SuspendLayout();
            try
            {
                AssignStripSides(host);
                foreach (AutoHideContainer popup in FAutoHideContainers)
                {
                    popup.Dock = DockStyle.None;
                    popup.Visible = false;
                }
                AssignContainerSides(host);
                // inner containers first, so that the outer ones see what their children show
                foreach (DockContainer container in FContainers)
                {
                    if (container is ToolWindowContainer)
                    {
                        container.UpdateContent();
                    }
                }
                foreach (DockContainer container in FContainers)
                {
                    if (container is DockContainerContainer)
                    {
                        container.UpdateContent();
                    }
                }
                foreach (DockContainer container in FContainers)
                {
                    if (container.Parent == host)
                    {
                        container.ApplyDockedSize();
                    }
                }
                foreach (AutoHideTabStripPanel strip in FStrips)
                {
                    strip.UpdateStrip();
                }
            }
            finally
            {
                host.ResumeLayout(true);
            }
            FLaidOut = true;
        }

        private void AssignStripSides(Control host)
        {
            List<DockStyle> used = new List<DockStyle>();
            foreach (AutoHideTabStripPanel strip in FStrips)
            {
                if (strip.Dock != DockStyle.None && strip.Dock != DockStyle.Fill)
                {
                    used.Add(strip.Dock);
                }
            }
            foreach (AutoHideTabStripPanel strip in FStrips)
            {
                if (strip.Dock == DockStyle.None || strip.Dock == DockStyle.Fill)
                {
                    foreach (DockStyle side in FStripSides)
                    {
                        if (!used.Contains(side))
                        {
                            strip.Dock = side;
                            used.Add(side);
                            break;
                        }
                    }
                }
            }
        }

        private void AssignContainerSides(Control host)
        {
            List<DockContainer> undocked = new List<DockContainer>();
            bool hasFill = false;
            foreach (Control c in host.Controls)
            {
                if (c.Dock == DockStyle.Fill)
                {
                    hasFill = true;
                }
            }
            foreach (DockContainer container in FContainers)
            {
                if (container.Parent == host && container.Dock == DockStyle.None)
                {
                    undocked.Add(container);
                }
            }
            if (undocked.Count == 0)
            {
                return;
            }
            DockContainer fill = null;
            if (!hasFill)
            {
                int largest = -1;
                foreach (DockContainer container in undocked)
                {
                    Size s = container.PreferredDockedSize;
                    int area = s.Width * s.Height;
                    if (area > largest)
                    {
                        largest = area;
                        fill = container;
                    }
                }
            }
            foreach (DockContainer container in undocked)
            {
                container.Dock = container == fill ? DockStyle.Fill : DockStyle.Left;
            }
            if (fill != null)
            {
                // the filling control is docked last, that is, it comes first in the z-order
                host.Controls.SetChildIndex(fill, 0);
            }
        }

        /// <summary>Docks the top-level container holding aContainer at the given side of the host.</summary>
        internal void MoveToSide(DockContainer aContainer, DockStyle aSide)
        {
            Control host = FHostContainerControl;
            Control top = aContainer;
            while (top.Parent is DockContainerContainer)
            {
                top = top.Parent;
            }
            DockContainer topContainer = top as DockContainer;
            if (host == null || topContainer == null || top.Parent != host || top.Dock == aSide)
            {
                return;
            }
            host.SuspendLayout();
            try
            {
                bool wasFill = top.Dock == DockStyle.Fill;
                top.Dock = aSide;
                topContainer.ApplyDockedSize();
                // outermost after the auto-hide strips: docked before every other container
                int strips = 0;
                foreach (AutoHideTabStripPanel strip in FStrips)
                {
                    if (strip.Parent == host)
                    {
                        strips++;
                    }
                }
                host.Controls.SetChildIndex(top, Math.Max(0, host.Controls.Count - 1 - strips));
                if (wasFill)
                {
                    FillWithLargest(host, topContainer);
                }
            }
            finally
            {
                host.ResumeLayout(true);
            }
            foreach (ToolWindow window in FToolWindows)
            {
                if (window.State == ToolWindowState.Docked && window.Parent != null && (window.Parent == top || top.Contains(window)))
                {
                    window.RaiseDockChanged();
                }
            }
            RaiseToolWindowDragged();
        }

        private void FillWithLargest(Control host, DockContainer aExcept)
        {
            DockContainer fill = null;
            int largest = -1;
            foreach (DockContainer container in FContainers)
            {
                if (container == aExcept || container.Parent != host || !container.HasContent)
                {
                    continue;
                }
                Size s = container.Size;
                if (s.Width * s.Height > largest)
                {
                    largest = s.Width * s.Height;
                    fill = container;
                }
            }
            if (fill != null)
            {
                fill.Dock = DockStyle.Fill;
                host.Controls.SetChildIndex(fill, 0);
            }
        }

        internal void RegisterToolWindow(ToolWindow aWindow)
        {
            FToolWindows.Add(aWindow);
        }

        internal void UnregisterToolWindow(ToolWindow aWindow)
        {
            FToolWindows.Remove(aWindow);
            if (FFocusedToolWindow == aWindow)
            {
                FFocusedToolWindow = null;
            }
        }

        internal void RegisterContainer(DockContainer aContainer)
        {
            if (!FContainers.Contains(aContainer))
            {
                FContainers.Add(aContainer);
            }
        }

        internal void UnregisterContainer(DockContainer aContainer)
        {
            FContainers.Remove(aContainer);
        }

        internal void RegisterStrip(AutoHideTabStripPanel aStrip)
        {
            if (!FStrips.Contains(aStrip))
            {
                FStrips.Add(aStrip);
            }
        }

        internal void UnregisterStrip(AutoHideTabStripPanel aStrip)
        {
            FStrips.Remove(aStrip);
        }

        internal void RegisterAutoHideContainer(AutoHideContainer aContainer)
        {
            if (!FAutoHideContainers.Contains(aContainer))
            {
                FAutoHideContainers.Add(aContainer);
            }
        }

        internal void UnregisterAutoHideContainer(AutoHideContainer aContainer)
        {
            FAutoHideContainers.Remove(aContainer);
        }

        internal void SetFocusedToolWindow(ToolWindow aWindow)
        {
            FFocusedToolWindow = aWindow;
        }

        internal void RaiseToolWindowDragged()
        {
            EventHandler handler = ToolWindowDragged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void InvalidateAll()
        {
            foreach (DockContainer container in FContainers)
            {
                container.PerformLayout();
                container.Invalidate();
            }
            foreach (AutoHideTabStripPanel strip in FStrips)
            {
                strip.Invalidate();
            }
        }

        private AutoHideTabStripPanel StripFor(DockStyle aSide)
        {
            foreach (AutoHideTabStripPanel strip in FStrips)
            {
                if (strip.Dock == aSide)
                {
                    return strip;
                }
            }
            return FStrips.Count > 0 ? FStrips[0] : null;
        }

        private AutoHideTabStripPanel StripHolding(ToolWindow aWindow)
        {
            foreach (AutoHideTabStripPanel strip in FStrips)
            {
                if (strip.Tabs.Contains(aWindow))
                {
                    return strip;
                }
            }
            return null;
        }

        private AutoHideContainer PopupFor(AutoHideTabStripPanel aStrip)
        {
            foreach (AutoHideContainer popup in FAutoHideContainers)
            {
                if (popup.AutoHideTabStripPanel == aStrip)
                {
                    return popup;
                }
            }
            AutoHideContainer created = new AutoHideContainer();
            created.AutoHideTabStripPanel = aStrip;
            created.DockManager = this;
            created.Visible = false;
            Control host = aStrip.Parent ?? FHostContainerControl;
            if (host != null)
            {
                host.Controls.Add(created);
            }
            return created;
        }

        /// <summary>Moves a docked tool window to a tab on the strip at its container's side.</summary>
        internal void AutoHideToolWindow(ToolWindow aWindow)
        {
            ToolWindowContainer container = aWindow.Parent as ToolWindowContainer;
            if (container == null)
            {
                return;
            }
            AutoHideTabStripPanel strip = StripFor(container.HostSide);
            if (strip == null)
            {
                return;
            }
            aWindow.HomeContainer = container;
            aWindow.Visible = false;
            aWindow.SetState(ToolWindowState.AutoHide);
            container.UpdateContent();
            strip.AddTab(aWindow);
        }

        /// <summary>Takes an auto-hidden window's tab off its strip (it is being docked, floated or closed).</summary>
        internal void RemoveAutoHideTab(ToolWindow aWindow)
        {
            foreach (AutoHideContainer popup in FAutoHideContainers)
            {
                if (popup.ShownWindow == aWindow)
                {
                    HideAutoHidePopup(popup);
                }
            }
            AutoHideTabStripPanel strip = StripHolding(aWindow);
            if (strip != null)
            {
                strip.RemoveTab(aWindow);
            }
        }

        internal bool IsAutoHidePopupShowing(ToolWindow aWindow)
        {
            foreach (AutoHideContainer popup in FAutoHideContainers)
            {
                if (popup.ShownWindow == aWindow && popup.Visible)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>Slides an auto-hidden window out beside its strip.</summary>
        internal void ShowAutoHidePopup(ToolWindow aWindow)
        {
            AutoHideTabStripPanel strip = StripHolding(aWindow);
            if (strip == null)
            {
                return;
            }
            foreach (AutoHideContainer other in new List<AutoHideContainer>(FAutoHideContainers))
            {
                if (other.ShownWindow != null && other.ShownWindow != aWindow)
                {
                    HideAutoHidePopup(other);
                }
            }
            PopupFor(strip).ShowWindow(aWindow);
        }

        internal void ToggleAutoHidePopup(ToolWindow aWindow)
        {
            foreach (AutoHideContainer popup in FAutoHideContainers)
            {
                if (popup.ShownWindow == aWindow)
                {
                    HideAutoHidePopup(popup);
                    return;
                }
            }
            ShowAutoHidePopup(aWindow);
        }

        /// <summary>Slides the window a popup shows back in, telling AutoHideToolWindowHiding first.</summary>
        internal void HideAutoHidePopup(AutoHideContainer aPopup)
        {
            ToolWindow window = aPopup.ShownWindow;
            if (window == null)
            {
                return;
            }
            if (aPopup.Width > 0 && aPopup.Height > 0)
            {
                window.DockedSize = aPopup.Size;
            }
            TabbedMdiWindowEventHandler handler = AutoHideToolWindowHiding;
            if (handler != null)
            {
                handler(this, new TabbedMdiWindowEventArgs(window));
            }
            aPopup.HideWindow();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && FHostContainerControl != null)
            {
                FHostContainerControl.HandleCreated -= Host_HandleCreated;
            }
            base.Dispose(disposing);
        }
    }
}
