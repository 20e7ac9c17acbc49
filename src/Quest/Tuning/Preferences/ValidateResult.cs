namespace Quest.Tuning.Preferences
{
    /// <summary>
    /// The answer of a check of the user's input (a preference page, a settings form): go on,
    /// go on after a warning, or stop. The pages name the same answers differently; those names
    /// are aliases.
    /// </summary>
    public enum ValidateResult
    {
        /// <summary>The input is valid; go on.</summary>
        OK = 0,
        Ok = OK,
        Valid = OK,
        Succeeded = OK,
        Continue = OK,
        /// <summary>The input may be used, but the user was warned.</summary>
        Warning = 1,
        /// <summary>The input is not valid; stop.</summary>
        Failed = 2,
        Stop = Failed,
    }
}
