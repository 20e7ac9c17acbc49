using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Quest.Tuning.Common;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Preferences;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using Quest.Tuning.Common.DevExpressCtrls;

namespace Quest.Tuning.Oracle.Queue
{
  public partial class ucPrefQueueOptions : ucPrefBase
  {
    /// <summary>
    /// True while LoadSetting copies stored values into the check boxes.
    /// </summary>
    private bool Finit;

    #region Creator

    public ucPrefQueueOptions()
    {
      InitializeComponent();
    }

    #endregion

    /// <summary>
    /// Event handler for the Go To Scanning link.
    /// </summary>
    public delegate void GoToScanningHandler();

    /// <summary>
    /// Event for Go To Scanning
    /// </summary>
    public event GoToScanningHandler GoToScanning;

    /// <summary>
    /// Event handler for the Go To Tuning Optimizer link.
    /// </summary>
    public delegate void GoToTuningOptimizerHandler();

    /// <summary>
    /// Event for Go To Tuning Optimizer.
    /// </summary>
    public event GoToTuningOptimizerHandler GoToTuningOptimizer;

    /// <summary>
    /// Event handler for the Go To Queue Execution link.
    /// </summary>
    public delegate void GoToQueueExecutionHandler();

    /// <summary>
    /// Event for Go To Queue Execution.
    /// </summary>
    public event GoToQueueExecutionHandler GoToQueueExecution;

    #region Private
    /// <summary>
    /// Check the details setting changed.
    /// </summary>
    private bool SettingChanged()
    {
      // Compares every check box with its stored value. BindAutoCapture is a plain bool, while the
      // others are read through .Value.
      return (chkProblematic.Checked != TParaQueue.Instance.SQLToOptProblematic.Value
           || chkScanJob.Checked != TParaQueue.Instance.ScanJob.Value
           || chkComplex.Checked != TParaQueue.Instance.SQLToOptComplex.Value
           || chkSimple.Checked != TParaQueue.Instance.SQLToOptSimple.Value
           || chkSelect.Checked != TParaQueue.Instance.ExecuteTypesSelect.Value
           || chkInsert.Checked != TParaQueue.Instance.ExecuteTypesInsert.Value
           || chkUpdate.Checked != TParaQueue.Instance.ExecuteTypesUpdate.Value
           || chkDelete.Checked != TParaQueue.Instance.ExecuteTypesDelete.Value
           || chkMerge.Checked != TParaQueue.Instance.ExecuteTypesMerge.Value
           || chkAutoCaptureYes.Checked != TParaQueue.Instance.BindAutoCapture);
    }

    /// <summary>
    /// help file initial
    /// </summary>
    private void initHelp()
    {
      // The help file is assigned before the topic, so the topic is looked up in that file.
      hpOptions.HelpNamespace = TOracleCommon.GetOracleHelpFile();
      THelpFile.AssignHelpTopic(hpOptions, this, HelpTopics.Options_Queue);
    }

    #endregion

    #region Implement Base Methods

    /// <summary>
    /// Returns true with an empty aErrMsg. On any exception it logs the error, returns false and
    /// passes the exception message back.
    /// </summary>
    public override bool LoadSetting(out string aErrMsg)
    {
      try
      {
        TLogMessage.SendLog(LogCategory.UserPref, "Queue Options: Load Setting");

        Finit = true;

        chkScanJob.Checked = TParaQueue.Instance.ScanJob.Value;
        chkProblematic.Checked = TParaQueue.Instance.SQLToOptProblematic.Value;
        chkComplex.Checked = TParaQueue.Instance.SQLToOptComplex.Value;
        chkSimple.Checked = TParaQueue.Instance.SQLToOptSimple.Value;

        chkSelect.Checked = TParaQueue.Instance.ExecuteTypesSelect.Value;
        chkInsert.Checked = TParaQueue.Instance.ExecuteTypesInsert.Value;
        chkUpdate.Checked = TParaQueue.Instance.ExecuteTypesUpdate.Value;
        chkDelete.Checked = TParaQueue.Instance.ExecuteTypesDelete.Value;
        chkMerge.Checked = TParaQueue.Instance.ExecuteTypesMerge.Value;

        chkAutoCaptureYes.Checked = TParaQueue.Instance.BindAutoCapture;

        // Both auto-capture check edits share RadioGroupIndex 0, so No is set as the inverse of
        // Yes to keep exactly one checked. Only Yes is read back when saving.
        chkAutoCaptureNo.Checked = !chkAutoCaptureYes.Checked;

        Finit = false;

        // Help setup runs inside the try block, so a failure here makes the whole load report
        // false.
        initHelp();

        aErrMsg = "";

        return true;
      }
      catch (Exception ex)
      {
        TLogMessage.SendException(LogCategory.UserPref, ex);
        aErrMsg = ex.Message;
        return false;
      }
    }

