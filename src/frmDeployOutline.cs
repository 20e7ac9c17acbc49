/*
 * Shows a statement's SQL text beside its original and deployed explain plans and collects a name
 * and category for an outline. The constructor stores the plan strings, fills the category list
 * and links the two plan viewers so each compares against the other; the plans themselves are
 * loaded only once the form is shown. Load pre-fills the name and category, and the Deploy button
 * checks both before raising DeployOutline. The dock layout is kept in one layout file, which
 * LoadLayout, SaveLayout and ResetDefaultLayout all use.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Queue.TuningLab;

namespace Quest.Tuning.Oracle.Queue
{
	public partial class frmDeployOutline : BaseXtraForm
	{
		/// <summary>
		/// The form owns this helper once it is passed in: Dispose(true) disposes it and sets it to
		/// null.
		/// </summary>
		private TDBAccessHelper FDBAcccessHelper;
		private string planOrg;
		private string DBMSXPlanOrg;
		private string planDep;
		private string DBMSXPlanDep;
		private bool disposed;
		/// <summary>
		/// Layout file name used by all three layout methods, including the static reset.
		/// </summary>
		private static string QueuefrmDeployOutlineLayout = "QueuefrmDeployOutlineLayout.Xml";


        public frmDeployOutline()
        {
            InitializeComponent();
            CustomFontUtil.Subscribe(CustomFontUserType.Query_Tuning, this);
        }

	    /// <summary>
	    /// Called through the font subscription made in each constructor; the font is applied to
	    /// the name, category (including its drop-down list) and source fields.
	    /// </summary>
	    public override void UseCustomFont(CustomFontUserType type, System.Drawing.Font font)
	    {
	        edtOutlineName.Font = cbxCategory.Properties.AppearanceDropDown.Font = cbxCategory.Font = font;
	        edtOutlineFrom.Font = font;
	    }

	    public frmDeployOutline(List<string> aCategory, string aName, string aSQLText, string aOrgPlan, string aOrgDBMSXPlan, string aDepPlan, string aDepDBMSXPlan, TDBAccessHelper aDBAccessHelper)
		{
            InitializeComponent();
            CustomFontUtil.Subscribe(CustomFontUserType.Query_Tuning, this);
            FDBAcccessHelper = aDBAccessHelper;

            // The panel is shown only when the server's major version is 12 or later.
            pnl12c.Visible = FDBAcccessHelper.OraSvrMajorVersion >= 12;

			edtOriginalSQLText.SQLText = aSQLText;

			edtOutlineFrom.Text = aName;

			expOriginalPlan.Init(TDatabaseType.ORACLE, TParaComm.Instance.LanguageName_ForApplication);
			expDeployedPlan.Init(TDatabaseType.ORACLE, TParaComm.Instance.LanguageName_ForApplication);

			// Each viewer is given the other one, so the two plans can be compared.
			expOriginalPlan.ComparePlan = expDeployedPlan;
			expDeployedPlan.ComparePlan = expOriginalPlan;

			// The plan strings stay in these fields until frmDeployOutline_Shown loads them into
			// the viewers.
			planOrg = aOrgPlan;
			planDep = aDepPlan;

			DBMSXPlanOrg = aOrgDBMSXPlan;
			DBMSXPlanDep = aDepDBMSXPlan;

			foreach (string S in aCategory)
			{
				cbxCategory.Properties.Items.Add(S);
			}

			expOriginalPlan.ShowPlanStep += ucExplainPlan_ShowPlanStep;
			expDeployedPlan.ShowPlanStep += ucExplainPlan_ShowPlanStep;
			expOriginalPlan.ShowPlanHelp += ucExplainPlan_ShowPlanHelp;
			expDeployedPlan.ShowPlanHelp += ucExplainPlan_ShowPlanHelp;
		}

		public void LoadLayout()
		{
			SaveLoadLayout.LoadDockManager(TOracleCommon.rsLayoutsRM, dockManager1, QueuefrmDeployOutlineLayout);
		}

		public void SaveLayout()
		{
			SaveLoadLayout.SaveDockManager(dockManager1, QueuefrmDeployOutlineLayout);
		}

		/// <summary>
		/// Static, so the saved layout can be deleted without creating the form; a failure is
		/// logged instead of thrown.
		/// </summary>
		public static void ResetDefaultLayout()
		{
			try
			{
				SaveLoadLayout.DeleteLayout(QueuefrmDeployOutlineLayout);
			}
			catch (Exception E)
			{
				TLogMessage.SendError(LogCategory.CriticalSection, E.ToString());
			}
		}

		private string OutlineCategory
		{
			get { return cbxCategory.Text.Trim(); }
		}

		private string OutlineName
		{
			get { return edtOutlineName.Text.Trim(); }
		}

		private void frmDeployOutline_Load(object sender, EventArgs e)
		{
			edtOriginalSQLText.AttachCommonPopup(true);

			initHelp();

			// The default name is built and then cleaned: any character other than a letter,
			// digit, $, _ or # is removed, and the result is upper-cased. For example, a source
			// name "my-plan 1" becomes "SQL_OPTIMIZER_MYPLAN1".
			edtOutlineName.Text = "SQL_OPTIMIZER_" + edtOutlineFrom.Text;
			cbxCategory.Text = "SQL_OPTIMIZER";

            Regex G0 = new Regex("[^a-zA-Z0-9$_#]");
			edtOutlineName.Text = G0.Replace(edtOutlineName.Text, string.Empty).Trim().ToUpper();
		}

		private void edtOutlineName_Leave(object sender, EventArgs e)
		{
			edtOutlineName.Text = edtOutlineName.Text.ToUpper();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		public delegate void DeployOutlineHandler(string aCategory, string aName);
		public event DeployOutlineHandler DeployOutline;
		/// <summary>
		/// btnDeploy has DialogResult OK, so every failed check sets DialogResult to None to keep
		/// the dialog open. The checks run in this order: the name is empty, the category is empty,
		/// the name has a bad character, the category has a bad character, and the user declines to
		/// overwrite.
		/// </summary>
		private void btnDeploy_Click(object sender, EventArgs e)
		{
			if (OutlineName == string.Empty)
			{
				if (ShowMessage.Warning(rcTuningLab.Wrn_OutlineName, MessageBoxButtons.OK) == DialogResult.OK)
				{
					edtOutlineName.Focus();
				}
				DialogResult = DialogResult.None;
				return;
			}

			if (OutlineCategory == string.Empty)
			{
				if (ShowMessage.Warning(rcTuningLab.Wrn_Category, MessageBoxButtons.OK) == DialogResult.OK)
				{
					cbxCategory.Focus();
				}
				cbxCategory.SelectAll();
				DialogResult = DialogResult.None;
				return;
			}

			char invalidChar;
			if (!ValidOutlineName(OutlineName, out invalidChar))
			{
				ShowMessage.Warning(String.Format(rcTuningLab.WarningMessage_InvalidOutlineName, OutlineName, invalidChar), MessageBoxButtons.OK);
				edtOutlineName.Focus();
				DialogResult = DialogResult.None;
				return;
			}

			if (!ValidOutlineName(OutlineCategory, out invalidChar))
			{
				ShowMessage.Warning(String.Format(rcTuningLab.WarningMessage_InvalidOutlineCategory, OutlineCategory, invalidChar), MessageBoxButtons.OK);
				cbxCategory.Focus();
				DialogResult = DialogResult.None;
				return;
			}

			// Because of the short-circuit, the overwrite question is asked only when the name is
			// already in use.
			if (FDBAcccessHelper.IsOutlineNameUsed(OutlineName) && ShowMessage.Question(String.Format(rcTuningLab.QuestionMessage_OverwriteOutline, OutlineName), MessageBoxButtons.YesNo) == DialogResult.No)
			{
				edtOutlineName.Focus();
				DialogResult = DialogResult.None;
				return;
			}

			// The event fires and the completion message is shown only if a handler is attached.
			if (DeployOutline != null)
			{
				DeployOutline(OutlineCategory, OutlineName);
				ShowMessage.Information(String.Format(rcTuningLab.Message_DeployOutlineComplete, OutlineName), MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Upper-cases the input and returns false at the first character that is not an A–Z
		/// letter, a digit, _, $ or #, passing that character out; for example, "ab-c" gives false
		/// with '-'. An empty string returns true, and aInvalidChar stays ' ' when the input is
		/// valid.
		/// </summary>
		private bool ValidOutlineName(string aName, out char aInvalidChar)
		{
			string UpperOName = aName.ToUpper();
			string ValidChar = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789_$#";
			aInvalidChar = ' ';

			for (int I = 0; I < UpperOName.Length; I++)
			{
				if (ValidChar.IndexOf(UpperOName[I]) == -1)
				{
					aInvalidChar = UpperOName[I];
					return false;
				}
			}

			return true;
		}

		private void initHelp()
		{
			helpDeployOutline.HelpNamespace = TOracleCommon.GetOracleHelpFile();
			THelpFile.AssignHelpTopic(this.helpDeployOutline, this, HelpTopics.DeployOutline);
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			Help.ShowHelp(this, helpDeployOutline.HelpNamespace, HelpNavigator.TopicId, THelpFile.GetHelpId(HelpTopics.DeployOutline));
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void ucExplainPlan_ShowPlanStep(int TopicId)
		{
			TOracleCommon.ShowOracleHelpTopic(this, TopicId);
		}

		private void ucExplainPlan_ShowPlanHelp(int TopicId)
		{
			TOracleCommon.ShowOracleHelpTopic(this, TopicId);
		}

		/// <summary>
		/// The font subscription is removed on every call; components and the DB helper are
		/// disposed only when disposing is true and components is not null.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
		    CustomFontUtil.Unsubscribe(this);
            if (disposing && (components != null))
			{
				components.Dispose();
				if (FDBAcccessHelper != null)
				{
					FDBAcccessHelper.Dispose();
					FDBAcccessHelper = null;
				}
			}
			base.Dispose(disposing);
		}

		private void frmDeployOutline_Shown(object sender, EventArgs e)
		{
			// Each viewer is cleared before its plan XML and DBMS_XPLAN text are set, then given
			// the other plan's XML to compare against.
			expOriginalPlan.Clear();
			expDeployedPlan.Clear();

			expOriginalPlan.Xml = planOrg;
			expDeployedPlan.Xml = planDep;
			expOriginalPlan.ActualDBMSXPlan = DBMSXPlanOrg;
			expDeployedPlan.ActualDBMSXPlan = DBMSXPlanDep;

			expOriginalPlan.CompareToPlanXML = planDep;
			expDeployedPlan.CompareToPlanXML = planOrg;
		}
	}
}
