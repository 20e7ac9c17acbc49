/*
 * Builds a bind variable entry control entirely in code: a DevExpress grid bound to the DataTable
 * passed to InitBindVarsViews, a read-only SQL text pane, and a data browser whose tables,
 * columns, rows and column types the owner supplies through the Init and Save methods. The control
 * never reaches a database itself. It raises events (OnBrowseData with a SELECT it builds,
 * OnViewScrollBarRoll near the end of the rows, OnSQLTextShowModeChanged for the pane text), and
 * the owner answers by feeding data back in. A double-clicked browse value passes through the
 * convert and validate handlers before it is written into the focused row and, optionally, into
 * every row of the same name. SetReadOnly controls whether browsing and value transfer are
 * allowed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace Quest.Tuning.Common.CommonUserCtrls
{
    /// <summary>
    /// The returned string becomes the pane text: ShowModeChanged assigns it to SQLText.
    /// </summary>
    public delegate string delegate_ShowSQLTextModeChanged(object aSelectedBindVarObj, ucBindVars.TShowSQLTextMode aShowMode);
    public delegate void delegate_BindVarViewSelectedRowChanged(object aOldObject, object aNewObject);
    public delegate string delegate_GridViewCustomDrawGroupText(object aGroupRowObject, GridGroupRowInfo aGroupRowInfo);
    public delegate void delegate_SelectedAndChangeBrowseTable(object sender, ButtonPressedEventArgs e);
    public delegate void delegate_BrowseDataRefresh(string aSelectSQL);
    /// <summary>
    /// Returning false drops the value. Because the value is passed by ref, the handler can replace
    /// it before it is written.
    /// </summary>
    public delegate bool delegate_ValidateDataTypeAndValue(ref object aValue, string aType);
    public delegate void delegate_BrowseGridScrollbarRoll(int aTopRowIndex);
    public delegate void delegate_BrowseTableChanged(object aSelectedObject);
    /// <summary>
    /// Serves two events: OnGetQuotaionOrBracketString for table and column names, and
    /// OnGetSpecialDataTypeString for browsed column types.
    /// </summary>
    public delegate string delegate_GetQuotaionOrBracketString(string aString);
    /// <summary>
    /// Both the type and the value are passed by ref, and the conversion runs before validation.
    /// </summary>
    public delegate bool delegate_ConvertTypeAndValue(ref string aType, ref object aValue);

    /// <summary>
    /// Entering bind variable values: a grid of the bind variables (name, type, value, NULL, the SQL
    /// and job they belong to), the SQL text of the focused one, and a data browser: choose a table
    /// the SQL uses and its columns, browse its rows, and double-click a value to give it to the
    /// focused variable (and, when asked, to every variable of the same name).
    /// </summary>
    public partial class ucBindVars : XtraUserControl
    {
        /// <summary>What the SQL text pane shows: the focused variable's SQL, or the whole source it came from.</summary>
        public enum TShowSQLTextMode
        {
            /// <summary>
            /// ShowSQLTextMode reports rbSQLText or rbSource from the radio buttons, and rbNone
            /// whenever the buttons are hidden, whichever of them is checked.
            /// </summary>
            rbSQLText = 0,
            rbSource = 1,
            /// <summary>The pane shows a text the owner set (the mode buttons are hidden).</summary>
            rbNone = 2
        }

        /// <summary>
        /// When true, a variable whose value is left empty counts as NULL whatever its NULL mark says
        /// (the screens that hide the NULL column set it).
        /// </summary>
        public static bool ImplicitNullMode { get; set; }

        /// <summary>
        /// ImplicitNullMode is static, so every ucBindVars in the process shares one setting. This
        /// method only reads it.
        /// </summary>
        public static bool IsImplicitNull()
        {
            return ImplicitNullMode;
        }

        /// <summary>
        /// Each event is copied to a local before the null test and the call. With no handler
        /// attached, names stay unquoted, types are neither mapped nor converted, every value is
        /// accepted, and the pane text is left as it is.
        /// </summary>
        public event delegate_ShowSQLTextModeChanged OnSQLTextShowModeChanged;
        public event delegate_BindVarViewSelectedRowChanged OnFocusedRowChanged;
        public event delegate_GridViewCustomDrawGroupText OnCustomDrawGroupText;
        public event delegate_SelectedAndChangeBrowseTable OnShowDatabaseSelectorForm;
        public event delegate_BrowseDataRefresh OnBrowseData;
        public event delegate_ValidateDataTypeAndValue OnValidateTypeAndValueIsMatch;
        public event delegate_BrowseGridScrollbarRoll OnViewScrollBarRoll;
        public event delegate_BrowseTableChanged OnBrowseTableChanged;
        public event delegate_GetQuotaionOrBracketString OnGetQuotaionOrBracketString;
        public event delegate_GetQuotaionOrBracketString OnGetSpecialDataTypeString;
        public event delegate_ConvertTypeAndValue OnConvertTypeAndValue;

        /// <summary>
        /// These columns bind by FieldName to the DataTable columns ID, JobID, JobName, SQLID,
        /// Name, DataType, IsNull, Value and PreviousValue. Any of those missing from the table
        /// shows empty.
        /// </summary>
        public GridColumn BindVarID;
        public GridColumn BindVarIsNull;
        public GridColumn BindVarName;
        public GridColumn BindVarValue;
        public GridColumn BindVarOwner;
        public GridColumn BindVarType;
        public GridColumn BindVarPrevioesValue;
        public GridColumn BindVarParentOwnerID;
        public GridColumn BindVarParentOwnerName;

        private readonly GridControl FBindVarsGrid;
        private readonly GridView FBindVarsView;
        private readonly RepositoryItemLookUpEdit FTypeEdit = new RepositoryItemLookUpEdit();
        private readonly CheckBox FPopulateSameValue;
        private readonly Label FSelectedInfo;
        private readonly GroupBox FBindVarsBox;
        private readonly GroupBox FSQLBox;
        private readonly GroupBox FBrowseBox;
        private readonly SQLTextEditorCtrl FSQLText;
        private readonly RadioButton FShowSQL;
        private readonly RadioButton FShowSource;
        private readonly LookUpEdit FTables;
        private readonly SimpleButton FSelectTable;
        private readonly CheckedListBox FColumns;
        private readonly SimpleButton FBrowse;
        private readonly DataGridView FBrowseGrid;
        /// <summary>
        /// Maps a browsed column name, ignoring case, to its type; "Name" and "NAME" share one
        /// entry. SaveBrowseDataColumnsInfo fills it and ClearBrowseDataResult empties it.
        /// </summary>
        private readonly Dictionary<string, string> FBrowseColumnTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private bool FIsGroupByOwner;
        /// <summary>
        /// Set by SetReadOnly. Browse and the double-click handler test it because neither the
        /// browse grid nor the button is covered by the grid view's ReadOnly option.
        /// </summary>
        private bool FReadOnly;

        public ucBindVars()
        {
            FBindVarsGrid = new GridControl { Dock = DockStyle.Fill };
            FBindVarsView = new GridView(FBindVarsGrid);
            FBindVarsGrid.MainView = FBindVarsView;
            // The order of these calls is the column order. Only SQL, Name, Data Type, NULL and
            // Value start visible.
            BindVarID = AddColumn("ID", "ID", false);
            BindVarParentOwnerID = AddColumn("JobID", "Job", false);
            BindVarParentOwnerName = AddColumn("JobName", "Job Name", false);
            BindVarOwner = AddColumn("SQLID", "SQL", true);
            BindVarName = AddColumn("Name", "Name", true);
            BindVarType = AddColumn("DataType", "Data Type", true);
            BindVarIsNull = AddColumn("IsNull", "NULL", true);
            BindVarValue = AddColumn("Value", "Value", true);
            BindVarPrevioesValue = AddColumn("PreviousValue", "Previous Value", false);
            // The type cell is edited through a lookup whose items InitDataTypes sets. SetValue
            // also checks browsed types against those items.
            BindVarType.ColumnEdit = FTypeEdit;
            // After this loop, only DataType, IsNull and Value stay editable in the grid.
            foreach (GridColumn column in new[] { BindVarID, BindVarParentOwnerID, BindVarParentOwnerName, BindVarOwner, BindVarName, BindVarPrevioesValue })
                column.OptionsColumn.AllowEdit = false;
            // Handlers get the row objects at the previous and new focused handles, and are called
            // before the selection count line is refreshed.
            FBindVarsView.FocusedRowChanged += (s, e) =>
            {
                delegate_BindVarViewSelectedRowChanged handler = OnFocusedRowChanged;
                if (handler != null)
                    handler(FBindVarsView.GetRow(e.PrevFocusedRowHandle), FBindVarsView.GetRow(e.FocusedRowHandle));
                UpdateSelectedInfo();
            };
            FBindVarsView.SelectionChanged += (s, e) => UpdateSelectedInfo();

            // Docking lays out the last added control first. The check box therefore sits at the
            // very bottom, the count label above it, and the grid fills what is left.
            FPopulateSameValue = new CheckBox { Dock = DockStyle.Bottom, Text = "Give the value to every variable of the same name", AutoSize = true };
            FSelectedInfo = new Label { Dock = DockStyle.Bottom, AutoSize = false, Height = 18 };
            FBindVarsBox = new GroupBox { Dock = DockStyle.Fill, Text = "Bind Variables" };
            FBindVarsBox.Controls.Add(FBindVarsGrid);
            FBindVarsBox.Controls.Add(FSelectedInfo);
            FBindVarsBox.Controls.Add(FPopulateSameValue);

            FSQLText = new SQLTextEditorCtrl { Dock = DockStyle.Fill, ReadOnly = true, ShowToolBar = false };
            FSQLText.AttachCommonPopup(true);
            FShowSQL = new RadioButton { Text = "View SQL", Checked = true, AutoSize = true };
            FShowSource = new RadioButton { Text = "View Source", AutoSize = true };
            // A switch raises CheckedChanged on both buttons, one unchecking and one checking.
            // Testing Checked makes ShowModeChanged run once per switch.
            FShowSQL.CheckedChanged += (s, e) => { if (FShowSQL.Checked) ShowModeChanged(); };
            FShowSource.CheckedChanged += (s, e) => { if (FShowSource.Checked) ShowModeChanged(); };
            // The mode buttons live in this panel, which is what ShowSQLTextRadioButtons hides
            // through FShowSQL.Parent.
            FlowLayoutPanel modes = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            modes.Controls.AddRange(new Control[] { FShowSQL, FShowSource });
            FSQLBox = new GroupBox { Dock = DockStyle.Bottom, Height = 140, Text = "SQL Text" };
            FSQLBox.Controls.Add(FSQLText);
            FSQLBox.Controls.Add(modes);

            FTables = new LookUpEdit { Dock = DockStyle.Fill };
            // Setting EditValue in code, as InitQueryTables does, also raises this. Handlers get
            // the chosen row, or null.
            FTables.EditValueChanged += (s, e) =>
            {
                delegate_BrowseTableChanged handler = OnBrowseTableChanged;
                if (handler != null)
                    handler(QueryTableSelectedObject);
            };
            FSelectTable = new SimpleButton { Text = "...", Dock = DockStyle.Right, Width = 28 };
            // No real editor button exists here, so e.Button is null and handlers must not rely on
            // it.
            FSelectTable.Click += (s, e) =>
            {
                delegate_SelectedAndChangeBrowseTable handler = OnShowDatabaseSelectorForm;
                if (handler != null)
                    handler(this, new ButtonPressedEventArgs(null));
            };
            // FSelectTable is added last, so it docks to the right first and the lookup fills the
            // remaining width.
            Panel tableLine = new Panel { Dock = DockStyle.Top, Height = 24 };
            tableLine.Controls.Add(FTables);
            tableLine.Controls.Add(FSelectTable);
            FColumns = new CheckedListBox { Dock = DockStyle.Left, Width = 160, CheckOnClick = true, IntegralHeight = false };
            FBrowse = new SimpleButton { Text = "Browse", Dock = DockStyle.Top };
            FBrowse.Click += (s, e) => Browse();
            // The browse grid cannot be edited. A value leaves it only through a double-click.
            FBrowseGrid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, SelectionMode = DataGridViewSelectionMode.CellSelect };
            FBrowseGrid.CellDoubleClick += BrowseGrid_CellDoubleClick;
            FBrowseGrid.Scroll += BrowseGrid_Scroll;
            Panel browseLeft = new Panel { Dock = DockStyle.Left, Width = 160 };
            browseLeft.Controls.Add(FColumns);
            browseLeft.Controls.Add(FBrowse);
            FBrowseBox = new GroupBox { Dock = DockStyle.Right, Width = 420, Text = "Data Browser" };
            FBrowseBox.Controls.Add(FBrowseGrid);
            FBrowseBox.Controls.Add(browseLeft);
            FBrowseBox.Controls.Add(tableLine);

            // FSQLBox is added last, so it takes the full bottom width first. The browser then
            // docks right above it, and the bind variable box fills the rest.
            Controls.Add(FBindVarsBox);
            Controls.Add(FBrowseBox);
            Controls.Add(FSQLBox);
            // With an empty prefix, every screen that never sets one shares the file
            // "BindVars.xml".
            LayoutFilePix = string.Empty;
        }

        private GridColumn AddColumn(string aFieldName, string aCaption, bool aVisible)
        {
            // The column Name is "col" plus the field, for example "colValue" for Value.
            GridColumn column = new GridColumn { FieldName = aFieldName, Caption = aCaption, Name = "col" + aFieldName };
            FBindVarsView.Columns.Add(column);
            column.Visible = aVisible;
            return column;
        }

        #region Bind variables
        /// <summary>Shows the bind variables (rows of aBindVars, with the columns the Bind* columns name).</summary>
        public void InitBindVarsViews(DataTable aBindVars)
        {
            // Rebinds the grid, applies the current grouping setting again, and refreshes the
            // count line for the new rows.
            FBindVarsGrid.DataSource = aBindVars;
            ApplyGrouping();
            UpdateSelectedInfo();
        }

        /// <summary>The data types a variable can have: aDataSource's items, shown by aDisplayMember, valued by aValueMember.</summary>
        public void InitDataTypes(IList aDataSource, string aDisplayMember, string aValueMember)
        {
            FTypeEdit.DataSource = aDataSource;
            FTypeEdit.DisplayMember = aDisplayMember;
            FTypeEdit.ValueMember = aValueMember;
        }

        /// <summary>Whether the grid groups the variables by their job (BindVarParentOwnerID).</summary>
        public bool IsGroupByOwner
        {
            get { return FIsGroupByOwner; }
            set { FIsGroupByOwner = value; ApplyGrouping(); }
        }

        private void ApplyGrouping()
        {
            // Groups by the JobID column even though that column is hidden. The group row text can
            // be replaced through GetGroupRowText.
            if (FIsGroupByOwner)
                BindVarParentOwnerID.Group();
            else
                BindVarParentOwnerID.UnGroup();
        }

        /// <summary>Whether the group rows' text comes from OnCustomDrawGroupText.</summary>
        public bool AllowCustomDrawGroupText { get; set; }

        /// <summary>The text of a group row: OnCustomDrawGroupText's when allowed, else the grid's.</summary>
        public string GetGroupRowText(int aRowHandle)
        {
            // Starts from the grid's own group text, which is returned unchanged unless custom
            // text is allowed and a handler is attached.
            string text = FBindVarsView.GetGroupRowDisplayText(aRowHandle);
            delegate_GridViewCustomDrawGroupText handler = OnCustomDrawGroupText;
            if (!AllowCustomDrawGroupText || handler == null)
                return text;
            // The handler gets the group's first child row and an info built with Rectangle.Empty
            // bounds, so handlers must not use the bounds.
            int child = FBindVarsView.GetChildRowHandle(aRowHandle, 0);
            GridGroupRowInfo info = new GridGroupRowInfo(aRowHandle, Rectangle.Empty, FBindVarsView.GetGroupColumn(aRowHandle), FBindVarsView.GetGroupRowValue(aRowHandle), text);
            return handler(FBindVarsView.GetRow(child), info);
        }

        private bool FShowPopulateSameValueCheckBox = true;
        private bool FShowSelectedVarsInfo = true;
        private bool FShowDatabaseTableSelector = true;

        /// <summary>
        /// The getter reads the field rather than the control's Visible, which reads false while
        /// the control itself is not shown. The same holds for the other two Show properties.
        /// </summary>
        public bool ShowPopulateSameValueCheckBox
        {
            get { return FShowPopulateSameValueCheckBox; }
            set { FShowPopulateSameValueCheckBox = value; FPopulateSameValue.Visible = value; }
        }

        /// <summary>Checks (or clears) "give the value to every variable of the same name".</summary>
        public bool SetPopulateSameValueCheckBox
        {
            // Write-only: it sets the check box, and the double-click handler reads the box
            // directly.
            set { FPopulateSameValue.Checked = value; }
        }

        public bool ShowSelectedVarsInfo
        {
            get { return FShowSelectedVarsInfo; }
            set { FShowSelectedVarsInfo = value; FSelectedInfo.Visible = value; }
        }

        public bool ShowDatabaseTableSelector
        {
            get { return FShowDatabaseTableSelector; }
            set { FShowDatabaseTableSelector = value; FBrowseBox.Visible = value; }
        }

        /// <summary>
        /// A null title becomes empty text. The same applies to the two titles below.
        /// </summary>
        public string TitleforBindVarsToolWindow { get { return FBindVarsBox.Text; } set { FBindVarsBox.Text = value ?? string.Empty; } }
        public string TitleforBrowseDataToolWindow { get { return FBrowseBox.Text; } set { FBrowseBox.Text = value ?? string.Empty; } }
        public string TitleforSQLTextToolWindow { get { return FSQLBox.Text; } set { FSQLBox.Text = value ?? string.Empty; } }

        /// <summary>While read-only, no value can be changed (auto-capture is filling them).</summary>
        public void SetReadOnly(bool aReadOnly)
        {
            // The view's ReadOnly option blocks editing in the grid. The button and check box are
            // disabled, and FReadOnly also guards Browse and the double-click. The table lookup
            // and column list stay usable.
            FReadOnly = aReadOnly;
            FBindVarsView.OptionsBehavior.ReadOnly = aReadOnly;
            FBrowse.Enabled = !aReadOnly;
            FPopulateSameValue.Enabled = !aReadOnly;
        }

        private void UpdateSelectedInfo()
        {
            int[] selected = FBindVarsView.GetSelectedRows();
            // With no selected rows, the focused row counts as one. For example, ten data rows
            // with row 3 focused and nothing selected give "1 of 10 variables selected".
            // DataRowCount leaves out group rows.
            int count = selected == null || selected.Length == 0 ? (FBindVarsView.FocusedRowHandle >= 0 ? 1 : 0) : selected.Length;
            FSelectedInfo.Text = string.Format("{0} of {1} variables selected", count, FBindVarsView.DataRowCount);
        }
        #endregion

        #region SQL text
        public string SQLText
        {
            get { return FSQLText.SQLText; }
            // A null text is stored as empty.
            set { FSQLText.SQLText = value ?? string.Empty; }
        }

        public TShowSQLTextMode ShowSQLTextMode
        {
            get
            {
                if (!ShowSQLTextRadioButtons)
                    return TShowSQLTextMode.rbNone;
                return FShowSource.Checked ? TShowSQLTextMode.rbSource : TShowSQLTextMode.rbSQLText;
            }
        }

        private bool FShowSQLTextRadioButtons = true;

        public bool ShowSQLTextRadioButtons
        {
            get { return FShowSQLTextRadioButtons; }
            // Hides the panel that holds both mode buttons, so ShowSQLTextMode then reports
            // rbNone.
            set { FShowSQLTextRadioButtons = value; FShowSQL.Parent.Visible = value; }
        }

        public string CaptionforSQLTextViewSingleSQL { get { return FShowSQL.Text; } set { FShowSQL.Text = value ?? string.Empty; } }
        public string CaptionforSQLTextViewAllSQL { get { return FShowSource.Text; } set { FShowSource.Text = value ?? string.Empty; } }

        private void ShowModeChanged()
        {
            // The handler gets the focused row object and the mode just chosen. Its answer
            // replaces the pane text, with null turned into empty by the SQLText setter.
            delegate_ShowSQLTextModeChanged handler = OnSQLTextShowModeChanged;
            if (handler != null)
                SQLText = handler(FBindVarsView.GetFocusedRow(), ShowSQLTextMode);
        }
        #endregion

        #region Data browser
        /// <summary>The tables to browse (rows of aTables), shown by aDisplayMember, valued by aValueMember; the first is chosen.</summary>
        public void InitQueryTables(DataTable aTables, string aDisplayMember, string aValueMember)
        {
            // Adds one lookup column, 100 wide, for each column of aTables, and sets the members
            // before the data source.
            FTables.Properties.Columns.Clear();
            if (aTables != null)
                foreach (DataColumn column in aTables.Columns)
                    FTables.Properties.Columns.Add(new LookUpColumnInfo(column.ColumnName, column.ColumnName, 100));
            FTables.Properties.DisplayMember = aDisplayMember;
            FTables.Properties.ValueMember = aValueMember;
            FTables.Properties.DataSource = aTables;
            // aValueMember must name a column of aTables, or indexing the first row throws. An
            // empty or null table leaves EditValue as it was.
            if (aTables != null && aTables.Rows.Count > 0)
                FTables.EditValue = aTables.Rows[0][aValueMember];
        }

        /// <summary>The columns of the tables list.</summary>
        public LookUpColumnInfoCollection StructOfQueryTables
        {
            // This is the lookup's own collection, so changes to it show in the table list.
            get { return FTables.Properties.Columns; }
        }

        /// <summary>The chosen table's row (a DataRowView); null when none is chosen.</summary>
        public object QueryTableSelectedObject
        {
            get
            {
                // Scans DefaultView for the row whose value-member cell equals EditValue under
                // object.Equals. The types must match: a boxed int 5 does not equal a long 5. Rows
                // filtered out of the view are not found.
                DataTable table = FTables.Properties.DataSource as DataTable;
                if (table == null || FTables.EditValue == null)
                    return null;
                foreach (DataRowView row in table.DefaultView)
                    if (Equals(row[FTables.Properties.ValueMember], FTables.EditValue))
                        return row;
                return null;
            }
        }

        /// <summary>The columns of the chosen table (rows of aTableStruct), without those whose aHiddenField is aHiddenValue.</summary>
        public void InitColumns(DataTable aTableStruct, string aColumnNameField, string aHiddenField, string aHiddenValue)
        {
            FColumns.Items.Clear();
            if (aTableStruct == null)
                return;
            foreach (DataRow row in aTableStruct.Rows)
            {
                // Skips a row only when the hidden field exists and its text equals aHiddenValue
                // ignoring case. For example, with aHiddenValue "Y", a row holding "y" is left
                // out.
                if (aTableStruct.Columns.Contains(aHiddenField) && string.Equals(Convert.ToString(row[aHiddenField]), aHiddenValue, StringComparison.OrdinalIgnoreCase))
                    continue;
                // Every listed column starts checked, so browsing at once selects all of them by
                // name.
                FColumns.Items.Add(Convert.ToString(row[aColumnNameField]), true);
            }
        }

        private string Quote(string aName)
        {
            delegate_GetQuotaionOrBracketString handler = OnGetQuotaionOrBracketString;
            // With no handler, names are used as given.
            return handler != null ? handler(aName) : aName;
        }

        /// <summary>Asks the owner to browse the checked columns of the chosen table.</summary>
        private void Browse()
        {
            // The table name comes from the DisplayMember cell, not the value member, and it is
            // quoted through the same handler as the columns.
            DataRowView table = QueryTableSelectedObject as DataRowView;
            if (table == null || FReadOnly)
                return;
            List<string> columns = new List<string>();
            foreach (object column in FColumns.CheckedItems)
                columns.Add(Quote((string)column));
            string tableName = Convert.ToString(table[FTables.Properties.DisplayMember]);
            StringBuilder sql = new StringBuilder("SELECT ");
            // For example, with EMP_ID and NAME checked on EMP and a handler that adds double
            // quotes, the result is SELECT "EMP_ID", "NAME" FROM "EMP". With nothing checked it is
            // SELECT * FROM "EMP". No WHERE clause or row limit is added.
            sql.Append(columns.Count == 0 ? "*" : string.Join(", ", columns));
            sql.Append(" FROM ").Append(Quote(tableName));
            delegate_BrowseDataRefresh handler = OnBrowseData;
            if (handler != null)
                handler(sql.ToString());
        }

        /// <summary>The data type of each browsed column (rows of aColumns: aNameField, aTypeField).</summary>
        public void SaveBrowseDataColumnsInfo(DataTable aColumns, string aNameField, string aTypeField)
        {
            // The map is rebuilt from scratch. Each type passes through OnGetSpecialDataTypeString
            // when attached, and a later row with the same name, ignoring case, overwrites an
            // earlier one.
            FBrowseColumnTypes.Clear();
            if (aColumns == null)
                return;
            delegate_GetQuotaionOrBracketString special = OnGetSpecialDataTypeString;
            foreach (DataRow row in aColumns.Rows)
            {
                string type = Convert.ToString(row[aTypeField]);
                FBrowseColumnTypes[Convert.ToString(row[aNameField])] = special != null ? special(type) : type;
            }
        }

        /// <summary>Shows the browsed rows (more rows added to aData later show as they come).</summary>
        public void InitBrowseDataView(DataTable aData)
        {
            // The grid binds to the table itself, so rows the owner adds later appear without
            // another call.
            FBrowseGrid.DataSource = aData;
        }

        public void ClearBrowseDataResult()
        {
            // Clearing the types as well means a later double-click falls back to the value's
            // runtime type name.
            FBrowseGrid.DataSource = null;
            FBrowseColumnTypes.Clear();
        }

        private void BrowseGrid_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation != ScrollOrientation.VerticalScroll)
                return;
            // Scrolled to the last rows: the owner fetches the next page.
            int shown = FBrowseGrid.DisplayedRowCount(false);
            // Only fully shown rows are counted. For example, with 100 rows, the first shown at 80
            // and 20 shown, 80 + 20 >= 100, so the owner gets 80. The event can fire again on each
            // scroll while the bottom stays in view.
            if (FBrowseGrid.FirstDisplayedScrollingRowIndex + shown >= FBrowseGrid.RowCount)
            {
                delegate_BrowseGridScrollbarRoll handler = OnViewScrollBarRoll;
                if (handler != null)
                    handler(FBrowseGrid.FirstDisplayedScrollingRowIndex);
            }
        }

        /// <summary>Gives the double-clicked value to the focused variable (and, when asked, to every variable of its name).</summary>
        private void BrowseGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells have index -1 and are ignored. A negative focused handle, meaning no
            // focused data row, also stops the transfer.
            if (FReadOnly || e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            int focused = FBindVarsView.FocusedRowHandle;
            if (focused < 0)
                return;
            object value = FBrowseGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            string columnName = FBrowseGrid.Columns[e.ColumnIndex].DataPropertyName;
            string type;
            // Without a saved type, the runtime type name is used instead, for example "Decimal",
            // or empty for null and DBNull.
            if (!FBrowseColumnTypes.TryGetValue(columnName ?? string.Empty, out type))
                type = value == null || value is DBNull ? string.Empty : value.GetType().Name;
            delegate_ConvertTypeAndValue convert = OnConvertTypeAndValue;
            if (convert != null)
                convert(ref type, ref value);
            delegate_ValidateDataTypeAndValue validate = OnValidateTypeAndValueIsMatch;
            // Validation is against the focused row's current type cell. A false answer drops the
            // value everywhere, including the same-name copies.
            if (validate != null && !validate(ref value, Convert.ToString(FBindVarsView.GetRowCellValue(focused, BindVarType))))
                return;
            // Null and DBNull become empty text with the NULL mark set. Any other value is stored
            // as its string form.
            bool isNull = value == null || value is DBNull;
            string text = isNull ? string.Empty : Convert.ToString(value);
            SetValue(focused, text, isNull, type);
            if (FPopulateSameValue.Checked)
            {
                object name = FBindVarsView.GetRowCellValue(focused, BindVarName);
                // Row indexes 0 to DataRowCount-1 are used as data row handles. Names are compared
                // with object.Equals, so ":ID" and ":id" are treated as different variables.
                for (int row = 0; row < FBindVarsView.DataRowCount; row++)
                    if (row != focused && Equals(FBindVarsView.GetRowCellValue(row, BindVarName), name))
                        SetValue(row, text, isNull, type);
            }
        }

        private void SetValue(int aRow, string aValue, bool aIsNull, string aType)
        {
            FBindVarsView.SetRowCellValue(aRow, BindVarValue, aValue);
            FBindVarsView.SetRowCellValue(aRow, BindVarIsNull, aIsNull);
            // The type is written only when it is non-empty and is a key of the data types lookup.
            // Otherwise the row keeps its type.
            if (!string.IsNullOrEmpty(aType) && FTypeEdit.GetDataSourceRowByKeyValue(aType) != null)
                FBindVarsView.SetRowCellValue(aRow, BindVarType, aType);
        }
        #endregion

        #region Layout
        /// <summary>The start of the layout file names (the module), so each screen keeps its own.</summary>
        public string LayoutFilePix { get; set; }

        private static string LayoutFileName(string aPix)
        {
            // For example, prefix "Lab" gives "LabBindVars.xml", and null gives "BindVars.xml".
            return (aPix ?? string.Empty) + "BindVars.xml";
        }

        public void LoadLayout(ResourceManager aResource)
        {
            // Loads from the same file name that SaveLayout writes and ResetDefaultLayout deletes.
            SaveLoadLayout.LoadGridView(aResource, FBindVarsView, LayoutFileName(LayoutFilePix));
        }

        public void SaveLayout()
        {
            SaveLoadLayout.SaveGridView(FBindVarsView, LayoutFileName(LayoutFilePix));
        }

        public static bool ResetDefaultLayout(string aPix)
        {
            // Static and taking the prefix as an argument, so a screen's layout can be reset
            // without an instance. It returns DeleteLayout's answer.
            return SaveLoadLayout.DeleteLayout(LayoutFileName(aPix));
        }
        #endregion
    }
}
