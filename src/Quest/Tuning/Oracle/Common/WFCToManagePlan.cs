namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// What the tuning lab hands to the plan management page: the connection to open it on and,
    /// when a statement is to be shown there, its SQL handle (null just opens the page).
    /// </summary>
    public partial class WFCToManagePlan
    {
        public string ConnectionProfile;
        public string SQLHandle;
    }
}
