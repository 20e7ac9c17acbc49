/*
 * Static helpers shared by the tuning-lab screens. Most of them turn scenario statuses, scenario
 * sub-types, UI actions and optimization-goal tags into display text, colors, command names or
 * enum values, using fixed switch tables backed by resource strings. PopulatePlan copies a
 * scenario's explain, cursor-cache (SGA) and virtual plans into a ucExplainPlan control. It works
 * out which plans changed or are outdated, shows one tab, then sets warnings, outdated marks and
 * update-popup flags again through PlanShowUpdatePopup. The ToKey overloads build session and
 * scenario key lists, and the Concurrent overloads wrap those keys in search objects and hand them
 * to a TConcurrentManipulation, retrying while asked to. The only state that persists between
 * calls is a static cache of reversed connection strings.
 */
using System;

using System.Collections;

using System.Collections.Generic;

using System.Drawing;

using System.Text;

using System.Windows.Forms;

using System.Xml;


using System.ComponentModel;



using Quest.Tuning.Common;

using Quest.Tuning.Common.BestPractice;

using Quest.Tuning.Common.Business;

using Quest.Tuning.Common.Business.Concurrent;

using Quest.Tuning.MessageBox;

using Quest.Tuning.Oracle.Common;

using Quest.Tuning.Oracle.ConnectionPoolWrapper;

using Quest.Tuning.Oracle.Queue.TuningLab;

using Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun;

using Quest.Tuning.Preferences;

using DevExpress.XtraEditors;

using DevExpress.XtraEditors.Controls;



namespace Quest.Tuning.Oracle.Queue

{
    /// <summary>
    /// Has no instance state. The one collection these methods write to is ReversedConnections,
    /// which ReverseConnectionString fills lazily and nothing here clears.
    /// </summary>
    public static class LabCommon

    {

        public static System.Type TypeDescriptionAttribute = typeof(DescriptionAttribute);

        private static System.Type TypeTIndexStatus = typeof(TIndexStatus);

        private static List<TIndexStatus> FListTIndexStatus = null;

        private static Dictionary<TIndexStatus, string> DictTIndexStatusMsg = new Dictionary<TIndexStatus, string>();

        /// <summary>
        /// Cache for ReverseConnectionString, keyed by the exact input string with the default
        /// case-sensitive comparer. Entries are added on first lookup and never removed in this
        /// class, so a result stays fixed for the life of the process.
        /// </summary>
        private static Dictionary<String, String> ReversedConnections = new Dictionary<string, string>();



        /// <summary>
        /// Re-reads the stored setting on every access instead of caching it, so a change to the
        /// stored value is seen on the next read.
        /// </summary>
        public static bool IsDevVersion

        {

            get

            {

                bool retval = false;

                // True only when the stored value is exactly "T". A missing value falls back to
                // the empty default and gives false. So do "t" and "True", because string == is an
                // ordinal, case-sensitive comparison.
                if (TParaBase.GetKeyStringValue(TParaBase.regHKCUParameter, "DevT", "") == "T") retval = true;

                return retval;

            }

        }



        /// <summary>
        /// Memoizes TConnectionManager.ReverseConnectionString. The first call for an input asks
        /// the manager and stores the answer, including an empty or null one, and later calls
        /// return the stored value without asking again. A null input throws ArgumentNullException
        /// from the dictionary lookup.
        /// </summary>
        public static string ReverseConnectionString(string ins)

        {

            string retVal;



            // Check to see if we have a stored connection first

            if (!ReversedConnections.TryGetValue(ins, out retVal))

            {

                // Else get the details from TConnectionManager

                retVal = ReversedConnections[ins] = TConnectionManager.ReverseConnectionString(ins);

            }



            return retVal;

        }



        /// <summary>
        /// Assigns the image only when it is a different object. Image does not overload equality,
        /// so this compares references, and a separate but identical copy is still assigned.
        /// </summary>
        public static void SetImageIfDifferent(IPictureMenu pm, System.Drawing.Image aImage)

        {

            if (pm.Image != aImage) pm.Image = aImage;

        }



        /// <summary>
        /// Same reference check as the IPictureMenu overload, applied to a DevExpress SimpleButton.
        /// </summary>
        public static void SetImageIfDifferent(SimpleButton sb, System.Drawing.Image aImage)

        {

            if (sb.Image != aImage) sb.Image = aImage;

        }



        /// <summary>
        /// Changes Visible only when the stored state differs, and leaves it alone while the
        /// control sits inside a hidden parent.
        /// </summary>
        public static void SetVisibleIfDifferent(Control c, bool b)

        {

            // In WinForms the Visible getter reads false whenever a parent is hidden, so under a
            // hidden parent the comparison below would not reflect the control's own setting. The
            // parent's Visible already reads false when any ancestor is hidden, so checking the
            // direct parent covers every ancestor. A control with no parent is always processed.
            if (c.Parent != null && !c.Parent.Visible) return;

            if (c.Visible != b) c.Visible = b;

        }



        /// <summary>
        /// Baseline mode gets its own wording; every other LabMode value shares the default
        /// message.
        /// </summary>
        public static string GetErrorNoSQLTextContent(LabMode mode)

        {

            if (mode == LabMode.Baseline)

            {

                return rcTuningLab.Error_NoSQLText_Content_Baseline;

            }

            return rcTuningLab.Error_NoSQLText_Content;

        }



        /// <summary>
        /// Same Baseline-versus-default choice, for the schema pane's empty-state description.
        /// </summary>
        public static string GetSchemaNoSchemaInfoDesc(LabMode mode)

        {

            if (mode == LabMode.Baseline)

            {

                return rcTuningLab.Schema_NoSchemaInfoDesc_Baseline;

            }

            return rcTuningLab.Schema_NoSchemaInfoDesc;

        }



        /// <summary>
        /// Same Baseline-versus-default choice. The two resources differ in which pane they tell
        /// the user to fill before retrieving a plan.
        /// </summary>
        public static string GetBindVarNoBindVarInfoDesc(LabMode mode)

        {

            if (mode == LabMode.Baseline)

            {

                return rcTuningLab.BindVariable_EnterAStatementInTheOriginalSQLPaneAndRetrieveExplainPlanToSeeBindVariables;

            }

            return rcTuningLab.BindVariable_EnterAStatementInTheAlternativeDetailsPaneAndRetrieveExplainPlanToSeeBindVariables;

        }



        /// <summary>
        /// A plan counts as outdated when its flag carries something other than a pure plan
        /// difference. None and NoModified are never outdated, and neither is a flag for which
        /// OnlyHasPlanDifference returns true. Any other flag, for example GetPlanFail, returns
        /// true.
        /// </summary>
        public static bool IsOutdated(TPlanFlag flag)

        {

            return (flag != TPlanFlag.None && flag != TPlanFlag.NoModified && !TPlanFlagHelper.OnlyHasPlanDifference(flag));

        }



        /// <param name="aDuringProcess">is during action get plan progress</param>

        public static void PopulatePlan(

            Scenario aScenario,

            ucExplainPlan aPlan,

            bool aShowIndexTab,

            bool aIsPlanExplorerSession,

            bool aDuringProcess,

            bool aEmptySQLText,

            bool aOriginalHasBaselinedPlan,

            bool aReload)

