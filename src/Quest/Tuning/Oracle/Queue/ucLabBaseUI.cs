using System.ComponentModel;
using Quest.Tuning.Oracle.Queue.TuningLab;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// The tuning lab's top container as the program creates it (its views name it ucLabBaseUI): a
    /// ucMainMidLabBaseUI that links its views to itself, so that they reach it, their controller and
    /// each other through it (the main view registers as ucTuneMainMidUI, its session tabs as
    /// ucTuneSessionTabMidUI, the bind-variable capture view as ucLabBindVarFormAutoCaptureBindVarMidUI).
    /// </summary>
    public partial class ucLabBaseUI : ucMainMidLabBaseUI
    {
        public ucLabBaseUI()
        {
            if (DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;
            ucSQLLabMainMidUI1.LinkBaseUserControl(this);
            AutoCaptureBindVarMidUI.LinkBaseUserControl(this);
            UpdateStatusBarAfterUISwitched(ucSQLLabMainMidUI1);
        }
    }
}
