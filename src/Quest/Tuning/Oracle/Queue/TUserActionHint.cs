namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>Why a job or statement waits for the user; read from the engine's hint text (OptQStatusConversion.StringToUserActionHint).</summary>
    public enum TUserActionHint
    {
        Default = -1,
        None = 0,
        NoSQLFound,
        NoOptNeedForAnySQL,
        SQLWaitForUserReview,
        NoBetterAltFound,
        SQLNotSatisifiedOpt,
        NoAltGenerated,
        AltNotSatisifiedExec,
        NoAltWithBetterExecTime,
        UserMarkedNoOptNeeded,
        InvSQLNoOptimized,
        ReparsingSQLSchemaChanged,
        Error,
    }
}
