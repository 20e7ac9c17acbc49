namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun
{
    /// <summary>
    /// The tags of the test-run result grid's bind-set columns that are not statistics: the bind
    /// set name, its icon, the offloading (Exadata) bar, the compare check box and the bind values
    /// used.
    /// </summary>
    public enum GVBindVarSpecialColumn
    {
        Name = 0,
        Icon,
        ExadataBar,
        Compare,
        BindVar,
    }
}
