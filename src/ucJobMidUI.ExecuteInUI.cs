/*
 * Dispatches each action the job mid panel receives to grid updates, stored state or relays to
 * sibling controls. ExecuteInUIFromUserControl takes an action object and a payload. A
 * TQueueUItoUIActions value is handled as a message from a sibling queue control; any other action
 * is treated as a TQueueControllerActions notification from the controller. Grid changes to
 * tblScannedSQL go through grdSQLList.Invoke, and many cases first ask IsCurrIDs so that only an
 * accepted group redraws the grid. The Queue_GoFirstReviewSQL case stores IDs that a later
 * ScanSQLList_CompleteAdd notification uses, and return_AbortComplete removes abort-related
 * progress states from the rows of every job in a group.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CMM = Quest.Tuning.Common;
using Quest.Tuning.Common;
using CommonBP = Quest.Tuning.Common.Business;
using Quest.Tuning.Common.DebugLog;


namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucJobMidUI : CMM.AsyncOnSizeChangedBaseUserControlMidLvl, ucQueueBaseUI.IQueueStatusBarShowable
    {
        /// <summary>
        /// Returns null for every case except the few that assign result: HaveWorkingSQL, the
        /// scanned-SQL update, add and complete-update cases, and Queue_GetTableScannedSQL. The
        /// meaning of bObject depends on the action. It is an Object[] for node selection, a
        /// string[] for the review-SQL jump, and a QueueGroup for most other cases.
        /// </summary>
        public override Object ExecuteInUIFromUserControl(Object aAction, Object bObject)
        {
            Object result = null;
            // The "as" cast gives null when bObject is an array or any other non-QueueGroup
            // payload, so aQueueGroup is only usable in cases whose payload is a group. Cases that
            // write (QueueGroup)bObject instead throw InvalidCastException on a wrong payload
            // rather than getting null.
            QueueGroup aQueueGroup = (bObject as QueueGroup);

            // The type test splits the two action enums. Anything that is not a
            // TQueueUItoUIActions value falls to the else branch and is unboxed as
            // TQueueControllerActions.
            if (aAction is TQueueUItoUIActions)
                switch ((TQueueUItoUIActions)aAction)
                {
                    case TQueueUItoUIActions.Queue_BringUIToFront:
                        // After the panel is brought to the front, the status bar is refreshed for
                        // this panel. The cast assumes BaseUserControlObj is a ucQueueBaseUI; if
                        // it is not, the "as" yields null and the call throws.
                        this.BringToFront();
                        (this.BaseUserControlObj as ucQueueBaseUI).UpdateStatusBarAfterUISwitched(this);
                        break;
                    case TQueueUItoUIActions.Queue_GetGroupAndJobIDFromNode:
                        // Payload layout: [0] group ID, [1] job ID, [2] connection profile, [3]
                        // execution connection profile, [4] scan object type, [5] scan object
                        // name, [6] job status. Elements 4 and 6 are unboxed as Int32 and then
                        // cast to their enums.
                        Object[] tObjArr = (Object[])bObject;

                        // The locks are taken only when both IDs are set, because lock on a
                        // null reference throws. Taking both locks in group-then-job order keeps
                        // any other code that follows the same order from deadlocking with this
                        // path.
                        if (CurrGroupID != null && CurrJobID != null)
                        {
                            // The test above passes only when both IDs are non-null, so neither
                            // CurrGroupID nor CurrJobID reaches a lock call as null here.
                            lock (CurrGroupID)
                            {
                                lock (CurrJobID)
                                {
                                    TLogMessage.SendLog(CommonBP.DebugLog.LogCategory.ucQueueController_RelayFlowLockObj, "LOCK - ExecuteInUIFromUserControl");
                                    // SetID receives the new IDs while the locks on the old ID
                                    // objects are still held.
                                    this.SetID(tObjArr[0].ToString(), tObjArr[1].ToString());
                                    TLogMessage.SendLog(CommonBP.DebugLog.LogCategory.ucQueueController_RelayFlowLockObj, "*****UNLOCK - ExecuteInUIFromUserControl");
                                }
                            }
                        }
                        else
                        {
                            // With no current group or job there is nothing to lock, so the new
                            // IDs are set directly.
                            this.SetID(tObjArr[0].ToString(), tObjArr[1].ToString());
                        }                        
                        // The remaining selection fields are assigned after the lock block ends,
                        // so only the ID change happens under the locks.
                        FCurrConnectionProfile = tObjArr[2].ToString();
                        FCurrExeConnectionProfile = tObjArr[3].ToString();
                        FCurrScanObjectType = (TScanObjectType)(Int32)tObjArr[4];
                        FCurrScanObjectName = tObjArr[5].ToString();
                        FCurrJobStatus = (TOptQStatus)(Int32)tObjArr[6];
                        // Selecting a node passes false. The completion cases further down
                        // (Job_CompleteScan, ScanSQLList_CompleteAdd, the delete-all cases and
                        // WaitToScan for the current group) pass true.
                        JobMidUI_EnableUIComponent(false);
                        break;
                    case TQueueUItoUIActions.Queue_GoFirstReviewSQL:
                        {
                            // The flag and the two IDs are only stored here. The jump itself waits
                            // until the controller's ScanSQLList_CompleteAdd notification, which
                            // calls GoFirstReviewSQL with these IDs once the grid has been filled.
                            FIsGoFirstReviewSQL = true;
                            // The payload must be a string[] holding the group ID at index 0 and
                            // the job ID at index 1; any other payload type makes the cast throw.
                            string[] idarray = (string[])bObject;

                            GoFirstSQL_GroupID = idarray[0];
                            GoFirstSQL_JobID = idarray[1];
                            break;
                        }
                    case TQueueUItoUIActions.Queue_GoFirstWorkingSQL:
                        GoFirstWorkingSQL();
                        break;
                    case TQueueUItoUIActions.Queue_HaveWorkingSQL:
                        result = HaveWorkingSQL();
                        break;
                    case TQueueUItoUIActions.Queue_Job_DeleteAll:
                    case TQueueUItoUIActions.Queue_Job_CompleteDeleteAll:
                        // Grid clearing and re-enabling only happen when IsCurrIDs accepts the
                        // group, so a delete for a group that is not shown leaves the grid
                        // untouched.
                        if (IsCurrIDs((QueueGroup)bObject))
                        {
                            // Control.Invoke throws when the control has no window handle, so
                            // marshalling onto the grid's thread is skipped until the handle
                            // exists. JobMidUI_EnableUIComponent below still runs either way.
                            if (this.grdSQLList.IsHandleCreated)
                            {
                                grdSQLList.Invoke(new delegate_GeneralProc(Clear_SQLList));
                                grdSQLList.Invoke(new delegate_GeneralProc(Clear_SQLList));
                            }

                            JobMidUI_EnableUIComponent(true);
                        }
                        break;
                    case TQueueUItoUIActions.Queue_ScanSQLList_Update:
                        {
                            result = Return_ScanSQLListUpdate(bObject);
                            break;
                        }
                    case TQueueUItoUIActions.Queue_ScanSQLList_OptimizeInvalid:
                        {
                            // Only the first job in the group's list is used, so the list must
                            // have at least one entry. For each of that job's scanned SQLs, one
                            // Invoke removes the Scanning, WaitingForScan, Working and
                            // SendingToOptimize states from the SQL's progress. For example, a job
                            // with three scanned SQLs gives three Invoke calls.
                            for (int i = 0; i < aQueueGroup.getJobsList()[0].getScanSLQList().Count; i++)
                            {
                                grdSQLList.Invoke(new delegate_UpdateJobProcessing3(DataSet_RemoveSQLProgress_SQLID),
                                    aQueueGroup.GroupID, aQueueGroup.getJobsList()[0].JobID, aQueueGroup.getJobsList()[0].getScanSLQList()[i].SQLID, new TListOfJobProcessing(
                                        TJobProcessing.Scanning,
                                        TJobProcessing.WaitingForScan,
                                        TJobProcessing.Working,
                                        TJobProcessing.SendingToOptimize));
                            }

                            break;
                        }
                    case TQueueUItoUIActions.Queue_ScanSQLList_CompleteUpdate:
                        {
                            // The result of the completion handler is returned to the caller.
                            // Unlike the controller-side case, no progress-bar relay is sent here.
                            result = Return_ScanSQLListUpdateComplete(bObject);

                            break;
                        }
                    case TQueueUItoUIActions.Queue_ScanSQLList_WaitToAdd:
                        {
                            // The grid and the SQL detail pane are cleared only for the group
                            // accepted by IsCurrIDs and only once the grid handle exists.
                            // Clear_SQLInfo receives the boxed argument true.
                            if (IsCurrIDs((QueueGroup)bObject))
                            {
                                if (this.grdSQLList.IsHandleCreated)
                                {
                                    grdSQLList.Invoke(new delegate_GeneralProc(Clear_SQLList));

                                    grdSQLList.Invoke(new delegate_ProcWithOneArg(Clear_SQLInfo),
                                        new object[] { true });
                                }
                            }
                            break;
                        }
                    case TQueueUItoUIActions.Queue_ScanSQLList_Add:
                        {
                            if (IsCurrIDs((QueueGroup)bObject))
                            {
                                // The add handler runs only for the accepted group. For any other
                                // group, result stays null.
                                result = Return_ScanSQLListAdd((QueueGroup)bObject);
                            }

                            break;
                        }

                    case TQueueUItoUIActions.Queue_ScanSQLList_CompleteAdd:
                        {
                            // Receives aQueueGroup, which is null if the payload is not a
                            // QueueGroup.
                            Return_ScanSQLListCompleteAdd(aQueueGroup);
                            break;
                        }

                    case TQueueUItoUIActions.Queue_Job_WaitToScan:
                        {
                            if (IsCurrIDs((QueueGroup)bObject))
                            {
                                if (this.grdSQLList.IsHandleCreated)
                                {
                                    grdSQLList.Invoke(new delegate_GeneralProc(Clear_SQLList));

                                    grdSQLList.Invoke(new delegate_ProcWithOneArg(Clear_SQLInfo),
                                        new object[] { true });
                                }

                                // Unlike the WaitToAdd case, this case also re-enables the
                                // components after clearing, as long as IsCurrIDs accepts the
                                // group.
                                JobMidUI_EnableUIComponent(true);
                            }
                            break;
                        }

                    case TQueueUItoUIActions.Queue_OptQueue_Close:
                        // Both plan controls are disposed when the queue closes. The controller
                        // branch does the same for OptQueue_Close and CloseAll_Request.
                        ucBestPlan.Dispose();
                        ucOriPlan.Dispose();
                        break;

                    case TQueueUItoUIActions.Queue_OptQ_SQLListAndOptSQLUpdate:
                        if (IsCurrIDs((QueueGroup)bObject))
                            Return_OptSQLUpdate((QueueGroup)bObject);
                        break;

                    case TQueueUItoUIActions.Queue_OptQ_RefreshOptQueue:
                        {
                            // The controller call is made only when the base control has a
                            // controller hook. The QueueGroup it returns, refreshed through
                            // ScanSQL_Refresh, is passed straight to Return_OptSQLUpdate.
                            if (this.BaseUserControlObj.ExecuteInController != null)
                            {
                                QueueGroup bQueueGroup = (QueueGroup)this.ExecuteInController(TQueueUIActions.ScanSQL_Refresh, bObject);
                                Return_OptSQLUpdate(bQueueGroup);
                            }
                            break;
                        }

                    case TQueueUItoUIActions.Queue_OptQ_UpdateOptQBestOptCriterion:
                        {
                            if (this.BaseUserControlObj.ExecuteInController != null)
                            {
                                // Same pattern as the refresh case, but the controller is asked to
                                // change the best optimized SQL, and the group it returns drives
                                // the grid update.
                                QueueGroup bQueueGroup = (QueueGroup)this.ExecuteInController(TQueueUIActions.OptSql_ChangeBestOptSQL, bObject);
                                Return_OptSQLUpdate(bQueueGroup);
                            }
                            break;
                        }

                    case TQueueUItoUIActions.Queue_OptimizeResume:
                        {
                            // Each resume action from a sibling control maps one to one to a
                            // controller action, carrying the same group payload.
                            this.ExecuteInController_Dispatcher(TQueueUIActions.OptimizeResume, (QueueGroup)bObject);
                            break;
                        }
                    case TQueueUItoUIActions.Queue_ExecuteResume:
                        {
                            this.ExecuteInController_Dispatcher(TQueueUIActions.ExecuteResume, (QueueGroup)bObject);
                            break;
                        }
                    case TQueueUItoUIActions.Queue_ScanToOptResume:
                        {
                            this.ExecuteInController_Dispatcher(TQueueUIActions.ScanToOptResume, (QueueGroup)bObject);
                            break;
                        }
                    case TQueueUItoUIActions.Queue_OptToExecResume:
                        {
                            this.ExecuteInController_Dispatcher(TQueueUIActions.OptToExecResume, (QueueGroup)bObject);
                            break;
                        }
                    case TQueueUItoUIActions.Queue_Job_CompleteScan:
                        {
                            JobMidUI_EnableUIComponent(true);
                            break;
                        }
                    case TQueueUItoUIActions.Queue_GetTableScannedSQL:
                        // Returns the scanned-SQL DataTable object that backs the grid.
                        result = tblScannedSQL;
                        break;
                    default:
                        // Any UI action without a case is logged under the Exception category, and
                        // result stays null.
                        TLogMessage.SendLog(CommonBP.DebugLog.LogCategory.Exception, "Unhandle case in ExecuteInUIFromUserControl - TQueueUItoUIActions: " + ((TQueueUItoUIActions)aAction).ToString());
                        break;
                }
            else
            {
                // Controller notifications. Several of them both update this panel and forward a
                // matching TQueueUItoUIActions command to sibling controls through
                // BaseUserControlObj.
                switch ((TQueueControllerActions)aAction)
                {
                    case TQueueControllerActions.CloseSQLabPage:
                        Return_CloseSQLabPage(bObject);
                        break;
                    case TQueueControllerActions.Job_DeleteAll:
                    case TQueueControllerActions.Job_CompleteDeleteAll:
                        // This case runs no IsCurrIDs check, so a controller delete-all clears the
                        // grid whatever group is shown and always re-enables the components.
                        if (this.grdSQLList.IsHandleCreated)
                        {
                            grdSQLList.Invoke(new delegate_GeneralProc(Clear_SQLList));
                            grdSQLList.Invoke(new delegate_GeneralProc(Clear_SQLList));
                        }

                        JobMidUI_EnableUIComponent(true);
                        break;
                    case TQueueControllerActions.ScanSQLList_Update:
                        {
                            result = Return_ScanSQLListUpdate(bObject);
                            break;
                        }
                    case TQueueControllerActions.ScanSQLList_OptimizeInvalid:
                        {
                            // The handle test sits in the loop condition, so the loop runs zero
                            // times while the grid has no handle. It removes the same four states
                            // as the UI-side case, again for the first job only.
                            for (int i = 0; this.grdSQLList.IsHandleCreated && i < aQueueGroup.getJobsList()[0].getScanSLQList().Count; i++)
                            {
                                grdSQLList.Invoke(new delegate_UpdateJobProcessing3(DataSet_RemoveSQLProgress_SQLID),
                                    aQueueGroup.GroupID, aQueueGroup.getJobsList()[0].JobID, aQueueGroup.getJobsList()[0].getScanSLQList()[i].SQLID, new TListOfJobProcessing(
                                        TJobProcessing.Scanning,
                                        TJobProcessing.WaitingForScan,
                                        TJobProcessing.Working,
                                        TJobProcessing.SendingToOptimize));
                            }

                            break;
                        }
                    case TQueueControllerActions.Job_CannotbeScanned:
                        // The controller's failure notice is passed on unchanged as the matching
                        // UI command, tagged with ucQueueMid.
                        this.BaseUserControlObj.ExecuteInUIToUserControl(
                            new TCommandWithCallerID(TQueueUItoUIActions.Queue_Job_CannotbeScanned, TQueueUserControl.ucQueueMid), bObject);
                        break;
                    case TQueueControllerActions.Job_CannotbeAdded:
                        this.BaseUserControlObj.ExecuteInUIToUserControl(
                            new TCommandWithCallerID(TQueueUItoUIActions.Queue_Job_CannotbeAdded, TQueueUserControl.ucQueueMid), bObject);
                        break;
                    case TQueueControllerActions.ScanSQLList_CannotbeAdded:
                        this.BaseUserControlObj.ExecuteInUIToUserControl(
                            new TCommandWithCallerID(TQueueUItoUIActions.Queue_ScanSQLList_CannotbeAdded, TQueueUserControl.ucQueueMid), bObject);
                        break;
                    case TQueueControllerActions.ScanSQLList_CannotbeRetrieved:
                        this.BaseUserControlObj.ExecuteInUIToUserControl(
                            new TCommandWithCallerID(TQueueUItoUIActions.Queue_ScanSQLList_CannotbeRetrieved, TQueueUserControl.ucQueueMid), bObject);
                        break;
                    case TQueueControllerActions.ScanSQLList_CompleteUpdate:
                        {
                            // The grid update finishes first. Then the siblings are told to check
                            // whether the progress bar should still be shown.
                            result = Return_ScanSQLListUpdateComplete(bObject);
                            this.BaseUserControlObj.ExecuteInUIToUserControl(
                                new TCommandWithCallerID(TQueueUItoUIActions.Queue_CheckShowProgressBar, TQueueUserControl.ucQueueMid), bObject);

                            break;
                        }
                    case TQueueControllerActions.ScanSQLList_WaitToAdd:
                        // The relay goes out before this panel's own grid is cleared, and it is
                        // sent whether or not IsCurrIDs accepts the group.
                        this.BaseUserControlObj.ExecuteInUIToUserControl(
                            new TCommandWithCallerID(TQueueUItoUIActions.Queue_ScanSQLList_WaitToAdd, TQueueUserControl.ucQueueMid), bObject);

                        if (IsCurrIDs((QueueGroup)bObject))
                        {
                            if (this.grdSQLList.IsHandleCreated)
                            {
                                grdSQLList.Invoke(new delegate_GeneralProc(Clear_SQLList));

                                grdSQLList.Invoke(new delegate_ProcWithOneArg(Clear_SQLInfo),
                                    new object[] { true });
                            }
                        }
                        break;
                    case TQueueControllerActions.ScanSQLList_Add:
                        {
                            // Unlike the UI-side add case, no IsCurrIDs check is made here.
                            // aQueueGroup is passed as it is.
                            result = Return_ScanSQLListAdd(aQueueGroup);

                            break;
                        }

                    case TQueueControllerActions.ScanSQLList_CompleteAdd:
                        {
                            // Order matters. The grid is filled first, then siblings are told the
                            // add completed, then the stored review-SQL jump runs against the
                            // filled grid, and the components are enabled last.
                            Return_ScanSQLListCompleteAdd(aQueueGroup);

                            this.BaseUserControlObj.ExecuteInUIToUserControl(
                                new TCommandWithCallerID(TQueueUItoUIActions.Queue_ScanSQLList_CompleteAdd, TQueueUserControl.ucQueueMid), bObject);

                            if (FIsGoFirstReviewSQL)
                            {
                                // Uses the IDs stored by the Queue_GoFirstReviewSQL case.
                                this.GoFirstReviewSQL(GoFirstSQL_GroupID, GoFirstSQL_JobID);
                            }

                            JobMidUI_EnableUIComponent(true);
                            break;
                        }

                    case TQueueControllerActions.Job_Update:
                        this.BaseUserControlObj.ExecuteInUIToUserControl(
                            new TCommandWithCallerID(TQueueUItoUIActions.Queue_Job_Update, TQueueUserControl.ucQueueMid), bObject);
                        break;

                    case TQueueControllerActions.Job_WaitToScan:
                        {
                            // The same clearing as the UI-side WaitToScan case, including
                            // re-enabling the components for the accepted group.
                            if (IsCurrIDs((QueueGroup)bObject))
                            {
                                if (this.grdSQLList.IsHandleCreated)
                                {
                                    grdSQLList.Invoke(new delegate_GeneralProc(Clear_SQLList));

                                    grdSQLList.Invoke(new delegate_ProcWithOneArg(Clear_SQLInfo),
                                        new object[] { true });
                                }

                                JobMidUI_EnableUIComponent(true);
                            }
                            break;
                        }

                    case TQueueControllerActions.Job_ProgressUpdate:
                        this.BaseUserControlObj.ExecuteInUIToUserControl(
                            new TCommandWithCallerID(TQueueUItoUIActions.Queue_Job_ProgressUpdate, TQueueUserControl.ucQueueMid), bObject);
                        break;

                    case TQueueControllerActions.OptQueue_Close:
                    case TQueueControllerActions.CloseAll_Request:
                        // Queue close and close-all share the disposal of both plan controls.
                        ucBestPlan.Dispose();
                        ucOriPlan.Dispose();
                        break;

                    case TQueueControllerActions.ReturnJob_Complete:
                        this.BaseUserControlObj.ExecuteInUIToUserControl(
                            new TCommandWithCallerID(TQueueUItoUIActions.Queue_ReturnJob_Complete, TQueueUserControl.ucQueueMid), bObject);
                        break;

                    case TQueueControllerActions.Request_Completed:
                        // Return_CommandCompleted runs only for the group accepted by IsCurrIDs; a
                        // completed request for any other group is ignored here.
                        if (IsCurrIDs((QueueGroup)bObject))
                            Return_CommandCompleted();

                        break;

                    case TQueueControllerActions.Abort_Completed:
                        // There is no IsCurrIDs check, because return_AbortComplete finds rows by
                        // job and SQL ID and changes only rows already in the table.
                        return_AbortComplete((QueueGroup)bObject);
                        break;

                    case TQueueControllerActions.OptQ_SQLListAndOptSQLUpdate:
                        if (IsCurrIDs((QueueGroup)bObject))
                            Return_OptSQLUpdate((QueueGroup)bObject);
                        break;

                    case TQueueControllerActions.OptQ_RefreshOptQueue:
                        {
                            if (this.BaseUserControlObj.ExecuteInController != null)
                            {
                                // The refreshed group updates this panel first, and the siblings
                                // are then told about the refresh using the original payload, not
                                // the refreshed group.
                                QueueGroup bQueueGroup = (QueueGroup)this.ExecuteInController(TQueueUIActions.ScanSQL_Refresh, bObject);
                                Return_OptSQLUpdate(bQueueGroup);
                                this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_OptQ_RefreshOptQueue, TQueueUserControl.ucQueueMid), bObject);
                            }
                            break;
                        }

                    case TQueueControllerActions.OptQ_UpdateOptQBestOptCriterion:
                        {
                            if (this.BaseUserControlObj.ExecuteInController != null)
                            {
                                // As in the refresh case, the group returned by the controller
                                // updates the grid, while the relay carries the original bObject.
                                QueueGroup bQueueGroup = (QueueGroup)this.ExecuteInController(TQueueUIActions.OptSql_ChangeBestOptSQL, bObject);
                                Return_OptSQLUpdate(bQueueGroup);
                                this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_OptQ_UpdateOptQBestOptCriterion, TQueueUserControl.ucQueueMid), bObject);
                            }
                            break;
                        }

                    case TQueueControllerActions.ScanSQLList_WaitToUpdateParsingSchema:
                        // The schema update is applied only to the accepted group, but the relay
                        // to siblings is sent for every group.
                        if (IsCurrIDs((QueueGroup)bObject))
                            Return_UpdateSQLParsingSchema((QueueGroup)bObject);
                        this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_ScanSQLList_WaitToUpdateParsingSchema, TQueueUserControl.ucQueueMid), bObject);
                        break;

                    case TQueueControllerActions.ScanSQLList_CompleteUpdateParsingSchema:
                        {
                            // The completion handler runs for any group. The scanned-SQL details
                            // in gridViewSQList are refreshed only when IsCurrIDs accepts the
                            // group, and the relay follows in both cases.
                            Return_CompleteUpdateSQLParsingSchema((QueueGroup)bObject);
                            
                            if (IsCurrIDs((QueueGroup)bObject))
                                RefreshCurrentScannedSQLDetails(gridViewSQList, true);

                            this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_ScanSQLList_CompleteUpdateParsingSchema, TQueueUserControl.ucQueueMid), bObject);
                            break;
                        }

                    case TQueueControllerActions.GroupInfo_Update:
                        // The group info command is sent twice, once tagged ucQueueTreeMid and
                        // once tagged ucQueueGroupMid, instead of the ucQueueMid tag used by the
                        // other relays.
                        this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_UpdateGroupInfo, TQueueUserControl.ucQueueTreeMid), bObject);
                        this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_UpdateGroupInfo, TQueueUserControl.ucQueueGroupMid), bObject);
                        break;
                    // Each notification listed from here down to the break is accepted and
                    // ignored, so it does not reach the default branch and get logged as
                    // unhandled.
                    case TQueueControllerActions.Job_CompleteAdd:
                    case TQueueControllerActions.Job_WaitToDelete:
                    case TQueueControllerActions.Job_Delete:
                    case TQueueControllerActions.Job_CompleteDelete:
                    case TQueueControllerActions.Job_CannotBeDelete:
                    case TQueueControllerActions.Job_WaitToDeleteAll:
                    case TQueueControllerActions.Job_Scan:
                    case TQueueControllerActions.Job_CompleteScan:
                    case TQueueControllerActions.OptQ_Status_WaitToUpdate:
                    case TQueueControllerActions.OptQ_Status_Update:
                    case TQueueControllerActions.OptQ_Status_CompleteUpdate:
                    case TQueueControllerActions.OptQ_Status_CannotneRetrieved:
                    case TQueueControllerActions.QAIT_OptQueue_OpenWithAddJobWizard:
                    case TQueueControllerActions.QAIT_OptQueue_Open:
                    case TQueueControllerActions.WorkFollow_AddJob:
                    case TQueueControllerActions.WorkFlow_AddWithAddJobWizard:
                    case TQueueControllerActions.ReturnJob_OptSQLReturn:
                    case TQueueControllerActions.ReturnJob_CannotneRetrieved:
                    case TQueueControllerActions.Pause_Completed:
                    case TQueueControllerActions.Job_UIAorAIM_Wait:
                    case TQueueControllerActions.Job_UIAorAIM_Update:
                    case TQueueControllerActions.Job_UIAorAIM_Complete:
                    case TQueueControllerActions.Job_UIAorAIM_CannotbeRetrieved:
                    case TQueueControllerActions.ResumeInfo_WaitToUpdate:
                    case TQueueControllerActions.ResumeInfo_Update:
                    case TQueueControllerActions.ResumeInfo_Complete:
                    case TQueueControllerActions.ResumeInfo_CannotneRetrieved:
                    case TQueueControllerActions.GenerateQueueJobReport_Wait:
                    case TQueueControllerActions.GenerateQueueJobReport_CannotbeDispatched:
                    case TQueueControllerActions.GenerateQueueSummaryReport_Wait:
                    case TQueueControllerActions.GenerateQueueSummaryReport_CannotbeDispatched:

                    case TQueueControllerActions.JobList_OptimizeInvalid:                   //Nothing on UI

                    case TQueueControllerActions.ScanSQLList_OptWaitToUpdate:               //Nothing on UI
                    case TQueueControllerActions.ScanSQLList_ExeWaitToUpdate:               //Nothing on UI
                    case TQueueControllerActions.ScanSQLList_WaitToUpdate:                  //Nothing on UI
                    case TQueueControllerActions.ScanSQLList_UpdateParsingSchema:           //Nothing on UI

                    case TQueueControllerActions.ReturnJob_WaitToUpdate:                    //Nothing on UI

                    case TQueueControllerActions.GenerateQueueJobReport_Update:             //Nothing on UI
                    case TQueueControllerActions.GenerateQueueJobReport_Complete:           //Nothing on UI

                    case TQueueControllerActions.GenerateQueueSummaryReport_Update:         //Nothing on UI
                    case TQueueControllerActions.GenerateQueueSummaryReport_Complete:       //Nothing on UI
                        break;
                    default:
                        // Any controller action without a case is logged under the Exception
                        // category with its enum name.
                        TLogMessage.SendLog(CommonBP.DebugLog.LogCategory.Exception, "Unhandle case in ExecuteInUIFromUserControl - TQueueControllerActions: " + ((TQueueControllerActions)aAction).ToString());
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Runs only for a non-null group with a non-empty GroupID and at least one entry in
        /// GroupJobs.AllJobInfos; any other input makes the method do nothing.
        /// </summary>
        private void return_AbortComplete(QueueGroup aQueueGroup)
        {
            if ((aQueueGroup != null) && (aQueueGroup.GroupID != null) &&
                (aQueueGroup.GroupID != String.Empty) && (aQueueGroup.GroupJobs.AllJobInfos.Count > 0))
            {
                // BeginLoadData turns off notifications, index upkeep and constraints on the table
                // while the rows change; EndLoadData turns them back on. The table is looked up in
                // dsJobList by the name of tblScannedSQL.
                this.dsJobList.Tables[tblScannedSQL.TableName].BeginLoadData();

                DataRow tDataRow = null;
                List<JobInfo> JobList = new List<JobInfo>();
                try
                {
                    // The empty list created above is replaced by the group's job list before it
                    // is used.
                    JobList = aQueueGroup.getJobsList();

                    if (JobList != null && JobList.Count > 0)
                    {
                        // For each job
                        for (int j = 0; j < JobList.Count; j++)
                        {
                            // Jobs with no ID or no scanned SQLs are skipped.
                            if ((JobList[j].JobID != null && JobList[j].ScanSQL != null && JobList[j].ScanSQL.Count > 0))
                            {
                                // For each SQL
                                foreach (ScanedSQL ss in JobList[j].ScanSQL.Values)
                                {
                                    // Rows.Find takes the key values in the order of the table's
                                    // primary key columns: job ID, then SQL ID. SQLs with no
                                    // matching row give null and are skipped. For example, if job
                                    // J1 has SQLs 5 and 7 but only 5 has a row, only one Invoke is
                                    // made.
                                    tDataRow = this.tblScannedSQL.Rows.Find(new object[] { JobList[j].JobID, ss.SQLID });

                                    if (tDataRow != null)
                                    {
                                        if (this.grdSQLList.IsHandleCreated)
                                        {
                                            // Removes the Pausing, AbortingSQL, SendingToOptimize
                                            // and SendingToExecute states. The SQL ID is read from
                                            // the found row's colSQLID column, not from the
                                            // ScanedSQL object.
                                            grdSQLList.Invoke(new delegate_UpdateJobProcessing3(DataSet_RemoveSQLProgress_SQLID),
                                                aQueueGroup.GroupID, JobList[j].JobID, tDataRow[colSQLID], new TListOfJobProcessing(
                                                            TJobProcessing.Pausing,
                                                            TJobProcessing.AbortingSQL,
                                                            TJobProcessing.SendingToOptimize,
                                                            TJobProcessing.SendingToExecute));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                finally
                {
                    JobList.Clear();
                    JobList = null;
                }

                // Reached only when the try block finishes without an exception, since this call
                // sits after the finally block.
                this.dsJobList.Tables[tblScannedSQL.TableName].EndLoadData();
            }
        }

    }
}
