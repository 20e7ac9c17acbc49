namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// What the scenario explorer holds for the original SQL of a lab session: nothing yet, some SQL
    /// text, or SQL that work (an optimization, a plan, a run) has been done on; once it has work it
    /// stays so. Kept in the explorer's state layout under its member name.
    /// </summary>
    public enum SEOriginalSQLState
    {
        Blank = 0,
        NotBlank,
        HasWork,
    }
}
