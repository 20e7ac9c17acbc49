/*
 * Shows an SQL script in an editable syntax editor, runs it through an assigned database helper
 * and appends timestamped results to a read-only message log. Execution goes through a private
 * event, bound in the parameterless constructor, to a handler that calls the helper and turns any
 * exception into its message text. Disposing the form also disposes the helper and clears the
 * field.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business.CollectUserStatistics;
using Quest.Tuning.Common.DevExpressCtrls;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Queue.TuningLab;

namespace Quest.Tuning.Oracle.Queue
{
	public class frmScriptViewer : DevExpress.XtraEditors.XtraForm
	{
		private delegate string delegate_ExecuteSQLText(string aSQLText);

		/// <summary>
		/// When null, Execute still logs a line, but with an empty result.
		/// </summary>
		private TDBAccessHelper FHelper;

		private const string C_SurplusString = "\r\n\r\n";

		private const string C_WRAP = "\r\n";

		private bool disposed;

		private IContainer components;

		private DevExpressGroupControl gcSQLText;

		private DevExpressGroupControl gcMessage;

		private DevExpress.XtraEditors.SplitContainerControl sccContainer;

		private DevExpressSimpleButton btnClose;

		private DevExpressSimpleButton btnCopySQL;

		private DevExpressSimpleButton btnExecute;

		private SQLTextEditorCtrl txtSQLText;

		private DevExpress.XtraEditors.MemoEdit txtMessage;

		private VSFlowLayoutPanel vsFlowLayoutPanel1;

		private BaseTableLayoutPanel baseTableLayoutPanel1;

		private HelpProvider hpConnection;

		private event delegate_ExecuteSQLText FExecuteSQLText;

		public TDBAccessHelper DBAccessHelper
		{
			get
			{
				return FHelper;
			}
			set
			{
				FHelper = value;
			}
		}

		public frmScriptViewer()
		{
			InitializeComponent();
			// The editor document's ReadOnly value is read here, before the two-argument
			// constructor sets the script text.
			txtSQLText.AttachCommonPopup(((ActiproSoftware.SyntaxEditor.SyntaxEditor)txtSQLText.syeSQLText).Document.ReadOnly);
			// Both constructors reach this line, the second through this(), so the event is never
			// null unless something reassigns it.
			this.FExecuteSQLText = frmScriptViewer_FExecuteSQLText;
		}

		public frmScriptViewer(string aSQLText, TDBAccessHelper aHelper)
			: this()
		{
			txtSQLText.SQLText = aSQLText;
			FHelper = aHelper;
		}

		private string frmScriptViewer_FExecuteSQLText(string aSQLText)
		{
			string text = string.Empty;
			if (FHelper != null)
			{
				try
				{
					bool aStopByCancel;
					// The script runs as a non-query. The cancel flag is ignored, and the returned
					// text is HTML-decoded for display.
					text = TXMLOperator.HtmlDecode(FHelper.ExecuteNonQuery(aSQLText, true, out aStopByCancel, false, false));
				}
				catch (Exception ex)
				{
					// Errors become the logged result instead of propagating, so the button and
					// cursor get restored after a failed run.
					text = ex.Message;
				}
			}
			return text;
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void btnCopySQL_Click(object sender, EventArgs e)
		{
			((ActiproSoftware.SyntaxEditor.SyntaxEditor)txtSQLText.syeSQLText).SelectedView.Selection.SelectAll();
			if (!string.IsNullOrEmpty(((ActiproSoftware.SyntaxEditor.SyntaxEditor)txtSQLText.syeSQLText).SelectedView.SelectedText))
			{
				((ActiproSoftware.SyntaxEditor.SyntaxEditor)txtSQLText.syeSQLText).SelectedView.CopyToClipboard();
			}
		}

		private void UsageStatistics_SQLRewrite_ExecuteBestPracticesScript()
		{
			UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "SQLRewrite ExecuteBestPracticesScript");
		}

		private void btnExecute_Click(object sender, EventArgs e)
		{
			// Empty or whitespace-only script text makes the click do nothing.
			if (this.FExecuteSQLText != null && !string.IsNullOrEmpty(txtSQLText.SQLText.Trim()))
			{
				UsageStatistics_SQLRewrite_ExecuteBestPracticesScript();
				base.Cursor = Cursors.WaitCursor;
				((Control)(object)btnExecute).Enabled = false;
				StringBuilder stringBuilder = new StringBuilder(string.Format(rsOracleCommon._0HhMmSsExecuting, DateTime.Now.ToShortTimeString()));
				stringBuilder.Append("\r\n");
				// This call is synchronous on the UI thread, which is why the wait cursor and
				// disabled button are set before it.
				string text = this.FExecuteSQLText(txtSQLText.SQLText);
				stringBuilder.Append($"{DateTime.Now.ToShortTimeString()} - {text}");
				// Drops a trailing blank line. If the last four characters are two CRLF pairs,
				// they are removed, so "12:00 - done\r\n\r\n" becomes "12:00 - done".
				stringBuilder.Replace("\r\n\r\n", string.Empty, stringBuilder.Length - "\r\n\r\n".Length, "\r\n\r\n".Length);
				stringBuilder.Append("\r\n");
				stringBuilder.Append(rcTuningLab.cScriptMessage_Foot);
				stringBuilder.Append("\r\n");
				((Control)(object)txtMessage).Text += stringBuilder.ToString();
				((Control)(object)btnExecute).Enabled = true;
				base.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Runs after each append, moving the caret to the end so the newest output stays in view.
		/// </summary>
		private void txtMessage_EditValueChanged(object sender, EventArgs e)
		{
			((DevExpress.XtraEditors.TextEdit)txtMessage).SelectionStart = ((Control)(object)txtMessage).Text.Length;
			((DevExpress.XtraEditors.TextEdit)txtMessage).ScrollToCaret();
		}

		/// <summary>
		/// Hides the base Dispose with new, so it runs only when called through a frmScriptViewer
		/// reference.
		/// </summary>
		public new void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void frmScriptViewer_Shown(object sender, EventArgs e)
		{
			hpConnection.HelpNamespace = TOracleCommon.GetOracleHelpFile();
			THelpFile.AssignHelpTopicCascade(hpConnection, this, HelpTopics.FileOptions_Global_Connection_Options);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
				// The form disposes the helper passed to it.
				if (FHelper != null)
				{
					FHelper.Dispose();
					FHelper = null;
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(Quest.Tuning.Oracle.Queue.frmScriptViewer));
			sccContainer = new DevExpress.XtraEditors.SplitContainerControl();
			gcSQLText = new Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl();
			txtSQLText = new Quest.Tuning.Common.SQLTextEditorCtrl();
			gcMessage = new Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl();
			txtMessage = new DevExpress.XtraEditors.MemoEdit();
			btnClose = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
			btnCopySQL = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
			btnExecute = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
			vsFlowLayoutPanel1 = new Quest.Tuning.Common.VSFlowLayoutPanel(components);
			baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
			hpConnection = new System.Windows.Forms.HelpProvider();
			((System.ComponentModel.ISupportInitialize)sccContainer).BeginInit();
			((Control)(object)sccContainer).SuspendLayout();
			((System.ComponentModel.ISupportInitialize)gcSQLText).BeginInit();
			((Control)(object)gcSQLText).SuspendLayout();
			((System.ComponentModel.ISupportInitialize)gcMessage).BeginInit();
			((Control)(object)gcMessage).SuspendLayout();
			((System.ComponentModel.ISupportInitialize)txtMessage.Properties).BeginInit();
			((Control)(object)vsFlowLayoutPanel1).SuspendLayout();
			((Control)(object)baseTableLayoutPanel1).SuspendLayout();
			((Control)(object)this).SuspendLayout();
			componentResourceManager.ApplyResources(sccContainer, "sccContainer");
			sccContainer.Horizontal = false;
			((Control)(object)sccContainer).Name = "sccContainer";
			((Control)(object)sccContainer.Panel1).Controls.Add((Control)(object)gcSQLText);
			componentResourceManager.ApplyResources(sccContainer.Panel1, "sccContainer.Panel1");
			((Control)(object)sccContainer.Panel2).Controls.Add((Control)(object)gcMessage);
			componentResourceManager.ApplyResources(sccContainer.Panel2, "sccContainer.Panel2");
			sccContainer.SplitterPosition = 289;
			componentResourceManager.ApplyResources(gcSQLText, "gcSQLText");
			((Control)(object)gcSQLText).Controls.Add((Control)(object)txtSQLText);
			((Control)(object)gcSQLText).Name = "gcSQLText";
			componentResourceManager.ApplyResources(txtSQLText, "txtSQLText");
			txtSQLText.Modified = false;
			((Control)(object)txtSQLText).Name = "txtSQLText";
			txtSQLText.ReadOnly = false;
			txtSQLText.ShowOpenInSQLInspectorMenuItem = false;
			txtSQLText.ShowOptimizeBatchMenuItem = false;
			txtSQLText.ShowOptimizeGroupMenuItem = false;
			txtSQLText.ShowOptimizeInQueueBtn = false;
			txtSQLText.ShowOptimizeInSQLabBtn = false;
			txtSQLText.ShowSavetoRepositoryBtn = false;
			txtSQLText.ShowToolBar = false;
			txtSQLText.SQLText = "";
			componentResourceManager.ApplyResources(gcMessage, "gcMessage");
			((Control)(object)gcMessage).Controls.Add((Control)(object)txtMessage);
			((Control)(object)gcMessage).Name = "gcMessage";
			componentResourceManager.ApplyResources(txtMessage, "txtMessage");
			((Control)(object)txtMessage).Name = "txtMessage";
			((DevExpress.XtraEditors.Repository.RepositoryItem)(object)txtMessage.Properties).AppearanceReadOnly.BackColor = (Color)componentResourceManager.GetObject("txtMessage.Properties.AppearanceReadOnly.BackColor");
			((DevExpress.XtraEditors.Repository.RepositoryItem)(object)txtMessage.Properties).AppearanceReadOnly.Options.UseBackColor = true;
			((DevExpress.XtraEditors.Repository.RepositoryItem)(object)txtMessage.Properties).ReadOnly = true;
			txtMessage.Properties.ScrollBars = ScrollBars.Both;
			txtMessage.EditValueChanged += new System.EventHandler(txtMessage_EditValueChanged);
			componentResourceManager.ApplyResources(btnClose, "btnClose");
			btnClose.AutosizeGroupID = "frmScriptViewer";
			btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			((Control)(object)btnClose).Name = "btnClose";
			((Control)(object)btnClose).Click += new System.EventHandler(btnClose_Click);
			componentResourceManager.ApplyResources(btnCopySQL, "btnCopySQL");
			btnCopySQL.AutosizeGroupID = "frmScriptViewer";
			((Control)(object)btnCopySQL).Name = "btnCopySQL";
			((Control)(object)btnCopySQL).Click += new System.EventHandler(btnCopySQL_Click);
			componentResourceManager.ApplyResources(btnExecute, "btnExecute");
			btnExecute.AutosizeGroupID = "frmScriptViewer";
			((Control)(object)btnExecute).Name = "btnExecute";
			((Control)(object)btnExecute).Click += new System.EventHandler(btnExecute_Click);
			componentResourceManager.ApplyResources(vsFlowLayoutPanel1, "vsFlowLayoutPanel1");
			((Control)(object)vsFlowLayoutPanel1).Controls.Add((Control)(object)btnClose);
			((Control)(object)vsFlowLayoutPanel1).Controls.Add((Control)(object)btnCopySQL);
			((Control)(object)vsFlowLayoutPanel1).Controls.Add((Control)(object)btnExecute);
			((Control)(object)vsFlowLayoutPanel1).Name = "vsFlowLayoutPanel1";
			componentResourceManager.ApplyResources(baseTableLayoutPanel1, "baseTableLayoutPanel1");
			((System.Windows.Forms.TableLayoutPanel)(object)baseTableLayoutPanel1).Controls.Add((Control)(object)sccContainer, 0, 0);
			((System.Windows.Forms.TableLayoutPanel)(object)baseTableLayoutPanel1).Controls.Add((Control)(object)vsFlowLayoutPanel1, 0, 1);
			((Control)(object)baseTableLayoutPanel1).Name = "baseTableLayoutPanel1";
			((Form)(object)this).AcceptButton = (System.Windows.Forms.IButtonControl)(object)btnExecute;
			componentResourceManager.ApplyResources(this, "$this");
			((Form)(object)this).AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			((Form)(object)this).CancelButton = (System.Windows.Forms.IButtonControl)(object)btnClose;
			((Control)(object)this).Controls.Add((Control)(object)baseTableLayoutPanel1);
			((Form)(object)this).MaximizeBox = false;
			((Form)(object)this).MinimizeBox = false;
			((Control)(object)this).Name = "frmScriptViewer";
			((Form)(object)this).ShowInTaskbar = false;
			((Form)(object)this).Shown += new System.EventHandler(frmScriptViewer_Shown);
			((System.ComponentModel.ISupportInitialize)sccContainer).EndInit();
			((Control)(object)sccContainer).ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)gcSQLText).EndInit();
			((Control)(object)gcSQLText).ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)gcMessage).EndInit();
			((Control)(object)gcMessage).ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)txtMessage.Properties).EndInit();
			((Control)(object)vsFlowLayoutPanel1).ResumeLayout(false);
			((Control)(object)vsFlowLayoutPanel1).PerformLayout();
			((Control)(object)baseTableLayoutPanel1).ResumeLayout(false);
			((Control)(object)baseTableLayoutPanel1).PerformLayout();
			((Control)(object)this).ResumeLayout(false);
			((Control)(object)this).PerformLayout();
		}
	}
}
