/*
 * Gathers the string literals that the lab and queue code shares into one static holder. They
 * cover names for XML nodes and attributes, UI action identifiers, progress, execution and plan
 * status codes, table and index column keys, grid column names, string.Format templates and one
 * regular-expression pattern. The class has no state and no methods, so nothing has to be called
 * first, and callers read each value as ConstLabCommon.Member. Members declared const are copied
 * into each calling assembly when that assembly is compiled, so an edited const takes effect only
 * after those callers are rebuilt. The public static string fields in the multi bind set part are
 * read at run time instead. Any comparison of these strings sees only their text, so members that
 * share a value cannot be told apart, and several values differ from their member names.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text.RegularExpressions;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Common.Foundation.DataSource;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Common.Business;
using Quest.Tuning.Oracle.Common.Foundation;
using Excel = Quest.Tuning.Common.Business.OfficeIO.OfficeAccess.Excel;
using Quest.Tuning.Common.Business.OfficeIO;
using Quest.Tuning.Common.Business.OfficeIO.OfficeAccess;
using Quest.Tuning.SQLWorkload.Common.Business;
using Quest.Tuning.SQLWorkload.Common.Foundation;
using Quest.Tuning.Common;
using System.ComponentModel;
using Quest.Tuning.Oracle.SQLab;
using Quest.Tuning.Oracle.Common.XPlugin;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// Because the class is static it cannot be instantiated or inherited, and every member is a
    /// string, referenced as ConstLabCommon.XML_NodeName_Plan and so on. The regions only group
    /// members in the editor and have no effect on the compiled code, so moving a member between
    /// regions changes nothing. Changing a value, however, changes every string built or compared
    /// with it.
    /// </summary>
    public static class ConstLabCommon
    {
        #region XML TAG



        #region AutoOptimize


        /// <summary>
        /// The program-type name and the XML_LabProgStatus_ values form one set of progress stage
        /// names. The first seven, BatchRunning through WaitingToStart, equal their member suffixes
        /// exactly, with no spaces.
        /// </summary>
        public const string XML_ProgType_AutoOptimize = "AutoOptimize";
        public const string XML_LabProgStatus_BatchRunning = "BatchRunning";
        public const string XML_LabProgStatus_GeneratingIndex = "GeneratingIndex";
        public const string XML_LabProgStatus_GeneratingRewrite = "GeneratingRewrite";
        public const string XML_LabProgStatus_Done = "Done";
        public const string XML_LabProgStatus_Optimizing = "Optimizing";
        public const string XML_LabProgStatus_Parsing = "Parsing";
        public const string XML_LabProgStatus_WaitingToStart = "WaitingToStart";
        /// <summary>
        /// From here to Retrieving_Virtual_Plan the values are phrases with single spaces, such as
        /// Reforming SQL, and not the underscored or run-together member names, so text built from
        /// a member name will never equal them. XML names cannot contain spaces, so these values
        /// can only travel as text content or attribute values, never as element or attribute
        /// names.
        /// </summary>
        public const string XML_LabProgStatus_ReformingSQL = "Reforming SQL";
        public const string XML_LabProgStatus_Rearranging_Predicates = "Rearranging Predicates";
        public const string XML_LabProgStatus_Checking_Selectivity = "Checking Selectivity";
        public const string XML_LabProgStatus_Analyzing_Predicate_List = "Analyzing Predicate List";
        public const string XML_LabProgStatus_Rearranging_Index_Sets = "Rearranging Index Sets";
        public const string XML_LabProgStatus_Retrieving_Virtual_Plan = "Retrieving Virtual Plan";
        /// <summary>
        /// XML_StatStatus_OK and XML_StatStatus_NotSetup hold the same text as XML_NodeName_OK and
        /// XML_NodeName_NotSetup further down. XML_StatStatus_Error equals adrCol_Error and
        /// XML_NodeName_Error1. A string comparison therefore cannot tell which of these members
        /// produced a value. BaselineNoTrace has no twin anywhere in the class.
        /// </summary>
        public const string XML_StatStatus_BaselineNoTrace = "BaselineNoTrace";
        public const string XML_StatStatus_OK = "OK";
        public const string XML_StatStatus_NotSetup = "NotSetup";
        public const string XML_StatStatus_Error = "Error";

        #endregion

        #region Lab

        /// <summary>
        /// These four are composite format strings with one {0} placeholder each. Calling
        /// string.Format with no argument throws FormatException, and extra arguments are ignored.
        /// For example, string.Format(ReadAttributeToDateTimeErrorReading, "abc") yields
        /// readAttributeToDateTime error reading: abc. with the closing period kept.
        /// PossibleUnhandledToStringFor is the only one of the four without a trailing period.
        /// </summary>
        public const string PossibleUnhandledExistFor = "Possible unhandled Exist for {0}.";
        public const string PossibleUnhandledToStringFor = "Possible unhandled ToString for {0}";
        public const string ReadAttributeToDateTimeErrorReading = "readAttributeToDateTime error reading: {0}.";
        public const string ReadNodeValueToDateTimeErrorReading = "readNodeValueToDateTime error reading: {0}.";
        /// <summary>
        /// The values keep the lowercase w_ prefix, so they match only text spelled exactly
        /// w_INFORMATION or w_WARNING. Ordinal comparison, which string.Equals uses by default, is
        /// case-sensitive.
        /// </summary>
        public const string W_INFORMATION = "w_INFORMATION";
        public const string W_WARNING = "w_WARNING";
        /// <summary>
        /// XML_MaterializeView contains a space, so, like the spaced progress stages above, it
        /// cannot serve as an XML element or attribute name. XML_Table is the single word Table.
        /// </summary>
        public const string XML_MaterializeView = "Materialize View";
        public const string XML_Table = "Table";


        #region UIAction

        /// <summary>
        /// Every UIAction_ value in the class starts with Lab except UIAction_LabAutoAnalyze, and
        /// most equal the member name without its UIAction_ prefix. Where they differ, the value
        /// and not the name is what any comparison or search sees. Renaming a member is harmless,
        /// but editing a value breaks any code that still uses the old text.
        /// </summary>
        public const string UIAction_LabRenameScenario = "LabRenameScenario";

        /// <summary>
        /// The test-run criteria actions come as Get and Modify forms, each with a Current variant.
        /// The Multi BindVar Set group below repeats them with MultiBindSet inserted after the
        /// verb, so LabGetTestRunCriteria becomes LabGetMultiBindSetTestRunCriteria.
        /// </summary>
        public const string UIAction_LabModifyTestRunCriteria = "LabModifyTestRunCriteria";
        public const string UIAction_LabModifyTestRunCurrentCriteria = "LabModifyTestRunCurrentCriteria";
        public const string UIAction_LabGetTestRunCurrentCriteria = "LabGetTestRunCurrentCriteria";

        /// <summary>
        /// LabGetExplanPlanFromTxt spells Explan without an i in both its name and its value, so a
        /// search for ExplainPlan will not find this action.
        /// </summary>
        public const string UIAction_LabSQLTranslationDeploy = "LabSQLTranslationDeploy";
        public const string UIAction_LabSQLTranslationCreateProfile = "LabSQLTranslationCreateProfile";
        public const string UIAction_LabSQLTranslationGetProfiles = "LabSQLTranslationGetProfiles";
        public const string UIAction_LabGetExplanPlanFromTxt = "LabGetExplanPlanFromTxt";
        public const string UIAction_LabSQLTranslationMatchExistingTranslation = "LabSQLTranslationMatchExistingTranslation";

        public const string UIAction_LabGetTestRunCriteria = "LabGetTestRunCriteria";

        #region Multi BindVar Set Test Run
        public const string UIAction_LabGetMultiBindSetTestRunCriteria = "LabGetMultiBindSetTestRunCriteria";
        /// <summary>
        /// LabGetLastMultiBindSetTestRunCriteria has no plain counterpart in the test-run criteria
        /// group above. The other four here each pair with one of those plain actions.
        /// </summary>
        public const string UIAction_LabGetLastMultiBindSetTestRunCriteria = "LabGetLastMultiBindSetTestRunCriteria";
        public const string UIAction_LabGetMultiBindSetTestRunCurrentCriteria = "LabGetMultiBindSetTestRunCurrentCriteria";
        public const string UIAction_LabModifyMultiBindSetTestRunCurrentCriteria = "LabModifyMultiBindSetTestRunCurrentCriteria";
        public const string UIAction_LabModifyMultiBindSetTestRunCriteria = "LabModifyMultiBindSetTestRunCriteria";
        #endregion


        public const string UIAction_LabGetDeployDetail = "LabGetDeployDetail";
        /// <summary>
        /// LabDeployBaseline and LabBaselineScript share no prefix, but LabDeployOutline and
        /// LabInitDeployOutline below differ only by the Init in front. An equality check keeps
        /// them apart, and an EndsWith("DeployOutline") check would match both.
        /// </summary>
        public const string UIAction_LabDeployBaseline = "LabDeployBaseline";
        public const string UIAction_LabBaselineScript = "LabBaselineScript";
        public const string UIAction_LabRequestPlanBaselineSQLHandle = "LabRequestPlanBaselineSQLHandle";
        public const string UIAction_LabRefreshDescDetail = "LabRefreshDescDetail";
        public const string UIAction_LabRebarDataIntegration = "LabRebarDataIntegration";
        public const string UIAction_LabSetBestAltForOptQ = "LabSetBestAltForOptQ";
        public const string UIAction_LabGetIDOfScenariosWithoutActualPlan = "LabGetIDOfScenariosWithoutActualPlan";
        public const string UIAction_LabDeployOutline = "LabDeployOutline";
        public const string UIAction_LabInitDeployOutline = "LabInitDeployOutline";
        public const string UIAction_LabListOfScenarios = "LabListOfScenarios";
        public const string UIAction_LabGetAllScenariosInfo = "LabGetAllScenariosInfo";
        public const string UIAction_LabFormat = "LabFormat";
        public const string UIAction_LabGetOutlineCategory = "LabGetOutlineCategory";
        public const string UIAction_LabSetSessionParameter = "LabSetSessionParameter";
        public const string UIAction_LabGetSessionParameter = "LabGetSessionParameter";
        public const string UIAction_LabSaveBestPracticesSQLText = "LabSaveBestPracticesSQLText";
        public const string UIAction_LabGenerateBestPractices = "LabGenerateBestPractices";
        public const string UIAction_LabGetBestPractices = "LabGetBestPractices";
        public const string UIAction_LabReuseLab = "LabReuseLab";
        public const string UIAction_LabCreateUserDefinedAlternative = "LabCreateUserDefinedAlternative";
        public const string UIAction_LabModifyTablespace = "LabModifyTablespace";
        public const string UIAction_LabRequestTablespace = "LabRequestTablespace";
        public const string UIAction_LabIndexAdvice = "LabIndexAdvice";
        public const string UIAction_LabBatchExeScenario = "LabBatchExeScenario";
        /// <summary>
        /// The abort and auto actions come in baseline and optimize pairs:
        /// LabAbortGenBaselineExecution with LabAbortOptimizeExecution, and LabAutoGenBaseline with
        /// LabAutoOptimize. LabGenBaseline and LabOptimizing further down are separate values and
        /// are not prefixes of these.
        /// </summary>
        public const string UIAction_LabAbortGenBaselineExecution = "LabAbortGenBaselineExecution";
        public const string UIAction_LabAbortOptimizeExecution = "LabAbortOptimizeExecution";
        public const string UIAction_LabAutoGenBaseline = "LabAutoGenBaseline";
        public const string UIAction_LabAutoOptimize = "LabAutoOptimize";
        /// <summary>
        /// The value is PEpGenerateXPlan, not LabAutoAnalyze. It is the only UIAction_ value in the
        /// class without the Lab prefix, so text derived from the member name will never match it,
        /// and any counterpart has to use the value exactly as written.
        /// </summary>
        public const string UIAction_LabAutoAnalyze = "PEpGenerateXPlan";
        public const string UIAction_LabModifyLab = "LabModifyLab";
        public const string UIAction_LabCloseLab = "LabCloseLab";
        public const string UIAction_LabDeleteLab = "LabDeleteLab";
        public const string UIAction_LabCheckValidScenario = "LabCheckValidScenario";
        public const string UIAction_LabPerformValidation = "LabPerformValidation";
        public const string UIAction_LabSaveScenarios = "LabSaveScenarios";
        public const string UIAction_LabDeleteScenario = "LabDeleteScenario";
        /// <summary>
        /// This action has a multi bind set twin, UIAction_LabCTRBatchRunAuto, whose value is
        /// LabGaussianMultiBindSetExeOrder. The CTR-named member therefore carries a MultiBindSet
        /// value.
        /// </summary>
        public const string UIAction_LabGaussianExeOrder = "LabGaussianExeOrder";
        public const string UIAction_LabChangeScenarioStatus = "LabChangeScenarioStatus";
        public const string UIAction_LabGetListOfLab = "LabGetListOfLab";
        /// <summary>
        /// Both LabExecutScenarios and LabExecutSpecialScenarios are spelled Execut in their member
        /// names and in their values.
        /// </summary>
        public const string UIAction_LabExecutScenarios = "LabExecutScenarios";
        public const string UIAction_LabExecutSpecialScenarios = "LabExecutSpecialScenarios";
        #region Multi BindVar Sets Execution
        /// <summary>
        /// The member names say Execute, but the values say Execut and put MultiBindSet after Lab,
        /// mirroring LabExecutScenarios and LabExecutSpecialScenarios above. Strings built from
        /// these member names would never equal the stored values.
        /// </summary>
        public const string UIAction_LabMultiBindSetExecuteScenarios = "LabMultiBindSetExecutScenarios";
        public const string UIAction_LabMultiBindSetExecuteSpecialScenarios = "LabMultiBindSetExecutSpecialScenarios";
        #endregion
        /// <summary>
        /// LabBindVarReqWithExeSQL and LabBindVarReq differ only by the WithExeSQL suffix. An
        /// equality check tells them apart, but StartsWith("LabBindVarReq") matches both.
        /// </summary>
        public const string UIAction_LabBindVarReqWithExeSQL = "LabBindVarReqWithExeSQL";
        public const string UIAction_LabBindVarReq = "LabBindVarReq";
        public const string UIAction_LabSetDefaultBindVar = "LabSetDefaultBindVar";
        public const string UIAction_LabBindVarMod = "LabBindVarMod";
        /// <summary>
        /// LabCaptureBindVars is a prefix of LabCaptureBindVarsAll, so only an exact comparison
        /// separates capturing the listed variables from the All form.
        /// </summary>
        public const string UIAction_LabCaptureBindVars = "LabCaptureBindVars";
        public const string UIAction_LabCaptureBindVarsAll = "LabCaptureBindVarsAll";
        public const string UIAction_LabSetConnection = "LabSetConnection";
        public const string UIAction_LabGenBaseline = "LabGenBaseline";
        public const string UIAction_LabOptimizing = "LabOptimizing";
        public const string UIAction_LabUnlinkIndex = "LabUnlinkIndex";
        public const string UIAction_LabDeleteIndex = "LabDeleteIndex";
        public const string UIAction_LabAddIndex = "LabAddIndex";
        public const string UIAction_LabNewIndex = "LabNewIndex";
        /// <summary>
        /// LabModifyIndex is a prefix of LabModifyIndexStatus, so a StartsWith check on
        /// LabModifyIndex would also accept the status action. LabNewIndex, LabAddIndex,
        /// LabDeleteIndex and LabUnlinkIndex share no prefix with each other beyond Lab.
        /// </summary>
        public const string UIAction_LabModifyIndexStatus = "LabModifyIndexStatus";
        public const string UIAction_LabModifyIndex = "LabModifyIndex";
        public const string UIAction_LabModifyScenario = "LabModifyScenario";
        public const string UIAction_LabLoadScenarioDetail = "LabLoadScenarioDetail";
        public const string UIAction_LabGetSQLRelatedDBObj = "LabGetSQLRelatedDBObj";
        public const string UIAction_LabLoadLab = "LabLoadLab";
        /// <summary>
        /// The pause and resume actions pair with the PauseSession region near the end. The status
        /// values there say Paused and Pausing, even though their member names say Stopped and
        /// Stopping.
        /// </summary>
        public const string UIAction_LabPauseSession = "LabPauseSession";
        public const string UIAction_LabResumeSession = "LabResumeSession";
        /// <summary>
        /// LabFillMissingPlan, LabCTRFillPlan and LabRefreshAllPlan are three distinct plan
        /// actions. LabGetScenarioPlan is a prefix of none of them but is itself a prefix of
        /// nothing else either, while LabGetScenarioVirtualPlan inserts Virtual before Plan.
        /// </summary>
        public const string UIAction_LabFillMissingPlan = "LabFillMissingPlan";
        public const string UIAction_LabCTRFillPlan = "LabCTRFillPlan";
        public const string UIAction_LabRefreshAllPlan = "LabRefreshAllPlan";
        public const string UIAction_LabGetScenarioPlan = "LabGetScenarioPlan";
        public const string UIAction_LabGetScenarioVirtualPlan = "LabGetScenarioVirtualPlan";
        public const string UIAction_LabCreateNewLab = "LabCreateNewLab";
        public const string UIAction_LabImportLabFromOptQ = "LabImportLabFromOptQ";
        /// <summary>
        /// These save and load actions for the setup SQL selection pair with the static
        /// UIAction_LabCTRConfirmedClearSQLSelection further down. XML_SetupSQLSelection names the
        /// data itself.
        /// </summary>
        public const string UIAction_LabCTRSetupSQLSaveSelection = "LabCTRSetupSQLSaveSelection";
        public const string UIAction_LabCTRSetupSQLLoadSelection = "LabCTRSetupSQLLoadSelection";

        #region AutoOptimize 
        #endregion

        #endregion //UIAction

        #region XML write and read
        #region ParentNode

        /// <summary>
        /// Apart from the group name BaselineDetails and its own status, time, start and end keys,
        /// every key in this group has the same text as its C_OptimizationDetail_ counterpart, such
        /// as totalParallelQuota and hintsQuota. showWarning and intelligenceLevel also appear in
        /// the index group, so only the enclosing group name tells the groups apart. SQLRulesQuota
        /// starts with capitals, while its total, totalSQLRulesQuota, starts in lowercase.
        /// </summary>
        public const string C_BaselineDetail_BaselineStatus = "baselineStatus";
        public const string C_BaselineDetail_TotalParallelQuota = "totalParallelQuota";
        public const string C_BaselineDetail_ParallelQuota = "parallelQuota";
        public const string C_BaselineDetail_TotalJoinPathQuota = "totalJoinPathQuota";
        public const string C_BaselineDetail_JoinPathQuota = "joinPathQuota";
        public const string C_BaselineDetail_TotalHintsQuota = "totalHintsQuota";
        public const string C_BaselineDetail_HintsQuota = "hintsQuota";
        public const string C_BaselineDetail_TotalSQLRulesQuota = "totalSQLRulesQuota";
        public const string C_BaselineDetail_SQLRulesQuota = "SQLRulesQuota";
        public const string C_BaselineDetail_ShowWarning = "showWarning";
        public const string C_BaselineDetail_TotalSQLDifferentPlan = "totalSQLDifferentPlan";
        public const string C_BaselineDetail_TotalSQLRemain = "totalSQLRemain";
        public const string C_BaselineDetail_TotalSQLGenerated = "totalSQLGenerated";
        public const string C_BaselineDetail_SplitRuleSQLGenerated = "splitRuleSQLGenerated";
        public const string C_BaselineDetail_HintSQLGenerated = "hintSQLGenerated";
        public const string C_BaselineDetail_TotalBaselineTime = "totalBaselineTime";
        public const string C_BaselineDetail_EndBaseline = "endBaseline";
        public const string C_BaselineDetail_StartBaseline = "startBaseline";
        public const string C_BaselineDetail_IntelligenceLevel = "intelligenceLevel";
        /// <summary>
        /// BaselineDetails is plural and differs from XML_NodeName_BaselineDetail only by the final
        /// s. The same holds for OptimizationDetails against OptimizationDetail. The index group
        /// name IndexDetails, by contrast, shares no such pairing with
        /// XML_NodeName_IndexRecomDetail.
        /// </summary>
        public const string C_BaselineDetail_BaselineDetails = "BaselineDetails";
        /// <summary>
        /// The index group reuses showWarning and intelligenceLevel from the baseline and
        /// optimization groups. Its own keys start in lowercase, like every key in these three
        /// groups.
        /// </summary>
        public const string C_IndexRecomDetail_IndexStatus = "indexStatus";
        public const string C_IndexRecomDetail_TotalIdxSetInvestageQuota = "totalIdxSetInvestageQuota";
        public const string C_IndexRecomDetail_IdxSetInvestageQuota = "idxSetInvestageQuota";
        public const string C_IndexRecomDetail_TotalIdxInvestageQuota = "totalIdxInvestageQuota";
        public const string C_IndexRecomDetail_IdxInvestageQuota = "idxInvestageQuota";
        public const string C_IndexRecomDetail_ShowWarning = "showWarning";
        public const string C_IndexRecomDetail_NoofIdxUsedforAltPlan = "noofIdxUsedforAltPlan";
        public const string C_IndexRecomDetail_NoofIdxSetUniquePlan = "noofIdxSetUniquePlan";
        public const string C_IndexRecomDetail_NoofIdxSetwithAltPlan = "noofIdxSetwithAltPlan";
        public const string C_IndexRecomDetail_NoofIdxInvestigate = "noofIdxInvestigate";
        public const string C_IndexRecomDetail_NoofIdxSetInvestigate = "noofIdxSetInvestigate";
        public const string C_IndexRecomDetail_TotalIndexTime = "totalIndexTime";
        public const string C_IndexRecomDetail_EndIndex = "endIndex";
        public const string C_IndexRecomDetail_StartIndex = "startIndex";
        public const string C_IndexRecomDetail_IntelligenceLevel = "intelligenceLevel";
        public const string C_IndexRecomDetail_IndexDetails = "IndexDetails";
        /// <summary>
        /// The keys here and the matching baseline keys are separate literals that happen to hold
        /// equal text. Editing one, for example totalHintsQuota, leaves its twin unchanged, and the
        /// two groups would then write different names.
        /// </summary>
        public const string C_OptimizationDetail_OptimizationStatus = "optimizationStatus";
        public const string C_OptimizationDetail_TotalParallelQuota = "totalParallelQuota";
        public const string C_OptimizationDetail_ParallelQuota = "parallelQuota";
        public const string C_OptimizationDetail_TotalJoinPathQuota = "totalJoinPathQuota";
        public const string C_OptimizationDetail_JoinPathQuota = "joinPathQuota";
        public const string C_OptimizationDetail_TotalHintsQuota = "totalHintsQuota";
        public const string C_OptimizationDetail_HintsQuota = "hintsQuota";
        public const string C_OptimizationDetail_TotalSQLRulesQuota = "totalSQLRulesQuota";
        public const string C_OptimizationDetail_SQLRulesQuota = "SQLRulesQuota";
        public const string C_OptimizationDetail_ShowWarning = "showWarning";
        public const string C_OptimizationDetail_TotalSQLDifferentPlan = "totalSQLDifferentPlan";
        public const string C_OptimizationDetail_TotalSQLRemain = "totalSQLRemain";
        public const string C_OptimizationDetail_TotalSQLGenerated = "totalSQLGenerated";
        public const string C_OptimizationDetail_SplitRuleSQLGenerated = "splitRuleSQLGenerated";
        public const string C_OptimizationDetail_HintSQLGenerated = "hintSQLGenerated";
        public const string C_OptimizationDetail_TotalOptimizationTime = "totalOptimizationTime";
        public const string C_OptimizationDetail_EndOptimize = "endOptimize";
        public const string C_OptimizationDetail_StartOptimize = "startOptimize";
        public const string C_OptimizationDetail_IntelligenceLevel = "intelligenceLevel";
        public const string C_OptimizationDetail_OptimizationDetails = "OptimizationDetails";
        /// <summary>
        /// Desc here is mixed case and differs from XML_ColumnOrder_DESC only in casing. Note and
        /// NoteList differ only by the List suffix. Alert equals XML_NodeName_Alert, while
        /// XML_NodeName_Alerts is a separate plural name.
        /// </summary>
        public const string C_Alter_Desc = "Desc";
        public const string C_Alter_Note = "Note";
        public const string C_Alter_NoteList = "NoteList";
        public const string C_Alter_Alert = "Alert";



        #endregion
        #region ChildrenNode

 
        #endregion
        #endregion
        #region ATTRIBUTE
        #region CHILD NODES OF ATTRIBUTE
        #region adrCol
        /// <summary>
        /// Keys for table and materialized-view properties, kept in the exact underscore-separated,
        /// mixed-case spelling shown. Several values also appear under drCol_, some with the same
        /// casing, such as Status, Created, Owner, Degree and Instances, and some with different
        /// casing, such as Last_DDL_Time here and Last_ddl_Time there. A case-sensitive lookup
        /// therefore needs the member from the right group.
        /// </summary>
        public const string adrCol_Prebuilt = "Prebuilt";
        public const string adrCol_Master_Rollback_Seg = "Master_Rollback_Seg";
        public const string adrCol_Update_Log = "Update_Log";
        public const string adrCol_Update_Trig = "Update_Trig";
        public const string adrCol_Refresh_Group = "Refresh_Group";
        public const string adrCol_Start_With = "Start_With";
        public const string adrCol_Next = "Next";
        public const string adrCol_Cr_Operations = "Cr_Operations";
        public const string adrCol_Fr_Operations = "Fr_Operations";
        public const string adrCol_Error = "Error";
        public const string adrCol_Updatable = "Updatable";
        public const string adrCol_Can_Use_Log = "Can_Use_Log";
        public const string adrCol_Master_Link = "Master_Link";
        public const string adrCol_Master = "Master";
        public const string adrCol_Master_Owner = "Master_Owner";
        public const string adrCol_Master_View = "Master_View";
        public const string adrCol_Table_Name = "Table_Name";
        /// <summary>
        /// adrCol_TimeStamp holds TimeStamp with a capital S, while drCol_Timestamp holds
        /// Timestamp, so the two keys are different strings under ordinal comparison.
        /// </summary>
        public const string adrCol_TimeStamp = "TimeStamp";
        public const string adrCol_Status = "Status";
        public const string adrCol_Last_DDL_Time = "Last_DDL_Time";
        public const string adrCol_Created = "Created";
        public const string adrCol_Object_Type = "Object_Type";
        public const string adrCol_Owner = "Owner";
        public const string adrCol_Name = "Name";
        public const string adrCol_Query = "Query";
        public const string adrCol_Refresh_Method = "Refresh_Method";
        public const string adrCol_Type = "Type";
        public const string adrCol_Refresh_Mode = "Refresh_Mode";
        public const string adrCol_Last_Refresh = "Last_Refresh";
        public const string adrCol_Dependencies = "Dependencies";
        public const string adrCol_Cluster_Owner = "Cluster_Owner";
        public const string adrCol_Monitoring = "Monitoring";
        public const string adrCol_Skip_Corrupt = "Skip_Corrupt";
        public const string adrCol_Duration = "Duration";
        public const string adrCol_User_Stats = "User_Stats";
        public const string adrCol_Global_Stats = "Global_Stats";
        public const string adrCol_Row_Movement = "Row_Movement";
        public const string adrCol_Buffer_Pool = "Buffer_Pool";
        public const string adrCol_Nested = "Nested";
        public const string adrCol_Secondary = "Secondary";
        public const string adrCol_Temporary = "Temporary";
        public const string adrCol_Table_Type = "Table_Type";
        public const string adrCol_Table_Type_owner = "Table_Type_owner";
        public const string adrCol_Object_Id_Type = "Object_Id_Type";
        public const string adrCol_Last_Analyzed = "Last_Analyzed";
        public const string adrCol_Sample_Size = "Sample_Size";
        public const string adrCol_Table_Lock = "Table_Lock";
        public const string adrCol_Cache = "Cache";
        public const string adrCol_Instances = "Instances";
        public const string adrCol_Degree = "Degree";
        public const string adrCol_Num_Freelist_Blocks = "Num_Freelist_Blocks";
        public const string adrCol_Avg_Space_Freelist_Blocks = "Avg_Space_Freelist_Blocks";
        public const string adrCol_Chain_Cnt = "Chain_Cnt";
        public const string adrCol_Avg_Space = "Avg_Space";
        public const string adrCol_Empty_Blocks = "Empty_Blocks";
        public const string adrCol_Backed_Up = "Backed_Up";
        public const string adrCol_Logging = "Logging";
        public const string adrCol_FreeList_Groups = "FreeList_Groups";
        public const string adrCol_FreeLists = "FreeLists";
        public const string adrCol_Pct_Increase = "Pct_Increase";
        public const string adrCol_Max_Extents = "Max_Extents";
        public const string adrCol_Min_Extents = "Min_Extents";
        public const string adrCol_Next_Extent = "Next_Extent";
        public const string adrCol_Initial_Extent = "Initial_Extent";
        public const string adrCol_Max_Trans = "Max_Trans";
        public const string adrCol_Ini_Trans = "Ini_Trans";
        public const string adrCol_Pct_Used = "Pct_Used";
        public const string adrCol_Pct_Free = "Pct_Free";
        public const string adrCol_Iot_Name = "Iot_Name";
        public const string adrCol_Cluster_Name = "Cluster_Name";
        public const string adrCol_Tablespace_Name = "Tablespace_Name";
        public const string adrCol_Iot_Type = "Iot_Type";
        public const string adrCol_Partitioned = "Partitioned";
        public const string adrCol_Avg_Row_Len = "Avg_Row_Len";
        public const string adrCol_Blocks = "Blocks";
        public const string adrCol_Num_Rows = "Num_Rows";
 
        #endregion
        #region drCol
        /// <summary>
        /// Keys for index properties. Their casing is irregular and must be kept exactly:
        /// Leaf_BLOCKS, Pct_FREE and Buffer_pool differ from the table keys Pct_Free and
        /// Buffer_Pool. A case-sensitive lookup with the wrong group's member finds nothing, while
        /// a case-insensitive one matches both.
        /// </summary>
        public const string drCol_Percentused = "Percentused";
        public const string drCol_Last_ddl_Time = "Last_ddl_Time";
        public const string drCol_Cardinality = "Cardinality";
        public const string drCol_Selectivity = "Selectivity";
        public const string drCol_ColumnNames = "ColumnNames";
        public const string drCol_Timestamp = "Timestamp";
        public const string drCol_Created = "Created";
        public const string drCol_Object_ID = "Object_ID";
        public const string drCol_Domidx_Management = "Domidx_Management";
        public const string drCol_Visibility = "Visibility";
        public const string drCol_Dropped = "Dropped";
        public const string drCol_Iot_Redundant_Pkey_Elim = "Iot_Redundant_Pkey_Elim";
        public const string drCol_Join_Index = "Join_Index";
        public const string drCol_Funcidx_Status = "Funcidx_Status";
        public const string drCol_Domidx_OpStatus = "Domidx_OpStatus";
        public const string drCol_Domidx_Status = "Domidx_Status";
        public const string drCol_Global_Stats = "Global_Stats";
        public const string drCol_Parameters = "Parameters";
        public const string drCol_Ityp_Name = "Ityp_Name";
        public const string drCol_Ityp_Owner = "Ityp_Owner";
        public const string drCol_Pct_Direct_Access = "Pct_Direct_Access";
        public const string drCol_Duration = "Duration";
        public const string drCol_User_Stats = "User_Stats";
        public const string drCol_Buffer_pool = "Buffer_pool";
        public const string drCol_Secondary = "Secondary";
        public const string drCol_Generated = "Generated";
        public const string drCol_Temporary = "Temporary";
        public const string drCol_Partitioned = "Partitioned";
        public const string drCol_Instances = "Instances";
        public const string drCol_Degree = "Degree";
        public const string drCol_Last_Analyzed = "Last_Analyzed";
        public const string drCol_Sample_Size = "Sample_Size";
        public const string drCol_Num_Rows = "Num_Rows";
        public const string drCol_Status = "Status";
        public const string drCol_Clustering_Factor = "Clustering_Factor";
        public const string drCol_Avg_Data_Blocks_Per_Key = "Avg_Data_Blocks_Per_Key";
        public const string drCol_Avg_Leaf_Blocks_Per_Key = "Avg_Leaf_Blocks_Per_Key";
        public const string drCol_Distinct_Keys = "Distinct_Keys";
        public const string drCol_Leaf_BLOCKS = "Leaf_BLOCKS";
        public const string drCol_Blevel = "Blevel";
        public const string drCol_Logging = "Logging";
        public const string drCol_Pct_FREE = "Pct_FREE";
        public const string drCol_FreeList_Groups = "FreeList_Groups";
        public const string drCol_FreeLists = "FreeLists";
        public const string drCol_Include_Column = "Include_Column";
        public const string drCol_Pct_Threshold = "Pct_Threshold";
        public const string drCol_Pct_Increase = "Pct_Increase";
        public const string drCol_Max_Extents = "Max_Extents";
        public const string drCol_Min_Extents = "Min_Extents";
        public const string drCol_Next_Extent = "Next_Extent";
        public const string drCol_Initial_Extent = "Initial_Extent";
        public const string drCol_Max_Trans = "Max_Trans";
        public const string drCol_Ini_Trans = "Ini_Trans";
        public const string drCol_Tablespace_Name = "Tablespace_Name";
        public const string drCol_Prefix_Length = "Prefix_Length";
        public const string drCol_Compression = "Compression";
        public const string drCol_Uniqueness = "Uniqueness";
        public const string drCol_Table_Type = "Table_Type";
        public const string drCol_Table_Name = "Table_Name";
        public const string drCol_Table_Owner = "Table_Owner";
        public const string drCol_Index_Type = "Index_Type";
        public const string drCol_Index_Name = "Index_Name";
        public const string drCol_Owner = "Owner";
        #endregion
        #endregion
        #endregion

        #region XML TAG

        public const string ExecSQLResults = "ExecSQLResults";

        #endregion

        #region Exception

        /// <summary>
        /// A composite format with one {0}. For example,
        /// string.Format(LabCommonCsNotifyPropertyChangedException, "x") yields LabCommon.cs -
        /// NotifyPropertyChanged Exception: x. with the leading file label and the closing period
        /// around the inserted text.
        /// </summary>
        public const string LabCommonCsNotifyPropertyChangedException = "LabCommon.cs - NotifyPropertyChanged Exception: {0}.";

        #endregion




        #region Message Text Traffic

        /// <summary>
        /// ExecPreProcess and ExecPostProcess have AutoOpt-prefixed twins here and
        /// MultiBindSet-prefixed twins among the static fields. Each twin is the plain value with
        /// its family prefix in front, so AutoOpt plus ExecPreProcess gives AutoOptExecPreProcess.
        /// </summary>
        public const string FlushBuffer = "FlushBuffer";

        public const string ExecPreProcess = "ExecPreProcess";

        public const string CheckStat = "CheckStat";
        public const string Rollback = "Rollback";
        public const string ExecPostProcess = "ExecPostProcess";
        public const string GetStat = "GetStat";

        public const string AutoOptExecPreProcess = "AutoOptExecPreProcess";
        public const string AutoOptExecPostProcess = "AutoOptExecPostProcess";

        #endregion

        #region title text in long string

        /// <summary>
        /// The value is all lowercase with an underscore, unlike the member name, so only the exact
        /// text termination_time matches it.
        /// </summary>
        public const string Termination_time = "termination_time";


        #endregion

        #region Column display name

        #region Status

        /// <summary>
        /// Grid column names. Each value equals the member name without DisplayName_, except
        /// DisplayName_Description. Several share their text with XML_NodeName_ members, for
        /// example ConsistentGets, WaitOther, TraceCPU, Buffer, Lock, Network, Optimizer, TempSeg
        /// and Tested. Others differ, such as TotalRowProcessed against TotRowsProcessed and IO
        /// against I_O, so a column cannot always be found by reusing the XML node name.
        /// </summary>
        public const string DisplayName_CTRSelected = "CTRSelected";
        public const string DisplayName_NumberOfRun = "NumberOfRun";
        public const string DisplayName_TestRunSettingsDisplayOneLine = "TestRunSettingsDisplayOneLine";
        public const string DisplayName_Classification = "Classification";
        public const string DisplayName_ConsistentGets = "ConsistentGets";
        public const string DisplayName_ConsistentChanges = "ConsistentChanges";
        public const string DisplayName_RecordCount = "RecordCount";
        public const string DisplayName_EndExecution = "EndExecution";
        public const string DisplayName_StartExecution = "StartExecution";
        public const string DisplayName_WaitOther = "WaitOther";
        public const string DisplayName_TracePhysicalRead = "TracePhysicalRead";
        public const string DisplayName_TraceOther = "TraceOther";
        public const string DisplayName_TraceLogicalRead = "TraceLogicalRead";
        public const string DisplayName_TraceCPU = "TraceCPU";
        public const string DisplayName_TotalRowProcessed = "TotalRowProcessed";
        public const string DisplayName_TotalElapsedTime = "TotalElapsedTime";
        public const string DisplayName_TotalCPU = "TotalCPU";
        public const string DisplayName_TempSeg = "TempSeg";
        public const string DisplayName_SortsInMem = "SortsInMem";
        public const string DisplayName_SortRow = "SortRow";
        public const string DisplayName_ScanShort = "ScanShort";
        public const string DisplayName_ScanRow = "ScanRow";
        public const string DisplayName_ScanLong = "ScanLong";
        public const string DisplayName_ScanGet = "ScanGet";
        public const string DisplayName_RowidGet = "RowidGet";
        public const string DisplayName_PhysicalRead = "PhysicalRead";
        public const string DisplayName_ParseExeFetchTotal = "ParseExeFetchTotal";
        public const string DisplayName_ParseElap = "ParseElap";
        public const string DisplayName_ParseCPU = "ParseCPU";
        public const string DisplayName_Optimizer = "Optimizer";
        public const string DisplayName_Network = "Network";
        public const string DisplayName_LogicalRead = "LogicalRead";
        public const string DisplayName_Lock = "Lock";
        public const string DisplayName_WaitsTotal = "WaitsTotal";
        public const string DisplayName_IO = "IO";
        public const string DisplayName_FirstRowElapsed = "FirstRowElapsed";
        public const string DisplayName_CurMisses = "CurMisses";
        public const string DisplayName_ChainedGets = "ChainedGets";
        public const string DisplayName_Buffer = "Buffer";
        public const string DisplayName_Tested = "Tested";
        public const string DisplayName_StatusRedraw = "StatusRedraw";
        public const string DisplayName_Status = "Status";

        public const string DisplayName_SGAPlanCost = "SGAPlanCost";
        public const string DisplayName_PlanCost = "PlanCost";

        public const string DisplayName_UserComment = "UserComment";
        /// <summary>
        /// The value is DescriptionInHTML, not Description, so a lookup for a column with the text
        /// Description will not find the column this member names.
        /// </summary>
        public const string DisplayName_Description = "DescriptionInHTML";
        public const string DisplayName_ScenarioName = "ScenarioName";
        public const string DisplayName_ScenarioID = "ScenarioID";
        public const string DisplayName_DisplayedCTRStatus = "DisplayedCTRStatus";
        /// <summary>
        /// These three sit among the column names but carry no DisplayName_ prefix. The per-plan
        /// flags XML_NodeName_...BloomFilter and ...SmartScan further down are separate, longer
        /// names.
        /// </summary>
        public const string BloomFilter = "BloomFilter";
        public const string SmartScan = "SmartScan";
        public const string OffloadingOperationsandBloomFilters = "OffloadingOperationsandBloomFilters";
        #endregion

        #endregion



        public const string RebarFileLoc = "RebarFileLoc";

        /// <summary>
        /// XML_True and XML_False are lowercase. bool.ToString() yields True and False with a
        /// capital letter, so comparing that output ordinally with these values fails, whereas
        /// bool.Parse accepts either casing.
        /// </summary>
        public const string XML_False = "false";
        public const string XML_True = "true";


        #region XML_OptGoal
        #region ATTRIBUTE
        /// <summary>
        /// XML_OptGoal_id holds id, the same text as XML_NodeName_Id and the dictionary Id.
        /// XML_OptGoal_Name holds name, the same as XML_NodeName_Name1. The static
        /// XML_OptGoal_org_id adds an org_id key alongside them.
        /// </summary>
        public const string XML_OptGoal_id = "id";
        public const string XML_OptGoal_Name = "name";
        #endregion
        #endregion

        #region XML_Dictionary

        /// <summary>
        /// These six keys are all lowercase. Type and Subtype equal XML_NodeName_Type1 and
        /// XML_NodeName_SubType, whereas XML_NodeName_Type and XML_NodeName_Category1 hold the
        /// capitalized Type and Category, which an XML reader treats as different names.
        /// </summary>
        public const string Category = "category";
        public const string Subtype = "subtype";
        public const string Type = "type";
        public const string Rank = "rank";
        public const string Help_id = "help_id";
        public const string Id = "id";

        #endregion Termination

        /// <summary>
        /// The script and text names come in Code and Para pairs: TitleCode and TitlePara,
        /// DescriptionCode and DescriptionPara, ExplanationCode and ExplanationPara, CommentCode
        /// and CommentPara, ExecuteCode and ExecutePara. ExecuteParaCode1 and ExecuteParaCode2 are
        /// two further execute entries. Execute is a prefix of ExecuteScripts and of every Execute
        /// name, so only exact comparison separates them.
        /// </summary>
        public const string UndoScripts = "UndoScripts";
        public const string CommentPara = "CommentPara";
        public const string CommentCode = "CommentCode";
        public const string Comment = "Comment";
        public const string ExecuteParaCode2 = "ExecuteParaCode2";
        public const string ExecuteParaCode1 = "ExecuteParaCode1";
        public const string ExecutePara = "ExecutePara";
        public const string ExecuteCode = "ExecuteCode";
        public const string Execute = "Execute";
        public const string ExecuteScripts = "ExecuteScripts";
        public const string Scripts = "Scripts";
        public const string Exclusions = "Exclusions";
        public const string DbObjects = "DbObjects";
        public const string Children = "Children";
        public const string ExplanationPara = "ExplanationPara";
        public const string ExplanationCode = "ExplanationCode";
        public const string Explanations = "Explanations";
        public const string DescriptionPara = "DescriptionPara";
        public const string DescriptionCode = "DescriptionCode";
        public const string Description_h = "Description_h";
        public const string TitlePara = "TitlePara";
        public const string TitleCode = "TitleCode";
        public const string Title_h = "Title_h";

        /// <summary>
        /// The values of ALTERSESSION, ALTERTABLE and CREATEINDEX are uppercase SQL keyword phrases
        /// with exactly one space between the words. An ordinal equality or StartsWith test will
        /// not match statement text written as alter session, or with a tab or two spaces between
        /// the words.
        /// </summary>
        public const string Advice = "Advice";
        public const string BestPractice = "BestPractice";
        public const string ALTERSESSION = "ALTER SESSION";
        public const string ALTERTABLE = "ALTER TABLE";
        public const string CREATEINDEX = "CREATE INDEX";
        /// <summary>
        /// SqlRewrite1 holds SqlRewrite, while the plan source member SQLRewrite holds SQLRewrite.
        /// The two differ only in case and are different strings under ordinal comparison.
        /// </summary>
        public const string SqlRewrite1 = "SqlRewrite";

        public const string Group = "Group";

        public const string DDL = "DDL";

        public const string Text = "text";

        #region Lab

        #region NodeName
        #region SelfDefine
        /// <summary>
        /// XML requires element and attribute names to match in case, so XML_NodeName_Id (id) and
        /// XML_NodeName_ID1 (ID) address different nodes. The same split runs through the members
        /// with a numeric suffix: Error1, Name1, Type1, Category1, Value1 and Modified1 each pair
        /// with a same-word member whose value has another casing.
        /// </summary>
        public const string XML_NodeName_Id = "id";
        public const string XML_NodeName_Job = "Job";
        public const string XML_NodeName_Task = "Task";
        public const string XML_NodeName_ID1 = "ID";
        public const string XML_NodeName_Section = "Section";
        public const string XML_NodeName_SamePlanScenarios = "SamePlanScenarios";
        public const string XML_NodeName_Category = "category";
        public const string XML_NodeName_Script = "script";
        public const string XML_NodeName_Outlines = "Outlines";
        public const string XML_NodeName_DeployScript = "DeployScript";
        public const string XML_NodeName_LoadWithBaselineSQLText = "LoadWithBaselineSQLText";
        /// <summary>
        /// These five metric node names hold the same text as the CPUTime, LogRead, PhyRead,
        /// FirstRowElaps and TotalElaps members near the end of the Lab section, so either member
        /// yields the same string.
        /// </summary>
        public const string XML_NodeName_TotalElaps = "TotalElaps";
        public const string XML_NodeName_FirstRowElaps = "FirstRowElaps";
        public const string XML_NodeName_CPUTime = "CPUTime";
        public const string XML_NodeName_LogRead = "LogRead";
        public const string XML_NodeName_PhyRead = "PhyRead";

        public const string XML_NodeName_OptimizationGoal = "OptimizationGoal";

        public const string XML_NodeName_DeployErrorType = "DeployErrorType";
        /// <summary>
        /// SGAPlanBaselineInUse ends in InUse, while PlanBaselineInUsed ends in InUsed. Names built
        /// by adding an SGA prefix to the second would not equal the first.
        /// </summary>
        public const string XML_NodeName_SGAPlanBaselineInUse = "SGAPlanBaselineInUse";
        public const string XML_NodeName_PlanBaselineInUsed = "PlanBaselineInUsed";
        /// <summary>
        /// ConnProfile differs from XML_NodeName_ConnectionProfile and
        /// XML_NodeName_LastConnectionProfile further down. The three are distinct node names, and
        /// none is a prefix of another.
        /// </summary>
        public const string XML_NodeName_ConnProfile = "ConnProfile";
        public const string XML_NodeName_Inuse = "inuse";
        public const string XML_NodeName_Description = "Description";
        public const string XML_NodeName_ScriptOnly = "ScriptOnly";
        public const string XML_NodeName_AutoPurge = "AutoPurge";
        public const string XML_NodeName_Fixed = "Fixed";
        public const string XML_NodeName_Enabled = "Enabled";
        public const string XML_NodeName_DeployBaselineArgument = "DeployBaselineArgument";
        public const string XML_NodeName_Deploy_date = "deploy_date";
        public const string XML_NodeName_PlanName = "PlanName";
        public const string XML_NodeName_PlanBaseline = "PlanBaseline";
        public const string XML_NodeName_SQLHandle = "SQLHandle";
        public const string XML_NodeName_SGAText = "SGAText";
        public const string XML_NodeName_IsExaData = "isExaData";
		/// <summary>
		/// Six flags cross three prefixes, Act, Vir and SGA, with two features, BloomFilter and
		/// SmartScan, following the pattern prefix plus ExpPlan plus feature. For example,
		/// VirExpPlanSmartScan is Vir, ExpPlan and SmartScan joined together.
		/// </summary>
		public const string XML_NodeName_ActExpPlanBloomFilter = "ActExpPlanBloomFilter";
		public const string XML_NodeName_ActExpPlanSmartScan = "ActExpPlanSmartScan";
		public const string XML_NodeName_VirExpPlanBloomFilter = "VirExpPlanBloomFilter";
		public const string XML_NodeName_VirExpPlanSmartScan = "VirExpPlanSmartScan";
		public const string XML_NodeName_SGAExpPlanBloomFilter = "SGAExpPlanBloomFilter";
		public const string XML_NodeName_SGAExpPlanSmartScan = "SGAExpPlanSmartScan";

        /// <summary>
        /// isplsql, mode, tablelist_indicator, renamed and error are lowercase values.
        /// XML_NodeName_mode (mode) and XML_NodeName_Mode (Mode) are two members that differ only
        /// in casing, in both name and value.
        /// </summary>
        public const string XML_NodeName_Isplsql = "isplsql";
        public const string XML_NodeName_mode = "mode";
        public const string XML_NodeName_Tablelist_indicator = "tablelist_indicator";
        public const string XML_NodeName_Renamed = "renamed";
        public const string XML_NodeName_Error = "error";
        public const string XML_NodeName_Error1 = "Error";
        public const string XML_NodeName_AvaiableIdxList_Disp = "AvaiableIdxList_Disp";
        public const string XML_NodeName_Idx_id = "idx_id";
        public const string XML_NodeName_RefId = "RefId";
        public const string XML_NodeName_IsFunction = "isFunction";
        public const string XML_NodeName_Ref_count = "ref_count";
        public const string XML_NodeName_REVERSE = "REVERSE";
        public const string XML_NodeName_IndexesContent = "IndexesContent";
        public const string XML_NodeName_ScenarioIDs = "ScenarioIDs";
        /// <summary>
        /// DistinctBindVar and DistinctBindVars differ by a trailing s, and DefaultBindVars is
        /// plural. A StartsWith("DistinctBindVar") check matches both distinct names.
        /// </summary>
        public const string XML_NodeName_DistinctBindVar = "DistinctBindVar";
        public const string XML_NodeName_DistinctBindVars = "DistinctBindVars";
        public const string XML_NodeName_DefaultBindVars = "DefaultBindVars";
        public const string XML_NodeName_StatementType = "StatementType";
        public const string XML_NodeName_Process = "Process";
        public const string XML_NodeName_IncludeTrace = "IncludeTrace";
        public const string XML_NodeName_BatchRunMultipleOption = "BatchRunMultipleOption";
        public const string XML_NodeName_OutlineCategory = "OutlineCategory";
        public const string XML_NodeName_DeployOutlineName = "DeployOutlineName";
        public const string XML_NodeName_DeployOutlineCategory = "DeployOutlineCategory";
        public const string XML_NodeName_ScenarioModeLayout = "ScenarioModeLayout";
        public const string XML_NodeName_UserData = "UserData";
        public const string XML_NodeName_Validate = "Validate";
        public const string XML_NodeName_BestPracticesSQL = "BestPracticesSQL";
        public const string XML_NodeName_RuntimeMethod = "RuntimeMethod";
        public const string XML_NodeName_NumberOfRun = "NumberOfRun";
        public const string XML_NodeName_Criteria = "criteria";
        public const string XML_NodeName_TotalToRun = "TotalToRun";
        public const string XML_NodeName_RunNumber = "RunNumber";
        public const string XML_NodeName_ExceedTime = "ExceedTime";
        public const string XML_NodeName_StartedAt = "StartedAt";
        public const string XML_NodeName_AbortedAt = "AbortedAt";
        public const string XML_NodeName_ErrPara = "ErrPara";
        public const string XML_NodeName_Err_dtl_code = "err_dtl_code";
        public const string XML_NodeName_ErrorDetails = "ErrorDetails";
        public const string XML_NodeName_Value = "Value";
        public const string XML_NodeName_Name = "Name";
        public const string XML_NodeName_Parameter = "Parameter";
        public const string XML_NodeName_SessionParameters = "SessionParameters";
        public const string XML_NodeName_Advices = "Advices";
        /// <summary>
        /// XML_NodeName_Advice holds the same text as the Advice member above, and
        /// XML_NodeName_Advices adds a trailing s, so a StartsWith("Advice") check matches both.
        /// </summary>
        public const string XML_NodeName_Advice = "Advice";
        public const string XML_NodeName_Objects = "Objects";
        public const string XML_NodeName_DBLink = "DBLink";
        public const string XML_NodeName_DeleteOriginal = "DeleteOriginal";
        public const string XML_NodeName_Stage = "Stage";
        /// <summary>
        /// These capitalized quota and count names differ from the C_IndexRecomDetail_ keys only in
        /// the first letter, for example TotalIdxSetInvestageQuota against
        /// totalIdxSetInvestageQuota. Reading back with one set what was written with the other
        /// looks for a name that is not there.
        /// </summary>
        public const string XML_NodeName_TotalIdxSetInvestageQuota = "TotalIdxSetInvestageQuota";
        public const string XML_NodeName_IdxSetInvestageQuota = "IdxSetInvestageQuota";
        public const string XML_NodeName_TotalIdxInvestageQuota = "TotalIdxInvestageQuota";
        public const string XML_NodeName_IdxInvestageQuota = "IdxInvestageQuota";
        public const string XML_NodeName_NoofIdxUsedforAltPlan = "NoofIdxUsedforAltPlan";
        public const string XML_NodeName_NoofIdxSetUniquePlan = "NoofIdxSetUniquePlan";
        public const string XML_NodeName_NoofIdxSetwithAltPlan = "NoofIdxSetwithAltPlan";
        public const string XML_NodeName_NoofIdxInvestigate = "NoofIdxInvestigate";
        public const string XML_NodeName_IdxIntelligenceLv = "IdxIntelligenceLv";
        public const string XML_NodeName_GenIdxResult = "GenIdxResult";
        public const string XML_NodeName_Tested = "Tested";
        public const string XML_NodeName_UniquePlan = "UniquePlan";
        public const string XML_NodeName_AltChecked = "AltChecked";
        public const string XML_NodeName_Tablespaces = "Tablespaces";
        public const string XML_NodeName_Tablespace = "Tablespace";
        public const string XML_NodeName_Key = "key";
        public const string XML_NodeName_COMPRESS = "COMPRESS";
        /// <summary>
        /// instances and degree are lowercase here, while adrCol_Instances, adrCol_Degree,
        /// drCol_Instances and drCol_Degree are capitalized. COMPRESS and PARALLEL are uppercase.
        /// </summary>
        public const string XML_NodeName_Instances = "instances";
        public const string XML_NodeName_Degree = "degree";
        public const string XML_NodeName_PARALLEL = "PARALLEL";
        public const string XML_NodeName_IndexAdvising = "IndexAdvising";
        public const string XML_NodeName_Options = "Options";
        public const string XML_NodeName_IndexObj = "IndexObj";
        public const string XML_NodeName_Profiles = "Profiles";
        public const string XML_NodeName_Profile = "Profile";
        public const string XML_NodeName_Columns = "Columns";
        public const string XML_NodeName_Schema = "Schema";
        public const string XML_NodeName_TableObj = "TableObj";
        public const string XML_NodeName_Order = "order";
        public const string XML_NodeName_Column = "Column";
        public const string XML_NodeName_OptgoalFig = "optgoalFig";
        public const string XML_NodeName_Improvment = "Improvment";
        public const string XML_NodeName_OrigAlt = "OrigAlt";
        public const string XML_NodeName_BestAlt = "BestAlt";
        public const string XML_NodeName_Owner = "Owner";
        public const string XML_NodeName_SQLRelatedDBObj = "SQLRelatedDBObj";
        public const string XML_NodeName_SQLRelatedDBObjs = "SQLRelatedDBObjs";
        public const string XML_NodeName_DataType = "DataType";
        public const string XML_NodeName_ClearData = "ClearData";
        public const string XML_NodeName_UIaction = "UIaction";
        /// <summary>
        /// Each quota name pairs with a QuotaReached name: ParallelQuota, JoinPathQuota, HintQuota
        /// and RuleQuota. These are capitalized and singular, whereas the detail groups above use
        /// hintsQuota and SQLRulesQuota, so the two families are not interchangeable.
        /// </summary>
        public const string XML_NodeName_ParallelQuota = "ParallelQuota";
        public const string XML_NodeName_ParallelQuotaReached = "ParallelQuotaReached";
        public const string XML_NodeName_JoinPathQuota = "JoinPathQuota";
        public const string XML_NodeName_JoinPathQuotaReached = "JoinPathQuotaReached";
        public const string XML_NodeName_OptIntelligenceLv = "OptIntelligenceLv";
        public const string XML_NodeName_HintQuota = "HintQuota";
        public const string XML_NodeName_HintQuotaReached = "HintQuotaReached";
        public const string XML_NodeName_RuleQuota = "RuleQuota";
        public const string XML_NodeName_RuleQuotaReached = "RuleQuotaReached";
        public const string XML_NodeName_SQLRemained = "SQLRemained";
        public const string XML_NodeName_SplitRuleSQLGenerated = "SplitRuleSQLGenerated";
        public const string XML_NodeName_HintSQLGenerated = "HintSQLGenerated";
        public const string XML_NodeName_SQLGenerated = "SQLGenerated";
        public const string XML_NodeName_End = "End";
        public const string XML_NodeName_Start = "Start";
        public const string XML_NodeName_Accumulated = "Accumulated";
        /// <summary>
        /// BaselineDetail, IndexRecomDetail and OptimizationDetail are singular. The Clear codes
        /// further down build on them exactly: ClearOptimizationDetail and ClearIndexRecomDetail
        /// are Clear followed by these values.
        /// </summary>
        public const string XML_NodeName_BaselineDetail = "BaselineDetail";
        public const string XML_NodeName_IndexRecomDetail = "IndexRecomDetail";
        public const string XML_NodeName_OptimizationDetail = "OptimizationDetail";
        public const string XML_NodeName_SQLClassification = "SQLClassification";
        /// <summary>
        /// AltPara is capitalized, while altcode starts in lowercase with a lowercase c, unlike the
        /// Code and Para pairs of the script names.
        /// </summary>
        public const string XML_NodeName_AltPara = "AltPara";
        public const string XML_NodeName_Altcode = "altcode";
        public const string XML_NodeName_Alert = "Alert";
        public const string XML_NodeName_Alerts = "Alerts";
        public const string XML_NodeName_Percentage = "Percentage";
        public const string XML_NodeName_Type = "Type";
        public const string XML_NodeName_Time = "time";
        public const string XML_NodeName_Message = "Message";
        public const string XML_NodeName_Progress = "Progress";
        public const string XML_NodeName_SessionPara = "SessionPara";
        public const string XML_NodeName_Remark = "Remark";
        public const string XML_NodeName_RowCount = "RowCount";
        public const string XML_NodeName_ResponseTime = "ResponseTime";
        public const string XML_NodeName_ElapsedTime = "ElapsedTime";
        /// <summary>
        /// Several statistic node names differ from the DisplayName_ column names that look alike:
        /// ScanRows against ScanRow, SortRows against SortRow, RowIDGets against RowidGet, ScanGets
        /// against ScanGet, CursorMisses against CurMisses, CPUTotal against TotalCPU, LogicalReads
        /// against LogicalRead, and ParseExeFetchTot against ParseExeFetchTotal. A mapping between
        /// the two sets has to be spelled out pair by pair.
        /// </summary>
        public const string XML_NodeName_CursorMisses = "CursorMisses";
        public const string XML_NodeName_Optimizer = "Optimizer";
        public const string XML_NodeName_TraceLogReads = "TraceLogReads";
        public const string XML_NodeName_TracePhyReads = "TracePhyReads";
        public const string XML_NodeName_TotRowsProcessed = "TotRowsProcessed";
        public const string XML_NodeName_WaitOther = "WaitOther";
        public const string XML_NodeName_WaitsTotal = "WaitsTotal";
        public const string XML_NodeName_Lock = "Lock";
        public const string XML_NodeName_Buffer = "Buffer";
        public const string XML_NodeName_I_O = "I_O";
        public const string XML_NodeName_Network = "Network";
        public const string XML_NodeName_TraceOther = "TraceOther";
        public const string XML_NodeName_TraceCPU = "TraceCPU";
        public const string XML_NodeName_ParseExeFetchTot = "ParseExeFetchTot";
        public const string XML_NodeName_ConsistentGets = "ConsistentGets";
        public const string XML_NodeName_ConsistentChanges = "ConsistentChanges";
        public const string XML_NodeName_ScanLong = "ScanLong";
        public const string XML_NodeName_ScanShort = "ScanShort";
        public const string XML_NodeName_ScanRows = "ScanRows";
        public const string XML_NodeName_ChainedGets = "ChainedGets";
        public const string XML_NodeName_ScanGets = "ScanGets";
        public const string XML_NodeName_RowIDGets = "RowIDGets";
        public const string XML_NodeName_SortRows = "SortRows";
        public const string XML_NodeName_TempSeg = "TempSeg";
        public const string XML_NodeName_Sorts = "Sorts";
        public const string XML_NodeName_ParseElapsed = "ParseElapsed";
        public const string XML_NodeName_ParseCPU = "ParseCPU";
        public const string XML_NodeName_CPUTotal = "CPUTotal";
        public const string XML_NodeName_LogicalReads = "LogicalReads";
        public const string XML_NodeName_PhysicalReads = "PhysicalReads";
        /// <summary>
        /// Plans come in three kinds, each with a flag, a plan node and a DBMSXPlan node:
        /// VirtualPlanFlag, VirtualPlan and VirtualDBMSXPlan; SGAPlanFlag, SGAPlan and
        /// SGADBMSXPlan; ActualPlanFlag, ActualPlan and ActualDBMSXPlan. ExplainPlan and Plan stand
        /// outside these triples, and ExplainPlan equals the ExplainPlan operation value further
        /// down.
        /// </summary>
        public const string XML_NodeName_VirtualPlanFlag = "VirtualPlanFlag";
        public const string XML_NodeName_SGAPlanFlag = "SGAPlanFlag";
        public const string XML_NodeName_ActualPlanFlag = "ActualPlanFlag";
        public const string XML_NodeName_VirtualPlan = "VirtualPlan";
        public const string XML_NodeName_SGAPlan = "SGAPlan";
        public const string XML_NodeName_ActualPlan = "ActualPlan";
        public const string XML_NodeName_ExplainPlan = "ExplainPlan";
        public const string XML_NodeName_VirtualDBMSXPlan = "VirtualDBMSXPlan";
        public const string XML_NodeName_SGADBMSXPlan = "SGADBMSXPlan";
        public const string XML_NodeName_ActualDBMSXPlan = "ActualDBMSXPlan";
        public const string XML_NodeName_Plan = "Plan";
        public const string XML_NodeName_DBObjects = "DBObjects";
        public const string XML_NodeName_DescDetail = "DescDetail";
        public const string XML_NodeName_UserComments = "UserComments";
        public const string XML_NodeName_Binds = "Binds";
        public const string XML_NodeName_TableSpaceForIdx = "TableSpaceForIdx";
        public const string XML_NodeName_Idx_Disp = "Idx_Disp";
        /// <summary>
        /// SQL_Run and SQL_Disp differ only after the underscore. The three longer display names
        /// end in _SQL_Disp, so an EndsWith("SQL_Disp") check matches all four display names.
        /// </summary>
        public const string XML_NodeName_SQL_Run = "SQL_Run";
        public const string XML_NodeName_SQL_Disp = "SQL_Disp";
        public const string XML_NodeName_NonFormatted_SQL_Disp = "NonFormatted_SQL_Disp";
        public const string XML_NodeName_OutlineData_SQL_Disp = "OutlineData_SQL_Disp";
        public const string XML_NodeName_Original_SQL_Disp = "Original_SQL_Disp";
        public const string XML_NodeName_OK = "OK";
        public const string XML_NodeName_NotSetup = "NotSetup";
        public const string XML_NodeName_ErrorMessage = "ErrorMessage";

        public const string XML_NodeName_SessionStat = "SessionStat";
        public const string XML_NodeName_TraceStat = "TraceStat";
        public const string XML_NodeName_RunTime = "RunTime";
        /// <summary>
        /// SGAPlanCost and PlanCost hold the same text as DisplayName_SGAPlanCost and
        /// DisplayName_PlanCost, so the node name and the column name are interchangeable strings
        /// for plan costs.
        /// </summary>
        public const string XML_NodeName_SGAPlanCost = "SGAPlanCost";
        public const string XML_NodeName_PlanCost = "PlanCost";
        #region SQLTranslation
        /// <summary>
        /// Type1 and SubType hold the lowercase type and subtype, the same text as the dictionary
        /// Type and Subtype members. Scenario is the singular of XML_NodeName_Scenarios.
        /// </summary>
        public const string XML_NodeName_Type1 = "type";
        public const string XML_NodeName_SubType = "subtype";
        public const string XML_NodeName_Scenario = "Scenario";
        /// <summary>
        /// The value is the four-letter text null, not a null reference. string.IsNullOrEmpty
        /// returns false for it, and a missing node or attribute that reads as null will not equal
        /// it.
        /// </summary>
        public const string XML_NodeName_Null = "null";

        #region UserDefineFunction
        public const string XML_NodeName_UserDefinedBestAlt = "UserDefinedBestAlt";

        #endregion

        #endregion
        #region DeployWizard
        public const string XML_NodeName_Layout = "Layout";
        public const string XML_NodeName_SQLTranslations = "SQLTranslations";
        public const string XML_NodeName_SQLTranslation = "SQLTranslation";
        public const string XML_NodeName_ParsingSchema = "ParsingSchema";
        /// <summary>
        /// The member names say TranslationProfile, ToScenarioID, ToScenarioName and
        /// DeployDateTime, but the values are CurrentProfile, CurrentScenario, CurrentScenarioName
        /// and CurrentDateTime. Those values are the text any XML built with them contains.
        /// </summary>
        public const string XML_NodeName_TranslationProfile = "CurrentProfile";
        public const string XML_NodeName_ToScenarioID = "CurrentScenario";
        public const string XML_NodeName_ToScenarioName = "CurrentScenarioName";
        public const string XML_NodeName_FromText = "FromText";
        public const string XML_NodeName_ToText = "ToText";
        public const string XML_NodeName_DeployDateTime = "CurrentDateTime";
        public const string XML_NodeName_ConnectionProfile = "ConnectionProfile";
        #endregion
        public const string XML_NodeName_Scenarios = "Scenarios";
        public const string XML_NodeName_Messages = "Messages";
        public const string XML_NodeName_LastModifiedDate = "LastModifiedDate";
        #region OptGoal
        public const string XML_NodeName_OptGoal = "OptGoal";
        #endregion
        #region setupWizardSave
        #region setupWizard
        public const string XML_NodeName_SetupWizardChangeInfo = "SetupWizardChangeInfo";
        #endregion
        public const string XML_NodeName_SessionName = "SessionName";
        /// <summary>
        /// Modified1 holds lowercase modified, while the plan source member Modified holds
        /// Modified. Status holds lowercase status, the same as the static XML_status.
        /// </summary>
        public const string XML_NodeName_Modified1 = "modified";
        public const string XML_NodeName_Status = "status";
        public const string XML_NodeName_Name1 = "name";
        public const string XML_NodeName_Group = "Group";
        public const string XML_NodeName_Groups = "Groups";
        public const string XML_NodeName_ClearScenarioType = "ClearScenarioType";
        public const string XML_NodeName_ClearScenarioTypes = "ClearScenarioTypes";
        public const string XML_NodeName_LangStrings = "LangStrings";
        public const string XML_NodeName_LangString = "LangString";
        public const string XML_NodeName_Mode = "Mode";
        public const string XML_NodeName_NeedAskUser = "NeedAskUser";
        public const string XML_NodeName_ClearAlt_OldSessionData = "ClearAlt_OldSessionData";
        public const string XML_NodeName_ClearAlt_ConnectionChanged = "ClearAlt_ConnectionChanged";
        /// <summary>
        /// The value is DataDictChanged, identical to the DataDictChanged change-status member, so
        /// once written the two cannot be told apart.
        /// </summary>
        public const string XML_NodeName_ClearAlt_DatadictChanged = "DataDictChanged";
        public const string XML_NodeName_SelectMoreHintOption = "SelectMoreHintOption";
        public const string XML_NodeName_SelectViewOption = "SelectViewOption";
        public const string XML_NodeName_SelectQueryOption = "SelectQueryOption";
        public const string XML_NodeName_SelectMoreIndexOption = "SelectMoreIndexOption";
        /// <summary>
        /// The wizard option names form Increase and Select families. StartsWith("IncreaseIndex")
        /// matches four of them, and StartsWith("SelectIndex") matches five.
        /// </summary>
        public const string XML_NodeName_IncreaseHintQuota = "IncreaseHintQuota";
        public const string XML_NodeName_IncreaseRuleQuota = "IncreaseRuleQuota";
        public const string XML_NodeName_IncreaseIndexQuota = "IncreaseIndexQuota";
        public const string XML_NodeName_IncreaseIndexSetQuota = "IncreaseIndexSetQuota";
        public const string XML_NodeName_IncreaseIndexComposition = "IncreaseIndexComposition";
        public const string XML_NodeName_IncreaseIndexCombination = "IncreaseIndexCombination";
        public const string XML_NodeName_SelectIndexEvaluate = "SelectIndexEvaluate";
        public const string XML_NodeName_SelectIndexBTree = "SelectIndexBTree";
        public const string XML_NodeName_SelectIndexBitmap = "SelectIndexBitmap";
        public const string XML_NodeName_SelectIndexParallel = "SelectIndexParallel";
        public const string XML_NodeName_SelectIndexKeyCompressed = "SelectIndexKeyCompressed";
        public const string XML_NodeName_AllPossibleAlternativesGenerated = "AllPossibleAlternativesGenerated";
        /// <summary>
        /// LastConnectionProfile and LastParsingSchema put Last in front of ConnectionProfile and
        /// ParsingSchema, so EndsWith checks on the shorter names match both forms.
        /// </summary>
        public const string XML_NodeName_LastConnectionProfile = "LastConnectionProfile";
        public const string XML_NodeName_LastParsingSchema = "LastParsingSchema";
        #endregion


        #region custom test run
        public const string XML_FirstLoad = "FirstLoad";
        public const string XML_CustomTestRun = "CustomTestRun";
        /// <summary>
        /// The member is CTRIsEmpty, but the value IsCTREmpty puts Is first. Only the value appears
        /// in any XML attribute written with it.
        /// </summary>
        public const string XML_AttName_CTRIsEmpty = "IsCTREmpty";
        public const string XML_CustomTestRunStage = "CustomTestRunStage";
        public const string XML_SetupSQLSelection = "SetupSQLSelection";
        #endregion
        /// <summary>
        /// ctr_editmode is lowercase with an underscore, unlike the mixed-case custom test run
        /// names around it.
        /// </summary>
        public const string XML_CTREditMode = "ctr_editmode";
        /// <summary>
        /// ValueSetDelNames is the plural of ValueSetDelName, and both share the ValueSetDel prefix
        /// with ValueSetDel. StartsWith("ValueSetDel") would match all three, so only equality
        /// picks one.
        /// </summary>
        public const string XML_L_NodeName_ScenarioAdd = "ScenarioAdd";
        public const string XML_L_NodeName_ScenarioDel = "ScenarioDel";
        public const string XML_L_NodeName_BindVarAdd = "BindVarAdd";
        public const string XML_L_NodeName_ValueSetAdd = "ValueSetAdd";
        public const string XML_L_NodeName_ValueSetDelNames = "ValueSetDelNames";
        public const string XML_L_NodeName_ValueSetDelName = "ValueSetDelName";
        public const string XML_L_NodeName_ValueSetDel = "ValueSetDel";
        public const string XML_L_NodeName_ValueSetMod = "ValueSetMod";
        public const string XML_L_NodeName_ValueSetNameMod = "ValueSetNameMod";

		#region Plugin
		#endregion

		#endregion

		#region NodeValue

		#region SelfDefine

		#region ChangeStatus

		/// <summary>
		/// ConnModified is a suffix of SQLConnModified, so an EndsWith("ConnModified") test matches
		/// both, while SQLModified matches neither. NoModified is the only value that starts with
		/// No.
		/// </summary>
		public const string NoModified = "NoModified";
        public const string SQLConnModified = "SQLConnModified";
        public const string ConnModified = "ConnModified";
        public const string SQLModified = "SQLModified";

        /// <summary>
        /// The Clear values are Clear followed by the item named. ClearSGA, ClearVirtual and
        /// ClearExplain correspond to DiffSGA, DiffVirtual and DiffExplain below.
        /// </summary>
        public const string ClearBestPractices = "ClearBestPractices";
        public const string ClearStatistics = "ClearStatistics";
        public const string ClearVirtual = "ClearVirtual";
        public const string ClearSGA = "ClearSGA";
        public const string ClearExplain = "ClearExplain";

        public const string ClearOptimizationDetail = "ClearOptimizationDetail";
        public const string ClearIndexRecomDetail = "ClearIndexRecomDetail";

        public const string GetNoSGAPlan9iBef = "GetNoSGAPlan9iBef";
        /// <summary>
        /// GetPlanFail is a prefix of GetPlanFail_LimitRow and GetPlanFail_NoPriv, so
        /// StartsWith(GetPlanFail) matches all three, while equality picks exactly one.
        /// </summary>
        public const string GetPlanFail = "GetPlanFail";
        public const string GetPlanFail_LimitRow = "GetPlanFail_LimitRow";
        public const string GetPlanFail_NoPriv = "GetPlanFail_NoPriv";

        public const string DataDictChanged = "DataDictChanged";

        public const string DiffVirtual = "DiffVirtual";
        public const string DiffSGA = "DiffSGA";

        public const string DiffExplain = "DiffExplain";

        public const string Deployed = "Deployed";

        public const string IndexModified = "IndexModified";

        #endregion //Change Status

        #region Recommended Alternative
        /// <summary>
        /// Original also ends the plan source values BaselineOriginal and PlanExplorerOriginal, so
        /// an EndsWith("Original") check would match those too. Only equality isolates this
        /// recommended alternative.
        /// </summary>
        public const string None = "None";
        public const string Fastest = "Fastest";
        public const string UserDefinedTime = "UserDefinedTime";
        public const string Original = "Original";

        #endregion

        #region AutoOptimize

        /// <summary>
        /// These take one {0} argument, like the read-error templates in the Lab section.
        /// string.Format with no argument throws FormatException, and a supplied argument appears
        /// between error reading: and the final period.
        /// </summary>
        public const string ReadDateLessValueToDateTimeErrorReading = "readDateLessValueToDateTime error reading: {0}.";
        public const string ReadDateLessNodeValueToDateTimeErrorReading = "readDateLessNodeValueToDateTime error reading: {0}.";

        public const string ConnectError = "ConnectError";

        /// <summary>
        /// The AutoOpt and AutoGenBaseline values run in parallel, 13 each, and replacing AutoOpt
        /// with AutoGenBaseline in any AutoOpt value gives its twin, so AutoOptExecProgress becomes
        /// AutoGenBaselineExecProgress. These two families end their before-start codes in
        /// BeforeStart, while the Exec and MultiBindSet families below use BeforeStarted, and they
        /// have no TestRunCriteriaNotFit code.
        /// </summary>
        public const string AutoOptExecutionResultMisMatch = "AutoOptExecutionResultMisMatch";
        public const string AutoGenBaselineExecutionResultMisMatch = "AutoGenBaselineExecutionResultMisMatch";
        public const string AutoOptExecAbortedExceedBenchmark = "AutoOptExecAbortedExceedBenchmark";
        public const string AutoGenBaselineExecAbortedExceedBenchmark = "AutoGenBaselineExecAbortedExceedBenchmark";
        public const string AutoOptExecAbortingExceedBenchmark = "AutoOptExecAbortingExceedBenchmark";
        public const string AutoGenBaselineExecAbortingExceedBenchmark = "AutoGenBaselineExecAbortingExceedBenchmark";
        public const string AutoOptExecAbortedBeforeStart = "AutoOptExecAbortedBeforeStart";
        public const string AutoGenBaselineExecAbortedBeforeStart = "AutoGenBaselineExecAbortedBeforeStart";
        public const string AutoOptExecAbortingBeforeStart = "AutoOptExecAbortingBeforeStart";
        public const string AutoGenBaselineExecAbortingBeforeStart = "AutoGenBaselineExecAbortingBeforeStart";
        public const string AutoOptExecAborted = "AutoOptExecAborted";
        public const string AutoGenBaselineExecAborted = "AutoGenBaselineExecAborted";
        public const string AutoOptExecAborting = "AutoOptExecAborting";
        public const string AutoGenBaselineExecAborting = "AutoGenBaselineExecAborting";
        public const string AutoOptExeError = "AutoOptExeError";
        public const string AutoGenBaselineExeError = "AutoGenBaselineExeError";
        public const string AutoOptExecEnd = "AutoOptExecEnd";
        public const string AutoGenBaselineExecEnd = "AutoGenBaselineExecEnd";
        public const string AutoOptExecEndRunSQL = "AutoOptExecEndRunSQL";
        public const string AutoGenBaselineExecEndRunSQL = "AutoGenBaselineExecEndRunSQL";
        public const string AutoOptExecProgress = "AutoOptExecProgress";
        public const string AutoGenBaselineExecProgress = "AutoGenBaselineExecProgress";
        public const string AutoOptExecStartRunSQL = "AutoOptExecStartRunSQL";
        public const string AutoGenBaselineExecStartRunSQL = "AutoGenBaselineExecStartRunSQL";
        public const string AutoOptExecWaitingToStart = "AutoOptExecWaitingToStart";
        public const string AutoGenBaselineExecWaitingToStart = "AutoGenBaselineExecWaitingToStart";
        /// <summary>
        /// The plain execution family has 14 codes. In this family and in all three prefixed ones
        /// the error code is spelled ExeError, without a c, so a search for ExecError finds none of
        /// them.
        /// </summary>
        public const string ExecutionResultMisMatch = "ExecutionResultMisMatch";
        public const string ExecAbortedExceedBenchmark = "ExecAbortedExceedBenchmark";
        public const string ExecAbortingExceedBenchmark = "ExecAbortingExceedBenchmark";
        public const string ExecAbortedBeforeStarted = "ExecAbortedBeforeStarted";
        public const string ExecAbortingBeforeStarted = "ExecAbortingBeforeStarted";
        public const string ExecAborted = "ExecAborted";
        public const string ExecAborting = "ExecAborting";
        public const string ExeError = "ExeError";
        public const string ExecEnd = "ExecEnd";
        public const string ExecEndRunSQL = "ExecEndRunSQL";
        public const string ExecTestRunCriteriaNotFit = "ExecTestRunCriteriaNotFit";
        public const string ExecProgress = "ExecProgress";
        public const string ExecStartRunSQL = "ExecStartRunSQL";
        public const string ExecWaitingToStart = "ExecWaitingToStart";

        /// <summary>
        /// Bind-variable detection has done, error and in-progress codes, all beginning with
        /// DetectingBindVars, so only equality separates them. Plan retrieval adds
        /// WaitingForGetPlan and GetPlanStopped to its done, error and in-progress codes.
        /// </summary>
        public const string DetectingBindVarsDone = "DetectingBindVarsDone";
        public const string DetectingBindVarsError = "DetectingBindVarsError";
        public const string DetectingBindVars = "DetectingBindVars";
        public const string GetPlanDone = "GetPlanDone";
        public const string GetPlanError = "GetPlanError";
        /// <summary>
        /// The value is GetPlanPaused although the member says Stopped, matching the Paused and
        /// Pausing wording of the PauseSession region.
        /// </summary>
        public const string GetPlanStopped = "GetPlanPaused";
        public const string GettingPlan = "GettingPlan";
        public const string WaitingForGetPlan = "WaitingForGetPlan";


        /// <summary>
        /// Clear is the prefix of every Clear code above, so only an exact comparison keeps this
        /// operation apart from ClearSGA and the rest. ExplainPlan has the same text as
        /// XML_NodeName_ExplainPlan.
        /// </summary>
        public const string Load = "Load";
        public const string Modify = "Modify";
        public const string Delete = "Delete";
        public const string Clear = "Clear";
        public const string Add = "Add";
        public const string ExplainPlan = "ExplainPlan";

        #endregion //AutoOptimize

        #region FillPlanInScenarioList

        /// <summary>
        /// DefActual is a prefix of DefActualDyn and DefActualSta, so equality rather than
        /// StartsWith distinguishes the three. PreReoptimized ends with Reoptimized, so
        /// EndsWith("Reoptimized") matches both.
        /// </summary>
        public const string DefActual = "DefActual";
        public const string DefActualDyn = "DefActualDyn";
        public const string DefActualSta = "DefActualSta";
        public const string Isolated = "Isolated";
        public const string Adaptive = "Adaptive";
        public const string Reoptimized = "Reoptimized";
        public const string PreReoptimized = "PreReoptimized";
        public const string CursorSharing = "CursorSharing";
        public const string BindSensitive = "BindSensitive";
		#endregion //FillPlanInScenarioList

        #region PlanSource

        /// <summary>
        /// BaselineCur, BaselineEnb and BaselineOriginal all start with Baseline, which is itself a
        /// value here and equal to XML_LabMode_Baseline. PlanExplorerOriginal and PlanExplorerPlan
        /// likewise start with the value of XML_LabMode_PlanExplorer.
        /// </summary>
        public const string BaselineCur = "BaselineCur";
        public const string BaselineEnb = "BaselineEnb";
        public const string Baseline = "Baseline";
        public const string PlanExplorerOriginal = "PlanExplorerOriginal";
        public const string PlanExplorerPlan = "PlanExplorerPlan";
        public const string UserDefined = "UserDefined";
        public const string IndexGen = "IndexGen";
        public const string SQLRewrite = "SQLRewrite";
        public const string BaselineOriginal = "BaselineOriginal";
        public const string FileCorrupted = "FileCorrupted";
        public const string Saved = "Saved";
        public const string Modified = "Modified";
        public const string New = "New";

        #endregion //PlanSource

        /// <summary>
        /// These hold the same text as the XML_NodeName_ metric members near the top of the
        /// node-name list, so either member can be used wherever these strings are compared.
        /// </summary>
        public const string CPUTime = "CPUTime";
        public const string LogRead = "LogRead";
        public const string PhyRead = "PhyRead";
        public const string FirstRowElaps = "FirstRowElaps";
        public const string TotalElaps = "TotalElaps";


        /// <summary>
        /// NotAssigned and NotAccepted share the Not prefix. OraError, PlanNotFound and
        /// AlterPlanBaselineFailed share no prefix with any other value here.
        /// </summary>
        public const string NotAssigned = "NotAssigned";
        public const string NotAccepted = "NotAccepted";
        public const string AlterPlanBaselineFailed = "AlterPlanBaselineFailed";
        public const string PlanNotFound = "PlanNotFound";
        public const string OraError = "OraError";
        #endregion

        /// <summary>
        /// DESC, ASC, BITMAP and UNIQUE are uppercase SQL words. C_Alter_Desc (Desc) differs from
        /// XML_ColumnOrder_DESC only in case, so ordinal comparison treats them as different.
        /// </summary>
        public const string XML_ColumnOrder_DESC = "DESC";
        public const string XML_ColumnOrder_ASC = "ASC";
        public const string XML_IndexType_BITMAP = "BITMAP";
        public const string XML_IndexType_UNIQUE = "UNIQUE";
        public const string XML_LabMode_Baseline = "Baseline";
        public const string XML_LabMode_Rewrite = "Rewrite";
        public const string XML_LabMode_PlanExplorer = "PlanExplorer";
        /// <summary>
        /// NotPLSQL and IsPLSQL differ in their leading word. XML_NodeName_Isplsql holds the
        /// lowercase isplsql, which is distinct from both.
        /// </summary>
        public const string XML_IsPLSQL_NotPLSQL = "NotPLSQL";
        public const string XML_IsPLSQL_IsPLSQL = "IsPLSQL";
        /// <summary>
        /// Category1 holds Category and Value1 holds value. The casing is the reverse of Category
        /// (category) and XML_NodeName_Value (Value), so each pair names two different XML nodes.
        /// </summary>
        public const string XML_NodeName_Category1 = "Category";
        public const string XML_NodeName_Value1 = "value";
        /// <summary>
        /// Builds a WarningPanel element: {0} fills the double-quoted msg_icon attribute, and {1}
        /// and {2} fill two CDATA sections. For example, string.Format(WarningPanelMsg_icon, "i",
        /// "A", "B") yields &lt;WarningPanel
        /// msg_icon="i"&gt;&lt;Text&gt;&lt;![CDATA[A]]&gt;&lt;/Text&gt;&lt;Text&gt;&lt;![CDATA[B]]&gt;&lt;/Text&gt;&lt;/WarningPanel&gt;.
        /// XML ends an attribute at its closing quote and a CDATA section at the first ]]&gt;, so
        /// the {0} value must hold no double quote, &lt; or &amp;, and the {1} and {2} values no
        /// ]]&gt;.
        /// </summary>
        public const string WarningPanelMsg_icon = "<WarningPanel msg_icon=\"{0}\"><Text><![CDATA[{1}]]></Text><Text><![CDATA[{2}]]></Text></WarningPanel>";
        public const string EscapeIfUnicode = "\\u{0}?{1}";
        public const string C_Num_Distinct = "Num_Distinct";
        public const string C_ColumnName = "Column_Name";

        /// <summary>
        /// The character class starting with ^ matches any single character that is not an ASCII
        /// letter, digit, $, _ or #. In MY-OUTLINE.1 the hyphen and the period match. Spaces and
        /// non-ASCII letters such as é match as well, because they fall outside the listed ranges.
        /// With Regex.Replace and an empty replacement, MY-OUTLINE.1 would become MYOUTLINE1.
        /// </summary>
        public const string RegEx_OutlineName = "[^a-zA-Z0-9$_#]";

        #region Multi BindVar Sets
        /// <summary>
        /// Each MultiBindSet value below is MultiBindSet followed by the matching Exec-family
        /// value, so MultiBindSet plus ExecAbortedBeforeStarted gives
        /// MultiBindSetExecAbortedBeforeStarted. The two families therefore have the same 14 codes
        /// and the same BeforeStarted ending. XML_MultiBindVarSets holds MultiBindVarSets, with Var
        /// in it, unlike the MultiBindSet prefix.
        /// </summary>
        public const string XML_MultiBindVarSets = "MultiBindVarSets";
        public const string MultiBindSetExecutionResultMisMatch = "MultiBindSetExecutionResultMisMatch";
        public const string MultiBindSetExecAbortedExceedBenchmark = "MultiBindSetExecAbortedExceedBenchmark";
        public const string MultiBindSetExecAbortingExceedBenchmark = "MultiBindSetExecAbortingExceedBenchmark";
        public const string MultiBindSetExecAbortedBeforeStarted = "MultiBindSetExecAbortedBeforeStarted";
        public const string MultiBindSetExecAbortingBeforeStarted = "MultiBindSetExecAbortingBeforeStarted";
        public const string MultiBindSetExecAborted = "MultiBindSetExecAborted";
        public const string MultiBindSetExecAborting = "MultiBindSetExecAborting";
        public const string MultiBindSetExeError = "MultiBindSetExeError";
        public const string MultiBindSetExecEnd = "MultiBindSetExecEnd";
        public const string MultiBindSetExecEndRunSQL = "MultiBindSetExecEndRunSQL";
        public const string MultiBindSetExecTestRunCriteriaNotFit = "MultiBindSetExecTestRunCriteriaNotFit";
        public const string MultiBindSetExecProgress = "MultiBindSetExecProgress";
        public const string MultiBindSetExecStartRunSQL = "MultiBindSetExecStartRunSQL";
        public const string MultiBindSetExecWaitingToStart = "MultiBindSetExecWaitingToStart";
        /// <summary>
        /// This const holds LabMultiBindSetChangeBindSetStatus, the same text as the static field
        /// UIAction_LabCTRChangeBindSetStatus. Its name mentions ScenarioStatus, but any comparison
        /// treats the two members as one action.
        /// </summary>
        public const string UIAction_LabCTRChangeScenarioStatus = "LabMultiBindSetChangeBindSetStatus";
        /// <summary>
        /// The MultiBindSet twin of this code follows the same prefix rule. The class has no
        /// AutoOpt or AutoGenBaseline form of it.
        /// </summary>
        public const string ExecutionTerminationCriteriaBreak = "ExecutionTerminationCriteriaBreak";
        public const string MultiBindSetExecutionTerminationCriteriaBreak = "MultiBindSetExecutionTerminationCriteriaBreak";
        /// <summary>
        /// first_exe is lowercase with an underscore, unlike the MultiBindSet codes around it.
        /// </summary>
        public const string XML_NodeName_first_exe = "first_exe";
        #endregion
        #region PauseSession
        /// <summary>
        /// The member names say Stopped and Stopping, but every value says Paused or Pausing, so
        /// ExecStopped holds ExecPaused. The prefix rules carry over: MultiBindSet values are
        /// MultiBindSet plus the Exec value, while the AutoOpt and AutoGenBaseline ones end in
        /// BeforeStart rather than BeforeStarted.
        /// </summary>
        public const string AutoOptExecStoppedBeforeStart = "AutoOptExecPausedBeforeStart";
        public const string AutoOptExecStoppingBeforeStart = "AutoOptExecPausingBeforeStart";
        public const string AutoOptExecStopped = "AutoOptExecPaused";
        public const string AutoOptExecStopping = "AutoOptExecPausing";
        public const string AutoGenBaselineExecStoppedBeforeStart = "AutoGenBaselineExecPausedBeforeStart";
        public const string AutoGenBaselineExecStoppingBeforeStart = "AutoGenBaselineExecPausingBeforeStart";
        public const string AutoGenBaselineExecStopped = "AutoGenBaselineExecPaused";
        public const string AutoGenBaselineExecStopping = "AutoGenBaselineExecPausing";
        public const string ExecStoppedBeforeStarted = "ExecPausedBeforeStarted";
        public const string ExecStoppingBeforeStarted = "ExecPausingBeforeStarted";
        public const string ExecStopped = "ExecPaused";
        public const string ExecStopping = "ExecPausing";
        public const string MultiBindSetExecStoppedBeforeStarted = "MultiBindSetExecPausedBeforeStarted";
        public const string MultiBindSetExecStoppingBeforeStarted = "MultiBindSetExecPausingBeforeStarted";
        public const string MultiBindSetExecStopped = "MultiBindSetExecPaused";
        public const string MultiBindSetExecStopping = "MultiBindSetExecPausing";
        #endregion

        #region Multi Bind Var Sets
        /// <summary>
        /// From here on the members are public static string fields, not const. Their values are
        /// read at run time rather than copied into callers, and because they are not readonly, any
        /// code can assign them, after which every later reader sees the new text. Unlike const
        /// strings, they cannot appear as case labels in a switch or as attribute arguments.
        /// </summary>
        public static string UIAction_LabCTRSetupBindSaveBindSets = "LabCTRSetupBindSaveBindSets";
        public static string UIAction_LabCTRSetupBindLoadBindSets = "LabCTRSetupBindLoadBindSets";
        public static string UIAction_LabGetBindVarDataTypes = "LabGetBindVarDataTypes";
        public static string UIAction_LabCTRMultiBindVarSetsSnapshot = "LabCTRMultiBindVarSetsSnapshot";
        public static string UIAction_LabCTRMultiBindVarSetsRollback = "LabCTRMultiBindVarSetsRollback";
        public static string UIAction_LabCTRMultiBindVarSetsCommit = "LabCTRMultiBindVarSetsCommit";

        /// <summary>
        /// The setup wizard actions come as CheckChange, SaveSettings and LoadSettings, which all
        /// share the LabCTRSetupWizard prefix. XML_WizardSettings names the settings data.
        /// </summary>
        public static string UIAction_LabCTRSetupWizardCheckChange = "LabCTRSetupWizardCheckChange";
        public static string UIAction_LabCTRSetupWizardSaveSettings = "LabCTRSetupWizardSaveSettings";
        public static string UIAction_LabCTRSetupWizardLoadSettings = "LabCTRSetupWizardLoadSettings";

        /// <summary>
        /// LabCTRIsEmptyScenarios and LabCTRIsEmptyBindSets differ only after LabCTRIsEmpty. The
        /// attribute that carries an emptiness result, XML_AttName_CTRIsEmpty, is spelled
        /// IsCTREmpty instead.
        /// </summary>
        public static string UIAction_LabCTRIsEmptyScenarios = "LabCTRIsEmptyScenarios";
        public static string UIAction_LabCTRIsEmptyBindSets = "LabCTRIsEmptyBindSets";

        public static string UIAction_LabCTRConfirmedClearSQLSelection = "LabCTRConfirmedClearSQLSelection";

        #region setupWizardSave
        public static string XML_WizardSettings = "WizardSettings";

        #region setupWizard

        #endregion

        public static string XML_WhatsNext = "WhatsNext";
        #endregion

        #endregion
        #region BindVarSetRuns
        //Multi BindVar Sets
        public static string UIAction_LabCTRTestRun = "LabMultiBindSetExeScenario";
        /// <summary>
        /// This field and UIAction_LabCTRTestRun just above it carry MultiBindSet values,
        /// LabGaussianMultiBindSetExeOrder and LabMultiBindSetExeScenario, under CTR names. Compare
        /// LabGaussianExeOrder, the plain value, which lacks MultiBindSet.
        /// </summary>
        public static string UIAction_LabCTRBatchRunAuto = "LabGaussianMultiBindSetExeOrder";
        public static string XML_Average = "Average";

        /// <summary>
        /// These follow the prefix rule with ExecPostProcess and ExecPreProcess from the message
        /// traffic group, but are static fields rather than const.
        /// </summary>
        public static string MultiBindSetExecPostProcess = "MultiBindSetExecPostProcess";
        public static string MultiBindSetExecPreProcess = "MultiBindSetExecPreProcess";


        /// <summary>
        /// The CTR names map to MultiBindSet values. LabCTRResultSaveGoal holds
        /// LabMultiBindSetResultModifyGoal, with Modify where the name says Save.
        /// LabCTRAbortOneOfTheExecution holds LabAbortOptimizeMultiBindSetExecution, which is the
        /// value of UIAction_LabAbortOptimizeExecution with MultiBindSet inserted.
        /// </summary>
        public static string UIAction_LabCTRResultLoadResult = "LabMultiBindSetResultLoadResult";
        public static string UIAction_LabCTRResultLoadResultDetail = "LabMultiBindSetResultLoadResultDetail";
        public static string UIAction_LabCTRResultSaveGoal = "LabMultiBindSetResultModifyGoal";
        public static string UIAction_LabCTRAbortOneOfTheExecution = "LabAbortOptimizeMultiBindSetExecution";
        /// <summary>
        /// XML_status holds lowercase status, the same text as XML_NodeName_Status, so the two are
        /// interchangeable in any comparison.
        /// </summary>
        public static string XML_status = "status";

		#endregion

		#region customtestrun
		/// <summary>
		/// The save and load stage actions share the LabMultiBindSet prefix.
		/// UIAction_LabCTRChangeBindSetStatus repeats the value of the const
		/// UIAction_LabCTRChangeScenarioStatus.
		/// </summary>
		public static string UIAction_LabCTRSaveStage = "LabMultiBindSetSaveStage";
        public static string UIAction_LabCTRLoadStage = "LabMultiBindSetLoadStage";
        public static string UIAction_LabCTRChangeBindSetStatus = "LabMultiBindSetChangeBindSetStatus";


        /// <summary>
        /// XML_OptGoal_org_id adds org_id alongside XML_OptGoal_id (id). Apart from CTRPref, every
        /// name in this group begins with Chart, so a StartsWith("Chart") scan picks out exactly
        /// the eight chart keys.
        /// </summary>
        public static string XML_OptGoal_org_id = "org_id";
        public static string XML_CTRPref = "CTRPref";
        public static string XML_ChartCountTopN = "ChartCountTopN";
        public static string XML_ChartCountIncomplete = "ChartCountIncomplete";
        public static string XML_ChartShowDistribution = "ChartShowDistribution";
        public static string XML_ChartZoom = "ChartZoom";
        public static string XML_ChartShowMarker = "ChartShowMarker";
        public static string XML_ChartShowLabel = "ChartShowLabel";
        public static string XML_ChartView = "ChartView";
        public static string XML_ChartHiddenScenarios = "ChartHiddenScenarios";

        public static string StopProcessRequest = "StopProcessRequest";
        #endregion

        #region UserData

        /// <summary>
        /// The save and load user data actions differ only in Save and Load. XML_NodeName_UserData
        /// holds the bare UserData node name.
        /// </summary>
        public static string UIAction_LabCTRSaveUserData = "LabCTRSaveUserData";
        public static string UIAction_LabCTRLoadUserData = "LabCTRLoadUserData";

        #endregion

        #region Rewrite Settings

        /// <summary>
        /// RewriteSettings and LabSaveRewriteSettings both contain the word Rewrite, which is also
        /// the text of XML_LabMode_Rewrite. A Contains("Rewrite") check would therefore match all
        /// three.
        /// </summary>
        public static string XML_RewriteSettings = "RewriteSettings";
        public static string UIAction_LabSaveRewriteSettings = "LabSaveRewriteSettings";

        #endregion

        #endregion //NodeValue

        #endregion //NodeName

        #endregion //Lab

        #endregion Lab

        #endregion //XML TAG
    }
}
