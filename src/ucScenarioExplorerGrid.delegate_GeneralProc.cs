namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucScenarioExplorerGrid
    {
        /// <summary>Runs a method without arguments on the UI thread (Invoke).</summary>
        private delegate void delegate_GeneralProc();
    }
}
