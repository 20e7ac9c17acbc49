namespace Quest.Tuning.Oracle.Queue
{
    partial class frmSendSQLOption
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSendSQLOption));
            this.chkUserDefined = new DevExpress.XtraEditors.CheckEdit();
            this.chkTotalElapsedTime = new DevExpress.XtraEditors.CheckEdit();
            this.btnOK = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.btnCancel = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.chkOriginal = new DevExpress.XtraEditors.CheckEdit();
            this.chkTotalElapsedTimeAll = new DevExpress.XtraEditors.CheckEdit();
            this.chkTotalElapsedTimeTopN = new DevExpress.XtraEditors.CheckEdit();
            this.chkFirstElapsedTimeAll = new DevExpress.XtraEditors.CheckEdit();
            this.chkFirstElapsedTimeTopN = new DevExpress.XtraEditors.CheckEdit();
            this.chkFirstElapsedTime = new DevExpress.XtraEditors.CheckEdit();
            this.speTotalElapsedTime = new DevExpress.XtraEditors.SpinEdit();
            this.speFirstElapsedTime = new DevExpress.XtraEditors.SpinEdit();
            this.pnlSendToBMF = new DevExpress.XtraEditors.PanelControl();
            this.grpSQLs = new Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl();
            this.baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.lbl = new DevExpress.XtraEditors.LabelControl();
            this.btnDetail = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.imgCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.hpQueue = new System.Windows.Forms.HelpProvider();
            this.pnlBMF1 = new DevExpress.XtraEditors.PanelControl();
            this.hypShow = new Quest.Tuning.Common.DevExpressHyperLinkEdit();
            this.baseTableLayoutPanel2 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.chkUserDefined.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTotalElapsedTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOriginal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTotalElapsedTimeAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTotalElapsedTimeTopN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFirstElapsedTimeAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFirstElapsedTimeTopN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFirstElapsedTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speTotalElapsedTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speFirstElapsedTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSendToBMF)).BeginInit();
            this.pnlSendToBMF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpSQLs)).BeginInit();
            this.grpSQLs.SuspendLayout();
            this.baseTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBMF1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hypShow.Properties)).BeginInit();
            this.baseTableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkUserDefined
            // 
            this.baseTableLayoutPanel1.SetColumnSpan(this.chkUserDefined, 3);
            resources.ApplyResources(this.chkUserDefined, "chkUserDefined");
            this.chkUserDefined.Name = "chkUserDefined";
            this.chkUserDefined.Properties.Appearance.Options.UseFont = true;
            this.chkUserDefined.Properties.Appearance.Options.UseTextOptions = true;
            this.chkUserDefined.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkUserDefined.Properties.Caption = resources.GetString("chkUserDefined.Properties.Caption");
            this.hpQueue.SetShowHelp(this.chkUserDefined, ((bool)(resources.GetObject("chkUserDefined.ShowHelp"))));
            this.chkUserDefined.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.BeforeCheckEditChanging);
            // 
            // chkTotalElapsedTime
            // 
            this.baseTableLayoutPanel1.SetColumnSpan(this.chkTotalElapsedTime, 3);
            resources.ApplyResources(this.chkTotalElapsedTime, "chkTotalElapsedTime");
            this.chkTotalElapsedTime.Name = "chkTotalElapsedTime";
            this.chkTotalElapsedTime.Properties.Appearance.Options.UseFont = true;
            this.chkTotalElapsedTime.Properties.Appearance.Options.UseTextOptions = true;
            this.chkTotalElapsedTime.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkTotalElapsedTime.Properties.Caption = resources.GetString("chkTotalElapsedTime.Properties.Caption");
            this.hpQueue.SetShowHelp(this.chkTotalElapsedTime, ((bool)(resources.GetObject("chkTotalElapsedTime.ShowHelp"))));
            this.chkTotalElapsedTime.CheckedChanged += new System.EventHandler(this.SendAlternativeGroupChanged);
            this.chkTotalElapsedTime.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.BeforeCheckEditChanging);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.AutosizeGroupID = "frmSendSQLOption";
            this.btnOK.Name = "btnOK";
            this.hpQueue.SetShowHelp(this.btnOK, ((bool)(resources.GetObject("btnOK.ShowHelp"))));
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.AutosizeGroupID = "frmSendSQLOption";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.hpQueue.SetShowHelp(this.btnCancel, ((bool)(resources.GetObject("btnCancel.ShowHelp"))));
            // 
            // chkOriginal
            // 
            this.baseTableLayoutPanel1.SetColumnSpan(this.chkOriginal, 3);
            resources.ApplyResources(this.chkOriginal, "chkOriginal");
            this.chkOriginal.Name = "chkOriginal";
            this.chkOriginal.Properties.Appearance.Options.UseFont = true;
            this.chkOriginal.Properties.Appearance.Options.UseTextOptions = true;
            this.chkOriginal.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkOriginal.Properties.Caption = resources.GetString("chkOriginal.Properties.Caption");
            this.hpQueue.SetShowHelp(this.chkOriginal, ((bool)(resources.GetObject("chkOriginal.ShowHelp"))));
            this.chkOriginal.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.BeforeCheckEditChanging);
            // 
            // chkTotalElapsedTimeAll
            // 
            resources.ApplyResources(this.chkTotalElapsedTimeAll, "chkTotalElapsedTimeAll");
            this.chkTotalElapsedTimeAll.Name = "chkTotalElapsedTimeAll";
            this.chkTotalElapsedTimeAll.Properties.Appearance.Options.UseFont = true;
            this.chkTotalElapsedTimeAll.Properties.AutoWidth = true;
            this.chkTotalElapsedTimeAll.Properties.Caption = resources.GetString("chkTotalElapsedTimeAll.Properties.Caption");
            this.chkTotalElapsedTimeAll.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkTotalElapsedTimeAll.Properties.RadioGroupIndex = 1;
            this.hpQueue.SetShowHelp(this.chkTotalElapsedTimeAll, ((bool)(resources.GetObject("chkTotalElapsedTimeAll.ShowHelp"))));
            this.chkTotalElapsedTimeAll.CheckedChanged += new System.EventHandler(this.SelectTotalElapsedTimeGroupChanged);
            // 
            // chkTotalElapsedTimeTopN
            // 
            resources.ApplyResources(this.chkTotalElapsedTimeTopN, "chkTotalElapsedTimeTopN");
            this.chkTotalElapsedTimeTopN.Name = "chkTotalElapsedTimeTopN";
            this.chkTotalElapsedTimeTopN.Properties.Appearance.Options.UseFont = true;
            this.chkTotalElapsedTimeTopN.Properties.AutoWidth = true;
            this.chkTotalElapsedTimeTopN.Properties.Caption = resources.GetString("chkTotalElapsedTimeTopN.Properties.Caption");
            this.chkTotalElapsedTimeTopN.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkTotalElapsedTimeTopN.Properties.RadioGroupIndex = 1;
            this.hpQueue.SetShowHelp(this.chkTotalElapsedTimeTopN, ((bool)(resources.GetObject("chkTotalElapsedTimeTopN.ShowHelp"))));
            this.chkTotalElapsedTimeTopN.TabStop = false;
            this.chkTotalElapsedTimeTopN.CheckedChanged += new System.EventHandler(this.SelectTotalElapsedTimeGroupChanged);
            // 
            // chkFirstElapsedTimeAll
            // 
            resources.ApplyResources(this.chkFirstElapsedTimeAll, "chkFirstElapsedTimeAll");
            this.chkFirstElapsedTimeAll.Name = "chkFirstElapsedTimeAll";
            this.chkFirstElapsedTimeAll.Properties.Appearance.Options.UseFont = true;
            this.chkFirstElapsedTimeAll.Properties.AutoWidth = true;
            this.chkFirstElapsedTimeAll.Properties.Caption = resources.GetString("chkFirstElapsedTimeAll.Properties.Caption");
            this.chkFirstElapsedTimeAll.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkFirstElapsedTimeAll.Properties.RadioGroupIndex = 2;
            this.hpQueue.SetShowHelp(this.chkFirstElapsedTimeAll, ((bool)(resources.GetObject("chkFirstElapsedTimeAll.ShowHelp"))));
            this.chkFirstElapsedTimeAll.CheckStateChanged += new System.EventHandler(this.SelectFirstElapsedTimeGroupChanged);
            // 
            // chkFirstElapsedTimeTopN
            // 
            resources.ApplyResources(this.chkFirstElapsedTimeTopN, "chkFirstElapsedTimeTopN");
            this.chkFirstElapsedTimeTopN.Name = "chkFirstElapsedTimeTopN";
            this.chkFirstElapsedTimeTopN.Properties.Appearance.Options.UseFont = true;
            this.chkFirstElapsedTimeTopN.Properties.AutoWidth = true;
            this.chkFirstElapsedTimeTopN.Properties.Caption = resources.GetString("chkFirstElapsedTimeTopN.Properties.Caption");
            this.chkFirstElapsedTimeTopN.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkFirstElapsedTimeTopN.Properties.RadioGroupIndex = 2;
            this.hpQueue.SetShowHelp(this.chkFirstElapsedTimeTopN, ((bool)(resources.GetObject("chkFirstElapsedTimeTopN.ShowHelp"))));
            this.chkFirstElapsedTimeTopN.TabStop = false;
            this.chkFirstElapsedTimeTopN.CheckStateChanged += new System.EventHandler(this.SelectFirstElapsedTimeGroupChanged);
            // 
            // chkFirstElapsedTime
            // 
            this.baseTableLayoutPanel1.SetColumnSpan(this.chkFirstElapsedTime, 3);
            resources.ApplyResources(this.chkFirstElapsedTime, "chkFirstElapsedTime");
            this.chkFirstElapsedTime.Name = "chkFirstElapsedTime";
            this.chkFirstElapsedTime.Properties.Appearance.Options.UseFont = true;
            this.chkFirstElapsedTime.Properties.Appearance.Options.UseTextOptions = true;
            this.chkFirstElapsedTime.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkFirstElapsedTime.Properties.Caption = resources.GetString("chkFirstElapsedTime.Properties.Caption");
            this.hpQueue.SetShowHelp(this.chkFirstElapsedTime, ((bool)(resources.GetObject("chkFirstElapsedTime.ShowHelp"))));
            this.chkFirstElapsedTime.CheckedChanged += new System.EventHandler(this.SendAlternativeGroupChanged);
            this.chkFirstElapsedTime.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.BeforeCheckEditChanging);
            // 
            // speTotalElapsedTime
            // 
            resources.ApplyResources(this.speTotalElapsedTime, "speTotalElapsedTime");
            this.speTotalElapsedTime.Name = "speTotalElapsedTime";
            this.speTotalElapsedTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speTotalElapsedTime.Properties.Mask.EditMask = resources.GetString("speTotalElapsedTime.Properties.Mask.EditMask");
            this.speTotalElapsedTime.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("speTotalElapsedTime.Properties.Mask.UseMaskAsDisplayFormat")));
            this.speTotalElapsedTime.Properties.MaxValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.speTotalElapsedTime.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.hpQueue.SetShowHelp(this.speTotalElapsedTime, ((bool)(resources.GetObject("speTotalElapsedTime.ShowHelp"))));
            // 
            // speFirstElapsedTime
            // 
            resources.ApplyResources(this.speFirstElapsedTime, "speFirstElapsedTime");
            this.speFirstElapsedTime.Name = "speFirstElapsedTime";
            this.speFirstElapsedTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speFirstElapsedTime.Properties.Mask.EditMask = resources.GetString("speFirstElapsedTime.Properties.Mask.EditMask");
            this.speFirstElapsedTime.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("speFirstElapsedTime.Properties.Mask.UseMaskAsDisplayFormat")));
            this.speFirstElapsedTime.Properties.MaxValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.speFirstElapsedTime.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.hpQueue.SetShowHelp(this.speFirstElapsedTime, ((bool)(resources.GetObject("speFirstElapsedTime.ShowHelp"))));
            // 
            // pnlSendToBMF
            // 
            resources.ApplyResources(this.pnlSendToBMF, "pnlSendToBMF");
            this.pnlSendToBMF.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlSendToBMF.Controls.Add(this.grpSQLs);
            this.pnlSendToBMF.Name = "pnlSendToBMF";
            this.hpQueue.SetShowHelp(this.pnlSendToBMF, ((bool)(resources.GetObject("pnlSendToBMF.ShowHelp"))));
            // 
            // grpSQLs
            // 
            this.grpSQLs.Controls.Add(this.baseTableLayoutPanel1);
            resources.ApplyResources(this.grpSQLs, "grpSQLs");
            this.grpSQLs.Name = "grpSQLs";
            this.hpQueue.SetShowHelp(this.grpSQLs, ((bool)(resources.GetObject("grpSQLs.ShowHelp"))));
            // 
            // baseTableLayoutPanel1
            // 
            resources.ApplyResources(this.baseTableLayoutPanel1, "baseTableLayoutPanel1");
            this.baseTableLayoutPanel1.Controls.Add(this.lbl, 0, 0);
            this.baseTableLayoutPanel1.Controls.Add(this.speFirstElapsedTime, 2, 6);
            this.baseTableLayoutPanel1.Controls.Add(this.chkFirstElapsedTimeTopN, 1, 6);
            this.baseTableLayoutPanel1.Controls.Add(this.chkFirstElapsedTimeAll, 0, 6);
            this.baseTableLayoutPanel1.Controls.Add(this.chkFirstElapsedTime, 0, 5);
            this.baseTableLayoutPanel1.Controls.Add(this.speTotalElapsedTime, 2, 4);
            this.baseTableLayoutPanel1.Controls.Add(this.chkOriginal, 0, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.chkTotalElapsedTimeAll, 0, 4);
            this.baseTableLayoutPanel1.Controls.Add(this.chkUserDefined, 0, 2);
            this.baseTableLayoutPanel1.Controls.Add(this.chkTotalElapsedTime, 0, 3);
            this.baseTableLayoutPanel1.Controls.Add(this.chkTotalElapsedTimeTopN, 1, 4);
            this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
            this.hpQueue.SetShowHelp(this.baseTableLayoutPanel1, ((bool)(resources.GetObject("baseTableLayoutPanel1.ShowHelp"))));
            // 
            // lbl
            // 
            resources.ApplyResources(this.lbl, "lbl");
            this.baseTableLayoutPanel1.SetColumnSpan(this.lbl, 3);
            this.lbl.Name = "lbl";
            // 
            // btnDetail
            // 
            this.btnDetail.AllowFocus = false;
            resources.ApplyResources(this.btnDetail, "btnDetail");
            this.btnDetail.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btnDetail.Appearance.BackColor")));
            this.btnDetail.Appearance.Options.UseBackColor = true;
            this.btnDetail.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnDetail.ImageIndex = 1;
            this.btnDetail.ImageList = this.imgCollection;
            this.btnDetail.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnDetail.Name = "btnDetail";
            this.hpQueue.SetShowHelp(this.btnDetail, ((bool)(resources.GetObject("btnDetail.ShowHelp"))));
            this.btnDetail.TabStop = false;
            this.btnDetail.Click += new System.EventHandler(this.btnDetail_Click);
            // 
            // imgCollection
            // 
            this.imgCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgCollection.ImageStream")));
            // 
            // pnlBMF1
            // 
            resources.ApplyResources(this.pnlBMF1, "pnlBMF1");
            this.pnlBMF1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlBMF1.Name = "pnlBMF1";
            this.hpQueue.SetShowHelp(this.pnlBMF1, ((bool)(resources.GetObject("pnlBMF1.ShowHelp"))));
            // 
            // hypShow
            // 
            resources.ApplyResources(this.hypShow, "hypShow");
            this.hypShow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hypShow.Name = "hypShow";
            this.hypShow.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hypShow.Properties.Appearance.BackColor")));
            this.hypShow.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("hypShow.Properties.Appearance.Font")));
            this.hypShow.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hypShow.Properties.Appearance.ForeColor")));
            this.hypShow.Properties.Appearance.Options.UseBackColor = true;
            this.hypShow.Properties.Appearance.Options.UseFont = true;
            this.hypShow.Properties.Appearance.Options.UseForeColor = true;
            this.hypShow.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hypShow.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.hpQueue.SetShowHelp(this.hypShow, ((bool)(resources.GetObject("hypShow.ShowHelp"))));
            this.hypShow.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hypShow_OpenLink);
            // 
            // baseTableLayoutPanel2
            // 
            resources.ApplyResources(this.baseTableLayoutPanel2, "baseTableLayoutPanel2");
            this.baseTableLayoutPanel2.Controls.Add(this.btnDetail, 0, 0);
            this.baseTableLayoutPanel2.Controls.Add(this.btnCancel, 3, 0);
            this.baseTableLayoutPanel2.Controls.Add(this.hypShow, 1, 0);
            this.baseTableLayoutPanel2.Controls.Add(this.btnOK, 2, 0);
            this.baseTableLayoutPanel2.Name = "baseTableLayoutPanel2";
            this.hpQueue.SetShowHelp(this.baseTableLayoutPanel2, ((bool)(resources.GetObject("baseTableLayoutPanel2.ShowHelp"))));
            // 
            // frmSendSQLOption
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.baseTableLayoutPanel2);
            this.Controls.Add(this.pnlSendToBMF);
            this.Controls.Add(this.pnlBMF1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmSendSQLOption";
            this.hpQueue.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmSendSQLOption_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chkUserDefined.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTotalElapsedTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOriginal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTotalElapsedTimeAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTotalElapsedTimeTopN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFirstElapsedTimeAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFirstElapsedTimeTopN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFirstElapsedTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speTotalElapsedTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speFirstElapsedTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSendToBMF)).EndInit();
            this.pnlSendToBMF.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpSQLs)).EndInit();
            this.grpSQLs.ResumeLayout(false);
            this.grpSQLs.PerformLayout();
            this.baseTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBMF1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hypShow.Properties)).EndInit();
            this.baseTableLayoutPanel2.ResumeLayout(false);
            this.baseTableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit chkUserDefined;
        private DevExpress.XtraEditors.CheckEdit chkTotalElapsedTime;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnOK;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnCancel;
        private DevExpress.XtraEditors.CheckEdit chkOriginal;
        private DevExpress.XtraEditors.CheckEdit chkTotalElapsedTimeAll;
        private DevExpress.XtraEditors.CheckEdit chkTotalElapsedTimeTopN;
        private DevExpress.XtraEditors.CheckEdit chkFirstElapsedTimeAll;
        private DevExpress.XtraEditors.CheckEdit chkFirstElapsedTimeTopN;
        private DevExpress.XtraEditors.CheckEdit chkFirstElapsedTime;
        private DevExpress.XtraEditors.SpinEdit speTotalElapsedTime;
        private DevExpress.XtraEditors.SpinEdit speFirstElapsedTime;
        private DevExpress.XtraEditors.PanelControl pnlSendToBMF;
        private System.Windows.Forms.HelpProvider hpQueue;
        private DevExpress.XtraEditors.PanelControl pnlBMF1;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl grpSQLs;
        private DevExpress.Utils.ImageCollection imgCollection;
        public Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnDetail;
        public Quest.Tuning.Common.DevExpressHyperLinkEdit hypShow;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel1;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl lbl;
    }
}
