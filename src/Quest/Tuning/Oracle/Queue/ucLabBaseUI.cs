using System.ComponentModel;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Queue.TuningLab;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// The tuning lab's top container as the program creates it (its views name it ucLabBaseUI): a
    /// ucMainMidLabBaseUI that links its views to itself, so that they reach it, their controller and
    /// each other through it (the main view registers as ucTuneMainMidUI, its session tabs as
    /// ucTuneSessionTabMidUI, the bind-variable capture view as ucLabBindVarFormAutoCaptureBindVarMidUI),
    /// and joins the lab controller: the controller is made with this container's ExecuteInUI, and the
    /// views' requests go to its ProcessUIRequest / ProcessUIRequest_Dispatcher.
    /// </summary>
    public partial class ucLabBaseUI : ucMainMidLabBaseUI
    {
        public ucLabBaseUI()
        {
            if (DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;
            ucSQLLabMainMidUI1.LinkBaseUserControl(this);
            AutoCaptureBindVarMidUI.LinkBaseUserControl(this);
            UpdateStatusBarAfterUISwitched(ucSQLLabMainMidUI1);

            TQueueController controller = TQueueController.getSingleSQLabController(new TExecuteInUI(ExecuteInUI));
            LinkController(controller.ProcessUIRequest, controller.ProcessUIRequest_Dispatcher);

            // As on switching to the lab: a session in the default mode, or the description page first.
            ucSQLLabMainMidUI1.CreateDefaultSessionIfDefaultToCreate();
        }
    }
}
