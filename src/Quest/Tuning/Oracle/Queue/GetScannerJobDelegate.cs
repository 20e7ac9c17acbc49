using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// Asks the controller for the scanner group chosen in the add-job wizard, filled with its jobs.
    /// </summary>
    public delegate CommonScanGroup GetScannerJobDelegate(CommonScanGroup aSelectedScannerGroup);
}
