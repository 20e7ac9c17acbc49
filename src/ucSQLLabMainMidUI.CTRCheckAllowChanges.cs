/*
 * Decides whether a change to SQL scenarios may go ahead when the current session may hold a
 * custom test run, asking the user where needed. A session without a run, a GetPlan action, a mode
 * outside the switch, or ids that miss the run's setup selection all fall through to the plain
 * confirmation at the end. Edit mode refuses the change outright. The other listed modes ask a
 * run-specific question and, on Yes, either drop the run or unselect the given scenarios and push
 * the saved selection to the UI.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucSQLLabMainMidUI : Quest.Tuning.Common.BaseUserControlMidLvl, ucLabBaseUI.ILabStatusBarShowable
    {
        /// <summary>
        /// Returns true when the caller may proceed. A null or empty ids list is treated as
        /// touching the whole run's selection.
        /// </summary>
        private bool CTRCheckAllowChanges(List<int> ids, Tuning.Oracle.Queue.TuningLab.CustomTestRun.CTRConcernedChanges action, string normalPromptMessage, string ctrPromptMessage, string PromptHeader)
        {
            // Set once the custom-test-run branch has decided, so that the plain prompt at the end
            // is skipped.
            bool hasCTRChecked = false;
            bool allowChanges = true;
            // With no session, control reaches the plain prompt at the end.
            if (FCurrentSession != null)
            {
                Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun.CTRSessionData ctrSession = FCurrentSession.CustomTestRun;
                // Without a custom test run there is nothing to protect, so only normalPromptMessage
                // is shown, when one is given.
                if (ctrSession == null)
                    return string.IsNullOrEmpty(normalPromptMessage) || Quest.Tuning.MessageBox.ShowMessage.Confirmation(normalPromptMessage, PromptHeader, MessageBoxButtons.YesNo) == DialogResult.Yes;

                // Any mode not listed below leaves hasCTRChecked false and falls to the plain
                // prompt.
                switch (Tuning.Oracle.Queue.TuningLab.CustomTestRun.CTRStageUtil.GetMode(ctrSession.Stage))
                {
                    // While the run is being edited, no change is allowed. The user gets a warning
                    // and is moved to the run's tab, with no question asked.
                    case Tuning.Oracle.Queue.TuningLab.CustomTestRun.CTRMode.Edit:
                        hasCTRChecked = true;
                        Quest.Tuning.MessageBox.ShowMessage.Warning(Tuning.Oracle.Queue.TuningLab.rcTuningLab.CheckConcurrentError_ChangeInCTREditMode_Content, Tuning.Oracle.Queue.TuningLab.rcTuningLab.CheckConcurrentError_Head, MessageBoxButtons.OK);
                        tabHeaderControl.SelectedTabPage = tabHeaderCTR;
                        allowChanges = false;
                        break;
                    case Tuning.Oracle.Queue.TuningLab.CustomTestRun.CTRMode.New:
                    case Tuning.Oracle.Queue.TuningLab.CustomTestRun.CTRMode.ReadOnly:
                    case Tuning.Oracle.Queue.TuningLab.CustomTestRun.CTRMode.Result:
                        // A GetPlan action skips this check and reaches the plain prompt instead.
                        if (action != Tuning.Oracle.Queue.TuningLab.CustomTestRun.CTRConcernedChanges.GetPlan)
                        {
                            bool hasCTRScenarioSelected = false;
                            // The change concerns the run if any id is in the setup selection, or
                            // if ids is empty while the selection is not. For example, ids [3,7]
                            // with selection [7] gives true, and ids [] with selection [7] gives
                            // true. An empty selection always gives false.
                            if (Quest.Tuning.Common.TCommon.HasElement(ctrSession.SetupSQLSelection))
                            {
                                if (Quest.Tuning.Common.TCommon.HasElement(ids))
                                {
                                    foreach (var item in ids)
                                    {
                                        if (ctrSession.SetupSQLSelection.Contains(item))
                                        {
                                            hasCTRScenarioSelected = true;
                                            break;
                                        }
                                    }
                                }
                                else
                                    hasCTRScenarioSelected = true;
                            }

                            if (hasCTRScenarioSelected)
                            {
                                hasCTRChecked = true;
                                var realPromptMessage = string.Empty;
                                // A blank custom message picks a default text by action. Any other
                                // action keeps the empty string.
                                if (string.IsNullOrWhiteSpace(ctrPromptMessage))
                                {
                                    switch (action)
                                    {
                                        case Tuning.Oracle.Queue.TuningLab.CustomTestRun.CTRConcernedChanges.Delete:
                                            realPromptMessage = Tuning.Oracle.Queue.TuningLab.CustomTestRun.rcCTR.Scenario_Delete_Prompt;
                                            break;
                                        case Tuning.Oracle.Queue.TuningLab.CustomTestRun.CTRConcernedChanges.Clear:
                                            realPromptMessage = Tuning.Oracle.Queue.TuningLab.CustomTestRun.rcCTR.Scenario_Restart_Prompt;
                                            break;
                                        case Tuning.Oracle.Queue.TuningLab.CustomTestRun.CTRConcernedChanges.Modify:
                                            realPromptMessage = Tuning.Oracle.Queue.TuningLab.CustomTestRun.rcCTR.Scenario_Modify_Prompt;
                                            break;
                                    }
                                }
                                else
                                    realPromptMessage = ctrPromptMessage;

                                // Without a header, the overload that takes no caption is used.
                                if (string.IsNullOrEmpty(PromptHeader))
                                {
                                    allowChanges = Tuning.MessageBox.ShowMessage.Confirmation(realPromptMessage, MessageBoxButtons.YesNo) == DialogResult.Yes;
                                }
                                else
                                {
                                    allowChanges = Tuning.MessageBox.ShowMessage.Confirmation(realPromptMessage, PromptHeader, MessageBoxButtons.YesNo) == DialogResult.Yes;
                                }

                                if (allowChanges)
                                {
                                    // Clear drops the whole run from the session, while Delete and
                                    // Modify only unselect the affected scenarios.
                                    if (action == Tuning.Oracle.Queue.TuningLab.CustomTestRun.CTRConcernedChanges.Clear)
                                    {
                                        //Clear CTR
                                        FCurrentSession.CustomTestRun = null;
                                    }
                                    else if (action == Tuning.Oracle.Queue.TuningLab.CustomTestRun.CTRConcernedChanges.Delete || action == Tuning.Oracle.Queue.TuningLab.CustomTestRun.CTRConcernedChanges.Modify)
                                    {
                                        //Remove 
                                        if (Quest.Tuning.Common.TCommon.HasElement(ids))
                                        {
                                            // Clearing each scenario's CTRSelected flag and then
                                            // removing the ids from SetupSQLSelection keeps the
                                            // two in step. Ids with no scenario are still removed
                                            // from the selection.
                                            foreach (var item in ids)
                                            {
                                                var scenario = FCurrentSession.GetScenarioById(item);
                                                if (scenario != null)
                                                {
                                                    scenario.CTRSelected = false;
                                                }
                                            }
                                            // RemoveAll also drops duplicate entries of the same
                                            // id.
                                            ctrSession.SetupSQLSelection.RemoveAll(x => ids.Contains(x));

                                            // The UI receives a clone of the session without its
                                            // scenarios, taken after the selection was trimmed.
                                            ExecuteInUIFromUserControl(TLabUItoUIActions.Lab_CTRSetupSQLSaveSelection, FCurrentSession.CloneWithoutScenario());
                                        }

                                    }
                                }
                            }
                        }

                        break;
                }
            }

            // A decision made in the run-specific branch is final, including a refusal.
            if (hasCTRChecked)
                return allowChanges;
            else
            {
                // With no plain message, the change proceeds without asking.
                if (string.IsNullOrEmpty(normalPromptMessage))
                    return true;
                else
                    return Quest.Tuning.MessageBox.ShowMessage.Confirmation(normalPromptMessage, PromptHeader, MessageBoxButtons.YesNo) == DialogResult.Yes;
            }
        }
    }
}
