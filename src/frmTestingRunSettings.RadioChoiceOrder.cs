namespace Quest.Tuning.Oracle.Queue
{
    public partial class frmTestingRunSettings
    {
        /// <summary>
        /// The items of the custom execution order radio group, in their order: the value is the
        /// item's index.
        /// </summary>
        private enum RadioChoiceOrder
        {
            Intelligent = 0,
            PlanCost,
        }
    }
}
