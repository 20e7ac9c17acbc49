namespace Quest.Tuning.Oracle.Queue
{
    partial class ucAddJobWizardDescCtrl
    {
        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucAddJobWizardDescCtrl));
            this.chkShowDescAsFirstPage = new DevExpress.XtraEditors.CheckEdit();
            this.edtAddJobDesc = new DevExpress.XtraEditors.MemoEdit();
            this.process1 = new System.Diagnostics.Process();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowDescAsFirstPage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtAddJobDesc.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // chkShowDescAsFirstPage
            // 
            resources.ApplyResources(this.chkShowDescAsFirstPage, "chkShowDescAsFirstPage");
            this.chkShowDescAsFirstPage.Name = "chkShowDescAsFirstPage";
            this.chkShowDescAsFirstPage.Properties.AccessibleDescription = ((string)(resources.GetObject("chkShowDescAsFirstPage.Properties.AccessibleDescription")));
            this.chkShowDescAsFirstPage.Properties.AccessibleName = ((string)(resources.GetObject("chkShowDescAsFirstPage.Properties.AccessibleName")));
            this.chkShowDescAsFirstPage.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("chkShowDescAsFirstPage.Properties.Appearance.FontSizeDelta")));
            this.chkShowDescAsFirstPage.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("chkShowDescAsFirstPage.Properties.Appearance.FontStyleDelta")));
            this.chkShowDescAsFirstPage.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("chkShowDescAsFirstPage.Properties.Appearance.GradientMode")));
            this.chkShowDescAsFirstPage.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("chkShowDescAsFirstPage.Properties.Appearance.Image")));
            this.chkShowDescAsFirstPage.Properties.Appearance.Options.UseFont = true;
            this.chkShowDescAsFirstPage.Properties.Appearance.Options.UseTextOptions = true;
            this.chkShowDescAsFirstPage.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.chkShowDescAsFirstPage.Properties.AutoHeight = ((bool)(resources.GetObject("chkShowDescAsFirstPage.Properties.AutoHeight")));
            this.chkShowDescAsFirstPage.Properties.AutoWidth = true;
            this.chkShowDescAsFirstPage.Properties.Caption = resources.GetString("chkShowDescAsFirstPage.Properties.Caption");
            this.chkShowDescAsFirstPage.Properties.DisplayValueChecked = resources.GetString("chkShowDescAsFirstPage.Properties.DisplayValueChecked");
            this.chkShowDescAsFirstPage.Properties.DisplayValueGrayed = resources.GetString("chkShowDescAsFirstPage.Properties.DisplayValueGrayed");
            this.chkShowDescAsFirstPage.Properties.DisplayValueUnchecked = resources.GetString("chkShowDescAsFirstPage.Properties.DisplayValueUnchecked");
            this.chkShowDescAsFirstPage.CheckStateChanged += new System.EventHandler(this.chkShowDescAsFirstPage_CheckStateChanged);
            // 
            // edtAddJobDesc
            // 
            resources.ApplyResources(this.edtAddJobDesc, "edtAddJobDesc");
            this.edtAddJobDesc.Name = "edtAddJobDesc";
            this.edtAddJobDesc.Properties.AccessibleDescription = ((string)(resources.GetObject("edtAddJobDesc.Properties.AccessibleDescription")));
            this.edtAddJobDesc.Properties.AccessibleName = ((string)(resources.GetObject("edtAddJobDesc.Properties.AccessibleName")));
            this.edtAddJobDesc.Properties.AllowFocused = false;
            this.edtAddJobDesc.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("edtAddJobDesc.Properties.Appearance.BackColor")));
            this.edtAddJobDesc.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("edtAddJobDesc.Properties.Appearance.FontSizeDelta")));
            this.edtAddJobDesc.Properties.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("edtAddJobDesc.Properties.Appearance.FontStyleDelta")));
            this.edtAddJobDesc.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("edtAddJobDesc.Properties.Appearance.ForeColor")));
            this.edtAddJobDesc.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("edtAddJobDesc.Properties.Appearance.GradientMode")));
            this.edtAddJobDesc.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("edtAddJobDesc.Properties.Appearance.Image")));
            this.edtAddJobDesc.Properties.Appearance.Options.UseBackColor = true;
            this.edtAddJobDesc.Properties.Appearance.Options.UseFont = true;
            this.edtAddJobDesc.Properties.Appearance.Options.UseForeColor = true;
            this.edtAddJobDesc.Properties.AppearanceDisabled.FontSizeDelta = ((int)(resources.GetObject("edtAddJobDesc.Properties.AppearanceDisabled.FontSizeDelta")));
            this.edtAddJobDesc.Properties.AppearanceDisabled.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("edtAddJobDesc.Properties.AppearanceDisabled.FontStyleDelta")));
            this.edtAddJobDesc.Properties.AppearanceDisabled.ForeColor = ((System.Drawing.Color)(resources.GetObject("edtAddJobDesc.Properties.AppearanceDisabled.ForeColor")));
            this.edtAddJobDesc.Properties.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("edtAddJobDesc.Properties.AppearanceDisabled.GradientMode")));
            this.edtAddJobDesc.Properties.AppearanceDisabled.Image = ((System.Drawing.Image)(resources.GetObject("edtAddJobDesc.Properties.AppearanceDisabled.Image")));
            this.edtAddJobDesc.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.edtAddJobDesc.Properties.AppearanceFocused.FontSizeDelta = ((int)(resources.GetObject("edtAddJobDesc.Properties.AppearanceFocused.FontSizeDelta")));
            this.edtAddJobDesc.Properties.AppearanceFocused.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("edtAddJobDesc.Properties.AppearanceFocused.FontStyleDelta")));
            this.edtAddJobDesc.Properties.AppearanceFocused.ForeColor = ((System.Drawing.Color)(resources.GetObject("edtAddJobDesc.Properties.AppearanceFocused.ForeColor")));
            this.edtAddJobDesc.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("edtAddJobDesc.Properties.AppearanceFocused.GradientMode")));
            this.edtAddJobDesc.Properties.AppearanceFocused.Image = ((System.Drawing.Image)(resources.GetObject("edtAddJobDesc.Properties.AppearanceFocused.Image")));
            this.edtAddJobDesc.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.edtAddJobDesc.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.edtAddJobDesc.Properties.NullValuePrompt = resources.GetString("edtAddJobDesc.Properties.NullValuePrompt");
            this.edtAddJobDesc.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("edtAddJobDesc.Properties.NullValuePromptShowForEmptyValue")));
            this.edtAddJobDesc.Properties.ReadOnly = true;
            this.edtAddJobDesc.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.edtAddJobDesc.TabStop = false;
            // 
            // process1
            // 
            this.process1.StartInfo.Domain = "";
            this.process1.StartInfo.LoadUserProfile = false;
            this.process1.StartInfo.Password = null;
            this.process1.StartInfo.StandardErrorEncoding = null;
            this.process1.StartInfo.StandardOutputEncoding = null;
            this.process1.StartInfo.UserName = "";
            this.process1.SynchronizingObject = this;
            // 
            // ucAddJobWizardDescCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucAddJobWizardDescCtrl.Appearance.BackColor")));
            this.Appearance.FontSizeDelta = ((int)(resources.GetObject("ucAddJobWizardDescCtrl.Appearance.FontSizeDelta")));
            this.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("ucAddJobWizardDescCtrl.Appearance.FontStyleDelta")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ucAddJobWizardDescCtrl.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("ucAddJobWizardDescCtrl.Appearance.Image")));
            this.Appearance.Options.UseBackColor = true;
            this.Controls.Add(this.chkShowDescAsFirstPage);
            this.Controls.Add(this.edtAddJobDesc);
            this.Name = "ucAddJobWizardDescCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.chkShowDescAsFirstPage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtAddJobDesc.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit chkShowDescAsFirstPage;
        private DevExpress.XtraEditors.MemoEdit edtAddJobDesc;
        private System.Diagnostics.Process process1;
    }
}
