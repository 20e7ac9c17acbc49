namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucJobMidUI
    {
        /// <summary>Runs a method with one argument (a batch, a job, an SQL) on the UI thread (Invoke).</summary>
        private delegate void delegate_ProcWithOneArg(object aObject);
    }
}
