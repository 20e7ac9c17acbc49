/*
 * Defines the string constants shared by the queue module. They cover status and action codes, XML
 * element and attribute names, scan object kinds, criteria and classification labels, hint
 * sentences, job operation names and two format templates. The class is static and holds only
 * const fields, so it has no state and no call order. Each value is inlined into referencing
 * assemblies at compile time, so changing one means rebuilding them. Several fields share a value,
 * such as "None", "Default", "Name" and "ID". Casing also differs between groups ("true", "True",
 * "TRUE"), which matters wherever comparison is case-sensitive.
 */
#region Import Directives
using System;
using System.Collections.Generic;
using Devart.Data.Oracle;
using System.Data;
using System.Data.OleDb;
using System.Text.RegularExpressions;
using System.Collections;
#endregion Import Directives

namespace Quest.Tuning.Oracle.Queue
{
	#region Public Types
	// ConstQueueCommon - plays the role of a place that keeps all the const values, structures and etc. for the queue module
	public static class ConstQueueCommon
	{
		#region OptStatus_xxx refer to XML value
		/// <summary>
		/// Eight of these eleven Section-prefixed statuses have an unprefixed counterpart further
		/// down with the same remainder, for example SectionPause and Pause, or SectionCompletedAll
		/// and CompletedAll. SectionPausing, SectionPauseNeedReviewJob and
		/// SectionWorkingNeedReviewJob have none. The unprefixed review statuses end in "SQL"
		/// rather than "Job", so stripping "Section" from these three yields no existing value.
		/// </summary>
		public const string OptStatus_SectionPauseNeedReviewJob           = "SectionPauseNeedReviewJob";
		public const string OptStatus_SectionPause                        = "SectionPause";
		public const string OptStatus_SectionPausing                      = "SectionPausing";
		public const string OptStatus_SectionCompletedWithNotOptimized    = "SectionCompletedWithNotOptimized";
		public const string OptStatus_SectionWorkingNeedReviewJob         = "SectionWorkingNeedReviewJob";
		public const string OptStatus_SectionCompletedWithNoImprovement   = "SectionCompletedWithNoImprovement";
		public const string OptStatus_SectionRtnCompletedJob              = "SectionRtnCompletedJob" ;
		public const string OptStatus_SectionNoImprovement                = "SectionNoImprovement";
		public const string OptStatus_SectionCompletedAll                 = "SectionCompletedAll" ;
		public const string OptStatus_SectionWorking                      = "SectionWorking";
		/// <summary>
		/// SectionWaitForUserErrorAborted pairs with WaitForUserErrorAborted, so the unprefixed
		/// value is a suffix of this one. EndsWith or Contains tests against the short form match
		/// both.
		/// </summary>
		public const string OptStatus_SectionWaitForUserErrorAborted      = "SectionWaitForUserErrorAborted";
              
