/*
 * Lets the user pick stored code objects from one schema of the wizard's scan connection and turns
 * the checked ones into scan jobs. When the page becomes visible with a scan connection profile it
 * has not listed yet, it fills the schema list and selects the connection's current schema (or the
 * first), and that selection lists the objects through ListObjects. Changing the schema or a kind
 * lists them again, keeping the checks of objects still found. FObjectKinds maps each kind both to
 * the ALL_OBJECTS type used in the query and back to a job sub type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// The add-job wizard's page of database objects: a schema of the scan connection, the kinds of
    /// stored code to list (procedures, packages, functions, triggers, views, materialized views) and
    /// the objects found, of which the checked ones become scan jobs (AddGroupJob_DatabaseObject).
    /// </summary>
    public partial class ucAddJobWizardDatabaseObjectsCtrl : ucAddJobWizardCtrlBase
    {
        /// <summary>
        /// Also set as the page's Name, so the layout file the base class reads and writes under
        /// CurrentModule and Name is the same file that ResetDefaultLayout deletes.
        /// </summary>
        private const string C_PageName = "ucAddJobWizardDatabaseObjectsCtrl";

        /// <summary>The kinds offered, by the ALL_OBJECTS type each lists and the job sub type it makes.</summary>
        private static readonly KeyValuePair<string, TCommonScanJobSubType>[] FObjectKinds =
        {
            new KeyValuePair<string, TCommonScanJobSubType>("PROCEDURE", TCommonScanJobSubType.Procedure),
            new KeyValuePair<string, TCommonScanJobSubType>("PACKAGE BODY", TCommonScanJobSubType.Package),
            new KeyValuePair<string, TCommonScanJobSubType>("FUNCTION", TCommonScanJobSubType.Function),
            new KeyValuePair<string, TCommonScanJobSubType>("TRIGGER", TCommonScanJobSubType.Trigger),
            new KeyValuePair<string, TCommonScanJobSubType>("VIEW", TCommonScanJobSubType.View),
            new KeyValuePair<string, TCommonScanJobSubType>("MATERIALIZED VIEW", TCommonScanJobSubType.MView),
        };

        /// <summary>
        /// Chooses the group source of AddGroupJob_DatabaseObject: Queue when true, gsConsole
        /// otherwise.
        /// </summary>
        private readonly bool FIsQueue;
        private readonly LabelControl lblSelectConnection;
        private readonly ComboBox cboSchema;
        private readonly CheckedListBox chkObjectTypes;
        private readonly ListView lvObjects;
        /// <summary>
        /// The scan connection profile the schema list was last filled for; null makes the next
        /// showing fill it again.
        /// </summary>
        private string FListedProfile;

        public ucAddJobWizardDatabaseObjectsCtrl(bool isQueue)
        {
            FIsQueue = isQueue;
            Name = C_PageName;
            lblSelectConnection = new LabelControl { Name = "lblSelectConnection", Dock = DockStyle.Top, AutoSize = false, Height = 22, ForeColor = Color.Firebrick, Visible = false, Text = "Select a database connection on the Connection page to list its objects." };
            cboSchema = new ComboBox { Name = "cboSchema", Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
            chkObjectTypes = new CheckedListBox { Name = "chkObjectTypes", Dock = DockStyle.Left, Width = 150, CheckOnClick = true, IntegralHeight = false };
            // The kind boxes hold the sub type values themselves, all checked at first;
            // ListObjects maps the checked ones back to ALL_OBJECTS types through FObjectKinds.
            foreach (KeyValuePair<string, TCommonScanJobSubType> kind in FObjectKinds)
                chkObjectTypes.Items.Add(kind.Value, true);
            lvObjects = new ListView { Name = "lvObjects", Dock = DockStyle.Fill, View = View.Details, CheckBoxes = true, FullRowSelect = true, HideSelection = false };
            lvObjects.Columns.Add("Name", 260);
            lvObjects.Columns.Add("Type", 140);
            // Handing the list to the base class makes it restore the column widths on load and
            // save them when the handle is destroyed.
            LayoutList = lvObjects;

            cboSchema.SelectedIndexChanged += (s, e) => ListObjects();
            chkObjectTypes.ItemCheck += (s, e) => BeginInvokeIfCreated(ListObjects);

            Panel pnlSchema = new Panel { Dock = DockStyle.Top, Height = 26 };
            LabelControl lblSchema = new LabelControl { Text = "Schema:", Dock = DockStyle.Left, AutoSize = false, Width = 60, TextAlign = ContentAlignment.MiddleLeft };
            pnlSchema.Controls.Add(cboSchema);
            pnlSchema.Controls.Add(lblSchema);
            // The Fill list is added before the Left and Top controls, so WinForms docks those
            // first and the list takes the space they leave.
            pnlContent.Controls.Add(lvObjects);
            pnlContent.Controls.Add(chkObjectTypes);
            pnlContent.Controls.Add(pnlSchema);
            Controls.Add(lblSelectConnection);
            lblSelectConnection.BringToFront();
        }

        /// <summary>Forgets the column widths the page kept under aModule.</summary>
        public static bool ResetDefaultLayout(TOracleCommon.Layouts aModule)
        {
            return DeleteLayout(aModule, C_PageName);
        }

        public void IsLblSelectConnectionVisible(bool aVisible)
        {
            lblSelectConnection.Visible = aVisible;
        }

        /// <summary>Clears the schemas and objects of the previous connection; they are listed again when the page is shown.</summary>
        public void ResetDatabaseObjectCtrl()
        {
            // Without clearing this, showing the page again for the same profile would skip the
            // refill and leave the lists empty.
            FListedProfile = null;
            cboSchema.Items.Clear();
            lvObjects.Items.Clear();
        }

        private void BeginInvokeIfCreated(Action aAction)
        {
            // ItemCheck comes before the check changes: the list is made once it has.
            if (IsHandleCreated)
                BeginInvoke(aAction);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            frmAddCommonScanJobWizard wizard = Wizard;
            if (!Visible || wizard == null)
                return;
            string profile = wizard.GetAddJobConnectionProfile();
            // No profile means no connection is chosen yet; the same profile means the list is
            // already current, so the user's picks survive leaving and re-entering the page.
            if (string.IsNullOrEmpty(profile) || string.Equals(profile, FListedProfile, StringComparison.Ordinal))
                return;
            FListedProfile = profile;
            Cursor = Cursors.WaitCursor;
            try
            {
                cboSchema.Items.Clear();
                lvObjects.Items.Clear();
                DataTable schemas = wizard.GetSchemaList(false);
                if (schemas != null)
                    foreach (DataRow row in schemas.Rows)
                        cboSchema.Items.Add(Convert.ToString(row[0]));
                string current = wizard.GetAddJobCommonCurrentSchema();
                // IndexOf gives -1 when the current schema is not listed: with schemas A and B and
                // current schema C, A is chosen. With no schemas the index stays -1 and nothing is
                // listed.
                int index = cboSchema.Items.IndexOf(current);
                if (index < 0 && cboSchema.Items.Count > 0)
                    index = 0;
                // After the clear above the selection is -1, so any index of 0 or more raises
                // SelectedIndexChanged and lists the objects while the wait cursor is shown.
                cboSchema.SelectedIndex = index;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>Lists the objects of the chosen kinds in the chosen schema; checked objects stay checked.</summary>
        private void ListObjects()
        {
            frmAddCommonScanJobWizard wizard = Wizard;
            HashSet<string> wasChecked = new HashSet<string>();
            // Joining name and type with a newline keeps separate checks for the same name under
            // two types, such as a view and a trigger.
            foreach (ListViewItem item in lvObjects.CheckedItems)
                wasChecked.Add(item.Text + "\n" + item.SubItems[1].Text);
            lvObjects.BeginUpdate();
            lvObjects.Items.Clear();
            string schema = cboSchema.SelectedItem as string;
            List<string> types = new List<string>();
            foreach (KeyValuePair<string, TCommonScanJobSubType> kind in FObjectKinds)
                if (chkObjectTypes.CheckedItems.Contains(kind.Value))
                    types.Add(kind.Key);
            // With no schema or no kind checked, the list stays empty.
            if (wizard != null && !string.IsNullOrEmpty(schema) && types.Count > 0)
            {
                foreach (KeyValuePair<string, string> obj in wizard.GetSchemaObjects(schema, types))
                {
                    ListViewItem item = new ListViewItem(new[] { obj.Key, obj.Value });
                    item.Checked = wasChecked.Contains(obj.Key + "\n" + obj.Value);
                    lvObjects.Items.Add(item);
                }
            }
            lvObjects.EndUpdate();
        }

        private static TCommonScanJobSubType SubTypeOf(string aObjectType)
        {
            // The match ignores case, so "package body" gives Package; any text not in
            // FObjectKinds gives Unknown.
            foreach (KeyValuePair<string, TCommonScanJobSubType> kind in FObjectKinds)
                if (string.Equals(kind.Key, aObjectType, StringComparison.OrdinalIgnoreCase))
                    return kind.Value;
            return TCommonScanJobSubType.Unknown;
        }

        /// <summary>A scan job for each checked object, in a group of the queue (or of the console).</summary>
        public CommonScanGroup AddGroupJob_DatabaseObject
        {
            get
            {
                // Each read builds a new group; with nothing checked it has no jobs.
                CommonScanGroup group = new CommonScanGroup { GroupSource = FIsQueue ? TGroupSource.Queue : TGroupSource.gsConsole };
                // Every job takes the selected schema as its PathORSchema, or an empty string when
                // none is selected, while ParsingUser and ParsingUserEXE fall back to the wizard's
                // current schemas when their pickers are blank.
                string schema = cboSchema.SelectedItem as string ?? string.Empty;
                foreach (ListViewItem item in lvObjects.CheckedItems)
                {
                    group.CommonScanJobs.Add(new CommonScanJob
                    {
                        JobType = TCommonScanJobType.Object,
                        JobSubType = SubTypeOf(item.SubItems[1].Text),
                        Name = item.Text,
                        PathORSchema = schema,
                        ParsingSchema = ParsingUser,
                        ParsingSchemaEXE = ParsingUserEXE,
                    });
                }
                return group;
            }
        }
    }
}
