using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Quest.Tuning.Common.Business;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// An edit box with a head that drops down a tree list. The head (InnerHead, shown with
    /// ShowHead) holds one HeadButtonInnerEditor per head button (HeadButtons), then the link
    /// (InnerHyperLinkEdit) the owner writes the chosen node's name and image into. A click on the
    /// link or on the arrow opens the drop-down (InnerContainer, after QueryPopUp) with the tree
    /// (InnerTree) whose nodes the owner appends, each with its data object (its record, shown by
    /// its Name). Picking a node closes the drop-down. EditValue is the data object of the focused
    /// node; FocusedNodeChanged tells of each change of focus, then CustomHeadButton lets the owner
    /// style each head button's editor.
    /// </summary>
    public partial class ucPopupTreeEdit : BaseXtraUserControl
    {
        private readonly FlowLayoutPanel FInnerHead = new FlowLayoutPanel();
        private readonly DevExpressHyperLinkEdit FInnerHyperLinkEdit = new DevExpressHyperLinkEdit();
        private readonly LabelControl FDropDownArrow = new LabelControl();
        private readonly PopupContainerControl FInnerContainer = new PopupContainerControl();
        private ToolStripDropDown FDropDown;
        private readonly DevExpressTreeList FInnerTree = new DevExpressTreeList();
        private readonly EditorButtonCollection FHeadButtons = new EditorButtonCollection();
        private readonly PopupTreeEditLayout FLayout = new PopupTreeEditLayout();
        private object FEditValue;
        private bool FSettingEditValue;
        private bool FLayoutLoaded;
        private bool FShowHead = true;

        public event CustomHeadButtonEventHandler CustomHeadButton;
        public event ButtonClickedEventHandler ButtonClick;
        public event FocusedTreeNodeChangedEventHandler FocusedNodeChanged;
        public event GetTreeStateImageEventHandler GetStateImage;
        public event ToolTipControllerGetActiveObjectInfoEventHandler ShowToolTipforNode;
        public event CancelEventHandler QueryPopUp;

        public ucPopupTreeEdit()
        {
            FInnerHead.Dock = DockStyle.Left;
            FInnerHead.AutoSize = true;
            FInnerHead.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FInnerHead.WrapContents = false;
            FInnerHead.Margin = Padding.Empty;
            FInnerHead.Padding = Padding.Empty;

            FInnerHyperLinkEdit.Dock = DockStyle.Fill;
            // the link opens the drop-down, never a browser
            FInnerHyperLinkEdit.OpenLink += (s, e) => { e.Handled = true; ShowPopup(); };

            FDropDownArrow.Text = "\u25BE";
            FDropDownArrow.Dock = DockStyle.Right;
            FDropDownArrow.Padding = new Padding(3, 0, 3, 0);
            FDropDownArrow.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            FDropDownArrow.Cursor = Cursors.Hand;
            FDropDownArrow.Click += (s, e) => ShowPopup();

            FInnerTree.Dock = DockStyle.Fill;
            FInnerTree.OptionsView.ShowColumns = false;
            FInnerTree.OptionsView.ShowIndicator = false;
            FInnerTree.OptionsView.ShowHorzLines = false;
            FInnerTree.OptionsView.ShowVertLines = false;
            FInnerTree.OptionsBehavior.Editable = false;
            FInnerTree.Columns.AddVisible("Name");
            FInnerTree.ToolTipController = new ToolTipController();
            FInnerTree.ToolTipController.GetActiveObjectInfo += (s, e) => ShowToolTipforNode?.Invoke(this, e);
            FInnerTree.FocusedNodeChanged += InnerTree_FocusedNodeChanged;
            FInnerTree.GetStateImage += InnerTree_GetStateImage;
            FInnerTree.MouseClick += InnerTree_MouseClick;
            FInnerTree.KeyDown += InnerTree_KeyDown;

            FInnerContainer.Size = new Size(250, 220);
            FInnerContainer.BorderStyle = BorderStyles.Simple;
            FInnerContainer.Controls.Add(FInnerTree);

            FHeadButtons.CollectionChanged += (s, e) => BuildHead();

            Controls.Add(FInnerHyperLinkEdit);
            Controls.Add(FDropDownArrow);
            Controls.Add(FInnerHead);
            Size = new Size(300, 22);
        }

        /// <summary>The tree the drop-down shows.</summary>
        [Browsable(false)]
        public DevExpressTreeList InnerTree { get { return FInnerTree; } }

        /// <summary>The link that shows the chosen node.</summary>
        [Browsable(false)]
        public DevExpressHyperLinkEdit InnerHyperLinkEdit { get { return FInnerHyperLinkEdit; } }

        /// <summary>The settings of the link (its image).</summary>
        [Browsable(false)]
        public RepositoryItemHyperLinkEdit InnerHyperProperties { get { return FInnerHyperLinkEdit.Properties; } }

        /// <summary>The head: one HeadButtonInnerEditor per head button, in their order.</summary>
        [Browsable(false)]
        public Control InnerHead { get { return FInnerHead; } }

        /// <summary>The drop-down panel that holds the tree.</summary>
        [Browsable(false)]
        public PopupContainerControl InnerContainer { get { return FInnerContainer; } }

        /// <summary>The buttons of the head (their caption and image).</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public EditorButtonCollection HeadButtons { get { return FHeadButtons; } }

        /// <summary>Where the drop-down's size is kept.</summary>
        [Browsable(false)]
        public PopupTreeEditLayout PopupTreeEditLayout { get { return FLayout; } }

        [DefaultValue(true)]
        public bool ShowHead
        {
            get { return FShowHead; }
            set { FShowHead = value; FInnerHead.Visible = value; }
        }

        /// <summary>
        /// The data object of the focused node (null: none). Setting it focuses the node of that
        /// object, without raising FocusedNodeChanged; an object no node holds leaves no node focused.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object EditValue
        {
            get { return FEditValue; }
            set
            {
                FSettingEditValue = true;
                try
                {
                    TreeListNode node = value == null ? null : FInnerTree.FindNode(n => Equals(FInnerTree.GetDataRecordByNode(n), value));
                    FInnerTree.FocusedNode = node;
                    FEditValue = node == null ? null : value;
                }
                finally { FSettingEditValue = false; }
            }
        }

        /// <summary>Takes the chosen font in the head, the link and the tree, and fits the height to it.</summary>
        public override void UseCustomFont(CustomFontUserType type, Font font)
        {
            if (IsDisposed || font == null) return;
            FInnerHyperLinkEdit.UseCustomFont(type, font);
            FInnerHead.Font = font;
            FDropDownArrow.Font = font;
            FInnerTree.Font = font;
            Height = FInnerHyperLinkEdit.GetPreferredSize(Size.Empty).Height + Padding.Vertical;
        }

        /// <summary>Closes the drop-down and removes every node; no node is focused after.</summary>
        public void Clear()
        {
            ClosePopup();
            FInnerTree.ClearNodes();
            FEditValue = null;
            RaiseCustomHeadButton();
        }

        /// <summary>Opens the drop-down below the link, unless a QueryPopUp handler cancels.</summary>
        public void ShowPopup()
        {
            CancelEventArgs e = new CancelEventArgs();
            QueryPopUp?.Invoke(this, e);
            if (e.Cancel) return;
            if (!FLayoutLoaded)
            {
                FLayoutLoaded = true;
                Size kept = FLayout.LoadPopupSize();
                if (!kept.IsEmpty) FInnerContainer.Size = kept;
            }
            if (FDropDown == null)
            {
                // the panel keeps its size in the drop-down (placed at its top left, not centred)
                ToolStripControlHost host = new ToolStripControlHost(FInnerContainer) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, ControlAlign = ContentAlignment.TopLeft };
                FDropDown = new ToolStripDropDown { Padding = Padding.Empty, AutoClose = true };
                FDropDown.Items.Add(host);
                FDropDown.Closed += (s, e) => FLayout.SavePopupSize(FInnerContainer.Size);
                // a pick closes it by code, which on Mono leaves it the keyboard's capture: it lets the keyboard go
                FDropDown.Closed += (s, e) => typeof(ToolStrip).GetProperty("KeyboardActive", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(s, false);
            }
            FInnerContainer.Font = Font;
            FInnerContainer.Visible = true;
            FDropDown.Items[0].Size = FInnerContainer.Size;
            FDropDown.Show(this, new Point(FInnerHyperLinkEdit.Left, Height));
        }

        /// <summary>Closes the drop-down when it is open.</summary>
        public void ClosePopup()
        {
            if (FDropDown != null && FDropDown.Visible) FDropDown.Close(ToolStripDropDownCloseReason.CloseCalled);
        }

        private void BuildHead()
        {
            FInnerHead.SuspendLayout();
            try
            {
                foreach (Control c in FInnerHead.Controls) c.Dispose();
                FInnerHead.Controls.Clear();
                foreach (EditorButton button in FHeadButtons)
                {
                    HeadButtonInnerEditor editor = new HeadButtonInnerEditor(button) { Dock = DockStyle.Left, Height = Height };
                    editor.Click += (s, e) => ButtonClick?.Invoke(this, new ButtonClickedEventArgs(((HeadButtonInnerEditor)s).Button));
                    FInnerHead.Controls.Add(editor);
                }
            }
            finally { FInnerHead.ResumeLayout(); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (FDropDown != null) FDropDown.Dispose();
                FDropDown = null;
                ToolTipController tips = FInnerTree.ToolTipController;
                FInnerContainer.Dispose();
                if (tips != null) tips.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            foreach (Control c in FInnerHead.Controls) c.Height = ClientSize.Height;
        }

        private void RaiseCustomHeadButton()
        {
            if (CustomHeadButton == null) return;
            foreach (Control c in FInnerHead.Controls)
            {
                HeadButtonInnerEditor editor = c as HeadButtonInnerEditor;
                if (editor != null) CustomHeadButton(this, new CustomHeadButtonEventArgs(editor));
            }
        }

        private void InnerTree_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            if (FSettingEditValue) return;
            object old = FEditValue;
            FEditValue = FInnerTree.GetDataRecordByNode(e.Node);
            FocusedNodeChanged?.Invoke(this, new FocusedTreeNodeChangedEventArgs(e.OldNode, old, e.Node, FEditValue));
            RaiseCustomHeadButton();
        }

        private void InnerTree_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            if (GetStateImage == null) return;
            GetTreeStateImageEventArgs args = new GetTreeStateImageEventArgs(e.Node, FInnerTree.GetDataRecordByNode(e.Node), e.NodeImageIndex);
            GetStateImage(this, args);
            e.NodeImageIndex = args.NodeImageIndex;
        }

        private void InnerTree_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            TreeListHitInfo hit = FInnerTree.CalcHitInfo(e.Location);
            if (hit.Node != null && hit.HitInfoType != HitInfoType.Button)
                ClosePopup();
        }

        private void InnerTree_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
            {
                ClosePopup();
                e.Handled = true;
            }
        }
    }
}