		/// <summary>
		/// Three stems (OptimizingPausing, OptimizingPause, WaitForOptPause) each appear here with
		/// the suffixes NoBindVar, OptionFalse and OptionFalseNoBindVar, giving nine values. The
		/// bare stems themselves are declared further down. Because "OptionFalseNoBindVar" ends
		/// with "NoBindVar", an EndsWith("NoBindVar") test matches both the NoBindVar and the
		/// OptionFalseNoBindVar variant of every stem.
		/// </summary>
		public const string OptStatus_OptimizingPausingNoBindVar          = "OptimizingPausingNoBindVar"; 
		public const string OptStatus_OptimizingPausingOptionFalse        = "OptimizingPausingOptionFalse";   
		public const string OptStatus_OptimizingPausingOptionFalseNoBindVar = "OptimizingPausingOptionFalseNoBindVar";
		public const string OptStatus_OptimizingPauseNoBindVar            = "OptimizingPauseNoBindVar";
		public const string OptStatus_OptimizingPauseOptionFalse          = "OptimizingPauseOptionFalse";
		public const string OptStatus_OptimizingPauseOptionFalseNoBindVar = "OptimizingPauseOptionFalseNoBindVar";
		public const string OptStatus_WaitForOptPauseNoBindVar            = "WaitForOptPauseNoBindVar";
		public const string OptStatus_WaitForOptPauseOptionFalse          = "WaitForOptPauseOptionFalse";	
		public const string OptStatus_WaitForOptPauseOptionFalseNoBindVar = "WaitForOptPauseOptionFalseNoBindVar";	
		/// <summary>
		/// PauseNeedReviewSQL and WorkingNeedReviewSQL are the SQL-level forms of the
		/// Section...NeedReviewJob values above. Their values differ in both prefix and ending, so
		/// neither can be built from the other by adding or removing one part.
		/// </summary>
		public const string OptStatus_PauseNeedReviewSQL                  = "PauseNeedReviewSQL" ;
		public const string OptStatus_SQLCompletedWithNoImprovement       = "SQLCompletedWithNoImprovement" ;
		public const string OptStatus_CompletedWithNotOptimized           = "CompletedWithNotOptimized" ;
		public const string OptStatus_WorkingNeedReviewSQL                = "WorkingNeedReviewSQL" ;
		/// <summary>
		/// Each stage has a Pausing value and a Pause value: ExecutingPausing/ExecutingPause,
		/// OptimizingPausing/OptimizingPause, ScanningPausing/ScanningPause. They differ only after
		/// "Paus", so StartsWith("ExecutingPaus") matches both. JobPausing has no JobPause
		/// counterpart in this class.
		/// </summary>
		public const string OptStatus_ExecutingPausing                    = "ExecutingPausing" ;
		public const string OptStatus_OptimizingPausing                   = "OptimizingPausing" ;
		public const string OptStatus_ScanningPausing                     = "ScanningPausing" ;
		public const string OptStatus_JobPausing                          = "JobPausing" ;
		/// <summary>
		/// The three Aborting values pair with ExeAbort, OptAbort and ScanAbort declared below.
		/// Each abort value is a prefix of its Aborting form: "ExeAborting" starts with "ExeAbort".
		/// A StartsWith test on the shorter value therefore also matches the longer one.
		/// </summary>
		public const string OptStatus_ExeAborting                         = "ExeAborting" ;
		public const string OptStatus_OptAborting                         = "OptAborting" ;
		public const string OptStatus_ScanAborting                        = "ScanAborting" ;
		/// <summary>
		/// These two names join two stages in one value. The text uses "Scn" in
		/// WaitForScnToOptPause, so a comparison against a string assembled with "Scan" does not
		/// match it.
		/// </summary>
		public const string OptStatus_WaitForOptToExePause                = "WaitForOptToExePause" ;
		public const string OptStatus_WaitForScnToOptPause                = "WaitForScnToOptPause" ;
		public const string OptStatus_WaitForExePause                     = "WaitForExePause" ;
		public const string OptStatus_ExecutingPause                      = "ExecutingPause" ;
		public const string OptStatus_WaitForOptPause                     = "WaitForOptPause" ;
		public const string OptStatus_OptimizingPause                     = "OptimizingPause" ;
		public const string OptStatus_WaitForScanPause                    = "WaitForScanPause" ;
		public const string OptStatus_ScanningPause                       = "ScanningPause" ;
		/// <summary>
		/// "Pause" is a substring of many statuses in this class, for example ExecutingPause,
		/// SectionPause and WaitForOptPauseNoBindVar. Contains("Pause") matches all of them, and
		/// only equality isolates this single value.
		/// </summary>
		public const string OptStatus_Pause                               = "Pause" ;
		/// <summary>
		/// This value has no space. It is a different string from XML_PreparingSQL, which holds
		/// "Preparing SQL" with a space, so the two never compare equal.
		/// </summary>
		public const string OptStatus_PreparingSQL                        = "PreparingSQL" ;
		public const string OptStatus_InvalidSQLNoOpt                     = "InvalidSQLNoOpt" ;
		public const string OptStatus_ReparsingScannedSQL                 = "ReparsingScannedSQL"   ;
		public const string OptStatus_IgnoredByUser                       = "IgnoredByUser"          ;
		/// <summary>
		/// Five statuses begin with "Completed": Completed, CompletedWithNoImprovement,
		/// CompletedWithNotOptimized, CompletedAll and CompletedWithNoImpExecritFalse. For example,
		/// StartsWith("CompletedWithNo") matches three of them. Contains("Completed") also matches
		/// SQLCompletedWithNoImprovement and the Section values.
		/// </summary>
		public const string OptStatus_Completed                           = "Completed"           ;
		public const string OptStatus_CompletedWithNoImprovement          = "CompletedWithNoImprovement"     ;
		/// <summary>
		/// Each stage keeps the same pair of terminal values. Exe has ExeError/ExeAbort here, Opt
		/// has OptError/OptAbort below, and Scan has ScanError/ScanAbort further down, alongside
		/// the Aborting forms declared above.
		/// </summary>
		public const string OptStatus_ExeError                            = "ExeError"               ;
		public const string OptStatus_ExeAbort                            = "ExeAbort"            ;
		public const string OptStatus_Executing                           = "Executing"          ;
		/// <summary>
		/// WaitForExe is the bare stem of the three suffixed WaitForExe values a few lines down.
		/// Those follow the same NoBindVar/OptionFalse/OptionFalseNoBindVar pattern as the
		/// optimizing statuses. Executing has no suffixed variants of this kind.
		/// </summary>
		public const string OptStatus_WaitForExe                          = "WaitForExe"         ;
		public const string OptStatus_OptError                            = "OptError"            ;
		public const string OptStatus_OptAbort                            = "OptAbort"            ;
		public const string OptStatus_AlernativeOptionFalse               = "AlernativeOptionFalse"          ;
		public const string OptStatus_NoAlernative                        = "NoAlernative"        ;
		public const string OptStatus_WaitForExeNoBindVar                 = "WaitForExeNoBindVar"            ;
		public const string OptStatus_WaitForExeOptionFalse               = "WaitForExeOptionFalse"          ;
		public const string OptStatus_WaitForExeOptionFalseNoBindVar      = "WaitForExeOptionFalseNoBindVar" ;
		/// <summary>
		/// Optimizing takes the three suffixes NoBindVar, OptionFalse and OptionFalseNoBindVar.
		/// WaitForOptUserConfirm sits between them in the listing but starts with "WaitForOpt", so
		/// it matches StartsWith tests for the WaitForOpt family below rather than for Optimizing.
		/// </summary>
		public const string OptStatus_Optimizing                          = "Optimizing"          ;
		public const string OptStatus_OptimizingNoBindVar                 = "OptimizingNoBindVar" ;
		public const string OptStatus_WaitForOptUserConfirm               = "WaitForOptUserConfirm" ;
		public const string OptStatus_OptimizingOptionFalse               = "OptimizingOptionFalse"   ;
		public const string OptStatus_OptimizingOptionFalseNoBindVar      = "OptimizingOptionFalseNoBindVar"  ;
		/// <summary>
		/// WaitForOpt and its three suffixed forms mirror the WaitForExe family value for value.
		/// Replacing "Opt" with "Exe" in any of these four yields an existing WaitForExe status.
		/// </summary>
		public const string OptStatus_WaitForOpt                          = "WaitForOpt"          ;
		public const string OptStatus_WaitForOptNoBindVar                 = "WaitForOptNoBindVar"   ;
		public const string OptStatus_WaitForOptOptionFalse               = "WaitForOptOptionFalse"   ;
		public const string OptStatus_WaitForOptOptionFalseNoBindVar      = "WaitForOptOptionFalseNoBindVar"  ;
		/// <summary>
		/// Three values begin with "NoOptNeeded": the OptionFalse, All and NoScanedSQL forms. A
		/// StartsWith("NoOptNeeded") test covers exactly these three in this class.
		/// </summary>
		public const string OptStatus_NoOptNeededOptionFalse              = "NoOptNeededOptionFalse"  ;
		public const string OptStatus_RtnCompletedJob                     = "RtnCompletedJob"          ;
		public const string OptStatus_NoImprovement                       = "NoImprovement"     ;
		public const string OptStatus_CompletedAll                        = "CompletedAll"       ;
		public const string OptStatus_NoOptNeededAll                      = "NoOptNeededAll"  ;
		public const string OptStatus_NoOptNeededNoScanedSQL              = "NoOptNeededNoScanedSQL"  ;
		public const string OptStatus_ScanError                           = "ScanError"    ;
		public const string OptStatus_ScanAbort                           = "ScanAbort"       ;
		public const string OptStatus_Working                             =  "Working"        ;    
		public const string OptStatus_WaitForUserErrorAborted             =  "WaitForUserErrorAborted";
		/// <summary>
		/// WaitForScan is a prefix of no other status, but "Scanning" is a prefix of ScanningPause
		/// and ScanningPausing. StartsWith on it therefore also matches the paused forms.
		/// </summary>
		public const string OptStatus_WaitForScan                         = "WaitForScan" ; 
		public const string OptStatus_Scanning                            = "Scanning"    ;    
		public const string OptStatus_WaitForUserNoScan                   = "WaitForUserNoScan";  
		/// <summary>
		/// The value "None" is also held by UserAction_None, ScanObjType_None, NextUserAction_None,
		/// SQLClassification_None, XML_None and the class-level None. "Default" is also held by
		/// OptStatus_OptStatus_Default, UserAction_Default and UserActionHint_Default. A string
		/// equal to one of these compares equal to all of its twins.
		/// </summary>
		public const string OptStatus_None                                = "None"            ;               
		public const string OptStatus_Default                             = "Default"         ; 
		public const string OptStatus_CompletedWithNoImpExecritFalse      = "CompletedWithNoImpExecritFalse";
		/// <summary>
		/// This field holds the same value as OptStatus_Default. A C# switch cannot use both as
		/// case labels, because duplicate case constants are a compile-time error. The same
		/// restriction applies to any switch that mixes several of the "None" constants.
		/// </summary>
		public const string OptStatus_OptStatus_Default                   ="Default";
        #endregion

