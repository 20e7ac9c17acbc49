using DevExpress.XtraReports.UI;

namespace Quest.Tuning.Oracle.Queue {
    partial class rpActualAndVirtualPlan {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rpActualAndVirtualPlan));
            this.DetailBand = new DevExpress.XtraReports.UI.DetailBand();
            this.lblExecutionPlanTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.pnlActualPlan = new DevExpress.XtraReports.UI.XRPanel();
            this.lblSGAPlanNotes = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSGAPlan = new DevExpress.XtraReports.UI.XRLabel();
            this.panSGAPlan = new DevExpress.XtraReports.UI.XRPanel();
            this.lblSGAPlanText = new DevExpress.XtraReports.UI.XRLabel();
            this.pnlExplainPlan = new DevExpress.XtraReports.UI.XRPanel();
            this.lblExplainPlanNotes = new DevExpress.XtraReports.UI.XRLabel();
            this.panExplainPlan = new DevExpress.XtraReports.UI.XRPanel();
            this.lblExplainPlanText = new DevExpress.XtraReports.UI.XRLabel();
            this.lblExplainPlan = new DevExpress.XtraReports.UI.XRLabel();
            this.lblNote = new DevExpress.XtraReports.UI.XRRichText();
            this.pnlVirtualPlan = new DevExpress.XtraReports.UI.XRPanel();
            this.lblVirtualPlanNotes = new DevExpress.XtraReports.UI.XRLabel();
            this.panVirtualPlan = new DevExpress.XtraReports.UI.XRPanel();
            this.lblVirtualPlanText = new DevExpress.XtraReports.UI.XRLabel();
            this.lblVirtualPlan = new DevExpress.XtraReports.UI.XRLabel();
            this.topMarginBand1 = new DevExpress.XtraReports.UI.TopMarginBand();
            this.bottomMarginBand1 = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize)(this.lblNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // DetailBand
            // 
            resources.ApplyResources(this.DetailBand, "Detail");
            this.DetailBand.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblExecutionPlanTitle,
            this.pnlActualPlan,
            this.pnlExplainPlan,
            this.lblNote,
            this.pnlVirtualPlan});
            this.DetailBand.Name = "Detail";
            this.DetailBand.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.DetailBand.StylePriority.UseBackColor = false;
            this.DetailBand.StylePriority.UseBorderColor = false;
            this.DetailBand.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.Detail_BeforePrint);
            // 
            // lblExecutionPlanTitle
            // 
            resources.ApplyResources(this.lblExecutionPlanTitle, "lblExecutionPlanTitle");
            this.lblExecutionPlanTitle.Name = "lblExecutionPlanTitle";
            this.lblExecutionPlanTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // pnlActualPlan
            // 
            this.pnlActualPlan.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblSGAPlanNotes,
            this.lblSGAPlan,
            this.panSGAPlan});
            this.pnlActualPlan.KeepTogether = false;
            resources.ApplyResources(this.pnlActualPlan, "pnlActualPlan");
            this.pnlActualPlan.Name = "pnlActualPlan";
            this.pnlActualPlan.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.pnlActualPlan_BeforePrint);
            // 
            // lblSGAPlanNotes
            // 
            resources.ApplyResources(this.lblSGAPlanNotes, "lblSGAPlanNotes");
            this.lblSGAPlanNotes.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblSGAPlanNotes.Multiline = true;
            this.lblSGAPlanNotes.Name = "lblSGAPlanNotes";
            this.lblSGAPlanNotes.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSGAPlanNotes.StylePriority.UseBorderColor = false;
            this.lblSGAPlanNotes.StylePriority.UseFont = false;
            // 
            // lblSGAPlan
            // 
            resources.ApplyResources(this.lblSGAPlan, "lblSGAPlan");
            this.lblSGAPlan.Name = "lblSGAPlan";
            this.lblSGAPlan.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSGAPlan.StylePriority.UseFont = false;
            this.lblSGAPlan.StylePriority.UseForeColor = false;
            // 
            // panSGAPlan
            // 
            this.panSGAPlan.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.panSGAPlan.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblSGAPlanText});
            this.panSGAPlan.KeepTogether = false;
            resources.ApplyResources(this.panSGAPlan, "panSGAPlan");
            this.panSGAPlan.Name = "panSGAPlan";
            this.panSGAPlan.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // lblSGAPlanText
            // 
            this.lblSGAPlanText.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblSGAPlanText.BorderWidth = 1F;
            resources.ApplyResources(this.lblSGAPlanText, "lblSGAPlanText");
            this.lblSGAPlanText.Multiline = true;
            this.lblSGAPlanText.Name = "lblSGAPlanText";
            this.lblSGAPlanText.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSGAPlanText.StylePriority.UseBorderColor = false;
            this.lblSGAPlanText.StylePriority.UseBorders = false;
            this.lblSGAPlanText.StylePriority.UseBorderWidth = false;
            this.lblSGAPlanText.StylePriority.UseFont = false;
            this.lblSGAPlanText.StylePriority.UseForeColor = false;
            this.lblSGAPlanText.StylePriority.UseTextAlignment = false;
            // 
            // pnlExplainPlan
            // 
            this.pnlExplainPlan.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblExplainPlanNotes,
            this.panExplainPlan,
            this.lblExplainPlan});
            this.pnlExplainPlan.KeepTogether = false;
            resources.ApplyResources(this.pnlExplainPlan, "pnlExplainPlan");
            this.pnlExplainPlan.Name = "pnlExplainPlan";
            this.pnlExplainPlan.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.PnlExplainPlan_BeforePrint);
            // 
            // lblExplainPlanNotes
            // 
            resources.ApplyResources(this.lblExplainPlanNotes, "lblExplainPlanNotes");
            this.lblExplainPlanNotes.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblExplainPlanNotes.Multiline = true;
            this.lblExplainPlanNotes.Name = "lblExplainPlanNotes";
            this.lblExplainPlanNotes.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblExplainPlanNotes.StylePriority.UseBorderColor = false;
            this.lblExplainPlanNotes.StylePriority.UseFont = false;
            // 
            // panExplainPlan
            // 
            this.panExplainPlan.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.panExplainPlan.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblExplainPlanText});
            this.panExplainPlan.KeepTogether = false;
            resources.ApplyResources(this.panExplainPlan, "panExplainPlan");
            this.panExplainPlan.Name = "panExplainPlan";
            this.panExplainPlan.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // lblExplainPlanText
            // 
            this.lblExplainPlanText.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblExplainPlanText.BorderWidth = 1F;
            resources.ApplyResources(this.lblExplainPlanText, "lblExplainPlanText");
            this.lblExplainPlanText.Multiline = true;
            this.lblExplainPlanText.Name = "lblExplainPlanText";
            this.lblExplainPlanText.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblExplainPlanText.StylePriority.UseBorderColor = false;
            this.lblExplainPlanText.StylePriority.UseBorders = false;
            this.lblExplainPlanText.StylePriority.UseBorderWidth = false;
            this.lblExplainPlanText.StylePriority.UseFont = false;
            this.lblExplainPlanText.StylePriority.UseForeColor = false;
            this.lblExplainPlanText.StylePriority.UseTextAlignment = false;
            // 
            // lblExplainPlan
            // 
            resources.ApplyResources(this.lblExplainPlan, "lblExplainPlan");
            this.lblExplainPlan.Name = "lblExplainPlan";
            this.lblExplainPlan.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblExplainPlan.StylePriority.UseFont = false;
            this.lblExplainPlan.StylePriority.UseForeColor = false;
            // 
            // lblNote
            // 
            this.lblNote.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Top;
            resources.ApplyResources(this.lblNote, "lblNote");
            this.lblNote.Name = "lblNote";
            this.lblNote.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblNote.ProcessNullValues = DevExpress.XtraReports.UI.ValueSuppressType.SuppressAndShrink;
            this.lblNote.SerializableRtfString = resources.GetString("lblNote.SerializableRtfString");
            this.lblNote.StylePriority.UseFont = false;
            this.lblNote.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.lblNote_BeforePrint);
            // 
            // pnlVirtualPlan
            // 
            this.pnlVirtualPlan.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblVirtualPlanNotes,
            this.panVirtualPlan,
            this.lblVirtualPlan});
            this.pnlVirtualPlan.KeepTogether = false;
            resources.ApplyResources(this.pnlVirtualPlan, "pnlVirtualPlan");
            this.pnlVirtualPlan.Name = "pnlVirtualPlan";
            this.pnlVirtualPlan.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.pnlVirtualPlan_BeforePrint);
            // 
            // lblVirtualPlanNotes
            // 
            resources.ApplyResources(this.lblVirtualPlanNotes, "lblVirtualPlanNotes");
            this.lblVirtualPlanNotes.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblVirtualPlanNotes.Multiline = true;
            this.lblVirtualPlanNotes.Name = "lblVirtualPlanNotes";
            this.lblVirtualPlanNotes.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblVirtualPlanNotes.StylePriority.UseBorderColor = false;
            this.lblVirtualPlanNotes.StylePriority.UseFont = false;
            // 
            // panVirtualPlan
            // 
            resources.ApplyResources(this.panVirtualPlan, "panVirtualPlan");
            this.panVirtualPlan.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.panVirtualPlan.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblVirtualPlanText});
            this.panVirtualPlan.KeepTogether = false;
            this.panVirtualPlan.Name = "panVirtualPlan";
            this.panVirtualPlan.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // lblVirtualPlanText
            // 
            this.lblVirtualPlanText.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblVirtualPlanText.BorderWidth = 1F;
            resources.ApplyResources(this.lblVirtualPlanText, "lblVirtualPlanText");
            this.lblVirtualPlanText.Multiline = true;
            this.lblVirtualPlanText.Name = "lblVirtualPlanText";
            this.lblVirtualPlanText.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblVirtualPlanText.StylePriority.UseBorderColor = false;
            this.lblVirtualPlanText.StylePriority.UseBorders = false;
            this.lblVirtualPlanText.StylePriority.UseBorderWidth = false;
            this.lblVirtualPlanText.StylePriority.UseFont = false;
            this.lblVirtualPlanText.StylePriority.UseForeColor = false;
            this.lblVirtualPlanText.StylePriority.UseTextAlignment = false;
            // 
            // lblVirtualPlan
            // 
            resources.ApplyResources(this.lblVirtualPlan, "lblVirtualPlan");
            this.lblVirtualPlan.Name = "lblVirtualPlan";
            this.lblVirtualPlan.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblVirtualPlan.StylePriority.UseFont = false;
            this.lblVirtualPlan.StylePriority.UseForeColor = false;
            // 
            // topMarginBand1
            // 
            resources.ApplyResources(this.topMarginBand1, "topMarginBand1");
            this.topMarginBand1.Name = "topMarginBand1";
            // 
            // bottomMarginBand1
            // 
            resources.ApplyResources(this.bottomMarginBand1, "bottomMarginBand1");
            this.bottomMarginBand1.Name = "bottomMarginBand1";
            // 
            // rpActualAndVirtualPlan
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.DetailBand});
            resources.ApplyResources(this, "$this");
            this.Version = "13.2";
            this.Controls.SetChildIndex(this.DetailBand, 0);
            ((System.ComponentModel.ISupportInitialize)(this.lblNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

		#endregion
		private DevExpress.XtraReports.UI.DetailBand DetailBand;
		private DevExpress.XtraReports.UI.TopMarginBand topMarginBand1;
		private DevExpress.XtraReports.UI.BottomMarginBand bottomMarginBand1;
		private XRRichText lblNote;
		private XRPanel pnlActualPlan;
		private XRLabel lblSGAPlan;
		private XRPanel panSGAPlan;
		private XRLabel lblSGAPlanText;
		private XRPanel pnlExplainPlan;
		private XRPanel panExplainPlan;
		private XRLabel lblExplainPlanText;
		private XRLabel lblExplainPlan;
		private XRLabel lblExecutionPlanTitle;
		private XRPanel pnlVirtualPlan;
		private XRPanel panVirtualPlan;
		private XRLabel lblVirtualPlan;
		private XRLabel lblVirtualPlanText;
		private XRLabel lblSGAPlanNotes;
		private XRLabel lblExplainPlanNotes;
		private XRLabel lblVirtualPlanNotes;
	}
}
