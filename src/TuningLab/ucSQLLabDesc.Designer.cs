namespace Quest.Tuning.Oracle.Queue.TuningLab
{
    partial class ucSQLLabDesc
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSQLLabDesc));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.chkSetRewriteAsDefault = new DevExpress.XtraEditors.CheckEdit();
            this.chkSetBaselineAsDefault = new DevExpress.XtraEditors.CheckEdit();
            this.lblGuide = new DevExpress.XtraEditors.LabelControl();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.chkNotShowDescPage = new DevExpress.XtraEditors.CheckEdit();
            this.lnkOpenASavedSession = new Quest.Tuning.Common.DevExpressHyperLinkEdit(this.components);
            this.btnCreateSQLRewrite = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.btnCreatePlanControl = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.grpSQLLabDescIntro = new Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl();
            this.baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.lnkPlanExplorerInfo = new Quest.Tuning.Common.DevExpressHyperLinkEdit(this.components);
            this.pnlPlanExplorerDesc = new DevExpress.XtraEditors.PanelControl();
            this.lblPlanExplorerDesc = new DevExpress.XtraEditors.LabelControl();
            this.pnlPlanExplorerIntro = new DevExpress.XtraEditors.PanelControl();
            this.lblPlanExplorerIntro = new DevExpress.XtraEditors.LabelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.lblBaselineDesc = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lblRewriteDesc = new DevExpress.XtraEditors.LabelControl();
            this.lnkBaselineInfo = new Quest.Tuning.Common.DevExpressHyperLinkEdit(this.components);
            this.lnkRewriteInfo = new Quest.Tuning.Common.DevExpressHyperLinkEdit(this.components);
            this.btnPlanExplorer = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.pictureEdit2 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.baseTableLayoutPanel2 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.chkSetRewriteAsDefault.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSetBaselineAsDefault.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNotShowDescPage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lnkOpenASavedSession.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSQLLabDescIntro)).BeginInit();
            this.grpSQLLabDescIntro.SuspendLayout();
            this.baseTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lnkPlanExplorerInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPlanExplorerDesc)).BeginInit();
            this.pnlPlanExplorerDesc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPlanExplorerIntro)).BeginInit();
            this.pnlPlanExplorerIntro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lnkBaselineInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lnkRewriteInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.baseTableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "qso_open.png");
            // 
            // chkSetRewriteAsDefault
            // 
            resources.ApplyResources(this.chkSetRewriteAsDefault, "chkSetRewriteAsDefault");
            this.chkSetRewriteAsDefault.Name = "chkSetRewriteAsDefault";
            this.chkSetRewriteAsDefault.Properties.AutoWidth = true;
            this.chkSetRewriteAsDefault.Properties.Caption = resources.GetString("chkSetRewriteAsDefault.Properties.Caption");
            this.chkSetRewriteAsDefault.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkSetRewriteAsDefault.Properties.LookAndFeel.SkinName = "Blue";
            this.chkSetRewriteAsDefault.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkSetRewriteAsDefault.Properties.RadioGroupIndex = 0;
            this.chkSetRewriteAsDefault.CheckedChanged += new System.EventHandler(this.chkSetRewriteAsDefault_CheckedChanged);
            // 
            // chkSetBaselineAsDefault
            // 
            resources.ApplyResources(this.chkSetBaselineAsDefault, "chkSetBaselineAsDefault");
            this.chkSetBaselineAsDefault.Name = "chkSetBaselineAsDefault";
            this.chkSetBaselineAsDefault.Properties.AutoWidth = true;
            this.chkSetBaselineAsDefault.Properties.Caption = resources.GetString("chkSetBaselineAsDefault.Properties.Caption");
            this.chkSetBaselineAsDefault.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkSetBaselineAsDefault.Properties.LookAndFeel.SkinName = "Blue";
            this.chkSetBaselineAsDefault.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkSetBaselineAsDefault.Properties.RadioGroupIndex = 0;
            this.chkSetBaselineAsDefault.TabStop = false;
            this.chkSetBaselineAsDefault.CheckedChanged += new System.EventHandler(this.chkSetBaselineAsDefault_CheckedChanged);
            // 
            // lblGuide
            // 
            this.lblGuide.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.lblGuide, "lblGuide");
            this.lblGuide.Name = "lblGuide";
            // 
            // pictureEdit1
            // 
            resources.ApplyResources(this.pictureEdit1, "pictureEdit1");
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit1.Properties.Appearance.BackColor")));
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.ReadOnly = true;
            this.pictureEdit1.Properties.ShowMenu = false;
            this.baseTableLayoutPanel2.SetRowSpan(this.pictureEdit1, 4);
            // 
            // chkNotShowDescPage
            // 
            resources.ApplyResources(this.chkNotShowDescPage, "chkNotShowDescPage");
            this.baseTableLayoutPanel2.SetColumnSpan(this.chkNotShowDescPage, 2);
            this.chkNotShowDescPage.Name = "chkNotShowDescPage";
            this.chkNotShowDescPage.Properties.AutoWidth = true;
            this.chkNotShowDescPage.Properties.Caption = resources.GetString("chkNotShowDescPage.Properties.Caption");
            this.chkNotShowDescPage.Properties.LookAndFeel.SkinName = "Blue";
            this.chkNotShowDescPage.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkNotShowDescPage.CheckedChanged += new System.EventHandler(this.chkNotShowDescPage_CheckedChanged);
            // 
            // lnkOpenASavedSession
            // 
            resources.ApplyResources(this.lnkOpenASavedSession, "lnkOpenASavedSession");
            this.baseTableLayoutPanel1.SetColumnSpan(this.lnkOpenASavedSession, 2);
            this.lnkOpenASavedSession.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkOpenASavedSession.FontLineStyle = Quest.Tuning.Common.TFontLineStyle.Underline;
            this.lnkOpenASavedSession.Name = "lnkOpenASavedSession";
            this.lnkOpenASavedSession.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lnkOpenASavedSession.Properties.Appearance.BackColor")));
            this.lnkOpenASavedSession.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lnkOpenASavedSession.Properties.Appearance.Font")));
            this.lnkOpenASavedSession.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lnkOpenASavedSession.Properties.Appearance.ForeColor")));
            this.lnkOpenASavedSession.Properties.Appearance.Options.UseBackColor = true;
            this.lnkOpenASavedSession.Properties.Appearance.Options.UseFont = true;
            this.lnkOpenASavedSession.Properties.Appearance.Options.UseForeColor = true;
            this.lnkOpenASavedSession.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lnkOpenASavedSession.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.lnkOpenASavedSession.Click += new System.EventHandler(this.lnkOpenASavedSession_Click);
            this.lnkOpenASavedSession.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lnkOpenASavedSession_KeyDown);
            // 
            // btnCreateSQLRewrite
            // 
            this.btnCreateSQLRewrite.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnCreateSQLRewrite.Appearance.Font")));
            this.btnCreateSQLRewrite.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btnCreateSQLRewrite, "btnCreateSQLRewrite");
            this.btnCreateSQLRewrite.AutosizeGroupID = "ucSQLLabDesc";
            this.baseTableLayoutPanel1.SetColumnSpan(this.btnCreateSQLRewrite, 2);
            this.btnCreateSQLRewrite.LookAndFeel.SkinName = "Blue";
            this.btnCreateSQLRewrite.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnCreateSQLRewrite.Name = "btnCreateSQLRewrite";
            this.baseTableLayoutPanel1.SetRowSpan(this.btnCreateSQLRewrite, 2);
            this.btnCreateSQLRewrite.Click += new System.EventHandler(this.btnCreateSQLRewrite_Click);
            // 
            // btnCreatePlanControl
            // 
            this.btnCreatePlanControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnCreatePlanControl.Appearance.Font")));
            this.btnCreatePlanControl.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btnCreatePlanControl, "btnCreatePlanControl");
            this.btnCreatePlanControl.AutosizeGroupID = "ucSQLLabDesc";
            this.baseTableLayoutPanel1.SetColumnSpan(this.btnCreatePlanControl, 2);
            this.btnCreatePlanControl.LookAndFeel.SkinName = "Blue";
            this.btnCreatePlanControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnCreatePlanControl.Name = "btnCreatePlanControl";
            this.baseTableLayoutPanel1.SetRowSpan(this.btnCreatePlanControl, 2);
            this.btnCreatePlanControl.Click += new System.EventHandler(this.btnCreatePlanControl_Click);
            // 
            // grpSQLLabDescIntro
            // 
            this.grpSQLLabDescIntro.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("grpSQLLabDescIntro.Appearance.BackColor")));
            this.grpSQLLabDescIntro.Appearance.Options.UseBackColor = true;
            this.grpSQLLabDescIntro.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("grpSQLLabDescIntro.AppearanceCaption.Font")));
            this.grpSQLLabDescIntro.AppearanceCaption.ForeColor = ((System.Drawing.Color)(resources.GetObject("grpSQLLabDescIntro.AppearanceCaption.ForeColor")));
            this.grpSQLLabDescIntro.AppearanceCaption.Options.UseFont = true;
            this.grpSQLLabDescIntro.AppearanceCaption.Options.UseForeColor = true;
            resources.ApplyResources(this.grpSQLLabDescIntro, "grpSQLLabDescIntro");
            this.baseTableLayoutPanel2.SetColumnSpan(this.grpSQLLabDescIntro, 2);
            this.grpSQLLabDescIntro.Controls.Add(this.baseTableLayoutPanel1);
            this.grpSQLLabDescIntro.LookAndFeel.SkinName = "SO_Blue";
            this.grpSQLLabDescIntro.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grpSQLLabDescIntro.Name = "grpSQLLabDescIntro";
            // 
            // baseTableLayoutPanel1
            // 
            resources.ApplyResources(this.baseTableLayoutPanel1, "baseTableLayoutPanel1");
            this.baseTableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.baseTableLayoutPanel1.Controls.Add(this.lnkPlanExplorerInfo, 2, 7);
            this.baseTableLayoutPanel1.Controls.Add(this.pnlPlanExplorerDesc, 2, 6);
            this.baseTableLayoutPanel1.Controls.Add(this.pnlPlanExplorerIntro, 0, 5);
            this.baseTableLayoutPanel1.Controls.Add(this.panelControl2, 2, 2);
            this.baseTableLayoutPanel1.Controls.Add(this.panelControl1, 2, 0);
            this.baseTableLayoutPanel1.Controls.Add(this.lnkBaselineInfo, 2, 3);
            this.baseTableLayoutPanel1.Controls.Add(this.lnkRewriteInfo, 2, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.lnkOpenASavedSession, 1, 8);
            this.baseTableLayoutPanel1.Controls.Add(this.btnCreateSQLRewrite, 0, 0);
            this.baseTableLayoutPanel1.Controls.Add(this.btnCreatePlanControl, 0, 2);
            this.baseTableLayoutPanel1.Controls.Add(this.btnPlanExplorer, 0, 6);
            this.baseTableLayoutPanel1.Controls.Add(this.pictureEdit2, 0, 8);
            this.baseTableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 4);
            this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
            // 
            // lnkPlanExplorerInfo
            // 
            this.lnkPlanExplorerInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lnkPlanExplorerInfo, "lnkPlanExplorerInfo");
            this.lnkPlanExplorerInfo.FontLineStyle = Quest.Tuning.Common.TFontLineStyle.Underline;
            this.lnkPlanExplorerInfo.Name = "lnkPlanExplorerInfo";
            this.lnkPlanExplorerInfo.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lnkPlanExplorerInfo.Properties.Appearance.BackColor")));
            this.lnkPlanExplorerInfo.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lnkPlanExplorerInfo.Properties.Appearance.Font")));
            this.lnkPlanExplorerInfo.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lnkPlanExplorerInfo.Properties.Appearance.ForeColor")));
            this.lnkPlanExplorerInfo.Properties.Appearance.Options.UseBackColor = true;
            this.lnkPlanExplorerInfo.Properties.Appearance.Options.UseFont = true;
            this.lnkPlanExplorerInfo.Properties.Appearance.Options.UseForeColor = true;
            this.lnkPlanExplorerInfo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lnkPlanExplorerInfo.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.lnkPlanExplorerInfo.Click += new System.EventHandler(this.lnkPlanExplorerInfo_Click);
            this.lnkPlanExplorerInfo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lnkPlanExplorerInfo_KeyDown);
            // 
            // pnlPlanExplorerDesc
            // 
            resources.ApplyResources(this.pnlPlanExplorerDesc, "pnlPlanExplorerDesc");
            this.pnlPlanExplorerDesc.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlPlanExplorerDesc.Controls.Add(this.lblPlanExplorerDesc);
            this.pnlPlanExplorerDesc.Name = "pnlPlanExplorerDesc";
            // 
            // lblPlanExplorerDesc
            // 
            this.lblPlanExplorerDesc.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.lblPlanExplorerDesc, "lblPlanExplorerDesc");
            this.lblPlanExplorerDesc.Name = "lblPlanExplorerDesc";
            // 
            // pnlPlanExplorerIntro
            // 
            resources.ApplyResources(this.pnlPlanExplorerIntro, "pnlPlanExplorerIntro");
            this.pnlPlanExplorerIntro.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.baseTableLayoutPanel1.SetColumnSpan(this.pnlPlanExplorerIntro, 3);
            this.pnlPlanExplorerIntro.Controls.Add(this.lblPlanExplorerIntro);
            this.pnlPlanExplorerIntro.Name = "pnlPlanExplorerIntro";
            // 
            // lblPlanExplorerIntro
            // 
            this.lblPlanExplorerIntro.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblPlanExplorerIntro.Appearance.Font")));
            this.lblPlanExplorerIntro.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblPlanExplorerIntro.Appearance.ForeColor")));
            this.lblPlanExplorerIntro.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.lblPlanExplorerIntro, "lblPlanExplorerIntro");
            this.lblPlanExplorerIntro.Name = "lblPlanExplorerIntro";
            // 
            // panelControl2
            // 
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.lblBaselineDesc);
            this.panelControl2.Name = "panelControl2";
            // 
            // lblBaselineDesc
            // 
            this.lblBaselineDesc.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.lblBaselineDesc, "lblBaselineDesc");
            this.lblBaselineDesc.Name = "lblBaselineDesc";
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.lblRewriteDesc);
            this.panelControl1.Name = "panelControl1";
            // 
            // lblRewriteDesc
            // 
            this.lblRewriteDesc.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lblRewriteDesc.Appearance.BackColor")));
            this.lblRewriteDesc.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.lblRewriteDesc, "lblRewriteDesc");
            this.lblRewriteDesc.Name = "lblRewriteDesc";
            // 
            // lnkBaselineInfo
            // 
            this.lnkBaselineInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lnkBaselineInfo, "lnkBaselineInfo");
            this.lnkBaselineInfo.FontLineStyle = Quest.Tuning.Common.TFontLineStyle.Underline;
            this.lnkBaselineInfo.Name = "lnkBaselineInfo";
            this.lnkBaselineInfo.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lnkBaselineInfo.Properties.Appearance.BackColor")));
            this.lnkBaselineInfo.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lnkBaselineInfo.Properties.Appearance.Font")));
            this.lnkBaselineInfo.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lnkBaselineInfo.Properties.Appearance.ForeColor")));
            this.lnkBaselineInfo.Properties.Appearance.Options.UseBackColor = true;
            this.lnkBaselineInfo.Properties.Appearance.Options.UseFont = true;
            this.lnkBaselineInfo.Properties.Appearance.Options.UseForeColor = true;
            this.lnkBaselineInfo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lnkBaselineInfo.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.lnkBaselineInfo.Click += new System.EventHandler(this.lnkBaselineInfo_Click);
            this.lnkBaselineInfo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lnkBaselineInfo_KeyDown);
            // 
            // lnkRewriteInfo
            // 
            this.lnkRewriteInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lnkRewriteInfo, "lnkRewriteInfo");
            this.lnkRewriteInfo.FontLineStyle = Quest.Tuning.Common.TFontLineStyle.Underline;
            this.lnkRewriteInfo.Name = "lnkRewriteInfo";
            this.lnkRewriteInfo.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lnkRewriteInfo.Properties.Appearance.BackColor")));
            this.lnkRewriteInfo.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lnkRewriteInfo.Properties.Appearance.Font")));
            this.lnkRewriteInfo.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lnkRewriteInfo.Properties.Appearance.ForeColor")));
            this.lnkRewriteInfo.Properties.Appearance.Options.UseBackColor = true;
            this.lnkRewriteInfo.Properties.Appearance.Options.UseFont = true;
            this.lnkRewriteInfo.Properties.Appearance.Options.UseForeColor = true;
            this.lnkRewriteInfo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lnkRewriteInfo.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.lnkRewriteInfo.Click += new System.EventHandler(this.lnkRewriteInfo_Click);
            this.lnkRewriteInfo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lnkRewriteInfo_KeyDown);
            // 
            // btnPlanExplorer
            // 
            this.btnPlanExplorer.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btnPlanExplorer.Appearance.BackColor")));
            this.btnPlanExplorer.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("btnPlanExplorer.Appearance.BackColor2")));
            this.btnPlanExplorer.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnPlanExplorer.Appearance.Font")));
            this.btnPlanExplorer.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("btnPlanExplorer.Appearance.ForeColor")));
            this.btnPlanExplorer.Appearance.Options.UseBackColor = true;
            this.btnPlanExplorer.Appearance.Options.UseFont = true;
            this.btnPlanExplorer.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.btnPlanExplorer, "btnPlanExplorer");
            this.btnPlanExplorer.AutosizeGroupID = "";
            this.btnPlanExplorer.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.baseTableLayoutPanel1.SetColumnSpan(this.btnPlanExplorer, 2);
            this.btnPlanExplorer.LookAndFeel.SkinName = "Visual Studio 2013 Dark";
            this.btnPlanExplorer.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.btnPlanExplorer.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnPlanExplorer.Name = "btnPlanExplorer";
            this.baseTableLayoutPanel1.SetRowSpan(this.btnPlanExplorer, 2);
            this.btnPlanExplorer.Click += new System.EventHandler(this.btnPlanExplorer_Click);
            // 
            // pictureEdit2
            // 
            resources.ApplyResources(this.pictureEdit2, "pictureEdit2");
            this.pictureEdit2.EditValue = rcAddJob.qso_OpenSession;
            this.pictureEdit2.Name = "pictureEdit2";
            this.pictureEdit2.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit2.Properties.Appearance.BackColor")));
            this.pictureEdit2.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit2.Properties.ReadOnly = true;
            // 
            // pictureBox1
            // 
            this.baseTableLayoutPanel1.SetColumnSpan(this.pictureBox1, 3);
            this.pictureBox1.Image = Quest.Tuning.Oracle.Queue.Properties.Resources.qso_Line;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // baseTableLayoutPanel2
            // 
            resources.ApplyResources(this.baseTableLayoutPanel2, "baseTableLayoutPanel2");
            this.baseTableLayoutPanel2.Controls.Add(this.chkNotShowDescPage, 0, 6);
            this.baseTableLayoutPanel2.Controls.Add(this.grpSQLLabDescIntro, 0, 0);
            this.baseTableLayoutPanel2.Controls.Add(this.chkSetBaselineAsDefault, 0, 4);
            this.baseTableLayoutPanel2.Controls.Add(this.chkSetRewriteAsDefault, 0, 3);
            this.baseTableLayoutPanel2.Controls.Add(this.pictureEdit1, 1, 2);
            this.baseTableLayoutPanel2.Controls.Add(this.lblGuide, 0, 2);
            this.baseTableLayoutPanel2.Name = "baseTableLayoutPanel2";
            // 
            // ucSQLLabDesc
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucSQLLabDesc.Appearance.BackColor")));
            this.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("ucSQLLabDesc.Appearance.ForeColor")));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.baseTableLayoutPanel2);
            this.Name = "ucSQLLabDesc";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ucSQLLabDesc_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.chkSetRewriteAsDefault.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSetBaselineAsDefault.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNotShowDescPage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lnkOpenASavedSession.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSQLLabDescIntro)).EndInit();
            this.grpSQLLabDescIntro.ResumeLayout(false);
            this.grpSQLLabDescIntro.PerformLayout();
            this.baseTableLayoutPanel1.ResumeLayout(false);
            this.baseTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lnkPlanExplorerInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPlanExplorerDesc)).EndInit();
            this.pnlPlanExplorerDesc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlPlanExplorerIntro)).EndInit();
            this.pnlPlanExplorerIntro.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lnkBaselineInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lnkRewriteInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.baseTableLayoutPanel2.ResumeLayout(false);
            this.baseTableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraEditors.CheckEdit chkSetRewriteAsDefault;
        private DevExpress.XtraEditors.CheckEdit chkSetBaselineAsDefault;
        private DevExpress.XtraEditors.LabelControl lblGuide;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.CheckEdit chkNotShowDescPage;
        private DevExpress.XtraEditors.PictureEdit pictureEdit2;
        private Quest.Tuning.Common.DevExpressHyperLinkEdit lnkOpenASavedSession;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnCreateSQLRewrite;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnCreatePlanControl;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl grpSQLLabDescIntro;
        private Quest.Tuning.Common.DevExpressHyperLinkEdit lnkRewriteInfo;
        private DevExpress.XtraEditors.LabelControl lblRewriteDesc;
        private Quest.Tuning.Common.DevExpressHyperLinkEdit lnkBaselineInfo;
        private DevExpress.XtraEditors.LabelControl lblBaselineDesc;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel1;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel2;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private Quest.Tuning.Common.DevExpressHyperLinkEdit lnkPlanExplorerInfo;
        private DevExpress.XtraEditors.PanelControl pnlPlanExplorerDesc;
        private DevExpress.XtraEditors.LabelControl lblPlanExplorerDesc;
        private DevExpress.XtraEditors.PanelControl pnlPlanExplorerIntro;
        private DevExpress.XtraEditors.LabelControl lblPlanExplorerIntro;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnPlanExplorer;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
