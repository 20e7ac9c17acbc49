namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun
{
    /// <summary>The mode part of a CTRStage (see CTRStageUtil).</summary>
    public enum CTRMode
    {
        None = 0,
        /// <summary>A setup that has never been run.</summary>
        New,
        /// <summary>A setup that has been run and is shown without changes.</summary>
        ReadOnly,
        /// <summary>A setup that has been run and is being changed.</summary>
        Edit,
        /// <summary>The results of a run.</summary>
        Result,
    }
}
