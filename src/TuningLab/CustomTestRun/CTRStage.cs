namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun
{
    /// <summary>
    /// Where a session's custom test run stands: a mode (brand new, read-only, edit, result) and a
    /// page of the setup (select alternatives, define bind values, confirm setup); CTRStageUtil
    /// splits a stage into the two. CTRString stores a stage by name.
    /// </summary>
    public enum CTRStage
    {
        /// <summary>No custom test run set up yet.</summary>
        None = 0,
        /// <summary>The screens' other names for "not set".</summary>
        Invalid = None,
        Null = None,
        NA = None,

        Brandnew_SelectAlternatives,
        Brandnew_DefineBindValues,
        Brandnew_ConfirmSetup,
        Readonly_SelectAlternatives,
        Readonly_DefineBindValues,
        Readonly_ConfirmSetup,
        Edit_SelectAlternatives,
        Edit_DefineBindValues,
        Edit_ConfirmSetup,
        Result,

        /// <summary>The first pages of a brand-new setup.</summary>
        New_SQL = Brandnew_SelectAlternatives,
        New_Bind = Brandnew_DefineBindValues,
    }
}
