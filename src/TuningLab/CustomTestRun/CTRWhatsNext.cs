namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun
{
    /// <summary>
    /// What the next custom test run executes, chosen on the setup wizard and stored by name in
    /// the wizard settings (CTRWizardSettings.WhatsNext).
    /// </summary>
    public enum CTRWhatsNext
    {
        None = 0,
        /// <summary>Every selected alternative with every bind set.</summary>
        All,
        /// <summary>Only the combinations whose setup changed since the last run.</summary>
        Changed,
        /// <summary>The combinations the user selects.</summary>
        Select,
        /// <summary>Only the combinations not tested yet.</summary>
        NonTested,
        /// <summary>Nothing is run: only deleted alternatives or bind sets are cleared away.</summary>
        Deleted,
        /// <summary>The current alternative.</summary>
        Current,
        /// <summary>The current alternative, run with special settings.</summary>
        CurrentSpecial,
    }
}
