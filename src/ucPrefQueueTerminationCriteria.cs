/*
 * A preferences page for when queued executions stop: a stop-rule radio group, a user-defined time
 * limit, and a cancellation delay in a spin edit. LoadSetting copies the values from the shared
 * TParaQueue.Instance into the controls. ValidateInput checks the time and the delay, and moves
 * focus to the first control that fails. SaveSetting writes the values back and persists them to
 * the registry, but only when SettingChanged finds a difference. The user-defined time is stored
 * as a string holding a whole number of seconds.
 */
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Preferences;
using System;
using System.Windows.Forms;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Common.Business.DebugLog;
using System.Runtime.CompilerServices;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucPrefQueueTerminationCriteria : ucPrefBase
    {
        public ucPrefQueueTerminationCriteria()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any exception is logged and turned into a false result with its message, so controls set
        /// before the failure keep their new values.
        /// </summary>
        public override bool LoadSetting(out string aErrMsg)
        {
            try
            {
                TLogMessage.SendLog(LogCategory.BatchOptimizerGUI, $"Loading Termination Criteria settings");

                SetRadioGroup(rdgTerminate, TParaQueue.Instance.TerminateExecution);
                // The stored string is a count of seconds, which LoadUserDefinedTime converts into
                // the time editor's value.
                LoadUserDefinedTime(TParaQueue.Instance.UserDefinedTime);
                SetSpinEdit(SpeCancellationDelay, TParaQueue.Instance.ExecutionExceedSecond);
                initHelp();
                aErrMsg = "";

                return true;
            }
            catch (Exception e)
            {
                TLogMessage.SendException(LogCategory.BatchOptimizerGUI, e);
                aErrMsg = e.Message;
                return false;
            }
        }

        public override ValidateResult ValidateInput(out string aErrMsg)
        {
            aErrMsg = "";

            try
            {
                TLogMessage.SendLog(LogCategory.BatchOptimizerGUI, "Batch Optimize SQL - Termination Criteria: Validate input.");

                // A zero time fails only when the user-defined stop rule is selected.
                if (object.Equals(rdgTerminate.Properties.Items[rdgTerminate.SelectedIndex].Value, "UserDefined") && timeUserDefined.TimeSpan.TotalSeconds == 0)
                {
                    aErrMsg = rcQueueUI.ErrMsg_InvalidUserDefinedTime;
                    timeUserDefined.Focus();
                    return ValidateResult.Failed;
                }

                // The cast truncates toward zero, so only values of -1 or lower fail here.
                if ((int)SpeCancellationDelay.Value < 0)
                {
                    aErrMsg = rcQueueUI.ErrMsg_InvalidCancellationDelay;
                    SpeCancellationDelay.Focus();
                    return ValidateResult.Failed;
                }
            }
            catch (Exception e)
            {
                aErrMsg = e.Message;
                TLogMessage.SendException(LogCategory.BatchOptimizerGUI, e);
                return ValidateResult.Failed;
            }

            return ValidateResult.Succeeded;
        }

        public override bool SaveSetting(out string aErrMsg)
        {
            TLogMessage.SendLog(LogCategory.BatchOptimizerGUI, "Batch Optimize SQL - Termination Criteria : Save setting.");
            try
            {
                // With nothing changed, the method returns success without touching TParaQueue or
                // the registry.
                if (!SettingChanged())
                {
                    aErrMsg = "";
                    return true;
                }

                TParaQueue.Instance.TerminateExecution.Value = rdgTerminate.Properties.Items[rdgTerminate.SelectedIndex].Value.ToString();
                // This writes the same seconds-as-string form that LoadUserDefinedTime parses on
                // the next load.
                TParaQueue.Instance.UserDefinedTime = getUserDefinedTime().ToString();
                TParaQueue.Instance.ExecutionExceedSecond.Value = SpeCancellationDelay.Value;
                
                // This runs after all three fields are assigned, so one save persists them
                // together.
                TParaQueue.Instance.SaveValuesToReg();
                aErrMsg = "";

                return true;
            }
            catch (Exception e)
            {
                TLogMessage.SendException(LogCategory.BatchOptimizerGUI, e);
                aErrMsg = e.Message;
                return false;
            }
        }

        private void initHelp()
        {
            hpOptions.HelpNamespace = TOracleCommon.GetOracleHelpFile();
            THelpFile.AssignHelpTopic(hpOptions, this, HelpTopics.BatchOptimizerSQLOptions3);
        }

        /// <summary>
        /// Returns true if any of the three values differs from the stored value. The time is
        /// compared as a seconds string, so a stored empty string against a control showing zero
        /// ("0") counts as a change.
        /// </summary>
        private bool SettingChanged()
        {
            if (object.Equals(TParaQueue.Instance.TerminateExecution.Value, rdgTerminate.Properties.Items[rdgTerminate.SelectedIndex].Value))
            {
                if (!(TParaQueue.Instance.UserDefinedTime != getUserDefinedTime().ToString()))
                {
                    return TParaQueue.Instance.ExecutionExceedSecond.Value != SpeCancellationDelay.Value;
                }
            }

            return true;
        }

        private int getUserDefinedTime()
        {
            // Fractional seconds are dropped, so 90.7 seconds becomes 90.
            return (int)timeUserDefined.TimeSpan.TotalSeconds;
        }

        private void LoadUserDefinedTime(string strTime)
        {
            // An empty string leaves the editor at its current value, which is 00:00:00 from the
            // designer.
            if (strTime == "")
                return;

            // Seconds beyond 59 carry into minutes and hours, so "3725" shows as 01:02:05.
            TimeSpan ts = new TimeSpan(0, 0, Convert.ToInt32(strTime));
            timeUserDefined.TimeSpan = ts;
        }

        private void rdgTerminate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The time editor is enabled only while the "UserDefined" rule is selected, which is
            // also the only rule whose zero time fails validation.
            timeUserDefined.Enabled = object.Equals(rdgTerminate.Properties.Items[rdgTerminate.SelectedIndex].Value, "UserDefined");
        }

    }
}