        {

            // Runs in a fixed order: clear plans whose retrieval failed, copy new plan text while
            // noting which plans changed, work out outdated marks, set secondary-plan warnings,
            // show one tab, set warnings and marks again, then refresh captions, the panel and the
            // popup flags. The scenario counts as the original only when its ID is 0 and the
            // caller says the original has a baselined plan; ID 0 alone is not enough.
            bool isOriginal = aScenario.ScenarioID == 0 && aOriginalHasBaselinedPlan;



            // Cursor-cache mode is detected from a non-empty SGAPlanBaselineInUse. It suppresses
            // the BaselineCursor warning before showing and is passed as that warning's second
            // argument afterwards.
            bool bIsCursorCache = !(String.IsNullOrEmpty(aScenario.SGAPlanBaselineInUse));



            // Saves the virtual tab's visibility before aShowIndexTab is applied, so the old and
            // new states can be compared.
            bool reservedVirtualPlan = aPlan.VirtualPlanTabVisible;

            aPlan.VirtualPlanTabVisible = aShowIndexTab;

            // True only when the tab has just become visible. Because ^ binds tighter than &&,
            // this reads visibleNow && (before ^ visibleNow). Hidden then shown gives true &&
            // (false ^ true) = true; shown then shown gives true && false = false; any case ending
            // hidden gives false. The value is read back from the control after the assignment, so
            // it follows whatever the setter actually kept.
            reservedVirtualPlan = aPlan.VirtualPlanTabVisible && reservedVirtualPlan ^ aPlan.VirtualPlanTabVisible;



            // we should re-refresh limitPlanType's plan if it visible, because it may without any plan info

            // and if the plan exist, we don't need to handle it.

            TPlanType limitPlanType = default(TPlanType);

            // Plan retrieval ended without a plan, so the actual plan text is cleared. If the
            // actual or cursor tab is in view, its type is recorded in limitPlanType so the
            // control is cleared further down rather than left with stale text. When neither
            // branch runs, limitPlanType keeps default(TPlanType), the enum's zero value.
            if (StatusUtil.IsGetPlanEndWithoutPlan(aScenario.Status))

            {

                aPlan.ActualPlanXml = String.Empty;

                aPlan.ActualDBMSXPlan = String.Empty;



                if (aPlan.CurrentPlanType == TPlanType.ActualPlan || aPlan.CurrentPlanType == TPlanType.BaselineCursor)

                {

                    limitPlanType = aPlan.CurrentPlanType;

                }

            }

            else if (TPlanFlagHelper.IncludeAny(aScenario.SGAPlanFlag,

                                                TPlanFlag.GetPlanFail,

                                        TPlanFlag.NoSGAPlanBefore10,

                                        TPlanFlag.GetPlanFail_LimitRow,

                                        TPlanFlag.GetPlanFail_NoPriv))

            {

                // SGA-side retrieval failed with one of the four listed flags, so the cursor plan
                // text is cleared, and only the BaselineCursor tab is recorded for clearing. This
                // branch is skipped whenever the status branch above has run.
                aPlan.SGAPlanXml = String.Empty;

                aPlan.SGADBMSXPlan = String.Empty;



                if (aPlan.CurrentPlanType == TPlanType.BaselineCursor)

                {

                    limitPlanType = aPlan.CurrentPlanType;

                }

            }



            // These three record which plans arrived new or changed in this call. They drive both
            // the outdated logic and the choice of tab passed to ShowPlan.
            bool reservedActualPlan = false;

            bool reservedSGAPlan = false;

            bool reservedVirtualPlan2 = false;



            if (aScenario.HasExplainPlan())

            {

                // Computed before the copy below, because afterwards the two texts would always
                // match. It is true when the control had no actual plan yet or held different
                // text; populating again with the same plan leaves it false.
                reservedActualPlan = String.IsNullOrEmpty(aPlan.ActualPlanXml) || aPlan.ActualPlanXml != aScenario.ExplainPlan;

                aPlan.ActualPlanXml = aScenario.ExplainPlan;

                aPlan.ActualDBMSXPlan = aScenario.ExplainDBMSXPlan;

            }



            // The cursor plan is copied only while its tab is visible. With the tab hidden, the
            // control keeps its old SGA text and reservedSGAPlan stays false.
            if (aScenario.HasSGAPlan() && aPlan.SGAPlanTabVisible)

            {

                reservedSGAPlan = String.IsNullOrEmpty(aPlan.SGAPlanXml) || aPlan.SGAPlanXml != aScenario.SGAPlan;

                aPlan.SGAPlanXml = aScenario.SGAPlan;

                aPlan.SGADBMSXPlan = aScenario.SGADBMSXPlan;

            }



            if (aScenario.HasVirtualPlan())

            {

                // Same change test for the virtual plan, with no tab-visibility condition.
                reservedVirtualPlan2 = String.IsNullOrEmpty(aPlan.VirtualPlanXml) || aPlan.VirtualPlanXml != aScenario.VirtualPlan;

                aPlan.VirtualPlanXml = aScenario.VirtualPlan;

                aPlan.VirtualDBMSXPlan = aScenario.VirtualDBMSXPlan;

            }



            aPlan.IsEmptySQLText = aEmptySQLText;



            bool outdatedActualPlan = false;

            bool outdatedVirtualPlan = false;

            bool outdatedSGAPlan = false;



            // While a get-plan action is still running, a plan that just changed takes its
            // outdated state from its flag. An unchanged plan stays outdated only if the control
            // already marked it and the flag still agrees, so an unmarked unchanged plan is not
            // newly marked by this branch.
            if (aDuringProcess)

            {

                if (reservedActualPlan)

                {

                    outdatedActualPlan = IsOutdated(aScenario.ExplainPlanFlag);

                }

                else

                {

                    // Example: unchanged actual plan, control mark false, flag outdated gives
                    // false && true = false. With the mark true and the flag NoModified it gives
                    // true && false = false, so the mark can only be dropped here.
                    outdatedActualPlan = aPlan.ActualPlanOutdated && IsOutdated(aScenario.ExplainPlanFlag);

                }



                if (reservedSGAPlan)

                {

                    // Same rule as the actual plan, applied to the cursor-cache plan and its flag.
                    outdatedSGAPlan = IsOutdated(aScenario.SGAPlanFlag);

                }

                else

                {

                    outdatedSGAPlan = aPlan.SGAPlanOutdated && IsOutdated(aScenario.SGAPlanFlag);

                }



                if (reservedVirtualPlan2)

                {

                    // Same rule again, applied to the virtual plan and its flag.
                    outdatedVirtualPlan = IsOutdated(aScenario.VirtualPlanFlag);

                }

                else

                {

                    outdatedVirtualPlan = aPlan.VirtualPlanOutdated && IsOutdated(aScenario.VirtualPlanFlag);

                }

            }

            else

            {

                // don't enable the outdated warning to client if status is in GetPlanProgress

                // cause when some scenario is just executed plan and some is doing now, it

                // will disable other scenarios' plan detail

                outdatedActualPlan = IsOutdated(aScenario.ExplainPlanFlag);

                outdatedSGAPlan = IsOutdated(aScenario.SGAPlanFlag);

                outdatedVirtualPlan = IsOutdated(aScenario.VirtualPlanFlag);

            }



            // First warning pass, before ShowPlan, skipped for the original. The third argument is
            // true when other scenarios share this plan or the flag shows only a plan difference.
            // Inside this branch isOriginal is false, so false is what gets passed as the second
            // argument.
            if (!isOriginal)

            {

                aPlan.SetSecondaryPlanWarning(TPlanType.ActualPlan,

                                isOriginal,

                                TCommon.HasElement(aScenario.SamePlanScenarios) || TPlanFlagHelper.OnlyHasPlanDifference(aScenario.ExplainPlanFlag));

            }



            // Before showing, the cursor warning is set only outside cursor-cache mode, so its
            // second argument is false whenever this call runs.
            if (aScenario.HasSGAPlan() && !bIsCursorCache)

            {

                aPlan.SetSecondaryPlanWarning(TPlanType.BaselineCursor,

                                bIsCursorCache,

                                TCommon.HasElement(aScenario.SamePlanScenarios) || TPlanFlagHelper.OnlyHasPlanDifference(aScenario.SGAPlanFlag));

            }



            // The virtual plan always passes false as its second argument, in both warning passes.
            if (aScenario.HasVirtualPlan())

            {

                aPlan.SetSecondaryPlanWarning(TPlanType.VirtualPlan,

                                false,

                                TCommon.HasElement(aScenario.SamePlanScenarios) || TPlanFlagHelper.OnlyHasPlanDifference(aScenario.VirtualPlanFlag));

            }



            // Only false is written in these three blocks: a mark is cleared here, before
            // ShowPlan, when the plan is present and not outdated. Setting a mark to true waits
            // until after the tab has been shown.
            if (aScenario.HasExplainPlan() && !outdatedActualPlan)

            {

                //Not to clear the outdated tab, If there's a Actual Plan already.

                aPlan.ActualPlanOutdated = outdatedActualPlan;

            }



            // The cursor mark is touched only while its tab is visible, the same condition that
            // guarded the copy above.
            if (aScenario.HasSGAPlan() && !outdatedSGAPlan && aPlan.SGAPlanTabVisible)

            {

                aPlan.SGAPlanOutdated = outdatedSGAPlan;

            }



            if (aScenario.HasVirtualPlan() && !outdatedVirtualPlan)

            {

                aPlan.VirtualPlanOutdated = outdatedVirtualPlan;

            }



            // ShowPlan must between SetSecondaryPlanWarning call, cause ShowPlan will call

            // UpdateRightNavTab, it will use the saved information. If the call seq is save ->

            // showplan -> save, the new save plan info will not be taking effected.

            if (reservedVirtualPlan || (reservedVirtualPlan2 && aPlan.VirtualPlanTabVisible && !(reservedActualPlan || reservedSGAPlan)))

            {

                // Tab priority: the virtual plan when its tab has just become visible, or when
                // only the virtual plan changed and its tab is shown. Otherwise the cursor plan,
                // if it changed and its tab is visible. Otherwise the actual plan, if it changed.
                // Example: actual and virtual both changed with the virtual tab already visible;
                // the first test fails because reservedActualPlan is true, so the actual plan is
                // shown. The second argument is the negation of aReload.
                aPlan.ShowPlan(TPlanType.VirtualPlan, !aReload);

            }

            else if (reservedSGAPlan && aPlan.SGAPlanTabVisible)

            {

                aPlan.ShowPlan(TPlanType.BaselineCursor, !aReload);

            }

            else if (reservedActualPlan)

            {

                aPlan.ShowPlan(TPlanType.ActualPlan, !aReload);

            }

            else

            {

                //clear it when there's no reserved plan.

                if (limitPlanType == aPlan.CurrentPlanType)

                {

                    // No plan changed. If the tab in view was recorded as emptied above, the
                    // control is cleared and its tab pages rebuilt. When nothing was recorded,
                    // limitPlanType is the enum's zero value, so this branch also runs whenever
                    // the current plan type equals that value.
                    aPlan.Clear();

                    aPlan.UpdateTabpage();

                }

                else if (aScenario.Status != TLabScenarioStatus.GettingPlan && !StatusUtil.IsGetPlanEndWithoutPlan(aScenario.Status))

                {

                    // Otherwise the tab pages are refreshed, except while a plan is still being
                    // fetched or when retrieval ended without a plan.
                    aPlan.UpdateTabpage();

                }

            }



            // after showing, check again. reinforce the results. 

            aPlan.SetSecondaryPlanWarning(TPlanType.ActualPlan,

                            isOriginal,

                            TCommon.HasElement(aScenario.SamePlanScenarios) || TPlanFlagHelper.OnlyHasPlanDifference(aScenario.ExplainPlanFlag));

            // Second warning pass, after ShowPlan. The actual-plan call just above runs for the
            // original too and passes the real isOriginal, and this cursor call passes the real
            // cursor-cache value. That way the saved warning state matches this scenario once the
            // tab has been shown.
            if (aScenario.HasSGAPlan())

            {

                aPlan.SetSecondaryPlanWarning(TPlanType.BaselineCursor,

                                bIsCursorCache,

                                TCommon.HasElement(aScenario.SamePlanScenarios) || TPlanFlagHelper.OnlyHasPlanDifference(aScenario.SGAPlanFlag));

            }



            if (aScenario.HasVirtualPlan())

            {

                aPlan.SetSecondaryPlanWarning(TPlanType.VirtualPlan,

                                false,

                                TCommon.HasElement(aScenario.SamePlanScenarios) || TPlanFlagHelper.OnlyHasPlanDifference(aScenario.VirtualPlanFlag));

            }



            // Every branch that set outdatedActualPlan already required IsOutdated of the same
            // flag, so the value written equals IsOutdated(aScenario.ExplainPlanFlag). A plan that
            // is present therefore ends with a mark that matches its flag.
            if (aScenario.HasExplainPlan())

            {

                // if have plan, not to reset it, even it got a wrong flag. could use "Update plan"

                aPlan.ActualPlanOutdated = outdatedActualPlan || IsOutdated(aScenario.ExplainPlanFlag);

            }



            if (aScenario.HasSGAPlan() && aPlan.SGAPlanTabVisible)

            {

                // Same final rule for the cursor plan, still guarded by tab visibility.
                aPlan.SGAPlanOutdated = outdatedSGAPlan || IsOutdated(aScenario.SGAPlanFlag);

            }



            if (aScenario.HasVirtualPlan())

            {

                // Same final rule for the virtual plan, with no visibility guard.
                aPlan.VirtualPlanOutdated = outdatedVirtualPlan || IsOutdated(aScenario.VirtualPlanFlag);

            }



            // The statistics-comparison button is forced on only for plan-explorer sessions.
            aPlan.ForceShowActualStatComparisonButton = aIsPlanExplorerSession;



            // The update button caption is chosen by session kind: one resource for plan-explorer
            // sessions, another for all others.
            aPlan.UpdateActualPlanCaption = aIsPlanExplorerSession ? rcPlan.UpdateExecutionPlan : rcPlan.UpdateDefaultPlan;

            // RefreshPlanPanel runs only after all plan text, warnings and marks are final, and
            // the popup flags are set right after it.
            aPlan.RefreshPlanPanel();



            PlanShowUpdatePopup(aPlan, aScenario);



            if (!aPlan.SGAPlanTabVisible)

            {

                // reset it, cause cursor tab may changed name or never show

                aPlan.PanlTabVisable = aShowIndexTab;

            }

        }



        /// <summary>

        /// Controls whether a Update Plan With Confirmation popup will appear after executing a statement.

        /// </summary>

        /// <remarks>

        /// When a plan is outdated in some way, we don't want to throw up this dialog

        /// </remarks>

        /// <param name="aPlan">Control that contains the flag for whether the Update Plan With Confirmation should be used.</param>

        /// <param name="aScenario">Scenarion that was performed.</param>

        public static void PlanShowUpdatePopup(ucExplainPlan aPlan, Scenario aScenario)

        {

            // Each of the three popup flags is set independently from its own plan's flag. A flag
            // carrying nothing but a plan difference turns that popup off, and any flag for which
            // OnlyHasPlanDifference is false turns it on.
            aPlan.IsShowActualPlanUpdatePopup = !TPlanFlagHelper.OnlyHasPlanDifference(aScenario.ExplainPlanFlag);



            aPlan.IsShowSGAPlanUpdatePopup = !TPlanFlagHelper.OnlyHasPlanDifference(aScenario.SGAPlanFlag);



            aPlan.IsShowVirtualPlanUpdatePopup = !TPlanFlagHelper.OnlyHasPlanDifference(aScenario.VirtualPlanFlag);

        }



        /// <summary>
        /// Derives the executing argument from the scenario. It is true when an execution start
        /// time differs from LabXML.DefaultDateTime, or when the total elapsed time's
        /// TimeSpan.ToString text equals the fixed string below; being a text comparison, only that
        /// exact value matches. ExceedTime is passed as object so GetFormatDateTimeStr can
        /// type-test it.
        /// </summary>
        public static string GetDisplayTextByScenarioStatus(Scenario sce, bool suggestExpand)

        {

            return GetDisplayTextByScenarioStatus(sce.Status,

                (sce.StartExecution != LabXML.DefaultDateTime ||

                sce.TotalElapsedTime.ToString() == "-00:00:00.0010000"),

                sce.ExecSQLResults,

                sce.ErrorDetails,

                sce.AbortedAt,

                sce.ExceedTimeCriteria,

                (object)sce.ExceedTime,

                suggestExpand);



        }



