using DevExpress.Utils;
using DevExpress.XtraEditors;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Queue
{
  partial class ucPrefQueueOptions
  {
    /// <summary> 
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    private DevExpress.XtraEditors.CheckEdit chkSimple;
    private DevExpress.XtraEditors.CheckEdit chkComplex;
    private DevExpress.XtraEditors.CheckEdit chkProblematic;
    private DevExpress.XtraEditors.CheckEdit chkScanJob;
    private System.Windows.Forms.HelpProvider hpOptions;
    private Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl grdScanning;
    private DevExpress.XtraEditors.CheckEdit chkUpdate;
    private DevExpress.XtraEditors.CheckEdit chkSelect;
    private DevExpress.XtraEditors.CheckEdit chkDelete;
    private DevExpress.XtraEditors.CheckEdit chkInsert;
    private Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl grpAutoExecution;
    private DevExpress.XtraEditors.CheckEdit chkMerge;
    private DevExpressHyperLinkEdit hypViewScanner;
    private DevExpressHyperLinkEdit hypViewOptimize;
    private DevExpressHyperLinkEdit hypViewExecute;
    private BaseTableLayoutPanel tlpExecuteOnly;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private BaseTableLayoutPanel baseTableLayoutPanel1;
    private BaseTableLayoutPanel baseTableLayoutPanel2;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private DevExpress.XtraEditors.LabelControl labelControl4;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private BaseTableLayoutPanel baseTableLayoutPanel3;
    private Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl devExpressGroupControl1;
    private VSFlowLayoutPanel vsFlowLayoutPanel1;
    private CheckEdit chkAutoCaptureNo;
    private CheckEdit chkAutoCaptureYes;
    private DevExpress.XtraEditors.LabelControl labelControl5;

    /// <summary> 
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows フォーム デザイナで生成されたコード

    /// <summary> 
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPrefQueueOptions));
      this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
      this.chkProblematic = new DevExpress.XtraEditors.CheckEdit();
      this.chkComplex = new DevExpress.XtraEditors.CheckEdit();
      this.chkSimple = new DevExpress.XtraEditors.CheckEdit();
      this.chkScanJob = new DevExpress.XtraEditors.CheckEdit();
      this.hpOptions = new System.Windows.Forms.HelpProvider();
      this.grdScanning = new Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl();
      this.baseTableLayoutPanel2 = new Quest.Tuning.Common.BaseTableLayoutPanel();
      this.hypViewScanner = new Quest.Tuning.Common.DevExpressHyperLinkEdit(this.components);
      this.baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
      this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
      this.hypViewOptimize = new Quest.Tuning.Common.DevExpressHyperLinkEdit(this.components);
      this.vsFlowLayoutPanel1 = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
      this.chkMerge = new DevExpress.XtraEditors.CheckEdit();
      this.chkUpdate = new DevExpress.XtraEditors.CheckEdit();
      this.chkSelect = new DevExpress.XtraEditors.CheckEdit();
      this.chkDelete = new DevExpress.XtraEditors.CheckEdit();
      this.chkInsert = new DevExpress.XtraEditors.CheckEdit();
      this.grpAutoExecution = new Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl();
      this.tlpExecuteOnly = new Quest.Tuning.Common.BaseTableLayoutPanel();
      this.chkAutoCaptureNo = new DevExpress.XtraEditors.CheckEdit();
      this.chkAutoCaptureYes = new DevExpress.XtraEditors.CheckEdit();
      this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
      this.hypViewExecute = new Quest.Tuning.Common.DevExpressHyperLinkEdit(this.components);
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
      this.baseTableLayoutPanel3 = new Quest.Tuning.Common.BaseTableLayoutPanel();
      this.devExpressGroupControl1 = new Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl();
      ((System.ComponentModel.ISupportInitialize)(this.grpContent)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkProblematic.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkComplex.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkSimple.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkScanJob.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.grdScanning)).BeginInit();
      this.grdScanning.SuspendLayout();
      this.baseTableLayoutPanel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.hypViewScanner.Properties)).BeginInit();
      this.baseTableLayoutPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.hypViewOptimize.Properties)).BeginInit();
      this.vsFlowLayoutPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.chkMerge.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkUpdate.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkSelect.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkDelete.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkInsert.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.grpAutoExecution)).BeginInit();
      this.grpAutoExecution.SuspendLayout();
      this.tlpExecuteOnly.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.chkAutoCaptureNo.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkAutoCaptureYes.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.hypViewExecute.Properties)).BeginInit();
      this.baseTableLayoutPanel3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.devExpressGroupControl1)).BeginInit();
      this.devExpressGroupControl1.SuspendLayout();
      this.SuspendLayout();
      //grpContent
      resources.ApplyResources(this.grpContent, "grpContent");
      this.grpContent.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("grpContent.Appearance.Font")));
      this.grpContent.Appearance.Options.UseFont = true;
      this.grpContent.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("grpContent.AppearanceCaption.Font")));
      this.grpContent.AppearanceCaption.Options.UseFont = true;
      this.grpContent.AppearanceCaption.Options.UseTextOptions = true;
      this.grpContent.AppearanceCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.grpContent.MaximumSize = new System.Drawing.Size(0, 1);
      this.grpContent.ShowCaption = false;
      this.hpOptions.SetShowHelp(this.grpContent, ((bool)(resources.GetObject("grpContent.ShowHelp"))));
      //pnlSpace
      resources.ApplyResources(this.pnlSpace, "pnlSpace");
      this.pnlSpace.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("pnlSpace.Appearance.Font")));
      this.pnlSpace.Appearance.Options.UseFont = true;
      this.hpOptions.SetShowHelp(this.pnlSpace, ((bool)(resources.GetObject("pnlSpace.ShowHelp"))));
      //chkProblematic
      resources.ApplyResources(this.chkProblematic, "chkProblematic");
      this.chkProblematic.Name = "chkProblematic";
      this.chkProblematic.Properties.AutoWidth = true;
      this.chkProblematic.Properties.Caption = resources.GetString("chkProblematic.Properties.Caption");
      this.chkProblematic.Properties.Appearance.Options.UseFont = true;
      this.hpOptions.SetShowHelp(this.chkProblematic, ((bool)(resources.GetObject("chkProblematic.ShowHelp"))));
      //chkComplex
      resources.ApplyResources(this.chkComplex, "chkComplex");
      this.chkComplex.Name = "chkComplex";
      this.chkComplex.Properties.AutoWidth = true;
      this.chkComplex.Properties.Caption = resources.GetString("chkComplex.Properties.Caption");
      this.chkComplex.Properties.Appearance.Options.UseFont = true;
      this.hpOptions.SetShowHelp(this.chkComplex, ((bool)(resources.GetObject("chkComplex.ShowHelp"))));
      //chkSimple
      resources.ApplyResources(this.chkSimple, "chkSimple");
      this.chkSimple.Name = "chkSimple";
      this.chkSimple.Properties.AutoWidth = true;
      this.chkSimple.Properties.Caption = resources.GetString("chkSimple.Properties.Caption");
      this.chkSimple.Properties.Appearance.Options.UseFont = true;
      this.hpOptions.SetShowHelp(this.chkSimple, ((bool)(resources.GetObject("chkSimple.ShowHelp"))));
      //chkScanJob
      resources.ApplyResources(this.chkScanJob, "chkScanJob");
      this.chkScanJob.Name = "chkScanJob";
      this.chkScanJob.Properties.AutoWidth = true;
      this.chkScanJob.Properties.Caption = resources.GetString("chkScanJob.Properties.Caption");
      this.chkScanJob.Properties.Appearance.Options.UseFont = true;
      this.hpOptions.SetShowHelp(this.chkScanJob, ((bool)(resources.GetObject("chkScanJob.ShowHelp"))));
      //grdScanning
      resources.ApplyResources(this.grdScanning, "grdScanning");
      this.grdScanning.Controls.Add(this.baseTableLayoutPanel2);
      this.grdScanning.Name = "grdScanning";
      this.hpOptions.SetShowHelp(this.grdScanning, ((bool)(resources.GetObject("grdScanning.ShowHelp"))));
      //baseTableLayoutPanel2
      resources.ApplyResources(this.baseTableLayoutPanel2, "baseTableLayoutPanel2");
      this.baseTableLayoutPanel2.Controls.Add(this.hypViewScanner, 0, 1);
      this.baseTableLayoutPanel2.Controls.Add(this.chkScanJob, 0, 0);
      this.baseTableLayoutPanel2.Name = "baseTableLayoutPanel2";
      this.hpOptions.SetShowHelp(this.baseTableLayoutPanel2, ((bool)(resources.GetObject("baseTableLayoutPanel2.ShowHelp"))));
      //hypViewScanner
      resources.ApplyResources(this.hypViewScanner, "hypViewScanner");
      this.hypViewScanner.Cursor = System.Windows.Forms.Cursors.Hand;
      this.hypViewScanner.FontLineStyle = Quest.Tuning.Common.TFontLineStyle.UnderlineOnHover;
      this.hypViewScanner.Name = "hypViewScanner";
      this.hypViewScanner.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hypViewScanner.Properties.Appearance.BackColor")));
      this.hypViewScanner.Properties.Appearance.Options.UseBackColor = true;
      this.hypViewScanner.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("hypViewScanner.Properties.Appearance.Font")));
      this.hypViewScanner.Properties.Appearance.Options.UseFont = true;
      this.hypViewScanner.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hypViewScanner.Properties.Appearance.ForeColor")));
      this.hypViewScanner.Properties.Appearance.Options.UseForeColor = true;
      this.hypViewScanner.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.hypViewScanner.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
      this.hpOptions.SetShowHelp(this.hypViewScanner, ((bool)(resources.GetObject("hypViewScanner.ShowHelp"))));
      this.hypViewScanner.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hypViewScanner_OpenLink);
      //baseTableLayoutPanel1
      resources.ApplyResources(this.baseTableLayoutPanel1, "baseTableLayoutPanel1");
      this.baseTableLayoutPanel1.Controls.Add(this.labelControl3, 0, 0);
      this.baseTableLayoutPanel1.Controls.Add(this.hypViewOptimize, 0, 2);
      this.baseTableLayoutPanel1.Controls.Add(this.vsFlowLayoutPanel1, 0, 1);
      this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
      this.hpOptions.SetShowHelp(this.baseTableLayoutPanel1, ((bool)(resources.GetObject("baseTableLayoutPanel1.ShowHelp"))));
      //labelControl3
      resources.ApplyResources(this.labelControl3, "labelControl3");
      this.labelControl3.Name = "labelControl3";
      this.hpOptions.SetShowHelp(this.labelControl3, ((bool)(resources.GetObject("labelControl3.ShowHelp"))));
      //hypViewOptimize
      resources.ApplyResources(this.hypViewOptimize, "hypViewOptimize");
      this.hypViewOptimize.Cursor = System.Windows.Forms.Cursors.Hand;
      this.hypViewOptimize.FontLineStyle = Quest.Tuning.Common.TFontLineStyle.UnderlineOnHover;
      this.hypViewOptimize.Name = "hypViewOptimize";
      this.hypViewOptimize.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hypViewOptimize.Properties.Appearance.BackColor")));
      this.hypViewOptimize.Properties.Appearance.Options.UseBackColor = true;
      this.hypViewOptimize.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("hypViewOptimize.Properties.Appearance.Font")));
      this.hypViewOptimize.Properties.Appearance.Options.UseFont = true;
      this.hypViewOptimize.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hypViewOptimize.Properties.Appearance.ForeColor")));
      this.hypViewOptimize.Properties.Appearance.Options.UseForeColor = true;
      this.hypViewOptimize.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.hypViewOptimize.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
      this.hpOptions.SetShowHelp(this.hypViewOptimize, ((bool)(resources.GetObject("hypViewOptimize.ShowHelp"))));
      this.hypViewOptimize.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hypViewOptimize_OpenLink);
      //vsFlowLayoutPanel1
      resources.ApplyResources(this.vsFlowLayoutPanel1, "vsFlowLayoutPanel1");
      this.vsFlowLayoutPanel1.Controls.Add(this.chkProblematic);
      this.vsFlowLayoutPanel1.Controls.Add(this.chkComplex);
      this.vsFlowLayoutPanel1.Controls.Add(this.chkSimple);
      this.vsFlowLayoutPanel1.Name = "vsFlowLayoutPanel1";
      //chkMerge
      resources.ApplyResources(this.chkMerge, "chkMerge");
      this.chkMerge.Name = "chkMerge";
      this.chkMerge.Properties.AutoWidth = true;
      this.chkMerge.Properties.Caption = resources.GetString("chkMerge.Properties.Caption");
      this.chkMerge.Properties.Appearance.Options.UseFont = true;
      this.hpOptions.SetShowHelp(this.chkMerge, ((bool)(resources.GetObject("chkMerge.ShowHelp"))));
      //chkUpdate
      resources.ApplyResources(this.chkUpdate, "chkUpdate");
      this.chkUpdate.Name = "chkUpdate";
      this.chkUpdate.Properties.AutoWidth = true;
      this.chkUpdate.Properties.Caption = resources.GetString("chkUpdate.Properties.Caption");
      this.chkUpdate.Properties.Appearance.Options.UseFont = true;
      this.hpOptions.SetShowHelp(this.chkUpdate, ((bool)(resources.GetObject("chkUpdate.ShowHelp"))));
      //chkSelect
      resources.ApplyResources(this.chkSelect, "chkSelect");
      this.chkSelect.Name = "chkSelect";
      this.chkSelect.Properties.AutoWidth = true;
      this.chkSelect.Properties.Caption = resources.GetString("chkSelect.Properties.Caption");
      this.chkSelect.Properties.Appearance.Options.UseFont = true;
      this.hpOptions.SetShowHelp(this.chkSelect, ((bool)(resources.GetObject("chkSelect.ShowHelp"))));
      //chkDelete
      resources.ApplyResources(this.chkDelete, "chkDelete");
      this.chkDelete.Name = "chkDelete";
      this.chkDelete.Properties.AutoWidth = true;
      this.chkDelete.Properties.Caption = resources.GetString("chkDelete.Properties.Caption");
      this.chkDelete.Properties.Appearance.Options.UseFont = true;
      this.hpOptions.SetShowHelp(this.chkDelete, ((bool)(resources.GetObject("chkDelete.ShowHelp"))));
      //chkInsert
      resources.ApplyResources(this.chkInsert, "chkInsert");
      this.chkInsert.Name = "chkInsert";
      this.chkInsert.Properties.AutoWidth = true;
      this.chkInsert.Properties.Caption = resources.GetString("chkInsert.Properties.Caption");
      this.chkInsert.Properties.Appearance.Options.UseFont = true;
      this.hpOptions.SetShowHelp(this.chkInsert, ((bool)(resources.GetObject("chkInsert.ShowHelp"))));
      //grpAutoExecution
      resources.ApplyResources(this.grpAutoExecution, "grpAutoExecution");
      this.grpAutoExecution.Controls.Add(this.tlpExecuteOnly);
      this.grpAutoExecution.Name = "grpAutoExecution";
      this.hpOptions.SetShowHelp(this.grpAutoExecution, ((bool)(resources.GetObject("grpAutoExecution.ShowHelp"))));
      //tlpExecuteOnly
      resources.ApplyResources(this.tlpExecuteOnly, "tlpExecuteOnly");
      this.tlpExecuteOnly.Controls.Add(this.chkAutoCaptureNo, 0, 6);
      this.tlpExecuteOnly.Controls.Add(this.chkAutoCaptureYes, 0, 5);
      this.tlpExecuteOnly.Controls.Add(this.labelControl5, 0, 4);
      this.tlpExecuteOnly.Controls.Add(this.labelControl4, 0, 0);
      this.tlpExecuteOnly.Controls.Add(this.chkUpdate, 1, 1);
      this.tlpExecuteOnly.Controls.Add(this.hypViewExecute, 0, 7);
      this.tlpExecuteOnly.Controls.Add(this.chkMerge, 2, 1);
      this.tlpExecuteOnly.Controls.Add(this.chkInsert, 0, 2);
      this.tlpExecuteOnly.Controls.Add(this.chkSelect, 0, 1);
      this.tlpExecuteOnly.Controls.Add(this.chkDelete, 1, 2);
      this.tlpExecuteOnly.Controls.Add(this.labelControl1, 0, 3);
      this.tlpExecuteOnly.Name = "tlpExecuteOnly";
      this.hpOptions.SetShowHelp(this.tlpExecuteOnly, ((bool)(resources.GetObject("tlpExecuteOnly.ShowHelp"))));
      //chkAutoCaptureNo
      resources.ApplyResources(this.chkAutoCaptureNo, "chkAutoCaptureNo");
      this.chkAutoCaptureNo.Name = "chkAutoCaptureNo";
      this.chkAutoCaptureNo.Properties.Appearance.Options.UseFont = true;
      this.chkAutoCaptureNo.Properties.Appearance.Options.UseTextOptions = true;
      this.chkAutoCaptureNo.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.chkAutoCaptureNo.Properties.Caption = resources.GetString("chkAutoCaptureNo.Properties.Caption");
      this.chkAutoCaptureNo.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
      this.chkAutoCaptureNo.Properties.RadioGroupIndex = 0;
      this.hpOptions.SetShowHelp(this.chkAutoCaptureNo, ((bool)(resources.GetObject("chkAutoCaptureNo.ShowHelp"))));
      this.chkAutoCaptureNo.TabStop = false;
      this.tlpExecuteOnly.SetColumnSpan(this.chkAutoCaptureNo, 3);
      //chkAutoCaptureYes
      resources.ApplyResources(this.chkAutoCaptureYes, "chkAutoCaptureYes");
      this.chkAutoCaptureYes.Name = "chkAutoCaptureYes";
      this.chkAutoCaptureYes.Properties.Appearance.Options.UseTextOptions = true;
      this.chkAutoCaptureYes.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.chkAutoCaptureYes.Properties.Caption = resources.GetString("chkAutoCaptureYes.Properties.Caption");
      this.chkAutoCaptureYes.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
      this.chkAutoCaptureYes.Properties.RadioGroupIndex = 0;
      this.hpOptions.SetShowHelp(this.chkAutoCaptureYes, ((bool)(resources.GetObject("chkAutoCaptureYes.ShowHelp"))));
      this.tlpExecuteOnly.SetColumnSpan(this.chkAutoCaptureYes, 3);
      //labelControl5
      resources.ApplyResources(this.labelControl5, "labelControl5");
      this.labelControl5.Name = "labelControl5";
      this.hpOptions.SetShowHelp(this.labelControl5, ((bool)(resources.GetObject("labelControl5.ShowHelp"))));
      this.tlpExecuteOnly.SetColumnSpan(this.labelControl5, 3);
      //labelControl4
      resources.ApplyResources(this.labelControl4, "labelControl4");
      this.labelControl4.Name = "labelControl4";
      this.hpOptions.SetShowHelp(this.labelControl4, ((bool)(resources.GetObject("labelControl4.ShowHelp"))));
      this.tlpExecuteOnly.SetColumnSpan(this.labelControl4, 3);
      //hypViewExecute
      resources.ApplyResources(this.hypViewExecute, "hypViewExecute");
      this.hypViewExecute.Cursor = System.Windows.Forms.Cursors.Hand;
      this.hypViewExecute.FontLineStyle = Quest.Tuning.Common.TFontLineStyle.UnderlineOnHover;
      this.hypViewExecute.Name = "hypViewExecute";
      this.hypViewExecute.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hypViewExecute.Properties.Appearance.BackColor")));
      this.hypViewExecute.Properties.Appearance.Options.UseBackColor = true;
      this.hypViewExecute.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("hypViewExecute.Properties.Appearance.Font")));
      this.hypViewExecute.Properties.Appearance.Options.UseFont = true;
      this.hypViewExecute.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hypViewExecute.Properties.Appearance.ForeColor")));
      this.hypViewExecute.Properties.Appearance.Options.UseForeColor = true;
      this.hypViewExecute.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.hypViewExecute.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
      this.hpOptions.SetShowHelp(this.hypViewExecute, ((bool)(resources.GetObject("hypViewExecute.ShowHelp"))));
      this.hypViewExecute.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hypViewExecute_OpenLink);
      this.tlpExecuteOnly.SetColumnSpan(this.hypViewExecute, 3);
      //labelControl1
      resources.ApplyResources(this.labelControl1, "labelControl1");
      this.labelControl1.Name = "labelControl1";
      this.hpOptions.SetShowHelp(this.labelControl1, ((bool)(resources.GetObject("labelControl1.ShowHelp"))));
      this.tlpExecuteOnly.SetColumnSpan(this.labelControl1, 3);
      //labelControl2
      resources.ApplyResources(this.labelControl2, "labelControl2");
      this.labelControl2.Name = "labelControl2";
      this.hpOptions.SetShowHelp(this.labelControl2, ((bool)(resources.GetObject("labelControl2.ShowHelp"))));
      //baseTableLayoutPanel3
      resources.ApplyResources(this.baseTableLayoutPanel3, "baseTableLayoutPanel3");
      this.baseTableLayoutPanel3.Controls.Add(this.labelControl2, 0, 0);
      this.baseTableLayoutPanel3.Controls.Add(this.grpAutoExecution, 0, 3);
      this.baseTableLayoutPanel3.Controls.Add(this.grdScanning, 0, 1);
      this.baseTableLayoutPanel3.Controls.Add(this.devExpressGroupControl1, 0, 2);
      this.baseTableLayoutPanel3.Name = "baseTableLayoutPanel3";
      this.hpOptions.SetShowHelp(this.baseTableLayoutPanel3, ((bool)(resources.GetObject("baseTableLayoutPanel3.ShowHelp"))));
      //devExpressGroupControl1
      resources.ApplyResources(this.devExpressGroupControl1, "devExpressGroupControl1");
      this.devExpressGroupControl1.Controls.Add(this.baseTableLayoutPanel1);
      this.devExpressGroupControl1.Name = "devExpressGroupControl1";
      this.hpOptions.SetShowHelp(this.devExpressGroupControl1, ((bool)(resources.GetObject("devExpressGroupControl1.ShowHelp"))));
      //ucPrefQueueOptions
      resources.ApplyResources(this, "$this");
      this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ucPrefQueueOptions.Appearance.Font")));
      this.Appearance.Options.UseFont = true;
      this.Controls.Add(this.baseTableLayoutPanel3);
      this.Name = "ucPrefQueueOptions";
      this.hpOptions.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
      this.Load += new System.EventHandler(this.ucPrefQueueOptions_Load);
      this.Controls.SetChildIndex(this.pnlSpace, 0);
      this.Controls.SetChildIndex(this.grpContent, 0);
      this.Controls.SetChildIndex(this.baseTableLayoutPanel3, 0);
      ((System.ComponentModel.ISupportInitialize)(this.grpContent)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkProblematic.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkComplex.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkSimple.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkScanJob.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.grdScanning)).EndInit();
      this.grdScanning.ResumeLayout(false);
      this.grdScanning.PerformLayout();
      this.baseTableLayoutPanel2.ResumeLayout(false);
      this.baseTableLayoutPanel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.hypViewScanner.Properties)).EndInit();
      this.baseTableLayoutPanel1.ResumeLayout(false);
      this.baseTableLayoutPanel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.hypViewOptimize.Properties)).EndInit();
      this.vsFlowLayoutPanel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.chkMerge.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkUpdate.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkSelect.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkDelete.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkInsert.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.grpAutoExecution)).EndInit();
      this.grpAutoExecution.ResumeLayout(false);
      this.grpAutoExecution.PerformLayout();
      this.tlpExecuteOnly.ResumeLayout(false);
      this.tlpExecuteOnly.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.chkAutoCaptureNo.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkAutoCaptureYes.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.hypViewExecute.Properties)).EndInit();
      this.baseTableLayoutPanel3.ResumeLayout(false);
      this.baseTableLayoutPanel3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.devExpressGroupControl1)).EndInit();
      this.devExpressGroupControl1.ResumeLayout(false);
      this.devExpressGroupControl1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
  }
}
