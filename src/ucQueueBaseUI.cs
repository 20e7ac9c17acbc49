/*
 * Hosts the queue screen as a WinForms user control. A docked tool window holds the tree view, and
 * a second, fixed tool window holds a panel that stacks four views: the description view and the
 * group, queue and job grids. On request, ExecuteInUIFromUserControl shows one of these views and
 * hides the other three. Commands from any thread reach ExecuteInUIToUserControl through
 * ExecuteInUI, which marshals onto the UI thread when needed. AddBatchOptimizerConcurrentRules
 * registers one job-action list and one SQL-status list per TJobProcessing action, and the status
 * bar draws per-key cached text and progress-bar state for the view named by
 * UpdateStatusBarAfterUISwitched.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.Preferences;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Queue;
using DevExpress.XtraEditors;
using ActiproSoftware.UIStudio.Dock;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.Oracle.SQLab;
using Quest.Tuning.SQLWorkload;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// Main QUEUE UI
    /// </summary>
    public partial class ucQueueBaseUI :Quest.Tuning.Common.BaseUserControl
    {
        #region form private fields
        /// <summary>
        /// File name under which SaveLayout stores the dock manager's arrangement, LoadLayout reads
        /// it back and ResetDefaultLayout deletes it. It is static because ResetDefaultLayout is
        /// static and must reach the same name without an instance. Renaming it therefore changes
        /// all three places at once and leaves any file saved under the old name unread.
        /// </summary>
        private static string QueueBaseLayout = "QueueBaseLayout.xml";
        /// <summary>
        /// Written only by IsTabSelected; holds the last tab-selection state the caller reported
        /// for the tab hosting this control.
        /// </summary>
        private bool FIsTabSelected = false;
        private TQueueController FQueueController = null;
        /// <summary>
        /// Container passed to the DockManager constructor in InitializeComponent, so the dock
        /// manager is registered as one of its components.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Dock manager whose host is this control itself (HostContainerControl = this). Both tool
        /// windows are attached to it, and closing and floating tool windows are switched off at
        /// manager level. Its arrangement is what SaveLayout and LoadLayout persist under
        /// QueueBaseLayout.
        /// </summary>
        private ActiproSoftware.UIStudio.Dock.DockManager dockManager_OptimizerBaseUI;
        private DevExpress.XtraEditors.PanelControl panOptimizerBase;
        private ActiproSoftware.UIStudio.Dock.ToolWindow toolWindow1;
        /// <summary>
        /// Tree view placed inside toolWindow1. Its own layout is saved and loaded next to the dock
        /// layout, but it takes no part in the show/hide switching of the content views.
        /// </summary>
        private ucTreeMidUI aTreeMidUI;
        /// <summary>
        /// This field and the next two, together with aQueueGroupMidUI declared further down, sit
        /// on top of each other in panOptimizerBase. ExecuteInUIFromUserControl picks one of them
        /// to be visible and hides the rest. aQueueDesc is the only one of the four without
        /// SaveLayout, LoadLayout or AttachCommonPopup calls in this class.
        /// </summary>
        private ucQueueDesc aQueueDesc;
        private ucQueueMidUI aQueueMidUI;
        private ucJobMidUI aJobMidUI;
        /// <summary>
        /// Status bar created in InitializeComponent but not added to this control's Controls.
        /// StartStatusBar gives it a panel through On, and SetStatusBarText and
        /// SetStatusBarProgressBar write to it.
        /// </summary>
        private Quest.Tuning.Oracle.Common.ucOraStatusBar FQueueStatusBar1;
        private ActiproSoftware.UIStudio.Dock.ToolWindow toolWindow2;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer1;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer2;
        #endregion
        #region constructors and destructors
        /// <summary>
        /// Group grid view, the fourth content view in panOptimizerBase; it is switched together
        /// with aQueueDesc, aQueueMidUI and aJobMidUI.
        /// </summary>
        private ucQueueGroupMidUI aQueueGroupMidUI;
        #endregion

        #region public properties
        public BindVarFormAutoCaptureBindVarMidUI AutoCaptureBindVarMidUI { get; set; }
        #endregion
        #region public methods

        /// <summary>
        /// Records the caller's tab-selection state in FIsTabSelected. Nothing else happens here,
        /// so changing the value does not redraw or refresh anything.
        /// </summary>
        public void IsTabSelected(bool aIsSelected)
        {
            FIsTabSelected = aIsSelected;
        }

        #region From IBaseUserControlSpecific interface
        /// <summary>
        /// Delegate type with the same signature as ExecuteInUIToUserControl, so that method can be
        /// wrapped and handed to Control.Invoke, which takes a Delegate.
        /// </summary>
        private delegate object DelegateExecuteInUIToUserControl(TCommandWithCallerID aAction, object bObject);

        /// <summary>
        /// Entry point for commands coming from any thread. aObject must be a TCommandWithCallerID;
        /// the cast is made on the calling thread before any marshalling, so a value of another
        /// type throws there. On both paths the return value is whatever ExecuteInUIToUserControl
        /// returns, passed back unchanged.
        /// </summary>
        public override object ExecuteInUI(object aObject, object bObject)
        {
            object result = null;
            // InvokeRequired is true when the caller is not on the thread that owns this control's
            // handle. WinForms does not allow the child views to be touched from such a thread,
            // hence the two paths.
            if (InvokeRequired)
            {
                // Control.Invoke blocks the calling thread until the UI thread has run the
                // delegate, then returns its result. An exception thrown inside
                // ExecuteInUIToUserControl is rethrown on the calling thread. Because the caller
                // waits, it must not hold anything the UI thread needs while this call is in
                // progress.
                result = Invoke(new DelegateExecuteInUIToUserControl(this.ExecuteInUIToUserControl), new object[] { (TCommandWithCallerID)aObject, bObject });
            }
            else
            {
                // Already on the UI thread, so the method is called directly with the same cast
                // and the same arguments.
                result = ExecuteInUIToUserControl((TCommandWithCallerID)aObject, bObject);
            }
            return result;
        }


        /// <summary>
        /// What we should do after we know we are at LIST or DETAIL level, and what specific user control we are at.
        /// </summary>
        /// <param name="aAction"></param>
        /// <param name="bObject"></param>
        /// <returns></returns>
        public override object ExecuteInUIFromUserControl(object aAction, object bObject)
        {
            // Only the Queue_BringUIToFront action (the views' "show this view") is handled; every other action, and a bObject
            // that is not a TQueueUserControl, does nothing.
            if (aAction is TQueueUItoUIActions && (TQueueUItoUIActions)aAction == TQueueUItoUIActions.Queue_BringUIToFront)
            {
                // bObject names the view to bring forward. A value of any other type, including
                // null, falls through, and the method returns null without changing anything.
                if (bObject is TQueueUserControl)
                {
                    TQueueUserControl userControlToGetFront = (TQueueUserControl)bObject;
                    Control cControlToBeShown = null;
                    // Maps each enum value to its view field. A TQueueUserControl value outside
                    // these four cases leaves cControlToBeShown null, so the visibility of all
                    // views stays as it was.
                    switch (userControlToGetFront)
                    {
                        case TQueueUserControl.ucQueueDesc: cControlToBeShown = aQueueDesc; break;
                        case TQueueUserControl.ucQueueGroupMid: cControlToBeShown = aQueueGroupMidUI; break;
                        case TQueueUserControl.ucQueueMid: cControlToBeShown = aQueueMidUI; break;
                        case TQueueUserControl.ucJobMid: cControlToBeShown = aJobMidUI; break;
                    }
                    if (cControlToBeShown != null)
                    {
                        // Builds the full set of four content views, removes the one being shown,
                        // and hides what remains. For example, TQueueUserControl.ucJobMid makes
                        // aJobMidUI visible and hides aQueueDesc, aQueueGroupMidUI and
                        // aQueueMidUI. A view added to panOptimizerBase later is never hidden by
                        // this method unless it is added to this array and to the switch above.
                        List<Control> cControls = new List<Control>();
                        cControls.AddRange(new Control[] { aQueueDesc, aQueueGroupMidUI, aQueueMidUI, aJobMidUI });
                        cControls.Remove(cControlToBeShown);
                        // The chosen view is made visible before the others are hidden, so during
                        // the switch there is no moment when all four are hidden at once.
                        cControlToBeShown.Visible = true;
                        cControls.ForEach(x => x.Visible = false);
                    }
                }
            }
            // Returns null in every case, whether or not a view was switched, so callers get no
            // signal about the outcome.
            return null;
        }
        #endregion


        /// <summary>
        /// Returns, for the given grid view, the TOptQStatus values to be counted from its grid.
        /// The return type is object, so callers get either a TOptQStatus[] or an empty object[].
        /// The type tests run in the order job, queue, group; any other BaseUserControlMidLvl, and
        /// null, gets the empty array.
        /// </summary>
        internal object ConcurrentStatusToBeCountedFromGrid(BaseUserControlMidLvl aBaseUserControlMidLvl)
        {
            if (aBaseUserControlMidLvl is ucJobMidUI)
            {
                // 28 values: the five completed-style statuses, thirteen pause states,
                // WaitForOptUserConfirm, the two NeedReviewSQL states, WaitForUserErrorAborted,
                // and the three Error and three Abort statuses.
                return new TOptQStatus[] { 
                    TOptQStatus.CompletedWithNoImpExecritFalse,
                    TOptQStatus.Completed,
                    TOptQStatus.CompletedAll,
                    TOptQStatus.CompletedWithNotOptimized,
                    TOptQStatus.SQLCompletedWithNoImprovement,
                    TOptQStatus.ExecutingPause,
                    TOptQStatus.ScanningPause,
                    TOptQStatus.OptimizingPause,
                    TOptQStatus.JobPause,
                     TOptQStatus.OptimizingPauseNoBindVar,
                    TOptQStatus.OptimizingPauseOptionFalse,
                    TOptQStatus.OptimizingPauseOptionFalseNoBindVar ,
                    TOptQStatus.WaitForOptPauseNoBindVar,
                    TOptQStatus.WaitForOptPauseOptionFalse ,
                    TOptQStatus.WaitForOptPauseOptionFalseNoBindVar ,
                    TOptQStatus.WaitForOptToExePause ,
                    TOptQStatus.WaitForOptUserConfirm ,
                    TOptQStatus.WaitForScnToOptPause ,
                    TOptQStatus.WaitOptimizationOnDispatcherPause ,
                    TOptQStatus.PauseNeedReviewSQL ,
                    TOptQStatus.WorkingNeedReviewSQL ,
                    TOptQStatus.WaitForUserErrorAborted ,
                    TOptQStatus.OptError ,
                    TOptQStatus.ScanError ,
                    TOptQStatus.ExeError ,
                    TOptQStatus.ExeAbort, 
                    TOptQStatus.OptAbort ,
                    TOptQStatus.ScanAbort,
                    

                };
            }
            else if (aBaseUserControlMidLvl is ucQueueMidUI)
            {
                // The same 28 values as the job view in the same order, followed by NoImprovement,
                // for 29 in all. The two are separate literal arrays, so editing one leaves the
                // other as it is.
                return new TOptQStatus[] {
                    TOptQStatus.CompletedWithNoImpExecritFalse,
                    TOptQStatus.Completed,
                    TOptQStatus.CompletedAll,
                    TOptQStatus.CompletedWithNotOptimized,
                    TOptQStatus.SQLCompletedWithNoImprovement,
                    TOptQStatus.ExecutingPause,
                    TOptQStatus.ScanningPause,
                    TOptQStatus.OptimizingPause,
                    TOptQStatus.JobPause,
                     TOptQStatus.OptimizingPauseNoBindVar,
                    TOptQStatus.OptimizingPauseOptionFalse,
                    TOptQStatus.OptimizingPauseOptionFalseNoBindVar ,
                    TOptQStatus.WaitForOptPauseNoBindVar,
                    TOptQStatus.WaitForOptPauseOptionFalse ,
                    TOptQStatus.WaitForOptPauseOptionFalseNoBindVar ,
                    TOptQStatus.WaitForOptToExePause ,
                    TOptQStatus.WaitForOptUserConfirm ,
                    TOptQStatus.WaitForScnToOptPause ,
                    TOptQStatus.WaitOptimizationOnDispatcherPause ,
                    TOptQStatus.PauseNeedReviewSQL ,
                    TOptQStatus.WorkingNeedReviewSQL ,
                    TOptQStatus.WaitForUserErrorAborted ,
                    TOptQStatus.OptError ,
                    TOptQStatus.ScanError ,
                    TOptQStatus.ExeError ,
                    TOptQStatus.ExeAbort, 
                    TOptQStatus.OptAbort ,
                    TOptQStatus.ScanAbort ,
                     TOptQStatus.NoImprovement 
                };
            }
            else if (aBaseUserControlMidLvl is ucQueueGroupMidUI)
            {
                // 20 values: the five Group statuses from GroupCompletedAll to GroupPause, the
                // same five completed-style statuses as the other lists, both NeedReviewSQL
                // states, WaitForUserErrorAborted and GroupWaitForUserErrorAborted, and the three
                // Error and three Abort statuses. None of the SQL-level pause states from the job
                // and queue lists appear here.
                return new TOptQStatus[] {
                    TOptQStatus.GroupCompletedAll, 
                    TOptQStatus.GroupCompletedWithNoImprovement,
                    TOptQStatus.GroupCompletedWithNotOptimized, 
                    TOptQStatus.GroupNoImprovement, 
                    TOptQStatus.GroupPause ,
                    TOptQStatus.CompletedWithNoImpExecritFalse,
                    TOptQStatus.Completed,
                    TOptQStatus.CompletedAll,
                    TOptQStatus.CompletedWithNotOptimized,
                    TOptQStatus.SQLCompletedWithNoImprovement,
                    TOptQStatus.PauseNeedReviewSQL ,
                    TOptQStatus.WorkingNeedReviewSQL ,
                    TOptQStatus.WaitForUserErrorAborted ,
                     TOptQStatus.GroupWaitForUserErrorAborted ,
                    TOptQStatus.OptError ,
                    TOptQStatus.ScanError ,
                    TOptQStatus.ExeError ,
                    TOptQStatus.ExeAbort, 
                    TOptQStatus.OptAbort ,
                    TOptQStatus.ScanAbort,
                };
            }
            else
            {
                // An empty object[] rather than null, so a caller that iterates the result sees
                // zero statuses instead of a null reference. Unlike the other branches, the array
                // type here is object[], not TOptQStatus[].
                return new object[] { };
            }
        }

        /// <summary>
        /// Builds this control's concurrency table with one AddConcurrentRule call per
        /// TJobProcessing action. Each call gets TOptQStatus.None, a list of TJobProcessing values
        /// and a list of TOptQStatus values. Check-style actions (CheckIfGroupPausing, the
        /// CheckAllowed ones, the progress-bar checks and CheckEnable_JobToolBarButtons) are
        /// registered the same way as user actions. ConcurrentManipulationWithCounting later reads
        /// the outcome for three of the progress-bar checks.
        /// </summary>
        private void AddBatchOptimizerConcurrentRules()
        {
            /***************************************************************************************/
            TJobProcessing cJobProcessingAction = TJobProcessing.Deleting;
            // Both lists are List<object> because the first holds TJobProcessing values and the
            // second TOptQStatus values. Each later block replaces them with new instances instead
            // of clearing them. A rule that keeps the list it was given is therefore not changed
            // by Add calls in later blocks.
            List<object> cConcurrentDetailJobActions = new List<object>();
            List<object> cConcurrentDetailSQLStatutes = new List<object>();
            /***************************************************************************************/
            cJobProcessingAction = TJobProcessing.Deleting;
            // Deleting rule. Its job list covers nearly every job-level action: DeletingGroup,
            // Deleting itself, pause and resume, getting SQLs, scanning, working, both reports,
            // the send and return actions, both aborts and SettingSQLParsingSchema. It omits
            // LoadingJobs and AddingJobs, which the DeletingGroup rule includes.
            cConcurrentDetailJobActions.Add(TJobProcessing.DeletingGroup);
            cConcurrentDetailJobActions.Add(TJobProcessing.Pausing);
            cConcurrentDetailJobActions.Add(TJobProcessing.Resuming);
            cConcurrentDetailJobActions.Add(TJobProcessing.Deleting);
            cConcurrentDetailJobActions.Add(TJobProcessing.GettingSQLs);
            cConcurrentDetailJobActions.Add(TJobProcessing.Scanning);
            cConcurrentDetailJobActions.Add(TJobProcessing.Working);
            cConcurrentDetailJobActions.Add(TJobProcessing.WaitingForScan);
            cConcurrentDetailJobActions.Add(TJobProcessing.AbortingJob);
            cConcurrentDetailJobActions.Add(TJobProcessing.GeneratingJobReport);
            cConcurrentDetailJobActions.Add(TJobProcessing.GeneratingSummaryReport);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToUIAorAIM);
            cConcurrentDetailJobActions.Add(TJobProcessing.ReturnJobRequest);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToOptimize);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToExecute);
            cConcurrentDetailJobActions.Add(TJobProcessing.AbortingSQL);
            cConcurrentDetailJobActions.Add(TJobProcessing.SettingSQLParsingSchema);

            // SQL statuses for Deleting: the working, review and preparing states, the four
            // WaitForOpt and four Optimizing variants, Executing, WaitForExe and SettingSQLSchema.
            // No scan, pause, pausing or aborting state is listed, and neither are the WaitForExe
            // OptionFalse or NoBindVar variants. The DeletingGroup rule uses the same fourteen
            // statuses.
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.Working);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WorkingNeedReviewSQL);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.PreparingSQL);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOpt);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptOptionFalseNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptOptionFalse);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingOptionFalse);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingOptionFalseNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.Optimizing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.Executing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForExe);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.SettingSQLSchema);

            // The second argument is TOptQStatus.None here and in every other call in this method;
            // only the action and the two lists vary from block to block.
            AddConcurrentRule(cJobProcessingAction, TOptQStatus.None, cConcurrentDetailJobActions, cConcurrentDetailSQLStatutes);
            /***************************************************************************************/
            cJobProcessingAction = TJobProcessing.Deleting;
            cConcurrentDetailJobActions = new List<object>();
            cConcurrentDetailSQLStatutes = new List<object>();
            // WaitingForScan rule. Its job list resembles the Deleting one but leaves out
            // Scanning, WaitingForScan itself and AbortingSQL. Its SQL list has the working,
            // preparing, WaitForExe, Executing, WaitForOpt and SettingSQLSchema statuses and, of
            // the Optimizing family, only OptimizingOptionFalseNoBindVar.
            cJobProcessingAction = TJobProcessing.WaitingForScan;
            cConcurrentDetailJobActions.Add(TJobProcessing.DeletingGroup);
            cConcurrentDetailJobActions.Add(TJobProcessing.Pausing);
            cConcurrentDetailJobActions.Add(TJobProcessing.Resuming);
            cConcurrentDetailJobActions.Add(TJobProcessing.Deleting);
            cConcurrentDetailJobActions.Add(TJobProcessing.AbortingJob);
            cConcurrentDetailJobActions.Add(TJobProcessing.Working);
            cConcurrentDetailJobActions.Add(TJobProcessing.GeneratingJobReport);
            cConcurrentDetailJobActions.Add(TJobProcessing.GeneratingSummaryReport);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToUIAorAIM);
            cConcurrentDetailJobActions.Add(TJobProcessing.ReturnJobRequest);
            cConcurrentDetailJobActions.Add(TJobProcessing.GettingSQLs);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToUIAorAIM);
            cConcurrentDetailJobActions.Add(TJobProcessing.ReturnJobRequest);
            cConcurrentDetailJobActions.Add(TJobProcessing.SettingSQLParsingSchema);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToExecute);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToOptimize);

            cConcurrentDetailSQLStatutes.Add(TOptQStatus.Working);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WorkingNeedReviewSQL);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.PreparingSQL);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForExe);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.Executing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptOptionFalseNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptOptionFalse);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOpt);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingOptionFalseNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptOptionFalse);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOpt);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.SettingSQLSchema);

            AddConcurrentRule(cJobProcessingAction, TOptQStatus.None, cConcurrentDetailJobActions, cConcurrentDetailSQLStatutes);
            /***************************************************************************************/
            cJobProcessingAction = TJobProcessing.Deleting;
            cConcurrentDetailJobActions = new List<object>();
            cConcurrentDetailSQLStatutes = new List<object>();
            // ReturnJobRequest rule. Unlike the Deleting and WaitingForScan rules, its job list
            // has no Pausing, Resuming or Working. It does include Scanning, WaitingForScan,
            // GettingSQLs and ReturnJobRequest itself.
            cJobProcessingAction = TJobProcessing.ReturnJobRequest;
            cConcurrentDetailJobActions.Add(TJobProcessing.DeletingGroup);
            cConcurrentDetailJobActions.Add(TJobProcessing.Deleting);
            cConcurrentDetailJobActions.Add(TJobProcessing.Scanning);
            cConcurrentDetailJobActions.Add(TJobProcessing.WaitingForScan);
            cConcurrentDetailJobActions.Add(TJobProcessing.AbortingJob);
            cConcurrentDetailJobActions.Add(TJobProcessing.GeneratingJobReport);
            cConcurrentDetailJobActions.Add(TJobProcessing.GeneratingSummaryReport);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToUIAorAIM);
            cConcurrentDetailJobActions.Add(TJobProcessing.ReturnJobRequest);
            cConcurrentDetailJobActions.Add(TJobProcessing.GettingSQLs);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToOptimize);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToExecute);
            cConcurrentDetailJobActions.Add(TJobProcessing.AbortingSQL);
            cConcurrentDetailJobActions.Add(TJobProcessing.SettingSQLParsingSchema);

            // Ten SQL statuses limited to the optimize and execute stages: the four WaitForOpt
            // variants, the four Optimizing variants, Executing and WaitForExe. The
            // SendingToUIAorAIM, GeneratingJobReport and GeneratingSummaryReport rules use the
            // same ten.
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOpt);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptOptionFalseNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptOptionFalse);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingOptionFalse);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingOptionFalseNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.Optimizing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.Executing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForExe);

            AddConcurrentRule(cJobProcessingAction, TOptQStatus.None, cConcurrentDetailJobActions, cConcurrentDetailSQLStatutes);
            /***************************************************************************************/
            cJobProcessingAction = TJobProcessing.Deleting;
            cConcurrentDetailJobActions = new List<object>();
            cConcurrentDetailSQLStatutes = new List<object>();
            // SendingToUIAorAIM rule: the same job list as ReturnJobRequest except that
            // GettingSQLs is absent.
            cJobProcessingAction = TJobProcessing.SendingToUIAorAIM;
            cConcurrentDetailJobActions.Add(TJobProcessing.DeletingGroup);
            cConcurrentDetailJobActions.Add(TJobProcessing.Deleting);
            cConcurrentDetailJobActions.Add(TJobProcessing.Scanning);
            cConcurrentDetailJobActions.Add(TJobProcessing.WaitingForScan);
            cConcurrentDetailJobActions.Add(TJobProcessing.AbortingJob);
            cConcurrentDetailJobActions.Add(TJobProcessing.GeneratingJobReport);
            cConcurrentDetailJobActions.Add(TJobProcessing.GeneratingSummaryReport);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToUIAorAIM);
            cConcurrentDetailJobActions.Add(TJobProcessing.ReturnJobRequest);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToOptimize);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToExecute);
            cConcurrentDetailJobActions.Add(TJobProcessing.AbortingSQL);
            cConcurrentDetailJobActions.Add(TJobProcessing.SettingSQLParsingSchema);

            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOpt);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptOptionFalseNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptOptionFalse);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingOptionFalse);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingOptionFalseNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.Optimizing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.Executing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForExe);

            AddConcurrentRule(cJobProcessingAction, TOptQStatus.None, cConcurrentDetailJobActions, cConcurrentDetailSQLStatutes);
            /***************************************************************************************/
            cJobProcessingAction = TJobProcessing.Deleting;
            cConcurrentDetailJobActions = new List<object>();
            cConcurrentDetailSQLStatutes = new List<object>();
            // GeneratingJobReport rule. Both of its lists match the SendingToUIAorAIM rule item
            // for item, and so do those of GeneratingSummaryReport below. The three are separate
            // copies, so a change meant for all of them has to be made in each block.
            cJobProcessingAction = TJobProcessing.GeneratingJobReport;
            cConcurrentDetailJobActions.Add(TJobProcessing.DeletingGroup);
            cConcurrentDetailJobActions.Add(TJobProcessing.Deleting);
            cConcurrentDetailJobActions.Add(TJobProcessing.Scanning);
            cConcurrentDetailJobActions.Add(TJobProcessing.WaitingForScan);
            cConcurrentDetailJobActions.Add(TJobProcessing.AbortingJob);
            cConcurrentDetailJobActions.Add(TJobProcessing.GeneratingJobReport);
            cConcurrentDetailJobActions.Add(TJobProcessing.GeneratingSummaryReport);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToUIAorAIM);
            cConcurrentDetailJobActions.Add(TJobProcessing.ReturnJobRequest);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToOptimize);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToExecute);
            cConcurrentDetailJobActions.Add(TJobProcessing.AbortingSQL);
            cConcurrentDetailJobActions.Add(TJobProcessing.SettingSQLParsingSchema);

            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOpt);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptOptionFalseNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptOptionFalse);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingOptionFalse);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingOptionFalseNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.Optimizing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.Executing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForExe);

            AddConcurrentRule(cJobProcessingAction, TOptQStatus.None, cConcurrentDetailJobActions, cConcurrentDetailSQLStatutes);
            /***************************************************************************************/
            cJobProcessingAction = TJobProcessing.Deleting;
            cConcurrentDetailJobActions = new List<object>();
            cConcurrentDetailSQLStatutes = new List<object>();
            // GeneratingSummaryReport rule, a copy of the GeneratingJobReport lists above
            // registered for the summary action.
            cJobProcessingAction = TJobProcessing.GeneratingSummaryReport;
            cConcurrentDetailJobActions.Add(TJobProcessing.DeletingGroup);
            cConcurrentDetailJobActions.Add(TJobProcessing.Deleting);
            cConcurrentDetailJobActions.Add(TJobProcessing.Scanning);
            cConcurrentDetailJobActions.Add(TJobProcessing.WaitingForScan);
            cConcurrentDetailJobActions.Add(TJobProcessing.AbortingJob);
            cConcurrentDetailJobActions.Add(TJobProcessing.GeneratingJobReport);
            cConcurrentDetailJobActions.Add(TJobProcessing.GeneratingSummaryReport);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToUIAorAIM);
            cConcurrentDetailJobActions.Add(TJobProcessing.ReturnJobRequest);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToOptimize);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToExecute);
            cConcurrentDetailJobActions.Add(TJobProcessing.AbortingSQL);
            cConcurrentDetailJobActions.Add(TJobProcessing.SettingSQLParsingSchema);

            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOpt);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptOptionFalseNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptOptionFalse);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingOptionFalse);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingOptionFalseNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.Optimizing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.Executing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForExe);

            AddConcurrentRule(cJobProcessingAction, TOptQStatus.None, cConcurrentDetailJobActions, cConcurrentDetailSQLStatutes);
            /***************************************************************************************/
            cJobProcessingAction = TJobProcessing.Deleting;
            cConcurrentDetailJobActions = new List<object>();
            cConcurrentDetailSQLStatutes = new List<object>();
            // SendingToOptimize rule. Its job list keeps Pausing, Resuming, DeletingGroup,
            // Deleting, the reports, the return and send-to actions, AbortingSQL and
            // SettingSQLParsingSchema. It has no scan action, AbortingJob, GettingSQLs or Working,
            // and SendingToOptimize does not list itself.
            cJobProcessingAction = TJobProcessing.SendingToOptimize;
            cConcurrentDetailJobActions.Add(TJobProcessing.DeletingGroup);
            cConcurrentDetailJobActions.Add(TJobProcessing.Pausing);
            cConcurrentDetailJobActions.Add(TJobProcessing.Resuming);
            cConcurrentDetailJobActions.Add(TJobProcessing.Deleting);
            cConcurrentDetailJobActions.Add(TJobProcessing.GeneratingJobReport);
            cConcurrentDetailJobActions.Add(TJobProcessing.GeneratingSummaryReport);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToUIAorAIM);
            cConcurrentDetailJobActions.Add(TJobProcessing.ReturnJobRequest);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToExecute);
            cConcurrentDetailJobActions.Add(TJobProcessing.AbortingSQL);
            cConcurrentDetailJobActions.Add(TJobProcessing.SettingSQLParsingSchema);

            // The SQL statuses are the execute-side and in-flight states: WaitForExe, Executing,
            // OptAborting, ExeAborting, OptimizingPausing and ExecutingPausing. None of the
            // WaitForOpt or Optimizing states appear.
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForExe);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.Executing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptAborting);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.ExeAborting);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingPausing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.ExecutingPausing);

            AddConcurrentRule(cJobProcessingAction, TOptQStatus.None, cConcurrentDetailJobActions, cConcurrentDetailSQLStatutes);
            /***************************************************************************************/
            cJobProcessingAction = TJobProcessing.Deleting;
            cConcurrentDetailJobActions = new List<object>();
            cConcurrentDetailSQLStatutes = new List<object>();
            // SendingToExecute rule: the same job list as SendingToOptimize plus SendingToExecute
            // itself. So SendingToExecute appears in its own list, whereas SendingToOptimize does
            // not appear in its own.
            cJobProcessingAction = TJobProcessing.SendingToExecute;
            cConcurrentDetailJobActions.Add(TJobProcessing.DeletingGroup);
            cConcurrentDetailJobActions.Add(TJobProcessing.Pausing);
            cConcurrentDetailJobActions.Add(TJobProcessing.Resuming);
            cConcurrentDetailJobActions.Add(TJobProcessing.Deleting);
            cConcurrentDetailJobActions.Add(TJobProcessing.GeneratingJobReport);
            cConcurrentDetailJobActions.Add(TJobProcessing.GeneratingSummaryReport);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToUIAorAIM);
            cConcurrentDetailJobActions.Add(TJobProcessing.ReturnJobRequest);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToExecute);
            cConcurrentDetailJobActions.Add(TJobProcessing.AbortingSQL);
            cConcurrentDetailJobActions.Add(TJobProcessing.SettingSQLParsingSchema);

            // Mirror of the SendingToOptimize SQL list: the four WaitForOpt and four Optimizing
            // variants take the place of WaitForExe and Executing, followed by the same four
            // Aborting and Pausing states.
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptOptionFalseNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptOptionFalse);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOpt);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.Optimizing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingOptionFalse);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingOptionFalseNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptAborting);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.ExeAborting);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingPausing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.ExecutingPausing);

            AddConcurrentRule(cJobProcessingAction, TOptQStatus.None, cConcurrentDetailJobActions, cConcurrentDetailSQLStatutes);
            /***************************************************************************************/
            cJobProcessingAction = TJobProcessing.Deleting;
            cConcurrentDetailJobActions = new List<object>();
            cConcurrentDetailSQLStatutes = new List<object>();
            // ShowInSQLLab rule. Its job list has no Pausing, Resuming, scan or Working action.
            // Its SQL list holds the ten optimize-and-execute statuses, the same set as the
            // ReturnJobRequest rule in a different order.
            cJobProcessingAction = TJobProcessing.ShowInSQLLab;
            cConcurrentDetailJobActions.Add(TJobProcessing.DeletingGroup);
            cConcurrentDetailJobActions.Add(TJobProcessing.Deleting);
            cConcurrentDetailJobActions.Add(TJobProcessing.GeneratingJobReport);
            cConcurrentDetailJobActions.Add(TJobProcessing.GeneratingSummaryReport);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToUIAorAIM);
            cConcurrentDetailJobActions.Add(TJobProcessing.ReturnJobRequest);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToOptimize);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToExecute);
            cConcurrentDetailJobActions.Add(TJobProcessing.AbortingSQL);
            cConcurrentDetailJobActions.Add(TJobProcessing.SettingSQLParsingSchema);

            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptOptionFalseNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptOptionFalse);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOpt);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForExe);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.Executing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.Optimizing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingOptionFalse);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingOptionFalseNoBindVar);

            AddConcurrentRule(cJobProcessingAction, TOptQStatus.None, cConcurrentDetailJobActions, cConcurrentDetailSQLStatutes);
            /***************************************************************************************/
            cJobProcessingAction = TJobProcessing.Deleting;
            cConcurrentDetailJobActions = new List<object>();
            cConcurrentDetailSQLStatutes = new List<object>();
            // InputBindVar_WithStartExeSQLLevel rule, a narrow execute-side variant. Its job
            // actions include SendingToExecute but not SendingToOptimize or AbortingSQL, and its
            // only SQL statuses are WaitForExe, Executing and ExeAborting.
            cJobProcessingAction = TJobProcessing.InputBindVar_WithStartExeSQLLevel;
            cConcurrentDetailJobActions.Add(TJobProcessing.DeletingGroup);
            cConcurrentDetailJobActions.Add(TJobProcessing.Deleting);
            cConcurrentDetailJobActions.Add(TJobProcessing.GeneratingJobReport);
            cConcurrentDetailJobActions.Add(TJobProcessing.GeneratingSummaryReport);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToUIAorAIM);
            cConcurrentDetailJobActions.Add(TJobProcessing.ReturnJobRequest);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToExecute);
            cConcurrentDetailJobActions.Add(TJobProcessing.SettingSQLParsingSchema);

            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForExe);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.Executing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.ExeAborting);
            AddConcurrentRule(cJobProcessingAction, TOptQStatus.None, cConcurrentDetailJobActions, cConcurrentDetailSQLStatutes);
            /***************************************************************************************/
            cJobProcessingAction = TJobProcessing.Deleting;
            cConcurrentDetailJobActions = new List<object>();
            cConcurrentDetailSQLStatutes = new List<object>();
            // CreateBMF rule: DeletingGroup is its only job action, and its SQL list stays empty,
            // so an empty list rather than null is passed. CreateBMF itself appears in the
            // CheckSQLProgressBar job list further down.
            cJobProcessingAction = TJobProcessing.CreateBMF;
            cConcurrentDetailJobActions.Add(TJobProcessing.DeletingGroup);
            AddConcurrentRule(cJobProcessingAction, TOptQStatus.None, cConcurrentDetailJobActions, cConcurrentDetailSQLStatutes);
            /***************************************************************************************/

            /***************************************************************************************/
            cJobProcessingAction = TJobProcessing.Deleting;
            cConcurrentDetailJobActions = new List<object>();
            cConcurrentDetailSQLStatutes = new List<object>();
            // The three UpdateUserComment rules list DeletingGroup, Deleting and all three
            // UpdateUserComment actions, with no SQL statuses. The _SQL variant further down also
            // lists Pausing and Resuming.
            cJobProcessingAction = TJobProcessing.UpdateUserComment_Group;
            cConcurrentDetailJobActions.Add(TJobProcessing.DeletingGroup);
            cConcurrentDetailJobActions.Add(TJobProcessing.UpdateUserComment_Group);
            cConcurrentDetailJobActions.Add(TJobProcessing.Deleting);
            cConcurrentDetailJobActions.Add(TJobProcessing.UpdateUserComment_Job);
            cConcurrentDetailJobActions.Add(TJobProcessing.UpdateUserComment_SQL);
            AddConcurrentRule(cJobProcessingAction, TOptQStatus.None, cConcurrentDetailJobActions, cConcurrentDetailSQLStatutes);
            /***************************************************************************************/
            cJobProcessingAction = TJobProcessing.Deleting;
            cConcurrentDetailJobActions = new List<object>();
            cConcurrentDetailSQLStatutes = new List<object>();
            // The same lists as the UpdateUserComment_Group rule, registered for the job-level
            // comment action.
            cJobProcessingAction = TJobProcessing.UpdateUserComment_Job;
            cConcurrentDetailJobActions.Add(TJobProcessing.DeletingGroup);
            cConcurrentDetailJobActions.Add(TJobProcessing.UpdateUserComment_Group);
            cConcurrentDetailJobActions.Add(TJobProcessing.Deleting);
            cConcurrentDetailJobActions.Add(TJobProcessing.UpdateUserComment_Job);
            cConcurrentDetailJobActions.Add(TJobProcessing.UpdateUserComment_SQL);
            AddConcurrentRule(cJobProcessingAction, TOptQStatus.None, cConcurrentDetailJobActions, cConcurrentDetailSQLStatutes);
            /***************************************************************************************/
            cJobProcessingAction = TJobProcessing.Deleting;
            cConcurrentDetailJobActions = new List<object>();
            cConcurrentDetailSQLStatutes = new List<object>();
            // The job-level comment lists plus Pausing and Resuming, registered for the SQL-level
            // comment action.
            cJobProcessingAction = TJobProcessing.UpdateUserComment_SQL;
            cConcurrentDetailJobActions.Add(TJobProcessing.DeletingGroup);
            cConcurrentDetailJobActions.Add(TJobProcessing.Pausing);
            cConcurrentDetailJobActions.Add(TJobProcessing.Resuming);
            cConcurrentDetailJobActions.Add(TJobProcessing.UpdateUserComment_Group);
            cConcurrentDetailJobActions.Add(TJobProcessing.Deleting);
            cConcurrentDetailJobActions.Add(TJobProcessing.UpdateUserComment_Job);
            cConcurrentDetailJobActions.Add(TJobProcessing.UpdateUserComment_SQL);
            AddConcurrentRule(cJobProcessingAction, TOptQStatus.None, cConcurrentDetailJobActions, cConcurrentDetailSQLStatutes);
            /***************************************************************************************/
            cJobProcessingAction = TJobProcessing.Deleting;
            cConcurrentDetailJobActions = new List<object>();
            cConcurrentDetailSQLStatutes = new List<object>();
            // ViewSource rule, limited to scanning. Its job actions are DeletingGroup, Deleting,
            // Scanning, WaitingForScan and AbortingJob; its SQL statuses are Scanning, WaitForScan
            // and ScanAborting.
            cJobProcessingAction = TJobProcessing.ViewSource;
            cConcurrentDetailJobActions.Add(TJobProcessing.DeletingGroup);
            cConcurrentDetailJobActions.Add(TJobProcessing.Deleting);
            cConcurrentDetailJobActions.Add(TJobProcessing.Scanning);
            cConcurrentDetailJobActions.Add(TJobProcessing.WaitingForScan);
            cConcurrentDetailJobActions.Add(TJobProcessing.AbortingJob);

            cConcurrentDetailSQLStatutes.Add(TOptQStatus.Scanning);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForScan);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.ScanAborting);
            AddConcurrentRule(cJobProcessingAction, TOptQStatus.None, cConcurrentDetailJobActions, cConcurrentDetailSQLStatutes);
            /***************************************************************************************/
            cJobProcessingAction = TJobProcessing.Deleting;
            cConcurrentDetailJobActions = new List<object>();
            cConcurrentDetailSQLStatutes = new List<object>();
            // SetBestAltCriteria rule. Its job list has Pausing, Resuming, both Sending actions,
            // the reports and the return actions, but no scan, Working or abort action. Its SQL
            // list mixes the wait/execute states, the WaitForOpt family,
            // OptimizingOptionFalseNoBindVar, OptAborting and ExeAborting.
            cJobProcessingAction = TJobProcessing.SetBestAltCriteria;
            cConcurrentDetailJobActions.Add(TJobProcessing.DeletingGroup);
            cConcurrentDetailJobActions.Add(TJobProcessing.Pausing);
            cConcurrentDetailJobActions.Add(TJobProcessing.Resuming);
            cConcurrentDetailJobActions.Add(TJobProcessing.Deleting);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToExecute);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToOptimize);
            cConcurrentDetailJobActions.Add(TJobProcessing.GeneratingJobReport);
            cConcurrentDetailJobActions.Add(TJobProcessing.GeneratingSummaryReport);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToUIAorAIM);
            cConcurrentDetailJobActions.Add(TJobProcessing.ReturnJobRequest);

            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForExe);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.Executing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptOptionFalseNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptOptionFalse);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOpt);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingOptionFalseNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptOptionFalse);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOpt);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptAborting);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.ExeAborting);

            AddConcurrentRule(cJobProcessingAction, TOptQStatus.None, cConcurrentDetailJobActions, cConcurrentDetailSQLStatutes);
            /***************************************************************************************/
            cJobProcessingAction = TJobProcessing.Deleting;
            cConcurrentDetailJobActions = new List<object>();
            cConcurrentDetailSQLStatutes = new List<object>();
            // InputBindVar_Job rule. Its job actions include the scan-related ones (Scanning,
            // WaitingForScan, AbortingJob) but not SendingToOptimize or SendingToExecute. Its SQL
            // statuses are the three scan states plus SettingSQLSchema.
            cJobProcessingAction = TJobProcessing.InputBindVar_Job;
            cConcurrentDetailJobActions.Add(TJobProcessing.DeletingGroup);
            cConcurrentDetailJobActions.Add(TJobProcessing.Pausing);
            cConcurrentDetailJobActions.Add(TJobProcessing.Resuming);
            cConcurrentDetailJobActions.Add(TJobProcessing.Deleting);
            cConcurrentDetailJobActions.Add(TJobProcessing.Scanning);
            cConcurrentDetailJobActions.Add(TJobProcessing.WaitingForScan);
            cConcurrentDetailJobActions.Add(TJobProcessing.AbortingJob);
            cConcurrentDetailJobActions.Add(TJobProcessing.GeneratingJobReport);
            cConcurrentDetailJobActions.Add(TJobProcessing.GeneratingSummaryReport);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToUIAorAIM);
            cConcurrentDetailJobActions.Add(TJobProcessing.ReturnJobRequest);
            cConcurrentDetailJobActions.Add(TJobProcessing.SettingSQLParsingSchema);


            cConcurrentDetailSQLStatutes.Add(TOptQStatus.Scanning);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForScan);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.ScanAborting);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.SettingSQLSchema);
            AddConcurrentRule(cJobProcessingAction, TOptQStatus.None, cConcurrentDetailJobActions, cConcurrentDetailSQLStatutes);
            /***************************************************************************************/
            cJobProcessingAction = TJobProcessing.Deleting;
            cConcurrentDetailJobActions = new List<object>();
            cConcurrentDetailSQLStatutes = new List<object>();
            // InputBindVar_SQL rule: the job-level list above without Scanning, WaitingForScan and
            // AbortingJob, with SettingSQLSchema as the only SQL status.
            cJobProcessingAction = TJobProcessing.InputBindVar_SQL;
            cConcurrentDetailJobActions.Add(TJobProcessing.DeletingGroup);
            cConcurrentDetailJobActions.Add(TJobProcessing.Pausing);
            cConcurrentDetailJobActions.Add(TJobProcessing.Resuming);
            cConcurrentDetailJobActions.Add(TJobProcessing.Deleting);
            cConcurrentDetailJobActions.Add(TJobProcessing.GeneratingJobReport);
            cConcurrentDetailJobActions.Add(TJobProcessing.GeneratingSummaryReport);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToUIAorAIM);
            cConcurrentDetailJobActions.Add(TJobProcessing.ReturnJobRequest);
            cConcurrentDetailJobActions.Add(TJobProcessing.SettingSQLParsingSchema);

            cConcurrentDetailSQLStatutes.Add(TOptQStatus.SettingSQLSchema);
            AddConcurrentRule(cJobProcessingAction, TOptQStatus.None, cConcurrentDetailJobActions, cConcurrentDetailSQLStatutes);
            /***************************************************************************************/
            cJobProcessingAction = TJobProcessing.Deleting;
            cConcurrentDetailJobActions = new List<object>();
            cConcurrentDetailSQLStatutes = new List<object>();
            // AddingJobs rule: only DeletingGroup, Pausing and Resuming, with no SQL statuses.
            // AddingJobs in turn appears in the DeletingGroup, Pausing and Resuming rules and in
            // the first two CheckGroupProgressBar rules.
            cJobProcessingAction = TJobProcessing.AddingJobs;
            cConcurrentDetailJobActions.Add(TJobProcessing.DeletingGroup);
            cConcurrentDetailJobActions.Add(TJobProcessing.Pausing);
            cConcurrentDetailJobActions.Add(TJobProcessing.Resuming);

            AddConcurrentRule(cJobProcessingAction, TOptQStatus.None, cConcurrentDetailJobActions, cConcurrentDetailSQLStatutes);
            /***************************************************************************************/
            cJobProcessingAction = TJobProcessing.Deleting;
            cConcurrentDetailJobActions = new List<object>();
            cConcurrentDetailSQLStatutes = new List<object>();
            // AbortingSQL rule: DeletingGroup, Pausing, Resuming and AbortingJob, with no SQL
            // statuses.
            cJobProcessingAction = TJobProcessing.AbortingSQL;
            cConcurrentDetailJobActions.Add(TJobProcessing.DeletingGroup);
            cConcurrentDetailJobActions.Add(TJobProcessing.Pausing);
            cConcurrentDetailJobActions.Add(TJobProcessing.Resuming);
            cConcurrentDetailJobActions.Add(TJobProcessing.AbortingJob);

            AddConcurrentRule(cJobProcessingAction, TOptQStatus.None, cConcurrentDetailJobActions, cConcurrentDetailSQLStatutes);

            /***************************************************************************************/
            cJobProcessingAction = TJobProcessing.Deleting;
            cConcurrentDetailJobActions = new List<object>();
            cConcurrentDetailSQLStatutes = new List<object>();
            // AbortingJob rule: Pausing, Resuming and DeletingGroup, with no SQL statuses; unlike
            // the AbortingSQL rule it does not list AbortingJob.
            cJobProcessingAction = TJobProcessing.AbortingJob;
            cConcurrentDetailJobActions.Add(TJobProcessing.Pausing);
            cConcurrentDetailJobActions.Add(TJobProcessing.Resuming);
            cConcurrentDetailJobActions.Add(TJobProcessing.DeletingGroup);

            AddConcurrentRule(cJobProcessingAction, TOptQStatus.None, cConcurrentDetailJobActions, cConcurrentDetailSQLStatutes);

            /***************************************************************************************/
            cJobProcessingAction = TJobProcessing.Deleting;
            cConcurrentDetailJobActions = new List<object>();
            cConcurrentDetailSQLStatutes = new List<object>();
            cJobProcessingAction = TJobProcessing.DeletingGroup; //also concurrent with self
            // The widest job list in this method: everything in the Deleting rule plus LoadingJobs
            // and AddingJobs, with DeletingGroup first. The SQL list below holds the same fourteen
            // statuses as the Deleting rule. DeletingGroup is in turn listed by most other rules
            // in this method.
            cConcurrentDetailJobActions.Add(TJobProcessing.DeletingGroup);
            cConcurrentDetailJobActions.Add(TJobProcessing.LoadingJobs);
            cConcurrentDetailJobActions.Add(TJobProcessing.AddingJobs);
            cConcurrentDetailJobActions.Add(TJobProcessing.Pausing);
            cConcurrentDetailJobActions.Add(TJobProcessing.Resuming);
            cConcurrentDetailJobActions.Add(TJobProcessing.Deleting);
            cConcurrentDetailJobActions.Add(TJobProcessing.GettingSQLs);
            cConcurrentDetailJobActions.Add(TJobProcessing.Scanning);
            cConcurrentDetailJobActions.Add(TJobProcessing.Working);
            cConcurrentDetailJobActions.Add(TJobProcessing.WaitingForScan);
            cConcurrentDetailJobActions.Add(TJobProcessing.AbortingJob);
            cConcurrentDetailJobActions.Add(TJobProcessing.GeneratingJobReport);
            cConcurrentDetailJobActions.Add(TJobProcessing.GeneratingSummaryReport);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToUIAorAIM);
            cConcurrentDetailJobActions.Add(TJobProcessing.ReturnJobRequest);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToOptimize);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToExecute);
            cConcurrentDetailJobActions.Add(TJobProcessing.AbortingSQL);
            cConcurrentDetailJobActions.Add(TJobProcessing.SettingSQLParsingSchema);

            cConcurrentDetailSQLStatutes.Add(TOptQStatus.Working);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WorkingNeedReviewSQL);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.PreparingSQL);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOpt);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptOptionFalseNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptOptionFalse);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingOptionFalse);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingOptionFalseNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.Optimizing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.Executing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForExe);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.SettingSQLSchema);
            AddConcurrentRule(cJobProcessingAction, TOptQStatus.None, cConcurrentDetailJobActions, cConcurrentDetailSQLStatutes);
            /***************************************************************************************/
            cJobProcessingAction = TJobProcessing.Deleting;
            cConcurrentDetailJobActions = new List<object>();
            cConcurrentDetailSQLStatutes = new List<object>();
            // LoadingJobs rule: DeletingGroup is its only entry, and no SQL statuses are given.
            cJobProcessingAction = TJobProcessing.LoadingJobs;
            cConcurrentDetailJobActions.Add(TJobProcessing.DeletingGroup);

            AddConcurrentRule(cJobProcessingAction, TOptQStatus.None, cConcurrentDetailJobActions, cConcurrentDetailSQLStatutes);
            /***************************************************************************************/
            cJobProcessingAction = TJobProcessing.Deleting;
            cConcurrentDetailJobActions = new List<object>();
            cConcurrentDetailSQLStatutes = new List<object>();
            // Pausing rule: DeletingGroup, LoadingJobs, AddingJobs, Resuming and Pausing itself,
            // with no SQL statuses.
            cJobProcessingAction = TJobProcessing.Pausing;
            cConcurrentDetailJobActions.Add(TJobProcessing.DeletingGroup);
            cConcurrentDetailJobActions.Add(TJobProcessing.LoadingJobs);
            cConcurrentDetailJobActions.Add(TJobProcessing.AddingJobs);
            cConcurrentDetailJobActions.Add(TJobProcessing.Resuming);
            cConcurrentDetailJobActions.Add(TJobProcessing.Pausing);

            AddConcurrentRule(cJobProcessingAction, TOptQStatus.None, cConcurrentDetailJobActions, cConcurrentDetailSQLStatutes);
            /***************************************************************************************/
            cJobProcessingAction = TJobProcessing.Deleting;
            cConcurrentDetailJobActions = new List<object>();
            cConcurrentDetailSQLStatutes = new List<object>();
            // Resuming rule: the same five actions as the Pausing rule in a different order. Each
            // of the two rules lists both Pausing and Resuming.
            cJobProcessingAction = TJobProcessing.Resuming;
            cConcurrentDetailJobActions.Add(TJobProcessing.DeletingGroup);
            cConcurrentDetailJobActions.Add(TJobProcessing.LoadingJobs);
            cConcurrentDetailJobActions.Add(TJobProcessing.AddingJobs);
            cConcurrentDetailJobActions.Add(TJobProcessing.Pausing);
            cConcurrentDetailJobActions.Add(TJobProcessing.Resuming);

            AddConcurrentRule(cJobProcessingAction, TOptQStatus.None, cConcurrentDetailJobActions, cConcurrentDetailSQLStatutes);
            /***************************************************************************************/
            cJobProcessingAction = TJobProcessing.Deleting;
            cConcurrentDetailJobActions = new List<object>();
            cConcurrentDetailSQLStatutes = new List<object>();
            // CheckIfGroupPausing rule: Pausing is the only job action, with the four -Pausing SQL
            // states for group, scanning, optimizing and executing.
            cJobProcessingAction = TJobProcessing.CheckIfGroupPausing;
            cConcurrentDetailJobActions.Add(TJobProcessing.Pausing);

            cConcurrentDetailSQLStatutes.Add(TOptQStatus.GroupPausing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.ScanningPausing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingPausing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.ExecutingPausing);
            AddConcurrentRule(cJobProcessingAction, TOptQStatus.None, cConcurrentDetailJobActions, cConcurrentDetailSQLStatutes);
            /***************************************************************************************/
            cJobProcessingAction = TJobProcessing.Deleting;
            cConcurrentDetailJobActions = new List<object>();
            cConcurrentDetailSQLStatutes = new List<object>();

            // CheckIfGroupPaused rule, the only one here with an empty job list. It carries just
            // the paused SQL states: GroupPause, GroupPauseNeedReviewJob, and the executing,
            // optimizing and scanning Pause states.
            cJobProcessingAction = TJobProcessing.CheckIfGroupPaused;

            cConcurrentDetailSQLStatutes.Add(TOptQStatus.GroupPause);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.GroupPauseNeedReviewJob);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.ExecutingPause);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingPause);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.ScanningPause);
            AddConcurrentRule(cJobProcessingAction, TOptQStatus.None, cConcurrentDetailJobActions, cConcurrentDetailSQLStatutes);

            /***************************************************************************************/
            cJobProcessingAction = TJobProcessing.Deleting;
            cConcurrentDetailJobActions = new List<object>();
            cConcurrentDetailSQLStatutes = new List<object>();
            // CheckAllowed_SettingJobParsingSchema rule. Its job list spans pause and resume, both
            // deletes, scanning, waiting for scan, working, both Sending actions,
            // SettingSQLParsingSchema, both aborts and SendingToUIAorAIM.
            cJobProcessingAction = TJobProcessing.CheckAllowed_SettingJobParsingSchema;
            cConcurrentDetailJobActions.Add(TJobProcessing.DeletingGroup);
            cConcurrentDetailJobActions.Add(TJobProcessing.Pausing);
            cConcurrentDetailJobActions.Add(TJobProcessing.Resuming);
            cConcurrentDetailJobActions.Add(TJobProcessing.Deleting);
            cConcurrentDetailJobActions.Add(TJobProcessing.Scanning);
            cConcurrentDetailJobActions.Add(TJobProcessing.WaitingForScan);
            cConcurrentDetailJobActions.Add(TJobProcessing.Working);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToOptimize);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToExecute);
            cConcurrentDetailJobActions.Add(TJobProcessing.SettingSQLParsingSchema);
            cConcurrentDetailJobActions.Add(TJobProcessing.AbortingJob);
            cConcurrentDetailJobActions.Add(TJobProcessing.AbortingSQL);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToUIAorAIM);

            // The blank lines split this SQL list into three groups. The first is GroupPausing
            // with the WaitForOpt and Optimizing families. The second is all four WaitForExe
            // variants with Executing. The third is the pausing, aborting, scan, Working and
            // SettingSQLSchema states. Only this rule and the
            // CheckAllowed_SettingSQLParsingSchema_Opt rule list the WaitForExe OptionFalse and
            // NoBindVar variants.
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.GroupPausing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptOptionFalseNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptOptionFalse);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOpt);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.Optimizing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingOptionFalseNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingOptionFalse);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingNoBindVar);

            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForExeOptionFalseNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForExeOptionFalse);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForExeNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForExe);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.Executing);

            cConcurrentDetailSQLStatutes.Add(TOptQStatus.ExecutingPausing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.JobPausing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.ScanningPausing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingPausing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.ScanAborting);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptAborting);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.ExeAborting);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForScan);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.Scanning);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.Working);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.SettingSQLSchema);
            AddConcurrentRule(cJobProcessingAction, TOptQStatus.None, cConcurrentDetailJobActions, cConcurrentDetailSQLStatutes);
            /***************************************************************************************/
            cJobProcessingAction = TJobProcessing.Deleting;
            cConcurrentDetailJobActions = new List<object>();
            cConcurrentDetailSQLStatutes = new List<object>();
            // CheckAllowed_SettingSQLParsingSchema_Opt rule: the job-level check's actions without
            // Working and SettingSQLParsingSchema.
            cJobProcessingAction = TJobProcessing.CheckAllowed_SettingSQLParsingSchema_Opt;
            cConcurrentDetailJobActions.Add(TJobProcessing.DeletingGroup);
            cConcurrentDetailJobActions.Add(TJobProcessing.Pausing);
            cConcurrentDetailJobActions.Add(TJobProcessing.Resuming);
            cConcurrentDetailJobActions.Add(TJobProcessing.Deleting);
            cConcurrentDetailJobActions.Add(TJobProcessing.Scanning);
            cConcurrentDetailJobActions.Add(TJobProcessing.WaitingForScan);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToOptimize);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToExecute);
            cConcurrentDetailJobActions.Add(TJobProcessing.AbortingJob);
            cConcurrentDetailJobActions.Add(TJobProcessing.AbortingSQL);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToUIAorAIM);

            // After GroupPausing the statuses are in alphabetical order, which makes it easier to
            // compare with the job-level list. Compared with that list, this one adds PreparingSQL
            // and WorkingNeedReviewSQL.
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.GroupPausing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.ExeAborting);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.Executing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.ExecutingPausing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.JobPausing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptAborting);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.Optimizing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingOptionFalse);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingOptionFalseNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingPausing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.PreparingSQL);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.ScanAborting);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.Scanning);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.ScanningPausing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.SettingSQLSchema);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForExe);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForExeNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForExeOptionFalse);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForExeOptionFalseNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOpt);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptOptionFalse);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptOptionFalseNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForScan);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.Working);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WorkingNeedReviewSQL);

            AddConcurrentRule(cJobProcessingAction, TOptQStatus.None, cConcurrentDetailJobActions, cConcurrentDetailSQLStatutes);
            /***************************************************************************************/
            cJobProcessingAction = TJobProcessing.Deleting;
            cConcurrentDetailJobActions = new List<object>();
            cConcurrentDetailSQLStatutes = new List<object>();
            // CheckAllowed_SettingSQLParsingSchema_Exe rule: the job list of the _Opt rule without
            // SendingToOptimize.
            cJobProcessingAction = TJobProcessing.CheckAllowed_SettingSQLParsingSchema_Exe;
            cConcurrentDetailJobActions.Add(TJobProcessing.DeletingGroup);
            cConcurrentDetailJobActions.Add(TJobProcessing.Pausing);
            cConcurrentDetailJobActions.Add(TJobProcessing.Resuming);
            cConcurrentDetailJobActions.Add(TJobProcessing.Deleting);
            cConcurrentDetailJobActions.Add(TJobProcessing.Scanning);
            cConcurrentDetailJobActions.Add(TJobProcessing.WaitingForScan);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToExecute);
            cConcurrentDetailJobActions.Add(TJobProcessing.AbortingJob);
            cConcurrentDetailJobActions.Add(TJobProcessing.AbortingSQL);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToUIAorAIM);

            // Unlike the _Opt rule, this SQL list has no WaitForOpt, Optimizing, Working or
            // PreparingSQL state. It is the only CheckAllowed rule that includes the paused states
            // GroupPause and GroupPauseNeedReviewJob.
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.GroupPausing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.GroupPause);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.GroupPauseNeedReviewJob);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForExe);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.Executing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.ExecutingPausing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.JobPausing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.ScanningPausing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingPausing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.ScanAborting);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptAborting);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.ExeAborting);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForScan);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.Scanning);
            AddConcurrentRule(cJobProcessingAction, TOptQStatus.None, cConcurrentDetailJobActions, cConcurrentDetailSQLStatutes);
            /***************************************************************************************/
            cJobProcessingAction = TJobProcessing.Deleting;
            cConcurrentDetailJobActions = new List<object>();
            cConcurrentDetailSQLStatutes = new List<object>();
            // CheckGroupProgressBarForGroup rule: pause, resume, DeletingGroup, LoadingJobs and
            // AddingJobs, with GroupWorking, GroupWorkingNeedReviewJob and GroupPausing.
            // ConcurrentManipulationWithCounting looks for this action and stores progress-bar
            // visibility for the object's keys from the search result.
            cJobProcessingAction = TJobProcessing.CheckGroupProgressBarForGroup;
            cConcurrentDetailJobActions.Add(TJobProcessing.Pausing);
            cConcurrentDetailJobActions.Add(TJobProcessing.Resuming);
            cConcurrentDetailJobActions.Add(TJobProcessing.DeletingGroup);
            cConcurrentDetailJobActions.Add(TJobProcessing.LoadingJobs);
            cConcurrentDetailJobActions.Add(TJobProcessing.AddingJobs);

            cConcurrentDetailSQLStatutes.Add(TOptQStatus.GroupWorking);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.GroupWorkingNeedReviewJob);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.GroupPausing);
            AddConcurrentRule(cJobProcessingAction, TOptQStatus.None, cConcurrentDetailJobActions, cConcurrentDetailSQLStatutes);
            /***************************************************************************************/
            cJobProcessingAction = TJobProcessing.Deleting;
            cConcurrentDetailJobActions = new List<object>();
            cConcurrentDetailSQLStatutes = new List<object>();
            // CheckGroupProgressBarForJob rule: the same job list as the group check, with
            // GroupWorkingNeedReviewJob dropped from the SQL list.
            // ConcurrentManipulationWithCounting does not test for this action.
            cJobProcessingAction = TJobProcessing.CheckGroupProgressBarForJob;
            cConcurrentDetailJobActions.Add(TJobProcessing.Pausing);
            cConcurrentDetailJobActions.Add(TJobProcessing.Resuming);
            cConcurrentDetailJobActions.Add(TJobProcessing.DeletingGroup);
            cConcurrentDetailJobActions.Add(TJobProcessing.LoadingJobs);
            cConcurrentDetailJobActions.Add(TJobProcessing.AddingJobs);

            cConcurrentDetailSQLStatutes.Add(TOptQStatus.GroupWorking);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.GroupPausing);
            AddConcurrentRule(cJobProcessingAction, TOptQStatus.None, cConcurrentDetailJobActions, cConcurrentDetailSQLStatutes);
            /***************************************************************************************/
            cJobProcessingAction = TJobProcessing.Deleting;
            cConcurrentDetailJobActions = new List<object>();
            cConcurrentDetailSQLStatutes = new List<object>();
            // CheckGroupProgressBarForSQL rule: Pausing, Resuming and DeletingGroup, with
            // GroupPausing as the only SQL status.
            cJobProcessingAction = TJobProcessing.CheckGroupProgressBarForSQL;
            cConcurrentDetailJobActions.Add(TJobProcessing.Pausing);
            cConcurrentDetailJobActions.Add(TJobProcessing.Resuming);
            cConcurrentDetailJobActions.Add(TJobProcessing.DeletingGroup);

            cConcurrentDetailSQLStatutes.Add(TOptQStatus.GroupPausing);
            AddConcurrentRule(cJobProcessingAction, TOptQStatus.None, cConcurrentDetailJobActions, cConcurrentDetailSQLStatutes);
            /***************************************************************************************/
            cJobProcessingAction = TJobProcessing.Deleting;
            cConcurrentDetailJobActions = new List<object>();
            cConcurrentDetailSQLStatutes = new List<object>();
            // CheckJobProgressBarForJob rule. Unlike the group checks it has no pause, resume or
            // group action. Its job list is Deleting, AbortingJob, SendingToUIAorAIM,
            // SettingJobParsingSchema, GettingSQLs, Working, both reports and the two scan
            // actions. Its SQL statuses are the scanning, working and preparing states with their
            // pausing and aborting forms. ConcurrentManipulationWithCounting tests for this
            // action.
            cJobProcessingAction = TJobProcessing.CheckJobProgressBarForJob;
            cConcurrentDetailJobActions.Add(TJobProcessing.Deleting);
            cConcurrentDetailJobActions.Add(TJobProcessing.AbortingJob);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToUIAorAIM);
            cConcurrentDetailJobActions.Add(TJobProcessing.SettingJobParsingSchema);
            cConcurrentDetailJobActions.Add(TJobProcessing.GettingSQLs);
            cConcurrentDetailJobActions.Add(TJobProcessing.Working);
            cConcurrentDetailJobActions.Add(TJobProcessing.GeneratingSummaryReport);
            cConcurrentDetailJobActions.Add(TJobProcessing.WaitingForScan);
            cConcurrentDetailJobActions.Add(TJobProcessing.Scanning);
            cConcurrentDetailJobActions.Add(TJobProcessing.GeneratingJobReport);

            cConcurrentDetailSQLStatutes.Add(TOptQStatus.Scanning);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.Working);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.PreparingSQL);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.ScanAborting);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.ScanningPausing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.JobPausing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForScan);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WorkingNeedReviewSQL);
            AddConcurrentRule(cJobProcessingAction, TOptQStatus.None, cConcurrentDetailJobActions, cConcurrentDetailSQLStatutes);
            /***************************************************************************************/
            cJobProcessingAction = TJobProcessing.Deleting;
            cConcurrentDetailJobActions = new List<object>();
            cConcurrentDetailSQLStatutes = new List<object>();
            // CheckJobProgressBarForSQL rule: the same job list as CheckJobProgressBarForJob and
            // the same set of SQL statuses.
            cJobProcessingAction = TJobProcessing.CheckJobProgressBarForSQL;
            cConcurrentDetailJobActions.Add(TJobProcessing.Deleting);
            cConcurrentDetailJobActions.Add(TJobProcessing.AbortingJob);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToUIAorAIM);
            cConcurrentDetailJobActions.Add(TJobProcessing.SettingJobParsingSchema);
            cConcurrentDetailJobActions.Add(TJobProcessing.GettingSQLs);
            cConcurrentDetailJobActions.Add(TJobProcessing.Working);
            cConcurrentDetailJobActions.Add(TJobProcessing.GeneratingSummaryReport);
            cConcurrentDetailJobActions.Add(TJobProcessing.WaitingForScan);
            cConcurrentDetailJobActions.Add(TJobProcessing.Scanning);
            cConcurrentDetailJobActions.Add(TJobProcessing.GeneratingJobReport);

            cConcurrentDetailSQLStatutes.Add(TOptQStatus.Scanning);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.Working);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WorkingNeedReviewSQL);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.PreparingSQL);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.ScanAborting);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.ScanningPausing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.JobPausing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForScan);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WorkingNeedReviewSQL);
            AddConcurrentRule(cJobProcessingAction, TOptQStatus.None, cConcurrentDetailJobActions, cConcurrentDetailSQLStatutes);
            /***************************************************************************************/
            cJobProcessingAction = TJobProcessing.Deleting;
            cConcurrentDetailJobActions = new List<object>();
            cConcurrentDetailSQLStatutes = new List<object>();
            // CheckSQLProgressBar rule. Its job actions are SendingToExecute, SendingToOptimize,
            // SendingToRefreshBestAltCriteria, SettingSQLParsingSchema and CreateBMF. Its SQL
            // statuses are the optimize and execute states with their pausing, aborting and
            // waiting forms, including three OptimizingPausing variants that no other rule here
            // lists. ConcurrentManipulationWithCounting tests for this action.
            cJobProcessingAction = TJobProcessing.CheckSQLProgressBar;
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToExecute);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToOptimize);
            cConcurrentDetailJobActions.Add(TJobProcessing.SendingToRefreshBestAltCriteria);
            cConcurrentDetailJobActions.Add(TJobProcessing.SettingSQLParsingSchema);
            cConcurrentDetailJobActions.Add(TJobProcessing.CreateBMF);

            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingOptionFalseNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingOptionFalse);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.Optimizing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.Executing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptAborting);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingPausing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingPausingNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingPausingOptionFalse);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.OptimizingPausingOptionFalseNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.ExecutingPausing);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.ExeAborting);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptOptionFalseNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptOptionFalse);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOptNoBindVar);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForOpt);
            cConcurrentDetailSQLStatutes.Add(TOptQStatus.WaitForExe);
            AddConcurrentRule(cJobProcessingAction, TOptQStatus.None, cConcurrentDetailJobActions, cConcurrentDetailSQLStatutes);
            /***************************************************************************************/
            cJobProcessingAction = TJobProcessing.Deleting;
            cConcurrentDetailJobActions = new List<object>();
            cConcurrentDetailSQLStatutes = new List<object>();
            // CheckEnable_JobToolBarButtons rule: Pausing and Resuming only, with no SQL statuses.
            cJobProcessingAction = TJobProcessing.CheckEnable_JobToolBarButtons;
            cConcurrentDetailJobActions.Add(TJobProcessing.Pausing);
            cConcurrentDetailJobActions.Add(TJobProcessing.Resuming);
            AddConcurrentRule(cJobProcessingAction, TOptQStatus.None, cConcurrentDetailJobActions, cConcurrentDetailSQLStatutes);
        }

        /// <summary>
        /// Returns false only for the TOptQStatus values in the first case group below. Every other
        /// input returns true: null, any TLabScenarioStatus, any object of another type, and any
        /// TOptQStatus outside that group. For example, Optimizing gives false, while OptError and
        /// an unlisted value both give true.
        /// </summary>
        public override bool ConcurrentStatusShouldCompleted(object aStatus)
        {
            //if qJobA is paused (= action1) we shouldn't process qJobA as paused (= action2)
            //but should let qJobA to finish the status-to-be those pausing auto refresh can see
            bool cStatusOK = true;

            // Null returns at once with the initial true.
            if (aStatus == null)
            {
                return cStatusOK;
            }
            else if (aStatus is TLabScenarioStatus)
            {
                TLabScenarioStatus aSQLTuningSetStatus = (TLabScenarioStatus)aStatus;
                // Every branch of this switch, default included, sets true, so a
                // TLabScenarioStatus always yields true.
                switch ((TLabScenarioStatus)aStatus)
                {

                    case TLabScenarioStatus.Loaded:
                        cStatusOK = true;
                        break;
                    case TLabScenarioStatus.Skipped:
                        cStatusOK = true;
                        break;
                    default:
                        cStatusOK = true;
                        break;
                }
            }
            else if (aStatus is TOptQStatus)
            {
                TOptQStatus aQJobStatus = (TOptQStatus)aStatus;
                switch ((TOptQStatus)aStatus)
                {
                    // False group: the scanning, waiting, optimizing and executing states in all
                    // their OptionFalse and NoBindVar forms, SettingSQLSchema, PreparingSQL, the
                    // three stage -Pause states, the -Aborting and -Pausing states,
                    // WorkingNeedReviewSQL, JobPausing, and the Group working, pausing and pause
                    // states. For example, OptimizingPause returns false, while JobPause, listed
                    // in the true group, returns true.
                    case TOptQStatus.Scanning:
                    case TOptQStatus.WaitForScan:
                    case TOptQStatus.Working:
                    case TOptQStatus.WaitForOptOptionFalseNoBindVar:
                    case TOptQStatus.WaitForOptOptionFalse:
                    case TOptQStatus.WaitForOptNoBindVar:
                    case TOptQStatus.WaitForOpt:
                    case TOptQStatus.OptimizingOptionFalseNoBindVar:
                    case TOptQStatus.OptimizingOptionFalse:
                    case TOptQStatus.OptimizingNoBindVar:
                    case TOptQStatus.Optimizing:
                    case TOptQStatus.WaitForExeOptionFalseNoBindVar:
                    case TOptQStatus.WaitForExeOptionFalse:
                    case TOptQStatus.WaitForExeNoBindVar:
                    case TOptQStatus.WaitForExe:
                    case TOptQStatus.Executing:
                    case TOptQStatus.SettingSQLSchema:

                    case TOptQStatus.PreparingSQL:
                    case TOptQStatus.ScanningPause:
                    case TOptQStatus.OptimizingPause:
                    case TOptQStatus.ExecutingPause:
                    case TOptQStatus.ScanAborting:
                    case TOptQStatus.OptAborting:
                    case TOptQStatus.ExeAborting:
                    case TOptQStatus.ScanningPausing:
                    case TOptQStatus.OptimizingPausing:
                    case TOptQStatus.ExecutingPausing:
                    case TOptQStatus.WorkingNeedReviewSQL:
                    case TOptQStatus.OptimizingPausingOptionFalseNoBindVar:
                    case TOptQStatus.OptimizingPausingOptionFalse:
                    case TOptQStatus.OptimizingPausingNoBindVar:
                    case TOptQStatus.JobPausing:

                    case TOptQStatus.GroupWorking:
                    case TOptQStatus.GroupWorkingNeedReviewJob:
                    case TOptQStatus.GroupPausing:
                    case TOptQStatus.GroupPause:
                    case TOptQStatus.GroupPauseNeedReviewJob:
                        cStatusOK = false;
                        break;
                    // True group: finished, error, abort, no-opt-needed and dispatcher-pause
                    // states, JobPause, WaitForOptUserConfirm and the Group completion states.
                    // These cases set the same value as default does. Removing a status from this
                    // list therefore leaves its result unchanged; only moving it into the false
                    // group above changes the outcome.
                    case TOptQStatus.WaitForUserErrorAborted:
                    case TOptQStatus.ScanAbort:
                    case TOptQStatus.ScanError:
                    case TOptQStatus.NoOptNeededNoScanedSQL:
                    case TOptQStatus.NoOptNeededAll:
                    case TOptQStatus.CompletedAll:
                    case TOptQStatus.NoImprovement:
                    case TOptQStatus.RtnCompletedJob:
                    case TOptQStatus.NoOptNeededOptionFalse:
                    case TOptQStatus.NoAlernative:
                    case TOptQStatus.AlernativeOptionFalse:
                    case TOptQStatus.OptAbort:
                    case TOptQStatus.OptError:
                    case TOptQStatus.CompletedWithNoImpExecritFalse:
                    case TOptQStatus.InvalidSQLNoOpt:
                    case TOptQStatus.JobPause:
                    case TOptQStatus.WaitScanOnDispatcherPause:
                    case TOptQStatus.WaitOptimizationOnDispatcherPause:
                    case TOptQStatus.WaitExecutionOnDispatcherPause:
                    case TOptQStatus.WaitForScnToOptPause:
                    case TOptQStatus.WaitForOptToExePause:
                    case TOptQStatus.WaitForOptUserConfirm:
                    case TOptQStatus.GroupWaitForUserErrorAborted:
                    case TOptQStatus.GroupCompletedAll:
                    case TOptQStatus.GroupNoImprovement:
                    case TOptQStatus.GroupRtnCompletedJob:

                    case TOptQStatus.GroupCompletedWithNoImprovement:
                    case TOptQStatus.GroupCompletedWithNotOptimized:
                        cStatusOK = true;
                        break;
                    // Any TOptQStatus named in neither group, such as None or PauseNeedReviewSQL,
                    // lands here and returns true.
                    default:
                        cStatusOK = true;
                        break;
                }
            }

            return cStatusOK;
        }


        /// <summary>
        /// Saves the dock arrangement under QueueBaseLayout, then has the tree and the three grid
        /// views save their own layouts; aQueueDesc is not saved. LoadLayout reads them back in the
        /// same order.
        /// </summary>
        public void SaveLayout()
        {
            SaveLoadLayout.SaveDockManager(dockManager_OptimizerBaseUI, QueueBaseLayout);
            aTreeMidUI.SaveLayout();
            aQueueMidUI.SaveLayout();
            aQueueGroupMidUI.SaveLayout();
            aJobMidUI.SaveLayout();
        }

        /// <summary>
        /// Mirror of SaveLayout. The dock arrangement comes first, read through LoadDockManager
        /// with TOracleCommon.rsLayoutsRM, then the tree and the three grid views.
        /// </summary>
        public void LoadLayout()
        {
            SaveLoadLayout.LoadDockManager(TOracleCommon.rsLayoutsRM, dockManager_OptimizerBaseUI, QueueBaseLayout);
            aTreeMidUI.LoadLayout();
            aQueueMidUI.LoadLayout();
            aQueueGroupMidUI.LoadLayout();
            aJobMidUI.LoadLayout();
            // Setting Width on the tree's tool window after the layouts are applied leaves it one
            // pixel wider than loaded and raises a resize of that window and its contents.
            toolWindow1.Width += 1;
        }

        /// <summary>
        /// Calls AttachCommonPopup on the queue, group and job grid views; neither the tree nor
        /// aQueueDesc gets one here.
        /// </summary>
        public void QueueAttachCommonPopup()
        {
            aQueueMidUI.AttachCommonPopup();
            aQueueGroupMidUI.AttachCommonPopup();
            aJobMidUI.AttachCommonPopup();
        }

        /// <summary>
        /// Forwards only to the queue grid view; the other views are not asked to update.
        /// </summary>
        public void QueueUpdateLatestUIChanges()
        {
            aQueueMidUI.UpdateLatestUIChanges();
        }

        /// <summary>
        /// Shows the auto-capture intro dialog modally when
        /// TParaQueue.Instance.ShowBindAutoCaptureIntro is true; when the flag is false nothing
        /// happens.
        /// </summary>
        public void OneTimeSetting()
        {
            if (TParaQueue.Instance.ShowBindAutoCaptureIntro)
            {
                // Invoke is used without checking InvokeRequired. From the UI thread it runs the
                // delegate directly; from another thread it marshals. Either way the caller waits
                // until the modal dialog is closed. A window handle must exist on this control or
                // a parent, or Invoke throws.
                Invoke(new MethodInvoker(() =>
                {
                    new frmBindAutoCaptureIntro().ShowDialog(this);
                }));
            }
        }

        //logic at underlay form when reset default layout
        //is now defined at overlay calls this method
        public static void ResetDefaultLayout()
        {
            // Static reset that needs no instance. It resets the two bind-variable forms with the
            // RATLayout value, resets the add-job wizard, deletes the QueueBaseLayout file and
            // resets the three grid views. The tree's layout is not reset here.
            frmBindVariablesForJob.ResetDefaultLayout(TOracleCommon.Layouts.RATLayout);
            frmInputBindVarDBSelector.ResetDefaultLayout(TOracleCommon.Layouts.RATLayout);
            frmAddQueueJobWizard.ResetDefaultLayout();
            // Uses the same static file name as SaveLayout and LoadLayout, so the next LoadLayout
            // finds no saved dock arrangement under that name.
            SaveLoadLayout.DeleteLayout(QueueBaseLayout);
            ucQueueMidUI.ResetDefaultLayout();
            ucJobMidUI.ResetDefaultLayout();
            ucQueueGroupMidUI.ResetDefaultLayout();
        }
        #endregion

        /// <summary>
        /// Builds the two tool windows. toolWindow1 (Key "tlwGroupList", docked width 180, title
        /// bar, cannot close) holds the tree. toolWindow2 (Key "tlwContent", no title bar, every
        /// Can flag false so it cannot be moved or resized) holds panOptimizerBase, which stacks
        /// the four content views. The BeginInit and SuspendLayout calls at the start are paired
        /// with EndInit and ResumeLayout(false) at the end. Sizes and text come from the resources
        /// through ApplyResources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucQueueBaseUI));
            this.dockManager_OptimizerBaseUI = new ActiproSoftware.UIStudio.Dock.DockManager(this.components);
            this.toolWindow1 = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.aTreeMidUI = new Quest.Tuning.Oracle.Queue.ucTreeMidUI();
            this.FQueueStatusBar1 = new Quest.Tuning.Oracle.Common.ucOraStatusBar();
            this.panOptimizerBase = new DevExpress.XtraEditors.PanelControl();
            this.aQueueDesc = new Quest.Tuning.Oracle.Queue.ucQueueDesc();
            this.aQueueMidUI = new Quest.Tuning.Oracle.Queue.ucQueueMidUI();
            this.aQueueGroupMidUI = new Quest.Tuning.Oracle.Queue.ucQueueGroupMidUI();
            this.aJobMidUI = new Quest.Tuning.Oracle.Queue.ucJobMidUI();
            this.toolWindow2 = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.toolWindowContainer1 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.toolWindowContainer2 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager_OptimizerBaseUI)).BeginInit();
            this.toolWindow1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panOptimizerBase)).BeginInit();
            this.panOptimizerBase.SuspendLayout();
            this.toolWindow2.SuspendLayout();
            this.toolWindowContainer1.SuspendLayout();
            this.toolWindowContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dockManager_OptimizerBaseUI
            // 
            this.dockManager_OptimizerBaseUI.DocumentMdiStyle = ActiproSoftware.UIStudio.Dock.DocumentMdiStyle.VisualStudio;
            this.dockManager_OptimizerBaseUI.HostContainerControl = this;
            this.dockManager_OptimizerBaseUI.ToolWindowsCanClose = false;
            this.dockManager_OptimizerBaseUI.ToolWindowsCanFloat = false;
            // 
            // toolWindow1
            // 
            this.toolWindow1.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.toolWindow1.Controls.Add(this.aTreeMidUI);
            resources.ApplyResources(this.toolWindow1, "toolWindow1");
            this.toolWindow1.DockedSize = new System.Drawing.Size(180, 718);
            this.toolWindow1.DockManager = this.dockManager_OptimizerBaseUI;
            this.toolWindow1.HasTitleBar = ActiproSoftware.ComponentModel.DefaultableBoolean.True;
            this.toolWindow1.Key = "tlwGroupList";
            this.toolWindow1.Name = "toolWindow1";
            this.toolWindow1.Click += new System.EventHandler(this.toolWindow1_Click);
            // 
            // aTreeMidUI
            // 
            resources.ApplyResources(this.aTreeMidUI, "aTreeMidUI");
            this.aTreeMidUI.Name = "aTreeMidUI";
            // 
            // FQueueStatusBar1
            // 
            resources.ApplyResources(this.FQueueStatusBar1, "FQueueStatusBar1");
            this.FQueueStatusBar1.Name = "FQueueStatusBar1";
            this.FQueueStatusBar1.TabStop = false;
            // 
            // panOptimizerBase
            // 
            this.panOptimizerBase.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panOptimizerBase.Controls.Add(this.aQueueDesc);
            this.panOptimizerBase.Controls.Add(this.aQueueMidUI);
            this.panOptimizerBase.Controls.Add(this.aQueueGroupMidUI);
            this.panOptimizerBase.Controls.Add(this.aJobMidUI);
            resources.ApplyResources(this.panOptimizerBase, "panOptimizerBase");
            this.panOptimizerBase.Name = "panOptimizerBase";
            // 
            // aQueueDesc
            // 
            resources.ApplyResources(this.aQueueDesc, "aQueueDesc");
            this.aQueueDesc.Name = "aQueueDesc";
            // 
            // aQueueMidUI
            // 
            resources.ApplyResources(this.aQueueMidUI, "aQueueMidUI");
            this.aQueueMidUI.Name = "aQueueMidUI";
            // 
            // aQueueGroupMidUI
            // 
            resources.ApplyResources(this.aQueueGroupMidUI, "aQueueGroupMidUI");
            this.aQueueGroupMidUI.Name = "aQueueGroupMidUI";
            // 
            // aJobMidUI
            // 
            this.aJobMidUI.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("aJobMidUI.Appearance.BackColor")));
            this.aJobMidUI.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.aJobMidUI, "aJobMidUI");
            this.aJobMidUI.Name = "aJobMidUI";
            // 
            // toolWindow2
            // 
            this.toolWindow2.CanAttach = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.toolWindow2.CanAutoHide = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.toolWindow2.CanBecomeDocument = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.toolWindow2.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.toolWindow2.CanDockHostBottom = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.toolWindow2.CanDockHostLeft = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.toolWindow2.CanDockHostRight = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.toolWindow2.CanDockHostTop = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.toolWindow2.CanDrag = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.toolWindow2.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.toolWindow2.CanResize = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.toolWindow2.Controls.Add(this.panOptimizerBase);
            resources.ApplyResources(this.toolWindow2, "toolWindow2");
            this.toolWindow2.DockedSize = new System.Drawing.Size(736, 573);
            this.toolWindow2.DockManager = this.dockManager_OptimizerBaseUI;
            this.toolWindow2.HasOptions = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.toolWindow2.HasTitleBar = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.toolWindow2.Key = "tlwContent";
            this.toolWindow2.Name = "toolWindow2";
            // 
            // toolWindowContainer1
            // 
            this.toolWindowContainer1.Controls.Add(this.toolWindow1);
            resources.ApplyResources(this.toolWindowContainer1, "toolWindowContainer1");
            this.toolWindowContainer1.DockManager = this.dockManager_OptimizerBaseUI;
            this.toolWindowContainer1.Name = "toolWindowContainer1";
            // 
            // toolWindowContainer2
            // 
            this.toolWindowContainer2.Controls.Add(this.toolWindow2);
            resources.ApplyResources(this.toolWindowContainer2, "toolWindowContainer2");
            this.toolWindowContainer2.DockManager = this.dockManager_OptimizerBaseUI;
            this.toolWindowContainer2.Name = "toolWindowContainer2";
            // 
            // ucQueueBaseUI
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.toolWindowContainer1);
            this.Controls.Add(this.toolWindowContainer2);
            this.Name = "ucQueueBaseUI";
            ((System.ComponentModel.ISupportInitialize)(this.dockManager_OptimizerBaseUI)).EndInit();
            this.toolWindow1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panOptimizerBase)).EndInit();
            this.panOptimizerBase.ResumeLayout(false);
            this.toolWindow2.ResumeLayout(false);
            this.toolWindowContainer1.ResumeLayout(false);
            this.toolWindowContainer2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public bool RefreshPlan()
        {
            bool cOK = false;
            return cOK;
        }

        #region StatusBar
        /// <summary>
        /// Writes one status-bar label from any thread. Until the control has a handle the call is
        /// dropped, because Control.Invoke needs one. Text dropped this way is not replayed by this
        /// method, but a later RefreshStatusBar resends the stored text for the front view.
        /// </summary>
        private void SetStatusBarText(TStatusBarID LabelID, string aText)
        {
            // Without a handle, InvokeRequired cannot detect the owning thread and Invoke would
            // throw, so both are skipped.
            if (IsHandleCreated)
            {
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        FQueueStatusBar1.SetDisplayText(LabelID, aText);
                    }));
                }
                else
                {
                    FQueueStatusBar1.SetDisplayText(LabelID, aText);
                }
            }
        }

        /// <summary>
        /// Same pattern as SetStatusBarText, applied to the progress bar's visibility.
        /// </summary>
        private void SetStatusBarProgressBar(bool aBool)
        {
            if (IsHandleCreated)
            {
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        FQueueStatusBar1.SetProgressbarVisible(aBool);
                    }));
                }
                else
                {
                    FQueueStatusBar1.SetProgressbarVisible(aBool);
                }
            }
        }

        private delegate void DelegateForStatusBarString(TStatusBarID LabelID, string aString);

        private delegate void DelegateForStatusBarBool(bool aVisible);

        /// <summary>
        /// Passes the given panel to the status bar's On method; SetStatusBarText and
        /// SetStatusBarProgressBar then write to that status bar.
        /// </summary>
        public void StartStatusBar(PanelControl aPanel)
        {
            FQueueStatusBar1.On(aPanel);
        }

        /// <summary>
        /// Stores the label-2 text for a level key, then redraws. A null text leaves any earlier
        /// text for that key in place, though the refresh still runs. An empty string is stored and
        /// clears label 2 while that key is in front.
        /// </summary>
        internal void StoreStatusCustomText(List<string> aKey, string text)
        {
            if (text != null)
            {
                // The key is converted with LabCommon.KeyToString because a List<string> used as a
                // dictionary key compares by reference, so two lists with the same items would be
                // two different keys.
                DictStatusCustomText[LabCommon.KeyToString(aKey)] = text;
            }
            RefreshStatusBar();
        }

        /// <summary>
        /// to store ProgressBar visbility. 
        /// as ConcurrentManipulation provides onlyStatus not ProgressBar visibility,
        /// we need a dictionary to remember which panel to show Progressbar.
        /// </summary>
        /// <param name="aKey"></param>
        /// <param name="aVisible"></param>
        internal void StoreProgressBarVisibility(List<string> aKey, bool aVisible)
        {
            // Overwrites any earlier value for the key, so the latest report wins. The redraw only
            // shows it if the key belongs to the front view.
            DictStatusProgressBarVisibility[LabCommon.KeyToString(aKey)] = aVisible;
            RefreshStatusBar();
        }

        /// <summary>
        /// Called when another grid view comes to the front. Storing the view here lets
        /// RefreshStatusBar pick the matching dictionary entries. The view must implement
        /// IQueueStatusBarShowable, because RefreshStatusBar casts it; passing null makes later
        /// refreshes do nothing.
        /// </summary>
        internal void UpdateStatusBarAfterUISwitched(BaseUserControlMidLvl aBaseUserControlMidLvl)
        {
            FTheMidUIInFront = aBaseUserControlMidLvl;
            RefreshStatusBar();
        }

        /// <summary>
        /// Label-2 text per converted level key, written by StoreStatusCustomText.
        /// </summary>
        private Dictionary<string, string> DictStatusCustomText = new Dictionary<string, string>();
        /// <summary>
        /// Label-1 text per converted level key, rebuilt from the front view's row count by
        /// MakeStatusBarTotalText on each refresh.
        /// </summary>
        private Dictionary<string, string> DictStatusTotalText = new Dictionary<string, string>();
        /// <summary>
        /// Progress-bar visibility per converted level key, written by StoreProgressBarVisibility,
        /// which ConcurrentManipulationWithCounting calls.
        /// </summary>
        private Dictionary<string, bool> DictStatusProgressBarVisibility = new Dictionary<string, bool>();
        /// <summary>
        /// The view whose key decides what the status bar shows. It is null until
        /// UpdateStatusBarAfterUISwitched runs, and while it is null RefreshStatusBar does nothing.
        /// </summary>
        private BaseUserControlMidLvl FTheMidUIInFront = null;

        /// <summary>
        /// Redraws the status bar for the front view. It rebuilds that view's total text, then sets
        /// label 1 from the totals, label 2 from the custom texts (or empty), and the progress bar
        /// from the stored visibility. Each lookup reads KeyOfUpperLevelForConcurrentCounting again
        /// and converts it separately.
        /// </summary>
        internal void RefreshStatusBar()
        {
            string cStatusBarTotalText = "";
            string cStatusBarCustomText = "";
            if (FTheMidUIInFront != null)
            {
                MakeStatusBarTotalText();
                // MakeStatusBarTotalText has just stored an entry under this same key, so the
                // lookup finds it. Label 1 is therefore rewritten on every refresh, with an empty
                // string when the grid has no rows.
                if (DictStatusTotalText.TryGetValue(LabCommon.KeyToString(((IQueueStatusBarShowable)FTheMidUIInFront).KeyOfUpperLevelForConcurrentCounting), out cStatusBarTotalText))
                {
                    SetStatusBarText(TStatusBarID.Label1, cStatusBarTotalText);
                }
                if (DictStatusCustomText.TryGetValue(LabCommon.KeyToString(((IQueueStatusBarShowable)FTheMidUIInFront).KeyOfUpperLevelForConcurrentCounting), out cStatusBarCustomText))
                {
                    SetStatusBarText(TStatusBarID.Label2, cStatusBarCustomText);
                }
                else
                {
                    // No custom text is stored for this key, so label 2 is cleared and the
                    // previous front view's text does not linger.
                    SetStatusBarText(TStatusBarID.Label2, "");
                }
                bool cStatusProgressBarVisibility = false;

                // will not show previous ProgressBar visibility
                // when avaiable, always show the current one
                if (DictStatusProgressBarVisibility.TryGetValue(LabCommon.KeyToString(((IQueueStatusBarShowable)FTheMidUIInFront).KeyOfUpperLevelForConcurrentCounting), out cStatusProgressBarVisibility))
                {
                    // Only a stored entry changes the bar; when this key has no entry, the bar
                    // keeps whatever state the previous view left.
                    SetStatusBarProgressBar(cStatusProgressBarVisibility);
                }
            }
        }

        /// <summary>
        /// Builds the label-1 text for the front view and caches it under that view's key. A grid
        /// with 12 rows gives DisplayFormat.ToDisplay(12), a space, then Quantifier(12). A count of
        /// 0 or below stores an empty string, which RefreshStatusBar then writes to label 1.
        /// </summary>
        private void MakeStatusBarTotalText()
        {
            if (FTheMidUIInFront != null)
            {
                string cKey = LabCommon.KeyToString(((IQueueStatusBarShowable)FTheMidUIInFront).KeyOfUpperLevelForConcurrentCounting);
                int cGridRowCount = ((IQueueStatusBarShowable)FTheMidUIInFront).GridRowCount;
                if (cGridRowCount > 0)
                {
                    StringBuilder buffer = new StringBuilder(0);
                    buffer.Append(Quest.Tuning.Common.DisplayFormat.ToDisplay(cGridRowCount));
                    buffer.Append(" ");
                    buffer.Append(((IQueueStatusBarShowable)FTheMidUIInFront).Quantifier(cGridRowCount));
                    DictStatusTotalText[cKey] = buffer.ToString();
                }
                else
                {
                    DictStatusTotalText[cKey] = string.Empty;
                }
            }
        }

        /// <summary>
        /// What the front view has to provide for the status bar: its grid's row count, a key for
        /// the upper level that serves as the dictionary key, and Quantifier to word the count.
        /// </summary>
        public interface IQueueStatusBarShowable
        {
            int GridRowCount { get; }

            bool ProgressBarVisible { get; }

            /// <summary>
            /// The same list contents must yield the same key on each read, since RefreshStatusBar
            /// and MakeStatusBarTotalText read this property several times per refresh and convert
            /// it each time.
            /// </summary>
            List<string> KeyOfUpperLevelForConcurrentCounting { get; }

            /// <summary>
            /// Receives the same count that is shown in front of it, so the wording can depend on
            /// the number.
            /// </summary>
            string Quantifier(int count);
        }
        #endregion

        #region Auto-Refresh

        /// <summary>
        /// Runs the base concurrency search over the given objects, then records progress-bar
        /// visibility for objects carrying one of four check actions, and returns the base result
        /// unchanged.
        /// </summary>
        public ConcurrentSearchingRtn ConcurrentManipulationWithCounting(ref List<TConcurrentSearchingObj> aListOfConcurrentSearchObjs)
        {
            // do generic concurrent procedure
            ConcurrentSearchingRtn rtn = base.ConcurrentManipulation(ref aListOfConcurrentSearchObjs);

            #region determine if show dirft correction progress bar
            {
                // Iterates the list left in aListOfConcurrentSearchObjs after the base call, which
                // took it by ref and so may have replaced it.
                foreach (TConcurrentSearchingObj obj in aListOfConcurrentSearchObjs)
                {
                    // Action is tested against values of two enum types. A boxed TLabProcessing
                    // value equals only a TLabProcessing value, so each test matches its own enum
                    // only. Of the six progress-bar checks in the rule table,
                    // CheckGroupProgressBarForJob, CheckGroupProgressBarForSQL and
                    // CheckJobProgressBarForSQL are not tested here.
                    if (obj.ConcurrentObj.Action.Contains(TJobProcessing.CheckGroupProgressBarForGroup)
                        || obj.ConcurrentObj.Action.Contains(TJobProcessing.CheckJobProgressBarForJob)
                        || obj.ConcurrentObj.Action.Contains(TJobProcessing.CheckSQLProgressBar)
                        || obj.ConcurrentObj.Action.Contains(TLabProcessing.CheckProgressBar)
                        )
                    {
                        // Visible exactly when the search returned CanWaiveButUseCurrentStatus for
                        // this object; any other result stores false. For example, a
                        // CheckSQLProgressBar object that comes back CanWaiveButUseCurrentStatus
                        // stores true under its keys. Each call also redraws, so n matching
                        // objects cause n status-bar refreshes.
                        StoreProgressBarVisibility(obj.ConcurrentObj.Keys, obj.HitConcurrentRuleRtn == ConcurrentSearchingRtn.CanWaiveButUseCurrentStatus);
                    }
                }
            }
            #endregion determine if show dirft correction progress bar

            // The loop only records visibility; rtn is still the base call's result.
            return rtn;
        }
        #endregion
        #region procedures start from toolbutton

        private void ucQueueBaseUI_Load(object sender, EventArgs e)
        {

        }

        private void toolWindow1_Click(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