        /// <summary>
        /// Builds the status cell text from the status group. Several groups append
        /// showClickToViewDetail after a space; when suggestExpand is false that hint is empty, and
        /// the text then ends in a single trailing space. Statuses outside every group use
        /// TLabStatusToString directly, which returns an empty string for statuses it does not map.
        /// </summary>
        public static string GetDisplayTextByScenarioStatus(TLabScenarioStatus status, bool executing, TExecSQLResults stat, string errormsg, DateTime abortDT, TExceedTimeCriteria exceed, object exceedtime, bool suggestExpand)

        {

            string Result = string.Empty;

            string showClickToViewDetail = suggestExpand ? rcTuningLab.TLabCommonMessage_ClickToViewDetails : string.Empty;



            switch (status)

            {

                // Running statuses show the Executing text only when executing is true. Before
                // that the result stays empty instead of naming the internal phase.
                case TLabScenarioStatus.ExecStartRunSQL:

                case TLabScenarioStatus.ExecProgress:

                case TLabScenarioStatus.ExecEndRunSQL:

                case TLabScenarioStatus.ExecPreProcess_CheckStat:

                case TLabScenarioStatus.ExecPreProcess_FlushBuffer:

                case TLabScenarioStatus.ExecPostProcess_GetStat:

                case TLabScenarioStatus.ExecPostProcess_Rollback:



                case TLabScenarioStatus.AutoOptExecStartRunSQL:

                case TLabScenarioStatus.AutoOptExecProgress:

                case TLabScenarioStatus.AutoOptExecEndRunSQL:

                case TLabScenarioStatus.AutoOptExecPreProcess_CheckStat:

                case TLabScenarioStatus.AutoOptExecPreProcess_FlushBuffer:

                case TLabScenarioStatus.AutoOptExecPostProcess_GetStat:

                case TLabScenarioStatus.AutoOptExecPostProcess_Rollback:

                    {

                        if (executing) Result = rcLabCommon.Executing;

                        break;

                    }

                // Criteria-not-fit and result-mismatch statuses always get the detail hint.
                case TLabScenarioStatus.ExecTestRunCriteriaNotFit:

                case TLabScenarioStatus.ExecutionResultMisMatch:

                case TLabScenarioStatus.AutoOptExecutionResultMisMatch:

                    {

                        //Status=0

                        Result = TLabStatusToString(status) + " " + showClickToViewDetail;

                        break;

                    }

                // Error statuses get the hint only when there is detail to show. Because && binds
                // tighter than ||, the test reads (stat != null && Remark not blank) || errormsg
                // not blank, so a null stat with a non-blank errormsg still gets the hint. Text
                // made only of whitespace counts as blank.
                case TLabScenarioStatus.ConnectError:

                case TLabScenarioStatus.GetPlanError:

                case TLabScenarioStatus.DetectingBindVarsError:

                case TLabScenarioStatus.ExeError:

                case TLabScenarioStatus.AutoOptExeError:

                    {

                        //Status=-1

                        if (stat != null && !string.IsNullOrWhiteSpace(stat.Remark) || !string.IsNullOrWhiteSpace(errormsg))

                        {

                            Result = TLabStatusToString(status) + " " + showClickToViewDetail;

                        }

                        else

                        {

                            Result = TLabStatusToString(status);

                        }

                        break;

                    }

                // Aborted-before-start statuses get the hint only when an abort time was recorded,
                // meaning abortDT is not DateTime.MinValue.
                case TLabScenarioStatus.ExecutingAbortedBeforeStarted:

                case TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted:

                    {

                        if (abortDT != DateTime.MinValue)

                            Result = TLabStatusToString(status) + " " + showClickToViewDetail;

                        else

                            Result = TLabStatusToString(status);

                        break;

                    }

                // Stopped and aborted statuses always carry the hint.
                case TLabScenarioStatus.GetPlanStopped:

                case TLabScenarioStatus.ExecAborted:

                case TLabScenarioStatus.AutoOptExecAborted:

                case TLabScenarioStatus.ExecStopped: //issue 379356: add new stopped status Stopped/Stopping when stop execution

                case TLabScenarioStatus.ExecutingStoppedBeforeStarted: 

                case TLabScenarioStatus.AutoOptExecStopped:

                case TLabScenarioStatus.AutoOptExecutingStoppedBeforeStarted:

                    {

                        //Status=-2

                        Result = TLabStatusToString(status) + " " + showClickToViewDetail;

                        break;

                    }

                // Exceed-benchmark statuses: when the exceed time formats to blank (null, a
                // negative TimeSpan, or a value that is neither TimeSpan nor DateTime), the label
                // switches to the termination-criteria text. The hint depends only on exceed being
                // set. Example: AutoOptExecutionAbortedExceedBenchmark with a null exceed time and
                // exceed None gives the termination-criteria label with no hint.
                case TLabScenarioStatus.ExecutionAbortedExceedBenchmark:

                case TLabScenarioStatus.ExecutionTerminationCriteriaBreak:

                case TLabScenarioStatus.AutoOptExecutionAbortedExceedBenchmark:

                    {

                        if (string.IsNullOrWhiteSpace(GetFormatDateTimeStr(exceedtime)))

                        {

                            // Reassigning the local only changes which label TLabStatusToString
                            // picks below; the caller's status is untouched.
                            status = TLabScenarioStatus.ExecutionTerminationCriteriaBreak;

                        }



                        //Status=-3

                        if (exceed != TExceedTimeCriteria.None)

                        {

                            Result = TLabStatusToString(status) + " " + showClickToViewDetail;

                        }

                        else

                        {

                            Result = TLabStatusToString(status);

                        }



                        break;

                    }

                // None shows nothing here, although TLabStatusToString does have a text for None.
                case TLabScenarioStatus.None:

                    Result = string.Empty;

                    break;

                default:

                    Result = TLabStatusToString(status);

                    break;

            }



            return Result;

        }



        /// <summary>
        /// Picks the text color for a status cell. The listed finished, stopped and aborted
        /// statuses are blue whether or not the row is selected. A listed status is never red,
        /// because the blue case matches before StatusUtil.IsError is consulted.
        /// </summary>
        public static System.Drawing.Color GetDisplayTextColorByScenarioStatus(TLabScenarioStatus arg, bool selected)

        {

            System.Drawing.Color Result;



            switch (arg)

            {

                //Info msg

                case TLabScenarioStatus.GetPlanStopped:

                case TLabScenarioStatus.ExecEnd:

                case TLabScenarioStatus.ExecTestRunCriteriaNotFit:

                case TLabScenarioStatus.ExecAborted:

                case TLabScenarioStatus.ExecutingAbortedBeforeStarted:

                case TLabScenarioStatus.ExecutionAbortedExceedBenchmark:

                case TLabScenarioStatus.ExecutionTerminationCriteriaBreak:



                case TLabScenarioStatus.AutoOptExecEnd:

                case TLabScenarioStatus.AutoOptExecAborted:

                case TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted:

                case TLabScenarioStatus.AutoOptExecutionAbortedExceedBenchmark:

                case TLabScenarioStatus.ExecStopped: //issue 379356: add new stopped status Stopped/Stopping when stop execution

                case TLabScenarioStatus.ExecutingStoppedBeforeStarted:      

                case TLabScenarioStatus.AutoOptExecStopped:

                case TLabScenarioStatus.AutoOptExecutingStoppedBeforeStarted:

                    {

                        Result = System.Drawing.Color.Blue;

                        break;

                    }

                default:

                    {

                        // Any other status is red when IsError says it is an error. Otherwise the
                        // color depends on selection: white on a selected row, black on an
                        // unselected one.
                        if (StatusUtil.IsError(arg))

                        {

                            Result = System.Drawing.Color.Red;

                        }

                        else

                        {

                            if (selected)

                            {

                                Result = System.Drawing.Color.White;

                            }

                            else

                            {

                                Result = System.Drawing.Color.Black;

                            }

                        }

                        break;

                    }

            }



            return Result;

        }



        /// <summary>
        /// Maps a sub-type to its display name, and a sub-type with no case gets an empty string.
        /// The HTML and plain description methods below list the same twelve sub-types, so a new
        /// sub-type needs a case in all three to show text everywhere.
        /// </summary>
        public static string GetScenarioSubType_DisplayName(TScenarioSubType aScenSubType)

        {

            string result = string.Empty;



            switch (aScenSubType)

            {

                case TScenarioSubType.Adaptive:

                    result = rcLabCommon.AlterativeType_Adaptive;

                    break;

                case TScenarioSubType.BaselineCur:

                    result = rcLabCommon.AlterativeType_BaselineCur;

                    break;

                case TScenarioSubType.BaselineEnb:

                    result = rcLabCommon.AlterativeType_BaselineEnb;

                    break;

                case TScenarioSubType.BindSensitive:

                    result = rcLabCommon.AlterativeType_BindSensitive;

                    break;

                case TScenarioSubType.CursorSharing:

                    result = rcLabCommon.AlterativeType_CursorSharing;

                    break;

                case TScenarioSubType.DefActual:

                    result = rcLabCommon.AlterativeType_DefActual;

                    break;

                case TScenarioSubType.DefActualDyn:

                    result = rcLabCommon.AlterativeType_DefActualDyn;

                    break;

                case TScenarioSubType.DefActualSta:

                    result = rcLabCommon.AlterativeType_DefActualSta;

                    break;

                case TScenarioSubType.ExplainPlan:

                    result = rcLabCommon.AlterativeType_ExplainPlan;

                    break;

                case TScenarioSubType.Isolated:

                    result = rcLabCommon.AlterativeType_Isolated;

                    break;

                case TScenarioSubType.PreReoptimized:

                    result = rcLabCommon.AlterativeType_PreReoptimized;

                    break;

                case TScenarioSubType.Reoptimized:

                    result = rcLabCommon.AlterativeType_Reoptimized;

                    break;

            }

            return result;

        }



        /// <summary>

        /// in HTML format

        /// </summary>

        public static string GetScenarioSubType_DescriptionHTML(TScenarioSubType aScenSubType)

        {

            // HTML variant of the sub-type description; an unmatched sub-type returns an empty
            // string.
            string result = string.Empty;



            switch (aScenSubType)

            {

                case TScenarioSubType.Adaptive:

                    result = rcLabCommon.AlterativeType_Adaptive_Desc_HTML;

                    break;

                case TScenarioSubType.BaselineCur:

                    result = rcLabCommon.AlterativeType_BaselineCur_Desc_HTML;

                    break;

                case TScenarioSubType.BaselineEnb:

                    result = rcLabCommon.AlterativeType_BaselineEnb_Desc_HTML;

                    break;

                case TScenarioSubType.BindSensitive:

                    result = rcLabCommon.AlterativeType_BindSensitive_Desc_HTML;

                    break;

                case TScenarioSubType.CursorSharing:

                    result = rcLabCommon.AlterativeType_CursorSharing_Desc_HTML;

                    break;

                case TScenarioSubType.DefActual:

                    result = rcLabCommon.AlterativeType_DefActual_Desc_HTML;

                    break;

                case TScenarioSubType.DefActualDyn:

                    result = rcLabCommon.AlterativeType_DefActualDyn_Desc_HTML;

                    break;

                case TScenarioSubType.DefActualSta:

                    result = rcLabCommon.AlterativeType_DefActualSta_Desc_HTML;

                    break;

                case TScenarioSubType.ExplainPlan:

                    result = rcLabCommon.AlterativeType_ExplainPlan_Desc_HTML;

                    break;

                case TScenarioSubType.Isolated:

                    result = rcLabCommon.AlterativeType_Isolated_Desc_HTML;

                    break;

                case TScenarioSubType.PreReoptimized:

                    result = rcLabCommon.AlterativeType_PreReoptimized_Desc_HTML;

                    break;

                case TScenarioSubType.Reoptimized:

                    result = rcLabCommon.AlterativeType_Reoptimized_Desc_HTML;

                    break;

            }

            return result;

        }



