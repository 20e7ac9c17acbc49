namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucScenarioExplorerMode
    {
        /// <summary>
        /// The buttons and links start their action without event arguments; the handlers then get
        /// a new EventArgs (see TakeAction with three arguments).
        /// </summary>
        private void TakeAction(ScenarioExplorerAction aAction, object aSender)
        {
            TakeAction(aAction, aSender, null);
        }
    }
}
