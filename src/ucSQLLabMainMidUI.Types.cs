using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.Common.Business.Tracing;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Common.Foundation.Concurrent;
using Quest.Tuning.SQLWorkload;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Common.Utility;
using Quest.Tuning.Oracle.Common.SQL;
using Quest.Tuning.Oracle.Common.SQL.Utilities;
using Quest.Tuning.Oracle.SQLab;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using ucLabBaseUI = Quest.Tuning.Oracle.Queue.TuningLab.ucMainMidLabBaseUI;
using DevExpress.XtraEditors;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucSQLLabMainMidUI : BaseUserControlMidLvl, ucLabBaseUI.ILabStatusBarShowable
    {
        // The comment about bindvars on the top of every page
        private static string FBindvarsComment = TuningLab.rcSQLLabMidUI._01Is2;

        /// <summary>
        ///    This UI class is found in two places: In SQLab, and in custom tuning, when SQL is selected
        ///    from Topsql grid or Top SQL chart or Top SQL trend chart.
        ///    
        ///    Usually a UserControl has its WorkitemFromUIToController, which for SQLab is
        ///    TLabUItoController. Understand that "UI to Controller" means a subset of UI
        ///    commands from Clause UI/controller to main UI/controller. Similarly, the
        ///    CommandProcessor class of a UserControl is to distinguish between SQLab command
        ///    and custom tuning command coming from Main UI to Clause UI.
        ///    
        ///    What about ucSQLLabMainMidUI's TabActions (i.e., TAction)? 
        ///    
        ///    It means... the actions in this single file, ucSQLLabMainMidUI.cs, which represent two UI
        ///    files in paired class structure, ucSQLLabMainMidUI.cs and ucSQLLabMainMidUI.Designer.cs.
        ///    
        ///    Sadly, after all the actions are invoked in either ucSQLLabMainMidUI.cs or ucSQLLabMainMidUI.Designer.cs,
        ///    they all go back to Common's TAction.
        ///    
        ///    Because of the confusion between these two TAction, it's best that we clearly indicate
        ///    what class an action belongs to, in the comment to the right of the Action.
        /// </summary>
        public enum TAction
        {
            /// <summary>
            /// Only None has an explicit value. Each later member is one more than the member above
            /// it, so inserting, removing or reordering members renumbers everything that follows.
            /// That changes any TAction held or passed as an integer. A default TAction is None.
            /// </summary>
            None = 0,                                   // ucSQLLabMainMidUI

            /// <summary>
            /// The class names in the trailing comments are plain text the compiler never checks,
            /// so they can drift from the class that really handles an action. Find the handler in
            /// code before relying on one.
            /// </summary>
            ModifyLab,                                  // ucSQLLabMainMidUI

            ModifyScenario,                             // ucSQLLabMainMidUI
            ModifyScenarioComment,                      // ucSQLLabMainMidUI

            ModifyIndex,                                // ucSQLLabMainMidUI
            ModifyIndexStatus,                          // ucSQLLabMainMidUI
            NewIndex,                                   // None              
            AddIndex,                                   // ucSQLLabMainMidUI
            DeleteIndex,                                // ucSQLLabMainMidUI
            UnlinkIndex,                                // ucSQLLabMainMidUI

            SaveLabSession,                             // ucSQLLabMainMidUI
            GetScenarioList,                            // ucSQLLabMainMidUI
            GetScenario,                                // ucSQLLabMainMidUI
            GetScenarioListSQLAndPlan,                  // ucSQLLabMainMidUI
            GetPlan,                                    // ucSQLLabMainMidUI
            GetPlanForIndex,                            // ucSQLLabMainMidUI
            GetVirtualPlanForIndex,                     // ucSQLLabMainMidUI
            RefreshAllPlan,                             // ucSQLLabMainMidUI
            FillMissingPlan,                            // ucSQLLabMainMidUI
            Optimize,                                   // ucSQLLabMainMidUI
            DeleteScenario,                             // ucSQLLabMainMidUI
            GetBindVarList,                             // ucSQLLabMainMidUI
            GetBindVarListWithExeSQL,                   // ucSQLLabMainMidUI
            Execute,                                    // ucSQLLabMainMidUI
            ExecuteSpecial,                             // ucSQLLabMainMidUI
            TestForScalability,                         // ucSQLLabMainMidUI
            BatchRunAuto,                               // ucSQLLabMainMidUI
            AbortRequest,                               // ucSQLLabMainMidUI
            CloseLabSession,                            // ucSQLLabMainMidUI

            AutoOptimize,                               // ucSQLLabMainMidUI
            AutoBaseline,                               // ucSQLLabMainMidUI
            AutoAnalyze,                                // ucSQLLabMainMidUI
            AbortOneOfTheExecuteOfAutoOptimizeRequest,  // ucSQLLabMainMidUI

            GenerateVirtualIndex,                       // ucSQLLabMainMidUI

            CreateUserDefined,                          // ucSQLLabMainMidUI

            RestartLabKeepOriginal,                     // ucScenario
            RestartLabClearOriginal,                    // ucSQLLabMainMidUI

            GenerateBestPractices,                      // SQLLab
            SaveBestPracticesSQLText,                   // None

            GetBestPractices,                           // ucSQLLabMainMidUI   

            GetSessionParameter,                        // ucSQLLabMainMidUI
            SetSessionParameter,                        // ucSQLLabMainMidUI

            GetOutlineCategory,                         // SQLLab

            FormatSQL,                                  // ucSQLLabMainMidUI

            InitDeployOutline,                          // ucSQLLabMainMidUI
            DeployOutline,                              // ucSQLLabMainMidUI

            OptimizeAndIndexOptimizeStage,              // ucSQLlabMainMidUI
            OptimizeAndIndexIndexStage,                 // ucSQLlabMainMidUI

            SaveIndexToAIM,                             // ucSQLLabMainMidUI

            LabImportLabFromOptQ,                       // SQLLab

            SetBestAltForOptQ,                          // ucSQLLabMainMidUI

            GetScenarioIDsWithoutPlan,                  // ucSQLLabMainMidUI

            RefreshDescDetail,                          // ucSQLLabMainMidUI

            ModifyIsPLSQL,                              // ucSQLLabMainMidUI

            ModifySessionName,                          // ucSQLLabMainMidUI

            SendToDeployTab,                            // ucSQLLabMainMidUI
            /// <summary>
            /// This trailing comment runs onto a second line. Both lines describe
            /// SendToOutlineDataTab; the ucScenario line does not belong to GetSQLHandle below.
            /// </summary>
            SendToOutlineDataTab,                       // ucSQLLabMainMidUI (7.5 breaks all plans off original and creates an outline deployment.)
                                                        // ucScenario        (7.5 creates an outline deployment for original and outlines it.)

            GetSQLHandle,                               // ucDeployHintPage

            IsDeployPageShown,                          // ucDeployHintPage
            IsComparePageShown,                         // ucDeployHintPage
            IsBPPageShown,                              // ucDeployHintPage

            GetDeployDetail,                            // ucDeployHintPage

            SendSQLHandleToManagePlan,                  // ucSQLLabMainMidUI
            OpenManagePlan,                             // ucSQLLabMainMidUI

            DeployBaseline,                             // ucSQLLabMainMidUI
            
            BaselineScript,                             // Common 

            GenBaseline,                                // Common

            /// <summary>
            /// The criteria actions come in Get/Modify pairs. By the trailing names,
            /// ModifyTestRunCriteria is handled in ucSQLLabMainMidUI, while its getter and the
            /// other criteria actions name ucSQLLabMidUI.
            /// </summary>
            ModifyTestRunCriteria,                      // ucSQLLabMainMidUI
            GetTestRunCriteria,                         // ucSQLLabMidUI

            ModifyTestRunCurrentCriteria,               // ucSQLLabMidUI
            GetTestRunCurrentCriteria,                  // ucSQLLabMidUI

            GetMultiBindSetTestRunCurrentCriteria,      // ucSQLLabMidUI
            ModifyMultiBindSetTestRunCurrentCriteria,   // ucSQLLabMidUI

            PreCommand,                                 // ucSQLLabMainMidUI  All-In-One pre-command

            RenameScenario,                             // ucSQLLabMainMidUI
            
            GetTranslateProfile,                        // ucSQLLabMainMidUI
            CreateTranslateProfile,                     // ucSQLLabMainMidUI
            DeployTranslation,                          // ucSQLLabMainMidUI
            MatchExistingTranslation,                   // ucSQLLabMainMidUI

            GetExplanPlanFromTxt,                       // ucSQLLabMainMidUI  7.5.2, in AIO

            IsCTRPageShown,                           // ucCaptureTestRun

            CTRSetupSQLSaveSelection,                   // ucSQLLabResolution
            CTRSetupSQLLoadSelection,                   // ucSQLLabResolution

            CTRFillPlan,                                // ucSQLLabMainMidUI

            CTRSetupBindLoadBindSets,                   // ucCTRSetupMultiBindVarSets
            GetBindVarDataTypes,                        // ucSQLLabMainMidUI

            CTRSetupBindSaveBindSets,                   // ucSQLLabResolution

            GetSQLRelatedDBObj,                         // ucSQLLabMainmidUI

            CaptureBindVars,                            // ucSQLLabMidUI
            CaptureBindVarsAll,                         // ucSQLLabMainMidUI

            CTRSetupWizardSaveSettings,                 // ucSQLLabResolution
            CTRSetupWizardLoadSettings,                  // ucSQLLabResolution

            GetMultiBindSetTestRunCriteria,             // ucSQLLabMidUI
            GetLastMultiBindSetTestRunCriteria,         // ucSQLLabMidUI

            ModifyMultiBindSetTestRunCriteria,          // ucSQLLabMidUI
            
            CTRResultLoadResult,                        // ucSQLLabMainMidUI
            CTRResultLoadResultDetail,                  // ucSQLLabMainMidUI
            
            CTRResultSaveGoal,                          // ucSQLLabMainMidUI

            CTRAbortOneOfTheExecution,                  // None in SQLLabTestRun

            CTRSaveStage,                               // ucSQLLabMainMidUI
            CTRLoadStage,                               // ucSQLLabResolution

            CTRMultiBindVarSetsSnapshot,                // ucSQLLabMainMidUI
            CTRMultiBindVarSetsRollback,                // ucSQLLabMainMidUI
            CTRMultiBindVarSetsCommit,                  // ucSQLLabMainMidUI

            CTRSetupWizardCheckChange,                  // ucSQLLabResolution
            CTRIsEmptyScenarios,                        // ucSQLLabResolution
            CTRIsEmptyBindSets,                         // ucSQLLabResolution
            CTRConfirmedClearSQLSelection,              // ucSQLLabResolution

            CTRSaveUserData,                            // ucSQLLabMainMidUI
            CTRLoadUserData,                            // ucSQLLabMainMidUI

            CTRTestRunCurrent,                          // ucSQLLabMainMidUI
            CTRTestRunCurrentSpecial,                   // ucSQLLabMainMidUI
            
            ResumeSession,                              // ucSQLLabMainMidUI
            PauseSession,                               // ucSQLLabMainMidUI
            /// <summary>
            /// PerformValidation is the last member, so members appended after it leave every
            /// existing value unchanged.
            /// </summary>
            PerformValidation,                          // ucsQLLabMidUI  This should never be used in SQLLab. It's here because ucMainMidWithTripane need it.
        }

        /// <summary>
        /// Private to this class. None comes first, so it is 0 and is the value of an unassigned
        /// field of this type.
        /// </summary>
        private enum TScenarioScope
        {
            None,
            AllHighlighted,
            All,
            AllSelected,
        }
        #region delegate

        /// <summary>
        /// Matches a method that takes the lab session and returns the DialogResult of the form it
        /// shows.
        /// </summary>
        private delegate DialogResult BV_Form(TuningSession aLabSession);
        /// <summary>
        /// Like BV_Form, with a second session and the TAction that led to the call, so one method
        /// can serve more than one action.
        /// </summary>
        private delegate DialogResult BV_IG_Form(TuningSession aLabSession, TuningSession aSessionWithoutPlan, TAction aAction);

        /// <summary>
        /// Prepare the Graph and Bindvar form.
        /// </summary>
        /// <param name="frmCaption"></param>
        /// <param name="sqls">
        /// 0 - original and latest besting scenario
        /// 1 - current diff scenario
        /// </param>
        /// <param name="aTunSession">
        /// If this tun session is not null, it will control whether tuning goal selection
        ///     checkbox and save report button is visible.
        /// </param>
        /// <param name="Bindvars">
        /// Bindvars can't be null. At least new List<BindVar> should be passed. 
        /// For execution only needs DataLen and Value
        /// For tuning, need the whole BindVar object.
        /// </param>
        /// <param name="aTunSession2">
        /// This tun session is used for tuning goal selection only. This aTunSession MUST have
        /// Scenario and BindVarSet, so as to work with tuning goal.
        /// </param>
        /// <param name="aStatementType"></param>
        private delegate void del_Run_Result_Form(String frmCaption, List<string> sqls, TuningSession aTunSession, List<TBindVar> Bindvars, TuningSession aTunSession2, TSQLStatementType aStatementType);

        /// <summary>
        /// Matches a method that takes the TOptimizationGoal to apply and returns nothing.
        /// </summary>
        private delegate void delegate_GeneralProcUpdateGoal(TOptimizationGoal aGoal);

        /// <summary>
        /// delegate_GeneralProcWithPara and delegate_Progressbar have the same signature but are
        /// distinct types. A method group converts to either, yet an instance of one cannot be
        /// assigned to a variable of the other.
        /// </summary>
        public delegate void delegate_GeneralProcWithPara(bool IsWorking);
        public delegate void delegate_Progressbar(bool IsWorking);
        #endregion
    }
}