        public static string GetScenarioSubType_Description(TScenarioSubType aScenSubType)

        {

            // Plain-text variant with the same twelve cases and the same empty-string fallback.
            string result = string.Empty;



            switch (aScenSubType)

            {

                case TScenarioSubType.Adaptive:

                    result = rcLabCommon.AlterativeType_Adaptive_Desc;

                    break;

                case TScenarioSubType.BaselineCur:

                    result = rcLabCommon.AlterativeType_BaselineCur_Desc;

                    break;

                case TScenarioSubType.BaselineEnb:

                    result = rcLabCommon.AlterativeType_BaselineEnb_Desc;

                    break;

                case TScenarioSubType.BindSensitive:

                    result = rcLabCommon.AlterativeType_BindSensitive_Desc;

                    break;

                case TScenarioSubType.CursorSharing:

                    result = rcLabCommon.AlterativeType_CursorSharing_Desc;

                    break;

                case TScenarioSubType.DefActual:

                    result = rcLabCommon.AlterativeType_DefActual_Desc;

                    break;

                case TScenarioSubType.DefActualDyn:

                    result = rcLabCommon.AlterativeType_DefActualDyn_Desc;

                    break;

                case TScenarioSubType.DefActualSta:

                    result = rcLabCommon.AlterativeType_DefActualSta_Desc;

                    break;

                case TScenarioSubType.ExplainPlan:

                    result = rcLabCommon.AlterativeType_ExplainPlan_Desc;

                    break;

                case TScenarioSubType.Isolated:

                    result = rcLabCommon.AlterativeType_Isolated_Desc;

                    break;

                case TScenarioSubType.PreReoptimized:

                    result = rcLabCommon.AlterativeType_PreReoptimized_Desc;

                    break;

                case TScenarioSubType.Reoptimized:

                    result = rcLabCommon.AlterativeType_Reoptimized_Desc;

                    break;

            }

            return result;

        }



        /// <summary>
        /// Returns true without touching the database unless the session exists, is in Baseline
        /// mode, and has a profile other than String.Empty. A null profile is not equal to
        /// String.Empty, so it also takes the database path.
        /// </summary>
        public static bool SupportBaseline(TuningSession aCurrentSession, bool SuppresssVersionError)

        {

            bool result = false;



            if (aCurrentSession != null &&

                aCurrentSession.Mode == LabMode.Baseline &&

                aCurrentSession.ConnectionProfile != String.Empty)

            {

                // The helper is disposed when this block exits, including through the early return
                // below.
                using (TDBAccessHelper helper = new TDBAccessHelper(aCurrentSession.ConnectionProfile))

                {

                    Object o = helper.GetDatabasePrivilege(aCurrentSession.ConnectionProfile);

                    // No privilege information means no support, and no message is shown in that
                    // case even when SuppresssVersionError is false.
                    if (o == null)

                    {

                        return false;

                    }



                    // Direct cast: a returned object of any other type throws InvalidCastException
                    // here.
                    ConnectionPrivilege priv = (ConnectionPrivilege)o;



                    // Version 11 or higher passes. For example, version 10 fails and, unless
                    // SuppresssVersionError is true, shows a modal error with an OK button before
                    // false is returned.
                    result = priv.PrivAllModules.Version >= 11;

                    if (!result && !SuppresssVersionError)

                    {

                        ShowMessage.Error(rcLabCommon.PlanContrl11gLaterOnly, rcLabCommon.ConnectionNotAllowed, MessageBoxButtons.OK);

                    }

                }

            }

            else

            {

                result = true; //current session is null or is not Base Line session, return true

            }

            return result;

        }



        /// <summary>
        /// Maps a UI action to its command name. Most cases return the action's own name, but some
        /// differ: LabBatchRunAuto gives "LabGaussianExeOrder" and LabSaveLab gives
        /// "LabSaveScenarios". Unmapped actions return an empty string rather than throwing.
        /// </summary>
        public static string ToCommandName(TLabUIActions aTLabUIActions)

        {

            switch (aTLabUIActions)

            {

                case TLabUIActions.LabImportLabFromOptQ:

                    return "LabImportLabFromOptQ";



                case TLabUIActions.LabCreateNewLab:

                    return "LabCreateNewLab";



                case TLabUIActions.LabGetScenarioVirtualPlan:

                    return "LabGetScenarioVirtualPlan";



                case TLabUIActions.LabGetScenarioPlan:

                    return "LabGetScenarioPlan";



                case TLabUIActions.LabRefreshAllPlan:

                    return "LabRefreshAllPlan";



                case TLabUIActions.LabFillMissingPlan:

                    return "LabFillMissingPlan";



                case TLabUIActions.LabCTRFillPlan:

                    return "LabCTRFillPlan";



                case TLabUIActions.LabLoadLab:

                    return "LabLoadLab";



                case TLabUIActions.LabPauseSession:

                    return "LabPauseSession";



                case TLabUIActions.LabResumeSession:

                    return "LabResumeSession";



                case TLabUIActions.LabLoadScenarioDetail:

                    return "LabLoadScenarioDetail";



                case TLabUIActions.LabGetSQLRelatedDBObj:

                    return "LabGetSQLRelatedDBObj";



                // Both scenario edits share one command name, so the name alone cannot tell them
                // apart.
                case TLabUIActions.LabModifyScenario:

                case TLabUIActions.LabModifyScenarioComment:

                    return "LabModifyScenario";



                case TLabUIActions.LabModifyIndex:

                    return "LabModifyIndex";



                case TLabUIActions.LabModifyIndexStatus:

                    return "LabModifyIndexStatus";



                case TLabUIActions.LabNewIndex:

                    return "LabNewIndex";



                case TLabUIActions.LabAddIndex:

                    return "LabAddIndex";



                case TLabUIActions.LabDeleteIndex:

                    return "LabDeleteIndex";



                case TLabUIActions.LabUnlinkIndex:

                    return "LabUnlinkIndex";



                // Both optimize variants map to "LabOptimizing".
                case TLabUIActions.LabOptimize:

                case TLabUIActions.LabOptimizeAndIndexOptimizeStage:

                    return "LabOptimizing";



                case TLabUIActions.LabGenBaseline:

                    return "LabGenBaseline";



                case TLabUIActions.LabSetConnection:

                    return "LabSetConnection";



                // The bind-variable actions use shortened names: modify gives LabBindVarMod, and
                // the plain and with-execution requests give LabBindVarReq and
                // LabBindVarReqWithExeSQL.
                case TLabUIActions.LabModifyBindVarList:

                    return "LabBindVarMod";



                case TLabUIActions.LabSetDefaultBindVar:

                    return "LabSetDefaultBindVar";



                case TLabUIActions.LabGetBindVarList:

                    return "LabBindVarReq";



                case TLabUIActions.LabGetBindVarListWithExeSQL:

                    return "LabBindVarReqWithExeSQL";



                case TLabUIActions.LabCaptureBindVars:

                    return "LabCaptureBindVars";



                case TLabUIActions.LabCaptureBindVarsAll:

                    return "LabCaptureBindVarsAll";



                // The four execution commands spell "Execut" without a final e. Anything matching
                // on these names must use the exact strings returned here.
                case TLabUIActions.LabExecuteSQL:

                    return "LabExecutScenarios";



                case TLabUIActions.LabExecuteSpecialSQL:

                    return "LabExecutSpecialScenarios";



                case TLabUIActions.LabMultiBindSetExecuteScenarios:

                    return "LabMultiBindSetExecutScenarios";



                case TLabUIActions.LabMultiBindSetExecuteSpecialScenarios:

                    return "LabMultiBindSetExecutSpecialScenarios";



                case TLabUIActions.LabGetListOfLab:

                    return "LabGetListOfLab";



                case TLabUIActions.LabChangeScenarioStatus:

                    return "LabChangeScenarioStatus";



                case TLabUIActions.LabBatchRunAuto:

                    return "LabGaussianExeOrder";



                case TLabUIActions.LabDeleteScenario:

                    return "LabDeleteScenario";



                case TLabUIActions.LabSaveLab:

                    return "LabSaveScenarios";



                case TLabUIActions.LabPerformValidation:

                    return "LabPerformValidation";



                case TLabUIActions.LabCheckValidScenario:

                    return "LabCheckValidScenario";



                case TLabUIActions.LabDeleteLab:

                    return "LabDeleteLab";



                case TLabUIActions.LabCloseLab:

                    return "LabCloseLab";



                case TLabUIActions.LabModifyLab:

                    return "LabModifyLab";



                case TLabUIActions.LabAutoOptimize:

                    return "LabAutoOptimize";



                // This command name does not follow the Lab prefix used by the surrounding cases.
                case TLabUIActions.LabAutoAnalyze:

                    return "PEpGenerateXPlan";



                case TLabUIActions.LabAutoBaseline:

                    return "LabAutoGenBaseline";



                case TLabUIActions.LabAutoOptimizeAbortOneOfTheExecution:

                    return "LabAbortOptimizeExecution";



                case TLabUIActions.LabAutoBaselineAbortOneOfTheExecution:

                    return "LabAbortGenBaselineExecution";



                case TLabUIActions.LabBatchExecuteSQL:

                    return "LabBatchExeScenario";



                // Index advice and the index stage of optimize-and-index share one name.
                case TLabUIActions.LabIndexAdvice:

                case TLabUIActions.LabOptimizeAndIndexIndexStage:

                    return "LabIndexAdvice";



                case TLabUIActions.LabRequestTablespace:

                    return "LabRequestTablespace";



                case TLabUIActions.LabModifyTablespace:

                    return "LabModifyTablespace";



                case TLabUIActions.LabCreateUserDefinedAlternative:

                    return "LabCreateUserDefinedAlternative";



                // Both restart variants return LabReuseLab; the name does not carry the
                // keep-or-clear choice.
                case TLabUIActions.LabRestartLabKeepOriginal:

                case TLabUIActions.LabRestartLabClearOriginal:

                    return "LabReuseLab";



                case TLabUIActions.LabGetBestPractices:

                    return "LabGetBestPractices";



                case TLabUIActions.LabGenerateBestPractices:

                    return "LabGenerateBestPractices";



                case TLabUIActions.LabSaveBestPracticesSQLText:

                    return "LabSaveBestPracticesSQLText";



                case TLabUIActions.LabGetSessionParameter:

                    return "LabGetSessionParameter";



                case TLabUIActions.LabSetSessionParameter:

                    return "LabSetSessionParameter";



                case TLabUIActions.LabGetOutlineCategory:

                    return "LabGetOutlineCategory";



                case TLabUIActions.LabFormat:

                    return "LabFormat";



                case TLabUIActions.LabGetAllScenariosInfo:

                    return "LabGetAllScenariosInfo";



                case TLabUIActions.LabGetListOfScenarios:

                    return "LabListOfScenarios";



                case TLabUIActions.LabInitDeployOutline:

                    return "LabInitDeployOutline";



                case TLabUIActions.LabDeployOutline:

                    return "LabDeployOutline";



                case TLabUIActions.LabGetIDOfScenariosWithoutActualPlan:

                    return "LabGetIDOfScenariosWithoutActualPlan";



                case TLabUIActions.LabSetBestAltForOptQ:

                    return "LabSetBestAltForOptQ";



                case TLabUIActions.LabRebarDataIntegration:

                    return "LabRebarDataIntegration";



                case TLabUIActions.LabRefreshDescDetail:

                    return "LabRefreshDescDetail";



                case TLabUIActions.LabRequestPlanBaselineSQLHandle:

                    return "LabRequestPlanBaselineSQLHandle";



                case TLabUIActions.LabDeployBaseline:

                    return "LabDeployBaseline";



                case TLabUIActions.LabBaselineScript:

                    return "LabBaselineScript";



                // Returns LabGetDeployDetail, which is not the action's own name.
                case TLabUIActions.LabGetDeployBaselineDetail:

                    return "LabGetDeployDetail";



                case TLabUIActions.LabModifyTestRunCriteria:

                    return "LabModifyTestRunCriteria";



                case TLabUIActions.LabModifyTestRunCurrentCriteria:

                    return "LabModifyTestRunCurrentCriteria";



                case TLabUIActions.LabModifyMultiBindSetTestRunCriteria:

                    return "LabModifyMultiBindSetTestRunCriteria";



                case TLabUIActions.LabGetTestRunCriteria:

                    return "LabGetTestRunCriteria";



                case TLabUIActions.LabGetMultiBindSetTestRunCriteria:

                    return "LabGetMultiBindSetTestRunCriteria";



                case TLabUIActions.LabGetLastMultiBindSetTestRunCriteria:

                    return "LabGetLastMultiBindSetTestRunCriteria";



                case TLabUIActions.LabGetTestRunCurrentCriteria:

                    return "LabGetTestRunCurrentCriteria";



                case TLabUIActions.LabModifyMultiBindSetTestRunCurrentCriteria:

                    return "LabModifyMultiBindSetTestRunCurrentCriteria";



                case TLabUIActions.LabGetMultiBindSetTestRunCurrentCriteria:

                    return "LabGetMultiBindSetTestRunCurrentCriteria";



                case TLabUIActions.LabRenameScenario:

                    return "LabRenameScenario";



                case TLabUIActions.LabSQLTranslationDeploy:

                    return "LabSQLTranslationDeploy";



                case TLabUIActions.LabSQLTranslationCreateProfile:

                    return "LabSQLTranslationCreateProfile";



                case TLabUIActions.LabSQLTranslationGetProfiles:

                    return "LabSQLTranslationGetProfiles";



                case TLabUIActions.LabGetExplanPlanFromTxt:

                    return "LabGetExplanPlanFromTxt";



                case TLabUIActions.LabSQLTranslationMatchExistingTranslation:

                    return "LabSQLTranslationMatchExistingTranslation";



                //#################################################################

                // CTR cmd

                //#################################################################

                case TLabUIActions.LabCTRSetupSQLSaveSelection:

                    return "LabCTRSetupSQLSaveSelection";



                case TLabUIActions.LabCTRSetupSQLLoadSelection:

                    return "LabCTRSetupSQLLoadSelection";



                // From here on, apart from two literal strings, names come from ConstLabCommon
                // constants, whose values are kept in that class.
                case TLabUIActions.LabCTRSetupBindSaveBindSets:

                    return ConstLabCommon.UIAction_LabCTRSetupBindSaveBindSets;



                case TLabUIActions.LabCTRSetupBindLoadBindSets:

                    return ConstLabCommon.UIAction_LabCTRSetupBindLoadBindSets;



                case TLabUIActions.LabCTRSetupWizardSaveSettings:

                    return ConstLabCommon.UIAction_LabCTRSetupWizardSaveSettings;



                case TLabUIActions.LabCTRSetupWizardLoadSettings:

                    return ConstLabCommon.UIAction_LabCTRSetupWizardLoadSettings;



                case TLabUIActions.LabCTRBatchRunAuto:

                    return ConstLabCommon.UIAction_LabCTRBatchRunAuto;



                case TLabUIActions.LabCTRTestRun:

                    return ConstLabCommon.UIAction_LabCTRTestRun;



                case TLabUIActions.LabCTRResultLoadResult:

                    return ConstLabCommon.UIAction_LabCTRResultLoadResult;



                case TLabUIActions.LabCTRResultLoadResultDetail:

                    return ConstLabCommon.UIAction_LabCTRResultLoadResultDetail;



                case TLabUIActions.LabCTRResultSaveGoal:

                    return ConstLabCommon.UIAction_LabCTRResultSaveGoal;



                case TLabUIActions.LabCTRAbortOneOfTheExecution:

                    return ConstLabCommon.UIAction_LabCTRAbortOneOfTheExecution;



                case TLabUIActions.LabCTRSaveStage:

                    return ConstLabCommon.UIAction_LabCTRSaveStage;



                case TLabUIActions.LabCTRLoadStage:

                    return ConstLabCommon.UIAction_LabCTRLoadStage;



                case TLabUIActions.LabCTRChangeBindSetStatus:

                    return ConstLabCommon.UIAction_LabCTRChangeBindSetStatus;



                case TLabUIActions.LabGetBindVarDataTypes:

                    return ConstLabCommon.UIAction_LabGetBindVarDataTypes;



                case TLabUIActions.LabCTRMultiBindVarSetsSnapshot:

                    return ConstLabCommon.UIAction_LabCTRMultiBindVarSetsSnapshot;



                case TLabUIActions.LabCTRMultiBindVarSetsCommit:

                    return ConstLabCommon.UIAction_LabCTRMultiBindVarSetsCommit;



                case TLabUIActions.LabCTRMultiBindVarSetsRollback:

                    return ConstLabCommon.UIAction_LabCTRMultiBindVarSetsRollback;



                case TLabUIActions.LabCTRSetupWizardCheckChange:

                    return ConstLabCommon.UIAction_LabCTRSetupWizardCheckChange;



                case TLabUIActions.LabCTRIsEmptyScenarios:

                    return ConstLabCommon.UIAction_LabCTRIsEmptyScenarios;



                case TLabUIActions.LabCTRIsEmptyBindSets:

                    return ConstLabCommon.UIAction_LabCTRIsEmptyBindSets;



                case TLabUIActions.LabCTRConfirmedClearSQLSelection:

                    return ConstLabCommon.UIAction_LabCTRConfirmedClearSQLSelection;



                case TLabUIActions.LabCTRSaveUserData:

                    return ConstLabCommon.UIAction_LabCTRSaveUserData;



                case TLabUIActions.LabCTRLoadUserData:

                    return ConstLabCommon.UIAction_LabCTRLoadUserData;



                case TLabUIActions.LabSaveRewriteSettings:

                    return ConstLabCommon.UIAction_LabSaveRewriteSettings;



                // Any action not listed yields an empty string, not an exception.
                default:

                    return "";

            }

        }



