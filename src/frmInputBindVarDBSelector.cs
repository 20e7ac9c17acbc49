/*
 * Collects a database name, a connection profile and a parsing schema, and on OK appends them as a
 * row to the caller's DataTable unless a matching row is already there. The schema dropdown is
 * rebuilt each time it opens, by querying the chosen connection through one cached
 * TDBAccessHelper. Changing the connection resets that list to only the default-schema entry.
 * CurrentModule sets or clears the layout file names of both lookups, and ResetDefaultLayout
 * deletes those same files. After the dialog returns, GetIDofInputtedDatabaseTable gives the colID
 * of the row that matches the current inputs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Common.Business;
using Quest.Tuning.Oracle.Common.Services;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class frmInputBindVarDBSelector : BaseXtraForm
    {
        /// <summary>
        /// The table reference is stored, not copied, so rows added by OK show up in the caller's
        /// table; a null argument leaves the field null.
        /// </summary>
        public frmInputBindVarDBSelector(ref DataTable aTable)
        {
            if (aTable != null) { DabaaseTableDT = aTable; }
            InitializeComponent();
            // Dispose unsubscribes, so the font service stops calling UseCustomFont once the form
            // is gone.
            CustomFontUtil.Subscribe(CustomFontUserType.GeneralCtrl, this);
        }

        #region Public Methods

        #region Override Members
        public override void UseCustomFont(CustomFontUserType type, Font font)
        {
            // Font notifications that arrive after disposal are skipped rather than touching
            // disposed editors.
            if (!IsDisposed)
            {
                edtDatabaseName.Font =
                    lkpParsingUser.Properties.AppearanceDropDown.Font = lkpParsingUser.Font = font;
            }
        }
        protected override void Dispose(bool disposing)
        {
            // Unsubscribing comes before base disposal so the font service no longer holds this
            // form while it is torn down.
            CustomFontUtil.Unsubscribe(this);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #endregion

        #region private

        #region components event handles

        #region private fields
        /// <summary>
        /// Rebuilt by InitSchemaDT whenever the schema list is reloaded or the connection changes,
        /// then bound as the lookup's data source.
        /// </summary>
        DataTable SchemaDT = null;
        DataTable DabaaseTableDT = null;
        /// <summary>
        /// Created on first use and reused for every later connection; DBAccessHelper switches its
        /// profile instead of making a new one.
        /// </summary>
        TDBAccessHelper FDBAccessHelper = null;
        private const String FileDefaultXML = "InputBindVarDBSelector.xml";
        private Oracle.Common.TOracleCommon.Layouts FCurrentModule = Oracle.Common.TOracleCommon.Layouts.None;
        #endregion       

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The schema check rejects only null, so the default-schema entry, whose value is an
            // empty string, counts as filled.
            if (edtDatabaseName.Text == string.Empty ||
                           this.ucChooseConnection.lkpConnection.EditValue == null ||
                           this.ucChooseConnection.lkpConnection.EditValue.ToString() == string.Empty ||
                           lkpParsingUser.EditValue == null)
            {
                ShowMessage.Error(rcQueueUI.Error_ALlValuesMustBeFilled, MessageBoxButtons.OK);
                return;
            }
            // A duplicate has the same converted name, connection profile and schema, so only new
            // combinations add a row.
            if (IsInputtedDatabaseTableExist() == false)
            {
                // Columns are filled by position, so the caller's table must put name, profile,
                // schema, ID and name in that order. The ID is the row count before adding: with
                // two existing rows the new one gets 2.
                DataRow aRow = DabaaseTableDT.NewRow();
                aRow[0] = edtDatabaseName.Text; aRow[1] = ucChooseConnection.CurrentProfileString; 
                aRow[2] = lkpParsingUser.EditValue.ToString(); aRow[3] = DabaaseTableDT.Rows.Count;
                aRow[4] = edtDatabaseName.Text;
                DabaaseTableDT.Rows.Add(aRow);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// A profile that differs from the cached one is assigned to the existing helper, so at
        /// most one helper is open per form.
        /// </summary>
        private TDBAccessHelper DBAccessHelper(String aConnProfile)
        {
            if (FDBAccessHelper == null)
            {
                FDBAccessHelper = new TDBAccessHelper(aConnProfile);
            }
            if (FDBAccessHelper.ConnProfileStr != aConnProfile)
                FDBAccessHelper.ConnProfileStr = aConnProfile;
            return FDBAccessHelper;
        }


        /// <summary>
        /// Returns null when the connection check fails or throws; in the throwing case the
        /// exception message is shown first.
        /// </summary>
        private DataTable GetSchemaList(String aConnectionProfile)
        {
            try
            {                              
                if (DBAccessHelper(aConnectionProfile).CheckConnection())
                {
                    return DBAccessHelper(aConnectionProfile).Schemas;
                }
            }
            catch (Exception E)
            {
                ShowMessage.Error(E.Message, MessageBoxButtons.OK);
            }
            return null;
        }

        private void SetSchemaUIProperties()
        {
            // Columns are regenerated from the new source, and every column except the display one
            // is hidden so that only schema names appear in the dropdown.
            lkpParsingUser.Properties.Columns.Clear();
            lkpParsingUser.Properties.ForceInitialize();
            lkpParsingUser.Properties.PopulateColumns();
            lkpParsingUser.Properties.DataSource = SchemaDT;
            lkpParsingUser.Properties.DisplayMember = "SchemaName_Display";
            lkpParsingUser.Properties.ValueMember = "SchemaName_Value";
            foreach (LookUpColumnInfo item in lkpParsingUser.Properties.Columns)
            {
                if (item.FieldName != "SchemaName_Display") item.Visible = false;
            }
            lkpParsingUser.Properties.ShowHeader = false;

            lkpParsingUser.Properties.NullText = "";
            // An empty edit value selects the default-schema row, because that row's value is an
            // empty string.
            lkpParsingUser.EditValue = "";
        }
        private void InitSchemaDT()
        {
            SchemaDT = new DataTable();
            SchemaDT.Columns.Add("SchemaName_Display");
            SchemaDT.Columns.Add("SchemaName_Value");
        }

        private void lkpParsingUser_EditValueChanged(object sender, System.EventArgs e)
        {
            // The default schema (empty value) is drawn gray; null or any real schema is drawn
            // black.
            if (lkpParsingUser.EditValue != null && lkpParsingUser.EditValue.ToString() == string.Empty)
                lkpParsingUser.ForeColor = Color.Gray;
            else
                lkpParsingUser.ForeColor = Color.Black;
        }

        private void lkpParsingUser_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // With no connection chosen, the popup opens with whatever list is already bound.
                if (this.ucChooseConnection.lkpConnection.EditValue == null ||
                    this.ucChooseConnection.lkpConnection.EditValue.ToString() == string.Empty)
                { return; }
                InitSchemaDT(); this.Cursor = Cursors.WaitCursor;
                DataTable aDT = GetSchemaList(this.ucChooseConnection.lkpConnection.EditValue.ToString());

                // If the query returns null or no rows, the new empty SchemaDT is never bound and
                // the lookup keeps its previous data source.
                if (aDT != null && aDT.Rows.Count > 0)
                {
                    // The default-schema entry always comes first, with an empty value, ahead of
                    // the queried ParsingUser names.
                    DataRow aRow = SchemaDT.NewRow();
                    aRow["SchemaName_Display"] = rsOracleCommon.DefaultSchema;
                    aRow["SchemaName_Value"] = string.Empty;
                    SchemaDT.Rows.Add(aRow);
                    foreach (DataRow dr in aDT.Rows)
                    {
                        // Detached and deleted rows are skipped, so only live rows become choices.
                        if (dr != null && dr.RowState != DataRowState.Detached && dr.RowState != DataRowState.Deleted)
                        {
                            aRow = SchemaDT.NewRow();
                            aRow["SchemaName_Display"] = (String)dr["ParsingUser"];
                            aRow["SchemaName_Value"] = (String)dr["ParsingUser"];
                            SchemaDT.Rows.Add(aRow);
                        }
                    }
                    SetSchemaUIProperties();
                }
            }
            finally { this.Cursor = Cursors.Default; }
        }

        private void ucChooseConnection_OnSelectedGroupChanged()
        {
            // Schemas of the previous connection no longer apply, so the list drops to the default
            // entry until the dropdown is opened again.
            InitSchemaDT();
            DataRow aRow = SchemaDT.NewRow();
            aRow["SchemaName_Display"] = rsOracleCommon.DefaultSchema;
            aRow["SchemaName_Value"] = string.Empty;
            SchemaDT.Rows.Add(aRow);
            SetSchemaUIProperties();
        }

        #endregion

        #region Layout
        [Browsable(true)]
        [Category("Layout")]
        [Description("Save layout by the module name, except the module name is None.")]
        [DefaultValue(typeof(TOracleCommon.Layouts), "None")]
        public Oracle.Common.TOracleCommon.Layouts CurrentModule
        {
            get { return FCurrentModule; }
            set
            {
                FCurrentModule = value;
                if (!DesignMode)
                {
                    // For a module other than None the file names are the module name plus a
                    // suffix, for example the module name followed by InputBindVarDBSelector.xml.
                    if (FCurrentModule != TOracleCommon.Layouts.None)
                    {
                        this.lkpParsingUser.LayoutFileName = FCurrentModule + FileDefaultXML;
                        this.ucChooseConnection.ConnectionLayout.LayoutFileName = FCurrentModule.ToString() +
                                                            TOracleCommon.TLayoutsSubName.ChooseConnection.ToString() + "ChooseConnection.xml";
                    }
                    else
                    {
                        this.lkpParsingUser.UseLayout = false;
                        this.lkpParsingUser.LayoutFileName = string.Empty;
                        this.lkpParsingUser.LayoutResourceManager = null;
                        this.ucChooseConnection.ConnectionLayout.UseLayout = false;
                        this.ucChooseConnection.ConnectionLayout.LayoutFileName = string.Empty;
                        this.ucChooseConnection.ConnectionLayout.LayoutResourceManager = null;
                    }
                }
            }
        }

        /// <summary>
        /// Removes both layout files built the same way as in CurrentModule; the result reflects
        /// only the second deletion.
        /// </summary>
        public static bool ResetDefaultLayout(Oracle.Common.TOracleCommon.Layouts aModule)
        {           
            SaveLoadLayout.DeleteLookUpEditLayoutInCommon(aModule.ToString() +
                                                            TOracleCommon.TLayoutsSubName.ChooseConnection.ToString() + "ChooseConnection.xml");
            return SaveLoadLayout.DeleteLookUpEditLayoutInCommon(aModule + FileDefaultXML);
        }
        #endregion

        private void frmInputBindVarDBSelector_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The helper and schema table live for the whole dialog and are released only when it
            // closes.
            if (FDBAccessHelper != null)
            { FDBAccessHelper.Dispose(); }
            if (SchemaDT != null)
            {
                SchemaDT.Dispose();
            }
        }
        private bool isDataRowEqualToInputtedDatabaseTable(DataRow dr)
        {
            // Names are compared after DBObjConvert on both sides, while the connection and schema
            // must match exactly. The lookup's edit value must be non-null here.
            return TDBAccessHelper.DBObjConvert((String)dr["colRelatedDBName"]).Equals(TDBAccessHelper.DBObjConvert(edtDatabaseName.Text))
                    && ((String)dr["colRelatedDBConnection"]).Equals(ucChooseConnection.CurrentProfileString)
                    && ((String)dr["colRelatedDBSchema"]).Equals(lkpParsingUser.EditValue.ToString());
        }
        private bool IsInputtedDatabaseTableExist()
        {
            foreach (DataRow dr in DabaaseTableDT.Rows)
            {
                if (isDataRowEqualToInputtedDatabaseTable(dr))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns -1 when no row matches; after a successful OK a matching row exists, either
        /// found or just added, so its colID is returned.
        /// </summary>
        public int GetIDofInputtedDatabaseTable()
        {
            foreach (DataRow dr in DabaaseTableDT.Rows)
            {
                if (isDataRowEqualToInputtedDatabaseTable(dr))
                {
                    return (int)dr["colID"];
                }
            }
            return -1;
        }
        #endregion
    }
}
