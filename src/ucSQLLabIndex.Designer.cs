namespace Quest.Tuning.Oracle.Queue
{
    partial class ucSQLLabIndex
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSQLLabIndex));
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.tabcontrolRoot = new Quest.Tuning.Common.DevExpressTabControl();
            this.tabpageIndexes = new DevExpress.XtraTab.XtraTabPage();
            this.ucVirtualIndex1 = new Quest.Tuning.Oracle.Common.ucVirtualIndex();
            this.tabpageSQLText = new DevExpress.XtraTab.XtraTabPage();
            this.panelSQLText = new DevExpress.XtraEditors.PanelControl();
            this.lblNoTransformedSQL = new DevExpress.XtraEditors.LabelControl();
            this.lblEmptyHint = new DevExpress.XtraEditors.LabelControl();
            this.EditorSQLText_OriginalSQL = new Quest.Tuning.Common.SQLTextEditorCtrl();
            this.EditorSQLText = new Quest.Tuning.Common.SQLTextEditorCtrl();
            this.pnlPlanExplorer_SQLTypeDisplay = new DevExpress.XtraEditors.PanelControl();
            this.hypSwitchMode = new DevExpress.XtraEditors.HyperLinkEdit();
            this.lblTextType = new DevExpress.XtraEditors.LabelControl();
            this.pnlPLSQL = new DevExpress.XtraEditors.PanelControl();
            this.lblSystemIdentifiedPLSQL = new DevExpress.XtraEditors.LabelControl();
            this.checkEditPLSQL = new DevExpress.XtraEditors.CheckEdit();
            this.toolTipControllerMainlyForTableColumn = new DevExpress.Utils.ToolTipController(this.components);
            this.tabpageIndexScript = new DevExpress.XtraTab.XtraTabPage();
            this.panelIndexScript = new DevExpress.XtraEditors.PanelControl();
            this.EditorIndexScript = new Quest.Tuning.Common.SQLTextEditorCtrl();
            this.pnlIndexScriptTopHint = new DevExpress.XtraEditors.PanelControl();
            this.dvExprssRchTxtEdtIndexScriptHint = new Quest.Tuning.Common.DevExpressRichTextEdit();
            this.tabpageSGASQLText = new DevExpress.XtraTab.XtraTabPage();
            this.panelSGASQLText = new DevExpress.XtraEditors.PanelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.lnkGetPlan = new Quest.Tuning.Common.DevExpressHyperLinkEdit(this.components);
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.EditorSGASQLText = new Quest.Tuning.Common.SQLTextEditorCtrl();
            this.pnlSGASQLTextTopHint = new DevExpress.XtraEditors.PanelControl();
            this.devExpressRichTextEdit1 = new Quest.Tuning.Common.DevExpressRichTextEdit();
            this.layoutViewCard2 = new DevExpress.XtraGrid.Views.Layout.LayoutViewCard();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabcontrolRoot)).BeginInit();
            this.tabcontrolRoot.SuspendLayout();
            this.tabpageIndexes.SuspendLayout();
            this.tabpageSQLText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelSQLText)).BeginInit();
            this.panelSQLText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPlanExplorer_SQLTypeDisplay)).BeginInit();
            this.pnlPlanExplorer_SQLTypeDisplay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hypSwitchMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPLSQL)).BeginInit();
            this.pnlPLSQL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPLSQL.Properties)).BeginInit();
            this.tabpageIndexScript.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelIndexScript)).BeginInit();
            this.panelIndexScript.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlIndexScriptTopHint)).BeginInit();
            this.pnlIndexScriptTopHint.SuspendLayout();
            this.tabpageSGASQLText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelSGASQLText)).BeginInit();
            this.panelSGASQLText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lnkGetPlan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSGASQLTextTopHint)).BeginInit();
            this.pnlSGASQLTextTopHint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard2)).BeginInit();
            this.SuspendLayout();
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(15, "Link.png");
            // 
            // tabcontrolRoot
            // 
            resources.ApplyResources(this.tabcontrolRoot, "tabcontrolRoot");
            this.tabcontrolRoot.Name = "tabcontrolRoot";
            this.tabcontrolRoot.SelectedTabPage = this.tabpageIndexes;
            this.tabcontrolRoot.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabpageSQLText,
            this.tabpageIndexes,
            this.tabpageIndexScript,
            this.tabpageSGASQLText});
            this.tabcontrolRoot.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabcontrolRoot_SelectedPageChanged);
            this.tabcontrolRoot.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tabcontrolRoot_MouseMove);
            // 
            // tabpageIndexes
            // 
            this.tabpageIndexes.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("tabpageIndexes.Appearance.PageClient.BackColor")));
            this.tabpageIndexes.Appearance.PageClient.Options.UseBackColor = true;
            this.tabpageIndexes.Controls.Add(this.ucVirtualIndex1);
            this.tabpageIndexes.Name = "tabpageIndexes";
            resources.ApplyResources(this.tabpageIndexes, "tabpageIndexes");
            // 
            // ucVirtualIndex1
            // 
            this.ucVirtualIndex1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucVirtualIndex1.Appearance.BackColor")));
            this.ucVirtualIndex1.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.ucVirtualIndex1, "ucVirtualIndex1");
            this.ucVirtualIndex1.Name = "ucVirtualIndex1";
            this.ucVirtualIndex1.ShowPlanUsage = false;
            // 
            // tabpageSQLText
            // 
            this.tabpageSQLText.Controls.Add(this.panelSQLText);
            this.tabpageSQLText.Name = "tabpageSQLText";
            resources.ApplyResources(this.tabpageSQLText, "tabpageSQLText");
            // 
            // panelSQLText
            // 
            this.panelSQLText.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelSQLText.Controls.Add(this.lblNoTransformedSQL);
            this.panelSQLText.Controls.Add(this.lblEmptyHint);
            this.panelSQLText.Controls.Add(this.EditorSQLText_OriginalSQL);
            this.panelSQLText.Controls.Add(this.EditorSQLText);
            this.panelSQLText.Controls.Add(this.pnlPlanExplorer_SQLTypeDisplay);
            this.panelSQLText.Controls.Add(this.pnlPLSQL);
            resources.ApplyResources(this.panelSQLText, "panelSQLText");
            this.panelSQLText.Name = "panelSQLText";
            this.panelSQLText.TabStop = true;
            // 
            // lblNoTransformedSQL
            // 
            this.lblNoTransformedSQL.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lblNoTransformedSQL.Appearance.BackColor")));
            this.lblNoTransformedSQL.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblNoTransformedSQL.Appearance.Font")));
            this.lblNoTransformedSQL.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblNoTransformedSQL.Appearance.ForeColor")));
            this.lblNoTransformedSQL.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.lblNoTransformedSQL, "lblNoTransformedSQL");
            this.lblNoTransformedSQL.Name = "lblNoTransformedSQL";
            // 
            // lblEmptyHint
            // 
            this.lblEmptyHint.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lblEmptyHint.Appearance.BackColor")));
            this.lblEmptyHint.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblEmptyHint.Appearance.Font")));
            this.lblEmptyHint.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblEmptyHint.Appearance.ForeColor")));
            this.lblEmptyHint.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblEmptyHint.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.lblEmptyHint, "lblEmptyHint");
            this.lblEmptyHint.Name = "lblEmptyHint";
            this.lblEmptyHint.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblEmptyHint_MouseDown);
            // 
            // EditorSQLText_OriginalSQL
            // 
            resources.ApplyResources(this.EditorSQLText_OriginalSQL, "EditorSQLText_OriginalSQL");
            this.EditorSQLText_OriginalSQL.Modified = false;
            this.EditorSQLText_OriginalSQL.Name = "EditorSQLText_OriginalSQL";
            this.EditorSQLText_OriginalSQL.ReadOnly = true;
            this.EditorSQLText_OriginalSQL.ShowOpenInSQLInspectorMenuItem = false;
            this.EditorSQLText_OriginalSQL.ShowOptimizeBatchMenuItem = false;
            this.EditorSQLText_OriginalSQL.ShowOptimizeGroupMenuItem = false;
            this.EditorSQLText_OriginalSQL.ShowOptimizeInQueueBtn = false;
            this.EditorSQLText_OriginalSQL.ShowOptimizeInSQLabBtn = false;
            this.EditorSQLText_OriginalSQL.ShowSavetoRepositoryBtn = false;
            this.EditorSQLText_OriginalSQL.ShowToolBar = false;
            this.EditorSQLText_OriginalSQL.SQLText = "";
            // 
            // EditorSQLText
            // 
            resources.ApplyResources(this.EditorSQLText, "EditorSQLText");
            this.EditorSQLText.Modified = false;
            this.EditorSQLText.Name = "EditorSQLText";
            this.EditorSQLText.ReadOnly = false;
            this.EditorSQLText.ShowOpenInSQLInspectorMenuItem = false;
            this.EditorSQLText.ShowOptimizeBatchMenuItem = false;
            this.EditorSQLText.ShowOptimizeGroupMenuItem = false;
            this.EditorSQLText.ShowOptimizeInQueueBtn = false;
            this.EditorSQLText.ShowOptimizeInSQLabBtn = false;
            this.EditorSQLText.ShowSavetoRepositoryBtn = false;
            this.EditorSQLText.ShowToolBar = false;
            this.EditorSQLText.SQLText = "";
            // 
            // pnlPlanExplorer_SQLTypeDisplay
            // 
            this.pnlPlanExplorer_SQLTypeDisplay.Controls.Add(this.hypSwitchMode);
            this.pnlPlanExplorer_SQLTypeDisplay.Controls.Add(this.lblTextType);
            resources.ApplyResources(this.pnlPlanExplorer_SQLTypeDisplay, "pnlPlanExplorer_SQLTypeDisplay");
            this.pnlPlanExplorer_SQLTypeDisplay.Name = "pnlPlanExplorer_SQLTypeDisplay";
            this.pnlPlanExplorer_SQLTypeDisplay.TabStop = true;
            this.pnlPlanExplorer_SQLTypeDisplay.Click += new System.EventHandler(this.pnlPlanExplorer_SQLTypeDisplay_Click);
            // 
            // hypSwitchMode
            // 
            resources.ApplyResources(this.hypSwitchMode, "hypSwitchMode");
            this.hypSwitchMode.Name = "hypSwitchMode";
            this.hypSwitchMode.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hypSwitchMode.Properties.Appearance.BackColor")));
            this.hypSwitchMode.Properties.Appearance.Options.UseBackColor = true;
            this.hypSwitchMode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hypSwitchMode.Properties.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hyperLinkEdit1_Properties_OpenLink);
            this.hypSwitchMode.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hypSwitchMode_OpenLink);
            this.hypSwitchMode.MouseClick += new System.Windows.Forms.MouseEventHandler(this.hypSwitchMode_MouseClick);
            // 
            // lblTextType
            // 
            resources.ApplyResources(this.lblTextType, "lblTextType");
            this.lblTextType.Name = "lblTextType";
            // 
            // pnlPLSQL
            // 
            this.pnlPLSQL.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlPLSQL.Appearance.BackColor")));
            this.pnlPLSQL.Appearance.Options.UseBackColor = true;
            this.pnlPLSQL.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlPLSQL.Controls.Add(this.lblSystemIdentifiedPLSQL);
            this.pnlPLSQL.Controls.Add(this.checkEditPLSQL);
            resources.ApplyResources(this.pnlPLSQL, "pnlPLSQL");
            this.pnlPLSQL.Name = "pnlPLSQL";
            this.pnlPLSQL.TabStop = true;
            // 
            // lblSystemIdentifiedPLSQL
            // 
            this.lblSystemIdentifiedPLSQL.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblSystemIdentifiedPLSQL.Appearance.ForeColor")));
            this.lblSystemIdentifiedPLSQL.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            resources.ApplyResources(this.lblSystemIdentifiedPLSQL, "lblSystemIdentifiedPLSQL");
            this.lblSystemIdentifiedPLSQL.Name = "lblSystemIdentifiedPLSQL";
            // 
            // checkEditPLSQL
            // 
            resources.ApplyResources(this.checkEditPLSQL, "checkEditPLSQL");
            this.checkEditPLSQL.Name = "checkEditPLSQL";
            this.checkEditPLSQL.Properties.AutoWidth = true;
            this.checkEditPLSQL.Properties.Caption = resources.GetString("checkEditPLSQL.Properties.Caption");
            this.checkEditPLSQL.Properties.FullFocusRect = true;
            this.checkEditPLSQL.ToolTipController = this.toolTipControllerMainlyForTableColumn;
            this.checkEditPLSQL.CheckedChanged += new System.EventHandler(this.checkEditPLSQL_CheckedChanged);
            // 
            // toolTipControllerMainlyForTableColumn
            // 
            this.toolTipControllerMainlyForTableColumn.AutoPopDelay = 60000;
            this.toolTipControllerMainlyForTableColumn.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // tabpageIndexScript
            // 
            this.tabpageIndexScript.Controls.Add(this.panelIndexScript);
            this.tabpageIndexScript.Name = "tabpageIndexScript";
            resources.ApplyResources(this.tabpageIndexScript, "tabpageIndexScript");
            // 
            // panelIndexScript
            // 
            this.panelIndexScript.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelIndexScript.Controls.Add(this.EditorIndexScript);
            this.panelIndexScript.Controls.Add(this.pnlIndexScriptTopHint);
            resources.ApplyResources(this.panelIndexScript, "panelIndexScript");
            this.panelIndexScript.Name = "panelIndexScript";
            // 
            // EditorIndexScript
            // 
            this.EditorIndexScript.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("EditorIndexScript.Appearance.BackColor")));
            this.EditorIndexScript.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.EditorIndexScript, "EditorIndexScript");
            this.EditorIndexScript.Modified = false;
            this.EditorIndexScript.Name = "EditorIndexScript";
            this.EditorIndexScript.ReadOnly = true;
            this.EditorIndexScript.ShowOpenInSQLInspectorMenuItem = false;
            this.EditorIndexScript.ShowOptimizeBatchMenuItem = false;
            this.EditorIndexScript.ShowOptimizeGroupMenuItem = false;
            this.EditorIndexScript.ShowOptimizeInQueueBtn = false;
            this.EditorIndexScript.ShowOptimizeInSQLabBtn = false;
            this.EditorIndexScript.ShowSavetoRepositoryBtn = false;
            this.EditorIndexScript.ShowToolBar = false;
            this.EditorIndexScript.SQLText = "";
            // 
            // pnlIndexScriptTopHint
            // 
            this.pnlIndexScriptTopHint.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlIndexScriptTopHint.Appearance.BackColor")));
            this.pnlIndexScriptTopHint.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("pnlIndexScriptTopHint.Appearance.BackColor2")));
            this.pnlIndexScriptTopHint.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.pnlIndexScriptTopHint, "pnlIndexScriptTopHint");
            this.pnlIndexScriptTopHint.Controls.Add(this.dvExprssRchTxtEdtIndexScriptHint);
            this.pnlIndexScriptTopHint.Name = "pnlIndexScriptTopHint";
            // 
            // dvExprssRchTxtEdtIndexScriptHint
            // 
            resources.ApplyResources(this.dvExprssRchTxtEdtIndexScriptHint, "dvExprssRchTxtEdtIndexScriptHint");
            this.dvExprssRchTxtEdtIndexScriptHint.AutoSizeMode = Quest.Tuning.Common.RichEditAutoSizeMode.Both;
            this.dvExprssRchTxtEdtIndexScriptHint.BackColor = System.Drawing.SystemColors.Info;
            this.dvExprssRchTxtEdtIndexScriptHint.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dvExprssRchTxtEdtIndexScriptHint.LinkFontSize = 17;
            this.dvExprssRchTxtEdtIndexScriptHint.Name = "dvExprssRchTxtEdtIndexScriptHint";
            this.dvExprssRchTxtEdtIndexScriptHint.ReadOnly = true;
            this.dvExprssRchTxtEdtIndexScriptHint.RowHeightMargin = 4;
            this.dvExprssRchTxtEdtIndexScriptHint.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.dvExprssRchTxtEdtIndexScriptHint_LinkClicked);
            // 
            // tabpageSGASQLText
            // 
            this.tabpageSGASQLText.CausesValidation = false;
            this.tabpageSGASQLText.Controls.Add(this.panelSGASQLText);
            this.tabpageSGASQLText.Name = "tabpageSGASQLText";
            resources.ApplyResources(this.tabpageSGASQLText, "tabpageSGASQLText");
            // 
            // panelSGASQLText
            // 
            this.panelSGASQLText.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelSGASQLText.Controls.Add(this.panelControl2);
            this.panelSGASQLText.Controls.Add(this.EditorSGASQLText);
            this.panelSGASQLText.Controls.Add(this.pnlSGASQLTextTopHint);
            resources.ApplyResources(this.panelSGASQLText, "panelSGASQLText");
            this.panelSGASQLText.Name = "panelSGASQLText";
            this.panelSGASQLText.TabStop = true;
            // 
            // panelControl2
            // 
            this.panelControl2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl2.Appearance.BackColor")));
            this.panelControl2.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("panelControl2.Appearance.BackColor2")));
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.labelControl1);
            this.panelControl2.Controls.Add(this.lnkGetPlan);
            this.panelControl2.Controls.Add(this.labelControl7);
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.TabStop = true;
            this.panelControl2.Paint += new System.Windows.Forms.PaintEventHandler(this.panelControl2_Paint);
            // 
            // lnkGetPlan
            // 
            resources.ApplyResources(this.lnkGetPlan, "lnkGetPlan");
            this.lnkGetPlan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkGetPlan.Name = "lnkGetPlan";
            this.lnkGetPlan.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lnkGetPlan.Properties.Appearance.BackColor")));
            this.lnkGetPlan.Properties.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("lnkGetPlan.Properties.Appearance.BorderColor")));
            this.lnkGetPlan.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lnkGetPlan.Properties.Appearance.Font")));
            this.lnkGetPlan.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lnkGetPlan.Properties.Appearance.ForeColor")));
            this.lnkGetPlan.Properties.Appearance.Options.UseBackColor = true;
            this.lnkGetPlan.Properties.Appearance.Options.UseBorderColor = true;
            this.lnkGetPlan.Properties.Appearance.Options.UseFont = true;
            this.lnkGetPlan.Properties.Appearance.Options.UseForeColor = true;
            this.lnkGetPlan.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lnkGetPlan.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lnkGetPlan.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.lnkGetPlan.Properties.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.lnkGetPlan_Properties_OpenLink);
            this.lnkGetPlan.UseParentColorIfTransparent = true;
            this.lnkGetPlan.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.lnkGetPlan_OpenLink);
            this.lnkGetPlan.Click += new System.EventHandler(this.hplGetPlan_Click);
            this.lnkGetPlan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lnkGetPlan_KeyDown);
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Click += new System.EventHandler(this.labelControl7_Click);
            // 
            // EditorSGASQLText
            // 
            resources.ApplyResources(this.EditorSGASQLText, "EditorSGASQLText");
            this.EditorSGASQLText.Modified = false;
            this.EditorSGASQLText.Name = "EditorSGASQLText";
            this.EditorSGASQLText.ReadOnly = true;
            this.EditorSGASQLText.ShowOpenInSQLInspectorMenuItem = false;
            this.EditorSGASQLText.ShowOptimizeBatchMenuItem = false;
            this.EditorSGASQLText.ShowOptimizeGroupMenuItem = false;
            this.EditorSGASQLText.ShowOptimizeInQueueBtn = false;
            this.EditorSGASQLText.ShowOptimizeInSQLabBtn = false;
            this.EditorSGASQLText.ShowSavetoRepositoryBtn = false;
            this.EditorSGASQLText.ShowToolBar = false;
            this.EditorSGASQLText.SQLText = "";
            // 
            // pnlSGASQLTextTopHint
            // 
            this.pnlSGASQLTextTopHint.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlSGASQLTextTopHint.Appearance.BackColor")));
            this.pnlSGASQLTextTopHint.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("pnlSGASQLTextTopHint.Appearance.BackColor2")));
            this.pnlSGASQLTextTopHint.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.pnlSGASQLTextTopHint, "pnlSGASQLTextTopHint");
            this.pnlSGASQLTextTopHint.Controls.Add(this.devExpressRichTextEdit1);
            this.pnlSGASQLTextTopHint.Name = "pnlSGASQLTextTopHint";
            this.pnlSGASQLTextTopHint.TabStop = true;
            // 
            // devExpressRichTextEdit1
            // 
            this.devExpressRichTextEdit1.AllowFocus = false;
            resources.ApplyResources(this.devExpressRichTextEdit1, "devExpressRichTextEdit1");
            this.devExpressRichTextEdit1.AutoSizeMode = Quest.Tuning.Common.RichEditAutoSizeMode.Both;
            this.devExpressRichTextEdit1.BackColor = System.Drawing.SystemColors.Info;
            this.devExpressRichTextEdit1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.devExpressRichTextEdit1.LinkFontSize = 17;
            this.devExpressRichTextEdit1.Name = "devExpressRichTextEdit1";
            this.devExpressRichTextEdit1.ReadOnly = true;
            this.devExpressRichTextEdit1.RowHeightMargin = 4;
            // 
            // layoutViewCard2
            // 
            resources.ApplyResources(this.layoutViewCard2, "layoutViewCard2");
            this.layoutViewCard2.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutViewCard2.Name = "layoutViewCard2";
            this.layoutViewCard2.OptionsItemText.TextToControlDistance = 5;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // ucSQLLabIndex
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucSQLLabIndex.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabcontrolRoot);
            this.Name = "ucSQLLabIndex";
            this.MouseLeave += new System.EventHandler(this.ucSQLLabIndex_MouseLeave);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabcontrolRoot)).EndInit();
            this.tabcontrolRoot.ResumeLayout(false);
            this.tabpageIndexes.ResumeLayout(false);
            this.tabpageSQLText.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelSQLText)).EndInit();
            this.panelSQLText.ResumeLayout(false);
            this.panelSQLText.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPlanExplorer_SQLTypeDisplay)).EndInit();
            this.pnlPlanExplorer_SQLTypeDisplay.ResumeLayout(false);
            this.pnlPlanExplorer_SQLTypeDisplay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hypSwitchMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPLSQL)).EndInit();
            this.pnlPLSQL.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPLSQL.Properties)).EndInit();
            this.tabpageIndexScript.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelIndexScript)).EndInit();
            this.panelIndexScript.ResumeLayout(false);
            this.panelIndexScript.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlIndexScriptTopHint)).EndInit();
            this.pnlIndexScriptTopHint.ResumeLayout(false);
            this.pnlIndexScriptTopHint.PerformLayout();
            this.tabpageSGASQLText.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelSGASQLText)).EndInit();
            this.panelSGASQLText.ResumeLayout(false);
            this.panelSGASQLText.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lnkGetPlan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSGASQLTextTopHint)).EndInit();
            this.pnlSGASQLTextTopHint.ResumeLayout(false);
            this.pnlSGASQLTextTopHint.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard2)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.Utils.ImageCollection imageCollection1;
        private Quest.Tuning.Common.DevExpressTabControl tabcontrolRoot;
        private DevExpress.XtraTab.XtraTabPage tabpageIndexes;
        private DevExpress.XtraTab.XtraTabPage tabpageIndexScript;
        private DevExpress.XtraTab.XtraTabPage tabpageSQLText;
        private DevExpress.XtraEditors.PanelControl panelIndexScript;
        private DevExpress.XtraEditors.PanelControl panelSQLText;
        internal Quest.Tuning.Common.SQLTextEditorCtrl EditorSQLText;
        private DevExpress.XtraEditors.LabelControl lblEmptyHint;

        private DevExpress.Utils.ToolTipController toolTipControllerMainlyForTableColumn;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewCard layoutViewCard2;
        public DevExpress.XtraEditors.PanelControl pnlIndexScriptTopHint;
        public Quest.Tuning.Common.SQLTextEditorCtrl EditorIndexScript;
        private DevExpress.XtraTab.XtraTabPage tabpageSGASQLText;
        internal Quest.Tuning.Common.SQLTextEditorCtrl EditorSGASQLText;
        private DevExpress.XtraEditors.PanelControl panelSGASQLText;
        public DevExpress.XtraEditors.PanelControl pnlSGASQLTextTopHint;
        public DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private Quest.Tuning.Common.DevExpressHyperLinkEdit lnkGetPlan;
        private DevExpress.XtraEditors.PanelControl pnlPLSQL;
        private DevExpress.XtraEditors.CheckEdit checkEditPLSQL;
        private DevExpress.XtraEditors.LabelControl lblSystemIdentifiedPLSQL;
        private Quest.Tuning.Common.DevExpressRichTextEdit dvExprssRchTxtEdtIndexScriptHint;
        private Quest.Tuning.Common.DevExpressRichTextEdit devExpressRichTextEdit1;
        private Quest.Tuning.Oracle.Common.ucVirtualIndex ucVirtualIndex1;
        private DevExpress.XtraEditors.PanelControl pnlPlanExplorer_SQLTypeDisplay;
        private DevExpress.XtraEditors.HyperLinkEdit hypSwitchMode;
        private DevExpress.XtraEditors.LabelControl lblTextType;
        internal Quest.Tuning.Common.SQLTextEditorCtrl EditorSQLText_OriginalSQL;
        private DevExpress.XtraEditors.LabelControl lblNoTransformedSQL;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
