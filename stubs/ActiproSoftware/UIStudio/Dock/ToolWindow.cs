// Stands in for ActiproSoftware.UIStudio.Dock.ToolWindow: a window its dock manager docks in a tool
// window container at a side of the host, with its docked size; it can be auto-hidden to a tab on
// the side's strip, floated, closed and activated again, as far as its Can* settings allow.
using System;
using System.Drawing;
using System.Windows.Forms;
using ActiproSoftware.ComponentModel;

namespace ActiproSoftware.UIStudio.Dock
{
    public partial class ToolWindow : TabbedMdiWindow
    {
        private DockManager FDockManager;
        private Size FDockedSize = new Size(200, 200);
        private ToolWindowState FState = ToolWindowState.Docked;
        // the container the window returns to when it is docked again after auto-hide, float or close
        private ToolWindowContainer FHomeContainer;
        private Form FFloatingForm;

        public ToolWindow()
        {
            CanClose = DefaultableBoolean.Default;
            CanFloat = DefaultableBoolean.Default;
        }

        public DefaultableBoolean CanClose { get; set; }
        public DefaultableBoolean CanFloat { get; set; }
        public DefaultableBoolean CanAutoHide { get; set; }
        public DefaultableBoolean CanAttach { get; set; }
        public DefaultableBoolean CanBecomeDocument { get; set; }
        public DefaultableBoolean CanDockHostTop { get; set; }
        public DefaultableBoolean CanDockHostBottom { get; set; }
        public DefaultableBoolean CanDockHostLeft { get; set; }
        public DefaultableBoolean CanDockHostRight { get; set; }
        public DefaultableBoolean CanDrag { get; set; }
        public DefaultableBoolean CanResize { get; set; }
        public DefaultableBoolean HasOptions { get; set; }

        private DefaultableBoolean FHasTitleBar;
        public DefaultableBoolean HasTitleBar
        {
            get { return FHasTitleBar; }
            set
            {
                FHasTitleBar = value;
                if (Parent != null)
                {
                    Parent.PerformLayout();
                    Parent.Invalidate();
                }
            }
        }

        /// <summary>The size the window takes when docked at a side of the host: its width at the
        /// left or right, its height at the top or bottom.</summary>
        public Size DockedSize
        {
            get { return FDockedSize; }
            set { FDockedSize = value; }
        }

