/*
 * A dialog for choosing which SQL sets to send: original, user-defined, and fastest by total
 * elapsed time or by first-row elapsed time, each as All or Top N. The constructor loads the
 * choices from TParaQueue.Instance into the controls, guarded by FInit. BeforeCheckEditChanging
 * keeps at least one of the four main boxes checked. On OK the input is validated, BMFOptionRec is
 * filled, and both TParaQueue and the embedded ucPrefCommBMF save their settings. The advanced
 * panel holding that control is hidden on load and toggled by btnDetail or hypShow, which resizes
 * the form.
 */
using System;
using System.Collections.Generic;



using System.Windows.Forms;
using Quest.Tuning.Common.SQLFinder;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.SQLWorkload;
using Quest.Tuning.MessageBox;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Quest.Tuning.Preferences; 

namespace Quest.Tuning.Oracle.Queue
{
    public partial class frmSendSQLOption : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// True only while LoadSetting assigns the check boxes, so BeforeCheckEditChanging lets
        /// those programmatic changes through without a warning.
        /// </summary>
        private bool FInit;
        /// <summary>
        /// Filled only in btnOK_Click after validation passes, and read by callers through
        /// BMFOptionRec.
        /// </summary>
        private TBMFOptionRec FBMFOptionRec;
        /// <summary>
        /// Docked into pnlBMF1 on Load; its LoadSetting, ValidateInput and SaveSetting run
        /// alongside this form's own.
        /// </summary>
        private ucPrefCommBMF FPrefBMF = new ucPrefCommBMF(); 
        public frmSendSQLOption()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it writes directly to the designer-created
            // controls.
            LoadSetting();

