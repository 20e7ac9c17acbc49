namespace Quest.Tuning.Oracle.Queue
{
    public partial class frmTestingRunSettings
    {
        /// <summary>
        /// The items of the symptom page's frequency radio group, in their order: the value is the
        /// item's index.
        /// </summary>
        private enum RadioChoiceFrequency
        {
            Low = 0,
            Mid,
            High,
            Unknown,
        }
    }
}