        /// <summary>The dock manager that lays the window out; setting it registers the window.</summary>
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
                    FDockManager.UnregisterToolWindow(this);
                }
                FDockManager = value;
                if (FDockManager != null)
                {
                    FDockManager.RegisterToolWindow(this);
                }
            }
        }

        /// <summary>The tool window container that shows the window; null while it is auto-hidden,
        /// floating or closed.</summary>
        public ToolWindowContainer ToolWindowContainer
        {
            get { return FState == ToolWindowState.Docked ? Parent as ToolWindowContainer : null; }
        }

        /// <summary>Where the window currently is.</summary>
        public ToolWindowState State
        {
            get { return FState; }
        }

        internal ToolWindowContainer HomeContainer
        {
            get { return FHomeContainer ?? Parent as ToolWindowContainer; }
            set { FHomeContainer = value; }
        }

        internal void SetState(ToolWindowState aState)
        {
            if (FState != aState)
            {
                FState = aState;
                OnDockChanged(EventArgs.Empty);
            }
        }

        internal void RaiseDockChanged()
        {
            OnDockChanged(EventArgs.Empty);
        }

        internal bool ResolvedCanClose
        {
            get { return CanClose.Resolve(FDockManager == null || FDockManager.ToolWindowsCanClose); }
        }

        internal bool ResolvedCanFloat
        {
            get { return CanFloat.Resolve(FDockManager == null || FDockManager.ToolWindowsCanFloat); }
        }

        internal bool ResolvedCanAutoHide
        {
            get { return CanAutoHide.Resolve(true) && FDockManager != null && FDockManager.HasAutoHideStrips; }
        }

        internal bool ResolvedHasTitleBar
        {
            get { return HasTitleBar.Resolve(true); }
        }

        internal bool ResolvedHasOptions
        {
            get { return HasOptions.Resolve(true) && (ResolvedCanClose || ResolvedCanFloat || ResolvedCanAutoHide); }
        }

        internal bool ResolvedCanResize
        {
            get { return CanResize.Resolve(true); }
        }

        internal bool ResolvedCanDrag
        {
            get { return CanDrag.Resolve(true); }
        }

        internal bool CanDockHostAt(DockStyle aSide)
        {
            switch (aSide)
            {
                case DockStyle.Left: return CanDockHostLeft.Resolve(true);
                case DockStyle.Right: return CanDockHostRight.Resolve(true);
                case DockStyle.Top: return CanDockHostTop.Resolve(true);
                case DockStyle.Bottom: return CanDockHostBottom.Resolve(true);
                default: return false;
            }
        }

        internal override Image CaptionImage
        {
            get
            {
                if (FDockManager != null && FDockManager.ImageList != null
                    && ImageIndex >= 0 && ImageIndex < FDockManager.ImageList.Images.Count)
                {
                    return FDockManager.ImageList.Images[ImageIndex];
                }
                return null;
            }
        }

        /// <summary>Shows the window where it is (opening it again if closed, sliding it out if
        /// auto-hidden, selecting its tab if docked) and gives it the focus.</summary>
        public void Activate()
        {
            switch (FState)
            {
                case ToolWindowState.Closed:
                    Open();
                    break;
                case ToolWindowState.AutoHide:
                    if (FDockManager != null)
                    {
                        FDockManager.ShowAutoHidePopup(this);
                    }
                    break;
                case ToolWindowState.Floating:
                    if (FFloatingForm != null)
                    {
                        FFloatingForm.Activate();
                    }
                    break;
                default:
                    ToolWindowContainer container = Parent as ToolWindowContainer;
                    if (container != null)
                    {
                        container.SelectedToolWindow = this;
                    }
                    break;
            }
            FocusContent();
        }

        /// <summary>Closes the window: it is no longer shown until activated again.</summary>
        public void Close()
        {
            if (FState == ToolWindowState.Closed)
            {
                return;
            }
            if (FState == ToolWindowState.AutoHide && FDockManager != null)
            {
                FDockManager.RemoveAutoHideTab(this);
            }
            if (FState == ToolWindowState.Floating)
            {
                CloseFloatingForm();
            }
            ToolWindowContainer container = Parent as ToolWindowContainer;
            if (container != null)
            {
                FHomeContainer = container;
                Visible = false;
                SetState(ToolWindowState.Closed);
                container.UpdateContent();
            }
            else
            {
                Visible = false;
                SetState(ToolWindowState.Closed);
            }
        }

        /// <summary>Docks the window again in the container it came from.</summary>
        internal void Open()
        {
            ToolWindowContainer home = HomeContainer;
            if (FState == ToolWindowState.AutoHide && FDockManager != null)
            {
                FDockManager.RemoveAutoHideTab(this);
            }
            if (FState == ToolWindowState.Floating)
            {
                CloseFloatingForm();
            }
            if (home != null && Parent != home)
            {
                home.Controls.Add(this);
            }
            SetState(ToolWindowState.Docked);
            Visible = true;
            if (home != null)
            {
                home.SelectedToolWindow = this;
                home.UpdateContent();
            }
        }

        /// <summary>Moves the window to a tab on the auto-hide strip of its container's side.</summary>
        public void AutoHide()
        {
            if (FDockManager != null && FState == ToolWindowState.Docked && ResolvedCanAutoHide)
            {
                FDockManager.AutoHideToolWindow(this);
            }
        }

        /// <summary>Shows the window in a floating window of its own; closing that window docks it again.</summary>
        public void Float()
        {
            if (FState == ToolWindowState.Floating || !ResolvedCanFloat)
            {
                return;
            }
            if (FState == ToolWindowState.AutoHide && FDockManager != null)
            {
                FDockManager.RemoveAutoHideTab(this);
            }
            ToolWindowContainer container = Parent as ToolWindowContainer;
            if (container != null)
            {
                FHomeContainer = container;
            }
            Point screen = IsHandleCreated ? PointToScreen(Point.Empty) : Point.Empty;
            Form form = new Form();
            form.Text = Text;
            form.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            form.ShowInTaskbar = false;
            form.StartPosition = FormStartPosition.Manual;
            form.Location = screen;
            form.ClientSize = FDockedSize;
            Control host = FDockManager != null ? FDockManager.HostContainerControl : null;
            Form owner = host != null ? host.FindForm() : null;
            form.Controls.Add(this);
            Dock = DockStyle.Fill;
            Visible = true;
            FFloatingForm = form;
            form.FormClosing += FloatingForm_FormClosing;
            SetState(ToolWindowState.Floating);
            if (container != null)
            {
                container.UpdateContent();
            }
            if (owner != null)
            {
                form.Show(owner);
            }
            else
            {
                form.Show();
            }
        }

        private void FloatingForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (FFloatingForm == null)
            {
                return;
            }
            // closing the floating window docks the tool window again where it came from
            FDockedSize = FFloatingForm.ClientSize;
            FFloatingForm.FormClosing -= FloatingForm_FormClosing;
            FFloatingForm.Controls.Remove(this);
            FFloatingForm = null;
            Dock = DockStyle.None;
            Open();
        }

        private void CloseFloatingForm()
        {
            Form form = FFloatingForm;
            if (form == null)
            {
                return;
            }
            FDockedSize = form.ClientSize;
            form.FormClosing -= FloatingForm_FormClosing;
            FFloatingForm = null;
            form.Controls.Remove(this);
            Dock = DockStyle.None;
            form.Close();
            form.Dispose();
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (FDockManager != null)
            {
                FDockManager.SetFocusedToolWindow(this);
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (FDockManager != null && FDockManager.FocusedToolWindow == this)
            {
                FDockManager.SetFocusedToolWindow(null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (FDockManager != null)
                {
                    FDockManager.UnregisterToolWindow(this);
                }
                if (FFloatingForm != null)
                {
                    FFloatingForm.FormClosing -= FloatingForm_FormClosing;
                    FFloatingForm.Dispose();
                    FFloatingForm = null;
                }
            }
            base.Dispose(disposing);
        }
    }
}
