/*
 * Turns a classification into the label the views show for it, one resource string per class, so
 * callers need not know the resource names.
 */
namespace Quest.Tuning.Oracle.Common
{
    /// <summary>The text an SQL classification is shown under in the views (rcSQL).</summary>
    public static partial class TClassificationType_ToString
    {
        public static string Text(TClassificationType aType)
        {
            switch (aType)
            {
                // The ct-prefixed aliases, and Problem, share these members' values, so they reach
                // the same cases; ctSimple shows as rcSQL.Simple.
                case TClassificationType.Simple: return rcSQL.Simple;
                case TClassificationType.Complex: return rcSQL.Complex;
                case TClassificationType.Problematic: return rcSQL.Problematic;
                case TClassificationType.Invalid: return rcSQL.Invalid;
                case TClassificationType.NotOptimizable: return rcSQL.NotOptimizable;
                case TClassificationType.Failed: return rcSQL.Failed;
                case TClassificationType.Function: return rcSQL.Function;
                case TClassificationType.ParallelSQL: return rcSQL.ParallelSQL;
                case TClassificationType.ctGood: return rcSQL.Good;
                case TClassificationType.ctAlternativeAvailable: return rcSQL.AlternativeAvailable;
                // UNSET, and any number outside the named members, gives an empty label.
                default: return string.Empty;
            }
        }
    }
}
