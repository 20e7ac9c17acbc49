/*
 * Bit-flag helpers for TPlanFlag, plus the text shown beside a scenario's execution plan. Include,
 * IncludeAny, Set and Unset are plain mask operations, and the warning-panel builder uses them to
 * pick messages from the flag of the plan type being shown. The id overload looks up the scenario
 * and its flag, then hands off to the flag overload. That overload builds a warning or information
 * message plus an optional link hint and wraps both in a WarningPanel XML element.
 * GetCustomNoPlanMessage picks a reason text for when no actual (SGA) plan is available.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Queue.TuningLab;

namespace Quest.Tuning.Oracle.Queue
{
    public static class TPlanFlagHelper
    {
        public static bool IsExactly(TPlanFlag source, TPlanFlag target)
        {
            return source == target;
        }

        /// <summary>
        /// True only when every bit of target is set in source, so a combined target such as A | B
        /// needs both bits. A target of None (zero) is always included.
        /// </summary>
        public static bool Include(TPlanFlag source, TPlanFlag target)
        {
            return (source & target) == target;
        }

        /// <summary>
        /// Succeeds if any one target is fully included, and gives false when there are no targets.
        /// A single OR-ed value passed here is therefore tested for all of its bits, not for any of
        /// them.
        /// </summary>
        public static bool IncludeAny(TPlanFlag source, params TPlanFlag[] targets)
        {
            foreach (TPlanFlag target in targets)
            {
                if (TPlanFlagHelper.Include(source, target)) return true;
            }
            return false;
        }

        public static TPlanFlag Set(TPlanFlag source, TPlanFlag target)
        {
            return (source | target);
        }

        /// <summary>
        /// Clears target's bits and keeps every other bit of source.
        /// </summary>
        public static TPlanFlag Unset(TPlanFlag source, TPlanFlag target)
        {
            return (source & (~target));
        }

        public static bool HasPlanDifference(TPlanFlag flag)
        {
            return TPlanFlagHelper.Include(flag, TPlanFlag.DiffExplain) ||
                TPlanFlagHelper.Include(flag, TPlanFlag.DiffSGA) ||
                TPlanFlagHelper.Include(flag, TPlanFlag.DiffVirtual);
        }

        /// <summary>
        /// flag | t equals t only when flag has no bit outside the three Diff flags. The
        /// HasPlanDifference check also rules out a flag with none of them, such as None. DiffSGA
        /// alone passes, while DiffSGA combined with any bit outside t fails.
        /// </summary>
        public static bool OnlyHasPlanDifference(TPlanFlag flag)
        {
            TPlanFlag t = TPlanFlag.DiffExplain | TPlanFlag.DiffSGA | TPlanFlag.DiffVirtual;
            return TPlanFlagHelper.HasPlanDifference(flag) && TPlanFlagHelper.IsExactly((flag | t), t);
        }
        /// <summary>
        /// Picks the flag that matches the shown plan type, with EXPLAIN and any unlisted type
        /// falling back to ExplainPlanFlag. Scenario id 0 is treated as the original SQL. When no
        /// scenario has that id, both texts are empty and iswarningText is true.
        /// </summary>
        public static string GetPlanWarningPanelXML(TuningSession session, int id, Quest.Tuning.Common.TPlanType shownPlanType, bool suggest, out string warningText, out bool iswarningText)
        {
            TPlanFlag flag = TPlanFlag.None;
            Scenario scenario = session.GetScenarioById(id);
            if (scenario != null)
            {
                switch (shownPlanType)
                {
                    case global::Quest.Tuning.Common.TPlanType.VIRTUAL:
                        flag = scenario.VirtualPlanFlag;
                        break;
                    case global::Quest.Tuning.Common.TPlanType.SGA:
                        flag = scenario.SGAPlanFlag;
                        break;
                    case global::Quest.Tuning.Common.TPlanType.EXPLAIN:
                    default:
                        flag = scenario.ExplainPlanFlag;
                        break;
                }
                return GetPlanWarningPanelXML(session, flag, shownPlanType, (id == 0), scenario.SGAPlanBaselineInUse, scenario.SamePlanScenarios, suggest, out warningText, out iswarningText);
            }
            iswarningText = true;
            warningText = string.Empty;
            return string.Empty;
        }

        /// <summary>
        /// Takes one of two exclusive paths. If the flag records a modification or a deployment,
        /// the message describes that and the hint offers to refresh the plan. Otherwise the
        /// message reports plan differences, scenarios sharing the plan and any SQL plan baseline.
        /// The panel starts with the warning icon and iswarningText true, and only the baseline
        /// case switches both to information.
        /// </summary>
        public static string GetPlanWarningPanelXML(TuningSession session, TPlanFlag flag, Quest.Tuning.Common.TPlanType shownPlanType, bool isOriginal, string SGAPlanBaselineInUse, List<int> SamePlanScenarios, bool suggest, out string warningText, out bool iswarningText)
        {
            string tips = null, icon = "w_WARNING";
            iswarningText = true;

            StringBuilder warnBuf = new StringBuilder("");

            if(TPlanFlagHelper.IncludeAny(flag, TPlanFlag.ConnModified, TPlanFlag.IndexModified, TPlanFlag.SQLModified, TPlanFlag.Deployed))
            {
                // Each IncludeAny here receives one combined value, so a branch matches only when
                // all of its listed bits are set. The chain runs from three modifications down to
                // one. For example, Conn and SQL modified without Index fails the first two
                // branches and picks ConnectionAndSQLTextHaveBeenModified. When only Deployed is
                // set, no branch appends anything.
                if (TPlanFlagHelper.IncludeAny(flag, (TPlanFlag.ConnModified | TPlanFlag.SQLModified | TPlanFlag.IndexModified)))
                {
                    warnBuf.Append(rcLabCommon.ConnectionIndexAndSQLTextHaveBeenModified);
                }
                else if (TPlanFlagHelper.IncludeAny(flag, TPlanFlag.ConnModified | TPlanFlag.IndexModified))
                {
                    warnBuf.Append(rcLabCommon.ConnectionAndIndexHaveBeenModified);
                }
                else if (TPlanFlagHelper.IncludeAny(flag, TPlanFlag.ConnModified | TPlanFlag.SQLModified))
                {
                    warnBuf.Append(rcLabCommon.ConnectionAndSQLTextHaveBeenModified);
                }
                else if (TPlanFlagHelper.IncludeAny(flag, TPlanFlag.SQLModified | TPlanFlag.IndexModified))
                {
                    warnBuf.Append(rcLabCommon.IndexAndSQLTextHaveBeenModified);
                }
                else if (TPlanFlagHelper.IncludeAny(flag, TPlanFlag.ConnModified))
                {
                    warnBuf.Append(rcLabCommon.ConnectionHasBeenModified);
                }
                else if(TPlanFlagHelper.IncludeAny(flag, TPlanFlag.IndexModified ))
		        {
                    warnBuf.Append(rcLabCommon.IndexHasBeenModified);
                }
                else if (TPlanFlagHelper.IncludeAny(flag, TPlanFlag.SQLModified))
                {
                    warnBuf.Append(rcLabCommon.SQLTextHasBeenModified);
                }

                // Separates the modification text from the deployment text. It is skipped when
                // nothing was appended, so the message never starts with a space.
                if (warnBuf.Length > 0)
                {
                    warnBuf.Append(" ");
                }

                if (TPlanFlagHelper.Include(flag, TPlanFlag.Deployed))
                {
                    warnBuf.Append(rcLabCommon.APlanHasBeenPreviouslyDeployedForThisSQL);
                }

                // Review mode suppresses the refresh hint. Other modes name the plan type to
                // update, with EXPLAIN as the fallback.
                if (session.Mode == Quest.Tuning.Oracle.Common.LabMode.REVIEW)
                    tips = string.Empty;
                else
                {
                    switch (shownPlanType)
                    {
                        case global::Quest.Tuning.Common.TPlanType.VIRTUAL:
                            tips = rcLabCommon.ClickHereToUpdateTheVirtualPlan;
                            break;
                        case global::Quest.Tuning.Common.TPlanType.SGA:
                            tips = rcLabCommon.ClickHereToUpdateTheActualPlanByExecute;
                            break;
                        case global::Quest.Tuning.Common.TPlanType.EXPLAIN:
                        default:
                            tips = rcLabCommon.ClickHereToUpdateTheDefaultPlan;
                            break;
                    }
                }
            }
            else
            {
                if(TPlanFlagHelper.HasPlanDifference(flag))
                {
                    string planTypeStr = "";
                    switch (shownPlanType)
                    {
                        case global::Quest.Tuning.Common.TPlanType.SGA:
                            planTypeStr = rcTuningLab.SGAPlan;
                            break;
                        case global::Quest.Tuning.Common.TPlanType.VIRTUAL:
                            planTypeStr = rcTuningLab.VirtualPlan;
                            break;
                        case global::Quest.Tuning.Common.TPlanType.EXPLAIN:
                        default:
                            planTypeStr = rcTuningLab.ExplainPlan;
                            break;
                    }

                    // Diff flags are collected in a fixed order (explain, SGA, virtual), so the
                    // joined text always lists them in that order.
                    List<TPlanFlag> diffList = new List<TPlanFlag>();
                    if (TPlanFlagHelper.Include(flag, TPlanFlag.DiffExplain))
                    {
                        diffList.Add(TPlanFlag.DiffExplain);
                    }
                    if (TPlanFlagHelper.Include(flag, TPlanFlag.DiffSGA))
                    {
                        diffList.Add(TPlanFlag.DiffSGA);
                    }
                    if (TPlanFlagHelper.Include(flag, TPlanFlag.DiffVirtual))
                    {
                        diffList.Add(TPlanFlag.DiffVirtual);
                    }

                    string diffStr = "";
                    // Before each name after the first, the text built so far is passed through
                    // the FormatStr_And format, then the next name is appended. With DiffExplain
                    // and DiffVirtual set, diffStr becomes the explain-plan name, then
                    // FormatStr_And applied to it, then that result plus the virtual-plan name.
                    for (int i = 0; i < diffList.Count; i++)
                    {
                        if (i > 0)
                        {
                            diffStr = String.Format(rcLabCommon.FormatStr_And, diffStr);
                        }
                        switch (diffList[i])
                        {
                            case TPlanFlag.DiffExplain:
                                diffStr += rcTuningLab.ExplainPlan;
                                break;
                            case TPlanFlag.DiffSGA:
                                diffStr += rcTuningLab.SGAPlan;
                                break;
                            case TPlanFlag.DiffVirtual:
                                diffStr += rcTuningLab.VirtualPlan;
                                break;
                        }
                    }
                    warnBuf.Append(String.Format(rcLabCommon._0IsDifferentFromThe1, planTypeStr, diffStr));

                    tips = "";
                }


                if (Quest.Tuning.Common.TCommon.HasElement(SamePlanScenarios))
                {
                    warnBuf.Append(String.Format(rcLabCommon.ThisScenarioHasTheSamePlanAs0, session.GetIDsNameString(SamePlanScenarios)));
                }

                // The SGA view reports the scenario's own baseline for any scenario. The EXPLAIN
                // view reports the session-wide baseline only for the original scenario. The
                // VIRTUAL view never shows one.
                bool showPlanBaselineLink = false;
                string sqlHandle = null, infoPlanBaseline = null;
                switch (shownPlanType)
                {
                    case global::Quest.Tuning.Common.TPlanType.SGA:
                        infoPlanBaseline = SGAPlanBaselineInUse;
                        showPlanBaselineLink = !String.IsNullOrEmpty(infoPlanBaseline);
                        break;
                    case global::Quest.Tuning.Common.TPlanType.VIRTUAL:
                        break;
                    case global::Quest.Tuning.Common.TPlanType.EXPLAIN:
                    default:
                        sqlHandle = session.SQLHandle;
                        infoPlanBaseline = session.PlanBaselineInUse;
                        showPlanBaselineLink = isOriginal && !String.IsNullOrEmpty(infoPlanBaseline);
                        break;
                }

                // A baseline turns the panel informational. Its text is appended directly after
                // any difference or same-plan text already in the buffer.
                if (showPlanBaselineLink)
                {
                    icon = "w_INFORMATION";
                    iswarningText = false;

                    switch (shownPlanType)
                    {
                        case global::Quest.Tuning.Common.TPlanType.VIRTUAL:
                            break;

                        case global::Quest.Tuning.Common.TPlanType.SGA:

                            warnBuf.Append(String.Format(rcLabCommon.TheActualPlanOfTheSQLIsBasedOnABaseline, infoPlanBaseline));
                            tips = rcLabCommon.ClickHereToViewSQLPlanBaselineInTheManagePlansModule;
                            break;

                        case global::Quest.Tuning.Common.TPlanType.EXPLAIN:
                        default:

                            // Only OPTIMIZE and MONITOR modes add explanatory text. In any other
                            // mode the panel carries only the hint, and only if suggest is true.
                            switch (session.Mode)
                            {
                                case Quest.Tuning.Oracle.Common.LabMode.OPTIMIZE:

                                    warnBuf.Append(rcLabCommon.TheDefaultPlanOfTheOriginalSQLIsBasedOnABaselineIfYouWantToOptimizeThisSQLUsingAnotherPlanYouShouldUseThePlanControlSessionInThisSQLRewriteSessionSQLPlanBaselineWillNotBeEffectiveExecutingYourSQLHereWillOnlyMeasureTheRunTimeOfYourSQLOfNoBaselineUsed);
                                    break;

                                case Quest.Tuning.Oracle.Common.LabMode.MONITOR:

                                    warnBuf.Append(rcLabCommon.TheDefaultPlanOfTheOriginalSQLIsBasedOnABaseline);
                                    break;
                            }

                            // The first format argument is the SQL handle followed by a comma and
                            // a space, or empty when there is no handle. The second is the
                            // baseline name.
                            tips = String.Format(rcLabCommon.ClickHereToViewMoreDetailsAboutThisSQLPlanBaseline,
                                                    !String.IsNullOrEmpty(sqlHandle) ? String.Format("{0}, {1}", sqlHandle, "") : "",
                                                    infoPlanBaseline);
                            break;
                    }
                }
                else
                    tips = "";
            }

            // When suggest is false every hint is dropped, whichever branch produced it, so the
            // panel can end up empty.
            if (!suggest)
                tips = string.Empty;

            string warn = warnBuf.ToString();

            // A panel is produced when either part has visible text. A whitespace-only part is
            // replaced by a single space, so each CDATA Text element has content. warningText
            // joins the two parts with no separator, and the XML receives each part after
            // InsertBreakOpportunityAfterFullWidthPunctuation.
            if (!string.IsNullOrWhiteSpace(warn) || !string.IsNullOrWhiteSpace(tips))
            {
                if (string.IsNullOrWhiteSpace(warn))
                {
                    warn = ' '.ToString();
                }
                if (string.IsNullOrWhiteSpace(tips))
                {
                    tips = ' '.ToString();
                }

                warningText = warn + tips;
                return string.Format("<WarningPanel msg_icon=\"{0}\">" +
                                       "<Text><![CDATA[{1}]]></Text>" +
                                       "<Text><![CDATA[{2}]]></Text>" +
                                    "</WarningPanel>",
                                    icon,
                                    Quest.Tuning.Common.TCommon.InsertBreakOpportunityAfterFullWidthPunctuation(warn),
                                    Quest.Tuning.Common.TCommon.InsertBreakOpportunityAfterFullWidthPunctuation(tips)
                                    );
            }
            else
            {
                // With nothing to show, both outputs are empty. iswarningText keeps the value set
                // above, which is false if a baseline was found.
                warningText = string.Empty;
                return string.Empty;
            }
        }

        /// <summary>
        /// Only the SGA plan type gets a reason; other types, a null session or an unknown id
        /// return null. The checks run in a fixed priority, so when several failure flags are set
        /// the earliest wins, for example GetPlanFail over GetPlanFail_NoPriv. A flag with none of
        /// them also returns null.
        /// </summary>
        public static string GetCustomNoPlanMessage(TuningSession session, int id, Quest.Tuning.Common.TPlanType shownPlanType)
        {
            string msg = null;

            TPlanFlag flag = TPlanFlag.None;
            if (session != null)
            {
                Scenario scenario = session.GetScenarioById(id);
                if (scenario != null)
                {
                    if (shownPlanType == global::Quest.Tuning.Common.TPlanType.SGA)
                    {
                        flag = scenario.SGAPlanFlag;

                        if (TPlanFlagHelper.Include(flag, TPlanFlag.GetPlanFail))
                        {
                            msg = rcLabCommon.UnableToRetrieveActualPlan;
                        }
                        else if (TPlanFlagHelper.Include(flag, TPlanFlag.NoSGAPlanBefore10))
                        {
                            msg = rcLabCommon.ActualPlanIsNotSupportedInOracle9iOrEarlierVersion;
                        }
                        else if (TPlanFlagHelper.Include(flag, TPlanFlag.GetPlanFail_LimitRow))
                        {
                            msg = rcLabCommon.UnableToRetrieveActualPlan_RowLimit;
                        }
                        else if (TPlanFlagHelper.Include(flag, TPlanFlag.GetPlanFail_NoPriv))
                        {
                            msg = rcLabCommon.UnableToRetrieveActualPlan_NoPriv;
                        }
                    }
                    else
                    {
                        msg = null;
                    }
                }
            }

            return msg;
        }
    }
}