            initHelp();  
        }

        #region Message Handlers
        /// <summary>
        /// Wired to both radio buttons of group 1, so switching between All and Top N updates the
        /// spin edit at once.
        /// </summary>
        private void SelectTotalElapsedTimeGroupChanged(object sender, System.EventArgs e)
        {
            speTotalElapsedTime.Enabled = chkTotalElapsedTimeTopN.Checked;
        }

        private void SelectFirstElapsedTimeGroupChanged(object sender, System.EventArgs e)
        {
            speFirstElapsedTime.Enabled = chkFirstElapsedTimeTopN.Checked;
        }

        /// <summary>
        /// Each sub-option depends on its parent box being checked. For example, with Top N
        /// selected but chkTotalElapsedTime unchecked, both radios and speTotalElapsedTime are
        /// disabled.
        /// </summary>
        private void EnableControl()	
        {
            chkFirstElapsedTimeAll.Enabled = chkFirstElapsedTime.Checked;
            chkFirstElapsedTimeTopN.Enabled = chkFirstElapsedTime.Checked;
            speFirstElapsedTime.Enabled = chkFirstElapsedTimeTopN.Checked && chkFirstElapsedTime.Checked;
			
			
            chkTotalElapsedTimeAll.Enabled = chkTotalElapsedTime.Checked;
            chkTotalElapsedTimeTopN.Enabled = chkTotalElapsedTime.Checked;
            speTotalElapsedTime.Enabled = chkTotalElapsedTimeTopN.Checked && chkTotalElapsedTime.Checked;
        }
        #endregion Message Handlers

        #region Private Methods

        private void LoadSetting()
		{
            FInit = true;
			chkOriginal.Checked = TParaQueue.Instance.OriginalSQL.Value;
			chkUserDefined.Checked = TParaQueue.Instance.UserDefinedSQL.Value;

			chkTotalElapsedTime.Checked = TParaQueue.Instance.ElapsedTimeSQL.Value;
			// If the stored criterion matches neither All nor TopN, no radio button is checked
			// here.
			SetTotalElapsedTimeSQLGroup();
			speTotalElapsedTime.Value = TParaQueue.Instance.NumberOfElapsedTime.Value;

			chkFirstElapsedTime.Checked = TParaQueue.Instance.ResponseTimeSQL.Value;
			SetFirstRowElapsedTimeSQLGroup();
			speFirstElapsedTime.Value = TParaQueue.Instance.NumberOfResponseTime.Value;

			// Reapplies min, max, increment and value from the setting, replacing the designer's
			// fixed 1 to 5 range.
			SetSpinEdit(speTotalElapsedTime, TParaQueue.Instance.NumberOfElapsedTime);
			SetSpinEdit(speFirstElapsedTime, TParaQueue.Instance.NumberOfResponseTime);

			// Runs last because the radio handlers only look at the Top N state, not at the parent
			// box.
			EnableControl();	
            FInit = false;
		}

		private void SaveSetting()
		{
			TParaQueue.Instance.OriginalSQL.Value = chkOriginal.Checked;
			TParaQueue.Instance.UserDefinedSQL.Value = chkUserDefined.Checked;

			TParaQueue.Instance.ElapsedTimeSQL.Value = chkTotalElapsedTime.Checked;
			// If neither radio is checked, the stored criterion keeps its previous value.
			if (chkTotalElapsedTimeAll.Checked)
				TParaQueue.Instance.ElapsedTime.Value = TParaQueue.TotalElapsedTimeSQLCrit.All.ToString();
			else if (chkTotalElapsedTimeTopN.Checked)
				TParaQueue.Instance.ElapsedTime.Value = TParaQueue.TotalElapsedTimeSQLCrit.TopN.ToString();
			// The count is saved even when All is selected, so it is kept for later use.
			TParaQueue.Instance.NumberOfElapsedTime.Value = speTotalElapsedTime.Value;

			TParaQueue.Instance.ResponseTimeSQL.Value = chkFirstElapsedTime.Checked;
			if (chkFirstElapsedTimeAll.Checked)
				TParaQueue.Instance.ResponseTime.Value = TParaQueue.FirstRowElapsedTimeSQLCrit.All.ToString();
			else if (chkFirstElapsedTimeTopN.Checked)
				TParaQueue.Instance.ResponseTime.Value = TParaQueue.FirstRowElapsedTimeSQLCrit.TopN.ToString();
			TParaQueue.Instance.NumberOfResponseTime.Value = speFirstElapsedTime.Value;
			
			// Called only after every value above has been assigned.
			TParaQueue.Instance.SaveSendToBenchmarkFactoryToReg();
		}

        private void SetTotalElapsedTimeSQLGroup()		
        {
            string aCriterion = TParaQueue.Instance.ElapsedTime.Value;

            // The setting stores the enum member's name as text, so "All" selects the All radio.
            if (aCriterion == TParaQueue.TotalElapsedTimeSQLCrit.All.ToString())
            {
                chkTotalElapsedTimeAll.Checked = true;
                return;
            }

            if (aCriterion == TParaQueue.TotalElapsedTimeSQLCrit.TopN.ToString())
            {
                chkTotalElapsedTimeTopN.Checked = true;
                return;
            }
        }

        private void SetFirstRowElapsedTimeSQLGroup()
        { 
            string aCriterion = TParaQueue.Instance.ResponseTime.Value;

            if (aCriterion == TParaQueue.FirstRowElapsedTimeSQLCrit.All.ToString())
            {
                chkFirstElapsedTimeAll.Checked = true;
                return;
            }

            if (aCriterion == TParaQueue.FirstRowElapsedTimeSQLCrit.TopN.ToString())
            {
                chkFirstElapsedTimeTopN.Checked = true;
                return;
            }
        }

        private void SendAlternativeGroupChanged(object sender, System.EventArgs e)
        {
            EnableControl();
            return;
        }

        /// <summary>
        /// Returns true when any of the other three main boxes is checked. For a sender outside
        /// those four, it returns false.
        /// </summary>
        private bool AtLeastOneCheckedInGroup(object sender)
        {
            bool aAtLeastOneChecked = false;

            if (sender == chkOriginal)
            {
                if (chkUserDefined.Checked || chkTotalElapsedTime.Checked || chkFirstElapsedTime.Checked)
                {
                    aAtLeastOneChecked = true;
                    return aAtLeastOneChecked;
                }
            }
            else if (sender == chkUserDefined)
            {
                if (chkOriginal.Checked || chkTotalElapsedTime.Checked || chkFirstElapsedTime.Checked)
                {
                    aAtLeastOneChecked = true;
                    return aAtLeastOneChecked;
                }
            }
            else if (sender == chkTotalElapsedTime)
            {
                if (chkUserDefined.Checked || chkOriginal.Checked || chkFirstElapsedTime.Checked)
                {
                    aAtLeastOneChecked = true;
                    return aAtLeastOneChecked;
                }
            }
            else if (sender == chkFirstElapsedTime) 
            {
                if (chkUserDefined.Checked || chkTotalElapsedTime.Checked || chkOriginal.Checked)
                {
                    aAtLeastOneChecked = true;
                    return aAtLeastOneChecked;
                }
            }
             return aAtLeastOneChecked;
        }

        /// <summary>
        /// Attached to the four main boxes. Only a change to false is checked. For example, if only
        /// chkOriginal is checked and the user unchecks it, the other three are false, so a warning
        /// is shown and the change is cancelled.
        /// </summary>
        private void BeforeCheckEditChanging(object sender, ChangingEventArgs e)
        {
            if (FInit) return;
            if ((e.NewValue is bool) && (bool)e.NewValue == false)
            {
                if (!AtLeastOneCheckedInGroup(sender))
                {
                    ShowMessage.Warning(rcQueueUI.AtLeastOneOptionShouldBeChecked, MessageBoxButtons.OK);
                    e.Cancel = true;
                    return;
                }
            }
        }

		/// <summary>
		/// Stops at the first failing spin edit and moves focus to it.
		/// </summary>
		private bool ValidateInput(out string aErrMsg)
		{
			aErrMsg = "";
			if (!ValidSpinEditValue(speTotalElapsedTime, out aErrMsg))
			{
                speTotalElapsedTime.Focus();
				return false;
			}

			if (!ValidSpinEditValue(speFirstElapsedTime, out aErrMsg))
			{
                speFirstElapsedTime.Focus();
				return false;
			}

			return true;
		}

		private bool ValidSpinEditValue(SpinEdit aSpinEdit, out string aErrMsg)
		{
			if (aSpinEdit.Value < aSpinEdit.Properties.MinValue || aSpinEdit.Value > aSpinEdit.Properties.MaxValue)
			{
				// A disabled spin edit passes even when its value is out of range.
				if (aSpinEdit.Enabled)
				{
					aErrMsg = rcQueueUI.InvalidValuePleaseInputAgain;
					return false;
				}
			}
			aErrMsg = "";
			return true;
		}

		/// <summary>
		/// Sets the range before the value, so the value is checked against the new limits.
		/// </summary>
		private void SetSpinEdit(SpinEdit aSpinEdit, TParaBase.SpeProp aProperty)
		{
			aSpinEdit.Properties.MinValue = aProperty.Min;
			aSpinEdit.Properties.MaxValue = aProperty.Max;
			aSpinEdit.Properties.Increment = aProperty.Inc;
			aSpinEdit.Value = aProperty.Value;
		}

        private void btnOK_Click(object sender, System.EventArgs e)
		{
			string aErrMsg = "";
			// This form's own checks run first, then those of the embedded control.
			if (!ValidateInput(out aErrMsg))
			{
				ShowMessage.Error(aErrMsg, MessageBoxButtons.OK);
				return;
			}
			// Only a Warning result stops here. Any other result continues.
			if (FPrefBMF.ValidateInput(out aErrMsg) == ValidateResult.Warning)
			{
				ShowMessage.Error(aErrMsg, MessageBoxButtons.OK);
				return;
			}

			FBMFOptionRec.OriginalSQLIncluded = chkOriginal.Checked; 
			FBMFOptionRec.UserDefindSQLIncluded = chkUserDefined.Checked;

			// Each flag needs both the parent box and the matching radio. For example, Top N
			// checked with chkTotalElapsedTime unchecked gives false for both flags.
			FBMFOptionRec.AllFastElapsedSQLIncluded = (chkTotalElapsedTime.Checked && chkTotalElapsedTimeAll.Checked);
			FBMFOptionRec.BestElapsedTimeSQLIncluded = (chkTotalElapsedTime.Checked  && chkTotalElapsedTimeTopN.Checked);
			// The cast drops any fractional part of the decimal value.
			FBMFOptionRec.NumberOfBestElapsedTimeSQL = (int) speTotalElapsedTime.Value;
			
			FBMFOptionRec.AllFastResponseSQLIncluded = (chkFirstElapsedTime.Checked && chkFirstElapsedTimeAll.Checked);
			FBMFOptionRec.BestResponseTimeSQLIncluded = (chkFirstElapsedTime.Checked && chkFirstElapsedTimeTopN.Checked);
			FBMFOptionRec.NumberOfBestResponseTimeSQL = (int) speFirstElapsedTime.Value;
			 	
			// TParaQueue is saved before FPrefBMF. If FPrefBMF fails, the dialog stays open with
			// TParaQueue already updated.
			SaveSetting();
			if (!FPrefBMF.SaveSetting(out aErrMsg))
			{
				ShowMessage.Error(aErrMsg, MessageBoxButtons.OK);
				return;
			}
			
			// Setting DialogResult closes the modal dialog with OK.
			DialogResult = DialogResult.OK;
		}
        #endregion PrivateMethods

        #region Public Mathods
        private void initHelp()
        {
            hpQueue.HelpNamespace = TOracleCommon.GetOracleHelpFile();
            // Attaches a help topic to this form through hpQueue.
            THelpFile.AssignHelpTopic(hpQueue, this, HelpTopics.BMPticket);
        }

        public TBMFOptionRec BMFOptionRec
        {
            get { return FBMFOptionRec; }
        }
        #endregion Public Methods

        /// <summary>
        /// On load, FPrefBMF is placed inside pnlBMF1 before its settings are loaded.
        /// </summary>
        private void frmSendSQLOption_Load(object sender, EventArgs e)
        {
            FPrefBMF.Parent = this.pnlBMF1;
            FPrefBMF.Dock = DockStyle.Fill;
            FPrefBMF.grpContent.Text = rcQueueUI.AdvancedOptions;
            string aErrMsg;
            if (!FPrefBMF.LoadSetting(out aErrMsg))
            {
                ShowMessage.Error(aErrMsg, MessageBoxButtons.OK);
                // On failure this returns before ShowAdvOpt(false), so the panel stays visible and
                // the form keeps its height.
                return;
            }
            ShowAdvOpt(false);
        }

        /// <summary>
        /// Each call adds or subtracts pnlBMF1.Height, so calls must alternate show and hide. For a
        /// 400-pixel form with a 150-pixel panel, load gives 250 and showing gives 400 again.
        /// </summary>
        private void ShowAdvOpt(bool aShow)
        {
            pnlBMF1.Visible = aShow;
            if (aShow)
            {
                this.Height += pnlBMF1.Height;
                this.btnDetail.ImageIndex = 0;
                this.hypShow.Text = rcQueueUI.HideAdvancedOptions;
            }
            else
            {
                this.Height -= pnlBMF1.Height;
                this.btnDetail.ImageIndex = 1;
                this.hypShow.Text = rcQueueUI.ShowAdvancedOptions;
            } 
           
        }

        private void btnDetail_Click(object sender, EventArgs e)
        {
            // Toggles using the panel's current visibility, the same as the hyperlink.
            ShowAdvOpt(!pnlBMF1.Visible);
        }

        private void hypShow_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            ShowAdvOpt(!pnlBMF1.Visible);
            // Marks the event handled, so the hyperlink's default link handling does not run.
            e.Handled = true;
        }


    }
}
