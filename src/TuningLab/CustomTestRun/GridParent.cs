namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun
{
    /// <summary>
    /// Which view a custom-test-run result grid sits in; a grid's selections are kept per session
    /// and view. None: the grid's own view.
    /// </summary>
    public enum GridParent
    {
        None,
        Result,
        Wizard,
    }
}
