using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// Asks the controller for the scanner groups the add-job wizard offers.
    /// </summary>
    public delegate CommonScanGroups GetScannerGroupsDelegate();
}
