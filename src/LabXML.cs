/*
 * Supplies the shared XML vocabulary and conversion helpers used when tuning-lab session and
 * scenario data is written to or read from XML. It holds element and attribute names as string
 * constants, sentinel defaults that mark a value as absent, and static reader and writer settings
 * that callers hand to their XmlReader and XmlWriter. On the write side, values pass through
 * Exist, which drops sentinels, and then ToStringConversion, which turns enums, dates, booleans
 * and numbers into XML text. On the read side, the Parse.../To... methods turn text back into
 * enums, and most of them map unrecognised text to a fallback member instead of throwing. Grouped
 * bind variables are written and read as DistinctBindVars blocks, and date parsing uses culture
 * objects built lazily and then kept in static fields.
 */
using System;
using System.Xml;
using System.Globalization;
using System.Collections.Generic;
using System.Text;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Oracle.Queue.TuningLab;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// Serves only as a holder of constants and static members; none of its code reads or writes
    /// instance state.
    /// </summary>
    public sealed class LabXML
    {
        /// <summary>
        /// Every caller that uses these fields shares them. Because the fields are public and not
        /// readonly, any change made through them affects every reader or writer created from them
        /// afterwards.
        /// </summary>
        public static XmlReaderSettings ReaderSettings = new XmlReaderSettings();
        public static XmlWriterSettings WriterSettings = new XmlWriterSettings();
        /// <summary>
        /// Runs once, before the first use of any static member. The settings are therefore
        /// configured before a caller can pass them on. The static field initialisers further down,
        /// including the TCommon call for DefaultClearDateTime, run before this body.
        /// </summary>
        static LabXML()
        {
            // Keeps a name table that is already set and supplies a new one only when none exists.
            // Readers created from these settings then share one table, so repeated tag names are
            // atomised into the same string instances.
            ReaderSettings.NameTable = ReaderSettings.NameTable ?? new NameTable();
            // With character checking off, the reader does not raise an XmlException for text or
            // character references outside the XML character range. Such content is passed through
            // to the caller instead.
            ReaderSettings.CheckCharacters = false;
            // Encoding.Unicode is UTF-16 little-endian, and it applies when the writer targets a
            // stream. No XML declaration is emitted, and with CheckCharacters off the writer does
            // not reject invalid XML characters in the text it writes.
            WriterSettings.Encoding = System.Text.Encoding.Unicode;
            WriterSettings.OmitXmlDeclaration = true;
            WriterSettings.CheckCharacters = false;
        }

        /* declare XML tags */
        public const String C_XMLTAG_Groups = "Groups";
        /// <summary>
        /// Tag lookups elsewhere compare strings ordinally and case-sensitively, so name/Name,
        /// type/Type, mode/Mode, error/Error and category/Category are distinct tags. Several
        /// constants share one string: Name and ParameterName are both "Name", ID and SectionID are
        /// both "ID", and id and JobID are both "id". Which one is meant depends only on the
        /// enclosing element.
        /// </summary>
        public const String C_XMLTAG_Group = "Group";
        public const String C_XMLTAG_ClearScenarioTypes = "ClearScenarioTypes";
        public const String C_XMLTAG_ClearScenarioType = "ClearScenarioType";
        public const String C_XMLTAG_name = "name";
        public const String C_XMLTAG_Name = "Name";
        public const String C_XMLTAG_status = "status";
        public const String C_XMLTAG_modified = "modified";
        public const String C_XMLTAG_SessionName = "SessionName";
        public const String C_XMLTAG_OptGoal = "OptGoal";
        public const String C_XMLTAG_SetupWizardChangeInfo = "SetupWizardChangeInfo";
        public const String C_XMLTAG_LastModifiedDate = "LastModifiedDate";
        public const String C_XMLTAG_Messages = "Messages";
        public const String C_XMLTAG_Scenarios = "Scenarios";
        public const String C_XMLTAG_ConnectionProfile = "ConnectionProfile";
        public const String C_XMLTAG_SQLTranslations = "SQLTranslations";
        public const String C_XMLTAG_SQLTranslation = "SQLTranslation";
        public const String C_XMLTAG_ParsingSchema = "ParsingSchema";
        public const String C_XMLTAG_ConnProfile = "ConnProfile";
        /// <summary>
        /// The identifier and the string can differ here and in the next few constants:
        /// TranslationProfile holds "CurrentProfile", ToScenarioID holds "CurrentScenario",
        /// ToScenarioName holds "CurrentScenarioName" and DeployDateTime holds "CurrentDateTime".
        /// The string value is what appears in the XML and what readers must match.
        /// </summary>
        public const String C_XMLTAG_TranslationProfile = "CurrentProfile";
        public const String C_XMLTAG_ToScenarioID = "CurrentScenario";
        public const String C_XMLTAG_ToScenarioName = "CurrentScenarioName";
        public const String C_XMLTAG_ToText = "ToText";
        public const String C_XMLTAG_FromText = "FromText";
        public const String C_XMLTAG_DeployDateTime = "CurrentDateTime";
        public const String C_XMLTAG_Layout = "Layout";
        public const String C_XMLTAG_UserDefinedBestAlt = "UserDefinedBestAlt";
        public const String C_XMLTAG_id = "id";
        public const String C_XMLTAG_null = "null";
        public const String C_XMLTAG_value = "value";
        public const String C_XMLTAG_Scenario = "Scenario";
        public const String C_XMLTAG_type = "type";
        public const String C_XMLTAG_subtype = "subtype";
        public const String C_XMLTAG_PlanCost = "PlanCost";
        public const String C_XMLTAG_SGAPlanCost = "SGAPlanCost";
        public const String C_XMLTAG_RunTime = "RunTime";
        public const String C_XMLTAG_TraceStat = "TraceStat";
        public const String C_XMLTAG_SessionStat = "SessionStat";
        public const String C_XMLTAG_ErrorMessage = "ErrorMessage";
        public const String C_XMLTAG_NotSetup = "NotSetup";
        public const String C_XMLTAG_Error = "Error";
        public const String C_XMLTAG_OK = "OK";
        public const String C_XMLTAG_SQL_Disp = "SQL_Disp";
        public const String C_XMLTAG_NonFormatted_SQL_Disp = "NonFormatted_SQL_Disp";
        public const String C_XMLTAG_OutlineData_SQL_Disp = "OutlineData_SQL_Disp";
        public const String C_XMLTAG_Original_SQL_Disp = "Original_SQL_Disp";
        public const String C_XMLTAG_SQL_Run = "SQL_Run";
        public const String C_XMLTAG_Idx_Disp = "Idx_Disp";
        public const String C_XMLTAG_TableSpaceForIdx = "TableSpaceForIdx";
        public const String C_XMLTAG_Binds = "Binds";
        public const String C_XMLTAG_UserComments = "UserComments";
        public const String C_XMLTAG_DescDetail = "DescDetail";
        public const String C_XMLTAG_DBObjects = "DBObjects";
        public const String C_XMLTAG_ExplainPlan = "ExplainPlan";
        public const String C_XMLTAG_ActualPlan = "ActualPlan";
        public const String C_XMLTAG_SGAPlan = "SGAPlan";
        public const String C_XMLTAG_VirtualPlan = "VirtualPlan";
        public const String C_XMLTAG_ActualDBMSXPlan = "ActualDBMSXPlan";
        public const String C_XMLTAG_SGADBMSXPlan = "SGADBMSXPlan";
        public const String C_XMLTAG_VirtualDBMSXPlan = "VirtualDBMSXPlan";
        public const String C_XMLTAG_ActualPlanFlag = "ActualPlanFlag";
        public const String C_XMLTAG_SGAPlanFlag = "SGAPlanFlag";
        public const String C_XMLTAG_VirtualPlanFlag = "VirtualPlanFlag";
        public const String C_XMLTAG_Plan = "Plan";
        /// <summary>
        /// The identifiers and values of these six counters do not line up by prefix. The Actual...
        /// identifiers hold "SGAExpPlan..." strings, the Virtual... identifiers hold
        /// "VirExpPlan..." strings, and the ExplainPlan... identifiers hold "ActExpPlan..."
        /// strings. The XML contains only the string values, so they must stay unchanged for stored
        /// data to be read back.
        /// </summary>
        public const String C_XMLTAG_ActualPlanSmartScanCount = "SGAExpPlanSmartScan";
        public const String C_XMLTAG_ActualPlanBloomFilterCount = "SGAExpPlanBloomFilter";
        public const String C_XMLTAG_VirtualPLanSmartScanCount = "VirExpPlanSmartScan";
        public const String C_XMLTAG_VirtualPLanBloomFilterCount = "VirExpPlanBloomFilter";
        public const String C_XMLTAG_ExplainPlanSmartScanCount = "ActExpPlanSmartScan";
        public const String C_XMLTAG_ExplainPlanBloomFilterCount = "ActExpPlanBloomFilter";
        public const String C_XMLTAG_PhysicalReads = "PhysicalReads";
        public const String C_XMLTAG_LogicalReads = "LogicalReads";
        public const String C_XMLTAG_CPUTotal = "CPUTotal";
        public const String C_XMLTAG_ParseCPU = "ParseCPU";
        public const String C_XMLTAG_ParseElapsed = "ParseElapsed";
        public const String C_XMLTAG_Sorts = "Sorts";
        public const String C_XMLTAG_TempSeg = "TempSeg";
        public const String C_XMLTAG_SortRows = "SortRows";
        public const String C_XMLTAG_RowIDGets = "RowIDGets";
        public const String C_XMLTAG_ScanGets = "ScanGets";
        public const String C_XMLTAG_ChainedGets = "ChainedGets";
        public const String C_XMLTAG_ScanRows = "ScanRows";
        public const String C_XMLTAG_ScanShort = "ScanShort";
        public const String C_XMLTAG_ScanLong = "ScanLong";
        public const String C_XMLTAG_ConsistentChanges = "ConsistentChanges";
        public const String C_XMLTAG_ConsistentGets = "ConsistentGets";
        public const String C_XMLTAG_ParseExeFetchTot = "ParseExeFetchTot";
        public const String C_XMLTAG_TraceCPU = "TraceCPU";
        public const String C_XMLTAG_TraceOther = "TraceOther";
        public const String C_XMLTAG_Network = "Network";
        public const String C_XMLTAG_I_O = "I_O";
        public const String C_XMLTAG_Buffer = "Buffer";
        public const String C_XMLTAG_Lock = "Lock";
        public const String C_XMLTAG_WaitsTotal = "WaitsTotal";
        public const String C_XMLTAG_WaitOther = "WaitOther";
        public const String C_XMLTAG_TotRowsProcessed = "TotRowsProcessed";
        public const String C_XMLTAG_TracePhyReads = "TracePhyReads";
        public const String C_XMLTAG_TraceLogReads = "TraceLogReads";
        public const String C_XMLTAG_Optimizer = "Optimizer";
        public const String C_XMLTAG_CursorMisses = "CursorMisses";
        public const String C_XMLTAG_ElapsedTime = "ElapsedTime";
        public const String C_XMLTAG_ResponseTime = "ResponseTime";
        public const String C_XMLTAG_RowCount = "RowCount";
        public const String C_XMLTAG_Remark = "Remark";
        public const String C_XMLTAG_SessionPara = "SessionPara";
        public const String C_XMLTAG_Progress = "Progress";
        public const String C_XMLTAG_Message = "Message";
        public const String C_XMLTAG_time = "time";
        public const String C_XMLTAG_Type = "Type";
        public const String C_XMLTAG_Percentage = "Percentage";
        public const String C_XMLTAG_Alerts = "Alerts";
        public const String C_XMLTAG_Alert = "Alert";
        /// <summary>
        /// The alert code is stored under the lower-case name "altcode", not under the identifier's
        /// spelling.
        /// </summary>
        public const String C_XMLTAG_AlertCode = "altcode";
        public const String C_XMLTAG_AltPara = "AltPara";
        public const String C_XMLTAG_SQLClassification = "SQLClassification";
        public const String C_XMLTAG_OptimizationDetail = "OptimizationDetail";
        public const String C_XMLTAG_IndexRecomDetail = "IndexRecomDetail";
        public const String C_XMLTAG_BaselineDetail = "BaselineDetail";
        public const String C_XMLTAG_Start = "Start";
        public const String C_XMLTAG_End = "End";
        public const String C_XMLTAG_SQLGenerated = "SQLGenerated";
        public const String C_XMLTAG_Mode = "Mode";
        public const String C_XMLTAG_NeedAskUser = "NeedAskUser";
        public const String C_XMLTAG_ClearAlt_OldSessionData = "ClearAlt_OldSessionData";
        public const String C_XMLTAG_ClearAlt_ConnectionChanged = "ClearAlt_ConnectionChanged";
        /// <summary>
        /// The value "DataDictChanged" doubles as one of the comma-separated tokens that
        /// ParsePlanOutdateIndicator turns into TPlanFlag.DataDictChanged.
        /// </summary>
        public const String C_XMLTAG_ClearAlt_DatadictChanged = "DataDictChanged";
        public const String C_XMLTAG_SelectMoreHintOption = "SelectMoreHintOption";
        public const String C_XMLTAG_SelectViewOption = "SelectViewOption";
        public const String C_XMLTAG_SelectQueryOption = "SelectQueryOption";
        public const String C_XMLTAG_SelectMoreIndexOption = "SelectMoreIndexOption";
        public const String C_XMLTAG_IncreaseHintQuota = "IncreaseHintQuota";
        public const String C_XMLTAG_IncreaseRuleQuota = "IncreaseRuleQuota";
        public const String C_XMLTAG_IncreaseIndexQuota = "IncreaseIndexQuota";
        public const String C_XMLTAG_IncreaseIndexSetQuota = "IncreaseIndexSetQuota";
        public const String C_XMLTAG_IncreaseIndexComposition = "IncreaseIndexComposition";
        public const String C_XMLTAG_IncreaseIndexCombination = "IncreaseIndexCombination";
        public const String C_XMLTAG_SelectIndexEvaluate = "SelectIndexEvaluate";
        public const String C_XMLTAG_SelectIndexBTree = "SelectIndexBTree";
        public const String C_XMLTAG_SelectIndexBitmap = "SelectIndexBitmap";
        public const String C_XMLTAG_SelectIndexParallel = "SelectIndexParallel";
        public const String C_XMLTAG_SelectIndexKeyCompressed = "SelectIndexKeyCompressed";
        public const String C_XMLTAG_AllPossibleAlternativesGenerated = "AllPossibleAlternativesGenerated";
        public const String C_XMLTAG_LastConnectionProfile = "LastConnectionProfile";
        public const String C_XMLTAG_LastParsingSchema = "LastParsingSchema";
        public const String C_XMLTAG_SQLRemained = "SQLRemained";
        public const String C_XMLTAG_RuleQuotaReached = "RuleQuotaReached";
        public const String C_XMLTAG_RuleQuota = "RuleQuota";
        public const String C_XMLTAG_HintQuotaReached = "HintQuotaReached";
        public const String C_XMLTAG_HintQuota = "HintQuota";
        public const String C_XMLTAG_OptIntelligenceLv = "OptIntelligenceLv";
        public const String C_XMLTAG_JoinPathQuotaReached = "JoinPathQuotaReached";
        public const String C_XMLTAG_JoinPathQuota = "JoinPathQuota";
        public const String C_XMLTAG_ParallelQuotaReached = "ParallelQuotaReached";
        public const String C_XMLTAG_ParallelQuota = "ParallelQuota";
        public const String C_XMLTAG_UIaction = "UIaction";
        public const String C_XMLTAG_ClearData = "ClearData";
        public const String C_XMLTAG_DataType = "DataType";
        public const String C_XMLTAG_SQLRelatedDBObjs = "SQLRelatedDBObjs";
        public const String C_XMLTAG_SQLRelatedDBObj = "SQLRelatedDBObj";
        public const String C_XMLTAG_Owner = "Owner";
        public const String C_XMLTAG_BestAlt = "BestAlt";
        public const String C_XMLTAG_OrigAlt = "OrigAlt";
        public const String C_XMLTAG_Improvment = "Improvment";
        public const String C_XMLTAG_optgoalFig = "optgoalFig";
        public const String C_XMLTAG_Column = "Column";
        public const String C_XMLTAG_order = "order";
        public const String C_XMLTAG_TableObj = "TableObj";
        public const String C_XMLTAG_Schema = "Schema";
        public const String C_XMLTAG_Columns = "Columns";
        public const String C_XMLTAG_IndexObj = "IndexObj";
        public const String C_XMLTAG_Profiles = "Profiles";
        public const String C_XMLTAG_Profile = "Profile";
        public const String C_XMLTAG_Options = "Options";
        public const String C_XMLTAG_IndexAdvising = "IndexAdvising";
        public const String C_XMLTAG_PARALLEL = "PARALLEL";
        public const String C_XMLTAG_degree = "degree";
        public const String C_XMLTAG_instances = "instances";
        public const String C_XMLTAG_COMPRESS = "COMPRESS";
        public const String C_XMLTAG_key = "key";
        public const String C_XMLTAG_Tablespace = "Tablespace";
        public const String C_XMLTAG_Tablespaces = "Tablespaces";
        public const String C_XMLTAG_AltChecked = "AltChecked";
        public const String C_XMLTAG_UniquePlan = "UniquePlan";
        public const String C_XMLTAG_Tested = "Tested";
        public const String C_XMLTAG_GenIdxResult = "GenIdxResult";
        public const String C_XMLTAG_IdxIntelligenceLv = "IdxIntelligenceLv";
        public const String C_XMLTAG_NoofIdxInvestigate = "NoofIdxInvestigate";
        public const String C_XMLTAG_NoofIdxSetwithAltPlan = "NoofIdxSetwithAltPlan";
        public const String C_XMLTAG_NoofIdxSetUniquePlan = "NoofIdxSetUniquePlan";
        public const String C_XMLTAG_NoofIdxUsedforAltPlan = "NoofIdxUsedforAltPlan";
        public const String C_XMLTAG_IdxInvestageQuota = "IdxInvestageQuota";
        public const String C_XMLTAG_TotalIdxInvestageQuota = "TotalIdxInvestageQuota";
        public const String C_XMLTAG_IdxSetInvestageQuota = "IdxSetInvestageQuota";
        public const String C_XMLTAG_TotalIdxSetInvestageQuota = "TotalIdxSetInvestageQuota";
        public const String C_XMLTAG_Stage = "Stage";
        public const String C_XMLTAG_DeleteOriginal = "DeleteOriginal";
        public const String C_XMLTAG_DBLink = "DBLink";
        public const String C_XMLTAG_Objects = "Objects";
        public const String C_XMLTAG_Advice = "Advice";
        public const String C_XMLTAG_Advices = "Advices";
        public const String C_XMLTAG_SessionParameters = "SessionParameters";
        /// <summary>
        /// A session parameter is a "Parameter" element with "Name" and "Value" children.
        /// ParameterName therefore equals C_XMLTAG_Name, and only the parent element tells the two
        /// uses apart.
        /// </summary>
        public const String C_XMLTAG_SessionParameter = "Parameter";
        public const String C_XMLTAG_ParameterName = "Name";
        public const String C_XMLTAG_ParameterValue = "Value";
        public const String C_XMLTAG_ErrorDetails = "ErrorDetails";
        public const String C_XMLTAG_err_dtl_code = "err_dtl_code";
        public const String C_XMLTAG_ErrPara = "ErrPara";
        public const String C_XMLTAG_AbortedAt = "AbortedAt";
        public const String C_XMLTAG_StartedAt = "StartedAt";
        public const String C_XMLTAG_ExceedTime = "ExceedTime";
        public const String C_XMLTAG_RunNumber = "RunNumber";
        public const String C_XMLTAG_TotalToRun = "TotalToRun";
        public const String C_XMLTAG_criteria = "criteria";
        public const String C_XMLTAG_NumberOfRun = "NumberOfRun";
        public const String C_XMLTAG_RuntimeMethod = "RuntimeMethod";
        public const String C_XMLTAG_BestPracticesSQL = "BestPracticesSQL";
        public const String C_XMLTAG_UserData = "UserData";
        public const String C_XMLTAG_Validate = "Validate";
        public const String C_XMLTAG_ScenarioModeLayout = "ScenarioModeLayout";
        public const String C_XMLTAG_DeployOutlineCategory = "DeployOutlineCategory";
        public const String C_XMLTAG_DeployOutlineName = "DeployOutlineName";
        public const String C_XMLTAG_OutlineCategory = "OutlineCategory";
        public const String C_XMLTAG_Process = "Process";
        public const String C_XMLTAG_StatementType = "StatementType";
        public const String C_XMLTAG_DefaultBindVars = "DefaultBindVars";
        public const String C_XMLTAG_DistinctBindVars = "DistinctBindVars";
        public const String C_XMLTAG_DistinctBindVar = "DistinctBindVar";
        public const String C_XMLTAG_ScenarioIDs = "ScenarioIDs";
        public const String C_XMLTAG_ID = "ID";    
        public const String C_XMLTAG_IndexesContent = "IndexesContent";
        public const String C_XMLTAG_REVERSE = "REVERSE";
        public const String C_XMLTAG_ref_count = "ref_count";
        public const String C_XMLTAG_isFunction = "isFunction";
        public const String C_XMLTAG_RefId = "RefId";
        public const String C_XMLTAG_idx_id = "idx_id";
        public const String C_XMLTAG_AvaiableIdxList_Disp = "AvaiableIdxList_Disp";
        public const String C_XMLTAG_error = "error";
        public const String C_XMLTAG_renamed = "renamed";
        public const String C_XMLTAG_tablelist_indicator = "tablelist_indicator";
        public const String C_XMLTAG_mode = "mode";
        public const String C_XMLTAG_isplsql = "isplsql";
        public const String C_XMLTAG_isExaData = "isExaData";
        public const String C_XMLTAG_SGAText = "SGAText";
        public const String C_XMLTAG_SQLHandle = "SQLHandle";
        public const String C_XMLTAG_PlanBaseline = "PlanBaseline";
        public const String C_XMLTAG_PlanName = "PlanName";
        public const String C_XMLTAG_deploy_date = "deploy_date";
        public const String C_XMLTAG_DeployBaselineArgument = "DeployBaselineArgument";
        public const String C_XMLTAG_Enabled = "Enabled";
        public const String C_XMLTAG_Fixed = "Fixed";
        public const String C_XMLTAG_AutoPurge = "AutoPurge";
        public const String C_XMLTAG_Description = "Description";
        public const String C_XMLTAG_ScriptOnly = "ScriptOnly";
        public const String C_XMLTAG_inuse = "inuse";
        public const String C_XMLTAG_PlanBaselineInUsed = "PlanBaselineInUsed";
        public const String C_XMLTAG_SGAPlanBaselineInUse = "SGAPlanBaselineInUse";
        public const String C_XMLTAG_DeployErrorType = "DeployErrorType";
        public const String C_XMLTAG_OptimizationGoal = "OptimizationGoal";
        public const String C_XMLTAG_PhyRead = "PhyRead";
        public const String C_XMLTAG_LogRead = "LogRead";
        public const String C_XMLTAG_CPUTime = "CPUTime";
        public const String C_XMLTAG_FirstRowElaps = "FirstRowElaps";
        public const String C_XMLTAG_TotalElaps = "TotalElaps";
        public const String C_XMLTAG_LoadWithBaselineSQLText = "LoadWithBaselineSQLText";
        public const String C_XMLTAG_Outlines = "Outlines";
        public const String C_XMLTAG_DeployScript = "DeployScript";
        public const String C_XMLTAG_Category = "Category";
        public const String C_XMLTAG_category = "category";
        public const String C_XMLTAG_script = "script";
        public const String C_XMLTAG_SamePlanScenarios = "SamePlanScenarios";
        public const String C_XMLTAG_LangStrings = "LangStrings";
        public const String C_XMLTAG_LangString = "LangString";
        public const String C_XMLTAG_Section = "Section";
        /// <summary>
        /// SectionID repeats the "ID" string of C_XMLTAG_ID, and JobID below repeats the "id"
        /// string of C_XMLTAG_id.
        /// </summary>
        public const String C_XMLTAG_SectionID = "ID";
        public const String C_XMLTAG_Task = "Task";
        public const String C_XMLTAG_Job = "Job";
        public const String C_XMLTAG_JobID = "id";

        /* Default value when not exist*/
        public const int DefaultInt = -1;
        /// <summary>
        /// A second int sentinel, -2, alongside DefaultInt (-1). Exist treats only -1 as absent. An
        /// int set to -2 is therefore still written by the IfExist helpers, so a reader can tell it
        /// apart from a missing value.
        /// </summary>
        public const int DefaultClearInt = -2;
        public const string DefaultString = "";
        /// <summary>
        /// Exist compares doubles with Equals, so only exactly -1.0 counts as absent. A value such
        /// as -0.5 or -1.0001 is still written.
        /// </summary>
        public const double DefaultDouble = -1;
        /// <summary>
        /// new DateTime() equals DateTime.MinValue. Exist treats this value as absent. The date
        /// readers below also return it for empty text and for text that fails to parse, because
        /// TryParse sets its out value to MinValue on failure.
        /// </summary>
        public static DateTime DefaultDateTime = new DateTime();
        /// <summary>
        /// Built from the text "-2" by TCommon.StrToDateTimeWithConversion when the type is first
        /// initialised. Nothing in this class compares against it.
        /// </summary>
        public static DateTime DefaultClearDateTime = Quest.Tuning.Common.TCommon.StrToDateTimeWithConversion("-2");
        /// <summary>
        /// The span is built from -1 milliseconds, so it is a negative one-millisecond span rather
        /// than zero. It reuses DefaultInt as the millisecond count.
        /// </summary>
        public static TimeSpan DefaultTimeSpan = new TimeSpan(0, 0, 0, 0, DefaultInt);

        /// <summary>
        /// Returns the position of lookfor only when it occurs exactly once. The second search
        /// starts one character after the first hit. For "&lt;b&gt;1&lt;/b&gt;&lt;b&gt;2&lt;/b&gt;"
        /// and "&lt;b&gt;", the hits at 0 and 8 make it return -1, while
        /// "&lt;a&gt;&lt;b&gt;x&lt;/b&gt;&lt;/a&gt;" returns 3.
        /// </summary>
        private static int IndexIfOnlyOne(string str, string lookfor)
        {
            int indexfirststart = str.IndexOf(lookfor);
            if (indexfirststart != -1 &&
                str.IndexOf(lookfor, indexfirststart + 1) == -1) return indexfirststart;
            return -1;
        }

        /// <summary>
        /// Cuts one element out of raw XML text by string search, without parsing. It succeeds only
        /// when the opening and closing tags each occur exactly once, and returns null otherwise.
        /// Matching is plain text, so a tag name that appears inside a comment or CDATA section
        /// also counts as an occurrence.
        /// </summary>
        public static string TryExtractIfOnlyOne(string rawXML, string tag)
        {
            int indexfirststart = IndexIfOnlyOne(rawXML, string.Format("<{0}>", tag));
            int indexfirstend;
            if (indexfirststart == -1)
            {
                // Falls back to an opening tag that carries attributes ("<tag "). If the exact
                // self-closing text "<tag />" appears anywhere, that literal string is returned
                // rather than the element as it stands in the source. Other forms then still need
                // a unique closing tag to succeed.
                indexfirststart = IndexIfOnlyOne(rawXML, string.Format("<{0} ", tag));
                string emptynode = string.Format("<{0} />", tag);
                if (indexfirststart != -1 &&
                    rawXML.Contains(emptynode))
                    return emptynode;
            }
            // The closing tag must also be unique. A start found without a matching unique end, or
            // an end without a start, yields null.
            indexfirstend = IndexIfOnlyOne(rawXML, string.Format("</{0}>", tag));
            if (indexfirststart != -1 && indexfirstend != -1)
            {
                // The length adds tag.Length + 3 to cover "</", the name and ">". For
                // "<a><b>x</b></a>" with tag "b", the start is 3 and the end is 7, so the length
                // is 7 - 3 + 1 + 3 = 8, giving "<b>x</b>".
                return rawXML.Substring(indexfirststart, (indexfirstend - indexfirststart) + tag.Length + 3);
            }
            return null;
        }

        /// <summary>
        /// Both culture objects are null until first needed, then built once and reused by every
        /// later call. ParseDateTimeFormat is built by whichever of the two date readers runs
        /// first.
        /// </summary>
        private static CultureInfo ParseDateTimeFormat = null;
        private static CultureInfo FDateLessFormatCultureInfo = null;

        /// <summary>
        /// Reads the current element's text through TXMLOperator.readNodeValue and parses it as a
        /// date. Empty text returns the MinValue default without logging. Text that does not parse
        /// is logged to the error log and also yields MinValue, so Exist will treat the result as
        /// absent.
        /// </summary>
        public static DateTime readNodeValueToDateTime(System.Xml.XmlReader aReader)
        {
            if (ParseDateTimeFormat == null)
            {
                // A fixed culture is used so that parsing does not depend on the machine's
                // regional settings. The short date pattern puts the day before the month, so
                // "5/03/2020" is read as 5 March 2020, not 3 May.
                CultureInfo aFormat = new CultureInfo(1033);
                aFormat.DateTimeFormat.FullDateTimePattern = "d/MM/yyyy h:mm:ss";
                aFormat.DateTimeFormat.ShortDatePattern = "d/MM/yyyy";
                ParseDateTimeFormat = aFormat;
            }

            DateTime aDateTime = new DateTime();
            string str = TXMLOperator.readNodeValue(aReader);
            if (str == "") return aDateTime;
            // DateTimeStyles.None means a time-only string is given the current date. On failure,
            // aDateTime is left at MinValue by TryParse.
            if (!DateTime.TryParse(str, ParseDateTimeFormat.DateTimeFormat, DateTimeStyles.None, out aDateTime))
            {
                TLogMessage.SendLog(LogCategory.ErrorLog, string.Format("readNodeValueToDateTime error reading: {0}.", str));
            }
            return aDateTime;
        }

        /// <summary>
        /// Parses a date held in an attribute of the current element, using the same culture as
        /// readNodeValueToDateTime. An absent attribute returns MinValue silently. An empty or
        /// malformed attribute is logged and also returns MinValue.
        /// </summary>
        public static DateTime readAttributeToDateTime(System.Xml.XmlReader aReader, string AttributeName)
        {
            DateTime aDateTime = new DateTime();
            if (ParseDateTimeFormat == null)
            {
                CultureInfo aFormat = new CultureInfo(1033);
                aFormat.DateTimeFormat.FullDateTimePattern = "d/MM/yyyy h:mm:ss";
                aFormat.DateTimeFormat.ShortDatePattern = "d/MM/yyyy";
                ParseDateTimeFormat = aFormat;
            }

            string str = aReader.GetAttribute(AttributeName);

            // GetAttribute returns null when the attribute does not exist, which is the only case
            // that skips both parsing and logging.
            if (str != null)
            {
                if (!DateTime.TryParse(str, ParseDateTimeFormat.DateTimeFormat, DateTimeStyles.None, out aDateTime))
                {
                    TLogMessage.SendLog(LogCategory.ErrorLog, string.Format("readAttributeToDateTime error reading: {0}.", str));
                }
            }

            return aDateTime;
        }

        /// <summary>
        /// The reader must be positioned on an element, because ReadSubtree rejects other node
        /// types. The returned string includes the element's own start and end tags, while
        /// ReadInnerNodeAsXML below returns only what lies between them.
        /// </summary>
        public static string ReadOuterNodeAsXML(System.Xml.XmlReader reader)
        {
            XmlReader subTreeRoot = reader.ReadSubtree();
            subTreeRoot.MoveToContent();
            return subTreeRoot.ReadOuterXml();
        }

        /// <summary>
        /// For "&lt;a&gt;&lt;b/&gt;&lt;/a&gt;" positioned on a, this returns the markup of b but
        /// not the tags of a.
        /// </summary>
        public static string ReadInnerNodeAsXML(System.Xml.XmlReader reader)
        {
            XmlReader subTreeRoot = reader.ReadSubtree();
            subTreeRoot.MoveToContent();
            return subTreeRoot.ReadInnerXml();
        }

        // Method of write
        public static void WriteAttributeStringIfExist(System.Xml.XmlWriter writer, string tag, object aObject)
        {
            // When Exist reports a sentinel (null, -1, empty string, MinValue or a None-like
            // enum), no attribute is written at all. The reader then sees a missing attribute
            // rather than an empty one.
            if (Exist(aObject))
            {
                writer.WriteAttributeString(tag, ToStringConversion(aObject));
            }
        }

        /// <summary>
        /// Always writes the element, with no Exist check. A sentinel such as -1 is written as its
        /// text, and the value is expected to be non-null. The text is HTML-encoded by TXMLOperator
        /// before being placed in a CDATA section.
        /// </summary>
        public static void WriteAsCDataWithHTMLEncodeInElement(System.Xml.XmlWriter writer, string tag, object aObject)
        {
            writer.WriteStartElement(tag);
            writer.WriteCData(TXMLOperator.HtmlEncode(ToStringConversion(aObject)));
            writer.WriteEndElement();
        }

        /// <summary>
        /// Same output as WriteAsCDataWithHTMLEncodeInElement, but the whole element is omitted
        /// when Exist returns false.
        /// </summary>
        public static void WriteAsCDataWithHTMLEncodeInElementIfExist(System.Xml.XmlWriter writer, string tag, object aObject)
        {
            if (Exist(aObject))
            {
                writer.WriteStartElement(tag);
                writer.WriteCData(TXMLOperator.HtmlEncode(ToStringConversion(aObject)));
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Writes only the CDATA node into whatever element the caller has open. The caller is
        /// responsible for the surrounding start and end tags.
        /// </summary>
        public static void WriteAsCDataWithHTMLEncodeIfExist(System.Xml.XmlWriter writer, object aObject)
        {
            if (Exist(aObject))
            {
                writer.WriteCData(TXMLOperator.HtmlEncode(ToStringConversion(aObject)));
            }
        }

        /// <summary>
        /// WriteRaw copies the text without escaping. The value must already be well-formed XML
        /// content, or the element written around it will be malformed.
        /// </summary>
        public static void WriteAsRawInElementIfExist(System.Xml.XmlWriter writer, string tag, object aObject)
        {
            if (Exist(aObject))
            {
                writer.WriteStartElement(tag);
                writer.WriteRaw(ToStringConversion(aObject));
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Writes raw text at the writer's current position with no wrapping element, and nothing
        /// at all when Exist is false.
        /// </summary>
        public static void WriteAsRawIfExist(System.Xml.XmlWriter writer, object aObject)
        {
            if (Exist(aObject))
            {
                writer.WriteRaw(ToStringConversion(aObject));
            }
        }

        // Method to convert non-string to string
        public static string ToStringConversion(object aObject)
        {
            // The type tests run in order. Lab enums go through the matching ...ToText method
            // below, and DateTime through TCommon.DateTimeToStrWithConversion. Booleans are
            // lower-cased to "true" or "false". Strings, ints and doubles use ToString, so the
            // double's decimal separator follows the current thread culture.
            if (aObject is TLabScenarioStatus)
                return TLabScenarioStatusToText((TLabScenarioStatus)aObject);
            else if (aObject is TIndexType)
                return TIndexTypeToText((TIndexType)aObject);
            else if (aObject is TColumnOrder)
                return TColumnOrderToText((TColumnOrder)aObject);
            else if (aObject is TOptimizationGoal)
                return TOptimizationGoalToText((TOptimizationGoal)aObject);
            else if (aObject is TScenarioType)
                return TScenarioTypeToText((TScenarioType)aObject);
            else if (aObject is DateTime)
                return Quest.Tuning.Common.TCommon.DateTimeToStrWithConversion((DateTime)aObject);
            else if (aObject is Boolean)
                return ((Boolean)aObject).ToString().ToLower();
            else if (aObject is String)
                return aObject.ToString();
            else if (aObject is Int32)
                return aObject.ToString();
            else if (aObject is double)
                return aObject.ToString();
            // Any other type, such as TScenarioSubType or Int64, is logged as possibly unhandled
            // and still written using its own ToString. A null argument reaches this point as
            // well, because no type test matches it.
            TLogMessage.SendLog(LogCategory.ErrorLog, string.Format("Possible unhandled ToString for {0}", aObject));
            return aObject.ToString();
        }

        // Method to check whether the value exist (return False for null, -1, and DateTimeMin)
        public static Boolean Exist(object aObject)
        {
            // Returns false for null and for the sentinel of each known type, otherwise true. For
            // example, Exist(-1) and Exist("") are false, while Exist(0), Exist(-2) and
            // Exist(false) are true. TOptimizationGoal is always present. Types not listed,
            // Boolean included, are logged as possibly unhandled and then treated as present.
            if (aObject == null) return false;
            if (aObject is Double)
                return !((Double)aObject).Equals(DefaultDouble);
            else if (aObject is Int32)
                return !((Int32)aObject).Equals(DefaultInt);
            else if (aObject is String)
                return !string.IsNullOrEmpty((String)aObject);
            else if (aObject is TOptimizationGoal)
                return true;   //Always need to save this information, as we will compare this against the saved bestalt 
            else if (aObject is DateTime)
                return !((DateTime)aObject).Equals(DefaultDateTime);
            else if (aObject is TLabScenarioStatus)
                return !((TLabScenarioStatus)aObject).Equals(TLabScenarioStatus.None);
            else if (aObject is TScenarioType)
                return ((TScenarioType)aObject) != TScenarioType.NotAssigned;
            else if (aObject is TColumnOrder)
                return ((TColumnOrder)aObject) != TColumnOrder.NA;
            else if (aObject is TIndexType)
                return ((TIndexType)aObject) != TIndexType.none;
            else
                TLogMessage.SendLog(LogCategory.ErrorLog, string.Format("Possible unhandled Exist for {0}.", aObject));
            // Reached for every type that has no branch. The value is then treated as existing, so
            // it will be written.
            return true;
        }

        #region Enumeration Conversion Method
        // If nothing is found, Default is used
        public static TStatStatus ParseStatStatus(String s)
        {
            // Maps stat status text back to TStatStatus. Error, NotSetup and OK use the tag
            // constants, so changing those constants changes the accepted text. A null or unknown
            // string falls to default and yields TStatStatus.None.
            switch (s)
            {
                case LabXML.C_XMLTAG_Error: return TStatStatus.Error;
                case LabXML.C_XMLTAG_NotSetup: return TStatStatus.NotSetup;
                case LabXML.C_XMLTAG_OK: return TStatStatus.OK;
                case "BaselineNoTrace": return TStatStatus.BaselineNoTrace;
                default: return TStatStatus.None;
            }
        }

        /// <summary>
        /// Exact, case-sensitive match on the stage name. Anything else, including null, becomes
        /// TLabProgressStage.None.
        /// </summary>
        public static TLabProgressStage ParseTLabProgressStage(String s)
        {
            switch (s)
            {
                case "WaitingToStart": return TLabProgressStage.WaitingToStart;
                case "Parsing": return TLabProgressStage.Parsing;
                case "Optimizing": return TLabProgressStage.Optimizing;
                case "Done": return TLabProgressStage.Done;
                case "GeneratingRewrite": return TLabProgressStage.GeneratingRewrite;
                case "GeneratingIndex": return TLabProgressStage.GeneratingIndex;
                case "BatchRunning": return TLabProgressStage.BatchRunning;
                default: return TLabProgressStage.None;
            }
        }

        /// <summary>
        /// Turns a progress stage name into the localised text from rcTuningLab. It accepts the
        /// stage names of ParseTLabProgressStage plus several free-text sub-step names such as
        /// "Reforming SQL". An unknown name returns String.Empty, so callers get a blank message
        /// rather than an exception.
        /// </summary>
        public static string ParseTLabProgressStageToDisplayMessage(String s)
        {
            switch (s)
            {
                case "WaitingToStart": return rcTuningLab.TLabStatus_Waiting;
                case "Parsing": return rcTuningLab.TLabStatus_Scanning;
                case "Optimizing": return rcTuningLab.TLabStatus_Optimizing;
                case "Done": return rcTuningLab.TLabStatus_Completed;
                // GeneratingRewrite shows the same text as Optimizing, so the user sees no
                // separate message for that stage.
                case "GeneratingRewrite": return rcTuningLab.TLabStatus_Optimizing;
                case "GeneratingIndex": return rcTuningLab.TLabStatus_Indexing;
                case "BatchRunning": return rcTuningLab.TLabStatus_BatchRunning;
                case "Reforming SQL": return rcTuningLab.TLabStatus_ReformingSQL;
                case "Rearranging Predicates": return rcTuningLab.TLabStatus_Rearranging_Predicates;
                case "Checking Selectivity": return rcTuningLab.TLabStatus_Checking_Selectivity;
                case "Analyzing Predicate List": return rcTuningLab.TLabStatus_Analyzing_Predicate_List;
                case "Rearranging Index Sets": return rcTuningLab.TLabStatus_Rearranging_Index_Sets;
                case "Retrieving Virtual Plan": return rcTuningLab.TLabStatus_Retrieving_Virtual_Plan;
                default: return String.Empty;
            }
        }

        /// <summary>
        /// Maps index type text: "UNIQUE" and "BITMAP" map by name, the empty string means a normal
        /// B-tree, and any other text becomes TIndexType.none.
        /// </summary>
        public static TIndexType ParseTIndexType(String s)
        {
            switch (s)
            {
                case "UNIQUE": return TIndexType.Unique;
                case "BITMAP": return TIndexType.Bitmap;
                // An empty string is a real value here, not a missing one. A B-tree index is
                // stored with empty type text.
                case "": return TIndexType.NormalBtree;
                default: return TIndexType.none;
            }
        }

        /// <summary>
        /// Only the exact upper-case "ASC" and "DESC" are recognised. Lower-case or null text gives
        /// TColumnOrder.NA.
        /// </summary>
        public static TColumnOrder ParseTColumnOrder(String s)
        {
            switch (s)
            {
                case "ASC": return TColumnOrder.Ascend;
                case "DESC": return TColumnOrder.Descend;
                default: return TColumnOrder.NA;
            }
        }

        /// <summary>
        /// The stored text and the enum names differ: "Rewrite" means eng_generation, "Baseline"
        /// means baseline_generation and "PlanExplorer" means plan_explorer. Anything else becomes
        /// unknown.
        /// </summary>
        public static LabMode ToLabMode(String value)
        {
            switch (value)
            {
                case "Rewrite": return LabMode.eng_generation;
                case "Baseline": return LabMode.baseline_generation;
                case "PlanExplorer": return LabMode.plan_explorer;
                default: return LabMode.unknown;
            }
        }

        /// <summary>
        /// The inverse of TIsPLSQLToText. The empty string written for None, like any unknown text,
        /// comes back as TIsPLSQL.None.
        /// </summary>
        public static TIsPLSQL ToTIsPLSQL(String value)
        {
            switch (value)
            {
                case "IsPLSQL":
                    return TIsPLSQL.IsPLSQL;
                case "NotPLSQL":
                    return TIsPLSQL.NotPLSQL;
                default:
                    return TIsPLSQL.None;
            }
        }

        public static String TIsPLSQLToText(TIsPLSQL mode)
        {
            switch (mode)
            {
                case TIsPLSQL.IsPLSQL:
                    return "IsPLSQL";
                case TIsPLSQL.NotPLSQL:
                    return "NotPLSQL";
                case TIsPLSQL.None:
                default:
                    return "";
            }
        }

        /// <summary>
        /// Inverse of ToLabMode. unknown and any unlisted value become "", which ToLabMode reads
        /// back as unknown.
        /// </summary>
        public static String LabModeToText(LabMode mode)
        {
            switch (mode)
            {
                case LabMode.eng_generation:
                    return "Rewrite";
                case LabMode.baseline_generation:
                    return "Baseline";
                case LabMode.plan_explorer:
                    return "PlanExplorer";
                case LabMode.unknown:
                default:
                    return "";
            }
        }

        /// <summary>
        /// NormalBtree and none both become "". ParseTIndexType reads "" as NormalBtree, so a none
        /// value that is written out comes back as NormalBtree. Exist is false for none, however,
        /// so the IfExist writers skip it.
        /// </summary>
        public static String TIndexTypeToText(TIndexType type)
        {
            switch (type)
            {
                case TIndexType.Unique:
                    return "UNIQUE";
                case TIndexType.Bitmap:
                    return "BITMAP";
                case TIndexType.NormalBtree:
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Ascend and Descend round-trip through ParseTColumnOrder. NA becomes "", which parses
        /// back to NA.
        /// </summary>
        public static String TColumnOrderToText(TColumnOrder co)
        {
            switch (co)
            {
                case TColumnOrder.Ascend:
                    return "ASC";
                case TColumnOrder.Descend:
                    return "DESC";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Acts only when the reader is on a SQLRelatedDBObj element; otherwise the reader is not
        /// moved and nothing is added. The children are sought in the fixed order Owner, Name,
        /// DBLink, each after one Read. Exactly one TSQLRelatedDBObject is appended per call, and
        /// any child that is not found leaves its field as the empty string.
        /// </summary>
        public static void ParseTSQLRelatedDBObjsIfExist(XmlReader _Reader, List<TSQLRelatedDBObject> aListOfTSQLRelatedDBObj)
        {
            if (_Reader.Name == C_XMLTAG_SQLRelatedDBObj)
            {
                string lineReader;

                string aOwner = "";
                string aName = "";
                string aDBLink = DefaultString;

                //Owner
                _Reader.Read();
                // Read moves past the node just handled and MoveToContent skips whitespace and
                // comments. The next gotoNode search then starts at the following content node.
                _Reader.MoveToContent();
                if (TXMLOperator.gotoNode(_Reader, C_XMLTAG_Owner))
                {
                    lineReader = TXMLOperator.readNodeValue(_Reader);
                    if (lineReader != null)
                        aOwner = lineReader.ToString();
                }

                //Name
                _Reader.Read();
                _Reader.MoveToContent();
                if (TXMLOperator.gotoNode(_Reader, LabXML.C_XMLTAG_Name))
                {
                    lineReader = TXMLOperator.readNodeValue(_Reader);
                    if (lineReader != null)
                        aName = lineReader.ToString();
                }

                //DBLink
                _Reader.Read();
                _Reader.MoveToContent();
                if (TXMLOperator.gotoNode(_Reader, C_XMLTAG_DBLink))
                {
                    lineReader = TXMLOperator.readNodeValue(_Reader);
                    if (lineReader != null)
                        aDBLink = lineReader.ToString();
                }

                // Owner and Name start as "" and DBLink starts as DefaultString, so a missing
                // child produces an object with empty text for that field.
                aListOfTSQLRelatedDBObj.Add(new TSQLRelatedDBObject(aOwner,
                    aName, aDBLink));
            }
        }

        /// <summary>
        /// Builds a grouping key from the bind variables, in list order, by writing each as
        /// "|ID|Value|". Two variables (1,"a") and (2,"b") give "|1|a||2|b|". An empty sequence
        /// gives "", which WriteGroupedBindVars treats as "no binds".
        /// </summary>
        public static string BindVarsToKey(IEnumerable<TBindVar> aBindVars)
        {
            StringBuilder ret = new StringBuilder();

            foreach (TBindVar aBindVar in aBindVars)
            {
                ret.Append("|");
                ret.Append(aBindVar.ID);
                ret.Append("|");
                ret.Append(aBindVar.Value);
                ret.Append("|");
            }

            return ret.ToString();
        }

        /// <summary>
        /// "None" here means the deploy had no error and maps to DeployBaselineStatus.OK.
        /// Unrecognised text maps to DeployBaselineStatus.None instead.
        /// </summary>
        public static DeployBaselineStatus ParseDeployBaselineStatus(string s)
        {
            switch (s)
            {
                case "None": return DeployBaselineStatus.OK;
                case "OraError": return DeployBaselineStatus.Error_Oracle;
                case "PlanNotFound": return DeployBaselineStatus.Error_PlanNotFound;
                case "AlterPlanBaselineFailed": return DeployBaselineStatus.Warning_AlterPlanBaselineFailed;
                case "NotAccepted": return DeployBaselineStatus.Warning_NotAccepted;
                default: return DeployBaselineStatus.None;
            }
        }

        /// <summary>
        /// Expects a reader scoped to one DistinctBindVar element, as ParseGroupedBindVars supplies
        /// through ReadSubtree. It appends the group's bind variables to bv and its scenario IDs to
        /// IDs. The loops run until that reader is exhausted, so a reader that is not scoped would
        /// continue through the rest of the document.
        /// </summary>
        public static void ParseGroupedBindVar(XmlReader aReader, List<TBindVar> bv, List<int> IDs)
        {
            if (aReader.Name.Equals(C_XMLTAG_DistinctBindVar))
            {

                while (aReader.Read())
                {
                    // Binds are read in TBindVar's Group style, matching the style that
                    // WriteGroupedBindVars uses to write them.
                    if (aReader.IsStartElement(C_XMLTAG_Binds))
                    {
                        bv.AddRange(TBindVar.ReadBindsNode(aReader, TBindVar.XMLStyle.Group));
                    }
                    if (aReader.IsStartElement(C_XMLTAG_ScenarioIDs))
                    {
                        // This inner loop consumes the remainder of the reader while looking only
                        // for ID elements. A Binds element placed after ScenarioIDs would
                        // therefore not be read, and the layout written by WriteGroupedBindVars
                        // (Binds first) must be kept.
                        while (aReader.Read())
                        {
                            if (aReader.IsStartElement(C_XMLTAG_ID))
                            {
                                int i;
                                // IDs that are not integers are skipped, and so is -1, the
                                // DefaultInt sentinel. For example, ID texts "4", "x" and "-1" add
                                // only 4.
                                if (int.TryParse(TXMLOperator.readNodeValue(aReader), out i) && i != -1) IDs.Add(i);
                            }
                        }
                    }
                }
            }
        }

        // Parse grouped bind variables (DistinctBindVars, DistinctBindVar, etc as a list)
        public static List<Scenario> ParseGroupedBindVars(XmlReader aReader)
        {
            // Each group's freshly created list is the dictionary key. Keys are compared by
            // reference, so two groups with identical bind values stay separate and cannot
            // collide.
            Dictionary<List<TBindVar>, List<int>> aDictionary = new Dictionary<List<TBindVar>, List<int>>();

            // When the reader is not on DistinctBindVars, the result is an empty list rather than
            // null, and the reader is not moved.
            if (aReader.Name.Equals(C_XMLTAG_DistinctBindVars))
            {
                XmlReader aDistinctBindVars = aReader.ReadSubtree();

                while (aDistinctBindVars.Read())
                {
                    if (aDistinctBindVars.IsStartElement(C_XMLTAG_DistinctBindVar))
                    {
                        List<TBindVar> bv = new List<TBindVar>();
                        List<int> IDs = new List<int>();
                        XmlReader aDistinctBindVar = aDistinctBindVars.ReadSubtree();
                        // The subtree reader starts before its first node. gotoNode positions it
                        // on the DistinctBindVar element, so that ParseGroupedBindVar's name check
                        // passes.
                        TXMLOperator.gotoNode(aDistinctBindVar, C_XMLTAG_DistinctBindVar);
                        ParseGroupedBindVar(aDistinctBindVar, bv, IDs);
                        aDictionary.Add(bv, IDs);
                    }
                }
            }
            else
                aDictionary = null;


            // Expands the groups into one Scenario per ID. A group with IDs 2 and 5 yields two
            // scenarios, both assigned that group's bind variable list.
            List<Scenario> retScenario = new List<Scenario>();
            if (aDictionary != null)
            {
                foreach (KeyValuePair<List<TBindVar>, List<int>> aKey in aDictionary)
                {
                    foreach (int aValue in aKey.Value)
                    {
                        Scenario aSce = new Scenario(aValue);
                        aSce.BindVars = aKey.Key;
                        retScenario.Add(aSce);
                    }
                }
            }

            return retScenario;
        }

        /// <summary>
        /// The inverse of ParseGroupedBindVars. It groups scenarios whose bind variables give the
        /// same BindVarsToKey text and writes each distinct set once, followed by the IDs that use
        /// it. For scenarios 1 and 3 sharing binds and scenario 2 with different ones, it writes
        /// two DistinctBindVar elements: one with IDs 1 and 3, one with ID 2.
        /// </summary>
        public static void WriteGroupedBindVars(XmlWriter _Writer, IEnumerable<Scenario> aScenarioList)
        {
            Dictionary<string, List<int>> dict = new Dictionary<string, List<int>>();
            Dictionary<string, List<TBindVar>> distinct = new Dictionary<string, List<TBindVar>>();

            foreach (Scenario aScenario in aScenarioList)
            {
                string key = BindVarsToKey(aScenario.BindVars);
                // Scenarios without bind variables give an empty key and are left out of the
                // output entirely.
                if (!string.IsNullOrEmpty(key))
                {
                    List<int> aListValues;

                    // The first scenario seen with a given key supplies the bind variable list
                    // that is written for the whole group. Later scenarios only add their IDs.
                    if (!dict.TryGetValue(key, out aListValues))
                    {
                        aListValues = new List<int>();
                        distinct.Add(key, aScenario.BindVars);
                        dict.Add(key, aListValues);
                    }
                    aListValues.Add(aScenario.ScenarioID);
                }
            }

            // Nothing is written when no scenario has bind variables, so readers must allow
            // DistinctBindVars to be absent.
            if (distinct.Count > 0)
            {
                _Writer.WriteStartElement(C_XMLTAG_DistinctBindVars); //keep only one outter node
                foreach (KeyValuePair<string, List<TBindVar>> aPair in distinct)
                {
                    _Writer.WriteStartElement(C_XMLTAG_DistinctBindVar);

                    TBindVar.WriteBindsNode(_Writer, aPair.Value, TBindVar.XMLStyle.Group); /*Method from TBindVar*/

                    _Writer.WriteStartElement(C_XMLTAG_ScenarioIDs);
                    foreach (int aInt in dict[aPair.Key])
                    {
                        _Writer.WriteStartElement(C_XMLTAG_ID);
                        _Writer.WriteValue(aInt);
                        _Writer.WriteEndElement();
                    }
                    _Writer.WriteEndElement();

                    _Writer.WriteEndElement();
                }
                _Writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Writes the stored text for a scenario type. EngGenerated is stored as "SQLRewrite" and
        /// Index as "IndexGen". NotAssigned and unknown values become "NotAssigned", which Exist
        /// filters out before the IfExist writers would emit it.
        /// </summary>
        public static string TScenarioTypeToText(TScenarioType aTScenarioType)
        {
            switch (aTScenarioType)
            {
                case TScenarioType.Original:
                    return "Original";
                case TScenarioType.EngGenerated:
                    return "SQLRewrite";
                case TScenarioType.Index:
                    return "IndexGen";
                case TScenarioType.UserDefined:
                    return "UserDefined";
                case TScenarioType.Baseline:
                    return "Baseline";
                case TScenarioType.PlanExplorerPlan:
                    return "PlanExplorerPlan";
                case TScenarioType.NotAssigned:
                    return "NotAssigned";
                default:
                    return "NotAssigned";
            }
        }

        /// <summary>
        /// Each sub-type is written under its enum name, and ExplainPlan reuses the
        /// C_XMLTAG_ExplainPlan constant. ToTScenarioSubType maps every one of these strings back
        /// to the same member.
        /// </summary>
        public static string TScenarioSubTypeToText(TScenarioSubType aTScenarioSubType)
        {
            switch (aTScenarioSubType)
            {
                case TScenarioSubType.ExplainPlan:
                    return LabXML.C_XMLTAG_ExplainPlan;
                case TScenarioSubType.DefActual:
                    return "DefActual";
                case TScenarioSubType.DefActualDyn:
                    return "DefActualDyn";
                case TScenarioSubType.DefActualSta:
                    return "DefActualSta";
                case TScenarioSubType.Isolated:
                    return "Isolated";
                case TScenarioSubType.Adaptive:
                    return "Adaptive";
                case TScenarioSubType.Reoptimized:
                    return "Reoptimized";
                case TScenarioSubType.PreReoptimized:
                    return "PreReoptimized";
                case TScenarioSubType.CursorSharing:
                    return "CursorSharing";
                case TScenarioSubType.BindSensitive:
                    return "BindSensitive";
                case TScenarioSubType.BaselineCur:
                    return "BaselineCur";
                case TScenarioSubType.BaselineEnb:
                    return "BaselineEnb";
                case TScenarioSubType.NotAssigned:
                    return "NotAssigned";
                default:
                    return "NotAssigned";
            }
        }

        /// <summary>
        /// The goal is stored using the PhyRead, LogRead, CPUTime, FirstRowElaps and TotalElaps tag
        /// strings. Any value outside the five listed is written as TotalElaps.
        /// </summary>
        public static String TOptimizationGoalToText(TOptimizationGoal aog)
        {
            switch (aog)
            {
                case TOptimizationGoal.TotalElapsedTime:
                    return LabXML.C_XMLTAG_TotalElaps;
                case TOptimizationGoal.FirstRowElapsed:
                    return LabXML.C_XMLTAG_FirstRowElaps;
                case TOptimizationGoal.PhysicalRead:
                    return LabXML.C_XMLTAG_PhyRead;
                case TOptimizationGoal.LogicalRead:
                    return LabXML.C_XMLTAG_LogRead;
                case TOptimizationGoal.TotalCPU:
                    return LabXML.C_XMLTAG_CPUTime;
                default:
                    return LabXML.C_XMLTAG_TotalElaps;
            }
        }

        /// <summary>
        /// Unknown, empty or null text becomes TotalElapsedTime. A session saved without a
        /// recognised goal is therefore read back as optimising total elapsed time.
        /// </summary>
        public static TOptimizationGoal ToTOptimizationGoal(String aS)
        {
            switch (aS)
            {
                case C_XMLTAG_TotalElaps: return TOptimizationGoal.TotalElapsedTime;
                case C_XMLTAG_FirstRowElaps: return TOptimizationGoal.FirstRowElapsed;
                case C_XMLTAG_PhyRead: return TOptimizationGoal.PhysicalRead;
                case C_XMLTAG_LogRead: return TOptimizationGoal.LogicalRead;
                case C_XMLTAG_CPUTime: return TOptimizationGoal.TotalCPU;
                default:
                    return TOptimizationGoal.TotalElapsedTime;
            }
        }

        /// <summary>
        /// The stored text does not always match the enum name. The Stopping and Stopped members
        /// are written with "Pausing" and "Paused", the Executing...BeforeStarted members as
        /// "Exec...BeforeStarted", and the AutoOpt...BeforeStarted members with a "BeforeStart"
        /// suffix. ToTLabScenarioStatus accepts each of these strings and returns the same member.
        /// </summary>
        public static String TLabScenarioStatusToText(TLabScenarioStatus aStatus)
        {
            switch (aStatus)
            {
                case TLabScenarioStatus.DetectingBindVars:
                    return "DetectingBindVars";
                case TLabScenarioStatus.GettingPlan:
                    return "GettingPlan";
                case TLabScenarioStatus.WaitingForGetPlan:
                    return "WaitingForGetPlan";
                case TLabScenarioStatus.AutoOptExecAborting:
                    return "AutoOptExecAborting";
                case TLabScenarioStatus.AutoOptExecAborted:
                    return "AutoOptExecAborted";
                case TLabScenarioStatus.ExecAborting:
                    return "ExecAborting";
                case TLabScenarioStatus.ExecAborted:
                    return "ExecAborted";
                case TLabScenarioStatus.ExeError:
                    return "ExeError";
                case TLabScenarioStatus.GetPlanDone:
                    return "GetPlanDone";
                case TLabScenarioStatus.GetPlanStopped:
                    return "GetPlanPaused";
                case TLabScenarioStatus.AutoOptExecEndRunSQL:
                    return "AutoOptExecEndRunSQL";
                case TLabScenarioStatus.AutoOptExecWaitingToStart:
                    return "AutoOptExecWaitingToStart";
                case TLabScenarioStatus.AutoOptExecStartRunSQL:
                    return "AutoOptExecStartRunSQL";
                case TLabScenarioStatus.AutoOptExecEnd:
                    return "AutoOptExecEnd";
                case TLabScenarioStatus.AutoOptExecProgress:
                    return "AutoOptExecProgress";
                case TLabScenarioStatus.ExecEndRunSQL:
                    return "ExecEndRunSQL";
                case TLabScenarioStatus.ExecWaitingToStart:
                    return "ExecWaitingToStart";
                case TLabScenarioStatus.ExecStartRunSQL:
                    return "ExecStartRunSQL";
                case TLabScenarioStatus.ExecEnd:
                    return "ExecEnd";
                case TLabScenarioStatus.ExecTestRunCriteriaNotFit:
                    return "ExecTestRunCriteriaNotFit";
                case TLabScenarioStatus.ExecProgress:
                    return "ExecProgress";
                case TLabScenarioStatus.AutoOptExeError:
                    return "AutoOptExeError";
                case TLabScenarioStatus.GetPlanError:
                    return "GetPlanError";
                case TLabScenarioStatus.DetectingBindVarsError:
                    return "DetectingBindVarsError";
                case TLabScenarioStatus.DetectingBindVarsDone:
                    return "DetectingBindVarsDone";
                case TLabScenarioStatus.ExecutingAbortingBeforeStarted:
                    return "ExecAbortingBeforeStarted";
                case TLabScenarioStatus.ExecutingAbortedBeforeStarted:
                    return "ExecAbortedBeforeStarted";
                case TLabScenarioStatus.ExecutionAbortingExceedBenchmark:
                    return "ExecAbortingExceedBenchmark";
                case TLabScenarioStatus.ExecutionAbortedExceedBenchmark:
                    return "ExecAbortedExceedBenchmark";
                case TLabScenarioStatus.ExecutionTerminationCriteriaBreak:
                    return "ExecutionTerminationCriteriaBreak";
                case TLabScenarioStatus.AutoOptExecutingAbortingBeforeStarted:
                    return "AutoOptExecAbortingBeforeStart";
                case TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted:
                    return "AutoOptExecAbortedBeforeStart";
                case TLabScenarioStatus.AutoOptExecutionAbortingExceedBenchmark:
                    return "AutoOptExecAbortingExceedBenchmark";
                case TLabScenarioStatus.AutoOptExecutionAbortedExceedBenchmark:
                    return "AutoOptExecAbortedExceedBenchmark";
                case TLabScenarioStatus.ExecutionResultMisMatch:
                    return "ExecutionResultMisMatch";
                case TLabScenarioStatus.AutoOptExecutionResultMisMatch:
                    return "AutoOptExecutionResultMisMatch";
                case TLabScenarioStatus.ConnectError:
                    return "ConnectError";
                case TLabScenarioStatus.AutoOptExecStopping:
                    return "AutoOptExecPausing";
                case TLabScenarioStatus.AutoOptExecStopped:
                    return "AutoOptExecPaused";
                case TLabScenarioStatus.ExecStopping:
                    return "ExecPausing";
                case TLabScenarioStatus.ExecStopped:
                    return "ExecPaused";
                case TLabScenarioStatus.ExecutingStoppingBeforeStarted:
                    return "ExecPausingBeforeStarted";
                case TLabScenarioStatus.ExecutingStoppedBeforeStarted:
                    return "ExecPausedBeforeStarted";
                case TLabScenarioStatus.AutoOptExecutingStoppingBeforeStarted:
                    return "AutoOptExecPausingBeforeStart";
                case TLabScenarioStatus.AutoOptExecutingStoppedBeforeStarted:
                    return "AutoOptExecPausedBeforeStart";
                // An empty string is what Exist-style checks and ToTLabScenarioStatus treat as no
                // status; parsing "" gives None.
                case TLabScenarioStatus.None: //Also fall to this point.
                default:
                    return "";
            }
        }

        /// <summary>
        /// Exact match on the four named states. Null, empty or any other text gives
        /// TLabSessionStatus.Default.
        /// </summary>
        public static TLabSessionStatus ToTLabSessionStatus(String aS)
        {
            switch (aS)
            {
                case "New": return TLabSessionStatus.New;
                case "Modified": return TLabSessionStatus.Modified;
                case "Saved": return TLabSessionStatus.Saved;
                case "FileCorrupted": return TLabSessionStatus.FileCorrupted;
                default:
                    return TLabSessionStatus.Default;
            }
        }

        /// <summary>
        /// "PlanExplorerOriginal" and "BaselineOriginal" are read as Original. Since
        /// TScenarioTypeToText writes Original back as "Original", that distinction is lost after a
        /// save.
        /// </summary>
        public static TScenarioType ToTScenarioType(String aStr)
        {
            switch (aStr)
            {
                case "Original":
                case "PlanExplorerOriginal":
                case "BaselineOriginal":
                    return TScenarioType.Original;
                case "SQLRewrite":
                    return TScenarioType.EngGenerated;
                case "IndexGen":
                    return TScenarioType.Index;
                case "UserDefined":
                    return TScenarioType.UserDefined;
                case "Baseline":
                    return TScenarioType.Baseline;
                case "PlanExplorerPlan":
                    return TScenarioType.PlanExplorerPlan;
                default:
                    return TScenarioType.NotAssigned;
            }
        }

        /// <summary>
        /// The inverse of TScenarioSubTypeToText. Unknown text and the literal "NotAssigned" both
        /// give NotAssigned.
        /// </summary>
        public static TScenarioSubType ToTScenarioSubType(String aStr)
        {
            switch (aStr)
            {
                case LabXML.C_XMLTAG_ExplainPlan:
                    return TScenarioSubType.ExplainPlan;
                case "DefActualDyn":
                    return TScenarioSubType.DefActualDyn;
                case "DefActualSta":
                    return TScenarioSubType.DefActualSta;
                case "DefActual":
                    return TScenarioSubType.DefActual;
                case "Isolated":
                    return TScenarioSubType.Isolated;
                case "Adaptive":
                    return TScenarioSubType.Adaptive;
                case "Reoptimized":
                    return TScenarioSubType.Reoptimized;
                case "PreReoptimized":
                    return TScenarioSubType.PreReoptimized;
                case "CursorSharing":
                    return TScenarioSubType.CursorSharing;
                case "BindSensitive":
                    return TScenarioSubType.BindSensitive;
                case "BaselineCur":
                    return TScenarioSubType.BaselineCur;
                case "BaselineEnb":
                    return TScenarioSubType.BaselineEnb;
                case "NotAssigned":
                    return TScenarioSubType.NotAssigned;
                default:
                    return TScenarioSubType.NotAssigned;
            }
        }

        /// <summary>
        /// Compares with string.Equals on aStr, so aStr must be non-null. The match is ordinal and
        /// case-sensitive. The StopProcessRequest text comes from ConstLabCommon, and unknown text
        /// yields None, the same as the literal "None".
        /// </summary>
        public static TLabSessionAndScenarioUIAction ToTLabSessionAndScenarioUIAction(String aStr)
        {
            if (aStr.Equals("Add")) return TLabSessionAndScenarioUIAction.Add;
            else if (aStr.Equals("Clear")) return TLabSessionAndScenarioUIAction.Clear;
            else if (aStr.Equals("Delete")) return TLabSessionAndScenarioUIAction.Delete;
            else if (aStr.Equals("Modify")) return TLabSessionAndScenarioUIAction.Modify;
            else if (aStr.Equals("None")) return TLabSessionAndScenarioUIAction.None;
            else if (aStr.Equals("Load")) return TLabSessionAndScenarioUIAction.Load;
            else if (aStr.Equals(ConstLabCommon.StopProcessRequest)) return TLabSessionAndScenarioUIAction.StopProcessRequest;
            else return TLabSessionAndScenarioUIAction.None;
        }

        /// <summary>
        /// Each status text written by TLabScenarioStatusToText maps back to the same member here.
        /// In addition, variants prefixed with "MultiBindSet" or "AutoGenBaseline" fold into the
        /// plain Exec... or AutoOpt... member, and anything unrecognised gives None.
        /// </summary>
        public static TLabScenarioStatus ToTLabScenarioStatus(String astr)
        {
            switch (astr)
            {                
                case "WaitingForGetPlan" : return TLabScenarioStatus.WaitingForGetPlan;
                case "GettingPlan" : return TLabScenarioStatus.GettingPlan;
                case "GetPlanDone" : return TLabScenarioStatus.GetPlanDone;                
                case "GetPlanError" : return TLabScenarioStatus.GetPlanError;
                case "GetPlanPaused" : return TLabScenarioStatus.GetPlanStopped;
                case "DetectingBindVars" : return TLabScenarioStatus.DetectingBindVars;
                case "DetectingBindVarsError" : return TLabScenarioStatus.DetectingBindVarsError;
                case "DetectingBindVarsDone": return TLabScenarioStatus.DetectingBindVarsDone;
                // The MultiBindSet prefix is dropped on reading. A status read as
                // "MultiBindSetExecEnd" is written back as "ExecEnd".
                case "ExecWaitingToStart" :
                case "MultiBindSetExecWaitingToStart":
                    return TLabScenarioStatus.ExecWaitingToStart;
                case "ExecStartRunSQL":
                case "MultiBindSetExecStartRunSQL":
                    return TLabScenarioStatus.ExecStartRunSQL;
                case "ExecProgress":
                case "MultiBindSetExecProgress":
                    return TLabScenarioStatus.ExecProgress;
                case "ExecEndRunSQL":
                case "MultiBindSetExecEndRunSQL":
                    return TLabScenarioStatus.ExecEndRunSQL;
                case "ExecEnd":
                case "MultiBindSetExecEnd":
                    return TLabScenarioStatus.ExecEnd;
                case "ExecTestRunCriteriaNotFit":
                case "MultiBindSetExecTestRunCriteriaNotFit":
                    return TLabScenarioStatus.ExecTestRunCriteriaNotFit;
                case "ExeError":
                case "MultiBindSetExeError":
                    return TLabScenarioStatus.ExeError;
                case "ExecAborting":
                case "MultiBindSetExecAborting":
                    return TLabScenarioStatus.ExecAborting;
                case "ExecAborted":
                case "MultiBindSetExecAborted":
                    return TLabScenarioStatus.ExecAborted;
                case "ExecAbortingBeforeStarted":
                case "MultiBindSetExecAbortingBeforeStarted":
                    return TLabScenarioStatus.ExecutingAbortingBeforeStarted;
                case "ExecAbortedBeforeStarted":
                case "MultiBindSetExecAbortedBeforeStarted":
                    return TLabScenarioStatus.ExecutingAbortedBeforeStarted;
                case "ExecAbortingExceedBenchmark":
                case "MultiBindSetExecAbortingExceedBenchmark":
                    return TLabScenarioStatus.ExecutionAbortingExceedBenchmark;
                case "ExecAbortedExceedBenchmark":
                case "MultiBindSetExecAbortedExceedBenchmark":
                    return TLabScenarioStatus.ExecutionAbortedExceedBenchmark;
                case "ExecutionTerminationCriteriaBreak":
                case "MultiBindSetExecutionTerminationCriteriaBreak":
                    return TLabScenarioStatus.ExecutionTerminationCriteriaBreak;                
                case "ExecutionResultMisMatch":
                case "MultiBindSetExecutionResultMisMatch":
                    return TLabScenarioStatus.ExecutionResultMisMatch;

                // AutoGenBaseline statuses share the AutoOpt members, so baseline runs and
                // automatic optimisation runs cannot be told apart once parsed.
                case "AutoGenBaselineExecWaitingToStart":
                case "AutoOptExecWaitingToStart":
                    return TLabScenarioStatus.AutoOptExecWaitingToStart;
                case "AutoGenBaselineExecStartRunSQL":
                case "AutoOptExecStartRunSQL":
                    return TLabScenarioStatus.AutoOptExecStartRunSQL;
                case "AutoGenBaselineExecProgress":
                case "AutoOptExecProgress":
                    return TLabScenarioStatus.AutoOptExecProgress;
                case "AutoGenBaselineExecEndRunSQL":
                case "AutoOptExecEndRunSQL":
                    return TLabScenarioStatus.AutoOptExecEndRunSQL;
                case "AutoGenBaselineExecEnd":
                case "AutoOptExecEnd":
                    return TLabScenarioStatus.AutoOptExecEnd;                
                case "AutoGenBaselineExeError":
                case "AutoOptExeError":
                    return TLabScenarioStatus.AutoOptExeError;
                case "AutoGenBaselineExecAborting":
                case "AutoOptExecAborting":
                    return TLabScenarioStatus.AutoOptExecAborting;
                case "AutoGenBaselineExecAborted":
                case "AutoOptExecAborted":
                    return TLabScenarioStatus.AutoOptExecAborted;
                case "AutoGenBaselineExecAbortingBeforeStart":
                case "AutoOptExecAbortingBeforeStart":
                    return TLabScenarioStatus.AutoOptExecutingAbortingBeforeStarted;
                case "AutoGenBaselineExecAbortedBeforeStart":
                case "AutoOptExecAbortedBeforeStart":
                    return TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted;
                case "AutoGenBaselineExecAbortingExceedBenchmark":
                case "AutoOptExecAbortingExceedBenchmark":
                    return TLabScenarioStatus.AutoOptExecutionAbortingExceedBenchmark;
                case "AutoGenBaselineExecAbortedExceedBenchmark":
                case "AutoOptExecAbortedExceedBenchmark":
                    return TLabScenarioStatus.AutoOptExecutionAbortedExceedBenchmark;
                case "AutoGenBaselineExecutionResultMisMatch":
                case "AutoOptExecutionResultMisMatch":
                    return TLabScenarioStatus.AutoOptExecutionResultMisMatch;
                case "ConnectError":
                    return TLabScenarioStatus.ConnectError;
                // The Pausing and Paused texts map to the Stopping and Stopped members, mirroring
                // the renaming done by TLabScenarioStatusToText.
                case "ExecPausing":
                case "MultiBindSetExecPausing":
                    return TLabScenarioStatus.ExecStopping;
                case "ExecPaused":
                case "MultiBindSetExecPaused":
                    return TLabScenarioStatus.ExecStopped;
                case "ExecPausingBeforeStarted":
                case "MultiBindSetExecPausingBeforeStarted":
                    return TLabScenarioStatus.ExecutingStoppingBeforeStarted;
                case "ExecPausedBeforeStarted":
                case "MultiBindSetExecPausedBeforeStarted":
                    return TLabScenarioStatus.ExecutingStoppedBeforeStarted;
                case "AutoGenBaselineExecPausing":
                case "AutoOptExecPausing":
                    return TLabScenarioStatus.AutoOptExecStopping;
                case "AutoGenBaselineExecPaused":
                case "AutoOptExecPaused":
                    return TLabScenarioStatus.AutoOptExecStopped;
                case "AutoGenBaselineExecPausingBeforeStart":
                case "AutoOptExecPausingBeforeStart":
                    return TLabScenarioStatus.AutoOptExecutingStoppingBeforeStarted;
                case "AutoGenBaselineExecPausedBeforeStart":
                case "AutoOptExecPausedBeforeStart":
                    return TLabScenarioStatus.AutoOptExecutingStoppedBeforeStarted;
                default : return TLabScenarioStatus.None;
            }
        }
        #endregion

        /// <summary>
        /// Built on first access and kept in FDateLessFormatCultureInfo for later calls. Its full
        /// date-time pattern is replaced with a time-only pattern that ends in milliseconds after a
        /// colon.
        /// </summary>
        private static CultureInfo DateLessFormatCultureInfo
        {
            get
            {
                if (FDateLessFormatCultureInfo == null)
                {
                    FDateLessFormatCultureInfo = new CultureInfo(1033);
                    FDateLessFormatCultureInfo.DateTimeFormat.FullDateTimePattern = "h:mm:ss:fff";
                }
                return FDateLessFormatCultureInfo;
            }
        }

        /// <summary>
        /// Parses the current element's text as a time without a date. Empty text returns MinValue
        /// without logging, and unparsable text is logged and also yields MinValue.
        /// </summary>
        public static DateTime readDateLessNodeValueToDateTime(System.Xml.XmlReader aReader)
        {
            DateTime aDateTime = new DateTime();
            string str = TXMLOperator.readNodeValue(aReader);
            if (str == "") return aDateTime;
            // NoCurrentDateDefault makes a time-only string fall on 1 January of year 1 instead of
            // today. The time portion can then be compared or stored without picking up the
            // current date.
            if (!DateTime.TryParse(str, DateLessFormatCultureInfo.DateTimeFormat, DateTimeStyles.NoCurrentDateDefault, out aDateTime))
            {
                TLogMessage.SendLog(LogCategory.ErrorLog, string.Format("readDateLessNodeValueToDateTime error reading: {0}.", str));
            }
            return aDateTime;
        }

        /// <summary>
        /// Same parse as readDateLessNodeValueToDateTime, but it uses the Value of the node the
        /// reader is on. This suits an attribute or text node and does not read an element's
        /// content.
        /// </summary>
        public static DateTime readDateLessValueToDateTime(System.Xml.XmlReader aReader)
        {
            DateTime aDateTime = new DateTime();
            // Nodes that carry no value, such as elements, return "" here, which produces MinValue
            // without a log entry.
            string str = aReader.Value;
            if (str == "") return aDateTime;
            if (!DateTime.TryParse(str, DateLessFormatCultureInfo.DateTimeFormat, DateTimeStyles.NoCurrentDateDefault, out aDateTime))
            {
                TLogMessage.SendLog(LogCategory.ErrorLog, string.Format("readDateLessValueToDateTime error reading: {0}.", str));
            }
            return aDateTime;
        }

        /// <summary>
        /// "None", null and any unrecognised text all give TExceedTimeCriteria.None.
        /// </summary>
        public static TExceedTimeCriteria ParseTExceedTimeCriteria(string s)
        {
            switch (s)
            {
                case "Original": return TExceedTimeCriteria.Original;
                case "UserDefinedTime": return TExceedTimeCriteria.UserDefinedTime;
                case "Fastest": return TExceedTimeCriteria.Fastest;
                case "None":
                default:
                    return TExceedTimeCriteria.None;
            }
        }

        /// <summary>
        /// Combines comma-separated status tokens into one TPlanFlag value. Null is treated as
        /// empty and gives None. For example, "SQLModified, DiffSGA" yields SQLModified | DiffSGA.
        /// </summary>
        public static TPlanFlag ParsePlanOutdateIndicator(string astr)
        {
            astr = astr ?? string.Empty;
            // Splitting an empty string gives one empty token, which matches nothing, so the
            // result stays TPlanFlag.None.
            string[] aStatus = astr.Split(new char[] { ',' });
            TPlanFlag ret = TPlanFlag.None;
            foreach (string curstr in aStatus)
            {
                // Tokens are trimmed and then compared exactly and case-sensitively. Unknown
                // tokens are ignored, repeats add nothing, and "GetPlanFail_LimitRow" sets only
                // its own flag, not GetPlanFail.
                string astatus = curstr.Trim();
                if (astatus.Equals("SQLModified"))
                    ret = ret | TPlanFlag.SQLModified;
                if (astatus.Equals("IndexModified"))
                    ret = ret | TPlanFlag.IndexModified;
                if (astatus.Equals("ConnModified"))
                    ret = ret | TPlanFlag.ConnModified;
                if (astatus.Equals("Deployed"))
                    ret = ret | TPlanFlag.Deployed;
                if (astatus.Equals("DiffExplain"))
                    ret = ret | TPlanFlag.DiffExplain;
                if (astatus.Equals("DiffSGA"))
                    ret = ret | TPlanFlag.DiffSGA;
                if (astatus.Equals("DiffVirtual"))
                    ret = ret | TPlanFlag.DiffVirtual;
                if (astatus.Equals("GetPlanFail"))
                    ret = ret | TPlanFlag.GetPlanFail;
                if (astatus.Equals("GetPlanFail_LimitRow"))
                    ret = ret | TPlanFlag.GetPlanFail_LimitRow;
                if (astatus.Equals("GetPlanFail_NoPriv"))
                    ret = ret | TPlanFlag.GetPlanFail_NoPriv;
                // The stored token "GetNoSGAPlan9iBef" is what sets NoSGAPlanBefore10, so the text
                // and the flag name differ.
                if (astatus.Equals("GetNoSGAPlan9iBef"))
                    ret = ret | TPlanFlag.NoSGAPlanBefore10;
                if (astatus.Equals(C_XMLTAG_ClearAlt_DatadictChanged))
                    ret = ret | TPlanFlag.DataDictChanged;
            }
            return ret;
        }

        /// <summary>
        /// Unlike ParsePlanOutdateIndicator, this uses substring search rather than splitting.
        /// "ClearSGA,ClearStatistics" yields PlanSGA | Statistics whatever the separator. The text
        /// must be non-null, because Contains is called on it.
        /// </summary>
        public static ClearData ParseClearData(string s)
        {
            ClearData ret = ClearData.None;
            // Because Contains matches anywhere in the text, any token that merely includes
            // "ClearExplain" also sets PlanExplain.
            if (s.Contains("ClearExplain"))
                ret = ret | ClearData.PlanExplain;
            if (s.Contains("ClearSGA"))
                ret = ret | ClearData.PlanSGA;
            if (s.Contains("ClearVirtual"))
                ret = ret | ClearData.PlanVirtual;
            if (s.Contains("ClearStatistics"))
                ret = ret | ClearData.Statistics;
            if (s.Contains("ClearBestPractices"))
                ret = ret | ClearData.BestPractices;
            if (s.Contains("ClearOptimizationDetail"))
                ret = ret | ClearData.OptimizationDetail;
            if (s.Contains("ClearIndexRecomDetail"))
                ret = ret | ClearData.IndexRecomDetail;
            return ret;
        }

        /// <summary>
        /// Exact, case-sensitive match on the stored indicator names. Null and unknown text give
        /// TTablelistIndicator.none.
        /// </summary>
        public static TTablelistIndicator ParseTablelistIndicator(string s)
        {
            switch (s)
            {
                case "SQLModified":
                    return TTablelistIndicator.sqlModified;
                case "ConnModified":
                    return TTablelistIndicator.connModified;
                case "SQLConnModified":
                    return TTablelistIndicator.sqlConnModified;
                case "NoModified":
                    return TTablelistIndicator.noModified;
                default:
                    return TTablelistIndicator.none;
            }
        }

        /// <summary>
        /// Advances the reader until it sits on an element whose name appears in NodeNames, and
        /// returns that name. The current node is tested before the first Read. If the reader runs
        /// out, it returns null with the reader at end of input.
        /// </summary>
        public static string GoToNodeOnAnyMatch(XmlReader aReader, List<string> NodeNames)
        {
            do
            {
                // MoveToContent skips whitespace, comments and processing instructions, so only
                // content nodes are compared. Names are compared as qualified names, prefix
                // included.
                aReader.MoveToContent();
                if (aReader.NodeType == XmlNodeType.Element)
                {
                    // NodeNames is searched in list order, and the first entry equal to the
                    // element name is returned.
                    foreach (string aNodeName in NodeNames)
                    {
                        if (aReader.Name == aNodeName) return aNodeName;
                    }
                }
            } while (aReader.Read());
            return null;
        }

        /// <summary>
        /// With no err_dtl_code attribute, returns the element's plain text. Otherwise it collects
        /// ErrPara values in document order, looks up a format string in rcLabStatusDetail by that
        /// code, and fills the placeholders. Code "X" whose resource is "Table {0} in {1}", with
        /// ErrPara "T1" and "S1", gives "Table T1 in S1".
        /// </summary>
        public static string ReadErrorDetails(XmlReader _Reader)
        {
            string retval = string.Empty;
            string errCode = _Reader.GetAttribute(LabXML.C_XMLTAG_err_dtl_code);
            // Both an absent attribute and an empty one select the plain-text path.
            if (string.IsNullOrEmpty(errCode))
                retval = TXMLOperator.readNodeValue(_Reader);
            else
            {
                List<string> retStr = new List<string>(0);

                XmlReader subtree = _Reader.ReadSubtree();
                subtree.MoveToContent();

                // The do-while tests the subtree's root before reading further. Only ErrPara
                // elements contribute, and they must come in the order of the format string's
                // placeholders.
                do
                {
                    if (subtree.Name.Equals(LabXML.C_XMLTAG_ErrPara))
                        retStr.Add(TXMLOperator.readNodeValue(subtree));
                } while (subtree.Read());

                // The code must name an existing resource string. A missing one makes GetString
                // return null, and string.Format then throws. The resource must also have no more
                // placeholders than there are ErrPara values, or string.Format raises a
                // FormatException.
                string str = rcLabStatusDetail.ResourceManager.GetString(errCode);
                object[] para = retStr.ToArray();
                retval = string.Format(str, para);
            }
            return retval;
        }
    }
}
