namespace Quest.Tuning.Oracle.Queue {
    partial class frmTestingRunCurrentSettings {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTestingRunCurrentSettings));
            this.tblLayout = new System.Windows.Forms.TableLayoutPanel();
            this.tblMainBody = new System.Windows.Forms.TableLayoutPanel();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.tlpCustomSettings = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.pnlBottomPic = new System.Windows.Forms.Panel();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.tlpRunTimeRetrieval = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.chkCustomRetrievalFlushBuffer = new DevExpress.XtraEditors.CheckEdit();
            this.pnlFlushWarning = new DevExpress.XtraEditors.PanelControl();
            this.lblFlushWarning = new DevExpress.XtraEditors.LabelControl();
            this.lblWarning = new DevExpress.XtraEditors.LabelControl();
            this.chkCustomRetrievalAllSQLOnce = new DevExpress.XtraEditors.CheckEdit();
            this.speMulti = new DevExpress.XtraEditors.SpinEdit();
            this.chkCustomRetrievalAllSQLTwice = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tlpRowsRetrieved = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.chkCustomExeMethodAllRecords = new DevExpress.XtraEditors.CheckEdit();
            this.chkCustomExeMethodFirstNRow = new DevExpress.XtraEditors.CheckEdit();
            this.speCustomExeMethodFirstNRow = new DevExpress.XtraEditors.SpinEdit();
            this.tlpCustomExemethodRetrieveRowWarning = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.baseTableLayoutPanel3 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.picEdtCustomExeMethodRunOnHelp = new DevExpress.XtraEditors.PictureEdit();
            this.rdgCustomExeMethodRunOn = new Quest.Tuning.Common.DevExpressCtrls.DevExpressRadioGroup();
            this.lblExecutionNon12c = new DevExpress.XtraEditors.LabelControl();
            this.speCustomExeMethodNumRows = new DevExpress.XtraEditors.SpinEdit();
            this.labNumberOf = new DevExpress.XtraEditors.LabelControl();
            this.tblTitleDescription = new System.Windows.Forms.TableLayoutPanel();
            this.lblMainTiltle = new DevExpress.XtraEditors.LabelControl();
            this.lblSubTiltle = new DevExpress.XtraEditors.LabelControl();
            this.tblButtom = new System.Windows.Forms.TableLayoutPanel();
            this.btnStartTestRun = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.btnCancel = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.popupControl = new Quest.Tuning.Common.DevExpressPopupContainerControl(this.components);
            this.pnlPopup = new DevExpress.XtraEditors.PanelControl();
            this.devExpressXtraScrollableControl1 = new Quest.Tuning.Common.DevExpressCtrls.DevExpressXtraScrollableControl();
            this.tblLayout.SuspendLayout();
            this.tblMainBody.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.tlpCustomSettings.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tlpRunTimeRetrieval.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomRetrievalFlushBuffer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFlushWarning)).BeginInit();
            this.pnlFlushWarning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomRetrievalAllSQLOnce.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speMulti.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomRetrievalAllSQLTwice.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tlpRowsRetrieved.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomExeMethodAllRecords.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomExeMethodFirstNRow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speCustomExeMethodFirstNRow.Properties)).BeginInit();
            this.tlpCustomExemethodRetrieveRowWarning.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.baseTableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEdtCustomExeMethodRunOnHelp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdgCustomExeMethodRunOn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speCustomExeMethodNumRows.Properties)).BeginInit();
            this.tblTitleDescription.SuspendLayout();
            this.tblButtom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControl)).BeginInit();
            this.popupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPopup)).BeginInit();
            this.devExpressXtraScrollableControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblLayout
            // 
            resources.ApplyResources(this.tblLayout, "tblLayout");
            this.tblLayout.Controls.Add(this.tblMainBody, 0, 0);
            this.tblLayout.Controls.Add(this.tblButtom, 0, 1);
            this.tblLayout.Name = "tblLayout";
            this.tblLayout.SizeChanged += new System.EventHandler(this.tblLayout_SizeChanged);
            // 
            // tblMainBody
            // 
            resources.ApplyResources(this.tblMainBody, "tblMainBody");
            this.tblMainBody.Controls.Add(this.pnlMain, 0, 1);
            this.tblMainBody.Controls.Add(this.tblTitleDescription, 0, 0);
            this.tblMainBody.Name = "tblMainBody";
            // 
            // pnlMain
            // 
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Controls.Add(this.tlpCustomSettings);
            this.pnlMain.Name = "pnlMain";
            // 
            // tlpCustomSettings
            // 
            resources.ApplyResources(this.tlpCustomSettings, "tlpCustomSettings");
            this.tlpCustomSettings.BackColor = System.Drawing.Color.White;
            this.tlpCustomSettings.Controls.Add(this.pnlBottomPic, 0, 3);
            this.tlpCustomSettings.Controls.Add(this.groupBox6, 0, 2);
            this.tlpCustomSettings.Controls.Add(this.groupBox1, 0, 1);
            this.tlpCustomSettings.Controls.Add(this.groupBox2, 0, 0);
            this.tlpCustomSettings.Name = "tlpCustomSettings";
            // 
            // pnlBottomPic
            // 
            resources.ApplyResources(this.pnlBottomPic, "pnlBottomPic");
            this.pnlBottomPic.Name = "pnlBottomPic";
            // 
            // groupBox6
            // 
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Controls.Add(this.tlpRunTimeRetrieval);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // tlpRunTimeRetrieval
            // 
            resources.ApplyResources(this.tlpRunTimeRetrieval, "tlpRunTimeRetrieval");
            this.tlpRunTimeRetrieval.Controls.Add(this.labelControl1, 0, 0);
            this.tlpRunTimeRetrieval.Controls.Add(this.chkCustomRetrievalFlushBuffer, 0, 3);
            this.tlpRunTimeRetrieval.Controls.Add(this.pnlFlushWarning, 0, 4);
            this.tlpRunTimeRetrieval.Controls.Add(this.chkCustomRetrievalAllSQLOnce, 0, 1);
            this.tlpRunTimeRetrieval.Controls.Add(this.speMulti, 1, 2);
            this.tlpRunTimeRetrieval.Controls.Add(this.chkCustomRetrievalAllSQLTwice, 0, 2);
            this.tlpRunTimeRetrieval.Name = "tlpRunTimeRetrieval";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl1.Appearance.ForeColor")));
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.tlpRunTimeRetrieval.SetColumnSpan(this.labelControl1, 2);
            this.labelControl1.Name = "labelControl1";
            // 
            // chkCustomRetrievalFlushBuffer
            // 
            resources.ApplyResources(this.chkCustomRetrievalFlushBuffer, "chkCustomRetrievalFlushBuffer");
            this.chkCustomRetrievalFlushBuffer.Name = "chkCustomRetrievalFlushBuffer";
            this.chkCustomRetrievalFlushBuffer.Properties.Caption = resources.GetString("chkCustomRetrievalFlushBuffer.Properties.Caption");
            this.chkCustomRetrievalFlushBuffer.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((((DevExpress.XtraEditors.Controls.CheckStyles.Default | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Standard)));
            this.chkCustomRetrievalFlushBuffer.Properties.RadioGroupIndex = 2;
            this.chkCustomRetrievalFlushBuffer.CheckedChanged += new System.EventHandler(this.chkCustomRetrievalFlushBuffer_CheckedChanged);
            // 
            // pnlFlushWarning
            // 
            resources.ApplyResources(this.pnlFlushWarning, "pnlFlushWarning");
            this.pnlFlushWarning.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tlpRunTimeRetrieval.SetColumnSpan(this.pnlFlushWarning, 2);
            this.pnlFlushWarning.Controls.Add(this.lblFlushWarning);
            this.pnlFlushWarning.Controls.Add(this.lblWarning);
            this.pnlFlushWarning.Name = "pnlFlushWarning";
            // 
            // lblFlushWarning
            // 
            this.lblFlushWarning.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblFlushWarning.Appearance.ForeColor")));
            resources.ApplyResources(this.lblFlushWarning, "lblFlushWarning");
            this.lblFlushWarning.Name = "lblFlushWarning";
            // 
            // lblWarning
            // 
            this.lblWarning.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblWarning.Appearance.ForeColor")));
            this.lblWarning.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lblWarning.Appearance.Image")));
            resources.ApplyResources(this.lblWarning, "lblWarning");
            this.lblWarning.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblWarning.Name = "lblWarning";
            // 
            // chkCustomRetrievalAllSQLOnce
            // 
            resources.ApplyResources(this.chkCustomRetrievalAllSQLOnce, "chkCustomRetrievalAllSQLOnce");
            this.chkCustomRetrievalAllSQLOnce.Name = "chkCustomRetrievalAllSQLOnce";
            this.chkCustomRetrievalAllSQLOnce.Properties.Caption = resources.GetString("chkCustomRetrievalAllSQLOnce.Properties.Caption");
            this.chkCustomRetrievalAllSQLOnce.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((((DevExpress.XtraEditors.Controls.CheckStyles.Default | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Standard)));
            this.chkCustomRetrievalAllSQLOnce.Properties.RadioGroupIndex = 2;
            this.chkCustomRetrievalAllSQLOnce.TabStop = false;
            this.chkCustomRetrievalAllSQLOnce.CheckedChanged += new System.EventHandler(this.chkCustomRetrievalAllSQLOnce_CheckedChanged);
            // 
            // speMulti
            // 
            resources.ApplyResources(this.speMulti, "speMulti");
            this.speMulti.Name = "speMulti";
            this.speMulti.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("speMulti.Properties.Buttons"))))});
            this.speMulti.Properties.IsFloatValue = false;
            this.speMulti.Properties.Mask.EditMask = resources.GetString("speMulti.Properties.Mask.EditMask");
            this.speMulti.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.speMulti.Properties.MinValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // chkCustomRetrievalAllSQLTwice
            // 
            resources.ApplyResources(this.chkCustomRetrievalAllSQLTwice, "chkCustomRetrievalAllSQLTwice");
            this.chkCustomRetrievalAllSQLTwice.Name = "chkCustomRetrievalAllSQLTwice";
            this.chkCustomRetrievalAllSQLTwice.Properties.Caption = resources.GetString("chkCustomRetrievalAllSQLTwice.Properties.Caption");
            this.chkCustomRetrievalAllSQLTwice.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((((DevExpress.XtraEditors.Controls.CheckStyles.Default | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Standard)));
            this.chkCustomRetrievalAllSQLTwice.Properties.RadioGroupIndex = 2;
            this.chkCustomRetrievalAllSQLTwice.TabStop = false;
            this.chkCustomRetrievalAllSQLTwice.CheckedChanged += new System.EventHandler(this.chkCustomRetrievalAllSQLTwice_CheckedChanged);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.tlpRowsRetrieved);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tlpRowsRetrieved
            // 
            resources.ApplyResources(this.tlpRowsRetrieved, "tlpRowsRetrieved");
            this.tlpRowsRetrieved.Controls.Add(this.labelControl10, 0, 1);
            this.tlpRowsRetrieved.Controls.Add(this.tableLayoutPanel7, 0, 0);
            this.tlpRowsRetrieved.Controls.Add(this.tlpCustomExemethodRetrieveRowWarning, 0, 3);
            this.tlpRowsRetrieved.Name = "tlpRowsRetrieved";
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl10.Appearance.Image")));
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl10.Name = "labelControl10";
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.chkCustomExeMethodAllRecords, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.chkCustomExeMethodFirstNRow, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.speCustomExeMethodFirstNRow, 1, 1);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // chkCustomExeMethodAllRecords
            // 
            this.tableLayoutPanel7.SetColumnSpan(this.chkCustomExeMethodAllRecords, 2);
            resources.ApplyResources(this.chkCustomExeMethodAllRecords, "chkCustomExeMethodAllRecords");
            this.chkCustomExeMethodAllRecords.Name = "chkCustomExeMethodAllRecords";
            this.chkCustomExeMethodAllRecords.Properties.Caption = resources.GetString("chkCustomExeMethodAllRecords.Properties.Caption");
            this.chkCustomExeMethodAllRecords.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((((DevExpress.XtraEditors.Controls.CheckStyles.Default | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Standard)));
            this.chkCustomExeMethodAllRecords.Properties.RadioGroupIndex = 9;
            this.chkCustomExeMethodAllRecords.TabStop = false;
            // 
            // chkCustomExeMethodFirstNRow
            // 
            resources.ApplyResources(this.chkCustomExeMethodFirstNRow, "chkCustomExeMethodFirstNRow");
            this.chkCustomExeMethodFirstNRow.Name = "chkCustomExeMethodFirstNRow";
            this.chkCustomExeMethodFirstNRow.Properties.Caption = resources.GetString("chkCustomExeMethodFirstNRow.Properties.Caption");
            this.chkCustomExeMethodFirstNRow.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((((DevExpress.XtraEditors.Controls.CheckStyles.Default | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Standard)));
            this.chkCustomExeMethodFirstNRow.Properties.RadioGroupIndex = 9;
            this.chkCustomExeMethodFirstNRow.CheckedChanged += new System.EventHandler(this.chkCustomMethodLimitRow_CheckedChanged);
            // 
            // speCustomExeMethodFirstNRow
            // 
            resources.ApplyResources(this.speCustomExeMethodFirstNRow, "speCustomExeMethodFirstNRow");
            this.speCustomExeMethodFirstNRow.Name = "speCustomExeMethodFirstNRow";
            this.speCustomExeMethodFirstNRow.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speCustomExeMethodFirstNRow.Properties.IsFloatValue = false;
            this.speCustomExeMethodFirstNRow.Properties.Mask.EditMask = resources.GetString("speCustomExeMethodFirstNRow.Properties.Mask.EditMask");
            this.speCustomExeMethodFirstNRow.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.speCustomExeMethodFirstNRow.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // tlpCustomExemethodRetrieveRowWarning
            // 
            resources.ApplyResources(this.tlpCustomExemethodRetrieveRowWarning, "tlpCustomExemethodRetrieveRowWarning");
            this.tlpCustomExemethodRetrieveRowWarning.Controls.Add(this.labelControl22, 0, 1);
            this.tlpCustomExemethodRetrieveRowWarning.Controls.Add(this.labelControl17, 0, 0);
            this.tlpCustomExemethodRetrieveRowWarning.Name = "tlpCustomExemethodRetrieveRowWarning";
            // 
            // labelControl22
            // 
            this.labelControl22.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl22.Appearance.ForeColor")));
            resources.ApplyResources(this.labelControl22, "labelControl22");
            this.labelControl22.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl22.Name = "labelControl22";
            // 
            // labelControl17
            // 
            this.labelControl17.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl17.Appearance.ForeColor")));
            this.labelControl17.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl17.Appearance.Image")));
            resources.ApplyResources(this.labelControl17, "labelControl17");
            this.labelControl17.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl17.Name = "labelControl17";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.baseTableLayoutPanel3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // baseTableLayoutPanel3
            // 
            resources.ApplyResources(this.baseTableLayoutPanel3, "baseTableLayoutPanel3");
            this.baseTableLayoutPanel3.Controls.Add(this.picEdtCustomExeMethodRunOnHelp, 1, 0);
            this.baseTableLayoutPanel3.Controls.Add(this.rdgCustomExeMethodRunOn, 0, 1);
            this.baseTableLayoutPanel3.Controls.Add(this.lblExecutionNon12c, 0, 0);
            this.baseTableLayoutPanel3.Controls.Add(this.speCustomExeMethodNumRows, 2, 2);
            this.baseTableLayoutPanel3.Controls.Add(this.labNumberOf, 0, 2);
            this.baseTableLayoutPanel3.Name = "baseTableLayoutPanel3";
            // 
            // picEdtCustomExeMethodRunOnHelp
            // 
            this.picEdtCustomExeMethodRunOnHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.picEdtCustomExeMethodRunOnHelp, "picEdtCustomExeMethodRunOnHelp");
            this.picEdtCustomExeMethodRunOnHelp.Name = "picEdtCustomExeMethodRunOnHelp";
            this.picEdtCustomExeMethodRunOnHelp.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picEdtCustomExeMethodRunOnHelp.Properties.ReadOnly = true;
            this.picEdtCustomExeMethodRunOnHelp.Properties.ShowMenu = false;
            this.picEdtCustomExeMethodRunOnHelp.Properties.ZoomAccelerationFactor = 1D;
            this.picEdtCustomExeMethodRunOnHelp.TabStop = true;
            this.picEdtCustomExeMethodRunOnHelp.Click += new System.EventHandler(this.picEdtCustomExeMethodRunOnHelp_Click);
            this.picEdtCustomExeMethodRunOnHelp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.picEdtCustomExeMethodRunOnHelp_KeyDown);
            // 
            // rdgCustomExeMethodRunOn
            // 
            resources.ApplyResources(this.rdgCustomExeMethodRunOn, "rdgCustomExeMethodRunOn");
            this.rdgCustomExeMethodRunOn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.baseTableLayoutPanel3.SetColumnSpan(this.rdgCustomExeMethodRunOn, 3);
            this.rdgCustomExeMethodRunOn.Name = "rdgCustomExeMethodRunOn";
            this.rdgCustomExeMethodRunOn.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("rdgCustomExeMethodRunOn.Properties.Appearance.BackColor")));
            this.rdgCustomExeMethodRunOn.Properties.Appearance.Options.UseBackColor = true;
            this.rdgCustomExeMethodRunOn.Properties.Appearance.Options.UseFont = true;
            this.rdgCustomExeMethodRunOn.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rdgCustomExeMethodRunOn.Properties.Columns = 1;
            this.rdgCustomExeMethodRunOn.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetString("rdgCustomExeMethodRunOn.Properties.Items"))), resources.GetString("rdgCustomExeMethodRunOn.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("rdgCustomExeMethodRunOn.Properties.Items2"), resources.GetString("rdgCustomExeMethodRunOn.Properties.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetString("rdgCustomExeMethodRunOn.Properties.Items4"))), resources.GetString("rdgCustomExeMethodRunOn.Properties.Items5"))});
            this.rdgCustomExeMethodRunOn.Spacing = new System.Drawing.Point(6, 20);
            this.rdgCustomExeMethodRunOn.SelectedIndexChanged += new System.EventHandler(this.rdgCustomMethodRunOn_SelectedIndexChanged);
            // 
            // lblExecutionNon12c
            // 
            resources.ApplyResources(this.lblExecutionNon12c, "lblExecutionNon12c");
            this.lblExecutionNon12c.Name = "lblExecutionNon12c";
            // 
            // speCustomExeMethodNumRows
            // 
            resources.ApplyResources(this.speCustomExeMethodNumRows, "speCustomExeMethodNumRows");
            this.speCustomExeMethodNumRows.Name = "speCustomExeMethodNumRows";
            this.speCustomExeMethodNumRows.Properties.Appearance.Options.UseTextOptions = true;
            this.speCustomExeMethodNumRows.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.speCustomExeMethodNumRows.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speCustomExeMethodNumRows.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.speCustomExeMethodNumRows.Properties.Mask.EditMask = resources.GetString("speCustomExeMethodNumRows.Properties.Mask.EditMask");
            this.speCustomExeMethodNumRows.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("speCustomExeMethodNumRows.Properties.Mask.UseMaskAsDisplayFormat")));
            this.speCustomExeMethodNumRows.Properties.MaxValue = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.speCustomExeMethodNumRows.Properties.MinValue = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // labNumberOf
            // 
            resources.ApplyResources(this.labNumberOf, "labNumberOf");
            this.baseTableLayoutPanel3.SetColumnSpan(this.labNumberOf, 2);
            this.labNumberOf.Name = "labNumberOf";
            // 
            // tblTitleDescription
            // 
            resources.ApplyResources(this.tblTitleDescription, "tblTitleDescription");
            this.tblTitleDescription.BackColor = System.Drawing.Color.White;
            this.tblTitleDescription.Controls.Add(this.lblMainTiltle, 0, 0);
            this.tblTitleDescription.Controls.Add(this.lblSubTiltle, 1, 0);
            this.tblTitleDescription.Name = "tblTitleDescription";
            this.tblTitleDescription.SizeChanged += new System.EventHandler(this.tblTitleDescription_SizeChanged);
            // 
            // lblMainTiltle
            // 
            this.lblMainTiltle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblMainTiltle.Appearance.Font")));
            this.lblMainTiltle.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblMainTiltle.Appearance.ForeColor")));
            resources.ApplyResources(this.lblMainTiltle, "lblMainTiltle");
            this.lblMainTiltle.Name = "lblMainTiltle";
            // 
            // lblSubTiltle
            // 
            this.lblSubTiltle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblSubTiltle.Appearance.Font")));
            this.lblSubTiltle.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblSubTiltle.Appearance.ForeColor")));
            resources.ApplyResources(this.lblSubTiltle, "lblSubTiltle");
            this.lblSubTiltle.Name = "lblSubTiltle";
            // 
            // tblButtom
            // 
            this.tblButtom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(138)))), ((int)(((byte)(181)))));
            resources.ApplyResources(this.tblButtom, "tblButtom");
            this.tblButtom.Controls.Add(this.btnStartTestRun, 2, 0);
            this.tblButtom.Controls.Add(this.btnCancel, 3, 0);
            this.tblButtom.Name = "tblButtom";
            // 
            // btnStartTestRun
            // 
            resources.ApplyResources(this.btnStartTestRun, "btnStartTestRun");
            this.btnStartTestRun.Name = "btnStartTestRun";
            this.btnStartTestRun.Click += new System.EventHandler(this.btnStartTestRun_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // popupControl
            // 
            this.popupControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("popupControl.Appearance.BackColor")));
            this.popupControl.Appearance.Options.UseBackColor = true;
            this.popupControl.AutoSetPopupFormMinWidth = false;
            this.popupControl.Controls.Add(this.pnlPopup);
            this.popupControl.CustomPopupFormBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
            resources.ApplyResources(this.popupControl, "popupControl");
            this.popupControl.Name = "popupControl";
            this.popupControl.PopupFormMinSize = new System.Drawing.Size(75, 27);
            this.popupControl.PopupFormSize = new System.Drawing.Size(75, 27);
            this.popupControl.PopupSizeable = false;
            this.popupControl.ShowPopupCloseButton = false;
            // 
            // pnlPopup
            // 
            this.pnlPopup.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlPopup.Appearance.BackColor")));
            this.pnlPopup.Appearance.Options.UseBackColor = true;
            this.pnlPopup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.pnlPopup, "pnlPopup");
            this.pnlPopup.Name = "pnlPopup";
            // 
            // devExpressXtraScrollableControl1
            // 
            this.devExpressXtraScrollableControl1.Controls.Add(this.tblLayout);
            resources.ApplyResources(this.devExpressXtraScrollableControl1, "devExpressXtraScrollableControl1");
            this.devExpressXtraScrollableControl1.Name = "devExpressXtraScrollableControl1";
            this.devExpressXtraScrollableControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.devExpressXtraScrollableControl1_KeyDown);
            // 
            // frmTestingRunCurrentSettings
            // 
            this.AcceptButton = this.btnStartTestRun;
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("frmTestingRunCurrentSettings.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.devExpressXtraScrollableControl1);
            this.Controls.Add(this.popupControl);
            this.LookAndFeel.SkinName = "Seven Classic";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTestingRunCurrentSettings";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTestingRunSettings_FormClosing);
            this.Load += new System.EventHandler(this.frmTestingRunSettings_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTestingRunCurrentSettings_KeyDown);
            this.tblLayout.ResumeLayout(false);
            this.tblLayout.PerformLayout();
            this.tblMainBody.ResumeLayout(false);
            this.tblMainBody.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.tlpCustomSettings.ResumeLayout(false);
            this.tlpCustomSettings.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tlpRunTimeRetrieval.ResumeLayout(false);
            this.tlpRunTimeRetrieval.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomRetrievalFlushBuffer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFlushWarning)).EndInit();
            this.pnlFlushWarning.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomRetrievalAllSQLOnce.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speMulti.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomRetrievalAllSQLTwice.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tlpRowsRetrieved.ResumeLayout(false);
            this.tlpRowsRetrieved.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomExeMethodAllRecords.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCustomExeMethodFirstNRow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speCustomExeMethodFirstNRow.Properties)).EndInit();
            this.tlpCustomExemethodRetrieveRowWarning.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.baseTableLayoutPanel3.ResumeLayout(false);
            this.baseTableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEdtCustomExeMethodRunOnHelp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdgCustomExeMethodRunOn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speCustomExeMethodNumRows.Properties)).EndInit();
            this.tblTitleDescription.ResumeLayout(false);
            this.tblTitleDescription.PerformLayout();
            this.tblButtom.ResumeLayout(false);
            this.tblButtom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControl)).EndInit();
            this.popupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlPopup)).EndInit();
            this.devExpressXtraScrollableControl1.ResumeLayout(false);
            this.devExpressXtraScrollableControl1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblLayout;
        private System.Windows.Forms.TableLayoutPanel tblButtom;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnStartTestRun;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnCancel;
        private System.Windows.Forms.TableLayoutPanel tblMainBody;
        private System.Windows.Forms.TableLayoutPanel tblTitleDescription;
        private DevExpress.XtraEditors.LabelControl lblMainTiltle;
        private DevExpress.XtraEditors.LabelControl lblSubTiltle;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tlpRowsRetrieved;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private DevExpress.XtraEditors.CheckEdit chkCustomExeMethodFirstNRow;
        private DevExpress.XtraEditors.SpinEdit speCustomExeMethodFirstNRow;
        private System.Windows.Forms.Panel pnlBottomPic;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TableLayoutPanel tlpRunTimeRetrieval;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit chkCustomRetrievalAllSQLOnce;
        private DevExpress.XtraEditors.CheckEdit chkCustomRetrievalAllSQLTwice;
        private DevExpress.XtraEditors.CheckEdit chkCustomRetrievalFlushBuffer;
        private DevExpress.XtraEditors.LabelControl lblWarning;
        private System.Windows.Forms.TableLayoutPanel tlpCustomExemethodRetrieveRowWarning;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.CheckEdit chkCustomExeMethodAllRecords;
        private System.Windows.Forms.GroupBox groupBox2;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel3;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressRadioGroup rdgCustomExeMethodRunOn;
        private DevExpress.XtraEditors.LabelControl lblExecutionNon12c;
        private DevExpress.XtraEditors.SpinEdit speCustomExeMethodNumRows;
        private DevExpress.XtraEditors.LabelControl labNumberOf;
        private DevExpress.XtraEditors.PanelControl pnlFlushWarning;
        private DevExpress.XtraEditors.LabelControl lblFlushWarning;
        private Quest.Tuning.Common.DevExpressPopupContainerControl popupControl;
        private DevExpress.XtraEditors.PanelControl pnlPopup;
        private DevExpress.XtraEditors.SpinEdit speMulti;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressXtraScrollableControl devExpressXtraScrollableControl1;
        private Quest.Tuning.Common.BaseTableLayoutPanel tlpCustomSettings;
        private DevExpress.XtraEditors.PictureEdit picEdtCustomExeMethodRunOnHelp;
    }
}
