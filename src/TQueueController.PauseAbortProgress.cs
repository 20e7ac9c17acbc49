/*
 * Reacts to the life of dispatched lab and queue work. It routes returned status text to the UI
 * before processing, merges batched contexts into one, and flags running dispatchers for pause or
 * abort. It also saves aborted scenario statuses and chains the next command as scans and
 * optimizations report progress or finish. Most methods first use LabCommon.IsActually to tell a
 * lab command (TLabUIActions) from a queue command (TQueueUIActions), then branch on the action
 * value. Pause and abort requests only set the Action field of matching dispatchers, and the
 * completion handler later branches on SendPause among the DispatcherAction values it receives.
 * Queued work moves step by step: a progress answer from a scan queues
 * ScanSQL_OptimizeFromScanCompleted for each waiting SQL, and a finished optimization queues an
 * execute command, each SQL in its own group.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Concurrent;
using System.Windows.Forms;

using Quest.Tuning.Oracle.Common;
using Quest.Tuning.SQLWorkload;
using Quest.Tuning.Oracle.SQLab;
using Quest.Tuning.Preferences;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Devart.Data.Oracle;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class TQueueController : TWinBaseController
    {
        /// <summary>
        /// This function handles Pre Processing
        /// </summary>
        /// <param name="aMessage"></param>
        /// <param name="aMsgRtn"></param>
        public override void ProcessHandlePrePrcess(object aCommand, object aMessage, object aMsgRtn)
        {
            // The two command kinds are told apart first. In both branches that use it, aMsgRtn
            // must be a List<string>, or the cast throws.
            if (LabCommon.IsActually<TLabUIActions>(aCommand))
            {
                TLabUIActions action = LabCommon.GetTheCommandPartOf<TLabUIActions>(aCommand);
                if (action == TLabUIActions.LabChangeScenarioStatus || action == TLabUIActions.LabCTRChangeBindSetStatus)
                {
                    // Each string in aMsgRtn becomes one session. An empty list gives Count 0, so
                    // nothing reaches the UI and the method simply ends.
                    TuningSessions sessions = new TuningSessions((List<string>)aMsgRtn);
                    if (sessions.Count > 0)
                    {
                        foreach (TuningSession session in sessions.Sessions)
                        {
                            // Sessions whose status has the numeric value 0 are skipped. Every
                            // other session is sent to both the queue tree and the tuning-session
                            // tab, so the two controls get the same session update.
                            if ((int)session.LabSessionStatus != 0)
                            {
                                PassToUI(action, aMessage, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucQueueTreeMid, session);
                                PassToUI(action, aMessage, TLabControllerActions.LabUpdateSessionStatus, TQueueUserControl.ucTuneSessionTabMidUI, session);
                            }
                        }
                        // The scenario status update is sent once, to the control that issued the
                        // command, and it carries only the first session even when several were
                        // parsed. For example, three parsed sessions give up to six session
                        // updates but just one scenario update.
                        PassToUI(action, aMessage, TLabControllerActions.LabUpdateScenarioStatus, ((TCommandWithCallerID)aCommand).UserControlID, sessions.Sessions[0]);
                        return;
                    }
                }
            }
            else if (LabCommon.IsActually<TQueueUIActions>(aCommand))
            {
                QueueGroup group;
                List<string> results = (List<string>)aMsgRtn;
                // ActionCommand is cast straight to a queue action here, so aCommand must be a
                // TCommandWithCallerID.
                TQueueUIActions action = (TQueueUIActions)((TCommandWithCallerID)aCommand).ActionCommand;
                if (action == TQueueUIActions.Job_UpdateStatus || action == TQueueUIActions.ScanSQL_UpdateStatus)
                {
                    // Each result string is text from which one QueueGroup is built, and each one
                    // produces exactly one UI update, chosen by how complete the parsed group is.
                    for (int i = 0; i <= results.Count - 1; i++)
                    {
                        group = new QueueGroup(results[i]);
                        // The checks short-circuit in order: a missing GroupID, an empty job list
                        // or a first job with no JobID all fall back to a group-level refresh. For
                        // example, a group whose first job holds two scanned SQL goes to
                        // ScanSQLList_Update, the same job with none goes to Job_Update, and a
                        // group with no jobs goes to GroupInfo_Update.
                        if (group.GroupID != null && group.GroupJobs.AllJobInfos.Count > 0 && group.GroupJobs.AllJobInfos[0].JobID != null)
                        {
                            if (group.GroupJobs.AllJobInfos[0].ScanSQL.Count > 0)
                            {
                                this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.ScanSQLList_Update, ((TCommandWithCallerID)aCommand).UserControlID), group);
                            }
                            else
                            {
                                this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.Job_Update, ((TCommandWithCallerID)aCommand).UserControlID), group);
                            }
                        }
                        else
                        {
                            this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), group);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Build one context.
        /// </summary>
        /// <param name="aCommand"></param>
        /// <param name="aContextes"></param>
        /// <returns></returns>
        protected override object ProcessBuildBatchContextToOneContext(object aCommand, List<object> aContextes)
        {
            // Stays null, and null is returned, when the command matches none of the branches
            // below or when no context qualifies.
            object cloneofcontext = null;
            if (LabCommon.IsActually<TLabUIActions>(aCommand))
            {
                TLabUIActions action = LabCommon.GetTheCommandPartOf<TLabUIActions>(aCommand);
                // Scenario-plan contexts are folded into one session. The first session that has
                // scenarios supplies the copy without scenarios, and every session with scenarios
                // adds only its first scenario, rebuilt from its ID. Example: three contexts
                // holding scenario 7, scenario 9 and no scenario give one session with scenarios 7
                // and 9.
                if (action == TLabUIActions.LabGetScenarioPlan)                
                {
                    TuningSession sessions = null;
                    TuningSession sessionClone = null;
                    foreach (var context in aContextes)
                    {
                        // Every context must be a TuningSession here, or the cast throws.
                        sessions = (TuningSession)context; //then only new TuningSession is added.
                        if (sessions.ScenarioList.Count > 0)
                        {
                            if (sessionClone == null)
                            {
                                sessionClone = sessions.CloneWithoutScenario();
                            }
                            sessionClone.AddScenario(new Scenario(sessions.ScenarioList[0].ScenarioID));
                        }
                    }
                    cloneofcontext = sessionClone;
                }
                else if (action == TLabUIActions.LabFillMissingPlan ||
                         action == TLabUIActions.LabRefreshAllPlan ||
                         action == TLabUIActions.LabGetBindVarList  ||
                         action == TLabUIActions.LabGetBindVarListWithExeSQL ||
                         action == TLabUIActions.LabGetScenarioVirtualPlan ||
                         action == TLabUIActions.LabExecuteSQL ||
                         action == TLabUIActions.LabExecuteSpecialSQL ||
                         action == TLabUIActions.LabMultiBindSetExecuteSpecialScenarios ||
                         action == TLabUIActions.LabMultiBindSetExecuteScenarios ||
                         action == TLabUIActions.LabRequestTablespace ||
                         action == TLabUIActions.LabBatchRunAuto ||
                         action == TLabUIActions.LabCTRFillPlan)
                {
                    // For these actions nothing is merged. The first context is returned
                    // unchanged, and an empty list leaves the result null.
                    foreach (var context in aContextes)
                    {
                        cloneofcontext = context; //then only 1 worker is run.
                        break;
                    }

                }
            }
            else if (LabCommon.IsActually<TQueueUIActions>(aCommand))
            {
                QueueGroup groupctx = null;
                QueueGroup groupctxClone = null;
                TQueueUIActions action = (TQueueUIActions)((TCommandWithCallerID)aCommand).ActionCommand;
                // Scan contexts merge the same way as scenario plans: one group copy without jobs
                // receives the first job of every context that has jobs. The job objects are added
                // themselves, not rebuilt from their IDs, so scanned SQL and profiles come along.
                if (action == TQueueUIActions.Job_ScanBuffer || action == TQueueUIActions.ScanningResume)
                {
                    foreach (var context in aContextes)
                    {
                        groupctx = (QueueGroup)context;
                        if (groupctx.GroupJobs.AllJobInfos.Count > 0)
                        {
                            if (groupctxClone == null)
                            {
                                groupctxClone = (QueueGroup)groupctx.CloneWithoutJobs();
                            }
                            groupctxClone.GroupJobs.AllJobInfos.Add(groupctx.GroupJobs.AllJobInfos[0]);
                        }
                    }
                    cloneofcontext = groupctxClone;
                }
            }
            return cloneofcontext;
        }

        public override void ProcessPauseRequest(object aCommand, object aMessage, object aDispatcherList)
        {
            // aCommand is not checked for its kind first, so this expects a TCommandWithCallerID
            // whose ActionCommand holds a queue action, and aMessage must be a QueueGroup.
            TQueueUIActions action = (TQueueUIActions)((TCommandWithCallerID)aCommand).ActionCommand;
            List<ADispatcher> dispatchers = (List<ADispatcher>)aDispatcherList;
            QueueGroup group = (QueueGroup)aMessage;

            // Only PauseRquest marks dispatchers. Any other action leaves the list as it was.
            if (action == TQueueUIActions.PauseRquest)
            {

                foreach (ADispatcher dis in dispatchers)
                {
                    // Dispatchers whose context is not a QueueGroup, or whose group ID differs
                    // from the request's, are left alone.
                    QueueGroup grpctx = dis.Context as QueueGroup;
                    if (grpctx != null && group.GroupID == grpctx.GroupID)
                    {
                        TCommandWithCallerID discmd = (TCommandWithCallerID)dis.Command;
                        TQueueUIActions disuiaction = (TQueueUIActions)discmd.ActionCommand;
                        // Only scan, optimize and execute work, including their resume forms, is
                        // flagged. Dispatchers of the same group running any other command keep
                        // their current Action.
                        switch (disuiaction)
                        {
                            case TQueueUIActions.Job_ScanBuffer:
                            case TQueueUIActions.ScanSQL_Optimize:
                            case TQueueUIActions.ScanSQL_OptimizeFromScanCompleted:
                            case TQueueUIActions.OptSQL_Execute:
                            case TQueueUIActions.OptSqL_ExecuteFromOptCompleted:
                            case TQueueUIActions.ScanningResume:
                            case TQueueUIActions.OptimizeResume:
                            case TQueueUIActions.ExecuteResume:
                            case TQueueUIActions.ScanToOptResume:
                            case TQueueUIActions.OptToExecResume:
                                dis.Action = TActionInDispatcher.SendPause;
                                break;
                        }
                    }
                }
            }
        }

        public override void ProcessAbortHandle(object aDispatcherList)
        {
            // Gathers every scenario of every lab dispatcher into one session copy, sets each
            // scenario's status to an aborted-or-paused value, and saves them with a single
            // status-change request. Queue dispatchers in the list are ignored.
            List<ADispatcher> dispatchers = aDispatcherList as List<ADispatcher>;
            if (dispatchers != null && dispatchers.Count > 0)
            {
                TuningSession sessionClone = null;
                // Ends up holding the lab action of the last dispatcher that had scenarios. Inside
                // the loop it chooses statuses, and afterwards it labels the single UI update.
                TLabUIActions action = TLabUIActions.Default;
                foreach (ADispatcher dis in dispatchers)
                {
                    if (LabCommon.IsActually<TLabUIActions>(dis.Command))//either from scan worker or from optworker - session should return.
                    {
                        // Only sessions with scenarios count. The first one supplies the copy
                        // without scenarios that then gathers scenarios from all of them.
                        TuningSession session = this.ExtractTuningSession(dis.Context);
                        if (session != null && session.ScenarioList != null && session.ScenarioList.Count > 0)
                        {
                            if (sessionClone == null)
                            {
                                sessionClone = session.CloneWithoutScenario();
                            }
                            action = LabCommon.GetTheCommandPartOf<TLabUIActions>(dis.Command);
                            // Statuses depend on the dispatcher's action. Batch auto runs and
                            // custom test runs get ExecutingAbortedBeforeStarted. Batch SQL
                            // execution gets AbortedBeforeStarted only when its session carries a
                            // batch-run abort request, and ExecutingAbortedBeforeStarted
                            // otherwise. Scenarios of any other action keep their status but are
                            // still added. Each chosen status passes through
                            // StatusUtil.AbortOrPause together with IsLabPause.
                            foreach (Scenario sc in session.ScenarioList)
                            {
                                if (action == TLabUIActions.LabBatchRunAuto ||
                                    action == TLabUIActions.LabCTRFillPlan ||
                                    action == TLabUIActions.LabCTRTestRun)
                                {
                                    sc.Status = StatusUtil.AbortOrPause(TLabScenarioStatus.ExecutingAbortedBeforeStarted, this.QueueDispatcher.IsLabPause);
                                }
                                else if (action == TLabUIActions.LabBatchExecuteSQL)
                                {
                                    sc.Status = StatusUtil.AbortOrPause(session.LabSessionUIAction == TLabSessionAndScenarioUIAction.LabBatchRunAutoAbortRequest ? TLabScenarioStatus.AbortedBeforeStarted : TLabScenarioStatus.ExecutingAbortedBeforeStarted, this.QueueDispatcher.IsLabPause);
                                }
                                sessionClone.ScenarioList.Add(sc);
                            }
                        }
                    }
                }

                // Nothing is saved and nothing is shown when no lab dispatcher had scenarios.
                if (sessionClone != null && sessionClone.ScenarioList.Count > 0)
                {
                    // A session carrying custom test-run arguments gets its bind-set status set
                    // and goes through the bind-set status request. Otherwise the scenario
                    // statuses go through the scenario status request. Either result replaces
                    // sessionClone, and a result that is not a TuningSession becomes null, which
                    // skips the UI update.
                    if (sessionClone.HasCTRTestRunArguments())
                    {
                        TuningLab.CustomTestRun.CTRCommandArguments args = sessionClone.CustomTestRun.CommandArguments;
                        args.BindSetStatus = StatusUtil.AbortOrPause(TLabScenarioStatus.ExecutingAbortedBeforeStarted, this.QueueDispatcher.IsLabPause);
                        sessionClone = this.ProcessUIRequest(TLabUIActions.LabCTRChangeBindSetStatus, sessionClone) as TuningSession;
                    }
                    else
                    {
                        sessionClone = this.ProcessUIRequest(TLabUIActions.LabChangeScenarioStatus, sessionClone) as TuningSession;
                    }
                    if (sessionClone != null)
                    {
                        // Sent to the main tuning control, because this method has no command to
                        // take a caller ID from.
                        PassToUI(action, null, TLabControllerActions.LabUpdateScenarioStatus, TQueueUserControl.ucTuneMainMidUI, sessionClone);
                    }
                }
            }
        }

        public override void ProcessAbortRequest(object aCommand, object aMessage, object aDispatcherList)
        {
            // In both branches aDispatcherList must be a List<ADispatcher>, and the message type
            // follows the command kind: a TuningSession for lab commands and a QueueGroup for
            // queue aborts.
            if (LabCommon.IsActually<TLabUIActions>(aCommand))
            {
                TCommandWithCallerID command = (TCommandWithCallerID)aCommand;
                TLabUIActions action = (TLabUIActions)command.ActionCommand;
                List<ADispatcher> dispatchers = (List<ADispatcher>)aDispatcherList;
                TuningSession session = (TuningSession)aMessage;
                // Pause and abort of lab work both flag dispatchers with SendAbort; they differ
                // only in which dispatchers are chosen.
                if (action == TLabUIActions.LabAbortRequest || action == TLabUIActions.LabPauseSession)
                {
                    // A pause, or an abort that lists no scenarios, covers the whole group. Every
                    // dispatcher whose session has the same GroupID is flagged. Its session also
                    // takes on the request's UI action, which ProcessAbortHandle later reads when
                    // choosing a batch SQL status.
                    if (action == TLabUIActions.LabPauseSession || session.ScenarioList.Count == 0)
                    {
                        TuningSession sessionClone = session;

                        foreach (ADispatcher dis in dispatchers)
                        {
                            TuningSession disSession = dis.Context as TuningSession;
                            if (disSession != null
                            && sessionClone.GroupID == disSession.GroupID)
                            {
                                dis.Action = TActionInDispatcher.SendAbort;
                                disSession.LabSessionUIAction = sessionClone.LabSessionUIAction;
                            }
                        }
                    }
                    else
                    {
                        // Otherwise only dispatchers whose session holds one of the listed
                        // scenario IDs in the same group are flagged. Example: an abort listing
                        // scenarios 4 and 6 flags a dispatcher running scenario 6 and leaves one
                        // running scenario 5 untouched.
                        foreach (ADispatcher dis in dispatchers)
                        {
                            for (int i = 0; i <= session.ScenarioList.Count - 1; i++)
                            {
                                // A dispatcher that is already SendAbort, whether set by this loop
                                // or before the request, is not checked against the remaining
                                // requested scenarios.
                                if (dis.Action == TActionInDispatcher.SendAbort)
                                {
                                    break;
                                }
                                Scenario scenario = session.ScenarioList[i];
                                TuningSession disSession = dis.Context as TuningSession;
                                if (disSession != null && disSession.GroupID == session.GroupID && disSession.ScenarioList.Count > 0)
                                {
                                    foreach (Scenario sc in disSession.ScenarioList)
                                    {
                                        if (sc.ScenarioID == scenario.ScenarioID)
                                        {
                                            dis.Action = TActionInDispatcher.SendAbort;
                                            disSession.LabSessionUIAction = session.LabSessionUIAction;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (LabCommon.IsActually<TQueueUIActions>(aCommand))
            {
                TCommandWithCallerID command = (TCommandWithCallerID)aCommand;
                TQueueUIActions action = (TQueueUIActions)command.ActionCommand;
                List<ADispatcher> dispatchers = (List<ADispatcher>)aDispatcherList;

                // Only Abort_Request is handled for queue commands; other queue actions change
                // nothing.
                if (action == TQueueUIActions.Abort_Request)
                {
                    QueueGroup QueueGroupName = (QueueGroup)aMessage;
                    // A request with no jobs aborts the whole group. Every dispatcher of that
                    // group is flagged, and its message, command and context are recorded through
                    // BatchOptOngoingGroupAbort.
                    if (QueueGroupName.GroupJobs.AllJobInfos.Count == 0)
                    {
                        QueueGroup group = (QueueGroup)aMessage;
                        foreach (ADispatcher dis in dispatchers)
                        {
                            QueueGroup grpctx = dis.Context as QueueGroup;
                            if (grpctx != null && group.GroupID == grpctx.GroupID)
                            {
                                dis.Action = TActionInDispatcher.SendAbort;
                                this.BatchOptOngoingGroupAbort(aMessage, TGetXMLType.AbortRequest, dis.Command, dis.Context);
                            }
                        }
                    }
                    else
                    {
                        // A request that has jobs is matched job by job against the first job of
                        // each dispatcher's group context, by group ID and then by job ID.
                        QueueGroup groupQ = new QueueGroup();
                        groupQ = (QueueGroup)aMessage;
                        if (groupQ.GroupJobs.AllJobInfos.Count > 0)
                        {
                            for (int i = 0; i <= groupQ.GroupJobs.AllJobInfos.Count - 1; i++)
                            {
                                JobInfo job = groupQ.GroupJobs.AllJobInfos[i];
                                foreach (ADispatcher dis in dispatchers)
                                {
                                    QueueGroup grpctx = dis.Context as QueueGroup;
                                    if (grpctx != null && grpctx.GroupID == groupQ.GroupID
                                    && grpctx.GroupJobs.AllJobInfos.Count > 0 && grpctx.GroupJobs.AllJobInfos[0].JobID == job.JobID)
                                    {
                                        // A requested job with no scanned SQL aborts that job's
                                        // dispatcher outright. It is recorded for group abort only
                                        // when the dispatcher's own first job also has no scanned
                                        // SQL.
                                        if (job.ScanSQL.Count == 0)
                                        {
                                            dis.Action = TActionInDispatcher.SendAbort;
                                            if (grpctx.GroupJobs.AllJobInfos[0].ScanSQL.Count == 0)
                                            {
                                                this.BatchOptOngoingGroupAbort(aMessage, TGetXMLType.AbortRequest, dis.Command, dis.Context);
                                            }
                                        }
                                        else
                                        {
                                            // A requested job with scanned SQL aborts only those
                                            // SQL. Each SQL of the running job whose ID appears in
                                            // the request is handled in turn.
                                            List<ScanedSQL> SQll = grpctx.GroupJobs.AllJobInfos[0].getScanSLQList();
                                            for (int j = 0; j <= SQll.Count - 1; j++)
                                            {
                                                if (job.IsScannedSQLIdExists(SQll[j].SQLID))
                                                {
                                                    if (dis.Command != null)
                                                    {
                                                        command = (TCommandWithCallerID)dis.Command;
                                                        // For a scan dispatcher, a one-job, one-SQL group is
                                                        // built carrying the group and job IDs and the SQL
                                                        // marked OptAbort. The SQL is removed from the
                                                        // running job, the status change is saved, and the
                                                        // view is refreshed. Example: aborting SQL A of a
                                                        // scan holding A and B saves A as OptAbort while B
                                                        // stays in the worker's job.
                                                        if ((TQueueUIActions)command.ActionCommand == TQueueUIActions.Job_ScanBuffer || (TQueueUIActions)command.ActionCommand == TQueueUIActions.ScanningResume)
                                                        {
                                                            QueueGroup g = dis.Context as QueueGroup;
                                                            if (g != null && g.GroupJobs.AllJobInfos.Count > 0)
                                                            {
                                                                QueueGroup group = new QueueGroup();
                                                                group.GroupID = g.GroupID;
                                                                JobInfo jobinf = new JobInfo();
                                                                jobinf.JobID = g.GroupJobs.AllJobInfos[0].JobID;
                                                                ScanedSQL scsql = new ScanedSQL();
                                                                scsql.SQLID = SQll[j].SQLID;
                                                                jobinf.ScanSQL.Add(scsql.SQLID, scsql);
                                                                jobinf.updateScanSQLStatus(TOptQStatus.OptAbort);
                                                                g.GroupJobs.AllJobInfos[0].ScanSQL.Remove(SQll[j].SQLID);
                                                                group.GroupJobs.AllJobInfos.Add(jobinf);
                                                                group = (QueueGroup)this.ProcessUIRequest(new TCommandWithCallerID(TQueueUIActions.ScanSQL_UpdateStatus, ((TCommandWithCallerID)aCommand).UserControlID), group);
                                                                // The saved group decides the refresh: with jobs
                                                                // left it updates the SQL list, and with none it
                                                                // updates the group info.
                                                                if (group.GroupJobs.AllJobInfos.Count > 0)
                                                                {
                                                                    this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.ScanSQLList_Update, ((TCommandWithCallerID)aCommand).UserControlID), group);
                                                                }
                                                                else
                                                                {
                                                                    this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), group);
                                                                }
                                                            }
                                                            continue;//a scanning worker keeps running; only the aborted SQL is dropped from it
                                                        }
                                                    }
                                                    // Every other dispatcher running a requested SQL is
                                                    // flagged for abort, including one with no command.
                                                    // The continue above keeps scan dispatchers out of
                                                    // this.
                                                    dis.Action = TActionInDispatcher.SendAbort;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends the abort as a tuple of message, XML type, command and context to
        /// BatchOptOngoingAbortArguments. Nothing is sent or shown from here.
        /// </summary>
        private void BatchOptOngoingGroupAbort(object aMessage, TGetXMLType xmltype, object cmd, object context)
        {
            BatchOptOngoingAbortArguments.Add(new Tuple<object, TGetXMLType, object, object>(aMessage, xmltype, cmd, context));
        }


        /// <summary>
        /// Queues optimization of the scanned SQL when a scan completes.
        /// </summary>
        /// <param name="aCommand"></param>
        /// <param name="aMessage"></param>
        /// <param name="aXMLReturn"></param>
        /// <param name="DispatcherAction"></param>
        public override void ProcessOnProgressHandle(object aCommand, object aMessage, string aXMLReturn, TActionInDispatcher DispatcherAction)
        {
            // Only queue commands are followed up. A command for which the lab check also succeeds
            // is skipped.
            if (!LabCommon.IsActually<TLabUIActions>(aCommand) && LabCommon.IsActually<TQueueUIActions>(aCommand))
            {
                TQueueUIActions action = (TQueueUIActions)((TCommandWithCallerID)aCommand).ActionCommand;
                QueueGroup group;

                QueueGroup groupQ = new QueueGroup();
                if (action == TQueueUIActions.Job_ScanBuffer || action == TQueueUIActions.ScanningResume)
                {
                    // Each job's scan is followed up as the engine answers it, while the command
                    // runs: a merged scan answers job by job, and its end (OnCompleted) only
                    // repeats the last answer, which was followed up already.
                    if (DispatcherAction == TActionInDispatcher.None)
                    {
                        // The group that was sent to the worker; it supplies the connection
                        // profiles missing from the answer.
                        QueueGroup grp = (QueueGroup)aMessage;
                        // The returned group is parsed from the worker's XML. Its first job is the
                        // one this answer is about.
                        group = new QueueGroup(aXMLReturn);
                        if (group.GroupJobs.AllJobInfos.Count > 0)
                        {
                            // The job is matched by ID among the jobs that were sent. If none
                            // matches, the first sent job supplies the profiles instead.
                            JobInfo sent = grp.GroupJobs.AllJobInfos.Find(j => j.JobID == group.GroupJobs.AllJobInfos[0].JobID) ?? grp.GroupJobs.AllJobInfos[0];
                            //the job information copied from previous group as job status update return does not have profile.
                            group.GroupJobs.AllJobInfos[0].ConnectionProfile = sent.ConnectionProfile;
                            group.GroupJobs.AllJobInfos[0].OptConnectionProfile = sent.OptConnectionProfile;
                            group.GroupJobs.AllJobInfos[0].ExeConnectionProfile = sent.ExeConnectionProfile;

                            // The answered job is split into one JobInfo per scanned SQL, so each
                            // SQL is optimized by its own dispatch. Example: an answer with SQL A
                            // waiting for optimization and SQL B in any other status queues one
                            // optimize command, for A only.
                            List<JobInfo> JobInfoList = group.GroupJobs.AllJobInfos[0].DeplicateJobInfoByScanSQLId();
                            for (int i = 0; i <= JobInfoList.Count - 1; i++)
                            {
                                if (JobInfoList[i].GetFirst != null)//there is one scan sql in each job
                                {
                                    // Any of the four waiting-for-optimization statuses qualifies.
                                    // Each qualifying SQL gets a fresh group copy without jobs, so
                                    // the dispatched groups do not share one job list.
                                    if (JobInfoList[i].GetFirst.ScanSQLStatus == TOptQStatus.WaitForOpt
                                    || JobInfoList[i].GetFirst.ScanSQLStatus == TOptQStatus.WaitForOptNoBindVar
                                    || JobInfoList[i].GetFirst.ScanSQLStatus == TOptQStatus.WaitForOptOptionFalse
                                    || JobInfoList[i].GetFirst.ScanSQLStatus == TOptQStatus.WaitForOptOptionFalseNoBindVar)
                                    {
                                        groupQ = (QueueGroup)group.CloneWithoutJobs();
                                        groupQ.GroupJobs.AllJobInfos.Add(JobInfoList[i]);
                                        ProcessUIRequest_Dispatcher(new TCommandWithCallerID(TQueueUIActions.ScanSQL_OptimizeFromScanCompleted, TQueueUserControl.ucJobMid), groupQ);
                                    }
                                }
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        ///If Processing success then call this do older update task
        /// </summary>
        /// <param name="aCommand"></param>
        /// <param name="aMessage"></param>
        /// <param name="aXMLReturn"></param>
        /// <param name="DispatcherAction"></param>
        public override void ProcessOnCompleteHandle(ref object aCommand, ref object aMessage, string aXMLReturn, TActionInDispatcher DispatcherAction)
        {
            // For lab commands only abort and pause completions reach the UI. Command and message
            // are then cleared through the ref parameters for every lab action.
            if (LabCommon.IsActually<TLabUIActions>(aCommand))
            {
                switch ((TLabUIActions)((TCommandWithCallerID)aCommand).ActionCommand)
                {
                    case TLabUIActions.LabAbortRequest:
                        this.PassToUI(TLabUIActions.Default, aMessage, TLabControllerActions.Abort_Completed, ((TCommandWithCallerID)aCommand).UserControlID, aMessage);
                        break;
                    case TLabUIActions.LabPauseSession:
                        this.PassToUI(TLabUIActions.Default, aMessage, TLabControllerActions.Pause_Completed, ((TCommandWithCallerID)aCommand).UserControlID, aMessage);
                        break;
                }
                aCommand = null;
                aMessage = null;
             }
            else if (LabCommon.IsActually<TQueueUIActions>(aCommand))
            {
                switch ((TQueueUIActions)((TCommandWithCallerID)aCommand).ActionCommand)
                {
                    // Adding a job needs no follow-up here, though the command is still cleared
                    // after the switch.
                    case TQueueUIActions.Job_Add:
                        break;
                    case TQueueUIActions.ScanSQL_Optimize:
                    case TQueueUIActions.ScanSQL_OptimizeFromScanCompleted:
                    case TQueueUIActions.OptimizeResume:
                    case TQueueUIActions.ScanToOptResume:
                        QueueGroup group = (QueueGroup)aMessage;
                        QueueGroup groupQ;
                        // On completion, each optimized SQL of the first job gets its own group
                        // and may be queued for execution. OptSQL_Execute is used when
                        // ExecAfterOpt is set, OptSqL_ExecuteFromOptCompleted when the SQL is
                        // WaitForExe, and nothing otherwise. Example: SQL A with ExecAfterOpt and
                        // SQL B waiting for execution give two execute commands of different
                        // kinds.
                        if (DispatcherAction == TActionInDispatcher.OnCompleted)
                        {
                            if (group.GroupJobs.AllJobInfos.Count > 0)
                            {
                                List<JobInfo> JobInfoList = group.GroupJobs.AllJobInfos[0].DeplicateJobInfoByScanSQLId();
                                for (int i = 0; i <= JobInfoList.Count - 1; i++)
                                {
                                    groupQ = (QueueGroup)group.CloneWithoutJobs();
                                    ScanedSQL SQl = JobInfoList[i].GetFirst;
                                    groupQ.GroupJobs.AllJobInfos.Add(JobInfoList[i]);
                                    if (SQl.ExecAfterOpt)
                                    {
                                        this.ProcessUIRequest_Dispatcher(new TCommandWithCallerID(TQueueUIActions.OptSQL_Execute, ((TCommandWithCallerID)aCommand).UserControlID), groupQ);
                                    }
                                    else
                                    {
                                        if (SQl.ScanSQLStatus == TOptQStatus.WaitForExe)
                                        {
                                            this.ProcessUIRequest_Dispatcher(new TCommandWithCallerID(TQueueUIActions.OptSqL_ExecuteFromOptCompleted, ((TCommandWithCallerID)aCommand).UserControlID), groupQ);
                                        }
                                    }
                                }
                            }
                        }
                        else if (DispatcherAction == TActionInDispatcher.SendPause)
                        {
                            // On pause, the first SQL of the first job is set to OptimizingPause
                            // and saved only if it is not paused already. With no jobs, or a
                            // status already paused, only the group info is refreshed.
                            if (group.GroupJobs.AllJobInfos.Count > 0 && group.GroupJobs.AllJobInfos[0].GetFirst.ScanSQLStatus != TOptQStatus.OptimizingPause)
                            {
                                group.GroupJobs.AllJobInfos[0].GetFirst.ScanSQLStatus = TOptQStatus.OptimizingPause;

                                //Update Job and Scan SQL Grid
                                QueueGroup gsql = (QueueGroup)ProcessUIRequest(new TCommandWithCallerID(TQueueUIActions.ScanSQL_UpdateStatus, ((TCommandWithCallerID)aCommand).UserControlID), group);
                                // The saved group decides the refresh. With jobs it updates both
                                // the job grid and the SQL grid; without jobs it updates the group
                                // info.
                                if (gsql.GroupJobs.AllJobInfos.Count > 0)
                                {
                                    this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.Job_Update, ((TCommandWithCallerID)aCommand).UserControlID), gsql);
                                    this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.ScanSQLList_Update, ((TCommandWithCallerID)aCommand).UserControlID), gsql);
                                }
                                else
                                {
                                    this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), gsql);
                                }
                            }
                            else
                            {
                                this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), group);
                            }
                        }
                        break;
                    // Scan completion queues nothing here, since the progress handler has already
                    // queued optimization for each waiting SQL.
                    case TQueueUIActions.Job_ScanBuffer:
                    case TQueueUIActions.ScanningResume:
                        break;
                    case TQueueUIActions.OptSQL_Execute:
                    case TQueueUIActions.OptSqL_ExecuteFromOptCompleted:
                    case TQueueUIActions.ExecuteResume:
                    case TQueueUIActions.OptToExecResume:
                        // Execution work follows the optimize pause path with ExecutingPause
                        // instead. Completion of execution queues nothing further.
                        QueueGroup group2 = (QueueGroup)aMessage;
                        if (DispatcherAction == TActionInDispatcher.SendPause)
                        {
                            // The status is saved only when it changes. An empty job list or an
                            // SQL already at ExecutingPause leads to a plain group info refresh.
                            if (group2.GroupJobs.AllJobInfos.Count > 0 && group2.GroupJobs.AllJobInfos[0].GetFirst.ScanSQLStatus != TOptQStatus.ExecutingPause)
                            {
                                group2.GroupJobs.AllJobInfos[0].GetFirst.ScanSQLStatus = TOptQStatus.ExecutingPause;

                                //Update Job and Scan SQL Grid
                                QueueGroup gsql = (QueueGroup)ProcessUIRequest(new TCommandWithCallerID(TQueueUIActions.ScanSQL_UpdateStatus, ((TCommandWithCallerID)aCommand).UserControlID), group2);
                                if (gsql.GroupJobs.AllJobInfos.Count > 0)
                                {
                                    this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.Job_Update, ((TCommandWithCallerID)aCommand).UserControlID), gsql);
                                    this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.ScanSQLList_Update, ((TCommandWithCallerID)aCommand).UserControlID), gsql);
                                }
                                else
                                {
                                    this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), gsql);
                                }
                            }
                            else
                            {
                                this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), group2);
                            }
                        }
                        break;
                    // Abort and pause completions first report completion and then refresh the
                    // group info, both to the calling control.
                    case TQueueUIActions.Abort_Request:
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.Abort_Completed, ((TCommandWithCallerID)aCommand).UserControlID), aMessage);
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), aMessage);
                        break;
                    case TQueueUIActions.PauseRquest:
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.Pause_Completed, ((TCommandWithCallerID)aCommand).UserControlID), aMessage);
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), aMessage);
                        break;
                    // Every other queue action reports a plain completion with no message.
                    default:
                        this.ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.Request_Completed, ((TCommandWithCallerID)aCommand).UserControlID), null);
                        break;
                }
                // Clearing the ref arguments hands null back to the caller for every queue action,
                // including those that did nothing above.
                aCommand = null;
                aMessage = null;
            }
        }

    }
}
