/*
 * Builds the editor, a tool bar and a right-click menu under one BarManager in the constructor,
 * tagging every button with its EditorActions value so that a single click handler can pass the
 * value to PerformAction. Which items show depends on three things together: the Show* flags, the
 * MenuPopup given to AttachCommonPopup, and ReadOnly. UpdateItemVisibility recomputes this
 * whenever any of them changes. Whether an item is enabled is worked out separately, each time the
 * menu opens, from the selection, the undo history and the clipboard. Modified turns on for user
 * edits and for files opened through the menu, and stays on until the program clears it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// An SQL text editor: the syntax editor syeSQLText filling the control, a tool bar
    /// (barSQLTextEditor) with the actions that hand the SQL on (optimize in the queue or the lab,
    /// save to the repository) and a right-click menu with the editing commands (undo/redo, cut,
    /// copy, paste, delete, select all, open, save, print) and the hand-on actions. Each action
    /// raises BeforePopupButtonClick first; a handler may cancel it to do it its own way. The
    /// hand-on actions are then raised as EditorActionClick.
    /// </summary>
    public partial class SQLTextEditorCtrl : XtraUserControl
    {
        /// <summary>
        /// Filter string for the open and save dialogs: SQL files, then text files, then all files.
        /// </summary>
        private const string SQLFileFilter = "SQL files (*.sql)|*.sql|Text files (*.txt)|*.txt|All files (*.*)|*.*";

        public ActiproSyntaxEditor syeSQLText;
        public Bar barSQLTextEditor;

        /// <summary>
        /// Owns the tool bar and the right-click menu, and every button on them is registered with
        /// it.
        /// </summary>
        private readonly BarManager FBarManager;
        private readonly PopupMenu FPopupMenu;
        /// <summary>
        /// Menu items keyed by action, so UpdateItemVisibility and PopupMenu_BeforePopup can reach
        /// each one directly. Every action added in the constructor must be here, because both
        /// methods index keys without checking and a missing key would throw KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<TCommonPopupActions.Editor.EditorActions, BarButtonItem> FMenuItems = new Dictionary<TCommonPopupActions.Editor.EditorActions, BarButtonItem>();
        /// <summary>
        /// The three tool-bar buttons keyed by action, with the same rule as FMenuItems.
        /// </summary>
        private readonly Dictionary<TCommonPopupActions.Editor.EditorActions, BarButtonItem> FBarItems = new Dictionary<TCommonPopupActions.Editor.EditorActions, BarButtonItem>();
        /// <summary>
        /// Links added by AddRightClickMenuItemOnTop, in menu order. They always sit at the head of
        /// the menu, so their count is the index of the first built-in item (Undo).
        /// </summary>
        private readonly List<BarItemLink> FTopLinks = new List<BarItemLink>();
        /// <summary>
        /// Says which editing commands the menu may offer. It starts with every command on, and
        /// AttachCommonPopup replaces it.
        /// </summary>
        private MenuPopup FMenuPopup = new MenuPopup();
        private bool FModified;
        private bool FShowToolBar = true;
        private bool FShowOpenInSQLInspectorMenuItem = true;
        private bool FShowOptimizeBatchMenuItem = true;
        private bool FShowOptimizeGroupMenuItem = true;
        private bool FShowOptimizeInQueueBtn = true;
        private bool FShowOptimizeInSQLabBtn = true;
        private bool FShowOptimizeWithDefault = true;
        private bool FShowSavetoRepositoryBtn = true;

        /// <summary>Raised before an action of the menu or tool bar is carried out; Cancel stops it.</summary>
        public event BeforePopupButtonClickEventHandler BeforePopupButtonClick;

        /// <summary>Raised for the actions that hand the SQL on (optimize, open in the inspector, save to the repository).</summary>
        public event BeforePopupButtonClickEventHandler EditorActionClick;

        /// <summary>
        /// The order matters. syeSQLText must exist before UpdateItemVisibility reads ReadOnly from
        /// its document, and both dictionaries must be full before UpdateItemVisibility indexes
        /// them.
        /// </summary>
        public SQLTextEditorCtrl()
        {
            syeSQLText = new ActiproSyntaxEditor();
            syeSQLText.Name = "syeSQLText";
            syeSQLText.Dock = DockStyle.Fill;
            syeSQLText.DocumentTextChanged += syeSQLText_DocumentTextChanged;
            syeSQLText.MouseUp += syeSQLText_MouseUp;
            Controls.Add(syeSQLText);

            FBarManager = new BarManager();
            FBarManager.Form = this;
            barSQLTextEditor = new Bar(FBarManager, "barSQLTextEditor");
            barSQLTextEditor.Text = "SQL Text Editor";
            barSQLTextEditor.DockStyle = BarDockStyle.Top;
            AddBarItem(TCommonPopupActions.Editor.EditorActions.OptimizeInQueue, "Optimize in Queue");
            AddBarItem(TCommonPopupActions.Editor.EditorActions.OptimizeInSQLab, "Optimize in Tuning Lab");
            AddBarItem(TCommonPopupActions.Editor.EditorActions.SaveToRepository, "Save to Repository");

            FPopupMenu = new PopupMenu(FBarManager);
            FPopupMenu.Name = "popupSQLTextEditor";
            FPopupMenu.BeforePopup += PopupMenu_BeforePopup;
            AddMenuItem(TCommonPopupActions.Editor.EditorActions.Undo, "Undo", false);
            AddMenuItem(TCommonPopupActions.Editor.EditorActions.Redo, "Redo", false);
            AddMenuItem(TCommonPopupActions.Editor.EditorActions.Cut, "Cut", true);
            AddMenuItem(TCommonPopupActions.Editor.EditorActions.Copy, "Copy", false);
            AddMenuItem(TCommonPopupActions.Editor.EditorActions.Paste, "Paste", false);
            AddMenuItem(TCommonPopupActions.Editor.EditorActions.Delete, "Delete", false);
            AddMenuItem(TCommonPopupActions.Editor.EditorActions.SelectAll, "Select All", true);
            AddMenuItem(TCommonPopupActions.Editor.EditorActions.EditButton, "Open...", true);
            AddMenuItem(TCommonPopupActions.Editor.EditorActions.SaveDocument, "Save As...", false);
            AddMenuItem(TCommonPopupActions.Editor.EditorActions.Print, "Print...", false);
            AddMenuItem(TCommonPopupActions.Editor.EditorActions.OpenInSQLInspector, "Open in SQL Inspector", true);
            AddMenuItem(TCommonPopupActions.Editor.EditorActions.OptimizeBatch, "Optimize as Batch", false);
            AddMenuItem(TCommonPopupActions.Editor.EditorActions.OptimizeGroup, "Optimize as Group", false);
            AddMenuItem(TCommonPopupActions.Editor.EditorActions.OptimizeWithDefault, "Optimize with Default Settings", false);
            // Applies the initial flags, all true, and the editor's current ReadOnly to the new
            // items.
            UpdateItemVisibility();
        }

        /// <summary>
        /// The Tag carries the action, so Item_ItemClick can serve every button. The button is also
        /// recorded in FBarItems for later visibility changes.
        /// </summary>
        private void AddBarItem(TCommonPopupActions.Editor.EditorActions aAction, string aCaption)
        {
            BarButtonItem item = new BarButtonItem();
            item.Caption = aCaption;
            item.Name = "btn" + aAction;
            item.Tag = aAction;
            item.Manager = FBarManager;
            item.ItemClick += Item_ItemClick;
            barSQLTextEditor.AddItem(item);
            FBarItems[aAction] = item;
        }

        /// <summary>
        /// aBeginGroup starts a new group, drawing a separator above the item. Here that splits the
        /// menu into undo/redo, clipboard, select all, file commands and hand-on actions.
        /// </summary>
        private void AddMenuItem(TCommonPopupActions.Editor.EditorActions aAction, string aCaption, bool aBeginGroup)
        {
            BarButtonItem item = new BarButtonItem();
            item.Caption = aCaption;
            item.Name = "mnu" + aAction;
            item.Tag = aAction;
            item.Manager = FBarManager;
            item.ItemClick += Item_ItemClick;
            FPopupMenu.ItemLinks.Add(item, aBeginGroup);
            FMenuItems[aAction] = item;
        }

        #region Text
        /// <summary>The SQL text shown. Setting it replaces the whole text.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SQLText
        {
            get { return syeSQLText.Document.Text; }
            // Null is stored as an empty string, so the getter never returns null.
            set { syeSQLText.Document.Text = value ?? string.Empty; }
        }

        /// <summary>Raised after the text changed; the sender is the inner syntax editor syeSQLText.</summary>
        public event DocumentModificationEventHandler DocumentTextChanged
        {
            // Forwards add and remove to the inner editor, so handlers are attached there and
            // receive syeSQLText as the sender.
            add { syeSQLText.DocumentTextChanged += value; }
            remove { syeSQLText.DocumentTextChanged -= value; }
        }

        /// <summary>True once the user changed the text; the program clears it.</summary>
        [DefaultValue(false)]
        public bool Modified
        {
            get { return FModified; }
            set { FModified = value; }
        }

        /// <summary>Whether the user may change the text.</summary>
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return syeSQLText.Document.ReadOnly; }
            set
            {
                // Visibility depends on ReadOnly, so a read-only editor hides undo, redo, cut,
                // paste, delete and open straight away.
                syeSQLText.Document.ReadOnly = value;
                UpdateItemVisibility();
            }
        }

        private void syeSQLText_DocumentTextChanged(object sender, DocumentModificationEventArgs e)
        {
            // Only changes not flagged as a programmatic text replacement count as the user's.
            // Typing a character sets Modified; a replacement the editor flags as programmatic
            // leaves it as it was.
            if (!e.IsProgrammaticTextReplacement)
                FModified = true;
        }
        #endregion

        #region Tool bar and menu items shown
        /// <summary>
        /// Each Show* setter below stores its flag and then calls UpdateItemVisibility, so the
        /// change shows at once, with no other call needed.
        /// </summary>
        [DefaultValue(true)]
        public bool ShowToolBar
        {
            get { return FShowToolBar; }
            set { FShowToolBar = value; UpdateItemVisibility(); }
        }

        [DefaultValue(true)]
        public bool ShowOpenInSQLInspectorMenuItem
        {
            get { return FShowOpenInSQLInspectorMenuItem; }
            set { FShowOpenInSQLInspectorMenuItem = value; UpdateItemVisibility(); }
        }

        [DefaultValue(true)]
        public bool ShowOptimizeBatchMenuItem
        {
            get { return FShowOptimizeBatchMenuItem; }
            set { FShowOptimizeBatchMenuItem = value; UpdateItemVisibility(); }
        }

        [DefaultValue(true)]
        public bool ShowOptimizeGroupMenuItem
        {
            get { return FShowOptimizeGroupMenuItem; }
            set { FShowOptimizeGroupMenuItem = value; UpdateItemVisibility(); }
        }

        [DefaultValue(true)]
        public bool ShowOptimizeInQueueBtn
        {
            get { return FShowOptimizeInQueueBtn; }
            set { FShowOptimizeInQueueBtn = value; UpdateItemVisibility(); }
        }

        [DefaultValue(true)]
        public bool ShowOptimizeInSQLabBtn
        {
            get { return FShowOptimizeInSQLabBtn; }
            set { FShowOptimizeInSQLabBtn = value; UpdateItemVisibility(); }
        }

        [DefaultValue(true)]
        public bool ShowOptimizeWithDefault
        {
            get { return FShowOptimizeWithDefault; }
            set { FShowOptimizeWithDefault = value; UpdateItemVisibility(); }
        }

        [DefaultValue(true)]
        public bool ShowSavetoRepositoryBtn
        {
            get { return FShowSavetoRepositoryBtn; }
            set { FShowSavetoRepositoryBtn = value; UpdateItemVisibility(); }
        }

        private static BarItemVisibility Vis(bool aVisible)
        {
            // Never hides the item completely; Always shows it whatever else applies.
            return aVisible ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        private void UpdateItemVisibility()
        {
            // The items that change the text need both their MenuPopup flag and an editable
            // document. Copy, select all, save and print depend on MenuPopup alone, and the
            // hand-on items depend only on their own Show* flags.
            bool editable = !ReadOnly;
            FBarItems[TCommonPopupActions.Editor.EditorActions.OptimizeInQueue].Visibility = Vis(FShowOptimizeInQueueBtn);
            FBarItems[TCommonPopupActions.Editor.EditorActions.OptimizeInSQLab].Visibility = Vis(FShowOptimizeInSQLabBtn);
            FBarItems[TCommonPopupActions.Editor.EditorActions.SaveToRepository].Visibility = Vis(FShowSavetoRepositoryBtn);
            // The bar is hidden when it would be empty. With ShowToolBar true but all three button
            // flags false, the bar is not shown. Turning on just ShowSavetoRepositoryBtn shows it
            // with that one button.
            barSQLTextEditor.Visible = FShowToolBar && (FShowOptimizeInQueueBtn || FShowOptimizeInSQLabBtn || FShowSavetoRepositoryBtn);

            // Undo and Redo share the single ShowUndoRedoButton flag.
            FMenuItems[TCommonPopupActions.Editor.EditorActions.Undo].Visibility = Vis(FMenuPopup.ShowUndoRedoButton && editable);
            FMenuItems[TCommonPopupActions.Editor.EditorActions.Redo].Visibility = Vis(FMenuPopup.ShowUndoRedoButton && editable);
            FMenuItems[TCommonPopupActions.Editor.EditorActions.Cut].Visibility = Vis(FMenuPopup.ShowCutButton && editable);
            FMenuItems[TCommonPopupActions.Editor.EditorActions.Copy].Visibility = Vis(FMenuPopup.ShowCopyButton);
            FMenuItems[TCommonPopupActions.Editor.EditorActions.Paste].Visibility = Vis(FMenuPopup.ShowPasteButton && editable);
            FMenuItems[TCommonPopupActions.Editor.EditorActions.Delete].Visibility = Vis(FMenuPopup.ShowDeleteButton && editable);
            FMenuItems[TCommonPopupActions.Editor.EditorActions.SelectAll].Visibility = Vis(FMenuPopup.ShowSelectAllButton);
            // EditButton is the menu's "Open..." command, and it is governed by ShowOpenButton.
            FMenuItems[TCommonPopupActions.Editor.EditorActions.EditButton].Visibility = Vis(FMenuPopup.ShowOpenButton && editable);
            FMenuItems[TCommonPopupActions.Editor.EditorActions.SaveDocument].Visibility = Vis(FMenuPopup.ShowSaveButton);
            FMenuItems[TCommonPopupActions.Editor.EditorActions.Print].Visibility = Vis(FMenuPopup.ShowPrintButton);
            FMenuItems[TCommonPopupActions.Editor.EditorActions.OpenInSQLInspector].Visibility = Vis(FShowOpenInSQLInspectorMenuItem);
            FMenuItems[TCommonPopupActions.Editor.EditorActions.OptimizeBatch].Visibility = Vis(FShowOptimizeBatchMenuItem);
            FMenuItems[TCommonPopupActions.Editor.EditorActions.OptimizeGroup].Visibility = Vis(FShowOptimizeGroupMenuItem);
            FMenuItems[TCommonPopupActions.Editor.EditorActions.OptimizeWithDefault].Visibility = Vis(FShowOptimizeWithDefault);
        }
        #endregion

        #region Right-click menu
        /// <summary>Attaches the editing menu; a read-only editor offers only copy, select all, save and print.</summary>
        public void AttachCommonPopup(bool aReadOnly)
        {
            // aReadOnly only chooses the menu: true drops open, undo/redo, cut, paste and delete.
            // It does not change the ReadOnly property.
            AttachCommonPopup(MenuPopup.ForReadOnly(aReadOnly));
        }

        /// <summary>Attaches the editing menu with the commands aMenuPopup names.</summary>
        public void AttachCommonPopup(MenuPopup aMenuPopup)
        {
            // Null falls back to the default menu with every command on.
            FMenuPopup = aMenuPopup ?? new MenuPopup();
            UpdateItemVisibility();
        }

        /// <summary>The editor's right-click menu.</summary>
        public PopupMenu GetPopupMenu()
        {
            return FPopupMenu;
        }

        /// <summary>
        /// Puts aItem in the right-click menu at aPosition among the items put on top (0 first);
        /// aShowBreakline separates it from the items below. An item already there is not added again.
        /// </summary>
        public void AddRightClickMenuItemOnTop(BarItem aItem, bool aShowBreakline, int aPosition)
        {
            if (aItem == null)
                return;
            // The duplicate check covers every link in the menu, including the built-in ones, so
            // an item already there, wherever it sits, is left alone.
            foreach (BarItemLink link in FPopupMenu.ItemLinks)
                if (link.Item == aItem)
                    return;
            // The position is clamped to the items already on top. With two on top, aPosition -3
            // becomes 0 and aPosition 10 becomes 2, so a new item can never land among the
            // built-in items.
            int index = Math.Max(0, Math.Min(aPosition, FTopLinks.Count));
            BarItemLink added = FPopupMenu.ItemLinks.Insert(index, aItem);
            // FTopLinks is kept in the same order as the menu, so its count stays the index of the
            // first built-in item.
            FTopLinks.Insert(index, added);
            // The first item below the ones on top starts a group when a break line is asked for.
            int below = FTopLinks.Count;
            // BeginGroup is only ever set here, never cleared. A later call with aShowBreakline
            // false therefore keeps a break line an earlier call asked for.
            if (aShowBreakline && below < FPopupMenu.ItemLinks.Count)
                FPopupMenu.ItemLinks[below].BeginGroup = true;
        }

        private void syeSQLText_MouseUp(object sender, MouseEventArgs e)
        {
            // ShowPopup takes screen coordinates, so the mouse point, which is relative to the
            // editor, is converted first.
            if (e.Button == MouseButtons.Right)
                FPopupMenu.ShowPopup(syeSQLText.PointToScreen(e.Location));
        }

        private void PopupMenu_BeforePopup(object sender, CancelEventArgs e)
        {
            // This runs each time the menu opens, so the enabled state matches that moment.
            // Visibility is left to UpdateItemVisibility.
            bool editable = !ReadOnly;
            bool hasSelection = syeSQLText.SelectedView.Selection.Length > 0;
            FMenuItems[TCommonPopupActions.Editor.EditorActions.Undo].Enabled = editable && syeSQLText.CanUndo;
            FMenuItems[TCommonPopupActions.Editor.EditorActions.Redo].Enabled = editable && syeSQLText.CanRedo;
            FMenuItems[TCommonPopupActions.Editor.EditorActions.Cut].Enabled = editable && hasSelection;
            FMenuItems[TCommonPopupActions.Editor.EditorActions.Copy].Enabled = hasSelection;
            FMenuItems[TCommonPopupActions.Editor.EditorActions.Delete].Enabled = editable && hasSelection;
            // Paste is offered only when the clipboard holds text at the moment the menu opens.
            FMenuItems[TCommonPopupActions.Editor.EditorActions.Paste].Enabled = editable && Clipboard.ContainsText();
            // Select all is disabled for an empty text.
            FMenuItems[TCommonPopupActions.Editor.EditorActions.SelectAll].Enabled = SQLText.Length > 0;
        }
        #endregion

        #region Actions
        private void Item_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only the buttons created by AddBarItem and AddMenuItem are wired to this handler,
            // and their Tag is always an EditorActions value.
            if (e.Item != null && e.Item.Tag is TCommonPopupActions.Editor.EditorActions)
                PerformAction((TCommonPopupActions.Editor.EditorActions)e.Item.Tag);
        }

        /// <summary>Carries out an action of the menu or tool bar, unless a BeforePopupButtonClick handler cancels it.</summary>
        public void PerformAction(TCommonPopupActions.Editor.EditorActions aAction)
        {
            PopupButtonClickEventArgs args = new PopupButtonClickEventArgs(aAction);
            // The handler list is copied to a local before the null check, so a handler removed
            // between the check and the call cannot cause a null call.
            BeforePopupButtonClickEventHandler before = BeforePopupButtonClick;
            if (before != null)
                before(this, args);
            // A handler that set Cancel has taken over the action, so nothing else happens. For
            // hand-on actions this also means EditorActionClick is not raised.
            if (args.Cancel)
                return;
            // Read once here and used by the cases that change the text.
            bool editable = !ReadOnly;
            switch (aAction)
            {
                case TCommonPopupActions.Editor.EditorActions.Undo:
                    if (editable) syeSQLText.Undo();
                    break;
                case TCommonPopupActions.Editor.EditorActions.Redo:
                    if (editable) syeSQLText.Redo();
                    break;
                case TCommonPopupActions.Editor.EditorActions.Cut:
                    syeSQLText.SelectedView.CutToClipboard();
                    break;
                case TCommonPopupActions.Editor.EditorActions.Copy:
                    syeSQLText.SelectedView.CopyToClipboard();
                    break;
                case TCommonPopupActions.Editor.EditorActions.Paste:
                    syeSQLText.SelectedView.PasteFromClipboard();
                    break;
                case TCommonPopupActions.Editor.EditorActions.Delete:
                    // Replaces the selection with nothing, marking the change as a delete.
                    if (editable) syeSQLText.SelectedView.ReplaceSelectedText(DocumentModificationType.Delete, string.Empty);
                    break;
                case TCommonPopupActions.Editor.EditorActions.SelectAll:
                    // Selects from offset 0 to the length of the text, which is the whole
                    // document.
                    syeSQLText.SelectedView.Selection.SelectRange(0, SQLText.Length);
                    break;
                case TCommonPopupActions.Editor.EditorActions.EditButton:
                    if (editable) OpenFile();
                    break;
                case TCommonPopupActions.Editor.EditorActions.SaveDocument:
                    SaveFile();
                    break;
                case TCommonPopupActions.Editor.EditorActions.Print:
                    syeSQLText.Print(true);
                    break;
                default:
                    // Covers the hand-on actions: optimize in queue or lab or as batch, group or
                    // with defaults, open in the inspector, save to the repository, and any other
                    // value. They get a new args object, and whatever Cancel a handler sets on it
                    // is not read.
                    BeforePopupButtonClickEventHandler handler = EditorActionClick;
                    if (handler != null)
                        handler(this, new PopupButtonClickEventArgs(aAction));
                    break;
            }
        }

        private void OpenFile()
        {
            // An empty path means the dialog was cancelled, and the text stays as it was.
            string path = TCommonPopupActions.ShowOpenFileDialog("Open SQL Text", SQLFileFilter);
            if (string.IsNullOrEmpty(path))
                return;
            // The file replaces the whole text and is read in the system default encoding.
            syeSQLText.Document.LoadFile(path, Encoding.Default);
            // Set directly, so a loaded file always counts as a change, whatever the change event
            // reported for the load.
            FModified = true;
        }

        private void SaveFile()
        {
            // The file is written as UTF-8 with CRLF line ends. Saving does not clear Modified.
            string path = TCommonPopupActions.ShowSaveFileDialog("Save SQL Text", SQLFileFilter, string.Empty, string.Empty);
            if (!string.IsNullOrEmpty(path))
                syeSQLText.Document.SaveFile(path, Encoding.UTF8, LineTerminator.CrLf);
        }
        #endregion
    }
}
