namespace Quest.Tuning.Common.Business.Integration
{
    /// <summary>What goes back to the program that sent SQL: the tuned SQL itself, or a job's optimized script.</summary>
    public enum QAITReturnType
    {
        Return = 0,
        TuningSQLScript,
    }
}
