namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucJobMidUI
    {
        /// <summary>Runs a method with an object and a flag on the UI thread (Invoke).</summary>
        private delegate void delegate_ProcWithTwoArg(object aObject, bool aObject1);
    }
}
