/*
 * Lets the user pick a tablespace for each index that the session's scenarios propose, and shows a
 * read-only script preview for the focused index. The constructor collects each index's creation
 * script and its starting tablespace into two dictionaries keyed by index name, then builds the
 * combo items and grid rows from them. Grid edits and combo changes write the choice into
 * TablespaceString, refresh the preview, and copy the same value into every row whose tablespace
 * is still empty. OK stays open until every row has a tablespace. After that,
 * LoadLabIndexInfoWithValues writes the chosen values back onto the session's indexes and scenario
 * references.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ActiproSoftware.ComponentModel;
using ActiproSoftware.UIStudio.Dock;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Common.DevExpressCtrls;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Queue.TuningLab;

namespace Quest.Tuning.Oracle.Queue
{
    public class frmIndexGeneration : XtraForm
    {
        /// <summary>
        /// Index name from TIndexObject.ConstructIdxName mapped to its creation script. It is
        /// filled only in the constructor, and its keys decide which rows the grid gets.
        /// </summary>
        private Dictionary<string, string> IndexString = new Dictionary<string, string>();
        /// <summary>
        /// Same index names mapped to the chosen tablespace. A name may have no entry here until
        /// the user picks a value. The edit handlers update it, and LoadLabIndexInfoWithValues
        /// reads it back.
        /// </summary>
        private Dictionary<string, string> TablespaceString = new Dictionary<string, string>();
        private TuningSession IndexInfoForLabSession;
        private TuningSession TunSession;
        /// <summary>
        /// SaveLayout, LoadLayout and ResetDefaultLayout use these two names for the dock layout
        /// and the grid layout, so all three must keep using the same names for a saved layout to
        /// be found again.
        /// </summary>
        private static string QueueIndexGenerationLayout = "QueueIndexGenerationLayout.xml";
        private static string QueueIndexGenerationIndexInfo = "QueueIndexGenerationIndexInfo.xml";

        public GridColumn grdColIndexKeyString;
        /// <summary>
        /// True only while SetOtherEmptyRowTableSpace writes cells. This makes
        /// grdViewIndexInfo_CellValueChanged ignore its own writes, so they don't start another
        /// fill pass.
        /// </summary>
        private bool FIsSettingTableSpace;

        private System.ComponentModel.IContainer components = null;
        private DockManager dockManager1;
        private ToolWindow tlwDDLScript;
        private ToolWindow tlwIndexInfo;
        private SQLTextEditorCtrl sqlTextEditorCtrl1;
        private DevExpressGridControl grdIndexInfo;
        private DevExpressGridView grdViewIndexInfo;
        private GridColumn grdColIndex;
        private RepositoryItemRichTextEdit repositoryItemRichTextEdit1_Index;
        private GridColumn grdColTablespace;
        private RepositoryItemComboBox repositoryItemComboBox1_Tablespace;
        private DataSet dsIndexInfo;
        private DataTable tblIndexInfo;
        private DataColumn colIndex;
        private DataColumn colTablespace;
        private DevExpressSimpleButton btnOk;
        private DevExpressSimpleButton btnCancel;
        private DataColumn colIndexStringKey;
        private RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private TableLayoutPanel tableLayoutPanel1;
        private PictureEdit picWarning;
        private VSFlowLayoutPanel vsFlowLayoutPanel1;
        private LabelControl lblDesc;
        private LabelControl lblInstruction;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlTop;
        private BarManager barManager1;
        private PopupMenu pumIndexGeneration;
        private AutoHideContainer autoHideContainer1;
        private AutoHideTabStripPanel autoHideTabStripPanel1;
        private AutoHideContainer autoHideContainer2;
        private AutoHideTabStripPanel autoHideTabStripPanel2;
        private AutoHideContainer autoHideContainer3;
        private AutoHideTabStripPanel autoHideTabStripPanel3;
        private AutoHideContainer autoHideContainer4;
        private AutoHideTabStripPanel autoHideTabStripPanel4;
        private ToolWindowContainer toolWindowContainer2;
        private ToolWindowContainer toolWindowContainer1;

        public frmIndexGeneration(TuningSession aTun)
        {
            InitializeComponent();
            // InitialGridDesigner must run after InitializeComponent because it uses grdIndexInfo,
            // dsIndexInfo and tblIndexInfo, which are created there.
            InitialGridDesigner();

            TunSession = aTun;

            foreach (Scenario Scen in TunSession.ScenarioList)
            {
                foreach (TIndexObject idx in TunSession.GetIndexes(Scen))
                {
                    string IdxName = TIndexObject.ConstructIdxName(idx);
                    // An index name that appears in several scenarios gets one row. Its script and
                    // starting tablespace come from the first scenario listed, and later scenarios
                    // are skipped for that name.
                    if (!IndexString.ContainsKey(IdxName))
                    {
                        string IdxString = TIndexObject.ConstructIndexCreationScript(idx, false, false, null);
                        IndexString.Add(IdxName, IdxString);

                        // A starting tablespace is recorded only when this scenario has a
                        // reference for the index ID. Without one, the name has no entry and its
                        // row starts empty. Add can't hit a duplicate key because it runs only for
                        // names new to IndexString.
                        TIndexReference IndexRef = Scen.FindIndex(idx.ID);
                        if (IndexRef != null)
                            TablespaceString.Add(IdxName, IndexRef.Tablespace);
                    }
                }
            }

            // Both steps read the dictionaries and session filled above, so they must stay after
            // the loop.
            InitTablespacesCombo();
            InitDataTable();

            CustomFontUtil.Subscribe(CustomFontUserType.Grid, grdViewIndexInfo);
        }

        private void InitialGridDesigner()
        {
            //grdViewIndexInfo
            //
            // colIndexKeyString
            //
            grdColIndexKeyString = new GridColumn();
            grdColIndexKeyString.Caption = "";
            grdColIndexKeyString.FieldName = "colIndexStringKey";
            grdColIndexKeyString.Name = "colIndexStringKey";
            grdColIndexKeyString.Visible = false;
            grdColIndexKeyString.OptionsColumn.ShowInCustomizationForm = false;

            //grdControlIndexInfo
            grdIndexInfo.DataSource = dsIndexInfo;
            // Binds the grid to the table inside the dataset, so rows added by InitDataTable
            // appear in grdViewIndexInfo.
            grdIndexInfo.DataMember = tblIndexInfo.TableName;
            grdIndexInfo.Dock = DockStyle.Fill;
        }
        public void LoadLayout()
        {
            // Passes the shared layouts resource manager and the fixed file names to
            // SaveLoadLayout for both the dock manager and the grid view.
            System.Resources.ResourceManager Rm = Quest.Tuning.Oracle.Common.TOracleCommon.rsLayoutsRM;
            SaveLoadLayout.LoadDockManager(Rm, dockManager1, QueueIndexGenerationLayout);
            SaveLoadLayout.LoadGridView(Rm, grdViewIndexInfo, QueueIndexGenerationIndexInfo);
        }
        public void SaveLayout()
        {
            SaveLoadLayout.SaveDockManager(dockManager1, QueueIndexGenerationLayout);
            SaveLoadLayout.SaveGridView(grdViewIndexInfo, QueueIndexGenerationIndexInfo);
        }

        /// <summary>
        /// Static, so it can be called without an open form. A failed delete is logged and not
        /// thrown.
        /// </summary>
        public static void ResetDefaultLayout()
        {
            try
            {
                SaveLoadLayout.DeleteLayout(QueueIndexGenerationLayout);
                SaveLoadLayout.DeleteLayout(QueueIndexGenerationIndexInfo);
            }
            catch (Exception E)
            {
                TLogMessage.SendError(LogCategory.General, E.ToString());
            }
        }

        /// <summary>
        /// For each index in each scenario whose name has an entry in TablespaceString, sets the
        /// index's Tablespace and the matching scenario reference's Tablespace. Indexes with no
        /// entry are left unchanged. Every scenario holding a given name gets the same value. For
        /// example, if index X is in scenarios A and B and the user chose TS1, both copies and both
        /// references become TS1.
        /// </summary>
        public TuningSession LoadLabIndexInfoWithValues()
        {
            IndexInfoForLabSession = TunSession;
            for (int i = 0; i < IndexInfoForLabSession.ScenarioList.Count; i++)
            {
                List<TIndexObject> Scen_indexes = IndexInfoForLabSession.GetIndexes(IndexInfoForLabSession.ScenarioList[i]);
                for (int j = 0; j < Scen_indexes.Count; j++)
                {
                    string IndexKeyName = TIndexObject.ConstructIdxName(Scen_indexes[j]);
                    if (TablespaceString.ContainsKey(IndexKeyName))
                    {
                        //Load the current tablespace for the individual index
                        Scen_indexes[j].Tablespace = TablespaceString[IndexKeyName];

                        //Load the current tablespace for the scenario
                        TIndexReference IndexRef = IndexInfoForLabSession.ScenarioList[i].FindIndex(Scen_indexes[j].ID);
                        if (IndexRef != null)
                            IndexRef.Tablespace = Scen_indexes[j].Tablespace;
                    }
                }
            }
            // Returns the same TunSession object the form was built with.
            return IndexInfoForLabSession;
        }

        /// <summary>
        /// A key in IndexString with no entry in TablespaceString gets an empty tablespace cell.
        /// </summary>
        private void InitDataTable()
        {
            // Writes the name into the hidden key column and the script into colIndex. Setting all
            // three columns here means the designer's column defaults never show up in these rows.
            foreach (string IdxString in IndexString.Keys)
            {
                DataRow new_row = tblIndexInfo.NewRow();
                new_row[colIndexStringKey] = IdxString;
                new_row[colIndex] = IndexString[IdxString];
                string IdxTablespace;
                TablespaceString.TryGetValue(IdxString, out IdxTablespace);
                // TryGetValue leaves IdxTablespace null when the name has no entry. The ?? turns
                // that into an empty string, which CustomDrawCell shows as the placeholder and
                // btnOk_Click rejects.
                new_row[colTablespace] = IdxTablespace ?? string.Empty;
                tblIndexInfo.Rows.Add(new_row);
            }
        }

        private void InitTablespacesCombo()
        {
            // The designer sets the combo to Sorted and HideTextEditor, so the user chooses from
            // this sorted list instead of typing.
            foreach (string tablespace in TunSession.Tablespaces)
                repositoryItemComboBox1_Tablespace.Items.Add(tablespace);
        }

        private void grdViewIndexInfo_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Skips the handler when no row is focused, when there is no new value, or during a
            // fill pass by SetOtherEmptyRowTableSpace.
            if (grdViewIndexInfo != null && grdViewIndexInfo.FocusedRowHandle >= 0 && e.Value != null && e.Value != (object)string.Empty && !FIsSettingTableSpace)
            {
                DataRow row = grdViewIndexInfo.GetDataRow(grdViewIndexInfo.FocusedRowHandle);
                if (row != null && row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached)
                {
                    if ((row[colIndexStringKey] != null) && (row[colIndexStringKey] != (object)string.Empty) &&
                        (row[colTablespace] != null) && (row[colTablespace].ToString() != string.Empty))
                    {
                        // Remove followed by Add replaces any existing entry for the name and
                        // doesn't throw when the name is new.
                        TablespaceString.Remove(row[colIndexStringKey].ToString());
                        TablespaceString.Add(row[colIndexStringKey].ToString(), row[colTablespace].ToString());

                        RefreshSQLStatement(null);

                        // After the focused row is saved, the same tablespace fills every other
                        // row that is still empty.
                        SetOtherEmptyRowTableSpace(row[colTablespace].ToString());
                    }
                }
            }
        }

        private void grdViewIndexInfo_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Skips row handles that don't point to a valid data row.
            if (!grdViewIndexInfo.IsValidRowHandle(e.RowHandle))
            {
                return;
            }
            if (e.Column == grdColTablespace)
            {
                // Draws an empty tablespace cell with the placeholder text. The text is black when
                // its row is selected in the focused view and gray otherwise. The stored value
                // stays empty.
                if (e.CellValue == System.DBNull.Value || e.CellValue == null || e.CellValue.ToString() == string.Empty)
                {
                    if (grdViewIndexInfo.IsRowSelected(e.RowHandle) && grdViewIndexInfo.IsFocusedView)
                        e.Appearance.ForeColor = System.Drawing.Color.Black;
                    else
                        e.Appearance.ForeColor = System.Drawing.Color.Gray;
                    e.DisplayText = rcTuningLab.SelectATablespace;
                }
                else
                {
                    e.Appearance.ForeColor = System.Drawing.Color.Black;
                    return;
                }
            }
            else if (grdViewIndexInfo.IsRowSelected(e.RowHandle) && grdViewIndexInfo.IsFocusedView && e.Column != grdViewIndexInfo.FocusedColumn)
                e.Appearance.ForeColor = System.Drawing.Color.White;
            else
                e.Appearance.ForeColor = System.Drawing.Color.Black;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The layout is saved before validation, so it is kept even when a missing tablespace
            // keeps the dialog open.
            SaveLayout();

            if (grdViewIndexInfo != null)
            {
                // Stops at the first row with no tablespace, warns the user, moves focus to that
                // row, and returns without setting DialogResult. The form closes with OK only when
                // every row passes.
                for (int i = 0; i < grdViewIndexInfo.RowCount; i++)
                {
                    DataRow row = grdViewIndexInfo.GetDataRow(i);
                    if (row != null && row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached)
                    {
                        //Enforce that each Index has a tablespace
                        if ((row[colTablespace] == null) || (row[colTablespace] == System.DBNull.Value) || (row[colTablespace].ToString() == string.Empty))
                        {
                            ShowMessage.Warning(TuningLab.rcTuningLab.YouMustSelectTablespaceForAllIndexes, MessageBoxButtons.OK);
                            grdViewIndexInfo.Focus();
                            grdViewIndexInfo.FocusedRowHandle = i;
                            return;
                        }
                    }
                }
                DialogResult = DialogResult.OK;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The designer also sets Cancel as this button's DialogResult, and the form's
            // CancelButton points here.
            DialogResult = DialogResult.Cancel;
        }

        private void grdViewIndexInfo_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            RefreshSQLStatement(null);
        }

        /// <summary>
        /// Builds the preview from the focused row's script, the advisory text, "TABLESPACE " and
        /// then a name. A non-null tablespace argument takes precedence over the cell value. If
        /// neither is set, placeholder text is used instead of a name. With no focused row the
        /// preview is cleared.
        /// </summary>
        private void RefreshSQLStatement(string tablespace)
        {
            StringBuilder str_builder = new StringBuilder();
            if (grdViewIndexInfo.FocusedRowHandle >= 0)
            {
                DataRow row = grdViewIndexInfo.GetDataRow(grdViewIndexInfo.FocusedRowHandle);
                if (row != null && row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached)
                {
                    if (row[colIndex] != null && row[colIndex] != DBNull.Value)
                        str_builder.Append(row[colIndex].ToString());
                    str_builder.Append(TuningLab.rcTuningLab.MakeSureIndexesAndTablesAreOnDifferentTablespacesAndDifferentPhysicalDevicesToAvoidContention);
                    str_builder.Append("TABLESPACE ");
                    if (tablespace != null || (row[colTablespace] != null && row[colTablespace] != DBNull.Value && row[colTablespace].ToString() != string.Empty))
                        str_builder.Append(tablespace ?? row[colTablespace].ToString());
                    else
                        str_builder.Append(TuningLab.rcTuningLab.TSPleaseEnterATablespaceTS);

                    if (row[colIndexStringKey] != null && row[colIndexStringKey] != (object)DBNull.Value && row[colIndexStringKey].ToString() != string.Empty)
                    {
                        string SQLTextStatus = "\n\nBEGIN SYS.DBMS_STATS.Generate_Stats('C_SCHEMANAME', 'C_INDEXNAME', 0); END;";

                        // For example, the key HR.EMP_IX splits into HR and EMP_IX, giving "BEGIN
                        // SYS.DBMS_STATS.Generate_Stats('HR', 'EMP_IX', 0); END;". Double quotes
                        // around either part are removed. A key with no dot gets no statistics
                        // line, and only the first two parts of the split are used.
                        string[] ITemp = row[colIndexStringKey].ToString().Split('.');
                        if (ITemp.Length > 1)
                        {
                            SQLTextStatus = SQLTextStatus.Replace("C_SCHEMANAME", ITemp[0]).Replace("\"", "");
                            SQLTextStatus = SQLTextStatus.Replace("C_INDEXNAME", ITemp[1]).Replace("\"", "");
                            str_builder.Append(SQLTextStatus);
                        }
                    }
                }
            }

            sqlTextEditorCtrl1.syeSQLText.Text = str_builder.ToString();
        }

        /// <summary>
        /// Runs when a combo value is picked. It uses the editor's own text as the chosen
        /// tablespace, passes that text straight to RefreshSQLStatement, and then fills the other
        /// empty rows the same way the cell-change handler does.
        /// </summary>
        private void repositoryItemComboBox1_Tablespace_EditValueChanged(object sender, EventArgs e)
        {
            if (grdViewIndexInfo != null && grdViewIndexInfo.FocusedRowHandle >= 0)
            {
                DataRow row = grdViewIndexInfo.GetDataRow(grdViewIndexInfo.FocusedRowHandle);
                if (row != null && row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached)
                {
                    // A null or empty text fails the check below, so clearing the combo neither
                    // records nor fills anything.
                    string CurrentTablespaceName = ((ComboBoxEdit)sender).Text;
                    if ((row[colIndexStringKey] != null) && (row[colIndexStringKey].ToString() != string.Empty) &&
                        (row[colTablespace] != null) &&
                        (!string.IsNullOrEmpty(CurrentTablespaceName)))
                    {
                        TablespaceString.Remove(row[colIndexStringKey].ToString());
                        TablespaceString.Add(row[colIndexStringKey].ToString(), CurrentTablespaceName);

                        RefreshSQLStatement((sender as ComboBoxEdit).Text);
                        SetOtherEmptyRowTableSpace(CurrentTablespaceName);
                    }
                }
            }
        }

        /// <summary>
        /// Sets all tablespace that are empty to this value
        /// </summary>
        private void SetOtherEmptyRowTableSpace(string aTableSpace)
        {
            FIsSettingTableSpace = true; //prevents this function from being called from cell value changed 
            // Only rows with a non-empty key and an empty tablespace change, and rows that already
            // have a value keep it. For example, if rows B and C are empty and the user sets row A
            // to TS1, then B and C get TS1 in both TablespaceString and the grid.
            for (int i = 0; i < grdViewIndexInfo.RowCount; i++)
            {
                DataRow row = grdViewIndexInfo.GetDataRow(i);
                if (row != null && row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached)
                {
                    if ((row[colIndexStringKey] != null) && (row[colIndexStringKey].ToString() != string.Empty) &&
                        (row[colTablespace] != null) &&
                        (string.IsNullOrEmpty(row[colTablespace].ToString())))
                    {
                        //Populate the empty cells with specified value.
                        TablespaceString.Remove(row[colIndexStringKey].ToString());
                        TablespaceString.Add(row[colIndexStringKey].ToString(), aTableSpace);

                        // TablespaceString was already updated above. This write makes the grid
                        // show the same value.
                        grdViewIndexInfo.SetRowCellValue(i, grdColTablespace, aTableSpace);
                    }
                }
            }
            FIsSettingTableSpace = false;
        }

        private void labelControl1_Click(object sender, EventArgs e)
        {

        }

        private void grdViewIndexInfo_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Builds the grid's context menu from pumIndexGeneration at the mouse position.
            TCommonPopupActions.GridView.ShowGridMenu(sender, e, pumIndexGeneration, Control.MousePosition, false, false);
        }

        private void frmIndexGeneration_Load(object sender, EventArgs e)
        {
            // The shared menu is attached on Load, after the constructor has built and filled the
            // grid.
            TCommonPopupActions.GridView.AttachMenu(barManager1, pumIndexGeneration, grdViewIndexInfo);

            sqlTextEditorCtrl1.AttachCommonPopup(true);
        }

        protected override void Dispose(bool disposing)
        {
            // Only disposes the designer components container, when called with disposing set.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. It puts the script editor and the index grid in two non-closable,
        /// non-floating tool windows. It sets OK as the AcceptButton, so Enter runs the same check
        /// as clicking OK. It also makes the script column read-only, leaving only the tablespace
        /// column editable.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIndexGeneration));
            this.dockManager1 = new DockManager();
            this.tlwDDLScript = new ToolWindow();
            this.sqlTextEditorCtrl1 = new SQLTextEditorCtrl();
            this.tlwIndexInfo = new ToolWindow();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.lblInstruction = new LabelControl();
            this.lblDesc = new LabelControl();
            this.grdIndexInfo = new DevExpressGridControl();
            this.grdViewIndexInfo = new DevExpressGridView();
            this.grdColIndex = new GridColumn();
            this.repositoryItemMemoEdit1 = new RepositoryItemMemoEdit();
            this.grdColTablespace = new GridColumn();
            this.repositoryItemComboBox1_Tablespace = new RepositoryItemComboBox();
            this.repositoryItemRichTextEdit1_Index = new RepositoryItemRichTextEdit();
            this.picWarning = new PictureEdit();
            this.dsIndexInfo = new DataSet();
            this.tblIndexInfo = new DataTable();
            this.colIndex = new DataColumn();
            this.colTablespace = new DataColumn();
            this.colIndexStringKey = new DataColumn();
            this.btnOk = new DevExpressSimpleButton();
            this.btnCancel = new DevExpressSimpleButton();
            this.vsFlowLayoutPanel1 = new VSFlowLayoutPanel();
            this.barManager1 = new BarManager();
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.pumIndexGeneration = new PopupMenu();
            this.autoHideTabStripPanel1 = new AutoHideTabStripPanel();
            this.autoHideContainer1 = new AutoHideContainer();
            this.autoHideTabStripPanel2 = new AutoHideTabStripPanel();
            this.autoHideContainer2 = new AutoHideContainer();
            this.autoHideTabStripPanel3 = new AutoHideTabStripPanel();
            this.autoHideContainer3 = new AutoHideContainer();
            this.autoHideTabStripPanel4 = new AutoHideTabStripPanel();
            this.autoHideContainer4 = new AutoHideContainer();
            this.toolWindowContainer1 = new ToolWindowContainer();
            this.toolWindowContainer2 = new ToolWindowContainer();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.tlwDDLScript.SuspendLayout();
            this.tlwIndexInfo.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdIndexInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewIndexInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1_Tablespace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEdit1_Index)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWarning.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsIndexInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblIndexInfo)).BeginInit();
            this.vsFlowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumIndexGeneration)).BeginInit();
            this.toolWindowContainer1.SuspendLayout();
            this.toolWindowContainer2.SuspendLayout();
            this.SuspendLayout();
            //
            // dockManager1
            //
            this.dockManager1.DocumentMdiStyle = DocumentMdiStyle.None;
            this.dockManager1.HostContainerControl = this;
            //
            // tlwDDLScript
            //
            this.tlwDDLScript.CanClose = DefaultableBoolean.False;
            this.tlwDDLScript.CanFloat = DefaultableBoolean.False;
            this.tlwDDLScript.Controls.Add(this.sqlTextEditorCtrl1);
            resources.ApplyResources(this.tlwDDLScript, "tlwDDLScript");
            this.tlwDDLScript.DockedSize = new System.Drawing.Size(383, 425);
            this.tlwDDLScript.DockManager = this.dockManager1;
            this.tlwDDLScript.Key = "tlwDDLScript";
            this.tlwDDLScript.Name = "tlwDDLScript";
            //
            // sqlTextEditorCtrl1
            //
            resources.ApplyResources(this.sqlTextEditorCtrl1, "sqlTextEditorCtrl1");
            this.sqlTextEditorCtrl1.Modified = false;
            this.sqlTextEditorCtrl1.Name = "sqlTextEditorCtrl1";
            this.sqlTextEditorCtrl1.ReadOnly = true;
            this.sqlTextEditorCtrl1.ShowOpenInSQLInspectorMenuItem = false;
            this.sqlTextEditorCtrl1.ShowOptimizeBatchMenuItem = false;
            this.sqlTextEditorCtrl1.ShowOptimizeGroupMenuItem = false;
            this.sqlTextEditorCtrl1.ShowOptimizeInQueueBtn = false;
            this.sqlTextEditorCtrl1.ShowOptimizeInSQLabBtn = false;
            this.sqlTextEditorCtrl1.ShowSavetoRepositoryBtn = false;
            this.sqlTextEditorCtrl1.ShowToolBar = false;
            this.sqlTextEditorCtrl1.SQLText = "";
            //
            // tlwIndexInfo
            //
            this.tlwIndexInfo.CanClose = DefaultableBoolean.False;
            this.tlwIndexInfo.CanFloat = DefaultableBoolean.False;
            this.tlwIndexInfo.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.tlwIndexInfo, "tlwIndexInfo");
            this.tlwIndexInfo.DockedSize = new System.Drawing.Size(173, 425);
            this.tlwIndexInfo.DockManager = this.dockManager1;
            this.tlwIndexInfo.Key = "tlwIndexInfo";
            this.tlwIndexInfo.Name = "tlwIndexInfo";
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblInstruction, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblDesc, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.grdIndexInfo, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.picWarning, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            //
            // lblInstruction
            //
            this.lblInstruction.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lblInstruction.Appearance.BackColor")));
            this.lblInstruction.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
            resources.ApplyResources(this.lblInstruction, "lblInstruction");
            this.tableLayoutPanel1.SetColumnSpan(this.lblInstruction, 2);
            this.lblInstruction.Name = "lblInstruction";
            //
            // lblDesc
            //
            this.lblDesc.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lblDesc.Appearance.BackColor")));
            this.lblDesc.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblDesc.Appearance.ForeColor")));
            this.lblDesc.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
            resources.ApplyResources(this.lblDesc, "lblDesc");
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Click += new System.EventHandler(this.labelControl1_Click);
            //
            // grdIndexInfo
            //
            this.tableLayoutPanel1.SetColumnSpan(this.grdIndexInfo, 2);
            resources.ApplyResources(this.grdIndexInfo, "grdIndexInfo");
            this.grdIndexInfo.MainView = this.grdViewIndexInfo;
            this.grdIndexInfo.Name = "grdIndexInfo";
            this.grdIndexInfo.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repositoryItemComboBox1_Tablespace,
            this.repositoryItemRichTextEdit1_Index,
            this.repositoryItemMemoEdit1});
            this.grdIndexInfo.ViewCollection.AddRange(new BaseView[] {
            this.grdViewIndexInfo});
            //
            // grdViewIndexInfo
            //
            this.grdViewIndexInfo.Columns.AddRange(new GridColumn[] {
            this.grdColIndex,
            this.grdColTablespace});
            this.grdViewIndexInfo.GridControl = this.grdIndexInfo;
            this.grdViewIndexInfo.Name = "grdViewIndexInfo";
            this.grdViewIndexInfo.OptionsView.ColumnAutoWidth = true;
            this.grdViewIndexInfo.OptionsView.RowAutoHeight = true;
            this.grdViewIndexInfo.CustomDrawCell += new RowCellCustomDrawEventHandler(this.grdViewIndexInfo_CustomDrawCell);
            this.grdViewIndexInfo.PopupMenuShowing += new PopupMenuShowingEventHandler(this.grdViewIndexInfo_PopupMenuShowing);
            this.grdViewIndexInfo.FocusedRowChanged += new FocusedRowChangedEventHandler(this.grdViewIndexInfo_FocusedRowChanged);
            this.grdViewIndexInfo.CellValueChanged += new CellValueChangedEventHandler(this.grdViewIndexInfo_CellValueChanged);
            //
            // grdColIndex
            //
            resources.ApplyResources(this.grdColIndex, "grdColIndex");
            this.grdColIndex.ColumnEdit = this.repositoryItemMemoEdit1;
            this.grdColIndex.FieldName = "colIndex";
            this.grdColIndex.Name = "grdColIndex";
            this.grdColIndex.OptionsColumn.AllowEdit = false;
            this.grdColIndex.OptionsColumn.ReadOnly = true;
            //
            // repositoryItemMemoEdit1
            //
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            //
            // grdColTablespace
            //
            resources.ApplyResources(this.grdColTablespace, "grdColTablespace");
            this.grdColTablespace.ColumnEdit = this.repositoryItemComboBox1_Tablespace;
            this.grdColTablespace.FieldName = "colTablespace";
            this.grdColTablespace.Name = "grdColTablespace";
            //
            // repositoryItemComboBox1_Tablespace
            //
            resources.ApplyResources(this.repositoryItemComboBox1_Tablespace, "repositoryItemComboBox1_Tablespace");
            this.repositoryItemComboBox1_Tablespace.Buttons.AddRange(new EditorButton[] {
            new EditorButton(((ButtonPredefines)(resources.GetObject("repositoryItemComboBox1_Tablespace.Buttons"))))});
            this.repositoryItemComboBox1_Tablespace.ImmediatePopup = true;
            this.repositoryItemComboBox1_Tablespace.Name = "repositoryItemComboBox1_Tablespace";
            this.repositoryItemComboBox1_Tablespace.Sorted = true;
            this.repositoryItemComboBox1_Tablespace.TextEditStyle = TextEditStyles.HideTextEditor;
            this.repositoryItemComboBox1_Tablespace.EditValueChanged += new System.EventHandler(this.repositoryItemComboBox1_Tablespace_EditValueChanged);
            //
            // repositoryItemRichTextEdit1_Index
            //
            this.repositoryItemRichTextEdit1_Index.Name = "repositoryItemRichTextEdit1_Index";
            this.repositoryItemRichTextEdit1_Index.ShowCaretInReadOnly = false;
            //
            // picWarning
            //
            resources.ApplyResources(this.picWarning, "picWarning");
            this.picWarning.EditValue = rcQueueImage.qso_warning;
            this.picWarning.Name = "picWarning";
            this.picWarning.Properties.BorderStyle = BorderStyles.NoBorder;
            //
            // dsIndexInfo
            //
            this.dsIndexInfo.DataSetName = "dsIndexInfo";
            this.dsIndexInfo.Tables.AddRange(new DataTable[] {
            this.tblIndexInfo});
            //
            // tblIndexInfo
            //
            this.tblIndexInfo.Columns.AddRange(new DataColumn[] {
            this.colIndex,
            this.colTablespace,
            this.colIndexStringKey});
            this.tblIndexInfo.TableName = "tblIndexInfo";
            //
            // colIndex
            //
            this.colIndex.ColumnName = "colIndex";
            this.colIndex.DefaultValue = rcTuningLab.TLabStatus_ExecEndRunSQL;
            //
            // colTablespace
            //
            this.colTablespace.ColumnName = "colTablespace";
            this.colTablespace.DefaultValue = rcTuningLab.TLabStatus_ExecEndRunSQL;
            //
            // colIndexStringKey
            //
            this.colIndexStringKey.ColumnName = "colIndexStringKey";
            this.colIndexStringKey.DefaultValue = rcTuningLab.TLabStatus_ExecEndRunSQL;
            //
            // btnOk
            //
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.AutosizeGroupID = "0";
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            //
            // btnCancel
            //
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.AutosizeGroupID = "0";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // vsFlowLayoutPanel1
            //
            resources.ApplyResources(this.vsFlowLayoutPanel1, "vsFlowLayoutPanel1");
            this.vsFlowLayoutPanel1.Controls.Add(this.btnCancel);
            this.vsFlowLayoutPanel1.Controls.Add(this.btnOk);
            this.vsFlowLayoutPanel1.Name = "vsFlowLayoutPanel1";
            //
            // barManager1
            //
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.MaxItemId = 0;
            //
            // barDockControlTop
            //
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            //
            // barDockControlBottom
            //
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            //
            // barDockControlLeft
            //
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            //
            // barDockControlRight
            //
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            //
            // pumIndexGeneration
            //
            this.pumIndexGeneration.Manager = this.barManager1;
            this.pumIndexGeneration.Name = "pumIndexGeneration";
            //
            // autoHideTabStripPanel1
            //
            this.autoHideTabStripPanel1.AllowDrop = true;
            resources.ApplyResources(this.autoHideTabStripPanel1, "autoHideTabStripPanel1");
            this.autoHideTabStripPanel1.DockManager = this.dockManager1;
            this.autoHideTabStripPanel1.Name = "autoHideTabStripPanel1";
            //
            // autoHideContainer1
            //
            this.autoHideContainer1.AutoHideTabStripPanel = this.autoHideTabStripPanel1;
            this.autoHideContainer1.DockManager = this.dockManager1;
            resources.ApplyResources(this.autoHideContainer1, "autoHideContainer1");
            this.autoHideContainer1.Name = "autoHideContainer1";
            //
            // autoHideTabStripPanel2
            //
            this.autoHideTabStripPanel2.AllowDrop = true;
            resources.ApplyResources(this.autoHideTabStripPanel2, "autoHideTabStripPanel2");
            this.autoHideTabStripPanel2.DockManager = this.dockManager1;
            this.autoHideTabStripPanel2.Name = "autoHideTabStripPanel2";
            //
            // autoHideContainer2
            //
            this.autoHideContainer2.AutoHideTabStripPanel = this.autoHideTabStripPanel2;
            this.autoHideContainer2.DockManager = this.dockManager1;
            resources.ApplyResources(this.autoHideContainer2, "autoHideContainer2");
            this.autoHideContainer2.Name = "autoHideContainer2";
            //
            // autoHideTabStripPanel3
            //
            this.autoHideTabStripPanel3.AllowDrop = true;
            resources.ApplyResources(this.autoHideTabStripPanel3, "autoHideTabStripPanel3");
            this.autoHideTabStripPanel3.DockManager = this.dockManager1;
            this.autoHideTabStripPanel3.Name = "autoHideTabStripPanel3";
            //
            // autoHideContainer3
            //
            this.autoHideContainer3.AutoHideTabStripPanel = this.autoHideTabStripPanel3;
            this.autoHideContainer3.DockManager = this.dockManager1;
            resources.ApplyResources(this.autoHideContainer3, "autoHideContainer3");
            this.autoHideContainer3.Name = "autoHideContainer3";
            //
            // autoHideTabStripPanel4
            //
            this.autoHideTabStripPanel4.AllowDrop = true;
            resources.ApplyResources(this.autoHideTabStripPanel4, "autoHideTabStripPanel4");
            this.autoHideTabStripPanel4.DockManager = this.dockManager1;
            this.autoHideTabStripPanel4.Name = "autoHideTabStripPanel4";
            //
            // autoHideContainer4
            //
            this.autoHideContainer4.AutoHideTabStripPanel = this.autoHideTabStripPanel4;
            this.autoHideContainer4.DockManager = this.dockManager1;
            resources.ApplyResources(this.autoHideContainer4, "autoHideContainer4");
            this.autoHideContainer4.Name = "autoHideContainer4";
            //
            // toolWindowContainer1
            //
            this.toolWindowContainer1.Controls.Add(this.tlwDDLScript);
            resources.ApplyResources(this.toolWindowContainer1, "toolWindowContainer1");
            this.toolWindowContainer1.DockManager = this.dockManager1;
            this.toolWindowContainer1.Name = "toolWindowContainer1";
            //
            // toolWindowContainer2
            //
            this.toolWindowContainer2.Controls.Add(this.tlwIndexInfo);
            resources.ApplyResources(this.toolWindowContainer2, "toolWindowContainer2");
            this.toolWindowContainer2.DockManager = this.dockManager1;
            this.toolWindowContainer2.Name = "toolWindowContainer2";
            //
            // frmIndexGeneration
            //
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.autoHideContainer1);
            this.Controls.Add(this.autoHideContainer2);
            this.Controls.Add(this.autoHideContainer3);
            this.Controls.Add(this.autoHideContainer4);
            this.Controls.Add(this.toolWindowContainer2);
            this.Controls.Add(this.toolWindowContainer1);
            this.Controls.Add(this.autoHideTabStripPanel2);
            this.Controls.Add(this.autoHideTabStripPanel4);
            this.Controls.Add(this.autoHideTabStripPanel3);
            this.Controls.Add(this.autoHideTabStripPanel1);
            this.Controls.Add(this.vsFlowLayoutPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "frmIndexGeneration";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmIndexGeneration_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.tlwDDLScript.ResumeLayout(false);
            this.tlwIndexInfo.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdIndexInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewIndexInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1_Tablespace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEdit1_Index)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWarning.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsIndexInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblIndexInfo)).EndInit();
            this.vsFlowLayoutPanel1.ResumeLayout(false);
            this.vsFlowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumIndexGeneration)).EndInit();
            this.toolWindowContainer1.ResumeLayout(false);
            this.toolWindowContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
