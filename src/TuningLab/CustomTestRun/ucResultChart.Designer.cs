namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun
{
    partial class ucResultChart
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucResultChart));
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            this.speTopN = new DevExpress.XtraEditors.SpinEdit();
            this.chartControlMain = new DevExpress.XtraCharts.ChartControl();
            this.baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.flpTopN = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
            this.rchTopN = new Quest.Tuning.Common.DevExpressRichTextEdit();
            this.icbeGoal = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.flpButtons = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
            this.btnZoomIn = new DevExpress.XtraEditors.SimpleButton();
            this.btnZoomOut = new DevExpress.XtraEditors.SimpleButton();
            this.picTop = new DevExpress.XtraEditors.PictureEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.icbeView = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.rchIncomplete = new Quest.Tuning.Common.DevExpressRichTextEdit();
            this.vsFlowLayoutPanel1 = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
            this.chkDistribution = new DevExpress.XtraEditors.CheckEdit();
            this.chkMarker = new DevExpress.XtraEditors.CheckEdit();
            this.chkLabel = new DevExpress.XtraEditors.CheckEdit();
            this.speIncomplete = new DevExpress.XtraEditors.SpinEdit();
            this.scrollableControlChart = new Quest.Tuning.Common.DevExpressCtrls.DevExpressXtraScrollableControl();
            this.popConHint = new Quest.Tuning.Common.DevExpressPopupContainerControl(this.components);
            this.tlpPopupHint = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.lblBindValues = new DevExpress.XtraEditors.LabelControl();
            this.rchPopupNote = new Quest.Tuning.Common.DevExpressRichTextEdit();
            this.ucPopupLabels1 = new Quest.Tuning.SQLWorkload.ucPopupLabels();
            this.baseTableLayoutPanel2 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.pnlColor = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblLegendIncomplete = new DevExpress.XtraEditors.LabelControl();
            this.lblLegendStat = new DevExpress.XtraEditors.LabelControl();
            this.colorEditPanelStat = new Quest.Tuning.Common.DevExpressCtrls.DevExpressColorEditPanel();
            this.colorEditPanelIncomplete = new Quest.Tuning.Common.DevExpressCtrls.DevExpressColorEditPanel();
            this.chkLstBxSeries = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.scrollableControlMain = new Quest.Tuning.Common.DevExpressCtrls.DevExpressXtraScrollableControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.pnlChart = new DevExpress.XtraEditors.PanelControl();
            this.popConIncomplete = new Quest.Tuning.Common.DevExpressPopupContainerControl(this.components);
            this.tlpPopConIncomplete = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.popConTopN = new Quest.Tuning.Common.DevExpressPopupContainerControl(this.components);
            this.tlpPopConTopN = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.devExpressColorEditPanel1 = new Quest.Tuning.Common.DevExpressCtrls.DevExpressColorEditPanel();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            ((System.ComponentModel.ISupportInitialize)(this.speTopN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            this.baseTableLayoutPanel1.SuspendLayout();
            this.flpTopN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icbeGoal.Properties)).BeginInit();
            this.flpButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeView.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            this.vsFlowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDistribution.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMarker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLabel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speIncomplete.Properties)).BeginInit();
            this.scrollableControlChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popConHint)).BeginInit();
            this.popConHint.SuspendLayout();
            this.tlpPopupHint.SuspendLayout();
            this.baseTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlColor)).BeginInit();
            this.pnlColor.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkLstBxSeries)).BeginInit();
            this.scrollableControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlChart)).BeginInit();
            this.pnlChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popConIncomplete)).BeginInit();
            this.popConIncomplete.SuspendLayout();
            this.tlpPopConIncomplete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popConTopN)).BeginInit();
            this.popConTopN.SuspendLayout();
            this.tlpPopConTopN.SuspendLayout();
            this.SuspendLayout();
            // 
            // speTopN
            // 
            resources.ApplyResources(this.speTopN, "speTopN");
            this.speTopN.Cursor = System.Windows.Forms.Cursors.Hand;
            this.speTopN.EnterMoveNextControl = true;
            this.speTopN.Name = "speTopN";
            this.speTopN.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.speTopN.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("speTopN.Properties.Buttons"))))});
            this.speTopN.Properties.IsFloatValue = false;
            this.speTopN.Properties.Mask.EditMask = resources.GetString("speTopN.Properties.Mask.EditMask");
            // 
            // chartControlMain
            // 
            this.chartControlMain.Cursor = System.Windows.Forms.Cursors.Default;
            xyDiagram1.AxisX.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            this.chartControlMain.Diagram = xyDiagram1;
            this.chartControlMain.Legend.Name = "Default Legend";
            resources.ApplyResources(this.chartControlMain, "chartControlMain");
            this.chartControlMain.Name = "chartControlMain";
            resources.ApplyResources(series1, "series1");
            resources.ApplyResources(series2, "series2");
            this.chartControlMain.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1,
        series2};
            this.chartControlMain.TabStop = false;
            // 
            // baseTableLayoutPanel1
            // 
            resources.ApplyResources(this.baseTableLayoutPanel1, "baseTableLayoutPanel1");
            this.baseTableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.baseTableLayoutPanel1.Controls.Add(this.flpTopN, 0, 0);
            this.baseTableLayoutPanel1.Controls.Add(this.flpButtons, 1, 0);
            this.baseTableLayoutPanel1.Controls.Add(this.panelControl2, 0, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.vsFlowLayoutPanel1, 1, 1);
            this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
            // 
            // flpTopN
            // 
            resources.ApplyResources(this.flpTopN, "flpTopN");
            this.flpTopN.Controls.Add(this.rchTopN);
            this.flpTopN.Controls.Add(this.icbeGoal);
            this.flpTopN.Name = "flpTopN";
            // 
            // rchTopN
            // 
            resources.ApplyResources(this.rchTopN, "rchTopN");
            this.rchTopN.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rchTopN.Cursor = System.Windows.Forms.Cursors.Default;
            this.rchTopN.LinkFontSize = 20;
            this.rchTopN.Name = "rchTopN";
            this.rchTopN.ReadOnly = true;
            this.rchTopN.RowHeightMargin = 4;
            this.toolTipController1.SetToolTip(this.rchTopN, resources.GetString("rchTopN.ToolTip"));
            this.rchTopN.Transparent = true;
            this.rchTopN.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rchTopN_LinkClicked);
            // 
            // icbeGoal
            // 
            resources.ApplyResources(this.icbeGoal, "icbeGoal");
            this.icbeGoal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.icbeGoal.Name = "icbeGoal";
            this.icbeGoal.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("icbeGoal.Properties.Appearance.Font")));
            this.icbeGoal.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("icbeGoal.Properties.Appearance.ForeColor")));
            this.icbeGoal.Properties.Appearance.Options.UseFont = true;
            this.icbeGoal.Properties.Appearance.Options.UseForeColor = true;
            this.icbeGoal.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.icbeGoal.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.icbeGoal.SelectedValueChanged += new System.EventHandler(this.icbeGoal_SelectedValueChanged);
            // 
            // flpButtons
            // 
            resources.ApplyResources(this.flpButtons, "flpButtons");
            this.flpButtons.Controls.Add(this.btnZoomIn);
            this.flpButtons.Controls.Add(this.btnZoomOut);
            this.flpButtons.Controls.Add(this.picTop);
            this.flpButtons.Controls.Add(this.labelControl2);
            this.flpButtons.Controls.Add(this.icbeView);
            this.flpButtons.Name = "flpButtons";
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomIn.Image")));
            resources.ApplyResources(this.btnZoomIn, "btnZoomIn");
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomOut.Image")));
            resources.ApplyResources(this.btnZoomOut, "btnZoomOut");
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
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
            this.picTop.Properties.ZoomAccelerationFactor = 1D;
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // icbeView
            // 
            resources.ApplyResources(this.icbeView, "icbeView");
            this.icbeView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.icbeView.Name = "icbeView";
            this.icbeView.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("icbeView.Properties.Appearance.Font")));
            this.icbeView.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("icbeView.Properties.Appearance.ForeColor")));
            this.icbeView.Properties.Appearance.Options.UseFont = true;
            this.icbeView.Properties.Appearance.Options.UseForeColor = true;
            this.icbeView.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.icbeView.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.icbeView.SelectedValueChanged += new System.EventHandler(this.icbeView_SelectedValueChanged);
            // 
            // panelControl2
            // 
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.rchIncomplete);
            this.panelControl2.Name = "panelControl2";
            // 
            // rchIncomplete
            // 
            resources.ApplyResources(this.rchIncomplete, "rchIncomplete");
            this.rchIncomplete.AutoSizeMode = Quest.Tuning.Common.RichEditAutoSizeMode.Vertical;
            this.rchIncomplete.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rchIncomplete.Cursor = System.Windows.Forms.Cursors.Default;
            this.rchIncomplete.LinkFontSize = 17;
            this.rchIncomplete.Name = "rchIncomplete";
            this.rchIncomplete.ReadOnly = true;
            this.rchIncomplete.RowHeightMargin = 4;
            this.toolTipController1.SetToolTip(this.rchIncomplete, resources.GetString("rchIncomplete.ToolTip"));
            this.rchIncomplete.Transparent = true;
            this.rchIncomplete.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rchIncomplete_LinkClicked);
            // 
            // vsFlowLayoutPanel1
            // 
            resources.ApplyResources(this.vsFlowLayoutPanel1, "vsFlowLayoutPanel1");
            this.vsFlowLayoutPanel1.Controls.Add(this.chkDistribution);
            this.vsFlowLayoutPanel1.Controls.Add(this.chkMarker);
            this.vsFlowLayoutPanel1.Controls.Add(this.chkLabel);
            this.vsFlowLayoutPanel1.Name = "vsFlowLayoutPanel1";
            // 
            // chkDistribution
            // 
            resources.ApplyResources(this.chkDistribution, "chkDistribution");
            this.chkDistribution.Name = "chkDistribution";
            this.chkDistribution.Properties.AutoWidth = true;
            this.chkDistribution.Properties.Caption = resources.GetString("chkDistribution.Properties.Caption");
            this.chkDistribution.CheckedChanged += new System.EventHandler(this.chkDistribution_CheckedChanged);
            // 
            // chkMarker
            // 
            resources.ApplyResources(this.chkMarker, "chkMarker");
            this.chkMarker.Name = "chkMarker";
            this.chkMarker.Properties.AutoWidth = true;
            this.chkMarker.Properties.Caption = resources.GetString("chkMarker.Properties.Caption");
            this.chkMarker.CheckedChanged += new System.EventHandler(this.chkMarker_CheckedChanged);
            // 
            // chkLabel
            // 
            resources.ApplyResources(this.chkLabel, "chkLabel");
            this.chkLabel.Name = "chkLabel";
            this.chkLabel.Properties.AutoWidth = true;
            this.chkLabel.Properties.Caption = resources.GetString("chkLabel.Properties.Caption");
            this.chkLabel.CheckedChanged += new System.EventHandler(this.chkLabel_CheckedChanged);
            // 
            // speIncomplete
            // 
            resources.ApplyResources(this.speIncomplete, "speIncomplete");
            this.speIncomplete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.speIncomplete.EnterMoveNextControl = true;
            this.speIncomplete.Name = "speIncomplete";
            this.speIncomplete.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.speIncomplete.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("speIncomplete.Properties.Buttons"))))});
            this.speIncomplete.Properties.IsFloatValue = false;
            this.speIncomplete.Properties.Mask.EditMask = resources.GetString("speIncomplete.Properties.Mask.EditMask");
            // 
            // scrollableControlChart
            // 
            this.scrollableControlChart.AlwaysScrollActiveControlIntoView = false;
            this.scrollableControlChart.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("scrollableControlChart.Appearance.BackColor")));
            this.scrollableControlChart.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.scrollableControlChart, "scrollableControlChart");
            this.scrollableControlChart.Controls.Add(this.popConHint);
            this.scrollableControlChart.Controls.Add(this.baseTableLayoutPanel2);
            this.scrollableControlChart.LookAndFeel.UseDefaultLookAndFeel = false;
            this.scrollableControlChart.Name = "scrollableControlChart";
            // 
            // popConHint
            // 
            this.popConHint.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("popConHint.Appearance.BackColor")));
            this.popConHint.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.popConHint, "popConHint");
            this.popConHint.CloseOnLostFocus = false;
            this.popConHint.CloseOnOuterMouseClick = false;
            this.popConHint.Controls.Add(this.tlpPopupHint);
            this.popConHint.CustomPopupFormBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(242)))), ((int)(((byte)(255)))));
            this.popConHint.CustomPopupFormButtonStyle = Quest.Tuning.Common.PopupFormButtonStyle.NoButtons;
            this.popConHint.Name = "popConHint";
            this.popConHint.PopupSizeable = false;
            this.popConHint.ShowPopupCloseButton = false;
            // 
            // tlpPopupHint
            // 
            resources.ApplyResources(this.tlpPopupHint, "tlpPopupHint");
            this.tlpPopupHint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(242)))), ((int)(((byte)(255)))));
            this.tlpPopupHint.Controls.Add(this.lblBindValues, 0, 1);
            this.tlpPopupHint.Controls.Add(this.rchPopupNote, 0, 0);
            this.tlpPopupHint.Controls.Add(this.ucPopupLabels1, 0, 2);
            this.tlpPopupHint.Name = "tlpPopupHint";
            // 
            // lblBindValues
            // 
            resources.ApplyResources(this.lblBindValues, "lblBindValues");
            this.lblBindValues.Name = "lblBindValues";
            // 
            // rchPopupNote
            // 
            resources.ApplyResources(this.rchPopupNote, "rchPopupNote");
            this.rchPopupNote.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rchPopupNote.Cursor = System.Windows.Forms.Cursors.Default;
            this.rchPopupNote.LinkFontSize = 17;
            this.rchPopupNote.Name = "rchPopupNote";
            this.rchPopupNote.ReadOnly = true;
            this.rchPopupNote.RowHeightMargin = 4;
            this.rchPopupNote.Transparent = true;
            // 
            // ucPopupLabels1
            // 
            this.ucPopupLabels1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucPopupLabels1.Appearance.BackColor")));
            this.ucPopupLabels1.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.ucPopupLabels1, "ucPopupLabels1");
            this.ucPopupLabels1.Name = "ucPopupLabels1";
            // 
            // baseTableLayoutPanel2
            // 
            resources.ApplyResources(this.baseTableLayoutPanel2, "baseTableLayoutPanel2");
            this.baseTableLayoutPanel2.Controls.Add(this.pnlColor, 0, 1);
            this.baseTableLayoutPanel2.Controls.Add(this.chkLstBxSeries, 1, 0);
            this.baseTableLayoutPanel2.Controls.Add(this.chartControlMain, 0, 0);
            this.baseTableLayoutPanel2.Name = "baseTableLayoutPanel2";
            // 
            // pnlColor
            // 
            this.pnlColor.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlColor.Appearance.BackColor")));
            this.pnlColor.Appearance.Options.UseBackColor = true;
            this.pnlColor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlColor.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.pnlColor, "pnlColor");
            this.pnlColor.Name = "pnlColor";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel3.Controls.Add(this.lblLegendIncomplete, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblLegendStat, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.colorEditPanelStat, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.colorEditPanelIncomplete, 2, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // lblLegendIncomplete
            // 
            this.lblLegendIncomplete.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lblLegendIncomplete.Appearance.BackColor")));
            resources.ApplyResources(this.lblLegendIncomplete, "lblLegendIncomplete");
            this.lblLegendIncomplete.Name = "lblLegendIncomplete";
            // 
            // lblLegendStat
            // 
            this.lblLegendStat.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lblLegendStat.Appearance.BackColor")));
            resources.ApplyResources(this.lblLegendStat, "lblLegendStat");
            this.lblLegendStat.Name = "lblLegendStat";
            // 
            // colorEditPanelStat
            // 
            this.colorEditPanelStat.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("colorEditPanelStat.Appearance.BackColor")));
            this.colorEditPanelStat.Appearance.Options.UseBackColor = true;
            this.colorEditPanelStat.Color = System.Drawing.Color.Silver;
            resources.ApplyResources(this.colorEditPanelStat, "colorEditPanelStat");
            this.colorEditPanelStat.Name = "colorEditPanelStat";
            // 
            // colorEditPanelIncomplete
            // 
            this.colorEditPanelIncomplete.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("colorEditPanelIncomplete.Appearance.BackColor")));
            this.colorEditPanelIncomplete.Appearance.Options.UseBackColor = true;
            this.colorEditPanelIncomplete.Color = System.Drawing.Color.Silver;
            resources.ApplyResources(this.colorEditPanelIncomplete, "colorEditPanelIncomplete");
            this.colorEditPanelIncomplete.Name = "colorEditPanelIncomplete";
            // 
            // chkLstBxSeries
            // 
            this.chkLstBxSeries.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.chkLstBxSeries.CheckOnClick = true;
            resources.ApplyResources(this.chkLstBxSeries, "chkLstBxSeries");
            this.chkLstBxSeries.HorizontalScrollbar = true;
            this.chkLstBxSeries.LookAndFeel.SkinName = "Office 2013";
            this.chkLstBxSeries.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkLstBxSeries.Name = "chkLstBxSeries";
            this.chkLstBxSeries.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.chkLstBxSeries_ItemCheck);
            this.chkLstBxSeries.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.chkLstBxSeries_DrawItem);
            this.chkLstBxSeries.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chkLstBxSeries_MouseClick);
            // 
            // scrollableControlMain
            // 
            this.scrollableControlMain.AlwaysScrollActiveControlIntoView = false;
            this.scrollableControlMain.Controls.Add(this.panelControl1);
            this.scrollableControlMain.Controls.Add(this.baseTableLayoutPanel1);
            resources.ApplyResources(this.scrollableControlMain, "scrollableControlMain");
            this.scrollableControlMain.Name = "scrollableControlMain";
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.pnlChart);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // pnlChart
            // 
            this.pnlChart.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlChart.Appearance.BackColor")));
            this.pnlChart.Appearance.Options.UseBackColor = true;
            this.pnlChart.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlChart.Controls.Add(this.scrollableControlChart);
            resources.ApplyResources(this.pnlChart, "pnlChart");
            this.pnlChart.Name = "pnlChart";
            // 
            // popConIncomplete
            // 
            this.popConIncomplete.Controls.Add(this.tlpPopConIncomplete);
            this.popConIncomplete.CustomPopupFormButtonStyle = Quest.Tuning.Common.PopupFormButtonStyle.NoButtons;
            resources.ApplyResources(this.popConIncomplete, "popConIncomplete");
            this.popConIncomplete.Name = "popConIncomplete";
            this.popConIncomplete.PopupSizeable = false;
            this.popConIncomplete.ShowPopupCloseButton = false;
            this.popConIncomplete.EmptyEditClosed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.popConIncomplete_EmptyEditClosed);
            // 
            // tlpPopConIncomplete
            // 
            resources.ApplyResources(this.tlpPopConIncomplete, "tlpPopConIncomplete");
            this.tlpPopConIncomplete.Controls.Add(this.speIncomplete, 1, 0);
            this.tlpPopConIncomplete.Controls.Add(this.labelControl3, 0, 0);
            this.tlpPopConIncomplete.Name = "tlpPopConIncomplete";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // popConTopN
            // 
            this.popConTopN.Controls.Add(this.tlpPopConTopN);
            this.popConTopN.CustomPopupFormButtonStyle = Quest.Tuning.Common.PopupFormButtonStyle.NoButtons;
            resources.ApplyResources(this.popConTopN, "popConTopN");
            this.popConTopN.Name = "popConTopN";
            this.popConTopN.PopupSizeable = false;
            this.popConTopN.ShowPopupCloseButton = false;
            this.popConTopN.EmptyEditClosed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.popConTopN_EmptyEditClosed);
            // 
            // tlpPopConTopN
            // 
            resources.ApplyResources(this.tlpPopConTopN, "tlpPopConTopN");
            this.tlpPopConTopN.Controls.Add(this.speTopN, 1, 0);
            this.tlpPopConTopN.Controls.Add(this.labelControl1, 0, 0);
            this.tlpPopConTopN.Name = "tlpPopConTopN";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // devExpressColorEditPanel1
            // 
            this.devExpressColorEditPanel1.Color = System.Drawing.Color.Silver;
            resources.ApplyResources(this.devExpressColorEditPanel1, "devExpressColorEditPanel1");
            this.devExpressColorEditPanel1.Name = "devExpressColorEditPanel1";
            // 
            // ucResultChart
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.devExpressColorEditPanel1);
            this.Controls.Add(this.popConTopN);
            this.Controls.Add(this.popConIncomplete);
            this.Controls.Add(this.scrollableControlMain);
            this.Name = "ucResultChart";
            this.SizeChanged += new System.EventHandler(this.ucResultChart_SizeChanged);
            this.MouseLeave += new System.EventHandler(this.ucResultChart_MouseLeave);
            ((System.ComponentModel.ISupportInitialize)(this.speTopN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControlMain)).EndInit();
            this.baseTableLayoutPanel1.ResumeLayout(false);
            this.baseTableLayoutPanel1.PerformLayout();
            this.flpTopN.ResumeLayout(false);
            this.flpTopN.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icbeGoal.Properties)).EndInit();
            this.flpButtons.ResumeLayout(false);
            this.flpButtons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeView.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            this.vsFlowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkDistribution.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMarker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLabel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speIncomplete.Properties)).EndInit();
            this.scrollableControlChart.ResumeLayout(false);
            this.scrollableControlChart.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popConHint)).EndInit();
            this.popConHint.ResumeLayout(false);
            this.popConHint.PerformLayout();
            this.tlpPopupHint.ResumeLayout(false);
            this.tlpPopupHint.PerformLayout();
            this.baseTableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlColor)).EndInit();
            this.pnlColor.ResumeLayout(false);
            this.pnlColor.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkLstBxSeries)).EndInit();
            this.scrollableControlMain.ResumeLayout(false);
            this.scrollableControlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlChart)).EndInit();
            this.pnlChart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popConIncomplete)).EndInit();
            this.popConIncomplete.ResumeLayout(false);
            this.tlpPopConIncomplete.ResumeLayout(false);
            this.tlpPopConIncomplete.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popConTopN)).EndInit();
            this.popConTopN.ResumeLayout(false);
            this.tlpPopConTopN.ResumeLayout(false);
            this.tlpPopConTopN.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraCharts.ChartControl chartControlMain;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel1;
        private Quest.Tuning.Common.VSFlowLayoutPanel flpTopN;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbeGoal;
        private DevExpress.XtraEditors.CheckEdit chkDistribution;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressXtraScrollableControl scrollableControlChart;
        private DevExpress.XtraEditors.SpinEdit speIncomplete;
        private DevExpress.XtraEditors.SpinEdit speTopN;
        private Quest.Tuning.Common.VSFlowLayoutPanel flpButtons;
        private DevExpress.XtraEditors.SimpleButton btnZoomIn;
        private DevExpress.XtraEditors.SimpleButton btnZoomOut;
        private Quest.Tuning.SQLWorkload.ucPopupLabels ucPopupLabels1;
        private Quest.Tuning.Common.DevExpressPopupContainerControl popConHint;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressXtraScrollableControl scrollableControlMain;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbeView;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.PictureEdit picTop;
        private Quest.Tuning.Common.DevExpressRichTextEdit rchTopN;
        private Quest.Tuning.Common.DevExpressRichTextEdit rchIncomplete;
        private Quest.Tuning.Common.DevExpressPopupContainerControl popConIncomplete;
        private Quest.Tuning.Common.DevExpressPopupContainerControl popConTopN;
        private Quest.Tuning.Common.BaseTableLayoutPanel tlpPopConIncomplete;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private Quest.Tuning.Common.BaseTableLayoutPanel tlpPopConTopN;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl pnlChart;
        private Quest.Tuning.Common.BaseTableLayoutPanel tlpPopupHint;
        private Quest.Tuning.Common.DevExpressRichTextEdit rchPopupNote;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private Quest.Tuning.Common.VSFlowLayoutPanel vsFlowLayoutPanel1;
        private DevExpress.XtraEditors.CheckEdit chkMarker;
        private DevExpress.XtraEditors.CheckEdit chkLabel;
        private DevExpress.XtraEditors.LabelControl lblBindValues;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel2;
        private DevExpress.XtraEditors.CheckedListBoxControl chkLstBxSeries;
        private DevExpress.XtraEditors.PanelControl pnlColor;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.LabelControl lblLegendIncomplete;
        private DevExpress.XtraEditors.LabelControl lblLegendStat;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressColorEditPanel colorEditPanelStat;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressColorEditPanel colorEditPanelIncomplete;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressColorEditPanel devExpressColorEditPanel1;
        private System.Windows.Forms.ColorDialog colorDialog1;
    }
}
