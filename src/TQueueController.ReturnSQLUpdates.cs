/*
 * Turns replies to queue commands into UI refreshes. Each Return method classifies the reply XML
 * with TXMLOperator.getMessageType into Ready, NotReady, Data or EOD. It then calls ExecuteInUI
 * with a TCommandWithCallerID that carries the caller's UserControlID and a QueueGroup. For Ready,
 * NotReady and EOD, most branches pass the caller's aGroups, picking a job-level action when it
 * holds jobs and GroupInfo_Update when it holds none. For Data, a new QueueGroup is parsed from
 * the XML, and the first job and its first scanned SQL decide what to refresh.
 * ReturnSendToUIAorAIM first checks Data for STATEMENTS content with IsUIAorAIMxml and, when it
 * finds some, hands it to a workflow controller instead of the UI.
 */
using System.Xml;
using System.IO;
using System.Collections.Generic;

using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.Queue;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Oracle.SQLab;
using Quest.Tuning.Oracle.Common;
using System;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class TQueueController : TWinBaseController
    {
        #region "Return method for INVOKE command %startsql %groupinfo"

        /// <summary>
        /// Return data from %startsql command
        /// </summary>
        /// <param name="aCommand">Message Context</param>
        /// <param name="aXML">Queue Winform's Grouping Information Result</param>
        private void ReturnStatusSQLListUpdated(object aCommand, QueueGroup aGroups, string aXML)
        {
            // Only the Data branch assigns lGroup; the other branches work on the caller's
            // aGroups.
            QueueGroup lGroup;
            // Message types not listed below fall to default and produce no UI call.
            switch (TXMLOperator.getMessageType(aXML))
            {
                case TMessageType.Ready:
                    // Ready: a group with at least one job shows its scan list as waiting for an
                    // update; an empty group only gets a group-info refresh.
                    if (aGroups.GroupJobs.AllJobInfos.Count > 0)
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.ScanSQLList_OptWaitToUpdate,
                            ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    else
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update,
                            ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    break;
                // NotReady uses the same job/empty split as Ready, but marks the scan list as not
                // retrievable.
                case TMessageType.NotReady:
                    if (aGroups.GroupJobs.AllJobInfos.Count > 0)
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.ScanSQLList_CannotbeRetrieved,
                            ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    else
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update,
                            ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    break;
                case TMessageType.Data:
                    // The reply is parsed into a group separate from aGroups, so the UI actions in
                    // this branch carry only what this message reported.
                    lGroup = new QueueGroup(aXML);
                    if (lGroup.GroupJobs.AllJobInfos.Count > 0) //if there's ScanSQL
                    {
                        // A first job whose status is still Default causes no Job_Update; any
                        // other status refreshes the job row.
                        if (lGroup.GroupJobs.AllJobInfos[0].Status != TOptQStatus.Default)
                        {
                            this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.Job_Update,
                            ((TCommandWithCallerID)aCommand).UserControlID), lGroup);
                        }
                        // The scan list is refreshed only when the parsed first job carries
                        // scanned SQL; a job with an empty ScanSQL collection updates at most the
                        // job row.
                        if (lGroup.GroupJobs.AllJobInfos[0].ScanSQL.Count > 0)
                        {
                            this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.ScanSQLList_Update,
                                ((TCommandWithCallerID)aCommand).UserControlID), lGroup);

                            // Only the first scanned SQL of the first job is examined for a status
                            // to copy back.
                            ScanedSQL lScanSQL = lGroup.GroupJobs.AllJobInfos[0].GetFirst;
                            // The write-back below indexes aGroups' first job by the parsed SQLID,
                            // so aGroups must already hold a job whose ScanSQL contains that
                            // SQLID. A Default status is not copied.
                            if (lScanSQL.ScanSQLStatus != TOptQStatus.Default)
                            {
                                //update corrsponding scansql to update main form dashboard.
                                aGroups.GroupJobs.AllJobInfos[0].ScanSQL[lScanSQL.SQLID].ScanSQLStatus = lScanSQL.ScanSQLStatus;
                            }

                        }
                    }
                    else    ////if there's no ScanSql
                    {
                        // With no jobs in the message, the parsed group, not aGroups, is what the
                        // UI receives.
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update,
                            ((TCommandWithCallerID)aCommand).UserControlID), lGroup);
                    }

                    break;
                // EOD: the final message of the reply completes the scan list update when aGroups
                // has jobs.
                case TMessageType.EOD:
                    if (aGroups.GroupJobs.AllJobInfos.Count > 0)
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.ScanSQLList_CompleteUpdate,
                            ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    else
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update,
                            ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region "Send to UIAOptimizer/AIM Methods"

        /// <summary>
        /// Check if message is UIAorAIM xml
        /// </summary>
        /// 
        /// <param name="aXML"></param>
        /// <returns></returns>
        private bool IsUIAorAIMxml(string aXML, ref string aStatsXML)
        {
            // Cleared first so that a caller sees an empty string when nothing is found or parsing
            // throws, because the result is assigned only after the reader finishes.
            aStatsXML = string.Empty;
            // Collects the inner markup of every STATEMENTS element found. For example,
            // <R><STATEMENTS><A/></STATEMENTS><STATEMENTS><B/></STATEMENTS></R> yields <A/><B/>,
            // which is later wrapped into one <STATEMENTS><A/><B/></STATEMENTS>.
            System.Text.StringBuilder lsbStatsXML = new System.Text.StringBuilder();
            try
            {
                using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(new System.IO.StringReader(aXML)))
                {
                    // The first Read positions the reader on the first node. MoveToContent in the
                    // loop then skips declarations, whitespace and comments to reach the next
                    // content node.
                    reader.Read();
                    // Set when ReadInnerXml has already moved the reader to the next node.
                    bool lSkipRead = false;
                    // Move to first element
                    do
                    {
                        lSkipRead = false;
                        // Without MoveToContent, a non-content node reached after ReadInnerXml
                        // would fail the element check and simply be read past. This keeps each
                        // pass looking at a content node.
                        reader.MoveToContent();
                        if (reader.NodeType == System.Xml.XmlNodeType.Element)
                        {
                            // The name match is exact and case-sensitive. Other elements are not
                            // skipped but read into, so a STATEMENTS element at any depth is
                            // found.
                            switch (reader.Name)
                            {
                                case "STATEMENTS":
                                    // ReadInnerXml returns the children's markup without the
                                    // STATEMENTS tags and leaves the reader on the node after the
                                    // end tag. An empty <STATEMENTS/> contributes nothing, so a
                                    // reply with only empty STATEMENTS elements returns false.
                                    lsbStatsXML.Append(reader.ReadInnerXml());
                                    lSkipRead = true;
                                    break;
                            }
                        }
                    } while (!reader.EOF && (lSkipRead || reader.Read()));
                }
                aStatsXML = lsbStatsXML.ToString();

                // The collected pieces are wrapped in a single STATEMENTS root, so several source
                // elements become one document.
                if (aStatsXML != string.Empty)
                {
                    aStatsXML = string.Format("<STATEMENTS>{0}</STATEMENTS>", aStatsXML);
                    // Logging happens only when statements were found, under the UIAorAIM
                    // category.
                    TLogMessage.SendLog(LogCategory.UIAorAIM, aStatsXML);
                }
                
                // True exactly when some STATEMENTS content was collected; the ref parameter then
                // holds the wrapped XML.
                return (aStatsXML != string.Empty);
            }
            catch (Exception ex)
            {
                // Malformed XML ends up here. The exception is logged and false is returned, so
                // ReturnSendToUIAorAIM parses the reply as an ordinary queue group instead.
                TLogMessage.SendException(LogCategory.Exception, ex);
                return false;
            }
        }

        /// <summary>
        /// Return data from %sendtouiaorAIM command
        /// </summary>
        /// <param name="aCommand">Message Context</param>
        /// <param name="aXML">Queue Winform's Grouping Information Result</param>
        private void ReturnSendToUIAorAIM(object aCommand, QueueGroup aGroups, string aXML)
        {
            QueueGroup lGroup;
            // The message type is read once and reused by the switch.
            TMessageType messageType = TXMLOperator.getMessageType(aXML);

            switch (messageType)
            {
                case TMessageType.Ready:
                    // Ready: with jobs, the UI shows the job as waiting for the redirection;
                    // without jobs, only group info is refreshed.
                    if (aGroups.GroupJobs.AllJobInfos.Count > 0)
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.Job_UIAorAIM_Wait,
                            ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    else
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update,
                            ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    break;
                case TMessageType.NotReady:
                    // NotReady: with jobs, the UI marks the redirection result as not retrievable.
                    if (aGroups.GroupJobs.AllJobInfos.Count > 0)
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.Job_UIAorAIM_CannotbeRetrieved,
                            ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    else
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update,
                            ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    break;
                case TMessageType.Data:
                    string lStatsXML = "";
                    // Data is checked for STATEMENTS content before anything else. When content is
                    // present, the message is redirected to the workflow controller and no UI
                    // action is sent for it.
                    if (IsUIAorAIMxml(aXML, ref lStatsXML))
                    {
                        // The struct local is filled field by field without new. C# accepts
                        // passing it below only if these four assignments cover all of its fields.
                        WFSJobToUIAorAIM aUptAorAIM;

                        aUptAorAIM.StatsXML = lStatsXML;
                        // Connection profile and parsing schema come from aGroups' first job, so
                        // this branch expects aGroups to hold at least one job; it has no Count
                        // check like the other branches.
                        aUptAorAIM.ConProfile = aGroups.GroupJobs.AllJobInfos[0].ConnectionProfile;
                        aUptAorAIM.ParsingUser = aGroups.GroupJobs.AllJobInfos[0].ParsingSchema;
                        aUptAorAIM.SourceModule = TBaseCommon.ProductModule.OptimizationQueue;

                        // The statements, connection details and source module go to the
                        // controller named by aGroups.WorkflowDestination, using the
                        // UIAorAIMRedirection command type.
                        base.ExecuteInControllerImmediately(aGroups.WorkflowDestination,
                            WorkflowControllerCommandType.UIAorAIMRedirection, aUptAorAIM);
                    }
                    else
                    {
                        // A Data message without statements is treated as an ordinary job update
                        // parsed from the XML.
                        lGroup = new QueueGroup(aXML);
                        if (lGroup.GroupJobs.AllJobInfos.Count > 0) //if there's Job
                        {
                            // A parsed job whose status is Default produces no UI call at all in
                            // this branch.
                            if (lGroup.GroupJobs.AllJobInfos[0].Status != TOptQStatus.Default)
                            {
                                this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.Job_UIAorAIM_Update,
                                    ((TCommandWithCallerID)aCommand).UserControlID), lGroup);
                            }
                        }
                        else
                        {
                            // With no jobs parsed, the parsed group is sent for a group-info
                            // refresh.
                            this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update,
                                ((TCommandWithCallerID)aCommand).UserControlID), lGroup);
                        }
                    }
                    break;
                case TMessageType.EOD:
                    // EOD: with jobs, the UI is told the redirection finished.
                    if (aGroups.GroupJobs.AllJobInfos.Count > 0)
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.Job_UIAorAIM_Complete,
                            ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    else
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update,
                            ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region "Update ParsingSchema Method for INVOKE Scan SQL %updateparsingschema"

        /// <summary>
        /// Return data from %startsql command
        /// </summary>
        /// <param name="aCommand">Message Context</param>
        /// <param name="aXML">Queue Winform's Grouping Information Result</param>
        private void ReturnScanSQLSchemaUpdate(object aCommand, QueueGroup aGroups, string aXML)
        {
            // Follows the same message-type dispatch as ReturnStatusSQLListUpdated, with the
            // parsing-schema variants of the wait and complete actions.
            switch (TXMLOperator.getMessageType(aXML))
            {
                case TMessageType.Ready:
                    // Ready: with jobs, the scan list is shown as waiting for the parsing-schema
                    // update.
                    if (aGroups.GroupJobs.AllJobInfos.Count > 0)
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.ScanSQLList_WaitToUpdateParsingSchema,
                            ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    else
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update,
                            ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    break;
                case TMessageType.NotReady:
                    // NotReady reuses the same not-retrievable action as the scan-status handler.
                    if (aGroups.GroupJobs.AllJobInfos.Count > 0)
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.ScanSQLList_CannotbeRetrieved,
                            ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    else
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update,
                            ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    break;
                case TMessageType.Data:
                    
                    // Unlike ReturnStatusSQLListUpdated, this branch writes no status back into
                    // aGroups. It only forwards the parsed group.
                    QueueGroup lGroup = new QueueGroup(aXML);
                    if (lGroup.GroupJobs.AllJobInfos.Count > 0) //if there's ScanSQL
                    {
                        // The job row is refreshed when either its status is not Default or its
                        // TotalImprovment differs from -1. A message carrying only an improvement
                        // value therefore still updates the job.
                        if (lGroup.GroupJobs.AllJobInfos[0].Status != TOptQStatus.Default || lGroup.GroupJobs.AllJobInfos[0].TotalImprovment != -1)
                        {
                            this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.Job_Update,
                            ((TCommandWithCallerID)aCommand).UserControlID), lGroup);
                        }
                        // The scan list is refreshed whenever the parsed first job carries any
                        // scanned SQL, whatever its statuses.
                        if (lGroup.GroupJobs.AllJobInfos[0].ScanSQL.Count > 0)
                        {
                            this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.ScanSQLList_Update,
                                ((TCommandWithCallerID)aCommand).UserControlID), lGroup);
                        }
                    }
                    else    ////if there's no ScanSql
                    {
                        // With no jobs parsed, the parsed group goes to a group-info refresh.
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update,
                            ((TCommandWithCallerID)aCommand).UserControlID), lGroup);
                    }
                    break;
                case TMessageType.EOD:
                    // EOD: with jobs, the UI completes the parsing-schema update on the caller's
                    // group.
                    if (aGroups.GroupJobs.AllJobInfos.Count > 0)
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.ScanSQLList_CompleteUpdateParsingSchema,
                            ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    else
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update,
                            ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    break;
                default:
                    break;
            }
        }
        #endregion
        #region "Return Method for Invoke Command %optimizeallandupdate" 

        private void ReturnExeSQLListUpdated(
            object aCommand, TQueueUIActions aUIAction
            , QueueGroup aGroups, string aXML
            )
        {
            // Both locals start as empty objects. When NotReady arrives during a resume and
            // aGroups has no jobs, this empty group is what GroupInfo_Update receives.
            QueueGroup lSubGroup = new QueueGroup();
            JobInfo lTargetDupJob = new JobInfo();

            // Same message-type dispatch as the other handlers, except that NotReady on a resume
            // action updates a single scanned SQL.
            switch (TXMLOperator.getMessageType(aXML))
            {
                case TMessageType.Ready:
                    // Ready: with jobs, the execution list is shown as waiting for an update.
                    if (aGroups.GroupJobs.AllJobInfos.Count > 0)
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.ScanSQLList_ExeWaitToUpdate,
                            ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    else
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update,
                            ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    break;
                case TMessageType.NotReady:

                    // For the two resume actions, NotReady does not mark the whole list as not
                    // retrievable. Instead, one scanned SQL is set to ExeAbort.
                    if (aUIAction == TQueueUIActions.ExecuteResume
                        || aUIAction == TQueueUIActions.OptToExecResume)
                    {
                        //need update one scansql only. prevent full update.
                        if (aGroups.GroupJobs.AllJobInfos.Count > 0)
                        {
                            // A key-only duplicate of aGroups' first job is built, and its first
                            // scanned SQL gets the ExeAbort status. Only that SQL's status is sent
                            // on.
                            lTargetDupJob = aGroups.GroupJobs.AllJobInfos[0].DeplicateJobInfoWithKeyOnly();
                            lTargetDupJob.GetFirst.ScanSQLStatus = TOptQStatus.ExeAbort;

                            // CloneWithoutJobs gives a group with aGroups' settings and no jobs.
                            // Adding the duplicate makes it carry exactly one job.
                            lSubGroup = (QueueGroup)aGroups.CloneWithoutJobs();
                            lSubGroup.GroupJobs.AllJobInfos.Add(lTargetDupJob);
                            // The status change goes through ProcessUIRequest with
                            // ScanSQL_UpdateStatus. The group it returns replaces lSubGroup and is
                            // what the UI receives afterwards.
                            lSubGroup = (QueueGroup)this.ProcessUIRequest(new TCommandWithCallerID(TQueueUIActions.ScanSQL_UpdateStatus,
                                ((TCommandWithCallerID)aCommand).UserControlID), lSubGroup);
                            // When the request returns jobs, Job_Update is sent before
                            // ScanSQLList_Update. If it returns none, only group info is
                            // refreshed.
                            if (lSubGroup.GroupJobs.AllJobInfos.Count > 0)
                            {
                                //we can expect one and one scansql and job.
                                //update execution list immediately one by one.
                                this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.Job_Update,
                                    ((TCommandWithCallerID)aCommand).UserControlID), lSubGroup);
                                this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.ScanSQLList_Update,
                                    ((TCommandWithCallerID)aCommand).UserControlID), lSubGroup);
                            }
                            else
                            {
                                this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update,
                                    ((TCommandWithCallerID)aCommand).UserControlID), lSubGroup);
                            }
                        }
                        else
                        {
                            this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update,
                                    ((TCommandWithCallerID)aCommand).UserControlID), lSubGroup);
                        }
                    }
                    else
                    {
                        // Non-resume actions handle NotReady like the other handlers, based on
                        // whether aGroups has jobs.
                        if (aGroups.GroupJobs.AllJobInfos.Count > 0)
                            this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.ScanSQLList_CannotbeRetrieved,
                                ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                        else
                            this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update,
                                ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    }

                    break;
                case TMessageType.Data:
                    // Data: the reply is parsed into lSubGroup, replacing the empty default.
                    lSubGroup = new QueueGroup(aXML);
                    if (lSubGroup.GroupJobs.AllJobInfos.Count > 0) //if there's Job
                    {
                        // The job row is refreshed when TotalImprovment differs from -1 or the
                        // status is not Default.
                        if (lSubGroup.GroupJobs.AllJobInfos[0].TotalImprovment != -1
                            || lSubGroup.GroupJobs.AllJobInfos[0].Status != TOptQStatus.Default)
                        {
                            this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.Job_Update,
                                ((TCommandWithCallerID)aCommand).UserControlID), lSubGroup);
                        }
                        // The null check guards the Count call when the parsed job carries no
                        // ScanSQL collection.
                        if (lSubGroup.GroupJobs.AllJobInfos[0].ScanSQL != null && lSubGroup.GroupJobs.AllJobInfos[0].ScanSQL.Count > 0)
                        {
                            //raise new event. new event will be triggered depends on the scansql status - default is vital.
                            List<ScanedSQL> lLast = lSubGroup.GroupJobs.AllJobInfos[0].getScanSLQList();
                            // Only the first entry of the list is tested. The outer test passes
                            // when any alternative text is non-empty, any improvement equals -2
                            // (ImprovementUD as the string "-2"), the status is not Default, or
                            // Progress differs from -1. If none of these hold, no UI call is made.
                            if ((lLast[0].UserDefinedAlt != null && lLast[0].UserDefinedAlt != string.Empty)
                                || (lLast[0].BestOptAltElap != null && lLast[0].BestOptAltElap != string.Empty)
                                || (lLast[0].BestOptAltResp != null && lLast[0].BestOptAltResp != string.Empty)
                                || (lLast[0].BestOptAltPlan != null && lLast[0].BestOptAltPlan != string.Empty)
                                || lLast[0].ImprovementElap == -2 || lLast[0].ImprovementPlan == -2
                                || lLast[0].ImprovementResp == -2 || lLast[0].ImprovementUD == "-2"
                                || lLast[0].ScanSQLStatus != TOptQStatus.Default || lLast[0].Progress != -1)
                            {
                                // This repeats the outer test without status and Progress; &&
                                // binds tighter than ||, so the grouping matches. Example:
                                // Progress 40 with empty alternatives and no -2 improvement passes
                                // the outer test and fails this one, so only ScanSQLList_Update is
                                // sent.
                                if (lLast[0].UserDefinedAlt != null && lLast[0].UserDefinedAlt != string.Empty
                                    || lLast[0].BestOptAltElap != null && lLast[0].BestOptAltElap != string.Empty
                                    || lLast[0].BestOptAltResp != null && lLast[0].BestOptAltResp != string.Empty
                                    || lLast[0].BestOptAltPlan != null && lLast[0].BestOptAltPlan != string.Empty
                                    || lLast[0].ImprovementElap == -2 || lLast[0].ImprovementPlan == -2
                                    || lLast[0].ImprovementResp == -2 || lLast[0].ImprovementUD == "-2")
                                {
                                    // An alternative or a -2 improvement refreshes both the SQL
                                    // list and the optimized-SQL view.
                                    this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.OptQ_SQLListAndOptSQLUpdate,
                                        ((TCommandWithCallerID)aCommand).UserControlID), lSubGroup);
                                }
                                else
                                {
                                    this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.ScanSQLList_Update,
                                        ((TCommandWithCallerID)aCommand).UserControlID), lSubGroup);
                                }
                            }
                        }
                    }
                    else
                    {
                        // With no jobs parsed, the parsed group goes to a group-info refresh.
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update,
                                    ((TCommandWithCallerID)aCommand).UserControlID), lSubGroup);
                    }
                    break;
                case TMessageType.EOD:

                    // EOD: the static CurrentSession is assigned before the parameterless
                    // collection call, because this assignment is the only way aGroups is handed
                    // over here. This runs even when aGroups has no jobs.
                    BatchOptimizeCustomUsageStatistics.CurrentSession = aGroups;
                    BatchOptimizeCustomUsageStatistics.Collect_UsageStatistics_Custom_BatchOptimize_Best_Alternative_Selection_Criteria();
                    // After statistics are collected, the execution list completes on the caller's
                    // group.
                    if (aGroups.GroupJobs.AllJobInfos.Count > 0)
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.ScanSQLList_CompleteUpdate,
                            ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    else
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update,
                            ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    break;

                default:
                    break;
            }
        }
        #endregion

        #region "Return method for Invoke Command %uptoaol_test"
        /// <summary> 
        /// Return method for evaluating AOL result to notify the Optimizer
        /// </summary>
        /// <param name="aCommand">Current Command</param>
        /// <param name="aGroups">Queue Group that contains only one JobInfo with displaying options</param>
        /// <param name="aXML">aol_test result xml from Optimizer</param>
        private void ReturnScriptRequestUpdate(
            object aCommand, QueueGroup aGroups, string aXML)
        {
            // Defaults are replaced in the Ready and Data branches; NotReady and EOD use aGroups
            // instead.
            QueueGroup lSubGroup = new QueueGroup();
            JobInfo lJobInfo = new JobInfo();
            switch (TXMLOperator.getMessageType(aXML))
            {
                case TMessageType.Ready:
                    // Ready does not forward aGroups. It sends a copy of its settings holding one
                    // new JobInfo whose status is WaitExecutionOnDispatcher.
                    lSubGroup = (QueueGroup)aGroups.CloneWithoutJobs();
                    lJobInfo = new JobInfo(); lJobInfo.Status = TOptQStatus.WaitExecutionOnDispatcher;
                    lSubGroup.GroupJobs.AllJobInfos.Add(lJobInfo);
                    if (lSubGroup.GroupJobs.AllJobInfos.Count > 0)
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.ReturnJob_WaitToUpdate,
                            ((TCommandWithCallerID)aCommand).UserControlID), lSubGroup);
                    else
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update,
                            ((TCommandWithCallerID)aCommand).UserControlID), lSubGroup);
                    break;
                case TMessageType.NotReady:
                    // NotReady: with jobs, the UI marks the returned job as not retrievable.
                    if (aGroups.GroupJobs.AllJobInfos.Count > 0)
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.ReturnJob_CannotneRetrieved,
                            ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    else
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update,
                            ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    break;
                case TMessageType.Data: 
                    //already updated. Need to update
                    lSubGroup = new QueueGroup(aXML);
                    // Unlike the other handlers, the parsed group is forwarded without any status
                    // or improvement test as long as it contains a job.
                    if (lSubGroup.GroupJobs.AllJobInfos.Count > 0)
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.ReturnJob_OptSQLReturn,
                            ((TCommandWithCallerID)aCommand).UserControlID), lSubGroup);
                    else
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update,
                            ((TCommandWithCallerID)aCommand).UserControlID), lSubGroup);
                    break;
                case TMessageType.EOD:
                    // EOD: with jobs, the UI completes the returned-job update on aGroups.
                    if (aGroups.GroupJobs.AllJobInfos.Count > 0)
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.ReturnJob_Complete,
                            ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    else
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update,
                            ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region "Return Method for UIActions.BestALT"
        /// <summary> 
        /// Return method for set Best/Alt
        /// </summary>
        /// <param name="aCommand">Current Command</param>
        /// <param name="aGroups">Queue Group that contains only one JobInfo with displaying options</param>
        /// <param name="aXML">SQL Plan grouping result that contains comparision for linked user-defined/oas</param>
        private void ReturnSetBestAlt(
            object aCommand, QueueGroup aGroups, string aXML)
        {
            // As in ReturnScriptRequestUpdate, these defaults are replaced before they are used in
            // the Ready and Data branches.
            QueueGroup lSubGroup = new QueueGroup();
            JobInfo lJobInfo = new JobInfo();
            switch (TXMLOperator.getMessageType(aXML))
            {
                case TMessageType.Ready:
                    // Ready sends a one-job copy whose job status is WaitExecutionOnDispatcher,
                    // and puts the scan list into its waiting state.
                    lSubGroup = (QueueGroup)aGroups.CloneWithoutJobs();
                    lJobInfo = new JobInfo(); lJobInfo.Status = TOptQStatus.WaitExecutionOnDispatcher;
                    lSubGroup.GroupJobs.AllJobInfos.Add(lJobInfo);
                    if (lSubGroup.GroupJobs.AllJobInfos.Count > 0)
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.ScanSQLList_WaitToUpdate,
                            ((TCommandWithCallerID)aCommand).UserControlID), lSubGroup);
                    else
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update,
                            ((TCommandWithCallerID)aCommand).UserControlID), lSubGroup);
                    break;
                case TMessageType.NotReady:
                    // NotReady: with jobs, the scan list is marked as not retrievable.
                    if (aGroups.GroupJobs.AllJobInfos.Count > 0)
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.ScanSQLList_CannotbeRetrieved,
                            ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    else
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update,
                            ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    break;
                case TMessageType.Data:
                    // Data: the reply is parsed into a new group that carries the best/alternative
                    // comparison.
                    lSubGroup = new QueueGroup(aXML);
                    if (lSubGroup.GroupJobs.AllJobInfos.Count > 0) //if there's ScanSQL
                    {
                        float lTotalImpv = lSubGroup.GroupJobs.AllJobInfos[0].TotalImprovment;
                        // The job row is refreshed for any parsed job, regardless of its status.
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.Job_Update,
                                        ((TCommandWithCallerID)aCommand).UserControlID), lSubGroup);
                        if (lSubGroup.GroupJobs.AllJobInfos[0].Status != TOptQStatus.Default)
                        {
                            this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.Job_Update,
                                    ((TCommandWithCallerID)aCommand).UserControlID), lSubGroup);
                        }
                        // The null check guards against a parsed job with no ScanSQL collection
                        // before the list is built.
                        if (lSubGroup.GroupJobs.AllJobInfos[0].ScanSQL != null && lSubGroup.GroupJobs.AllJobInfos[0].ScanSQL.Count > 0)
                        {
                            List<ScanedSQL> lLast = lSubGroup.GroupJobs.AllJobInfos[0].getScanSLQList();
                            // This compares against -1, not -2 as ReturnExeSQLListUpdated does.
                            // Example: ImprovementElap 12.5 with the other improvements at -1 and
                            // an empty ImprovementUD passes and sends ScanSQLList_Update. All at
                            // -1 with Default status sends nothing.
                            if (lLast[0].ImprovementElap != -1 || lLast[0].ImprovementPlan != -1
                                || lLast[0].ImprovementResp != -1 || (lLast[0].ImprovementUD != null && lLast[0].ImprovementUD != "")
                                || lLast[0].ScanSQLStatus != TOptQStatus.Default)
                            {
                                this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.ScanSQLList_Update,
                                  ((TCommandWithCallerID)aCommand).UserControlID), lSubGroup);
                            }
                        }
                    }
                    else
                    {
                        // With no jobs parsed, the parsed group goes to a group-info refresh.
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update,
                                         ((TCommandWithCallerID)aCommand).UserControlID), lSubGroup);
                    }

                    break;
                case TMessageType.EOD:
                    // EOD: with jobs, the scan list update completes on the caller's group.
                    if (aGroups.GroupJobs.AllJobInfos.Count > 0)
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.ScanSQLList_CompleteUpdate,
                            ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    else
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update,
                            ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
                    break;
                default:
                    break;
            }
        }

        #endregion
    }
}
