namespace Quest.Tuning.Oracle.Queue.TuningLab {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class rcTestRunSettings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal rcTestRunSettings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Quest.Tuning.Oracle.Queue.TuningLab.rcTestRunSettings", typeof(rcTestRunSettings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AvgCPUUsedByThisSession {
            get {
                return ResourceManager.GetString("AvgCPUUsedByThisSession", resourceCulture);
            }
        }
        
        internal static string AvgElapsedTime {
            get {
                return ResourceManager.GetString("AvgElapsedTime", resourceCulture);
            }
        }
        
        internal static string AvgFirstRowTime {
            get {
                return ResourceManager.GetString("AvgFirstRowTime", resourceCulture);
            }
        }
        
        internal static string AvgLogicalReads {
            get {
                return ResourceManager.GetString("AvgLogicalReads", resourceCulture);
            }
        }
        
        internal static string AvgPhysicalReads {
            get {
                return ResourceManager.GetString("AvgPhysicalReads", resourceCulture);
            }
        }
        
        internal static string BestAltCriteria_AvgCPUUsedByThisSession {
            get {
                return ResourceManager.GetString("BestAltCriteria_AvgCPUUsedByThisSession", resourceCulture);
            }
        }
        
        internal static string BestAltCriteria_AvgElapsedTime {
            get {
                return ResourceManager.GetString("BestAltCriteria_AvgElapsedTime", resourceCulture);
            }
        }
        
        internal static string BestAltCriteria_AvgFirstRowTime {
            get {
                return ResourceManager.GetString("BestAltCriteria_AvgFirstRowTime", resourceCulture);
            }
        }
        
        internal static string BestAltCriteria_AvgLogicalReads {
            get {
                return ResourceManager.GetString("BestAltCriteria_AvgLogicalReads", resourceCulture);
            }
        }
        
        internal static string BestAltCriteria_AvgPhysicalReads {
            get {
                return ResourceManager.GetString("BestAltCriteria_AvgPhysicalReads", resourceCulture);
            }
        }
        
        internal static string BestAltCriteria_CPUUsedByThisSession {
            get {
                return ResourceManager.GetString("BestAltCriteria_CPUUsedByThisSession", resourceCulture);
            }
        }
        
        internal static string BestAltCriteria_ElapsedTime {
            get {
                return ResourceManager.GetString("BestAltCriteria_ElapsedTime", resourceCulture);
            }
        }
        
        internal static string BestAltCriteria_FirstRowTime {
            get {
                return ResourceManager.GetString("BestAltCriteria_FirstRowTime", resourceCulture);
            }
        }
        
        internal static string BestAltCriteria_LogicalReads {
            get {
                return ResourceManager.GetString("BestAltCriteria_LogicalReads", resourceCulture);
            }
        }
        
        internal static string BestAltCriteria_PhysicalReads {
            get {
                return ResourceManager.GetString("BestAltCriteria_PhysicalReads", resourceCulture);
            }
        }
        
        internal static string Client {
            get {
                return ResourceManager.GetString("Client", resourceCulture);
            }
        }
        
        internal static string CommentInSQL {
            get {
                return ResourceManager.GetString("CommentInSQL", resourceCulture);
            }
        }
        
        internal static string ConfigureTheTestRunSettingsAndOptimizationGoals {
            get {
                return ResourceManager.GetString("ConfigureTheTestRunSettingsAndOptimizationGoals", resourceCulture);
            }
        }
        
        internal static string ConfigureTheTestRunSettingsForCurrentAlt {
            get {
                return ResourceManager.GetString("ConfigureTheTestRunSettingsForCurrentAlt", resourceCulture);
            }
        }
        
        internal static string CPUUsedByThisSession {
            get {
                return ResourceManager.GetString("CPUUsedByThisSession", resourceCulture);
            }
        }
        
        internal static string CustomizeTestRunSettings {
            get {
                return ResourceManager.GetString("CustomizeTestRunSettings", resourceCulture);
            }
        }
        
        internal static string ElapsedTime {
            get {
                return ResourceManager.GetString("ElapsedTime", resourceCulture);
            }
        }
        
        internal static string ExecuitonPlan {
            get {
                return ResourceManager.GetString("ExecuitonPlan", resourceCulture);
            }
        }
        
        internal static string FirstRowTime {
            get {
                return ResourceManager.GetString("FirstRowTime", resourceCulture);
            }
        }
        
        internal static string Flush_TestRun_Select {
            get {
                return ResourceManager.GetString("Flush_TestRun_Select", resourceCulture);
            }
        }
        
        internal static string Flush_TestRun_SelectOrGrant {
            get {
                return ResourceManager.GetString("Flush_TestRun_SelectOrGrant", resourceCulture);
            }
        }
        
        internal static string Flush_TestRunCurrent_Select {
            get {
                return ResourceManager.GetString("Flush_TestRunCurrent_Select", resourceCulture);
            }
        }
        
        internal static string Flush_TestRunCurrent_SelectOrGrant {
            get {
                return ResourceManager.GetString("Flush_TestRunCurrent_SelectOrGrant", resourceCulture);
            }
        }
        
        internal static string Grid_Cell_AllRowsRetrieved {
            get {
                return ResourceManager.GetString("Grid_Cell_AllRowsRetrieved", resourceCulture);
            }
        }
        
        internal static string Grid_Cell_BufferFlushed {
            get {
                return ResourceManager.GetString("Grid_Cell_BufferFlushed", resourceCulture);
            }
        }
        
        internal static string Grid_Cell_First0RowsRetrieved {
            get {
                return ResourceManager.GetString("Grid_Cell_First0RowsRetrieved", resourceCulture);
            }
        }
        
        internal static string Grid_Popup_AverageRunTimeWillBeCalculated {
            get {
                return ResourceManager.GetString("Grid_Popup_AverageRunTimeWillBeCalculated", resourceCulture);
            }
        }
        
        internal static string Grid_Popup_BufferFlushed {
            get {
                return ResourceManager.GetString("Grid_Popup_BufferFlushed", resourceCulture);
            }
        }
        
        internal static string Grid_Popup_ExcludeMsg__0AlternativesWithLowestCost {
            get {
                return ResourceManager.GetString("Grid_Popup_ExcludeMsg__0AlternativesWithLowestCost", resourceCulture);
            }
        }
        
        internal static string Grid_Popup_ExcludeMsg__0OfAlternativesWithLowestCost {
            get {
                return ResourceManager.GetString("Grid_Popup_ExcludeMsg__0OfAlternativesWithLowestCost", resourceCulture);
            }
        }
        
        internal static string Grid_Popup_ExcludeMsg_AllAlternativesWithCostLessThanAverageOfAllAlternatives {
            get {
                return ResourceManager.GetString("Grid_Popup_ExcludeMsg_AllAlternativesWithCostLessThanAverageOfAllAlternatives" +
                        "", resourceCulture);
            }
        }
        
        internal static string Grid_Popup_ExcludeMsg_AllAlternativesWithCostLessThanOrEqualToOriginalSQL {
            get {
                return ResourceManager.GetString("Grid_Popup_ExcludeMsg_AllAlternativesWithCostLessThanOrEqualToOriginalSQL", resourceCulture);
            }
        }
        
        internal static string Grid_Popup_ExcludeMsg_AllAlternativesWithCostLessThanTheOriginalSQLBy0 {
            get {
                return ResourceManager.GetString("Grid_Popup_ExcludeMsg_AllAlternativesWithCostLessThanTheOriginalSQLBy0", resourceCulture);
            }
        }
        
        internal static string Grid_Popup_ExcludeMsg_AllAlternativesWithCostLessThanTheOriginalSQLBy0Times {
            get {
                return ResourceManager.GetString("Grid_Popup_ExcludeMsg_AllAlternativesWithCostLessThanTheOriginalSQLBy0Times", resourceCulture);
            }
        }
        
        internal static string Grid_Popup_ExcludeMsg_MaximumAlternativesExecuted {
            get {
                return ResourceManager.GetString("Grid_Popup_ExcludeMsg_MaximumAlternativesExecuted", resourceCulture);
            }
        }
        
        internal static string Grid_Popup_ExcludeMsg_TheScenarioIsExcludedFromTestRunBecauseOfTheFollowingCriteria {
            get {
                return ResourceManager.GetString("Grid_Popup_ExcludeMsg_TheScenarioIsExcludedFromTestRunBecauseOfTheFollowingCr" +
                        "iteria", resourceCulture);
            }
        }
        
        internal static string Grid_Popup_ExecutionMethod {
            get {
                return ResourceManager.GetString("Grid_Popup_ExecutionMethod", resourceCulture);
            }
        }
        
        internal static string Grid_Popup_MaximumRowsRetrieved {
            get {
                return ResourceManager.GetString("Grid_Popup_MaximumRowsRetrieved", resourceCulture);
            }
        }
        
        internal static string Grid_Popup_NotAvailable {
            get {
                return ResourceManager.GetString("Grid_Popup_NotAvailable", resourceCulture);
            }
        }
        
        internal static string Grid_Popup_NumberOfExecution {
            get {
                return ResourceManager.GetString("Grid_Popup_NumberOfExecution", resourceCulture);
            }
        }
        
        internal static string Grid_Popup_SecondRunTimeWillBeUsed {
            get {
                return ResourceManager.GetString("Grid_Popup_SecondRunTimeWillBeUsed", resourceCulture);
            }
        }
        
        internal static string Grid_Popup_TestRunSettings {
            get {
                return ResourceManager.GetString("Grid_Popup_TestRunSettings", resourceCulture);
            }
        }
        
        internal static string InvalidUserDefinedTime {
            get {
                return ResourceManager.GetString("InvalidUserDefinedTime", resourceCulture);
            }
        }
        
        internal static string LogicalReads {
            get {
                return ResourceManager.GetString("LogicalReads", resourceCulture);
            }
        }
        
        internal static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        internal static string NoCommentInSQL {
            get {
                return ResourceManager.GetString("NoCommentInSQL", resourceCulture);
            }
        }
        
        internal static string NotIncludeOriginalContent {
            get {
                return ResourceManager.GetString("NotIncludeOriginalContent", resourceCulture);
            }
        }
        
        internal static string NotIncludeOriginalHeader {
            get {
                return ResourceManager.GetString("NotIncludeOriginalHeader", resourceCulture);
            }
        }
        
        internal static string PercentOriginal_Choice {
            get {
                return ResourceManager.GetString("PercentOriginal_Choice", resourceCulture);
            }
        }
        
        internal static string PercentOriginal_NoChoice {
            get {
                return ResourceManager.GetString("PercentOriginal_NoChoice", resourceCulture);
            }
        }
        
        internal static string PhysicalReads {
            get {
                return ResourceManager.GetString("PhysicalReads", resourceCulture);
            }
        }
        
        internal static string ProvideTheFollowingInformationAndSQLOptimizerWillDetermineTheBestTestRunSettingsAndOptimizationGoalsToCustomizeTheSettingsYourselfClickTheLinkAtTheBottom {
            get {
                return ResourceManager.GetString("ProvideTheFollowingInformationAndSQLOptimizerWillDetermineTheBestTestRunSe" +
                        "ttingsAndOptimizationGoalsToCustomizeTheSettingsYourselfClickTheLinkAtTheBottom" +
                        "", resourceCulture);
            }
        }
        
        internal static string Report_SectionNotAvailable {
            get {
                return ResourceManager.GetString("Report_SectionNotAvailable", resourceCulture);
            }
        }
        
        internal static string Report_ThisSectionIsOnlyAvailableAfterTheOriginalScenarioHasBeenExecuted {
            get {
                return ResourceManager.GetString("Report_ThisSectionIsOnlyAvailableAfterTheOriginalScenarioHasBeenExecuted", resourceCulture);
            }
        }
        
        internal static string RunAllSQL0TimesIfOriginalSQLRunsFasterThan1Seconds {
            get {
                return ResourceManager.GetString("RunAllSQL0TimesIfOriginalSQLRunsFasterThan1Seconds", resourceCulture);
            }
        }
        
        internal static string RunAllSQLTwiceIfOriginalSQLRunsFasterThan0Seconds {
            get {
                return ResourceManager.GetString("RunAllSQLTwiceIfOriginalSQLRunsFasterThan0Seconds", resourceCulture);
            }
        }
        
        internal static string RunFor0Times {
            get {
                return ResourceManager.GetString("RunFor0Times", resourceCulture);
            }
        }
        
        internal static string TestRunAllAlternativesWithCriteria {
            get {
                return ResourceManager.GetString("TestRunAllAlternativesWithCriteria", resourceCulture);
            }
        }
        
        internal static string TestRunAllSelectedAlternativesWithCriteria {
            get {
                return ResourceManager.GetString("TestRunAllSelectedAlternativesWithCriteria", resourceCulture);
            }
        }
        
        internal static string TestRunRetrievalMethod_CTR_Description {
            get {
                return ResourceManager.GetString("TestRunRetrievalMethod_CTR_Description", resourceCulture);
            }
        }
        
        internal static string TestRunRetrievalMethod_CTR_RunFirstExecutedSQLTwiceAndAllOtherSQLOnce {
            get {
                return ResourceManager.GetString("TestRunRetrievalMethod_CTR_RunFirstExecutedSQLTwiceAndAllOtherSQLOnce", resourceCulture);
            }
        }
        
        internal static string TestRunRetrievalMethod_NonCTR_Description {
            get {
                return ResourceManager.GetString("TestRunRetrievalMethod_NonCTR_Description", resourceCulture);
            }
        }
        
        internal static string TestRunRetrievalMethod_NonCTR_RunOriginalSQLTwiceAndAllOtherSQLOnce {
            get {
                return ResourceManager.GetString("TestRunRetrievalMethod_NonCTR_RunOriginalSQLTwiceAndAllOtherSQLOnce", resourceCulture);
            }
        }
        
        internal static string TestRunSettings_CTR_Description {
            get {
                return ResourceManager.GetString("TestRunSettings_CTR_Description", resourceCulture);
            }
        }
        
        internal static string Title_CUSTOMIZEDSETUP {
            get {
                return ResourceManager.GetString("Title_CUSTOMIZEDSETUP", resourceCulture);
            }
        }
        
        internal static string Title_SETUP {
            get {
                return ResourceManager.GetString("Title_SETUP", resourceCulture);
            }
        }
        
        internal static string Title_USAGEANDSYMPTOM {
            get {
                return ResourceManager.GetString("Title_USAGEANDSYMPTOM", resourceCulture);
            }
        }
        
        internal static string Unlimited {
            get {
                return ResourceManager.GetString("Unlimited", resourceCulture);
            }
        }
        
        internal static string UsageAndSymptom {
            get {
                return ResourceManager.GetString("UsageAndSymptom", resourceCulture);
            }
        }
        
        internal static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
    }
}
