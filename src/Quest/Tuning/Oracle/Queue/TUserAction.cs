namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// The step a job or statement waits for from the user. The stored text of each value is
    /// given by OptQStatusConversion; the action combos list the values from -1 up.
    /// </summary>
    public enum TUserAction
    {
        Default = -1,
        None = 0,
        ComfirmScanning,
        ReviewStatusInSQL,
        RestartScanning,
        InspectErrAndScanAgain,
        ConfirmExeAndInpBindVars,
        ConfirmExe,
        PreConfirmExeAndInpBindVars,
        PreConfirmExe,
        InpBindVars,
        RestartOpt,
        RestartExe,
        InspectErrAndOptAgain,
        InspectErrAndExeAgain,
        uaHint,
        ForceSQLabUseIndex,
        ForceSQLabDontUseIndex,
        Pause,

        // Other names callers use for "no action".
        uaNone = None,
        DoNothing = None,
    }
}
