using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// A popup panel that shows on its own, without an editor owning it (its "empty edit"): at a
    /// point, below a grid column header or below a grid cell. It closes by code
    /// (ClosePopupByOwnerEdit), by its buttons, or on a click outside, as its options say.
    /// EmptyEditPopup and EmptyEditClosed tell when it opens and closes. As the PopupControl of a
    /// PopupContainerEdit it works as the DevExpress one does.
    /// </summary>
    public partial class DevExpressPopupContainerControl : PopupContainerControl
    {
        private ToolStripDropDown FDropDown;
        private ToolStripControlHost FHost;
        private Panel FFrame;
        private FlowLayoutPanel FButtons;
        private Control FHomeParent;
        private Control FLinkEditor;
        private bool FOpenedForLinkEditor;
        private PopupCloseMode FCloseMode = PopupCloseMode.Normal;
        private bool FClosingByCode;

        public DevExpressPopupContainerControl()
        {
            CloseOnLostFocus = true;
            CloseOnOuterMouseClick = true;
            AutoSetPopupFormMinWidth = true;
            ShowPopupCloseButton = true;
            PopupSizeable = true;
            CustomPopupFormBackColor = Color.Empty;
            CustomPopupFormButtonStyle = PopupFormButtonStyle.NoButtons;
        }

        public DevExpressPopupContainerControl(System.ComponentModel.IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        /// <summary>Raised when the popup opens on its own.</summary>
        public event EventHandler EmptyEditPopup;

        /// <summary>Raised when the popup that opened on its own closes.</summary>
        public event ClosedEventHandler EmptyEditClosed;

        /// <summary>The size of the popup; Empty: the panel's own size.</summary>
        public Size PopupFormSize { get; set; }

        /// <summary>The smallest size of the popup.</summary>
        public Size PopupFormMinSize { get; set; }

        /// <summary>True: the popup has a grip to resize it.</summary>
        [DefaultValue(true)]
        public bool PopupSizeable { get; set; }

        /// <summary>True: the popup has a close button.</summary>
        [DefaultValue(true)]
        public bool ShowPopupCloseButton { get; set; }

        /// <summary>The background of the popup; Empty: the panel's own.</summary>
        public Color CustomPopupFormBackColor { get; set; }

        /// <summary>The buttons at the foot of the popup.</summary>
        [DefaultValue(PopupFormButtonStyle.NoButtons)]
        public PopupFormButtonStyle CustomPopupFormButtonStyle { get; set; }

        /// <summary>True: a popup shown below a grid column is at least as wide as the column.</summary>
        [DefaultValue(true)]
        public bool AutoSetPopupFormMinWidth { get; set; }

        /// <summary>True: the popup closes when the program loses the focus to another window.</summary>
        [DefaultValue(true)]
        public bool CloseOnLostFocus { get; set; }

        /// <summary>True: a click outside the popup closes it.</summary>
        [DefaultValue(true)]
        public bool CloseOnOuterMouseClick { get; set; }

        /// <summary>
        /// The control the popup belongs to (a chart showing it as a hover hint): while it is
        /// open, IsPopupOpenedForLinkEditor is true and the popup closes when that control goes.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Control SetLinkEditor
        {
            set
            {
                if (FLinkEditor != null) FLinkEditor.VisibleChanged -= LinkEditor_VisibleChanged;
                FLinkEditor = value;
                if (FLinkEditor != null) FLinkEditor.VisibleChanged += LinkEditor_VisibleChanged;
            }
        }

        /// <summary>True while the popup is open on its own.</summary>
        [Browsable(false)]
        public bool IsPopupOpen { get { return FDropDown != null && FDropDown.Visible; } }

        /// <summary>True while the popup is open for the control given with SetLinkEditor.</summary>
        [Browsable(false)]
        public bool IsPopupOpenedForLinkEditor { get { return IsPopupOpen && FOpenedForLinkEditor; } }

        /// <summary>Opens the popup at a point of the control the panel is placed on.</summary>
        public void Show(Point aPoint)
        {
            Control home = HomeParent;
            Point screen = home != null ? home.PointToScreen(aPoint) : aPoint;
            OpenAt(screen, Size.Empty);
        }

        /// <summary>Opens the popup below a column header of a grid view.</summary>
        public void Show(GridView aView, GridColumn aColumn)
        {
            if (aView == null || aView.GridControl == null) return;
            GridViewInfo info = aView.GetViewInfo() as GridViewInfo;
            DevExpress.XtraGrid.Drawing.GridColumnInfoArgs header = info == null ? null : info.ColumnsInfo[aColumn];
            Rectangle r = header != null ? header.Bounds : info != null ? info.ViewRects.ColumnPanel : aView.GridControl.ClientRectangle;
            OpenBelow(aView.GridControl, r);
        }

        /// <summary>Opens the popup below a cell of a grid view.</summary>
        public void Show(GridView aView, int aRowHandle, GridColumn aColumn)
        {
            if (aView == null || aView.GridControl == null) return;
            GridViewInfo info = aView.GetViewInfo() as GridViewInfo;
            GridCellInfo cell = info == null ? null : info.GetGridCellInfo(aRowHandle, aColumn);
            if (cell == null)
            {
                Show(aView, aColumn);
                return;
            }
            OpenBelow(aView.GridControl, cell.Bounds);
        }

        /// <summary>Closes the popup that opened on its own (as a normal close).</summary>
        public void ClosePopupByOwnerEdit()
        {
            if (OwnerEdit != null && OwnerEdit.IsPopupOpen)
            {
                OwnerEdit.ClosePopup();
                return;
            }
            ClosePopup(PopupCloseMode.Normal);
        }

        private Control HomeParent
        {
            get
            {
                if (FHomeParent == null && Parent != null && !(Parent is ToolStrip) && Parent != FFrame) FHomeParent = Parent;
                return FHomeParent;
            }
        }

        private void OpenBelow(Control aOwner, Rectangle aBounds)
        {
            Point screen = aOwner.PointToScreen(new Point(aBounds.Left, aBounds.Bottom));
            OpenAt(screen, AutoSetPopupFormMinWidth ? new Size(aBounds.Width, 0) : Size.Empty);
        }

        private void OpenAt(Point aScreen, Size aMin)
        {
            Control home = HomeParent;
            if (IsPopupOpen) ClosePopup(PopupCloseMode.Normal);
            EnsureDropDown();
            FOpenedForLinkEditor = FLinkEditor != null;

            // the panel's own size is what it shows: the frame's border comes on top of it
            Size size = PopupFormSize.IsEmpty ? Size + (FFrame.Size - FFrame.ClientSize) : PopupFormSize;
            size = new Size(Math.Max(size.Width, Math.Max(PopupFormMinSize.Width, aMin.Width)), Math.Max(size.Height, PopupFormMinSize.Height));
            BuildButtons();
            Size frame = new Size(size.Width, size.Height + (FButtons.Controls.Count > 0 ? FButtons.Height : 0));

            if (!CustomPopupFormBackColor.IsEmpty) FFrame.BackColor = BackColor = CustomPopupFormBackColor;
            Visible = true;
            FHost.Size = frame;
            FFrame.Size = frame;
            FDropDown.AutoClose = CloseOnOuterMouseClick && CloseOnLostFocus;
            FCloseMode = PopupCloseMode.Normal;
            FDropDown.Show(FitOnScreen(aScreen, frame));
            EmptyEditPopup?.Invoke(this, EventArgs.Empty);
            if (home == null) FHomeParent = null;
        }

        private static Point FitOnScreen(Point aAt, Size aSize)
        {
            Rectangle area = Screen.FromPoint(aAt).WorkingArea;
            int x = Math.Max(area.Left, Math.Min(aAt.X, area.Right - aSize.Width));
            int y = aAt.Y + aSize.Height > area.Bottom ? Math.Max(area.Top, aAt.Y - aSize.Height) : aAt.Y;
            return new Point(x, y);
        }

        private void EnsureDropDown()
        {
            if (FDropDown != null) return;
            // remember where the panel was placed before it moves into the popup
            Control home = HomeParent;
            FFrame = new Panel { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle, Margin = Padding.Empty, Padding = Padding.Empty };
            FButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 30, Padding = new Padding(2), WrapContents = false };
            FFrame.Controls.Add(this);
            Dock = DockStyle.Fill;
            FFrame.Controls.Add(FButtons);
            FHost = new ToolStripControlHost(FFrame) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, ControlAlign = ContentAlignment.TopLeft };
            FDropDown = new ToolStripDropDown { Padding = Padding.Empty, AutoClose = true };
            // the panel keeps the font it had where it was placed
            if (home != null) FDropDown.Font = home.Font;
            FDropDown.Items.Add(FHost);
            FDropDown.Closing += DropDown_Closing;
            FDropDown.Closed += DropDown_Closed;
            FHomeParent = home;
        }

        private void BuildButtons()
        {
            FButtons.Controls.Clear();
            if (CustomPopupFormButtonStyle == PopupFormButtonStyle.OKCancel)
                AddButton("Cancel", PopupCloseMode.Cancel);
            if (CustomPopupFormButtonStyle != PopupFormButtonStyle.NoButtons)
                AddButton("OK", PopupCloseMode.Normal);
            if (ShowPopupCloseButton && CustomPopupFormButtonStyle == PopupFormButtonStyle.NoButtons)
                AddButton("\u00D7", PopupCloseMode.Cancel);
            if (PopupSizeable) FButtons.Controls.Add(CreateGrip());
            FButtons.Visible = FButtons.Controls.Count > 0;
        }

        private void AddButton(string aText, PopupCloseMode aMode)
        {
            Button b = new Button { Text = aText, AutoSize = true, FlatStyle = FlatStyle.System, Margin = new Padding(2) };
            b.Click += (s, e) => ClosePopup(aMode);
            FButtons.Controls.Add(b);
        }

        private Control CreateGrip()
        {
            Label grip = new Label { Text = "\u25E2", AutoSize = true, Cursor = Cursors.SizeNWSE, Margin = new Padding(0, 6, 0, 0) };
            Point start = Point.Empty;
            Size startSize = Size.Empty;
            grip.MouseDown += (s, e) => { start = Control.MousePosition; startSize = FFrame.Size; };
            grip.MouseMove += (s, e) =>
            {
                if (e.Button != MouseButtons.Left) return;
                Point now = Control.MousePosition;
                int minH = PopupFormMinSize.Height + (FButtons.Visible ? FButtons.Height : 0);
                Size newSize = new Size(Math.Max(PopupFormMinSize.Width, startSize.Width + now.X - start.X), Math.Max(minH, startSize.Height + now.Y - start.Y));
                FFrame.Size = FHost.Size = newSize;
                PopupFormSize = new Size(newSize.Width, newSize.Height - (FButtons.Visible ? FButtons.Height : 0));
            };
            return grip;
        }

        private void ClosePopup(PopupCloseMode aMode)
        {
            if (!IsPopupOpen) return;
            FCloseMode = aMode;
            FClosingByCode = true;
            try { FDropDown.Close(ToolStripDropDownCloseReason.CloseCalled); }
            finally { FClosingByCode = false; }
        }

        private void DropDown_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            if (FClosingByCode) return;
            if (e.CloseReason == ToolStripDropDownCloseReason.AppClicked && !CloseOnOuterMouseClick) { e.Cancel = true; return; }
            if ((e.CloseReason == ToolStripDropDownCloseReason.AppFocusChange) && !CloseOnLostFocus) { e.Cancel = true; return; }
            FCloseMode = e.CloseReason == ToolStripDropDownCloseReason.Keyboard ? PopupCloseMode.Cancel : PopupCloseMode.Normal;
        }

        private void DropDown_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            FOpenedForLinkEditor = false;
            // closed by code (a pick, its buttons), it stays the keyboard's capture on Mono: it lets the keyboard go
            typeof(ToolStrip).GetProperty("KeyboardActive", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(sender, false);
            EmptyEditClosed?.Invoke(this, new ClosedEventArgs(FCloseMode));
        }

        private void LinkEditor_VisibleChanged(object sender, EventArgs e)
        {
            if (FLinkEditor != null && !FLinkEditor.Visible && IsPopupOpenedForLinkEditor) ClosePopup(PopupCloseMode.Normal);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                SetLinkEditor = null;
                if (FDropDown != null)
                {
                    FDropDown.Closing -= DropDown_Closing;
                    FDropDown.Closed -= DropDown_Closed;
                    if (FFrame != null) FFrame.Controls.Remove(this);
                    FDropDown.Items.Clear();
                    FDropDown.Dispose();
                    FDropDown = null;
                }
                if (FFrame != null) { FFrame.Dispose(); FFrame = null; }
            }
            base.Dispose(disposing);
        }
    }
}
