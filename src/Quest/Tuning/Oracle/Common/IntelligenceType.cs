namespace Quest.Tuning.Oracle.Common
{
    /// <summary>Which intelligence settings a lab session keeps of its own (frmSessionPreference): optimization, baseline (plan control) or indexing.</summary>
    public enum IntelligenceType
    {
        OptimizeStats = 0,
        Baseline = 1,
        Index = 2
    }
}
