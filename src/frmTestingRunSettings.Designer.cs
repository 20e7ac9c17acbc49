using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraTab;
using Quest.Tuning.Common;
using Quest.Tuning.Common.DevExpressCtrls;
using Quest.Tuning.Common.Interface;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Lab;
using Quest.Tuning.Oracle.Queue.TuningLab;

namespace Quest.Tuning.Oracle.Queue
{
    partial class frmTestingRunSettings : BaseXtraForm
    {
        #region Symptom Page
        private void UpdateSymptom()
        {
            // || Validation
            UIToData();

            // || Work
            TestRunSettings tSetting = FCurrentTestRunSetting;
            TSystemSettings tSystemSetting = tSetting.SystemSettingsObject;
            tSystemSetting.ExecutionMethodObject.RunOn = tSetting.ExpertSystem_RunOn;
            tSystemSetting.BestAlternativeCriteriasObject.BestAltCriteria = tSetting.ExpertSystem_OptimizationGoal;
            tSystemSetting.RunTimeRetrievalMethodObject.TestRunMethod = tSetting.ExpertSystem_TestRunMethod;
            tSystemSetting.ExecutionMethodObject.IsRetrieveAllRows = tSetting.ExpertSystem_RunAllSQL;

            string tMessage = string.Empty;
            string tString_2 = ToDisplay(tSystemSetting.BestAlternativeCriteriasObject.BestAltCriteria);
            bool isAll = tSystemSetting.ExecutionMethodObject.IsRetrieveAllRows.GetValueOrDefault();
            int tLimit = tSystemSetting.ExecutionMethodObject.RowLimit;
            {
                switch (tSetting.ExpertSystem_TestRunMethod)
                {
                    case TestRunMethods.Run1AndFlush:
                        if (isAll)
                        {
                            tMessage = string.Format(TestRunSettingsDisplay.ToDisplay_RunOn_FlushBufferAllRows(tSetting.ExpertSystem_RunOn), tString_2);
                        }
                        else
                        {
                            tMessage = string.Format(TestRunSettingsDisplay.ToDisplay_RunOn_FlushBufferFirstNRows(tSetting.ExpertSystem_RunOn), DisplayFormat.ToDisplay(tLimit), tString_2);
                        }
                        break;
                    case TestRunMethods.Run2If:
                    case TestRunMethods.RunMIf:
                        var times = 0;
                        switch (tSetting.ExpertSystem_TestRunMethod)
                        {
                            case TestRunMethods.Run2If:
                                times = 2;
                                break;
                            case TestRunMethods.RunMIf:
                                times = FCurrentTestRunSetting.SystemSettingsObject.RunTimeRetrievalMethodObject.MultipleTimesValue;
                                break;
                            default:
                                break;
                        }
                        if (isAll)
                        {
                            tMessage = string.Format(TestRunSettingsDisplay.ToDisplay_RunOn_TestRunAllRows(tSetting.ExpertSystem_RunOn), times, tString_2);
                        }
                        else
                        {
                            tMessage = string.Format(TestRunSettingsDisplay.ToDisplay_RunOn_TestRunFirstNRows(tSetting.ExpertSystem_RunOn), times, DisplayFormat.ToDisplay(tLimit), tString_2);
                        }
                        break;
                    default:
                        break;
                }

                // || Display
                lblRecommendMessage.Text = tMessage;
                hypSympFirstNRow.Enabled = chkSympWhereUse_OnlineFirst.Checked;
                lblSympFlushWarning.Visible = tSetting.ExpertSystem_TestRunMethod == TestRunMethods.Run1AndFlush;
            }
        }

