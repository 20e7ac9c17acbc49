/*
 * Defines string constants in two classes: ConstTestRun holds public tag names, and
 * ConstPreference holds internal preference keys plus two file names. No code runs here and no
 * state is shared; other code reads the values directly. C# copies const values into each caller
 * when that caller is compiled. So a changed value only reaches another assembly after that
 * assembly is rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Quest.Tuning.Common;
using Quest.Tuning.Common.Forms;
using Quest.Tuning.Global;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Common.Business;

namespace Quest.Tuning.Oracle.Queue
{
	/// <summary>
	/// Public, so assemblies outside this one can read these constants. Each value is its constant
	/// name minus the C_XMLTAG_ prefix; for example, C_XMLTAG_RunMode holds "RunMode".
	/// </summary>
	public class ConstTestRun
	{
		public const string C_XMLTAG_TestRunSettings = "TestRunSettings"; 
		/// <summary>
		/// "TestRunCurrentSettings" and "TestRunSettings" are separate strings, as are
		/// "CustomizedCurrentSetup" and "CustomizedSetup", so an exact-match lookup for one never
		/// returns the other.
		/// </summary>
		public const string C_XMLTAG_TestRunCurrentSettings = "TestRunCurrentSettings"; 
		public const string C_XMLTAG_TestRunMode = "TestRunMode"; 
		public const string C_XMLTAG_TestRunTag = "TestRunTag"; 
		public const string C_XMLTAG_TestRunDisplay = "TestRunDisplay"; 
		public const string C_XMLTAG_UsageSymptom = "UsageSymptom"; 
		public const string C_XMLTAG_WhereInUsed = "WhereInUsed"; 
		/// <summary>
		/// Short names sit next to longer names that contain them: "Where" and "WhereInUsed", "How"
		/// and "HowIsUsed", "ExeFreq" and "ExeFrequency". A prefix or contains test would confuse
		/// each pair, so comparisons need exact equality.
		/// </summary>
		public const string C_XMLTAG_Where = "Where";
		public const string C_XMLTAG_FirstNRecord = "FirstNRecord";
		public const string C_XMLTAG_HowIsUsed = "HowIsUsed"; 
		public const string C_XMLTAG_How = "How";
		public const string C_XMLTAG_ExeFrequency = "ExeFrequency";
		public const string C_XMLTAG_ExeFreq = "ExeFreq";
		public const string C_XMLTAG_Symptoms = "Symptoms"; 
		/// <summary>
		/// "Symptom" and "Symptoms" differ only by the trailing s, so a case-sensitive exact
		/// comparison keeps them apart.
		/// </summary>
		public const string C_XMLTAG_Symptom = "Symptom"; 
		public const string C_XMLTAG_AffectsPerformance = "AffectsPerformance"; 
		public const string C_XMLTAG_NoDataCached = "NoDataCached"; 
		public const string C_XMLTAG_CustomizedSetup = "CustomizedSetup"; 
		public const string C_XMLTAG_CustomizedCurrentSetup = "CustomizedCurrentSetup"; 
		public const string C_XMLTAG_ExecutionMethod = "ExecutionMethod"; 
		public const string C_XMLTAG_RunMode = "RunMode"; 
		public const string C_XMLTAG_RowLimit = "RowLimit"; 
		public const string C_XMLTAG_RetrieveAllRows = "RetrieveAllRows"; 
		public const string C_XMLTAG_BufferSize = "BufferSize"; 
		public const string C_XMLTAG_MultiBinSetsIncludeComment = "MultiBinSetsIncludeComment"; 
		public const string C_XMLTAG_SQLTraceMarker = "SQLTraceMarker"; 
		public const string C_XMLTAG_RetrievalMethod = "RetrievalMethod"; 
		public const string C_XMLTAG_RetrievalMode = "RetrievalMode"; 
		public const string C_XMLTAG_DynamicallyTwiceFasterSec = "DynamicallyTwiceFasterSec"; 
		public const string C_XMLTAG_RunMultiTimes = "RunMultiTimes"; 
		public const string C_XMLTAG_DynamicallyMultipleTimes = "DynamicallyMultipleTimes"; 
		public const string C_XMLTAG_DynamicallyMultipleNFasterSec = "DynamicallyMultipleNFasterSec";
		/// <summary>
		/// This value differs from the one above by a single character, "2" instead of "N", so a
		/// mistyped reference still compiles and silently reads the other setting.
		/// </summary>
		public const string C_XMLTAG_DynamicallyMultiple2FasterSec = "DynamicallyMultiple2FasterSec"; 
		public const string C_XMLTAG_OrderTermination = "OrderTermination"; 
		/// <summary>
		/// "Order" and "Termination" are separate values from the combined "OrderTermination"
		/// above. Each must be looked up by its own constant.
		/// </summary>
		public const string C_XMLTAG_Order = "Order"; 
		public const string C_XMLTAG_Termination = "Termination"; 
		public const string C_XMLTAG_CancelPercent = "CancelPercent"; 
		public const string C_XMLTAG_CancelPercentUseExistingOriginal = "CancelPercentUseExistingOriginal"; 
		public const string C_XMLTAG_AddOriginalIfNotSelected = "AddOriginalIfNotSelected";
		public const string C_XMLTAG_CancelUserDefinedTime = "CancelUserDefinedTime"; 
		public const string C_XMLTAG_CancelUserDefinedTimeIncludeOriginal = "CancelUserDefinedTimeIncludeOriginal"; 
		public const string C_XMLTAG_CancelDelay = "CancelDelay"; 
		public const string C_XMLTAG_BestAlternativeCriteria = "BestAlternativeCriteria"; 
		public const string C_XMLTAG_SQLToExecute = "SQLToExecute"; 
		public const string C_XMLTAG_ExecuteAlternative = "ExecuteAlternative"; 
		public const string C_XMLTAG_PercentageCostLessOriginalValues = "PercentageCostLessOriginalValues"; 
		public const string C_XMLTAG_MinExecuted = "MinExecuted"; 
		public const string C_XMLTAG_MaxExecuted = "MaxExecuted"; 
		public const string C_XMLTAG_NumAltLowestCostValues = "NumAltLowestCostValues"; 
		public const string C_XMLTAG_AltCostLessOriginalByPercentageValues = "AltCostLessOriginalByPercentageValues"; 
		public const string C_XMLTAG_AltCostLessOriginalByNTimeValues = "AltCostLessOriginalByNTimeValues"; 
		public const string C_XMLTAG_TestRunCriteria = "TestRunCriteria"; 
		public const string C_XMLTAG_Hidden = "Hidden";
	}

	/// <summary>
	/// Internal, so only code in this assembly can use these keys. Every value equals its constant
	/// name, except OptzIntelligenceXml and BaslineIntelligenceXml, whose values are file names
	/// ending in ".xml".
	/// </summary>
	internal class ConstPreference
	{
		/// <summary>
		/// These five general keys are category-neutral, unlike the region-grouped keys below them.
		/// </summary>
		public const String Category = "Category";
		public const String ParentID = "ParentID";
		public const String ID = "ID";
		public const String Caption = "Caption";
		public const String Content = "Content";

		#region Optimization
		public const String OptzIntelligence = "OptzIntelligence";
		/// <summary>
		/// This value is the OptzIntelligence value with ".xml" appended, so "OptzIntelligence" +
		/// ".xml" yields the same string.
		/// </summary>
		public const String OptzIntelligenceXml = "OptzIntelligence.xml";

		public const String BaselineIntelligence = "BaselineIntelligence";
		/// <summary>
		/// The stem of this file name is not the BaselineIntelligence value, so appending ".xml" to
		/// that key does not produce this string; use the constant itself.
		/// </summary>
		public const String BaslineIntelligenceXml = "BaslineIntelligence.xml";

		public const String PlanDeploymentQuota = "PlanDeploymentQuota";
		public const String PlanDeploymentIntelligence = "PlanDeploymentIntelligence";

		public const String PlanDeployment = "PlanDeployment";
		public const String OptOthers = "OptOthers";
		public const String OptTrans = "OptTrans";
		public const String OptParallel = "OptParallel";
		public const String OptOptApproaches = "OptOptApproaches";
		public const String OptJoinOrder = "OptJoinOrder";

		public const String OptAccess = "OptAccess";
		public const String OptQuota = "OptQuota";
		public const String OptOpt = "OptOpt";
		/// <summary>
		/// "OptIntelligence" and "OptzIntelligence" differ by one letter and are distinct keys.
		/// </summary>
		public const String OptIntelligence = "OptIntelligence";

		#endregion

		#region Index
		public const String IndexOptions = "IndexOptions";
		public const String IndexIntelligence = "IndexIntelligence";
		public const String IndexType = "IndexType";
		#endregion Index

	}

}
