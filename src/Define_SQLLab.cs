/*
 * Declares the codes the lab's screens and modules pass to one another: an action enum for
 * requests between UIs, an enum naming which part of the display to refresh, and a class of string
 * constants naming pages and editors. Nothing here runs; other code switches on these values or
 * looks pages up by these names. Both enums rely on implicit numbering from zero in declaration
 * order.
 */
using System;
namespace Quest.Tuning.Oracle.Queue
{
	#region Common Enums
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
    public enum TUItoUIActions_Lab
    {
        #region Action from LabGenBaseline
        // Initialize Module

        // Stage - Prepare Certified Plan
        BringUIToFront,
        /// <summary>
        /// Implicit values continue from BringUIToFront at 0, so this member is 1. Adding or
        /// removing a member above any other shifts every later value, which matters wherever these
        /// actions are stored or exchanged as integers rather than by name.
        /// </summary>
        GetServerName,
        GetBindVarList,
        SetConnection,
        AddLoadedLab,
        GetLabFocusScenario,
        DeleteLabSession,
        GetModifiedLabSessionID,
        OpenLabSessionFromFile,
        DeleteScenario,
        NeedConfirmDelete,
        GetScenarioList,
        GetScenarioListSQLAndPlan,
        TabLabSessionChanged,
        SaveLabSessionToLabSessionFile,
        SchemaChanged,
        Lab_EvtToBeSessionChanged,
        Lab_OptimizationGoalChanged,
        Lab_FocusedLabSessionChanged,
        OptimizePlan,
        GetScenarioPlan,
        RefreshAllPlan,
        FillMissingPlan,
        RenameLabSession,

        CreateNewLabFromScenarioList,
        GenerateBaseLine,

        RefreshTab,
        NewTabNewSession,

        CloseSession,
        #region New UI
        /// <summary>
        /// The regions here and below only group lines in the editor and do not affect the
        /// numbering.
        /// </summary>
        PauseSession,
        StartSession,
        ResumeSession,
        GetOptimizeSetting,
        GetBaselineSetting,
        GetRewriteSetting,
        GetRebaseSetting,
        GetIndexAdviceSetting,
        GetIndexAdvice_OptAndIndexing_Setting,
        GetIndexAdvice_OptAndIndexing_Session_Setting,
        GetGlobalIndex_OptAndIndexing_Session_Setting,
        GetListeningFilterSetting,
		
        GetFilter_ForTable,
        GetForGlobalIndex_OnlyBlank,

        #endregion
        #endregion Action from LabGenBaseline

        RefreshTree,
        ModifySessionName,

        #region from Queue Page
        GetScenario,

        #endregion 

        #region From Engine
        LabWorkflowSetWorkflowData,
        LabWorkflowReloadLab,
        ReStartLab,

        #endregion 

        #region from SQLAnalyzer

        ShowExplanPlan,

        #endregion 
        

        #region Options
        OptimizationGoalChanged,
        #endregion Options

        #region Self Module
        FocusSelfModule,
        FocusSessionTab,
        #endregion Self Module

        SendSQLHandleToManagePlan,  // from Detail Page button.
        OpenManagePlan,
        #region Tuning History
        LogAsHistory,
        ClearHistory,
        #endregion Tuning History

        #region Analyzer
        GetVirtualPlan,

        #endregion Analyzer
        #region
        MultiBindVarSetsSnapshot,
        MultiBindVarSetsRollback,
        MultiBindVarSetsCommit,
        #endregion 

        #region 
        ShowCompareList,
        #endregion 
    }
    #endregion

    #region LabGenBaseline


	#region Content to UI enums
	/// <summary>
	/// All the command type that sends from SH Content to UI.
	/// </summary>
	public enum TUIUpdateTool
	{
		/// <summary>
		/// As the first member, All has value 0, so an unset TUIUpdateTool field or
		/// default(TUIUpdateTool) reads as All.
		/// </summary>
		All,
		ScenarioQueue,
		Plan,
		BindVar,
		Index
	}
	#endregion

    #region Page Action Names
    /// <summary>
    /// Holds only public const strings, which the compiler copies into each caller, so changing a
    /// value here needs every assembly that uses it rebuilt.
    /// </summary>
    public class TPageActionName
    {
        public const string SQLEditorForBestPracticesName = "SQLEditor4BestPractices";
        public const string SQLEditorForOptimizeAndIndexingName = "SQLEditor4OptimizeAndIndexing";
        /// <summary>
        /// The queue and SQLab editor names take their values from the queue work-type constants,
        /// so they always equal those strings. WK_OPTIMIZE and WK_TUNEEX must stay const for these
        /// declarations to compile.
        /// </summary>
        public const string SQLEditorForQueue = Core.TQueueWorkType.WK_OPTIMIZE;
        public const string SQLEditorForSQLab = Core.TQueueWorkType.WK_TUNEEX;
        public const string BestPracticesPage = "BestPractices";
        public const string OptimizeAndIndexingPage = "OptimizeAndIndexing";
        public const string OptimizePage = "Optimize";
        public const string RebarPage = "Rebar";
        public const string ComparePage = "Compare";
        public const string IndexPage = "Indexing";
        public const string BaselinePage = "Baseline";
        public const string DeployPage = "DeployBaseline";
        public const string OutlineCategory = "OutlineCategory";
        public const string OutlineDetail = "OutlineDetail";
        public const string OutlineData = "OutlineData";
        public const string HistoricSQLAnalysis = "History";
        public const string LibraryVendorPage = "VendorPages";
        public const string LabSessionHistoryPage = "LabSessionHistory";
        public const string AnalysisAndIndexingPage = "AnalysisAndIndexing";
        public const string SQLTranslationPage = "SQLTranslation";
        public const string CTRSetupPage = "CTRning_Setup";
        public const string CTRResultPage = "CTRning_Result";
    }
    #endregion Page Action Names
#endregion LabGenBaseline
}