        // || Convert from Obj to Display
        private string ToDisplay(BestAlternativeCriterias arg)
        {
            switch (arg)
            {
                case BestAlternativeCriterias.ElapsedTime:
                    return rcTestRunSettings.ElapsedTime;
                case BestAlternativeCriterias.FirstRowTime:
                    return rcTestRunSettings.FirstRowTime;
                case BestAlternativeCriterias.PhysicalReads:
                    return rcTestRunSettings.PhysicalReads;
                case BestAlternativeCriterias.LogicalReads:
                    return rcTestRunSettings.LogicalReads;
                case BestAlternativeCriterias.CPUUsedBySession:
                    return rcTestRunSettings.CPUUsedByThisSession;
                case BestAlternativeCriterias.AvgElapsedTime:
                    return rcTestRunSettings.AvgElapsedTime;
                case BestAlternativeCriterias.AvgFirstRowTime:
                    return rcTestRunSettings.AvgFirstRowTime;
                case BestAlternativeCriterias.AvgPhysicalReads:
                    return rcTestRunSettings.AvgPhysicalReads;
                case BestAlternativeCriterias.AvgLogicalReads:
                    return rcTestRunSettings.AvgLogicalReads;
                case BestAlternativeCriterias.AvgCPUUsedBySession:
                    return rcTestRunSettings.AvgCPUUsedByThisSession;
                default:
                    break;
            }
            return string.Empty;
        }

        #endregion

        #region Form execution
        private void frmTestingRunSettings_Load(object sender, EventArgs e)
        {
            // || Force UI to perform layout earlier
            TCommon.ForcePerformLayout(tlpSympWhereSQL);

            // || By the form size - make this form look nice
            this.MaximumSize = this.Size = new Size(tblLayout.Width + this.Width - this.ClientSize.Width, tblLayout.Height + this.Height - this.ClientSize.Height);
        }

        private void tblSystemQuestionPanel_SizeChanged(object sender, EventArgs e)
        {
            tabMain.Height = tblSystemQuestionPanel.Height;
        }

        private void tblSympRecommend_Layout(object sender, LayoutEventArgs e)
        {
            TCommon.ManualGrowNoShrink(tblSympRecommend);
        }

        private void tblLayout_SizeChanged(object sender, EventArgs e)
        {
            this.Height = tblLayout.Height + 38;
        }

        private void tblTitleDescription_SizeChanged(object sender, EventArgs e)
        {
            TCommon.ManualGrowNoShrink(tblTitleDescription);
        }
        #endregion

        #region About F1 and Help
        private void picEdtSympHowUseHelp_Click(object sender, EventArgs e)
        {
            // || This help is for Symptoms page.
            TOracleCommon.ShowOracleHelpTopic(this, 450945);
        }

