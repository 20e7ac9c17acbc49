namespace Quest.Tuning.Oracle.Queue
{
    public partial class frmTestingRunCurrentSettings
    {
        /// <summary>
        /// The items of the execution method's "run on" radio group, in their order: the value is the
        /// item's index.
        /// </summary>
        private enum RadioChoiceExeMethodRunOn_Current
        {
            ServerStatic = 0,
            ServerDynamic,
            Client,
        }
    }
}
