/*
 * A one-pixel mid-level control links a bind-variable form to either a lab tuning session or a
 * queue group and starts bind-variable auto-capture when the form raises its start event. The
 * start handler builds a reduced copy of the session or group that holds only the requested SQL
 * id. It sends that copy to the controller on a background worker. Controller replies come back
 * through ExecuteInUIFromUserControl, which sends lab and queue actions to the matching progress
 * or completion method on the form. A LinkUpAutoCaptureBindVar overload must run first, because
 * dispatch and the reply handlers use the linked form.
 */
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Queue
{
    public class BindVarFormAutoCaptureBindVarMidUI : BaseUserControlMidLvl
    {
        private TuningSession FCurrentSession;
        private QueueGroup FQueueGroup;
        private frmBindVariablesForJob FLinkedUpBindVarForm;

        public BindVarFormAutoCaptureBindVarMidUI()
        {
            // Caps the control at one pixel square, so it takes no visible room in its parent.
            MaximumSize = new System.Drawing.Size(1, 1);
        }

        /// <summary>
        /// Each base type registers this control under its own key, so lab and queue bases keep
        /// separate entries.
        /// </summary>
        internal void LinkBaseUserControl(ucLabBaseUI ucLabBaseUI)
        {
            BaseUserControlObj = ucLabBaseUI;
            AddUserControlToBase(TQueueUserControl.ucLabBindVarFormAutoCaptureBindVarMidUI, this);
        }

        internal void LinkBaseUserControl(ucQueueBaseUI ucQueueBaseUI)
        {
            BaseUserControlObj = ucQueueBaseUI;
            AddUserControlToBase(TQueueUserControl.ucQueueBindVarFormAutoCaptureBindVarMidUI, this);
        }

        public override object ExecuteInUIFromUserControl
            (object aAction, object aObject)
        {
            object lResult = null;

            if (aAction is TLabControllerActions)
            {

                // For lab actions the payload is a CommandReturn. The specific action is read from
                // it rather than from aAction, and its MessageReturn becomes the new payload.
                CommandReturn lCommandReturn =
                                         aObject as CommandReturn;

                TLabControllerActions lAction =
                            lCommandReturn.ControllerAction;

                aObject = lCommandReturn.MessageReturn;

                TuningSession tunSession =
                                  aObject as TuningSession;

                switch (lAction)
                {

                    case TLabControllerActions.LabCaptureBindVars_Content:
                        AutoCaptureBindVarProgress(tunSession);
                        break;
                    // Invalid, Complete and Error all end the capture the same way; the form is
                    // not told which one happened.
                    case TLabControllerActions.LabCaptureBindVars_Invalid:
                    case TLabControllerActions.LabCaptureBindVars_Complete:
                    case TLabControllerActions.LabCaptureBindVars_Error:
                        AutoCaptureBindVarComplete();

                        break;

                }

            }

            if (aAction is TQueueControllerActions)
            {
                // Queue actions carry the QueueGroups as the payload itself, with no CommandReturn
                // wrapper.
                QueueGroups tQueueGroups = aObject as QueueGroups;
                switch ((TQueueControllerActions)aAction)
                {
                    case TQueueControllerActions.Queue_CaptureBindVars_Update:
                        AutoCaptureBindVarProgress(tQueueGroups);
                        break;
                    case TQueueControllerActions.Queue_CaptureBindVars_Complete:
                        AutoCaptureBindVarComplete();
                        break;

                }
            }
            // No branch assigns lResult, so the method returns null for every action.
            return lResult;
        }

        /// <summary>
        /// Subscribes to the form's start event on each call, so calling it twice on the same form
        /// adds the handler twice.
        /// </summary>
        public void LinkUpAutoCaptureBindVar(TuningSession aSession, frmBindVariablesForJob arg)
        {
            FCurrentSession = aSession;
            FLinkedUpBindVarForm = arg;
            arg.OnAutoCaptureBindVarStart += new frmBindVariablesForJob.OnAutoCaptureBindVarStartHandler(arg_OnAutoCaptureBindVarStart);
        }

        public void LinkUpAutoCaptureBindVar(QueueGroup aGrp, frmBindVariablesForJob arg)
        {
            FQueueGroup = aGrp;
            FLinkedUpBindVarForm = arg;
            arg.OnAutoCaptureBindVarStart += new frmBindVariablesForJob.OnAutoCaptureBindVarStartHandler(arg_OnAutoCaptureBindVarStart);
        }

        /// <summary>
        /// The session is checked first, so it wins if both fields are set. The method returns
        /// false when neither is linked. For example, levelid "J1" and id 42 give a group copy with
        /// no jobs except a new job J1, whose ScanSQL maps 42 to a ScanedSQL with SQLID 42.
        /// </summary>
        private bool arg_OnAutoCaptureBindVarStart(string levelid, int id)
        {
            if (FCurrentSession != null)
            {
                TuningSession tunSessionCopy =
                   FCurrentSession.CloneWithoutScenario
                   (new Scenario(id));
                Dispatch(TLabUIActions.LabCaptureBindVars,
                           tunSessionCopy);
                return true;
            }

            if (FQueueGroup != null)
            {
                JobInfo job = FQueueGroup.getJob(levelid);
                ScanedSQL scansql = new ScanedSQL();
                scansql.SQLID = id;
                JobInfo newJob = new JobInfo();
                newJob.JobID = levelid;
                QueueGroup GroupCopy = FQueueGroup.CloneWithoutJobs() as QueueGroup;
                GroupCopy.GroupJobs.AllJobInfos.Add(newJob);
                newJob.ScanSQL.Add(id, scansql);
                Dispatch(TQueueUIActions.CaptureBindVars,
                           GroupCopy);
                return true;
            }

            return false;
        }

        /// <summary>
        /// BeginInvoke queues the work on the form's UI thread. The background worker then runs the
        /// controller call on a pool thread, so the form stays responsive during capture.
        /// </summary>
        private void Dispatch(object action, object content)
        {
            FLinkedUpBindVarForm.BeginInvoke
                     (new MethodInvoker(() =>
                     {
                         System.ComponentModel.BackgroundWorker aBackgroundWorker =
                         new System.ComponentModel.BackgroundWorker();

                         aBackgroundWorker.DoWork +=
                            delegate (object sender, System.ComponentModel.DoWorkEventArgs e)
                            {
                                ExecuteInController_Dispatcher(action, content);
                            };
                         aBackgroundWorker.RunWorkerAsync();
                     }));
        }

        /// <summary>
        /// Only the first scenario's bind variables are shown. A disposed form, an empty scenario
        /// list or an empty bind list is skipped without any message.
        /// </summary>
        private void AutoCaptureBindVarProgress(TuningSession aTunSession)
        {
            if (!FLinkedUpBindVarForm.IsDisposed)
            {
                if (aTunSession.ScenarioList.HasElement())
                {
                    List<TBindVar> bindVarList =
                        aTunSession.ScenarioList[0].BindVars;

                    if (bindVarList.HasElement())
                    {
                        FLinkedUpBindVarForm.AutoCaptureBindVarProgress(bindVarList);
                    }
                }
            }
        }

        private void AutoCaptureBindVarProgress(QueueGroups aGroups)
        {
            if (!FLinkedUpBindVarForm.IsDisposed)
            {
                if (aGroups.FGroupCollection.HasElement() &&
                    aGroups.FGroupCollection[0].GroupJobs.AllJobInfos.HasElement() &&
                    aGroups.FGroupCollection[0].GroupJobs.AllJobInfos[0].ScanSQL.HasElement())
                {
                    // Takes the first entry of the first job's ScanSQL in the first group. The
                    // copy sent from the start handler holds a single entry, which is the
                    // requested SQL.
                    Dictionary<int, ScanedSQL>.ValueCollection.Enumerator enumerator = aGroups.FGroupCollection[0].GroupJobs.AllJobInfos[0].ScanSQL.Values.GetEnumerator();
                    enumerator.MoveNext();
                    ScanedSQL var = enumerator.Current;
                    if (var.BindVars.HasElement())
                    {
                        FLinkedUpBindVarForm.AutoCaptureBindVarProgress(var.BindVars);
                    }
                } 
            } 
        }

        private void AutoCaptureBindVarComplete()
        {
            // Replies that arrive after the form has closed are dropped here, so the disposed form
            // is never called.
            if (!FLinkedUpBindVarForm.IsDisposed)
            {
                FLinkedUpBindVarForm.AutoCaptureBindVarComplete();
            }
        }
    }
}
