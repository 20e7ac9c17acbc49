/*
 * Keeps the job grid's backing table, tblJobList, in step with QueueGroup objects. A new job gets
 * a new row, an update overwrites fields of rows already listed for the current group, and a
 * status update touches only the status-related columns. Job fields that carry a "no value"
 * sentinel are skipped, so the row keeps its earlier or column-default value; the sentinels are -1
 * for numbers, a -1 millisecond TimeSpan, Default/None/Undefined enum members and null strings.
 * Processing markers (waiting for scan, scanning, working, aborting) are turned into keyed add or
 * remove requests for QueueBaseUI.ConcurrentManipulationWithCounting. Their keys are the group ID,
 * optionally followed by a job ID, and the requests are marshalled onto the grid's thread through
 * Invoke. Grid edits are wrapped in BeginDataUpdate/EndDataUpdate on the view and
 * BeginLoadData/EndLoadData on the table, so the grid redraws once per batch rather than once per
 * cell.
 */
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraTreeList;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Queue;
using Quest.Tuning.Preferences;
using SQLab.Common.PLSQLMgt;
using SQLab.Common.SQLMgt;
using SQLab.Service.Common.SIGCommand;
using SQLab.ServiceLib;
using SQLab.ServiceLib.PA;
using SQLab.ServiceLib.Scanning;
using SQLab.ServiceLib.Tuning;
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucQueueMidUI : BaseUserControlMidLvl,
                                ucQueueBaseUI.IQueueStatusBarShowable
    {

        /// <summary>
        /// Appends one row for the job carried by a QueueGroup; aObject must be a QueueGroup, or
        /// the cast throws. Only the first job of the group is read, and only when the group has a
        /// non-empty GroupID; otherwise every field comes from a freshly constructed JobInfo. When
        /// the group has no jobs, no row is added, but the load is still ended, the focus handler
        /// is reattached and the counter is still decremented.
        /// </summary>
        private void DataSet_AddJob(object aObject)
        {
            // With more than two rows in the grid, the focus handler is detached so that adding a
            // row does not fire it; the focus is checked by hand further down instead. With two
            // rows or fewer, the handler stays attached during the add.
            if (grdViewJobList.DataRowCount > 2)
            {
                grdViewJobList.FocusedRowChanged -= new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grdViewJobList_FocusedRowChanged);
            }
            TLogMessage.SendLog(LogCategory.Queue, ">>>>>>   1 - DataSet_AddJob");
            // A profile stored since the list was filled (typed in the add-job wizard) is listed before its job shows.
            Refresh_repositoryItemLookUpEdit_ConnectionProfile();

            // Suspends notifications, index upkeep and constraint checks on the table until
            // EndLoadData, which both branches below call.
            tblJobList.BeginLoadData();
            DataTable dt = this.tblJobList;
            // NewRow fills each column with its default value, so any column skipped below keeps
            // that default, including the status default noted further down.
            DataRow newrow = this.tblJobList.NewRow();
            QueueGroup group = (QueueGroup)aObject;
            if (group.getJobsList().Count > 0)
            {
                JobInfo jobObj = new JobInfo();
                int currRowHandle;
                string currentJobID = string.Empty;
                // A null or empty GroupID leaves jobObj as a blank JobInfo, so the row is built
                // from that object's default field values.
                if (group.GroupID != null && group.GroupID != string.Empty)
                {
                    jobObj = group.getJobsList()[0];
                }
                //Status column values not set because default col value set in XML.
                if (jobObj.JobID != null)
                {
                    // JobID is the key that Rows.Find uses in the update methods, so a row added
                    // without one cannot be found by them later.
                    newrow[this.colJobID] = jobObj.JobID;
                }
                if (jobObj.JobName != null)
                {
                    newrow[this.colJobName] = jobObj.JobName;
                }
                else
                {
                    newrow[this.colJobName] = string.Empty;
                }
                if (jobObj.ScanObjectName != null)
                {
                    newrow[this.colObjectName] = jobObj.ScanObjectName;
                }
                else
                {
                    newrow[this.colObjectName] = string.Empty;
                }
                if (jobObj.ScanObjectType != TScanObjectType.None)
                {
                    newrow[this.colJobType] = jobObj.ScanObjectType;
                }
                else
                {
                    newrow[this.colJobType] = TScanObjectType.None;
                }
                if (jobObj.ScanSchemaPath != null)
                {
                    newrow[this.colObjectOwner] = jobObj.ScanSchemaPath;
                }
                else
                {
                    newrow[this.colObjectOwner] = string.Empty;
                }
                if (jobObj.SubmittedBy != TBaseCommon.ProductModule.Undefined)
                {
                    newrow[this.colJobSubmittedBy] = jobObj.SubmittedBy;
                }
                else
                {
                    // An Undefined submitter is stored as the enum's zero value,
                    // default(ProductModule), rather than left unset.
                    newrow[this.colJobSubmittedBy] = default(TBaseCommon.ProductModule);
                }
                // A Default status is skipped so the column keeps its default. The cast in the
                // inner check expects the column to hold a TOptQStatus rather than DBNull, and it
                // only writes when the value actually differs.
                if (jobObj.Status != TOptQStatus.Default)
                {
                    if ((TOptQStatus)newrow[this.colJobStatus] != jobObj.Status)// Bug 52179 - SQL Optimizer always scanning in the queue
                    {
                        newrow[this.colJobStatus] = jobObj.Status;
                    }
                }
                // Default user action and hint are skipped, leaving the column defaults in place.
                if (jobObj.UserAction != TUserAction.Default)
                {
                    newrow[this.colJobUserAction] = jobObj.UserAction;
                }
                if (jobObj.ActionComment != TUserActionHint.Default)
                {
                    newrow[this.colJobUserHint] = jobObj.ActionComment;
                }
                if (jobObj.ErrorMsg != null)
                {
                    newrow[this.colJobErrorMsg] = jobObj.ErrorMsg;
                }
                else
                {
                    jobObj.ErrorMsg = string.Empty;
                }

                if (jobObj.NextActionList != null)
                {
                    newrow[this.colJobNextUserActions] = jobObj.NextActionList;
                }
                else
                {
                    newrow[this.colJobNextUserActions] = new List<TNextUserAction>();
                }
                // Copied with no sentinel check, so a -1 improvement is stored as -1 here, unlike
                // in DataSet_UpdateJob, which skips -1.
                newrow[this.colJobTotalImprovement] = jobObj.TotalImprovment;
                // Negative progress is treated as unknown, and the column default is kept.
                if (jobObj.Progress > -1)
                {
                    newrow[this.colJobProgress] = jobObj.Progress;
                }
                // The main and execution connection columns fall back to an empty string when the
                // profile is null.
                if (jobObj.ConnectionProfile != null)
                {
                    newrow[this.colJobConnection] = jobObj.ConnectionProfile;
                }
                else
                {
                    newrow[this.colJobConnection] = string.Empty;
                }
                if (jobObj.ExeConnectionProfile != null)
                {
                    newrow[this.colJobConnectionExe] = jobObj.ExeConnectionProfile;
                }
                else
                {
                    newrow[this.colJobConnectionExe] = string.Empty;
                }
                if (jobObj.ConnectionProfileForPA != null)
                {
                    newrow[this.colJobConnectionForPA] = jobObj.ConnectionProfileForPA;
                }
                else
                {
                    // A missing PA profile is stored as DBNull, not as an empty string, so this
                    // cell reads as null whereas the other connection cells read as empty.
                    newrow[this.colJobConnectionForPA] = DBNull.Value;
                }
                // A null parsing schema leaves the column at its default; an empty or non-empty
                // string is written as is.
                if (jobObj.ParsingSchema != null)
                {
                    if (jobObj.ParsingSchema == string.Empty)
                    {
                        newrow[this.colJobParsingSchema] = string.Empty;
                    }
                    else
                    {
                        newrow[this.colJobParsingSchema] = jobObj.ParsingSchema;
                    }
                }
                if (jobObj.DefaultExeParsingSchema != null)
                {
                    if (jobObj.DefaultExeParsingSchema == string.Empty)
                    {
                        newrow[this.colJobParsingSchemaExe] = string.Empty;
                    }
                    else
                    {
                        newrow[this.colJobParsingSchemaExe] = jobObj.DefaultExeParsingSchema;
                    }
                }
                // The modified date is written unconditionally, with no sentinel.
                newrow[this.colJobModifiedDate] = jobObj.LastModifiedDate;

                // Null source location, comment and key text become empty strings so these cells
                // are never left at DBNull by this method.
                if (jobObj.SourceLocation != null)
                {
                    newrow[this.colJobSourceLocation] = jobObj.SourceLocation;
                }
                else
                {
                    newrow[this.colJobSourceLocation] = string.Empty;
                }
                if (jobObj.UserComment != null)
                {
                    newrow[this.colJobComment] = jobObj.UserComment;
                }
                else
                {
                    newrow[this.colJobComment] = string.Empty;
                }
                if (jobObj.QAITKey != null)
                {
                    newrow[this.colJobQAITID] = jobObj.QAITKey;
                }
                else
                {
                    newrow[this.colJobQAITID] = string.Empty;
                }
                // For the SQL counts, -1 means "not counted yet"; only real counts, including 0,
                // are written.
                if (jobObj.ProblematicSQL != -1)
                {
                    newrow[this.colProblematicSQL] = jobObj.ProblematicSQL;
                }
                if (jobObj.ComplexSQL != -1)
                {
                    newrow[this.colComplexSQL] = jobObj.ComplexSQL;
                }
                if (jobObj.SimpleSQL != -1)
                {
                    newrow[this.colSimpleSQL] = jobObj.SimpleSQL;
                }
                if (jobObj.InvalidSQL != -1)
                {
                    newrow[this.colInvalidSQL] = jobObj.InvalidSQL;
                }
                if (jobObj.ProblematicSQLWithImprovement != -1)
                {
                    newrow[this.colProblematicSQLWithImprovement] = jobObj.ProblematicSQLWithImprovement;
                }

                if (jobObj.ProblematicSQLWithNoImprovement != -1)
                {
                    newrow[this.colProblematicSQLWithNoImprovement] = jobObj.ProblematicSQLWithNoImprovement;
                }

                if (jobObj.ComplexSQLWithImprovement != -1)
                {
                    newrow[this.colComplexSQLWithImprovement] = jobObj.ComplexSQLWithImprovement;
                }
                if (jobObj.ComplexSQLWithNoImprovement != -1)
                {
                    newrow[this.colComplexSQLWithNoImprovement] = jobObj.ComplexSQLWithNoImprovement;
                }
                if (jobObj.SimpleSQLWithImprovement != -1)
                {
                    newrow[this.colSimpleSQLWithImprovement] = jobObj.SimpleSQLWithImprovement;
                }

                if (jobObj.SimpleSQLWithNoImprovement != -1)
                {
                    newrow[this.colSimpleSQLWithNoImprovement] = jobObj.SimpleSQLWithNoImprovement;
                }

                // new TimeSpan(0,0,0,0,-1) is minus one millisecond, the sentinel for an
                // unmeasured time; a TimeSpan.Zero total is still written.
                if (jobObj.TotalElaspedTimeOrgSQL != new TimeSpan(0, 0, 0, 0, -1))
                {
                    newrow[this.colTotalElaspedTimeOrgSQL] = jobObj.TotalElaspedTimeOrgSQL;
                }
                if (jobObj.TotalElaspedTimeBestAltSQL != new TimeSpan(0, 0, 0, 0, -1))
                {
                    newrow[this.colTotalElaspedTimeBestAltSQL] = jobObj.TotalElaspedTimeBestAltSQL;
                }
                if (jobObj.TotalResponseTimeOrgSQL != new TimeSpan(0, 0, 0, 0, -1))
                {
                    newrow[this.colTotalResponseTimeOrgSQL] = jobObj.TotalResponseTimeOrgSQL;
                }
                if (jobObj.TotalResponseTimeBestAltSQL != new TimeSpan(0, 0, 0, 0, -1))
                {
                    newrow[this.colTotalResponseTimeBestAltSQL] = jobObj.TotalResponseTimeBestAltSQL;
                }
                // Costs use -1 as the unset sentinel, the same as the counts.
                if (jobObj.TotalCostOrgSQL != -1)
                {
                    newrow[this.colTotalCostOrgSQL] = jobObj.TotalCostOrgSQL;
                }
                if (jobObj.TotalCostBestAltSQL != -1)
                {
                    newrow[this.colTotalCostBestAltSQL] = jobObj.TotalCostBestAltSQL;
                }

                // Each new row starts with its own empty processing list.
                newrow[this.colJobProcessing] = new TListOfJobProcessing();


                TLogMessage.SendLog(LogCategory.Queue, ">>>>>>   2 - DataSet_AddJob");

                // Brackets the Add so the view refreshes once after the row is in the table.
                grdViewJobList.BeginDataUpdate();
                
                dt.Rows.Add(newrow);
                grdViewJobList.EndDataUpdate();

                tblJobList.EndLoadData();
                TLogMessage.SendLog(LogCategory.Queue, ">>>>>>   3 - DataSet_AddJob");

                // Adding a row can move the focus. Because the handler may be detached at this
                // point, the focused row is read back here so that the focus change can be
                // replayed by hand below.
                currRowHandle = grdViewJobList.FocusedRowHandle;
                // A negative handle means no data row is focused, and in that case currentJobID
                // stays empty.
                if (currRowHandle >= 0 && this.tblJobList.Rows.Count > 0)
                {
                    currentJobID = grdViewJobList.GetDataRow(currRowHandle)[colJobID].ToString();
                }
                TLogMessage.SendLog(LogCategory.Queue, ">>>>>>   4 - DataSet_AddJob");

                // Runs the focus action only when the focused handle matches
                // GetCurrentRowHandleJob and its job differs from FCurrentJobID. For example, with
                // FCurrentJobID "J1" and the focus now on "J2", FCurrentJobID becomes "J2" and the
                // action runs; if the focus is still on "J1", nothing happens.
                if (currRowHandle == GetCurrentRowHandleJob() && currentJobID != FCurrentJobID)
                {
                    FCurrentJobID = currentJobID;
                    Action_JobListFocusedRowChanged(currRowHandle);
                }
                TLogMessage.SendLog(LogCategory.Queue, ">>>>>>   5 - DataSet_AddJob");

            }
            else
            {
                // The load started above is ended even when no row was added.
                tblJobList.EndLoadData();
            }
            // Removing before adding leaves exactly one subscription whether or not the handler
            // was detached earlier, because removing a handler that is not subscribed does
            // nothing.
            this.grdViewJobList.FocusedRowChanged -= new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grdViewJobList_FocusedRowChanged);
            this.grdViewJobList.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grdViewJobList_FocusedRowChanged);
            // The counter drops by one for each call, on both branches.
            NumCallsAddToDataSet--;
        }

        /// <summary>
        /// Refreshes rows for the jobs of a QueueGroup and then syncs their processing markers. The
        /// row fields change only when the group is the currently selected group, but the markers,
        /// the chart refresh and the tree notification also run for other groups. When CanClearSQLs
        /// is true, the focused master row is collapsed for each job whose row was updated.
        /// </summary>
        private void DataSet_UpdateJob(object aObject, bool CanClearSQLs)
        {

            grdViewJobList.BeginDataUpdate();
            try
            {
                // A null object, a null GroupID or an empty job list makes the method do nothing
                // apart from the view's begin/end update pair.
                if (((QueueGroup)aObject) != null && ((QueueGroup)aObject).GroupID != null && ((QueueGroup)aObject).GroupJobs.AllJobInfos.Count > 0)
                {

                    QueueGroup group = (QueueGroup)aObject;

                    tblJobList.BeginLoadData();
                    try
                    {
                        if (this.CurrGroupID != null && ((QueueGroup)aObject).GroupID == this.CurrGroupID)   //we modify jobs only for current selected group
                        {
                            // update found only occurrence in group
                            foreach (var info in group.GroupJobs.AllJobInfos)
                            {
                                // Rows.Find looks up by primary key. Jobs that are not listed are
                                // skipped, and Deleted rows are skipped because reading their
                                // fields would throw.
                                DataRow row = tblJobList.Rows.Find(info.JobID);
                                if (row != null && row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached)
                                {
                                    if (info.SubmittedBy != TBaseCommon.ProductModule.Undefined)
                                    {
                                        row[this.colJobSubmittedBy] = info.SubmittedBy;
                                    }
                                    // Same rule as in DataSet_AddJob: a Default status is ignored,
                                    // and the column is only written when the value changes.
                                    if (info.Status != TOptQStatus.Default)// Bug 52179 - SQL Optimizer always scanning in the queue
                                    {
                                        if ((TOptQStatus)row[this.colJobStatus] != info.Status)// Bug 52179 - SQL Optimizer always scanning in the queue
                                        {
                                            row[this.colJobStatus] = info.Status;
                                        }
                                    }
                                    if (info.UserAction != TUserAction.Default)
                                    {
                                        row[this.colJobUserAction] = info.UserAction;
                                    }
                                    if (info.ActionComment != TUserActionHint.Default)
                                    {
                                        row[this.colJobUserHint] = info.ActionComment;
                                    }
                                    // A null error message keeps the previous message in the row
                                    // instead of clearing it.
                                    if (info.ErrorMsg != null)
                                    {
                                        row[this.colJobErrorMsg] = info.ErrorMsg;
                                    }

                                    if (info.NextActionList != null)
                                    {
                                        row[this.colJobNextUserActions] = info.NextActionList;
                                    }
                                    // Here a -1 improvement is skipped, so an earlier real value
                                    // survives an update that lacks one.
                                    if (info.TotalImprovment != -1)
                                    {
                                        row[this.colJobTotalImprovement] = info.TotalImprovment;
                                    }
                                    if (info.Progress > -1)
                                    {
                                        row[this.colJobProgress] = info.Progress;
                                    }
                                    // Null connection profiles leave the current values in place;
                                    // unlike in DataSet_AddJob, nothing is blanked.
                                    if (info.ConnectionProfile != null)
                                    {
                                        row[this.colJobConnection] = info.ConnectionProfile;
                                    }
                                    if (info.ExeConnectionProfile != null)
                                    {
                                        row[this.colJobConnectionExe] = info.ExeConnectionProfile;
                                    }

                                    if (info.ConnectionProfileForPA != null)
                                    {
                                        row[this.colJobConnectionForPA] = info.ConnectionProfileForPA;
                                    }
                                    if (info.ParsingSchema != null)
                                    {
                                        if (info.ParsingSchema == string.Empty)
                                        {
                                            row[this.colJobParsingSchema] = string.Empty;
                                        }
                                        else
                                        {
                                            row[this.colJobParsingSchema] = info.ParsingSchema;
                                        }
                                    }
                                    if (info.DefaultExeParsingSchema != null)
                                    {
                                        if (info.DefaultExeParsingSchema == string.Empty)
                                        {
                                            row[this.colJobParsingSchemaExe] = string.Empty;
                                        }
                                        else
                                        {
                                            row[this.colJobParsingSchemaExe] = info.DefaultExeParsingSchema;
                                        }
                                    }
                                    // The modified date is always overwritten, even when every
                                    // other field was skipped.
                                    row[this.colJobModifiedDate] = info.LastModifiedDate;
                                    if (info.SourceLocation != null)
                                    {
                                        row[this.colJobSourceLocation] = info.SourceLocation;
                                    }
                                    if (info.UserComment != null)
                                    {
                                        row[this.colJobComment] = info.UserComment;
                                    }
                                    if (info.QAITKey != null)
                                    {
                                        row[this.colJobQAITID] = info.QAITKey;
                                    }
                                    // Counts, times and costs follow the same -1 and -1 ms
                                    // sentinels as in DataSet_AddJob; only real values overwrite
                                    // the row.
                                    if (info.ProblematicSQL != -1)
                                    {
                                        row[this.colProblematicSQL] = info.ProblematicSQL;
                                    }
                                    if (info.ComplexSQL != -1)
                                    {
                                        row[this.colComplexSQL] = info.ComplexSQL;
                                    }
                                    if (info.SimpleSQL != -1)
                                    {
                                        row[this.colSimpleSQL] = info.SimpleSQL;
                                    }
                                    if (info.InvalidSQL != -1)
                                    {
                                        row[this.colInvalidSQL] = info.InvalidSQL;
                                    }
                                    if (info.ProblematicSQLWithImprovement != -1)
                                    {
                                        row[this.colProblematicSQLWithImprovement] = info.ProblematicSQLWithImprovement;
                                    }

                                    if (info.ProblematicSQLWithNoImprovement != -1)
                                    {
                                        row[this.colProblematicSQLWithNoImprovement] = info.ProblematicSQLWithNoImprovement;
                                    }

                                    if (info.ComplexSQLWithImprovement != -1)
                                    {
                                        row[this.colComplexSQLWithImprovement] = info.ComplexSQLWithImprovement;
                                    }
                                    if (info.ComplexSQLWithNoImprovement != -1)
                                    {
                                        row[this.colComplexSQLWithNoImprovement] = info.ComplexSQLWithNoImprovement;
                                    }
                                    if (info.SimpleSQLWithImprovement != -1)
                                    {
                                        row[this.colSimpleSQLWithImprovement] = info.SimpleSQLWithImprovement;
                                    }

                                    if (info.SimpleSQLWithNoImprovement != -1)
                                    {
                                        row[this.colSimpleSQLWithNoImprovement] = info.SimpleSQLWithNoImprovement;
                                    }

                                    if (info.TotalElaspedTimeOrgSQL != new TimeSpan(0, 0, 0, 0, -1))
                                    {
                                        row[this.colTotalElaspedTimeOrgSQL] = info.TotalElaspedTimeOrgSQL;
                                    }
                                    if (info.TotalElaspedTimeBestAltSQL != new TimeSpan(0, 0, 0, 0, -1))
                                    {
                                        row[this.colTotalElaspedTimeBestAltSQL] = info.TotalElaspedTimeBestAltSQL;
                                    }
                                    if (info.TotalResponseTimeOrgSQL != new TimeSpan(0, 0, 0, 0, -1))
                                    {
                                        row[this.colTotalResponseTimeOrgSQL] = info.TotalResponseTimeOrgSQL;
                                    }
                                    if (info.TotalResponseTimeBestAltSQL != new TimeSpan(0, 0, 0, 0, -1))
                                    {
                                        row[this.colTotalResponseTimeBestAltSQL] = info.TotalResponseTimeBestAltSQL;
                                    }
                                    if (info.TotalCostOrgSQL != -1)
                                    {
                                        row[this.colTotalCostOrgSQL] = info.TotalCostOrgSQL;
                                    }
                                    if (info.TotalCostBestAltSQL != -1)
                                    {
                                        row[this.colTotalCostBestAltSQL] = info.TotalCostBestAltSQL;
                                    }
                                    // This collapses the grid's focused master row, whichever job
                                    // matched, and does so once for each matched job.
                                    if (CanClearSQLs)
                                    {
                                        grdViewJobList.CollapseMasterRow(grdViewJobList.FocusedRowHandle);
                                    }
                                }
                            }
                        }
                        // Processing markers are synced for every job of the group, whether or not
                        // it is the current group. This only happens once the grid's handle
                        // exists, because Control.Invoke throws without one. Invoke runs each call
                        // synchronously on the grid's thread.
                        foreach (var info in group.GroupJobs.AllJobInfos)
                        {
                            if (grdJobList.IsHandleCreated)
                            {
                                // Each working status first removes the markers it replaces and
                                // then adds its own. For example, Scanning removes WaitingForScan,
                                // AbortingJob and Scanning, then adds Scanning back, leaving
                                // exactly one Scanning marker for that job.
                                switch (info.Status)
                                {
                                    // An aborting scan leaves the markers as they are, so an
                                    // AbortingJob marker set elsewhere is not removed here.
                                    case TOptQStatus.ScanAbort:
                                        break;
                                    // Working also clears any Working marker before adding a new
                                    // one, so repeated Working updates do not stack markers.
                                    case TOptQStatus.Working:
                                    case TOptQStatus.WorkingNeedReviewSQL:
                                        grdJobList.Invoke(new delegate_UpdateJobProcessing2(DataSet_RemoveAllJobProgress_JobID), group.GroupID,
                                            info.JobID, new TListOfJobProcessing(TJobProcessing.WaitingForScan, TJobProcessing.AbortingJob, TJobProcessing.Scanning, TJobProcessing.Working));

                                        grdJobList.Invoke(new delegate_UpdateJobProcessing2(DataSet_AddJobProgress_JobID), group.GroupID,
                                            info.JobID, new TListOfJobProcessing(TJobProcessing.Working));
                                        break;
                                    case TOptQStatus.Scanning:
                                        grdJobList.Invoke(new delegate_UpdateJobProcessing2(DataSet_RemoveAllJobProgress_JobID), group.GroupID,
                                            info.JobID, new TListOfJobProcessing(TJobProcessing.WaitingForScan, TJobProcessing.AbortingJob, TJobProcessing.Scanning));

                                        grdJobList.Invoke(new delegate_UpdateJobProcessing2(DataSet_AddJobProgress_JobID), group.GroupID,
                                            info.JobID, new TListOfJobProcessing(TJobProcessing.Scanning));

                                        break;
                                    case TOptQStatus.WaitForScan:
                                        grdJobList.Invoke(new delegate_UpdateJobProcessing2(DataSet_RemoveAllJobProgress_JobID), group.GroupID,
                                            info.JobID, new TListOfJobProcessing(TJobProcessing.WaitingForScan, TJobProcessing.AbortingJob, TJobProcessing.Scanning));

                                        grdJobList.Invoke(new delegate_UpdateJobProcessing2(DataSet_AddJobProgress_JobID), group.GroupID,
                                            info.JobID, new TListOfJobProcessing(TJobProcessing.WaitingForScan));

                                        break;
                                    // Pausing changes no markers; it only switches the
                                    // control-wide pause state to Pausing.
                                    case TOptQStatus.JobPausing:
                                        this.PauseResumeStatus = TPauseResumeStatus.Pausing;
                                        break;
                                    // Clears the waiting, scanning and working markers without
                                    // adding any new marker, and leaves AbortingJob alone.
                                    case TOptQStatus.WaitForUserErrorAborted:
                                        grdJobList.Invoke(new delegate_UpdateJobProcessing2(DataSet_RemoveAllJobProgress_JobID), group.GroupID,
                                            info.JobID, new TListOfJobProcessing(TJobProcessing.WaitingForScan, TJobProcessing.Scanning, TJobProcessing.Working));

                                        break;

                                    // Every other status, including finished ones, clears the same
                                    // three markers as the aborted-by-error case.
                                    default:
                                        grdJobList.Invoke(new delegate_UpdateJobProcessing2(DataSet_RemoveAllJobProgress_JobID), group.GroupID,
                                           info.JobID, new TListOfJobProcessing(TJobProcessing.WaitingForScan, TJobProcessing.Scanning, TJobProcessing.Working));

                                        break;
                                }
                            }
                        }
                    }
                    finally
                    {
                        // Ends the load in a finally block so the table is not left in load mode
                        // if a row update throws.
                        tblJobList.EndLoadData();
                    }

                    // The charts are refreshed at most once, and only when the focused job
                    // FCurrentJobID belongs to this group; the loop stops at the first match.
                    foreach (var info in group.GroupJobs.AllJobInfos)
                    {
                        if (info.JobID == this.FCurrentJobID)
                        {
                            this.Invoke(new delegate_Queue_NoParam(UpdateChart_SQLClassification)); //microchart gauge graph
                            this.Invoke(new delegate_Queue_NoParam(UpdateChart_CostCompare)); //microchart cost compare graph
                            break;
                        }
                    }
                    // The whole group object is then passed on to the tree control so that it can
                    // update its copy of the group's job info.
                    this.BaseUserControlObj.ExecuteInUIToUserControl(new TCommandWithCallerID(TQueueUItoUIActions.Queue_UpdateGroupJobInfo, TQueueUserControl.ucQueueTreeMid), aObject);
                }
            }
            finally
            {
                // Ends the view update in a finally block so the grid is never left locked after
                // an early exit or an exception.
                grdViewJobList.EndDataUpdate();
            }
        }

        /// <summary>
        /// The wrapper pair has the (group, job, markers) shape of delegate_UpdateJobProcessing2 so
        /// it can be passed to Invoke. Add adds the listed markers; the RemoveAll wrapper asks for
        /// all matching markers to be removed.
        /// </summary>
        private void DataSet_AddJobProgress_JobID(object aGroupID, object aJobID, TListOfJobProcessing aJobProcess)
        {
            this.DataSet_AddRemoveJobProgress_JobID(aGroupID, aJobID, aJobProcess, ConcurrentAction.Add);
        }
        private void DataSet_RemoveAllJobProgress_JobID(object aGroupID, object aJobID, TListOfJobProcessing aJobProcess)
        {
            this.DataSet_AddRemoveJobProgress_JobID(aGroupID, aJobID, aJobProcess, ConcurrentAction.RemoveAll);
        }

        /// <summary>
        /// For a multi-row scope, adding uses AddForMulti rather than Add, while removing still
        /// uses RemoveAll.
        /// </summary>
        private void DataSet_AddJobProgress_Scope(object aScope, TListOfJobProcessing aJobProcess)
        {
            DataSet_AddRemoveJobProgress_Scope(aScope, aJobProcess, ConcurrentAction.AddForMulti);
        }
        private void DataSet_RemoveJobProgress_Scope(object aScope, TListOfJobProcessing aJobProcess)
        {
            DataSet_AddRemoveJobProgress_Scope(aScope, aJobProcess, ConcurrentAction.RemoveAll);
        }

        /// <summary>
        /// Group-level markers are keyed by group ID alone, with no job ID.
        /// </summary>
        private void DataSet_AddGroupProgress_GroupID(object aGroupID, TListOfJobProcessing aJobProcess)
        {
            this.DataSet_AddRemoveGroupProgress_GroupID(aGroupID, aJobProcess, ConcurrentAction.Add);
        }
        private void DataSet_RemoveGroupProgress_GroupID(object aGroupID, TListOfJobProcessing aJobProcess)
        {
            this.DataSet_AddRemoveGroupProgress_GroupID(aGroupID, aJobProcess, ConcurrentAction.RemoveAll);
        }

        /// <summary>
        /// Builds one request for each marker, all keyed [groupID, jobID], and submits them in a
        /// single call. For example, markers {Scanning, Working} for group "G" and job "J" give two
        /// requests, both keyed [G, J]. A null or empty job ID sends nothing; aGroupID must not be
        /// null, since ToString is called on it.
        /// </summary>
        private void DataSet_AddRemoveJobProgress_JobID(object aGroupID, object aJobID, TListOfJobProcessing aJobProcess, ConcurrentAction aAction)
        {
            if (aJobID != null && aJobID.ToString() != string.Empty)
            {
                List<TConcurrentSearchingObj> concSearchObjlist = new List<TConcurrentSearchingObj>();

                TConcurrentSearchingObj concSearchObj;
                List<string> supportKey = new List<string>();

                try
                {
                    // Every request from this call shares this one key list, in the order group
                    // then job.
                    supportKey.Add(aGroupID.ToString());
                    supportKey.Add(aJobID.ToString());

                    for (int i = 0; i < aJobProcess.ListOfElement.Count; i++)
                    {
                        concSearchObj = new TConcurrentSearchingObj(new TConcurrentObj(supportKey, aJobProcess.ListOfElement[i]), aAction);
                        concSearchObjlist.Add(concSearchObj);
                    }

                    // An empty marker list sends no call at all.
                    if (concSearchObjlist.Count > 0)
                    {
                        // The list is passed by ref, so the callee may replace it.
                        QueueBaseUI.ConcurrentManipulationWithCounting(ref concSearchObjlist);
                    }
                }
                finally
                {
                    if (concSearchObjlist != null)
                    {
                        concSearchObjlist = null;
                    }
                }
            }
        }
        /// <summary>
        /// Same as the job variant, but the key holds only the group ID, so the requests target the
        /// group entry rather than a single job. A null or empty group ID sends nothing.
        /// </summary>
        private void DataSet_AddRemoveGroupProgress_GroupID(object aGroupID, TListOfJobProcessing aJobProcess, ConcurrentAction aAction)
        {
            if (aGroupID != null && aGroupID.ToString() != string.Empty)
            {
                List<TConcurrentSearchingObj> concSearchObjlist = new List<TConcurrentSearchingObj>();

                TConcurrentSearchingObj concSearchObj;
                List<string> supportKey = new List<string>();

                try
                {
                    supportKey.Add(aGroupID.ToString());

                    for (int i = 0; i < aJobProcess.ListOfElement.Count; i++)
                    {
                        concSearchObj = new TConcurrentSearchingObj(new TConcurrentObj(supportKey, aJobProcess.ListOfElement[i]), aAction);
                        concSearchObjlist.Add(concSearchObj);
                    }

                    if (concSearchObjlist.Count > 0)
                    {
                        QueueBaseUI.ConcurrentManipulationWithCounting(ref concSearchObjlist);
                    }
                }
                finally
                {
                    if (concSearchObjlist != null)
                    {
                        concSearchObjlist = null;
                    }
                }
            }
        }

        /// <summary>
        /// Sends the markers for every row in the given scope, keyed by the current group ID and
        /// each row's job ID, all in one call. For example, three selected rows and two markers
        /// give six requests. Rows that are Deleted or Detached are skipped.
        /// </summary>
        private void DataSet_AddRemoveJobProgress_Scope(object aScope, TListOfJobProcessing aJobProcess, ConcurrentAction aAction)
        {
            // aScope must be a boxed TActionScope, or the unboxing cast throws.
            TActionScope scope = (TActionScope)aScope;
            List<TConcurrentSearchingObj> concSearchObjlist = new List<TConcurrentSearchingObj>();

            TConcurrentSearchingObj concSearchObj;
            List<string> supportKey = new List<string>();

            try
            {
                // GridMultiSelectBehavior.GetRows picks the rows for the scope, with
                // GetCurrentRowJob passed in for the current-row case.
                foreach (DataRow row in GridMultiSelectBehavior.GetRows<DataRow>(
                                                this.grdViewJobList,
                                                scope,
                                                this.GetCurrentRowJob))
                {
                    if (row != null && row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached)
                    {
                        // A fresh key list is made for each row, so requests for different rows do
                        // not share, and overwrite, one another's keys.
                        supportKey = new List<string>();

                        supportKey.Add(this.CurrGroupID);
                        supportKey.Add(row[colJobID].ToString());

                        for (int i = 0; i < aJobProcess.ListOfElement.Count; i++)
                        {
                            concSearchObj = new TConcurrentSearchingObj(new TConcurrentObj(supportKey, aJobProcess.ListOfElement[i]), aAction);
                            concSearchObjlist.Add(concSearchObj);
                        }
                    }
                }

                if (concSearchObjlist.Count > 0)
                {
                    QueueBaseUI.ConcurrentManipulationWithCounting(ref concSearchObjlist);
                }
            }
            finally
            {
                if (concSearchObjlist != null)
                {
                    concSearchObjlist = null;
                }
            }
        }
        /// <summary>
        /// Lighter update that touches only the status-related columns of one job: status, next
        /// actions, user action, hint and error message. Only the first job in the group is used,
        /// and only when the group is the current group.
        /// </summary>
        private void DataSet_UpdateJobStatus(object aObject)
        {
            grdViewJobList.BeginDataUpdate();
            try
            {
                if (((QueueGroup)aObject) != null && ((QueueGroup)aObject).GroupID != null && ((QueueGroup)aObject).GroupJobs.AllJobInfos.Count > 0)
                {

                    QueueGroup group = (QueueGroup)aObject;
                    // Only the first job in the group is read; any further jobs in the same group
                    // are ignored.
                    JobInfo info = group.getJobsList()[0];

                    TLogMessage.SendLog(LogCategory.Queue, "DataSet_UpdateJobStatus - " + info.Status.ToString());

                    tblJobList.BeginLoadData();
                    try
                    {
                        // For any group other than the current one, the method exits without
                        // changing anything in the table.
                        if (group.GroupID == this.CurrGroupID)
                        // always update status for currentSelectedGroup
                        {
                            DataRow row = tblJobList.Rows.Find(info.JobID);
                            if (row == null || row.RowState == DataRowState.Detached || row.RowState == DataRowState.Deleted)
                            {
                                // Returning inside the try blocks still runs both finally blocks,
                                // so the load and the view update are ended.
                                return;
                            }
                            TOptQStatus aStatus = (TOptQStatus)row[this.colJobStatus];
                            // A Default status is ignored, and the column is written only when the
                            // value actually changes.
                            if (info.Status != TOptQStatus.Default)// Bug 52179 - SQL Optimizer always scanning in the queue
                            {
                                if ((TOptQStatus)row[this.colJobStatus] != info.Status)
                                {
                                    row[this.colJobStatus] = info.Status;
                                }
                            }
                            if (info.NextActionList != null)
                            {
                                row[this.colJobNextUserActions] = info.NextActionList;
                            }
                            if (info.UserAction != TUserAction.Default)
                            {
                                row[this.colJobUserAction] = info.UserAction;
                            }
                            if (info.ActionComment != TUserActionHint.Default)
                            {
                                row[this.colJobUserHint] = info.ActionComment;
                            }
                            // Here only an empty message is skipped, unlike DataSet_UpdateJob,
                            // which skips a null one.
                            if (info.ErrorMsg != string.Empty)
                            {
                                row[this.colJobErrorMsg] = info.ErrorMsg;
                            }
                        }
                        return;
                    }
                    finally
                    {
                        tblJobList.EndLoadData();
                    }
                }
            }
            finally
            {
                grdViewJobList.EndDataUpdate();
            }
        }
        /// <summary>
        /// Records a job status in the counted store under akeys. It first tries a Set; if the Set
        /// returns anything other than one of the two Execute results, it adds the status with
        /// AddForMulti instead. NA and Default statuses are ignored entirely.
        /// </summary>
        private void UpdateConcurrentTableStatus(List<string> akeys, TOptQStatus aStatus)
        {
            if (aStatus == TOptQStatus.NA || aStatus == TOptQStatus.Default)// Bug 52179 - SQL Optimizer always scanning in the queue
            {
                return;
            }

            // This starting value is always replaced by the result of the first call.
            ConcurrentSearchingRtn concSearchRtnToUse = ConcurrentSearchingRtn.NotExistRow;

            TConcurrentSearchingObj concSearch;
            List<TConcurrentSearchingObj> concSearchList;

            #region ConcurrentAction.Set

            concSearch = new TConcurrentSearchingObj(new TConcurrentObj(akeys, null, aStatus), ConcurrentAction.Set);
            concSearchList = new List<TConcurrentSearchingObj>();
            concSearchList.Add(concSearch);

            if (concSearchList.Count > 0)
            {
                concSearchRtnToUse = QueueBaseUI.ConcurrentManipulationWithCounting(ref concSearchList);
                // Either Execute result means the Set was applied, so no further call is needed.
                if (concSearchRtnToUse == ConcurrentSearchingRtn.ExecuteWithNotExistRow || concSearchRtnToUse == ConcurrentSearchingRtn.ExecuteWithExistRow)
                {
                    // Do nothing.
                    // Need to go this step even though concSearchRtn = concSearchRtnToUse = ConcurrentSearchingRtn.NotExistRow.
                    // It will remove the keys in the "Search" list.
                }
                else
                {
                    // A new request and a new list are built, since the callee got the previous
                    // list by ref and may have changed it.
                    concSearch = new TConcurrentSearchingObj(new TConcurrentObj(akeys, null, aStatus), ConcurrentAction.AddForMulti);
                    concSearchList = new List<TConcurrentSearchingObj>();
                    concSearchList.Add(concSearch);

                    concSearchRtnToUse = QueueBaseUI.ConcurrentManipulationWithCounting(ref concSearchList);
                }
            }
            #endregion
        }
    }
}