        private void picEdtSympHowUseHelp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                TOracleCommon.ShowOracleHelpTopic(this, 450945);
            }
        }

        private void picEdtCustomExeMethodRunOnHelp_Click(object sender, EventArgs e)
        {
            picEdtSympHowUseHelp_Click(sender, e);
        }

        private void picEdtCustomExeMethodRunOnHelp_KeyDown(object sender, KeyEventArgs e)
        {
            picEdtSympHowUseHelp_KeyDown(sender, e);
        }

        private void chkUserDefinedNumberOfTimes_CheckedChanged(object sender, EventArgs e)
        {
            UpdateCustomRetrievalMethod();
        }

        private void chkTerminationCriteria_CTR_TotalRunTimeOfFastestSQL_CheckedChanged(object sender, EventArgs e)
        {
            UpdateCustomOrderAndTerm();
        }

        private void chkTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime_CheckedChanged(object sender, EventArgs e)
        {
            UpdateCustomOrderAndTerm();
        }

        private void chkTerminationCriteria_CTR_UserDefinedTime_CheckedChanged(object sender, EventArgs e)
        {
            UpdateCustomOrderAndTerm();
        }

        private void chkTerminationCriteria_CTR_RunWithoutTermination_CheckedChanged(object sender, EventArgs e)
        {
            UpdateCustomOrderAndTerm();
        }
        #endregion
        #region F1 Help
        private void frmTestingRunSettings_KeyDown(object sender, KeyEventArgs e)
        {

        }
        private void ShowHelp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                TOracleCommon.ShowOracleHelpTopic(this, 450942);
            }
        }

        private void devExpressXtraScrollableControl1_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void tableLayoutPanel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void chkSympWhereUse_OnlineAll_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void chkSympWhereUse_OnlineFirst_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void chkSympWhereUse_Undefined_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void chkSympWhereUse_Report_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void hypSympFirstNRow_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void speSympFirstNRow_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void rdgSympHowUse_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void rdgSympFrequency_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void rdgSympSymptoms_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void chkSympAffectOther_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void chkSympSlow_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void hyperCustom_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void btnStartTestRun_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void btnCancel_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void rdgCustomExeMethodRunOn_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void speCustomExeMethodNumRows_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void chkCustomExeMethodAllRecords_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void chkCustomExeMethodFirstNRow_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void speCustomExeMethodFirstNRow_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void speUserDefinedNumberOfTimes_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void chkUserDefinedNumberOfTimes_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void speDynaMultiSeconds_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void speDynaMultiNumOfRun_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void speDynaTwiceSeconds_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void rchCustomRetrievalDynaMultiFaster_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void rchCustomRetrievalDynaTwice_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void chkCustomRetrievalOriginalTwice_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void chkCustomRetrievalAllSQLOnce_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void chkCustomRetrievalDynaTwice_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void chkCustomRetrievalDynaMulti_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void chkCustomRetrievalFlushBuffer_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void chkCustomRetrievalAllSQLTwice_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void rchCustomRetrievalDynaMutliSlower_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void speDynaMultiTwiceSeconds_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void chkCTRAllowTerminateOriginal_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void chkCTRNotAllowTerminateOriginal_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void speTerminationCriteria_CTR_UserDefinedTime_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void chkTerminationCriteria_CTR_TotalRunTimeOfFastestSQL_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void speTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void chkTerminationCriteria_CTR_AutoIncludeOriginal_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void rdgCustomExecutionOrder_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void timeEdtCustomTermUserDefined_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void chkCustomTermFastest_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void speCustomTermOriginRunTime_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void chkReuseOriginal_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void chkIncludeOriginal_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void chkCustomTermPercentOfOriginal_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void chkCustomTermUserDefine_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void chkCustomTermNoTerm_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void speCustomTermCancelDelay_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void chkAllowTerminateOriginal_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void chkNotAllowTerminateOriginal_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void rdgCustomGoal_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void chkCustomSQLToRunPercentage_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void chkCustomSQLToRunLowestCost_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void chkCustomSQLToRunLessOriginal_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void chkCustomSQLToRunLessAverage_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void chkCustomSQLToRunLessPercentage_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void chkCustomSQLToRunLessNTime_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void chkCustomSQLToRunExecuteAll_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void speCustomSQLToRunPercentage_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void speCustomSQLToRunMinExecute_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void speCustomSQLToRunMaxExecute_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void speCustomSQLToRunLessPercentage_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void speCustomSQLToRunLessNTime_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void speCustomSQLToRunLowestCost_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void tabCustomControl_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void speTerminationCriteria_CTR_CancellationDelay_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void chkTerminationCriteria_CTR_RunWithoutTermination_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void chkTerminationCriteria_CTR_UserDefinedTime_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void chkTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime_KeyDown(object sender, KeyEventArgs e)
        {
            ShowHelp(sender, e);
        }

        private void tableLayoutPanel3_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// <para />  Setup to change between default button and no default button, 
        ///	per comments from mentors, defualt button should not be used for spin editor
        ///	because user can't take of the value by keyboard directly
        /// <para />  http://stackoverflow.com/questions/247467/c-sharp-how-to-enable-possibly-disable-default-button
        /// </summary>
        private void SpinEditorHide(object sender, EventArgs e)
        {
            AcceptButton = btnStartTestRun;
        }

        /// <summary>
        /// <para />  Setup to change between default button and no default button, 
        ///	per comments from mentors, defualt button should not be used for spin editor
        ///	because user can't take of the value by keyboard directly
        /// <para />  http://stackoverflow.com/questions/247467/c-sharp-how-to-enable-possibly-disable-default-button
        /// </summary>
        private void SpinEditorShown(object sender, EventArgs e)
        {
            AcceptButton = null;
        }
        #endregion

        #region helps
        private void picExecPlanHelp_Click(object sender, EventArgs e)
        {
            TOracleCommon.ShowOracleHelpTopic(this, 450942);
        }

        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
