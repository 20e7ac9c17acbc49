namespace Quest.Tuning.Common.CommonUserCtrls
{
    partial class ucExpImpOptions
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Quest.Tuning.Common.CommonUserCtrls.ucExpImpOptions));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.cmbEditQuoting = new DevExpress.XtraEditors.ComboBoxEdit();
            this.vsFlowLayoutPanel1 = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
            this.btnCancel = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.btnOk = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.baseTableLayoutPanel2 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.lblCharacter = new DevExpress.XtraEditors.LabelControl();
            this.lblASCII = new DevExpress.XtraEditors.LabelControl();
            this.spnASCII = new DevExpress.XtraEditors.SpinEdit();
            this.cmbEditCharacter = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbEditEncoding = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblEncoding = new DevExpress.XtraEditors.LabelControl();
            this.lblQuoting = new DevExpress.XtraEditors.LabelControl();
            this.baseTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEditQuoting.Properties)).BeginInit();
            this.vsFlowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.baseTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spnASCII.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEditCharacter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEditEncoding.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // baseTableLayoutPanel1
            // 
            resources.ApplyResources(this.baseTableLayoutPanel1, "baseTableLayoutPanel1");
            this.baseTableLayoutPanel1.Controls.Add(this.cmbEditQuoting, 1, 2);
            this.baseTableLayoutPanel1.Controls.Add(this.vsFlowLayoutPanel1, 0, 4);
            this.baseTableLayoutPanel1.Controls.Add(this.groupControl1, 0, 3);
            this.baseTableLayoutPanel1.Controls.Add(this.cmbEditEncoding, 1, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.lblEncoding, 0, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.lblQuoting, 0, 2);
            this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
            // 
            // cmbEditQuoting
            // 
            resources.ApplyResources(this.cmbEditQuoting, "cmbEditQuoting");
            this.cmbEditQuoting.Name = "cmbEditQuoting";
            this.cmbEditQuoting.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbEditQuoting.Properties.Buttons"))))});
            this.cmbEditQuoting.Properties.Items.AddRange(new object[] {
            resources.GetString("cmbEditQuoting.Properties.Items"),
            resources.GetString("cmbEditQuoting.Properties.Items1"),
            resources.GetString("cmbEditQuoting.Properties.Items2")});
            this.cmbEditQuoting.Properties.Sorted = true;
            this.cmbEditQuoting.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // vsFlowLayoutPanel1
            // 
            resources.ApplyResources(this.vsFlowLayoutPanel1, "vsFlowLayoutPanel1");
            this.baseTableLayoutPanel1.SetColumnSpan(this.vsFlowLayoutPanel1, 2);
            this.vsFlowLayoutPanel1.Controls.Add(this.btnCancel);
            this.vsFlowLayoutPanel1.Controls.Add(this.btnOk);
            this.vsFlowLayoutPanel1.Name = "vsFlowLayoutPanel1";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.AutosizeGroupID = "frmScannedSQLReportOptions";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.AutosizeGroupID = "frmScannedSQLReportOptions";
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            // 
            // groupControl1
            // 
            this.groupControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("groupControl1.Appearance.BackColor")));
            this.groupControl1.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.baseTableLayoutPanel1.SetColumnSpan(this.groupControl1, 2);
            this.groupControl1.Controls.Add(this.baseTableLayoutPanel2);
            this.groupControl1.Name = "groupControl1";
            // 
            // baseTableLayoutPanel2
            // 
            resources.ApplyResources(this.baseTableLayoutPanel2, "baseTableLayoutPanel2");
            this.baseTableLayoutPanel2.Controls.Add(this.lblCharacter, 0, 0);
            this.baseTableLayoutPanel2.Controls.Add(this.lblASCII, 2, 0);
            this.baseTableLayoutPanel2.Controls.Add(this.spnASCII, 3, 0);
            this.baseTableLayoutPanel2.Controls.Add(this.cmbEditCharacter, 1, 0);
            this.baseTableLayoutPanel2.Name = "baseTableLayoutPanel2";
            // 
            // lblCharacter
            // 
            resources.ApplyResources(this.lblCharacter, "lblCharacter");
            this.lblCharacter.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lblCharacter.Appearance.BackColor")));
            this.lblCharacter.Name = "lblCharacter";
            // 
            // lblASCII
            // 
            resources.ApplyResources(this.lblASCII, "lblASCII");
            this.lblASCII.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lblASCII.Appearance.BackColor")));
            this.lblASCII.Name = "lblASCII";
            // 
            // spnASCII
            // 
            resources.ApplyResources(this.spnASCII, "spnASCII");
            this.spnASCII.Name = "spnASCII";
            this.spnASCII.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("spnASCII.Properties.Buttons"))))});
            this.spnASCII.Properties.IsFloatValue = false;
            this.spnASCII.Properties.Mask.EditMask = resources.GetString("spnASCII.Properties.Mask.EditMask");
            this.spnASCII.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.spnASCII.EditValueChanged += new System.EventHandler(this.spnASCII_EditValueChanged);
            // 
            // cmbEditCharacter
            // 
            resources.ApplyResources(this.cmbEditCharacter, "cmbEditCharacter");
            this.cmbEditCharacter.Name = "cmbEditCharacter";
            this.cmbEditCharacter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbEditCharacter.Properties.Buttons"))))});
            this.cmbEditCharacter.Properties.Sorted = true;
            this.cmbEditCharacter.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.cmbEditCharacter_EditValueChanging);
            this.cmbEditCharacter.TextChanged += new System.EventHandler(this.cmbEditCharacter_TextChanged);
            // 
            // cmbEditEncoding
            // 
            resources.ApplyResources(this.cmbEditEncoding, "cmbEditEncoding");
            this.cmbEditEncoding.Name = "cmbEditEncoding";
            this.cmbEditEncoding.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbEditEncoding.Properties.Buttons"))))});
            this.cmbEditEncoding.Properties.Items.AddRange(new object[] {
            resources.GetString("cmbEditEncoding.Properties.Items"),
            resources.GetString("cmbEditEncoding.Properties.Items1"),
            resources.GetString("cmbEditEncoding.Properties.Items2"),
            resources.GetString("cmbEditEncoding.Properties.Items3"),
            resources.GetString("cmbEditEncoding.Properties.Items4"),
            resources.GetString("cmbEditEncoding.Properties.Items5")});
            this.cmbEditEncoding.Properties.PopupSizeable = true;
            this.cmbEditEncoding.Properties.Sorted = true;
            this.cmbEditEncoding.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // lblEncoding
            // 
            resources.ApplyResources(this.lblEncoding, "lblEncoding");
            this.lblEncoding.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lblEncoding.Appearance.BackColor")));
            this.lblEncoding.Name = "lblEncoding";
            // 
            // lblQuoting
            // 
            resources.ApplyResources(this.lblQuoting, "lblQuoting");
            this.lblQuoting.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lblQuoting.Appearance.BackColor")));
            this.lblQuoting.Name = "lblQuoting";
            // 
            // ucExpImpOptions
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.baseTableLayoutPanel1);
            this.Controls.Add(this.labelControl1);
            this.Name = "ucExpImpOptions";
            this.Load += new System.EventHandler(this.ucExpImpOptions_Load);
            this.baseTableLayoutPanel1.ResumeLayout(false);
            this.baseTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEditQuoting.Properties)).EndInit();
            this.vsFlowLayoutPanel1.ResumeLayout(false);
            this.vsFlowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.baseTableLayoutPanel2.ResumeLayout(false);
            this.baseTableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spnASCII.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEditCharacter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEditEncoding.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private BaseTableLayoutPanel baseTableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl lblEncoding;
        private DevExpress.XtraEditors.LabelControl lblQuoting;
        private DevExpress.XtraEditors.LabelControl lblCharacter;
        private VSFlowLayoutPanel vsFlowLayoutPanel1;
        public DevExpress.XtraEditors.ComboBoxEdit cmbEditEncoding;
        public DevExpress.XtraEditors.ComboBoxEdit cmbEditQuoting;
        public DevExpress.XtraEditors.ComboBoxEdit cmbEditCharacter;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private BaseTableLayoutPanel baseTableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl lblASCII;
        public DevExpress.XtraEditors.SpinEdit spnASCII;
        public DevExpressCtrls.DevExpressSimpleButton btnCancel;
        public DevExpressCtrls.DevExpressSimpleButton btnOk;
    }
}
