/*
 * Implements the test-run settings dialog: it takes a connection profile, an Oracle major version,
 * saved criteria as XML, a TestRunMode and flags about the original and selected SQL, and turns
 * them into an editable TestRunSettings object. The constructor copies the context into fields,
 * then calls InitHelp and InitUI, which set help, visibility and captions from the mode alone. It
 * then parses the XML into FCurrentTestRunSetting and overrides a few values. InitTestRunCriteria
 * pushes that object into the controls between RemoveSystemEvent and AddSystemEvent, then runs the
 * Update* methods that apply to the mode. Callers read the result through CurrentTestRunSetting
 * and may rename the start button with InitStartCaption.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Quest.Tuning.Common;
using Quest.Tuning.Common.DevExpressCtrls;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Lab;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class frmTestingRunSettings : BaseXtraForm
    {
        /// <summary>
        /// Gets a help namespace and topic only when the mode is AutoOptimize, through InitHelp. In
        /// every other mode it keeps its default, empty settings.
        /// </summary>
        private HelpProvider hpTestRun = new HelpProvider();

        #region [ properties for outside to read the user defined SQL test run settings] 
        /// <summary>
        /// This is the test run setting user input. 
        /// </summary>
        public TestRunSettings CurrentTestRunSetting
        {
            // Returns the form's own settings instance, not a copy, so a caller that changes the
            // returned object changes the same object the form loaded into its controls.
            get { return FCurrentTestRunSetting; }
        }
        #endregion

        /// <summary>
        /// Created when the field is initialised so the constructor can call FillDataFromXML on it.
        /// InitTestRunCriteria then assigns its argument back to this field, and the constructor
        /// passes this same instance.
        /// </summary>
        private TestRunSettings FCurrentTestRunSetting = new TestRunSettings();

        /// <summary>
        /// Context copied from the constructor arguments. FIsTestRunSelectedCmd picks which
        /// termination description InitUI shows in a custom test run.
        /// </summary>
        private int FOraMajorVersion;
        private bool FIsOriSelected;
        private bool FIsOriHasTime;
        private bool FIsTestRunSelectedCmd;
        private bool FIsOriHasBindVars;

        /// <summary>
        /// Readonly after construction. It drives InitHelp, all of InitUI's mode branches, and
        /// which Update* calls InitTestRunCriteria makes.
        /// </summary>
        private readonly TestRunMode FTestRunMode;
        private readonly string FCurrentConnProfile;

        Dictionary<string, SpinEdit> FSpinEditLookup = new Dictionary<string, SpinEdit>();

        private IContainer components;
        private System.Windows.Forms.TableLayoutPanel tblLayout;
        private System.Windows.Forms.TableLayoutPanel tblButtom;
        private Quest.Tuning.Common.DevExpressHyperLinkEdit hyperCustom;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnStartTestRun;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnCancel;
        private System.Windows.Forms.TableLayoutPanel tblMainBody;
        private System.Windows.Forms.TableLayoutPanel tblTitleDescription;
        private DevExpress.XtraEditors.LabelControl lblMainTiltle;
        private DevExpress.XtraEditors.LabelControl lblSubTiltle;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.TableLayoutPanel tblSystemQuestionPanel;
        private System.Windows.Forms.TableLayoutPanel tblRow1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private System.Windows.Forms.TableLayoutPanel tblRow2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressRadioGroup rdgSympFrequency;
        private Quest.Tuning.Common.DevExpressTabControl tabCustomControl;
        private DevExpress.XtraTab.XtraTabPage tabExecutionMethod;
        private DevExpress.XtraTab.XtraTabPage tabOrderTermination;
        private DevExpress.XtraTab.XtraTabPage tabBestAlter;
        private System.Windows.Forms.TableLayoutPanel tblRow3;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private DevExpress.XtraEditors.CheckEdit chkCustomExeMethodFirstNRow;
        private DevExpress.XtraEditors.SpinEdit speCustomExeMethodFirstNRow;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox grpTerminationCriteriaForNonCustomTestRun;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.GroupBox groupBox5;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressRadioGroup rdgCustomExecutionOrder;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressRadioGroup rdgCustomGoal;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.PictureEdit pictureEdit2;
        private System.Windows.Forms.TableLayoutPanel tblCustomizeSetting;
        private System.Windows.Forms.Panel pnlBottomPic;
        private DevExpress.XtraEditors.CheckEdit chkSympWhereUse_OnlineAll;
        private DevExpress.XtraEditors.CheckEdit chkSympWhereUse_OnlineFirst;
        private DevExpress.XtraEditors.CheckEdit chkSympWhereUse_Undefined;
        private DevExpress.XtraEditors.CheckEdit chkSympWhereUse_Report;
        private System.Windows.Forms.TableLayoutPanel tlpSympWhereSQL;
        private DevExpress.XtraEditors.SpinEdit speSympFirstNRow;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
        private System.Windows.Forms.TableLayoutPanel tblSympRecommend;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblRecommendMessage;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressRadioGroup rdgSympSymptoms;
        private DevExpress.XtraEditors.CheckEdit chkSympSlow;
        private DevExpress.XtraEditors.CheckEdit chkSympAffectOther;
        private DevExpress.XtraEditors.PictureEdit pictureEdit4;
        private Quest.Tuning.Common.DevExpressHyperLinkEdit hypSympFirstNRow;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.SpinEdit speCustomTermCancelDelay;
        private DevExpress.XtraEditors.SpinEdit speCustomTermOriginRunTime;
        private Quest.Tuning.Common.DevExpressCtrls.TimeSpanEdit timeEdtCustomTermUserDefined;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraTab.XtraTabPage tabRunTimeRetrievalMethod;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        private DevExpress.XtraEditors.LabelControl lblRunTimeRetrievalMethodDescription;
        private DevExpress.XtraEditors.CheckEdit chkCustomRetrievalDynaMulti;
        private DevExpress.XtraEditors.CheckEdit chkCustomRetrievalAllSQLOnce;
        private DevExpress.XtraEditors.CheckEdit chkCustomRetrievalAllSQLTwice;
        private DevExpress.XtraEditors.CheckEdit chkCustomRetrievalDynaTwice;
        private DevExpress.XtraEditors.CheckEdit chkCustomRetrievalOriginalTwice;
        private DevExpress.XtraEditors.CheckEdit chkCustomRetrievalFlushBuffer;
        private DevExpress.XtraEditors.LabelControl lblWarning;
        private DevExpress.XtraEditors.LabelControl lblCustomRetrievalDynaTwiceOtherwise;
        private DevExpress.XtraEditors.LabelControl lblDynamicDetermineOtherwise;
        private System.Windows.Forms.TableLayoutPanel tlpCustomExemethodRetrieveRowWarning;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.CheckEdit chkCustomExeMethodAllRecords;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.CheckEdit chkCustomTermPercentOfOriginal;
        private DevExpress.XtraEditors.CheckEdit chkCustomTermUserDefine;
        private DevExpress.XtraEditors.CheckEdit chkCustomTermNoTerm;
        private System.Windows.Forms.Panel pnlAllowTerminateOriginal;
        private DevExpress.XtraEditors.LabelControl lblAllowTerminateOriginal;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private DevExpress.XtraEditors.CheckEdit chkAllowTerminateOriginal;
        private DevExpress.XtraEditors.CheckEdit chkNotAllowTerminateOriginal;
        private System.Windows.Forms.Panel pnlPercentageOriginal;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private DevExpress.XtraEditors.LabelControl lblPerctageOriginal;
        private DevExpress.XtraEditors.CheckEdit chkReuseOriginal;
        private DevExpress.XtraEditors.CheckEdit chkIncludeOriginal;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel16;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressRadioGroup rdgSympHowUse;
        private DevExpress.XtraTab.XtraTabControl tabMain;
        private DevExpress.XtraTab.XtraTabPage tabSystem;
        private DevExpress.XtraTab.XtraTabPage tabCustom;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel1;
        private DevExpress.XtraTab.XtraTabPage tabSQLToTestRun;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private System.Windows.Forms.GroupBox groupBox2;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel3;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressRadioGroup rdgCustomExeMethodRunOn;
        private DevExpress.XtraEditors.LabelControl lblExecutionNon12c;
        private DevExpress.XtraEditors.SpinEdit speCustomExeMethodNumRows;
        private DevExpress.XtraEditors.LabelControl labNumberOf;
        private System.Windows.Forms.GroupBox groupBox7;
        private Quest.Tuning.Common.BaseTableLayoutPanel tlpExecuteGroup;
        private DevExpress.XtraEditors.CheckEdit chkCustomSQLToRunPercentage;
        private DevExpress.XtraEditors.CheckEdit chkCustomSQLToRunLowestCost;
        private DevExpress.XtraEditors.CheckEdit chkCustomSQLToRunLessOriginal;
        private DevExpress.XtraEditors.CheckEdit chkCustomSQLToRunLessAverage;
        private DevExpress.XtraEditors.CheckEdit chkCustomSQLToRunLessPercentage;
        private DevExpress.XtraEditors.CheckEdit chkCustomSQLToRunLessNTime;
        private DevExpress.XtraEditors.CheckEdit chkCustomSQLToRunExecuteAll;
        private DevExpress.XtraEditors.SpinEdit speCustomSQLToRunPercentage;
        private DevExpress.XtraEditors.SpinEdit speCustomSQLToRunMinExecute;
        private DevExpress.XtraEditors.SpinEdit speCustomSQLToRunMaxExecute;
        private DevExpress.XtraEditors.SpinEdit speCustomSQLToRunLessPercentage;
        private DevExpress.XtraEditors.SpinEdit speCustomSQLToRunLessNTime;
        private System.Windows.Forms.Label labClassification;
        private DevExpress.XtraEditors.SpinEdit speCustomSQLToRunLowestCost;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.LabelControl lblCustomSQLToRunTitle;
        private DevExpress.XtraEditors.PanelControl pnlFlushWarning;
        private DevExpress.XtraEditors.LabelControl lblFlushWarning;
        private Quest.Tuning.Common.DevExpressPopupContainerControl popupControl;
        private DevExpress.XtraEditors.PanelControl pnlPopup;
        private DevExpress.XtraEditors.PanelControl pnlRetrievalOriWarnDynaTwice;
        private DevExpress.XtraEditors.LabelControl lblRetrievalOriWarnDynaTwice;
        private DevExpress.XtraEditors.PanelControl pnlRetrievalOriWarnDynaMulti;
        private DevExpress.XtraEditors.LabelControl lblRetrievalOriWarnDynaMulti;
        private DevExpress.XtraEditors.LabelControl lblSympFlushWarning;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressXtraScrollableControl devExpressXtraScrollableControl1;
        private DevExpress.XtraEditors.PictureEdit picEdtSympHowUseHelp;
        private DevExpress.XtraEditors.PictureEdit picEdtCustomExeMethodRunOnHelp;
        private DevExpress.XtraEditors.CheckEdit chkUserDefinedNumberOfTimes;
        private DevExpress.XtraEditors.SpinEdit speUserDefinedNumberOfTimes;
        private System.Windows.Forms.GroupBox grpTerminationCriteriaForCustomTestRun;
        private System.Windows.Forms.TableLayoutPanel tlpTerminationCriteriaForCTR;
        private Quest.Tuning.Common.DevExpressCtrls.TimeSpanEdit speTerminationCriteria_CTR_UserDefinedTime;
        private DevExpress.XtraEditors.SpinEdit speTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel17;
        private DevExpress.XtraEditors.LabelControl lblCTR_PercentageOfOriignalWarning;
        private DevExpress.XtraEditors.CheckEdit chkTerminationCriteria_CTR_AutoIncludeOriginal;
        private DevExpress.XtraEditors.CheckEdit chkTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime;
        private DevExpress.XtraEditors.CheckEdit chkTerminationCriteria_CTR_UserDefinedTime;
        private DevExpress.XtraEditors.CheckEdit chkTerminationCriteria_CTR_RunWithoutTermination;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SpinEdit speTerminationCriteria_CTR_CancellationDelay;
        private DevExpress.XtraEditors.LabelControl lblCTRTerminiation_Description;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraEditors.LabelControl lblOriginalBindVarMsg;
        private System.Windows.Forms.Panel pnlCTRAllowTerminateOriginal;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private DevExpress.XtraEditors.LabelControl lblCTRAllowTerminateOriginal;
        private DevExpress.XtraEditors.CheckEdit chkCTRAllowTerminateOriginal;
        private DevExpress.XtraEditors.CheckEdit chkCTRNotAllowTerminateOriginal;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.Panel pnlTerminateWholeBindSetDesc_All;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.Panel panel4;
        private DevExpress.XtraEditors.LabelControl pnlTerminateWholeBindSetDesc_Selected;
        private DevExpress.XtraEditors.CheckEdit chkTerminationCriteria_CTR_TotalRunTimeOfFastestSQL;
        private DevExpress.XtraEditors.CheckEdit chkCustomTermFastest;
        private DevExpress.XtraEditors.CheckEdit chkAlwaysRunFirstSQL;
        private Quest.Tuning.Common.BaseTableLayoutPanel tlpDynamicDetermine;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private Quest.Tuning.Common.HyperLinkSpinEdit speDynaMultiSeconds;
        private Quest.Tuning.Common.HyperLinkSpinEdit speDynaMultiNumOfRun;
        private Quest.Tuning.Common.BaseTableLayoutPanel tlpDynamicDetermine2;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private Quest.Tuning.Common.HyperLinkSpinEdit speDynaMultiTwiceSeconds;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private Quest.Tuning.Common.BaseTableLayoutPanel tlpDynaTwice;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private Quest.Tuning.Common.HyperLinkSpinEdit speDynaTwiceSeconds;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel18;
        private DevExpress.XtraEditors.CheckEdit chkAddSQLComment;
        private DevExpress.XtraEditors.PictureEdit picExecPlanHelp;
        private DevExpress.XtraEditors.CheckEdit chkNoSQLComment;
        private DevExpress.XtraEditors.LabelControl lblInfo;

        /// <summary>
        /// The order is fixed. Controls are created first, then the context fields are stored, then
        /// help and mode-based UI are set up, and only then are the saved criteria parsed and
        /// shown. Moving InitUI after the fields are set is safe, but moving it before them would
        /// read defaults, which for FTestRunMode is the enum's zero value.
        /// </summary>
        public frmTestingRunSettings(string aConnProfile,
                                     int aOraMajorVersion,
                                     string aTestRunCriteria,
                                     TestRunMode aTestRunMode,
                                     bool aIsTestRunSelectedCmd,
                                     bool aIsOriginalSelected,
                                     bool aIsOriginalHasTime,
                                     bool aIsOriginalHasBindVars)
        {
            // Must run first, because every later step writes to designer-created controls, and
            // these would still be null before this call.
            InitializeComponent();

            // These fields are assigned before InitHelp and InitUI because both read FTestRunMode,
            // and InitUI also reads FIsTestRunSelectedCmd.
            FCurrentConnProfile = aConnProfile;
            FOraMajorVersion = aOraMajorVersion;
            FIsOriSelected = aIsOriginalSelected;
            FIsOriHasTime = aIsOriginalHasTime;
            FIsOriHasBindVars = aIsOriginalHasBindVars;
            FIsTestRunSelectedCmd = aIsTestRunSelectedCmd;
            FTestRunMode = aTestRunMode;


            InitHelp();
            InitUI();

            // The XML is parsed after InitUI. Because of that, visibility and captions set there
            // depend only on the mode and flags, never on the saved settings.
            FCurrentTestRunSetting.FillDataFromXML(aTestRunCriteria);
            // Overrides whatever the XML held. The flag is true only in AutoOptimize mode and
            // false in every other mode, so a saved value never carries over.
            FCurrentTestRunSetting.CustomSettingsObject.WantToOptimize = (aTestRunMode == TestRunMode.AutoOptimize);
            // Replaces any tag loaded from the XML with the current local time, formatted by
            // DisplayFormat.ToDisplayFullLong. Each opening of the dialog therefore gets a fresh
            // tag.
            FCurrentTestRunSetting.TestRunTag = DisplayFormat.ToDisplayFullLong(DateTime.Now);

            // In a custom test run the page is forced to the custom-test-run setup, whatever page
            // the XML saved. Other modes keep the page that was loaded.
            if (aTestRunMode == TestRunMode.CustomTestRun)
                FCurrentTestRunSetting.CurrentPage = TestRunPage.CustomizedSetup_CustomTestRun;
            
            // Hands the filled object to the method that loads the UI. Because it is the same
            // instance, the reassignment inside that method leaves the field unchanged.
            InitTestRunCriteria(FCurrentTestRunSetting);
        }
        

        /// <summary>
        /// Only AutoOptimize mode gets a help file. That file comes from
        /// TOracleCommon.GetOracleHelpFile, and the TestRunSettings topic is passed with this form
        /// to THelpFile.AssignHelpTopicCascade.
        /// </summary>
        private void InitHelp()
        {
            if (FTestRunMode == TestRunMode.AutoOptimize)
            {
                hpTestRun.HelpNamespace = TOracleCommon.GetOracleHelpFile();
                THelpFile.AssignHelpTopicCascade(hpTestRun, this, HelpTopics.TestRunSettings);
            }
        }

        /// <summary>
        /// Sets visibility and wording that depend only on FTestRunMode and FIsTestRunSelectedCmd.
        /// It never reads FCurrentTestRunSetting, which is still unparsed when it runs.
        /// </summary>
        private void InitUI()
        {
            // Custom test runs and other modes show different description texts for the run-time
            // retrieval method, both from TuningLab.rcTestRunSettings.
            lblRunTimeRetrievalMethodDescription.Text = FTestRunMode == TestRunMode.CustomTestRun ? 
                                                        TuningLab.rcTestRunSettings.TestRunRetrievalMethod_CTR_Description :
                                                        TuningLab.rcTestRunSettings.TestRunRetrievalMethod_NonCTR_Description ;

            // This chained assignment gives every listed control the same value. The
            // dynamic-determination retrieval options, their warnings, the "otherwise" labels and
            // their spin-edit rows are all hidden in a custom test run and shown in every other
            // mode.
            chkCustomRetrievalDynaMulti.Visible = 
            lblRetrievalOriWarnDynaMulti.Visible = lblDynamicDetermineOtherwise.Visible = 
            tlpDynamicDetermine2.Visible = tlpDynamicDetermine.Visible =
            lblCustomRetrievalDynaTwiceOtherwise.Visible =
            lblRetrievalOriWarnDynaTwice.Visible =
            tlpDynaTwice.Visible =
            chkCustomRetrievalDynaTwice.Visible = !(FTestRunMode == TestRunMode.CustomTestRun);

            // This is the reverse of the chain above. The user-defined number-of-times option and
            // its spin edit appear only in a custom test run.
            chkUserDefinedNumberOfTimes.Visible =
            speUserDefinedNumberOfTimes.Visible = FTestRunMode == TestRunMode.CustomTestRun;

            // The same check box is relabelled by mode. In a custom test run it refers to the
            // first executed SQL running twice; elsewhere it refers to the original SQL running
            // twice. All other SQL runs once in both cases.
            chkCustomRetrievalOriginalTwice.Text = FTestRunMode == TestRunMode.CustomTestRun ? 
                                                   TuningLab.rcTestRunSettings.TestRunRetrievalMethod_CTR_RunFirstExecutedSQLTwiceAndAllOtherSQLOnce : 
                                                   TuningLab.rcTestRunSettings.TestRunRetrievalMethod_NonCTR_RunOriginalSQLTwiceAndAllOtherSQLOnce;

            // This visibility and the one set below for grpTerminationCriteriaForNonCustomTestRun
            // are complements, so exactly one termination-criteria group is visible in any mode.
            grpTerminationCriteriaForCustomTestRun.Visible = FTestRunMode == TestRunMode.CustomTestRun;



            // In a custom test run that is not limited to the selected command, the general
            // description and the whole-bind-set panel for all SQL are shown. Outside custom test
            // runs both stay hidden.
            lblCTRTerminiation_Description.Visible = pnlTerminateWholeBindSetDesc_All.Visible =
                FTestRunMode == TestRunMode.CustomTestRun && !FIsTestRunSelectedCmd;

            // This panel is the selected-command counterpart of the one above. In a custom test
            // run exactly one of the two is visible; in other modes neither is.
            pnlTerminateWholeBindSetDesc_Selected.Visible = FTestRunMode == TestRunMode.CustomTestRun && FIsTestRunSelectedCmd;

            grpTerminationCriteriaForNonCustomTestRun.Visible = !(FTestRunMode == TestRunMode.CustomTestRun);

            // Relabels the first five goal items by index, so the radio group must hold at least
            // five items or the indexer throws. In a custom test run the labels switch to the
            // averaged forms of the same measures.
            if (FTestRunMode != TestRunMode.CustomTestRun)
            {
                rdgCustomGoal.Properties.Items[0].Description = TuningLab.rcTestRunSettings.BestAltCriteria_ElapsedTime;
                rdgCustomGoal.Properties.Items[1].Description = TuningLab.rcTestRunSettings.BestAltCriteria_FirstRowTime;
                rdgCustomGoal.Properties.Items[2].Description = TuningLab.rcTestRunSettings.BestAltCriteria_PhysicalReads;
                rdgCustomGoal.Properties.Items[3].Description = TuningLab.rcTestRunSettings.BestAltCriteria_LogicalReads;
                rdgCustomGoal.Properties.Items[4].Description = TuningLab.rcTestRunSettings.BestAltCriteria_CPUUsedByThisSession;
            }
            else
            {
                rdgCustomGoal.Properties.Items[0].Description = TuningLab.rcTestRunSettings.BestAltCriteria_AvgElapsedTime;
                rdgCustomGoal.Properties.Items[1].Description = TuningLab.rcTestRunSettings.BestAltCriteria_AvgFirstRowTime;
                rdgCustomGoal.Properties.Items[2].Description = TuningLab.rcTestRunSettings.BestAltCriteria_AvgPhysicalReads;
                rdgCustomGoal.Properties.Items[3].Description = TuningLab.rcTestRunSettings.BestAltCriteria_AvgLogicalReads;
                rdgCustomGoal.Properties.Items[4].Description = TuningLab.rcTestRunSettings.BestAltCriteria_AvgCPUUsedByThisSession;
            }

            // This uses the mode, from which the constructor later sets WantToOptimize, because
            // InitUI runs before that flag is set. The SQL-to-test-run tab is shown only outside
            // custom test runs and only when not optimising.
            tabSQLToTestRun.PageVisible = FTestRunMode != TestRunMode.CustomTestRun && FTestRunMode != TestRunMode.AutoOptimize;
        }
        
        /// <summary>
        /// Callers may call this after construction to rename the start button. A null or empty
        /// caption keeps the designer's text.
        /// </summary>
        public void InitStartCaption(string aCaption)
        {
            if (!String.IsNullOrEmpty(aCaption))
                btnStartTestRun.Text = aCaption;
        }

        /// <summary>
        /// Loads a settings object into the controls and then refreshes the dependent parts of the
        /// UI. A null argument returns at once, so the field, the controls and the Update* methods
        /// are all left untouched.
        /// </summary>
        private void InitTestRunCriteria(TestRunSettings aRunSettings)
        {
            if (aRunSettings == null)
                return;

            // The field is replaced before the UI is loaded. SetUIPage and DataToUI then see the
            // argument, and CurrentTestRunSetting returns it from now on.
            FCurrentTestRunSetting = aRunSettings;
            try
            {
                // The page switch and the data load run between RemoveSystemEvent and
                // AddSystemEvent. AddSystemEvent sits in the finally block, so it still runs if
                // SetUIPage or DataToUI throws.
                RemoveSystemEvent();
                
                // The page is set from the settings before the data is copied into the controls.
                // For a custom test run this is the page the constructor forced.
                SetUIPage(FCurrentTestRunSetting.CurrentPage);
                this.DataToUI();
                
            }
            finally
            {
                AddSystemEvent();
            }

            

            // The Update* calls run only after AddSystemEvent, and only on a successful load; an
            // exception from the try block skips them. The symptom section is refreshed only
            // outside custom test runs.
            if (FTestRunMode != TestRunMode.CustomTestRun)
                UpdateSymptom();

            // The execution-method and retrieval-method sections are refreshed in every mode.
            // Retrieval still runs in a custom test run, even though InitUI hid its
            // dynamic-determination options there.
            UpdateCustomExecutionMethod();
            UpdateCustomRetrievalMethod();

            // The order-and-termination section is refreshed in every mode, whichever termination
            // group InitUI made visible.
            UpdateCustomOrderAndTerm();

            // The SQL-to-test-run section is refreshed only outside custom test runs. It still
            // runs in AutoOptimize mode, even though InitUI hides that tab there.
            if (FTestRunMode != TestRunMode.CustomTestRun)
                UpdateCustomSQLToTestRun();
        }
        

    }
}
