namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucJobMidUI
    {
        /// <summary>Runs a method with one argument on the UI thread (Invoke).</summary>
        private delegate void delegate_GeneralProc_WithParam(object aItem);
    }
}
