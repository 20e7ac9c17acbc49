/*
 * Holds the job-optimization and report preferences for the queue as one shared object, exposes
 * each through a property, and writes them out as named parameters through
 * TConnectionManager.SetParameterValue. Persistence follows two patterns. Plain Boolean and string
 * settings such as ComparisonFreezeRows or ShowAddJobDesc write themselves as soon as their setter
 * sees a changed value. The TParaBase property-object fields are only written when a caller runs
 * one of the Save...ToReg methods. On/off choices are stored as "T" or "F", and radio-style
 * choices are stored as the text name of the selected option. SaveValuesToReg ends by calling
 * SaveExecutionMethodToReg and then SaveRetrievalMethodToReg, so one call covers all three groups.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Preferences;
using Quest.Tuning.SQLWorkload;
using TUN = Quest.Tuning.MessageBox;


using Quest.Tuning.Oracle.SQLab;

namespace Quest.Tuning.Oracle.Queue
{
   public sealed partial class TParaQueue
   {
      // Job Optimization

      public enum ExecuteRuntimeOptions
      {
         /// <summary>
         /// These names match the string literals that SaveRetrievalMethodToReg compares
         /// FExecuteRuntime.Value against, so renaming a member here does not change what is
         /// stored; the literal in that method would need the same change.
         /// </summary>
         TwiceWithUDTime,
         Original,
         AllSQLTwice,
         AllSQLOnce
      };

      /// <summary>
      /// SaveValuesToReg compares FExecuteAlternatives.Value with ToString() of these members, so
      /// each member name is the exact text that must be selected and is also the text written.
      /// Renaming a member changes both the match and the stored value.
      /// </summary>
      public enum ExecuteSQLCrit
      {
         /// <summary>
         /// Each member is written under its own parameter key, not under one shared key. Choosing
         /// ByPrecentage writes "ByPrecentage" to Execute_SQL_Criteria_By_Percentage and leaves the
         /// other criteria keys untouched.
         /// </summary>
         ByPrecentage,
         ByLowestCost,
         LessOriginal,
         LessAverage,
         LessPrecentage,
         LessNTimes,
         ExcuteAll
      };

      /// <summary>
      /// Only TopN is tested in SaveSendToBenchmarkFactoryToReg; All, or any other text in
      /// FElapsedTime.Value, stores "F" under SendToBF_Total_Elapsed_Time.
      /// </summary>
      public enum TotalElapsedTimeSQLCrit
      {
         All,
         TopN
      };

      /// <summary>
      /// Used the same way as TotalElapsedTimeSQLCrit, but against FResponseTime: TopN stores "T"
      /// under SendToBF_First_Row_Elapsed_Time, and anything else stores "F".
      /// </summary>
      public enum FirstRowElapsedTimeSQLCrit
      {
         All,
         TopN
      };

      /// <summary>
      /// The selected member is written by name through ToString() in SaveResolutionReportToReg, so
      /// these names are the stored text for the resolution report's scenario list mode.
      /// </summary>
      public enum TPlanScenarioListMode { SelectedAlternativeOnly, AllAlternatives };

      /// <summary>
      /// The single shared instance; because every property reads and writes this object's fields,
      /// a change made through one caller is seen by all others, and the Save methods write
      /// whatever this instance holds at that moment.
      /// </summary>
      public static readonly TParaQueue Instance = new TParaQueue();

      #region "Const"

      // Scan when Job added
      private const string cQueueScanJob = "Scan when Job added";

      // SQL to Optimize
      private const string cSQLToOptProblematic = "SQL to optimize - Problematic";
      /// <summary>
      /// Display text for the SQL-to-optimize options; the matching on/off state is kept in the
      /// ChkProp fields of the same group below and saved as "T"/"F" by SaveValuesToReg.
      /// </summary>
      private const string cSQLToOptComplex = "SQL to optimize - Complex";
      private const string cSQLToOptSimple = "SQL to optimize - Simple";

      // Execute SQL Types
      private const string cExecuteTypesSelect = "Execute SQL types - Select";
      /// <summary>
      /// Display text for the statement types; the selected state for each lives in the
      /// FExecuteTypes... fields, which have public setters and are saved by SaveValuesToReg.
      /// </summary>
      private const string cExecuteTypesInsert = "Execute SQL types - Insert";
      private const string cExecuteTypesUpdate = "Execute SQL types - Update";
      private const string cExecuteTypesDelete = "Execute SQL types - Delete";
      private const string cExecuteTypesMerge = "Execute SQL types - Merge";

      // Best alternative selected based on lowest
      private const string cBestAlternative = "Best alternative selected based on lowest";

      // Job Definition File Extension
      private const string cJobDefFileExt = ".jbd";

      // Spool File Extension
      private const string cSpoolFileExt = ".spf";

      // Execution Methods
      private const string cRowRetrieval = "Row Retrieval";
      /// <summary>
      /// Display text for the execution-method group whose values are saved by
      /// SaveExecutionMethodToReg under Row_Retrieval, Limit_Rows_Retrieved,
      /// Limit_Rows_Retrieved_Value and Number_of_Rows_Returned_in_a_Net_Transfer.
      /// </summary>
      private const string cLimitRowsRetrieved = "Limit rows retrieved";
      private const string cLimitRowsRetrievedValue = "Limit rows retrieved to:";
      private const string cNumberOfRowsReturned = "Number of rows returned in a single network transfer";

      /// <summary>
      /// Display text for the eight summary-report sections; the eight ChkProp fields under the
      /// Summary Report group hold the matching on/off state.
      /// </summary>
      private const string cOverallImprovement = "Summary Report - Overall Improvement";
      private const string cNumberofSQLsImproved = "Summary Report - Number of SQLs Improved";
      private const string cNumberofJobsImproved = "Summary Report - Number of Jobs Improved";
      private const string cJobsSummary = "Summary Report - Jobs Summary";
      private const string cTop10JobsList = "Summary Report - Top 10 Jobs List";
      private const string cAllJobsDetails = "Summary Report - All Jobs Details";
      private const string cGroupInfo = "Summary Report - Group Info.";
      private const string cJobOptimizationStatus = "Summary Report - Job Optimization Status";

      // Job Report - Image Mode Selected Value
      private const string cRJobSQLImageModeSelectedValue = "Job Report - Image Mode Selected Value";

      // Job Report - SQL Detail Information from Queue Summary Report
      private const string cRJobSQLInformation = "Job Report - SQL Information";
      /// <summary>
      /// Display text for the job-report sections; the job-report fields below have unconditional
      /// setters, so a caller may swap in a new ChkProp object rather than only changing its Value.
      /// </summary>
      private const string cRJobSQLUserComment = "Job Report - SQL User Comment";
      private const string cRJobOriginalSQLText = "Job Report - Original SQL Text";
      private const string cRJobOriginalSQLPlan = "Job Report - Original SQL Plan";
      private const string cRJobOriginalSQLConverted = "Job Report - Original Converted SQL";
      private const string cRJobBestAlternativeSQLText = "Job Report - Best Alternative SQL Text";
      private const string cRJobBestAlternativeSQLPlan = "Job Report - Best Alternative SQL Plan";

      // Resolution Report
      private const string cResolutionReportSummary = "Resolution Report - Summary";
      /// <summary>
      /// Display text for the resolution-report sections; the matching fields are read-only from
      /// outside and are written only by SaveResolutionReportToReg.
      /// </summary>
      private const string cResolutionReportComparisonGraph = "Resolution Report - Comparison Graph";
      private const string cResolutionReportOriSQL = "Resolution Report - Original SQL";
      private const string cResolutionReportBestSQL = "Resolution Report - Best Alternative";
      private const string cResolutionReportSessionInfo = "Resolution Report - Session Info";
      private const string cResolutionReportScenarioList = "Resolution Report - Scenario List";
      private const string cResolutionReportSQLText = "Resolution Report - SQL Text";
      private const string cResolutionReportExecutionPlan = "Resolution Report - Execution Plan";
      private const string cResolutionReportExecutionStatistic = "Resolution Report - Execution Statistics";
      private const string cResolutionReportOtherScenario = "Resolution Report - Other";
      private const string cResolutionReportExStatisticsComparison = "Resolution Report - Execution Statistics Comparison";
      /// <summary>
      /// Display text for the two resolution-report radio settings, which are stored by the name of
      /// their selected value rather than as "T"/"F".
      /// </summary>
      private const string cResolutionReportScenarioListMode = "Resolution Report - Scenario List Mode";
      private const string cResolutionReportImageModeSelectedValue = "Resolution Report - Image Mode Selected Value";

      // Execute SQL Criteria
      private const string cExecuteRepNumber = "Number of SQL alternatives to select as the representatives";
      /// <summary>
      /// Display text for the numeric execute criteria; their SpeProp values are each written in
      /// their own try block in SaveValuesToReg.
      /// </summary>
      private const string cExecuteByPercentage = "With cost less than original SQL by precentage";
      private const string cExecuteMinAlternatives = "Minimum alternatives executed";
      private const string cExecuteMaxAlternatives = "Maximum alternatives executed";
      private const string cExecuteCancelationDelay = "Cancelation delay (seconds) - Batch Run";
      private const string cExecuteLowestCost = "Number of alternatives with lowest cost";
      private const string cExecuteLessPrecentage = "Less than the original SQL by percentage";
      private const string cExecuteLessNTimes = "Less than the original SQL by N times";
      /// <summary>
      /// Display text for the three radio groups FExecuteAlternatives, FTerminateExecution and
      /// FExecuteRuntime, whose Value is option text compared against fixed names.
      /// </summary>
      private const string cExecuteAlternatives = "Execute only these SQL alternatives";
      private const string cTerminateExecution = "Terminate execution if runs longer than";
      private const string cExecuteRuntime = "Execute number of times";

      /// <summary>
      /// Display text for the options that SaveSendToBenchmarkFactoryToReg writes.
      /// </summary>
      private const string cOriginalSQLIncluded = "Original SQL included";
      private const string cUserDefinedSQLIncluded = "User defined SQL included";

      private const string cElapsedTimeSQLIncluded = "Total elapsed time SQL included";
      private const string cTotalElapsedTime = "Faster alternatives SQL in Total Elapsed Time included";
      private const string cNumberOfBestElapsedTimeSQL = "Number of best elapsed time SQL";

      private const string cResponseTimeSQLIncluded = "First row elapsed time SQL included";
      private const string cFirstRowElapsedTime = "Faster alternatives SQL in First Row Elapsed Time included";
      private const string cNumberOfBestResponseTimeSQL = "Number of best response time SQL";

      // Comparison
      private const string cScenarioComparison = "Scenario Comparison View Style";
      /// <summary>
      /// Display text for the comparison view settings; each has its own Save...ToReg method
      /// instead of being written by SaveValuesToReg.
      /// </summary>
      private const string cScenarioComparison_Baseline = "Scenario Comparison View Style - Baseline";
      private const string cScenarioComparisonShowGraph = "Scenario Comparison Show Graph";
      private const string cScenarioSQLDetailShowGraph = "Scenario SQL Detail Show Graph";
      #endregion

      #region "Internal fields"

      // Job Optimization

      private TParaBase.ChkProp FScanJob;

      // SQL to Optimize
      private TParaBase.ChkProp FSQLToOptProblematic;
      /// <summary>
      /// Each SQL-to-optimize flag is saved as "T" or "F" under its own key on every
      /// SaveValuesToReg call, whether or not it changed.
      /// </summary>
      private TParaBase.ChkProp FSQLToOptComplex;
      private TParaBase.ChkProp FSQLToOptSimple;

      // Execute SQL Types
      private TParaBase.ChkProp FExecuteTypesSelect;
      /// <summary>
      /// The statement-type flags have setters that replace the whole ChkProp object; nothing is
      /// written until SaveValuesToReg runs.
      /// </summary>
      private TParaBase.ChkProp FExecuteTypesInsert;
      private TParaBase.ChkProp FExecuteTypesUpdate;
      private TParaBase.ChkProp FExecuteTypesDelete;
      private TParaBase.ChkProp FExecuteTypesMerge;

      // Bind Auto Capture
      private Boolean FBindAutoCapture;
      /// <summary>
      /// Written immediately by the ShowBindAutoCaptureIntro setter, and only when the new value
      /// differs. FBindAutoCapture above is written both by its setter and again on every
      /// SaveValuesToReg call.
      /// </summary>
      private Boolean FShowBindAutoCaptureIntro;

      // Show Create Lab Session
      private String FDefaultCreateTuningSessionMode;
      /// <summary>
      /// Kept as text and parsed on every read by DefaultDoNotShowLandingPage. It must hold "True"
      /// or "False" (case-insensitive, surrounding spaces allowed) or the getter throws
      /// FormatException; null makes Boolean.Parse throw ArgumentNullException.
      /// </summary>
      private String FDefaultDoNotShowLandingPage;

      /// <summary>
      /// Both flags are written as "T"/"F" by their own setters as soon as they change; no Save
      /// method writes them.
      /// </summary>
      private Boolean FShowAddJobDesc;
      private Boolean FShowCreateSessionDesc;

      
      // SQL Rank Criteria
      private TParaBase.RadProp FBestAlternative;

      /// <summary>
      /// Numeric settings, each written through Value.ToString() in its own try/catch by
      /// SaveValuesToReg. A failure on one, including a null field, skips only that key.
      /// </summary>
      private TParaBase.SpeProp FRepNumber;
      private TParaBase.SpeProp FByPercentage;
      private TParaBase.SpeProp FMinExecute;
      private TParaBase.SpeProp FMaxExecute;
      private TParaBase.SpeProp FExecutionExceedSecond;
      private TParaBase.SpeProp FLowestCost;
      private TParaBase.SpeProp FLessPercentage;
      private TParaBase.SpeProp FLessNTimes;

      /// <summary>
      /// Radio choices whose Value is option text. SaveValuesToReg and SaveRetrievalMethodToReg
      /// compare that text exactly, so a value that matches no listed option writes nothing for the
      /// group.
      /// </summary>
      private TParaBase.RadProp FExecuteAlternatives;
      private TParaBase.RadProp FTerminateExecution;
      private TParaBase.RadProp FExecuteRuntime;
      /// <summary>
      /// Free text written unchanged by SaveRetrievalMethodToReg on every call, whichever runtime
      /// option is selected.
      /// </summary>
      private String FExeTwiceTime;

      /// <summary>
      /// This group is written only by SaveSendToBenchmarkFactoryToReg; SaveValuesToReg never
      /// touches it.
      /// </summary>
      private TParaBase.ChkProp FOriginalSQL;
      private TParaBase.ChkProp FUserDefinedSQL;

      /// <summary>
      /// Each "included" ChkProp is paired with a RadProp that chooses between All and TopN and a
      /// SpeProp that gives the count. The count is written whatever the RadProp holds.
      /// </summary>
      private TParaBase.ChkProp FElapsedTimeSQL;
      private TParaBase.RadProp FElapsedTime;
      private TParaBase.SpeProp FNumberOfElapsedTime;
      private TParaBase.ChkProp FResponseTimeSQL;
      private TParaBase.RadProp FResponseTime;
      private TParaBase.SpeProp FNumberOfResponseTime;

      // Execution Methods
      private TParaBase.RadProp FRowRetrieval;
      /// <summary>
      /// Row-retrieval settings saved by SaveExecutionMethodToReg; the two SpeProp values are
      /// written inside try/catch, and the flag is written as "T"/"F".
      /// </summary>
      private TParaBase.ChkProp FLimitRowsRetrieved;
      private TParaBase.SpeProp FLimitRowsValue;
      private TParaBase.SpeProp FNumberOfRowsReturned;

      // User Defined Type and Time
      private String FUserDefinedTime;

      // Time Interval
      private String FUserDefinedTimerInterval;

      // Summary Report
      private TParaBase.ChkProp FOverallImprovement;
      /// <summary>
      /// Summary-report section flags, each written as "T" or "F" under its own Summary_Report_ key
      /// by SaveValuesToReg.
      /// </summary>
      private TParaBase.ChkProp FNumberofSQLsImproved;
      private TParaBase.ChkProp FNumberofJobsImproved;
      private TParaBase.ChkProp FJobsSummary;
      private TParaBase.ChkProp FTop10JobsList;
      private TParaBase.ChkProp FAllJobsDetails;
      private TParaBase.ChkProp FGroupInfo;
      private TParaBase.ChkProp FJobOptmizationStatus;

      //Job Report
      private TParaBase.RadProp_Generic<TPlanImageMode> FJobSQLImageModeSelectedValue;
      /// <summary>
      /// Job-report flags, written as "T"/"F" by SaveValuesToReg. The image-mode value above them
      /// is stored by the name returned from Value.ToString().
      /// </summary>
      private TParaBase.ChkProp FJobSQLInformation;
      private TParaBase.ChkProp FJobSQLUserComment;
      private TParaBase.ChkProp FJobOriginalSQLText;
      private TParaBase.ChkProp FJobOriginalSQLPlan;
      private TParaBase.ChkProp FJobOriginalSQLConverted;
      private TParaBase.ChkProp FJobBestAlternativeSQLText;
      private TParaBase.ChkProp FJobBestAlternativeSQLPlan;

      // Resolution Report

      private TParaBase.ChkProp FResolutionReportSummary;
      /// <summary>
      /// Resolution-report flags have getters only, so callers change state through the ChkProp's
      /// Value; they reach storage only through SaveResolutionReportToReg.
      /// </summary>
      private TParaBase.ChkProp FResolutionReportComparisonGraph;
      private TParaBase.ChkProp FResolutionReportOriSQL;
      private TParaBase.ChkProp FResolutionReportBestSQL;
      private TParaBase.ChkProp FResolutionReportSessionInfo;
      private TParaBase.ChkProp FResolutionReportScenarioList;
      private TParaBase.ChkProp FResolutionReportSQLText;
      private TParaBase.ChkProp FResolutionReportExecutionPlan;
      private TParaBase.ChkProp FResolutionReportExecutionStatistic;
      private TParaBase.ChkProp FResolutionReportOtherScenario;

      /// <summary>
      /// Stored under Resolution_Report_Execution_Statistic_Comparison, a key separate from the
      /// plain execution-statistic flag.
      /// </summary>
      private TParaBase.ChkProp FResolutionReportExStatisticsComparison;

      /// <summary>
      /// Both generic radio values are stored by name via Value.ToString() at the end of
      /// SaveResolutionReportToReg.
      /// </summary>
      private TParaBase.RadProp_Generic<TPlanScenarioListMode> FResolutionReportScenarioListMode;
      private TParaBase.RadProp_Generic<TPlanImageMode> FResolutionReportImageModeSelectedValue;

      // Comparison
      private TParaBase.RadProp_Generic<TComparisonSytle> FScenarioComparisonViewStyle;
      /// <summary>
      /// The baseline view style is kept apart from the main one. SaveComparisonViewStyleToReg only
      /// writes it when its value is one of the _Baseline styles or None.
      /// </summary>
      private TParaBase.RadProp_Generic<TComparisonSytle> FScenarioComparisonViewStyle_Baseline;
      private TParaBase.RadProp_Generic<TStatisticDisplayStyle> FComparisonShowGraph;
      /// <summary>
      /// Written immediately as "T"/"F" by the ComparisonFreezeRows setter when it changes.
      /// </summary>
      private Boolean FComparisonFreezeRows;
      private TParaBase.RadProp_Generic<TStatisticDisplayStyle> FSQLDetailShowGraph;
      #endregion

      #region "External interface"

      /// <summary>
      /// The getter hands out the live object, so changes to its Value are seen by
      /// SaveComparisonViewStyleToReg without using the setter.
      /// </summary>
      public TParaBase.RadProp_Generic<TComparisonSytle> ScenarioComparisonViewStyle
      {
         get { return FScenarioComparisonViewStyle; }
         // Only swaps the reference when != reports a difference and writes nothing; call
         // SaveComparisonViewStyleToReg to store the choice.
         set { if (FScenarioComparisonViewStyle != value) { FScenarioComparisonViewStyle = value; } }
      }
      public TParaBase.RadProp_Generic<TComparisonSytle> ScenarioComparisonViewStyle_Baseline
      {
         get { return FScenarioComparisonViewStyle_Baseline; }
         set { if (FScenarioComparisonViewStyle_Baseline != value) { FScenarioComparisonViewStyle_Baseline = value; } }
      }

      /// <summary>
      /// Matches the text of each style's Value against fixed TComparisonSytle names and writes the
      /// matched name. For example, a Value whose text is "PlanOnlyTopToBottom" takes the fourth
      /// branch and stores "PlanOnlyTopToBottom" under Scenario_Comparison_View_Style.
      /// </summary>
      public void SaveComparisonViewStyleToReg()
      {
         // Comparison is by ToString() text, so only the seven names listed in this chain are
         // written. A main style holding any other member, such as a _Baseline one, writes nothing
         // and the stored value stays as it was.
         if (FScenarioComparisonViewStyle.Value.ToString() == TComparisonSytle.SQLAndPlanLeftToRight.ToString())
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Scenario_Comparison_View_Style, TComparisonSytle.SQLAndPlanLeftToRight.ToString());
         }
         else if (FScenarioComparisonViewStyle.Value.ToString() == TComparisonSytle.SQLAndPlanTopToBottom.ToString())
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Scenario_Comparison_View_Style, TComparisonSytle.SQLAndPlanTopToBottom.ToString());
         }
         else if (FScenarioComparisonViewStyle.Value.ToString() == TComparisonSytle.PlanOnlyLeftToRight.ToString())
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Scenario_Comparison_View_Style, TComparisonSytle.PlanOnlyLeftToRight.ToString());
         }
         else if (FScenarioComparisonViewStyle.Value.ToString() == TComparisonSytle.PlanOnlyTopToBottom.ToString())
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Scenario_Comparison_View_Style, TComparisonSytle.PlanOnlyTopToBottom.ToString());
         }
         else if (FScenarioComparisonViewStyle.Value.ToString() == TComparisonSytle.SQLOnlyLeftToRight.ToString())
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Scenario_Comparison_View_Style, TComparisonSytle.SQLOnlyLeftToRight.ToString());
         }
         else if (FScenarioComparisonViewStyle.Value.ToString() == TComparisonSytle.SQLOnlyTopToBottom.ToString())
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Scenario_Comparison_View_Style, TComparisonSytle.SQLOnlyTopToBottom.ToString());
         }
         else if (FScenarioComparisonViewStyle.Value.ToString() == TComparisonSytle.None.ToString())
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Scenario_Comparison_View_Style, TComparisonSytle.None.ToString());
         }

         // The baseline chain accepts only the four _Baseline members and None. A baseline field
         // holding a non-baseline style writes nothing to Scenario_Comparison_View_Style_Baseline.
         if (FScenarioComparisonViewStyle_Baseline.Value.ToString() == TComparisonSytle.SQLAndPlanLeftToRight_Baseline.ToString())
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Scenario_Comparison_View_Style_Baseline, TComparisonSytle.SQLAndPlanLeftToRight_Baseline.ToString());
         }
         else if (FScenarioComparisonViewStyle_Baseline.Value.ToString() == TComparisonSytle.SQLAndPlanTopToBottom_Baseline.ToString())
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Scenario_Comparison_View_Style_Baseline, TComparisonSytle.SQLAndPlanTopToBottom_Baseline.ToString());
         }
         else if (FScenarioComparisonViewStyle_Baseline.Value.ToString() == TComparisonSytle.PlanOnlyLeftToRight_Baseline.ToString())
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Scenario_Comparison_View_Style_Baseline, TComparisonSytle.PlanOnlyLeftToRight_Baseline.ToString());
         }
         else if (FScenarioComparisonViewStyle_Baseline.Value.ToString() == TComparisonSytle.PlanOnlyTopToBottom_Baseline.ToString())
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Scenario_Comparison_View_Style_Baseline, TComparisonSytle.PlanOnlyTopToBottom_Baseline.ToString());
         }
         else if (FScenarioComparisonViewStyle_Baseline.Value.ToString() == TComparisonSytle.None.ToString())
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Scenario_Comparison_View_Style_Baseline, TComparisonSytle.None.ToString());
         }
      }

      /// <summary>
      /// The live display-style object for the comparison view; the getter and setter never write,
      /// and SaveComparisonShowGraphToReg does the storing.
      /// </summary>
      public TParaBase.RadProp_Generic<TStatisticDisplayStyle> ComparisonShowGraph
      {
         get { return FComparisonShowGraph; }
         set { if (FComparisonShowGraph != value) { FComparisonShowGraph = value; } }
      }

      /// <summary>
      /// Stores the name of the selected statistic display style under
      /// Scenario_Comparison_Show_Graph when it is one of the six members tested. For example,
      /// TextInGraphs reaches the fifth branch and stores "TextInGraphs"; any other value writes
      /// nothing.
      /// </summary>
      public void SaveComparisonShowGraphToReg()
      {
         if (FComparisonShowGraph.Value.ToString() == TStatisticDisplayStyle.TextBeforeGraphs.ToString())
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Scenario_Comparison_Show_Graph, TStatisticDisplayStyle.TextBeforeGraphs.ToString());
         }
         else if (FComparisonShowGraph.Value.ToString() == TStatisticDisplayStyle.OnlyBestSQLCriterial.ToString())
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Scenario_Comparison_Show_Graph, TStatisticDisplayStyle.OnlyBestSQLCriterial.ToString());
         }
         else if (FComparisonShowGraph.Value.ToString() == TStatisticDisplayStyle.Text.ToString())
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Scenario_Comparison_Show_Graph, TStatisticDisplayStyle.Text.ToString());
         }
         else if (FComparisonShowGraph.Value.ToString() == TStatisticDisplayStyle.Graphs.ToString())
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Scenario_Comparison_Show_Graph, TStatisticDisplayStyle.Graphs.ToString());
         }
         else if (FComparisonShowGraph.Value.ToString() == TStatisticDisplayStyle.TextInGraphs.ToString())
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Scenario_Comparison_Show_Graph, TStatisticDisplayStyle.TextInGraphs.ToString());
         }
         else if (FComparisonShowGraph.Value.ToString() == TStatisticDisplayStyle.TextAfterGraphs.ToString())
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Scenario_Comparison_Show_Graph, TStatisticDisplayStyle.TextAfterGraphs.ToString());
         }
      }

      /// <summary>
      /// Stored as "T"/"F" under Comparison_Freeze_Rows, and only when the value actually changes,
      /// so assigning the current value causes no write.
      /// </summary>
      public Boolean ComparisonFreezeRows
      {
         get { return FComparisonFreezeRows; }
         set
         {
            if (FComparisonFreezeRows != value)
            {
               FComparisonFreezeRows = value;
               TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Comparison_Freeze_Rows, FComparisonFreezeRows ? "T" : "F");
            }
         }
      }

      /// <summary>
      /// Reads the stored text back as a LabMode. Only the exact text "Baseline" gives
      /// LabMode.Baseline; null, empty or any other text falls back to LabMode.Rewrite.
      /// </summary>
      public LabMode DefaultCreateTuningSessionMode
      {
         get
         {
            // A case-sensitive string switch, so "baseline" in lower case also yields Rewrite.
            switch (FDefaultCreateTuningSessionMode)
            {
               case "Baseline":
                  return LabMode.Baseline;
            }

            return LabMode.Rewrite;
         }
         set
         {
            // The new mode is converted with LabXML.LabModeToText and compared as text. The
            // parameter is written only if that text differs from what is held, so setting the
            // current mode does no write.
            if (FDefaultCreateTuningSessionMode != LabXML.LabModeToText(value))
            {
               FDefaultCreateTuningSessionMode = LabXML.LabModeToText(value);
               TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Default_Create_Tuning_Session_Mode, FDefaultCreateTuningSessionMode);
            }
         }
      }

      /// <summary>
      /// Parses the held text on every read; see the field for the text it accepts.
      /// </summary>
      public Boolean DefaultDoNotShowLandingPage
      {
         get
         {
            return Boolean.Parse(FDefaultDoNotShowLandingPage);
         }
         set
         {
            // Compares against bool.ToString(), which gives "True" or "False". The same text is
            // stored and later parsed by the getter, so a value set through this setter always
            // parses.
            if (FDefaultDoNotShowLandingPage != value.ToString())
            {
               FDefaultDoNotShowLandingPage = value.ToString();
               TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Default_Do_Not_Show_Landing_Page, FDefaultDoNotShowLandingPage);
            }
         }
      }

      /// <summary>
      /// Live object for the SQL detail view's statistic display; saved only by
      /// SaveSQLDetailShowGraphToReg.
      /// </summary>
      public TParaBase.RadProp_Generic<TStatisticDisplayStyle> SQLDetailShowGraph
      {
         get { return FSQLDetailShowGraph; }
         set { if (FSQLDetailShowGraph != value) { FSQLDetailShowGraph = value; } }
      }

      /// <summary>
      /// Same matching as SaveComparisonShowGraphToReg but under Scenario_SQL_Detail_Show_Graph.
      /// The branch order differs, which has no effect because each test is an exact text match.
      /// </summary>
      public void SaveSQLDetailShowGraphToReg()
      {
         if (FSQLDetailShowGraph.Value.ToString() == TStatisticDisplayStyle.OnlyBestSQLCriterial.ToString())
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Scenario_SQL_Detail_Show_Graph, TStatisticDisplayStyle.OnlyBestSQLCriterial.ToString());
         }
         else if (FSQLDetailShowGraph.Value.ToString() == TStatisticDisplayStyle.Text.ToString())
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Scenario_SQL_Detail_Show_Graph, TStatisticDisplayStyle.Text.ToString());
         }
         else if (FSQLDetailShowGraph.Value.ToString() == TStatisticDisplayStyle.Graphs.ToString())
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Scenario_SQL_Detail_Show_Graph, TStatisticDisplayStyle.Graphs.ToString());
         }
         else if (FSQLDetailShowGraph.Value.ToString() == TStatisticDisplayStyle.TextBeforeGraphs.ToString())
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Scenario_SQL_Detail_Show_Graph, TStatisticDisplayStyle.TextBeforeGraphs.ToString());
         }
         else if (FSQLDetailShowGraph.Value.ToString() == TStatisticDisplayStyle.TextInGraphs.ToString())
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Scenario_SQL_Detail_Show_Graph, TStatisticDisplayStyle.TextInGraphs.ToString());
         }
         else if (FSQLDetailShowGraph.Value.ToString() == TStatisticDisplayStyle.TextAfterGraphs.ToString())
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Scenario_SQL_Detail_Show_Graph, TStatisticDisplayStyle.TextAfterGraphs.ToString());
         }
      }
      /// <summary>
      /// Returns the fixed ".jbd" extension for job definition files.
      /// </summary>
      public String JobDefFileExt
      {
         get { return cJobDefFileExt; }
      }

      /// <summary>
      /// Returns the fixed ".spf" extension for spool files.
      /// </summary>
      public String SpoolFileExt
      {
         get { return cSpoolFileExt; }
      }

      /// <summary>
      /// Stored as "T"/"F" under Show_Create_Session_Desc, written only on a real change.
      /// </summary>
      public Boolean ShowCreateSessionDesc
      {
         get
         {
            return FShowCreateSessionDesc;
         }
         set
         {
            if (FShowCreateSessionDesc != value)
            {
               FShowCreateSessionDesc = value;
               TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Show_Create_Session_Desc, FShowCreateSessionDesc ? "T" : "F");
            }
         }
      }

      /// <summary>
      /// Stored as "T"/"F" under Show_Add_Job_Desc, written only on a real change.
      /// </summary>
      public Boolean ShowAddJobDesc
      {
         get
         {
            return FShowAddJobDesc;
         }
         set
         {
            if (FShowAddJobDesc != value)
            {
               FShowAddJobDesc = value;
               TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Show_Add_Job_Desc, FShowAddJobDesc ? "T" : "F");
            }
         }
      }

      /// <summary>
      /// Not held here; each read asks TParaComm.Instance, so it always reflects that object's
      /// current setting.
      /// </summary>
      public String QueueDataDirectory
      {
         get { return TParaComm.Instance.QueueDataDirectory; }
      }

      /// <summary>
      /// Getter only; the scan flag is changed through the ChkProp's Value and stored by
      /// SaveValuesToReg.
      /// </summary>
      public TParaBase.ChkProp ScanJob
      {
         get { return FScanJob; }
      }

      /// <summary>
      /// Writes every setting of the job-optimization, SQL-type, rank, summary and job-report
      /// groups, then calls SaveExecutionMethodToReg and SaveRetrievalMethodToReg. Flags are
      /// written on every call whether or not they changed; radio groups write only when their text
      /// matches a known option.
      /// </summary>
      public void SaveValuesToReg()
      {
         // Scan when Job Added
         if (FScanJob.Value)
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Scan_When_Job_Added, "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Scan_When_Job_Added, "F");
         }


         // Each numeric write sits in its own try with an empty catch, so an exception from
         // reading Value or writing the parameter skips only that one key and the rest of the save
         // goes on.
         try
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Number_of_SQL_alternatives_to_select_as_the_representatives, 
               FRepNumber.Value.ToString());
         }
         catch (Exception)
         {
         }

         try
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Plain_Text_Elapsed_time_goes_faster_by,
               FByPercentage.Value.ToString());
         }
         catch (Exception)
         {
         }

         try
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Minimum_alternatives_executed,
               FMinExecute.Value.ToString());
         }
         catch (Exception)
         {
         }

         try
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Maximum_alternatives_executed,
               FMaxExecute.Value.ToString());
         }
         catch (Exception)
         {
         }

         try
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Terminate_execution_if_time_exceed_seconds,
               FExecutionExceedSecond.Value.ToString());
         }
         catch (Exception)
         {
         }

         try
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Number_of_alternatives_with_lowest_cost,
               FLowestCost.Value.ToString());
         }
         catch (Exception)
         {
         }

         try
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Less_than_the_original_SQL_by_percentage,
               FLessPercentage.Value.ToString());
         }
         catch (Exception)
         {
         }

         try
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Less_than_the_original_SQL_by_N_times,
               FLessNTimes.Value.ToString());
         }
         catch (Exception)
         {
         }

         // Execute Criteria

         if (FExecuteAlternatives.Value == ExecuteSQLCrit.ByPrecentage.ToString())
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Execute_SQL_Criteria_By_Percentage, ExecuteSQLCrit.ByPrecentage.ToString());
         }
         else if (FExecuteAlternatives.Value == ExecuteSQLCrit.ByLowestCost.ToString())
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Execute_SQL_Criteria_By_Lowest_Cost, ExecuteSQLCrit.ByLowestCost.ToString());
         }
         else if (FExecuteAlternatives.Value == ExecuteSQLCrit.LessOriginal.ToString())
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Execute_SQL_Criteria_Less_Original, ExecuteSQLCrit.LessOriginal.ToString());
         }
         else if (FExecuteAlternatives.Value == ExecuteSQLCrit.LessAverage.ToString())
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Execute_SQL_Criteria_Less_Average, ExecuteSQLCrit.LessAverage.ToString());
         }
         else if (FExecuteAlternatives.Value == ExecuteSQLCrit.LessPrecentage.ToString())
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Execute_SQL_Criteria_Less_Percentage, ExecuteSQLCrit.LessPrecentage.ToString());
         }
         else if (FExecuteAlternatives.Value == ExecuteSQLCrit.LessNTimes.ToString())
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Execute_SQL_Criteria_Less_N_Times, ExecuteSQLCrit.LessNTimes.ToString());
         }
         else if (FExecuteAlternatives.Value == ExecuteSQLCrit.ExcuteAll.ToString())
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Execute_SQL_Criteria_Execute_All, ExecuteSQLCrit.ExcuteAll.ToString());
         }

         // Terminate Criteria

         if (FTerminateExecution.Value == "FasterSQL")
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Terminate_SQL_Criteria_Faster_SQL, "FasterSQL");
         }
         else if (FTerminateExecution.Value == "OriginalSQL")
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Terminate_SQL_Criteria_Original_SQL, "OriginalSQL");
         }
         else if (FTerminateExecution.Value == "UserDefined")
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Terminate_SQL_Criteria_User_Defined, "UserDefined");
         }

         // SQL to Optimize
         if (FSQLToOptProblematic.Value)
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.SQL_to_Optimize_Problematic, "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.SQL_to_Optimize_Problematic, "F");
         }

         if (FSQLToOptComplex.Value)
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.SQL_to_Optimize_Complex, "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.SQL_to_Optimize_Complex, "F");
         }

         if (FSQLToOptSimple.Value)
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.SQL_to_Optimize_Simple, "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.SQL_to_Optimize_Simple, "F");
         }

         // Execute SQL Types
         if (FExecuteTypesSelect.Value)
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Execute_SQL_Types_Select, "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Execute_SQL_Types_Select, "F");
         }

         if (FExecuteTypesInsert.Value)
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Execute_SQL_Types_Insert, "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Execute_SQL_Types_Insert, "F");
         }

         if (FExecuteTypesUpdate.Value)
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Execute_SQL_Types_Update, "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Execute_SQL_Types_Update, "F");
         }

         if (FExecuteTypesDelete.Value)
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Execute_SQL_Types_Delete, "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Execute_SQL_Types_Delete, "F");
         }

         if (FExecuteTypesMerge.Value)
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Execute_SQL_Types_Merge, "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Execute_SQL_Types_Merge, "F");
         }

         //Bind Capture
         TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Bind_Auto_Capture, FBindAutoCapture ? "T" : "F");

         //Rank Criteria

         if (FBestAlternative.Value == "Elapsed")
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Best_Alternative_Selected_Elapsed, "Elapsed");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Best_Alternative_Selected_Response, "Response");
         }

         //Summary Report
         if (FOverallImprovement.Value)
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Summary_Report_Overall_Improvement, "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Summary_Report_Overall_Improvement, "F");
         }

         if (FNumberofSQLsImproved.Value)
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Summary_Report_Number_of_SQLs_Improved, "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Summary_Report_Number_of_SQLs_Improved, "F");
         }

         if (FNumberofJobsImproved.Value)
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Summary_Report_Number_of_Jobs_Improved, "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Summary_Report_Number_of_Jobs_Improved, "F");
         }

         if (FJobsSummary.Value)
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Summary_Report_Jobs_Summary, "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Summary_Report_Jobs_Summary, "F");
         }

         if (FTop10JobsList.Value)
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Summary_Report_Top_10_Jobs_List, "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Summary_Report_Top_10_Jobs_List, "F");
         }

         if (FAllJobsDetails.Value)
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Summary_Report_All_Jobs_Details, "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Summary_Report_All_Jobs_Details, "F");
         }

         if (FGroupInfo.Value)
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Summary_Report_Group_Info, "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Summary_Report_Group_Info, "F");
         }

         if (FJobOptmizationStatus.Value)
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Summary_Report_Job_Optimization_Status, "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Summary_Report_Job_Optimization_Status, "F");
         }

         //Job Report
         TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Job_Report_Image_Mode_Selected_Value, FJobSQLImageModeSelectedValue.Value.ToString());

         // The job-report flags follow the image mode written just above, which is stored as the
         // text of its Value.
         if (FJobSQLInformation.Value)
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Job_Report_SQL_Information, "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Job_Report_SQL_Information, "F");
         }

         if (FJobSQLUserComment.Value)
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Job_Report_SQL_User_Comment, "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Job_Report_SQL_User_Comment, "F");
         }

         if (FJobOriginalSQLText.Value)
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Job_Report_Original_SQL_Text, "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Job_Report_Original_SQL_Text, "F");
         }

         if (FJobOriginalSQLPlan.Value)
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Job_Report_Original_SQL_Plan, "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Job_Report_Original_SQL_Plan, "F");
         }

         if (FJobOriginalSQLConverted.Value)
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Job_Report_Original_Converted_SQL, "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Job_Report_Original_Converted_SQL, "F");
         }

         if (FJobBestAlternativeSQLText.Value)
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Job_Report_Best_Alternative_SQL_Text, "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Job_Report_Best_Alternative_SQL_Text, "F");
         }

         if (FJobBestAlternativeSQLPlan.Value)
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Job_Report_Best_Alternative_SQL_Plan, "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Job_Report_Best_Alternative_SQL_Plan, "F");
         }

         // Written on every call without a change check; whatever text FUserDefinedTime holds,
         // including null, is passed on as is.
         TConnectionManager.SetParameterValue(TParaBase.ParameterKey.User_Defined_Alternative_Elapsed_Time, FUserDefinedTime);

         // Execution-method settings are written before runtime settings; both methods are public,
         // so a dialog can also save either group alone.
         SaveExecutionMethodToReg();

         SaveRetrievalMethodToReg();
      }

      /// <summary>
      /// Stores the FExecuteRuntime choice and the FExeTwiceTime text. The choice goes under the
      /// key for that option, and only when the text matches one of the four ExecuteRuntimeOptions
      /// names.
      /// </summary>
      public void SaveRetrievalMethodToReg()
      {
         // For example, Value "AllSQLTwice" stores "AllSQLTwice" under
         // Execution_Method_Executing_Runtime_All_SQL_Twice; the other three runtime keys are left
         // as they were.
         if (FExecuteRuntime.Value == "TwiceWithUDTime")
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Execution_Method_Executing_Runtime_Twice_With_UD_Time,
               "TwiceWithUDTime");
         }
         else if (FExecuteRuntime.Value == "Original")
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Execution_Method_Executing_Runtime_Original, "Original");
         }
         else if (FExecuteRuntime.Value == "AllSQLTwice")
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Execution_Method_Executing_Runtime_All_SQL_Twice,
               "AllSQLTwice");
         }
         else if (FExecuteRuntime.Value == "AllSQLOnce")
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Execution_Method_Executing_Runtime_All_SQL_Once,
               "AllSQLOnce");
         }

         // Written whatever runtime option is selected, or even if none matched.
         TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Execution_Method_Executing_Execute_Twice_Timer,
            FExeTwiceTime);
      }

      /// <summary>
      /// Writes the row-retrieval settings. This method is also called at the end of
      /// SaveValuesToReg, so callers that run SaveValuesToReg need not call it again.
      /// </summary>
      public void SaveExecutionMethodToReg()
      {
         // The RadProp's Value text is stored directly, with no check against a list of options.
         TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Row_Retrieval, FRowRetrieval.Value);

         if (FLimitRowsRetrieved.Value)
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Limit_Rows_Retrieved, "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Limit_Rows_Retrieved, "F");
         }

         // The two numeric values are guarded separately; a failing limit value does not stop the
         // rows-per-transfer value from being written.
         try
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Limit_Rows_Retrieved_Value,
               FLimitRowsValue.Value.ToString());
         }
         catch (Exception)
         {
         }

         try
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Number_of_Rows_Returned_in_a_Net_Transfer,
               FNumberOfRowsReturned.Value.ToString());
         }
         catch (Exception)
         {
         }
      }

      /// <summary>
      /// Writes the send-to options that SaveValuesToReg does not cover. The three "included" flags
      /// and the two TopN choices become "T"/"F", and the two counts go through try/catch.
      /// </summary>
      public void SaveSendToBenchmarkFactoryToReg()
      {
         // SQL Criteria

         if (FOriginalSQL.Value)
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.SendToBF_Original_SQL_Included, "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.SendToBF_Original_SQL_Included, "F");
         }

         if (FUserDefinedSQL.Value)
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.SendToBF_User_Defined_SQL_Included, "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.SendToBF_User_Defined_SQL_Included, "F");
         }

         if (FElapsedTimeSQL.Value)
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.SendToBF_Elapsed_Time_SQL_Included, "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.SendToBF_Elapsed_Time_SQL_Included, "F");
         }

         // TopN is tested by text. For example, Value "TopN" stores "T", while "All" or any
         // unknown text stores "F".
         if (FElapsedTime.Value == TotalElapsedTimeSQLCrit.TopN.ToString())
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.SendToBF_Total_Elapsed_Time, "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.SendToBF_Total_Elapsed_Time, "F");
         }

         // The count is stored even when the choice above is All, so an earlier TopN count
         // survives a switch to All.
         try
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.SendToBF_Number_of_Best_Elapsed_Time_SQL,
               FNumberOfElapsedTime.Value.ToString());
         }
         catch (Exception)
         {
         }

         if (FResponseTimeSQL.Value)
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.SendToBF_Response_Time_SQL_Included, "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.SendToBF_Response_Time_SQL_Included, "F");
         }

         // Same text test as for elapsed time, applied to FResponseTime and written under
         // SendToBF_First_Row_Elapsed_Time.
         if (FResponseTime.Value == FirstRowElapsedTimeSQLCrit.TopN.ToString())
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.SendToBF_First_Row_Elapsed_Time, "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.SendToBF_First_Row_Elapsed_Time, "F");
         }

         try
         {
            // Stored under SendToBF_Number_of_Best_Response_Time_SQL_In_Lab; any exception is
            // discarded as with the other counts.
            TConnectionManager.SetParameterValue(
               TParaBase.ParameterKey.SendToBF_Number_of_Best_Response_Time_SQL_In_Lab,
               FNumberOfResponseTime.Value.ToString());
         }
         catch (Exception)
         {
         }
      }
      /// <summary>
      /// The numeric criteria are exposed by getter only, apart from ExecutionExceedSecond. Callers
      /// change their Value, and SaveValuesToReg writes them.
      /// </summary>
      public TParaBase.SpeProp RepNumber
      {
         get { return FRepNumber; }
      }

      public TParaBase.SpeProp ExecuteByPercentage
      {
         get { return FByPercentage; }
      }

      public TParaBase.SpeProp MinExecute
      {
         get { return FMinExecute; }
      }

      public TParaBase.SpeProp ExecutionExceedSecond
      {
         get { return FExecutionExceedSecond; }
         // Replaces the whole SpeProp when != reports a difference; nothing is written until
         // SaveValuesToReg.
         set { if (FExecutionExceedSecond != value) { FExecutionExceedSecond = value; } }
      }

      public TParaBase.SpeProp MaxExecute
      {
         get { return FMaxExecute; }
      }

      public TParaBase.SpeProp LowestCost
      {
         get { return FLowestCost; }
      }

      public TParaBase.SpeProp LessPercentage
      {
         get { return FLessPercentage; }
      }

      public TParaBase.SpeProp LessNTimes
      {
         get { return FLessNTimes; }
      }

      /// <summary>
      /// Returns the live criterion radio; its Value text must equal an ExecuteSQLCrit name for
      /// SaveValuesToReg to store anything.
      /// </summary>
      public TParaBase.RadProp ExecuteAlternative
      {
         get { return FExecuteAlternatives; }
      }

      /// <summary>
      /// Its Value text must be "FasterSQL", "OriginalSQL" or "UserDefined" to be stored by
      /// SaveValuesToReg.
      /// </summary>
      public TParaBase.RadProp TerminateExecution
      {
         get { return FTerminateExecution; }
      }

      /// <summary>
      /// Its Value text must equal one of the ExecuteRuntimeOptions names to be stored by
      /// SaveRetrievalMethodToReg.
      /// </summary>
      public TParaBase.RadProp ExecuteRuntime
      {
         get { return FExecuteRuntime; }
      }

      /// <summary>
      /// The SQL-to-optimize flags have getters only and are saved as "T"/"F" by SaveValuesToReg.
      /// </summary>
      public TParaBase.ChkProp SQLToOptProblematic
      {
         get { return FSQLToOptProblematic; }
      }

      public TParaBase.ChkProp SQLToOptComplex
      {
         get { return FSQLToOptComplex; }
      }

      public TParaBase.ChkProp SQLToOptSimple
      {
         get { return FSQLToOptSimple; }
      }

      public TParaBase.ChkProp ExecuteTypesSelect
      {
         get { return FExecuteTypesSelect; }
         // Reference swap only; the selected state reaches storage through SaveValuesToReg.
         set { if (FExecuteTypesSelect != value) { FExecuteTypesSelect = value; } }
      }

      public TParaBase.ChkProp ExecuteTypesInsert
      {
         get { return FExecuteTypesInsert; }
         set { if (FExecuteTypesInsert != value) { FExecuteTypesInsert = value; } }
      }

      public TParaBase.ChkProp ExecuteTypesUpdate
      {
         get { return FExecuteTypesUpdate; }
         set { if (FExecuteTypesUpdate != value) { FExecuteTypesUpdate = value; } }
      }

      public TParaBase.ChkProp ExecuteTypesDelete
      {
         get { return FExecuteTypesDelete; }
         set { if (FExecuteTypesDelete != value) { FExecuteTypesDelete = value; } }
      }

      public TParaBase.ChkProp ExecuteTypesMerge
      {
         get { return FExecuteTypesMerge; }
         set { if (FExecuteTypesMerge != value) { FExecuteTypesMerge = value; } }
      }

      /// <summary>
      /// Written at once on a real change, and also written again on each SaveValuesToReg call,
      /// both as "T"/"F" under Bind_Auto_Capture.
      /// </summary>
      public Boolean BindAutoCapture
      {
         get { return FBindAutoCapture; }
         set
         {
            if (FBindAutoCapture != value)
            {
               FBindAutoCapture = value;
               TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Bind_Auto_Capture, value ? "T" : "F");
            }
         }
      }

      /// <summary>
      /// Written at once on a real change only; no Save method writes it.
      /// </summary>
      public Boolean ShowBindAutoCaptureIntro
      {
         get { return FShowBindAutoCaptureIntro; }
         set
         {
            if (FShowBindAutoCaptureIntro != value)
            {
               FShowBindAutoCaptureIntro = value;
               TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Show_Bind_Auto_Capture_Intro, FShowBindAutoCaptureIntro ? "T" : "F");
            }
         }
      }
      /// <summary>
      /// SaveValuesToReg treats "Elapsed" as one choice and every other Value as the response-time
      /// choice.
      /// </summary>
      public TParaBase.RadProp BestAlternative
      {
         get { return FBestAlternative; }
      }

      public TParaBase.RadProp RowRetrieval
      {
         get { return FRowRetrieval; }
         // The setters in this group replace the objects without writing; SaveExecutionMethodToReg
         // stores their current values.
         set { if (FRowRetrieval != value) { FRowRetrieval = value; } }
      }

      public TParaBase.ChkProp LimitRowsRetrieved
      {
         get { return FLimitRowsRetrieved; }
         set { if (FLimitRowsRetrieved != value) { FLimitRowsRetrieved = value; } }
      }

      public TParaBase.SpeProp LimitRowsValue
      {
         get { return FLimitRowsValue; }
         set { if (FLimitRowsValue != value) { FLimitRowsValue = value; } }
      }

      public TParaBase.SpeProp NumberOfRowsReturned
      {
         get { return FNumberOfRowsReturned; }
         set { if (FNumberOfRowsReturned != value) { FNumberOfRowsReturned = value; } }
      }

      public String UserDefinedTime
      {
         get { return FUserDefinedTime; }
         // Only held here; SaveValuesToReg writes it under User_Defined_Alternative_Elapsed_Time.
         set { if (FUserDefinedTime != value) { FUserDefinedTime = value; } }
      }

      public String ExeTwiceTime
      {
         get { return FExeTwiceTime; }
         // Only held here; SaveRetrievalMethodToReg writes it under
         // Execution_Method_Executing_Execute_Twice_Timer.
         set { if (FExeTwiceTime != value) { FExeTwiceTime = value; } }
      }

      /// <summary>
      /// Getter only; this class offers no way to change the value.
      /// </summary>
      public String UserDefinedTimerInterval
      {
         get { return FUserDefinedTimerInterval; }
      }

      public TParaBase.ChkProp OverallImprovement
      {
         get { return FOverallImprovement; }
         // The summary-report setters swap objects without writing; SaveValuesToReg stores each as
         // "T"/"F".
         set { if (FOverallImprovement != value) { FOverallImprovement = value; } }
      }

      public TParaBase.ChkProp NumberofSQLsImproved
      {
         get { return FNumberofSQLsImproved; }
         set { if (FNumberofSQLsImproved != value) { FNumberofSQLsImproved = value; } }
      }

      public TParaBase.ChkProp NumberofJobsImproved
      {
         get { return FNumberofJobsImproved; }
         set { if (FNumberofJobsImproved != value) { FNumberofJobsImproved = value; } }
      }

      public TParaBase.ChkProp JobsSummary
      {
         get { return FJobsSummary; }
         set { if (FJobsSummary != value) { FJobsSummary = value; } }
      }

      public TParaBase.ChkProp Top10JobsList
      {
         get { return FTop10JobsList; }
         set { if (FTop10JobsList != value) { FTop10JobsList = value; } }
      }

      public TParaBase.ChkProp AllJobsDetails
      {
         get { return FAllJobsDetails; }
         set { if (FAllJobsDetails != value) { FAllJobsDetails = value; } }
      }

      public TParaBase.ChkProp GroupInfo
      {
         get { return FGroupInfo; }
         set { if (FGroupInfo != value) { FGroupInfo = value; } }
      }

      public TParaBase.ChkProp JobOptmizationStatus
      {
         get { return FJobOptmizationStatus; }
         set { if (FJobOptmizationStatus != value) { FJobOptmizationStatus = value; } }
      }

      public TParaBase.ChkProp OriginalSQL
      {
         get { return FOriginalSQL; }
         // These setters swap objects without writing; SaveSendToBenchmarkFactoryToReg is the only
         // writer for this group.
         set { if (FOriginalSQL != value) { FOriginalSQL = value; } }
      }

      public TParaBase.ChkProp UserDefinedSQL
      {
         get { return FUserDefinedSQL; }
         set { if (FUserDefinedSQL != value) { FUserDefinedSQL = value; } }
      }

      public TParaBase.ChkProp ElapsedTimeSQL
      {
         get { return FElapsedTimeSQL; }
         set { if (FElapsedTimeSQL != value) { FElapsedTimeSQL = value; } }
      }

      public TParaBase.RadProp ElapsedTime
      {
         get { return FElapsedTime; }
         // The replacement's Value text is later compared with "TopN" to decide between "T" and
         // "F".
         set { if (FElapsedTime != value) { FElapsedTime = value; } }
      }

      public TParaBase.SpeProp NumberOfElapsedTime
      {
         get { return FNumberOfElapsedTime; }
         set { if (FNumberOfElapsedTime != value) { FNumberOfElapsedTime = value; } }
      }

      public TParaBase.ChkProp ResponseTimeSQL
      {
         get { return FResponseTimeSQL; }
         set { if (FResponseTimeSQL != value) { FResponseTimeSQL = value; } }
      }

      public TParaBase.RadProp ResponseTime
      {
         get { return FResponseTime; }
         set { if (FResponseTime != value) { FResponseTime = value; } }
      }

      public TParaBase.SpeProp NumberOfResponseTime
      {
         get { return FNumberOfResponseTime; }
         set { if (FNumberOfResponseTime != value) { FNumberOfResponseTime = value; } }
      }

      public TParaBase.RadProp_Generic <TPlanImageMode> JobSQLImageModeSelectedValue
      {
         get { return FJobSQLImageModeSelectedValue; }
         // Unlike most setters here, the job-report setters assign without a != check; assigning
         // the same object again has no effect.
         set { FJobSQLImageModeSelectedValue = value; }
      }

      public TParaBase.ChkProp JobSQLInformation
      {
         get { return FJobSQLInformation; }
         set { FJobSQLInformation = value; }
      }

      public TParaBase.ChkProp JobSQLUserComment
      {
         get { return FJobSQLUserComment; }
         set { FJobSQLUserComment = value; }
      }

      public TParaBase.ChkProp JobOriginalSQLText
      {
         get { return FJobOriginalSQLText; }
         set { FJobOriginalSQLText = value; }
      }

      public TParaBase.ChkProp JobOriginalSQLPlan
      {
         get { return FJobOriginalSQLPlan; }
         set { FJobOriginalSQLPlan = value; }
      }

      public TParaBase.ChkProp JobOriginalSQLConverted
      {
         get { return FJobOriginalSQLConverted; }
         set { FJobOriginalSQLConverted = value; }
      }

      public TParaBase.ChkProp JobBestAlternativeSQLText
      {
         get { return FJobBestAlternativeSQLText; }
         set { FJobBestAlternativeSQLText = value; }
      }

      public TParaBase.ChkProp JobBestAlternativeSQLPlan
      {
         get { return FJobBestAlternativeSQLPlan; }
         set { FJobBestAlternativeSQLPlan = value; }
      }

      /// <summary>
      /// The resolution-report settings have getters only, so callers work through each object's
      /// Value; SaveResolutionReportToReg writes them all.
      /// </summary>
      public TParaBase.ChkProp ResolutionReportSummary
      {
         get { return FResolutionReportSummary; }
      }

      public TParaBase.ChkProp ResolutionReportComparisonGraph
      {
         get { return FResolutionReportComparisonGraph; }
      }

      public TParaBase.ChkProp ResolutionReportOriSQL
      {
         get { return FResolutionReportOriSQL; }
      }

      public TParaBase.ChkProp ResolutionReportBestSQL
      {
         get { return FResolutionReportBestSQL; }
      }

      public TParaBase.ChkProp ResolutionReportSessionInfo
      {
         get { return FResolutionReportSessionInfo; }
      }

      public TParaBase.ChkProp ResolutionReportScenarioList
      {
         get { return FResolutionReportScenarioList; }
      }

      public TParaBase.ChkProp ResolutionReportSQLText
      {
         get { return FResolutionReportSQLText; }
      }

      public TParaBase.ChkProp ResolutionReportExecutionPlan
      {
         get { return FResolutionReportExecutionPlan; }
      }

      public TParaBase.ChkProp ResolutionReportExecutionStatistic
      {
         get { return FResolutionReportExecutionStatistic; }
      }

      public TParaBase.ChkProp ResolutionReportOtherScenario
      {
         get { return FResolutionReportOtherScenario; }
      }

      public TParaBase.ChkProp ResolutionReportExStatisticsComparison
      {
         get { return FResolutionReportExStatisticsComparison; }
      }

      /// <summary>
      /// Returns the live radio; its Value is stored by name at the end of
      /// SaveResolutionReportToReg.
      /// </summary>
      public TParaBase.RadProp_Generic<TPlanScenarioListMode> ResolutionReportScenarioListMode
      {
         get { return FResolutionReportScenarioListMode; }
      }

      public TParaBase.RadProp_Generic<TPlanImageMode> ResolutionReportImageModeSelectedValue
      {
         get { return FResolutionReportImageModeSelectedValue; }
      }

      /// <summary>
      /// Writes all eleven resolution-report flags as "T"/"F" under their own keys on every call,
      /// then the scenario list mode and image mode by name.
      /// </summary>
      public void SaveResolutionReportToReg()
      {
         if (FResolutionReportSummary.Value)
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Resolution_Report_Summary, "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Resolution_Report_Summary, "F");
         }

         if (FResolutionReportComparisonGraph.Value)
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Resolution_Report_Comparison_Graph, "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Resolution_Report_Comparison_Graph, "F");
         }

         if (FResolutionReportOriSQL.Value)
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Resolution_Report_Original_SQL, "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Resolution_Report_Original_SQL, "F");
         }

         if (FResolutionReportBestSQL.Value)
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Resolution_Report_Best_SQL, "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Resolution_Report_Best_SQL, "F");
         }

         if (FResolutionReportSessionInfo.Value)
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Resolution_Report_Session_Info, "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Resolution_Report_Session_Info, "F");
         }

         if (FResolutionReportScenarioList.Value)
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Resolution_Report_Scenario_List, "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Resolution_Report_Scenario_List, "F");
         }

         if (FResolutionReportSQLText.Value)
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Resolution_Report_SQL_Text, "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Resolution_Report_SQL_Text, "F");
         }

         if (FResolutionReportExecutionPlan.Value)
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Resolution_Report_Execution_Plan, "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Resolution_Report_Execution_Plan, "F");
         }

         if (FResolutionReportExecutionStatistic.Value)
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Resolution_Report_Execution_Statistic, "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Resolution_Report_Execution_Statistic, "F");
         }

         if (FResolutionReportOtherScenario.Value)
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Resolution_Report_Other_Scenario, "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Resolution_Report_Other_Scenario, "F");
         }

         // This flag goes under Resolution_Report_Execution_Statistic_Comparison, a key separate
         // from Resolution_Report_Execution_Statistic written just above.
         if (FResolutionReportExStatisticsComparison.Value)
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Resolution_Report_Execution_Statistic_Comparison,
               "T");
         }
         else
         {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Resolution_Report_Execution_Statistic_Comparison,
               "F");
         }

         // Stored as Value.ToString() with no check against a list of options. Whatever text the
         // value gives, such as "AllAlternatives", is what is saved.
         TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Resolution_Report_Scenario_List_Mode,
            FResolutionReportScenarioListMode.Value.ToString());
         TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Resolution_Report_Image_Mode_Selected_Value,
            FResolutionReportImageModeSelectedValue.Value.ToString());
      }
      #endregion
   }
}