        #region const string XML_xxx
		/// <summary>
		/// Plural and singular names come in pairs here: Tasks/Task and Groups/Group.
		/// XML_Group_Name and XML_Group_ID hold "Name" and "ID", the same text as XML_Name and
		/// XML_ID declared later.
		/// </summary>
		public const string XML_Tasks                                 = "Tasks";
		public const string XML_JobsNotOptimized                      = "JobsNotOptimized";
        public const string XML_JobsWithNoImprovement                 = "JobsWithNoImprovement";
        public const string XML_JobsWithImprovement                   = "JobsWithImprovement";
		/// <summary>
		/// The improvement figures come in cost and time pairs. BestAltCost/OriginalCost and
		/// BestAltElaspedTime/OriginalElaspedTime hold the two sides that such figures compare.
		/// </summary>
		public const string XML_TimesOfImprovementInCost              = "TimesOfImprovementInCost";
		public const string XML_TimesOfImprovementInTime              = "TimesOfImprovementInTime";
		public const string XML_BestAltCost                           = "BestAltCost";
		public const string XML_OriginalCost                          = "OriginalCost";
		public const string XML_TotalJobs                             = "TotalJobs";
		public const string XML_Origin                                = "Origin";
		/// <summary>
		/// Two sets of timestamp names exist: LastModifiedDateTime/CreateDateTime here and
		/// LastModified/CreateTime below. "LastModified" is a prefix of "LastModifiedDateTime", so
		/// a prefix match cannot tell them apart.
		/// </summary>
		public const string XML_LastModifiedDateTime                  = "LastModifiedDateTime";
		public const string XML_CreateDateTime                        = "CreateDateTime";
		public const string XML_Status                                = "Status";
		public const string XML_Desc                                  = "Desc";
		public const string XML_Group_Name                            = "Name";
		public const string XML_Group_ID                              = "ID";
		public const string XML_Group                                 = "Group";
		public const string XML_Groups                                = "Groups";
		public const string XML_BestAltElaspedTime                    = "BestAltElaspedTime";
		public const string XML_OriginalElaspedTime                   = "OriginalElaspedTime";
        /// <summary>
        /// JobsOptimizedWithNoImprovement and JobsWithNoImprovement are distinct values even though
        /// one contains the other's words. Equality, not Contains, separates them.
        /// </summary>
        public const string XML_JobsOptimizedWithNoImprovement        = "JobsOptimizedWithNoImprovement";
		public const string XML_LastModified                          = "LastModified";
		public const string XML_CreateTime                            = "CreateTime";
		public const string XML_Task                                  = "Task";
        public const string XML_FirstLoaded                           = "FirstLoaded";

