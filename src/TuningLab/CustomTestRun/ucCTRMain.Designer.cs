namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun
{
    partial class ucCTRMain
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucCTRMain));
            this.pnlTop = new DevExpress.XtraEditors.PanelControl();
            this.baseTableLayoutPanel2 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.picTop = new DevExpress.XtraEditors.PictureEdit();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.flpLinks = new Quest.Tuning.Common.VSFlowLayoutPanel();
            this.pnlMain = new DevExpress.XtraEditors.PanelControl();
            this.pnlContent = new DevExpress.XtraEditors.PanelControl();
            this.ucCTRSetupSQL1 = new ucCTRSetupSQL();
            this.ucCTRSetupBind1 = new ucCTRSetupBind();
            this.ucCTRSetupWizard1 = new ucCTRSetupWizard();
            this.ucCTRResultMain1 = new ucCTRResultMain();
            this.pnlWarning = new DevExpress.XtraEditors.PanelControl();
            this.baseTableLayoutPanel3 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.rchWarning = new Quest.Tuning.Common.DevExpressRichTextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.flpButtons = new Quest.Tuning.Common.VSFlowLayoutPanel();
            this.btnGoResult = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.btnBackSetupBind = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.btnGoSetupWizard = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.btnBackSetupSQL = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.btnGoSetupBind = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.lblSeparator = new System.Windows.Forms.Label();
            this.btnFinishReview = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.btnDiscardChanges = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.pnlDesc = new DevExpress.XtraEditors.PanelControl();
            this.baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.rtfDesc = new Quest.Tuning.Common.DevExpressRichTextEdit();
            this.picMsg = new DevExpress.XtraEditors.PictureEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.baseTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).BeginInit();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlContent)).BeginInit();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWarning)).BeginInit();
            this.pnlWarning.SuspendLayout();
            this.baseTableLayoutPanel3.SuspendLayout();
            this.flpButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDesc)).BeginInit();
            this.pnlDesc.SuspendLayout();
            this.baseTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMsg.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlTop.Appearance.BackColor")));
            this.pnlTop.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("pnlTop.Appearance.BackColor2")));
            this.pnlTop.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlTop.Controls.Add(this.baseTableLayoutPanel2);
            this.pnlTop.Name = "pnlTop";
            this.helpProvider1.SetShowHelp(this.pnlTop, ((bool)(resources.GetObject("pnlTop.ShowHelp"))));
            // 
            // baseTableLayoutPanel2
            // 
            resources.ApplyResources(this.baseTableLayoutPanel2, "baseTableLayoutPanel2");
            this.baseTableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.baseTableLayoutPanel2.Controls.Add(this.picTop, 0, 0);
            this.baseTableLayoutPanel2.Controls.Add(this.lblTitle, 1, 0);
            this.baseTableLayoutPanel2.Controls.Add(this.flpLinks, 1, 1);
            this.baseTableLayoutPanel2.Name = "baseTableLayoutPanel2";
            this.helpProvider1.SetShowHelp(this.baseTableLayoutPanel2, ((bool)(resources.GetObject("baseTableLayoutPanel2.ShowHelp"))));
            // 
            // picTop
            // 
            resources.ApplyResources(this.picTop, "picTop");
            this.picTop.Name = "picTop";
            this.picTop.Properties.AllowFocused = false;
            this.picTop.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("picTop.Properties.Appearance.BackColor")));
            this.picTop.Properties.Appearance.Options.UseBackColor = true;
            this.picTop.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picTop.Properties.ReadOnly = true;
            this.picTop.Properties.ShowMenu = false;
            this.baseTableLayoutPanel2.SetRowSpan(this.picTop, 2);
            this.helpProvider1.SetShowHelp(this.picTop, ((bool)(resources.GetObject("picTop.ShowHelp"))));
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblTitle.Appearance.Font")));
            this.lblTitle.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblTitle.Appearance.ForeColor")));
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            this.helpProvider1.SetShowHelp(this.lblTitle, ((bool)(resources.GetObject("lblTitle.ShowHelp"))));
            // 
            // flpLinks
            // 
            resources.ApplyResources(this.flpLinks, "flpLinks");
            this.flpLinks.Name = "flpLinks";
            this.helpProvider1.SetShowHelp(this.flpLinks, ((bool)(resources.GetObject("flpLinks.ShowHelp"))));
            // 
            // pnlMain
            // 
            this.pnlMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlMain.Controls.Add(this.pnlContent);
            this.pnlMain.Controls.Add(this.pnlWarning);
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Name = "pnlMain";
            this.helpProvider1.SetShowHelp(this.pnlMain, ((bool)(resources.GetObject("pnlMain.ShowHelp"))));
            // 
            // pnlContent
            // 
            this.pnlContent.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlContent.Appearance.BackColor")));
            this.pnlContent.Appearance.Options.UseBackColor = true;
            this.pnlContent.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlContent.Controls.Add(this.ucCTRSetupSQL1);
            this.pnlContent.Controls.Add(this.ucCTRSetupBind1);
            this.pnlContent.Controls.Add(this.ucCTRSetupWizard1);
            this.pnlContent.Controls.Add(this.ucCTRResultMain1);
            resources.ApplyResources(this.pnlContent, "pnlContent");
            this.pnlContent.Name = "pnlContent";
            this.helpProvider1.SetShowHelp(this.pnlContent, ((bool)(resources.GetObject("pnlContent.ShowHelp"))));
            // 
            // ucCTRSetupSQL1
            // 
            resources.ApplyResources(this.ucCTRSetupSQL1, "ucCTRSetupSQL1");
            this.ucCTRSetupSQL1.Name = "ucCTRSetupSQL1";
            this.helpProvider1.SetShowHelp(this.ucCTRSetupSQL1, ((bool)(resources.GetObject("ucCTRSetupSQL1.ShowHelp"))));
            // 
            // ucCTRSetupBind1
            // 
            resources.ApplyResources(this.ucCTRSetupBind1, "ucCTRSetupBind1");
            this.ucCTRSetupBind1.Name = "ucCTRSetupBind1";
            this.helpProvider1.SetShowHelp(this.ucCTRSetupBind1, ((bool)(resources.GetObject("ucCTRSetupBind1.ShowHelp"))));
            this.ucCTRSetupBind1.ShowOnlySQLTextEditor = true;
            this.ucCTRSetupBind1.ShowTabHeader = false;
            // 
            // ucCTRSetupWizard1
            // 
            resources.ApplyResources(this.ucCTRSetupWizard1, "ucCTRSetupWizard1");
            this.ucCTRSetupWizard1.Name = "ucCTRSetupWizard1";
            this.helpProvider1.SetShowHelp(this.ucCTRSetupWizard1, ((bool)(resources.GetObject("ucCTRSetupWizard1.ShowHelp"))));
            // 
            // ucCTRResultMain1
            // 
            resources.ApplyResources(this.ucCTRResultMain1, "ucCTRResultMain1");
            this.ucCTRResultMain1.Name = "ucCTRResultMain1";
            this.helpProvider1.SetShowHelp(this.ucCTRResultMain1, ((bool)(resources.GetObject("ucCTRResultMain1.ShowHelp"))));
            // 
            // pnlWarning
            // 
            this.pnlWarning.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlWarning.Appearance.BackColor")));
            this.pnlWarning.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("pnlWarning.Appearance.BackColor2")));
            this.pnlWarning.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.pnlWarning, "pnlWarning");
            this.pnlWarning.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlWarning.Controls.Add(this.baseTableLayoutPanel3);
            this.pnlWarning.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.pnlWarning.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pnlWarning.LookAndFeel.UseWindowsXPTheme = true;
            this.pnlWarning.Name = "pnlWarning";
            this.helpProvider1.SetShowHelp(this.pnlWarning, ((bool)(resources.GetObject("pnlWarning.ShowHelp"))));
            this.pnlWarning.TabStop = true;
            // 
            // baseTableLayoutPanel3
            // 
            resources.ApplyResources(this.baseTableLayoutPanel3, "baseTableLayoutPanel3");
            this.baseTableLayoutPanel3.Controls.Add(this.rchWarning, 1, 0);
            this.baseTableLayoutPanel3.Controls.Add(this.labelControl2, 0, 0);
            this.baseTableLayoutPanel3.Name = "baseTableLayoutPanel3";
            this.helpProvider1.SetShowHelp(this.baseTableLayoutPanel3, ((bool)(resources.GetObject("baseTableLayoutPanel3.ShowHelp"))));
            // 
            // rchWarning
            // 
            this.rchWarning.AllowFocus = false;
            resources.ApplyResources(this.rchWarning, "rchWarning");
            this.rchWarning.AutoSizeMode = Quest.Tuning.Common.RichEditAutoSizeMode.Vertical;
            this.rchWarning.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rchWarning.Cursor = System.Windows.Forms.Cursors.Default;
            this.rchWarning.LinkFontSize = 17;
            this.rchWarning.Name = "rchWarning";
            this.rchWarning.ReadOnly = true;
            this.rchWarning.RowHeightMargin = 4;
            this.helpProvider1.SetShowHelp(this.rchWarning, ((bool)(resources.GetObject("rchWarning.ShowHelp"))));
            this.rchWarning.Transparent = true;
            this.rchWarning.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rchWarning_LinkClicked);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl2.Appearance.Image")));
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            this.helpProvider1.SetShowHelp(this.labelControl2, ((bool)(resources.GetObject("labelControl2.ShowHelp"))));
            // 
            // flpButtons
            // 
            resources.ApplyResources(this.flpButtons, "flpButtons");
            this.flpButtons.BackColor = System.Drawing.Color.FromArgb(87, 138, 181);
            this.flpButtons.Controls.Add(this.btnGoResult);
            this.flpButtons.Controls.Add(this.btnBackSetupBind);
            this.flpButtons.Controls.Add(this.btnGoSetupWizard);
            this.flpButtons.Controls.Add(this.btnBackSetupSQL);
            this.flpButtons.Controls.Add(this.btnGoSetupBind);
            this.flpButtons.Controls.Add(this.lblSeparator);
            this.flpButtons.Controls.Add(this.btnFinishReview);
            this.flpButtons.Controls.Add(this.btnDiscardChanges);
            this.flpButtons.Name = "flpButtons";
            this.helpProvider1.SetShowHelp(this.flpButtons, ((bool)(resources.GetObject("flpButtons.ShowHelp"))));
            // 
            // btnGoResult
            // 
            resources.ApplyResources(this.btnGoResult, "btnGoResult");
            this.btnGoResult.Name = "btnGoResult";
            this.helpProvider1.SetShowHelp(this.btnGoResult, ((bool)(resources.GetObject("btnGoResult.ShowHelp"))));
            this.btnGoResult.Click += new System.EventHandler(this.btnGoResult_Click);
            // 
            // btnBackSetupBind
            // 
            resources.ApplyResources(this.btnBackSetupBind, "btnBackSetupBind");
            this.btnBackSetupBind.Name = "btnBackSetupBind";
            this.helpProvider1.SetShowHelp(this.btnBackSetupBind, ((bool)(resources.GetObject("btnBackSetupBind.ShowHelp"))));
            this.btnBackSetupBind.Click += new System.EventHandler(this.btnBackSetupBind_Click);
            // 
            // btnGoSetupWizard
            // 
            resources.ApplyResources(this.btnGoSetupWizard, "btnGoSetupWizard");
            this.btnGoSetupWizard.Name = "btnGoSetupWizard";
            this.helpProvider1.SetShowHelp(this.btnGoSetupWizard, ((bool)(resources.GetObject("btnGoSetupWizard.ShowHelp"))));
            this.btnGoSetupWizard.Click += new System.EventHandler(this.btnGoSetupWizard_Click);
            // 
            // btnBackSetupSQL
            // 
            resources.ApplyResources(this.btnBackSetupSQL, "btnBackSetupSQL");
            this.btnBackSetupSQL.Name = "btnBackSetupSQL";
            this.helpProvider1.SetShowHelp(this.btnBackSetupSQL, ((bool)(resources.GetObject("btnBackSetupSQL.ShowHelp"))));
            this.btnBackSetupSQL.Click += new System.EventHandler(this.btnBackSetupSQL_Click);
            // 
            // btnGoSetupBind
            // 
            resources.ApplyResources(this.btnGoSetupBind, "btnGoSetupBind");
            this.btnGoSetupBind.Name = "btnGoSetupBind";
            this.helpProvider1.SetShowHelp(this.btnGoSetupBind, ((bool)(resources.GetObject("btnGoSetupBind.ShowHelp"))));
            this.btnGoSetupBind.Click += new System.EventHandler(this.btnGoSetupBind_Click);
            // 
            // lblSeparator
            // 
            resources.ApplyResources(this.lblSeparator, "lblSeparator");
            this.lblSeparator.Name = "lblSeparator";
            this.helpProvider1.SetShowHelp(this.lblSeparator, ((bool)(resources.GetObject("lblSeparator.ShowHelp"))));
            // 
            // btnFinishReview
            // 
            resources.ApplyResources(this.btnFinishReview, "btnFinishReview");
            this.btnFinishReview.Name = "btnFinishReview";
            this.helpProvider1.SetShowHelp(this.btnFinishReview, ((bool)(resources.GetObject("btnFinishReview.ShowHelp"))));
            this.btnFinishReview.Click += new System.EventHandler(this.btnFinishReview_Click);
            // 
            // btnDiscardChanges
            // 
            resources.ApplyResources(this.btnDiscardChanges, "btnDiscardChanges");
            this.btnDiscardChanges.Name = "btnDiscardChanges";
            this.helpProvider1.SetShowHelp(this.btnDiscardChanges, ((bool)(resources.GetObject("btnDiscardChanges.ShowHelp"))));
            this.btnDiscardChanges.Click += new System.EventHandler(this.btnDiscardChanges_Click);
            // 
            // pnlDesc
            // 
            this.pnlDesc.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlDesc.Appearance.BackColor")));
            this.pnlDesc.Appearance.Options.UseBackColor = true;
            this.pnlDesc.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlDesc.Controls.Add(this.baseTableLayoutPanel1);
            resources.ApplyResources(this.pnlDesc, "pnlDesc");
            this.pnlDesc.Name = "pnlDesc";
            this.helpProvider1.SetShowHelp(this.pnlDesc, ((bool)(resources.GetObject("pnlDesc.ShowHelp"))));
            // 
            // baseTableLayoutPanel1
            // 
            resources.ApplyResources(this.baseTableLayoutPanel1, "baseTableLayoutPanel1");
            this.baseTableLayoutPanel1.Controls.Add(this.rtfDesc, 1, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.picMsg, 0, 0);
            this.baseTableLayoutPanel1.Controls.Add(this.labelControl1, 1, 0);
            this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
            this.helpProvider1.SetShowHelp(this.baseTableLayoutPanel1, ((bool)(resources.GetObject("baseTableLayoutPanel1.ShowHelp"))));
            // 
            // rtfDesc
            // 
            this.rtfDesc.AutoSizeMode = Quest.Tuning.Common.RichEditAutoSizeMode.Vertical;
            this.rtfDesc.BackColor = System.Drawing.Color.FromArgb(194, 216, 243);
            this.rtfDesc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.rtfDesc, "rtfDesc");
            this.rtfDesc.Cursor = System.Windows.Forms.Cursors.Default;
            this.rtfDesc.LinkFontSize = 17;
            this.rtfDesc.Name = "rtfDesc";
            this.rtfDesc.ReadOnly = true;
            this.helpProvider1.SetShowHelp(this.rtfDesc, ((bool)(resources.GetObject("rtfDesc.ShowHelp"))));
            this.rtfDesc.Tag = "";
            this.rtfDesc.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rtfDesc_LinkClicked);
            // 
            // picMsg
            // 
            resources.ApplyResources(this.picMsg, "picMsg");
            this.picMsg.Name = "picMsg";
            this.picMsg.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("picMsg.Properties.Appearance.BackColor")));
            this.picMsg.Properties.Appearance.Options.UseBackColor = true;
            this.picMsg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picMsg.Properties.ReadOnly = true;
            this.picMsg.Properties.ShowMenu = false;
            this.helpProvider1.SetShowHelp(this.picMsg, ((bool)(resources.GetObject("picMsg.ShowHelp"))));
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Name = "labelControl1";
            this.helpProvider1.SetShowHelp(this.labelControl1, ((bool)(resources.GetObject("labelControl1.ShowHelp"))));
            // 
            // ucCTRMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlDesc);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.flpButtons);
            this.Controls.Add(this.pnlTop);
            this.Name = "ucCTRMain";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Load += new System.EventHandler(this.ucCTRMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.baseTableLayoutPanel2.ResumeLayout(false);
            this.baseTableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlContent)).EndInit();
            this.pnlContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlWarning)).EndInit();
            this.pnlWarning.ResumeLayout(false);
            this.pnlWarning.PerformLayout();
            this.baseTableLayoutPanel3.ResumeLayout(false);
            this.baseTableLayoutPanel3.PerformLayout();
            this.flpButtons.ResumeLayout(false);
            this.flpButtons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDesc)).EndInit();
            this.pnlDesc.ResumeLayout(false);
            this.baseTableLayoutPanel1.ResumeLayout(false);
            this.baseTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMsg.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pnlTop;
        private DevExpress.XtraEditors.PanelControl pnlMain;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel2;
        private DevExpress.XtraEditors.PictureEdit picTop;
        private DevExpress.XtraEditors.LabelControl lblTitle;
        private Quest.Tuning.Common.VSFlowLayoutPanel flpLinks;
        private ucCTRSetupSQL ucCTRSetupSQL1;
        private ucCTRSetupBind ucCTRSetupBind1;
        private ucCTRSetupWizard ucCTRSetupWizard1;
        private ucCTRResultMain ucCTRResultMain1;
        private Quest.Tuning.Common.VSFlowLayoutPanel flpButtons;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnGoSetupBind;
        private DevExpress.XtraEditors.PanelControl pnlDesc;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel1;
        private Quest.Tuning.Common.DevExpressRichTextEdit rtfDesc;
        private DevExpress.XtraEditors.PictureEdit picMsg;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnGoResult;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnBackSetupBind;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnGoSetupWizard;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnBackSetupSQL;
        private DevExpress.XtraEditors.PanelControl pnlContent;
        private DevExpress.XtraEditors.PanelControl pnlWarning;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel3;
        private Quest.Tuning.Common.DevExpressRichTextEdit rchWarning;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnFinishReview;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnDiscardChanges;
        private System.Windows.Forms.Label lblSeparator;
        private System.Windows.Forms.HelpProvider helpProvider1;
    }
}
