using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// The main window as the module's host. It receives, on its own thread, what the controllers
    /// send the main form and the client (MainForm, ClientMain): the lab's page is shown when the lab
    /// asks to be seen or a lab request comes in (Focus_SQL_Lab_Module,
    /// ProductSwitch_WFCtoClient_DiscardAllNewTabs), the queue's for a queue request
    /// (ProductSwitch_WFCtoClient_ActivateLastTab), and the queue's preferences open on their
    /// termination criteria (OpenPreferencesWindow_QueueExeCriteria). A request for a module that is
    /// not here (the manage-plan tab) is logged and shown in the status bar. The workflow controller
    /// (TWorkflowReceiver) joins the queue controller; the product's other modules are a stand-in
    /// (StartOtherModules).
    /// </summary>
    public partial class frmQueueMain
    {
        /// <summary>Registers the receivers (each controller is registered at its location as it is made).</summary>
        private void StartHost()
        {
            new TWinReceiverController(TMessageLocation.MainForm, HostRequest);
            new TWinReceiverController(TMessageLocation.ClientMain, HostRequest);
            new TWorkflowReceiver(TQueueController.getQueueController(null));
            StartOtherModules();
        }

        /// <summary>Registers the receivers of the product's other modules, where they are built in.</summary>
        partial void StartOtherModules();

        private object HostRequest(object aCommand, object aMessage)
        {
            switch ((WorkflowControllerCommandType)aCommand)
            {
                case WorkflowControllerCommandType.Focus_SQL_Lab_Module:
                case WorkflowControllerCommandType.ProductSwitch_WFCtoClient_DiscardAllNewTabs:
                    return ShowPage(tabPageLab);
                case WorkflowControllerCommandType.ProductSwitch_WFCtoClient_ActivateLastTab:
                    return ShowPage(tabPageQueue);
                case WorkflowControllerCommandType.OpenPreferencesWindow_QueueExeCriteria:
                    using (frmQueuePreferences preferences = new frmQueuePreferences(true))
                        return preferences.ShowDialog(this);
                default:
                    return ShowStatus(aCommand, string.Format("{0}: that module is not part of this program.", aCommand));
            }
        }

        private object ShowPage(TabPage aPage)
        {
            tabMain.SelectedTab = aPage;
            Activate();
            return aPage;
        }

        /// <summary>Logs aText and shows it in the status bar (a TExecuteInUI: aAction is what it is about).</summary>
        private object ShowStatus(object aAction, object aText)
        {
            TLogMessage.SendLog(LogCategory.ProductFlow, (string)aText);
            lblStatus.Text = (string)aText;
            return null;
        }
    }
}
