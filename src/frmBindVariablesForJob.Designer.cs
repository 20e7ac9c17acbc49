using System;
using Quest.Tuning.MessageBox;
namespace Quest.Tuning.Oracle.Queue
{
    partial class frmBindVariablesForJob
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBindVariablesForJob));
            this.btnOk = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.btnCancel = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.dsInputBindVariables = new System.Data.DataSet();
            this.tblBindVars = new System.Data.DataTable();
            this.colJobName = new System.Data.DataColumn();
            this.colSQLName = new System.Data.DataColumn();
            this.colSQLText = new System.Data.DataColumn();
            this.colVarName = new System.Data.DataColumn();
            this.colDataType = new System.Data.DataColumn();
            this.colIsNull = new System.Data.DataColumn();
            this.colVarValue = new System.Data.DataColumn();
            this.colJobID = new System.Data.DataColumn();
            this.colSQLID = new System.Data.DataColumn();
            this.colPreviousVarValue = new System.Data.DataColumn();
            this.colBindVarID = new System.Data.DataColumn();
            this.colExeConnection = new System.Data.DataColumn();
            this.colExeSchema = new System.Data.DataColumn();
            this.colRelatedDBTable = new System.Data.DataColumn();
            this.colJobType = new System.Data.DataColumn();
            this.colRowID = new System.Data.DataColumn();
            this.tblBrowseDataOutput = new System.Data.DataTable();
            this.tblRelatedDB = new System.Data.DataTable();
            this.colRelatedDBName = new System.Data.DataColumn();
            this.colRelatedDBConnection = new System.Data.DataColumn();
            this.colRelatedDBSchema = new System.Data.DataColumn();
            this.colID = new System.Data.DataColumn();
            this.colRelatedTableName = new System.Data.DataColumn();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ucVars = new Quest.Tuning.Common.CommonUserCtrls.ucBindVars();
            this.vsFlowLayoutPanel1 = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
            this.baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.rchEditAutoCaptureProgress = new Quest.Tuning.Common.DevExpressRichTextEdit();
            this.btnAutoCaptureAbort = new DevExpress.XtraEditors.SimpleButton();
            this.progressAutoCapture = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.btnAutoCapture = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.dsInputBindVariables)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblBindVars)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblBrowseDataOutput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblRelatedDB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            this.vsFlowLayoutPanel1.SuspendLayout();
            this.baseTableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressAutoCapture.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.AutosizeGroupID = "frmBindVariablesForJobOKCancel";
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.AutosizeGroupID = "frmBindVariablesForJobOKCancel";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dsInputBindVariables
            // 
            this.dsInputBindVariables.DataSetName = "InputBindVar";
            this.dsInputBindVariables.Tables.AddRange(new System.Data.DataTable[] {
            this.tblBindVars,
            this.tblBrowseDataOutput,
            this.tblRelatedDB});
            // 
            // tblBindVars
            // 
            this.tblBindVars.Columns.AddRange(new System.Data.DataColumn[] {
            this.colJobName,
            this.colSQLName,
            this.colSQLText,
            this.colVarName,
            this.colDataType,
            this.colIsNull,
            this.colVarValue,
            this.colJobID,
            this.colSQLID,
            this.colPreviousVarValue,
            this.colBindVarID,
            this.colExeConnection,
            this.colExeSchema,
            this.colRelatedDBTable,
            this.colJobType,
            this.colRowID});
            this.tblBindVars.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "colSQLID",
                        "colJobID",
                        "colBindVarID",
                        "colRowID"}, true)});
            this.tblBindVars.PrimaryKey = new System.Data.DataColumn[] {
        this.colSQLID,
        this.colJobID,
        this.colBindVarID,
        this.colRowID};
            this.tblBindVars.TableName = "tblBindVars";
            // 
            // colJobName
            // 
            this.colJobName.AllowDBNull = false;
            this.colJobName.Caption = "Job Name";
            this.colJobName.ColumnName = "colJobName";
            // 
            // colSQLName
            // 
            this.colSQLName.Caption = "SQL Name";
            this.colSQLName.ColumnName = "colSQLName";
            // 
            // colSQLText
            // 
            this.colSQLText.Caption = "SQL Text";
            this.colSQLText.ColumnName = "colSQLText";
            // 
            // colVarName
            // 
            this.colVarName.Caption = "Varviable Name";
            this.colVarName.ColumnName = "colVarName";
            // 
            // colDataType
            // 
            this.colDataType.Caption = "Data Type";
            this.colDataType.ColumnName = "colDataType";
            // 
            // colIsNull
            // 
            this.colIsNull.Caption = "Null";
            this.colIsNull.ColumnName = "colIsNull";
            this.colIsNull.DataType = typeof(bool);
            this.colIsNull.DefaultValue = false;
            // 
            // colVarValue
            // 
            this.colVarValue.Caption = "Value";
            this.colVarValue.ColumnName = "colVarValue";
            // 
            // colJobID
            // 
            this.colJobID.AllowDBNull = false;
            this.colJobID.ColumnName = "colJobID";
            // 
            // colSQLID
            // 
            this.colSQLID.AllowDBNull = false;
            this.colSQLID.ColumnName = "colSQLID";
            this.colSQLID.DataType = typeof(int);
            // 
            // colPreviousVarValue
            // 
            this.colPreviousVarValue.Caption = "colPreviousVarValue";
            this.colPreviousVarValue.ColumnName = "colPreviousVarValue";
            // 
            // colBindVarID
            // 
            this.colBindVarID.AllowDBNull = false;
            this.colBindVarID.ColumnName = "colBindVarID";
            // 
            // colExeConnection
            // 
            this.colExeConnection.ColumnName = "colExeConnection";
            // 
            // colExeSchema
            // 
            this.colExeSchema.ColumnName = "colExeSchema";
            // 
            // colRelatedDBTable
            // 
            this.colRelatedDBTable.ColumnName = "colRelatedDBTable";
            this.colRelatedDBTable.DataType = typeof(object);
            this.colRelatedDBTable.DefaultValue = "null";
            // 
            // colJobType
            // 
            this.colJobType.ColumnName = "colJobType";
            this.colJobType.DataType = typeof(object);
            // 
            // colRowID
            // 
            this.colRowID.AllowDBNull = false;
            this.colRowID.AutoIncrement = true;
            this.colRowID.ColumnName = "colRowID";
            this.colRowID.DataType = typeof(int);
            // 
            // tblBrowseDataOutput
            // 
            this.tblBrowseDataOutput.TableName = "tblBrowseDataOutput";
            // 
            // tblRelatedDB
            // 
            this.tblRelatedDB.CaseSensitive = true;
            this.tblRelatedDB.Columns.AddRange(new System.Data.DataColumn[] {
            this.colRelatedDBName,
            this.colRelatedDBConnection,
            this.colRelatedDBSchema,
            this.colID,
            this.colRelatedTableName});
            this.tblRelatedDB.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "colRelatedDBName",
                        "colRelatedDBConnection",
                        "colRelatedDBSchema"}, true)});
            this.tblRelatedDB.PrimaryKey = new System.Data.DataColumn[] {
        this.colRelatedDBName,
        this.colRelatedDBConnection,
        this.colRelatedDBSchema};
            this.tblRelatedDB.TableName = "tblRelatedDB";
            // 
            // colRelatedDBName
            // 
            this.colRelatedDBName.AllowDBNull = false;
            this.colRelatedDBName.Caption = "Database Table";
            this.colRelatedDBName.ColumnName = "colRelatedDBName";
            // 
            // colRelatedDBConnection
            // 
            this.colRelatedDBConnection.AllowDBNull = false;
            this.colRelatedDBConnection.Caption = "Execution Connection";
            this.colRelatedDBConnection.ColumnName = "colRelatedDBConnection";
            // 
            // colRelatedDBSchema
            // 
            this.colRelatedDBSchema.AllowDBNull = false;
            this.colRelatedDBSchema.Caption = "Execution Schema";
            this.colRelatedDBSchema.ColumnName = "colRelatedDBSchema";
            // 
            // colID
            // 
            this.colID.ColumnName = "colID";
            this.colID.DataType = typeof(int);
            // 
            // colRelatedTableName
            // 
            this.colRelatedTableName.AllowDBNull = false;
            this.colRelatedTableName.Caption = "Table Name";
            this.colRelatedTableName.ColumnName = "colRelatedTableName";
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox1.Buttons"))))});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            this.repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // ucVars
            // 
            this.ucVars.CaptionforSQLTextViewSingleSQL = "View SQLs with selected variable";
            this.baseTableLayoutPanel1.SetColumnSpan(this.ucVars, 2);
            resources.ApplyResources(this.ucVars, "ucVars");
            this.ucVars.IsGroupByOwner = false;
            this.ucVars.Name = "ucVars";
            this.ucVars.ShowDatabaseTableSelector = true;
            // 
            // vsFlowLayoutPanel1
            // 
            resources.ApplyResources(this.vsFlowLayoutPanel1, "vsFlowLayoutPanel1");
            this.vsFlowLayoutPanel1.Controls.Add(this.btnCancel);
            this.vsFlowLayoutPanel1.Controls.Add(this.btnOk);
            this.vsFlowLayoutPanel1.Name = "vsFlowLayoutPanel1";
            // 
            // baseTableLayoutPanel1
            // 
            resources.ApplyResources(this.baseTableLayoutPanel1, "baseTableLayoutPanel1");
            this.baseTableLayoutPanel1.Controls.Add(this.ucVars, 0, 0);
            this.baseTableLayoutPanel1.Controls.Add(this.vsFlowLayoutPanel1, 1, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.tableLayoutPanel1, 0, 1);
            this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.rchEditAutoCaptureProgress, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnAutoCaptureAbort, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.progressAutoCapture, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnAutoCapture, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // rchEditAutoCaptureProgress
            // 
            this.rchEditAutoCaptureProgress.AllowFocus = false;
            resources.ApplyResources(this.rchEditAutoCaptureProgress, "rchEditAutoCaptureProgress");
            this.rchEditAutoCaptureProgress.AutoSizeMode = Quest.Tuning.Common.RichEditAutoSizeMode.Horizontal;
            this.rchEditAutoCaptureProgress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(251)))));
            this.rchEditAutoCaptureProgress.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rchEditAutoCaptureProgress.Cursor = System.Windows.Forms.Cursors.Default;
            this.rchEditAutoCaptureProgress.LinkFontSize = 17F;
            this.rchEditAutoCaptureProgress.Name = "rchEditAutoCaptureProgress";
            this.rchEditAutoCaptureProgress.ReadOnly = true;
            this.rchEditAutoCaptureProgress.TabStop = false;
            // 
            // btnAutoCaptureAbort
            // 
            resources.ApplyResources(this.btnAutoCaptureAbort, "btnAutoCaptureAbort");
            this.btnAutoCaptureAbort.Image = global::Quest.Tuning.Oracle.Queue.rcQueueImage.qso_Abort;
            this.btnAutoCaptureAbort.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnAutoCaptureAbort.LookAndFeel.SkinName = "NoneBackColorSkin_Lilian";
            this.btnAutoCaptureAbort.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnAutoCaptureAbort.Name = "btnAutoCaptureAbort";
            this.btnAutoCaptureAbort.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.btnAutoCaptureAbort.Click += new System.EventHandler(this.btnAutoCaptureAbort_Click);
            // 
            // progressAutoCapture
            // 
            resources.ApplyResources(this.progressAutoCapture, "progressAutoCapture");
            this.progressAutoCapture.Name = "progressAutoCapture";
            this.progressAutoCapture.Properties.LookAndFeel.SkinName = "Black";
            this.progressAutoCapture.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // btnAutoCapture
            // 
            resources.ApplyResources(this.btnAutoCapture, "btnAutoCapture");
            this.btnAutoCapture.AutosizeGroupID = "";
            this.btnAutoCapture.Name = "btnAutoCapture";
            this.btnAutoCapture.Click += new System.EventHandler(this.btnAutoCapture_Click);
            // 
            // frmBindVariablesForJob
            // 
            this.AcceptButton = this.btnOk;
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("frmBindVariablesForJob.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.baseTableLayoutPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBindVariablesForJob";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBindVariablesForJob_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmBindVariablesForJob_FormClosed);
            this.Load += new System.EventHandler(this.frmBindVariablesForJob_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmBindVariablesForJob_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.dsInputBindVariables)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblBindVars)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblBrowseDataOutput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblRelatedDB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            this.vsFlowLayoutPanel1.ResumeLayout(false);
            this.vsFlowLayoutPanel1.PerformLayout();
            this.baseTableLayoutPanel1.ResumeLayout(false);
            this.baseTableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressAutoCapture.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnOk;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnCancel;
        private System.Data.DataSet dsInputBindVariables;
        private System.Data.DataColumn colJobName;
        private System.Data.DataColumn colSQLName;
        private System.Data.DataColumn colSQLText;
        private System.Data.DataColumn colVarName;
        private System.Data.DataColumn colDataType;
        private System.Data.DataColumn colIsNull;
        private System.Data.DataColumn colVarValue;
        private System.Data.DataTable tblBindVars;
        private System.Data.DataColumn colJobID;
        private System.Data.DataColumn colSQLID;
        private System.Data.DataTable tblBrowseDataOutput;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private System.Data.DataColumn colPreviousVarValue;
        private System.Data.DataColumn colBindVarID;
        private System.Data.DataColumn colExeConnection;
        private System.Data.DataColumn colRelatedTableName;
        private System.Data.DataColumn colExeSchema;
        private System.Data.DataColumn colRelatedDBTable;
        private System.Data.DataTable tblRelatedDB;
        private System.Data.DataColumn colRelatedDBName;
        private System.Data.DataColumn colRelatedDBConnection;
        private System.Data.DataColumn colRelatedDBSchema;
        private System.Data.DataColumn colID;
        private System.Data.DataColumn colJobType;
        private Quest.Tuning.Common.CommonUserCtrls.ucBindVars ucVars;
        private System.Data.DataColumn colRowID;
        private Quest.Tuning.Common.VSFlowLayoutPanel vsFlowLayoutPanel1;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnAutoCapture;
        private Quest.Tuning.Common.DevExpressRichTextEdit rchEditAutoCaptureProgress;
        public DevExpress.XtraEditors.MarqueeProgressBarControl progressAutoCapture;
        private DevExpress.XtraEditors.SimpleButton btnAutoCaptureAbort;
    }
}