        #endregion
        #region UserAction_xxx that refers to XML values in OptSQL
		// SQL UserAction==========================================================
		public const string UserAction_UaHint                         = "uaHint"             ;   
		/// <summary>
		/// The Inspect actions follow one pattern, "InspectErrAnd" + stage + "Again", for Exe, Opt
		/// and Scan. The restart actions do not: RestartExe and RestartOpt use the short stage
		/// word, while RestartScanning uses the long one. A value built by joining "Restart" with
		/// "Scan" therefore matches none of them.
		/// </summary>
		public const string UserAction_InspectErrAndExeAgain          = "InspectErrAndExeAgain"         ;
		public const string UserAction_InspectErrAndOptAgain          = "InspectErrAndOptAgain"         ;
		public const string UserAction_RestartExe                     = "RestartExe"         ;
		public const string UserAction_RestartOpt                     = "RestartOpt"         ;
		public const string UserAction_InpBindVars                    = "InpBindVars"        ;
		/// <summary>
		/// PreConfirmExe and PreConfirmExeAndInpBindVars have exactly the same values as
		/// NextUserAction_PreConfirmExe and NextUserAction_PreConfirmExeAndInpBindVars. A string
		/// from either group compares equal to its counterpart in the other.
		/// </summary>
		public const string UserAction_PreConfirmExe                  = "PreConfirmExe"      ;
		public const string UserAction_PreConfirmExeAndInpBindVars    = "PreConfirmExeAndInpBindVars"    ;
		/// <summary>
		/// "ConfirmExe" is a suffix of "PreConfirmExe" and a prefix of "ConfirmExeAndInpBindVars".
		/// Contains("ConfirmExe") therefore matches all four confirmation actions, and only
		/// equality picks out one.
		/// </summary>
		public const string UserAction_ConfirmExe                     = "ConfirmExe"    ;
		public const string UserAction_ConfirmExeAndInpBindVars       = "ConfirmExeAndInpBindVars"       ;
		public const string UserAction_InspectErrAndScanAgain         = "InspectErrAndScanAgain"         ;
		public const string UserAction_RestartScanning                = "RestartScanning"      ;
		public const string UserAction_ReviewStatusInSQL              = "ReviewStatusInSQL"   ;
		/// <summary>
		/// This value is spelled with "Comfirm", so Contains("Confirm") does not find it among the
		/// confirmation actions.
		/// </summary>
		public const string UserAction_ComfirmScanning                = "ComfirmScanning"  ;
		public const string UserAction_None                           = "None" ;
		public const string UserAction_Default                        = "Default";
        #endregion
        // BMFContext===================================================================
        #region const BMFContext_xxx that refers to XML values in the bind format file Context
        public const string BMFContext_SQLName         = "SQLName";
        /// <summary>
        /// The BMF context element names come in singular/plural pairs: Sql/Sqls and Bind/Binds.
        /// Value and Datatype are capitalized here, while XML_Bind_Value and XML_Bind_Datatype are
        /// lowercase. Ordinal comparison treats "Value" and "value" as different strings.
        /// </summary>
        public const string BMFContext_Sql             = "Sql";
        public const string BMFContext_Sqls            = "Sqls";
        public const string BMFContext_Value           = "Value" ;
        public const string BMFContext_Datatype        = "Datatype" ;
        /// <summary>
        /// "False" and "True" are exactly what bool.ToString() returns in .NET, so an ordinal
        /// comparison with a formatted bool succeeds. The lowercase XML_True1 does not match that
        /// output.
        /// </summary>
        public const string BMFContext_False           = "False" ;
        public const string BMFContext_True            = "True" ;
        /// <summary>
        /// The value "id" is the same text as XML_Bind_Id and XML_Bind_XML_Id.
        /// </summary>
        public const string TBMFContext_id             = "id" ;
        public const string BMFContext_Bind            = "Bind" ;
        public const string BMFContext_Binds           = "Binds" ;
        public const string BMFContext_Context         = "Context" ; 
        /// <summary>
        /// SYSOPER and SYSDBA are Oracle's administrative connection privilege names, written in
        /// uppercase. They sit with the connection field names Mode, Password, User, Server and
        /// Connection. BMFContext_Mode is "Mode", while XML_Mode is "mode".
        /// </summary>
        public const string BMFContext_SYSOPER         = "SYSOPER";
        public const string BMFContext_Mode            = "Mode";
        public const string BMFContext_SYSDBA          = "SYSDBA";
        public const string BMFContext_Password        = "Password"; 
        public const string BMFContext_User            = "User" ;
        public const string BMFContext_Server          = "Server" ;
        public const string BMFContext_Connection      = "Connection" ;
        /// <summary>
        /// This value contains a space. XML naming rules forbid spaces in element and attribute
        /// names, so it can appear only as text content or an attribute value.
        /// </summary>
        public const string BMFContext_SQLOptimizer    = "SQL Optimizer" ;
        public const string BMFContext_CallingProgram  = "CallingProgram" ;
        public const string BMFContext_Type            = "Type" ;
        public const string BMFContext_CapacityTest    = "CapacityTest" ;
        public const string BMFContext_SQLScalability  = "SQLScalability" ;
        public const string BMFContext_Command         = "Command" ;
        /// <summary>
        /// The lowercase "null" is also held by XML_Bind_Null and XML_Bind_XML_Null.
        /// BMFContext_Name1 holds "Name", the same text as XML_Name, XML_XML_Name and
        /// XML_Group_Name.
        /// </summary>
        public const string BMFContext_Null            = "null" ;
        public const string BMFContext_Name1           = "Name" ;
        #endregion
		/// <summary>
		/// This is another field holding "None", alongside the None members of several groups. It
		/// is interchangeable with them in any value comparison.
		/// </summary>
		public const string None                                      = "None";
        #region Const string ScanObjType_xxx that refers to XML values in Scan SQL 
		/// <summary>
		/// Object kinds are grouped by prefix: File, Object and, for the first, QuestPA. Three
		/// kinds end in "Unknown" (InspectorUnknown, ObjectUnknown, FileUnknown).
		/// EndsWith("Unknown") matches all three, while StartsWith("File") or StartsWith("Object")
		/// splits the file kinds from the database-object kinds.
		/// </summary>
		public const string ScanObjType_QuestPARepository             = "QuestPARepository";
		public const string ScanObjType_FileBuffer                    = "FileBuffer";
		public const string ScanObjType_FileSQLPlus                   = "FileSQLPlus";
		public const string ScanObjType_FileCobol                     = "FileCobol"; 
		public const string ScanObjType_FileBinary                    = "FileBinary";
		public const string ScanObjType_ObjectView                    = "ObjectView"; 
		public const string ScanObjType_ObjectTrigger                 = "ObjectTrigger";
		public const string ScanObjType_ObjectMView                   = "ObjectMView";
		public const string ScanObjType_ObjectFunction                = "ObjectFunction";
		public const string ScanObjType_ObjectPackage                 = "ObjectPackage";
		public const string ScanObjType_ObjectProcedure               = "ObjectProcedure";
		public const string ScanObjType_InspectorUnknown              = "InspectorUnknown";
		public const string ScanObjType_ObjectUnknown                 = "ObjectUnknown";
		public const string ScanObjType_FileUnknown                   = "FileUnknown";
		public const string ScanObjType_None                          = "None";
        #endregion

        #region Const string BestCriteria_xxx that refers to XML values in option "Best Option Criteria"
		/// <summary>
		/// Both "Responsed" and "Response" exist as separate values, and "Response" is a prefix of
		/// "Responsed". StartsWith(BestCriteria_Response) therefore matches both, while equality
		/// distinguishes them.
		/// </summary>
		public const string BestCriteria_Elapsed                      = "Elapsed";
		public const string BestCriteria_Responsed                    = "Responsed";
		public const string BestCriteria_UserDefined                  = "UserDefined";
		public const string BestCriteria_Response                     = "Response";
        #endregion

        #region Const string NextUserAction_xxx that refers to XML values in OptSQL 
		/// <summary>
		/// Several next actions form base/extended pairs: Exe/ExeAgain, OptSQL/OptSQLAgain and
		/// InputBindVar/InputBindVarAndExe. Each base value is a prefix of its extended form, so
		/// StartsWith on the base matches both. InputBindVar here differs from "InpBindVars" in the
		/// UserAction group.
		/// </summary>
		public const string NextUserAction_None                       = "None";
		public const string NextUserAction_ChangeExeCriteria          = "ChangeExeCriteria";
		public const string NextUserAction_GenerateRepScript          = "GenerateRepScript";
		public const string NextUserAction_ScanAfterChangingSchema    = "ScanAfterChangingSchema";
		public const string NextUserAction_SendToGlobalIndexing       = "SendToGlobalIndexing";
		public const string NextUserAction_CopyToSQLab                = "CopyToSQLab";
		public const string NextUserAction_MarkAsUserIgnored          = "MarkAsUserIgnored";
		public const string NextUserAction_ExeAgain                   = "ExeAgain";
		public const string NextUserAction_OptSQLAgain                = "OptSQLAgain";
		public const string NextUserAction_InputBindVar               = "InputBindVar";
		public const string NextUserAction_Exe                        = "Exe";
		public const string NextUserAction_InputBindVarAndExe         = "InputBindVarAndExe";
		public const string NextUserAction_OptSQL                     = "OptSQL";
		/// <summary>
		/// ScanAgainAndOpt and ScanAndOpt share the prefix "Scan" and the suffix "AndOpt". Only
		/// equality separates them.
		/// </summary>
		public const string NextUserAction_ScanAgainAndOpt            = "ScanAgainAndOpt";
		public const string NextUserAction_GoFirstRow                 = "GoFirstRow";
		public const string NextUserAction_ScanAndOpt                 = "ScanAndOpt";
		public const string NextUserAction_PreConfirmExe              = "PreConfirmExe";
		public const string NextUserAction_PreConfirmExeAndInpBindVars = "PreConfirmExeAndInpBindVars";
        #endregion

