/*
 * Defines the option sets for tuning information as enums. Each one starts with None, so None is
 * value 0 and the default of an uninitialized field of any of these types.
 */
namespace Quest.Tuning.Oracle.Lab
{
    public enum HowSQLUsed { None, ServerStatic, ServerDynamic, ClientDynamic, Unknown }
    public enum WhereSQLUsed { None, ReportOrBatch, OnlineQuery_AllRecord, OnlineQuery_FirstNRcord, Unknown }
    /// <summary>
    /// Has the same members in the same order as HowSQLUsed, but it is a separate type, so
    /// converting between the two needs an explicit cast.
    /// </summary>
    public enum RunOnPlatform { None, ServerStatic, ServerDynamic, ClientDynamic, Unknown }
    public enum Symptoms { None, RunTime, CPU, IO }
    public enum Frequencies { None, Low, Medium, High, Unknown }
    public enum TestRunMode { None, AutoOptimize, CustomTestRun, BatchRun }
    public enum TerminationCriterias { None, ByFastestSQLRunTime, ByFastestSQLRunTimeInHistory, ByOriginalRunTimePercent, ByUserDefinedTime, NoTermination }
    public enum BestAlternativeCriterias { None, ElapsedTime, FirstRowTime, PhysicalReads, LogicalReads, CPUUsedBySession, AvgElapsedTime, AvgFirstRowTime, AvgPhysicalReads, AvgLogicalReads, AvgCPUUsedBySession }
    public enum TestRunPage { None, UsageSymptom, CustomizedSetup, CurrentSpecial, CustomizedSetup_CustomTestRun }
    /// <summary>
    /// Unknown is set equal to None, so both are 0; parsing "Unknown" gives None, and ToString on 0
    /// may print either name.
    /// </summary>
    public enum SQLToTestRunMethods { None, PercentageOfAltWithLowestCost, NumberOfAltWithLowestCost, AllAltWithLessOrEqualOrgCost, AllAltWithCostLessThanAllAltAvgCost, AllAltWithCostLessThanOrgCostByPercentage, AllAltWithCostLessThanOrgCostByNTimes, AllSelectedAlt, Unknown = None }
    public enum ExecutionOrders { None, IntelligenceOrder, PlanCost }
    /// <summary>
    /// Here Unknown is a distinct last member with value 8, unlike in SQLToTestRunMethods.
    /// </summary>
    public enum TestRunMethods { None, Run2If, Run1AndFlush, RunMIf, RunAll2UseSecondRunTime, RunOrg2AndOther1, Run1, RunM, Unknown }
}
