namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// How the engine classifies an SQL (the type attribute of SQLClassification). The screens
    /// name the same classes with and without the "ct" prefix; those are aliases.
    /// </summary>
    public enum TClassificationType
    {
        UNSET = 0,
        Simple,
        ctSimple = Simple,
        Complex,
        ctComplex = Complex,
        Problematic,
        ctProblematic = Problematic,
        Problem = Problematic,
        Invalid,
        ctInvalid = Invalid,
        /// <summary>The SQL cannot be optimized (nothing to rewrite).</summary>
        NotOptimizable,
        /// <summary>The classification failed.</summary>
        Failed,
        /// <summary>The SQL calls a function.</summary>
        Function,
        /// <summary>The SQL runs in parallel.</summary>
        ParallelSQL,
        /// <summary>The SQL performs well.</summary>
        ctGood,
        /// <summary>A better alternative is available.</summary>
        ctAlternativeAvailable,
    }
}
