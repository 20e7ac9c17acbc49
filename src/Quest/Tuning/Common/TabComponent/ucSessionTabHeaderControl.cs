using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace Quest.Tuning.Common.TabComponent
{
    /// <summary>
    /// The strip of session tabs above the tuning lab: one tab per open session (the tab's Tag is
    /// the session), a button that creates a session (or, with its menu, a session of a chosen
    /// kind, or switches the default kind), a button that opens saved sessions, and a menu on each
    /// tab to save, rename, change the connection of, close or delete its session. Every action
    /// asks the owner first through its event (which may cancel it or fill in the new tab's name
    /// and session) and tells it afterwards through the matching "After" event.
    /// </summary>
    public partial class ucSessionTabHeaderControl : XtraUserControl
    {
        #region Event arguments and handlers
        /// <summary>What an action on a tab is about: the tab's name and session; Cancel stops the action.</summary>
        public partial class CommonActionEventArgs : EventArgs
        {
            public CommonActionEventArgs(string aTabName, object aTagObject)
            {
                TabName = aTabName ?? string.Empty;
                TagObject = aTagObject;
            }

            public bool Cancel { get; set; }
            public string TabName { get; set; }
            public object TagObject { get; set; }
        }

        /// <summary>A tab as the selection events tell it: its page, name and session (all empty when there is no tab).</summary>
        public partial class TabInfo
        {
            public TabInfo(XtraTabPage aPage)
            {
                Page = aPage;
            }

            public XtraTabPage Page { get; private set; }
            public string TabName { get { return Page == null ? string.Empty : Page.Text; } }
            public object TagObject { get { return Page == null ? null : Page.Tag; } }
        }

        public partial class TabPageChangedEventArgs : EventArgs
        {
            public TabPageChangedEventArgs(XtraTabPage aPreSelectedPage, XtraTabPage aSelectedPage)
            {
                PreSelectedTab = new TabInfo(aPreSelectedPage);
                SelectedTab = new TabInfo(aSelectedPage);
            }

            public TabInfo PreSelectedTab { get; private set; }
            public TabInfo SelectedTab { get; private set; }
        }

        public delegate void CreateTabEventHandler(object sender, CommonActionEventArgs e);
        public delegate void AfterCreateTabEventHandler(object sender, CommonActionEventArgs e);
        public delegate void CreateRewriteTabEventHandler(object sender, CommonActionEventArgs e);
        public delegate void AfterCreateRewriteTabEventHandler(object sender, CommonActionEventArgs e);
        public delegate void CreateBaselineTabEventHandler(object sender, CommonActionEventArgs e);
        public delegate void AfterCreateBaselineTabEventHandler(object sender, CommonActionEventArgs e);
        public delegate void CreatePlanExplorerTabEventHandler(object sender, CommonActionEventArgs e);
        public delegate void AfterCreatePlanExplorerTabEventHandler(object sender, CommonActionEventArgs e);
        public delegate void SetCreateTabDefaultMode(object sender, CommonActionEventArgs e);
        public delegate void CancelEventHandler(object sender, System.ComponentModel.CancelEventArgs e);
        public delegate void RemoveTabEventHandler(object sender, CommonActionEventArgs e);
        public delegate void AfterRemoveTabEventHandler(object sender, CommonActionEventArgs e);
        public delegate void DeleteTabEventHandler(object sender, CommonActionEventArgs e);
        public delegate void AfterDeleteTabEventHandler(object sender, CommonActionEventArgs e);
        public delegate void RenameTabEventHandler(object sender, CommonActionEventArgs e);
        public delegate bool AllowRenameTabEventHandler(object sender, CommonActionEventArgs e);
        public delegate string GetTabNameEventHandler(object sender, CommonActionEventArgs e);
        public delegate void OpenSessionEventHandler(object sender, CommonActionEventArgs e);
        public delegate void SaveSessionEventHandler(object sender, CommonActionEventArgs e);
        public delegate void ChangedConnectionEventHandler(object sender, EventArgs e);
        public delegate void TabSelectedPageChangingEventHandler(object sender, TabPageChangedEventArgs e);
        public delegate void TabSelectedPageChangeEventHandler(object sender, TabPageChangedEventArgs e);
        /// <summary>May the selection leave e.PrevPage for e.Page? False keeps the tab selected.</summary>
        public delegate bool delegate_Bool_aTabPageChangingEventArgs(TabPageChangingEventArgs e);

        public event CreateTabEventHandler OnCreateTab;
        public event AfterCreateTabEventHandler OnAfterCreateTab;
        public event CreateRewriteTabEventHandler OnCreateRewriteTab;
        public event AfterCreateRewriteTabEventHandler OnAfterCreateRewriteTab;
        public event CreateBaselineTabEventHandler OnCreateBaselineTab;
        public event AfterCreateBaselineTabEventHandler OnAfterCreateBaselineTab;
        public event CreatePlanExplorerTabEventHandler OnCreatePlanExplorerTab;
        public event AfterCreatePlanExplorerTabEventHandler OnAfterCreatePlanExplorerTab;
        public event SetCreateTabDefaultMode OnSetCreateTabDefaultMode;
        public event CancelEventHandler OnBeforeCreateSessionPopup;
        public event RemoveTabEventHandler OnRemoveTab;
        public event AfterRemoveTabEventHandler OnAfterRemoveTab;
        public event DeleteTabEventHandler OnDeleteTab;
        public event AfterDeleteTabEventHandler OnAfterDeleteTab;
        public event RenameTabEventHandler OnRenameTab;
        public event AllowRenameTabEventHandler OnAllowRenameTab;
        public event GetTabNameEventHandler OnGetTabName;
        public event OpenSessionEventHandler OnOpenSession;
        public event SaveSessionEventHandler OnSaveSession;
        public event ChangedConnectionEventHandler OnChangedConnection;
        public event TabSelectedPageChangingEventHandler OnTabSelectedPageChanging;
        public event TabSelectedPageChangeEventHandler OnTabSelectedPageChanged;
        public event delegate_Bool_aTabPageChangingEventArgs OnCustomVerifyTabChange;
        #endregion

        private readonly XtraTabControl FTabs;
        private readonly FlowLayoutPanel FButtons;
        private readonly ContextMenuStrip FTabMenu;
        private XtraTabPage FMenuPage;
        private ImageList FTabImageList;

        /// <summary>Creates a session of the default kind.</summary>
        public SimpleButton btnCreate;
        /// <summary>Creates a session of the default kind; its menu creates one of a chosen kind.</summary>
        public DropDownButton btnCreatePopup;
        public SimpleButton btnOpen;
        public DXMenuItem btnCreateSessionRewrite;
        public DXMenuItem btnCreateSessionBaseline;
        public DXMenuItem btnCreatePlanExplorer;
        public DXMenuItem btnSetCreateSessionDefaultMode;

        public ucSessionTabHeaderControl()
        {
            FTabs = new XtraTabControl();
            FTabs.Name = "tabSessions";
            FTabs.Dock = DockStyle.Fill;
            FTabs.ClosePageButtonShowMode = ClosePageButtonShowMode.InActiveTabPageHeader;
            FTabs.SelectedPageChanging += Tabs_SelectedPageChanging;
            FTabs.SelectedPageChanged += Tabs_SelectedPageChanged;
            FTabs.CloseButtonClick += Tabs_CloseButtonClick;
            FTabs.MouseUp += Tabs_MouseUp;
            FTabs.MouseDoubleClick += Tabs_MouseDoubleClick;

            btnCreate = new SimpleButton { Name = "btnCreate", Text = "New", AutoSize = true, ToolTip = "Create a session" };
            btnCreate.Click += (s, e) => CreateTab(OnCreateTab, OnAfterCreateTab);

            DXPopupMenu createMenu = new DXPopupMenu();
            btnCreateSessionRewrite = new DXMenuItem("SQL Rewrite", (s, e) => CreateTab(OnCreateRewriteTab, OnAfterCreateRewriteTab));
            btnCreateSessionBaseline = new DXMenuItem("Plan Control", (s, e) => CreateTab(OnCreateBaselineTab, OnAfterCreateBaselineTab));
            btnCreatePlanExplorer = new DXMenuItem("Plan Explorer", (s, e) => CreateTab(OnCreatePlanExplorerTab, OnAfterCreatePlanExplorerTab));
            btnSetCreateSessionDefaultMode = new DXMenuItem("Switch the default session type", (s, e) => RaiseTabAction(OnSetCreateTabDefaultMode, (XtraTabPage)null));
            btnSetCreateSessionDefaultMode.BeginGroup = true;
            createMenu.Items.Add(btnCreateSessionRewrite);
            createMenu.Items.Add(btnCreateSessionBaseline);
            createMenu.Items.Add(btnCreatePlanExplorer);
            createMenu.Items.Add(btnSetCreateSessionDefaultMode);

            btnCreatePopup = new DropDownButton { Name = "btnCreatePopup", Text = "New", AutoSize = true, Visible = false, DropDownControl = createMenu };
            btnCreatePopup.Click += (s, e) => CreateTab(OnCreateTab, OnAfterCreateTab);
            btnCreatePopup.ArrowButtonClick += CreatePopup_ArrowButtonClick;

            btnOpen = new SimpleButton { Name = "btnOpen", Text = "Open", AutoSize = true, ToolTip = "Open saved sessions" };
            btnOpen.Click += (s, e) => OpenSession();

            FButtons = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, WrapContents = false, Padding = new Padding(0), Margin = new Padding(0) };
            FButtons.Controls.Add(btnCreate);
            FButtons.Controls.Add(btnCreatePopup);
            FButtons.Controls.Add(btnOpen);

            FTabMenu = new ContextMenuStrip();
            FTabMenu.Items.Add("Save", null, (s, e) => RaiseTabAction(OnSaveSession, FMenuPage));
            FTabMenu.Items.Add("Rename...", null, (s, e) => RenameTab(FMenuPage));
            FTabMenu.Items.Add("Change Connection...", null, (s, e) => ChangeConnection(FMenuPage));
            FTabMenu.Items.Add(new ToolStripSeparator());
            FTabMenu.Items.Add("Close", null, (s, e) => CloseTab(FMenuPage));
            FTabMenu.Items.Add("Delete", null, (s, e) => DeleteTab(FMenuPage));

            Controls.Add(FTabs);
            Controls.Add(FButtons);
        }

        #region Properties
        /// <summary>The images the tabs take by index (SetTabIcon).</summary>
        [DefaultValue(null)]
        public ImageList TabImageList
        {
            get { return FTabImageList; }
            set { FTabImageList = value; FTabs.Images = value; }
        }

        /// <summary>The name of the look the tabs are drawn in.</summary>
        [DefaultValue("")]
        public string SkinName
        {
            get { return LookAndFeel.SkinName; }
            set { LookAndFeel.SkinName = value ?? string.Empty; FTabs.LookAndFeel.SkinName = value ?? string.Empty; }
        }

        [Browsable(false)]
        public int PageCount
        {
            get { return FTabs.TabPages.Count; }
        }

        /// <summary>The tab selected; setting it selects that tab (the owner may veto leaving the current one).</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public XtraTabPage SelectedPage
        {
            get { return FTabs.SelectedTabPage; }
            set { if (value != null && FTabs.TabPages.Contains(value)) FTabs.SelectedTabPage = value; }
        }
        #endregion

        #region Pages
        /// <summary>Adds a tab named aName for aTagObject and selects it.</summary>
        public XtraTabPage AddPage(string aName, object aTagObject)
        {
            XtraTabPage page = new XtraTabPage();
            page.Text = aName ?? string.Empty;
            page.Tag = aTagObject;
            page.ShowCloseButton = true;
            FTabs.TabPages.Add(page);
            FTabs.SelectedTabPage = page;
            return page;
        }

        /// <summary>Removes a tab, as the program asks (no events of the owner's are raised).</summary>
        public void RemovePage(XtraTabPage aPage)
        {
            if (aPage != null && FTabs.TabPages.Contains(aPage))
                FTabs.TabPages.Remove(aPage);
        }

        public XtraTabPage GetTabPage(int aIndex)
        {
            return aIndex >= 0 && aIndex < FTabs.TabPages.Count ? FTabs.TabPages[aIndex] : null;
        }

        /// <summary>The tab of aTagObject: the tab holding that object, else one holding an equal one; null when none does.</summary>
        public XtraTabPage GetTabPage(object aTagObject)
        {
            if (aTagObject == null)
                return null;
            foreach (XtraTabPage page in FTabs.TabPages)
                if (ReferenceEquals(page.Tag, aTagObject))
                    return page;
            foreach (XtraTabPage page in FTabs.TabPages)
                if (aTagObject.Equals(page.Tag))
                    return page;
            return null;
        }

        /// <summary>Shows the image of TabImageList at aImageIndex on the tab of aTagObject (-1 shows none).</summary>
        public void SetTabIcon(int aImageIndex, object aTagObject)
        {
            XtraTabPage page = GetTabPage(aTagObject);
            if (page != null)
                page.ImageIndex = aImageIndex;
        }
        #endregion

        #region Actions
        private CommonActionEventArgs ArgsOf(XtraTabPage aPage)
        {
            return aPage == null ? new CommonActionEventArgs(string.Empty, null) : new CommonActionEventArgs(aPage.Text, aPage.Tag);
        }

        /// <summary>Raises an action event for a tab (or none); false when the owner cancelled it.</summary>
        private bool RaiseTabAction(Delegate aHandler, XtraTabPage aPage)
        {
            return RaiseTabAction(aHandler, ArgsOf(aPage));
        }

        private bool RaiseTabAction(Delegate aHandler, CommonActionEventArgs aArgs)
        {
            if (aHandler != null)
                aHandler.DynamicInvoke(this, aArgs);
            return !aArgs.Cancel;
        }

        /// <summary>
        /// Asks the owner for a new session (aCreate fills in its name and session, or cancels); a
        /// tab is added for it and aAfterCreate tells the owner.
        /// </summary>
        private void CreateTab(Delegate aCreate, Delegate aAfterCreate)
        {
            if (aCreate == null)
                return;
            CommonActionEventArgs args = new CommonActionEventArgs(string.Empty, null);
            if (!RaiseTabAction(aCreate, args) || args.TagObject == null)
                return;
            AddPage(args.TabName, args.TagObject);
            RaiseTabAction(aAfterCreate, args);
        }

        /// <summary>Asks the owner to open saved sessions; when it hands one back (and does not cancel) a tab is added for it.</summary>
        private void OpenSession()
        {
            CommonActionEventArgs args = new CommonActionEventArgs(string.Empty, null);
            if (!RaiseTabAction(OnOpenSession, args) || args.TagObject == null)
                return;
            AddPage(args.TabName, args.TagObject);
        }

        private void CreatePopup_ArrowButtonClick(object sender, EventArgs e)
        {
            System.ComponentModel.CancelEventArgs args = new System.ComponentModel.CancelEventArgs();
            CancelEventHandler handler = OnBeforeCreateSessionPopup;
            if (handler != null)
                handler(this, args);
            if (!args.Cancel)
                btnCreatePopup.ShowDropDown();
        }

        /// <summary>Closes the tab when the owner agrees (OnRemoveTab), then tells it (OnAfterRemoveTab).</summary>
        public bool CloseTab(XtraTabPage aPage)
        {
            if (aPage == null)
                return false;
            CommonActionEventArgs args = ArgsOf(aPage);
            if (!RaiseTabAction(OnRemoveTab, args))
                return false;
            RemovePage(aPage);
            RaiseTabAction(OnAfterRemoveTab, args);
            return true;
        }

        /// <summary>Deletes the tab's session when the owner agrees (OnDeleteTab), then tells it (OnAfterDeleteTab).</summary>
        public bool DeleteTab(XtraTabPage aPage)
        {
            if (aPage == null)
                return false;
            CommonActionEventArgs args = ArgsOf(aPage);
            if (!RaiseTabAction(OnDeleteTab, args))
                return false;
            RemovePage(aPage);
            RaiseTabAction(OnAfterDeleteTab, args);
            return true;
        }

        private void ChangeConnection(XtraTabPage aPage)
        {
            if (aPage == null)
                return;
            SelectedPage = aPage;
            if (FTabs.SelectedTabPage != aPage)
                return;
            ChangedConnectionEventHandler handler = OnChangedConnection;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>The name of the tab to edit: what the owner gives (OnGetTabName), else the tab's text.</summary>
        private string EditableName(XtraTabPage aPage)
        {
            GetTabNameEventHandler handler = OnGetTabName;
            string name = handler != null ? handler(this, ArgsOf(aPage)) : null;
            return name ?? aPage.Text;
        }

        /// <summary>
        /// Renames a tab: the owner may refuse (OnAllowRenameTab); the user enters the name; the owner
        /// takes it (OnRenameTab), may change the name shown or cancel. False when it was not renamed.
        /// </summary>
        public bool RenameTab(XtraTabPage aPage)
        {
            if (aPage == null)
                return false;
            AllowRenameTabEventHandler allow = OnAllowRenameTab;
            if (allow != null && !allow(this, ArgsOf(aPage)))
                return false;
            string name = PromptName("Rename Session", EditableName(aPage));
            if (name == null)
                return false;
            CommonActionEventArgs args = new CommonActionEventArgs(name, aPage.Tag);
            if (!RaiseTabAction(OnRenameTab, args))
                return false;
            aPage.Text = args.TabName;
            return true;
        }

        /// <summary>
        /// Before a save: the user confirms (or changes) the name of the selected tab's session. True
        /// when the name was confirmed and taken, false when the user cancelled or the owner refused it.
        /// </summary>
        public bool FireSaveNameTab()
        {
            XtraTabPage page = FTabs.SelectedTabPage;
            if (page == null)
                return false;
            string name = PromptName("Save Session", EditableName(page));
            if (name == null)
                return false;
            CommonActionEventArgs args = new CommonActionEventArgs(name, page.Tag);
            if (!RaiseTabAction(OnRenameTab, args))
                return false;
            page.Text = args.TabName;
            return true;
        }

        /// <summary>Asks the user for a name; null when cancelled or left empty.</summary>
        private string PromptName(string aCaption, string aName)
        {
            using (Form form = new Form())
            using (TextBox text = new TextBox())
            using (Button ok = new Button())
            using (Button cancel = new Button())
            {
                form.Text = aCaption;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                form.ClientSize = new Size(360, 80);
                text.SetBounds(12, 12, 336, 22);
                text.Text = aName ?? string.Empty;
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                ok.SetBounds(192, 46, 75, 24);
                cancel.Text = "Cancel";
                cancel.DialogResult = DialogResult.Cancel;
                cancel.SetBounds(273, 46, 75, 24);
                form.Controls.AddRange(new Control[] { text, ok, cancel });
                form.AcceptButton = ok;
                // As the program's own name prompt (frmCloseSessionRenamePrompt): no OK for an empty name.
                text.TextChanged += (s, e) => ok.Enabled = text.Text.Trim().Length > 0;
                ok.Enabled = text.Text.Trim().Length > 0;
                form.CancelButton = cancel;
                if (form.ShowDialog(FindForm()) != DialogResult.OK)
                    return null;
                string name = text.Text.Trim();
                return name.Length == 0 ? null : name;
            }
        }
        #endregion

        #region Tab events
        private void Tabs_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            if (e.PrevPage != null && e.PrevPage != e.Page && FTabs.TabPages.Contains(e.PrevPage))
            {
                delegate_Bool_aTabPageChangingEventArgs verify = OnCustomVerifyTabChange;
                if (verify != null && !verify(e))
                {
                    e.Cancel = true;
                    return;
                }
            }
            TabSelectedPageChangingEventHandler handler = OnTabSelectedPageChanging;
            if (handler != null)
                handler(this, new TabPageChangedEventArgs(e.PrevPage, e.Page));
        }

        private void Tabs_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            TabSelectedPageChangeEventHandler handler = OnTabSelectedPageChanged;
            if (handler != null)
                handler(this, new TabPageChangedEventArgs(e.PrevPage, e.Page));
        }

        private void Tabs_CloseButtonClick(object sender, EventArgs e)
        {
            ClosePageButtonEventArgs args = e as ClosePageButtonEventArgs;
            CloseTab(args != null && args.Page != null ? args.Page : FTabs.SelectedTabPage);
        }

        private void Tabs_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;
            FMenuPage = FTabs.GetPageAt(e.Location);
            if (FMenuPage != null)
                FTabMenu.Show(FTabs, e.Location);
        }

        private void Tabs_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            XtraTabPage page = FTabs.GetPageAt(e.Location);
            if (page != null)
                RenameTab(page);
        }
        #endregion
    }
}
