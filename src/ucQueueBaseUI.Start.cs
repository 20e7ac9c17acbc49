using System.ComponentModel;
using System.Windows.Forms;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// The start of the optimization queue's top container: it creates its parts (the batch tree in
    /// the left tool window; the create-new-job page, the batch list, the job list and the SQL list
    /// sharing the content panel; the hidden view that routes bind-variable capture), registers them
    /// as the views the controller's answers are addressed to, adds the queue's concurrency rules and
    /// joins the queue controller: the controller is made with this container's ExecuteInUI, and the
    /// views' requests go to its ProcessUIRequest / ProcessUIRequest_Dispatcher.
    /// </summary>
    public partial class ucQueueBaseUI
    {
        public ucQueueBaseUI()
        {
            InitializeComponent();
            if (DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;

            // Each part fills its place: the tree its tool window, the four views the shared panel
            // (ExecuteInUIFromUserControl shows one of them at a time).
            aTreeMidUI.Dock = DockStyle.Fill;
            panOptimizerBase.Dock = DockStyle.Fill;
            foreach (Control view in new Control[] { aQueueDesc, aQueueGroupMidUI, aQueueMidUI, aJobMidUI })
            {
                view.Dock = DockStyle.Fill;
            }

            AutoCaptureBindVarMidUI = new BindVarFormAutoCaptureBindVarMidUI();
            AutoCaptureBindVarMidUI.Name = "AutoCaptureBindVarMidUI";
            Controls.Add(AutoCaptureBindVarMidUI);
            AutoCaptureBindVarMidUI.LinkBaseUserControl(this);

            // The views register themselves again once loaded; registering them here lets the
            // tree's first requests reach views that have not been shown yet.
            AddUserControl(TQueueUserControl.ucQueueTreeMid, aTreeMidUI);
            AddUserControl(TQueueUserControl.ucQueueDesc, aQueueDesc);
            AddUserControl(TQueueUserControl.ucQueueGroupMid, aQueueGroupMidUI);
            AddUserControl(TQueueUserControl.ucQueueMid, aQueueMidUI);
            AddUserControl(TQueueUserControl.ucJobMid, aJobMidUI);

            AddBatchOptimizerConcurrentRules();

            FQueueController = TQueueController.getQueueController(new TExecuteInUI(ExecuteInUI));
            LinkController(FQueueController.ProcessUIRequest, FQueueController.ProcessUIRequest_Dispatcher);

            // The tree's fixed top level (the create-new-job node and the batch list root).
            aTreeMidUI.Init();
            // The saved layouts of the docks, bars and grids, else the defaults (rsLayouts).
            LoadLayout();
        }

    }
}
