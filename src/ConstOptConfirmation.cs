using System;
namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// Define all the constant value which need in optimize confirm report.
    /// </summary>
    public static class ConstOptConfirmation
    {
        #region Field Name for compatible with Old report template
        /// <summary>
        /// These names must match the field names in the older report templates, so renaming a
        /// value breaks binding in templates that were saved earlier.
        /// </summary>
        public const string FN_BestPlanCostAlternative = "BestPlanCostAlternative";

        public const string FN_BestUserSelectedAlternative = "BestUserSelectedAlternative";

        public const string FN_BestResponseTimeAlternative = "BestResponseTimeAlternative";

        public const string FN_BestElapseTimeAlternative = "BestElapseTimeAlternative";

        public const string FN_BestAlternativeCriteria = "BestAlternativeCriteria";

        public const string FN_UserComments = "UserComments";
        
        public const string FN_RowCount = "RowCount";

        //Improvement

        public const string FN_UserSelectedElapseTime = "UserSelectedElapseTime";
        /// <summary>
        /// The doubled "Response" is part of the stored field name, so code and templates must both
        /// use this exact spelling.
        /// </summary>
        public const string FN_BestAlternativeResponseResponseTime = "BestAlternativeResponseResponseTime";
        public const string FN_BestAlternativeElapseTime = "BestAlternativeElapseTime";
        public const string FN_OriginalFirstRowElapsedTime = "OriginalFirstRowElapsedTime";
        public const string FN_OriginalElapseTime = "OriginalElapseTime";
        public const string FN_UserSelectedCost = "UserSelectedCost";

        public const string FN_BestAlternativeResponseCost = "BestAlternativeResponseCost";
        public const string FN_BestAlternativeElapsedPlanCost = "BestAlternativeElapsedPlanCost";

        public const string FN_OriginalPlanCost = "OriginalPlanCost";

        public const string FN_SQLType = "SQLType";
        public const string FN_IntelligenceLevel = "IntelligenceLevel";
        /// <summary>
        /// This value has spaces in it, unlike FN_SetSchema, so it can't be swapped for that name
        /// when a field is looked up.
        /// </summary>
        public const string FN_SetSchemaForExecution = "Set Schema for Execution";
        public const string FN_SetSchema = "SetSchema";

        public const string FN_UserSelectedImprovement = "UserSelectedImprovement";
        public const string FN_ResponseTimeImprovement = "ResponseTimeImprovement";

        public const string FN_ElapseTimeImprovement = "ElapseTimeImprovement";
        public const string FN_SQLClassification = "SQLClassification";
        public const string FN_SQLStatus = "SQLStatus";

        /// <summary>
        /// The offset, length and replaced names contain spaces, so any filter or column expression
        /// that uses them needs the name bracketed or quoted.
        /// </summary>
        public const string FN_SQLOffset = "SQL offset";
        public const string FN_SQLLength = "SQL length";
        public const string FN_SQLReplaced = "SQL Replaced";

        public const string FN_SQLID = "SQLID";

        /// <summary>
        /// JobID column in report result SQL file, Insert SQLID column after JobID column to keep top-down sequence.
        /// </summary>
        public const string FN_JobID = "JobID";

        #endregion Field Name for compatible with Old report template

        #region Queue Optimize related report file name definition.
        /// <summary>
        /// Layout file after customized the report by user for Queue Optimization Confirm.
        /// </summary>
        public const string QueueOptConfirmationLayoutXml = "QueueOptConfirmationLayout.xml";

        /// <summary>
        /// File that record queue SQL list. Current queue SQL list in file part for Queue Optimization Confirm report.
        /// </summary>
        public const string QueueOptConfirmationSQLListXml = "QueueOptConfirmationSQLList.xml";
        #endregion Queue Optimize related report file name definition.

        #region Queue IndexGeneration related report file name definition
        /// <summary>
        /// Layout file after customized the report by user for Queue IndexGene Confirm.
        /// </summary>
        public const string QueueIndexGenerationLayoutXml = "QueueIndexGenerationLayout.xml";

        /// <summary>
        /// File that record queue Index list. Current queue SQL list in file part for Queue QueueIndexGeneration report.
        /// </summary>
        public const string QueueIndexGenerationIndexInfoXml = "QueueIndexGenerationIndexInfo.xml";
        #endregion Queue IndexGeneration related report file name definition
    }
}
