namespace Quest.Tuning.Oracle.Queue.TuningLab
{
  partial class ucSQLLabDeployUI
  {
    private System.ComponentModel.IContainer components = null;

    #region Component Designer generated code
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSQLLabDeployUI));
      DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
      this.tabControlDeployOptionOrResult = new Quest.Tuning.Common.DevExpressTabControl();
      this.tabDeployOption = new DevExpress.XtraTab.XtraTabPage();
      this.tlpDeployOption = new Quest.Tuning.Common.BaseTableLayoutPanel();
      this.btnDeploy = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
      this.lblDeployHint = new DevExpress.XtraEditors.LabelControl();
      this.mmeDesc = new DevExpress.XtraEditors.MemoEdit();
      this.edtPlanName = new DevExpress.XtraEditors.TextEdit();
      this.lblMarkPlanAs = new DevExpress.XtraEditors.LabelControl();
      this.lblPlanName = new DevExpress.XtraEditors.LabelControl();
      this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
      this.hplEnable = new Quest.Tuning.Common.DevExpressHyperLinkEdit(this.components);
      this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
      this.picEdtEnable = new DevExpress.XtraEditors.PictureEdit();
      this.lblComma1 = new DevExpress.XtraEditors.LabelControl();
      this.hplFix = new Quest.Tuning.Common.DevExpressHyperLinkEdit(this.components);
      this.picEdtFix = new DevExpress.XtraEditors.PictureEdit();
      this.lblComma2 = new DevExpress.XtraEditors.LabelControl();
      this.hplAutoPurge = new Quest.Tuning.Common.DevExpressHyperLinkEdit(this.components);
      this.lblPlanDesc = new DevExpress.XtraEditors.LabelControl();
      this.btnShowScript = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
      this.tabDeployResult = new DevExpress.XtraTab.XtraTabPage();
      this.tabControlDeployResult = new Quest.Tuning.Common.DevExpressTabControl();
      this.tabBaselinePlan = new DevExpress.XtraTab.XtraTabPage();
      this.ucBaselinePlan1 = new Quest.Tuning.Oracle.Common.ucBaselinePlan();
      this.tabStatInfo = new DevExpress.XtraTab.XtraTabPage();
      this.ucBaselineStatisticsTreeList1 = new Quest.Tuning.Oracle.Common.ucBaselineStatisticsTreeList();
      this.tabBaselineInfo = new DevExpress.XtraTab.XtraTabPage();
      this.ucBaselineStatisticsTreeList2 = new Quest.Tuning.Oracle.Common.ucBaselineStatisticsTreeList();
      this.pnlCompareBar = new System.Windows.Forms.Panel();
      this.slBest = new Quest.Tuning.Common.SimpleLine();
      this.slOriginal = new Quest.Tuning.Common.SimpleLine();
      this.pnlManagePlanHints = new DevExpress.XtraEditors.PanelControl();
      this.dvExprssRchTxtEdtTopHint = new Quest.Tuning.Common.DevExpressRichTextEdit();
      this.pnlOptUseSQLPlanBLs = new DevExpress.XtraEditors.PanelControl();
      this.dvExprssRchTxtEdtTopHintOptUseSQLPlanBLs = new Quest.Tuning.Common.DevExpressRichTextEdit();
      this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
      this.lblSeparator3 = new DevExpress.XtraEditors.LabelControl();
      this.baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
      this.lblDeployMessage = new DevExpress.XtraEditors.LabelControl();
      this.lblSelectPlan = new DevExpress.XtraEditors.LabelControl();
      this.lblSeparator1 = new DevExpress.XtraEditors.LabelControl();
      this.lblPerformanceCompare = new DevExpress.XtraEditors.LabelControl();
      this.flpDeployWarningMsg = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
      this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
      this.lblDeployWarningMessage = new DevExpress.XtraEditors.LabelControl();
      this.vsFlowLayoutPanel2 = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
      this.cbePlan = new DevExpress.XtraEditors.ComboBoxEdit();
      this.picEdtScenarioChooser = new DevExpress.XtraEditors.PictureEdit();
      this.flpComparison = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
      this.lblNoComparison = new DevExpress.XtraEditors.LabelControl();
      this.devExpressGroupControl1 = new Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl();
      this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
      this.cbeEnDisable = new DevExpress.XtraEditors.ComboBoxEdit();
      this.baseTableLayoutPanel2 = new Quest.Tuning.Common.BaseTableLayoutPanel();
      ((System.ComponentModel.ISupportInitialize)(this.tabControlDeployOptionOrResult)).BeginInit();
      this.tabControlDeployOptionOrResult.SuspendLayout();
      this.tabDeployOption.SuspendLayout();
      this.tlpDeployOption.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.mmeDesc.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.edtPlanName.Properties)).BeginInit();
      this.flowLayoutPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.hplEnable.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picEdtEnable.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.hplFix.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picEdtFix.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.hplAutoPurge.Properties)).BeginInit();
      this.tabDeployResult.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tabControlDeployResult)).BeginInit();
      this.tabControlDeployResult.SuspendLayout();
      this.tabBaselinePlan.SuspendLayout();
      this.tabStatInfo.SuspendLayout();
      this.tabBaselineInfo.SuspendLayout();
      this.pnlCompareBar.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pnlManagePlanHints)).BeginInit();
      this.pnlManagePlanHints.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pnlOptUseSQLPlanBLs)).BeginInit();
      this.pnlOptUseSQLPlanBLs.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
      this.panelControl7.SuspendLayout();
      this.baseTableLayoutPanel1.SuspendLayout();
      this.flpDeployWarningMsg.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
      this.vsFlowLayoutPanel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cbePlan.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picEdtScenarioChooser.Properties)).BeginInit();
      this.flpComparison.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.devExpressGroupControl1)).BeginInit();
      this.devExpressGroupControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
      this.panelControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cbeEnDisable.Properties)).BeginInit();
      this.baseTableLayoutPanel2.SuspendLayout();
      this.SuspendLayout();
      // 
      // tabControlDeployOptionOrResult
      // 
      this.tabControlDeployOptionOrResult.Appearance.BackColor = System.Drawing.Color.FromArgb(249, 249, 251);
      this.tabControlDeployOptionOrResult.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("tabControlDeployOptionOrResult.Appearance.BackColor2")));
      this.tabControlDeployOptionOrResult.Appearance.Options.UseBackColor = true;
      this.tabControlDeployOptionOrResult.AppearancePage.PageClient.BackColor = System.Drawing.Color.FromArgb(249, 249, 251);
      this.tabControlDeployOptionOrResult.AppearancePage.PageClient.BackColor2 = ((System.Drawing.Color)(resources.GetObject("tabControlDeployOptionOrResult.AppearancePage.PageClient.BackColor2")));
      this.tabControlDeployOptionOrResult.AppearancePage.PageClient.Options.UseBackColor = true;
      resources.ApplyResources(this.tabControlDeployOptionOrResult, "tabControlDeployOptionOrResult");
      this.baseTableLayoutPanel1.SetColumnSpan(this.tabControlDeployOptionOrResult, 2);
      this.tabControlDeployOptionOrResult.Name = "tabControlDeployOptionOrResult";
      this.tabControlDeployOptionOrResult.SelectedTabPage = this.tabDeployOption;
      this.tabControlDeployOptionOrResult.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabDeployOption,
            this.tabDeployResult});
      // 
      // tabDeployOption
      // 
      this.tabDeployOption.Controls.Add(this.tlpDeployOption);
      this.tabDeployOption.Name = "tabDeployOption";
      resources.ApplyResources(this.tabDeployOption, "tabDeployOption");
      // 
      // tlpDeployOption
      // 
      resources.ApplyResources(this.tlpDeployOption, "tlpDeployOption");
      this.tlpDeployOption.BackColor = System.Drawing.Color.FromArgb(249, 249, 251);
      this.tlpDeployOption.Controls.Add(this.btnDeploy, 3, 4);
      this.tlpDeployOption.Controls.Add(this.lblDeployHint, 1, 4);
      this.tlpDeployOption.Controls.Add(this.mmeDesc, 1, 2);
      this.tlpDeployOption.Controls.Add(this.edtPlanName, 1, 1);
      this.tlpDeployOption.Controls.Add(this.lblMarkPlanAs, 0, 0);
      this.tlpDeployOption.Controls.Add(this.lblPlanName, 0, 1);
      this.tlpDeployOption.Controls.Add(this.flowLayoutPanel1, 1, 0);
      this.tlpDeployOption.Controls.Add(this.lblPlanDesc, 0, 2);
      this.tlpDeployOption.Controls.Add(this.btnShowScript, 2, 4);
      this.tlpDeployOption.Name = "tlpDeployOption";
      // 
      // btnDeploy
      // 
      resources.ApplyResources(this.btnDeploy, "btnDeploy");
      this.btnDeploy.Name = "btnDeploy";
      this.btnDeploy.Click += new System.EventHandler(this.btnDeploy_Click);
      // 
      // lblDeployHint
      // 
      resources.ApplyResources(this.lblDeployHint, "lblDeployHint");
      this.lblDeployHint.Appearance.ForeColor = System.Drawing.Color.Red;
      this.lblDeployHint.Appearance.Options.UseForeColor = true;
      this.lblDeployHint.Appearance.Options.UseTextOptions = true;
      this.lblDeployHint.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.lblDeployHint.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
      this.lblDeployHint.Name = "lblDeployHint";
      // 
      // mmeDesc
      // 
      resources.ApplyResources(this.mmeDesc, "mmeDesc");
      this.tlpDeployOption.SetColumnSpan(this.mmeDesc, 3);
      this.mmeDesc.Name = "mmeDesc";
      this.mmeDesc.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.mmeDesc.Properties.MaxLength = 500;
      this.tlpDeployOption.SetRowSpan(this.mmeDesc, 2);
      // 
      // edtPlanName
      // 
      resources.ApplyResources(this.edtPlanName, "edtPlanName");
      this.tlpDeployOption.SetColumnSpan(this.edtPlanName, 3);
      this.edtPlanName.Name = "edtPlanName";
      this.edtPlanName.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.edtPlanName.Properties.MaxLength = 30;
      // 
      // lblMarkPlanAs
      // 
      resources.ApplyResources(this.lblMarkPlanAs, "lblMarkPlanAs");
      this.lblMarkPlanAs.Name = "lblMarkPlanAs";
      // 
      // lblPlanName
      // 
      resources.ApplyResources(this.lblPlanName, "lblPlanName");
      this.lblPlanName.Name = "lblPlanName";
      // 
      // flowLayoutPanel1
      // 
      resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
      this.tlpDeployOption.SetColumnSpan(this.flowLayoutPanel1, 3);
      this.flowLayoutPanel1.Controls.Add(this.hplEnable);
      this.flowLayoutPanel1.Controls.Add(this.picEdtEnable);
      this.flowLayoutPanel1.Controls.Add(this.lblComma1);
      this.flowLayoutPanel1.Controls.Add(this.hplFix);
      this.flowLayoutPanel1.Controls.Add(this.picEdtFix);
      this.flowLayoutPanel1.Controls.Add(this.lblComma2);
      this.flowLayoutPanel1.Controls.Add(this.hplAutoPurge);
      this.flowLayoutPanel1.Name = "flowLayoutPanel1";
      // 
      // hplEnable
      // 
      resources.ApplyResources(this.hplEnable, "hplEnable");
      this.hplEnable.Cursor = System.Windows.Forms.Cursors.Hand;
      this.hplEnable.FontLineStyle = Quest.Tuning.Common.TFontLineStyle.Underline;
      this.hplEnable.Name = "hplEnable";
      this.hplEnable.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.hplEnable.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("hplEnable.Properties.Appearance.Font")));
      this.hplEnable.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
      this.hplEnable.Properties.Appearance.Options.UseBackColor = true;
      this.hplEnable.Properties.Appearance.Options.UseFont = true;
      this.hplEnable.Properties.Appearance.Options.UseForeColor = true;
      this.hplEnable.Properties.Appearance.Options.UseTextOptions = true;
      this.hplEnable.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
      this.hplEnable.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.hplEnable.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
      this.hplEnable.ToolTipController = this.toolTipController1;
      this.hplEnable.UseParentColorIfTransparent = true;
      this.hplEnable.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplEnable_OpenLink);
      // 
      // toolTipController1
      // 
      this.toolTipController1.AutoPopDelay = 60000;
      this.toolTipController1.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
      // 
      // picEdtEnable
      // 
      this.picEdtEnable.EditValue = rcQueueImage.qso_warning_16;
      resources.ApplyResources(this.picEdtEnable, "picEdtEnable");
      this.picEdtEnable.Name = "picEdtEnable";
      this.picEdtEnable.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.picEdtEnable.Properties.Appearance.Options.UseBackColor = true;
      this.picEdtEnable.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.picEdtEnable.Properties.ShowMenu = false;
      this.picEdtEnable.ToolTipController = this.toolTipController1;
      // 
      // lblComma1
      // 
      resources.ApplyResources(this.lblComma1, "lblComma1");
      this.lblComma1.Name = "lblComma1";
      // 
      // hplFix
      // 
      resources.ApplyResources(this.hplFix, "hplFix");
      this.hplFix.Cursor = System.Windows.Forms.Cursors.Hand;
      this.hplFix.FontLineStyle = Quest.Tuning.Common.TFontLineStyle.Underline;
      this.hplFix.Name = "hplFix";
      this.hplFix.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.hplFix.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("hplFix.Properties.Appearance.Font")));
      this.hplFix.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
      this.hplFix.Properties.Appearance.Options.UseBackColor = true;
      this.hplFix.Properties.Appearance.Options.UseFont = true;
      this.hplFix.Properties.Appearance.Options.UseForeColor = true;
      this.hplFix.Properties.Appearance.Options.UseTextOptions = true;
      this.hplFix.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
      this.hplFix.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.hplFix.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
      this.hplFix.ToolTipController = this.toolTipController1;
      this.hplFix.UseParentColorIfTransparent = true;
      this.hplFix.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplFix_OpenLink);
      // 
      // picEdtFix
      // 
      this.picEdtFix.EditValue = rcQueueImage.qso_warning_16;
      resources.ApplyResources(this.picEdtFix, "picEdtFix");
      this.picEdtFix.Name = "picEdtFix";
      this.picEdtFix.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.picEdtFix.Properties.Appearance.Options.UseBackColor = true;
      this.picEdtFix.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.picEdtFix.Properties.ShowMenu = false;
      this.picEdtFix.ToolTipController = this.toolTipController1;
      // 
      // lblComma2
      // 
      resources.ApplyResources(this.lblComma2, "lblComma2");
      this.lblComma2.Name = "lblComma2";
      // 
      // hplAutoPurge
      // 
      resources.ApplyResources(this.hplAutoPurge, "hplAutoPurge");
      this.hplAutoPurge.Cursor = System.Windows.Forms.Cursors.Hand;
      this.hplAutoPurge.FontLineStyle = Quest.Tuning.Common.TFontLineStyle.Underline;
      this.hplAutoPurge.Name = "hplAutoPurge";
      this.hplAutoPurge.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.hplAutoPurge.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("hplAutoPurge.Properties.Appearance.Font")));
      this.hplAutoPurge.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
      this.hplAutoPurge.Properties.Appearance.Options.UseBackColor = true;
      this.hplAutoPurge.Properties.Appearance.Options.UseFont = true;
      this.hplAutoPurge.Properties.Appearance.Options.UseForeColor = true;
      this.hplAutoPurge.Properties.Appearance.Options.UseTextOptions = true;
      this.hplAutoPurge.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
      this.hplAutoPurge.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.hplAutoPurge.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
      this.hplAutoPurge.ToolTipController = this.toolTipController1;
      this.hplAutoPurge.UseParentColorIfTransparent = true;
      this.hplAutoPurge.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplAutoPurge_OpenLink);
      // 
      // lblPlanDesc
      // 
      resources.ApplyResources(this.lblPlanDesc, "lblPlanDesc");
      this.lblPlanDesc.Name = "lblPlanDesc";
      // 
      // btnShowScript
      // 
      resources.ApplyResources(this.btnShowScript, "btnShowScript");
      this.btnShowScript.Name = "btnShowScript";
      this.btnShowScript.Click += new System.EventHandler(this.btnShowScript_Click);
      // 
      // tabDeployResult
      // 
      this.tabDeployResult.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(249, 249, 251);
      this.tabDeployResult.Appearance.PageClient.Options.UseBackColor = true;
      this.tabDeployResult.Controls.Add(this.tabControlDeployResult);
      this.tabDeployResult.Name = "tabDeployResult";
      resources.ApplyResources(this.tabDeployResult, "tabDeployResult");
      // 
      // tabControlDeployResult
      // 
      resources.ApplyResources(this.tabControlDeployResult, "tabControlDeployResult");
      this.tabControlDeployResult.Name = "tabControlDeployResult";
      this.tabControlDeployResult.SelectedTabPage = this.tabBaselinePlan;
      this.tabControlDeployResult.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabBaselinePlan,
            this.tabStatInfo,
            this.tabBaselineInfo});
      // 
      // tabBaselinePlan
      // 
      this.tabBaselinePlan.Controls.Add(this.ucBaselinePlan1);
      this.tabBaselinePlan.Name = "tabBaselinePlan";
      resources.ApplyResources(this.tabBaselinePlan, "tabBaselinePlan");
      // 
      // ucBaselinePlan1
      // 
      resources.ApplyResources(this.ucBaselinePlan1, "ucBaselinePlan1");
      this.ucBaselinePlan1.Name = "ucBaselinePlan1";
      // 
      // tabStatInfo
      // 
      this.tabStatInfo.Controls.Add(this.ucBaselineStatisticsTreeList1);
      this.tabStatInfo.Name = "tabStatInfo";
      resources.ApplyResources(this.tabStatInfo, "tabStatInfo");
      // 
      // ucBaselineStatisticsTreeList1
      // 
      this.ucBaselineStatisticsTreeList1.BaselineStatType = Quest.Tuning.Oracle.Common.TBaselineStatType.Statistics;
      resources.ApplyResources(this.ucBaselineStatisticsTreeList1, "ucBaselineStatisticsTreeList1");
      this.ucBaselineStatisticsTreeList1.Name = "ucBaselineStatisticsTreeList1";
      // 
      // tabBaselineInfo
      // 
      this.tabBaselineInfo.Controls.Add(this.ucBaselineStatisticsTreeList2);
      this.tabBaselineInfo.Name = "tabBaselineInfo";
      resources.ApplyResources(this.tabBaselineInfo, "tabBaselineInfo");
      // 
      // ucBaselineStatisticsTreeList2
      // 
      this.ucBaselineStatisticsTreeList2.BaselineStatType = Quest.Tuning.Oracle.Common.TBaselineStatType.BaselineInfo;
      resources.ApplyResources(this.ucBaselineStatisticsTreeList2, "ucBaselineStatisticsTreeList2");
      this.ucBaselineStatisticsTreeList2.Name = "ucBaselineStatisticsTreeList2";
      // 
      // pnlCompareBar
      // 
      resources.ApplyResources(this.pnlCompareBar, "pnlCompareBar");
      this.pnlCompareBar.Controls.Add(this.slBest);
      this.pnlCompareBar.Controls.Add(this.slOriginal);
      this.pnlCompareBar.Name = "pnlCompareBar";
      // 
      // slBest
      // 
      this.slBest.LineColor = System.Drawing.Color.FromArgb(0, 192, 0);
      this.slBest.LineWidth = 7;
      resources.ApplyResources(this.slBest, "slBest");
      this.slBest.Name = "slBest";
      // 
      // slOriginal
      // 
      this.slOriginal.LineColor = System.Drawing.Color.FromArgb(255, 128, 0);
      this.slOriginal.LineWidth = 7;
      resources.ApplyResources(this.slOriginal, "slOriginal");
      this.slOriginal.Name = "slOriginal";
      // 
      // pnlManagePlanHints
      // 
      this.pnlManagePlanHints.Appearance.BackColor = System.Drawing.SystemColors.Info;
      this.pnlManagePlanHints.Appearance.Options.UseBackColor = true;
      resources.ApplyResources(this.pnlManagePlanHints, "pnlManagePlanHints");
      this.pnlManagePlanHints.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.pnlManagePlanHints.Controls.Add(this.dvExprssRchTxtEdtTopHint);
      this.pnlManagePlanHints.Name = "pnlManagePlanHints";
      // 
      // dvExprssRchTxtEdtTopHint
      // 
      resources.ApplyResources(this.dvExprssRchTxtEdtTopHint, "dvExprssRchTxtEdtTopHint");
      this.dvExprssRchTxtEdtTopHint.AutoSizeMode = Quest.Tuning.Common.RichEditAutoSizeMode.Vertical;
      this.dvExprssRchTxtEdtTopHint.BackColor = System.Drawing.SystemColors.Info;
      this.dvExprssRchTxtEdtTopHint.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.dvExprssRchTxtEdtTopHint.LinkFontSize = 17;
      this.dvExprssRchTxtEdtTopHint.Name = "dvExprssRchTxtEdtTopHint";
      this.dvExprssRchTxtEdtTopHint.ReadOnly = true;
      this.dvExprssRchTxtEdtTopHint.RowHeightMargin = 4;
      this.dvExprssRchTxtEdtTopHint.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.dvExprssRchTxtEdtTopHint_LinkClicked);
      this.dvExprssRchTxtEdtTopHint.TextChanged += new System.EventHandler(this.dvExprssRchTxtEdtTopHint_TextChanged);
      this.dvExprssRchTxtEdtTopHint.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dvExprssRchTxtEdtTopHint_KeyDown);
      // 
      // pnlOptUseSQLPlanBLs
      // 
      this.pnlOptUseSQLPlanBLs.Appearance.BackColor = System.Drawing.SystemColors.Info;
      this.pnlOptUseSQLPlanBLs.Appearance.Options.UseBackColor = true;
      resources.ApplyResources(this.pnlOptUseSQLPlanBLs, "pnlOptUseSQLPlanBLs");
      this.pnlOptUseSQLPlanBLs.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.pnlOptUseSQLPlanBLs.Controls.Add(this.dvExprssRchTxtEdtTopHintOptUseSQLPlanBLs);
      this.pnlOptUseSQLPlanBLs.Name = "pnlOptUseSQLPlanBLs";
      // 
      // dvExprssRchTxtEdtTopHintOptUseSQLPlanBLs
      // 
      resources.ApplyResources(this.dvExprssRchTxtEdtTopHintOptUseSQLPlanBLs, "dvExprssRchTxtEdtTopHintOptUseSQLPlanBLs");
      this.dvExprssRchTxtEdtTopHintOptUseSQLPlanBLs.AutoSizeMode = Quest.Tuning.Common.RichEditAutoSizeMode.Vertical;
      this.dvExprssRchTxtEdtTopHintOptUseSQLPlanBLs.BackColor = System.Drawing.SystemColors.Info;
      this.dvExprssRchTxtEdtTopHintOptUseSQLPlanBLs.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.dvExprssRchTxtEdtTopHintOptUseSQLPlanBLs.LinkFontSize = 17;
      this.dvExprssRchTxtEdtTopHintOptUseSQLPlanBLs.Name = "dvExprssRchTxtEdtTopHintOptUseSQLPlanBLs";
      this.dvExprssRchTxtEdtTopHintOptUseSQLPlanBLs.ReadOnly = true;
      this.dvExprssRchTxtEdtTopHintOptUseSQLPlanBLs.RowHeightMargin = 4;
      this.dvExprssRchTxtEdtTopHintOptUseSQLPlanBLs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dvExprssRchTxtEdtTopHintOptUseSQLPlanBLs_KeyDown);
      // 
      // panelControl7
      // 
      this.panelControl7.Appearance.BackColor = System.Drawing.SystemColors.Info;
      this.panelControl7.Appearance.Options.UseBackColor = true;
      resources.ApplyResources(this.panelControl7, "panelControl7");
      this.panelControl7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControl7.Controls.Add(this.lblSeparator3);
      this.panelControl7.Name = "panelControl7";
      // 
      // lblSeparator3
      // 
      resources.ApplyResources(this.lblSeparator3, "lblSeparator3");
      this.lblSeparator3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.lblSeparator3.Name = "lblSeparator3";
      // 
      // baseTableLayoutPanel1
      // 
      this.baseTableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(249, 249, 251);
      resources.ApplyResources(this.baseTableLayoutPanel1, "baseTableLayoutPanel1");
      this.baseTableLayoutPanel1.Controls.Add(this.tabControlDeployOptionOrResult, 0, 5);
      this.baseTableLayoutPanel1.Controls.Add(this.lblDeployMessage, 0, 3);
      this.baseTableLayoutPanel1.Controls.Add(this.lblSelectPlan, 0, 0);
      this.baseTableLayoutPanel1.Controls.Add(this.lblSeparator1, 0, 2);
      this.baseTableLayoutPanel1.Controls.Add(this.lblPerformanceCompare, 0, 1);
      this.baseTableLayoutPanel1.Controls.Add(this.flpDeployWarningMsg, 0, 4);
      this.baseTableLayoutPanel1.Controls.Add(this.vsFlowLayoutPanel2, 1, 0);
      this.baseTableLayoutPanel1.Controls.Add(this.flpComparison, 1, 1);
      this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
      // 
      // lblDeployMessage
      // 
      resources.ApplyResources(this.lblDeployMessage, "lblDeployMessage");
      this.baseTableLayoutPanel1.SetColumnSpan(this.lblDeployMessage, 2);
      this.lblDeployMessage.Name = "lblDeployMessage";
      // 
      // lblSelectPlan
      // 
      resources.ApplyResources(this.lblSelectPlan, "lblSelectPlan");
      this.lblSelectPlan.Name = "lblSelectPlan";
      // 
      // lblSeparator1
      // 
      resources.ApplyResources(this.lblSeparator1, "lblSeparator1");
      this.lblSeparator1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
      this.baseTableLayoutPanel1.SetColumnSpan(this.lblSeparator1, 2);
      this.lblSeparator1.Name = "lblSeparator1";
      // 
      // lblPerformanceCompare
      // 
      resources.ApplyResources(this.lblPerformanceCompare, "lblPerformanceCompare");
      this.lblPerformanceCompare.Name = "lblPerformanceCompare";
      // 
      // flpDeployWarningMsg
      // 
      resources.ApplyResources(this.flpDeployWarningMsg, "flpDeployWarningMsg");
      this.baseTableLayoutPanel1.SetColumnSpan(this.flpDeployWarningMsg, 2);
      this.flpDeployWarningMsg.Controls.Add(this.pictureEdit1);
      this.flpDeployWarningMsg.Controls.Add(this.lblDeployWarningMessage);
      this.flpDeployWarningMsg.Name = "flpDeployWarningMsg";
      // 
      // pictureEdit1
      // 
      resources.ApplyResources(this.pictureEdit1, "pictureEdit1");
      this.pictureEdit1.EditValue = rcQueueImage.qso_warning_16;
      this.pictureEdit1.Name = "pictureEdit1";
      this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
      this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.pictureEdit1.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopCenter;
      this.pictureEdit1.Properties.ShowMenu = false;
      this.pictureEdit1.ToolTipController = this.toolTipController1;
      this.pictureEdit1.EditValueChanged += new System.EventHandler(this.pictureEdit1_EditValueChanged);
      // 
      // lblDeployWarningMessage
      // 
      resources.ApplyResources(this.lblDeployWarningMessage, "lblDeployWarningMessage");
      this.lblDeployWarningMessage.Name = "lblDeployWarningMessage";
      // 
      // vsFlowLayoutPanel2
      // 
      resources.ApplyResources(this.vsFlowLayoutPanel2, "vsFlowLayoutPanel2");
      this.vsFlowLayoutPanel2.Controls.Add(this.cbePlan);
      this.vsFlowLayoutPanel2.Controls.Add(this.picEdtScenarioChooser);
      this.vsFlowLayoutPanel2.Name = "vsFlowLayoutPanel2";
      // 
      // cbePlan
      // 
      resources.ApplyResources(this.cbePlan, "cbePlan");
      this.cbePlan.Name = "cbePlan";
      this.cbePlan.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbePlan.Properties.Buttons"))))});
      this.cbePlan.Properties.PopupSizeable = true;
      this.cbePlan.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
      this.cbePlan.EditValueChanged += new System.EventHandler(this.cbePlan_EditValueChanged);
      this.cbePlan.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.cbePlan_CustomDisplayText);
      // 
      // picEdtScenarioChooser
      // 
      resources.ApplyResources(this.picEdtScenarioChooser, "picEdtScenarioChooser");
      this.picEdtScenarioChooser.EditValue = rcQueueImage.qso_warning_16;
      this.picEdtScenarioChooser.Name = "picEdtScenarioChooser";
      this.picEdtScenarioChooser.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.picEdtScenarioChooser.Properties.Appearance.Options.UseBackColor = true;
      this.picEdtScenarioChooser.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.picEdtScenarioChooser.Properties.ShowMenu = false;
      this.picEdtScenarioChooser.ToolTipController = this.toolTipController1;
      // 
      // flpComparison
      // 
      resources.ApplyResources(this.flpComparison, "flpComparison");
      this.flpComparison.Controls.Add(this.pnlCompareBar);
      this.flpComparison.Controls.Add(this.lblNoComparison);
      this.flpComparison.Name = "flpComparison";
      // 
      // lblNoComparison
      // 
      resources.ApplyResources(this.lblNoComparison, "lblNoComparison");
      this.lblNoComparison.Appearance.ForeColor = System.Drawing.Color.DodgerBlue;
      this.lblNoComparison.Appearance.Options.UseForeColor = true;
      this.lblNoComparison.Name = "lblNoComparison";
      this.lblNoComparison.ToolTipController = this.toolTipController1;
      // 
      // devExpressGroupControl1
      // 
      this.devExpressGroupControl1.AppearanceCaption.Options.UseTextOptions = true;
      this.devExpressGroupControl1.AppearanceCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
      resources.ApplyResources(this.devExpressGroupControl1, "devExpressGroupControl1");
      this.devExpressGroupControl1.Controls.Add(this.baseTableLayoutPanel1);
      this.devExpressGroupControl1.Name = "devExpressGroupControl1";
      // 
      // panelControl1
      // 
      resources.ApplyResources(this.panelControl1, "panelControl1");
      this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControl1.Controls.Add(this.devExpressGroupControl1);
      this.panelControl1.Name = "panelControl1";
      // 
      // cbeEnDisable
      // 
      resources.ApplyResources(this.cbeEnDisable, "cbeEnDisable");
      this.cbeEnDisable.Name = "cbeEnDisable";
      this.cbeEnDisable.Properties.AutoHeight = ((bool)(resources.GetObject("cbeEnDisable.Properties.AutoHeight")));
      this.cbeEnDisable.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      editorButtonImageOptions1.EnableTransparency = false;
      this.cbeEnDisable.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbeEnDisable.Properties.Buttons"))), resources.GetString("cbeEnDisable.Properties.Buttons1"), ((int)(resources.GetObject("cbeEnDisable.Properties.Buttons2"))), ((bool)(resources.GetObject("cbeEnDisable.Properties.Buttons3"))), ((bool)(resources.GetObject("cbeEnDisable.Properties.Buttons4"))), ((bool)(resources.GetObject("cbeEnDisable.Properties.Buttons5"))), editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut((System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Alt)), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, resources.GetString("cbeEnDisable.Properties.Buttons6"), resources.GetObject("cbeEnDisable.Properties.Buttons7"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("cbeEnDisable.Properties.Buttons8"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("cbeEnDisable.Properties.Buttons9"))))});
      this.cbeEnDisable.Properties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
      this.cbeEnDisable.Properties.PopupSizeable = true;
      this.cbeEnDisable.SelectedIndexChanged += new System.EventHandler(this.cbeEnDisable_SelectedIndexChanged);
      this.cbeEnDisable.QueryCloseUp += new System.ComponentModel.CancelEventHandler(this.cbeEnDisable_QueryCloseUp);
      // 
      // baseTableLayoutPanel2
      // 
      resources.ApplyResources(this.baseTableLayoutPanel2, "baseTableLayoutPanel2");
      this.baseTableLayoutPanel2.Controls.Add(this.panelControl7, 0, 1);
      this.baseTableLayoutPanel2.Controls.Add(this.panelControl1, 0, 3);
      this.baseTableLayoutPanel2.Controls.Add(this.pnlManagePlanHints, 0, 2);
      this.baseTableLayoutPanel2.Controls.Add(this.pnlOptUseSQLPlanBLs, 0, 0);
      this.baseTableLayoutPanel2.Name = "baseTableLayoutPanel2";
      // 
      // ucSQLLabDeployUI
      // 
      this.Appearance.BackColor = System.Drawing.Color.FromArgb(249, 249, 251);
      this.Appearance.Options.UseBackColor = true;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.baseTableLayoutPanel2);
      this.Controls.Add(this.cbeEnDisable);
      this.Name = "ucSQLLabDeployUI";
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ucSQLLabDeployUI_KeyDown);
      ((System.ComponentModel.ISupportInitialize)(this.tabControlDeployOptionOrResult)).EndInit();
      this.tabControlDeployOptionOrResult.ResumeLayout(false);
      this.tabDeployOption.ResumeLayout(false);
      this.tabDeployOption.PerformLayout();
      this.tlpDeployOption.ResumeLayout(false);
      this.tlpDeployOption.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.mmeDesc.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.edtPlanName.Properties)).EndInit();
      this.flowLayoutPanel1.ResumeLayout(false);
      this.flowLayoutPanel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.hplEnable.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picEdtEnable.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.hplFix.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picEdtFix.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.hplAutoPurge.Properties)).EndInit();
      this.tabDeployResult.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.tabControlDeployResult)).EndInit();
      this.tabControlDeployResult.ResumeLayout(false);
      this.tabBaselinePlan.ResumeLayout(false);
      this.tabStatInfo.ResumeLayout(false);
      this.tabBaselineInfo.ResumeLayout(false);
      this.pnlCompareBar.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pnlManagePlanHints)).EndInit();
      this.pnlManagePlanHints.ResumeLayout(false);
      this.pnlManagePlanHints.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pnlOptUseSQLPlanBLs)).EndInit();
      this.pnlOptUseSQLPlanBLs.ResumeLayout(false);
      this.pnlOptUseSQLPlanBLs.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
      this.panelControl7.ResumeLayout(false);
      this.baseTableLayoutPanel1.ResumeLayout(false);
      this.baseTableLayoutPanel1.PerformLayout();
      this.flpDeployWarningMsg.ResumeLayout(false);
      this.flpDeployWarningMsg.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
      this.vsFlowLayoutPanel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.cbePlan.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picEdtScenarioChooser.Properties)).EndInit();
      this.flpComparison.ResumeLayout(false);
      this.flpComparison.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.devExpressGroupControl1)).EndInit();
      this.devExpressGroupControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
      this.panelControl1.ResumeLayout(false);
      this.panelControl1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cbeEnDisable.Properties)).EndInit();
      this.baseTableLayoutPanel2.ResumeLayout(false);
      this.baseTableLayoutPanel2.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion

    private DevExpress.XtraEditors.MemoEdit mmeDesc;
    private DevExpress.XtraEditors.TextEdit edtPlanName;
    private DevExpress.XtraEditors.LabelControl lblPlanDesc;
    private DevExpress.XtraEditors.LabelControl lblPlanName;
    private DevExpress.XtraEditors.LabelControl lblMarkPlanAs;
    private DevExpress.XtraEditors.LabelControl lblSelectPlan;
    private Quest.Tuning.Common.DevExpressHyperLinkEdit hplAutoPurge;
    private Quest.Tuning.Common.DevExpressHyperLinkEdit hplFix;
    private Quest.Tuning.Common.DevExpressHyperLinkEdit hplEnable;
    private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnDeploy;
    private DevExpress.XtraEditors.ComboBoxEdit cbePlan;
    private DevExpress.XtraEditors.LabelControl lblPerformanceCompare;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    private DevExpress.XtraEditors.LabelControl lblComma1;
    private DevExpress.XtraEditors.LabelControl lblComma2;
    private DevExpress.XtraEditors.PanelControl pnlManagePlanHints;
    private Quest.Tuning.Common.DevExpressTabControl tabControlDeployResult;
    private DevExpress.XtraTab.XtraTabPage tabBaselineInfo;
    private DevExpress.XtraTab.XtraTabPage tabStatInfo;
    private DevExpress.XtraTab.XtraTabPage tabBaselinePlan;
    private Quest.Tuning.Common.DevExpressTabControl tabControlDeployOptionOrResult;
    private DevExpress.XtraTab.XtraTabPage tabDeployOption;
    private DevExpress.XtraTab.XtraTabPage tabDeployResult;
    private DevExpress.XtraEditors.LabelControl lblDeployMessage;
    private DevExpress.XtraEditors.LabelControl lblSeparator1;
    private Quest.Tuning.Oracle.Common.ucBaselinePlan ucBaselinePlan1;
    private Quest.Tuning.Oracle.Common.ucBaselineStatisticsTreeList ucBaselineStatisticsTreeList1;
    private Quest.Tuning.Oracle.Common.ucBaselineStatisticsTreeList ucBaselineStatisticsTreeList2;
    private DevExpress.XtraEditors.LabelControl lblNoComparison;
    private System.Windows.Forms.Panel pnlCompareBar;
    private Quest.Tuning.Common.SimpleLine slBest;
    private Quest.Tuning.Common.SimpleLine slOriginal;
    private DevExpress.Utils.ToolTipController toolTipController1;
    private DevExpress.XtraEditors.ComboBoxEdit cbeEnDisable;
    private DevExpress.XtraEditors.PictureEdit picEdtScenarioChooser;
    private DevExpress.XtraEditors.PictureEdit picEdtEnable;
    private DevExpress.XtraEditors.PictureEdit picEdtFix;
    private DevExpress.XtraEditors.PanelControl pnlOptUseSQLPlanBLs;
    private DevExpress.XtraEditors.LabelControl lblSeparator3;
    private DevExpress.XtraEditors.PanelControl panelControl7;
    private DevExpress.XtraEditors.LabelControl lblDeployWarningMessage;
    private DevExpress.XtraEditors.PictureEdit pictureEdit1;
    private Quest.Tuning.Common.DevExpressRichTextEdit dvExprssRchTxtEdtTopHint;
    private Quest.Tuning.Common.DevExpressRichTextEdit dvExprssRchTxtEdtTopHintOptUseSQLPlanBLs;
    private DevExpress.XtraEditors.LabelControl lblDeployHint;
    private Quest.Tuning.Common.BaseTableLayoutPanel tlpDeployOption;
    private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel1;
    private Quest.Tuning.Common.VSFlowLayoutPanel flpDeployWarningMsg;
    private Quest.Tuning.Common.VSFlowLayoutPanel vsFlowLayoutPanel2;
    private Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl devExpressGroupControl1;
    private DevExpress.XtraEditors.PanelControl panelControl1;
    private Quest.Tuning.Common.VSFlowLayoutPanel flpComparison;
    private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel2;
    private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnShowScript;
  }
}
