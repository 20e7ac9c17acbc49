/*
 * Turns XML replies about queue groups, jobs and scanned SQL into commands for ExecuteInUI. Each
 * method reads the message type from the reply and handles four cases: wait, cannot be retrieved,
 * a pumped result and pumping complete. Any other message type sends nothing, because no switch
 * has a default. Every outgoing command is a TCommandWithCallerID that copies the UserControlID of
 * the incoming aCommand, so the reply goes back to the control that asked. The payload is the
 * group passed in, a group parsed from the XML, or an exception, and the job-oriented methods fall
 * back to GroupInfo_Update when a group holds no jobs.
 */
using System;
using System.Collections.Generic;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.SQLWorkload;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class TQueueController : TWinBaseController
    {

        /// <summary>
        /// Routes one reply to a group detail request. The wait, cannot-be-retrieved and complete
        /// cases forward the caller's aGroups unchanged, and only a pumped result builds new groups
        /// from the XML. aCommand must be a TCommandWithCallerID, since every case casts it to read
        /// UserControlID, and any other object throws InvalidCastException.
        /// </summary>
        private void ReturnGroupDetailList( object aCommand, QueueGroups aGroups, string aXML )
        {
            switch ( TXMLOperator.getMessageType(aXML) )
            {

                case TMessageType.WaitOperation:
                    ExecuteInUI((object)new TCommandWithCallerID((object) TQueueControllerActions.Queue_GetQueueGroupDetailList_Wait, ((TCommandWithCallerID)aCommand).UserControlID), (object)aGroups);
                    break;

                case TMessageType.CannotBeRetrieved:
                    ExecuteInUI((object)new TCommandWithCallerID((object) TQueueControllerActions.Queue_GetQueueGroupDetailList_CannotbeRetrieved, ((TCommandWithCallerID)aCommand).UserControlID), (object)aGroups);
                    break;

                case TMessageType.ResultForPumping:
                    // A pumped result can carry an error. When isErrorMessage returns an
                    // exception, that exception becomes the payload of ShowStatusWithError and the
                    // XML is not parsed as groups.
                    Exception ex = this.isErrorMessage(aXML);
                    if (ex != null)
                    {
                        this.ExecuteInUI((object)new TCommandWithCallerID((object) TQueueControllerActions.Queue_GetQueueGroupDetailList_ShowStatusWithError, ((TCommandWithCallerID)aCommand).UserControlID), (object)ex);
                        break;
                    }
                    // The Update payload is parsed from this reply alone and aGroups is left
                    // untouched, so the UI receives only what this reply contains.
                    QueueGroups aGroups1 = new QueueGroups(aXML) ;
                    this.ExecuteInUI((object)new TCommandWithCallerID((object) TQueueControllerActions.Queue_GetQueueGroupDetailList_Update, ((TCommandWithCallerID)aCommand).UserControlID), (object)aGroups1);
                    break;

                case TMessageType.ResultForPumpingComplete:
                    ExecuteInUI((object)new TCommandWithCallerID((object) TQueueControllerActions.Queue_GetQueueGroupDetailList_Complete, ((TCommandWithCallerID)aCommand).UserControlID), (object)aGroups);
                    break;
            }

        }


        /// <summary>
        /// Routes a delete-group reply with the same four-way pattern as the group detail reply,
        /// using the DeleteGroup actions. aGroups itself is never changed here, and on a pumped
        /// result the UI gets the groups parsed from the reply.
        /// </summary>
        private void ReturnDeleteGroup( object aCommand, QueueGroups aGroups, string aXML )
        {
            switch ( TXMLOperator.getMessageType(aXML) )
            {

                case TMessageType.WaitOperation:
                    ExecuteInUI((object)new TCommandWithCallerID((object) TQueueControllerActions.Queue_DeleteGroup_Wait, ((TCommandWithCallerID)aCommand).UserControlID), (object)aGroups);
                    break;

                case TMessageType.CannotBeRetrieved:
                    ExecuteInUI((object)new TCommandWithCallerID((object) TQueueControllerActions.Queue_DeleteGroup_CannotbeRetrieved, ((TCommandWithCallerID)aCommand).UserControlID), (object)aGroups);
                    break;

                case TMessageType.ResultForPumping:
                    // An error reply stops the case before parsing, so Queue_DeleteGroup_Update is
                    // sent only for a reply without an error.
                    Exception ex = this.isErrorMessage(aXML);
                    if (ex != null)
                    {
                        this.ExecuteInUI((object)new TCommandWithCallerID((object) TQueueControllerActions.Queue_DeleteGroup_ShowStatusWithError, ((TCommandWithCallerID)aCommand).UserControlID), (object)ex);
                        break;
                    }
                    QueueGroups aGroups1 = new QueueGroups(aXML);
                    this.ExecuteInUI((object)new TCommandWithCallerID((object) TQueueControllerActions.Queue_DeleteGroup_Update, ((TCommandWithCallerID)aCommand).UserControlID), (object)aGroups1);
                    break;

                case TMessageType.ResultForPumpingComplete:
                    ExecuteInUI((object)new TCommandWithCallerID((object) TQueueControllerActions.Queue_DeleteGroup_Complete, ((TCommandWithCallerID)aCommand).UserControlID), (object)aGroups);
                    break;
            }

        }

        /// <summary>
        /// Routes a bind-variable capture reply. The caller passes a single QueueGroup, which is
        /// forwarded by the wait, cannot-be-retrieved and complete cases. A pumped result is parsed
        /// as QueueGroups, so the CaptureBindVars_Update command carries a different payload type
        /// from the other three.
        /// </summary>
        private void ReturnCaptureBindVars(object aCommand, QueueGroup aGroups, string aXML)
        {
            switch (TXMLOperator.getMessageType(aXML))
            {

                case TMessageType.WaitOperation:
                    ExecuteInUI((object)new TCommandWithCallerID((object)TQueueControllerActions.Queue_CaptureBindVars_Wait, ((TCommandWithCallerID)aCommand).UserControlID), (object)aGroups);
                    break;

                case TMessageType.CannotBeRetrieved:
                    ExecuteInUI((object)new TCommandWithCallerID((object)TQueueControllerActions.Queue_CaptureBindVars_CannotbeRetrieved, ((TCommandWithCallerID)aCommand).UserControlID), (object)aGroups);
                    break;

                case TMessageType.ResultForPumping:
                    // As in the other detail replies, the error check comes first, and the
                    // exception replaces the parsed groups as the payload.
                    Exception ex = this.isErrorMessage(aXML);
                    if (ex != null)
                    {
                        this.ExecuteInUI((object)new TCommandWithCallerID((object)TQueueControllerActions.Queue_CaptureBindVars_ShowStatusWithError, ((TCommandWithCallerID)aCommand).UserControlID), (object)ex);
                        break;
                    }
                    QueueGroups aGroups1 = new QueueGroups(aXML);
                    this.ExecuteInUI((object)new TCommandWithCallerID((object)TQueueControllerActions.Queue_CaptureBindVars_Update, ((TCommandWithCallerID)aCommand).UserControlID), (object)aGroups1);
                    break;

                case TMessageType.ResultForPumpingComplete:
                    ExecuteInUI((object)new TCommandWithCallerID((object)TQueueControllerActions.Queue_CaptureBindVars_Complete, ((TCommandWithCallerID)aCommand).UserControlID), (object)aGroups);
                    break;
            }
        }


        /// <summary>
        /// Routes a job list reply. The wait and complete cases each send two commands, the job
        /// list action first and GroupInfo_Update second, both carrying the caller's aGroup.
        /// </summary>
        private void ReturnJobList( object aCommand, QueueGroup aGroup, string aXML )
        {

            switch ( TXMLOperator.getMessageType(aXML) )
            {

                case TMessageType.WaitOperation:
                    ExecuteInUI((object) new TCommandWithCallerID(TQueueControllerActions.JobList_WaitToUpdate, ((TCommandWithCallerID) aCommand).UserControlID),
                        (object) aGroup);
                    ExecuteInUI((object)new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), (object)aGroup);
                    break;

                case TMessageType.CannotBeRetrieved:
                    // The failure notice is only shown for a group that has jobs. A group whose
                    // AllJobInfos is empty gets a group info refresh instead.
                    if ( aGroup.GroupJobs.AllJobInfos.Count > 0 )
                        ExecuteInUI((object) new TCommandWithCallerID(TQueueControllerActions.JobList_CannotbeRetrieved,
                            ((TCommandWithCallerID) aCommand).UserControlID), (object) aGroup);
                    else
                        ExecuteInUI((object)new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), (object)aGroup);
                    break;

                case TMessageType.ResultForPumping:
                    // The error check runs before the XML is parsed as a QueueGroup, so an error
                    // reply never reaches JobList_Update.
                    Exception ex = this.isErrorMessage(aXML);
                    if (ex != null)
                    {
                        this.ExecuteInUI((object)new TCommandWithCallerID((object) TQueueControllerActions.JobList_ShowStatusWithError, ((TCommandWithCallerID)aCommand).UserControlID), (object)ex);
                        break;
                    }

                    // The choice uses the job count of the parsed reply, not of aGroup. A reply
                    // with zero jobs only refreshes group info, and one with at least one job
                    // updates the list.
                    QueueGroup aGroup1 = new QueueGroup(aXML);

                    if ( aGroup1.GroupJobs.AllJobInfos.Count > 0 )
                        ExecuteInUI((object) new TCommandWithCallerID(TQueueControllerActions.JobList_Update, ((TCommandWithCallerID) aCommand).UserControlID),
                            (object) aGroup1);
                    else
                        ExecuteInUI((object)new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), (object)aGroup1);
                    break;

                case TMessageType.ResultForPumpingComplete:
                    ExecuteInUI((object) new TCommandWithCallerID(TQueueControllerActions.JobList_CompleteUpdate, ((TCommandWithCallerID) aCommand).UserControlID),
                        (object) aGroup);
                    // Group info is refreshed again after completion so that it matches the
                    // finished list.
                    ExecuteInUI((object)new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), (object)aGroup);
                    break;

            }

        }

        /// <summary>
        /// Routes a job list header reply with the group detail pattern. Wait, cannot-be-retrieved
        /// and complete carry the caller's group, and a pumped result carries either the parsed
        /// QueueGroup or the error exception.
        /// </summary>
        private void ReturnJobListHeader( object aCommand, QueueGroup aGroup, string aXML )
        {

            switch ( TXMLOperator.getMessageType(aXML) )
            {

                case TMessageType.WaitOperation:
                    ExecuteInUI((object)new TCommandWithCallerID((object) TQueueControllerActions.Queue_GetJobListHeader_Wait, ((TCommandWithCallerID)aCommand).UserControlID), (object)aGroup);
                    break;

                case TMessageType.CannotBeRetrieved:
                    ExecuteInUI((object)new TCommandWithCallerID((object) TQueueControllerActions.Queue_GetJobListHeader_CannotbeRetrieved, ((TCommandWithCallerID)aCommand).UserControlID), (object)aGroup);
                    break;

                case TMessageType.ResultForPumping:
                    Exception ex = this.isErrorMessage(aXML);
                    if (ex != null)
                    {
                        this.ExecuteInUI((object)new TCommandWithCallerID((object) TQueueControllerActions.Queue_GetJobListHeader_ShowStatusWithError, ((TCommandWithCallerID)aCommand).UserControlID), (object)ex);
                        break;
                    }
                    QueueGroup aGroup1 = new QueueGroup(aXML);
                    this.ExecuteInUI((object)new TCommandWithCallerID((object) TQueueControllerActions.Queue_GetJobListHeader_Update, ((TCommandWithCallerID)aCommand).UserControlID), (object)aGroup1);
                    break;

                case TMessageType.ResultForPumpingComplete:
                    ExecuteInUI((object)new TCommandWithCallerID((object) TQueueControllerActions.Queue_GetJobListHeader_Complete, ((TCommandWithCallerID)aCommand).UserControlID), (object)aGroup);
                    break;
            }

        }

        /// <summary>
        /// Routes a reply to adding jobs. aClearStatus matters only for a pumped result that
        /// contains jobs. Unlike the list and header replies, a pumped result here goes straight to
        /// parsing, without an isErrorMessage check.
        /// </summary>
        private void ReturnJobListAdd( object aCommand, QueueGroup aGroup, string aXML, bool aClearStatus )
        {

            switch ( TXMLOperator.getMessageType(aXML) )
            {

                case TMessageType.WaitOperation:
                    // An empty aGroup gets a group info refresh instead of the wait notice.
                    if ( aGroup.GroupJobs.AllJobInfos.Count > 0 )
                        ExecuteInUI((object)new TCommandWithCallerID((object) TQueueControllerActions.Job_WaitToAdd, ((TCommandWithCallerID)aCommand).UserControlID),
                            (object) aGroup);
                    else
                        ExecuteInUI((object)new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), (object)aGroup);
                    break;

                case TMessageType.CannotBeRetrieved:
                    // When aGroup has no jobs, this case sends nothing at all, while the other
                    // cases fall back to GroupInfo_Update.
                    if ( aGroup.GroupJobs.AllJobInfos.Count > 0 )
                        ExecuteInUI((object) new TCommandWithCallerID(TQueueControllerActions.Job_CannotbeAdded,
                            ((TCommandWithCallerID) aCommand).UserControlID), (object) aGroup);
                    break;

                case TMessageType.ResultForPumping:
                    QueueGroup aGroup1 = new QueueGroup(aXML);

                    if ( aGroup1.GroupJobs.AllJobInfos.Count > 0 )
                    {
                        // Only the first job of the parsed reply is reset, to status WaitForScan
                        // with no user action, no hint and a null NextActionList. Any further jobs
                        // keep the values read from the XML.
                        if ( aClearStatus )
                        {
                            aGroup1.GroupJobs.AllJobInfos[0].Status = TOptQStatus.WaitForScan;
                            aGroup1.GroupJobs.AllJobInfos[0].UserAction = TUserAction.None;
                            aGroup1.GroupJobs.AllJobInfos[0].ActionComment = TUserActionHint.None;
                            aGroup1.GroupJobs.AllJobInfos[0].NextActionList = null;
                        }

                        ExecuteInUI((object) new TCommandWithCallerID(TQueueControllerActions.Job_Add, ((TCommandWithCallerID) aCommand).UserControlID),
                            (object) aGroup1);
                    }
                    else
                        ExecuteInUI((object)new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), (object)aGroup1);
                    break;

                case TMessageType.ResultForPumpingComplete:
                    // The complete notice depends on the caller's aGroup, not on any parsed reply.
                    if ( aGroup.GroupJobs.AllJobInfos.Count > 0 )
                        ExecuteInUI((object) new TCommandWithCallerID(TQueueControllerActions.Job_CompleteAdd, ((TCommandWithCallerID) aCommand).UserControlID),
                            (object) aGroup);
                    else
                        ExecuteInUI((object)new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), (object)aGroup);
                    break;
            }

        }

        /// <summary>
        /// Routes a reply to deleting jobs. Every case checks the job count and falls back to
        /// GroupInfo_Update for an empty group, so exactly one command is sent for each known
        /// message type.
        /// </summary>
        private void ReturnJobListDelete( object aCommand, QueueGroup aGroup, string aXML )
        {

            switch ( TXMLOperator.getMessageType(aXML) )
            {

                case TMessageType.WaitOperation:
                    if ( aGroup.GroupJobs.AllJobInfos.Count > 0 )
                        ExecuteInUI((object) new TCommandWithCallerID(TQueueControllerActions.Job_WaitToDelete, ((TCommandWithCallerID) aCommand).UserControlID),
                            (object) aGroup);
                    else
                        ExecuteInUI((object)new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), (object)aGroup);
                    break;

                case TMessageType.CannotBeRetrieved:
                    // A failed delete reuses the job list's JobList_CannotbeRetrieved action
                    // rather than a delete-specific one.
                    if ( aGroup.GroupJobs.AllJobInfos.Count > 0 )
                        ExecuteInUI((object) new TCommandWithCallerID(TQueueControllerActions.JobList_CannotbeRetrieved,
                            ((TCommandWithCallerID) aCommand).UserControlID), (object) aGroup);
                    else
                        ExecuteInUI((object)new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), (object)aGroup);
                    break;

                case TMessageType.ResultForPumping:
                    // A pumped result is parsed without an error check, and the parsed group's job
                    // count picks between Job_Delete and a group info refresh.
                    QueueGroup aGroup1 = new QueueGroup(aXML);

                    if ( aGroup1.GroupJobs.AllJobInfos.Count > 0 )
                        ExecuteInUI((object) new TCommandWithCallerID(TQueueControllerActions.Job_Delete, ((TCommandWithCallerID) aCommand).UserControlID),
                            (object) aGroup1);
                    else
                        ExecuteInUI((object)new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), (object)aGroup1);
                    break;

                case TMessageType.ResultForPumpingComplete:
                    if ( aGroup.GroupJobs.AllJobInfos.Count > 0 )
                        ExecuteInUI((object) new TCommandWithCallerID(TQueueControllerActions.Job_CompleteDelete, ((TCommandWithCallerID) aCommand).UserControlID),
                            (object) aGroup);
                    else
                        ExecuteInUI((object)new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), (object)aGroup);
                    break;
            }

        }

        /// <summary>
        /// Routes a reply to deleting all jobs. No case tests the job count: each known message
        /// type sends its delete-all action and then GroupInfo_Update, so group info is refreshed
        /// after every reply, even for an empty group.
        /// </summary>
        private void ReturnJobListDeleteAll(object aCommand, QueueGroup aGroup, string aXML)
		{

			switch ( TXMLOperator.getMessageType(aXML) )
            {

                case TMessageType.WaitOperation:
                    ExecuteInUI((object) new TCommandWithCallerID(TQueueControllerActions.Job_WaitToDeleteAll, ((TCommandWithCallerID) aCommand).UserControlID),
                        (object) aGroup);
                    ExecuteInUI((object)new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), (object)aGroup);
                    break;

                case TMessageType.CannotBeRetrieved:
                    // A failure reuses the job list's cannot-be-retrieved action and is followed
                    // by a group info refresh with the caller's group.
                    ExecuteInUI((object) new TCommandWithCallerID(TQueueControllerActions.JobList_CannotbeRetrieved,
                        ((TCommandWithCallerID) aCommand).UserControlID), (object) aGroup);
                    ExecuteInUI((object)new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), (object)aGroup);
                    break;

                case TMessageType.ResultForPumping:
                    // Both commands for a pumped result carry the parsed group, so the group info
                    // shown comes from the reply rather than from aGroup.
                    QueueGroup aGroup1 = new QueueGroup(aXML);
                    ExecuteInUI((object) new TCommandWithCallerID(TQueueControllerActions.Job_DeleteAll, ((TCommandWithCallerID) aCommand).UserControlID),
                        (object) aGroup1);
                    ExecuteInUI((object)new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), (object)aGroup1);
                    break;

                case TMessageType.ResultForPumpingComplete:
                    ExecuteInUI((object) new TCommandWithCallerID(TQueueControllerActions.Job_CompleteDeleteAll, ((TCommandWithCallerID) aCommand).UserControlID),
                        (object) aGroup);
                    ExecuteInUI((object)new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), (object)aGroup);
                    break;
            }

        }


        /// <summary>
        /// Routes a reply about optimizing scanned SQL. aUIAction decides how a failed retrieval is
        /// handled. A pumped result updates the UI and also writes scan state back into the
        /// caller's aGroup, keyed by the SQLID of the first scanned SQL in the reply.
        /// </summary>
        private void ReturnOptSQLListUpdated(object aCommand, TQueueUIActions aUIAction, QueueGroup aGroup, string aXML )
        {

            switch ( TXMLOperator.getMessageType(aXML) )
            {

                case TMessageType.WaitOperation:
                    // An empty group gets a group info refresh in place of the optimize wait
                    // notice.
                    if ( aGroup.GroupJobs.AllJobInfos.Count > 0 )
                        ExecuteInUI((object) new TCommandWithCallerID(TQueueControllerActions.ScanSQLList_OptWaitToUpdate,
                            ((TCommandWithCallerID) aCommand).UserControlID), (object) aGroup);
                    else
                        ExecuteInUI((object)new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), (object)aGroup);
                    break;

                case TMessageType.CannotBeRetrieved:
                    // For OptimizeResume and ScanToOptResume, a failure becomes an abort. A copy
                    // of the first job has its first scanned SQL marked OptAbort, and that copy is
                    // sent through ProcessUIRequest as a ScanSQL_UpdateStatus request.
                    if ( aUIAction == TQueueUIActions.OptimizeResume || aUIAction == TQueueUIActions.ScanToOptResume )
                    {
                        if ( aGroup.GroupJobs.AllJobInfos.Count > 0 )
                        {
                            QueueGroup aNewGroup = new QueueGroup();
                            JobInfo aNewJobInfo = new JobInfo();

                            // The new group is CloneWithoutJobs plus a single copy made by
                            // DeplicateJobInfoWithKeyOnly, so only aGroup's first job goes into
                            // the status update, however many jobs aGroup holds.
                            aNewGroup = (QueueGroup) aGroup.CloneWithoutJobs();
                            aNewJobInfo = aGroup.GroupJobs.AllJobInfos[0].DeplicateJobInfoWithKeyOnly();
                            aNewJobInfo.GetFirst.ScanSQLStatus = TOptQStatus.OptAbort;
                            aNewGroup.GroupJobs.AllJobInfos.Add( aNewJobInfo );

                            // The group returned by ProcessUIRequest replaces the one built above
                            // and drives the UI. If it still holds a job, Job_Update and then
                            // ScanSQLList_Update are sent; if it comes back empty, only group info
                            // is refreshed. The cast requires the request to return a QueueGroup.
                            aNewGroup = (QueueGroup) ProcessUIRequest((object) new TCommandWithCallerID(TQueueUIActions.ScanSQL_UpdateStatus,
                                ((TCommandWithCallerID) aCommand).UserControlID), (object) aNewGroup);
                            if ( aNewGroup.GroupJobs.AllJobInfos.Count > 0 )
                            {
                                ExecuteInUI((object) new TCommandWithCallerID(TQueueControllerActions.Job_Update,
                                    ((TCommandWithCallerID) aCommand).UserControlID), (object) aNewGroup);
                                ExecuteInUI((object) new TCommandWithCallerID(TQueueControllerActions.ScanSQLList_Update,
                                    ((TCommandWithCallerID) aCommand).UserControlID), (object) aNewGroup);
                            }
                            else
                            {
                                ExecuteInUI((object) new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update,
                                    ((TCommandWithCallerID) aCommand).UserControlID), (object) aNewGroup);
                            }
                        }
                        else
                        {
                            ExecuteInUI((object) new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update,
                                ((TCommandWithCallerID) aCommand).UserControlID), (object) aGroup);
                        }
                        // Returning here ends the handling for the two resume actions, so the
                        // invalid-optimization path below never runs for them.
                        return;
                    }
                    else
                    {
                        // For other actions, a failure on a group with jobs is reported as an
                        // invalid optimization chosen by the action. ScanSQL_Optimize goes to the
                        // scan list and ScanSQL_OptimizeFromScanCompleted goes to the job list.
                        // Any other action sends nothing.
                        if ( aGroup.GroupJobs.AllJobInfos.Count > 0 )
                        {
                            switch (aUIAction)
                            {
                                case TQueueUIActions.ScanSQL_Optimize:
                                    ExecuteInUI( (object) new TCommandWithCallerID(
                                        TQueueControllerActions.ScanSQLList_OptimizeInvalid,
                                        ((TCommandWithCallerID) aCommand).UserControlID), (object) aGroup );
                                    break;
                                case TQueueUIActions.ScanSQL_OptimizeFromScanCompleted:
                                    if ( aGroup.GroupJobs.AllJobInfos.Count > 0 )
                                        ExecuteInUI( (object) new TCommandWithCallerID(
                                            TQueueControllerActions.JobList_OptimizeInvalid,
                                            ((TCommandWithCallerID) aCommand).UserControlID), (object) aGroup );
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                            ExecuteInUI( (object) new TCommandWithCallerID( TQueueControllerActions.GroupInfo_Update,
                                ((TCommandWithCallerID) aCommand).UserControlID), (object) aGroup );
                    }

                    break;

                case TMessageType.ResultForPumping:
                    // The parsed reply, not aGroup, decides which UI updates follow.
                    QueueGroup aGroup1 = new QueueGroup(aXML);

                    if ( aGroup1.GroupJobs.AllJobInfos.Count > 0 )
                    {
                        // Job_Update is skipped only when the first parsed job has TotalImprovment
                        // equal to -1.0 and Status Default together. For example, an improvement
                        // of 12.5 with Status Default is still sent, while -1.0 with Default is
                        // not.
                        if ( aGroup1.GroupJobs.AllJobInfos[0].TotalImprovment !=
                             -1.0f || aGroup1.GroupJobs.AllJobInfos[0].Status != TOptQStatus.Default ) ExecuteInUI( (object) new TCommandWithCallerID( TQueueControllerActions.Job_Update,
                            ((TCommandWithCallerID) aCommand).UserControlID), (object) aGroup1 );

                        // Only the first scanned SQL of the first parsed job is examined. A reply
                        // whose first job has no scanned SQL ends after the optional job update.
                        if ( aGroup1.GroupJobs.AllJobInfos[0].ScanSQL.Count > 0 )
                        {
                            ScanedSQL tmpScanSQL = aGroup1.GroupJobs.AllJobInfos[0].GetFirst;
                            // When the scanned SQL has ExecAfterOpt set, the flag is copied into
                            // aGroup and usage statistics are collected, but no scan list update
                            // is sent for this reply.
                            if ( tmpScanSQL.ExecAfterOpt )
                            {
                                // This indexes aGroup's first job by the reply's SQLID, so aGroup
                                // must already hold a first job with an entry under that SQLID;
                                // this case never checks aGroup's job count.
                                aGroup.GroupJobs.AllJobInfos[0].ScanSQL[tmpScanSQL.SQLID].ExecAfterOpt = true;

                                #region Usage Statistics

                                // These five collectors run once for each pumped result whose
                                // first scanned SQL has ExecAfterOpt set.
                                BatchOptimizeCustomUsageStatistics
                                    .Collect_UsageStatistics_Custom_BatchOptimize_SQL_Type_for_Auto_Execute();

                                BatchOptimizeCustomUsageStatistics
                                    .Collect_UsageStatistics_Custom_BatchOptimize_Run_Time_Retrieval_Method();

                                BatchOptimizeCustomUsageStatistics
                                    .Collect_UsageStatistics_Custom_BatchOptimize_RunOn();

                                BatchOptimizeCustomUsageStatistics
                                    .Collect_UsageStatistics_Custom_BatchOptimize_SQL_Termination_Criteria();

                                BatchOptimizeCustomUsageStatistics
                                    .Collect_UsageStatistics_Custom_BatchOptimize_Type_of_Additional_SQL_Alternatives_to_Execute();

                                #endregion
                            }
                            else
                            {
                                // Otherwise the scan list is updated from the parsed reply. A
                                // status other than Default is then copied into aGroup's entry for
                                // the same SQLID, so a Default status in the reply never
                                // overwrites the status aGroup already holds.
                                ExecuteInUI((object) new TCommandWithCallerID( TQueueControllerActions.ScanSQLList_Update,
                                    ((TCommandWithCallerID) aCommand).UserControlID), (object) aGroup1 );
                                if ( tmpScanSQL.ScanSQLStatus != TOptQStatus.Default )
                                    aGroup.GroupJobs.AllJobInfos[0].ScanSQL[tmpScanSQL.SQLID].ScanSQLStatus =
                                        tmpScanSQL.ScanSQLStatus;
                            }
                        }
                    }
                    else
                        ExecuteInUI((object)new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), (object)aGroup1);
                    break;

                case TMessageType.ResultForPumpingComplete:
                    // Completion carries the caller's aGroup, which by now includes any
                    // ExecAfterOpt flags and statuses written back by earlier pumped results on
                    // that same object.
                    if ( aGroup.GroupJobs.AllJobInfos.Count > 0 )
                        ExecuteInUI((object) new TCommandWithCallerID(TQueueControllerActions.ScanSQLList_CompleteUpdate,
                            ((TCommandWithCallerID) aCommand).UserControlID), (object) aGroup);
                    else
                        ExecuteInUI((object)new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), (object)aGroup);
                    break;
            }

        }

    }
}
