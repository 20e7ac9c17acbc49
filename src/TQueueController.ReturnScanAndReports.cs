/*
 * Turns each asynchronous XML reply about a queue group into UI actions for the control that sent
 * the request. Every handler reads the message type with TXMLOperator.getMessageType and branches
 * on result, exception, finished and finished-with-exception. It posts a TQueueControllerActions
 * value through ExecuteInUI, tagged with the UserControlID taken from the incoming command cast to
 * TCommandWithCallerID. Finished replies are parsed into a fresh QueueGroup, while the other types
 * reuse the request group or a clone of it; an empty job list usually falls back to
 * GroupInfo_Update. ReturnScanJob also feeds BatchOptimizeCustomUsageStatistics and reads or
 * prunes the shared BatchOptOngoingAbortArguments list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraReports.UI;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.SQLab;
using Quest.Tuning.Oracle.SQLWorkload;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class TQueueController : TWinBaseController
    {
        /// <summary>
        /// Handles replies to adding SQL to a scan list; aGroups is the group sent with the
        /// request, and aXML is the reply. Only the finished case builds its payload from the
        /// reply; every other case forwards aGroups.
        /// </summary>
        private void ReturnScanSQLListAdded(object aCommand, QueueGroup aGroups, string aXML)
        {
            QueueGroup aResultGroup = new QueueGroup();
            // Any message type other than the four handled below hits the default branch and
            // returns without posting anything to the UI.
            switch (TXMLOperator.getMessageType(aXML))
            {
                case TMessageType.mtResult:
                    // While the request group still holds a job, a plain result means the add is
                    // pending, so the UI is told to wait; with no jobs the control only refreshes
                    // group info.
                    if (aGroups.GroupJobs.AllJobInfos.Count > 0)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.ScanSQLList_WaitToAdd, ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    }
                    else
                    {
                        ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    }
                    break;
                case TMessageType.mtException:
                    if (aGroups.GroupJobs.AllJobInfos.Count > 0)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.ScanSQLList_CannotbeAdded, ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    }
                    else
                    {
                        ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    }
                    break;
                case TMessageType.mtFinished:
                    // The finished reply carries the added scan SQL, so it is parsed into its own
                    // group rather than reusing the request group.
                    aResultGroup = new QueueGroup(aXML);
                    if (aResultGroup.GroupJobs.AllJobInfos.Count > 0)
                    {
                        // The reply's first job takes the CommandTime of the request's first job.
                        // This step reads aGroups' first job, but the count check above only
                        // covers the reply group, so the request group is expected to hold at
                        // least one job here.
                        aResultGroup.GroupJobs.AllJobInfos[0].CommandTime = aGroups.GroupJobs.AllJobInfos[0].CommandTime;
                        ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.ScanSQLList_Add, ((TCommandWithCallerID)aCommand).UserControlID), aResultGroup);
                    }
                    else
                    {
                        // An empty reply posts the empty parsed group, not the request group,
                        // unlike the other three branches.
                        ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), aResultGroup);
                    }
                    break;
                case TMessageType.mtFinishedWithException:
                    if (aGroups.GroupJobs.AllJobInfos.Count > 0)
                    {
                        // A finish that carried an exception still completes the add in the UI,
                        // using the request group because no reply group is parsed in this branch.
                        ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.ScanSQLList_CompleteAdd, ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    }
                    else
                    {
                        ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    }
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Handles replies to a per-job queue report request, following the same message-type
        /// scheme as the scan-list handler.
        /// </summary>
        private void ReturnQueueJobReportInfo(object aCommand, QueueGroup aGroups, string aXML)
        {
            QueueGroup newCommandGroup = new QueueGroup();
            QueueGroup aResultGroup = new QueueGroup();
            JobInfo newCommandJob = new JobInfo();
            switch (TXMLOperator.getMessageType(aXML))
            {
                case TMessageType.mtResult:
                    // On a plain result, a placeholder is posted instead of the request: the group
                    // is cloned without its jobs and given one new job marked
                    // WaitScanOnDispatcher. Unlike ReturnScanJob, that job gets no JobID.
                    newCommandGroup = (QueueGroup)aGroups.CloneWithoutJobs();
                    newCommandJob = new JobInfo();
                    newCommandJob.Status = TOptQStatus.WaitScanOnDispatcher;
                    newCommandGroup.GroupJobs.AllJobInfos.Add(newCommandJob);
                    // Because exactly one job was just added, this test normally selects the Wait
                    // action; the GroupInfo_Update branch is the fallback for an empty list.
                    if (newCommandGroup.GroupJobs.AllJobInfos.Count > 0)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GenerateQueueJobReport_Wait, ((TCommandWithCallerID)aCommand).UserControlID), newCommandGroup);
                    }
                    else
                    {
                        ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), newCommandGroup);
                    }
                    break;
                case TMessageType.mtException:
                    if (aGroups.GroupJobs.AllJobInfos.Count > 0)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GenerateQueueJobReport_CannotbeDispatched, ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    }
                    else
                    {
                        ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    }
                    break;
                case TMessageType.mtFinished:
                    aResultGroup = new QueueGroup(aXML);
                    // With an empty reply the control gets GroupInfo_Update first and then
                    // GenerateQueueJobReport_Update, in that order. With jobs, only the report
                    // update below is posted.
                    if (aResultGroup.GroupJobs.AllJobInfos.Count == 0)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), aResultGroup);
                    }
                    ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GenerateQueueJobReport_Update, ((TCommandWithCallerID)aCommand).UserControlID), aResultGroup);
                    break;
                case TMessageType.mtFinishedWithException:
                    if (aGroups.GroupJobs.AllJobInfos.Count > 0)
                    {
                        // A finish with an exception marks the report complete, using the request
                        // group.
                        ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GenerateQueueJobReport_Complete, ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    }
                    else
                    {
                        ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    }
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Handles replies to a queue summary report request. It differs from the job-report
        /// handler in that a plain result has no GroupInfo_Update fallback, and a finished reply
        /// posts actions only when it holds no jobs.
        /// </summary>
        private void ReturnQueueSummaryReportInfo(object aCommand, QueueGroup aGroups, string aXML)
        {
            QueueGroup aResultGroup;
            QueueGroup newCommandGroup;
            JobInfo newCommandJob = new JobInfo();
            switch (TXMLOperator.getMessageType(aXML))
            {
                case TMessageType.mtResult:
                    // Same placeholder as the job report: a job-less clone plus one job in
                    // WaitScanOnDispatcher state, posted as the summary Wait action.
                    newCommandGroup = (QueueGroup)aGroups.CloneWithoutJobs();
                    newCommandJob = new JobInfo();
                    newCommandJob.Status = TOptQStatus.WaitScanOnDispatcher;
                    newCommandGroup.GroupJobs.AllJobInfos.Add(newCommandJob);
                    if (newCommandGroup.GroupJobs.AllJobInfos.Count > 0)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GenerateQueueSummaryReport_Wait, ((TCommandWithCallerID)aCommand).UserControlID), newCommandGroup);
                    }
                    break;
                case TMessageType.mtException:
                    if (aGroups.GroupJobs.AllJobInfos.Count > 0)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GenerateQueueSummaryReport_CannotbeDispatched, ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    }
                    else
                    {
                        ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    }
                    break;
                case TMessageType.mtFinished:
                    aResultGroup = new QueueGroup(aXML);
                    // Only an empty finished reply reaches the UI. It posts the summary update
                    // first and then group info, the reverse of the job-report order; a finished
                    // reply that contains jobs posts nothing.
                    if (aResultGroup.GroupJobs.AllJobInfos.Count == 0)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GenerateQueueSummaryReport_Update, ((TCommandWithCallerID)aCommand).UserControlID), aResultGroup);
                        ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), aResultGroup);
                    }
                    break;
                case TMessageType.mtFinishedWithException:
                    if (aGroups.GroupJobs.AllJobInfos.Count > 0)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GenerateQueueSummaryReport_Complete, ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    }
                    else
                    {
                        ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    }
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Handles replies while scanning a job. aUIAction names the UI action that started the
        /// request and is consulted only for exceptions. This handler also drives usage statistics
        /// and the pending batch-optimize follow-ups kept in BatchOptOngoingAbortArguments.
        /// </summary>
        private void ReturnScanJob(object aCommand, TQueueUIActions aUIAction, QueueGroup aGroups, string aXML)
        {
            QueueGroup newCommandGroup;
            JobInfo newCommandJob = new JobInfo();
            TMessageType status = TXMLOperator.getMessageType(aXML);
            switch (status)
            {
                case TMessageType.mtResult:
                    if (aGroups.GroupJobs.AllJobInfos.Count > 0)
                    {
                        // The waiting placeholder copies the JobID of the request's first job, so
                        // the UI can match it to the existing row; the new job is set to
                        // WaitScanOnDispatcher.
                        newCommandGroup = (QueueGroup)aGroups.CloneWithoutJobs();
                        newCommandJob = new JobInfo();
                        newCommandJob.JobID = aGroups.GroupJobs.AllJobInfos[0].JobID;
                        newCommandJob.Status = TOptQStatus.WaitScanOnDispatcher;
                        newCommandGroup.GroupJobs.AllJobInfos.Add(newCommandJob);

                        if (newCommandGroup.GroupJobs.AllJobInfos.Count > 0)
                        {
                            ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.Job_WaitToScan, ((TCommandWithCallerID)aCommand).UserControlID), newCommandGroup);
                        }
                    }
                    else
                    {
                        ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    }
                    break;
                case TMessageType.mtException:
                    // A failed resume is handled as an abort: a single-job clone with the original
                    // JobID and ScanAbort status is built and first pushed through
                    // ProcessUIRequest as Job_UpdateStatus.
                    if (aUIAction == TQueueUIActions.ScanningResume)
                    {
                        if (aGroups.GroupJobs.AllJobInfos.Count > 0)
                        {
                            newCommandGroup = (QueueGroup)aGroups.CloneWithoutJobs();
                            newCommandJob = new JobInfo();
                            newCommandJob.JobID = aGroups.GroupJobs.AllJobInfos[0].JobID;
                            newCommandJob.Status = TOptQStatus.ScanAbort;
                            newCommandGroup.GroupJobs.AllJobInfos.Add(newCommandJob);
                            // The group returned by ProcessUIRequest replaces the locally built
                            // one, and its job count decides between Job_Update and
                            // GroupInfo_Update.
                            newCommandGroup = (QueueGroup)ProcessUIRequest(new TCommandWithCallerID(TQueueUIActions.Job_UpdateStatus, ((TCommandWithCallerID)aCommand).UserControlID), newCommandGroup);
                            if (newCommandGroup.GroupJobs.AllJobInfos.Count > 0)
                            {
                                ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.Job_Update, ((TCommandWithCallerID)aCommand).UserControlID), newCommandGroup);
                            }
                            else
                            {
                                ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), newCommandGroup);
                            }
                        }
                        else
                        {
                            ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                        }
                    }
                    else
                    {
                        // For any action other than ScanningResume, an exception only reports that
                        // the job could not be scanned, passing the request group unchanged.
                        if (aGroups.GroupJobs.AllJobInfos.Count > 0)
                        {
                            ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.Job_CannotbeScanned, ((TCommandWithCallerID)aCommand).UserControlID), aGroups);

                        }
                        else
                        {
                            ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                        }
                    }
                    break;
                case TMessageType.mtFinished:
                    // A finished reply whose XML text contains this marker anywhere is treated as
                    // bind-capture statistics, not a job result: no UI action is posted on this
                    // path. Only the binds are read and recorded.
                    if (aXML.Contains("UsageCollectBindAutoCapture"))
                    {
                        // Both readers are disposed by the using blocks once the binds are read.
                        // ReadBindsNode parses with the IncludeIndicator style.
                        using (StringReader SrExecPlan = new StringReader(aXML))
                        using (XmlReader doc = XmlReader.Create(SrExecPlan))
                        {
                            List<TBindVar> binds = TBindVar.ReadBindsNode(doc, TBindVar.XMLStyle.IncludeIndicator);
                            // The bind list is stored in CurrentBindVars before the collect call
                            // runs, then counted per action against the request group. An empty
                            // list records nothing.
                            if (binds.Count > 0)
                            {
                                BatchOptimizeCustomUsageStatistics.CurrentBindVars = binds;
                                BatchOptimizeCustomUsageStatistics.Collect_UsageStatistics_Custom_BatchOptimize_BindAutoCapture();
                                BatchOptimizeCustomUsageStatistics.AutoBindPerActionUtil.Count(aGroups, binds);
                            }
                        }
                    }
                    else
                    {
                        // Every other finished reply is parsed as a job group; an empty one only
                        // refreshes group info.
                        QueueGroup aResultGroup = new QueueGroup(aXML);
                        if (aResultGroup.GroupJobs.AllJobInfos.Count > 0)
                        {
                            // A Progress of -1 takes the completed-scan path; any other value
                            // posts Job_ProgressUpdate with the parsed group.
                            if (-1 == aResultGroup.GroupJobs.AllJobInfos[0].Progress)
                            {
                                // Progress -1 combined with TotalImprovment -2 only refreshes the
                                // job row, skipping Job_Scan, the scan-list actions, the
                                // statistics and the follow-ups.
                                if (aResultGroup.GroupJobs.AllJobInfos[0].TotalImprovment == -2)
                                {
                                    ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.Job_Update, ((TCommandWithCallerID)aCommand).UserControlID), aResultGroup);
                                }
                                else
                                {
                                    // Job_Scan is posted before any scan-list action, so the job
                                    // row is updated before its SQL entries.
                                    ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.Job_Scan, ((TCommandWithCallerID)aCommand).UserControlID), aResultGroup);

                                    // With scanned SQL present, the status of the first entry
                                    // decides the path. OptAbort or OptimizingPause updates the
                                    // entries already shown; any other status adds them and
                                    // collects statistics.
                                    if (aResultGroup.GroupJobs.AllJobInfos[0].ScanSQL.Count > 0)
                                    {
                                        if ((aResultGroup.GroupJobs.AllJobInfos[0].GetFirst.ScanSQLStatus == TOptQStatus.OptAbort) ||
                                            (aResultGroup.GroupJobs.AllJobInfos[0].GetFirst.ScanSQLStatus == TOptQStatus.OptimizingPause))
                                        {
                                            ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.ScanSQLList_Update, ((TCommandWithCallerID)aCommand).UserControlID), aResultGroup);
                                        }
                                        else
                                        {
                                            ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.ScanSQLList_Add, ((TCommandWithCallerID)aCommand).UserControlID), aResultGroup);

                                            // For each scanned SQL, the major-use counter is
                                            // bumped, CurrentSQL is set, and then every custom
                                            // collector runs against it. With 3 scanned
                                            // statements, each call in the body runs 3 times.
                                            // CurrentSQL is assigned before the collectors in
                                            // every pass.
                                            for (int iIndex = 0; iIndex < aResultGroup.GroupJobs.AllJobInfos[0].ScanSQL.Count; iIndex++)
                                            {
                                                UsageStatistics_MajorUse_BatchOptimize();
                                                BatchOptimizeCustomUsageStatistics.CurrentSQL = aResultGroup.GroupJobs.AllJobInfos[0].getScanSLQList()[iIndex];

                                                BatchOptimizeCustomUsageStatistics.Collect_UsageStatistics_Custom_BatchOptimize_Original_SQL_Classification();
                                                BatchOptimizeCustomUsageStatistics.Collect_UsageStatistics_Custom_BatchOptimize_SQL_Type_for_Auto_Execute();
                                                BatchOptimizeCustomUsageStatistics.Collect_UsageStatistics_Custom_BatchOptimize_Run_Time_Retrieval_Method();
                                                BatchOptimizeCustomUsageStatistics.Collect_UsageStatistics_Custom_BatchOptimize_RunOn();
                                                BatchOptimizeCustomUsageStatistics.Collect_UsageStatistics_Custom_BatchOptimize_SQL_Termination_Criteria();
                                                BatchOptimizeCustomUsageStatistics.Collect_UsageStatistics_Custom_BatchOptimize_Type_of_Additional_SQL_Alternatives_to_Execute();
                                                BatchOptimizeCustomUsageStatistics.Collect_UsageStatistics_Custom_BatchOptimize_Optimize_Intelligence_Type();
                                                BatchOptimizeCustomUsageStatistics.Collect_UsageStatistics_Custom_BatchOptimize_Optimize_Intelligence_Level();
                                                BatchOptimizeCustomUsageStatistics.Collect_UsageStatistics_Custom_BatchOptimize_Optimize_Custom_Total_Quota();
                                                BatchOptimizeCustomUsageStatistics.Collect_UsageStatistics_Custom_BatchOptimize_Optimize_Custom_Number_of_Hints_Selected();
                                                BatchOptimizeCustomUsageStatistics.Collect_UsageStatistics_Custom_BatchOptimize_SQL_Classification_for_Auto_Optimize();
                                            }
                                        }

                                        // Stored follow-up requests whose Item3 equals this
                                        // command and whose Item4 equals this request group each
                                        // trigger ProcessGetXML. That call uses
                                        // ScanSQL_OptimizeFromScanCompleted, the parsed result
                                        // group, and the stored TGetXMLType from Item2. Matching
                                        // uses Object.Equals, which accepts nulls, and the entries
                                        // stay in the list here; they run for both the update and
                                        // the add branch.
                                        for (int i = BatchOptOngoingAbortArguments.Count - 1; i >= 0; i--)
                                        {
                                            Tuple<object, TGetXMLType, object, object> batchOptOngoingAbortArgument = BatchOptOngoingAbortArguments[i];
                                            if (Object.Equals(aCommand, batchOptOngoingAbortArgument.Item3) && Object.Equals(aGroups, batchOptOngoingAbortArgument.Item4))
                                            {
                                                TCommandWithCallerID aCommand1 = new TCommandWithCallerID(TQueueUIActions.ScanSQL_OptimizeFromScanCompleted, ((TCommandWithCallerID)aCommand).UserControlID);
                                                ProcessGetXML(aCommand1, aResultGroup, batchOptOngoingAbortArgument.Item2);
                                            }
                                        } 
                                    }
                                }
                            }
                            else
                            {
                                ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.Job_ProgressUpdate, ((TCommandWithCallerID)aCommand).UserControlID), aResultGroup);
                            }
                        }
                        else
                        {
                            ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), aResultGroup);
                        }
                    }
                    break;
                case TMessageType.mtFinishedWithException:
                    // A finish with an exception drops every stored follow-up that matches this
                    // command and group. Walking backwards keeps the remaining indexes valid after
                    // RemoveAt: with matches at 1 and 2 out of 0..2, index 2 is removed first,
                    // then 1, and 0 is never shifted.
                    for (int i = BatchOptOngoingAbortArguments.Count - 1; i >= 0; i--)
                    {
                        Tuple<object, TGetXMLType, object, object> batchOptOngoingAbortArgument = BatchOptOngoingAbortArguments[i];
                        if (Object.Equals(aCommand, batchOptOngoingAbortArgument.Item3) && Object.Equals(aGroups, batchOptOngoingAbortArgument.Item4))
                        {
                            BatchOptOngoingAbortArguments.RemoveAt(i);
                        }
                    }
                    // The scan is marked complete first, then the request group is set as the
                    // per-action bind key before the per-action bind statistics are collected.
                    if (aGroups.GroupJobs.AllJobInfos.Count > 0)
                    {
                        ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.Job_CompleteScan, ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                        BatchOptimizeCustomUsageStatistics.CurrentBindVarsPerActionKey = aGroups;
                        BatchOptimizeCustomUsageStatistics.Collect_UsageStatistics_Custom_BatchOptimize_BindAutoCapturePerAction();
                    }
                    else
                    {
                        ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    }
                    break;
                default:
                    // Unrecognised message types end the handler silently, leaving both the UI and
                    // the follow-up list untouched.
                    return;
            }
        }
    }
}
