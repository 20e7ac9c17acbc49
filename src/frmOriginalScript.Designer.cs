using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.DevExpressCtrls;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.SQLWorkload;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Queue
{
    public class frmOriginalScript : Form
    {
        private System.ComponentModel.IContainer components = null;
        private ucScanUI ucScanUI1;
        private DevExpressSimpleButton simpleButton1;
        private BaseTableLayoutPanel tlpOriginalScript;
        private VSFlowLayoutPanel flpButton;
        private HelpProvider hpConnection;
        public frmOriginalScript(JobInfo objJobInfo)
        {
            this.InitializeComponent();
            this.ucScanUI1.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            this.ucScanUI1.sqlTextEditorCtrl1.SQLText = System.IO.File.ReadAllText(objJobInfo.ScanBuffer,System.Text.Encoding.Default);
            ScannedSQLs scannedSQLs = new ScannedSQLs();
            foreach (int num in objJobInfo.ScanSQL.Keys)
            {
                ScanedSQL scanedSQL = objJobInfo.ScanSQL[num];
                ScannedSQL scannedSQL = new ScannedSQL();
                scannedSQL.Description = scanedSQL.SQLName;
                scannedSQL.Offset = scanedSQL.OffSet;
                scannedSQL.Length = scanedSQL.Length;
                scannedSQL.Line = scanedSQL.Line;
                scannedSQL.Column = scanedSQL.Col;
                scannedSQLs.Add(scannedSQL);
            }
            this.ucScanUI1.gridControl1.DataSource = scannedSQLs;
            this.ucScanUI1.ToViewerMode();
        }
        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SQLWorkloadOracleCommon.ScanUISQLHighlight(this.ucScanUI1.gridView1, this.ucScanUI1.sqlTextEditorCtrl1, e);
        }
        private void frmOriginalScript_Shown(object sender, System.EventArgs e)
        {
            this.hpConnection.HelpNamespace = Quest.Tuning.Oracle.Common.TOracleCommon.GetOracleHelpFile();
            Quest.Tuning.Oracle.Common.THelpFile.AssignHelpTopicCascade(this.hpConnection, this, Quest.Tuning.Oracle.Common.HelpTopics.QueueWizard);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Quest.Tuning.Oracle.Queue.frmOriginalScript));
            this.ucScanUI1 = new Quest.Tuning.SQLWorkload.ucScanUI();
            this.simpleButton1 = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.tlpOriginalScript = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.flpButton = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
            this.hpConnection = new System.Windows.Forms.HelpProvider();
            this.tlpOriginalScript.SuspendLayout();
            this.flpButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucScanUI1
            // 
            this.ucScanUI1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucScanUI1.Appearance.BackColor")));
            this.ucScanUI1.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.ucScanUI1, "ucScanUI1");
            this.ucScanUI1.Name = "ucScanUI1";
            // 
            // simpleButton1
            // 
            resources.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButton1.Name = "simpleButton1";
            // 
            // tlpOriginalScript
            // 
            resources.ApplyResources(this.tlpOriginalScript, "tlpOriginalScript");
            this.tlpOriginalScript.Controls.Add(this.ucScanUI1, 0, 0);
            this.tlpOriginalScript.Controls.Add(this.flpButton, 0, 1);
            this.tlpOriginalScript.Name = "tlpOriginalScript";
            // 
            // flpButton
            // 
            resources.ApplyResources(this.flpButton, "flpButton");
            this.flpButton.Controls.Add(this.simpleButton1);
            this.flpButton.Name = "flpButton";
            // 
            // frmOriginalScript
            // 
            this.AcceptButton = this.simpleButton1;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpOriginalScript);
            this.Name = "frmOriginalScript";
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.frmOriginalScript_Shown);
            this.tlpOriginalScript.ResumeLayout(false);
            this.tlpOriginalScript.PerformLayout();
            this.flpButton.ResumeLayout(false);
            this.flpButton.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
