// Stands in for the product's other modules in the main window: registers a THostStandIn at each
// of their locations, showing what they receive in the main window's status bar.
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class frmQueueMain
    {
        partial void StartOtherModules()
        {
            foreach (TMessageLocation location in THostStandIn.Locations)
                new THostStandIn(location, ShowStatus);
        }
    }
}
