/*
 * Moves test-run settings between the form's controls and FCurrentTestRunSetting, and handles the
 * form's events. DataToUI fills the left usage-and-symptom panel and the right customized panel
 * from the setting object. UIToData writes them back, and ValidateInput calls it before the
 * criteria are mapped and checked, so the Start button saves whatever is on screen. FTestRunMode
 * chooses which of two sets of termination and run-time controls is read and written. Event
 * handlers keep dependent controls in step through the Update... methods, and error text on the
 * user-defined time editor blocks page toggles, tab changes and closing with OK.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.Oracle.Queue.TuningLab;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using Quest.Tuning.Oracle.Lab;
using Quest.Tuning.Common.Foundation;

#endregion

namespace Quest.Tuning.Oracle.Queue
{
  public partial class frmTestingRunSettings : BaseXtraForm
  {
    /// <summary>
    /// Reads both halves of the settings into the controls. A half whose object is null is skipped,
    /// and those controls keep their current values. Nullable flags read as false when unset. Most
    /// paired check boxes are set to opposite values from one flag.
    /// </summary>
    private void DataToUI()
    {
      // left side lab setup
      var systemSettingsObject = FCurrentTestRunSetting.SystemSettingsObject;
      if (systemSettingsObject != null)
      {
        int lRecords = systemSettingsObject.ExecutionMethodObject.RowLimit;
        speSympFirstNRow.Value = lRecords;
        // The link shows what the spin box took (a row limit not set, -1, is held as its least value).
        hypSympFirstNRow.Text = DisplayShortTextAsLink(DisplayFormat.ToDisplay((int)speSympFirstNRow.Value));
        SetSymptomWhereSQLUsed(systemSettingsObject.WhereSQLUse);
        SetSymptomHowSQLUsed(systemSettingsObject.HowSQLUse);
        SetSymptomFrequency(systemSettingsObject.Frequency);
        TSymptoms lSymptoms = systemSettingsObject.SymptomObject;
        SetSymptomSymptom(lSymptoms.Symptom);
        chkSympAffectOther.Checked = lSymptoms.AffectOtherSQL.GetValueOrDefault();
        chkSympSlow.Checked = lSymptoms.FlushBufferCache.GetValueOrDefault();
      }

      // Right side customize setup
      var customSettingsObject = FCurrentTestRunSetting.CustomSettingsObject;
      if (customSettingsObject != null)
      {
        // The SQL-to-test-run tab is shown only outside a custom test run and only when
        // WantToOptimize is false or unset. UIToData saves this visibility as the Hidden flag.
        tabSQLToTestRun.PageVisible = (FTestRunMode != TestRunMode.CustomTestRun) && !customSettingsObject.WantToOptimize.GetValueOrDefault();

        TExecutionMethods lCustomExeMethod = customSettingsObject.CriteriaDetailsObject.ExecutionMethodObject;
        SetCustomExeMethodRunOn(lCustomExeMethod.RunOn);
        // UpdateCustomExecutionMethod enables this rows editor only when the run-on choice is
        // ClientDynamic.
        speCustomExeMethodNumRows.Value = lCustomExeMethod.BufferSize;
        // All-rows and first-N-rows are set from one flag, so exactly one of the two boxes is
        // checked.
        bool lRetrieveAllRow = lCustomExeMethod.IsRetrieveAllRows.GetValueOrDefault();
        chkCustomExeMethodAllRecords.Checked = lRetrieveAllRow;
        chkCustomExeMethodFirstNRow.Checked = !lRetrieveAllRow;
        speCustomExeMethodFirstNRow.Value = lCustomExeMethod.RowLimit;
        // The SQL comment pair follows IsCommentInSQL here, but outside a custom test run the
        // add-comment box is forced on further below.
        bool lAddMarker = lCustomExeMethod.IsCommentInSQL.GetValueOrDefault();
        chkNoSQLComment.Checked = !lAddMarker;
        chkAddSQLComment.Checked = lAddMarker;

        TRunTimeRetrievalMethods lRunTimeRetrievalMethods = customSettingsObject.CriteriaDetailsObject.RunTimeRetrievalMethodObject;
        SetCustomRetrievalMethod(lRunTimeRetrievalMethods.TestRunMethod);
        // All five run-time values load in both modes. UIToData writes back only the four dynamic
        // values outside a custom test run, or only RunMultiTimes inside one.
        speDynaTwiceSeconds.Value = lRunTimeRetrievalMethods.OrgFastThanValue;
        speDynaMultiSeconds.Value = lRunTimeRetrievalMethods.MultipleOrgFasterThanValue;
        speDynaMultiNumOfRun.Value = lRunTimeRetrievalMethods.MultipleTimesValue;
        speDynaMultiTwiceSeconds.Value = lRunTimeRetrievalMethods.TwiceOrgFasterThanValue;
        speUserDefinedNumberOfTimes.Value = lRunTimeRetrievalMethods.RunMultiTimes;

        TOrderAndTermination lCustomTermination = customSettingsObject.CriteriaDetailsObject.OrderAndTerminationObject;
        SetCustomExeOder(lCustomTermination.ExecutionOrder);
        SetCustomTermination(lCustomTermination.TerminationCriteria);
        // Outside a custom test run the termination values go to the standard editors, and a
        // custom test run uses its own _CTR_ editors. UIToData reads from the same set that is
        // chosen here.
        if (FTestRunMode != TestRunMode.CustomTestRun)
        {
          speCustomTermOriginRunTime.Value = lCustomTermination.CancelPercent;
          bool lUseSameOriginalPercentile = lCustomTermination.CancelPercentUseExistingOriginal.GetValueOrDefault();
          chkIncludeOriginal.Checked = !lUseSameOriginalPercentile;
          chkReuseOriginal.Checked = lUseSameOriginalPercentile;
          // Stored times are whole seconds, so 90 shows as 00:01:30. UIToData converts it back
          // with TotalSeconds cast to int.
          timeEdtCustomTermUserDefined.TimeSpan = TimeSpan.FromSeconds(lCustomTermination.CancelUserDefinedTime);
          speCustomTermCancelDelay.Value = lCustomTermination.CancelDelay;
          bool lUseSameOriginalUDTime = lCustomTermination.CancelUserDefinedTimeIncludeOriginal.GetValueOrDefault();
          chkAllowTerminateOriginal.Checked = lUseSameOriginalUDTime;
          chkNotAllowTerminateOriginal.Checked = !lUseSameOriginalUDTime;
          // This overrides the value loaded from IsCommentInSQL above, so a non-custom run always
          // opens with the add-comment box checked; groupBox4 is hidden in that mode.
          chkAddSQLComment.Checked = true;
          groupBox4.Visible = false;
        }
        else
        {
          speTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime.Value = lCustomTermination.CancelPercent;
          speTerminationCriteria_CTR_UserDefinedTime.TimeSpan = TimeSpan.FromSeconds(lCustomTermination.CancelUserDefinedTime);
          speTerminationCriteria_CTR_CancellationDelay.Value = lCustomTermination.CancelDelay;
          // Auto-include shows as checked only when the saved flag is set and FIsOriHasBindVars is
          // true. With no bind variables it opens unchecked even if it was saved as true.
          chkTerminationCriteria_CTR_AutoIncludeOriginal.Checked = (lCustomTermination.AddOriginalIfNotSelected.GetValueOrDefault() && FIsOriHasBindVars);
        }

        SetCustomGoal(customSettingsObject.CriteriaDetailsObject.BestAlternativeCriteriasObject.BestAltCriteria);

        // These values load in both modes, but UIToData saves them only outside a custom test run.
        TSQLToTestRun lSQLToTestRun = customSettingsObject.CriteriaDetailsObject.SQLToTestRunObject;
        SetCustomSQLToTestRun(lSQLToTestRun.SQLToTestRunMethod);
        speCustomSQLToRunPercentage.Value = lSQLToTestRun.PercentageCostLessOrgValue;
        speCustomSQLToRunMaxExecute.Value = lSQLToTestRun.MaxExecuted;
        speCustomSQLToRunMinExecute.Value = lSQLToTestRun.MinExecuted;
        speCustomSQLToRunLowestCost.Value = lSQLToTestRun.NumAltLowestCostValue;
        speCustomSQLToRunLessPercentage.Value = lSQLToTestRun.AltCostLessOriginalByPercentageValue;
        speCustomSQLToRunLessNTime.Value = lSQLToTestRun.AltCostLessOriginalByNTimeValue;
      }
    }

    /// <summary>
    /// Encodes the text as UTF-16 little-endian bytes and prints them as uppercase hex with no
    /// separators. For example, "A" gives bytes 41 00, BitConverter prints 41-00, and the result is
    /// 4100.
    /// </summary>
    private static string StringToHexString(string aInput)
    {
      return BitConverter.ToString(System.Text.Encoding.Unicode.GetBytes(aInput)).Replace("-", string.Empty);
    }

    /// <summary>
    /// Builds a random marker: 12 random bytes are read as six UTF-16 code units. StringToHexString
    /// then re-encodes that text and prints two hex digits per byte.
    /// </summary>
    private static string GenRandomString()
    {
      byte[] _data = new byte[12];
      using (System.Security.Cryptography.RNGCryptoServiceProvider _rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
        _rng.GetBytes(_data);
      return StringToHexString(System.Text.Encoding.Unicode.GetString(_data));
    }

    /// <summary>
    /// Writes the controls back into FCurrentTestRunSetting, the reverse of DataToUI. In a custom
    /// test run the symptom half is not saved at all, and several groups are written from whichever
    /// editor set matches FTestRunMode. Spin values are cast to int, which drops any fraction.
    /// </summary>
    private void UIToData()
    {
      var systemSettingsObject = FCurrentTestRunSetting.SystemSettingsObject;
      if (FTestRunMode != TestRunMode.CustomTestRun && systemSettingsObject != null)
      {
        systemSettingsObject.ExecutionMethodObject.RowLimit = (int)speSympFirstNRow.Value;
        systemSettingsObject.WhereSQLUse = GetSymptomWhereSQLUsed();
        systemSettingsObject.HowSQLUse = GetSymptomHowSQLUsed();
        systemSettingsObject.Frequency = GetSymptomFrequency();
        TSymptoms lSymptoms = systemSettingsObject.SymptomObject;
        lSymptoms.Symptom = GetSymptomSymptom();
        lSymptoms.AffectOtherSQL = chkSympAffectOther.Checked;
        lSymptoms.FlushBufferCache = chkSympSlow.Checked;
      }

      var customSettingsObject = FCurrentTestRunSetting.CustomSettingsObject;
      if (customSettingsObject != null)
      {
        TExecutionMethods lCustomExeMethod = customSettingsObject.CriteriaDetailsObject.ExecutionMethodObject;
        lCustomExeMethod.RunOn = GetCustomExeMethodRunOn();
        lCustomExeMethod.BufferSize = (int)speCustomExeMethodNumRows.Value;
        lCustomExeMethod.IsRetrieveAllRows = chkCustomExeMethodAllRecords.Checked;
        lCustomExeMethod.RowLimit = (int)speCustomExeMethodFirstNRow.Value;
        lCustomExeMethod.IsCommentInSQL = chkAddSQLComment.Checked;
        // A fresh marker is made on every call, whatever the comment check box says. Each Start
        // click that reaches ValidateInput therefore stores a new SQLTraceMarker.
        lCustomExeMethod.SQLTraceMarker = GenRandomString();

        TRunTimeRetrievalMethods lRunTimeRetrievalMethods = customSettingsObject.CriteriaDetailsObject.RunTimeRetrievalMethodObject;
        lRunTimeRetrievalMethods.TestRunMethod = GetCustomRetrievalMethod();

        if (FTestRunMode != TestRunMode.CustomTestRun)
        {
          // Only the values for the active mode are written, and the other mode's fields keep what
          // they held before.
          lRunTimeRetrievalMethods.OrgFastThanValue = (int)GetBoundedValue(speDynaTwiceSeconds);
          lRunTimeRetrievalMethods.MultipleTimesValue = (int)GetBoundedValue(speDynaMultiNumOfRun);
          lRunTimeRetrievalMethods.MultipleOrgFasterThanValue = (int)GetBoundedValue(speDynaMultiSeconds);
          lRunTimeRetrievalMethods.TwiceOrgFasterThanValue = (int)GetBoundedValue(speDynaMultiTwiceSeconds);
        }
        else
        {
          lRunTimeRetrievalMethods.RunMultiTimes = (int)GetBoundedValue(speUserDefinedNumberOfTimes);
        }


        TOrderAndTermination lCustomTermination = customSettingsObject.CriteriaDetailsObject.OrderAndTerminationObject;
        lCustomTermination.ExecutionOrder = GetCustomExeOder();
        lCustomTermination.TerminationCriteria = GetCustomTermination();


        if (FTestRunMode != TestRunMode.CustomTestRun)
        {
          lCustomTermination.CancelPercent = (int)speCustomTermOriginRunTime.Value;
          // TotalSeconds is cast to int, so a time of 1:30:00 is stored as 5400.
          lCustomTermination.CancelUserDefinedTime = (int)timeEdtCustomTermUserDefined.TimeSpan.TotalSeconds;
          lCustomTermination.CancelDelay = (int)speCustomTermCancelDelay.Value;
        }
        else
        {
          lCustomTermination.CancelPercent = (int)speTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime.Value;
          lCustomTermination.CancelUserDefinedTime = (int)speTerminationCriteria_CTR_UserDefinedTime.TimeSpan.TotalSeconds;
          lCustomTermination.CancelDelay = (int)speTerminationCriteria_CTR_CancellationDelay.Value;
        }

        // AlwaysCompleteFirstSQL is saved here; DataToUI checks the box again from the saved
        // termination criterion (ByFastestSQLRunTime, in SetCustomTermination).
        if (FTestRunMode != TestRunMode.CustomTestRun)
        {
          lCustomTermination.AlwaysCompleteFirstSQL = chkAlwaysRunFirstSQL.Checked;
          lCustomTermination.CancelUserDefinedTimeIncludeOriginal = chkAllowTerminateOriginal.Checked;
          lCustomTermination.CancelPercentUseExistingOriginal = chkReuseOriginal.Checked;
        }
        else
        {
          // In a custom test run only AddOriginalIfNotSelected is saved; the three non-custom
          // flags keep their earlier values.
          lCustomTermination.AddOriginalIfNotSelected = chkTerminationCriteria_CTR_AutoIncludeOriginal.Checked;
        }

        customSettingsObject.CriteriaDetailsObject.BestAlternativeCriteriasObject.BestAltCriteria = GetCustomGoal();

        if (FTestRunMode != TestRunMode.CustomTestRun)
        {
          TSQLToTestRun lSQLToTestRun = customSettingsObject.CriteriaDetailsObject.SQLToTestRunObject;
          // Hidden records whether DataToUI hid the tab, and the tab's values are still saved
          // along with the flag.
          lSQLToTestRun.Hidden = !tabSQLToTestRun.PageVisible;
          lSQLToTestRun.SQLToTestRunMethod = GetCustomSQLToTestRun();
          lSQLToTestRun.PercentageCostLessOrgValue = (int)speCustomSQLToRunPercentage.Value;
          lSQLToTestRun.MaxExecuted = (int)speCustomSQLToRunMaxExecute.Value;
          lSQLToTestRun.MinExecuted = (int)speCustomSQLToRunMinExecute.Value;
          lSQLToTestRun.NumAltLowestCostValue = (int)speCustomSQLToRunLowestCost.Value;
          lSQLToTestRun.AltCostLessOriginalByPercentageValue = (int)speCustomSQLToRunLessPercentage.Value;
          lSQLToTestRun.AltCostLessOriginalByNTimeValue = (int)speCustomSQLToRunLessNTime.Value;
        }
      }
    }

    /// <summary>
    /// Switches between the usage-and-symptom page and the two customized pages. It enables one
    /// panel, disables the other, selects the tab and sets the titles. Layout is suspended only
    /// when the page really changes, and the same flag decides the matching resume, so the two
    /// calls stay paired. A page value not in the switch is still stored as CurrentPage but changes
    /// no control.
    /// </summary>
    private void SetUIPage(TestRunPage aPage)
    {
      var pageChanged = aPage != FCurrentTestRunSetting.CurrentPage;
      if (pageChanged) TCommon.SuspendLayoutCascade(tblLayout);
      FCurrentTestRunSetting.CurrentPage = aPage;
      switch (aPage)
      {
        case TestRunPage.UsageSymptom:
          // The link text names the other page, because clicking the link switches there.
          hyperCustom.Visible = true;
          hyperCustom.Text = rcTestRunSettings.CustomizeTestRunSettings;
          tblSystemQuestionPanel.Enabled = true;
          tabMain.SelectedTabPage = tabSystem;
          tblCustomizeSetting.Enabled = false;
          lblMainTiltle.Text = rcTestRunSettings.Title_USAGEANDSYMPTOM;
          lblSubTiltle.Text = rcTestRunSettings.ProvideTheFollowingInformationAndSQLOptimizerWillDetermineTheBestTestRunSettingsAndOptimizationGoalsToCustomizeTheSettingsYourselfClickTheLinkAtTheBottom;
          break;
        case TestRunPage.CustomizedSetup:
          hyperCustom.Visible = true;
          hyperCustom.Text = rcTestRunSettings.UsageAndSymptom;
          tblCustomizeSetting.Enabled = true;
          tabMain.SelectedTabPage = tabCustom;
          tblSystemQuestionPanel.Enabled = false;
          lblMainTiltle.Text = rcTestRunSettings.Title_CUSTOMIZEDSETUP;
          lblSubTiltle.Text = rcTestRunSettings.ConfigureTheTestRunSettingsAndOptimizationGoals;
          break;

        case TestRunPage.CustomizedSetup_CustomTestRun:
          // The custom test run page hides the link, and the toggle handlers do nothing while this
          // page is current, so the user cannot leave it through them.
          hyperCustom.Visible = false;
          tblSystemQuestionPanel.Enabled = false;
          tblCustomizeSetting.Enabled = true;
          tabMain.SelectedTabPage = tabCustom;
          tblSystemQuestionPanel.Enabled = false;
          lblMainTiltle.Text = rcTestRunSettings.Title_SETUP;
          lblSubTiltle.Text = rcTestRunSettings.TestRunSettings_CTR_Description;
          break;
      }
      if (pageChanged) TCommon.ResumeLayoutCascade(tblLayout);
    }

    /// <summary>
    /// Toggles between the usage-and-symptom page and the customized page. It does nothing while
    /// the user-defined time editor has error text, so no switch happens while that error stands.
    /// hyperCustom_KeyUp repeats this logic for the Return key.
    /// </summary>
    private void hyperCustom_OpenLink(object sender, OpenLinkEventArgs e)
    {
      if (!string.IsNullOrEmpty(timeEdtCustomTermUserDefined.ErrorText)) return;

      if (FCurrentTestRunSetting.CurrentPage == TestRunPage.UsageSymptom)
      {
        SetUIPage(TestRunPage.CustomizedSetup);
      }
      else if (FCurrentTestRunSetting.CurrentPage == TestRunPage.CustomizedSetup)
      {
        SetUIPage(TestRunPage.UsageSymptom);
      }
    }

    /// <summary>
    /// Swaps the row-count link for its spin editor in the same spot. The editor takes the link's
    /// text and minimum width and gets a border, focus and its text selected, and the link is
    /// hidden. RecordsInputFinish does the reverse.
    /// </summary>
    private void hypSympFirstNRow_OpenLink(object sender, OpenLinkEventArgs e)
    {
      TCommon.SuspendLayoutCascade(flowLayoutPanel1);
      speSympFirstNRow.Text = hypSympFirstNRow.Text;
      speSympFirstNRow.Size = new Size(hypSympFirstNRow.MinimumSize.Width, 20);
      speSympFirstNRow.Visible = true;
      speSympFirstNRow.BorderStyle = BorderStyles.Default;
      speSympFirstNRow.Focus();
      speSympFirstNRow.SelectAll();
      hypSympFirstNRow.Visible = false;
      TCommon.ResumeLayoutCascade(flowLayoutPanel1);
      // tlpSympWhereSQL is laid out again after the editor's size and visibility change.
      TCommon.ForcePerformLayout(tlpSympWhereSQL);
    }

    /// <summary>
    /// Ends an edit of the row count, either on Return or when focus leaves the editor. The typed
    /// text is clamped first, so the link shows the corrected value. The editor then shrinks to 3
    /// by 18 with no border and is hidden. Copying the text into the link can also fire
    /// hypSympFirstNRow_TextChanged, so UpdateSymptom may run twice.
    /// </summary>
    private void RecordsInputFinish()
    {
      ValidRecordValue();
      TCommon.SuspendLayoutCascade(flowLayoutPanel1);
      hypSympFirstNRow.Text = speSympFirstNRow.Text;
      hypSympFirstNRow.Visible = true;
      speSympFirstNRow.Size = new Size(3, 18);
      speSympFirstNRow.Visible = false;
      speSympFirstNRow.BorderStyle = BorderStyles.NoBorder;
      TCommon.ResumeLayoutCascade(flowLayoutPanel1);
      UpdateSymptom();
    }

    private void speSympFirstNRow_KeyUp(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        RecordsInputFinish();
      }
    }

    /// <summary>
    /// Clamps the typed text into the editor's MinValue to MaxValue range, and text that does not
    /// parse as a decimal falls back to MinValue. With a range of 1 to 1000, "5000" becomes 1000,
    /// "0" becomes 1 and "abc" becomes 1.
    /// </summary>
    private void ValidRecordValue()
    {
      decimal lValue = -1;
      if (decimal.TryParse(speSympFirstNRow.Text, out lValue))
      {
        if (lValue <= speSympFirstNRow.Properties.MaxValue && lValue >= speSympFirstNRow.Properties.MinValue)
        {
          speSympFirstNRow.Value = lValue;
        }
        else if (lValue > speSympFirstNRow.Properties.MaxValue)
        {
          speSympFirstNRow.Value = speSympFirstNRow.Properties.MaxValue;
        }
        else if (lValue < speSympFirstNRow.Properties.MinValue)
        {
          speSympFirstNRow.Value = speSympFirstNRow.Properties.MinValue;
        }
      }
      else
      {
        speSympFirstNRow.Value = speSympFirstNRow.Properties.MinValue;
      }
    }

    /// <summary>
    /// Leaving the editor finishes the edit in the same way as pressing Return.
    /// </summary>
    private void speSympFirstNRow_Leave(object sender, EventArgs e)
    {
      RecordsInputFinish();
    }

    /// <summary>
    /// Detaches the ten symptom handlers that AddSystemEvent attaches. The two lists must match: a
    /// handler added twice runs twice, and one removed without being added again stops updating the
    /// symptom.
    /// </summary>
    private void RemoveSystemEvent()
    {
      chkSympWhereUse_OnlineFirst.CheckedChanged -= chkSympWhereUse_OnlineFirst_CheckedChanged;
      chkSympWhereUse_Report.CheckedChanged -= chkSympWhereUse_Report_CheckedChanged;
      chkSympWhereUse_OnlineAll.CheckedChanged -= chkSympWhereUse_OnlineAll_CheckedChanged;
      chkSympWhereUse_Undefined.CheckedChanged -= chkSympWhereUse_Undefined_CheckedChanged;

      rdgSympFrequency.SelectedIndexChanged -= rdgSympFrequency_SelectedIndexChanged;
      rdgSympSymptoms.SelectedIndexChanged -= rdgSympSymptoms_SelectedIndexChanged;
      rdgSympHowUse.SelectedIndexChanged -= rdgSympHowUse_SelectedIndexChanged;
      chkSympAffectOther.CheckedChanged -= chkSympAffectOther_CheckedChanged;
      chkSympSlow.CheckedChanged -= chkSympSlow_CheckedChanged;

      hypSympFirstNRow.TextChanged -= hypSympFirstNRow_TextChanged;

    }

    private void AddSystemEvent()
    {
      chkSympWhereUse_OnlineFirst.CheckedChanged += chkSympWhereUse_OnlineFirst_CheckedChanged;
      chkSympWhereUse_Report.CheckedChanged += chkSympWhereUse_Report_CheckedChanged;
      chkSympWhereUse_OnlineAll.CheckedChanged += chkSympWhereUse_OnlineAll_CheckedChanged;
      chkSympWhereUse_Undefined.CheckedChanged += chkSympWhereUse_Undefined_CheckedChanged;

      rdgSympFrequency.SelectedIndexChanged += rdgSympFrequency_SelectedIndexChanged;
      rdgSympSymptoms.SelectedIndexChanged += rdgSympSymptoms_SelectedIndexChanged;
      rdgSympHowUse.SelectedIndexChanged += rdgSympHowUse_SelectedIndexChanged;
      chkSympAffectOther.CheckedChanged += chkSympAffectOther_CheckedChanged;
      chkSympSlow.CheckedChanged += chkSympSlow_CheckedChanged;

      hypSympFirstNRow.TextChanged += hypSympFirstNRow_TextChanged;

    }

    private void chkSympSlow_CheckedChanged(object sender, EventArgs e)
    {
      UpdateSymptom();
    }

    /// <summary>
    /// Checking a usage place also picks a matching answer in the how-used group: Report picks
    /// index 0, both online choices pick 2 and Undefined picks 3. That index change can fire
    /// rdgSympHowUse_SelectedIndexChanged, so UpdateSymptom may run twice. Unchecking leaves the
    /// group as it is.
    /// </summary>
    private void chkSympWhereUse_Report_CheckedChanged(object sender, System.EventArgs e)
    {
      if (chkSympWhereUse_Report.Checked)
      {
        rdgSympHowUse.SelectedIndex = 0;
      }
      UpdateSymptom();
    }

    private void chkSympWhereUse_OnlineAll_CheckedChanged(object sender, System.EventArgs e)
    {
      if (chkSympWhereUse_OnlineAll.Checked)
      {
        rdgSympHowUse.SelectedIndex = 2;
      }
      UpdateSymptom();
    }

    private void chkSympWhereUse_OnlineFirst_CheckedChanged(object sender, System.EventArgs e)
    {
      if (chkSympWhereUse_OnlineFirst.Checked)
      {
        rdgSympHowUse.SelectedIndex = 2;
      }
      UpdateSymptom();
    }

    private void chkSympWhereUse_Undefined_CheckedChanged(object sender, System.EventArgs e)
    {
      if (chkSympWhereUse_Undefined.Checked)
      {
        rdgSympHowUse.SelectedIndex = 3;
      }
      UpdateSymptom();
    }

    private void rdgSympFrequency_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      UpdateSymptom();
    }

    private void rdgSympSymptoms_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      UpdateSymptom();
    }

    private void rdgSympHowUse_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      UpdateSymptom();
    }

    private void chkSympAffectOther_CheckedChanged(object sender, System.EventArgs e)
    {
      UpdateSymptom();
    }

    /// <summary>
    /// The execution, retrieval, termination and SQL-to-run handlers below only refresh which
    /// dependent editors and warnings are enabled or shown. Nothing is saved until UIToData runs.
    /// </summary>
    private void chkCustomMethodLimitRow_CheckedChanged(object sender, System.EventArgs e)
    {
      UpdateCustomExecutionMethod();
    }

    private void chkCustomRetrievalDynaTwice_CheckedChanged(object sender, System.EventArgs e)
    {
      UpdateCustomRetrievalMethod();
    }

    private void chkCustomRetrievalDynaMulti_CheckedChanged(object sender, System.EventArgs e)
    {
      UpdateCustomRetrievalMethod();
    }

    private void CustomTerm_CheckedChanged(object sender, System.EventArgs e)
    {
      UpdateCustomOrderAndTerm();
    }

    /// <summary>
    /// Closes with OK only after three checks, in order. First, termination by a percentage of the
    /// original run time needs the original SQL, either selected or auto-included. Otherwise the
    /// order-and-termination tab is shown with an error and DialogResult is reset to None, so the
    /// form stays open. Next, ValidateInput saves and checks the settings, and then both time
    /// editors must have no error text. ValidateInput runs before the error texts are checked, so
    /// settings are written even when an error text keeps the form open.
    /// </summary>
    private void btnStartTestRun_Click(object sender, System.EventArgs e)
    {
      //Check if there are errors in the settings
      if (chkTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime.Checked && !FIsOriSelected && !chkTerminationCriteria_CTR_AutoIncludeOriginal.Checked)
      {
        tabCustomControl.SelectedTabPage = tabOrderTermination;
        chkTerminationCriteria_CTR_AutoIncludeOriginal.Focus();
        ShowMessage.Error(rcTestRunSettings.NotIncludeOriginalContent, rcTestRunSettings.NotIncludeOriginalHeader, MessageBoxButtons.OK);
        DialogResult = DialogResult.None;
        return;
      }
      
      else if (ValidateInput() == Quest.Tuning.Preferences.ValidateResult.OK && String.IsNullOrEmpty(timeEdtCustomTermUserDefined.ErrorText) && String.IsNullOrEmpty(speTerminationCriteria_CTR_UserDefinedTime.ErrorText))
      {
        DialogResult = DialogResult.OK;
        Close();
      }
      else
      {
        return;
      }
    }

    /// <summary>
    /// Saves the controls with UIToData and has the setting object map the final test criteria. It
    /// then passes the resulting criteria details, with the connection profile, to
    /// TestRunSettingsDisplay.CheckFlush. The result decides whether the Start button may close the
    /// form.
    /// </summary>
    private Quest.Tuning.Preferences.ValidateResult ValidateInput()
    {
      UIToData();
      FCurrentTestRunSetting.MappingFinalTestCriteria();
      TCriteriaDetails lCriteriaDetailsObject = FCurrentTestRunSetting.TestRunCriteriaObject.CriteriaDetailsObject;
      return TestRunSettingsDisplay.CheckFlush(FCurrentConnProfile, lCriteriaDetailsObject, true);
    }

    /// <summary>
    /// Cancel closes without calling UIToData, so edits on screen are not written to the setting
    /// object here.
    /// </summary>
    private void btnCancel_Click(object sender, System.EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
      Close();
    }

    private void chkCustomRetrievalOriginalTwice_CheckedChanged(object sender, System.EventArgs e)
    {
      UpdateCustomRetrievalMethod();
    }

    private void chkCustomRetrievalAllSQLTwice_CheckedChanged(object sender, System.EventArgs e)
    {
      UpdateCustomRetrievalMethod();
    }

    private void chkCustomRetrievalAllSQLOnce_CheckedChanged(object sender, System.EventArgs e)
    {
      UpdateCustomRetrievalMethod();
    }

    private void chkCustomRetrievalFlushBuffer_CheckedChanged(object sender, System.EventArgs e)
    {
      UpdateCustomRetrievalMethod();
    }

    /// <summary>
    /// Runs after the time editor validates: a zero time sets the error text and moves focus back
    /// to the editor. That error text then stops page toggles, tab changes in tabCustomControl and
    /// the Start button's OK close.
    /// </summary>
    private void timeEdtCustomTermUserDefined_Validated(object sender, System.EventArgs e)
    {
      // Only a time of zero hours, zero minutes and zero seconds is rejected, so a value such as
      // 1:00:00 passes.
      if (timeEdtCustomTermUserDefined.Time.Hour == 0 && timeEdtCustomTermUserDefined.Time.Minute == 0)
      {
        if (timeEdtCustomTermUserDefined.Time.Second == 0)
        {
          timeEdtCustomTermUserDefined.ErrorText = rcTestRunSettings.InvalidUserDefinedTime;
          timeEdtCustomTermUserDefined.Focus();
        }
      }
    }

    /// <summary>
    /// Cancelling the page change keeps the time editor with the error in view.
    /// </summary>
    private void tabCustomControl_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
    {
      if (!string.IsNullOrEmpty(timeEdtCustomTermUserDefined.ErrorText))
      {
        e.Cancel = true;
      }
    }

    /// <summary>
    /// Fires when RecordsInputFinish copies the editor text into the link. It is one of the
    /// handlers that RemoveSystemEvent detaches.
    /// </summary>
    private void hypSympFirstNRow_TextChanged(object sender, EventArgs e)
    {
      UpdateSymptom();
    }

    /// <summary>
    /// While the row editor is shown, Return must end the edit through speSympFirstNRow_KeyUp
    /// instead of pressing Start. So the accept button is cleared here and comes back when the
    /// editor hides.
    /// </summary>
    private void speSympFirstNRow_VisibleChanged(object sender, EventArgs e)
    {
      //reset the accept button when number of row on system info
      AcceptButton = speSympFirstNRow.Visible ? null : btnStartTestRun;
    }

    /// <summary>
    /// Pressing Return on the link behaves like clicking it, with the same error-text guard.
    /// </summary>
    private void hyperCustom_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        if (!string.IsNullOrEmpty(timeEdtCustomTermUserDefined.ErrorText)) return;

        if (FCurrentTestRunSetting.CurrentPage == TestRunPage.UsageSymptom)
        {
          SetUIPage(TestRunPage.CustomizedSetup);
        }
        else if (FCurrentTestRunSetting.CurrentPage == TestRunPage.CustomizedSetup)
        {
          SetUIPage(TestRunPage.UsageSymptom);
        }
      }
    }

    /// <summary>
    /// This handler and the next clear the accept button while an in-place editor is open and
    /// restore Start when it closes. Return pressed in the editor therefore does not start the run.
    /// </summary>
    private void spEditTwiceWithUDTimeValue_EditorHide(object sender, EventArgs e)
    {
      //accept button might affected by the editors
      AcceptButton = btnStartTestRun;
    }

    private void spEditTwiceWithUDTimeValue_EditorShown(object sender, EventArgs e)
    {
      //might affected the accept button
      AcceptButton = null;
    }

    private void rdgCustomMethodRunOn_SelectedIndexChanged(object sender, EventArgs e)
    {
      UpdateCustomExecutionMethod();
    }

    private void CustomSQLToRun_CheckedChanged(object sender, EventArgs e)
    {
      UpdateCustomSQLToTestRun();
    }

    private void UpdateCustomExecutionMethod()
    {
      // always visible

      lblExecutionNon12c.Visible = true;
      // The row-limit warning and the first-N-rows editor both follow the first-N-rows box.
      tlpCustomExemethodRetrieveRowWarning.Visible = chkCustomExeMethodFirstNRow.Checked;
      speCustomExeMethodFirstNRow.Enabled = chkCustomExeMethodFirstNRow.Checked;
      // The rows editor is enabled only when the run-on choice is ClientDynamic.
      speCustomExeMethodNumRows.Enabled = GetCustomExeMethodRunOn() == RunOnPlatform.ClientDynamic;
    }

    /// <summary>
    /// Recomputes which editors are enabled and which warning panels are shown on the run-time
    /// retrieval tab, with the tab's layout suspended. Every retrieval check box handler calls it.
    /// </summary>
    private void UpdateCustomRetrievalMethod()
    {
      TCommon.SuspendLayoutCascade(tabRunTimeRetrievalMethod);

      speDynaTwiceSeconds.Enabled = chkCustomRetrievalDynaTwice.Checked;
      speDynaMultiSeconds.Enabled = speDynaMultiNumOfRun.Enabled = speDynaMultiTwiceSeconds.Enabled = chkCustomRetrievalDynaMulti.Checked;

      // lOriFound is true only when FIsOriSelected and FIsOriHasTime are both false. The warning
      // for each dynamic option then shows only if that option is checked. Using & on two bools
      // gives the same result as &&.
      bool lOriFound = !FIsOriSelected && !FIsOriHasTime;
      pnlRetrievalOriWarnDynaTwice.Visible = chkCustomRetrievalDynaTwice.Checked & (lOriFound);
      pnlRetrievalOriWarnDynaMulti.Visible = chkCustomRetrievalDynaMulti.Checked & (lOriFound);

      // The flush warning follows the flush-buffer box alone, in both modes.
      pnlFlushWarning.Visible = chkCustomRetrievalFlushBuffer.Checked;
      speUserDefinedNumberOfTimes.Enabled = chkUserDefinedNumberOfTimes.Checked;

      TCommon.ResumeLayoutCascade(tabRunTimeRetrievalMethod);
    }
  }
}
