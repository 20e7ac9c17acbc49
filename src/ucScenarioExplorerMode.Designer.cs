using System;
using System.Collections.Generic;
using System.Text;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucScenarioExplorerMode : Quest.Tuning.Common.BaseXtraUserControl
    {
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucScenarioExplorerMode));
            this.picTopBarIcon = new DevExpress.XtraEditors.PictureEdit();
            this.lblPicDesc = new Quest.Tuning.Common.DevExpressRichTextEdit();
            this.lblBarDesc = new Quest.Tuning.Common.DevExpressRichTextEdit();
            this.proMProgress = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.flpTopRight = new Quest.Tuning.Common.VSFlowLayoutPanel();
            this.hplDepthOptimize = new Quest.Tuning.Common.DevExpressHyperLinkEdit();
            this.hplDepthIndex = new Quest.Tuning.Common.DevExpressHyperLinkEdit();
            this.hplAutoOptimize = new Quest.Tuning.Common.DevExpressHyperLinkEdit();
            this.hplOptimize = new Quest.Tuning.Common.DevExpressHyperLinkEdit();
            this.hplIndexing = new Quest.Tuning.Common.DevExpressHyperLinkEdit();
            this.hplUser = new Quest.Tuning.Common.DevExpressHyperLinkEdit();
            this.hplBatchRun = new Quest.Tuning.Common.DevExpressHyperLinkEdit();
            this.hplAutoBaseline = new Quest.Tuning.Common.DevExpressHyperLinkEdit();
            this.hplGenBaseline = new Quest.Tuning.Common.DevExpressHyperLinkEdit();
            this.hplSQLFile = new Quest.Tuning.Common.DevExpressHyperLinkEdit();
            this.hplPasteSQL = new Quest.Tuning.Common.DevExpressHyperLinkEdit();
            this.lblGetSQLTitle = new DevExpress.XtraEditors.LabelControl();
            this.hplRewriteAndIndex = new Quest.Tuning.Common.DevExpressHyperLinkEdit();
            this.hplAlterIndex = new Quest.Tuning.Common.DevExpressHyperLinkEdit();
            this.hplAutoOpimizer_OptimizerPage = new Quest.Tuning.Common.DevExpressHyperLinkEdit();
            this.lblSQLAlter = new DevExpress.XtraEditors.LabelControl();
            this.pageScenarioExplorer = new DevExpress.XtraTab.XtraTabPage();
            this.pnlExplorer = new DevExpress.XtraEditors.PanelControl();
            this.ucScenarioGrid = new Quest.Tuning.Oracle.Queue.ucScenarioExplorerGrid();
            this.tlpTopBar = new System.Windows.Forms.TableLayoutPanel();
            this.btnLeftFold = new DevExpress.XtraEditors.SimpleButton();
            this.btnRightFold = new DevExpress.XtraEditors.SimpleButton();
            this.flpTopLeft = new Quest.Tuning.Common.VSFlowLayoutPanel();
            this.flpLeftFirst = new Quest.Tuning.Common.VSFlowLayoutPanel();
            this.flpPicture = new Quest.Tuning.Common.VSFlowLayoutPanel();
            this.pnlTempPicLine = new DevExpress.XtraEditors.PanelControl();
            this.flpProgressBar = new Quest.Tuning.Common.VSFlowLayoutPanel();
            this.proProgress = new DevExpress.XtraEditors.ProgressBarControl();
            this.btnAbort = new DevExpress.XtraEditors.SimpleButton();
            this.lblBarSubDesc = new Quest.Tuning.Common.DevExpressRichTextEdit();
            this.pnlTempBarLine = new DevExpress.XtraEditors.PanelControl();
            this.flpLeftSecond = new Quest.Tuning.Common.VSFlowLayoutPanel();
            this.flpCurrentFastest = new Quest.Tuning.Common.VSFlowLayoutPanel();
            this.hplCurrentFastest = new Quest.Tuning.Common.DevExpressHyperLinkEdit();
            this.toolTipControllerMain = new DevExpress.Utils.ToolTipController();
            this.lblExecutingCount = new Quest.Tuning.Common.DevExpressRichTextEdit();
            this.lblExecutingTime = new Quest.Tuning.Common.DevExpressRichTextEdit();
            this.pnlCompareBar = new System.Windows.Forms.Panel();
            this.slBest = new Quest.Tuning.Common.SimpleLine();
            this.slOriginal = new Quest.Tuning.Common.SimpleLine();
            this.pnlTempCurrentFastest = new DevExpress.XtraEditors.PanelControl();
            this.flpExecuting = new Quest.Tuning.Common.VSFlowLayoutPanel();
            this.picExecuting = new DevExpress.XtraEditors.PictureEdit();
            this.hplExecuting = new Quest.Tuning.Common.DevExpressHyperLinkEdit();
            this.btnAbortExecute = new DevExpress.XtraEditors.SimpleButton();
            this.flpShowOri = new Quest.Tuning.Common.VSFlowLayoutPanel();
            this.lblShowOri = new DevExpress.XtraEditors.LabelControl();
            this.pnlTempShow = new DevExpress.XtraEditors.PanelControl();
            this.tlpTopRight = new System.Windows.Forms.TableLayoutPanel();
            this.slHorizontal = new Quest.Tuning.Common.SimpleLine();
            this.slVertical = new Quest.Tuning.Common.SimpleLine();
            this.tlpPlanExplorerTopBar = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.chkAutoGridRowHeight = new DevExpress.XtraEditors.CheckEdit();
            this.pnlSQL = new Quest.Tuning.Common.BasePanel();
            this.flpGetSQL = new Quest.Tuning.Common.VSFlowLayoutPanel();
            this.flpSQLTitle = new Quest.Tuning.Common.VSFlowLayoutPanel();
            this.pnlOptimizer = new Quest.Tuning.Common.BasePanel();
            this.lcOptimizer = new DevExpress.XtraLayout.LayoutControl();
            this.flpOptPageTop = new Quest.Tuning.Common.VSFlowLayoutPanel();
            this.tlpOptimizerSQL = new System.Windows.Forms.TableLayoutPanel();
            this.lblToOptimize = new DevExpress.XtraEditors.LabelControl();
            this.flpOptPageBottom = new Quest.Tuning.Common.VSFlowLayoutPanel();
            this.tlpSQLAlter = new System.Windows.Forms.TableLayoutPanel();
            this.lcOptimizerGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcItemTop = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcItemBottom = new DevExpress.XtraLayout.LayoutControlItem();
            this.pnlBaseline = new Quest.Tuning.Common.BasePanel();
            this.lcBaseline = new DevExpress.XtraLayout.LayoutControl();
            this.flpBaselinePageTop = new Quest.Tuning.Common.VSFlowLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblToBaseline = new DevExpress.XtraEditors.LabelControl();
            this.hplAutoBaseline_BaselinePage = new Quest.Tuning.Common.DevExpressHyperLinkEdit();
            this.flpBaselinePageBottom = new Quest.Tuning.Common.VSFlowLayoutPanel();
            this.lcBaselineGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabScenarioExplorer = new DevExpress.XtraTab.XtraTabControl();
            this.pageGetSQL = new DevExpress.XtraTab.XtraTabPage();
            this.pageOptimizer = new DevExpress.XtraTab.XtraTabPage();
            this.pageGenBaseline = new DevExpress.XtraTab.XtraTabPage();
            this.pageGenPlan = new DevExpress.XtraTab.XtraTabPage();
            this.pnlPlanExplorer = new Quest.Tuning.Common.BasePanel();
            this.lcPlanExplorer = new DevExpress.XtraLayout.LayoutControl();
            this.flpPlanExplorerPageTop = new Quest.Tuning.Common.VSFlowLayoutPanel();
            this.tlpPlanExplorerDesc = new System.Windows.Forms.TableLayoutPanel();
            this.lblToGenPlan = new DevExpress.XtraEditors.LabelControl();
            this.hplAutoAnalyze_PlanExplorerPage = new Quest.Tuning.Common.DevExpressHyperLinkEdit();
            this.flpPlanExplorerPageBottom = new Quest.Tuning.Common.VSFlowLayoutPanel();
            this.lcPlanExplorerGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.timerMain = new System.Windows.Forms.Timer();
            ((System.ComponentModel.ISupportInitialize)(this.picTopBarIcon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.proMProgress.Properties)).BeginInit();
            this.flpTopRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hplDepthOptimize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hplDepthIndex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hplAutoOptimize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hplOptimize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hplIndexing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hplUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hplBatchRun.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hplAutoBaseline.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hplGenBaseline.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hplSQLFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hplPasteSQL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hplRewriteAndIndex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hplAlterIndex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hplAutoOpimizer_OptimizerPage.Properties)).BeginInit();
            this.pageScenarioExplorer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlExplorer)).BeginInit();
            this.pnlExplorer.SuspendLayout();
            this.tlpTopBar.SuspendLayout();
            this.flpTopLeft.SuspendLayout();
            this.flpLeftFirst.SuspendLayout();
            this.flpPicture.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTempPicLine)).BeginInit();
            this.flpProgressBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.proProgress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTempBarLine)).BeginInit();
            this.flpLeftSecond.SuspendLayout();
            this.flpCurrentFastest.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hplCurrentFastest.Properties)).BeginInit();
            this.pnlCompareBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTempCurrentFastest)).BeginInit();
            this.flpExecuting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picExecuting.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hplExecuting.Properties)).BeginInit();
            this.flpShowOri.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTempShow)).BeginInit();
            this.tlpTopRight.SuspendLayout();
            this.tlpPlanExplorerTopBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoGridRowHeight.Properties)).BeginInit();
            this.pnlSQL.SuspendLayout();
            this.flpGetSQL.SuspendLayout();
            this.flpSQLTitle.SuspendLayout();
            this.pnlOptimizer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcOptimizer)).BeginInit();
            this.lcOptimizer.SuspendLayout();
            this.flpOptPageTop.SuspendLayout();
            this.tlpOptimizerSQL.SuspendLayout();
            this.flpOptPageBottom.SuspendLayout();
            this.tlpSQLAlter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcOptimizerGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcItemTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcItemBottom)).BeginInit();
            this.pnlBaseline.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcBaseline)).BeginInit();
            this.lcBaseline.SuspendLayout();
            this.flpBaselinePageTop.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hplAutoBaseline_BaselinePage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcBaselineGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabScenarioExplorer)).BeginInit();
            this.tabScenarioExplorer.SuspendLayout();
            this.pageGetSQL.SuspendLayout();
            this.pageOptimizer.SuspendLayout();
            this.pageGenBaseline.SuspendLayout();
            this.pageGenPlan.SuspendLayout();
            this.pnlPlanExplorer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcPlanExplorer)).BeginInit();
            this.lcPlanExplorer.SuspendLayout();
            this.flpPlanExplorerPageTop.SuspendLayout();
            this.tlpPlanExplorerDesc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hplAutoAnalyze_PlanExplorerPage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcPlanExplorerGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // picTopBarIcon
            // 
            resources.ApplyResources(this.picTopBarIcon, "picTopBarIcon");
            this.picTopBarIcon.Name = "picTopBarIcon";
            this.picTopBarIcon.Properties.AllowFocused = false;
            this.picTopBarIcon.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("picTopBarIcon.Properties.Appearance.BackColor")));
            this.picTopBarIcon.Properties.Appearance.Options.UseBackColor = true;
            this.picTopBarIcon.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picTopBarIcon.Properties.ShowMenu = false;
            // 
            // lblPicDesc
            // 
            this.lblPicDesc.AllowFocus = false;
            resources.ApplyResources(this.lblPicDesc, "lblPicDesc");
            this.lblPicDesc.AutoSizeMode = Quest.Tuning.Common.RichEditAutoSizeMode.Height;
            this.lblPicDesc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(251)))));
            this.lblPicDesc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblPicDesc.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPicDesc.LinkFontSize = 17F;
            this.lblPicDesc.Name = "lblPicDesc";
            this.lblPicDesc.ReadOnly = true;
            this.lblPicDesc.TabStop = false;
            this.lblPicDesc.MouseHover += new System.EventHandler(this.lblPicDesc_MouseHover);
            // 
            // lblBarDesc
            // 
            this.lblBarDesc.AllowFocus = false;
            resources.ApplyResources(this.lblBarDesc, "lblBarDesc");
            this.lblBarDesc.AutoSizeMode = Quest.Tuning.Common.RichEditAutoSizeMode.Height;
            this.lblBarDesc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(251)))));
            this.lblBarDesc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblBarDesc.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblBarDesc.LinkFontSize = 17F;
            this.lblBarDesc.Name = "lblBarDesc";
            this.lblBarDesc.ReadOnly = true;
            this.lblBarDesc.TabStop = false;
            this.lblBarDesc.MouseHover += new System.EventHandler(this.lblBarDesc_MouseHover);
            // 
            // proMProgress
            // 
            resources.ApplyResources(this.proMProgress, "proMProgress");
            this.proMProgress.Name = "proMProgress";
            this.proMProgress.Properties.LookAndFeel.SkinName = "Black";
            this.proMProgress.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.proMProgress.Properties.ShowTitle = true;
            this.proMProgress.VisibleChanged += new System.EventHandler(this.proMProgress_VisibleChanged);
            // 
            // flpTopRight
            // 
            resources.ApplyResources(this.flpTopRight, "flpTopRight");
            this.flpTopRight.Controls.Add(this.hplDepthOptimize);
            this.flpTopRight.Controls.Add(this.hplDepthIndex);
            this.flpTopRight.Controls.Add(this.hplAutoOptimize);
            this.flpTopRight.Controls.Add(this.hplOptimize);
            this.flpTopRight.Controls.Add(this.hplIndexing);
            this.flpTopRight.Controls.Add(this.hplUser);
            this.flpTopRight.Controls.Add(this.hplBatchRun);
            this.flpTopRight.Controls.Add(this.hplAutoBaseline);
            this.flpTopRight.Controls.Add(this.hplGenBaseline);
            this.flpTopRight.Name = "flpTopRight";
            // 
            // hplDepthOptimize
            // 
            resources.ApplyResources(this.hplDepthOptimize, "hplDepthOptimize");
            this.hplDepthOptimize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hplDepthOptimize.Name = "hplDepthOptimize";
            this.hplDepthOptimize.Properties.AllowFocused = false;
            this.hplDepthOptimize.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hplDepthOptimize.Properties.Appearance.BackColor")));
            this.hplDepthOptimize.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hplDepthOptimize.Properties.Appearance.ForeColor")));
            this.hplDepthOptimize.Properties.Appearance.Options.UseBackColor = true;
            this.hplDepthOptimize.Properties.Appearance.Options.UseFont = true;
            this.hplDepthOptimize.Properties.Appearance.Options.UseForeColor = true;
            this.hplDepthOptimize.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hplDepthOptimize.Properties.Image = global::Quest.Tuning.Oracle.Queue.rcQueueImage.qso_IntelligenceLevel_Optimize1;
            this.hplDepthOptimize.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.hplDepthOptimize.TabStop = false;
            this.hplDepthOptimize.UseParentColorIfTransparent = true;
            this.hplDepthOptimize.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplDepthOptimize_OpenLink);
            // 
            // hplDepthIndex
            // 
            resources.ApplyResources(this.hplDepthIndex, "hplDepthIndex");
            this.hplDepthIndex.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hplDepthIndex.Name = "hplDepthIndex";
            this.hplDepthIndex.Properties.AllowFocused = false;
            this.hplDepthIndex.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hplDepthIndex.Properties.Appearance.BackColor")));
            this.hplDepthIndex.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hplDepthIndex.Properties.Appearance.ForeColor")));
            this.hplDepthIndex.Properties.Appearance.Options.UseBackColor = true;
            this.hplDepthIndex.Properties.Appearance.Options.UseFont = true;
            this.hplDepthIndex.Properties.Appearance.Options.UseForeColor = true;
            this.hplDepthIndex.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hplDepthIndex.Properties.Image = global::Quest.Tuning.Oracle.Queue.rcQueueImage.qso_IntelligenceLevel_Index1;
            this.hplDepthIndex.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.hplDepthIndex.TabStop = false;
            this.hplDepthIndex.UseParentColorIfTransparent = true;
            this.hplDepthIndex.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplDepthIndex_OpenLink);
            // 
            // hplAutoOptimize
            // 
            resources.ApplyResources(this.hplAutoOptimize, "hplAutoOptimize");
            this.hplAutoOptimize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hplAutoOptimize.Name = "hplAutoOptimize";
            this.hplAutoOptimize.Properties.AllowFocused = false;
            this.hplAutoOptimize.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hplAutoOptimize.Properties.Appearance.BackColor")));
            this.hplAutoOptimize.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hplAutoOptimize.Properties.Appearance.ForeColor")));
            this.hplAutoOptimize.Properties.Appearance.Options.UseBackColor = true;
            this.hplAutoOptimize.Properties.Appearance.Options.UseFont = true;
            this.hplAutoOptimize.Properties.Appearance.Options.UseForeColor = true;
            this.hplAutoOptimize.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hplAutoOptimize.Properties.Image = global::Quest.Tuning.Oracle.Queue.rcQueueImage.qso_AutoOptimize2;
            this.hplAutoOptimize.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.hplAutoOptimize.TabStop = false;
            this.hplAutoOptimize.UseParentColorIfTransparent = true;
            this.hplAutoOptimize.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplAutoOptimize_OpenLink);
            // 
            // hplOptimize
            // 
            resources.ApplyResources(this.hplOptimize, "hplOptimize");
            this.hplOptimize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hplOptimize.Name = "hplOptimize";
            this.hplOptimize.Properties.AllowFocused = false;
            this.hplOptimize.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hplOptimize.Properties.Appearance.BackColor")));
            this.hplOptimize.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hplOptimize.Properties.Appearance.ForeColor")));
            this.hplOptimize.Properties.Appearance.Options.UseBackColor = true;
            this.hplOptimize.Properties.Appearance.Options.UseFont = true;
            this.hplOptimize.Properties.Appearance.Options.UseForeColor = true;
            this.hplOptimize.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hplOptimize.Properties.Image = global::Quest.Tuning.Oracle.Queue.rcQueueImage.qso_optimize;
            this.hplOptimize.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.hplOptimize.TabStop = false;
            this.hplOptimize.UseParentColorIfTransparent = true;
            this.hplOptimize.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplOptimize_OpenLink);
            // 
            // hplIndexing
            // 
            resources.ApplyResources(this.hplIndexing, "hplIndexing");
            this.hplIndexing.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hplIndexing.Name = "hplIndexing";
            this.hplIndexing.Properties.AllowFocused = false;
            this.hplIndexing.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hplIndexing.Properties.Appearance.BackColor")));
            this.hplIndexing.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hplIndexing.Properties.Appearance.ForeColor")));
            this.hplIndexing.Properties.Appearance.Options.UseBackColor = true;
            this.hplIndexing.Properties.Appearance.Options.UseFont = true;
            this.hplIndexing.Properties.Appearance.Options.UseForeColor = true;
            this.hplIndexing.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hplIndexing.Properties.Image = global::Quest.Tuning.Oracle.Queue.rcQueueImage.qso_index;
            this.hplIndexing.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.hplIndexing.TabStop = false;
            this.hplIndexing.UseParentColorIfTransparent = true;
            this.hplIndexing.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplIndexing_OpenLink);
            // 
            // hplUser
            // 
            resources.ApplyResources(this.hplUser, "hplUser");
            this.hplUser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hplUser.Name = "hplUser";
            this.hplUser.Properties.AllowFocused = false;
            this.hplUser.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hplUser.Properties.Appearance.BackColor")));
            this.hplUser.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hplUser.Properties.Appearance.ForeColor")));
            this.hplUser.Properties.Appearance.Options.UseBackColor = true;
            this.hplUser.Properties.Appearance.Options.UseFont = true;
            this.hplUser.Properties.Appearance.Options.UseForeColor = true;
            this.hplUser.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hplUser.Properties.Image = global::Quest.Tuning.Oracle.Queue.rcQueueImage.qso_NewUserDefine;
            this.hplUser.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.hplUser.TabStop = false;
            this.hplUser.UseParentColorIfTransparent = true;
            this.hplUser.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplUser_OpenLink);
            // 
            // hplBatchRun
            // 
            resources.ApplyResources(this.hplBatchRun, "hplBatchRun");
            this.hplBatchRun.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hplBatchRun.Name = "hplBatchRun";
            this.hplBatchRun.Properties.AllowFocused = false;
            this.hplBatchRun.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hplBatchRun.Properties.Appearance.BackColor")));
            this.hplBatchRun.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hplBatchRun.Properties.Appearance.ForeColor")));
            this.hplBatchRun.Properties.Appearance.Options.UseBackColor = true;
            this.hplBatchRun.Properties.Appearance.Options.UseFont = true;
            this.hplBatchRun.Properties.Appearance.Options.UseForeColor = true;
            this.hplBatchRun.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hplBatchRun.Properties.Image = global::Quest.Tuning.Oracle.Queue.rcQueueImage.qso_BatchRun;
            this.hplBatchRun.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.hplBatchRun.TabStop = false;
            this.hplBatchRun.UseParentColorIfTransparent = true;
            this.hplBatchRun.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplBatchRun_OpenLink);
            // 
            // hplAutoBaseline
            // 
            this.hplAutoBaseline.AllowDrop = true;
            resources.ApplyResources(this.hplAutoBaseline, "hplAutoBaseline");
            this.hplAutoBaseline.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hplAutoBaseline.Name = "hplAutoBaseline";
            this.hplAutoBaseline.Properties.AllowFocused = false;
            this.hplAutoBaseline.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hplAutoBaseline.Properties.Appearance.BackColor")));
            this.hplAutoBaseline.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hplAutoBaseline.Properties.Appearance.ForeColor")));
            this.hplAutoBaseline.Properties.Appearance.Options.UseBackColor = true;
            this.hplAutoBaseline.Properties.Appearance.Options.UseFont = true;
            this.hplAutoBaseline.Properties.Appearance.Options.UseForeColor = true;
            this.hplAutoBaseline.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hplAutoBaseline.Properties.Image = global::Quest.Tuning.Oracle.Queue.rcQueueImage.qso_AutoOptimize2;
            this.hplAutoBaseline.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.hplAutoBaseline.TabStop = false;
            this.hplAutoBaseline.UseParentColorIfTransparent = true;
            this.hplAutoBaseline.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplAutoBaseline_OpenLink);
            // 
            // hplGenBaseline
            // 
            this.hplGenBaseline.AllowDrop = true;
            resources.ApplyResources(this.hplGenBaseline, "hplGenBaseline");
            this.hplGenBaseline.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hplGenBaseline.Name = "hplGenBaseline";
            this.hplGenBaseline.Properties.AllowFocused = false;
            this.hplGenBaseline.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hplGenBaseline.Properties.Appearance.BackColor")));
            this.hplGenBaseline.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hplGenBaseline.Properties.Appearance.ForeColor")));
            this.hplGenBaseline.Properties.Appearance.Options.UseBackColor = true;
            this.hplGenBaseline.Properties.Appearance.Options.UseFont = true;
            this.hplGenBaseline.Properties.Appearance.Options.UseForeColor = true;
            this.hplGenBaseline.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hplGenBaseline.Properties.Image = global::Quest.Tuning.Oracle.Queue.rcQueueImage.qso_optimize;
            this.hplGenBaseline.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.hplGenBaseline.TabStop = false;
            this.hplGenBaseline.UseParentColorIfTransparent = true;
            this.hplGenBaseline.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplGenBaseline_OpenLink);
            // 
            // hplSQLFile
            // 
            resources.ApplyResources(this.hplSQLFile, "hplSQLFile");
            this.hplSQLFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.flpGetSQL.SetFlowBreak(this.hplSQLFile, true);
            this.hplSQLFile.Name = "hplSQLFile";
            this.hplSQLFile.Properties.AllowFocused = false;
            this.hplSQLFile.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hplSQLFile.Properties.Appearance.BackColor")));
            this.hplSQLFile.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hplSQLFile.Properties.Appearance.ForeColor")));
            this.hplSQLFile.Properties.Appearance.Options.UseBackColor = true;
            this.hplSQLFile.Properties.Appearance.Options.UseFont = true;
            this.hplSQLFile.Properties.Appearance.Options.UseForeColor = true;
            this.hplSQLFile.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hplSQLFile.Properties.Image = global::Quest.Tuning.Oracle.Queue.rcQueueImage.qso_open;
            this.hplSQLFile.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.hplSQLFile.TabStop = false;
            this.hplSQLFile.UseParentColorIfTransparent = true;
            this.hplSQLFile.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplSQLFile_OpenLink);
            // 
            // hplPasteSQL
            // 
            resources.ApplyResources(this.hplPasteSQL, "hplPasteSQL");
            this.hplPasteSQL.Cursor = System.Windows.Forms.Cursors.Hand;
            this.flpGetSQL.SetFlowBreak(this.hplPasteSQL, true);
            this.hplPasteSQL.Name = "hplPasteSQL";
            this.hplPasteSQL.Properties.AllowFocused = false;
            this.hplPasteSQL.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hplPasteSQL.Properties.Appearance.BackColor")));
            this.hplPasteSQL.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hplPasteSQL.Properties.Appearance.ForeColor")));
            this.hplPasteSQL.Properties.Appearance.Options.UseBackColor = true;
            this.hplPasteSQL.Properties.Appearance.Options.UseFont = true;
            this.hplPasteSQL.Properties.Appearance.Options.UseForeColor = true;
            this.hplPasteSQL.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hplPasteSQL.Properties.Image = global::Quest.Tuning.Oracle.Queue.rcQueueImage.qso_paste;
            this.hplPasteSQL.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.hplPasteSQL.UseParentColorIfTransparent = true;
            this.hplPasteSQL.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplPasteSQL_OpenLink);
            // 
            // lblGetSQLTitle
            // 
            resources.ApplyResources(this.lblGetSQLTitle, "lblGetSQLTitle");
            this.flpSQLTitle.SetFlowBreak(this.lblGetSQLTitle, true);
            this.lblGetSQLTitle.Name = "lblGetSQLTitle";
            // 
            // hplRewriteAndIndex
            // 
            resources.ApplyResources(this.hplRewriteAndIndex, "hplRewriteAndIndex");
            this.hplRewriteAndIndex.Cursor = System.Windows.Forms.Cursors.Hand;
            this.flpOptPageBottom.SetFlowBreak(this.hplRewriteAndIndex, true);
            this.hplRewriteAndIndex.Name = "hplRewriteAndIndex";
            this.hplRewriteAndIndex.Properties.AllowFocused = false;
            this.hplRewriteAndIndex.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hplRewriteAndIndex.Properties.Appearance.BackColor")));
            this.hplRewriteAndIndex.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hplRewriteAndIndex.Properties.Appearance.ForeColor")));
            this.hplRewriteAndIndex.Properties.Appearance.Options.UseBackColor = true;
            this.hplRewriteAndIndex.Properties.Appearance.Options.UseFont = true;
            this.hplRewriteAndIndex.Properties.Appearance.Options.UseForeColor = true;
            this.hplRewriteAndIndex.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hplRewriteAndIndex.Properties.Image = global::Quest.Tuning.Oracle.Queue.rcQueueImage.qso_OptimizeAndIndex;
            this.hplRewriteAndIndex.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.hplRewriteAndIndex.TabStop = false;
            this.hplRewriteAndIndex.UseParentColorIfTransparent = true;
            this.hplRewriteAndIndex.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplRewriteAndIndex_OpenLink);
            // 
            // hplAlterIndex
            // 
            resources.ApplyResources(this.hplAlterIndex, "hplAlterIndex");
            this.hplAlterIndex.Cursor = System.Windows.Forms.Cursors.Hand;
            this.flpOptPageBottom.SetFlowBreak(this.hplAlterIndex, true);
            this.hplAlterIndex.Name = "hplAlterIndex";
            this.hplAlterIndex.Properties.AllowFocused = false;
            this.hplAlterIndex.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hplAlterIndex.Properties.Appearance.BackColor")));
            this.hplAlterIndex.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hplAlterIndex.Properties.Appearance.ForeColor")));
            this.hplAlterIndex.Properties.Appearance.Options.UseBackColor = true;
            this.hplAlterIndex.Properties.Appearance.Options.UseFont = true;
            this.hplAlterIndex.Properties.Appearance.Options.UseForeColor = true;
            this.hplAlterIndex.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hplAlterIndex.Properties.Image = global::Quest.Tuning.Oracle.Queue.rcQueueImage.qso_index;
            this.hplAlterIndex.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.hplAlterIndex.TabStop = false;
            this.hplAlterIndex.UseParentColorIfTransparent = true;
            this.hplAlterIndex.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplAlterIndex_OpenLink);
            // 
            // hplAutoOpimizer_OptimizerPage
            // 
            resources.ApplyResources(this.hplAutoOpimizer_OptimizerPage, "hplAutoOpimizer_OptimizerPage");
            this.hplAutoOpimizer_OptimizerPage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.flpOptPageTop.SetFlowBreak(this.hplAutoOpimizer_OptimizerPage, true);
            this.hplAutoOpimizer_OptimizerPage.Name = "hplAutoOpimizer_OptimizerPage";
            this.hplAutoOpimizer_OptimizerPage.Properties.AllowFocused = false;
            this.hplAutoOpimizer_OptimizerPage.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hplAutoOpimizer_OptimizerPage.Properties.Appearance.BackColor")));
            this.hplAutoOpimizer_OptimizerPage.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hplAutoOpimizer_OptimizerPage.Properties.Appearance.ForeColor")));
            this.hplAutoOpimizer_OptimizerPage.Properties.Appearance.Options.UseBackColor = true;
            this.hplAutoOpimizer_OptimizerPage.Properties.Appearance.Options.UseFont = true;
            this.hplAutoOpimizer_OptimizerPage.Properties.Appearance.Options.UseForeColor = true;
            this.hplAutoOpimizer_OptimizerPage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hplAutoOpimizer_OptimizerPage.Properties.Image = global::Quest.Tuning.Oracle.Queue.rcQueueImage.qso_AutoOptimize2;
            this.hplAutoOpimizer_OptimizerPage.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.hplAutoOpimizer_OptimizerPage.TabStop = false;
            this.hplAutoOpimizer_OptimizerPage.UseParentColorIfTransparent = true;
            this.hplAutoOpimizer_OptimizerPage.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplAutoOpimizer_OpenLink);
            // 
            // lblSQLAlter
            // 
            resources.ApplyResources(this.lblSQLAlter, "lblSQLAlter");
            this.lblSQLAlter.Name = "lblSQLAlter";
            // 
            // pageScenarioExplorer
            // 
            this.pageScenarioExplorer.Controls.Add(this.pnlExplorer);
            this.pageScenarioExplorer.Name = "pageScenarioExplorer";
            resources.ApplyResources(this.pageScenarioExplorer, "pageScenarioExplorer");
            // 
            // pnlExplorer
            // 
            this.pnlExplorer.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlExplorer.Appearance.BackColor")));
            this.pnlExplorer.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.pnlExplorer, "pnlExplorer");
            this.pnlExplorer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlExplorer.Controls.Add(this.ucScenarioGrid);
            this.pnlExplorer.Controls.Add(this.tlpTopBar);
            this.pnlExplorer.Controls.Add(this.tlpPlanExplorerTopBar);
            this.pnlExplorer.Name = "pnlExplorer";
            this.pnlExplorer.SizeChanged += new System.EventHandler(this.pnlExplorer_SizeChanged);
            // 
            // ucScenarioGrid
            // 
            this.ucScenarioGrid.CanEditName = false;
            this.ucScenarioGrid.CurrentLabOptimizationGoal = Quest.Tuning.Oracle.SQLWorkload.Common.TOptimizationGoal.None;
            resources.ApplyResources(this.ucScenarioGrid, "ucScenarioGrid");
            this.ucScenarioGrid.GridOwner = Quest.Tuning.Oracle.Queue.ucScenarioExplorerGrid.TGridOwner.SQLDetails;
            this.ucScenarioGrid.Name = "ucScenarioGrid";
            this.ucScenarioGrid.Load += new System.EventHandler(this.ucScenarioGrid_Load);
            // 
            // tlpTopBar
            // 
            resources.ApplyResources(this.tlpTopBar, "tlpTopBar");
            this.tlpTopBar.Controls.Add(this.btnLeftFold, 4, 0);
            this.tlpTopBar.Controls.Add(this.btnRightFold, 2, 0);
            this.tlpTopBar.Controls.Add(this.flpTopLeft, 0, 0);
            this.tlpTopBar.Controls.Add(this.tlpTopRight, 3, 0);
            this.tlpTopBar.Controls.Add(this.slHorizontal, 0, 1);
            this.tlpTopBar.Controls.Add(this.slVertical, 1, 0);
            this.tlpTopBar.Name = "tlpTopBar";
            this.tlpTopBar.SizeChanged += new System.EventHandler(this.tlpTopBar_SizeChanged);
            this.tlpTopBar.Paint += new System.Windows.Forms.PaintEventHandler(this.tlpTopBar_Paint);
            // 
            // btnLeftFold
            // 
            this.btnLeftFold.AllowFocus = false;
            resources.ApplyResources(this.btnLeftFold, "btnLeftFold");
            this.btnLeftFold.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btnLeftFold.Appearance.BackColor")));
            this.btnLeftFold.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("btnLeftFold.Appearance.BackColor2")));
            this.btnLeftFold.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("btnLeftFold.Appearance.BorderColor")));
            this.btnLeftFold.Appearance.Options.UseBackColor = true;
            this.btnLeftFold.Appearance.Options.UseBorderColor = true;
            this.btnLeftFold.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnLeftFold.Image = ((System.Drawing.Image)(resources.GetObject("btnLeftFold.Image")));
            this.btnLeftFold.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnLeftFold.Name = "btnLeftFold";
            this.btnLeftFold.Click += new System.EventHandler(this.btnFold_Click);
            this.btnLeftFold.MouseEnter += new System.EventHandler(this.btnFold_MouseEnter);
            this.btnLeftFold.MouseLeave += new System.EventHandler(this.btnFold_MouseLeave);
            // 
            // btnRightFold
            // 
            this.btnRightFold.AllowFocus = false;
            resources.ApplyResources(this.btnRightFold, "btnRightFold");
            this.btnRightFold.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btnRightFold.Appearance.BackColor")));
            this.btnRightFold.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("btnRightFold.Appearance.BackColor2")));
            this.btnRightFold.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("btnRightFold.Appearance.BorderColor")));
            this.btnRightFold.Appearance.Options.UseBackColor = true;
            this.btnRightFold.Appearance.Options.UseBorderColor = true;
            this.btnRightFold.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnRightFold.Image = ((System.Drawing.Image)(resources.GetObject("btnRightFold.Image")));
            this.btnRightFold.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnRightFold.Name = "btnRightFold";
            this.btnRightFold.TabStop = false;
            this.btnRightFold.Click += new System.EventHandler(this.btnFold_Click);
            this.btnRightFold.MouseEnter += new System.EventHandler(this.btnFold_MouseEnter);
            this.btnRightFold.MouseLeave += new System.EventHandler(this.btnFold_MouseLeave);
            // 
            // flpTopLeft
            // 
            resources.ApplyResources(this.flpTopLeft, "flpTopLeft");
            this.flpTopLeft.BackColor = System.Drawing.Color.Transparent;
            this.flpTopLeft.Controls.Add(this.flpLeftFirst);
            this.flpTopLeft.Controls.Add(this.flpLeftSecond);
            this.flpTopLeft.Controls.Add(this.flpShowOri);
            this.flpTopLeft.Name = "flpTopLeft";
            this.flpTopLeft.SizeChanged += new System.EventHandler(this.flpTopLeft_SizeChanged);
            // 
            // flpLeftFirst
            // 
            resources.ApplyResources(this.flpLeftFirst, "flpLeftFirst");
            this.flpLeftFirst.Controls.Add(this.flpPicture);
            this.flpLeftFirst.Controls.Add(this.flpProgressBar);
            this.flpLeftFirst.Name = "flpLeftFirst";
            // 
            // flpPicture
            // 
            resources.ApplyResources(this.flpPicture, "flpPicture");
            this.flpPicture.Controls.Add(this.picTopBarIcon);
            this.flpPicture.Controls.Add(this.lblPicDesc);
            this.flpPicture.Controls.Add(this.pnlTempPicLine);
            this.flpLeftFirst.SetFlowBreak(this.flpPicture, true);
            this.flpPicture.Name = "flpPicture";
            // 
            // pnlTempPicLine
            // 
            this.pnlTempPicLine.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.pnlTempPicLine, "pnlTempPicLine");
            this.pnlTempPicLine.Name = "pnlTempPicLine";
            // 
            // flpProgressBar
            // 
            resources.ApplyResources(this.flpProgressBar, "flpProgressBar");
            this.flpProgressBar.Controls.Add(this.proMProgress);
            this.flpProgressBar.Controls.Add(this.proProgress);
            this.flpProgressBar.Controls.Add(this.btnAbort);
            this.flpProgressBar.Controls.Add(this.lblBarDesc);
            this.flpProgressBar.Controls.Add(this.lblBarSubDesc);
            this.flpProgressBar.Controls.Add(this.pnlTempBarLine);
            this.flpLeftFirst.SetFlowBreak(this.flpProgressBar, true);
            this.flpProgressBar.Name = "flpProgressBar";
            // 
            // proProgress
            // 
            resources.ApplyResources(this.proProgress, "proProgress");
            this.proProgress.Name = "proProgress";
            this.proProgress.Properties.LookAndFeel.SkinName = "Black";
            this.proProgress.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.proProgress.VisibleChanged += new System.EventHandler(this.proProgress_VisibleChanged);
            // 
            // btnAbort
            // 
            this.btnAbort.AllowFocus = false;
            resources.ApplyResources(this.btnAbort, "btnAbort");
            this.btnAbort.Image = global::Quest.Tuning.Oracle.Queue.rcQueueImage.qso_Abort_AutoOptimize2;
            this.btnAbort.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnAbort.LookAndFeel.SkinName = "NoneBackColorSkin_Lilian";
            this.btnAbort.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.TabStop = false;
            this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
            // 
            // lblBarSubDesc
            // 
            this.lblBarSubDesc.AllowFocus = false;
            resources.ApplyResources(this.lblBarSubDesc, "lblBarSubDesc");
            this.lblBarSubDesc.AutoSizeMode = Quest.Tuning.Common.RichEditAutoSizeMode.Height;
            this.lblBarSubDesc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(251)))));
            this.lblBarSubDesc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblBarSubDesc.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblBarSubDesc.LinkFontSize = 17F;
            this.lblBarSubDesc.Name = "lblBarSubDesc";
            this.lblBarSubDesc.ReadOnly = true;
            this.lblBarSubDesc.TabStop = false;
            this.lblBarSubDesc.AutoResize += new Quest.Tuning.Common.AutoResizeEventHandler(this.lblBarSubDesc_AutoResize);
            this.lblBarSubDesc.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.lblBarSubDesc_LinkClicked);
            this.lblBarSubDesc.MouseHover += new System.EventHandler(this.lblBarSubDesc_MouseHover);
            // 
            // pnlTempBarLine
            // 
            this.pnlTempBarLine.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.pnlTempBarLine, "pnlTempBarLine");
            this.pnlTempBarLine.Name = "pnlTempBarLine";
            // 
            // flpLeftSecond
            // 
            resources.ApplyResources(this.flpLeftSecond, "flpLeftSecond");
            this.flpLeftSecond.BackColor = System.Drawing.Color.Transparent;
            this.flpLeftSecond.Controls.Add(this.flpCurrentFastest);
            this.flpLeftSecond.Controls.Add(this.flpExecuting);
            this.flpLeftSecond.Name = "flpLeftSecond";
            // 
            // flpCurrentFastest
            // 
            resources.ApplyResources(this.flpCurrentFastest, "flpCurrentFastest");
            this.flpCurrentFastest.Controls.Add(this.hplCurrentFastest);
            this.flpCurrentFastest.Controls.Add(this.pnlCompareBar);
            this.flpCurrentFastest.Controls.Add(this.pnlTempCurrentFastest);
            this.flpLeftSecond.SetFlowBreak(this.flpCurrentFastest, true);
            this.flpCurrentFastest.Name = "flpCurrentFastest";
            // 
            // hplCurrentFastest
            // 
            resources.ApplyResources(this.hplCurrentFastest, "hplCurrentFastest");
            this.hplCurrentFastest.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hplCurrentFastest.Name = "hplCurrentFastest";
            this.hplCurrentFastest.Properties.AllowFocused = false;
            this.hplCurrentFastest.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hplCurrentFastest.Properties.Appearance.BackColor")));
            this.hplCurrentFastest.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hplCurrentFastest.Properties.Appearance.ForeColor")));
            this.hplCurrentFastest.Properties.Appearance.Options.UseBackColor = true;
            this.hplCurrentFastest.Properties.Appearance.Options.UseForeColor = true;
            this.hplCurrentFastest.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hplCurrentFastest.Properties.Image = ((System.Drawing.Image)(resources.GetObject("hplCurrentFastest.Properties.Image")));
            this.hplCurrentFastest.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.hplCurrentFastest.TabStop = false;
            this.hplCurrentFastest.ToolTipController = this.toolTipControllerMain;
            this.hplCurrentFastest.UseParentColorIfTransparent = true;
            this.hplCurrentFastest.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplCurrentFastest_OpenLink);
            // 
            // lblExecutingCount
            // 
            this.lblExecutingCount.AllowFocus = false;
            resources.ApplyResources(this.lblExecutingCount, "lblExecutingCount");
            this.lblExecutingCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(251)))));
            this.lblExecutingCount.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblExecutingCount.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblExecutingCount.LinkFontSize = 17F;
            this.lblExecutingCount.Name = "lblExecutingCount";
            this.lblExecutingCount.ReadOnly = true;
            this.lblExecutingCount.TabStop = false;
            this.toolTipControllerMain.SetToolTip(this.lblExecutingCount, resources.GetString("lblExecutingCount.ToolTip"));
            // 
            // lblExecutingTime
            // 
            this.lblExecutingTime.AllowFocus = false;
            resources.ApplyResources(this.lblExecutingTime, "lblExecutingTime");
            this.lblExecutingTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(251)))));
            this.lblExecutingTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblExecutingTime.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblExecutingTime.LinkFontSize = 17F;
            this.lblExecutingTime.Name = "lblExecutingTime";
            this.lblExecutingTime.ReadOnly = true;
            this.lblExecutingTime.TabStop = false;
            this.toolTipControllerMain.SetToolTip(this.lblExecutingTime, resources.GetString("lblExecutingTime.ToolTip"));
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
            this.slBest.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.slBest.LineWidth = 7;
            resources.ApplyResources(this.slBest, "slBest");
            this.slBest.Name = "slBest";
            // 
            // slOriginal
            // 
            this.slOriginal.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.slOriginal.LineWidth = 7;
            resources.ApplyResources(this.slOriginal, "slOriginal");
            this.slOriginal.Name = "slOriginal";
            // 
            // pnlTempCurrentFastest
            // 
            this.pnlTempCurrentFastest.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.pnlTempCurrentFastest, "pnlTempCurrentFastest");
            this.pnlTempCurrentFastest.Name = "pnlTempCurrentFastest";
            // 
            // flpExecuting
            // 
            resources.ApplyResources(this.flpExecuting, "flpExecuting");
            this.flpExecuting.BackColor = System.Drawing.Color.Transparent;
            this.flpExecuting.Controls.Add(this.picExecuting);
            this.flpExecuting.Controls.Add(this.hplExecuting);
            this.flpExecuting.Controls.Add(this.lblExecutingCount);
            this.flpExecuting.Controls.Add(this.lblExecutingTime);
            this.flpExecuting.Controls.Add(this.btnAbortExecute);
            this.flpExecuting.Name = "flpExecuting";
            // 
            // picExecuting
            // 
            resources.ApplyResources(this.picExecuting, "picExecuting");
            this.picExecuting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picExecuting.EditValue = global::Quest.Tuning.Oracle.Queue.rcQueueImage.qso_working;
            this.picExecuting.Name = "picExecuting";
            this.picExecuting.Properties.AllowFocused = false;
            this.picExecuting.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("picExecuting.Properties.Appearance.BackColor")));
            this.picExecuting.Properties.Appearance.Options.UseBackColor = true;
            this.picExecuting.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picExecuting.Properties.ShowMenu = false;
            this.picExecuting.ToolTipController = this.toolTipControllerMain;
            this.picExecuting.Click += new System.EventHandler(this.picExecuting_Click);
            // 
            // hplExecuting
            // 
            resources.ApplyResources(this.hplExecuting, "hplExecuting");
            this.hplExecuting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hplExecuting.Name = "hplExecuting";
            this.hplExecuting.Properties.AllowFocused = false;
            this.hplExecuting.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hplExecuting.Properties.Appearance.BackColor")));
            this.hplExecuting.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hplExecuting.Properties.Appearance.ForeColor")));
            this.hplExecuting.Properties.Appearance.Options.UseBackColor = true;
            this.hplExecuting.Properties.Appearance.Options.UseFont = true;
            this.hplExecuting.Properties.Appearance.Options.UseForeColor = true;
            this.hplExecuting.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hplExecuting.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.hplExecuting.TabStop = false;
            this.hplExecuting.ToolTipController = this.toolTipControllerMain;
            this.hplExecuting.UseParentColorIfTransparent = true;
            this.hplExecuting.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplExecuting_OpenLink);
            // 
            // btnAbortExecute
            // 
            this.btnAbortExecute.AllowFocus = false;
            resources.ApplyResources(this.btnAbortExecute, "btnAbortExecute");
            this.btnAbortExecute.Image = global::Quest.Tuning.Oracle.Queue.rcQueueImage.qso_AbortCurrent;
            this.btnAbortExecute.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnAbortExecute.LookAndFeel.SkinName = "NoneBackColorSkin_Lilian";
            this.btnAbortExecute.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnAbortExecute.Name = "btnAbortExecute";
            this.btnAbortExecute.TabStop = false;
            this.btnAbortExecute.Click += new System.EventHandler(this.btnAbortExecute_Click);
            // 
            // flpShowOri
            // 
            resources.ApplyResources(this.flpShowOri, "flpShowOri");
            this.flpShowOri.Controls.Add(this.lblShowOri);
            this.flpShowOri.Controls.Add(this.pnlTempShow);
            this.flpShowOri.Name = "flpShowOri";
            // 
            // lblShowOri
            // 
            resources.ApplyResources(this.lblShowOri, "lblShowOri");
            this.lblShowOri.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblShowOri.Appearance.ForeColor")));
            this.lblShowOri.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShowOri.Name = "lblShowOri";
            this.lblShowOri.Click += new System.EventHandler(this.lblShowOri_Click);
            this.lblShowOri.MouseEnter += new System.EventHandler(this.lblShowOri_MouseEnter);
            this.lblShowOri.MouseLeave += new System.EventHandler(this.lblShowOri_MouseLeave);
            // 
            // pnlTempShow
            // 
            this.pnlTempShow.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.pnlTempShow, "pnlTempShow");
            this.pnlTempShow.Name = "pnlTempShow";
            // 
            // tlpTopRight
            // 
            resources.ApplyResources(this.tlpTopRight, "tlpTopRight");
            this.tlpTopRight.Controls.Add(this.flpTopRight, 1, 0);
            this.tlpTopRight.Name = "tlpTopRight";
            // 
            // slHorizontal
            // 
            resources.ApplyResources(this.slHorizontal, "slHorizontal");
            this.slHorizontal.Name = "slHorizontal";
            // 
            // slVertical
            // 
            resources.ApplyResources(this.slVertical, "slVertical");
            this.slVertical.Name = "slVertical";
            this.slVertical.Style = Quest.Tuning.Common.LineStyle.VERTICAL;
            // 
            // tlpPlanExplorerTopBar
            // 
            resources.ApplyResources(this.tlpPlanExplorerTopBar, "tlpPlanExplorerTopBar");
            this.tlpPlanExplorerTopBar.Controls.Add(this.chkAutoGridRowHeight, 0, 0);
            this.tlpPlanExplorerTopBar.Name = "tlpPlanExplorerTopBar";
            this.tlpPlanExplorerTopBar.Paint += new System.Windows.Forms.PaintEventHandler(this.tlpPlanExplorerTopBar_Paint);
            // 
            // chkAutoGridRowHeight
            // 
            resources.ApplyResources(this.chkAutoGridRowHeight, "chkAutoGridRowHeight");
            this.chkAutoGridRowHeight.Name = "chkAutoGridRowHeight";
            this.chkAutoGridRowHeight.Properties.Caption = resources.GetString("chkAutoGridRowHeight.Properties.Caption");
            this.chkAutoGridRowHeight.CheckedChanged += new System.EventHandler(this.chkAutoGridRowHeight_CheckedChanged);
            // 
            // pnlSQL
            // 
            resources.ApplyResources(this.pnlSQL, "pnlSQL");
            this.pnlSQL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(251)))));
            this.pnlSQL.Controls.Add(this.flpGetSQL);
            this.pnlSQL.Name = "pnlSQL";
            // 
            // flpGetSQL
            // 
            this.flpGetSQL.Controls.Add(this.flpSQLTitle);
            this.flpGetSQL.Controls.Add(this.hplPasteSQL);
            this.flpGetSQL.Controls.Add(this.hplSQLFile);
            resources.ApplyResources(this.flpGetSQL, "flpGetSQL");
            this.flpGetSQL.Name = "flpGetSQL";
            this.flpGetSQL.TabStop = true;
            this.flpGetSQL.SizeChanged += new System.EventHandler(this.flpGetSQL_SizeChanged);
            // 
            // flpSQLTitle
            // 
            resources.ApplyResources(this.flpSQLTitle, "flpSQLTitle");
            this.flpSQLTitle.Controls.Add(this.lblGetSQLTitle);
            this.flpGetSQL.SetFlowBreak(this.flpSQLTitle, true);
            this.flpSQLTitle.Name = "flpSQLTitle";
            // 
            // pnlOptimizer
            // 
            resources.ApplyResources(this.pnlOptimizer, "pnlOptimizer");
            this.pnlOptimizer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(251)))));
            this.pnlOptimizer.Controls.Add(this.lcOptimizer);
            this.pnlOptimizer.Name = "pnlOptimizer";
            // 
            // lcOptimizer
            // 
            resources.ApplyResources(this.lcOptimizer, "lcOptimizer");
            this.lcOptimizer.Controls.Add(this.flpOptPageTop);
            this.lcOptimizer.Controls.Add(this.flpOptPageBottom);
            this.lcOptimizer.Name = "lcOptimizer";
            this.lcOptimizer.OptionsFocus.AllowFocusControlOnActivatedTabPage = true;
            this.lcOptimizer.OptionsFocus.AllowFocusControlOnLabelClick = true;
            this.lcOptimizer.OptionsFocus.EnableAutoTabOrder = false;
            this.lcOptimizer.Root = this.lcOptimizerGroup;
            this.lcOptimizer.SizeChanged += new System.EventHandler(this.lcOptimizer_SizeChanged);
            // 
            // flpOptPageTop
            // 
            this.flpOptPageTop.Controls.Add(this.tlpOptimizerSQL);
            this.flpOptPageTop.Controls.Add(this.hplAutoOpimizer_OptimizerPage);
            resources.ApplyResources(this.flpOptPageTop, "flpOptPageTop");
            this.flpOptPageTop.Name = "flpOptPageTop";
            this.flpOptPageTop.TabStop = true;
            // 
            // tlpOptimizerSQL
            // 
            resources.ApplyResources(this.tlpOptimizerSQL, "tlpOptimizerSQL");
            this.tlpOptimizerSQL.Controls.Add(this.lblToOptimize, 0, 0);
            this.flpOptPageTop.SetFlowBreak(this.tlpOptimizerSQL, true);
            this.tlpOptimizerSQL.Name = "tlpOptimizerSQL";
            // 
            // lblToOptimize
            // 
            resources.ApplyResources(this.lblToOptimize, "lblToOptimize");
            this.lblToOptimize.Name = "lblToOptimize";
            // 
            // flpOptPageBottom
            // 
            this.flpOptPageBottom.Controls.Add(this.tlpSQLAlter);
            this.flpOptPageBottom.Controls.Add(this.hplAlterIndex);
            this.flpOptPageBottom.Controls.Add(this.hplRewriteAndIndex);
            resources.ApplyResources(this.flpOptPageBottom, "flpOptPageBottom");
            this.flpOptPageBottom.Name = "flpOptPageBottom";
            this.flpOptPageBottom.TabStop = true;
            this.flpOptPageBottom.SizeChanged += new System.EventHandler(this.flpOptPageBottom_SizeChanged);
            // 
            // tlpSQLAlter
            // 
            resources.ApplyResources(this.tlpSQLAlter, "tlpSQLAlter");
            this.tlpSQLAlter.Controls.Add(this.lblSQLAlter, 0, 0);
            this.flpOptPageBottom.SetFlowBreak(this.tlpSQLAlter, true);
            this.tlpSQLAlter.Name = "tlpSQLAlter";
            // 
            // lcOptimizerGroup
            // 
            resources.ApplyResources(this.lcOptimizerGroup, "lcOptimizerGroup");
            this.lcOptimizerGroup.GroupBordersVisible = false;
            this.lcOptimizerGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcItemTop,
            this.lcItemBottom});
            this.lcOptimizerGroup.Location = new System.Drawing.Point(0, 0);
            this.lcOptimizerGroup.Name = "lcOptimizerGroup";
            this.lcOptimizerGroup.ShowInCustomizationForm = false;
            this.lcOptimizerGroup.Size = new System.Drawing.Size(911, 329);
            this.lcOptimizerGroup.TextVisible = false;
            // 
            // lcItemTop
            // 
            this.lcItemTop.Control = this.flpOptPageTop;
            resources.ApplyResources(this.lcItemTop, "lcItemTop");
            this.lcItemTop.FillControlToClientArea = false;
            this.lcItemTop.Location = new System.Drawing.Point(0, 0);
            this.lcItemTop.MaxSize = new System.Drawing.Size(0, 69);
            this.lcItemTop.MinSize = new System.Drawing.Size(1, 69);
            this.lcItemTop.Name = "lcItemTop";
            this.lcItemTop.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcItemTop.Size = new System.Drawing.Size(911, 69);
            this.lcItemTop.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcItemTop.TextSize = new System.Drawing.Size(0, 0);
            this.lcItemTop.TextVisible = false;
            // 
            // lcItemBottom
            // 
            this.lcItemBottom.Control = this.flpOptPageBottom;
            resources.ApplyResources(this.lcItemBottom, "lcItemBottom");
            this.lcItemBottom.FillControlToClientArea = false;
            this.lcItemBottom.Location = new System.Drawing.Point(0, 69);
            this.lcItemBottom.MinSize = new System.Drawing.Size(101, 21);
            this.lcItemBottom.Name = "lcItemBottom";
            this.lcItemBottom.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcItemBottom.Size = new System.Drawing.Size(911, 260);
            this.lcItemBottom.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcItemBottom.TextSize = new System.Drawing.Size(0, 0);
            this.lcItemBottom.TextVisible = false;
            // 
            // pnlBaseline
            // 
            resources.ApplyResources(this.pnlBaseline, "pnlBaseline");
            this.pnlBaseline.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(251)))));
            this.pnlBaseline.Controls.Add(this.lcBaseline);
            this.pnlBaseline.Name = "pnlBaseline";
            // 
            // lcBaseline
            // 
            this.lcBaseline.Controls.Add(this.flpBaselinePageTop);
            this.lcBaseline.Controls.Add(this.flpBaselinePageBottom);
            resources.ApplyResources(this.lcBaseline, "lcBaseline");
            this.lcBaseline.Name = "lcBaseline";
            this.lcBaseline.Root = this.lcBaselineGroup;
            this.lcBaseline.SizeChanged += new System.EventHandler(this.lcBaseline_SizeChanged);
            // 
            // flpBaselinePageTop
            // 
            this.flpBaselinePageTop.Controls.Add(this.tableLayoutPanel1);
            this.flpBaselinePageTop.Controls.Add(this.hplAutoBaseline_BaselinePage);
            resources.ApplyResources(this.flpBaselinePageTop, "flpBaselinePageTop");
            this.flpBaselinePageTop.Name = "flpBaselinePageTop";
            this.flpBaselinePageTop.TabStop = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblToBaseline, 0, 0);
            this.flpBaselinePageTop.SetFlowBreak(this.tableLayoutPanel1, true);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblToBaseline
            // 
            resources.ApplyResources(this.lblToBaseline, "lblToBaseline");
            this.lblToBaseline.Name = "lblToBaseline";
            // 
            // hplAutoBaseline_BaselinePage
            // 
            this.hplAutoBaseline_BaselinePage.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.hplAutoBaseline_BaselinePage, "hplAutoBaseline_BaselinePage");
            this.flpBaselinePageTop.SetFlowBreak(this.hplAutoBaseline_BaselinePage, true);
            this.hplAutoBaseline_BaselinePage.Name = "hplAutoBaseline_BaselinePage";
            this.hplAutoBaseline_BaselinePage.Properties.AllowFocused = false;
            this.hplAutoBaseline_BaselinePage.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hplAutoBaseline_BaselinePage.Properties.Appearance.BackColor")));
            this.hplAutoBaseline_BaselinePage.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hplAutoBaseline_BaselinePage.Properties.Appearance.ForeColor")));
            this.hplAutoBaseline_BaselinePage.Properties.Appearance.Options.UseBackColor = true;
            this.hplAutoBaseline_BaselinePage.Properties.Appearance.Options.UseFont = true;
            this.hplAutoBaseline_BaselinePage.Properties.Appearance.Options.UseForeColor = true;
            this.hplAutoBaseline_BaselinePage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hplAutoBaseline_BaselinePage.Properties.Image = global::Quest.Tuning.Oracle.Queue.rcQueueImage.qso_AutoOptimize2;
            this.hplAutoBaseline_BaselinePage.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.hplAutoBaseline_BaselinePage.UseParentColorIfTransparent = true;
            this.hplAutoBaseline_BaselinePage.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplAutoBaseline_BaselinePage_OpenLink);
            // 
            // flpBaselinePageBottom
            // 
            resources.ApplyResources(this.flpBaselinePageBottom, "flpBaselinePageBottom");
            this.flpBaselinePageBottom.Name = "flpBaselinePageBottom";
            // 
            // lcBaselineGroup
            // 
            resources.ApplyResources(this.lcBaselineGroup, "lcBaselineGroup");
            this.lcBaselineGroup.GroupBordersVisible = false;
            this.lcBaselineGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.lcBaselineGroup.Location = new System.Drawing.Point(0, 0);
            this.lcBaselineGroup.Name = "lcBaselineGroup";
            this.lcBaselineGroup.ShowInCustomizationForm = false;
            this.lcBaselineGroup.Size = new System.Drawing.Size(911, 329);
            this.lcBaselineGroup.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.flpBaselinePageTop;
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.FillControlToClientArea = false;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 69);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(1, 69);
            this.layoutControlItem1.Name = "lcItemTop";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem1.Size = new System.Drawing.Size(911, 69);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.flpBaselinePageBottom;
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.FillControlToClientArea = false;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 69);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(101, 21);
            this.layoutControlItem2.Name = "lcItemBottom";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem2.Size = new System.Drawing.Size(911, 260);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // tabScenarioExplorer
            // 
            resources.ApplyResources(this.tabScenarioExplorer, "tabScenarioExplorer");
            this.tabScenarioExplorer.Name = "tabScenarioExplorer";
            this.tabScenarioExplorer.SelectedTabPage = this.pageScenarioExplorer;
            this.tabScenarioExplorer.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pageGetSQL,
            this.pageOptimizer,
            this.pageScenarioExplorer,
            this.pageGenBaseline,
            this.pageGenPlan});
            this.tabScenarioExplorer.TabStop = false;
            this.tabScenarioExplorer.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabScenarioExplorer_SelectedPageChanged);
            // 
            // pageGetSQL
            // 
            this.pageGetSQL.Controls.Add(this.pnlSQL);
            this.pageGetSQL.Name = "pageGetSQL";
            resources.ApplyResources(this.pageGetSQL, "pageGetSQL");
            // 
            // pageOptimizer
            // 
            resources.ApplyResources(this.pageOptimizer, "pageOptimizer");
            this.pageOptimizer.Controls.Add(this.pnlOptimizer);
            this.pageOptimizer.Name = "pageOptimizer";
            // 
            // pageGenBaseline
            // 
            resources.ApplyResources(this.pageGenBaseline, "pageGenBaseline");
            this.pageGenBaseline.Controls.Add(this.pnlBaseline);
            this.pageGenBaseline.Name = "pageGenBaseline";
            // 
            // pageGenPlan
            // 
            this.pageGenPlan.Controls.Add(this.pnlPlanExplorer);
            this.pageGenPlan.Name = "pageGenPlan";
            resources.ApplyResources(this.pageGenPlan, "pageGenPlan");
            // 
            // pnlPlanExplorer
            // 
            resources.ApplyResources(this.pnlPlanExplorer, "pnlPlanExplorer");
            this.pnlPlanExplorer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(251)))));
            this.pnlPlanExplorer.Controls.Add(this.lcPlanExplorer);
            this.pnlPlanExplorer.Name = "pnlPlanExplorer";
            // 
            // lcPlanExplorer
            // 
            this.lcPlanExplorer.Controls.Add(this.flpPlanExplorerPageTop);
            this.lcPlanExplorer.Controls.Add(this.flpPlanExplorerPageBottom);
            resources.ApplyResources(this.lcPlanExplorer, "lcPlanExplorer");
            this.lcPlanExplorer.Name = "lcPlanExplorer";
            this.lcPlanExplorer.Root = this.lcPlanExplorerGroup;
            // 
            // flpPlanExplorerPageTop
            // 
            this.flpPlanExplorerPageTop.Controls.Add(this.tlpPlanExplorerDesc);
            this.flpPlanExplorerPageTop.Controls.Add(this.hplAutoAnalyze_PlanExplorerPage);
            resources.ApplyResources(this.flpPlanExplorerPageTop, "flpPlanExplorerPageTop");
            this.flpPlanExplorerPageTop.Name = "flpPlanExplorerPageTop";
            this.flpPlanExplorerPageTop.TabStop = true;
            // 
            // tlpPlanExplorerDesc
            // 
            resources.ApplyResources(this.tlpPlanExplorerDesc, "tlpPlanExplorerDesc");
            this.tlpPlanExplorerDesc.Controls.Add(this.lblToGenPlan, 0, 0);
            this.flpPlanExplorerPageTop.SetFlowBreak(this.tlpPlanExplorerDesc, true);
            this.tlpPlanExplorerDesc.Name = "tlpPlanExplorerDesc";
            // 
            // lblToGenPlan
            // 
            resources.ApplyResources(this.lblToGenPlan, "lblToGenPlan");
            this.lblToGenPlan.Name = "lblToGenPlan";
            // 
            // hplAutoAnalyze_PlanExplorerPage
            // 
            this.hplAutoAnalyze_PlanExplorerPage.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.hplAutoAnalyze_PlanExplorerPage, "hplAutoAnalyze_PlanExplorerPage");
            this.flpPlanExplorerPageTop.SetFlowBreak(this.hplAutoAnalyze_PlanExplorerPage, true);
            this.hplAutoAnalyze_PlanExplorerPage.Name = "hplAutoAnalyze_PlanExplorerPage";
            this.hplAutoAnalyze_PlanExplorerPage.Properties.AllowFocused = false;
            this.hplAutoAnalyze_PlanExplorerPage.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hplAutoAnalyze_PlanExplorerPage.Properties.Appearance.BackColor")));
            this.hplAutoAnalyze_PlanExplorerPage.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hplAutoAnalyze_PlanExplorerPage.Properties.Appearance.ForeColor")));
            this.hplAutoAnalyze_PlanExplorerPage.Properties.Appearance.Options.UseBackColor = true;
            this.hplAutoAnalyze_PlanExplorerPage.Properties.Appearance.Options.UseFont = true;
            this.hplAutoAnalyze_PlanExplorerPage.Properties.Appearance.Options.UseForeColor = true;
            this.hplAutoAnalyze_PlanExplorerPage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hplAutoAnalyze_PlanExplorerPage.Properties.Image = global::Quest.Tuning.Oracle.Queue.rcQueueImage.qso_AutoAnalyzeSQL;
            this.hplAutoAnalyze_PlanExplorerPage.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.hplAutoAnalyze_PlanExplorerPage.UseParentColorIfTransparent = true;
            this.hplAutoAnalyze_PlanExplorerPage.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplAutoAnalyze_PlanExplorerPage_OpenLink);
            // 
            // flpPlanExplorerPageBottom
            // 
            resources.ApplyResources(this.flpPlanExplorerPageBottom, "flpPlanExplorerPageBottom");
            this.flpPlanExplorerPageBottom.Name = "flpPlanExplorerPageBottom";
            // 
            // lcPlanExplorerGroup
            // 
            resources.ApplyResources(this.lcPlanExplorerGroup, "lcPlanExplorerGroup");
            this.lcPlanExplorerGroup.GroupBordersVisible = false;
            this.lcPlanExplorerGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem4});
            this.lcPlanExplorerGroup.Location = new System.Drawing.Point(0, 0);
            this.lcPlanExplorerGroup.Name = "lcPlanExplorerGroup";
            this.lcPlanExplorerGroup.ShowInCustomizationForm = false;
            this.lcPlanExplorerGroup.Size = new System.Drawing.Size(911, 329);
            this.lcPlanExplorerGroup.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.flpPlanExplorerPageTop;
            resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
            this.layoutControlItem3.FillControlToClientArea = false;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 69);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(1, 69);
            this.layoutControlItem3.Name = "lcItemTop";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem3.Size = new System.Drawing.Size(911, 69);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.flpPlanExplorerPageBottom;
            resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
            this.layoutControlItem4.FillControlToClientArea = false;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 69);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(101, 21);
            this.layoutControlItem4.Name = "lcItemBottom";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem4.Size = new System.Drawing.Size(911, 260);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // timerMain
            // 
            this.timerMain.Interval = 250;
            this.timerMain.Tick += new System.EventHandler(this.timerMain_Tick);
            // 
            // ucScenarioExplorerMode
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabScenarioExplorer);
            this.Name = "ucScenarioExplorerMode";
            ((System.ComponentModel.ISupportInitialize)(this.picTopBarIcon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.proMProgress.Properties)).EndInit();
            this.flpTopRight.ResumeLayout(false);
            this.flpTopRight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hplDepthOptimize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hplDepthIndex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hplAutoOptimize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hplOptimize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hplIndexing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hplUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hplBatchRun.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hplAutoBaseline.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hplGenBaseline.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hplSQLFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hplPasteSQL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hplRewriteAndIndex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hplAlterIndex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hplAutoOpimizer_OptimizerPage.Properties)).EndInit();
            this.pageScenarioExplorer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlExplorer)).EndInit();
            this.pnlExplorer.ResumeLayout(false);
            this.pnlExplorer.PerformLayout();
            this.tlpTopBar.ResumeLayout(false);
            this.tlpTopBar.PerformLayout();
            this.flpTopLeft.ResumeLayout(false);
            this.flpTopLeft.PerformLayout();
            this.flpLeftFirst.ResumeLayout(false);
            this.flpLeftFirst.PerformLayout();
            this.flpPicture.ResumeLayout(false);
            this.flpPicture.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTempPicLine)).EndInit();
            this.flpProgressBar.ResumeLayout(false);
            this.flpProgressBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.proProgress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTempBarLine)).EndInit();
            this.flpLeftSecond.ResumeLayout(false);
            this.flpLeftSecond.PerformLayout();
            this.flpCurrentFastest.ResumeLayout(false);
            this.flpCurrentFastest.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hplCurrentFastest.Properties)).EndInit();
            this.pnlCompareBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlTempCurrentFastest)).EndInit();
            this.flpExecuting.ResumeLayout(false);
            this.flpExecuting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picExecuting.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hplExecuting.Properties)).EndInit();
            this.flpShowOri.ResumeLayout(false);
            this.flpShowOri.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTempShow)).EndInit();
            this.tlpTopRight.ResumeLayout(false);
            this.tlpTopRight.PerformLayout();
            this.tlpPlanExplorerTopBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoGridRowHeight.Properties)).EndInit();
            this.pnlSQL.ResumeLayout(false);
            this.flpGetSQL.ResumeLayout(false);
            this.flpGetSQL.PerformLayout();
            this.flpSQLTitle.ResumeLayout(false);
            this.flpSQLTitle.PerformLayout();
            this.pnlOptimizer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcOptimizer)).EndInit();
            this.lcOptimizer.ResumeLayout(false);
            this.flpOptPageTop.ResumeLayout(false);
            this.flpOptPageTop.PerformLayout();
            this.tlpOptimizerSQL.ResumeLayout(false);
            this.tlpOptimizerSQL.PerformLayout();
            this.flpOptPageBottom.ResumeLayout(false);
            this.flpOptPageBottom.PerformLayout();
            this.tlpSQLAlter.ResumeLayout(false);
            this.tlpSQLAlter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcOptimizerGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcItemTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcItemBottom)).EndInit();
            this.pnlBaseline.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcBaseline)).EndInit();
            this.lcBaseline.ResumeLayout(false);
            this.flpBaselinePageTop.ResumeLayout(false);
            this.flpBaselinePageTop.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.hplAutoBaseline_BaselinePage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcBaselineGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabScenarioExplorer)).EndInit();
            this.tabScenarioExplorer.ResumeLayout(false);
            this.pageGetSQL.ResumeLayout(false);
            this.pageOptimizer.ResumeLayout(false);
            this.pageGenBaseline.ResumeLayout(false);
            this.pageGenPlan.ResumeLayout(false);
            this.pnlPlanExplorer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcPlanExplorer)).EndInit();
            this.lcPlanExplorer.ResumeLayout(false);
            this.flpPlanExplorerPageTop.ResumeLayout(false);
            this.flpPlanExplorerPageTop.PerformLayout();
            this.tlpPlanExplorerDesc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.hplAutoAnalyze_PlanExplorerPage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcPlanExplorerGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        protected DevExpress.XtraEditors.PictureEdit picTopBarIcon;
        private Quest.Tuning.Common.DevExpressRichTextEdit lblPicDesc;
        private Quest.Tuning.Common.DevExpressRichTextEdit lblBarDesc;
        private DevExpress.XtraEditors.MarqueeProgressBarControl proMProgress;
        private Quest.Tuning.Common.VSFlowLayoutPanel flpTopRight;
        private Quest.Tuning.Common.DevExpressHyperLinkEdit hplDepthOptimize;
        private Quest.Tuning.Common.DevExpressHyperLinkEdit hplDepthIndex;
        private Quest.Tuning.Common.DevExpressHyperLinkEdit hplAutoOptimize;
        private Quest.Tuning.Common.DevExpressHyperLinkEdit hplOptimize;
        private Quest.Tuning.Common.DevExpressHyperLinkEdit hplIndexing;
        private Quest.Tuning.Common.DevExpressHyperLinkEdit hplUser;
        private Quest.Tuning.Common.DevExpressHyperLinkEdit hplBatchRun;
        private Quest.Tuning.Common.DevExpressHyperLinkEdit hplSQLFile;
        private Quest.Tuning.Common.DevExpressHyperLinkEdit hplPasteSQL;
        private DevExpress.XtraEditors.LabelControl lblGetSQLTitle;
        private Quest.Tuning.Common.DevExpressHyperLinkEdit hplRewriteAndIndex;
        private Quest.Tuning.Common.DevExpressHyperLinkEdit hplAlterIndex;
        private DevExpress.XtraEditors.LabelControl lblSQLAlter;
        private Quest.Tuning.Common.DevExpressHyperLinkEdit hplAutoOpimizer_OptimizerPage;
        private DevExpress.XtraTab.XtraTabPage pageScenarioExplorer;
        private DevExpress.XtraEditors.PanelControl pnlExplorer;
        private ucScenarioExplorerGrid ucScenarioGrid;
        private System.Windows.Forms.TableLayoutPanel tlpTopBar;
        private DevExpress.XtraEditors.SimpleButton btnLeftFold;
        private DevExpress.XtraEditors.SimpleButton btnRightFold;
        private Quest.Tuning.Common.VSFlowLayoutPanel flpTopLeft;
        private Quest.Tuning.Common.VSFlowLayoutPanel flpLeftFirst;
        private Quest.Tuning.Common.VSFlowLayoutPanel flpPicture;
        private DevExpress.XtraEditors.PanelControl pnlTempPicLine;
        private Quest.Tuning.Common.VSFlowLayoutPanel flpProgressBar;
        private DevExpress.XtraEditors.ProgressBarControl proProgress;
        private DevExpress.XtraEditors.SimpleButton btnAbort;
        private Quest.Tuning.Common.DevExpressRichTextEdit lblBarSubDesc;
        private DevExpress.XtraEditors.PanelControl pnlTempBarLine;
        private Quest.Tuning.Common.VSFlowLayoutPanel flpLeftSecond;
        private Quest.Tuning.Common.VSFlowLayoutPanel flpCurrentFastest;
        private DevExpress.Utils.ToolTipController toolTipControllerMain;
        private Quest.Tuning.Common.DevExpressRichTextEdit lblExecutingCount;
        private Quest.Tuning.Common.DevExpressRichTextEdit lblExecutingTime;
        private Quest.Tuning.Common.DevExpressHyperLinkEdit hplCurrentFastest;
        private System.Windows.Forms.Panel pnlCompareBar;
        private Quest.Tuning.Common.SimpleLine slBest;
        private Quest.Tuning.Common.SimpleLine slOriginal;
        private DevExpress.XtraEditors.PanelControl pnlTempCurrentFastest;
        private Quest.Tuning.Common.VSFlowLayoutPanel flpExecuting;
        private DevExpress.XtraEditors.PictureEdit picExecuting;
        private Quest.Tuning.Common.DevExpressHyperLinkEdit hplExecuting;
        private DevExpress.XtraEditors.SimpleButton btnAbortExecute;
        private Quest.Tuning.Common.VSFlowLayoutPanel flpShowOri;
        private DevExpress.XtraEditors.LabelControl lblShowOri;
        private DevExpress.XtraEditors.PanelControl pnlTempShow;
        private System.Windows.Forms.TableLayoutPanel tlpTopRight;
        private Quest.Tuning.Common.SimpleLine slHorizontal;
        private Quest.Tuning.Common.SimpleLine slVertical;
        private Quest.Tuning.Common.BaseTableLayoutPanel tlpPlanExplorerTopBar;
        private DevExpress.XtraEditors.CheckEdit chkAutoGridRowHeight;
        private Quest.Tuning.Common.BasePanel pnlSQL;
        private Quest.Tuning.Common.VSFlowLayoutPanel flpGetSQL;
        private Quest.Tuning.Common.VSFlowLayoutPanel flpSQLTitle;
        private Quest.Tuning.Common.BasePanel pnlOptimizer;
        private Quest.Tuning.Common.BasePanel pnlBaseline;
        private DevExpress.XtraLayout.LayoutControl lcOptimizer;
        private Quest.Tuning.Common.VSFlowLayoutPanel flpOptPageTop;
        private System.Windows.Forms.TableLayoutPanel tlpOptimizerSQL;
        private DevExpress.XtraLayout.LayoutControlGroup lcOptimizerGroup;
        private DevExpress.XtraEditors.LabelControl lblToOptimize;
        private Quest.Tuning.Common.VSFlowLayoutPanel flpOptPageBottom;
        private System.Windows.Forms.TableLayoutPanel tlpSQLAlter;
        private DevExpress.XtraLayout.LayoutControlItem lcItemTop;
        private DevExpress.XtraLayout.LayoutControlItem lcItemBottom;
        private DevExpress.XtraTab.XtraTabControl tabScenarioExplorer;
        private DevExpress.XtraTab.XtraTabPage pageGetSQL;
        private DevExpress.XtraTab.XtraTabPage pageOptimizer;
        private DevExpress.XtraTab.XtraTabPage pageGenBaseline;
        private DevExpress.XtraTab.XtraTabPage pageGenPlan;
        private Quest.Tuning.Common.BasePanel pnlPlanExplorer;
        private Quest.Tuning.Common.DevExpressHyperLinkEdit hplGenBaseline;
        private Quest.Tuning.Common.DevExpressHyperLinkEdit hplAutoBaseline;
        private DevExpress.XtraLayout.LayoutControl lcBaseline;
        private Quest.Tuning.Common.VSFlowLayoutPanel flpBaselinePageTop;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Quest.Tuning.Common.VSFlowLayoutPanel flpBaselinePageBottom;
        private DevExpress.XtraLayout.LayoutControlGroup lcBaselineGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.LabelControl lblToBaseline;
        private Quest.Tuning.Common.DevExpressHyperLinkEdit hplAutoBaseline_BaselinePage;
        private DevExpress.XtraLayout.LayoutControl lcPlanExplorer;
        private Quest.Tuning.Common.VSFlowLayoutPanel flpPlanExplorerPageTop;
        private System.Windows.Forms.TableLayoutPanel tlpPlanExplorerDesc;
        private DevExpress.XtraEditors.LabelControl lblToGenPlan;
        private Quest.Tuning.Common.DevExpressHyperLinkEdit hplAutoAnalyze_PlanExplorerPage;
        private Quest.Tuning.Common.VSFlowLayoutPanel flpPlanExplorerPageBottom;
        private DevExpress.XtraLayout.LayoutControlGroup lcPlanExplorerGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private System.Windows.Forms.Timer timerMain;
    }
}
