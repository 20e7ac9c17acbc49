/*
 * Holds compact node values for a test-run settings XML: single tokens for usage symptom, SQL
 * type, levels, resource kinds, run location, run repetition, ordering, termination, measured
 * statistic and which alternatives to run. Several mirror sentence-length labels in
 * ConstCustomStatbatchOpt, but no mapping between the two sets is declared here, so each side must
 * be kept in step by hand.
 */
namespace Quest.Tuning.Oracle.Queue
{
	public static class ConstLabTestRunCommon
	{
		public const string XML_NodeValue_UsageSymptom = @"UsageSymptom";
		public const string XML_NodeValue_CustomizedSetup = @"CustomizedSetup";
		public const string XML_NodeValue_ReportOrBatch = @"ReportOrBatch";
		public const string XML_NodeValue_OnlineQuery_AllRecord = @"OnlineQuery_AllRecord";
		public const string XML_NodeValue_OnlineQuery_FirstNRcord = @"OnlineQuery_FirstNRcord";
		public const string XML_NodeValue_Unknown = @"Unknown";
		public const string XML_NodeValue_PLSQL = @"PLSQL";
		public const string XML_NodeValue_DynamicSQL = @"DynamicSQL ";
		/// <summary>
		/// Three level tokens, Low, Medium and High, followed by the resource kinds CPU, IO and
		/// RunTime.
		/// </summary>
		public const string XML_NodeValue_Low = @"Low";
		public const string XML_NodeValue_Medium = @"Medium";
		public const string XML_NodeValue_High = @"High";
		public const string XML_NodeValue_CPU = @"CPU";
		public const string XML_NodeValue_IO = @"IO";
		public const string XML_NodeValue_RunTime = @"RunTime";
		public const string XML_NodeValue_Server = @"Server";
		public const string XML_NodeValue_Client = @"Client";
		/// <summary>
		/// Run repetition tokens; Run1, RunAll2UseSecondRunTime, RunOrg2AndOther1 and Run2If line
		/// up with the four retrieval labels in ConstCustomStatbatchOpt, while Run1AndFlush and
		/// RunMIf have no label there.
		/// </summary>
		public const string XML_NodeValue_Run2If = @"Run2If";
		public const string XML_NodeValue_Run1AndFlush = @"Run1AndFlush";
		public const string XML_NodeValue_RunMIf = @"RunMIf";
		public const string XML_NodeValue_RunAll2UseSecondRunTime = @"RunAll2UseSecondRunTime";
		public const string XML_NodeValue_RunOrg2AndOther1 = @"RunOrg2AndOther1";
		public const string XML_NodeValue_Run1 = @"Run1";
		public const string XML_NodeValue_IntelligenceOrder = @"IntelligenceOrder";
		public const string XML_NodeValue_PlanCost = @"PlanCost";
		/// <summary>
		/// Termination tokens: stop at the fastest run time in this run or in history, at a
		/// percentage of the original's time, at a user-defined time, or not at all.
		/// </summary>
		public const string XML_NodeValue_ByFastestSQLRunTime = @"ByFastestSQLRunTime";
		public const string XML_NodeValue_ByFastestSQLRunTimeInHistory = @"ByFastestSQLRunTimeInHistory";
		public const string XML_NodeValue_ByOriginalRunTimePercent = @"ByOriginalRunTimePercent";
		public const string XML_NodeValue_ByUserDefinedTime = @"ByUserDefinedTime";
		public const string XML_NodeValue_NoTermination = @"NoTermination";
		public const string XML_NodeValue_ElapsedTime = @"ElapsedTime";
		public const string XML_NodeValue_FirstRowTime = @"FirstRowTime";
		public const string XML_NodeValue_PhysicalReads = @"PhysicalReads";
		public const string XML_NodeValue_CPUUsedBySession = @"CPUUsedBySession";
		/// <summary>
		/// Alternative selection tokens: a percentage or count of the cheapest, all at or below the
		/// original's cost, all below the average cost, all below the original's cost by a
		/// percentage or by N times, or all selected.
		/// </summary>
		public const string XML_NodeValue_PercentageOfAltWithLowestCost = @"PercentageOfAltWithLowestCost";
		public const string XML_NodeValue_NumberOfAltWithLowestCost = @"NumberOfAltWithLowestCost";
		public const string XML_NodeValue_AllAltWithLessOrEqualOrgCost = @"AllAltWithLessOrEqualOrgCost";
		public const string XML_NodeValue_AllAltWithCostLessThanAllAltAvgCost = @"AllAltWithCostLessThanAllAltAvgCost";
		public const string XML_NodeValue_AllAltWithCostLessThanOrgCostByPercentage = @"AllAltWithCostLessThanOrgCostByPercentage";
		public const string XML_NodeValue_AllAltWithCostLessThanOrgCostByNTimes = @"AllAltWithCostLessThanOrgCostByNTimes";
		public const string XML_NodeValue_AllSelectedAlt = @"AllSelectedAlt";
	}
}
