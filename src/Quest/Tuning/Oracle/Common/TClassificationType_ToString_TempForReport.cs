using Quest.Tuning.Oracle.Queue;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// The text an SQL classification is printed under in reports, read from the report
    /// resources (rcSQL_TempForReport) in the culture the report set on them.
    /// </summary>
    public static partial class TClassificationType_ToString_TempForReport
    {
        public static string Text(TClassificationType aType)
        {
            switch (aType)
            {
                case TClassificationType.Simple: return rcSQL_TempForReport.Simple;
                case TClassificationType.Complex: return rcSQL_TempForReport.Complex;
                case TClassificationType.Problematic: return rcSQL_TempForReport.Problematic;
                case TClassificationType.Invalid: return rcSQL_TempForReport.Invalid;
                case TClassificationType.NotOptimizable: return rcSQL_TempForReport.NotOptimizable;
                case TClassificationType.Failed: return rcSQL_TempForReport.Failed;
                case TClassificationType.Function: return rcSQL_TempForReport.Function;
                case TClassificationType.ParallelSQL: return rcSQL_TempForReport.ParallelSQL;
                case TClassificationType.ctGood: return rcSQL_TempForReport.Good;
                case TClassificationType.ctAlternativeAvailable: return rcSQL_TempForReport.AlternativeAvailable;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// The classification a scanned statement's rating (TSQLClassification) stands for: a
        /// statement the scan got no plan for is a failed classification; one not rated is unset.
        /// </summary>
        public static TClassificationType ToClassificationType(TSQLClassification aClassification)
        {
            switch (aClassification)
            {
                case TSQLClassification.Simple: return TClassificationType.Simple;
                case TSQLClassification.Complex: return TClassificationType.Complex;
                case TSQLClassification.Problematic: return TClassificationType.Problematic;
                case TSQLClassification.NoPlan: return TClassificationType.Failed;
                default: return TClassificationType.UNSET;
            }
        }
    }
}
