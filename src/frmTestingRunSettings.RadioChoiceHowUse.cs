namespace Quest.Tuning.Oracle.Queue
{
    public partial class frmTestingRunSettings
    {
        /// <summary>
        /// The items of the symptom page's "how the SQL is used" radio group, in their order: the
        /// value is the item's index.
        /// </summary>
        private enum RadioChoiceHowUse
        {
            ServerStatic = 0,
            ServerDynamic,
            ClientDynamic,
            Unknown,
        }
    }
}
