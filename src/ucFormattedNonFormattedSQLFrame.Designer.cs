#region Using directives


using DevExpress.XtraEditors;
using DevExpress.Utils;

using Quest.Tuning.Common;
using System.ComponentModel;

#endregion
namespace Quest.Tuning.Oracle.Queue
{
	partial class ucFormattedNonFormattedSQLFrame
	{
        #region Private fields

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl pnlEditor;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel1;
        private DevExpress.XtraEditors.PanelControl pnlToggle;
        private DevExpressHyperLinkEdit hypLink;

        #endregion

        #region Protected methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private methods

        #region Code Region: Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlEditor = new DevExpress.XtraEditors.PanelControl();
            this.baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.pnlToggle = new DevExpress.XtraEditors.PanelControl();
            this.hypLink = new DevExpressHyperLinkEdit(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pnlEditor)).BeginInit();
            this.baseTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlToggle)).BeginInit();
            this.pnlToggle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hypLink.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlEditor
            // 
            this.pnlEditor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEditor.Location = new System.Drawing.Point(0, 18);
            this.pnlEditor.Margin = new System.Windows.Forms.Padding(0);
            this.pnlEditor.Name = "pnlEditor";
            this.pnlEditor.Size = new System.Drawing.Size(325, 153);
            this.pnlEditor.TabIndex = 10;
            // 
            // baseTableLayoutPanel1
            // 
            this.baseTableLayoutPanel1.ColumnCount = 1;
            this.baseTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.baseTableLayoutPanel1.Controls.Add(this.pnlToggle, 0, 0);
            this.baseTableLayoutPanel1.Controls.Add(this.pnlEditor, 0, 1);
            this.baseTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.baseTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
            this.baseTableLayoutPanel1.RowCount = 2;
            this.baseTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.baseTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.baseTableLayoutPanel1.Size = new System.Drawing.Size(325, 171);
            this.baseTableLayoutPanel1.TabIndex = 1;
            // 
            // pnlToggle
            // 
            this.pnlToggle.AutoSize = true;
            this.pnlToggle.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlToggle.Controls.Add(this.hypLink);
            this.pnlToggle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlToggle.Location = new System.Drawing.Point(0, 0);
            this.pnlToggle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlToggle.Name = "pnlToggle";
            this.pnlToggle.Size = new System.Drawing.Size(325, 18);
            this.pnlToggle.TabIndex = 0;
            // 
            // hypLink
            // 
            this.hypLink.AutoSize = true;
            this.hypLink.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hypLink.Dock = System.Windows.Forms.DockStyle.Top;
            this.hypLink.EditValue = "";
            this.hypLink.FontLineStyle = TFontLineStyle.leOnHover;
            this.hypLink.Location = new System.Drawing.Point(0, 0);
            this.hypLink.Name = "hypLink";
            this.hypLink.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hypLink.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.hypLink.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.hypLink.Properties.Appearance.Options.UseBackColor = true;
            this.hypLink.Properties.Appearance.Options.UseFont = true;
            this.hypLink.Properties.Appearance.Options.UseForeColor = true;
            this.hypLink.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hypLink.Properties.StartKey = new KeyShortcut(System.Windows.Forms.Keys.Space);
            this.hypLink.Size = new System.Drawing.Size(8, 18);
            this.hypLink.TabIndex = 70;
            // 
            // ucFormattedNonFormattedSQLFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.baseTableLayoutPanel1);
            this.Name = "ucFormattedNonFormattedSQLFrame";
            this.Size = new System.Drawing.Size(325, 171);
            ((System.ComponentModel.ISupportInitialize)(this.pnlEditor)).EndInit();
            this.baseTableLayoutPanel1.ResumeLayout(false);
            this.baseTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlToggle)).EndInit();
            this.pnlToggle.ResumeLayout(false);
            this.pnlToggle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hypLink.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