        #region Const string SQLClassification_xxx that refers to XML values of SQLClassification 
		/// <summary>
		/// Three of these labels combine with suffixes to form the summary names declared later.
		/// For example, "Simple" + "SQLWithImprovement" equals XML_SimpleSQLWithImprovement, and
		/// "Problematic" + "SQL" equals XML_ProblematicSQL. NoPlan and None have no such combined
		/// names.
		/// </summary>
		public const string SQLClassification_Simple                  = "Simple";
		public const string SQLClassification_Complex                 = "Complex";
		public const string SQLClassification_Problematic             = "Problematic";
		public const string SQLClassification_NoPlan                  = "NoPlan";
		public const string SQLClassification_None                    = "None";
        #endregion

        #region Const string UserActionHint_xxx that refers to XML values in UserAction hint
		/// <summary>
		/// These hints are full sentences with spaces, unlike the identifier-style values
		/// elsewhere. Equality with them depends on every word, space and letter case, so any
		/// rewording changes which strings match.
		/// </summary>
		public const string UserActionHint_SQLIsInvalidToBeOptimized               = "SQL is invalid to be optimized";
		public const string UserActionHint_UserMarkedThisSQLToHaveNoOptimizationNeeded = "User marked this SQL to have no optimization needed";
		public const string UserActionHint_NoAlternativesWithBetterExecutionTimeFound = "No alternatives with better execution time found";
		public const string UserActionHint_AlternativeNotSatisfiedExecutionCriteria = "Alternative not satisfied execution criteria";
		public const string UserActionHint_NoAlternativesGenerated                  = "No alternatives generated";
		public const string UserActionHint_SQLNotSatisfiedOptimizationOption        = "SQL not satisfied optimization option";
		/// <summary>
		/// The three job-level hints mention "Job", while the sentences above describe a single SQL
		/// statement. Two of the job-level hints share the phrase "for any SQL in this Job", so a
		/// Contains test on that phrase matches both.
		/// </summary>
		public const string UserActionHint_NoImprovementFoundForAnySQLInThisJob     = "No improvement found for any SQL in this Job";
		public const string UserActionHint_SQLWaitForUserToReviewSataus             = "SQL Wait for user to review sataus";
		public const string UserActionHint_NoOptimizationNeedForAnySQLInThisJob     = "No optimization need for any SQL in this Job";
		public const string UserActionHint_NoValidSQLFoundInJob                     = "No valid SQL found in Job";
		public const string UserActionHint_ReparsingSQLByChangedOfSchema            = "Reparsing the SQL by changed of schema";
		/// <summary>
		/// These two hints are single words. Default equals OptStatus_Default, and Error equals
		/// Error_Error, so each matches its twin by value.
		/// </summary>
		public const string UserActionHint_Default                                  = "Default";
		public const string UserActionHint_Error = "Error";
        #endregion

        #region XML_xxx 
        #region Const string Error_xxx that refers to XML values of error node
		/// <summary>
		/// The error-node names are capitalized except Error_Type, which is the lowercase "type".
		/// Error_Class holds "Class", the same text as XML_Class.
		/// </summary>
		public const string Error_Message = "Message";
		public const string Error_Method = "Method";
		public const string Error_Class = "Class";
		public const string Error_Module = "Module";
		public const string Error_Type = "type";
		/// <summary>
		/// This value is only the less-than character, which in XML begins every tag.
		/// </summary>
		public const string Error_Begin = "<";
        /// <summary>
        /// Error_Error and UserActionHint_Error both hold "Error".
        /// </summary>
        public const string Error_Error = "Error";
        #endregion

        #region Const String XML_xxx that refers to XML values in OptSQL

        /// <summary>
        /// XML_ID holds "ID", the same as XML_Group_ID, so both names refer to one string.
        /// </summary>
        public const string XML_ID                                    = "ID";
		public const string XML_OptSQL                                = "OptSQL";
		public const string XML_HighlightList                         = "HighlightList";
		public const string XML_ExplainPlan                           = "ExplainPlan";
		public const string XML_DBMSXPlan                             = "DBMSXPlan";
		public const string XML_Plan                                  = "Plan";
		/// <summary>
		/// XML_Altcode is lowercase ("altcode"), while its neighbours are capitalized. A
		/// case-sensitive lookup must use exactly this form.
		/// </summary>
		public const string XML_AltPara                               = "AltPara";
		public const string XML_Altcode                               = "altcode";
		public const string XML_Alert                                 = "Alert";
		public const string XML_SQLInformation                        = "SQLInformation";
		public const string XML_SQLText                               = "SQLText";
		/// <summary>
		/// The bind attribute names are lowercase. The XML_Bind_XML_ fields further down repeat the
		/// null, name, clientid and id values character for character.
		/// </summary>
		public const string XML_Bind_Value                            = "value";
		public const string XML_Bind_Datatype                         = "datatype";
		public const string XML_Bind_Null                             = "null";
		public const string XML_Bind_Name                             = "name";
		public const string XML_Bind_Clientid                         = "clientid";
		public const string XML_Bind_Id                               = "id";
		public const string XML_Criterion                             = "Criterion";
		public const string XML_XML_BestOptOption                     = "BestOptOption";
		/// <summary>
		/// There are three parsing-schema names: Exe, Opt and the unqualified one. The
		/// Default-prefixed forms later prepend "Default" to the Exe and Opt names only.
		/// </summary>
		public const string XML_ExeParsingSchema                      = "ExeParsingSchema";
		public const string XML_OptParsingSchema                      = "OptParsingSchema";
		public const string XML_ParsingSchema                         = "ParsingSchema";
		public const string XML_ScannedSQLStatus                      = "ScannedSQLStatus";
		public const string XML_ScanSQL                               = "ScanSQL";
		public const string XML_PARep                                 = "PARep";
		/// <summary>
		/// Three casings of the same word occur in this class: "true" here, "TRUE" in XML_TRUE2 and
		/// "True" in BMFContext_True. bool.Parse accepts all three, because it ignores case, but
		/// ordinal string equality treats them as three different values.
		/// </summary>
		public const string XML_True1                                 = "true";
		public const string XML_ExecuteAfterOptimizing                = "ExecuteAfterOptimizing";
		public const string XML_NoRunTimeInfo                         = "NoRunTimeInfo";
		/// <summary>
		/// EmptyJob pairs with XML_EmptyTask further down; the two values differ only in the last
		/// word.
		/// </summary>
		public const string XML_EmptyJob                              = "EmptyJob";

