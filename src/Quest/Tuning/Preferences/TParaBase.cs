using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace Quest.Tuning.Preferences
{
    /// <summary>
    /// The user's settings: where they are stored (the registry, under the current user), their
    /// names (ParameterKey), and the holders the settings classes keep them in (a check box, a
    /// spin edit, a radio choice).
    /// </summary>
    public partial class TParaBase
    {
        /// <summary>The registry key (under HKEY_CURRENT_USER) that holds the user's settings.</summary>
        public const string regHKCUParameter = @"Software\SQLTuning\Parameters";

        /// <summary>
        /// A string value under HKEY_CURRENT_USER\aSubKey; aDefault when the key or the value is
        /// missing or cannot be read.
        /// </summary>
        public static string GetKeyStringValue(string aSubKey, string aName, string aDefault)
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(aSubKey, false))
                {
                    if (key == null) return aDefault;
                    object value = key.GetValue(aName);
                    return value == null ? aDefault : value.ToString();
                }
            }
            catch (Exception)
            {
                return aDefault;
            }
        }

        /// <summary>Writes a string value under HKEY_CURRENT_USER\aSubKey, creating the key if needed.</summary>
        public static void SetKeyStringValue(string aSubKey, string aName, string aValue)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(aSubKey))
            {
                if (aValue == null)
                    key.DeleteValue(aName, false);
                else
                    key.SetValue(aName, aValue, RegistryValueKind.String);
            }
        }

        /// <summary>The settings, by the name they are stored under.</summary>
        public enum ParameterKey
        {
            AutoGridRowHeight,
            Queue_Data_Directory,
            Connection_Profiles,
            SQLab_Optimization_Goal,
            Optimize_Intelligence_Type,
            Optimize_Intelligence_Set,
            Optimize_Intelligence_Level,
            Optimize_Custom_Total_Quota,
            Optimize_Custom_Number_of_Hints,
            Baseline_Intelligence_Type,
            Baseline_Intelligence_Set,
            Baseline_Intelligence_Level,
            Baseline_Total_Quota,
            AutoRowHeight,
            Best_Alternative_Selected_Elapsed,
            Bind_Auto_Capture,
            CTRChartColorIncomplete,
            CTRChartColorStat,
            CTRChartCustomColorsIncomplete,
            CTRChartCustomColorsStat,
            Comparison_Freeze_Rows,
            Default_Create_Tuning_Session_Mode,
            Default_Do_Not_Show_Landing_Page,
            Execute_SQL_Criteria_By_Percentage,
            Execute_SQL_Types_Delete,
            Execute_SQL_Types_Insert,
            Execute_SQL_Types_Merge,
            Execute_SQL_Types_Select,
            Execute_SQL_Types_Update,
            Execution_Method_Executing_Execute_Twice_Timer,
            Execution_Method_Executing_Runtime_Twice_With_UD_Time,
            Job_Report_Best_Alternative_SQL_Plan,
            Job_Report_Best_Alternative_SQL_Text,
            Job_Report_Image_Mode_Selected_Value,
            Job_Report_Original_Converted_SQL,
            Job_Report_Original_SQL_Plan,
            Job_Report_Original_SQL_Text,
            Job_Report_SQL_Information,
            Job_Report_SQL_User_Comment,
            Less_than_the_original_SQL_by_N_times,
            Less_than_the_original_SQL_by_percentage,
            Limit_Rows_Retrieved,
            Limit_Rows_Retrieved_Value,
            Maximum_alternatives_executed,
            Minimum_alternatives_executed,
            Number_of_Rows_Returned_in_a_Net_Transfer,
            Number_of_SQL_alternatives_to_select_as_the_representatives,
            Number_of_alternatives_with_lowest_cost,
            Plain_Text_Elapsed_time_goes_faster_by,
            QTChartComplexSQLColor,
            QTChartComplexSQLTextColor,
            QTChartInvalidSQLColor,
            QTChartInvalidSQLTextColor,
            QTChartNoImprovedTableColor,
            QTChartNoImprovedTableTextColor,
            QTChartOrgTableColor,
            QTChartOrgTableTextColor,
            QTChartProblematicSQLColor,
            QTChartProblematicSQLTextColor,
            QTChartSimpleSQLColor,
            QTChartSimpleSQLTextColor,
            QTChartTunedTableColor,
            QTChartTunedTableTextColor,
            Resolution_Report_Best_SQL,
            Resolution_Report_Comparison_Graph,
            Resolution_Report_Execution_Plan,
            Resolution_Report_Execution_Statistic,
            Resolution_Report_Execution_Statistic_Comparison,
            Resolution_Report_Image_Mode_Selected_Value,
            Resolution_Report_Original_SQL,
            Resolution_Report_Other_Scenario,
            Resolution_Report_SQL_Text,
            Resolution_Report_Scenario_List,
            Resolution_Report_Scenario_List_Mode,
            Resolution_Report_Session_Info,
            Resolution_Report_Summary,
            Row_Retrieval,
            SQL_to_Optimize_Complex,
            SQL_to_Optimize_Problematic,
            SQL_to_Optimize_Simple,
            Scan_When_Job_Added,
            Scenario_Comparison_Show_Graph,
            Scenario_Comparison_View_Style,
            Scenario_Comparison_View_Style_Baseline,
            Scenario_SQL_Detail_Show_Graph,
            SendToBF_Elapsed_Time_SQL_Included,
            SendToBF_First_Row_Elapsed_Time,
            SendToBF_Number_of_Best_Elapsed_Time_SQL,
            SendToBF_Number_of_Best_Response_Time_SQL_In_Lab,
            SendToBF_Original_SQL_Included,
            SendToBF_Response_Time_SQL_Included,
            SendToBF_Total_Elapsed_Time,
            SendToBF_User_Defined_SQL_Included,
            Show_Add_Job_Desc,
            Show_Bind_Auto_Capture_Intro,
            Show_Create_Session_Desc,
            Summary_Report_All_Jobs_Details,
            Summary_Report_Group_Info,
            Summary_Report_Job_Optimization_Status,
            Summary_Report_Jobs_Summary,
            Summary_Report_Number_of_Jobs_Improved,
            Summary_Report_Number_of_SQLs_Improved,
            Summary_Report_Overall_Improvement,
            Summary_Report_Top_10_Jobs_List,
            TUNING_LAB_SCENARIOS_AUTO_ADJUST_ROW_HEIGHT,
            Terminate_SQL_Criteria_Faster_SQL,
            Terminate_execution_if_time_exceed_seconds,
            TuningLabAutoRowHeight,
            User_Defined_Alternative_Elapsed_Time,

            // The choices of one radio setting are one stored value (the chosen choice's name),
            // written under whichever choice's name the caller uses.
            Execute_SQL_Criteria_By_Lowest_Cost = Execute_SQL_Criteria_By_Percentage,
            Execute_SQL_Criteria_Less_Original = Execute_SQL_Criteria_By_Percentage,
            Execute_SQL_Criteria_Less_Average = Execute_SQL_Criteria_By_Percentage,
            Execute_SQL_Criteria_Less_Percentage = Execute_SQL_Criteria_By_Percentage,
            Execute_SQL_Criteria_Less_N_Times = Execute_SQL_Criteria_By_Percentage,
            Execute_SQL_Criteria_Execute_All = Execute_SQL_Criteria_By_Percentage,
            Terminate_SQL_Criteria_Original_SQL = Terminate_SQL_Criteria_Faster_SQL,
            Terminate_SQL_Criteria_User_Defined = Terminate_SQL_Criteria_Faster_SQL,
            Best_Alternative_Selected_Response = Best_Alternative_Selected_Elapsed,
            Execution_Method_Executing_Runtime_Original = Execution_Method_Executing_Runtime_Twice_With_UD_Time,
            Execution_Method_Executing_Runtime_All_SQL_Twice = Execution_Method_Executing_Runtime_Twice_With_UD_Time,
            Execution_Method_Executing_Runtime_All_SQL_Once = Execution_Method_Executing_Runtime_Twice_With_UD_Time,

            // The colours of the batch view's job pie (and whether each slice is shown), read back
            // by the summary report; explicit values keep them clear of the aliases above.
            QGChartOptimizedWithImpColor = 10001,
            QGChartOptimizedWithImpVisible = 10002,
            QGChartOptimizedWithNoImpColor = 10003,
            QGChartOptimizedWithNoImpVisible = 10004,
            QGChartNotOptimizedColor = 10005,
            QGChartNotOptimizedVisible = 10006,
            Benchmark_Min_User_Load,
            Benchmark_Max_User_Load,
            Benchmark_Step_User_Load,
            Benchmark_Execute_By_Iteration,
            Benchmark_Execute_Iterations,
            Benchmark_Execute_Duration,
            Benchmark_Latency_Model,
            Benchmark_Think_Time,
            Queue_Create_New_Batch_For_Jobs_From_Other_Products,
            Index_Intelligence_Type,
            Index_Intelligence_Level,
            Show_Best_Practice,
            Index_Custom_Set_Quota,
            Index_Custom_Quota,
        }

        private static Dictionary<ParameterKey, string> FStoredNames;

        /// <summary>
        /// The name a setting is stored under: its ParameterKey name; for the choices of a radio
        /// setting, which share one value, the alphabetically first of their names.
        /// </summary>
        public static string StoredName(ParameterKey aKey)
        {
            if (FStoredNames == null)
            {
                Dictionary<ParameterKey, string> names = new Dictionary<ParameterKey, string>();
                foreach (string name in Enum.GetNames(typeof(ParameterKey)))
                {
                    ParameterKey k = (ParameterKey)Enum.Parse(typeof(ParameterKey), name);
                    string known;
                    // Of the names of one value the alphabetically first is used, whatever order
                    // the runtime lists them in.
                    if (!names.TryGetValue(k, out known) || string.CompareOrdinal(name, known) < 0) names[k] = name;
                }
                FStoredNames = names;
            }
            string result;
            return FStoredNames.TryGetValue(aKey, out result) ? result : aKey.ToString();
        }

        /// <summary>A setting shown as a check box.</summary>
        public partial class ChkProp
        {
            public ChkProp(bool aValue)
            {
                Value = aValue;
            }

            public bool Value { get; set; }
        }

        /// <summary>A number setting shown as a spin edit, with its range and step.</summary>
        public partial class SpeProp
        {
            public SpeProp(decimal aValue, decimal aMin, decimal aMax, decimal aInc)
            {
                Min = aMin;
                Max = aMax;
                Inc = aInc;
                Value = aValue;
            }

            public decimal Min { get; private set; }
            public decimal Max { get; private set; }
            public decimal Inc { get; private set; }

            private decimal FValue;

            /// <summary>The value, kept within Min..Max.</summary>
            public decimal Value
            {
                get { return FValue; }
                set { FValue = Math.Max(Min, Math.Min(Max, value)); }
            }
        }

        /// <summary>A radio setting; Value is the name of the chosen choice.</summary>
        public partial class RadProp
        {
            public RadProp(string aValue)
            {
                Value = aValue;
            }

            public string Value { get; set; }
        }

        /// <summary>A radio setting whose choices are the members of an enum.</summary>
        public partial class RadProp_Generic<T> where T : struct
        {
            public RadProp_Generic(T aValue)
            {
                Value = aValue;
            }

            public T Value { get; set; }
        }
    }
}
