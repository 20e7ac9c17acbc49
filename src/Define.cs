using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Columns; 
using DevExpress.Utils;
using Quest.Tuning.SQLWorkload;
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.Queue
{
	#region UI to UI enums____________________________________________________________________________________
	/// <summary>
	/// UI to UI actions are:
	/// 1. BringQueue2Front - Bring queue to front from other UIs.
	/// 2. Queue2SQLab - Send back to SQLab from queue.
	/// 3. SQLab2Queue - Send Task from SQLab to JobQ.
	/// 4. GlobalIndexing2Queue - Send task from Global Indexing to JobQ.
    /// 5. Queue_NeedToImportTasks - Send task from Global Indexing to JobQ.
	///
	/// NOTE: This is only used for sending between different plugins. (which are UIs).
	/// For sending within the plugin, please use TModuleLinkMode.
	/// </summary>
	public enum TUItoUIActions
	{
		/// <summary>
		/// Members take implicit values from their position (BringQueue2Front = 0,
		/// GetTranslateProfile = 1, and so on), so inserting or reordering shifts every later
		/// value; add new members at the end if the numbers are stored or sent anywhere.
		/// </summary>
		BringQueue2Front,
        GetTranslateProfile,
        CreateTranslateProfile,
        DeployTranslation,
		SetConnection,
        MatchExistingTranslation,

        GetJobList,
        FocusTreeItem,
        ModifyTask,
        DeleteTasks,
        CopyToQueueGroup,
        OptimizeSQLs,
        DeleteSQLs,
        AddSQLs,
        RearrangeGroups,
        RenameGroup,
        DeleteGroups,
        DeleteExecutionGroup,
        AddJob,
        DeleteJobs,
        RenameExecutionGroup,

        // UI to Queue Actions
        Queue_BringUIToFront,
        QueueOwnerChanged,
        QueueOptOptionsChanged,
        Queue_CreateNewJob,
        Queue_CreateNewJobBySystem,
        Queue_CreateNewJobFromGI,
        Queue_CreateNewJobBySystemFromGI,
        Queue_NeedToImportTasks,
        Queue_CreateNewTask,
        Queue_CreateNewTaskBySystem,
        Queue_QueryModuleOutlineDataContent,
        Queue_QueryModuleActiveJobsPreferences,
        Queue_TreeItemChanged,
        Queue_TreeItemConfirmChanged,
        Queue_TreeOnContextMenu,
        Queue_OptimizeSQLs,
        Queue_SendSQLsToJQ,
        Queue_NewExecutionGroup,
        Queue_UpdateGroupName,
        Queue_DeleteExecutionGroup,
        Queue_PrepareRearrangeGroups,
        Queue_ReArrangeGroups,
        Queue_ExportTasks,
        Queue_ImportTasks,
        Queue_CopyTasks,
        Queue_CreateTaskFromActiveSession,
        Queue_SaveJob,
        Queue_ResumingJob,
        Queue_DeleteJobById,
        Queue_RenameJob,
        Queue_CloseJob,
        Queue_GetSQLLabInfoForAnalyzing,
        Queue_GetSQLLabInfoForJob,
        Queue_GetBindVarListForSQLLab,
        Queue_CreateOutlineData,
        Queue_GetSQLWorkload,
        Queue_GetScenarioPlan,
        Queue_AbortExecutingExecutionGroup,
        Queue_DistributeSQLFromSameExecGroup,
        Queue_PostProgressToGI
	}
    /// <summary>
    /// Active-session variants of the queue actions, kept in their own enum so their implicit
    /// numbering is independent of TUItoUIActions.
    /// </summary>
    public enum TUItoUIActions_ActiveSessionJob
    {
        ActiveSessionJob_CreateNewJobBySystem,
        ActiveSessionJob_Queue_CreateNewTaskBySystem,
        ActiveSessionJob_Queue_ReArrangeGroups,
        ActiveSessionJob_Queue_AddSQLs,
        ActiveSessionJob_Queue_DeleteSQLs,
        ActiveSessionJob_Queue_CopySQLs,
        ActiveSessionJob_Queue_MoveSQLs,
        ActiveSessionJob_Queue_SetAlternative,
        ActiveSessionJob_Queue_DistributeSQLFromSameExecGroup,
        ActiveSessionJob_Queue_GetScenarioPlan,
        ActiveSessionJob_Queue_SendSQLToJQ,
        ActiveSessionJob_Queue_GetPlan_FromComparer,
        ActiveSessionJob_Queue_NewExecutionGroup,
        ActiveSessionJob_Queue_UpdateGroupName,
        ActiveSessionJob_Queue_DeleteExecutionGroup,
        ActiveSessionJob_Queue_CreateOutlineData,
    }
    /// <summary>
    /// Steps in the order a lab adds an SQL to the queue: add the item, set its alternative, set
    /// its plan, then complete the send back to the lab.
    /// </summary>
    public enum TLabToQueueActions   
    {
        AddSQL_AddNewItem,
        AddSQL_SetAlternative,
        AddSQL_SetExecutionPlan,
        Complete_SendSQLToSQLab
    }
	#endregion

	#region GI to UI enums____________________________________________________________________________________
	/// <summary>
	/// UI to UI actions are:
	/// 1. Global Indexing 2 Queue - Sedn task to queue from GI.
	///
	/// </summary>
	public enum TUItoGIActions
	{
		GetObjectList,
		GetDecisionForSuperceededIndexes
	}
	#endregion

	#region UI to Engine enums
	/// <summary>
	/// All the command type that sends from UI to Engine.
	/// </summary>
    public enum TAsyncQueueAction
    {
        /// <summary>
        /// Wait is first and so gets value 0, which makes it the default(TAsyncQueueAction) value.
        /// </summary>
        Wait,
        Queue_InitEngine,
        Queue_NewLabSessionAdded,
        Queue_OpenBatchTask,
        Queue_ResumeQueueProcess,
        Queue_PauseQueueProcess,
        Queue_GetTaskContent,
        Queue_Abort,
        Queue_MonitorProgress,
    }

	#endregion

	#region Objects used in Queue

    public enum TButtonAction
    {
        GetContent,
        StartJob,
        PauseJob,
        GetJobContent
    }

    /// <summary>
    /// ErrorOccured and Failed are separate results, and the shown comment marks only Failed as
    /// worth trying again later.
    /// </summary>
    public enum QueueHelperResultStatus
    {
        /// <summary>
        /// ErrorOccured is first, so an unset QueueHelperResultStatus defaults to an error, never
        /// to a success.
        /// </summary>
        ErrorOccured,
        Success,
        SuccessWithoutResult,
        SuccessWithResult,
        Failed, //Cannot process. try later.
        Aborted,
    }
    public enum RefreshNodePlanResultStatus
    {
        /// <summary>
        /// PlanGotten is the only success value besides AbortNodePlanSucceeded; the NoActualPlan,
        /// NoPredictPlan and NoPlan values tell which plan was missing.
        /// </summary>
        PlanGotten,
        NoActualPlan,
        NoPredictPlan,
        NoPlan,
        ErrorOccured,
        Aborted,
        AbortNodePlanSucceeded
    }
    #endregion  Type of UI to UI actions

    #region Lab

    #region Base Code

    /// <summary>
    /// CTuneMProc module type
    /// </summary>
    public enum TSQLAnalysisModules
    {
        Tuning,
        TuningEx,
        VPD,
    }

    /// <summary>
    /// Scenario status
    /// </summary>
    public enum TLabScenarioStatus
    {
        /// <summary>
        /// None is 0 and is the default for a new scenario; the groups below follow a scenario's
        /// life in order: get plan, detect bind variables, execute, abort, auto-optimize, stop.
        /// </summary>
        None,
        //Before get plan
        ConnectError,
        WaitingForGetPlan,
        GettingPlan,
        GetPlanDone,
        GetPlanError,
        GetPlanStopped,

        //Detecting Bind Vars
        DetectingBindVars,
        DetectingBindVarsError,
        DetectingBindVarsDone,

        //General Execution Stage
        ExecWaitingToStart,
        ExecStartRunSQL,
        ExecProgress,
        ExecEndRunSQL,

        /// <summary>
        /// Pre-process steps (check stats, flush buffer) come before the run, and post-process
        /// steps (get stats, roll back) come after it; ExecEnd closes the sequence.
        /// </summary>
        ExecPreProcess_CheckStat,
        ExecPreProcess_FlushBuffer,
        ExecPostProcess_GetStat,
        ExecPostProcess_Rollback,
        ExecEnd,
        ExecTestRunCriteriaNotFit,

        ExeError,

        // Abort Stage
        ExecAborting,
        ExecAborted,
        /// <summary>
        /// The BeforeStarted values mark an abort that happened before the SQL began running, kept
        /// apart from ExecAborting and ExecAborted, which stop a run already under way.
        /// </summary>
        ExecutingAbortingBeforeStarted,
        ExecutingAbortedBeforeStarted,

        //Auto Optimization
        ExecutionAbortingExceedBenchmark,
        ExecutionAbortedExceedBenchmark,
        ExecutionResultMisMatch,
        ExecutionTerminationCriteriaBreak,
        /// <summary>
        /// Each AutoOpt value mirrors a plain Exec value, so a status check has to test both forms
        /// to cover auto-optimization runs.
        /// </summary>
        AutoOptExecutionResultMisMatch,
        AutoOptExecWaitingToStart,
        AutoOptExecStartRunSQL,
        AutoOptExecProgress,
        AutoOptExecEndRunSQL,
        AutoOptExecPreProcess_CheckStat,
        AutoOptExecPreProcess_FlushBuffer,
        AutoOptExecPostProcess_GetStat,
        AutoOptExecPostProcess_Rollback,
        AutoOptExecEnd,
        AutoOptExeError,
        AutoOptExecAborting,
        AutoOptExecAborted,
        AutoOptExecutingAbortingBeforeStarted,
        AutoOptExecutingAbortedBeforeStarted,
        AutoOptExecutionAbortingExceedBenchmark,
        AutoOptExecutionAbortedExceedBenchmark,


        //Stopping
        ExecStopping,
        ExecStopped,
        ExecutingStoppingBeforeStarted,
        ExecutingStoppedBeforeStarted,
        AutoOptExecStopping,
        AutoOptExecStopped,
        AutoOptExecutingStoppingBeforeStarted,
        AutoOptExecutingStoppedBeforeStarted,
        // Further processing steps of an execution: the "Done" steps show no status text.
        ExecPreProcess_FlushBufferDone,
        ExecPreProcess_CheckStatDone,
        ExecPreProcess_SetPreventChgPlan,
        ExecPreProcess_Sleep,
        ExecPostProcess_GetStatDone,
        ExecPostProcess_Sleep,
        AutoOptExecPreProcess_FlushBufferDone,
        AutoOptExecPreProcess_CheckStatDone,
        AutoOptExecPreProcess_SetPreventChgPlan,
        AutoOptExecPreProcess_Sleep,
        AutoOptExecPostProcess_GetStatDone,
        AutoOptExecPostProcess_Sleep,
        // Custom test run bind sets: made and not yet run, aborted before they started, and
        // in process when the run was aborted.
        ScenarioCreated,
        AbortedBeforeStarted,
        InProcessWhenAborted,
        // Steps of a run in process (the scenario explorer counts them all as executing).
        Initializing,
        Connecting,
        Priming,
        Preparing,
        Execuing,
        SQLTool,
        Running,
        Starting,
        Validating,
        Closing,
        Stopping,
        // Scenarios of an imported SQL tuning set: loaded into the session, or skipped by the import.
        Loaded,
        Skipped,
        // Custom test run bind sets: a run that failed to set up, was cancelled or given up, an
        // evaluation of the bind values that failed (syntax, semantics, bind variables,
        // performance), and the reasons a run was aborted.
        ExecSetupError,
        ExecCancelled,
        ExecGiveUp,
        EvalError,
        EvalSyntaxError,
        EvalSemanticsError,
        EvalBindVariableError,
        EvalPerfError,
        ExecutionAbortedInvalidBindValues,
        ExecutionAbortedMaximumTimeOver,
        ExecutionAbortedUnExpectedError,
        ExecutionAbortedBAD_PLAN,
        // The same statuses under the names the custom test run reads them by.
        ExecStart = ExecStartRunSQL,
        ExecError = ExeError,
    }

    public enum TLabProgressStage
    {
        None,
        WaitingToStart,
        Parsing,
        Optimizing,
        Done,
        GeneratingRewrite,
        GeneratingIndex,
        BatchRunning,
    }

    /// <summary>
    /// Lab Processing Status
    /// </summary>
    public enum TLabProcessing
    {
        /// <summary>
        /// Default is 0 and means no processing; names with a Check prefix are queries about
        /// whether a matching operation is under way.
        /// </summary>
        Default,

        GetPlan,
        GetPlanForIndex,
        RefreshAllPlan,
        FillMissingPlan,
        EditScenario,
        LeaveLab,                   // Any Actions that lead to destroy lab session
        BatchRunOrdering,           // To get test result
        CheckProgressBar,           // For scanning the global status
        Optimize,
        GenBaseline,
        AutoBaseline,
        SessionAutoBaseline,
        Execute,                    // Parsing and Executing -> Result
        LoadAllLab,
        DeleteScenario,
        SystemDeleteScenario,
        CTRSessionBatchRunOrdering,
        SessionBatchRunOrdering,
        SessionBatchRunExecuting,
        Aborting,
        CloseLab,
        EditLab,
        AutoOptimize,
        SessionAutoOptimize,
        BatchRunExecuting,         // To get test reasult
        CheckScenarioAbortable,    // To check the scenario abortable
        CheckSessionBatchExecuting,
        CheckSessionBatchOrdering,
        CheckSessionAutoOpting,
        CheckSessionAutoBaselining,
        CheckCTREditing,
        CheckSessionAutoAnalyzing,
        AutoOptimizeExecute,        // for that stage of auto optimize
        AutoBaselineExecute,        // for that stage of auto baselineing
        IndexGenerate,              // for that stage of index generate
        CheckBatchRunExecuting,     // To check the batch run executing
        CheckBatchRunOrdering,      // To check the batch run ordering
        RestartLab,
        LoadLab,                     // for that stage of loading lab
        CheckAlreadyAborting,        // for check if any actions is processing when CloseLab
        Detecting,
        FormatSQL,
        GenerateBestPractices,      // for generate best practice
        GetBestPractices,           // for get best practice
        OptimizeAndIndex,          // for that stage of optimize and index
        GetScenarioListSQLAndPlan,
        EditUserDefinedScenario,
        CheckRewriting,
        CheckBaselining,
        CheckIndexing,
        CheckRewritingAndIndexing,
        DeployBaseline,
        BaselineScript,
        SessionBaselineAndBatchRun,
        SessionGenAltAndBatchRun,
        CheckSessionGenAltAndBatchRun,
        CanRenameScenario,
        AutoAnalyze,
        AutoAnalyzeExecute,
        SessionAutoAnalyze,
        CheckFillMissingPlan,
        CheckProcessingLab,

        CTRTestRun,
        SessionCTRTestRun,
        CheckCTRTestRun,
        CTREditing,
        CheckUnlockToEditCTRSettings,
        CheckPlanning,
        CreateUserDefined,

        CheckRestartLab,
        // The session-level run of a custom test run (as SessionBatchRunExecuting is for a batch run).
        CTRSessionCTRTestRun,
    }

    public enum TLabNextAction
    {
        None,
        GetPlan,
        GenerateIndex,
        Rewrite,
        AutoOptimize,
    }

    /// <summary>
    /// Internal Message Used.
    /// S - UIs Send to Engine Directly
    /// E - Engine Listener Received Message Directly.
    /// E2E - Inside Engine Send Message Directly.
    /// </summary>
    public enum TLabControllerActions
    {
        /// <summary>
        /// None is 0; most operations below come as a five-value group of Wait, Invalid, Content,
        /// Complete and Error, and some add an Abort.
        /// </summary>
        None,

        #region Lab to Content
        LabGetScenarioPlan_Wait,      // S - Any UIs->Content directly
        LabGetScenarioPlan_Invalid,   // S - Any UIs->Content directly
        LabGetScenarioPlan_Content,   // E - Content Send out to Content directly
        /// <summary>
        /// Complete is sent from both sides: once after the earlier Wait and once after an Error,
        /// so a receiver has to handle Complete arriving from either path.
        /// </summary>
        LabGetScenarioPlan_Complete,  // S & E - Content recvd from previous "Wait" and Sent out from "Error" then all the UIs received "Complete".
        LabGetScenarioPlan_Error,     // S - Any UIs -> Content directly

        LabGetScenarioVirtualPlan_Content,
        LabGetScenarioVirtualPlan_Error,

        LabRefreshAllPlan_Wait,
        LabRefreshAllPlan_Invalid,
        LabRefreshAllPlan_Content,
        LabRefreshAllPlan_Complete,
        LabRefreshAllPlan_Error,

        LabFillMissingPlan_Wait,
        LabFillMissingPlan_Invalid,
        LabFillMissingPlan_Content,
        LabFillMissingPlan_Complete,
        LabFillMissingPlan_Error,

        LabOptimize_Wait,
        LabOptimize_Invalid,
        LabOptimize_Content,
        LabOptimize_Complete,
        LabOptimize_Error,

        LabGenBaseline_Wait,      // S - SHLM->Content directly
        LabGenBaseline_Invalid,   // S - SHLM->Content directly
        LabGenBaseline_Content,   // E - Content Send out to SHLM directly
        LabGenBaseline_Complete,  // S & E - SHLM received from prev "Wait" and Content Sent out from "Error", "Abort" then SHLM recved both "Complete".
        LabGenBaseline_Error,     // S - SHLM->Content directly

        LabGetBindVarList_Wait,   // S - Any UIs->Engine directly
        LabGetBindVarList_Invalid,// S - Any UIs->Engine directly
        LabGetBindVarList_Content,// E - Engine Sent out to Analyzer directly
        LabGetBindVarList_Complete,//S & E - Engine recvd from prev "Wait" and Analyzer Sent out from "Error", "Abort" then all the UIs received "Complete".
        /// <summary>
        /// Abort is defined here even though the comment says a running scenario cannot be aborted,
        /// so it has to be kept apart from LabExecuteSQL_Abort.
        /// </summary>
        LabGetBindVarList_Abort,  // Not Allow to Abort a scenario Executing
        LabGetBindVarList_Error,  // S - Any UIs-> Analyzer Directly

        LabCaptureBindVars_Wait,   // S - Any UIs->Engine directly
        LabCaptureBindVars_Invalid,// S - Any UIs->Engine directly
        LabCaptureBindVars_Content,// E - Engine Sent out to Analyzer directly
        LabCaptureBindVars_Complete,//S & E - Engine recvd from prev "Wait" and Analyzer Sent out from "Error", "Abort" then all the UIs received "Complete".
        LabCaptureBindVars_Abort,  // Not Allow to Abort a scenario Executing
        LabCaptureBindVars_Error,  // S - Any UIs-> Analyzer Directly

        LabCaptureBindVarsAll_Wait,   // S - Any UIs->Engine directly
        LabCaptureBindVarsAll_Invalid,// S - Any UIs->Engine directly
        LabCaptureBindVarsAll_Content,// E - Engine Sent out to Analyzer directly
        LabCaptureBindVarsAll_Complete,//S & E - Engine recvd from prev "Wait" and Analyzer Sent out from "Error", "Abort" then all the UIs received "Complete".
        LabCaptureBindVarsAll_Abort,  // Not Allow to Abort a scenario Executing
        LabCaptureBindVarsAll_Error,  // S - Any UIs-> Analyzer Directly

        LabExecuteSQL_Wait,   // S - Any UIs->Engine directly
        LabExecuteSQL_Invalid,// S - Any UIs->Engine directly
        LabExecuteSQL_Content,// E - Engine Sent out to Engine directly
        LabExecuteSQL_Complete,//S & E - Engine recvd from prev "Wait" and Engine Sent out from "Error", "Abort" then all the UIs received "Complete".
        LabExecuteSQL_Abort,  // S - Any UIs->Engine directly
        LabExecuteSQL_Error,  // S - Any UIs-> Analyzer Directly
        LabExecuteSpecialSQL_Complete,

        LabGetListOfLab_Wait,
        LabGetListOfLab_Invalid,
        LabGetListOfLab_Content,
        LabGetListOfLab_Complete,
        LabGetListOfLab_Error,

        LabBatchRunAuto_Wait,
        LabBatchRunAuto_Invalid,
        LabBatchRunAuto_Content,
        LabBatchRunAuto_Complete,
        LabBatchRunAuto_Error,

        LabDeleteScenario_Wait,
        LabDeleteScenario_Invalid,
        LabDeleteScenario_Content,
        LabDeleteScenario_Complete,
        LabDeleteScenario_Error,

        LabAutoOptimize_Wait,
        LabAutoOptimize_Invalid,
        LabAutoOptimize_Content,
        LabAutoOptimize_Complete,
        LabAutoOptimize_Error,

        LabAutoAnalyze_Wait,
        LabAutoAnalyze_Invalid,
        LabAutoAnalyze_Content,
        LabAutoAnalyze_Complete,
        LabAutoAnalyze_Error,

        LabAutoBaseline_Wait,
        LabAutoBaseline_Invalid,
        LabAutoBaseline_Content,
        LabAutoBaseline_Complete,
        LabAutoBaseline_Error,

        LabBatchExecuteSQL_Wait,
        LabBatchExecuteSQL_Invalid,
        LabBatchExecuteSQL_Content,
        LabBatchExecuteSQL_Complete,
        LabBatchExecuteSQL_Abort,
        LabBatchExecuteSQL_Error,

        LabIndexAdvice_Wait,
        LabIndexAdvice_Invalid,
        LabIndexAdvice_Content,
        LabIndexAdvice_Complete,
        /// <summary>
        /// Abort is valid only once aborting has started; sending it earlier is outside the stated
        /// protocol.
        /// </summary>
        LabIndexAdvice_Abort,//Only Available When Aborting is started
        LabIndexAdvice_Error,

        LabRequestTablespace_Wait,
        LabRequestTablespace_Invalid,
        LabRequestTablespace_Content,
        LabRequestTablespace_Complete,
        LabRequestTablespace_Abort,//Only Available When Aborting is started
        LabRequestTablespace_Error,

        #endregion

        #region Lab to DB
        LabLoadLab_Wait,
        LabLoadLab_Invalid,
        LabLoadLab_Content,
        LabLoadLab_Complete,
        LabLoadLab_Error,
        #endregion

        #region BestPractices
        LabBestPractices_Wait,
        LabBestPractices_Invalid,
        LabBestPractices_Content,
        LabBestPractices_Complete,
        LabBestPractices_Error,

        LabGenarlBestPractices_Wait,
        LabGenarlBestPractices_Invalid,
        LabGenarlBestPractices_Content,
        LabGenarlBestPractices_Complete,
        LabGenarlBestPractices_Error,

        #endregion

        
        LabFormat_Wait,
        LabFormat_Invalid,
        LabFormat_Content,
        LabFormat_Complete,
        LabFormat_Error,

        LabGetListOfScenarios_Wait,
        LabGetListOfScenarios_Invalid,
        LabGetListOfScenarios_Content,
        LabGetListOfScenarios_Complete,
        LabGetListOfScenarios_Error,

        LabOptimizeAndIndexOptimizeStage_Wait,
        LabOptimizeAndIndexOptimizeStage_Invalid,
        LabOptimizeAndIndexOptimizeStage_Content,
        LabOptimizeAndIndexOptimizeStage_Complete,
        LabOptimizeAndIndexOptimizeStage_Abort,
        LabOptimizeAndIndexOptimizeStage_Error,

        LabOptimizeAndIndexIndexStage_Wait,
        LabOptimizeAndIndexIndexStage_Invalid,
        LabOptimizeAndIndexIndexStage_Content,
        LabOptimizeAndIndexIndexStage_Complete,
        LabOptimizeAndIndexIndexStage_Abort,
        LabOptimizeAndIndexIndexStage_Error,

        LabImportLabFromOptQ_Wait,
        LabImportLabFromOptQ_Invalid,
        LabImportLabFromOptQ_Content,
        LabImportLabFromOptQ_Complete,
        LabImportLabFromOptQ_Error,

        LabRequestPlanBaselineSQLHandle_Wait,
        LabRequestPlanBaselineSQLHandle_Invalid,
        LabRequestPlanBaselineSQLHandle_Content,
        LabRequestPlanBaselineSQLHandle_Complete,
        LabRequestPlanBaselineSQLHandle_Error,

        /// <summary>
        /// Error-only members belong to operations that report failure through this controller but
        /// use no Wait, Content or Complete messages.
        /// </summary>
        LabModifyBindVarList_Error,
        LabCreateNewLab_Error,
        LabSetConnection_Error,
        LabSaveLab_Error,
        LabDeleteLab_Error,
        LabCloseLab_Error,
        LabModifyLab_Error,
        LabCreateUserDefinedAlternative_Error,
        LabModifyIndex_Error,
        LabAddIndex_Error,
        LabDeleteIndex_Error,
        LabUnlinkIndex_Error,
        LabPerformValidation_Error,
        LabGetSessionParameter_Error,
        LabSetSessionParameter_Error,
        LabInitDeployOutline_Error,
        LabCheckValidScenario_Error,
        LabGetScenarioIDWithoutActualPlan_Error,
        LabRebarDataIntegration_Error,

        LabSaveBestPracticesSQLText_Error,


        
        #region Local Message Only     

        /// <summary>
        /// This internal message is only used when CloseSession while the QUEUE are still processing.
        /// </summary>
        LabIsUserDontWantToQuitYet,
        /// <summary>
        /// The local messages below stay inside the engine and are not part of the UI-to-engine
        /// protocol described at the top of this enum.
        /// </summary>
        LabUpdateScenarioStatus,
        LabUpdateSessionStatus,
        LabUpdatePlan,
        Abort_Completed,
        Pause_Completed,
        LabWorkflowCreateNewLab,
        LabWorkflowCreateNewLabAndThenGetPlan,
        LabWorkflowCreateNewLabAndThenIndex,
        LabWorkflowCreateNewLabAndThenRewrite,
        LabWorkflowCreateNewLabAndThenAutoOptimize,

        // Ask if need to change the mode of session...
        LabClearScenarioWithXML,

        LabFocusLabSession,
        LabSetBestAltForOptQ_Content,
        LabOpenNewLab_FromOptQ,
        LabCreateDefaultSessionIfDefaultToCreate,

        LabModuleClose,

        #endregion


        #region CR
        LabCTRFillPlan_Wait,
        LabCTRFillPlan_Invalid,
        LabCTRFillPlan_Error,
        LabCTRFillPlan_Content,
        LabCTRFillPlan_Complete,

        LabCTRTestRun_Wait,
        LabCTRTestRun_Invalid,
        LabCTRTestRun_Error,
        LabCTRTestRun_Content,
        LabCTRTestRun_Complete,

        LabCTRLoadResult_Wait,
        LabCTRLoadResult_Invalid,
        LabCTRLoadResult_Error,
        LabCTRLoadResult_Content,
        LabCTRLoadResult_Complete,

        LabRestartLab_Wait,
        LabRestartLab_Invalid,
        LabRestartLab_Content,
        /// <summary>
        /// Restart has separate Complete and Error members for keeping or clearing the original
        /// data, so a handler can tell which variant finished.
        /// </summary>
        LabRestartLabKeepOriginal_Complete,
        LabRestartLabClearOriginal_Complete,
        LabRestartLabKeepOriginal_Error,
        LabRestartLabClearOriginal_Error,
	#endregion
    }
    #endregion Base Code

    #region Base Code - UI Action
    public enum TLabUIActions
    {
        /// <summary>
        /// Default is 0, so an unset TLabUIActions means no action; most members map to a
        /// same-named TLabControllerActions group.
        /// </summary>
        Default,
        //Stages
        LabCreateNewLab,
        LabModifyScenario,
        LabModifyScenarioComment,
        /// <summary>
        /// One action covers both adding an index that is used in every scenario needing it and
        /// changing an existing index.
        /// </summary>
        LabModifyIndex,   // 1:Add new index to use in all the necessary scenarios. 2:Modify exsiting index.
        LabModifyIndexStatus,
        LabNewIndex,
        LabAddIndex,
        LabDeleteIndex,
        LabUnlinkIndex,
        LabLoadLab,
        LabLoadScenarioDetail,
        LabGetListOfLab,
        LabOptimize,
        LabGenBaseline,
        LabSetConnection,

        LabGetScenarioPlan,
        LabGetScenarioVirtualPlan,
        LabRefreshAllPlan,
        LabFillMissingPlan,
        LabModifyBindVarList,
        LabSetDefaultBindVar,
        LabGetBindVarList,
        LabGetBindVarListWithExeSQL,
        LabCaptureBindVars,
        LabCaptureBindVarsAll,
        LabExecuteSQL,
        LabExecuteSpecialSQL,
        LabMultiBindSetExecuteScenarios,
        LabMultiBindSetExecuteSpecialScenarios,
        LabChangeScenarioStatus,
        LabBatchRunAuto,
        LabDeleteScenario,
        LabSaveLab,
        LabDeleteLab,
        LabCloseLab,
        LabAbortRequest,
        LabModifyLab,

        LabAutoOptimize,
        LabAutoAnalyze,
        LabAutoBaseline,
        LabAutoOptimizeAbortOneOfTheExecution,
        LabAutoBaselineAbortOneOfTheExecution,

        LabBatchExecuteSQL,
        LabIndexAdvice,
        LabRequestTablespace,
        LabModifyTablespace,

        LabCreateUserDefinedAlternative,

        LabRestartLabKeepOriginal,
        LabRestartLabClearOriginal,

        LabGetBestPractices,          // Run Content.LabGetBestPractices
        LabGenerateBestPractices,     // Gen SQL for Rebar Best Practices Analysis and Run it.

        LabSaveBestPracticesSQLText,

        LabGetSessionParameter,
        LabSetSessionParameter,

        LabGetOutlineCategory,
        
        LabFormat,

        LabGetAllScenariosInfo,
        LabGetListOfScenarios,

        LabInitDeployOutline,
        LabDeployOutline,
        
        LabOptimizeAndIndexOptimizeStage, // Show optimize stages of Optimize and Index
        LabOptimizeAndIndexIndexStage,    // Show index stages of Optimize and Index

        LabSaveIndexToAIM,                // Save Indexes from Lab Session to specific targeted schema.

        LabOpenOptimizeILOption,
        LabOpenBaselineILOption,

        SetLabOpenOptimizeILOption,
        SetLabOpenBaselineILOption,
        LabOpenIndexILOption,
        LabGetIDOfScenariosWithoutActualPlan,
        LabImportLabFromOptQ,
        LabCheckValidScenario,
        Lab_CloseSession_SendBackToQueue,
        LabSetBestAltForOptQ,
        LabRebarDataIntegration,

        LabRefreshDescDetail,
        FocusSelfModule,
        FocusSessionTab,

        /// <summary>
        /// Request Query Rewrite SQL Handle.
        /// Leave "IsInNote" to false when "Add a note after the query "
        /// </summary>
        LabRequestPlanBaselineSQLHandle,
        LabDeployBaseline,
        LabBaselineScript,

        LabGetDeployBaselineDetail,

        SendSQLHandleToManagePlan,
        OpenManagePlan,

        LabModifyTestRunCriteria,
        LabGetMultiBindSetTestRunCriteria,
        LabGetLastMultiBindSetTestRunCriteria,
        LabModifyMultiBindSetTestRunCriteria,

        LabGetTestRunCriteria,
        LabModifyTestRunCurrentCriteria,
        LabGetTestRunCurrentCriteria,
        LabModifyMultiBindSetTestRunCurrentCriteria,
        LabGetMultiBindSetTestRunCurrentCriteria,

        LabRenameScenario,

        LabSQLTranslationDeploy,
        LabSQLTranslationGetProfiles,
        LabSQLTranslationCreateProfile,

        LabGetExplanPlanFromTxt,
        LabSQLTranslationMatchExistingTranslation,

        LabCTRSetupSQLSaveSelection,
        LabCTRSetupSQLLoadSelection,
        LabCTRFillPlan,

        LabCTRSetupBindLoadBindSets,
        LabCTRSetupBindSaveBindSets,
        LabGetBindVarDataTypes,
        LabGetSQLRelatedDBObj,

        LabCTRSetupWizardSaveSettings,
        LabCTRSetupWizardLoadSettings,
        LabCTRBatchRunAuto,
        LabCTRTestRun,
        LabCTRResultLoadResult,
        LabCTRResultLoadResultDetail,

        LabCTRResultSaveGoal,
        LabCTRAbortOneOfTheExecution,
        LabCTRSaveStage,
        LabCTRLoadStage,
        LabCTRChangeBindSetStatus,
        LabCTRMultiBindVarSetsSnapshot,
        LabCTRMultiBindVarSetsRollback,
        LabCTRMultiBindVarSetsCommit,

        LabCTRSetupWizardCheckChange,
        LabCTRIsEmptyScenarios,
        LabCTRIsEmptyBindSets,
        LabCTRConfirmedClearSQLSelection,

        LabCTRSaveUserData,
        LabCTRLoadUserData,

        LabResumeSession,
        LabPauseSession,

        CollectStatistics_SetLabOpenBaselineILOption,
        CollectStatistics_SetLabOpenOptimizeILOption,

        LabSaveRewriteSettings,
        LabPerformValidation,

        // Actions the lab screens send that the list above lacked.
        LabGenerateBaseline,
        LabCTRGetSQLText,
        LabCTRGetPlan,
        LabCTRFill,
        LabCTRAddPlan,
        LabCTRRemovePlan,
        LabCTRDeployPlan,
        LabCTRManagePlan,
        LabCTRRefreshAll,
        LabCTRRefreshAllPlan,
        LabCTRRequestTablespaceTestRun,
        LabCTRApply,
        LabCTRApplyFixNew,
        LabCTRAutomaticFormat,
        LabCTRDrillDown,
        LabCTRDrillDownMainGrid,
        LabCTRExportToExcel,
        LabCTRLearnMore,
        LabCTRDone,
    }

    public enum TLabUItoUIActions
    {
        /// <summary>
        /// Each member mirrors a TUItoUIActions_Lab or TLabUIActions action for a lab-to-lab
        /// request; any numbering that is stored still relies on member order.
        /// </summary>
        Lab_BringUIToFront,
        Lab_CreateNewSession,
        Lab_CreateNewSessionBySystem,
        Lab_BeforebeSessionChanged,
        Lab_SchemaChanged,
        Lab_FocusedSessionChanged,
        Lab_GetFocusScenario,
        Lab_OptimizationGoalChanged,
        Lab_GetScenarioList,
        Lab_GetScenarioListSQLAndPlan,
        Lab_GetScenario,
        Lab_GetPlan,
        Lab_GetPlan_FromComparer,
        Lab_RefreshAllPlan,
        Lab_FillMissingPlan,
        Lab_AddLoadedLab,
        Lab_Optimize,
        Lab_GetBindVarList,
        Lab_GetSQLRelatedDBObj,
        Lab_DeleteScenario,
        Lab_AbortRequest,
        Lab_DeleteLabSession,
        Lab_NeedConfirmDelete,
        Lab_SaveLabSession,
        Lab_OpenLabSession,
        Lab_RenameLabSession,
        Lab_TabLabSessionChanged,
        Lab_UpdateSession,
        Lab_GetModifiedSessionID,
        Lab_TreeToLabModify,
        Lab_RefreshTree,
        Lab_AbortOneOfTheExecuteOfAutoOptimizeRequest,
        Lab_GenerateVirtualIndex,
        Lab_CreateUserDefined,
        Lab_ModifyIndex,
        Lab_ModifyIndexStatus,
        Lab_NewIndex,
        Lab_AddIndex,
        Lab_DeleteIndex,
        Lab_UnlinkIndex,
        Lab_RestartLabKeepOriginal,
        Lab_RestartLabClearOriginal,
        Lab_PreExecute_FromComparer,
        Lab_AutoAnalyze_FromComparer,
        Lab_GetBestPractices,
        Lab_GenerateBestPractices,
        Lab_SaveBestPracticesSQLText,
        Lab_CloseSession,
        Lab_SetConnectionAndSchema,
        Lab_RefreshTab,
        Lab_GetSessionParameter,
        Lab_SetSessionParameter,
        Lab_GetOutlineCategory,
        Lab_FormatSQL,
        Lab_InitDeployOutline,
        Lab_DeployOutline,
        Lab_OptimizeAndIndex,
        Lab_SaveIndexToAIM,
        Lab_FocusSession,
        Lab_LabImportLabFromOptQ,
        Lab_SetBestAltForOptQ,
        Lab_NewTabNewSession,
        Lab_AfterCreateSession,
        Lab_WorkflowSetWorkflowData,
        Lab_WorkflowReloadLab,
        Lab_CanRecycleLab,
        Lab_GetScenarioIDsWithoutPlan,
        Lab_GetVirtualPlan,
        Lab_GetVirtualPlan_FromComparer,
        Lab_RefreshDescDetail,
        Lab_RefreshDescDetail_FromComparer,
        Lab_WorkflowFocusDetailPage,
        Lab_LoadLabList,
        Lab_InitDescPageValues,
        Lab_DuringIgnoreOutdatedFlagProcess,
        Lab_ModifySessionName,
        Lab_SendToDeployTab,
        Lab_SendToOutlineDataTab,
        Lab_GetSQLHandle,
        Lab_IsDeployPageShown,
        Lab_IsComparePageShown,
        Lab_IsBPPageShown,
        Lab_GetDeployDetail,
        Lab_SendSQLHandleToManagePlan,
        Lab_OpenManagePlan,
        Lab_DeployBaseline,
        Lab_BaselineScript,
        Lab_GenBaseline,
        Lab_GetTestRunCriteria,
        Lab_GetTestRunCurrentCriteria,
        Lab_GetMultiBindSetTestRunCurrentCriteria,
        Lab_ModifyMultiBindSetTestRunCurrentCriteria,
        Lab_GetMultiBindSetTestRunCriteria,
        Lab_GetLastMultiBindSetTestRunCriteria,
        Lab_ModifyMultiBindSetTestRunCriteria,
        Lab_ModifyTestRunCriteria,
        Lab_ModifyTestRunCurrentCriteria,
        Lab_PreCommand,
        Lab_RenameScenario,
        Lab_CanRenameScenario,
        Lab_ShowCompareList,
        Lab_GetTranslateProfile,
        Lab_CreateTranslateProfile,
        Lab_DeployTranslation,
        Lab_MatchExistingTranslation,
        Lab_GetExplanPlanFromTxt,
        Lab_IsCTRPageShown,
        Lab_CTRSetupSQLSaveSelection,
        Lab_CTRSetupSQLLoadSelection,
        Lab_CTRFillPlanByDetailPage,
        Lab_CTRFillPlan,
        Lab_CTRSetupBindLoadBindSets,
        Lab_GetBindVarDataTypes,
        Lab_CTRSetupBindSaveBindSets,
        Lab_CaptureBindVars,
        Lab_CaptureBindVarsAll,
        Lab_CTRSetupWizardSaveSettings,
        Lab_CTRSetupWizardLoadSettings,
        Lab_CTRTestRun,
        Lab_CTRTestRunCurrent,
        Lab_CTRTestRunCurrentSpecial,
        Lab_CTRResultLoadResult,
        Lab_CTRResultLoadResultDetail,
        Lab_CTRResultSaveGoal,
        Lab_CTRAbortOneOfTheExecution,
        Lab_CTRSaveStage,
        Lab_CTRLoadStage,
        Lab_CTRMultiBindVarSetsSnapshot,
        Lab_CTRMultiBindVarSetsRollback,
        Lab_CTRMultiBindVarSetsCommit,
        Lab_CTRSetupWizardCheckChange,
        Lab_CTRIsEmptyScenarios,
        Lab_CTRIsEmptyBindSets,
        Lab_CTRConfirmedClearSQLSelection,
        Lab_CTRSaveUserData,
        Lab_CTRLoadUserData,
        Lab_WorkflowFocusCTRPageWithEditMode,
        Lab_FocusLabSession,
        Lab_ResumeSession,
        Lab_PauseSession,
        Lab_PerformValidation,
        Lab_SaveRewriteSettings,
        Lab_GetSession,
        Lab_ClearData,
        BRING_TO_FRONT = Lab_BringUIToFront,
    }
    #endregion Base Code

    #region Queue

    public enum TLabSessionStatus
    {
        /// <summary>
        /// Default is 0 and comes before New, so a session whose status was never set is not shown
        /// as New; FileCorrupted marks a session file that could not be loaded.
        /// </summary>
        Default,
        New,
        Saved,
        Modified,
        FileCorrupted,
        // The states a session passes while the engine works on it (their own values, not New and
        // Saved), and the controller's names for a status not set (the engine did not create the
        // session or sent none).
        Processing,
        SESSION_ABORTED,
        None = Default,
        NoStatus = Default,
        NotCreated = Default,
    }

    public enum TLabSaveLoadLayoutScope
    {
        All,
        LabModeRelatedOnly,
        // The scenario grid's layout together with the lab-mode related parts.
        GridLayoutPlusLabMode
    }
    #endregion Queue

    #region Enum Type

    /// <summary>
    /// Node type
    /// </summary>
    public enum TNodeType
    {
        /// <summary>
        /// CreateNewTaskNode is 0, so default(TNodeType) is the create-task node, not the root
        /// node.
        /// </summary>
        CreateNewTaskNode,
        QueueRootNode,
        QueueGroupNode,
        QueueJobNode,
        QueueSQLNode,
        QueueDummyNode,
        QueueJobDummyNode
    }

    public enum TOptOptions
    {
        /// <summary>
        /// None is 0 and stays apart from NoOpt, which is an explicit choice not to optimize.
        /// </summary>
        None,
        OptAndExe,
        OptOnly,
        NoOpt
    }


    /// <summary>
    /// Set the optimization option for sql like inv., etc.
    /// </summary>
    public enum TOptLocked : short
    {
        /// <summary>
        /// Default is -1 so it stays apart from the explicit None (0) and Locked (1); the enum is
        /// backed by short, so values must fit in -32768..32767.
        /// </summary>
        Default = -1,
        None = 0,
        Locked = 1
    }

    public enum TNextUserAction
    {
        /// <summary>
        /// Each comment below gives the state of the SQL that leads to the suggested next step;
        /// InputBindVarAndExe and Exe list their steps in the order they run.
        /// </summary>
        None,

        ScanAndOpt,                   // If SQL is invalidated, ask to re-scan plan & Generate rewrite
        GoFirstRow,                   // If SQL is ignored, ask to modify criteria to get 1st row for base line
        ScanAgainAndOpt,              // If SQL is optimized and constraints has changed, ask to re-scan plan & optimize again
        OptSQL,                       // If SQL is not yet been optimized, ask to optimize
        InputBindVarAndExe,           // If SQL is not programmed, ask to:
                                      // 1. input literal values into all bind variables
                                      // 2. PreExecuted for setting the exe criteria
                                      // 3. Executed
        Exe,                          // If SQL is optimized, and is ready for exe, ask to:
                                      // 1. PreExecuted for setting the exe criteria
                                      // 2. Executed
        InputBindVar,                 // If SQL is optimized, and is not ready for exe, ask to input literal values into all bind variables
        OptSQLAgain,                  // If SQL is optimized but constraints has changed, ask to optimize again
        ExeAgain,
        MarkAsUserIgnored,
        CopyToSQLab,
        SendToGlobalIndexing,
        ShowExplanation,
        ShowError,
        InvSQLNoOptimized,
        InputBindVarAndPreExe,
        PreExe,
        ScanAfterChangingSchema,
        GenerateRepScript,
        ChangeExeCriteria,
        GoFirstJob,
        ReviewJobs,
    }

    public enum TQueueOnContentAction
    {
        Default,
        ImportJobsFromFile
    }

    public enum QueueResumeUseProcessAction
    { 
        Resume,
        SendSQLAlreadyOpt,
        SendSQLAlreadyTunedEx
    }

    #region CR

    public enum TLabAutoLockOptimizeAndExecution
    {
        /// <summary>
        /// NotApplicable is -1 so it stays apart from None (0); PreExec is fixed at 1, so inserting
        /// a member above it does not shift the stored numbers.
        /// </summary>
        NotApplicable = -1,
        None = 0,
        PreExec = 1
    }
    #endregion
    #endregion Enum Type

    #endregion Lab

    /// <summary>
    /// dataContent is passed by ref, so the handler can replace the caller's string; the bool
    /// result tells the caller whether to go on.
    /// </summary>
    public delegate bool DelegateDataContentType( ref string dataContent, TOptOptions optOption );
}
