namespace Quest.Tuning.Oracle.Queue
{
    partial class ucPrefQueueTerminationCriteria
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPrefQueueTerminationCriteria));
            this.timeUserDefined = new Quest.Tuning.Common.DevExpressCtrls.TimeSpanEdit();
            this.rdgTerminate = new Quest.Tuning.Common.DevExpressCtrls.DevExpressRadioGroup();
            this.lblCancelDelay = new System.Windows.Forms.Label();
            this.SpeCancellationDelay = new DevExpress.XtraEditors.SpinEdit();
            this.hpOptions = new System.Windows.Forms.HelpProvider();
            this.baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.grpContent)).BeginInit();
            this.grpContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeUserDefined.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdgTerminate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpeCancellationDelay.Properties)).BeginInit();
            this.baseTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpContent
            // 
            this.grpContent.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("grpContent.Appearance.Font")));
            this.grpContent.Appearance.Options.UseFont = true;
            this.grpContent.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("grpContent.AppearanceCaption.Font")));
            this.grpContent.AppearanceCaption.Options.UseFont = true;
            this.grpContent.AppearanceCaption.Options.UseTextOptions = true;
            this.grpContent.AppearanceCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.grpContent.Controls.Add(this.baseTableLayoutPanel1);
            resources.ApplyResources(this.grpContent, "grpContent");
            this.hpOptions.SetShowHelp(this.grpContent, ((bool)(resources.GetObject("grpContent.ShowHelp"))));
            // 
            // pnlSpace
            // 
            this.pnlSpace.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("pnlSpace.Appearance.Font")));
            this.pnlSpace.Appearance.Options.UseFont = true;
            this.hpOptions.SetShowHelp(this.pnlSpace, ((bool)(resources.GetObject("pnlSpace.ShowHelp"))));
            // 
            // timeUserDefined
            // 
            resources.ApplyResources(this.timeUserDefined, "timeUserDefined");
            this.timeUserDefined.Name = "timeUserDefined";
            this.timeUserDefined.Properties.Appearance.Options.UseFont = true;
            this.timeUserDefined.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.timeUserDefined.Properties.DisplayFormat.FormatString = "HH:mm:ss";
            this.timeUserDefined.Properties.EditFormat.FormatString = "HH:mm:ss";
            this.timeUserDefined.Properties.Mask.EditMask = resources.GetString("timeUserDefined.Properties.Mask.EditMask");
            this.timeUserDefined.Properties.MaxLength = 6;
            this.hpOptions.SetShowHelp(this.timeUserDefined, ((bool)(resources.GetObject("timeUserDefined.ShowHelp"))));
            this.timeUserDefined.TimeSpan = System.TimeSpan.Parse("00:00:00");
            // 
            // rdgTerminate
            // 
            resources.ApplyResources(this.rdgTerminate, "rdgTerminate");
            this.rdgTerminate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.baseTableLayoutPanel1.SetColumnSpan(this.rdgTerminate, 2);
            this.rdgTerminate.Name = "rdgTerminate";
            this.rdgTerminate.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("rdgTerminate.Properties.Appearance.BackColor")));
            this.rdgTerminate.Properties.Appearance.Options.UseBackColor = true;
            this.rdgTerminate.Properties.Appearance.Options.UseFont = true;
            this.rdgTerminate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rdgTerminate.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("rdgTerminate.Properties.Items"), resources.GetString("rdgTerminate.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("rdgTerminate.Properties.Items2"), resources.GetString("rdgTerminate.Properties.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("rdgTerminate.Properties.Items4"), resources.GetString("rdgTerminate.Properties.Items5"))});
            this.hpOptions.SetShowHelp(this.rdgTerminate, ((bool)(resources.GetObject("rdgTerminate.ShowHelp"))));
            this.rdgTerminate.Spacing = new System.Drawing.Point(6, 32);
            this.rdgTerminate.SelectedIndexChanged += new System.EventHandler(this.rdgTerminate_SelectedIndexChanged);
            // 
            // lblCancelDelay
            // 
            resources.ApplyResources(this.lblCancelDelay, "lblCancelDelay");
            this.baseTableLayoutPanel1.SetColumnSpan(this.lblCancelDelay, 2);
            this.lblCancelDelay.Name = "lblCancelDelay";
            this.hpOptions.SetShowHelp(this.lblCancelDelay, ((bool)(resources.GetObject("lblCancelDelay.ShowHelp"))));
            // 
            // SpeCancellationDelay
            // 
            resources.ApplyResources(this.SpeCancellationDelay, "SpeCancellationDelay");
            this.SpeCancellationDelay.Name = "SpeCancellationDelay";
            this.SpeCancellationDelay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.SpeCancellationDelay.Properties.Mask.EditMask = resources.GetString("SpeCancellationDelay.Properties.Mask.EditMask");
            this.SpeCancellationDelay.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("SpeCancellationDelay.Properties.Mask.UseMaskAsDisplayFormat")));
            this.hpOptions.SetShowHelp(this.SpeCancellationDelay, ((bool)(resources.GetObject("SpeCancellationDelay.ShowHelp"))));
            // 
            // baseTableLayoutPanel1
            // 
            resources.ApplyResources(this.baseTableLayoutPanel1, "baseTableLayoutPanel1");
            this.baseTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.baseTableLayoutPanel1.Controls.Add(this.SpeCancellationDelay, 2, 3);
            this.baseTableLayoutPanel1.Controls.Add(this.rdgTerminate, 0, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.lblCancelDelay, 0, 3);
            this.baseTableLayoutPanel1.Controls.Add(this.timeUserDefined, 2, 1);
            this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
            this.hpOptions.SetShowHelp(this.baseTableLayoutPanel1, ((bool)(resources.GetObject("baseTableLayoutPanel1.ShowHelp"))));
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.baseTableLayoutPanel1.SetColumnSpan(this.labelControl1, 3);
            this.labelControl1.Name = "labelControl1";
            // 
            // ucPrefQueueTerminationCriteria
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ucPrefQueueTerminationCriteria.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ucPrefQueueTerminationCriteria";
            this.hpOptions.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.grpContent)).EndInit();
            this.grpContent.ResumeLayout(false);
            this.grpContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeUserDefined.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdgTerminate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpeCancellationDelay.Properties)).EndInit();
            this.baseTableLayoutPanel1.ResumeLayout(false);
            this.baseTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblCancelDelay;
        private Quest.Tuning.Common.DevExpressCtrls.TimeSpanEdit timeUserDefined;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressRadioGroup rdgTerminate;
        private DevExpress.XtraEditors.SpinEdit SpeCancellationDelay;
        private System.Windows.Forms.HelpProvider hpOptions;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
