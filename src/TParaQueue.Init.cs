/*
 * Builds the queue settings by reading each setting from the parameter store through
 * TConnectionManager, grouped by the screen it belongs to. Small helpers do the reads. Text and
 * Bool return raw values, and Chk and Rad wrap them for check-box and radio settings. Spe parses a
 * number with its bounds and step, and EnumRad parses an enum member name. Each helper takes the
 * value to use when the store gives nothing usable, so a setting never saved starts from the
 * default written here.
 */
using System;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Queue
{
   /// <summary>
   /// Loads the queue's settings from the parameter store when the single instance is made; a
   /// setting never stored takes its default. The Save*ToReg methods and the writing setters
   /// write them back under the same keys.
   /// </summary>
   public sealed partial class TParaQueue
   {
      /// <summary>
      /// No read here depends on another, so the order of the lines does not change any loaded
      /// value.
      /// </summary>
      private TParaQueue()
      {
         // Job Optimization
         FScanJob = Chk(TParaBase.ParameterKey.Scan_When_Job_Added, true);
         FSQLToOptProblematic = Chk(TParaBase.ParameterKey.SQL_to_Optimize_Problematic, true);
         FSQLToOptComplex = Chk(TParaBase.ParameterKey.SQL_to_Optimize_Complex, true);
         // Of the three kinds of SQL to optimize, only Simple is off by default.
         FSQLToOptSimple = Chk(TParaBase.ParameterKey.SQL_to_Optimize_Simple, false);

         // By default only Select statements are executed; Insert, Update, Delete and Merge start
         // off.
         FExecuteTypesSelect = Chk(TParaBase.ParameterKey.Execute_SQL_Types_Select, true);
         FExecuteTypesInsert = Chk(TParaBase.ParameterKey.Execute_SQL_Types_Insert, false);
         FExecuteTypesUpdate = Chk(TParaBase.ParameterKey.Execute_SQL_Types_Update, false);
         FExecuteTypesDelete = Chk(TParaBase.ParameterKey.Execute_SQL_Types_Delete, false);
         FExecuteTypesMerge = Chk(TParaBase.ParameterKey.Execute_SQL_Types_Merge, false);

         FBindAutoCapture = Bool(TParaBase.ParameterKey.Bind_Auto_Capture, false);
         FShowBindAutoCaptureIntro = Bool(TParaBase.ParameterKey.Show_Bind_Auto_Capture_Intro, true);
         // The default is the member name from ToString. The stored text is kept as it is and is
         // not checked against LabMode here.
         FDefaultCreateTuningSessionMode = Text(TParaBase.ParameterKey.Default_Create_Tuning_Session_Mode, LabMode.Rewrite.ToString());
         // This is held as text, not a bool; its default is Boolean.FalseString, the text "False".
         FDefaultDoNotShowLandingPage = Text(TParaBase.ParameterKey.Default_Do_Not_Show_Landing_Page, Boolean.FalseString);
         FShowAddJobDesc = Bool(TParaBase.ParameterKey.Show_Add_Job_Desc, true);
         FShowCreateSessionDesc = Bool(TParaBase.ParameterKey.Show_Create_Session_Desc, true);

         // Best alternative and execution criteria. The choices of one radio setting share one
         // stored value, the name of the chosen choice.
         FBestAlternative = Rad(TParaBase.ParameterKey.Best_Alternative_Selected_Elapsed, "Elapsed");
         // Spe takes the default, minimum, maximum and step. Here that is 3 alternatives, within 1
         // to 100, in steps of 1.
         FRepNumber = Spe(TParaBase.ParameterKey.Number_of_SQL_alternatives_to_select_as_the_representatives, 3, 1, 100, 1);
         FByPercentage = Spe(TParaBase.ParameterKey.Plain_Text_Elapsed_time_goes_faster_by, 10, 0, 100, 1);
         FMinExecute = Spe(TParaBase.ParameterKey.Minimum_alternatives_executed, 1, 0, 1000, 1);
         FMaxExecute = Spe(TParaBase.ParameterKey.Maximum_alternatives_executed, 10, 1, 1000, 1);
         // The time limit is in seconds, from 0 to 86400 (one day), with a default of 60.
         FExecutionExceedSecond = Spe(TParaBase.ParameterKey.Terminate_execution_if_time_exceed_seconds, 60, 0, 86400, 1);
         FLowestCost = Spe(TParaBase.ParameterKey.Number_of_alternatives_with_lowest_cost, 5, 1, 1000, 1);
         FLessPercentage = Spe(TParaBase.ParameterKey.Less_than_the_original_SQL_by_percentage, 10, 0, 100, 1);
         FLessNTimes = Spe(TParaBase.ParameterKey.Less_than_the_original_SQL_by_N_times, 2, 1, 1000, 1);
         FExecuteAlternatives = Rad(TParaBase.ParameterKey.Execute_SQL_Criteria_Execute_All, ExecuteSQLCrit.ExcuteAll.ToString());
         FTerminateExecution = Rad(TParaBase.ParameterKey.Terminate_SQL_Criteria_Faster_SQL, "FasterSQL");
         FExecuteRuntime = Rad(TParaBase.ParameterKey.Execution_Method_Executing_Runtime_All_SQL_Once, ExecuteRuntimeOptions.AllSQLOnce.ToString());
         // Both timers are held as text with "60" as the default, not as bounded numbers read
         // through Spe.
         FExeTwiceTime = Text(TParaBase.ParameterKey.Execution_Method_Executing_Execute_Twice_Timer, "60");
         FUserDefinedTime = Text(TParaBase.ParameterKey.User_Defined_Alternative_Elapsed_Time, "60");
         // This value is not read from the store; it is "5" every time the object is made.
         FUserDefinedTimerInterval = "5";

         // Sending to the benchmark program
         FOriginalSQL = Chk(TParaBase.ParameterKey.SendToBF_Original_SQL_Included, true);
         FUserDefinedSQL = Chk(TParaBase.ParameterKey.SendToBF_User_Defined_SQL_Included, false);
         FElapsedTimeSQL = Chk(TParaBase.ParameterKey.SendToBF_Elapsed_Time_SQL_Included, true);
         // This radio setting is stored as a bool rather than a choice name. True, the default,
         // selects TopN and false selects All, each turned into its member name.
         FElapsedTime = new TParaBase.RadProp(TConnectionManager.GetBolParameterValue(TParaBase.ParameterKey.SendToBF_Total_Elapsed_Time, true)
            ? TotalElapsedTimeSQLCrit.TopN.ToString() : TotalElapsedTimeSQLCrit.All.ToString());
         FNumberOfElapsedTime = Spe(TParaBase.ParameterKey.SendToBF_Number_of_Best_Elapsed_Time_SQL, 3, 1, 100, 1);
         FResponseTimeSQL = Chk(TParaBase.ParameterKey.SendToBF_Response_Time_SQL_Included, false);
         FResponseTime = new TParaBase.RadProp(TConnectionManager.GetBolParameterValue(TParaBase.ParameterKey.SendToBF_First_Row_Elapsed_Time, true)
            ? FirstRowElapsedTimeSQLCrit.TopN.ToString() : FirstRowElapsedTimeSQLCrit.All.ToString());
         FNumberOfResponseTime = Spe(TParaBase.ParameterKey.SendToBF_Number_of_Best_Response_Time_SQL_In_Lab, 3, 1, 100, 1);

         // Execution Methods
         FRowRetrieval = Rad(TParaBase.ParameterKey.Row_Retrieval, "ServerStatic");
         FLimitRowsRetrieved = Chk(TParaBase.ParameterKey.Limit_Rows_Retrieved, false);
         // The row limit runs from 1 to 100000000 with a default of 1000, and it is loaded even
         // when FLimitRowsRetrieved is off.
         FLimitRowsValue = Spe(TParaBase.ParameterKey.Limit_Rows_Retrieved_Value, 1000, 1, 100000000, 1);
         FNumberOfRowsReturned = Spe(TParaBase.ParameterKey.Number_of_Rows_Returned_in_a_Net_Transfer, 100, 1, 100000, 1);

         // Summary Report
         FOverallImprovement = Chk(TParaBase.ParameterKey.Summary_Report_Overall_Improvement, true);
         FNumberofSQLsImproved = Chk(TParaBase.ParameterKey.Summary_Report_Number_of_SQLs_Improved, true);
         FNumberofJobsImproved = Chk(TParaBase.ParameterKey.Summary_Report_Number_of_Jobs_Improved, true);
         FJobsSummary = Chk(TParaBase.ParameterKey.Summary_Report_Jobs_Summary, true);
         FTop10JobsList = Chk(TParaBase.ParameterKey.Summary_Report_Top_10_Jobs_List, true);
         FAllJobsDetails = Chk(TParaBase.ParameterKey.Summary_Report_All_Jobs_Details, true);
         FGroupInfo = Chk(TParaBase.ParameterKey.Summary_Report_Group_Info, true);
         FJobOptmizationStatus = Chk(TParaBase.ParameterKey.Summary_Report_Job_Optimization_Status, true);

         // Job Report
         FJobSQLImageModeSelectedValue = EnumRad(TParaBase.ParameterKey.Job_Report_Image_Mode_Selected_Value, TPlanImageMode.Image);
         FJobSQLInformation = Chk(TParaBase.ParameterKey.Job_Report_SQL_Information, true);
         FJobSQLUserComment = Chk(TParaBase.ParameterKey.Job_Report_SQL_User_Comment, true);
         FJobOriginalSQLText = Chk(TParaBase.ParameterKey.Job_Report_Original_SQL_Text, true);
         FJobOriginalSQLPlan = Chk(TParaBase.ParameterKey.Job_Report_Original_SQL_Plan, true);
         FJobOriginalSQLConverted = Chk(TParaBase.ParameterKey.Job_Report_Original_Converted_SQL, true);
         FJobBestAlternativeSQLText = Chk(TParaBase.ParameterKey.Job_Report_Best_Alternative_SQL_Text, true);
         FJobBestAlternativeSQLPlan = Chk(TParaBase.ParameterKey.Job_Report_Best_Alternative_SQL_Plan, true);

         // Resolution Report
         FResolutionReportSummary = Chk(TParaBase.ParameterKey.Resolution_Report_Summary, true);
         FResolutionReportComparisonGraph = Chk(TParaBase.ParameterKey.Resolution_Report_Comparison_Graph, true);
         FResolutionReportOriSQL = Chk(TParaBase.ParameterKey.Resolution_Report_Original_SQL, true);
         FResolutionReportBestSQL = Chk(TParaBase.ParameterKey.Resolution_Report_Best_SQL, true);
         FResolutionReportSessionInfo = Chk(TParaBase.ParameterKey.Resolution_Report_Session_Info, true);
         FResolutionReportScenarioList = Chk(TParaBase.ParameterKey.Resolution_Report_Scenario_List, true);
         FResolutionReportSQLText = Chk(TParaBase.ParameterKey.Resolution_Report_SQL_Text, true);
         FResolutionReportExecutionPlan = Chk(TParaBase.ParameterKey.Resolution_Report_Execution_Plan, true);
         FResolutionReportExecutionStatistic = Chk(TParaBase.ParameterKey.Resolution_Report_Execution_Statistic, true);
         // This is the only resolution report section that is off by default.
         FResolutionReportOtherScenario = Chk(TParaBase.ParameterKey.Resolution_Report_Other_Scenario, false);
         FResolutionReportExStatisticsComparison = Chk(TParaBase.ParameterKey.Resolution_Report_Execution_Statistic_Comparison, true);
         FResolutionReportScenarioListMode = EnumRad(TParaBase.ParameterKey.Resolution_Report_Scenario_List_Mode, TPlanScenarioListMode.AllAlternatives);
         FResolutionReportImageModeSelectedValue = EnumRad(TParaBase.ParameterKey.Resolution_Report_Image_Mode_Selected_Value, TPlanImageMode.Image);

         // Comparison
         FScenarioComparisonViewStyle = EnumRad(TParaBase.ParameterKey.Scenario_Comparison_View_Style, TComparisonSytle.SQLAndPlanLeftToRight);
         // The baseline view has its own key and default, separate from the setting above it.
         FScenarioComparisonViewStyle_Baseline = EnumRad(TParaBase.ParameterKey.Scenario_Comparison_View_Style_Baseline, TComparisonSytle.SQLAndPlanLeftToRight_Baseline);
         FComparisonShowGraph = EnumRad(TParaBase.ParameterKey.Scenario_Comparison_Show_Graph, TStatisticDisplayStyle.TextBeforeGraphs);
         FComparisonFreezeRows = Bool(TParaBase.ParameterKey.Comparison_Freeze_Rows, false);
         FSQLDetailShowGraph = EnumRad(TParaBase.ParameterKey.Scenario_SQL_Detail_Show_Graph, TStatisticDisplayStyle.TextBeforeGraphs);
      }

      /// <summary>
      /// Spe and EnumRad call this with a null default, so a null result tells them the store gave
      /// no value.
      /// </summary>
      private static string Text(TParaBase.ParameterKey aKey, string aDefault)
      {
         return TConnectionManager.GetParameterValue(aKey, aDefault);
      }

      private static bool Bool(TParaBase.ParameterKey aKey, bool aDefault)
      {
         return TConnectionManager.GetBolParameterValue(aKey, aDefault);
      }

      private static TParaBase.ChkProp Chk(TParaBase.ParameterKey aKey, bool aDefault)
      {
         return new TParaBase.ChkProp(Bool(aKey, aDefault));
      }

      private static TParaBase.RadProp Rad(TParaBase.ParameterKey aKey, string aDefault)
      {
         return new TParaBase.RadProp(Text(aKey, aDefault));
      }

      /// <summary>A stored number, kept within aMin..aMax; aDefault when missing or not a number.</summary>
      private static TParaBase.SpeProp Spe(TParaBase.ParameterKey aKey, decimal aDefault, decimal aMin, decimal aMax, decimal aInc)
      {
         decimal value;
         string stored = Text(aKey, null);
         // NumberStyles.Number with the invariant culture reads "12.5" the same way under any
         // machine locale and reads "1,000" as 1000. Text such as "abc", or a null read, gives
         // aDefault. The bounds and step are passed to SpeProp unchanged.
         if (stored == null || !decimal.TryParse(stored, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out value))
            value = aDefault;
         return new TParaBase.SpeProp(value, aMin, aMax, aInc);
      }

      /// <summary>A stored enum member name; aDefault when missing or not a member.</summary>
      private static TParaBase.RadProp_Generic<T> EnumRad<T>(TParaBase.ParameterKey aKey, T aDefault) where T : struct
      {
         T value;
         string stored = Text(aKey, null);
         // This Enum.TryParse is case-sensitive and also accepts digits, so "99" parses to a value
         // that is not a member. IsDefined rejects that value, and "99", "image" or a null read
         // all give aDefault.
         if (stored == null || !Enum.TryParse(stored, out value) || !Enum.IsDefined(typeof(T), value))
            value = aDefault;
         return new TParaBase.RadProp_Generic<T>(value);
      }
   }
}