        /// <summary>
        /// Session-level key: a list holding just the session ID, or an empty list for a null
        /// session.
        /// </summary>
        public static List<string> ToKey(TuningSession aTS)

        {

            // Capacity 0 only sizes the initial buffer; the list still grows on Add.
            List<string> retval = new List<string>(0);



            if (aTS != null)

            {

                retval.Add(aTS.SessionID);

            }



            return retval;

        }



        /// <summary>
        /// Delegates with the scenario's ID. A null scenario throws NullReferenceException here,
        /// before any check runs.
        /// </summary>
        public static List<string> ToKey(TuningSession aTS, Scenario aScen)

        {

            return ToKey(aTS, aScen.ScenarioID);

        }



        /// <summary>
        /// The key is [SessionID, scenario ID as text]. A null session or a negative ID gives an
        /// empty list, while ID 0 is accepted. Example: session "S" with ID 7 gives ["S", "7"].
        /// </summary>
        public static List<string> ToKey(TuningSession aTS, int aScenID)

        {

            List<string> retval = new List<string>(0);



            if ((aTS != null) &&

               (aScenID > -1))

            {

                retval.Add(aTS.SessionID);

                retval.Add(aScenID.ToString());

            }



            return retval;

        }



        /// <summary>
        /// Adds the sub ID as a third part. Only the scenario ID is range-checked, so a sub ID of
        /// -1 becomes "-1".
        /// </summary>
        public static List<string> ToKey(TuningSession aTS, int aScenID, int aSubID)

        {

            List<string> retval = new List<string>(0);



            if ((aTS != null) &&

               (aScenID > -1))

            {

                retval.Add(aTS.SessionID);

                retval.Add(aScenID.ToString());

                retval.Add(aSubID.ToString());

            }



            return retval;

        }



        /// <summary>
        /// One key per scenario, in enumeration order. A null session or list gives an empty outer
        /// list. A scenario with a negative ID still adds an entry, but that entry is an empty
        /// inner list.
        /// </summary>
        public static List<List<string>> ToKey(TuningSession aTS, IEnumerable<Scenario> aScenList)

        {

            List<List<string>> retval = new List<List<string>>(0);



            if ((aTS != null) &&

               (aScenList != null))

            {

                foreach (Scenario currentScen in aScenList)

                {

                    retval.Add(ToKey(aTS, currentScen));

                }

            }



            return retval;

        }



        /// <summary>
        /// Same as the scenario-list overload, working from raw IDs.
        /// </summary>
        public static List<List<string>> ToKey(TuningSession aTS, IEnumerable<int> aScenIDList)

        {

            List<List<string>> retval = new List<List<string>>(0);



            if ((aTS != null) &&

               (aScenIDList != null))

            {

                foreach (int currentScenID in aScenIDList)

                {

                    retval.Add(ToKey(aTS, currentScenID));

                }

            }



            return retval;

        }



        /// <summary>
        /// Wraps a single key in a one-element key list and forwards.
        /// </summary>
        public static ConcurrentSearchingRtn Concurrent(TConcurrentManipulation aCM, List<string> aKey, object aAction, object aStatus, ConcurrentAction aConcurrentAction)

        {

            return Concurrent(aCM, new List<List<string>>(new List<string>[] { aKey }), aAction, aStatus, aConcurrentAction);

        }



        /// <summary>
        /// Supplies a scratch hit list that the caller never sees, then forwards.
        /// </summary>
        public static ConcurrentSearchingRtn Concurrent(TConcurrentManipulation aCM, List<List<string>> aKeys, object aAction, object aStatus, ConcurrentAction aConcurrentAction)

        {

            List<TConcurrentSearchingObj> HitCollection = new List<TConcurrentSearchingObj>(0);

            return Concurrent(aCM, aKeys, aAction, aStatus, aConcurrentAction, ref HitCollection);

        }



        /// <summary>
        /// Runs a concurrency check for every key with the same action and status. The loop repeats
        /// only for ConcurrentAction.Retry, and only while the first search object reports
        /// AlreadyInProcess or AllreadyDone; later entries are not inspected. This method does not
        /// wait between passes. It returns the result of the last Invoke, and that pass's list is
        /// left in aSearchingObjList.
        /// </summary>
        public static ConcurrentSearchingRtn Concurrent(TConcurrentManipulation aCM, List<List<string>> aKeys, object aAction, object aStatus, ConcurrentAction aConcurrentAction, ref List<TConcurrentSearchingObj> aSearchingObjList)

        {

            ConcurrentSearchingRtn retval = ConcurrentSearchingRtn.None;

            //While reloading this is empty, but it also may be empty for other reasons, use recursion here.

            do

            {

                // Fresh search objects are built on each pass, because Invoke takes the list by
                // reference and may change or replace it.
                aSearchingObjList = new List<TConcurrentSearchingObj>(0);



                foreach (List<string> currentKey in aKeys)

                {

                    // Every key gets the same action and status; only the key differs between
                    // entries.
                    TConcurrentObj input = new TConcurrentObj(currentKey, aAction, aStatus);



                    // aConcurrentAction determines what we'll do if this concurrency search comes back positive.

                    aSearchingObjList.Add(new TConcurrentSearchingObj(input, aConcurrentAction));

                }



                // The Count > 0 part of the loop test guards the [0] index when aKeys was empty or
                // Invoke leaves the list empty, and an empty list ends the loop.
                retval = aCM.Invoke(ref aSearchingObjList);

            }while (aSearchingObjList.Count > 0 && aConcurrentAction == ConcurrentAction.Retry &&

                    (aSearchingObjList[0].HitConcurrentRuleRtn == ConcurrentSearchingRtn.AlreadyInProcess ||

                    aSearchingObjList[0].HitConcurrentRuleRtn == ConcurrentSearchingRtn.AllreadyDone));



            return retval;

        }



