/*
 * Turns user commands into usage-statistics feature events, and routes lab commands to per-session
 * dispatcher queues. ProcessUsageStatisticsCollection first asks whether the command is a lab
 * action, then whether it is a queue action. For each action it picks one or more event helpers,
 * often by reading the TuningSession or QueueGroup passed as the message. Each helper shown here
 * sends one named event through UserStatisticsCollector.Instance, under either the "OptimizeSQL"
 * or the "BatchOptimizeSQL" category. The nested TMapLabToDispatcherQueues keeps a dictionary of
 * four queue indexes per session, created on that session's first command through a delegate, plus
 * one common queue shared by all sessions.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Windows.Forms;
using Message = Quest.Tuning.Common.TMessages.Message;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Management;
using Quest.Tuning.Common.Queue;
using Quest.Tuning.Common.Lab;
using Quest.Tuning.Common.UI.Diagram;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.CollectUserStatistics;
using Quest.Tuning.Common.Report;
using Quest.Tuning.SQLWorkload;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Queue.Messages;
using Quest.Tuning.Oracle.Lab;
using Quest.Tuning.Excel;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.Common.CollectUserStatistics;
using Quest.Tuning.Common.TMessages;
using Quest.Tuning.Common.Enginee;
using Quest.Tuning.Preferences;
using Quest.Tuning.Preferences.Setting;
using Quest.Tuning.Preferences.Setting.Oracle;

namespace Quest.Tuning.Oracle.Queue
{
	/// <summary>
	/// Controller
	/// </summary>
	public partial class TQueueController : TWinBaseController
	{

	    /// <summary>
	    /// Turns a command, plus the message sent with it, into usage events. Lab commands and
	    /// queue commands are handled separately, and a command that matches no case below sends
	    /// nothing. Many events depend on the session's Mode or ChainCommandType, so one command
	    /// can be counted under SQL rewrite or plan control.
	    /// </summary>
	    public override void ProcessUsageStatisticsCollection(object aCommand, object aMessage)
        {
            // The lab branch is tested first, so a command that LabCommon.IsActually accepts as a
            // TLabUIActions is handled only here and never reaches the queue branch below. A
            // command that matches neither type sends no event.
            if (LabCommon.IsActually<TLabUIActions>(aCommand))
            {
                // The switch below reads only this extracted value, and aCommand itself is not
                // examined again in the lab branch.
                TLabUIActions command = LabCommon.GetTheCommandPartOf<TLabUIActions>(aCommand);
                // The switch has no default, so any lab action not named below leaves it without
                // an event. An action listed with only a break behaves exactly like an unlisted
                // one.
                switch (command)
                {
                    // Only creating a new virtual index is counted. Adding, deleting and unlinking
                    // indexes, and loading labs or lists, are routed but send nothing.
                    case TLabUIActions.LabNewIndex:
                        // No message is read here, so a new virtual index is always recorded as an
                        // SQL rewrite event, whatever the session's mode and even when aMessage is
                        // null.
                        UsageStatistics_SQLRewrite_AddVirtualIndex();
                        break;
                    case TLabUIActions.LabAddIndex:
                    case TLabUIActions.LabDeleteIndex:
                    case TLabUIActions.LabUnlinkIndex:
                    case TLabUIActions.LabLoadLab:
                    case TLabUIActions.LabLoadScenarioDetail:
                    case TLabUIActions.LabGetListOfLab:
                        break;
                    case TLabUIActions.LabOptimize:
                        {
                            // From here on the message is cast straight to TuningSession, so a
                            // non-null message must be a TuningSession, and any other type makes
                            // the cast throw InvalidCastException. A null message skips the switch
                            // and sends nothing.
                            if (aMessage != null)
                            {
                                // Only a plain optimize or rewrite-with-batch-run sends events.
                                // Any other chain type is counted nowhere here.
                                switch (((TuningSession)aMessage).ChainCommandType)
                                {
                                    // A plain rewrite and a rewrite chained to a batch run send
                                    // different feature events, but both also send the MajorUse
                                    // SQL rewrite event.
                                    case TLabChainCommandType.None:
                                        // The specific feature event is sent before the MajorUse
                                        // event. For example, a plain optimize with
                                        // ChainCommandType None sends the generate-rewrites event
                                        // and then the MajorUse event, while RewriteAndBatchRun
                                        // sends the batch-run variant first and then the same
                                        // MajorUse event.
                                        UsageStatistics_SQLRewrite_Main_GenerateRewrites();
                                        UsageStatistics_MajorUse_SQLRewrite();
                                        break;
                                    case TLabChainCommandType.RewriteAndBatchRun:
                                        UsageStatistics_SQLRewrite_Main_GenerateRewritesAndBatchRun();
                                        UsageStatistics_MajorUse_SQLRewrite();
                                        break;
                                }
                            }
                            break;
                        }
                    // Here the null check guards the switch directly, without braces, so the break
                    // below runs whether or not a message was given. A chain type other than None
                    // or GenBaselineAndBatchRun sends nothing.
                    case TLabUIActions.LabGenBaseline:
                        {
                            // Plan generation is told apart from generation chained to a batch run
                            // by ChainCommandType. Both send the MajorUse plan control event as
                            // well.
                            if (aMessage != null)
                            switch (((TuningSession)aMessage).ChainCommandType)
                            {
                                case TLabChainCommandType.None:
                                    UsageStatistics_PlanControl_Main_GeneratePlans();
                                    UsageStatistics_MajorUse_PlanControl();
                                    break;
                                case TLabChainCommandType.GenBaselineAndBatchRun:
                                    UsageStatistics_PlanControl_Main_GeneratePlansAndBatchRun();
                                    UsageStatistics_MajorUse_PlanControl();
                                    break;
                            }
                            break;
                        }
                    // Getting a scenario plan is recorded under the family of the session's
                    // current Mode. ModeSQLRewrite sends the SQL rewrite get-plan event and
                    // ModePlanControl the plan control one. Any other mode, or a null message,
                    // sends nothing, and the same Mode split repeats in many cases below.
                    case TLabUIActions.LabGetScenarioPlan:
                        {
                            if (aMessage != null)
                            {
                                switch (((TuningSession)aMessage).Mode)
                                {
                                    case LabMode.ModeSQLRewrite:
                                        {
                                            UsageStatistics_SQLRewrite_GetPlan();
                                            break;
                                        }
                                    case LabMode.ModePlanControl:
                                        {
                                            UsageStatistics_PlanControl_GetPlan();
                                            break;
                                        }
                                }
                            }
                            break;
                        }
                    // A virtual plan request and a connection change are routed here but are not
                    // counted.
                    case TLabUIActions.LabGetScenarioVirtualPlan:
                    case TLabUIActions.LabSetConnection:
                        break;
                    // Refresh-all is counted apart from a single plan fetch and is again split by
                    // Mode. A mode that is neither rewrite nor plan control sends nothing.
                    case TLabUIActions.LabRefreshAllPlan:
                        {
                            if (aMessage != null)
                            {
                                switch (((TuningSession)aMessage).Mode)
                                {
                                    case LabMode.ModeSQLRewrite:
                                        {
                                            UsageStatistics_SQLRewrite_GetPlan_RefreshAll();
                                            break;
                                        }
                                    case LabMode.ModePlanControl:
                                        {
                                            UsageStatistics_PlanControl_GetPlan_RefreshAll();
                                            break;
                                        }
                                }
                            }
                            break;
                        }
                    // No message or Mode check is made, so filling missing plans is always
                    // recorded as an SQL rewrite event, even for a plan control session.
                    case TLabUIActions.LabFillMissingPlan:
                        UsageStatistics_SQLRewrite_GetPlan_FillMissing();
                        break;
                    // Editing, defaulting and reading the bind variable list are not counted. Only
                    // the variant that also executes SQL, handled next, sends an event.
                    case TLabUIActions.LabModifyBindVarList:
                    case TLabUIActions.LabSetDefaultBindVar:
                    case TLabUIActions.LabGetBindVarList:
                        break;
                    // Getting the bind variable list together with SQL execution is recorded as a
                    // run-result event for the session's Mode, not as a bind-variable event.
                    case TLabUIActions.LabGetBindVarListWithExeSQL:
                        {
                            if (aMessage != null)
                            {
                                switch (((TuningSession)aMessage).Mode)
                                {
                                    case LabMode.ModeSQLRewrite:
                                        {
                                            UsageStatistics_SQLRewrite_RunResult();
                                            break;
                                        }
                                    case LabMode.ModePlanControl:
                                        {
                                            UsageStatistics_PlanControl_RunResult();
                                            break;
                                        }
                                }
                            }
                            break;
                        }
                    // Capturing bind values is recorded as the multi-bind test run auto-fill event
                    // of the session's Mode.
                    case TLabUIActions.LabCaptureBindVars:
                        {
                            if (aMessage != null)
                            {
                                switch (((TuningSession)aMessage).Mode)
                                {
                                    case LabMode.ModeSQLRewrite:
                                        {
                                            UsageStatistics_SQLRewrite_MultiBindTestRun_AutoFillBindValues();
                                            break;
                                        }
                                    case LabMode.ModePlanControl:
                                        {
                                            UsageStatistics_PlanControl_MultiBindTestRun_AutoFillBindValues();
                                            break;
                                        }
                                }
                            }
                            break;
                        }
                    // Capturing bind values for all scenarios sends the same event as capturing
                    // them for one, so the two are not told apart in the statistics.
                    case TLabUIActions.LabCaptureBindVarsAll:
                        {
                            if (aMessage != null)
                            {
                                switch (((TuningSession)aMessage).Mode)
                                {
                                    case LabMode.ModeSQLRewrite:
                                        {
                                            UsageStatistics_SQLRewrite_MultiBindTestRun_AutoFillBindValues();
                                            break;
                                        }
                                    case LabMode.ModePlanControl:
                                        {
                                            UsageStatistics_PlanControl_MultiBindTestRun_AutoFillBindValues();
                                            break;
                                        }
                                }
                            }
                            break;
                        }
                    // Executing SQL in the lab is recorded per Mode. Plain and special execution
                    // use different events.
                    case TLabUIActions.LabExecuteSQL:
                        {
                            if (aMessage != null)
                            {
                                switch (((TuningSession)aMessage).Mode)
                                {
                                    case LabMode.ModeSQLRewrite:
                                        {
                                            UsageStatistics_SQLRewrite_ExecuteSQL();
                                            break;
                                        }
                                    case LabMode.ModePlanControl:
                                        {
                                            UsageStatistics_PlanControl_ExecuteSQL();
                                            break;
                                        }
                                }
                            }
                            break;
                        }
                    // Special SQL execution has its own pair of events, separate from the plain
                    // execution pair above, and uses the same null check and Mode split.
                    case TLabUIActions.LabExecuteSpecialSQL:
                        {
                            if (aMessage != null)
                            {
                                switch (((TuningSession)aMessage).Mode)
                                {
                                    case LabMode.ModeSQLRewrite:
                                        {
                                            UsageStatistics_SQLRewrite_ExecuteSpecialSQL();
                                            break;
                                        }
                                    case LabMode.ModePlanControl:
                                        {
                                            UsageStatistics_PlanControl_ExecuteSpecialSQL();
                                            break;
                                        }
                                }
                            }
                            break;
                        }
                    // Running scenarios with several bind sets is recorded as a multi-bind test
                    // run of the current SQL, split by Mode. The special-scenario case that
                    // follows uses the special-SQL variant of the same event.
                    case TLabUIActions.LabMultiBindSetExecuteScenarios:
                        {
                            if (aMessage != null)
                            {
                                switch (((TuningSession)aMessage).Mode)
                                {
                                    case LabMode.ModeSQLRewrite:
                                        {
                                            UsageStatistics_SQLRewrite_MultiBindTestRun_TestRunCurrentSQL();
                                            break;
                                        }
                                    case LabMode.ModePlanControl:
                                        {
                                            UsageStatistics_PlanControl_MultiBindTestRun_TestRunCurrentSQL();
                                            break;
                                        }
                                }
                            }
                            break;
                        }
                    case TLabUIActions.LabMultiBindSetExecuteSpecialScenarios:
                        {
                            if (aMessage != null)
                            {
                                switch (((TuningSession)aMessage).Mode)
                                {
                                    case LabMode.ModeSQLRewrite:
                                        {
                                            UsageStatistics_SQLRewrite_MultiBindTestRun_TestRunCurrentSpecialSQL();
                                            break;
                                        }
                                    case LabMode.ModePlanControl:
                                        {
                                            UsageStatistics_PlanControl_MultiBindTestRun_TestRunCurrentSpecialSQL();
                                            break;
                                        }
                                }
                            }
                            break;
                        }
                    case TLabUIActions.LabChangeScenarioStatus:
                        break;
                    // Both batch actions share one body. The Mode picks the family, and in SQL
                    // rewrite mode the chain type and the session's Tags pick the event name.
                    case TLabUIActions.LabBatchRunAuto:
                    // Auto batch runs and batch SQL execution are counted as the same feature.
                    case TLabUIActions.LabBatchExecuteSQL:
                        {
                            if (aMessage != null)
                            {
                                switch (((TuningSession)aMessage).Mode)
                                {
                                    // A null message is ruled out above, so reading Mode and
                                    // ChainCommandType here needs only the cast to succeed.
                                    case LabMode.ModeSQLRewrite:
                                        {
                                            // In SQL rewrite mode the event name depends on which
                                            // scope the batch ran over. In plan control mode a
                                            // single batch-run event is sent whatever the scope.
                                            switch (((TuningSession)aMessage).ChainCommandType)
                                            {
                                                // Only ChainCommandType None or BatchRun reach the
                                                // tag scan. Any other chain type leaves this switch
                                                // without sending an event.
                                                case TLabChainCommandType.None:
                                                case TLabChainCommandType.BatchRun:
                                                    {
                                                        // Only the first TActionScope in Tags is counted,
                                                        // because the break after the inner switch leaves
                                                        // the loop. A session with no tags, or no scope
                                                        // among them, sends no batch-run event.
                                                        if (TCommon.HasElement(((TuningSession)aMessage).Tags))
                                                        {
                                                            // Worked example: Tags holding a string, then
                                                            // TActionScope.Selected, then TActionScope.All sends
                                                            // only "SQLRewrite BatchRunSelected", because the
                                                            // string is skipped and the first scope found ends
                                                            // the loop. A first scope other than All, Selected
                                                            // or NotTested also ends the loop, but sends
                                                            // nothing.
                                                            foreach (object item in ((TuningSession)aMessage).Tags)
                                                            {
                                                                if (item is TActionScope)
                                                                {
                                                                    // Unlike most helpers,
                                                                    // UsageStatistics_SQLRewrite_BatchRun takes the
                                                                    // event name as an argument, so the mapping from
                                                                    // scope to event name is made in this switch.
                                                                    switch ((TActionScope)item)
                                                                    {
                                                                        case TActionScope.All:
                                                                            UsageStatistics_SQLRewrite_BatchRun("SQLRewrite BatchRunAll");
                                                                            break;
                                                                        case TActionScope.Selected:
                                                                            UsageStatistics_SQLRewrite_BatchRun("SQLRewrite BatchRunSelected");
                                                                            break;
                                                                        case TActionScope.NotTested:
                                                                            UsageStatistics_SQLRewrite_BatchRun("SQLRewrite BatchRunNonTested");
                                                                            break;
                                                                    }
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                        break;
                                                    }
                                            }
                                            break;
                                        }
                                    case LabMode.ModePlanControl:
                                        {
                                            // In plan control mode the same chain-type filter
                                            // applies (None or BatchRun), but Tags are not read,
                                            // so every scope sends the one plan control batch-run
                                            // event.
                                            switch (((TuningSession)aMessage).ChainCommandType)
                                            {
                                                case TLabChainCommandType.None:
                                                case TLabChainCommandType.BatchRun:
                                                    {
                                                        UsageStatistics_PlanControl_BatchRun();
                                                        break;
                                                    }
                                            }
                                            break;
                                        }
                                }
                            }
                            break;
                        }
                    // Auto optimize and auto baseline always count as major use of their feature,
                    // and no message is needed to decide which one applies.
                    case TLabUIActions.LabAutoOptimize:
                        {
                            // Auto optimize sends its specific event first and then the MajorUse
                            // SQL rewrite event, in the same order as the plain optimize case.
                            UsageStatistics_SQLRewrite_Main_AutoOptimize();
                            UsageStatistics_MajorUse_SQLRewrite();
                            break;
                        }
                    // Auto analyze sends no event, although ChooseDispatcherQueues routes it to
                    // the optimize queue just like auto optimize.
                    case TLabUIActions.LabAutoAnalyze:
                        break;
                    case TLabUIActions.LabAutoBaseline:
                        {
                            // Auto baseline uses the plan control auto-optimize event, followed by
                            // the MajorUse plan control event.
                            UsageStatistics_PlanControl_Main_AutoOptimize();
                            UsageStatistics_MajorUse_PlanControl();
                            break;
                        }
                    // Aborting one execution of an auto optimize or auto baseline run sends
                    // nothing.
                    case TLabUIActions.LabAutoOptimizeAbortOneOfTheExecution:
                    case TLabUIActions.LabAutoBaselineAbortOneOfTheExecution:
                        break;
                    case TLabUIActions.LabIndexAdvice:
                        {
                            // Index advice is counted both as its own SQL rewrite event and as
                            // major use of SQL rewrite, with no message needed.
                            UsageStatistics_SQLRewrite_Main_GenerateIndexes();
                            UsageStatistics_MajorUse_SQLRewrite();
                            break;
                        }
                    // Tablespace requests and tablespace changes are not counted.
                    case TLabUIActions.LabRequestTablespace:
                    case TLabUIActions.LabModifyTablespace:
                        break;
                    case TLabUIActions.LabCreateUserDefinedAlternative:
                        {
                            // Creating a user-defined alternative is recorded only as SQL rewrite,
                            // with no Mode check.
                            UsageStatistics_SQLRewrite_CreateUserDefined();
                            break;
                        }
                    case TLabUIActions.LabRestartLabKeepOriginal:
                        // This case checks the message's type rather than null, so a message that
                        // is not a TuningSession sends no event.
                        if (aMessage is TuningSession)
                        {
                            // The is check above means this cast cannot fail. A restart that keeps
                            // the original is counted per Mode, separately from the restart that
                            // clears it, below.
                            switch (((TuningSession)aMessage).Mode)
                            {
                                case LabMode.ModeSQLRewrite:
                                    {
                                        UsageStatistics_SQLRewrite_ReuseLab_KeepOriginal();
                                        break;
                                    }
                                case LabMode.ModePlanControl:
                                    {
                                        UsageStatistics_PlanControl_ReuseLab_KeepOriginal();
                                        break;
                                    }
                            }
                        }
                        break;
                    case TLabUIActions.LabRestartLabClearOriginal:
                        // Uses the same type check and Mode split as the keep-original restart,
                        // but sends the clear-original events.
                        if (aMessage is TuningSession)
                        {
                            switch (((TuningSession)aMessage).Mode)
                            {
                                case LabMode.ModeSQLRewrite:
                                    {
                                        UsageStatistics_SQLRewrite_ReuseLab_ClearOriginal();
                                        break;
                                    }
                                case LabMode.ModePlanControl:
                                    {
                                        UsageStatistics_PlanControl_ReuseLab_ClearOriginal();
                                        break;
                                    }
                            }
                        }
                        break;
                    // Only generating best practices is counted. Reading them and saving their SQL
                    // text send nothing.
                    case TLabUIActions.LabGetBestPractices:
                        break;
                    case TLabUIActions.LabGenerateBestPractices:
                        UsageStatistics_SQLRewrite_GenerateBestPractices();
                        break;
                    case TLabUIActions.LabSaveBestPracticesSQLText:
                        break;
                    case TLabUIActions.LabGetSessionParameter:
                        break;
                    // Setting session parameters is always recorded as an SQL rewrite event.
                    // Reading them is not counted.
                    case TLabUIActions.LabSetSessionParameter:
                        UsageStatistics_SQLRewrite_AlterSessionParameters();
                        break;
                    case TLabUIActions.LabGetOutlineCategory:
                        break;
                    case TLabUIActions.LabFormat:
                        // Formatting uses a type check rather than a null check, so a message of
                        // another type is ignored instead of being cast.
                        if (aMessage is TuningSession)
                        {
                            switch (((TuningSession)aMessage).Mode)
                            {
                                case LabMode.ModeSQLRewrite:
                                    {
                                        UsageStatistics_SQLRewrite_FormatSQL();
                                        break;
                                    }
                                case LabMode.ModePlanControl:
                                    {
                                        UsageStatistics_PlanControl_FormatSQL();
                                        break;
                                    }
                            }
                        }
                        break;
                    // Listing scenarios and setting up an outline deploy are not counted. Only the
                    // outline deploy itself, below, is counted.
                    case TLabUIActions.LabGetAllScenariosInfo:
                    case TLabUIActions.LabGetListOfScenarios:
                    case TLabUIActions.LabInitDeployOutline:
                        break;
                    case TLabUIActions.LabDeployOutline:
                        {
                            // An outline deploy is recorded as SQL rewrite, without reading the
                            // message.
                            UsageStatistics_SQLRewrite_DeployOutline();
                            break;
                        }
                    // Only the optimize stage of optimize-and-index is counted, so the later index
                    // stage does not record the feature a second time.
                    case TLabUIActions.LabOptimizeAndIndexOptimizeStage:
                        {
                            // The optimize stage sends two events: the rewrites-and-indexes
                            // feature event, then the MajorUse SQL rewrite event.
                            UsageStatistics_SQLRewrite_Main_GenerateRewritesAndIndexes();
                            UsageStatistics_MajorUse_SQLRewrite();
                            break;
                        }
                    case TLabUIActions.LabOptimizeAndIndexIndexStage:
                        break;
                    case TLabUIActions.LabSaveIndexToAIM:
                        // Saving an index to AIM is counted as the SQLRewrite-to-AnalyzeImpact
                        // workflow event, not as an SQL rewrite feature event.
                        UsageStatistics_Workflow_SQLRewrite_to_AnalyzeImpact();
                        break;
                    case TLabUIActions.LabOpenOptimizeILOption:
                    case TLabUIActions.LabOpenBaselineILOption:
                        break;
                    // Opening an intelligence level option is not counted; only setting it is. The
                    // optimize option is recorded under SQL rewrite and the baseline option under
                    // plan control.
                    case TLabUIActions.SetLabOpenOptimizeILOption:
                        {
                            UsageStatistics_SQLRewrite_SetIntelligenceLevelOption();
                            break;
                        }
                    case TLabUIActions.SetLabOpenBaselineILOption:
                        {
                            UsageStatistics_PlanControl_SetIntelligenceLevelOption();
                            break;
                        }
                    // Opening the index option and asking for scenarios that have no actual plan
                    // send nothing.
                    case TLabUIActions.LabOpenIndexILOption:
                    case TLabUIActions.LabGetIDOfScenariosWithoutActualPlan:
                        break;
                    // Importing a lab from the batch queue is counted as viewing optimization
                    // details under batch optimize, not under SQL rewrite.
                    case TLabUIActions.LabImportLabFromOptQ:
                        {
                            UsageStatistics_BatchOptimize_ViewOptimizationDetails();
                            break;
                        }
                    // Checking a scenario and closing the session to send it back to the queue are
                    // not counted.
                    case TLabUIActions.LabCheckValidScenario:
                    case TLabUIActions.Lab_CloseSession_SendBackToQueue:
                        break;
                    case TLabUIActions.LabSetBestAltForOptQ:
                        {
                            // Setting the best alternative for the batch queue is recorded in the
                            // batch optimize family, like the import case above.
                            UsageStatistics_BatchOptimize_SetBestAltFromSQLRewrite();
                            break;
                        }
                    // LabGenerateBaseline sends nothing, unlike LabGenBaseline above.
                    case TLabUIActions.LabGenerateBaseline:
                        break;
                    case TLabUIActions.LabRebarDataIntegration:
                        {
                            // LabRebarDataIntegration is recorded as an SQL rewrite import event,
                            // with no message check.
                            UsageStatistics_SQLRewrite_ImportRebarLabSession();
                            break;
                        }
                    case TLabUIActions.LabCTRFill:
                        {

                            break;
                        }
                    case TLabUIActions.LabCTRGetPlan:
                        {

                            break;
                        }
                    case TLabUIActions.LabCTRRefreshAllPlan:
                        {

                            break;
                        }
                    case TLabUIActions.LabCTRAddPlan:
                        {

                            break;
                        }
                    case TLabUIActions.LabCTRDeployPlan:
                        {

                            break;
                        }
                    case TLabUIActions.LabCTRRemovePlan:
                        {

                            break;
                        }
                    case TLabUIActions.LabCTRExportToExcel:
                        {

                            break;
                        }
                    case TLabUIActions.LabCTRDrillDown:
                        {

                            break;
                        }
                    case TLabUIActions.LabCTRDrillDownMainGrid:
                        {

                            break;
                        }
                    case TLabUIActions.LabCTRFillPlan:
                        {

                            break;
                        }
                    case TLabUIActions.LabCTRManagePlan:
                        {

                            break;
                        }
                    case TLabUIActions.LabCTRRefreshAll:
                        {

                            break;
                        }
                    case TLabUIActions.LabCTRGetSQLText:
                        {

                            break;
                        }
                    case TLabUIActions.LabCTRAutomaticFormat:
                        {

                            break;
                        }
                    case TLabUIActions.LabCTRApplyFixNew:
                        {
                            break;
                        }
                    case TLabUIActions.LabCTRLearnMore:
                        {

                            break;
                        }
                    case TLabUIActions.LabCTRDone:
                        {
                            break;
                        }
                    case TLabUIActions.LabCTRApply:
                        {
                            break;
                        }
                    // Reading the details of a baseline deploy is not counted.
                    case TLabUIActions.LabGetDeployBaselineDetail:
                        break;
                    case TLabUIActions.SendSQLHandleToManagePlan:
                        // Sending an SQL handle to manage plans is counted as a workflow event
                        // from plan control to baseline management.
                        UsageStatistics_Workflow_PlanControl_to_ManageBaselines();
                        break;
                    case TLabUIActions.LabDeployBaseline:
                        // Deploying a baseline and producing its script send two different plan
                        // control events, and neither reads the message.
                        UsageStatistics_PlanControl_DeployPlan();
                        break;
                    case TLabUIActions.LabBaselineScript:
                        UsageStatistics_PlanControl_DeployPlanScript();
                        break;
                    // Renaming a scenario uses the same type-checked Mode split as the restart and
                    // format cases.
                    case TLabUIActions.LabRenameScenario:
                        if (aMessage is TuningSession)
                        {
                            switch (((TuningSession)aMessage).Mode)
                            {
                                case LabMode.ModeSQLRewrite:
                                    {
                                        UsageStatistics_SQLRewrite_RenameScenario();
                                        break;
                                    }
                                case LabMode.ModePlanControl:
                                    {
                                        UsageStatistics_PlanControl_RenameScenario();
                                        break;
                                    }
                            }
                        }
                        break;
                    case TLabUIActions.LabSQLTranslationDeploy:
                        // Deploying an SQL translation is recorded as an SQL rewrite registration
                        // event, with no Mode check.
                        UsageStatistics_SQLRewrite_RegisterSQLTranslation();
                        break;
                }
            }
            else if (LabCommon.IsActually<TQueueUIActions>(aCommand))
            {
                // A queue command may arrive wrapped in a TCommandWithCallerID, so the real action
                // is taken from ActionCommand before switching on it.
                TQueueUIActions uiAction;
                // The switch reads only the unwrapped TQueueUIActions value, so the caller ID
                // plays no part in the statistics. Both casts unbox, so a boxed value of an
                // unrelated type throws InvalidCastException.
                if (aCommand is TCommandWithCallerID)
                    uiAction = (TQueueUIActions)((TCommandWithCallerID)aCommand).ActionCommand;
                else
                    uiAction = (TQueueUIActions)aCommand;
                // The switch has no default, so queue actions not named below send nothing.
                switch (uiAction)
                {
                    // Adding a job from another application is recorded as a batch optimize event,
                    // with no message check.
                    case TQueueUIActions.JOb_AddFromQAIT:
                        UsageStatistics_BatchOptimize_AddJob_FromOtherApplications();
                        break;
                    // Sending a return script is recorded directly, and the message is not read.
                    case TQueueUIActions.Job_DoSendReturnScript:
                        UsageStatistics_BatchOptimize_SendReturnScript();
                        break;
                    // Configuring auto execute sends nothing by itself.
                    case TQueueUIActions.OptSQL_ConfigureAutoExecute:
                        break;
                    case TQueueUIActions.OptSQL_Execute:
                        {
                            // The batch execute event is sent first, then each custom collector
                            // records one aspect of the execute settings as its own event.
                            UsageStatistics_BatchOptimize_ExecuteSQL();
                            {
                                // Custom
                                BatchOptimizeCustomUsageStatistics.Collect_UsageStatistics_Custom_BatchOptimize_SQL_Type_for_Auto_Execute();
                                // The five collectors run in a fixed order after the main execute
                                // event. They are static calls on
                                // BatchOptimizeCustomUsageStatistics and take no arguments, so
                                // whatever they record comes from state outside this method.
                                BatchOptimizeCustomUsageStatistics.Collect_UsageStatistics_Custom_BatchOptimize_Run_Time_Retrieval_Method();
                                BatchOptimizeCustomUsageStatistics.Collect_UsageStatistics_Custom_BatchOptimize_RunOn();
                                BatchOptimizeCustomUsageStatistics.Collect_UsageStatistics_Custom_BatchOptimize_SQL_Termination_Criteria();
                                BatchOptimizeCustomUsageStatistics.Collect_UsageStatistics_Custom_BatchOptimize_Type_of_Additional_SQL_Alternatives_to_Execute();
                            }
                            break;
                        }
                    // Viewing properties, viewing the execute-options diagram and scanning all
                    // buffers send nothing. Only scanning a single buffer, next, is counted.
                    case TQueueUIActions.OptSQL_Properties:
                    case TQueueUIActions.OptSQL_ExecuteOptions_ViewDiagram:
                    case TQueueUIActions.Job_ScanAllBuffers:
                        break;
                    case TQueueUIActions.Job_ScanBuffer:
                        {
                            // Scanning one buffer is recorded as optimizing a job.
                            UsageStatistics_BatchOptimize_OptimizeJob();
                            break;
                        }
                    case TQueueUIActions.GenerateQueueJobReport_Request:
                        {
                            // A job report and a summary report each send their own report event
                            // when requested.
                            UsageStatistics_BatchOptimize_Report_Job();
                            break;
                        }
                    case TQueueUIActions.Job_SendToUIAorAIM:
                        // Only a send whose destination is UI_A is counted. Other destinations,
                        // and messages that are not a QueueGroup, send nothing.
                        if (aMessage != null && aMessage is QueueGroup)
                            if (((QueueGroup)aMessage).WorkflowDestination == TMessageLocation.UI_A)
                            {
                                // The WorkflowDestination check runs only after the type check, so
                                // the QueueGroup cast cannot fail here.
                                UsageStatistics_Workflow_BatchOptimize_to_OptimizeIndexes();
                            }
                        break;
                    case TQueueUIActions.SendJobToBMF:
                        {
                            // Sending a job to BMF is recorded as a scalability test event.
                            UsageStatistics_BatchOptimize_TestForScalability();
                            break;
                        }
                    case TQueueUIActions.GenerateQueueSummaryReport_Request:
                        {
                            UsageStatistics_BatchOptimize_Report_Summary();
                            break;
                        }
                    case TQueueUIActions.ScanSQL_Optimize:
                        {
                            // The MajorUse batch optimize event is sent before the specific
                            // optimize event, followed by the custom settings for intelligence,
                            // quotas, hints and classification.
                            UsageStatistics_MajorUse_BatchOptimize();
                            // Here MajorUse comes before the specific optimize event. This is the
                            // reverse of the lab cases, which send the feature event first.
                            UsageStatistics_BatchOptimize_OptimizeSQL();
                            {
                                // Custom
                                BatchOptimizeCustomUsageStatistics.Collect_UsageStatistics_Custom_BatchOptimize_Optimize_Intelligence_Type();
                                BatchOptimizeCustomUsageStatistics.Collect_UsageStatistics_Custom_BatchOptimize_Optimize_Intelligence_Level();
                                BatchOptimizeCustomUsageStatistics.Collect_UsageStatistics_Custom_BatchOptimize_Optimize_Custom_Total_Quota();
                                BatchOptimizeCustomUsageStatistics.Collect_UsageStatistics_Custom_BatchOptimize_Optimize_Custom_Number_of_Hints_Selected();
                                BatchOptimizeCustomUsageStatistics.Collect_UsageStatistics_Custom_BatchOptimize_SQL_Classification_for_Auto_Optimize();
                            }
                            break;
                        }
                    case TQueueUIActions.Queue_ModifyGroup:
                        {
                            // Modifying a queue group is recorded as renaming a batch, in the
                            // BatchOptimizeSQL category.
                            UsageStatistics_BatchOptimize_RenameBatch();
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Static, so it can be sent without a controller instance. Like the other batch-optimize
        /// events, it uses the "BatchOptimizeSQL" category, while lab events use "OptimizeSQL".
        /// </summary>
        static public void UsageStatistics_MajorUse_BatchOptimize()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent("BatchOptimizeSQL", "MajorUse BatchOptimize");
        }

        /// <summary>
        /// Like each helper below, this sends one feature event with a fixed category and name and
        /// reads no controller state.
        /// </summary>
        private void UsageStatistics_SQLRewrite_SetIntelligenceLevelOption()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "SQLRewrite SetIntelligenceLevelOption");
        }

        /// <summary>
        /// The reuse-lab helpers come in four variants, one for each mode combined with keep or
        /// clear. Each has its own event name in the OptimizeSQL category.
        /// </summary>
        void UsageStatistics_SQLRewrite_ReuseLab_ClearOriginal()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "SQLRewrite ReuseLab ClearOriginal");
        }

        void UsageStatistics_SQLRewrite_ReuseLab_KeepOriginal()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "SQLRewrite ReuseLab KeepOriginal");
        }

        void UsageStatistics_PlanControl_ReuseLab_ClearOriginal()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "PlanControl ReuseLab ClearOriginal");
        }

        void UsageStatistics_PlanControl_ReuseLab_KeepOriginal()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "PlanControl ReuseLab KeepOriginal");
        }

        /// <summary>
        /// Sent alongside the specific plan-control event to mark the feature as a major use.
        /// </summary>
        void UsageStatistics_MajorUse_PlanControl()
        {
            // Plan control events share the OptimizeSQL category with SQL rewrite events; only the
            // name prefix tells them apart.
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "MajorUse PlanControl");
        }

        void UsageStatistics_SQLRewrite_RenameScenario()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "SQLRewrite RenameScenario");
        }

        void UsageStatistics_PlanControl_RenameScenario()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "PlanControl RenameScenario");
        }

        void UsageStatistics_SQLRewrite_FormatSQL()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "SQLRewrite FormatSQL");
        }

        void UsageStatistics_PlanControl_FormatSQL()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "PlanControl FormatSQL");
        }

        /// <summary>
        /// Unlike its neighbours, this helper uses the BatchOptimizeSQL category, so rename events
        /// are grouped with the batch optimize events rather than the lab events.
        /// </summary>
        void UsageStatistics_BatchOptimize_RenameBatch()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent("BatchOptimizeSQL", "BatchOptimize RenameBatch");
        }

        void UsageStatistics_SQLRewrite_MultiBindTestRun_AutoFillBindValues()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "SQLRewrite MultiBindTestRun AutoFillBindValues");
        }

        void UsageStatistics_PlanControl_MultiBindTestRun_AutoFillBindValues()
        {
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "PlanControl MultiBindTestRun AutoFillBindValues");
        }

        /// <summary>
        /// Static, so every controller instance shares the same set.
        /// </summary>
        public static HashSet<string> NotFirstLoadLab = new HashSet<string>();

        /// <summary>
        /// Gives each tuning session its own set of dispatcher queues, keyed by session ID, and
        /// picks which queue a lab command is sent on. Queues are created through the delegate
        /// passed in, which must add one queue at the dispatcher and return its index.
        /// </summary>
        internal class TMapLabToDispatcherQueues
        {
            /// <summary>
            /// The delegate is only stored here. No queue is added until a session's first command
            /// reaches ChooseDispatcherQueuesOfLab, so a null delegate is accepted and throws only
            /// when that first command invokes it.
            /// </summary>
            public TMapLabToDispatcherQueues(delegate_ReturnInt_NoArgument aAddQueueMethod)
            {
                AddQueueAtDispatcher = aAddQueueMethod;
            }

            /// <summary>
            /// Holds the four dispatcher queue indexes given to one tuning session.
            /// </summary>
            class TLabToDispatcherQueuesInfo
            {
                /// <summary>
                /// The -1 values never survive, because the only constructor overwrites all four
                /// fields.
                /// </summary>
                int OptimizeQueue = -1;
                int ExecuteQueue = -1;
                int PlanQueue = -1;
                int OtherQueue = -1;
                /// <summary>
                /// The indexes are taken by position, in the order optimize, execute, plan, other.
                /// ChooseDispatcherQueuesOfLab relies on this order when it passes four fresh
                /// indexes.
                /// </summary>
                public TLabToDispatcherQueuesInfo(int aOptimizeQueueIndex, int aExecuteQueueIndex, int aPlanQueueIndex, int aOtherQueueIndex)
                {
                    OptimizeQueue = aOptimizeQueueIndex;
                    ExecuteQueue = aExecuteQueueIndex;
                    PlanQueue = aPlanQueueIndex;
                    OtherQueue = aOtherQueueIndex;
                }
                /// <summary>
                /// Maps a lab command to one of this session's queues. Lab-wide control commands go
                /// to the shared CommonQueue, long optimize or baseline generation goes to the
                /// optimize queue, SQL execution goes to the execute queue, and plan retrieval and
                /// formatting go to the plan queue. Any command not listed falls through to the
                /// other queue.
                /// </summary>
                internal int ChooseDispatcherQueues(TLabUIActions aCommand)
                {
                    // Worked example for a session given optimize 6, execute 7, plan 8 and other
                    // 9: LabExecuteSQL returns 7, LabFormat returns 8, LabPauseSession returns 5
                    // from CommonQueue, and LabSaveIndexToAIM, which is not listed, returns 9.
                    switch (aCommand)
                    {
                        case TLabUIActions.LabCreateNewLab:
                        case TLabUIActions.LabGetListOfLab:
                        case TLabUIActions.LabDeleteLab:
                        case TLabUIActions.LabAbortRequest:
                        case TLabUIActions.LabAutoOptimizeAbortOneOfTheExecution:
                        case TLabUIActions.LabAutoBaselineAbortOneOfTheExecution:
                        case TLabUIActions.LabResumeSession:
                        case TLabUIActions.LabPauseSession:
                            return CommonQueue;
                        // Restarts and both optimize-and-index stages share the optimize queue
                        // with optimize and baseline generation.
                        case TLabUIActions.LabOptimize:
                        case TLabUIActions.LabGenBaseline:
                        case TLabUIActions.LabAutoOptimize:
                        case TLabUIActions.LabAutoAnalyze:
                        case TLabUIActions.LabAutoBaseline:
                        case TLabUIActions.LabIndexAdvice:
                        case TLabUIActions.LabRestartLabKeepOriginal:
                        case TLabUIActions.LabRestartLabClearOriginal:
                        case TLabUIActions.LabOptimizeAndIndexOptimizeStage:
                        case TLabUIActions.LabOptimizeAndIndexIndexStage:
                            return OptimizeQueue;
                        // Bind variable reads go to the execute queue along with SQL execution.
                        // This includes plain LabGetBindVarList, which sends no usage event.
                        case TLabUIActions.LabGetBindVarList:
                        case TLabUIActions.LabGetBindVarListWithExeSQL:
                        case TLabUIActions.LabExecuteSQL:
                        case TLabUIActions.LabExecuteSpecialSQL:
                        case TLabUIActions.LabMultiBindSetExecuteScenarios:
                        case TLabUIActions.LabMultiBindSetExecuteSpecialScenarios:
                        case TLabUIActions.LabBatchExecuteSQL:
                        case TLabUIActions.LabCTRTestRun:
                            return ExecuteQueue;
                        // Tablespace requests go to the plan queue together with plan retrieval
                        // and formatting.
                        case TLabUIActions.LabGetScenarioPlan:
                        case TLabUIActions.LabGetScenarioVirtualPlan:
                        case TLabUIActions.LabRefreshAllPlan:
                        case TLabUIActions.LabFillMissingPlan:
                        case TLabUIActions.LabRequestTablespace:
                        case TLabUIActions.LabFormat:
                        case TLabUIActions.LabCTRFillPlan:
                            return PlanQueue;
                        // Every action not named above, such as LabSetConnection or
                        // LabDeployBaseline, returns the session's other queue.
                        default:
                            return OtherQueue;
                    }
                }
                public override string ToString()
                {
                    return OptimizeQueue + " " + ExecuteQueue + " " + OtherQueue;
                }
            }

            /// <summary>
            /// Every session shares this queue, and no session's map entry owns it. The lab-level
            /// commands routed here by ChooseDispatcherQueues (create, list and delete lab, abort,
            /// pause and resume) all land on index 5 whichever session sends them.
            /// </summary>
            public static readonly int CommonQueue = 5; //For open lab, close lab, and get list of lab

            /// <summary>
            /// Keys are session IDs compared with the default string comparer, so IDs that differ
            /// only in case get separate queue sets, and a null ID makes ContainsKey throw
            /// ArgumentNullException. Entries are added by ChooseDispatcherQueuesOfLab and removed
            /// only by DiscardDispatcherQueuesOfLab.
            /// </summary>
            Dictionary<string, TLabToDispatcherQueuesInfo> DictLabToDispatcherQueuesInfo = new Dictionary<string, TLabToDispatcherQueuesInfo>();
            /// <summary>
            /// Called once per queue to add it at the dispatcher. The int it returns is the index
            /// that commands are later routed to.
            /// </summary>
            public delegate int delegate_ReturnInt_NoArgument();
            /// <summary>
            /// Set only by the constructor, and invoked four times for each session ID not yet in
            /// the dictionary.
            /// </summary>
            delegate_ReturnInt_NoArgument AddQueueAtDispatcher;

            internal int ChooseDispatcherQueuesOfLab(string aSessionID, TLabUIActions aCommand)
            {
                // On a session's first command, four new dispatcher queues are added and their
                // indexes are stored for that session; later commands reuse them. C# evaluates the
                // arguments left to right, so the first index returned becomes the optimize queue,
                // then the execute, plan and other queues. For example, if the dispatcher returns
                // 6, 7, 8 and 9, this session gets optimize 6, execute 7, plan 8 and other 9.
                if (!DictLabToDispatcherQueuesInfo.ContainsKey(aSessionID))
                    DictLabToDispatcherQueuesInfo[aSessionID] = new TLabToDispatcherQueuesInfo(AddQueueAtDispatcher(), AddQueueAtDispatcher(), AddQueueAtDispatcher(), AddQueueAtDispatcher());
                // After the insert above this lookup always finds the entry, so a session that is
                // already mapped never causes new AddQueueAtDispatcher calls.
                return DictLabToDispatcherQueuesInfo[aSessionID].ChooseDispatcherQueues(aCommand);
            }

            /// <summary>
            /// An unknown session ID is a no-op. Only the mapping is dropped and nothing is removed
            /// at the dispatcher, so a later command with the same ID adds four more queues.
            /// </summary>
            internal void DiscardDispatcherQueuesOfLab(string aSessionID)
            {
                if (DictLabToDispatcherQueuesInfo.ContainsKey(aSessionID))
                    DictLabToDispatcherQueuesInfo.Remove(aSessionID);
            }

            public override string ToString()
            {
                // Reports how many sessions currently have queues assigned, not how many queues
                // exist.
                return DictLabToDispatcherQueuesInfo.Count.ToString();
            }
        }
    }
}
