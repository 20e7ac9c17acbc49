using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.Queue.TuningLab
{
    /// <summary>
    /// The top container of the tuning lab (as ucQueueBaseUI is the queue's): it holds the lab's main
    /// view (ucSQLLabMainMidUI) filling a panel, the hidden view that routes bind-variable capture
    /// (AutoCaptureBindVarMidUI), the lab's status bar, and the lab's concurrency rules. The program
    /// creates it as ucLabBaseUI, which links the views to it, and joins it to the lab controller
    /// (LinkController with the controller's ProcessUIRequest and ProcessUIRequest_Dispatcher; the
    /// controller is made with this container's ExecuteInUI).
    /// </summary>
    public abstract partial class ucMainMidLabBaseUI : BaseUserControl
    {
        #region nested types

        /// <summary>
        /// The lab-to-lab actions, under the name some views use for them; each is the
        /// Quest.Tuning.Oracle.Queue.TLabUItoUIActions member of the same name (UserControlAction maps
        /// them onto it before a view gets them).
        /// </summary>
        public enum TLabUItoUIActions
        {
            Lab_GetScenario = Quest.Tuning.Oracle.Queue.TLabUItoUIActions.Lab_GetScenario,
        }

        /// <summary>
        /// Implemented by the lab's main view so the status bar can read its row text, the key its
        /// status entries are stored under and whether it works (the members are those of
        /// global::ucLabBaseUI.ILabStatusBarShowable, the name some views use).
        /// </summary>
        public interface ILabStatusBarShowable : global::ucLabBaseUI.ILabStatusBarShowable
        {
        }

        #endregion

        #region fields

        private IContainer components;
        private PanelControl pnlLabBase;
        private ucOraStatusBar FLabStatusBar;
        protected ucSQLLabMainMidUI ucSQLLabMainMidUI1;

        private readonly Dictionary<string, string> DictStatusCustomText = new Dictionary<string, string>();
        private readonly Dictionary<string, bool> DictStatusProgressBarVisibility = new Dictionary<string, bool>();
        private BaseUserControlMidLvl FTheMidUIInFront;

        #endregion

        protected ucMainMidLabBaseUI()
        {
            InitializeComponent();
            if (DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;
            AutoCaptureBindVarMidUI = new BindVarFormAutoCaptureBindVarMidUI();
            AutoCaptureBindVarMidUI.Name = "AutoCaptureBindVarMidUI";
            Controls.Add(AutoCaptureBindVarMidUI);
            AddLabConcurrentRules();
        }

        #region public properties

        /// <summary>The lab's main view.</summary>
        public ucSQLLabMainMidUI SQLLabMainMidUI
        {
            get { return ucSQLLabMainMidUI1; }
        }

        /// <summary>The hidden view that routes bind-variable capture between the bind-variable form and the controller.</summary>
        public BindVarFormAutoCaptureBindVarMidUI AutoCaptureBindVarMidUI { get; set; }

        #endregion

        #region From IBaseUserControlSpecific interface

        /// <summary>
        /// A view's request to the container: a request naming a registered view (a TQueueUserControl)
        /// shows that view in front. Nothing comes back.
        /// </summary>
        public override object ExecuteInUIFromUserControl(object aAction, object bObject)
        {
            if (bObject is TQueueUserControl)
            {
                BaseUserControlMidLvl view = GetUserControl(bObject);
                if (view != null && view != AutoCaptureBindVarMidUI)
                {
                    view.Visible = true;
                    view.BringToFront();
                    UpdateStatusBarAfterUISwitched(view);
                }
            }
            return null;
        }

        /// <summary>
        /// False while a scenario status is still changing (getting a plan, detecting bind variables, an
        /// execution between waiting to start and its end, aborting or stopping); true for settled
        /// statuses and for statuses of other kinds.
        /// </summary>
        public override bool ConcurrentStatusShouldCompleted(object aStatus)
        {
            if (!(aStatus is TLabScenarioStatus)) return true;
            switch ((TLabScenarioStatus)aStatus)
            {
                case TLabScenarioStatus.WaitingForGetPlan:
                case TLabScenarioStatus.GettingPlan:
                case TLabScenarioStatus.DetectingBindVars:
                case TLabScenarioStatus.ExecWaitingToStart:
                case TLabScenarioStatus.ExecStartRunSQL:
                case TLabScenarioStatus.ExecProgress:
                case TLabScenarioStatus.ExecEndRunSQL:
                case TLabScenarioStatus.ExecPreProcess_CheckStat:
                case TLabScenarioStatus.ExecPreProcess_FlushBuffer:
                case TLabScenarioStatus.ExecPreProcess_FlushBufferDone:
                case TLabScenarioStatus.ExecPreProcess_CheckStatDone:
                case TLabScenarioStatus.ExecPreProcess_SetPreventChgPlan:
                case TLabScenarioStatus.ExecPreProcess_Sleep:
                case TLabScenarioStatus.ExecPostProcess_GetStat:
                case TLabScenarioStatus.ExecPostProcess_GetStatDone:
                case TLabScenarioStatus.ExecPostProcess_Sleep:
                case TLabScenarioStatus.ExecPostProcess_Rollback:
                case TLabScenarioStatus.ExecAborting:
                case TLabScenarioStatus.ExecutingAbortingBeforeStarted:
                case TLabScenarioStatus.ExecutionAbortingExceedBenchmark:
                case TLabScenarioStatus.ExecStopping:
                case TLabScenarioStatus.ExecutingStoppingBeforeStarted:
                case TLabScenarioStatus.AutoOptExecWaitingToStart:
                case TLabScenarioStatus.AutoOptExecStartRunSQL:
                case TLabScenarioStatus.AutoOptExecProgress:
                case TLabScenarioStatus.AutoOptExecEndRunSQL:
                case TLabScenarioStatus.AutoOptExecPreProcess_CheckStat:
                case TLabScenarioStatus.AutoOptExecPreProcess_FlushBuffer:
                case TLabScenarioStatus.AutoOptExecPreProcess_FlushBufferDone:
                case TLabScenarioStatus.AutoOptExecPreProcess_CheckStatDone:
                case TLabScenarioStatus.AutoOptExecPreProcess_SetPreventChgPlan:
                case TLabScenarioStatus.AutoOptExecPreProcess_Sleep:
                case TLabScenarioStatus.AutoOptExecPostProcess_GetStat:
                case TLabScenarioStatus.AutoOptExecPostProcess_GetStatDone:
                case TLabScenarioStatus.AutoOptExecPostProcess_Sleep:
                case TLabScenarioStatus.AutoOptExecPostProcess_Rollback:
                case TLabScenarioStatus.AutoOptExecAborting:
                case TLabScenarioStatus.AutoOptExecutingAbortingBeforeStarted:
                case TLabScenarioStatus.AutoOptExecutionAbortingExceedBenchmark:
                case TLabScenarioStatus.AutoOptExecStopping:
                case TLabScenarioStatus.AutoOptExecutingStoppingBeforeStarted:
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>The container's own TLabUItoUIActions values reach the views as Quest.Tuning.Oracle.Queue.TLabUItoUIActions.</summary>
        protected override object UserControlAction(object aAction)
        {
            if (aAction is TLabUItoUIActions)
                return (Quest.Tuning.Oracle.Queue.TLabUItoUIActions)(int)(TLabUItoUIActions)aAction;
            return aAction;
        }

        #endregion

        #region concurrency

        /// <summary>
        /// Runs the base concurrency check, then records the progress-bar visibility for each key a
        /// progress-bar probe (TLabProcessing.CheckProgressBar) covered: shown when the probe found work
        /// still running there. The base answer is returned unchanged.
        /// </summary>
        public ConcurrentSearchingRtn ConcurrentManipulationWithCounting(ref List<TConcurrentSearchingObj> aListOfConcurrentSearchObjs)
        {
            ConcurrentSearchingRtn rtn = base.ConcurrentManipulation(ref aListOfConcurrentSearchObjs);
            if (aListOfConcurrentSearchObjs != null)
            {
                foreach (TConcurrentSearchingObj obj in aListOfConcurrentSearchObjs)
                {
                    if (obj == null || obj.ConcurrentObj == null) continue;
                    if (object.Equals(obj.ConcurrentObj.Action, TLabProcessing.CheckProgressBar))
                    {
                        StoreProgressBarVisibility(obj.ConcurrentObj.Keys,
                            obj.HitConcurrentRuleRtn == ConcurrentSearchingRtn.CanWaiveButUseCurrentStatus);
                    }
                }
            }
            return rtn;
        }

        /// <summary>The lab's work: what a session or scenario can be busy with.</summary>
        private static readonly TLabProcessing[] C_LabWork = new TLabProcessing[]
        {
            TLabProcessing.GetPlan, TLabProcessing.GetPlanForIndex, TLabProcessing.RefreshAllPlan, TLabProcessing.FillMissingPlan,
            TLabProcessing.Optimize, TLabProcessing.OptimizeAndIndex, TLabProcessing.IndexGenerate, TLabProcessing.GenBaseline,
            TLabProcessing.AutoBaseline, TLabProcessing.SessionAutoBaseline, TLabProcessing.AutoBaselineExecute,
            TLabProcessing.AutoOptimize, TLabProcessing.SessionAutoOptimize, TLabProcessing.AutoOptimizeExecute,
            TLabProcessing.AutoAnalyze, TLabProcessing.SessionAutoAnalyze, TLabProcessing.AutoAnalyzeExecute,
            TLabProcessing.Execute, TLabProcessing.BatchRunOrdering, TLabProcessing.BatchRunExecuting,
            TLabProcessing.SessionBatchRunOrdering, TLabProcessing.SessionBatchRunExecuting,
            TLabProcessing.SessionBaselineAndBatchRun, TLabProcessing.SessionGenAltAndBatchRun,
            TLabProcessing.CTRTestRun, TLabProcessing.SessionCTRTestRun, TLabProcessing.CTRSessionBatchRunOrdering,
            TLabProcessing.Detecting, TLabProcessing.FormatSQL, TLabProcessing.GenerateBestPractices, TLabProcessing.GetBestPractices,
            TLabProcessing.DeployBaseline, TLabProcessing.BaselineScript, TLabProcessing.LoadLab, TLabProcessing.RestartLab,
            TLabProcessing.DeleteScenario, TLabProcessing.Aborting,
        };

        /// <summary>
        /// The lab's rules. A probe (Check...) is hit while the work it names runs on the same session or
        /// scenario, on what holds it or on what it holds; CheckProgressBar, CheckProcessingLab and
        /// CheckRestartLab by any work, CheckScenarioAbortable by any work but aborting. Editing, deleting
        /// and renaming a scenario and editing test-run settings are stopped by running work.
        /// </summary>
        private void AddLabConcurrentRules()
        {
            List<object> anyWork = new List<object>();
            List<object> abortableWork = new List<object>();
            foreach (TLabProcessing p in C_LabWork)
            {
                anyWork.Add(p);
                if (p != TLabProcessing.Aborting) abortableWork.Add(p);
            }
            List<object> anyStatus = new List<object>();
            foreach (TLabScenarioStatus s in Enum.GetValues(typeof(TLabScenarioStatus)))
                if (!ConcurrentStatusShouldCompleted(s)) anyStatus.Add(s);

            AddConcurrentRule(TLabProcessing.CheckProgressBar, null, anyWork, anyStatus);
            AddConcurrentRule(TLabProcessing.CheckProcessingLab, null, anyWork, anyStatus);
            AddConcurrentRule(TLabProcessing.CheckRestartLab, null, anyWork, anyStatus);
            AddConcurrentRule(TLabProcessing.CheckScenarioAbortable, null, abortableWork, anyStatus);
            AddConcurrentRule(TLabProcessing.EditScenario, null, abortableWork, anyStatus);
            AddConcurrentRule(TLabProcessing.EditUserDefinedScenario, null, abortableWork, anyStatus);
            AddConcurrentRule(TLabProcessing.DeleteScenario, null, abortableWork, anyStatus);
            AddConcurrentRule(TLabProcessing.CanRenameScenario, null, abortableWork, anyStatus);
            AddConcurrentRule(TLabProcessing.CheckUnlockToEditCTRSettings, null,
                Work(TLabProcessing.CTRTestRun, TLabProcessing.SessionCTRTestRun, TLabProcessing.CTRSessionBatchRunOrdering, TLabProcessing.CTREditing), null);

            AddConcurrentRule(TLabProcessing.CheckAlreadyAborting, null, Work(TLabProcessing.Aborting), null);
            AddConcurrentRule(TLabProcessing.CheckBatchRunExecuting, null, Work(TLabProcessing.BatchRunExecuting, TLabProcessing.SessionBatchRunExecuting), null);
            AddConcurrentRule(TLabProcessing.CheckBatchRunOrdering, null, Work(TLabProcessing.BatchRunOrdering, TLabProcessing.SessionBatchRunOrdering), null);
            AddConcurrentRule(TLabProcessing.CheckSessionBatchOrdering, null, Work(TLabProcessing.SessionBatchRunOrdering, TLabProcessing.CTRSessionBatchRunOrdering), null);
            AddConcurrentRule(TLabProcessing.CheckSessionBatchExecuting, null, Work(TLabProcessing.SessionBatchRunExecuting), null);
            AddConcurrentRule(TLabProcessing.CheckSessionAutoOpting, null, Work(TLabProcessing.SessionAutoOptimize, TLabProcessing.AutoOptimize, TLabProcessing.AutoOptimizeExecute), null);
            AddConcurrentRule(TLabProcessing.CheckSessionAutoBaselining, null, Work(TLabProcessing.SessionAutoBaseline, TLabProcessing.AutoBaseline, TLabProcessing.AutoBaselineExecute), null);
            AddConcurrentRule(TLabProcessing.CheckSessionAutoAnalyzing, null, Work(TLabProcessing.SessionAutoAnalyze, TLabProcessing.AutoAnalyze, TLabProcessing.AutoAnalyzeExecute), null);
            AddConcurrentRule(TLabProcessing.CheckSessionGenAltAndBatchRun, null, Work(TLabProcessing.SessionGenAltAndBatchRun), null);
            AddConcurrentRule(TLabProcessing.CheckFillMissingPlan, null, Work(TLabProcessing.FillMissingPlan), null);
            AddConcurrentRule(TLabProcessing.CheckRewriting, null, Work(TLabProcessing.Optimize), null);
            AddConcurrentRule(TLabProcessing.CheckIndexing, null, Work(TLabProcessing.IndexGenerate), null);
            AddConcurrentRule(TLabProcessing.CheckRewritingAndIndexing, null, Work(TLabProcessing.OptimizeAndIndex), null);
            AddConcurrentRule(TLabProcessing.CheckPlanning, null, Work(TLabProcessing.GetPlan, TLabProcessing.GetPlanForIndex, TLabProcessing.RefreshAllPlan), null);
            AddConcurrentRule(TLabProcessing.CheckBaselining, null, Work(TLabProcessing.GenBaseline), null);
            AddConcurrentRule(TLabProcessing.CheckCTRTestRun, null, Work(TLabProcessing.CTRTestRun, TLabProcessing.SessionCTRTestRun, TLabProcessing.CTRSessionBatchRunOrdering), null);
            AddConcurrentRule(TLabProcessing.CheckCTREditing, null, Work(TLabProcessing.CTREditing), null);
        }

        private static List<object> Work(params TLabProcessing[] aWork)
        {
            List<object> list = new List<object>();
            foreach (TLabProcessing p in aWork) list.Add(p);
            return list;
        }

        #endregion

        #region status bar

        /// <summary>Puts the lab's status bar on aPanel (a panel of the main window).</summary>
        public void StartStatusBar(PanelControl aPanel)
        {
            FLabStatusBar.On(aPanel);
        }

        /// <summary>Stores the second label's text for aKey (a null text keeps what was stored) and refreshes the bar.</summary>
        internal void StoreStatusCustomText(List<string> aKey, string text)
        {
            if (text != null)
            {
                DictStatusCustomText[LabCommon.KeyToString(aKey)] = text;
            }
            RefreshStatusBar();
        }

        /// <summary>Stores whether the progress bar shows for aKey and refreshes the bar.</summary>
        internal void StoreProgressBarVisibility(List<string> aKey, bool aVisible)
        {
            DictStatusProgressBarVisibility[LabCommon.KeyToString(aKey)] = aVisible;
            RefreshStatusBar();
        }

        /// <summary>The view in front now decides what the status bar shows.</summary>
        internal void UpdateStatusBarAfterUISwitched(BaseUserControlMidLvl aBaseUserControlMidLvl)
        {
            FTheMidUIInFront = aBaseUserControlMidLvl;
            RefreshStatusBar();
        }

        /// <summary>
        /// Shows, for the view in front (an ILabStatusBarShowable), its row text in the first label, the
        /// text stored for its key in the second (cleared when none is) and the progress bar as stored for
        /// its key, or as the view says when nothing is stored. A view that is not an
        /// ILabStatusBarShowable leaves the bar as it is.
        /// </summary>
        internal void RefreshStatusBar()
        {
            global::ucLabBaseUI.ILabStatusBarShowable showable = FTheMidUIInFront as global::ucLabBaseUI.ILabStatusBarShowable;
            if (showable == null) return;
            string key = LabCommon.KeyToString(showable.KeyOfUpperLevelForConcurrentCounting);
            SetStatusBarText(TStatusBarID.Label1, showable.GetStatusText() ?? string.Empty);
            string custom;
            SetStatusBarText(TStatusBarID.Label2, DictStatusCustomText.TryGetValue(key, out custom) ? custom : string.Empty);
            bool visible;
            if (!DictStatusProgressBarVisibility.TryGetValue(key, out visible)) visible = showable.ProgressBarVisible;
            SetStatusBarProgressBar(visible);
        }

        private void SetStatusBarText(TStatusBarID aLabelID, string aText)
        {
            if (!IsHandleCreated) return;
            if (InvokeRequired) Invoke(new MethodInvoker(() => FLabStatusBar.SetDisplayText(aLabelID, aText)));
            else FLabStatusBar.SetDisplayText(aLabelID, aText);
        }

        private void SetStatusBarProgressBar(bool aVisible)
        {
            if (!IsHandleCreated) return;
            if (InvokeRequired) Invoke(new MethodInvoker(() => FLabStatusBar.SetProgressbarVisible(aVisible)));
            else FLabStatusBar.SetProgressbarVisible(aVisible);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.pnlLabBase = new PanelControl();
            this.ucSQLLabMainMidUI1 = new ucSQLLabMainMidUI();
            this.FLabStatusBar = new ucOraStatusBar();
            ((ISupportInitialize)(this.pnlLabBase)).BeginInit();
            this.pnlLabBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLabBase
            // 
            this.pnlLabBase.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlLabBase.Controls.Add(this.ucSQLLabMainMidUI1);
            this.pnlLabBase.Dock = DockStyle.Fill;
            this.pnlLabBase.Name = "pnlLabBase";
            this.pnlLabBase.TabIndex = 0;
            // 
            // ucSQLLabMainMidUI1
            // 
            this.ucSQLLabMainMidUI1.Dock = DockStyle.Fill;
            this.ucSQLLabMainMidUI1.Name = "ucSQLLabMainMidUI1";
            this.ucSQLLabMainMidUI1.TabIndex = 0;
            // 
            // FLabStatusBar
            // 
            this.FLabStatusBar.Name = "FLabStatusBar";
            // 
            // ucMainMidLabBaseUI
            // 
            this.Controls.Add(this.pnlLabBase);
            this.Name = "ucMainMidLabBaseUI";
            this.Size = new Size(1000, 700);
            ((ISupportInitialize)(this.pnlLabBase)).EndInit();
            this.pnlLabBase.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