        /// <summary>
        /// Checks CheckScenarioAbortable for this scenario's key using ConcurrentAction.Error, so
        /// there is no retry. Any result other than None counts as abortable.
        /// </summary>
        public static bool CanAbortScenarioAccordingToConcurrent(TConcurrentManipulation aCM, TuningSession ts, Scenario s)

        {

            return Concurrent(aCM, ToKey(ts, s), TLabProcessing.CheckScenarioAbortable, null, ConcurrentAction.Error) != ConcurrentSearchingRtn.None;

        }



        /// <summary>
        /// Same pattern for CheckAlreadyAborting, with the action chosen by the caller; Retry can
        /// loop as described in Concurrent. A negative ID gives an empty key.
        /// </summary>
        public static bool AlreadyAbortingAccordingToConcurrent(TConcurrentManipulation aCM, TuningSession ts, int ScenarioID, ConcurrentAction conAction)

        {

            return Concurrent(aCM, ToKey(ts, ScenarioID), TLabProcessing.CheckAlreadyAborting, null, conAction) != ConcurrentSearchingRtn.None;

        }



        /// <summary>
        /// Scenario variant of the already-aborting check.
        /// </summary>
        public static bool AlreadyAbortingAccordingToConcurrent(TConcurrentManipulation aCM, TuningSession ts, Scenario s, ConcurrentAction conAction)

        {

            return Concurrent(aCM, ToKey(ts, s), TLabProcessing.CheckAlreadyAborting, null, conAction) != ConcurrentSearchingRtn.None;

        }



        /// <summary>
        /// Session-level variant: the key holds only the session ID.
        /// </summary>
        public static bool AlreadyAbortingAccordingToConcurrent(TConcurrentManipulation aCM, TuningSession ts, ConcurrentAction conAction)

        {

            return Concurrent(aCM, ToKey(ts), TLabProcessing.CheckAlreadyAborting, null, conAction) != ConcurrentSearchingRtn.None;

        }



        /// <summary>
        /// Joins the parts with no separator, so different keys can give the same text: ["S1","23"]
        /// and ["S12","3"] both give "S123". An empty key gives an empty string.
        /// </summary>
        public static string KeyToString(List<string> aKey)

        {

            StringBuilder sb = new StringBuilder();



            foreach (string current in aKey)

            {

                sb.Append(current);

            }



            return sb.ToString();

        }



        public static string KeyToString(TuningSession ts, Scenario s)

        {

            // Gives the same text as KeyToString(ToKey(ts, s)) for a non-negative scenario ID.
            // Unlike ToKey it does no null or range check, so a null ts or s throws
            // NullReferenceException.
            return ts.SessionID + s.ScenarioID;

        }



        /// <summary>
        /// Maps a status to its resource text. Statuses not listed return an empty string, which
        /// GetStatusString and GetDisplayTextByScenarioStatus pass through unchanged.
        /// </summary>
        public static string TLabStatusToString(TLabScenarioStatus aLS)

        {

            switch (aLS)

            {

                case TLabScenarioStatus.AutoOptExecEnd:

                    return rcTuningLab.TLabStatus_AutoOptExecEnd;



                case TLabScenarioStatus.AutoOptExecEndRunSQL:

                    return rcTuningLab.TLabStatus_AutoOptExecEndRunSQL;



                case TLabScenarioStatus.AutoOptExecPostProcess_GetStat:

                    return rcTuningLab.TLabStatus_AutoOptExecPostProcess_GetStat;



                case TLabScenarioStatus.AutoOptExecPostProcess_Rollback:

                    return rcTuningLab.TLabStatus_AutoOptExecPostProcess_Rollback;



                case TLabScenarioStatus.AutoOptExecPreProcess_CheckStat:

                    return rcTuningLab.TLabStatus_AutoOptExecPreProcess_CheckStat;



                case TLabScenarioStatus.AutoOptExecPreProcess_FlushBuffer:

                    return rcTuningLab.TLabStatus_AutoOptExecPreProcess_FlushBuffer;



                case TLabScenarioStatus.AutoOptExecProgress:

                    return rcTuningLab.TLabStatus_AutoOptExecProgress;



                case TLabScenarioStatus.AutoOptExecStartRunSQL:

                    return rcTuningLab.TLabStatus_AutoOptExecStartRunSQL;



                case TLabScenarioStatus.AutoOptExeError:

                    return rcTuningLab.TLabStatus_AutoOptExeError;



                case TLabScenarioStatus.AutoOptExecAborted:

                    return rcTuningLab.TLabStatus_AutoOptExecAborted;



                case TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted:

                    return rcTuningLab.TLabStatus_AutoOptExecutingAbortedBeforeStarted;



                case TLabScenarioStatus.AutoOptExecAborting:

                    return rcTuningLab.TLabStatus_AutoOptExecAborting;



                case TLabScenarioStatus.AutoOptExecutingAbortingBeforeStarted:

                    return rcTuningLab.TLabStatus_AutoOptExecutingAbortingBeforeStarted;



                case TLabScenarioStatus.AutoOptExecutionAbortedExceedBenchmark:

                    return rcTuningLab.TLabStatus_AutoOptExecutionAbortedExceedBenchmark;



                case TLabScenarioStatus.AutoOptExecutionAbortingExceedBenchmark:

                    return rcTuningLab.TLabStatus_AutoOptExecutionAbortingExceedBenchmark;



                case TLabScenarioStatus.AutoOptExecWaitingToStart:

                    return rcTuningLab.TLabStatus_AutoOptExecWaitingToStart;



                case TLabScenarioStatus.DetectingBindVars:

                    return rcTuningLab.TLabStatus_DetectingBindVar;



                case TLabScenarioStatus.DetectingBindVarsDone:

                    return rcTuningLab.TLabStatus_DetectingBindVarsDone;



                case TLabScenarioStatus.DetectingBindVarsError:

                    return rcTuningLab.TLabStatus_DetectingBindVarsError;



                case TLabScenarioStatus.ExecTestRunCriteriaNotFit:

                    return rcTuningLab.TLabStatus_ExcludedDueToTestRunSettings;



                case TLabScenarioStatus.ExecEnd:

                    return rcTuningLab.TLabStatus_ExecEnd;



                case TLabScenarioStatus.ExecEndRunSQL:

                    return rcTuningLab.TLabStatus_ExecEndRunSQL;



                case TLabScenarioStatus.ExecPostProcess_GetStat:

                    return rcTuningLab.TLabStatus_ExecPostProcess_GetStat;



                case TLabScenarioStatus.ExecPostProcess_Rollback:

                    return rcTuningLab.TLabStatus_ExecPostProcess_Rollback;



                case TLabScenarioStatus.ExecPreProcess_CheckStat:

                    return rcTuningLab.TLabStatus_ExecPreProcess_CheckStat;



                case TLabScenarioStatus.ExecPreProcess_FlushBuffer:

                    return rcTuningLab.TLabStatus_ExecPreProcess_FlushBuffer;



                case TLabScenarioStatus.ExecProgress:

                    return rcTuningLab.TLabStatus_ExecProgress;



                case TLabScenarioStatus.ExecStartRunSQL:

                    return rcTuningLab.TLabStatus_ExecStartRunSQL;



                case TLabScenarioStatus.ExecAborted:

                    return rcTuningLab.TLabStatus_ExecAborted;



                case TLabScenarioStatus.ExecutingAbortedBeforeStarted:

                    return rcTuningLab.TLabStatus_ExecutingAbortedBeforeStarted;



                case TLabScenarioStatus.ExecAborting:

                    return rcTuningLab.TLabStatus_ExecAborting;



                case TLabScenarioStatus.ExecutingAbortingBeforeStarted:

                    return rcTuningLab.TLabStatus_ExecutingAbortingBeforeStarted;



                case TLabScenarioStatus.ExecutionAbortedExceedBenchmark:

                    return rcTuningLab.TLabStatus_ExecutionAbortedExceedBenchmark;



                case TLabScenarioStatus.ExecutionAbortingExceedBenchmark:

                    return rcTuningLab.TLabStatus_ExecutionAbortingExceedBenchmark;



                // This status takes its text from the CTR grid resources rather than from the TLab
                // status resources.
                case TLabScenarioStatus.ExecutionTerminationCriteriaBreak:

                    return rcCTR.Grid_Popup_NotTested;



                case TLabScenarioStatus.ExecWaitingToStart:

                    return rcTuningLab.TLabStatus_ExecWaitingToStart;



                case TLabScenarioStatus.ExeError:

                    return rcTuningLab.TLabStatus_ExeError;



                case TLabScenarioStatus.GettingPlan:

                    return rcTuningLab.TLabStatus_GettingPlan;



                case TLabScenarioStatus.GetPlanDone:

                    return rcTuningLab.TLabStatus_GetPlanDone;



                case TLabScenarioStatus.GetPlanError:

                    return rcTuningLab.TLabStatus_GetPlanError;



                case TLabScenarioStatus.None:

                    return rcTuningLab.TLabStatus_None;



                case TLabScenarioStatus.WaitingForGetPlan:

                    return rcTuningLab.TLabStatus_WaitingForGetPlan;



                case TLabScenarioStatus.ExecutionResultMisMatch:

                    return rcTuningLab.TLabStatus_ExecutionResultMisMatch;



                case TLabScenarioStatus.AutoOptExecutionResultMisMatch:

                    return rcTuningLab.TLabStatus_AutoOptExecutionResultMisMatch;



                case TLabScenarioStatus.ConnectError:

                    return rcTuningLab.TLabStatus_ConnectError;



                //issue 379356: add new stopped status Stopped/Stopping when stop execution

                case TLabScenarioStatus.GetPlanStopped:

                // All stopped variants, GetPlanStopped included, share one Stopped text; the
                // stopping variants below share one Stopping text.
                case TLabScenarioStatus.ExecStopped:

                case TLabScenarioStatus.ExecutingStoppedBeforeStarted:

                case TLabScenarioStatus.AutoOptExecStopped:

                case TLabScenarioStatus.AutoOptExecutingStoppedBeforeStarted:

                    return rcTuningLab.TLabStatus_Stopped;



                case TLabScenarioStatus.ExecStopping:

                case TLabScenarioStatus.ExecutingStoppingBeforeStarted:

                case TLabScenarioStatus.AutoOptExecStopping:

                case TLabScenarioStatus.AutoOptExecutingStoppingBeforeStarted:

                    return rcTuningLab.TLabStatus_Stopping;



                default:

                    return string.Empty;

            }

        }



        /// <summary>
        /// True when every bit of target is also set in source. Example in bits: source 101 with
        /// target 100 gives true; with target 110 it gives false. A zero target always gives true.
        /// </summary>
        public static bool Is(TTablelistIndicator source, TTablelistIndicator target)

        {

            return (source & target) == target;

        }



        /// <summary>
        /// Returns a new value with target's bits added. The enum is a value type, so the caller's
        /// variable is unchanged and the result must be kept.
        /// </summary>
        public static TTablelistIndicator Set(TTablelistIndicator source, TTablelistIndicator target)

        {

            return source | target;

        }



        /// <summary>
        /// Clears target's bits; for example, 111 with target 010 gives 101.
        /// </summary>
        public static TTablelistIndicator Unset(TTablelistIndicator source, TTablelistIndicator target)

        {

            return source & ~(target);

        }



        /// <summary>
        /// True when the command is a T itself, or a TCommandWithCallerID whose ActionCommand is a
        /// T.
        /// </summary>
        public static bool IsActually<T>(object aCommand)

