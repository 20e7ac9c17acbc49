/*
 * A DevExpress LookUpEdit that lists the groups of a QueueGroups collection, valued by group id.
 * Setting Groups or ShowDisplayTextForConnectionProfile runs FillList, which builds a DataTable,
 * filters it by Expr, binds it and drops the selection if its id is no longer listed. While
 * FFilling is set, code-driven edit-value changes are ignored. Only a change the user makes is
 * resolved back to a group by FindGroup and raises SelectedGroupChanged. Columns are shown or
 * hidden by field name, and the editor is read-only when either IsGroupListReadOnly or
 * !IsAllowChangeGroup holds.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Quest.Tuning.Oracle.Queue;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// A look-up list (lkpGroupList) of job groups (queue batches), valued by the group id: name,
    /// description, last change, connection profile, each column shown as the screen asks. Choosing a
    /// group sets SelectedGroup and raises SelectedGroupChanged.
    /// </summary>
    public partial class ucCommonGroupList : XtraUserControl
    {
        /// <summary>Which layout file the list's columns are kept in, and the resources holding its default.</summary>
        public partial class TGroupListLayout
        {
            public bool UseLayout { get; set; } = true;
            public string LayoutFileName { get; set; } = string.Empty;
            public ResourceManager LayoutResourceManager { get; set; }
        }

        /// <summary>
        /// These field names are shared by the table FillList builds and the look-up columns added
        /// in the constructor, so a column binds only if both use the same name.
        /// </summary>
        private const string ColGroupID = "GroupID";
        private const string ColGroupName = "GroupName";
        private const string ColDescription = "Description";
        private const string ColModifyDT = "ModifyDT";
        private const string ColConnectionProfile = "ConnectionProfile";
        private const string ColConnectionProfileDisplay = "ConnectionProfileDisplay";
        private const string ColDisplayText = "DisplayText";

        public LookUpEdit lkpGroupList;
        private readonly TGroupListLayout FGroupListLayout = new TGroupListLayout();
        private QueueGroups FGroups;
        private IGroup FSelectedGroup;
        /// <summary>
        /// Holds the table FillList last bound (after filtering), or whatever was given through
        /// SelectedDT.
        /// </summary>
        private DataTable FSelectedDT;
        private bool FIsGroupListReadOnly;
        private bool FIsAllowChangeGroup = true;
        private bool FShowDisplayTextForConnectionProfile;
        /// <summary>
        /// True while code sets the editor's value or data source, so lkpGroupList_EditValueChanged
        /// neither re-resolves the selection nor raises SelectedGroupChanged.
        /// </summary>
        private bool FFilling;

        /// <summary>Raised when the user chooses another group.</summary>
        public event EventHandler SelectedGroupChanged;

        public ucCommonGroupList()
        {
            lkpGroupList = new LookUpEdit();
            lkpGroupList.Name = "lkpGroupList";
            lkpGroupList.Dock = DockStyle.Top;
            // The editor's EditValue is the group id string. The text shown is GroupName, or
            // DisplayText once ShowDisplayTextForConnectionProfile is set.
            lkpGroupList.Properties.ValueMember = ColGroupID;
            lkpGroupList.Properties.DisplayMember = ColGroupName;
            lkpGroupList.Properties.Columns.Add(new LookUpColumnInfo(ColGroupID, "ID", 40));
            lkpGroupList.Properties.Columns.Add(new LookUpColumnInfo(ColGroupName, "Name", 140));
            lkpGroupList.Properties.Columns.Add(new LookUpColumnInfo(ColDescription, "Description", 160));
            lkpGroupList.Properties.Columns.Add(new LookUpColumnInfo(ColModifyDT, "Modified", 110));
            lkpGroupList.Properties.Columns.Add(new LookUpColumnInfo(ColConnectionProfile, "Connection", 140));
            lkpGroupList.Properties.Columns.Add(new LookUpColumnInfo(ColConnectionProfileDisplay, "Connection", 140));
            lkpGroupList.Properties.Columns.Add(new LookUpColumnInfo(ColDisplayText, "Group", 180));
            lkpGroupList.EditValueChanged += lkpGroupList_EditValueChanged;
            Controls.Add(lkpGroupList);
            // The control takes the editor's height, as the editor is docked to the top.
            Height = lkpGroupList.Height;
            // By default name, description and modified date are visible, while id and the three
            // connection or display columns stay hidden.
            ShowColumnGroupName = true;
            ShowColumnDescription = true;
            ShowColumnModifyDT = true;
            ShowColumnGroupID = false;
            ShowColumnConnectionProfile = false;
            ShowColumnConnectionProfileDisplay = false;
            ShowColumnDisplayText = false;
        }

        #region Groups
        /// <summary>The groups listed; null lists none.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public QueueGroups Groups
        {
            get { return FGroups; }
            set
            {
                FGroups = value;
                // A null collection still builds an empty table, so the list empties and the
                // selection is cleared.
                FillList();
            }
        }

        /// <summary>The group chosen; setting it chooses it in the list.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IGroup SelectedGroup
        {
            get { return FSelectedGroup; }
            set
            {
                FSelectedGroup = value;
                // The group is stored as given, without a check that its id is in the current
                // table. FFilling keeps this from raising SelectedGroupChanged.
                FFilling = true;
                try { lkpGroupList.EditValue = value == null ? null : value.GroupID; }
                finally { FFilling = false; }
            }
        }

        /// <summary>The table of the groups the list chooses from.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataTable SelectedDT
        {
            get { return FSelectedDT; }
            set
            {
                FSelectedDT = value;
                // A null table clears the field but leaves the previously bound data source in the
                // editor.
                if (value != null)
                    lkpGroupList.Properties.DataSource = value;
            }
        }

        /// <summary>A filter of the groups listed (a DataView RowFilter over the group columns); empty lists all.</summary>
        [DefaultValue(null)]
        public string Expr { get; set; }

        /// <summary>The id of the group the job was in before it is moved (kept for the screen).</summary>
        [DefaultValue(null)]
        public string OldGroupId { get; set; }

        private void FillList()
        {
            DataTable table = new DataTable("Groups");
            table.Columns.Add(ColGroupID, typeof(string));
            table.Columns.Add(ColGroupName, typeof(string));
            table.Columns.Add(ColDescription, typeof(string));
            table.Columns.Add(ColModifyDT, typeof(DateTime));
            table.Columns.Add(ColConnectionProfile, typeof(string));
            table.Columns.Add(ColConnectionProfileDisplay, typeof(string));
            table.Columns.Add(ColDisplayText, typeof(string));
            if (FGroups != null)
            {
                for (int i = 0; i < FGroups.Count; i++)
                {
                    QueueGroup group = FGroups[i];
                    // Null entries in the collection are skipped and produce no row.
                    if (group == null)
                        continue;
                    // A null profile is passed as an empty string, so display is computed for
                    // every group.
                    string display = ConnectionPoolWrapper.TConnectionManager.ReverseConnectionString(group.ConnectionProfile ?? string.Empty);
                    // With the flag on, name "Batch1" and display "X" give "Batch1 (X)". With the
                    // flag off or an empty display, the text is just "Batch1".
                    string text = group.GroupName + (FShowDisplayTextForConnectionProfile && display.Length > 0 ? " (" + display + ")" : string.Empty);
                    table.Rows.Add(group.GroupID, group.GroupName, group.Description, group.ModifyDT, group.ConnectionProfile, display, text);
                }
            }
            // Expr is read only here, so a changed filter takes effect at the next FillList. An
            // invalid RowFilter expression throws from this method.
            if (!string.IsNullOrEmpty(Expr))
            {
                DataView view = new DataView(table);
                view.RowFilter = Expr;
                // ToTable copies only the matching rows into a new table, and that copy is what
                // gets bound and kept.
                table = view.ToTable();
            }
            // The field is set directly, so the SelectedDT setter's data-source step is not run
            // twice.
            FSelectedDT = table;
            FFilling = true;
            try
            {
                lkpGroupList.Properties.DataSource = table;
                string selectedId = FSelectedGroup == null ? null : FSelectedGroup.GroupID;
                // Quotes in the id are doubled for the Select expression, so "a'b" is looked up as
                // 'a''b'. If no row matches, the selection is cleared without raising
                // SelectedGroupChanged.
                if (selectedId == null || table.Select(ColGroupID + " = '" + selectedId.Replace("'", "''") + "'").Length == 0)
                {
                    FSelectedGroup = null;
                    lkpGroupList.EditValue = null;
                }
            }
            finally
            {
                FFilling = false;
            }
        }

        private IGroup FindGroup(object aGroupID)
        {
            // The edit value is compared as its ToString text, with ordinal equality against each
            // GroupID.
            string id = aGroupID == null ? null : aGroupID.ToString();
            if (FGroups == null || string.IsNullOrEmpty(id))
                return null;
            for (int i = 0; i < FGroups.Count; i++)
            {
                // If ids repeat, the first group in collection order is returned.
                if (FGroups[i] != null && id.Equals(FGroups[i].GroupID))
                    return FGroups[i];
            }
            return null;
        }

        private void lkpGroupList_EditValueChanged(object sender, EventArgs e)
        {
            // Changes made by FillList or the SelectedGroup setter end here.
            if (FFilling)
                return;
            // An empty or unknown value leaves SelectedGroup null, and the event is still raised.
            FSelectedGroup = FindGroup(lkpGroupList.EditValue);
            EventHandler handler = SelectedGroupChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
        #endregion

        #region Look
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TGroupListLayout GroupListLayout
        {
            get { return FGroupListLayout; }
        }

        /// <summary>The colour of the text of the list (gray while it cannot be used).</summary>
        public Color TextColor
        {
            get { return lkpGroupList.ForeColor; }
            set { lkpGroupList.ForeColor = value; }
        }

        [DefaultValue(false)]
        public bool IsGroupListReadOnly
        {
            get { return FIsGroupListReadOnly; }
            set { FIsGroupListReadOnly = value; UpdateReadOnly(); }
        }

        /// <summary>Whether the user may choose another group.</summary>
        [DefaultValue(true)]
        public bool IsAllowChangeGroup
        {
            get { return FIsAllowChangeGroup; }
            set { FIsAllowChangeGroup = value; UpdateReadOnly(); }
        }

        /// <summary>Whether the groups may be changed from the list (kept for the screen; the list itself only chooses).</summary>
        [DefaultValue(false)]
        public bool IsAllowAmendGroup { get; set; }

        private void UpdateReadOnly()
        {
            // Either flag alone makes the list read-only. The editor is editable only when
            // IsGroupListReadOnly is false and IsAllowChangeGroup is true.
            lkpGroupList.Properties.ReadOnly = FIsGroupListReadOnly || !FIsAllowChangeGroup;
        }

        private void ShowColumn(string aFieldName, bool aVisible)
        {
            // The column is looked up by field name. An unknown name gives null, so the setter
            // does nothing and IsColumnShown returns false.
            LookUpColumnInfo column = lkpGroupList.Properties.Columns[aFieldName];
            if (column != null)
                column.Visible = aVisible;
        }

        private bool IsColumnShown(string aFieldName)
        {
            LookUpColumnInfo column = lkpGroupList.Properties.Columns[aFieldName];
            return column != null && column.Visible;
        }

        /// <summary>
        /// Each flag maps to one look-up column's Visible, read and written live on the editor, not
        /// stored in a field.
        /// </summary>
        public bool ShowColumnGroupID { get { return IsColumnShown(ColGroupID); } set { ShowColumn(ColGroupID, value); } }
        public bool ShowColumnGroupName { get { return IsColumnShown(ColGroupName); } set { ShowColumn(ColGroupName, value); } }
        public bool ShowColumnDescription { get { return IsColumnShown(ColDescription); } set { ShowColumn(ColDescription, value); } }
        public bool ShowColumnModifyDT { get { return IsColumnShown(ColModifyDT); } set { ShowColumn(ColModifyDT, value); } }
        public bool ShowColumnConnectionProfile { get { return IsColumnShown(ColConnectionProfile); } set { ShowColumn(ColConnectionProfile, value); } }
        public bool ShowColumnConnectionProfileDisplay { get { return IsColumnShown(ColConnectionProfileDisplay); } set { ShowColumn(ColConnectionProfileDisplay, value); } }
        public bool ShowColumnDisplayText { get { return IsColumnShown(ColDisplayText); } set { ShowColumn(ColDisplayText, value); } }

        /// <summary>Whether the list shows each group with its connection (its display text) instead of the bare name.</summary>
        [DefaultValue(false)]
        public bool ShowDisplayTextForConnectionProfile
        {
            get { return FShowDisplayTextForConnectionProfile; }
            set
            {
                FShowDisplayTextForConnectionProfile = value;
                // The display member is switched before the refill, so the shown text comes from
                // the DisplayText column that FillList rebuilds with the connection suffix.
                lkpGroupList.Properties.DisplayMember = value ? ColDisplayText : ColGroupName;
                FillList();
            }
        }
        #endregion
    }
}
