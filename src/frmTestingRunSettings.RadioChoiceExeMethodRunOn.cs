namespace Quest.Tuning.Oracle.Queue
{
    public partial class frmTestingRunSettings
    {
        /// <summary>
        /// The items of the custom execution method's "run on" radio group, in their order: the value
        /// is the item's index.
        /// </summary>
        private enum RadioChoiceExeMethodRunOn
        {
            ServerStatic = 0,
            ServerDynamic,
            ClientDynamic,
        }
    }
}
