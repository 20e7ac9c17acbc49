/*
 * Dialog asking a Yes/No/Cancel question with a caller-supplied caption and message above an
 * editable session name; each button closes it with its own DialogResult, Enter maps to Yes and
 * Escape to Cancel.
 */
namespace Quest.Tuning.Oracle.Queue.TuningLab;

using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using Quest.Tuning.Common;
using Quest.Tuning.Common.DevExpressCtrls;
using Quest.Tuning.MessageBox;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public class frmCloseSessionRenamePrompt : XtraForm {
  private IContainer components;
  private LabelControl lblSessionName;
  private Panel pnlIcon;
  private DevExpressSimpleButton sBtnYes;
  private DevExpressSimpleButton sBtnNo;
  private DevExpressSimpleButton sBtnCancel;
  private TextEdit txtEdtSessionName;
  private BaseTableLayoutPanel baseTableLayoutPanel1;
  private VSFlowLayoutPanel vsFlowLayoutPanel1;
  private LabelControl labelControl1;
  public frmCloseSessionRenamePrompt(string aCaption, string aMessage, string aSessionName) {
    this.InitializeComponent();
    this.Text = aCaption.Trim();
    txtEdtSessionName.Text = aSessionName;
    // Yes stays disabled while the name is empty or whitespace; the change handler repeats this
    // test on every edit.
    sBtnYes.Enabled = !String.IsNullOrWhiteSpace(txtEdtSessionName.Text);
    labelControl1.Text = aMessage;
  }
  /// <summary>
  /// The question icon is drawn directly onto the form at the transparent placeholder panel's
  /// position.
  /// </summary>
  protected override void OnPaint(PaintEventArgs e) {
    labelControl1.BackColor = this.BackColor;
    base.OnPaint(e);
    e.Graphics.DrawIcon(SystemIcons.Question, pnlIcon.Location.X, pnlIcon.Location.Y);
  }
  /// <summary>
  /// Returns the text untrimmed, unlike the caption.
  /// </summary>
  public string SessionName => txtEdtSessionName.Text;
  private void txtEdtSessionName_EditValueChanged(System.Object sender, EventArgs e) {
    sBtnYes.Enabled = !String.IsNullOrEmpty(txtEdtSessionName.Text.Trim());
  }
  protected override void Dispose(bool disposing) {
    if (disposing && components != null) {
      components.Dispose();
    }
    base.Dispose(disposing);
  }
  private void InitializeComponent() {
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCloseSessionRenamePrompt));
    lblSessionName = new DevExpress.XtraEditors.LabelControl();
    pnlIcon = new System.Windows.Forms.Panel();
    sBtnYes = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
    sBtnNo = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
    sBtnCancel = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
    txtEdtSessionName = new DevExpress.XtraEditors.TextEdit();
    baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
    labelControl1 = new DevExpress.XtraEditors.LabelControl();
    vsFlowLayoutPanel1 = new Quest.Tuning.Common.VSFlowLayoutPanel();
    ((System.ComponentModel.ISupportInitialize)(this.txtEdtSessionName.Properties)).BeginInit();
    baseTableLayoutPanel1.SuspendLayout();
    vsFlowLayoutPanel1.SuspendLayout();
    SuspendLayout();
    // lblSessionName
    resources.ApplyResources(lblSessionName, "lblSessionName");
    lblSessionName.Name = "lblSessionName";
    // pnlIcon
    resources.ApplyResources(pnlIcon, "pnlIcon");
    pnlIcon.BackColor = System.Drawing.Color.Transparent;
    pnlIcon.Name = "pnlIcon";
    // sBtnYes
    resources.ApplyResources(sBtnYes, "sBtnYes");
    sBtnYes.AutosizeGroupID = "frmCloseSessionRenamePrompt";
    sBtnYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
    sBtnYes.Name = "sBtnYes";
    // sBtnNo
    resources.ApplyResources(sBtnNo, "sBtnNo");
    sBtnNo.AutosizeGroupID = "frmCloseSessionRenamePrompt";
    sBtnNo.DialogResult = System.Windows.Forms.DialogResult.No;
    sBtnNo.Name = "sBtnNo";
    // sBtnCancel
    resources.ApplyResources(sBtnCancel, "sBtnCancel");
    sBtnCancel.AutosizeGroupID = "frmCloseSessionRenamePrompt";
    sBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    sBtnCancel.Name = "sBtnCancel";
    // txtEdtSessionName
    resources.ApplyResources(txtEdtSessionName, "txtEdtSessionName");
    txtEdtSessionName.Name = "txtEdtSessionName";
    this.txtEdtSessionName.EditValueChanged += new System.EventHandler(this.txtEdtSessionName_EditValueChanged);
    // baseTableLayoutPanel1
    resources.ApplyResources(baseTableLayoutPanel1, "baseTableLayoutPanel1");
    baseTableLayoutPanel1.Controls.Add(labelControl1, 0, 0);
    baseTableLayoutPanel1.Controls.Add(txtEdtSessionName, 0, 2);
    baseTableLayoutPanel1.Controls.Add(lblSessionName, 0, 1);
    baseTableLayoutPanel1.Controls.Add(vsFlowLayoutPanel1, 0, 3);
    baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
    // labelControl1
    this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
    resources.ApplyResources(labelControl1, "labelControl1");
    labelControl1.Name = "labelControl1";
    // vsFlowLayoutPanel1
    resources.ApplyResources(vsFlowLayoutPanel1, "vsFlowLayoutPanel1");
    vsFlowLayoutPanel1.Controls.Add(sBtnCancel);
    vsFlowLayoutPanel1.Controls.Add(sBtnNo);
    vsFlowLayoutPanel1.Controls.Add(sBtnYes);
    vsFlowLayoutPanel1.Name = "vsFlowLayoutPanel1";
    // frmCloseSessionRenamePrompt
    AcceptButton = sBtnYes;
    resources.ApplyResources(this, "$this");
    AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    CancelButton = sBtnCancel;
    Controls.Add(pnlIcon);
    Controls.Add(baseTableLayoutPanel1);
    FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
    MaximizeBox = false;
    MinimizeBox = false;
    Name = "frmCloseSessionRenamePrompt";
    ShowIcon = false;
    ShowInTaskbar = false;
    SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
    ((System.ComponentModel.ISupportInitialize)(this.txtEdtSessionName.Properties)).EndInit();
    baseTableLayoutPanel1.ResumeLayout(false);
    baseTableLayoutPanel1.PerformLayout();
    vsFlowLayoutPanel1.ResumeLayout(false);
    vsFlowLayoutPanel1.PerformLayout();
    ResumeLayout(false);
    PerformLayout();
  }
}
