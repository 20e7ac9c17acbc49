using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// The workflow controller of the program, registered at WorkflowController: it hands the lab's
    /// requests for the queue on to the queue controller, in the commands the queue controller's
    /// ProcessControllerRequest takes. A lab session from the queue that closes releases the queue's
    /// hold on its SQL (RefreshSqlLab); that SQL, and one whose best alternative the lab set
    /// (Refresh_Queue), is refreshed in the queue (Workflow_TuningSql_RefreshWorkflow) with the
    /// alternative the queue now holds best for it. Other requests are logged.
    /// </summary>
    public class TWorkflowReceiver : TWinReceiverController
    {
        private readonly TQueueController FQueue;

        public TWorkflowReceiver(TQueueController aQueueController)
            : base(TMessageLocation.WorkflowController, null)
        {
            FQueue = aQueueController;
        }

        public override object ProcessControllerRequest(object aCommand, object aMessage)
        {
            WFSSRefreshQueue lRefresh;
            switch ((WorkflowControllerCommandType)aCommand)
            {
                case WorkflowControllerCommandType.Lab_CloseSession_SendBackToQueue:
                    WFSImportOptQAltToLab lFromQueue = (WFSImportOptQAltToLab)aMessage;
                    FQueue.ProcessControllerRequest(WorkflowControllerCommandType.RefreshSqlLab, lFromQueue);
                    lRefresh = new WFSSRefreshQueue();
                    lRefresh.SectionId = lFromQueue.SectionID;
                    lRefresh.TaskId = lFromQueue.TaskID;
                    lRefresh.ScanSQLId = lFromQueue.ScannedSQLID;
                    return RefreshInQueue(lRefresh);
                case WorkflowControllerCommandType.Refresh_Queue:
                    return RefreshInQueue((WFSSRefreshQueue)aMessage);
                default:
                    TLogMessage.SendLog(LogCategory.ProductFlow, string.Format("Workflow controller: {0} is not for this module.", aCommand));
                    return null;
            }
        }

        /// <summary>Asks the queue to refresh the SQL aRefresh names, with the alternative it holds best.</summary>
        private object RefreshInQueue(WFSSRefreshQueue aRefresh)
        {
            if (aRefresh.TaskId == string.Empty || aRefresh.ScanSQLId == -1)
                return null;
            JobInfo lJob = new JobInfo();
            lJob.JobID = aRefresh.TaskId;
            QueueGroup lAnswer = FQueue.ProcessUIRequest(TQueueUIActions.ScanSQL_Refresh, new QueueGroup(aRefresh.SectionId, lJob)) as QueueGroup;
            ScanedSQL lSQL;
            if (lAnswer == null || lAnswer.GroupJobs.AllJobInfos.Count == 0 || !lAnswer.GroupJobs.AllJobInfos[0].ScanSQL.TryGetValue(aRefresh.ScanSQLId, out lSQL))
                return null;
            int lBest;
            if (int.TryParse(BestAlternativeOf(lSQL), out lBest))
                aRefresh.OptSQLId = lBest;
            return FQueue.ProcessControllerRequest(WorkflowControllerCommandType.Workflow_TuningSql_RefreshWorkflow, aRefresh);
        }

        /// <summary>The id of the alternative aSQL's best-alternative criterion picks.</summary>
        private static string BestAlternativeOf(ScanedSQL aSQL)
        {
            switch (aSQL.BestOptCriterion)
            {
                case TBestAltCriteria.UserSelected: return aSQL.UserDefinedAlt;
                case TBestAltCriteria.ResponseTime: return aSQL.BestOptAltResp;
                case TBestAltCriteria.PlanCost: return aSQL.BestOptAltPlan;
                default: return aSQL.BestOptAltElap;
            }
        }
    }
}
