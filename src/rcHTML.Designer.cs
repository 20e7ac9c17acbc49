namespace Quest.Tuning.Oracle.Queue {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class rcHTML {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal rcHTML() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Quest.Tuning.Oracle.Queue.rcHTML", typeof(rcHTML).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alert details.
        /// </summary>
        public static string AlertDetails {
            get {
                return ResourceManager.GetString("AlertDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Average index time.
        /// </summary>
        public static string AverageIndexTime {
            get {
                return ResourceManager.GetString("AverageIndexTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Average optimization time.
        /// </summary>
        public static string AverageOptimizationTime {
            get {
                return ResourceManager.GetString("AverageOptimizationTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Average plan generation time.
        /// </summary>
        public static string AveragePlanGenerationTime {
            get {
                return ResourceManager.GetString("AveragePlanGenerationTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Classification.
        /// </summary>
        public static string Classification {
            get {
                return ResourceManager.GetString("Classification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Content.
        /// </summary>
        public static string Content {
            get {
                return ResourceManager.GetString("Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        public static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This page does not have any error information..
        /// </summary>
        public static string DoesNotHaveAnyPageErrorInformation {
            get {
                return ResourceManager.GetString("DoesNotHaveAnyPageErrorInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error details.
        /// </summary>
        public static string ErrorDetails {
            get {
                return ResourceManager.GetString("ErrorDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hints quota used.
        /// </summary>
        public static string HinsQuotaUsed {
            get {
                return ResourceManager.GetString("HinsQuotaUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Index details.
        /// </summary>
        public static string IndexDetails {
            get {
                return ResourceManager.GetString("IndexDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Index finished at.
        /// </summary>
        public static string IndexFinishedAt {
            get {
                return ResourceManager.GetString("IndexFinishedAt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Index sets have been generated.
        /// </summary>
        public static string IndexSetsHaveBeenGenerated {
            get {
                return ResourceManager.GetString("IndexSetsHaveBeenGenerated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Index started at.
        /// </summary>
        public static string IndexStartedAt {
            get {
                return ResourceManager.GetString("IndexStartedAt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Index summary.
        /// </summary>
        public static string IndexSummary {
            get {
                return ResourceManager.GetString("IndexSummary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Index time.
        /// </summary>
        public static string IndexTime {
            get {
                return ResourceManager.GetString("IndexTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Index time details.
        /// </summary>
        public static string IndexTimeDetails {
            get {
                return ResourceManager.GetString("IndexTimeDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indexes have been generated.
        /// </summary>
        public static string IndexesHaveBeenGenerated {
            get {
                return ResourceManager.GetString("IndexesHaveBeenGenerated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indexes have been used in index sets.
        /// </summary>
        public static string IndexesHaveBeenUsedInIndexSets {
            get {
                return ResourceManager.GetString("IndexesHaveBeenUsedInIndexSets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indexes status.
        /// </summary>
        public static string IndexesStatus {
            get {
                return ResourceManager.GetString("IndexesStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligence level.
        /// </summary>
        public static string IntelligenceLevel {
            get {
                return ResourceManager.GetString("IntelligenceLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MAXDOP quota reached.
        /// </summary>
        public static string MAXDOPQuotaReached {
            get {
                return ResourceManager.GetString("MAXDOPQuotaReached", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum index generation quota reached.
        /// </summary>
        public static string MaximumIndexGenerationQuotaReached {
            get {
                return ResourceManager.GetString("MaximumIndexGenerationQuotaReached", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum index set generation quota reached.
        /// </summary>
        public static string MaximumIndexSetGenerationQuotaReached {
            get {
                return ResourceManager.GetString("MaximumIndexSetGenerationQuotaReached", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum syntax transformation quota reached.
        /// </summary>
        public static string MaximumSyntaxTransformationQuotaReached {
            get {
                return ResourceManager.GetString("MaximumSyntaxTransformationQuotaReached", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum table join permutation quota reached.
        /// </summary>
        public static string MaximumTableJoinPermutationQuotaReached {
            get {
                return ResourceManager.GetString("MaximumTableJoinPermutationQuotaReached", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum total hints quota reached.
        /// </summary>
        public static string MaximumTotalHintsQuotaReached {
            get {
                return ResourceManager.GetString("MaximumTotalHintsQuotaReached", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Notes.
        /// </summary>
        public static string Notes {
            get {
                return ResourceManager.GetString("Notes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of alternatives eliminated because of identical plan.
        /// </summary>
        public static string NumberOfAlternativesEliminatedBecauseOfIdenticalPlan {
            get {
                return ResourceManager.GetString("NumberOfAlternativesEliminatedBecauseOfIdenticalPlan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of alternatives with distinct plan generated.
        /// </summary>
        public static string NumberOfAlternativesWithDistinctPlanGenerated {
            get {
                return ResourceManager.GetString("NumberOfAlternativesWithDistinctPlanGenerated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optimization details.
        /// </summary>
        public static string OptimizationDetails {
            get {
                return ResourceManager.GetString("OptimizationDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optimization finished at.
        /// </summary>
        public static string OptimizationFinishedAt {
            get {
                return ResourceManager.GetString("OptimizationFinishedAt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optimization started at.
        /// </summary>
        public static string OptimizationStartedAt {
            get {
                return ResourceManager.GetString("OptimizationStartedAt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optimization status.
        /// </summary>
        public static string OptimizationStatus {
            get {
                return ResourceManager.GetString("OptimizationStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optimization summary.
        /// </summary>
        public static string OptimizationSummary {
            get {
                return ResourceManager.GetString("OptimizationSummary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optimization time.
        /// </summary>
        public static string OptimizationTime {
            get {
                return ResourceManager.GetString("OptimizationTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Optimization time details.
        /// </summary>
        public static string OptimizationTimeDetails {
            get {
                return ResourceManager.GetString("OptimizationTimeDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Page error information.
        /// </summary>
        public static string PageErrorInformation {
            get {
                return ResourceManager.GetString("PageErrorInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plan generation details.
        /// </summary>
        public static string PlanGenerationDetails {
            get {
                return ResourceManager.GetString("PlanGenerationDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plan generation finished at.
        /// </summary>
        public static string PlanGenerationFinishedAt {
            get {
                return ResourceManager.GetString("PlanGenerationFinishedAt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plan generation started at.
        /// </summary>
        public static string PlanGenerationStartedAt {
            get {
                return ResourceManager.GetString("PlanGenerationStartedAt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plan generation status.
        /// </summary>
        public static string PlanGenerationStatus {
            get {
                return ResourceManager.GetString("PlanGenerationStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plan generation summary.
        /// </summary>
        public static string PlanGenerationSummary {
            get {
                return ResourceManager.GetString("PlanGenerationSummary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plan generation time.
        /// </summary>
        public static string PlanGenerationTime {
            get {
                return ResourceManager.GetString("PlanGenerationTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plan generation time details.
        /// </summary>
        public static string PlanGenerationTimeDetails {
            get {
                return ResourceManager.GetString("PlanGenerationTimeDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quota used to generate alternatives.
        /// </summary>
        public static string QuotaUsedToGenerateAlternatives {
            get {
                return ResourceManager.GetString("QuotaUsedToGenerateAlternatives", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SQL Information.
        /// </summary>
        public static string SQLInformation {
            get {
                return ResourceManager.GetString("SQLInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Syntax transformation quota used.
        /// </summary>
        public static string SyntaxTransformationQuotaUsed {
            get {
                return ResourceManager.GetString("SyntaxTransformationQuotaUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Title.
        /// </summary>
        public static string Title {
            get {
                return ResourceManager.GetString("Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total index time.
        /// </summary>
        public static string TotalIndexTime {
            get {
                return ResourceManager.GetString("TotalIndexTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total number of alternatives evaluated.
        /// </summary>
        public static string TotalNumberOfAlternativesEvaluated {
            get {
                return ResourceManager.GetString("TotalNumberOfAlternativesEvaluated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total optimization time.
        /// </summary>
        public static string TotalOptimizationTime {
            get {
                return ResourceManager.GetString("TotalOptimizationTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total plan generation time.
        /// </summary>
        public static string TotalPlanGenerationTime {
            get {
                return ResourceManager.GetString("TotalPlanGenerationTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning.
        /// </summary>
        public static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning details.
        /// </summary>
        public static string WarningDetails {
            get {
                return ResourceManager.GetString("WarningDetails", resourceCulture);
            }
        }
    }
}