        {

            {

                // Checked first, so when T is TCommandWithCallerID any wrapper matches here
                // without looking inside.
                if (aCommand is T)

                {

                    return true;

                }



                // Only one level of wrapping is looked through. A null command matches neither
                // test and gives false.
                if (aCommand is TCommandWithCallerID)

                {

                    return ((TCommandWithCallerID)aCommand).ActionCommand is T;

                }



                return false;

            }

        }



        /// <summary>
        /// Unwraps a TCommandWithCallerID once and casts its ActionCommand to T; anything else is
        /// cast to T directly. Pairing this with IsActually&lt;T&gt; first avoids the cast failures
        /// below.
        /// </summary>
        public static T GetTheCommandPartOf<T>(object aCommandThatIsEitherAnEnumOrAnEnumInsideTCommandWithCallerID)

        {

            if (aCommandThatIsEitherAnEnumOrAnEnumInsideTCommandWithCallerID is TCommandWithCallerID)

            {

                // Casting through object lets the ActionCommand be unboxed to an enum T. A
                // mismatched type throws InvalidCastException, and a null value with a value-type
                // T throws NullReferenceException.
                return (T)(object)((TCommandWithCallerID)aCommandThatIsEitherAnEnumOrAnEnumInsideTCommandWithCallerID).ActionCommand;

            }

            else

            {

                return (T)aCommandThatIsEitherAnEnumOrAnEnumInsideTCommandWithCallerID;

            }

        }



        /// <summary>
        /// Serializes import details into a small XML document: a Section element holding an
        /// optional CDATA ID and a Task element. Any argument that is not a WFSImportOptQAltToLab
        /// gives an empty string.
        /// </summary>
        public static String OptQInfoToXML(object aOptQInfo)

        {

            String retVal = String.Empty;



            if (aOptQInfo is WFSImportOptQAltToLab)

            {

                WFSImportOptQAltToLab tmpOptQInfo = (WFSImportOptQAltToLab)aOptQInfo;



                StringBuilder sb = new StringBuilder();

                // The text is read from the builder only after this using block ends, when the
                // writer has been disposed and its output flushed.
                using (XmlWriter writer = XmlWriter.Create(sb, TXMLOperator.InterWriteSettings))

                {

                    writer.WriteStartDocument();

                    {

                        writer.WriteStartElement("Section");

                        {

                            // The Section ID element is left out when SectionID is empty.
                            if (tmpOptQInfo.SectionID != String.Empty)

                            {

                                writer.WriteStartElement("ID");

                                writer.WriteCData(tmpOptQInfo.SectionID);

                                writer.WriteEndElement();

                            }



                            // Task is always written, even when empty. Its ID appears only with a
                            // non-empty TaskID, and the Job child also needs ScannedSQLID other
                            // than -1; its id attribute is written through
                            // LabXML.WriteAttributeStringIfExist.
                            writer.WriteStartElement("Task");

                            {

                                if (tmpOptQInfo.TaskID != String.Empty)

                                {

                                    writer.WriteStartElement("ID");

                                    {

                                        writer.WriteCData(tmpOptQInfo.TaskID);

                                    }

                                    writer.WriteEndElement();



                                    if (tmpOptQInfo.ScannedSQLID != -1)

                                    {

                                        writer.WriteStartElement("Job");

                                        {

                                            LabXML.WriteAttributeStringIfExist(writer, "id", (object)tmpOptQInfo.ScannedSQLID);

                                        }

                                        writer.WriteEndElement();

                                    }

                                }

                            }

                            writer.WriteEndElement();

                        }

                        writer.WriteEndElement();

                    }

                }



                retVal = sb.ToString();

            }



            return retVal;

        }



        /// <summary>
        /// Extracts table-like objects from a DBObjects XML fragment. Null input is read as empty
        /// text. Empty text, or a document without a DBObjects node, returns an empty list.
        /// </summary>
        public static List<TTableObject> DescDetailToTables(String aXML)

        {

            List<TTableObject> retVal = new List<TTableObject>();



            using (XmlReader reader = XmlReader.Create(new System.IO.StringReader(aXML ?? String.Empty)))

            {

                if (!String.IsNullOrEmpty(aXML) && TXMLOperator.gotoNode(reader, "DBObjects"))

                {

                    do

                    {

                        if (reader.Name.Equals("Objects"))

                        {

                            // Each Objects element is read through its own subtree reader, so
                            // values found in one element do not carry into the next. Once the
                            // subtree is consumed, the outer reader continues from the end of that
                            // element.
                            XmlReader objectsReader = reader.ReadSubtree();



                            // initialise literals outside the loop

                            // we construct the right TTableObject type after the loop, so we must only push the last read of each of these

                            // on to the TTableObject in the loop.

                            String type = null;

                            // Schema and name start as empty strings, so an object without those
                            // children still yields a TTableObject with empty parts.
                            String schema = "";

                            String name = "";



                            do

                            {

                                // MoveToContent skips whitespace and other non-content nodes, so
                                // the element tests below see elements.
                                objectsReader.MoveToContent();



                                if (objectsReader.IsStartElement("Objects"))

                                {

                                    // The type comes from the attribute of the last Objects start
                                    // tag seen in this subtree, which is normally the element
                                    // itself.
                                    type = objectsReader.GetAttribute("type");

                                }



                                if (objectsReader.IsStartElement("Schema"))

                                {

                                    // Only the last Schema and the last Name found in the subtree
                                    // are kept.
                                    schema = TXMLOperator.readNodeValue(objectsReader);

                                }



                                if (objectsReader.IsStartElement("Name"))

                                {

                                    name = TXMLOperator.readNodeValue(objectsReader);

                                }

                            }

                            while (objectsReader.Read());



                            // we need to work with tables & materialized views

                            if ((type == "Table") || (type == "Materialize View"))

                            {

                                // The type must be exactly "Table" or "Materialize View", compared
                                // case-sensitively. Any other type is skipped, as is a missing
                                // attribute, which leaves type null.
                                retVal.Add(new TTableObject(name, schema));

                            }

                        }

                    } while (reader.Read());

                }

            }



            return retVal;

        }



        public static string EscapeUnicodeInRtf(string s, bool aTrailSpace)

        {

            string separator = aTrailSpace ? " " : "";



            StringBuilder escapedString = new StringBuilder();



            string str = s;

            foreach (char c in str)

            {

                // Convert.ToUInt32 on a char gives its code unit, so the number written is never
                // negative.
                if (c > 0x7F)

                    escapedString.Append(String.Format("\\u{0}?{1}", Convert.ToUInt32(c), separator));

                else

                    escapedString.Append(c);

            }



            return escapedString.ToString();

        }



        /// <summary>
        /// Two-step translation: the XML tag is renamed to a field name, and
        /// GetOptimizationGoalbyFieldName turns that into the enum. Example: "CPUTime" becomes
        /// "TotalCPU", then TOptimizationGoal.TotalCPU. An unknown tag maps to the empty field name
        /// and so to None. PlanCost and ExecutionStartTime have field names there but no tag here,
        /// so this method never returns them.
        /// </summary>
        public static TOptimizationGoal OptGoalXMLTagToOptGoal(string tag)

        {

            string retVal;

            switch (tag)

            {

                case "PhyRead":

                    {

                        retVal = "PhysicalRead";

                        break;

                    }

                case "LogRead":

                    {

                        retVal = "LogicalRead";

                        break;

                    }

                case "CPUTime":

                    {

                        retVal = "TotalCPU";

                        break;

                    }

                case "ParseCPU":

                    {

                        retVal = "ParseCPU";

                        break;

                    }

                case "ParseElapsed":

                    {

                        retVal = "ParseElap";

                        break;

                    }

                case "Sorts":

                    {

                        retVal = "SortsInMem";

                        break;

                    }

                case "TempSeg":

                    {

                        retVal = "TempSeg";

                        break;

                    }

                case "SortRows":

                    {

                        retVal = "SortRow";

                        break;

                    }

                case "RowIDGets":

                    {

                        retVal = "RowidGet";

                        break;

                    }

                case "ScanGets":

                    {

                        retVal = "ScanGet";

                        break;

                    }

                case "ChainedGets":

                    {

                        retVal = "ChainedGets";

                        break;

                    }

                case "ScanRows":

                    {

                        retVal = "ScanRow";

                        break;

                    }

                case "ScanShort":

                    {

                        retVal = "ScanShort";

                        break;

                    }

                case "ScanLong":

                    {

                        retVal = "ScanLong";

                        break;

                    }

                case "ConsistentChanges":

                    {

                        retVal = "ConsistentChanges";

                        break;

                    }

                case "ConsistentGets":

                    {

                        retVal = "ConsistentGets";

                        break;

                    }

                case "ParseExeFetchTot":

                    {

                        retVal = "ParseExeFetchTotal";

                        break;

                    }

                case "TraceCPU":

                    {

                        retVal = "TraceCPU";

                        break;

                    }

                case "TraceOther":

                    {

                        retVal = "TraceOther";

                        break;

                    }

                case "Network":

                    {

                        retVal = "Network";

                        break;

                    }

                // The tag is "I_O", with an underscore, and maps to the field name "IO".
                case "I_O":

                    {

                        retVal = "IO";

                        break;

                    }

                case "Buffer":

                    {

                        retVal = "Buffer";

                        break;

                    }

                case "Lock":

                    {

                        retVal = "Lock";

                        break;

                    }

                case "WaitsTotal":

                    {

                        retVal = "WaitsTotal";

                        break;

                    }

                case "WaitOther":

                    {

                        retVal = "WaitOther";

                        break;

                    }

                case "TotRowsProcessed":

                    {

                        retVal = "TotalRowProcessed";

                        break;

                    }

                case "TracePhyReads":

                    {

                        retVal = "TracePhysicalRead";

                        break;

                    }

                case "TraceLogReads":

                    {

                        retVal = "TraceLogicalRead";

                        break;

                    }

                case "Optimizer":

                    {

                        retVal = "Optimizer";

                        break;

                    }

                case "CursorMisses":

                    {

                        retVal = "CurMisses";

                        break;

                    }

                case "FirstRowElaps":

                    {

                        retVal = "FirstRowElapsed";

                        break;

                    }

                case "TotalElaps":

                    {

                        retVal = "TotalElapsedTime";

                        break;

                    }

                default:

                    {

                        retVal = "";

                        break;

                    }

            }

            return GetOptimizationGoalbyFieldName(retVal);

        }



        /// <summary>
        /// Matches field names exactly and case-sensitively. Anything not listed, including an
        /// empty or null name, gives None. Some names differ from the enum member: "CurMisses"
        /// gives CursorMisses, and "StartExecution" gives ExecutionStartTime.
        /// </summary>
        public static TOptimizationGoal GetOptimizationGoalbyFieldName(string aFieldName)

