namespace Quest.Tuning.Oracle.Queue
{
    public partial class frmTestingRunSettings
    {
        /// <summary>
        /// The items of the symptom page's symptom radio group, in their order: the value is the
        /// item's index.
        /// </summary>
        private enum RadioChoiceSymptom
        {
            CPU = 0,
            IO,
            Time,
        }
    }
}