    /// <summary>
    /// Every combination of checks is accepted, including none at all, so this always reports
    /// Valid.
    /// </summary>
    public override ValidateResult ValidateInput(out string aErrMsg)
    {
      aErrMsg = "";
      
      return (ValidateResult.Valid);
    }

    /// <summary>
    /// Returns true with an empty aErrMsg when the values are unchanged or saved. On an exception
    /// it logs the error and returns its message with false.
    /// </summary>
    public override bool SaveSetting(out string aErrMsg)
    {
      TLogMessage.SendLog(LogCategory.UserPref, "Queue Options: Save setting.");

      try
      {
        // if nothing change , return true
        if (!SettingChanged())
        {
          aErrMsg = "";
          return true;
        }

        TParaQueue.Instance.ScanJob.Value = chkScanJob.Checked;
        TParaQueue.Instance.SQLToOptProblematic.Value = chkProblematic.Checked;
        TParaQueue.Instance.SQLToOptComplex.Value = chkComplex.Checked;
        TParaQueue.Instance.SQLToOptSimple.Value = chkSimple.Checked;
        TParaQueue.Instance.ExecuteTypesSelect.Value = chkSelect.Checked;
        TParaQueue.Instance.ExecuteTypesInsert.Value = chkInsert.Checked;
        TParaQueue.Instance.ExecuteTypesUpdate.Value = chkUpdate.Checked;
        TParaQueue.Instance.ExecuteTypesDelete.Value = chkDelete.Checked;
        TParaQueue.Instance.ExecuteTypesMerge.Value = chkMerge.Checked;
        TParaQueue.Instance.BindAutoCapture = chkAutoCaptureYes.Checked;
        // Runs after all ten values are assigned, so a single write stores the whole set.
        TParaQueue.Instance.SaveValuesToReg();

        aErrMsg = "";
        return true;
      }
      catch (Exception ex)
      {
        TLogMessage.SendException(LogCategory.UserPref, ex);
        aErrMsg = ex.Message;
        return false;
      }
    }

    #endregion

    #region Navigation Link Events
    /// <summary>
    /// Event handler for the View Scanner link.  Raises an event that an external method can register to be notified.
    /// Event is raised when the View Scanner link is clicked.
    /// </summary>
    /// <param name="sender">Object that raised the event.</param>
    /// <param name="e">Event parameters.</param>
    private void hypViewScanner_OpenLink(object sender, OpenLinkEventArgs e)
    {
      GoToScanning();
      // Marks the click as handled so the hyperlink edit does not try to open its own link target.
      e.Handled = true;
    }

    /// <summary>
    /// Event handler for the View Optimize link.  Raises an event that an external method can register to be notified.
    /// Event is raised when the View Optimize link is clicked.
    /// </summary>
    /// <param name="sender">Object that raised the event.</param>
    /// <param name="e">Event parameters.</param>
    private void hypViewOptimize_OpenLink(object sender, OpenLinkEventArgs e)
    {
      GoToTuningOptimizer();
      e.Handled = true;
    }

    /// <summary>
    /// Event handler for the View Execute link.  Raises an event that an external method can register to be notified.
    /// Event is raised when the View Execute link is clicked.
    /// </summary>
    /// <param name="sender">Object that raised the event.</param>
    /// <param name="e">Event parameters.</param>
    private void hypViewExecute_OpenLink(object sender, OpenLinkEventArgs e)
    {
      GoToQueueExecution();
      e.Handled = true;
    }
    #endregion

    private void ucPrefQueueOptions_Load(object sender, EventArgs e)
    {
      TCommon.ForcePerformLayout(tlpExecuteOnly);
    }
  }
}
