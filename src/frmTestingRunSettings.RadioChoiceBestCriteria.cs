namespace Quest.Tuning.Oracle.Queue
{
    public partial class frmTestingRunSettings
    {
        /// <summary>
        /// The items of the custom goal radio group (the criterion that picks the best alternative),
        /// in their order: the value is the item's index.
        /// </summary>
        private enum RadioChoiceBestCriteria
        {
            ElapsedTime = 0,
            FirstRowTime,
            PhysicalRead,
            LogicalRead,
            CPU,
        }
    }
}
