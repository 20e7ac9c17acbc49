/*
 * Lets the user review and edit a test run's execution and retrieval settings before starting it.
 * The constructor parses XML criteria into a TestRunSettings object and stamps it with a tag and
 * page. DataToUI then copies those values into the controls, and the two Update methods set which
 * controls are enabled or visible. Start calls UIToData, MappingFinalTestCriteria and CheckFlush
 * in that order, and the dialog closes with OK only when the check returns Ok. FormClosing also
 * calls UIToData, so after any close the caller reads CurrentTestRunSetting with the values last
 * shown in the controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.DevExpressCtrls;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Lab;
using Quest.Tuning.Oracle.SQLab;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class frmTestingRunCurrentSettings : BaseXtraForm
    {
        /// <summary>
        /// Read by the caller after the dialog closes; it holds what UIToData last wrote, whether
        /// the result was OK or Cancel.
        /// </summary>
        public TestRunSettings CurrentTestRunSetting => FCurrentTestRunSetting;

        #region private 

        private readonly HelpProvider hpTestRun = new HelpProvider();
 
        private readonly int FOraMajorVersion;
        private readonly string FCurrentConnProfile;

        /// <summary>
        /// DataToUI and UIToData both go through this object's CustomCurrentSettingsObject, so it
        /// must already hold parsed criteria before either runs.
        /// </summary>
        private TestRunSettings FCurrentTestRunSetting = new TestRunSettings();
        private Dictionary<string, SpinEdit> FSpinEditLookup = new Dictionary<string, SpinEdit>();


        #endregion //private 
 
        #region public functions

        /// <summary>
        /// InitializeComponent must run first so the controls exist. FillDataFromXML must come
        /// before InitTestRunCriteria so that DataToUI sees the parsed values rather than defaults.
        /// </summary>
        public frmTestingRunCurrentSettings(string aConnProfile, int aOraMajorVersion, string aTestRunCriteria)
        {
            this.InitializeComponent();

            this.tlpRowsRetrieved.ManualGrowNoShrink();
            this.tlpRunTimeRetrieval.ManualGrowNoShrink();

            this.FCurrentConnProfile = aConnProfile;
            this.FOraMajorVersion = aOraMajorVersion;
            this.InitHelp();

            this.FCurrentTestRunSetting.FillDataFromXML(aTestRunCriteria);
            // Overwrites any tag that came from the XML with the current time, formatted by
            // DisplayFormat.ToDisplayFullLong.
            this.FCurrentTestRunSetting.TestRunTag = DisplayFormat.ToDisplayFullLong(DateTime.Now); 
            this.FCurrentTestRunSetting.CurrentPage = TestRunPage.CurrentSpecial; 
            this.InitTestRunCriteria(this.FCurrentTestRunSetting); 
        }

        #endregion public functions

        #region private functions

        private void InitHelp()
        {
            this.hpTestRun.HelpNamespace = TOracleCommon.GetOracleHelpFile();
            THelpFile.AssignHelpTopicCascade(this.hpTestRun, this, HelpTopics.TuningLabTestRunDetail);
        }

        /// <summary>
        /// A null or empty caption leaves the button text set by the designer resources.
        /// </summary>
        public void InitStartCaption(string aCaption)
        { 
            if (!string.IsNullOrEmpty(aCaption))
            {
                this.btnStartTestRun.Text = aCaption;
            }
        }
        
        /// <summary>
        /// DataToUI runs before the two Update calls because those calls read the check and radio
        /// states it sets.
        /// </summary>
        private void InitTestRunCriteria(TestRunSettings aRunSettings)
        {
            if (aRunSettings == null)
            {
                return;
            }

            this.FCurrentTestRunSetting = aRunSettings;

            DataToUI();
            UpdateCustomExecutionMethod();
            UpdateCustomRetrievalMethod();  
        }

        /// <summary>
        /// When CustomCurrentSettingsObject is null, every control keeps its designer default.
        /// Setting Checked here raises the CheckedChanged handlers, and InitTestRunCriteria
        /// refreshes the dependent controls again afterwards.
        /// </summary>
        private void DataToUI()
        {
            TCustomCurrentSettings LTestRunSetting = this.FCurrentTestRunSetting.CustomCurrentSettingsObject;
            if (LTestRunSetting != null)
            {

                TExecutionMethods LMethods = LTestRunSetting.CriteriaDetailsObject.ExecutionMethodObject;
                this.SetCustomExeMethodRunOn(LMethods.RunOn);
                this.speCustomExeMethodNumRows.Value = LMethods.BufferSize;
                // Any value other than true selects the first-N-rows option, and the all-records
                // option is unchecked.
                bool LRetrieveAllRows = LMethods.IsRetrieveAllRows == true;
                this.chkCustomExeMethodAllRecords.Checked = LRetrieveAllRows;
                this.chkCustomExeMethodFirstNRow.Checked = !LRetrieveAllRows;
                this.speCustomExeMethodFirstNRow.Value = LMethods.RowLimit;

                TRunTimeRetrievalMethods LMethodsRetrieval = LTestRunSetting.CriteriaDetailsObject.RunTimeRetrievalMethodObject;
                this.SetCustomRetrievalMethod(LMethodsRetrieval.TestRunMethod);
                this.speMulti.Value = LMethodsRetrieval.RunMultiTimes; 
            } 
        }

        /// <summary>
        /// Copies the controls back into the criteria. ValidateInput and FormClosing call it.
        /// speMulti is clamped through GetBoundedValue, while the other spin values go through
        /// decimal.ToInt32, which drops any fraction.
        /// </summary>
        private void UIToData()
        {
            TCustomCurrentSettings LTestRunSetting = this.FCurrentTestRunSetting.CustomCurrentSettingsObject;
            if (LTestRunSetting != null)
            {
                TExecutionMethods LMethods = LTestRunSetting.CriteriaDetailsObject.ExecutionMethodObject;
                LMethods.RunOn = this.GetCustomExeMethodRunOn();
                LMethods.BufferSize = decimal.ToInt32(this.speCustomExeMethodNumRows.Value); 
                LMethods.IsRetrieveAllRows = this.chkCustomExeMethodAllRecords.Checked;
                LMethods.RowLimit = decimal.ToInt32(this.speCustomExeMethodFirstNRow.Value);
                TRunTimeRetrievalMethods LMethodsRetrieval = LTestRunSetting.CriteriaDetailsObject.RunTimeRetrievalMethodObject;
                LMethodsRetrieval.TestRunMethod = this.GetCustomRetrievalMethod();
                LMethodsRetrieval.RunMultiTimes = decimal.ToInt32(this.GetBoundedValue(this.speMulti));
            }
        }

        #endregion private functions

        #region ui events

        #region custom page

        private void chkCustomMethodLimitRow_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateCustomExecutionMethod();
        }

        /// <summary>
        /// If validation fails, the dialog stays open. Close raises FormClosing, which copies the
        /// controls back a second time.
        /// </summary>
        private void btnStartTestRun_Click(object sender, EventArgs e)
        {
            ValidateResult LValidateResult = this.ValidateInput();
            if (LValidateResult == ValidateResult.Ok)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// UIToData must run first so that MappingFinalTestCriteria and CheckFlush work on what the
        /// user entered, not on the values loaded at open.
        /// </summary>
        private ValidateResult ValidateInput()
        {
            this.UIToData();

            this.FCurrentTestRunSetting.MappingFinalTestCriteria();
            TCriteriaDetails Criteria = this.FCurrentTestRunSetting.CustomCurrentSettingsObject.CriteriaDetailsObject;

            ValidateResult LValidateResult = TestRunSettingsDisplay.CheckFlush(this.FCurrentConnProfile, Criteria, false);
            return LValidateResult; 
        }

        /// <summary>
        /// Even on Cancel, FormClosing still writes the controls into CurrentTestRunSetting.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void chkCustomRetrievalAllSQLOnce_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateCustomRetrievalMethod();
        }

        private void chkCustomRetrievalAllSQLTwice_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateCustomRetrievalMethod();
        }

        private void chkCustomRetrievalFlushBuffer_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateCustomRetrievalMethod(); 
        } 

        private void rdgCustomMethodRunOn_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateCustomExecutionMethod();
        } 

        #endregion custom page


        /// <summary>
        /// The row-limit spin and its warning follow the first-N-rows check. The buffer-size spin
        /// is enabled only when the radio choice maps to ClientDynamic. For example, picking the
        /// ServerStatic choice disables speCustomExeMethodNumRows but keeps its value.
        /// </summary>
        private void UpdateCustomExecutionMethod()
        {
              this.lblExecutionNon12c.Visible = true;
              this.tlpCustomExemethodRetrieveRowWarning.Visible = this.chkCustomExeMethodFirstNRow.Checked; 
              this.speCustomExeMethodFirstNRow.Enabled = this.chkCustomExeMethodFirstNRow.Checked;
              this.speCustomExeMethodNumRows.Enabled = this.GetCustomExeMethodRunOn() == RunOnPlatform.ClientDynamic;
        }

        /// <summary>
        /// The repeat-count spin is enabled only for the run-twice option, and the flush warning
        /// shows only while the flush-buffer option is checked.
        /// </summary>
        private void UpdateCustomRetrievalMethod()
        {
            this.speMulti.Enabled = this.chkCustomRetrievalAllSQLTwice.Checked;
            this.pnlFlushWarning.Visible = this.chkCustomRetrievalFlushBuffer.Checked; 
        }

        /// <summary>
        /// Clamps the spin value into its own [MinValue, MaxValue] range. For speMulti (2..100),
        /// 150 becomes 100 and 0 becomes 2.
        /// </summary>
        private decimal GetBoundedValue(SpinEdit se)
        {
            return Math.Min(se.Properties.MaxValue, Math.Max(se.Properties.MinValue, se.Value));
        }

        private void frmTestingRunSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.UIToData();
        }

        /// <summary>
        /// Any RunOnPlatform value other than these three, such as None, leaves the radio selection
        /// as it was.
        /// </summary>
        private void SetCustomExeMethodRunOn(RunOnPlatform arg)
        {
            switch (arg)
            {
                case RunOnPlatform.ServerStatic:
                    this.rdgCustomExeMethodRunOn.SelectedIndex = (int)RadioChoiceExeMethodRunOn_Current.ServerStatic;
                    break;
                case RunOnPlatform.ServerDynamic:
                    this.rdgCustomExeMethodRunOn.SelectedIndex = (int)RadioChoiceExeMethodRunOn_Current.ServerDynamic;
                    break;
                case RunOnPlatform.ClientDynamic:
                    this.rdgCustomExeMethodRunOn.SelectedIndex = (int)RadioChoiceExeMethodRunOn_Current.Client;
                    break;
            }
        }

        /// <summary>
        /// Any index outside the three choices, including -1 when nothing is selected, maps to
        /// None.
        /// </summary>
        private RunOnPlatform GetCustomExeMethodRunOn()
        {
            switch ((RadioChoiceExeMethodRunOn_Current)this.rdgCustomExeMethodRunOn.SelectedIndex)
            {
                case RadioChoiceExeMethodRunOn_Current.ServerStatic:
                    return RunOnPlatform.ServerStatic;
                case RadioChoiceExeMethodRunOn_Current.ServerDynamic:
                    return RunOnPlatform.ServerDynamic;
                case RadioChoiceExeMethodRunOn_Current.Client:
                    return RunOnPlatform.ClientDynamic;
                default:
                    return RunOnPlatform.None;
            }
        }

        /// <summary>
        /// The three checks share RadioGroupIndex 2, so checking one clears the others. A value
        /// with no case here leaves all three as they are.
        /// </summary>
        private void SetCustomRetrievalMethod(TestRunMethods arg)
        {
            switch (arg)
            {
                case TestRunMethods.RunM:
				{
					this.chkCustomRetrievalAllSQLTwice.Checked = true;
					break;
				}
                case TestRunMethods.Run1:
				{
					this.chkCustomRetrievalAllSQLOnce.Checked = true; 
					break;
				}
                case TestRunMethods.Run1AndFlush:
				{
					this.chkCustomRetrievalFlushBuffer.Checked = true;
					break;
				}
			}
        }

        /// <summary>
        /// The checks are tested in order: twice, then once, then flush. If none is checked, the
        /// result is None.
        /// </summary>
        private TestRunMethods GetCustomRetrievalMethod()
        {
            if (this.chkCustomRetrievalAllSQLTwice.Checked == true)
            {
                return TestRunMethods.RunM;
            }
            if (this.chkCustomRetrievalAllSQLOnce.Checked == true)
            {
                return TestRunMethods.Run1;
            }
            if (this.chkCustomRetrievalFlushBuffer.Checked == true)
            {
                return TestRunMethods.Run1AndFlush;
            }
            return TestRunMethods.None;
        }
         
       
        /// <summary>
        /// Sets the maximum size to the layout panel's size plus the window frame (Width minus
        /// ClientSize.Width, and likewise for height), then opens at that size. For example, a
        /// 500x400 panel with a 16-pixel-wide and 39-pixel-tall frame gives 516x439.
        /// </summary>
        private void frmTestingRunSettings_Load(object sender, EventArgs e)
        {
            this.MaximumSize = new Size(this.tblLayout.Width + (this.Width - this.ClientSize.Width), this.tblLayout.Height + (this.Height - this.ClientSize.Height));
            this.Size = this.MaximumSize;
        }

        /// <summary>
        /// Keeps the form height equal to the layout height plus the frame height whenever the
        /// layout resizes; the width is not changed here.
        /// </summary>
        private void tblLayout_SizeChanged(object sender, EventArgs e)
        {
            this.Height = this.tblLayout.Height + (this.Height - this.ClientSize.Height);
        } 

        private void tblTitleDescription_SizeChanged(object sender, EventArgs e)
        {
            this.tblTitleDescription.ManualGrowNoShrink(); 
        }
        #endregion ui events

        private void picEdtCustomExeMethodRunOnHelp_Click(object sender, EventArgs e)
        {
            TOracleCommon.ShowOracleHelpTopic(this, 450945);
        }

        /// <summary>
        /// The picture edit is a tab stop, so Space opens the same help topic as a mouse click.
        /// </summary>
        private void picEdtCustomExeMethodRunOnHelp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                TOracleCommon.ShowOracleHelpTopic(this, 450945);
            }
        }

        private void frmTestingRunCurrentSettings_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Reacts only to F1. It is reached through the KeyDown handler of the scrollable control
        /// that hosts the whole layout.
        /// </summary>
        private void ShowHelp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                TOracleCommon.ShowOracleHelpTopic(this, 450944); 
            }
        }

        private void devExpressXtraScrollableControl1_KeyDown(object sender, KeyEventArgs e)
        {
            this.ShowHelp(sender, e);
        }
    }
}