        #endregion
        #region const string XML_xxx that refers to XML values in line 
		/// <summary>
		/// SQLRelatedDBObj sits alongside Name and Owner, whose values "Name" and "Owner" are the
		/// same text as the general XML_Name and BMF names of the same spelling.
		/// </summary>
		public const string XML_SQLRelatedDBObj_Name = "Name";
		public const string XML_SQLRelatedDBObj_Owner = "Owner";
		public const string XML_SQLRelatedDBObj = "SQLRelatedDBObj";
		public const string XML_Bind_XML_Null = "null";
		public const string XML_Bind_XML_Name = "name";
		public const string XML_Bind_XML_Clientid = "clientid";
		public const string XML_Bind_XML_Id = "id";
		public const string XML_Bind = "Bind";
		public const string XML_Subtype = "Subtype";
		public const string XML_Percent = "Percent";
		public const string XML_OptStatus = "OptStatus";
		public const string XML_ConvertedSQL = "ConvertedSQL";
		public const string XML_Conversion = "Conversion";
		public const string XML_ConversionList = "ConversionList";
		public const string XML_SQLClassification = "SQLClassification";
		public const string XML_Rule = "Rule";
		/// <summary>
		/// The position names Line, Col, OffSet and Position are declared together with SQLLength.
		/// OffSet has a capital S, so a case-sensitive match on "Offset" fails.
		/// </summary>
		public const string XML_SQLLength = "SQLLength";
		public const string XML_Col = "Col";
		public const string XML_Line = "Line";
		public const string XML_OffSet = "OffSet";
		public const string XML_Position = "Position";
		public const string XML_RowCount = "RowCount";
		/// <summary>
		/// "NoBindVar" is the same text as the suffix ending statuses such as OptimizingNoBindVar
		/// and WaitForExeOptionFalseNoBindVar. EndsWith(XML_NoBindVar) is therefore true for every
		/// NoBindVar status above.
		/// </summary>
		public const string XML_ValuesFillAlready = "ValuesFillAlready";
		public const string XML_ValuesRequest = "ValuesRequest";
		public const string XML_NoBindVar = "NoBindVar";
		public const string XML_None = "None";
		public const string XML_BindVarStatus = "BindVarStatus";
		public const string XML_BestOptCriterion = "BestOptCriterion";
		/// <summary>
		/// PlanCost, ResponsedTime and ElaspedTime are repeated by XML_XML_PlanCost,
		/// XML_XML_ResponsedTime and XML_XML_ElaspedTime with identical values.
		/// </summary>
		public const string XML_PlanCost = "PlanCost";
		public const string XML_ResponsedTime = "ResponsedTime";
		public const string XML_ElaspedTime = "ElaspedTime";
		/// <summary>
		/// The best-SQL and improvement names pair a prefix with a criterion suffix. The suffix
		/// spelling varies: Elap in BestOptSQLIDElap and ImprovementElap, Elsp in ImpPlanCostElsp.
		/// Appending one suffix to every prefix therefore does not reproduce all the names, so each
		/// must be used as written.
		/// </summary>
		public const string XML_BestOptSQLIDPlan = "BestOptSQLIDPlan";
		public const string XML_BestOptSQLIDResp = "BestOptSQLIDResp";
		public const string XML_BestOptSQLIDElap = "BestOptSQLIDElap";
		public const string XML_UDBestOptSQLID = "UDBestOptSQLID";
		public const string XML_StatementType = "StatementType";
		public const string XML_Comment = "Comment";
		public const string XML_IntelligeceLevel = "IntelligeceLevel";
		public const string XML_ImpPlanCostUD = "ImpPlanCostUD";
		public const string XML_ImpPlanCostResp = "ImpPlanCostResp";
		public const string XML_ImpPlanCostElsp = "ImpPlanCostElsp";
		public const string XML_ImprovementUD = "ImprovementUD";
		public const string XML_ImprovementPlan = "ImprovementPlan";
		public const string XML_ImprovementResp = "ImprovementResp";
		public const string XML_ImprovementElap = "ImprovementElap";
		public const string XML_NextAction = "NextAction";
		public const string XML_ActionComment = "ActionComment";
		public const string XML_UserAction = "UserAction";
		public const string XML_Class = "Class";
		public const string XML_XML_Name = "Name";
		public const string XML_XML_PlanCost = "PlanCost";
		public const string XML_XML_ResponsedTime = "ResponsedTime";
		public const string XML_XML_ElaspedTime = "ElaspedTime";
		public const string XML_Binds = "Binds";
		/// <summary>
		/// A composite format template whose placeholder already sits inside single quotes. For
		/// example, string.Format(INDEX_NAME0, "IDX1") gives "INDEX_NAME ='IDX1'". A value that
		/// itself contains a single quote would end the quoted text early.
		/// </summary>
		public const string INDEX_NAME0              = "INDEX_NAME ='{0}'";
		public const string Num_Rows                 = "Num_Rows";
		/// <summary>
		/// Unlike INDEX_NAME0, the placeholder here is not quoted. string.Format(COLUMN_NAME0,
		/// "C1") gives "COLUMN_NAME = C1", so the caller must supply any quotes the value needs.
		/// </summary>
		public const string COLUMN_NAME0             = "COLUMN_NAME = {0}";
		/// <summary>
		/// These are uppercase words in Oracle's own spelling of the object types. "MATERIALIZED
		/// VIEW" contains a space.
		/// </summary>
		public const string CONST_MATERIALIZEDVIEW   = "MATERIALIZED VIEW";
		public const string CONST_TABLE              = "TABLE";
		/// <summary>
		/// These uppercase names with underscores follow a different convention from the mixed-case
		/// XML_ names. Num_Rows mixes both styles, so each must be matched with its exact casing.
		/// </summary>
		public const string CONST_COLUMN_NAMES       = "COLUMN_NAMES";
		public const string CONST_PERCENT_USED       = "PERCENT_USED";
		public const string CONST_CARDINALITY        = "CARDINALITY";
		public const string CONST_SELECTIVITY        = "SELECTIVITY";
		public const string CONST_ORACLE_DATATYPE    = "ORACLE_DATATYPE";
		public const string CONST_INDEX_PARTICIPATION = "INDEX_PARTICIPATION";
		/// <summary>
		/// The connection names use a shortened form (ConnPwd, ConnUser, ConnServer). XML_Password,
		/// BMFContext_Password and BMFContext_User use the full words, so the two sets never
		/// compare equal.
		/// </summary>
		public const string XML_ConnOption            = "ConnOption";
		public const string XML_ConnPwd               = "ConnPwd";
		public const string XML_ConnUser              = "ConnUser";
		public const string XML_ConnServer            = "ConnServer";
		public const string XML_ConnectInfo           = "ConnectInfo";
		/// <summary>
		/// These are lowercase attribute-style names: value, model, mode, step, stop and start.
		/// Latency, Timing and Userload are capitalized. XML_Value ("value") and BMFContext_Value
		/// ("Value") differ only in case.
		/// </summary>
		public const string XML_Value                 = "value";
		public const string XML_Model                 = "model";
		public const string XML_Latency               = "Latency";
		public const string XML_Mode                  = "mode";
		public const string XML_Timing                = "Timing";
		public const string XML_Step                  = "step";
		public const string XML_Stop                  = "stop";
		public const string XML_Start                 = "start";
		public const string XML_Userload              = "Userload";
		/// <summary>
		/// The option flags use the text "ElapsedTime" in BestElapsedTimeSQLIncluded. That differs
		/// from the "ElaspedTime" of XML_ElaspedTime, so a name built from one does not match the
		/// other. XML_TRUE2 and XML_FALSE are the uppercase flag values declared alongside.
		/// </summary>
		public const string XML_BestResponseTimeSQLIncluded = "BestResponseTimeSQLIncluded";
		public const string XML_Num                   = "Num";
		public const string XML_TRUE2                 = "TRUE";
		public const string XML_All                   = "All";
		public const string XML_BMFOption             = "BMFOption";
		public const string XML_BestElapsedTimeSQLIncluded = "BestElapsedTimeSQLIncluded";
		public const string XML_UserDefindSQLIncluded = "UserDefindSQLIncluded";
		public const string XML_OriginalSQLIncluded   = "OriginalSQLIncluded";
		public const string XML_FALSE                 = "FALSE";
		public const string XML_BMFSendBackWithQAIT   = "BMFSendBackWithQAIT";
		public const string XML_BMFOptions            = "BMFOptions";
		public const string XML_QAITKey               = "QAITKey";
		public const string XML_TaskStatus            = "TaskStatus";
		public const string XML_ScanText              = "ScanText";
		/// <summary>
		/// The Default-prefixed schema names are the Exe and Opt parsing-schema names with
		/// "Default" in front, so EndsWith(XML_ExeParsingSchema) matches both the plain and the
		/// default form.
		/// </summary>
		public const string XML_DefaultExeParsingSchema = "DefaultExeParsingSchema";
		public const string XML_DefaultOptParsingSchema = "DefaultOptParsingSchema";
		/// <summary>
		/// ConnectionProfile occurs four ways: plain, with an Exe or Opt prefix, and with a ForPA
		/// suffix. Contains("ConnectionProfile") matches all four.
		/// </summary>
		public const string XML_ExeConnectionProfile  = "ExeConnectionProfile";
		public const string XML_OptConnectionProfile  = "OptConnectionProfile";
		public const string XML_Password              = "Password";
		public const string XML_OracleHome            = "OracleHome";
		public const string XML_ConnectionProfile     = "ConnectionProfile";
		public const string XML_RequestBy             = "RequestBy";
		public const string XML_Name                  = "Name";
		/// <summary>
		/// This value contains a space. It is not equal to OptStatus_PreparingSQL ("PreparingSQL"),
		/// and it cannot serve as an XML element name.
		/// </summary>
		public const string XML_PreparingSQL          = "Preparing SQL";
		public const string XML_Type                  = "Type";
		public const string XML_ScanStatus            = "ScanStatus";
		public const string XML_BMFVersion            = "BMFVersion";
		/// <summary>
		/// The totals come in BestAltSQL/OrgSQL pairs for cost, response time and elapsed time.
		/// They use "ResponseTime", not the "ResponsedTime" of XML_ResponsedTime, so the two
		/// spellings never match.
		/// </summary>
		public const string XML_TotalCostBestAltSQL   = "TotalCostBestAltSQL";
		public const string XML_TotalCostOrgSQL       = "TotalCostOrgSQL";
		public const string XML_TotalResponseTimeBestAltSQL = "TotalResponseTimeBestAltSQL";
		public const string XML_TotalResponseTimeOrgSQL = "TotalResponseTimeOrgSQL";
		public const string XML_TotalElaspedTimeBestAltSQL = "TotalElaspedTimeBestAltSQL";
		public const string XML_TotalElaspedTimeOrgSQL = "TotalElaspedTimeOrgSQL";
		/// <summary>
		/// Each name is a SQLClassification label followed by "SQLWithNoImprovement" or
		/// "SQLWithImprovement". For example, "Complex" + "SQLWithNoImprovement" equals
		/// XML_ComplexSQLWithNoImprovement.
		/// </summary>
		public const string XML_SimpleSQLWithNoImprovement = "SimpleSQLWithNoImprovement";
		public const string XML_SimpleSQLWithImprovement = "SimpleSQLWithImprovement";
		public const string XML_ComplexSQLWithNoImprovement = "ComplexSQLWithNoImprovement";
		public const string XML_ComplexSQLWithImprovement = "ComplexSQLWithImprovement";
		public const string XML_ProblematicSQLWithNoImprovement = "ProblematicSQLWithNoImprovement";
		public const string XML_ProblematicSQLWithImprovement = "ProblematicSQLWithImprovement";
		/// <summary>
		/// SimpleSQL, ComplexSQL and ProblematicSQL are prefixes of the WithImprovement and
		/// WithNoImprovement names just above. StartsWith on them matches three values each, while
		/// InvalidSQL has no such longer forms.
		/// </summary>
		public const string XML_InvalidSQL            = "InvalidSQL";
		public const string XML_SimpleSQL             = "SimpleSQL";
		public const string XML_ComplexSQL            = "ComplexSQL";
		public const string XML_ProblematicSQL        = "ProblematicSQL";
		public const string XML_ObjSchemaPath         = "ObjSchemaPath";
		public const string XML_ObjectType            = "ObjectType";
		public const string XML_ObjectName            = "ObjectName";
		public const string XML_BufferText            = "BufferText";
		public const string XML_ConnectionProfileForPA = "ConnectionProfileForPA";
		public const string XML_SourceLocation        = "SourceLocation";
		/// <summary>
		/// XML_DataType ("DataType"), BMFContext_Datatype ("Datatype") and XML_Bind_Datatype
		/// ("datatype") are three casings of one word. A case-sensitive comparison matches only one
		/// of them.
		/// </summary>
		public const string XML_TotalImprovment       = "TotalImprovment";
		public const string XML_EmptyTask             = "EmptyTask";
		public const string XML_DataType              = "DataType";
        #endregion
        #endregion

