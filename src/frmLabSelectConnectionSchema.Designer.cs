namespace Quest.Tuning.Oracle.Queue
{
	partial class frmLabSelectConnectionSchema
	{
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLabSelectConnectionSchema));
			this.btnOk = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
			this.btnCancel = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
			this.lblSchema = new DevExpress.XtraEditors.LabelControl();
			this.grpSelectConnection = new DevExpress.XtraEditors.GroupControl();
			this.baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
			this.pccShowDetail = new Quest.Tuning.Common.DevExpressPopupContainerControl();
			this.edtDBMessage = new DevExpress.XtraEditors.MemoEdit();
			this.lblConnectMethod = new System.Windows.Forms.Label();
			this.pceShowDetails = new Quest.Tuning.Common.DevExpressPopupContainerEdit();
			this.lblConnectionMessageContent = new DevExpress.XtraEditors.LabelControl();
			this.chkSavePassword = new DevExpress.XtraEditors.CheckEdit();
			this.edtPassword = new DevExpress.XtraEditors.TextEdit();
			this.lblPassword = new DevExpress.XtraEditors.LabelControl();
			this.lblConnectAs = new System.Windows.Forms.Label();
			this.lblUserValue = new DevExpress.XtraEditors.LabelControl();
			this.lblUser = new DevExpress.XtraEditors.LabelControl();
			this.ucChooseConnection = new Quest.Tuning.Oracle.Common.ucChooseConnection();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.baseTableLayoutPanel2 = new Quest.Tuning.Common.BaseTableLayoutPanel();
			this.lkpParsingUserEXE = new Quest.Tuning.Common.DevExpressLookUpEdit();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.lblForCountSize = new DevExpress.XtraEditors.LabelControl();
			this.hlpGetConnSchema = new System.Windows.Forms.HelpProvider();
			this.baseTableLayoutPanel3 = new Quest.Tuning.Common.BaseTableLayoutPanel();
			this.vsFlowLayoutPanel1 = new Quest.Tuning.Common.VSFlowLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.grpSelectConnection)).BeginInit();
			this.grpSelectConnection.SuspendLayout();
			this.baseTableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pccShowDetail)).BeginInit();
			this.pccShowDetail.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edtDBMessage.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pceShowDetails.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkSavePassword.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edtPassword.Properties)).BeginInit();
			this.baseTableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lkpParsingUserEXE.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			this.baseTableLayoutPanel3.SuspendLayout();
			this.vsFlowLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.AutosizeGroupID = "frmLabSelectConnectionSchema";
			this.btnOk.Name = "btnOk";
			this.hlpGetConnSchema.SetShowHelp(this.btnOk, ((bool)(resources.GetObject("btnOk.ShowHelp"))));
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.AutosizeGroupID = "frmLabSelectConnectionSchema";
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.hlpGetConnSchema.SetShowHelp(this.btnCancel, ((bool)(resources.GetObject("btnCancel.ShowHelp"))));
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lblSchema
			// 
			resources.ApplyResources(this.lblSchema, "lblSchema");
			this.lblSchema.Name = "lblSchema";
			this.hlpGetConnSchema.SetShowHelp(this.lblSchema, ((bool)(resources.GetObject("lblSchema.ShowHelp"))));
			// 
			// grpSelectConnection
			// 
			resources.ApplyResources(this.grpSelectConnection, "grpSelectConnection");
			this.grpSelectConnection.Controls.Add(this.baseTableLayoutPanel1);
			this.grpSelectConnection.Name = "grpSelectConnection";
			this.hlpGetConnSchema.SetShowHelp(this.grpSelectConnection, ((bool)(resources.GetObject("grpSelectConnection.ShowHelp"))));
			// 
			// baseTableLayoutPanel1
			// 
			resources.ApplyResources(this.baseTableLayoutPanel1, "baseTableLayoutPanel1");
			this.baseTableLayoutPanel1.Controls.Add(this.pccShowDetail, 3, 4);
			this.baseTableLayoutPanel1.Controls.Add(this.lblConnectMethod, 3, 1);
			this.baseTableLayoutPanel1.Controls.Add(this.pceShowDetails, 1, 4);
			this.baseTableLayoutPanel1.Controls.Add(this.lblConnectionMessageContent, 1, 3);
			this.baseTableLayoutPanel1.Controls.Add(this.chkSavePassword, 2, 2);
			this.baseTableLayoutPanel1.Controls.Add(this.edtPassword, 1, 2);
			this.baseTableLayoutPanel1.Controls.Add(this.lblPassword, 0, 2);
			this.baseTableLayoutPanel1.Controls.Add(this.lblConnectAs, 2, 1);
			this.baseTableLayoutPanel1.Controls.Add(this.lblUserValue, 1, 1);
			this.baseTableLayoutPanel1.Controls.Add(this.lblUser, 0, 1);
			this.baseTableLayoutPanel1.Controls.Add(this.ucChooseConnection, 1, 0);
			this.baseTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
			this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
			this.hlpGetConnSchema.SetShowHelp(this.baseTableLayoutPanel1, ((bool)(resources.GetObject("baseTableLayoutPanel1.ShowHelp"))));
			// 
			// pccShowDetail
			// 
			this.pccShowDetail.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.pccShowDetail.Controls.Add(this.edtDBMessage);
			resources.ApplyResources(this.pccShowDetail, "pccShowDetail");
			this.pccShowDetail.Name = "pccShowDetail";
			this.hlpGetConnSchema.SetShowHelp(this.pccShowDetail, ((bool)(resources.GetObject("pccShowDetail.ShowHelp"))));
			// 
			// edtDBMessage
			// 
			resources.ApplyResources(this.edtDBMessage, "edtDBMessage");
			this.edtDBMessage.Name = "edtDBMessage";
			this.edtDBMessage.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("edtDBMessage.Properties.Appearance.BackColor")));
			this.edtDBMessage.Properties.Appearance.Options.UseBackColor = true;
			this.edtDBMessage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.edtDBMessage.Properties.ReadOnly = true;
			this.hlpGetConnSchema.SetShowHelp(this.edtDBMessage, ((bool)(resources.GetObject("edtDBMessage.ShowHelp"))));
			// 
			// lblConnectMethod
			// 
			resources.ApplyResources(this.lblConnectMethod, "lblConnectMethod");
			this.lblConnectMethod.Name = "lblConnectMethod";
			this.hlpGetConnSchema.SetShowHelp(this.lblConnectMethod, ((bool)(resources.GetObject("lblConnectMethod.ShowHelp"))));
			// 
			// pceShowDetails
			// 
			resources.ApplyResources(this.pceShowDetails, "pceShowDetails");
			this.pceShowDetails.Name = "pceShowDetails";
			this.pceShowDetails.Properties.AllowFocused = false;
			this.pceShowDetails.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pceShowDetails.Properties.Appearance.BackColor")));
			this.pceShowDetails.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("pceShowDetails.Properties.Appearance.ForeColor")));
			this.pceShowDetails.Properties.Appearance.Options.UseBackColor = true;
			this.pceShowDetails.Properties.Appearance.Options.UseFont = true;
			this.pceShowDetails.Properties.Appearance.Options.UseForeColor = true;
			this.pceShowDetails.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pceShowDetails.Properties.CloseOnLostFocus = false;
			this.pceShowDetails.Properties.CloseOnOuterMouseClick = false;
			this.pceShowDetails.Properties.PopupControl = this.pccShowDetail;
			this.hlpGetConnSchema.SetShowHelp(this.pceShowDetails, ((bool)(resources.GetObject("pceShowDetails.ShowHelp"))));
			this.pceShowDetails.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.pceShowDetails_QueryPopUp);
			this.pceShowDetails.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.pceShowDetails_Closed);
			this.pceShowDetails.MouseEnter += new System.EventHandler(this.pceShowDetails_MouseEnter);
			this.pceShowDetails.MouseLeave += new System.EventHandler(this.pceShowDetails_MouseLeave);
			// 
			// lblConnectionMessageContent
			// 
			resources.ApplyResources(this.lblConnectionMessageContent, "lblConnectionMessageContent");
			this.lblConnectionMessageContent.AutoEllipsis = true;
			this.baseTableLayoutPanel1.SetColumnSpan(this.lblConnectionMessageContent, 3);
			this.lblConnectionMessageContent.Name = "lblConnectionMessageContent";
			this.hlpGetConnSchema.SetShowHelp(this.lblConnectionMessageContent, ((bool)(resources.GetObject("lblConnectionMessageContent.ShowHelp"))));
			this.lblConnectionMessageContent.TextChanged += new System.EventHandler(this.lblConnectionMessageContent_TextChanged);
			// 
			// chkSavePassword
			// 
			resources.ApplyResources(this.chkSavePassword, "chkSavePassword");
			this.chkSavePassword.Name = "chkSavePassword";
			this.chkSavePassword.Properties.Appearance.Options.UseFont = true;
			this.chkSavePassword.Properties.AutoWidth = true;
			this.chkSavePassword.Properties.Caption = resources.GetString("chkSavePassword.Properties.Caption");
			this.hlpGetConnSchema.SetShowHelp(this.chkSavePassword, ((bool)(resources.GetObject("chkSavePassword.ShowHelp"))));
			// 
			// edtPassword
			// 
			resources.ApplyResources(this.edtPassword, "edtPassword");
			this.edtPassword.Name = "edtPassword";
			this.edtPassword.Properties.PasswordChar = '*';
			this.hlpGetConnSchema.SetShowHelp(this.edtPassword, ((bool)(resources.GetObject("edtPassword.ShowHelp"))));
			this.edtPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edtPassword_KeyPress);
			// 
			// lblPassword
			// 
			resources.ApplyResources(this.lblPassword, "lblPassword");
			this.lblPassword.Name = "lblPassword";
			this.hlpGetConnSchema.SetShowHelp(this.lblPassword, ((bool)(resources.GetObject("lblPassword.ShowHelp"))));
			// 
			// lblConnectAs
			// 
			resources.ApplyResources(this.lblConnectAs, "lblConnectAs");
			this.lblConnectAs.Name = "lblConnectAs";
			this.hlpGetConnSchema.SetShowHelp(this.lblConnectAs, ((bool)(resources.GetObject("lblConnectAs.ShowHelp"))));
			// 
			// lblUserValue
			// 
			resources.ApplyResources(this.lblUserValue, "lblUserValue");
			this.lblUserValue.Name = "lblUserValue";
			this.hlpGetConnSchema.SetShowHelp(this.lblUserValue, ((bool)(resources.GetObject("lblUserValue.ShowHelp"))));
			// 
			// lblUser
			// 
			resources.ApplyResources(this.lblUser, "lblUser");
			this.lblUser.Name = "lblUser";
			this.hlpGetConnSchema.SetShowHelp(this.lblUser, ((bool)(resources.GetObject("lblUser.ShowHelp"))));
			// 
			// ucChooseConnection
			// 
			resources.ApplyResources(this.ucChooseConnection, "ucChooseConnection");
			this.ucChooseConnection.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucChooseConnection.Appearance.BackColor")));
			this.ucChooseConnection.Appearance.Options.UseBackColor = true;
			this.ucChooseConnection.Appearance.Options.UseFont = true;
			this.baseTableLayoutPanel1.SetColumnSpan(this.ucChooseConnection, 3);
			this.ucChooseConnection.Name = "ucChooseConnection";
			this.hlpGetConnSchema.SetShowHelp(this.ucChooseConnection, ((bool)(resources.GetObject("ucChooseConnection.ShowHelp"))));
			this.ucChooseConnection.OnSelectedGroupChanged += new Quest.Tuning.Oracle.Common.ucChooseConnection.SelectedGroupEventHandler(this.ucChooseConnection_OnSelectedGroupChanged);
			this.ucChooseConnection.OnProfileUpdated += new Quest.Tuning.Oracle.Common.ucChooseConnection.SelectedGroupEventHandler(this.ucChooseConnection_OnProfileUpdated);
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			this.hlpGetConnSchema.SetShowHelp(this.labelControl1, ((bool)(resources.GetObject("labelControl1.ShowHelp"))));
			// 
			// baseTableLayoutPanel2
			// 
			resources.ApplyResources(this.baseTableLayoutPanel2, "baseTableLayoutPanel2");
			this.baseTableLayoutPanel2.Controls.Add(this.lkpParsingUserEXE, 1, 0);
			this.baseTableLayoutPanel2.Controls.Add(this.lblSchema, 0, 0);
			this.baseTableLayoutPanel2.Controls.Add(this.labelControl3, 0, 1);
			this.baseTableLayoutPanel2.Name = "baseTableLayoutPanel2";
			this.hlpGetConnSchema.SetShowHelp(this.baseTableLayoutPanel2, ((bool)(resources.GetObject("baseTableLayoutPanel2.ShowHelp"))));
			// 
			// lkpParsingUserEXE
			// 
			resources.ApplyResources(this.lkpParsingUserEXE, "lkpParsingUserEXE");
			this.lkpParsingUserEXE.Name = "lkpParsingUserEXE";
			this.lkpParsingUserEXE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lkpParsingUserEXE.Properties.Buttons"))))});
			this.lkpParsingUserEXE.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkpParsingUserEXE.Properties.Columns"), resources.GetString("lkpParsingUserEXE.Properties.Columns1")),
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkpParsingUserEXE.Properties.Columns2"), resources.GetString("lkpParsingUserEXE.Properties.Columns3"))});
			this.lkpParsingUserEXE.Properties.DropDownRows = 10;
			this.lkpParsingUserEXE.Properties.NullText = resources.GetString("lkpParsingUserEXE.Properties.NullText");
			this.lkpParsingUserEXE.Properties.ShowHeader = false;
			this.hlpGetConnSchema.SetShowHelp(this.lkpParsingUserEXE, ((bool)(resources.GetObject("lkpParsingUserEXE.ShowHelp"))));
			this.lkpParsingUserEXE.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.lkpParsingUserEXE_QueryPopUp);
			this.lkpParsingUserEXE.EditValueChanged += new System.EventHandler(this.lkpParsingUserEXE_EditValueChanged);
			this.lkpParsingUserEXE.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.lkpParsingUserEXE_CustomDisplayText);
			// 
			// labelControl3
			// 
			this.labelControl3.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl3.Appearance.ForeColor")));
			resources.ApplyResources(this.labelControl3, "labelControl3");
			this.baseTableLayoutPanel2.SetColumnSpan(this.labelControl3, 2);
			this.labelControl3.Name = "labelControl3";
			this.hlpGetConnSchema.SetShowHelp(this.labelControl3, ((bool)(resources.GetObject("labelControl3.ShowHelp"))));
			// 
			// groupControl1
			// 
			resources.ApplyResources(this.groupControl1, "groupControl1");
			this.groupControl1.Controls.Add(this.baseTableLayoutPanel2);
			this.groupControl1.Name = "groupControl1";
			this.hlpGetConnSchema.SetShowHelp(this.groupControl1, ((bool)(resources.GetObject("groupControl1.ShowHelp"))));
			// 
			// lblForCountSize
			// 
			resources.ApplyResources(this.lblForCountSize, "lblForCountSize");
			this.lblForCountSize.Name = "lblForCountSize";
			this.hlpGetConnSchema.SetShowHelp(this.lblForCountSize, ((bool)(resources.GetObject("lblForCountSize.ShowHelp"))));
			// 
			// baseTableLayoutPanel3
			// 
			resources.ApplyResources(this.baseTableLayoutPanel3, "baseTableLayoutPanel3");
			this.baseTableLayoutPanel3.Controls.Add(this.groupControl1, 0, 1);
			this.baseTableLayoutPanel3.Controls.Add(this.grpSelectConnection, 0, 0);
			this.baseTableLayoutPanel3.Controls.Add(this.vsFlowLayoutPanel1, 0, 2);
			this.baseTableLayoutPanel3.Name = "baseTableLayoutPanel3";
			this.hlpGetConnSchema.SetShowHelp(this.baseTableLayoutPanel3, ((bool)(resources.GetObject("baseTableLayoutPanel3.ShowHelp"))));
			// 
			// vsFlowLayoutPanel1
			// 
			resources.ApplyResources(this.vsFlowLayoutPanel1, "vsFlowLayoutPanel1");
			this.vsFlowLayoutPanel1.Controls.Add(this.btnCancel);
			this.vsFlowLayoutPanel1.Controls.Add(this.btnOk);
			this.vsFlowLayoutPanel1.Name = "vsFlowLayoutPanel1";
			this.hlpGetConnSchema.SetShowHelp(this.vsFlowLayoutPanel1, ((bool)(resources.GetObject("vsFlowLayoutPanel1.ShowHelp"))));
			// 
			// frmLabSelectConnectionSchema
			// 
			this.AcceptButton = this.btnOk;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.baseTableLayoutPanel3);
			this.Controls.Add(this.lblForCountSize);
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmLabSelectConnectionSchema";
			this.hlpGetConnSchema.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLabSelectConnectionSchema_FormClosing);
			this.Load += new System.EventHandler(this.frmLabSelectConnectionSchema_Load);
			this.Shown += new System.EventHandler(this.frmLabSelectConnectionSchema_Shown);
			((System.ComponentModel.ISupportInitialize)(this.grpSelectConnection)).EndInit();
			this.grpSelectConnection.ResumeLayout(false);
			this.grpSelectConnection.PerformLayout();
			this.baseTableLayoutPanel1.ResumeLayout(false);
			this.baseTableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pccShowDetail)).EndInit();
			this.pccShowDetail.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.edtDBMessage.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pceShowDetails.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkSavePassword.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edtPassword.Properties)).EndInit();
			this.baseTableLayoutPanel2.ResumeLayout(false);
			this.baseTableLayoutPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lkpParsingUserEXE.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			this.baseTableLayoutPanel3.ResumeLayout(false);
			this.baseTableLayoutPanel3.PerformLayout();
			this.vsFlowLayoutPanel1.ResumeLayout(false);
			this.vsFlowLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnOk;
		private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnCancel;
		private DevExpress.XtraEditors.LabelControl lblSchema;
		private DevExpress.XtraEditors.GroupControl grpSelectConnection;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl lblPassword;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.CheckEdit chkSavePassword;
		private DevExpress.XtraEditors.TextEdit edtPassword;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private Quest.Tuning.Oracle.Common.ucChooseConnection ucChooseConnection1;
		private Quest.Tuning.Common.DevExpressLookUpEdit lkpParsingUserEXE;
		private Quest.Tuning.Oracle.Common.ucChooseConnection ucChooseConnection;
		private DevExpress.XtraEditors.MemoEdit edtDBMessage;
		private DevExpress.XtraEditors.LabelControl lblConnectionMessageContent;
		private DevExpress.XtraEditors.LabelControl lblForCountSize;
		private Quest.Tuning.Common.DevExpressPopupContainerControl pccShowDetail;
		private Quest.Tuning.Common.DevExpressPopupContainerEdit pceShowDetails;
		private DevExpress.XtraEditors.LabelControl lblUser;
		private System.Windows.Forms.Label lblConnectMethod;
		private System.Windows.Forms.Label lblConnectAs;
		private DevExpress.XtraEditors.LabelControl lblUserValue;
		private System.Windows.Forms.HelpProvider hlpGetConnSchema;
		private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel1;
		private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel2;
		private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel3;
		private Quest.Tuning.Common.VSFlowLayoutPanel vsFlowLayoutPanel1;
	}
}
