namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun
{
    /// <summary>The page part of a CTRStage (see CTRStageUtil): the page the custom test run shows.</summary>
    public enum CTRPage
    {
        None = 0,
        /// <summary>Select the alternatives (scenarios) to run.</summary>
        SQL,
        /// <summary>Define the bind value sets.</summary>
        Bind,
        /// <summary>Confirm the setup and run.</summary>
        Wizard,
        /// <summary>The results.</summary>
        Result,
    }
}