        #region Const string JobInfo_xxx
		/// <summary>
		/// Each operation name holds the text of its field name after "JobInfo_", and all the
		/// values in this group are distinct. Equality therefore identifies exactly one operation,
		/// though some values are prefixes of others.
		/// </summary>
		public const string JobInfo_TuneBestPractice             = "TuneBestPractice";
		public const string JobInfo_GetBestPractice              = "GetBestPractice";
		public const string JobInfo_TuneExecuteSQL               = "TuneExecuteSQL";
		public const string JobInfo_TuneAutotune                 = "TuneAutotune";
		public const string JobInfo_TuneGetScenarioList          = "TuneGetScenarioList";
		/// <summary>
		/// GetTasksHeader starts with the value of JobInfo_GetTasks, so
		/// StartsWith(JobInfo_GetTasks) matches both operations.
		/// </summary>
		public const string JobInfo_GetTasksHeader               = "GetTasksHeader";
		public const string JobInfo_ModifySection                = "ModifySection";
		public const string JobInfo_DeleteSection                = "DeleteSection";
		public const string JobInfo_CreateSection                = "CreateSection";
		public const string JobInfo_GetSectionDetail             = "GetSectionDetail";
		public const string JobInfo_GetSections                  = "GetSections";
		public const string JobInfo_GetAllPausedConnection       = "GetAllPausedConnection";
		public const string JobInfo_SendJobToBMF                 = "SendJobToBMF";
		public const string JobInfo_RequestBMFVersion            = "RequestBMFVersion";
		public const string JobInfo_DoSendReturnScript           = "DoSendReturnScript";
		public const string JobInfo_IsTestRunDone                = "IsTestRunDone";
		public const string JobInfo_OptQUpdatePreConfirmFlag     = "OptQUpdatePreConfirmFlag";
		public const string JobInfo_GenerateQueueSummaryReport   = "GenerateQueueSummaryReport";
		public const string JobInfo_GenerateQueueJobReport       = "GenerateQueueJobReport";
		public const string JobInfo_IsPauseAlready               = "IsPauseAlready";
		public const string JobInfo_GetResumeInfo                = "GetResumeInfo";
		/// <summary>
		/// The resume operations cover single stages (Execute, Optimize, Scanning) and stage
		/// transitions (OptToExec, ScanToOpt). Every value ends in "Resume", so EndsWith("Resume")
		/// selects all five.
		/// </summary>
		public const string JobInfo_OptToExecResume              = "OptToExecResume";
		public const string JobInfo_ScanToOptResume              = "ScanToOptResume";
		public const string JobInfo_ExecuteResume                = "ExecuteResume";
		public const string JobInfo_OptimizeResume               = "OptimizeResume";
		public const string JobInfo_ScanningResume               = "ScanningResume";
		public const string JobInfo_OptQWFSendToGI               = "OptQWFSendToGI";
		public const string JobInfo_OptQUpdateSQLLevelSchema     = "OptQUpdateSQLLevelSchema";
		public const string JobInfo_OptimizeFromScan             = "OptimizeFromScan";
		public const string JobInfo_SetScanStatus                = "SetScanStatus";
		public const string JobInfo_SetTaskStatus                = "SetTaskStatus";
		public const string JobInfo_RefreshSQLList               = "RefreshSQLList";
		public const string JobInfo_ReturnScriptRequest          = "ReturnScriptRequest";
		public const string JobInfo_ModifyScanDesc               = "ModifyScanDesc";
		/// <summary>
		/// UpdateBindVars is a prefix of UpdateBindVarsPreExe and UpdateBindVarsExe. StartsWith on
		/// it matches all three update operations.
		/// </summary>
		public const string JobInfo_UpdateBindVarsPreExe         = "UpdateBindVarsPreExe";
		public const string JobInfo_UpdateBindVarsExe            = "UpdateBindVarsExe";
		public const string JobInfo_UpdateBindVars               = "UpdateBindVars";
		public const string JobInfo_GetBindVars                  = "GetBindVars";
		public const string JobInfo_ChangeBestOptSQL             = "ChangeBestOptSQL";
		public const string JobInfo_SetBestOptSQL                = "SetBestOptSQL";
		public const string JobInfo_SetUDBestOptSQL              = "SetUDBestOptSQL";
		public const string JobInfo_GetBestOptimizationSQL       = "GetBestOptimizationSQL";
		public const string JobInfo_ExecuteSQLFromOpt            = "ExecuteSQLFromOpt";
		/// <summary>
		/// ExecuteSQL is a prefix of ExecuteSQLFromOpt (and a suffix of TuneExecuteSQL), so only
		/// equality tells these operations apart.
		/// </summary>
		public const string JobInfo_ExecuteSQL                   = "ExecuteSQL";
		public const string JobInfo_OptimizeSQL                  = "OptimizeSQL";
		public const string JobInfo_EditBufferScan               = "EditBufferScan";
		public const string JobInfo_GetScanSQL                   = "GetScanSQL";
		public const string JobInfo_GetSQLList                   = "GetSQLList";
		public const string JobInfo_OptQGetBufferText            = "OptQGetBufferText";
		public const string JobInfo_GetTasks                     = "GetTasks";
		public const string JobInfo_DeleteAllTask                = "DeleteAllTask";
		public const string JobInfo_DeleteTask                   = "DeleteTask";
		public const string JobInfo_ModifyTask                   = "ModifyTask";
		public const string JobInfo_CreateTask                   = "CreateTask";
		/// <summary>
		/// The two existence checks differ only in the middle word, Opt versus Scanned.
		/// </summary>
		public const string JobInfo_CheckOptSQLExist             = "CheckOptSQLExist";
		public const string JobInfo_CheckScannedSQLExist         = "CheckScannedSQLExist";
		/// <summary>
		/// This field has no JobInfo_ prefix, but its value follows the same rule: it equals the
		/// field name.
		/// </summary>
		public const string CaptureBindVars                      = "CaptureBindVars";
        #endregion



    }
}
	

	#endregion  
