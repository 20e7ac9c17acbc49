namespace Quest.Tuning.Oracle.Queue
{
    partial class frmInputBindVarDBSelector
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInputBindVarDBSelector));
            this.lblFrom = new System.Windows.Forms.Label();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.lkpParsingUser = new Quest.Tuning.Common.DevExpressLookUpEdit();
            this.lblWhere = new System.Windows.Forms.Label();
            this.lblSelect = new System.Windows.Forms.Label();
            this.ucChooseConnection = new Quest.Tuning.Oracle.Common.ucChooseConnection();
            this.vsFlowLayoutPanel1 = new Quest.Tuning.Common.VSFlowLayoutPanel();
            this.btnOK = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.btnCancel = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.edtDatabaseName = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.baseTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lkpParsingUser.Properties)).BeginInit();
            this.vsFlowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtDatabaseName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFrom
            // 
            resources.ApplyResources(this.lblFrom, "lblFrom");
            this.lblFrom.Name = "lblFrom";
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.baseTableLayoutPanel1);
            this.groupControl1.Name = "groupControl1";
            // 
            // baseTableLayoutPanel1
            // 
            resources.ApplyResources(this.baseTableLayoutPanel1, "baseTableLayoutPanel1");
            this.baseTableLayoutPanel1.Controls.Add(this.lkpParsingUser, 1, 2);
            this.baseTableLayoutPanel1.Controls.Add(this.lblWhere, 0, 2);
            this.baseTableLayoutPanel1.Controls.Add(this.lblFrom, 0, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.lblSelect, 0, 0);
            this.baseTableLayoutPanel1.Controls.Add(this.ucChooseConnection, 1, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.vsFlowLayoutPanel1, 0, 3);
            this.baseTableLayoutPanel1.Controls.Add(this.edtDatabaseName, 1, 0);
            this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
            // 
            // lkpParsingUser
            // 
            resources.ApplyResources(this.lkpParsingUser, "lkpParsingUser");
            this.lkpParsingUser.Name = "lkpParsingUser";
            this.lkpParsingUser.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lkpParsingUser.Properties.Buttons"))))});
            this.lkpParsingUser.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkpParsingUser.Properties.Columns"), resources.GetString("lkpParsingUser.Properties.Columns1"), ((int)(resources.GetObject("lkpParsingUser.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkpParsingUser.Properties.Columns3"))), "", ((bool)(resources.GetObject("lkpParsingUser.Properties.Columns4"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkpParsingUser.Properties.Columns5")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkpParsingUser.Properties.Columns6"), resources.GetString("lkpParsingUser.Properties.Columns7"), ((int)(resources.GetObject("lkpParsingUser.Properties.Columns8"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkpParsingUser.Properties.Columns9"))), "", ((bool)(resources.GetObject("lkpParsingUser.Properties.Columns10"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkpParsingUser.Properties.Columns11"))))});
            this.lkpParsingUser.Properties.DropDownRows = 10;
            this.lkpParsingUser.Properties.NullText = "";
            this.lkpParsingUser.Properties.ShowHeader = false;
            this.lkpParsingUser.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.lkpParsingUser_QueryPopUp);
            this.lkpParsingUser.EditValueChanged += new System.EventHandler(this.lkpParsingUser_EditValueChanged);
            // 
            // lblWhere
            // 
            resources.ApplyResources(this.lblWhere, "lblWhere");
            this.lblWhere.Name = "lblWhere";
            // 
            // lblSelect
            // 
            resources.ApplyResources(this.lblSelect, "lblSelect");
            this.lblSelect.Name = "lblSelect";
            // 
            // ucChooseConnection
            // 
            this.ucChooseConnection.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucChooseConnection.Appearance.BackColor")));
            this.ucChooseConnection.Appearance.Options.UseBackColor = true;
            this.ucChooseConnection.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.ucChooseConnection, "ucChooseConnection");
            this.ucChooseConnection.Name = "ucChooseConnection";
            this.ucChooseConnection.OnSelectedGroupChanged += new Quest.Tuning.Oracle.Common.ucChooseConnection.SelectedGroupEventHandler(this.ucChooseConnection_OnSelectedGroupChanged);
            // 
            // vsFlowLayoutPanel1
            // 
            resources.ApplyResources(this.vsFlowLayoutPanel1, "vsFlowLayoutPanel1");
            this.baseTableLayoutPanel1.SetColumnSpan(this.vsFlowLayoutPanel1, 2);
            this.vsFlowLayoutPanel1.Controls.Add(this.btnOK);
            this.vsFlowLayoutPanel1.Controls.Add(this.btnCancel);
            this.vsFlowLayoutPanel1.Name = "vsFlowLayoutPanel1";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.AutosizeGroupID = "frmInputBindVarDBSelector";
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.AutosizeGroupID = "frmInputBindVarDBSelector";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // edtDatabaseName
            // 
            resources.ApplyResources(this.edtDatabaseName, "edtDatabaseName");
            this.edtDatabaseName.Name = "edtDatabaseName";
            // 
            // frmInputBindVarDBSelector
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInputBindVarDBSelector";
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmInputBindVarDBSelector_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.baseTableLayoutPanel1.ResumeLayout(false);
            this.baseTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lkpParsingUser.Properties)).EndInit();
            this.vsFlowLayoutPanel1.ResumeLayout(false);
            this.vsFlowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtDatabaseName.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblFrom;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.TextEdit edtDatabaseName;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnOK;
        private System.Windows.Forms.Label lblWhere;
        private System.Windows.Forms.Label lblSelect;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnCancel;
        private Quest.Tuning.Oracle.Common.ucChooseConnection ucChooseConnection;
        private Quest.Tuning.Common.DevExpressLookUpEdit lkpParsingUser;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel1;
        private Quest.Tuning.Common.VSFlowLayoutPanel vsFlowLayoutPanel1;
    }
}
