/*
 * Keeps three pieces of state: FSessionData (the chosen table, checked columns and typed name,
 * owned by the session), FAvailable (the session's indexes as last handed back by the owner) and
 * FReferences (the indexes the scenario uses, matched to FAvailable by ID). FillIndexes rebuilds
 * the list from FAvailable, and a row's check mark shows whether FReferences holds its ID. Each
 * command runs through Command, which replaces FAvailable with the owner's result; the caller then
 * updates FReferences and AfterAction rebuilds the list. FFilling is raised while the control
 * changes its own editors so that their handlers do not take those changes as user edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// The virtual-index editor of a lab scenario: the user picks one of the tables the SQL refers
    /// to and columns of it, and creates an index on them; the list below shows the session's
    /// indexes, those the scenario uses checked, and lets the user use one in the scenario, stop
    /// using it, unlink it from the session, change its columns or switch its status. Each change
    /// asks the owner first (OnCheckAllowChange), is carried out by the owner (OnIndexCommand, which
    /// hands back the session's indexes) and then announced (OnUpdateUIAfterIndexAction).
    /// </summary>
    public partial class ucVirtualIndex : XtraUserControl
    {
        public delegate void voidvoid();
        /// <summary>
        /// The handler returns the session's indexes after carrying out the command; a null result
        /// makes Command report failure.
        /// </summary>
        public delegate List<TIndexObject> IndexEventMultipleReturn(IndexUIEventArgument arg);
        public delegate void delegate_IndexAction(TIdxAction aAction);

        public event voidvoid OnComboBoxEditTableListEditValueChanged;
        public event IndexEventMultipleReturn OnIndexCommand;
        public event delegate_IndexAction OnUpdateUIAfterIndexAction;
        public event voidvoid OnConnectClick;
        public event voidvoid OnRefreshDescDetail;
        /// <summary>
        /// With no handler attached, AllowChange lets every change through.
        /// </summary>
        public event CheckAllowChangeHandler OnCheckAllowChange;

        private readonly ComboBox FTables;
        private readonly CheckedListBox FColumns;
        private readonly TextBox FIndexName;
        private readonly Button FCreate;
        private readonly LinkLabel FHint;
        private readonly ListView FIndexes;
        private readonly ColumnHeader FUsageColumn;
        private readonly Button FUse;
        private readonly Button FStopUsing;
        private readonly Button FReplace;
        private readonly Button FStatus;
        private readonly Button FUnlink;
        private readonly ToolTip FToolTip = new ToolTip();

        /// <summary>
        /// Replaced as a whole through SessionData; the editors write into it directly, so it has
        /// to be set before the user edits.
        /// </summary>
        private TSessionUIData FSessionData = new TSessionUIData();
        private List<TTableObject> FRelatedTables = new List<TTableObject>();
        /// <summary>
        /// Replaced, never edited, each time the owner hands indexes back; the list rows hold these
        /// objects in their Tag.
        /// </summary>
        private List<TIndexObject> FAvailable = new List<TIndexObject>();
        private List<TIndexReference> FReferences = new List<TIndexReference>();
        /// <summary>
        /// Holds keys made by joining SessionID and ScenarioID as strings.
        /// </summary>
        private readonly List<string> FRefreshDescDetailsFailedList = new List<string>();
        /// <summary>
        /// Decides both the hint text and what its link does when clicked.
        /// </summary>
        private TTablelistIndicator FIndicator = TTablelistIndicator.NotConnected;
        private string FConnectionProfile = string.Empty;
        private bool FDisplayOnly;
        private bool FEditorReadOnly;
        private bool FShowPlanUsage = true;
        /// <summary>
        /// While true, the table, name and check-box handlers do not write session state, raise
        /// owner events or turn check marks into commands; every fill resets it in a finally block
        /// so an exception cannot leave it stuck.
        /// </summary>
        private bool FFilling;

        public ucVirtualIndex()
        {
            // DropDownList allows only listed tables, and the combo's items follow FRelatedTables
            // in order, which SelectedTable relies on to map an index to a table.
            FTables = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
            FTables.SelectedIndexChanged += Tables_SelectedIndexChanged;
            FColumns = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
            // ItemCheck fires before the checked state changes, so the store is deferred until
            // CheckedItems includes the click.
            FColumns.ItemCheck += (s, e) => BeginInvokeIfCreated(StoreSelectedColumns);
            FIndexName = new TextBox { Dock = DockStyle.Top };
            // The typed name goes straight into session state, so it survives switching sessions;
            // fills done by the control itself are skipped.
            FIndexName.TextChanged += (s, e) => { if (!FFilling) FSessionData.NewIndexName = FIndexName.Text.Trim(); };
            FCreate = new Button { Text = "Create Index", Dock = DockStyle.Bottom, Height = 26 };
            FCreate.Click += (s, e) => CreateIndex();
            FHint = new LinkLabel { Dock = DockStyle.Top, AutoSize = false, Height = 20, Visible = false };
            FHint.LinkClicked += Hint_LinkClicked;

            // Controls added later dock first, so the Top-docked ones appear from the last added
            // upward: Table label, table combo, name label, name box, Columns label; the Fill
            // checklist, added first, takes what is left above the Bottom-docked button.
            Panel editor = new Panel { Dock = DockStyle.Left, Width = 260, Padding = new Padding(4) };
            editor.Controls.Add(FColumns);
            editor.Controls.Add(new Label { Text = "Columns:", Dock = DockStyle.Top, Height = 18 });
            editor.Controls.Add(FIndexName);
            editor.Controls.Add(new Label { Text = "Index name:", Dock = DockStyle.Top, Height = 18 });
            editor.Controls.Add(FTables);
            editor.Controls.Add(new Label { Text = "Table:", Dock = DockStyle.Top, Height = 18 });
            editor.Controls.Add(FCreate);

            // Check boxes show use by the scenario, and multiple selection lets Use, Stop Using
            // and Switch Status act on several indexes at once.
            FIndexes = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, CheckBoxes = true, HideSelection = false, MultiSelect = true };
            FIndexes.Columns.Add("Index", 160);
            FIndexes.Columns.Add("Table", 140);
            FIndexes.Columns.Add("Columns", 200);
            FIndexes.Columns.Add("Status", 80);
            // Kept so that ShowPlanUsage can hide the column by setting its width to zero.
            FUsageColumn = FIndexes.Columns.Add("Used by", 60);
            FIndexes.ItemCheck += Indexes_ItemCheck;
            FIndexes.SelectedIndexChanged += (s, e) => EnDisable();

            FUse = NewButton("Use", (s, e) => ReferenceSelected());
            FStopUsing = NewButton("Stop Using", (s, e) => RemoveSelectedReferences());
            FReplace = NewButton("Replace Columns", (s, e) => ReplaceSelected());
            FStatus = NewButton("Switch Status", (s, e) => SwitchStatusOfSelected());
            FUnlink = NewButton("Unlink", (s, e) => UnlinkSelected());
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32 };
            buttons.Controls.AddRange(new Control[] { FUse, FStopUsing, FReplace, FStatus, FUnlink });

            Panel list = new Panel { Dock = DockStyle.Fill, Padding = new Padding(4) };
            list.Controls.Add(FIndexes);
            list.Controls.Add(buttons);

            // The list panel is added first, so it is docked last and fills what the left editor
            // and the top hint leave over.
            Controls.Add(list);
            Controls.Add(editor);
            Controls.Add(FHint);
            // With no tables, columns or selection yet, every command starts disabled.
            EnDisable();
        }

        private static Button NewButton(string aText, EventHandler aClick)
        {
            Button b = new Button { Text = aText, AutoSize = true };
            b.Click += aClick;
            return b;
        }

        private void BeginInvokeIfCreated(Action aAction)
        {
            // BeginInvoke needs a window handle; before one exists the action runs at once.
            if (IsHandleCreated)
                BeginInvoke(aAction);
            else
                aAction();
        }

        #region Properties
        /// <summary>The session's editor state (shared with the session, so it survives switching sessions).</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TSessionUIData SessionData
        {
            get { return FSessionData; }
            set
            {
                // A null value becomes an empty state; if the stored table is not in the combo,
                // SelectTable picks the first one, and the change handler then overwrites
                // SelectedTable and clears the stored columns.
                FSessionData = value ?? new TSessionUIData();
                FFilling = true;
                try
                {
                    FIndexName.Text = FSessionData.NewIndexName ?? string.Empty;
                    SelectTable(FSessionData.SelectedTable);
                }
                finally
                {
                    FFilling = false;
                }
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SessionID { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ScenarioID { get; set; }

        /// <summary>Only shows the indexes; nothing can be changed.</summary>
        [DefaultValue(false)]
        public bool DisplayOnly
        {
            get { return FDisplayOnly; }
            // Re-evaluates the buttons so the new flag takes effect at once; EditorReadOnly does
            // the same.
            set { FDisplayOnly = value; EnDisable(); }
        }

        /// <summary>The scenario cannot be changed now (it is running, or read-only).</summary>
        [DefaultValue(false)]
        public bool EditorReadOnly
        {
            get { return FEditorReadOnly; }
            set { FEditorReadOnly = value; EnDisable(); }
        }

        /// <summary>Whether the list shows how many scenarios use each index.</summary>
        [DefaultValue(true)]
        public bool ShowPlanUsage
        {
            get { return FShowPlanUsage; }
            set
            {
                FShowPlanUsage = value;
                // Width zero hides the column without removing it; FillIndexes still fills the
                // count.
                FUsageColumn.Width = value ? 60 : 0;
            }
        }

        /// <summary>The keys (session id and scenario id) of the scenarios whose table list could not be read.</summary>
        [Browsable(false)]
        public List<string> RefreshDescDetailsFailedList
        {
            get { return FRefreshDescDetailsFailedList; }
        }

        /// <summary>The tables the scenario's SQL refers to.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<TTableObject> RelatedTables
        {
            get { return FRelatedTables; }
            set
            {
                // The session's table name is kept and reselected by name after the combo is
                // rebuilt; when it is no longer listed the first table is taken instead.
                FRelatedTables = value ?? new List<TTableObject>();
                string keep = FSessionData.SelectedTable;
                FFilling = true;
                try
                {
                    FTables.Items.Clear();
                    foreach (TTableObject table in FRelatedTables)
                        FTables.Items.Add(table.FullName);
                }
                finally
                {
                    FFilling = false;
                }
                SelectTable(keep);
                EnDisable();
            }
        }

        /// <summary>The indexes the scenario uses.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<TIndexReference> IndexReferences
        {
            get { return FReferences; }
            set
            {
                // Null becomes an empty list, and the list is rebuilt so its check marks follow
                // the new references.
                FReferences = value ?? new List<TIndexReference>();
                FillIndexes();
            }
        }

        public bool HasIndex
        {
            // True when the scenario uses at least one index.
            get { return FReferences.Count > 0; }
        }

        /// <summary>The indexes of the session.</summary>
        [Browsable(false)]
        public List<TIndexObject> AvailableIndexObjectsList
        {
            get { return FAvailable; }
        }
        #endregion

        #region Connection and tables
        /// <summary>The connection the table columns are read with.</summary>
        public void SetConnection(string aConnectionProfile)
        {
            FConnectionProfile = aConnectionProfile ?? string.Empty;
            // The columns are read again with the new profile; an empty profile leaves the
            // checklist empty.
            PopulateTableColumns();
            EnDisable();
        }

        /// <summary>Tells the editor how current the table list is; with aMustRefreshDescDetail an outdated list is read again at once.</summary>
        public void SetTablelistIndicator(TTablelistIndicator aIndicator, bool aMustRefreshDescDetail)
        {
            FIndicator = aIndicator;
            // Computed once and used both for the hint and for the decision to refresh.
            bool outdated = IsOutdated(aIndicator);
            switch (aIndicator)
            {
                case TTablelistIndicator.NotConnected:
                    // The link word goes after the text, and ShowHint places the clickable range
                    // at its end.
                    ShowHint("Connect to the database to see the columns of the tables. ", "Connect");
                    break;
                case TTablelistIndicator.ConnectedWithoutDBObject:
                    // An empty link string adds no clickable range, so this hint cannot be
                    // clicked.
                    ShowHint("The SQL refers to no table.", string.Empty);
                    break;
                default:
                    if (outdated)
                        ShowHint("The table list is out of date. ", "Refresh");
                    else
                        ShowHint(string.Empty, string.Empty);
                    break;
            }
            // A refresh is raised only when asked and the list is outdated, so the NotConnected
            // and ConnectedWithoutDBObject states never trigger one.
            if (aMustRefreshDescDetail && outdated)
                FireRefreshDescDetail();
            EnDisable();
        }

        private static bool IsOutdated(TTablelistIndicator aIndicator)
        {
            return aIndicator == TTablelistIndicator.sqlModified || aIndicator == TTablelistIndicator.connModified
                || aIndicator == TTablelistIndicator.sqlConnModified || aIndicator == TTablelistIndicator.DescriptionRefreshNeeded
                || aIndicator == TTablelistIndicator.ColumnRefreshNeeded;
        }

        private void ShowHint(string aText, string aLink)
        {
            // links changed while the text is empty leave Mono's link label without them: a mouse move then throws
            if (FHint.Links.Count > 0)
                FHint.Links.Clear();
            FHint.Text = aText + aLink;
            // The link range starts right after the text: "The table list is out of date. " has 31
            // characters, so "Refresh" is linked from 31 with length 7.
            if (aLink.Length > 0)
                FHint.Links.Add(aText.Length, aLink.Length);
            // An empty text, as given for an up-to-date list, hides the label.
            FHint.Visible = FHint.Text.Length > 0;
        }

        private void Hint_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // While not connected the link asks the owner to connect; in every other state it asks
            // for a refresh.
            if (FIndicator == TTablelistIndicator.NotConnected)
            {
                voidvoid handler = OnConnectClick;
                if (handler != null)
                    handler();
            }
            else
                FireRefreshDescDetail();
        }

        /// <summary>Asks the owner to read the table list again; a scenario left without tables is recorded as failed.</summary>
        public void FireRefreshDescDetail()
        {
            voidvoid handler = OnRefreshDescDetail;
            if (handler != null)
                handler();
            // For session "S1" and scenario 7 the key is "S17". It is checked after the handler
            // returns, so only tables the owner set during the handler count; removing first keeps
            // a key listed at most once.
            string key = string.Concat(SessionID, ScenarioID);
            FRefreshDescDetailsFailedList.Remove(key);
            if (FRelatedTables.Count == 0)
                FRefreshDescDetailsFailedList.Add(key);
        }

        private void SelectTable(string aTable)
        {
            // An unknown or empty name falls back to the first table; with no tables the index
            // stays -1 and the checklist is emptied.
            int index = string.IsNullOrEmpty(aTable) ? -1 : FTables.Items.IndexOf(aTable);
            if (index < 0 && FTables.Items.Count > 0)
                index = 0;
            FTables.SelectedIndex = index;
            if (index < 0)
                FColumns.Items.Clear();
        }

        private TTableObject SelectedTable
        {
            get
            {
                int i = FTables.SelectedIndex;
                // The combo index maps straight to FRelatedTables because the combo is filled in
                // that order.
                return i >= 0 && i < FRelatedTables.Count ? FRelatedTables[i] : null;
            }
        }

        private void Tables_SelectedIndexChanged(object sender, EventArgs e)
        {
            TTableObject table = SelectedTable;
            // The comparison ignores case, so reselecting the same table keeps the picked columns;
            // only a different table clears them.
            bool changed = table != null && !string.Equals(FSessionData.SelectedTable, table.FullName, StringComparison.OrdinalIgnoreCase);
            if (table != null)
                FSessionData.SelectedTable = table.FullName;
            if (changed)
                FSessionData.SelectedColumns.Clear();
            PopulateTableColumns();
            // The owner is told only about changes the user made, not those made while the control
            // fills itself.
            if (!FFilling)
            {
                voidvoid handler = OnComboBoxEditTableListEditValueChanged;
                if (handler != null)
                    handler();
            }
        }

        /// <summary>Reads the columns of the chosen table (through the connection) and checks those picked before.</summary>
        public void PopulateTableColumns()
        {
            TTableObject table = SelectedTable;
            List<string> columns = new List<string>();
            // Without a chosen table or a connection profile the checklist is emptied; the helper
            // is disposed as soon as the columns are read.
            if (table != null && !string.IsNullOrEmpty(FConnectionProfile))
            {
                using (TDBAccessHelper helper = new TDBAccessHelper(FConnectionProfile))
                    columns = helper.GetTableColumns(table.Schema, table.Name);
            }
            FFilling = true;
            try
            {
                FColumns.Items.Clear();
                // Columns picked before are checked again by name, so a refresh keeps the user's
                // choice.
                foreach (string column in columns)
                    FColumns.Items.Add(column, FSessionData.SelectedColumns.Contains(column));
            }
            finally
            {
                FFilling = false;
            }
            EnDisable();
        }

        /// <summary>Keeps the checked columns in the session's editor state: those picked before first, in their order, then the new ones.</summary>
        private void StoreSelectedColumns()
        {
            // Changes made while the control fills the list are not stored.
            if (FFilling)
                return;
            List<string> selected = new List<string>();
            // Keeps the pick order: stored [B, A], with C checked and A unchecked, becomes [B, C];
            // IndexFromEditor and ReplaceSelected build the index columns in this order.
            foreach (string column in FSessionData.SelectedColumns)
                if (FColumns.CheckedItems.Contains(column))
                    selected.Add(column);
            foreach (object item in FColumns.CheckedItems)
                if (!selected.Contains((string)item))
                    selected.Add((string)item);
            // A new list is assigned rather than editing the stored one.
            FSessionData.SelectedColumns = selected;
            EnDisable();
        }
        #endregion

        #region Index list
        /// <summary>Takes the session's indexes (after the owner changed them) and shows them.</summary>
        public void ManageAvailableIndex(List<TIndexObject> aIndexes)
        {
            // Null becomes an empty list; the list view is rebuilt from the new objects.
            FAvailable = aIndexes ?? new List<TIndexObject>();
            FillIndexes();
        }

        public void ClearAvailableIndex()
        {
            FAvailable = new List<TIndexObject>();
            FillIndexes();
        }

        private bool IsReferenced(TIndexObject aIndex)
        {
            // References match indexes by ID only.
            return FReferences.Exists(r => r.ID == aIndex.ID);
        }

        private void FillIndexes()
        {
            // Setting check marks while the list is rebuilt is not taken as user clicks.
            FFilling = true;
            try
            {
                FIndexes.BeginUpdate();
                FIndexes.Items.Clear();
                foreach (TIndexObject index in FAvailable)
                {
                    // Columns A ascending and B descending show as "A, B DESC".
                    List<string> columns = index.Columns.ConvertAll(c => c.Name + (c.Order == TColumnOrder.Descend ? " DESC" : string.Empty));
                    // The schema is prefixed only when it is set.
                    ListViewItem item = new ListViewItem(string.IsNullOrEmpty(index.Schema) ? index.Name : index.Schema + "." + index.Name);
                    item.SubItems.Add(string.IsNullOrEmpty(index.TableSchema) ? index.TableName : index.TableSchema + "." + index.TableName);
                    item.SubItems.Add(string.Join(", ", columns));
                    item.SubItems.Add(index.Status.ToString());
                    item.SubItems.Add(index.RefCount.ToString(CultureInfo.InvariantCulture));
                    item.Tag = index;
                    // The mark shows whether the scenario uses this index.
                    item.Checked = IsReferenced(index);
                    FIndexes.Items.Add(item);
                }
                FIndexes.EndUpdate();
            }
            finally
            {
                FFilling = false;
            }
            // Rebuilding clears the selection, so the commands that need one end up disabled.
            EnDisable();
        }

        private List<TIndexObject> SelectedIndexes()
        {
            List<TIndexObject> selected = new List<TIndexObject>();
            foreach (ListViewItem item in FIndexes.SelectedItems)
                selected.Add((TIndexObject)item.Tag);
            return selected;
        }

        private void Indexes_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (FFilling)
                return;
            // The check mark shows use by the scenario; it changes only through the commands.
            e.NewValue = e.CurrentValue;
            // The toggle runs after the event so the list is not rebuilt while the ListView is
            // still handling its own check; a refused or failed command leaves the mark as it was.
            TIndexObject index = (TIndexObject)FIndexes.Items[e.Index].Tag;
            BeginInvokeIfCreated(() =>
            {
                if (IsReferenced(index))
                    RemoveReferences(new List<TIndexObject> { index });
                else
                    Reference(index);
            });
        }
        #endregion

        #region Commands
        private bool CanChange
        {
            // Both DisplayOnly and EditorReadOnly block every change.
            get { return !FDisplayOnly && !FEditorReadOnly; }
        }

        /// <summary>Sets which commands can be used now.</summary>
        public void EnDisable()
        {
            bool canChange = CanChange;
            int selected = FIndexes.SelectedItems.Count;
            // Each editor is enabled only when changes are allowed and it has something to offer;
            // Create needs a table and at least one picked column.
            FTables.Enabled = canChange && FTables.Items.Count > 0;
            FColumns.Enabled = canChange && FColumns.Items.Count > 0;
            FIndexName.Enabled = canChange;
            FCreate.Enabled = canChange && SelectedTable != null && FSessionData.SelectedColumns.Count > 0;
            FUse.Enabled = canChange && selected > 0;
            FStopUsing.Enabled = canChange && selected > 0;
            // Replace Columns and Unlink need exactly one selected index; Replace also needs
            // picked columns.
            FReplace.Enabled = canChange && selected == 1 && FSessionData.SelectedColumns.Count > 0;
            FStatus.Enabled = canChange && selected > 0;
            FUnlink.Enabled = canChange && selected == 1;
        }

        private bool AllowChange()
        {
            CheckAllowChangeHandler handler = OnCheckAllowChange;
            // The handler gets the scenario ID and two messages and decides which one to ask; no
            // handler means allowed.
            return handler == null || handler(ScenarioID,
                "The scenario's results will be cleared. Do you want to continue?",
                "The scenario is used by a custom test run whose results will be cleared. Do you want to continue?");
        }

        /// <summary>Hands an index command to the owner and takes the session's indexes it gives back; false when it failed or was refused.</summary>
        private bool Command(TIdxAction aAction, object aData)
        {
            // The flags are checked before the user is asked, and a refusal returns false without
            // calling the owner.
            if (!CanChange || !AllowChange())
                return false;
            IndexEventMultipleReturn handler = OnIndexCommand;
            if (handler == null)
                return false;
            // The owner is given the current number of references along with the action and its
            // data.
            List<TIndexObject> result = handler(new IndexUIEventArgument(aAction, aData, FReferences.Count));
            // A null result means the command failed, and FAvailable stays as it was.
            if (result == null)
                return false;
            // This rebuild runs before the caller updates FReferences, which is why AfterAction
            // rebuilds once more.
            ManageAvailableIndex(result);
            return true;
        }

        private void AfterAction(TIdxAction aAction)
        {
            // The second rebuild makes the check marks follow the reference changes the caller
            // just made.
            FillIndexes();
            delegate_IndexAction handler = OnUpdateUIAfterIndexAction;
            if (handler != null)
                handler(aAction);
        }

        /// <summary>The index the user put together: the chosen table and columns, the given (or a made-up) name.</summary>
        private TIndexObject IndexFromEditor()
        {
            TTableObject table = SelectedTable;
            if (table == null || FSessionData.SelectedColumns.Count == 0)
                return null;
            TIndexObject index = new TIndexObject();
            index.TableSchema = table.Schema;
            index.TableName = table.Name;
            // The index is given the schema of its table.
            index.Schema = table.Schema;
            index.IndexType = TIndexType.NormalBtree;
            index.Status = TIndexStatus.New;
            // The columns follow the pick order and are all ascending.
            foreach (string column in FSessionData.SelectedColumns)
                index.Columns.Add(new TIndexColumn(column, TColumnOrder.Ascend));
            string name = FIndexName.Text.Trim();
            if (name.Length == 0)
                name = MakeIndexName(table.Name);
            index.Name = name;
            return index;
        }

        /// <summary>"IDX_TABLE_n", with the first n no index of the session has.</summary>
        private string MakeIndexName(string aTableName)
        {
            // Table "orders" gives the stem "IDX_ORDERS", cut to 24 characters; if IDX_ORDERS_1
            // already exists in the session (ignoring case), the result is IDX_ORDERS_2. The loop
            // ends because the session holds finitely many names.
            string stem = "IDX_" + (aTableName ?? string.Empty).ToUpperInvariant();
            if (stem.Length > 24)
                stem = stem.Substring(0, 24);
            for (int n = 1; ; n++)
            {
                string name = stem + "_" + n.ToString(CultureInfo.InvariantCulture);
                if (!FAvailable.Exists(i => string.Equals(i.Name, name, StringComparison.OrdinalIgnoreCase)))
                    return name;
            }
        }

        private void CreateIndex()
        {
            TIndexObject index = IndexFromEditor();
            if (index == null)
                return;
            // The new index is exposed in the session state for the length of the command and is
            // cleared again whether or not it succeeded.
            FSessionData.NewIndex = index;
            bool done = Command(TIdxAction.create, index);
            FSessionData.NewIndex = null;
            if (!done)
                return;
            // The owner hands the session's indexes back with the new one first; the scenario uses it.
            if (FAvailable.Count > 0 && !IsReferenced(FAvailable[0]))
                FReferences.Add(new TIndexReference(FAvailable[0].ID, FAvailable[0].Tablespace));
            // The name box is cleared only after success, so a failed create keeps the typed name.
            FIndexName.Text = string.Empty;
            AfterAction(TIdxAction.create);
        }

        private void Reference(TIndexObject aIndex)
        {
            TIndexReference reference = new TIndexReference(aIndex.ID, aIndex.Tablespace);
            // The reference is added locally only when the owner accepts, and never twice for the
            // same ID.
            if (Command(TIdxAction.reference, reference))
            {
                if (!FReferences.Exists(r => r.ID == reference.ID))
                    FReferences.Add(reference);
                AfterAction(TIdxAction.reference);
            }
        }

        private void ReferenceSelected()
        {
            // Indexes already used are skipped; each one is its own command, so the user may be
            // asked once per index and a refusal skips only that one.
            foreach (TIndexObject index in SelectedIndexes())
                if (!IsReferenced(index))
                    Reference(index);
        }

        private void RemoveReferences(List<TIndexObject> aIndexes)
        {
            // Only references of the given indexes are collected; with none, no command is sent.
            List<TIndexReference> removed = FReferences.FindAll(r => aIndexes.Exists(i => i.ID == r.ID));
            if (removed.Count == 0)
                return;
            if (Command(TIdxAction.delete, removed))
            {
                FReferences.RemoveAll(r => removed.Contains(r));
                AfterAction(TIdxAction.delete);
            }
        }

        private void RemoveSelectedReferences()
        {
            RemoveReferences(SelectedIndexes());
        }

        /// <summary>Gives the selected index the columns picked in the editor.</summary>
        private void ReplaceSelected()
        {
            List<TIndexObject> selected = SelectedIndexes();
            if (selected.Count != 1 || FSessionData.SelectedColumns.Count == 0)
                return;
            // Works on Clone() of the selected index: its columns are replaced by the picked ones,
            // all ascending, and it is marked Modified.
            TIndexObject index = selected[0].Clone();
            index.Columns.Clear();
            foreach (string column in FSessionData.SelectedColumns)
                index.Columns.Add(new TIndexColumn(column, TColumnOrder.Ascend));
            index.Status = TIndexStatus.Modified;
            if (Command(TIdxAction.replace, index))
                AfterAction(TIdxAction.replace);
        }

        /// <summary>Switches the selected indexes between new (virtual) and existing.</summary>
        private void SwitchStatusOfSelected()
        {
            List<TIndexObject> changed = new List<TIndexObject>();
            foreach (TIndexObject index in SelectedIndexes())
            {
                TIndexObject copy = index.Clone();
                // Existing becomes New and any other status becomes Existing; all copies go to the
                // owner in a single add command.
                copy.Status = index.Status == TIndexStatus.Existing ? TIndexStatus.New : TIndexStatus.Existing;
                changed.Add(copy);
            }
            if (changed.Count > 0 && Command(TIdxAction.add, changed))
                AfterAction(TIdxAction.add);
        }

        private void UnlinkSelected()
        {
            List<TIndexObject> selected = SelectedIndexes();
            if (selected.Count != 1)
                return;
            // After the owner accepts, every reference with this ID is removed locally.
            TIndexReference reference = new TIndexReference(selected[0].ID, selected[0].Tablespace);
            if (Command(TIdxAction.unlink, reference))
            {
                FReferences.RemoveAll(r => r.ID == reference.ID);
                AfterAction(TIdxAction.unlink);
            }
        }

        /// <summary>Empties the editor: no tables, columns or references; the session's indexes stay (ClearAvailableIndex drops them).</summary>
        public void Clear()
        {
            FRelatedTables = new List<TTableObject>();
            FTables.Items.Clear();
            FColumns.Items.Clear();
            FReferences = new List<TIndexReference>();
            // FFilling is not set here, so clearing the name box also clears the session's stored
            // name through its TextChanged handler.
            FIndexName.Text = string.Empty;
            // FAvailable is kept, so the list still shows the session's indexes, all unchecked.
            FillIndexes();
        }

        /// <summary>Hides the hint and any tool tip shown.</summary>
        public void HidePopupAndHint()
        {
            // Hides the tool tip on this control and the hint label; the hint shows again on the
            // next SetTablelistIndicator.
            FToolTip.Hide(this);
            FHint.Visible = false;
        }
        #endregion
    }
}
