namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun
{
  partial class ucResultSummary
  {
    private System.ComponentModel.IContainer components;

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
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucResultSummary));
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
      this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
      this.lblTestRunMethodValue = new DevExpress.XtraEditors.LabelControl();
      this.lblLastConn = new DevExpress.XtraEditors.LabelControl();
      this.flpNumberOfAlt = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
      this.lblNumberOfAltValue = new DevExpress.XtraEditors.LabelControl();
      this.hypEditSQL = new Quest.Tuning.Common.DevExpressHyperLinkEdit(this.components);
      this.flpNumberOfBindSets = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
      this.lblNumberOfBindSetsValue = new DevExpress.XtraEditors.LabelControl();
      this.hypEditBind = new Quest.Tuning.Common.DevExpressHyperLinkEdit(this.components);
      this.lblNumberOfAlt = new DevExpress.XtraEditors.LabelControl();
      this.lblNumberOfBindSets = new DevExpress.XtraEditors.LabelControl();
      this.lblLatestTestRunMethod = new DevExpress.XtraEditors.LabelControl();
      this.lblSessionInfo = new DevExpress.XtraEditors.LabelControl();
      this.flpCurrentRunning = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
      this.flpExecutingInfo = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
      this.tlpOverallProgress = new Quest.Tuning.Common.BaseTableLayoutPanel();
      this.edtRemainingSQL = new Quest.Tuning.Common.DevExpressRichTextEdit();
      this.btnAbortAll = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
      this.flpOverallProgress = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
      this.barProgress = new DevExpress.XtraEditors.MarqueeProgressBarControl();
      this.tlpCurrentProgress = new Quest.Tuning.Common.BaseTableLayoutPanel();
      this.edtCurrentExecutingStageAndTime = new Quest.Tuning.Common.DevExpressRichTextEdit();
      this.btnAboutCurrent = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
      this.flpCurrentExecutingAltAndBind = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
      this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
      this.lnkCurrentAlt = new Quest.Tuning.Common.DevExpressHyperLinkEdit(this.components);
      this.lblHyphen = new DevExpress.XtraEditors.LabelControl();
      this.lnkCurrentBindSet = new Quest.Tuning.Common.DevExpressHyperLinkEdit(this.components);
      this.flpMainStatus = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
      this.imgStatus = new DevExpress.XtraEditors.PictureEdit();
      this.lblMainStatus = new DevExpress.XtraEditors.LabelControl();
      this.lnkBestAltName = new Quest.Tuning.Common.DevExpressHyperLinkEdit(this.components);
      this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
      this.lblLastConnValue = new DevExpress.XtraEditors.LabelControl();
      this.timer1 = new System.Windows.Forms.Timer(this.components);
      this.baseTableLayoutPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
      this.panelControl2.SuspendLayout();
      this.flpNumberOfAlt.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.hypEditSQL.Properties)).BeginInit();
      this.flpNumberOfBindSets.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.hypEditBind.Properties)).BeginInit();
      this.flpExecutingInfo.SuspendLayout();
      this.tlpOverallProgress.SuspendLayout();
      this.flpOverallProgress.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.barProgress.Properties)).BeginInit();
      this.tlpCurrentProgress.SuspendLayout();
      this.flpCurrentExecutingAltAndBind.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lnkCurrentAlt.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lnkCurrentBindSet.Properties)).BeginInit();
      this.flpMainStatus.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.imgStatus.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lnkBestAltName.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
      this.panelControl1.SuspendLayout();
      this.SuspendLayout();
      // 
      // imageList1
      // 
      this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
      this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
      this.imageList1.Images.SetKeyName(0, "qso_Abort.png");
      this.imageList1.Images.SetKeyName(1, "qso_AbortCurrent.png");
      this.imageList1.Images.SetKeyName(2, "qso_working.gif");
      // 
      // baseTableLayoutPanel1
      // 
      resources.ApplyResources(this.baseTableLayoutPanel1, "baseTableLayoutPanel1");
      this.baseTableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
      this.baseTableLayoutPanel1.Controls.Add(this.panelControl2, 2, 8);
      this.baseTableLayoutPanel1.Controls.Add(this.lblLastConn, 0, 7);
      this.baseTableLayoutPanel1.Controls.Add(this.flpNumberOfAlt, 2, 5);
      this.baseTableLayoutPanel1.Controls.Add(this.flpNumberOfBindSets, 2, 6);
      this.baseTableLayoutPanel1.Controls.Add(this.lblNumberOfAlt, 0, 5);
      this.baseTableLayoutPanel1.Controls.Add(this.lblNumberOfBindSets, 0, 6);
      this.baseTableLayoutPanel1.Controls.Add(this.lblLatestTestRunMethod, 0, 8);
      this.baseTableLayoutPanel1.Controls.Add(this.lblSessionInfo, 0, 4);
      this.baseTableLayoutPanel1.Controls.Add(this.flpCurrentRunning, 2, 2);
      this.baseTableLayoutPanel1.Controls.Add(this.flpExecutingInfo, 0, 1);
      this.baseTableLayoutPanel1.Controls.Add(this.flpMainStatus, 0, 0);
      this.baseTableLayoutPanel1.Controls.Add(this.panelControl1, 2, 7);
      this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
      // 
      // panelControl2
      // 
      resources.ApplyResources(this.panelControl2, "panelControl2");
      this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControl2.Controls.Add(this.lblTestRunMethodValue);
      this.panelControl2.Name = "panelControl2";
      // 
      // lblTestRunMethodValue
      // 
      this.lblTestRunMethodValue.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblTestRunMethodValue.Appearance.ForeColor")));
      resources.ApplyResources(this.lblTestRunMethodValue, "lblTestRunMethodValue");
      this.lblTestRunMethodValue.Name = "lblTestRunMethodValue";
      // 
      // lblLastConn
      // 
      resources.ApplyResources(this.lblLastConn, "lblLastConn");
      this.lblLastConn.Name = "lblLastConn";
      // 
      // flpNumberOfAlt
      // 
      resources.ApplyResources(this.flpNumberOfAlt, "flpNumberOfAlt");
      this.flpNumberOfAlt.Controls.Add(this.lblNumberOfAltValue);
      this.flpNumberOfAlt.Controls.Add(this.hypEditSQL);
      this.flpNumberOfAlt.Name = "flpNumberOfAlt";
      this.flpNumberOfAlt.TabStop = true;
      // 
      // lblNumberOfAltValue
      // 
      this.lblNumberOfAltValue.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lblNumberOfAltValue.Appearance.BackColor")));
      this.lblNumberOfAltValue.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblNumberOfAltValue.Appearance.ForeColor")));
      resources.ApplyResources(this.lblNumberOfAltValue, "lblNumberOfAltValue");
      this.lblNumberOfAltValue.Name = "lblNumberOfAltValue";
      // 
      // hypEditSQL
      // 
      resources.ApplyResources(this.hypEditSQL, "hypEditSQL");
      this.hypEditSQL.Cursor = System.Windows.Forms.Cursors.Hand;
      this.hypEditSQL.Name = "hypEditSQL";
      this.hypEditSQL.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hypEditSQL.Properties.Appearance.BackColor")));
      this.hypEditSQL.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("hypEditSQL.Properties.Appearance.Font")));
      this.hypEditSQL.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hypEditSQL.Properties.Appearance.ForeColor")));
      this.hypEditSQL.Properties.Appearance.Options.UseBackColor = true;
      this.hypEditSQL.Properties.Appearance.Options.UseFont = true;
      this.hypEditSQL.Properties.Appearance.Options.UseForeColor = true;
      this.hypEditSQL.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.hypEditSQL.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
      this.hypEditSQL.UseParentColorIfTransparent = true;
      this.hypEditSQL.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hypEditSQL_OpenLink);
      // 
      // flpNumberOfBindSets
      // 
      resources.ApplyResources(this.flpNumberOfBindSets, "flpNumberOfBindSets");
      this.flpNumberOfBindSets.Controls.Add(this.lblNumberOfBindSetsValue);
      this.flpNumberOfBindSets.Controls.Add(this.hypEditBind);
      this.flpNumberOfBindSets.Name = "flpNumberOfBindSets";
      this.flpNumberOfBindSets.TabStop = true;
      // 
      // lblNumberOfBindSetsValue
      // 
      this.lblNumberOfBindSetsValue.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lblNumberOfBindSetsValue.Appearance.BackColor")));
      this.lblNumberOfBindSetsValue.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblNumberOfBindSetsValue.Appearance.ForeColor")));
      resources.ApplyResources(this.lblNumberOfBindSetsValue, "lblNumberOfBindSetsValue");
      this.lblNumberOfBindSetsValue.Name = "lblNumberOfBindSetsValue";
      // 
      // hypEditBind
      // 
      resources.ApplyResources(this.hypEditBind, "hypEditBind");
      this.hypEditBind.Cursor = System.Windows.Forms.Cursors.Hand;
      this.hypEditBind.Name = "hypEditBind";
      this.hypEditBind.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hypEditBind.Properties.Appearance.BackColor")));
      this.hypEditBind.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("hypEditBind.Properties.Appearance.Font")));
      this.hypEditBind.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hypEditBind.Properties.Appearance.ForeColor")));
      this.hypEditBind.Properties.Appearance.Options.UseBackColor = true;
      this.hypEditBind.Properties.Appearance.Options.UseFont = true;
      this.hypEditBind.Properties.Appearance.Options.UseForeColor = true;
      this.hypEditBind.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.hypEditBind.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
      this.hypEditBind.UseParentColorIfTransparent = true;
      this.hypEditBind.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hypEditBind_OpenLink);
      // 
      // lblNumberOfAlt
      // 
      resources.ApplyResources(this.lblNumberOfAlt, "lblNumberOfAlt");
      this.lblNumberOfAlt.Name = "lblNumberOfAlt";
      // 
      // lblNumberOfBindSets
      // 
      resources.ApplyResources(this.lblNumberOfBindSets, "lblNumberOfBindSets");
      this.lblNumberOfBindSets.Name = "lblNumberOfBindSets";
      // 
      // lblLatestTestRunMethod
      // 
      resources.ApplyResources(this.lblLatestTestRunMethod, "lblLatestTestRunMethod");
      this.lblLatestTestRunMethod.Name = "lblLatestTestRunMethod";
      // 
      // lblSessionInfo
      // 
      this.lblSessionInfo.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblSessionInfo.Appearance.Font")));
      this.lblSessionInfo.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblSessionInfo.Appearance.ForeColor")));
      resources.ApplyResources(this.lblSessionInfo, "lblSessionInfo");
      this.lblSessionInfo.Name = "lblSessionInfo";
      // 
      // flpCurrentRunning
      // 
      resources.ApplyResources(this.flpCurrentRunning, "flpCurrentRunning");
      this.flpCurrentRunning.Name = "flpCurrentRunning";
      // 
      // flpExecutingInfo
      // 
      resources.ApplyResources(this.flpExecutingInfo, "flpExecutingInfo");
      this.baseTableLayoutPanel1.SetColumnSpan(this.flpExecutingInfo, 3);
      this.flpExecutingInfo.Controls.Add(this.tlpOverallProgress);
      this.flpExecutingInfo.Controls.Add(this.tlpCurrentProgress);
      this.flpExecutingInfo.Name = "flpExecutingInfo";
      // 
      // tlpOverallProgress
      // 
      resources.ApplyResources(this.tlpOverallProgress, "tlpOverallProgress");
      this.tlpOverallProgress.Controls.Add(this.edtRemainingSQL, 0, 0);
      this.tlpOverallProgress.Controls.Add(this.btnAbortAll, 1, 1);
      this.tlpOverallProgress.Controls.Add(this.flpOverallProgress, 0, 1);
      this.tlpOverallProgress.Name = "tlpOverallProgress";
      // 
      // edtRemainingSQL
      // 
      this.edtRemainingSQL.AllowFocus = false;
      resources.ApplyResources(this.edtRemainingSQL, "edtRemainingSQL");
      this.edtRemainingSQL.BackColor = System.Drawing.Color.MintCream;
      this.edtRemainingSQL.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.tlpOverallProgress.SetColumnSpan(this.edtRemainingSQL, 2);
      this.edtRemainingSQL.LinkFontSize = 17;
      this.edtRemainingSQL.Name = "edtRemainingSQL";
      this.edtRemainingSQL.ReadOnly = true;
      this.edtRemainingSQL.TabStop = false;
      // 
      // btnAbortAll
      // 
      resources.ApplyResources(this.btnAbortAll, "btnAbortAll");
      this.btnAbortAll.ImageIndex = 0;
      this.btnAbortAll.ImageList = this.imageList1;
      this.btnAbortAll.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
      this.btnAbortAll.Name = "btnAbortAll";
      this.btnAbortAll.Click += new System.EventHandler(this.btnAbortAll_Click);
      // 
      // flpOverallProgress
      // 
      resources.ApplyResources(this.flpOverallProgress, "flpOverallProgress");
      this.flpOverallProgress.Controls.Add(this.barProgress);
      this.flpOverallProgress.Name = "flpOverallProgress";
      // 
      // barProgress
      // 
      resources.ApplyResources(this.barProgress, "barProgress");
      this.barProgress.Name = "barProgress";
      this.barProgress.Properties.EndColor = System.Drawing.Color.DeepSkyBlue;
      this.barProgress.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      this.barProgress.Properties.LookAndFeel.UseWindowsXPTheme = true;
      this.barProgress.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Broken;
      this.barProgress.Properties.StartColor = System.Drawing.Color.DeepSkyBlue;
      // 
      // tlpCurrentProgress
      // 
      resources.ApplyResources(this.tlpCurrentProgress, "tlpCurrentProgress");
      this.tlpCurrentProgress.Controls.Add(this.edtCurrentExecutingStageAndTime, 0, 1);
      this.tlpCurrentProgress.Controls.Add(this.btnAboutCurrent, 1, 1);
      this.tlpCurrentProgress.Controls.Add(this.flpCurrentExecutingAltAndBind, 0, 0);
      this.tlpCurrentProgress.Name = "tlpCurrentProgress";
      // 
      // edtCurrentExecutingStageAndTime
      // 
      this.edtCurrentExecutingStageAndTime.AllowFocus = false;
      resources.ApplyResources(this.edtCurrentExecutingStageAndTime, "edtCurrentExecutingStageAndTime");
      this.edtCurrentExecutingStageAndTime.BackColor = System.Drawing.Color.MintCream;
      this.edtCurrentExecutingStageAndTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.edtCurrentExecutingStageAndTime.LinkFontSize = 17;
      this.edtCurrentExecutingStageAndTime.Name = "edtCurrentExecutingStageAndTime";
      this.edtCurrentExecutingStageAndTime.ReadOnly = true;
      this.edtCurrentExecutingStageAndTime.TabStop = false;
      this.edtCurrentExecutingStageAndTime.Resize += new System.EventHandler(this.edtCurrentExecutingStageAndTime_Resize);
      // 
      // btnAboutCurrent
      // 
      resources.ApplyResources(this.btnAboutCurrent, "btnAboutCurrent");
      this.btnAboutCurrent.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("btnAboutCurrent.Appearance.BorderColor")));
      this.btnAboutCurrent.Appearance.Options.UseBorderColor = true;
      this.btnAboutCurrent.ImageIndex = 1;
      this.btnAboutCurrent.ImageList = this.imageList1;
      this.btnAboutCurrent.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
      this.btnAboutCurrent.Name = "btnAboutCurrent";
      this.btnAboutCurrent.Click += new System.EventHandler(this.btnAboutCurrent_Click);
      // 
      // flpCurrentExecutingAltAndBind
      // 
      resources.ApplyResources(this.flpCurrentExecutingAltAndBind, "flpCurrentExecutingAltAndBind");
      this.tlpCurrentProgress.SetColumnSpan(this.flpCurrentExecutingAltAndBind, 2);
      this.flpCurrentExecutingAltAndBind.Controls.Add(this.pictureEdit1);
      this.flpCurrentExecutingAltAndBind.Controls.Add(this.lnkCurrentAlt);
      this.flpCurrentExecutingAltAndBind.Controls.Add(this.lblHyphen);
      this.flpCurrentExecutingAltAndBind.Controls.Add(this.lnkCurrentBindSet);
      this.flpCurrentExecutingAltAndBind.Name = "flpCurrentExecutingAltAndBind";
      // 
      // pictureEdit1
      // 
      resources.ApplyResources(this.pictureEdit1, "pictureEdit1");
      this.pictureEdit1.Name = "pictureEdit1";
      this.pictureEdit1.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit1.Properties.Appearance.BackColor")));
      this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
      this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      // 
      // lnkCurrentAlt
      // 
      resources.ApplyResources(this.lnkCurrentAlt, "lnkCurrentAlt");
      this.lnkCurrentAlt.Cursor = System.Windows.Forms.Cursors.Hand;
      this.lnkCurrentAlt.Name = "lnkCurrentAlt";
      this.lnkCurrentAlt.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lnkCurrentAlt.Properties.Appearance.BackColor")));
      this.lnkCurrentAlt.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lnkCurrentAlt.Properties.Appearance.ForeColor")));
      this.lnkCurrentAlt.Properties.Appearance.Options.UseBackColor = true;
      this.lnkCurrentAlt.Properties.Appearance.Options.UseFont = true;
      this.lnkCurrentAlt.Properties.Appearance.Options.UseForeColor = true;
      this.lnkCurrentAlt.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.lnkCurrentAlt.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
      this.lnkCurrentAlt.UseParentColorIfTransparent = true;
      this.lnkCurrentAlt.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.lnkCurrentAlt_OpenLink);
      // 
      // lblHyphen
      // 
      this.lblHyphen.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lblHyphen.Appearance.BackColor")));
      resources.ApplyResources(this.lblHyphen, "lblHyphen");
      this.lblHyphen.Name = "lblHyphen";
      // 
      // lnkCurrentBindSet
      // 
      resources.ApplyResources(this.lnkCurrentBindSet, "lnkCurrentBindSet");
      this.lnkCurrentBindSet.Cursor = System.Windows.Forms.Cursors.Hand;
      this.lnkCurrentBindSet.Name = "lnkCurrentBindSet";
      this.lnkCurrentBindSet.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lnkCurrentBindSet.Properties.Appearance.BackColor")));
      this.lnkCurrentBindSet.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lnkCurrentBindSet.Properties.Appearance.ForeColor")));
      this.lnkCurrentBindSet.Properties.Appearance.Options.UseBackColor = true;
      this.lnkCurrentBindSet.Properties.Appearance.Options.UseFont = true;
      this.lnkCurrentBindSet.Properties.Appearance.Options.UseForeColor = true;
      this.lnkCurrentBindSet.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.lnkCurrentBindSet.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
      this.lnkCurrentBindSet.UseParentColorIfTransparent = true;
      this.lnkCurrentBindSet.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.lnkCurrentBindSet_OpenLink);
      // 
      // flpMainStatus
      // 
      resources.ApplyResources(this.flpMainStatus, "flpMainStatus");
      this.flpMainStatus.BackColor = System.Drawing.Color.Transparent;
      this.baseTableLayoutPanel1.SetColumnSpan(this.flpMainStatus, 3);
      this.flpMainStatus.Controls.Add(this.imgStatus);
      this.flpMainStatus.Controls.Add(this.lblMainStatus);
      this.flpMainStatus.Controls.Add(this.lnkBestAltName);
      this.flpMainStatus.Name = "flpMainStatus";
      this.flpMainStatus.TabStop = true;
      // 
      // imgStatus
      // 
      resources.ApplyResources(this.imgStatus, "imgStatus");
      this.imgStatus.Name = "imgStatus";
      this.imgStatus.Properties.AllowFocused = false;
      this.imgStatus.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("imgStatus.Properties.Appearance.BackColor")));
      this.imgStatus.Properties.Appearance.Options.UseBackColor = true;
      this.imgStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.imgStatus.Properties.ReadOnly = true;
      this.imgStatus.Properties.ShowMenu = false;
      this.imgStatus.EditValueChanged += new System.EventHandler(this.imgStatus_EditValueChanged);
      // 
      // lblMainStatus
      // 
      resources.ApplyResources(this.lblMainStatus, "lblMainStatus");
      this.lblMainStatus.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblMainStatus.Appearance.Font")));
      this.lblMainStatus.Name = "lblMainStatus";
      // 
      // lnkBestAltName
      // 
      resources.ApplyResources(this.lnkBestAltName, "lnkBestAltName");
      this.lnkBestAltName.Cursor = System.Windows.Forms.Cursors.Hand;
      this.lnkBestAltName.Name = "lnkBestAltName";
      this.lnkBestAltName.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lnkBestAltName.Properties.Appearance.BackColor")));
      this.lnkBestAltName.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lnkBestAltName.Properties.Appearance.Font")));
      this.lnkBestAltName.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lnkBestAltName.Properties.Appearance.ForeColor")));
      this.lnkBestAltName.Properties.Appearance.Options.UseBackColor = true;
      this.lnkBestAltName.Properties.Appearance.Options.UseFont = true;
      this.lnkBestAltName.Properties.Appearance.Options.UseForeColor = true;
      this.lnkBestAltName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.lnkBestAltName.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
      this.lnkBestAltName.UseParentColorIfTransparent = true;
      this.lnkBestAltName.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.lnkBestAltName_OpenLink);
      // 
      // panelControl1
      // 
      resources.ApplyResources(this.panelControl1, "panelControl1");
      this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControl1.Controls.Add(this.lblLastConnValue);
      this.panelControl1.Name = "panelControl1";
      // 
      // lblLastConnValue
      // 
      this.lblLastConnValue.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblLastConnValue.Appearance.ForeColor")));
      resources.ApplyResources(this.lblLastConnValue, "lblLastConnValue");
      this.lblLastConnValue.Name = "lblLastConnValue";
      // 
      // timer1
      // 
      this.timer1.Interval = 400;
      this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
      // 
      // ucResultSummary
      // 
      this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucResultSummary.Appearance.BackColor")));
      this.Appearance.Options.UseBackColor = true;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.baseTableLayoutPanel1);
      this.DoubleBuffered = true;
      this.Name = "ucResultSummary";
      this.baseTableLayoutPanel1.ResumeLayout(false);
      this.baseTableLayoutPanel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
      this.panelControl2.ResumeLayout(false);
      this.flpNumberOfAlt.ResumeLayout(false);
      this.flpNumberOfAlt.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.hypEditSQL.Properties)).EndInit();
      this.flpNumberOfBindSets.ResumeLayout(false);
      this.flpNumberOfBindSets.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.hypEditBind.Properties)).EndInit();
      this.flpExecutingInfo.ResumeLayout(false);
      this.flpExecutingInfo.PerformLayout();
      this.tlpOverallProgress.ResumeLayout(false);
      this.tlpOverallProgress.PerformLayout();
      this.flpOverallProgress.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.barProgress.Properties)).EndInit();
      this.tlpCurrentProgress.ResumeLayout(false);
      this.tlpCurrentProgress.PerformLayout();
      this.flpCurrentExecutingAltAndBind.ResumeLayout(false);
      this.flpCurrentExecutingAltAndBind.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lnkCurrentAlt.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lnkCurrentBindSet.Properties)).EndInit();
      this.flpMainStatus.ResumeLayout(false);
      this.flpMainStatus.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.imgStatus.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lnkBestAltName.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
      this.panelControl1.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    private Quest.Tuning.Common.DevExpressHyperLinkEdit hypEditSQL;
    private Quest.Tuning.Common.DevExpressHyperLinkEdit hypEditBind;
    private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel1;
    private Quest.Tuning.Common.VSFlowLayoutPanel flpNumberOfAlt;
    private DevExpress.XtraEditors.LabelControl lblNumberOfAltValue;
    private Quest.Tuning.Common.VSFlowLayoutPanel flpNumberOfBindSets;
    private DevExpress.XtraEditors.LabelControl lblNumberOfBindSetsValue;
    private DevExpress.XtraEditors.LabelControl lblTestRunMethodValue;
    private DevExpress.XtraEditors.LabelControl lblNumberOfAlt;
    private DevExpress.XtraEditors.LabelControl lblNumberOfBindSets;
    private DevExpress.XtraEditors.LabelControl lblLatestTestRunMethod;
    private DevExpress.XtraEditors.LabelControl lblSessionInfo;
    private System.Windows.Forms.ImageList imageList1;
    private Quest.Tuning.Common.VSFlowLayoutPanel flpOverallProgress;
    private DevExpress.XtraEditors.MarqueeProgressBarControl barProgress;
    private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnAbortAll;
    private Quest.Tuning.Common.VSFlowLayoutPanel flpCurrentRunning;
    private Quest.Tuning.Common.VSFlowLayoutPanel flpExecutingInfo;
    private Quest.Tuning.Common.BaseTableLayoutPanel tlpOverallProgress;
    private Quest.Tuning.Common.DevExpressRichTextEdit edtRemainingSQL;
    private Quest.Tuning.Common.BaseTableLayoutPanel tlpCurrentProgress;
    private Quest.Tuning.Common.VSFlowLayoutPanel flpCurrentExecutingAltAndBind;
    private Quest.Tuning.Common.DevExpressRichTextEdit edtCurrentExecutingStageAndTime;
    private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnAboutCurrent;
    private DevExpress.XtraEditors.PictureEdit pictureEdit1;
    private DevExpress.XtraEditors.LabelControl lblHyphen;
    private Quest.Tuning.Common.DevExpressHyperLinkEdit lnkCurrentAlt;
    private Quest.Tuning.Common.DevExpressHyperLinkEdit lnkCurrentBindSet;
    private Quest.Tuning.Common.VSFlowLayoutPanel flpMainStatus;
    private DevExpress.XtraEditors.PictureEdit imgStatus;
    private Quest.Tuning.Common.DevExpressHyperLinkEdit lnkBestAltName;
    private System.Windows.Forms.Timer timer1;
    private DevExpress.XtraEditors.LabelControl lblMainStatus;
    private DevExpress.XtraEditors.LabelControl lblLastConnValue;
    private DevExpress.XtraEditors.LabelControl lblLastConn;
    private DevExpress.XtraEditors.PanelControl panelControl2;
    private DevExpress.XtraEditors.PanelControl panelControl1;
  }
}