        {

            TOptimizationGoal retVal = TOptimizationGoal.None;



            switch (aFieldName)

            {

                case "Buffer":

                    {

                        retVal = TOptimizationGoal.Buffer;

                        break;

                    }

                case "ChainedGets":

                    {

                        retVal = TOptimizationGoal.ChainedGets;

                        break;

                    }

                case "CurMisses":

                    {

                        retVal = TOptimizationGoal.CursorMisses;

                        break;

                    }

                case "FirstRowElapsed":

                    {

                        retVal = TOptimizationGoal.FirstRowElapsed;

                        break;

                    }

                case "IO":

                    {

                        retVal = TOptimizationGoal.IO;

                        break;

                    }

                case "WaitsTotal":

                    {

                        retVal = TOptimizationGoal.WaitsTotal;

                        break;

                    }

                case "Lock":

                    {

                        retVal = TOptimizationGoal.Lock;

                        break;

                    }

                case "LogicalRead":

                    {

                        retVal = TOptimizationGoal.LogicalRead;

                        break;

                    }

                case "ParseCPU":

                    {

                        retVal = TOptimizationGoal.ParseCPU;

                        break;

                    }

                case "ParseElap":

                    {

                        retVal = TOptimizationGoal.ParseElapsed;

                        break;

                    }

                case "ParseExeFetchTotal":

                    {

                        retVal = TOptimizationGoal.ParseExecuteFetchTotal;

                        break;

                    }

                case "PhysicalRead":

                    {

                        retVal = TOptimizationGoal.PhysicalRead;

                        break;

                    }

                case "RowidGet":

                    {

                        retVal = TOptimizationGoal.RowidGets;

                        break;

                    }

                case "ScanGet":

                    {

                        retVal = TOptimizationGoal.ScanGets;

                        break;

                    }

                case "ScanLong":

                    {

                        retVal = TOptimizationGoal.ScanLong;

                        break;

                    }

                case "ScanRow":

                    {

                        retVal = TOptimizationGoal.ScanRows;

                        break;

                    }

                case "ScanShort":

                    {

                        retVal = TOptimizationGoal.ScanShort;

                        break;

                    }

                case "SortRow":

                    {

                        retVal = TOptimizationGoal.SortRows;

                        break;

                    }

                case "SortsInMem":

                    {

                        retVal = TOptimizationGoal.SortsInMem;

                        break;

                    }

                case "TempSeg":

                    {

                        retVal = TOptimizationGoal.TempSeg;

                        break;

                    }

                case "TotalCPU":

                    {

                        retVal = TOptimizationGoal.TotalCPU;

                        break;

                    }

                case "TotalElapsedTime":

                    {

                        retVal = TOptimizationGoal.TotalElapsedTime;

                        break;

                    }

                case "TotalRowProcessed":

                    {

                        retVal = TOptimizationGoal.TotalRowsProcessed;

                        break;

                    }

                case "TraceCPU":

                    {

                        retVal = TOptimizationGoal.TraceCPU;

                        break;

                    }

                case "TraceLogicalRead":

                    {

                        retVal = TOptimizationGoal.TraceLogicalReads;

                        break;

                    }

                case "TraceOther":

                    {

                        retVal = TOptimizationGoal.TraceOther;

                        break;

                    }

                case "TracePhysicalRead":

                    {

                        retVal = TOptimizationGoal.TracePhysicalReads;

                        break;

                    }

                case "WaitOther":

                    {

                        retVal = TOptimizationGoal.WaitOther;

                        break;

                    }

                case "PlanCost":

                    {

                        retVal = TOptimizationGoal.PlanCost;

                        break;

                    }

                case "Optimizer":

                    {

                        retVal = TOptimizationGoal.Optimizer;

                        break;

                    }

                case "ConsistentChanges":

                    {

                        retVal = TOptimizationGoal.ConsistentChanges;

                        break;

                    }

                case "ConsistentGets":

                    {

                        retVal = TOptimizationGoal.ConsistentGets;

                        break;

                    }

                case "StartExecution":

                    {

                        retVal = TOptimizationGoal.ExecutionStartTime;

                        break;

                    }

            }

            return retVal;

        }



        /// <summary>
        /// Only five goals have a direct counterpart. TotalElapsedTime and every other goal, None
        /// included, map to TotalElapsedTime.
        /// </summary>
        public static OptimizationGoalType LabOptGoalToSQLLabOptGoal(TOptimizationGoal goal)

        {

            switch (goal)

            {

                case TOptimizationGoal.FirstRowElapsed:

                    return OptimizationGoalType.FirstRowElapsedTime;



                case TOptimizationGoal.PhysicalRead:

                    return OptimizationGoalType.PhysicalReads;



                case TOptimizationGoal.LogicalRead:

                    return OptimizationGoalType.LogicalReads;



                case TOptimizationGoal.TotalCPU:

                    return OptimizationGoalType.CPUTime;



                case TOptimizationGoal.TotalElapsedTime:

                default:

                    return OptimizationGoalType.TotalElapsedTime;

            }

        }



        /// <summary>
        /// Formats a time value for display. A null value, or any value whose text form is empty,
        /// gives an empty string; aValue + string.Empty turns null into "". Values that are neither
        /// TimeSpan nor DateTime also give an empty string.
        /// </summary>
        public static string GetFormatDateTimeStr(object aValue)

        {

            if (string.IsNullOrEmpty(aValue + string.Empty))

            {

                return string.Empty;

            }



            string resultResult = string.Empty;

            if (aValue is TimeSpan)

            {

                TimeSpan tempTS = (TimeSpan)aValue;

                // A negative span shows as blank rather than with a minus sign.
                if (tempTS < new TimeSpan(0, 0, 0, 0, 0))

                {

                    resultResult = string.Empty;

                }

                else

                {

                    resultResult = TOracleCommon.ConvertToFormateDateTimeStr(tempTS);

                }

            }

            else if (aValue is DateTime)

            {

                DateTime tempTime = (DateTime)aValue;

                // DateTime.Ticks is never negative, so every DateTime is formatted. Its full tick
                // count is formatted as a span, not as a calendar time.
                if (tempTime.Ticks >= 0)

                {

                    resultResult = TOracleCommon.ConvertToFormateDateTimeStr(new TimeSpan(tempTime.Ticks));

                }

            }



            return resultResult;

        }



        /// <summary>
        /// Formats one field of a scenario. TotalElapsedTime without an execution result is handled
        /// separately: an exceed time is shown as a lower bound through FormatStr_Greater. Failing
        /// that, an aborted run that cannot resume shows the time from start to abort the same way,
        /// and otherwise the field is blank.
        /// </summary>
        public static string GetFormatDateTimeStr(Scenario aSce, string aFieldName)

        {

            string resultStr = string.Empty;

            if (!aSce.HasExeResult && aFieldName == TOptimizationGoal.TotalElapsedTime.ToString())

            {

                if (aSce.HasExceedTime)

                {

                    resultStr = string.Format(rcLabCommon.FormatStr_Greater, GetFormatDateTimeStr(aSce.ExceedTime));

                }

                else if (aSce.HasAbortTime && !aSce.CanResumeExecute())

                {

                    // AbortedAt minus StartedAt. A negative difference formats as blank, leaving
                    // the FormatStr_Greater text around an empty value.
                    resultStr = string.Format(rcLabCommon.FormatStr_Greater, GetFormatDateTimeStr(aSce.AbortedAt - aSce.StartedAt));

                }

                else

                {

                    resultStr = string.Empty;

                }

            }

            else

            {

                // Every other case formats the field's stored value, which is blank unless that
                // value is a TimeSpan or DateTime.
                resultStr = GetFormatDateTimeStr(aSce.GetValueByFieldName(aFieldName));

            }

            return resultStr;

        }



        /// <summary>
        /// Builds the run-count text. Error statuses get an empty string. For other statuses, text
        /// is produced only when a run number is set and the scenario has an execution result.
        /// </summary>
        public static string GetNumberOfRunString(Scenario aScen)

        {

            string result = string.Empty;

            if (aScen != null)

            {

                int runnumber;



                switch (aScen.Status)

                {

                    //issue 389758 Cutting off on status error in History on the description optimaization report.

                    case TLabScenarioStatus.ConnectError:

                    case TLabScenarioStatus.GetPlanError:

                    case TLabScenarioStatus.DetectingBindVarsError:

                    case TLabScenarioStatus.ExeError:

                    case TLabScenarioStatus.AutoOptExeError:

                        break;

                    default:

                        //issue 389758 For the scenario is excuted error, the Executions should be removed.

                        runnumber = -1;

                        // RunNumber is preferred and NumberOfRun is the fallback; -1 in either
                        // means not set.
                        if (aScen.RunNumber != -1)

                        {

                            runnumber = aScen.RunNumber;

                        }

                        else if (aScen.NumberOfRun != -1)

                        {

                            runnumber = aScen.NumberOfRun;

                        }



                        if (runnumber != -1 && aScen.HasExeResult)

                        {

                            // Flush-buffer runs get the buffer-flushed text first, with the run
                            // count appended to it. Example: RunNumber -1, NumberOfRun 5, a result
                            // and FlushBuffer gives the flushed text followed by the run text
                            // built with 5.
                            if (aScen.RuntimeMethod == RuntimeMethod.FlushBuffer)

                            {

                                result = rcTestRunSettings.Grid_Cell_BufferFlushed;

                            }

                            result += string.Format(rcTestRunSettings.RunFor0Times, runnumber.ToDisplay());

                        }



                        break;

                }

            }

            return result;

        }



        /// <summary>
        /// Status text without detail hints. A null scenario gives an empty string.
        /// </summary>
        public static string GetStatusString(Scenario aScen)

        {

            string statusStr = "";

            if (aScen != null)

            {

                switch (aScen.Status)

                {

                    case TLabScenarioStatus.None:

                        statusStr = String.Empty;

                        break;



                    //for running statuses show 'Executing' only once the execution has started.

                    case TLabScenarioStatus.ExecStartRunSQL:

                    case TLabScenarioStatus.ExecProgress:

                    case TLabScenarioStatus.ExecEndRunSQL:

                    case TLabScenarioStatus.ExecPreProcess_CheckStat:

                    case TLabScenarioStatus.ExecPreProcess_FlushBuffer:

                    case TLabScenarioStatus.ExecPostProcess_GetStat:

                    case TLabScenarioStatus.ExecPostProcess_Rollback:



                    case TLabScenarioStatus.AutoOptExecStartRunSQL:

                    case TLabScenarioStatus.AutoOptExecProgress:

                    case TLabScenarioStatus.AutoOptExecEndRunSQL:

                    case TLabScenarioStatus.AutoOptExecPreProcess_CheckStat:

                    case TLabScenarioStatus.AutoOptExecPreProcess_FlushBuffer:

                    case TLabScenarioStatus.AutoOptExecPostProcess_GetStat:

                    case TLabScenarioStatus.AutoOptExecPostProcess_Rollback:

                        {

                            // Unlike GetDisplayTextByScenarioStatus, only the start time is
                            // checked; there is no elapsed-time test. A running status before
                            // execution starts stays empty.
                            if (aScen.StartExecution != LabXML.DefaultDateTime)

                            {

                                statusStr = rcLabCommon.Executing;

                            }

                            break;

                        }



                    default:

                        // Every status not listed above takes its mapped text, which is empty for
                        // statuses TLabStatusToString does not handle.
                        statusStr = TLabStatusToString(aScen.Status);

                        break;

                }

            }

            return statusStr;

        }



        /// <summary>

        /// This method is used for get value string for display by optimization goal.

        /// </summary>

        public static string GetValueStringByGoal(TOptimizationGoal aGoal, double aScenarioValue)

        {

            // Elapsed-time goals are clamped at zero, then the int cast truncates them to whole
            // units before formatting: -3.0 gives 0 and 1234.9 gives 1234. Every other goal uses
            // double.ToString with the current culture, so the decimal separator follows the
            // user's locale.
            string resultStr = string.Empty;

            switch (aGoal)

            {

                case TOptimizationGoal.TotalElapsedTime:

                case TOptimizationGoal.FirstRowElapsed:

                    if (aScenarioValue < 0)

                    {

                        aScenarioValue = 0;

                    }

                    resultStr = TOracleCommon.ConvertToFormateDateTimeStr((int)aScenarioValue);

                    break;

                default:

                    resultStr = aScenarioValue.ToString();

                    break;

            }

            return resultStr;

        }



        /// <summary>

        ///     Returns the display text of a specified Goal

        /// </summary>

        /// <param name="goal">Optimization Goal</param>

        public static string OptimizationGoalDisplayText(TOptimizationGoal goal)

        {

            // Delegates to frmResolutionReport, so the text is the same as that form produces for
            // the goal.
            return frmResolutionReport.OptimizationGoalToString(goal);

        }

    }

}
