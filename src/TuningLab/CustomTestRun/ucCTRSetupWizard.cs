/*
 * Drives the confirm-setup step of a custom test run, read from and written back to
 * CurrentSession.CustomTestRun. LoadSession loads the SQL selection and bind sets, stops if
 * Recheck fails, then loads the wizard settings and rebuilds the result scenario grid. It also
 * fills the environment panel with counts, the last test run method and a note when runs used
 * different methods. Endisable rebuilds up to six summary lines and the run-choice radios for the
 * current stage; clicking a count link on a summary line opens a popup listing names. SaveSettings
 * maps the checked radio back to a WhatsNext value and sends it to the main form only when it
 * changed.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Lab;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using System.Collections.Generic;

namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun
{
    /// <summary>
    /// Wizard page holding three radio choices (run all, run changed only, run selected) plus a
    /// result grid that is visible only for the "selected" choice.
    /// </summary>
    public class ucCTRSetupWizard : ucCTRBase
    {
        public ucCTRSetupWizard()
        {
            if (DesignMode) return;
            InitializeComponent();
            InitResultGrid();
            // Overrides the designer margin of 4 on all six summary lines, using 8 when the UI
            // culture is exactly "zh-CN".
            rchSummary1.RowHeightMargin = rchSummary2.RowHeightMargin = rchSummary3.RowHeightMargin = rchSummary4.RowHeightMargin = rchSummary5.RowHeightMargin= rchSummary6.RowHeightMargin = (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-CN") ? 8 : 4;
        }

        #region ResultGrid

        /// <summary>
        /// Marks the grid as hosted by the wizard and routes its goal changes through GoalChanged,
        /// so each goal picked in the grid is saved and then applied.
        /// </summary>
        private void InitResultGrid()
        {
            ucResultGrid1.GridParent = GridParent.Wizard;
            ucResultGrid1.InitOtherMenuItem();
            ucResultGrid1.SelectionChanged += ucResultGrid1_SelectionChanged;
            ucResultGrid1.GoalChanged += GoalChanged;
        }

        void ucResultGrid1_SelectionChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Saves the goal before applying it. SetSettings also calls this to seed TotalElapsedTime
        /// when the session has no wizard settings yet.
        /// </summary>
        private void GoalChanged(TOptimizationGoal goal)
        {
            SaveGoal(goal);
            ChangeGoal(goal);
        }

        /// <summary>
        /// Hands the incoming session straight to the grid; this control keeps no goal state of its
        /// own.
        /// </summary>
        internal void Return_Goal(TuningSession incomingSession)
        {
            ucResultGrid1.Return_Goal(incomingSession);
        }
        #endregion

        #region Summary Lines

        /// <summary>
        /// Cursor over the six summary lines in fixed order: null gives rchSummary1, each line
        /// gives the next, and rchSummary6 or any other control gives null. Endisable uses it to
        /// hand out lines one by one and then blank the leftovers.
        /// </summary>
        private DevExpressRichTextEdit NextrchSummaryToUse(DevExpressRichTextEdit rteSummaryLine)
        {
            if (rteSummaryLine == null) return rchSummary1;
            if (rteSummaryLine == rchSummary1) return rchSummary2;
            if (rteSummaryLine == rchSummary2) return rchSummary3;
            if (rteSummaryLine == rchSummary3) return rchSummary4;
            if (rteSummaryLine == rchSummary4) return rchSummary5;
            if (rteSummaryLine == rchSummary5) return rchSummary6;
            return null;
        }

        /// <summary>
        /// Turns a clicked count link into a comma list of names and shows it in a popup under the
        /// clicked line. It returns silently when there is no custom test run or no data-change
        /// record.
        /// </summary>
        private void rchSummary_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            CTRSessionData CTR = CurrentSession.CustomTestRun;
            if (CTR == null) return;
            if (CTR.RWizardSettingsDataChange == null) return;
            CTRWizardSettingsDataChange setting = CTR.RWizardSettingsDataChange;

            // LinkID is the second argument given to RichEditLink in Endisable, so the case labels
            // below must match those strings.
            QLinkClickedEventArgs args = e as QLinkClickedEventArgs;
            DevExpressRichTextEdit rteSummaryLine = sender as DevExpressRichTextEdit;
            // Converts the line's lower-left corner from its parent's coordinates to screen
            // coordinates, then to this control's client coordinates. This anchors the popup just
            // below the clicked line; the offset adds 3 pixels of gap.
            Point clickedPos = PointToClient(rteSummaryLine.Parent.PointToScreen( new Point(rteSummaryLine.Left, rteSummaryLine.Bottom)));
            clickedPos.Offset(0, 3);

            string popupText = string.Empty;
            // An unknown ID, or a null list for a known ID, leaves popupText empty, so no popup
            // opens.
            switch (args.LinkID)
            {
                case "AltAdd":
                    if (setting.SetupSQLSelectionAdd != null)
                        popupText = CurrentSession.ScenarioIDsToNameList(setting.SetupSQLSelectionAdd);
                    break;
                case "AltDel":
                    if (setting.SetupSQLSelectionDel != null)
                        popupText = CurrentSession.ScenarioIDsToNameList(setting.SetupSQLSelectionDel);
                    break;
                case "BindSetAdd":
                    if (setting.SetupBindSetAdd != null)
                        popupText = CTR.PrevBindVarSets.BindSetIDsToNameList(setting.SetupBindSetAdd);
                    break;
                case "BindSetDel":
                    if (setting.SetupBindSetDel != null)
                    {
                        // Deleted bind sets take their names from SetupBindSetDelName at the same
                        // index, so that list must be at least as long as SetupBindSetDel. The
                        // sorted dictionary orders names by ID, and a repeated ID keeps its last
                        // name. Example: IDs [7, 3] with names ["b", "a"] give {3:"a", 7:"b"} and
                        // the text "a, b".
                        var ids = new SortedDictionary<int, string>();
                        for (int i = 0; i < setting.SetupBindSetDel.Count; i++)
                        {
                            ids[setting.SetupBindSetDel[i]] = setting.SetupBindSetDelName[i];
                        }
                        popupText = TCommon.ConcatElement(ids.Values.ToList(), ", ");
                    }
                        
                    break;
                case "BindSetMod":
                    if (setting.SetupBindSetMod != null)
                        popupText = CTR.PrevBindVarSets.BindSetIDsToNameList(setting.SetupBindSetMod);
                    break;
                case "BindSetNameMod":
                    if (setting.SetupBindSetNameMod != null)
                        popupText = CTR.PrevBindVarSets.BindSetIDsToNameList(setting.SetupBindSetNameMod);
                    break;
            }

            // Whitespace-only text also counts as empty, so nothing is shown for it.
            if (!string.IsNullOrWhiteSpace(popupText))
            {
                // Background colour and label style are set again on every show, before the text.
                popConSummary.BackColor = System.Drawing.Color.FromArgb(230, 242, 255);

                labSummaryDetail.ForeColor = Color.DodgerBlue;
                labSummaryDetail.Font = CustomFontUtil.GetFont(CustomFontUserType.Plain);
                labSummaryDetail.Text = popupText;

                popConSummary.Show(clickedPos);
            }
        }

        /// <summary>
        /// Rebuilds CTR.ResultScenarios as one scenario per selected alternative, each with one
        /// result bind set per current bind set. Example: 3 alternatives and 2 bind sets give 3
        /// scenarios with 2 entries each, 6 cells in all. It does nothing when there is no session
        /// or custom test run.
        /// </summary>
        private void DispatchLoadResult()
        {
            if ((CurrentSession != null) && (CurrentSession.CustomTestRun != null))
            {
                CTRSessionData CTR = CurrentSession.CustomTestRun;

                //init result scenarios
                CTRResultScenarios scenarios = new CTRResultScenarios();
                foreach (var item in CTR.SetupSQLSelection)
                {
                    var scenario = new CTRResultScenario();
                    scenario.SetData(CTRResultScenarioOtherField.ID, item);
                    scenario.ResultBindSets = new CTRResultBindSets();
                    foreach (CTRBindSet bindSet in CTR.BindVarSets.BindSets)
                    {
                        CTRResultBindSet bindSetResult = new CTRResultBindSet();
                        bindSetResult.SetData(CTRResultBindSetOtherField.ID, bindSet.ID);
                        scenario.ResultBindSets.Add(bindSetResult);
                    }

                    // Only the Expanded and ChartInvisible flags carry over from an old scenario
                    // with the same ID. Every other field of the new scenarios starts fresh.
                    if (CTR.ResultScenarios != null)
                    {
                        var scenarioOld = CTR.ResultScenarios.Find(item);
                        if (scenarioOld != null)
                        {
                            scenario.Expanded = scenarioOld.Expanded;
                            scenario.ChartInvisible = scenarioOld.ChartInvisible;
                        }
                    }

                    scenarios.Add(scenario);
                }
                // Replaces the whole collection, so scenarios for alternatives no longer in
                // SetupSQLSelection disappear.
                CTR.ResultScenarios = scenarios;


                // Selection is restored before the grid reloads from the new scenarios. The main
                // form then gets a clone of the session without scenarios.
                ucResultGrid1.RestoreSelection();
                ucResultGrid1.LoadData();
                CallMain(TLabUItoUIActions.Lab_CTRResultLoadResult, CurrentSession.CloneWithoutScenario());
            }
        }
        #endregion

        #region Type.Load/Save

        /// <summary>
        /// Order matters here: EnsureSessionInit guarantees CustomTestRun exists, and
        /// LoadSQLSelection and LoadBindSets run before Recheck. A failed Recheck returns before
        /// wizard settings, results and the environment labels are touched.
        /// </summary>
        internal override void LoadSession(bool reload)
        {
            EnsureSessionInit();
            var CTR = CurrentSession.CustomTestRun;
            if (CTR != null)
            {
                LoadSQLSelection();
                LoadBindSets();
                if (!Recheck())
                    return;
                LoadWizardSettings(); //this should be after LoadSQLSelection & LoadBindSets
                DispatchLoadResult();
                CallMain(TLabUItoUIActions.Lab_CTRSetupWizardCheckChange, CurrentSession.CloneWithoutScenario());

                // Each caption is formatted with an empty argument, and the number goes into a
                // separate value label.
                labctrTotalNumberAlts.Text = string.Format(rcCTR.Total_number_of_alternatives, string.Empty);
                labctrTotalNumberAltsValue.Text = CTR.SetupSQLSelection.Count.ToString();
                labctrTotalNumberBindSets.Text = string.Format(rcCTR.Total_number_of_sets_of_bind_values, string.Empty);
                labctrTotalNumberBindSetsValue.Text = CTR.BindVarSets.BindSets.Count.ToString();

                // The last method line shows only when a data-change record exists with a
                // non-empty LastTestRunMethod. Otherwise both labels are blanked.
                if ((CTR.RWizardSettingsDataChange != null) && (CTR.RWizardSettingsDataChange.LastTestRunMethod != string.Empty))
                {
                    labctrLastTestRunMethod.Text = string.Format(rcCTR.Last_test_run_method, string.Empty);
                    labctrLastTestRunMethodValue.Text = TestRunSettingsDisplay.DisplayOneLine(CTR.RWizardSettingsDataChange.LastTestRunMethod, -1);
                }
                else
                {
                    labctrLastTestRunMethod.Text = string.Empty;
                    labctrLastTestRunMethodValue.Text = string.Empty;
                }

                // The note is cleared first, so it stays empty unless the scan below finds a
                // mismatch.
                labctrlNote.Text = string.Empty;

                // Scans every result cell whose FirstRowElapsed is real (ticks ≥ 0). The first
                // such cell's shared setting becomes the reference, and any later cell whose
                // lookup differs sets the note. Example: cells with settings A, A, B set the note
                // at the third cell. If no cell has data, the note stays empty.
                TestRunSettings settingUsedForAll = null;
                if (CTR.ResultScenarios != null)
                {
                    for (int i = 0; i < CTR.ResultScenarios.Count; i++)
                    {
                        for (int j = 0; j < CTR.ResultScenarios[i].ResultBindSets.Count; j++)
                        {
                            if(CTR.ResultScenarios[i].ResultBindSets[j].HasRealData<TimeSpan>(TOptimizationGoal.FirstRowElapsed,x=>x.Ticks>=0 /*can be 0 but not -1 */))
                            {
                                if(settingUsedForAll==null)
                                {
                                    settingUsedForAll = TestRunSettingsDisplay.LookupSharedSetting(CTR.ResultScenarios[i].ResultBindSets[j].TestRunSettings);
                                }
                                else
                                {
                                    if(settingUsedForAll!= TestRunSettingsDisplay.LookupSharedSetting(CTR.ResultScenarios[i].ResultBindSets[j].TestRunSettings))
                                        labctrlNote.Text = rcCTR.Note_Difference_TestRun_Methods;
                                }
                            }
                        }
                    }
                }

                MainEndisable();
            }
        }
        /// <summary>
        /// The parameterless form always passes true for both flags.
        /// </summary>
        public override bool Recheck()
        {
            return Recheck(true, true);
        }

        /// <summary>
        /// The main form loads the settings into the session first; SetSettings then reflects them
        /// in the radios.
        /// </summary>
        private void LoadWizardSettings()
        {
            EnsureSessionInit();
            CallMain(TLabUItoUIActions.Lab_CTRSetupWizardLoadSettings, CurrentSession.CloneWithoutScenario());
            SetSettings();
        }
        /// <summary>
        /// With stored settings, checks the radio mapped from WhatsNext, and checks nothing when
        /// there is no mapping. Without them, it defaults to "run all" and seeds the
        /// TotalElapsedTime goal, which also saves that goal through GoalChanged.
        /// </summary>
        private void SetSettings()
        {
            if ((CurrentSession != null) && (CurrentSession.CustomTestRun != null) && (CurrentSession.CustomTestRun.WizardSettings != null))
            {
                var checkedRadio = WhatsNextToCheckEdit(CurrentSession.CustomTestRun.WizardSettings.WhatsNext);
                if (checkedRadio != null)
                    checkedRadio.Checked = true;
            }
            else
            {
                WhatsNextToCheckEdit(CTRWhatsNext.All).Checked = true;
                GoalChanged(TOptimizationGoal.TotalElapsedTime); // select the first column goal, "TotalElapsedTime",as the initial goal
            }
            MainEndisable();
        }
        /// <summary>
        /// Changed, Deleted and None all share the changed-only radio, so the mapping is not
        /// reversible: None read back through CheckEditToWhatNext becomes Changed or Deleted.
        /// </summary>
        private CheckEdit WhatsNextToCheckEdit(CTRWhatsNext arg)
        {
            switch (arg)
            {
                case CTRWhatsNext.All:
                    return chkRunAll;
                case CTRWhatsNext.Changed:
                    return chkRunChangedOnly;
                case CTRWhatsNext.Deleted:
                    return chkRunChangedOnly;
                case CTRWhatsNext.Select:
                    return chkRunSelected;
                case CTRWhatsNext.None:
                    return chkRunChangedOnly;
                default:
                    return null;
            }
        }
        /// <summary>
        /// The changed-only radio yields Deleted only when Endisable tagged it with
        /// CTRWhatsNext.Deleted; any other tag, including none, yields Changed. A null or unknown
        /// control yields None.
        /// </summary>
        private CTRWhatsNext CheckEditToWhatNext( CheckEdit arg)
        {
            if (arg == chkRunAll) return CTRWhatsNext.All;
            if (arg == chkRunChangedOnly)
            {
                if (arg.Tag is CTRWhatsNext && (CTRWhatsNext)arg.Tag == CTRWhatsNext.Deleted)
                {
                    return CTRWhatsNext.Deleted;
                }
                else return CTRWhatsNext.Changed;
            }
            if (arg == chkRunSelected)
                return CTRWhatsNext.Select;
            return CTRWhatsNext.None;
        }
        /// <summary>
        /// All three radios share RadioGroupIndex 0, so at most one is normally checked. Checking
        /// runs in the order All, ChangedOnly, Selected, and null comes back when none is checked.
        /// </summary>
        private CheckEdit GetChecked()
        {
            if (chkRunAll.Checked) return chkRunAll;
            if (chkRunChangedOnly.Checked) return chkRunChangedOnly;
            if (chkRunSelected.Checked) return chkRunSelected;
            return null;
        }
        #endregion

        /// <summary>
        /// Needs a non-null CurrentSession. Creates empty custom test run data on demand and moves
        /// a Null stage to Brandnew_ConfirmSetup through SaveStage.
        /// </summary>
        protected override void EnsureSessionInit()
        {
            if (CurrentSession.CustomTestRun == null) CurrentSession.CustomTestRun = new CTRSessionData();
            if (CurrentSession.CustomTestRun.Stage == CTRStage.Null) SaveStage(CTRStage.Brandnew_ConfirmSetup);
        }
        

        internal bool CanNextStage()
        {
            return true;
        }


        /// <summary>
        /// Writes back only in New or Edit mode stages, and only when this control is the main
        /// current page and the ConcurrentNoHit check passes for the session key.
        /// </summary>
        internal override void SaveSettings()
        {
            var CTR = CurrentSession.CustomTestRun;
            if (CTR != null)
            {
                if (!CTRStageUtil.Is(CTR.Stage, CTRMode.New, CTRMode.Edit))
                    return;
                if (ReferenceEquals(MainCurrPage(), this) && ConcurrentNoHit(LabCommon.ToKey(CurrentSession), TLabProcessing.CheckProcessingLab))
                {
                    ucResultGrid1.StoreSelection(); // this is called before CTR.WizardSettings change. Be careful if need change.
                    // A missing settings object is created here, so the WhatsNext comparison below
                    // always has a target.
                    if (CTR.WizardSettings == null) CTR.WizardSettings = new CTRWizardSettings();
                    var whatnext = CheckEditToWhatNext(GetChecked());
                    if ((CTR.WizardSettings.WhatsNext != whatnext)) // only save when settings changed
                    {
                        CTR.WizardSettings.WhatsNext = whatnext;
                        CallMain(TLabUItoUIActions.Lab_CTRSetupWizardSaveSettings, CurrentSession.CloneWithoutScenario());
                    }
                }
            }
        }
        /// <summary>
        /// Hides and empties all six summary lines, then lays out the page for the stage between
        /// SuspendLayoutCascade and ResumeLayoutCascade. With no session, nothing at all changes.
        /// </summary>
        internal override void Endisable()
        {
            DevExpressRichTextEdit rteSummaryLine=null;
            if (CurrentSession != null)
            {
                rchSummary1.Visible= false;
                rchSummary1.Rtf = null;
                rchSummary2.Visible = false;
                rchSummary2.Rtf = null;
                rchSummary3.Visible = false;
                rchSummary3.Rtf = null;
                rchSummary4.Visible = false;
                rchSummary4.Rtf = null;
                rchSummary5.Visible = false;
                rchSummary5.Rtf = null;
                rchSummary6.Visible = false;
                rchSummary6.Rtf = null;


                TCommon.SuspendLayoutCascade(this);

                CTRSessionData CTR = CurrentSession.CustomTestRun;
                // Q is a single space used to pad counts inside the summary text. For example, 5
                // becomes " 5 ".
                string Q = ' '.ToString();
                bool HasBindSetChange = false;
                
                // Without selection or bind-set data, the stage-specific layout is skipped, but
                // the warning is still hidden and grid visibility is still recomputed below.
                if ((CTR != null) && (CTR.SetupSQLSelection != null) && (CTR.BindVarSets != null))
                {
                    tlpMain.Visible = true;
                    // New setup: one summary line holds both counts, the changed-only option and
                    // environment panel are hidden, and every choice is enabled.
                    if (CurrentSession.CustomTestRun.Stage == CTRStage.Brandnew_ConfirmSetup)
                    {
                        chkRunAll.Text = rcCTR.Wizard_Radio_TestRunAllSQLUsingAllTheDifferentSetsOfBindValues;

                        chkRunChangedOnly.Visible = lblDescRunChangeOnly.Visible = pnlEnvironment.Visible = false;

                        var txt = RTF.WrapInHeaderBlackBlue(
                            rcCTR.Wizard_Summary_NumberOfAlternativesSelectedToTestRun0 + @" \line " +
                            rcCTR.Wizard_Summary_NumberOfSetsOfBindValuesToTestRun1,
                            0, 1);
                        // The padded counts fill the two placeholders of the combined text,
                        // alternatives first and bind sets second.
                        txt = DevExpressRichTextEdit.RtfFormat(txt,
                            (Q + CTR.SetupSQLSelection.Count + Q),
                            (Q + CTR.BindVarSets.BindSets.Count + Q)
                            );

                        rchSummary1.Visible = true;
                        rchSummary1.Rtf = txt;

                        chkRunChangedOnly.Enabled = lblDescRunChangeOnly.Enabled = lblDescRunAll.Enabled = chkRunAll.Enabled = chkRunSelected.Enabled = hypSelect.Enabled = true;

                    }
                    else if (CurrentSession.CustomTestRun.Stage == CTRStage.Readonly_ConfirmSetup)
                    {
                        chkRunAll.Text = rcCTR.Wizard_Radio_TestRunEverythingAgain;
                        chkRunChangedOnly.Visible = false;
                        lblDescRunChangeOnly.Visible = false;
                        pnlEnvironment.Visible = true;

                        lblDescRunChangeOnly.Enabled = lblDescRunAll.Enabled = chkRunAll.Enabled = chkRunChangedOnly.Enabled = chkRunSelected.Enabled = hypSelect.Enabled = false;
                    }
                    else
                    {
                        //here only considered CTRStage.Edited_ConfirmSetup
                        chkRunAll.Text = rcCTR.Wizard_Radio_TestRunEverythingAgain;
                        chkRunChangedOnly.Visible = false;
                        lblDescRunChangeOnly.Visible = false;
                        pnlEnvironment.Visible = true;

                        HasBindSetChange = false;
                        // Each change category present claims the next summary line. Five
                        // categories make the changed-only option visible; bind-set name changes
                        // do not.
                        rteSummaryLine = NextrchSummaryToUse(null);
                        if ((CTR != null) && (CTR.RWizardSettingsDataChange != null))
                        {
                            CTRWizardSettingsDataChange setting = CTR.RWizardSettingsDataChange;
                            // onlyBindSetDel starts true and is cleared by alternative adds,
                            // bind-set adds, bind-set modifications and name changes. Alternative
                            // and bind-set deletions leave it true. hasAltSetChange is set by
                            // every category except name changes.
                            bool onlyBindSetDel = true;
                            bool hasAltSetChange = false;
                            bool hasNewBindSetName = false;

                            // Each line pairs a header with a clickable padded count, and the link
                            // ID is what rchSummary_LinkClicked switches on.
                            if ((setting.SetupSQLSelectionAdd != null) && (setting.SetupSQLSelectionAdd.Count > 0))
                            {
                                rteSummaryLine.Visible = true;
                                rteSummaryLine.RtfFormatWithLink(
                                    RTF.WrapInHeader(rcCTR.Wizard_Summary_NumberOfAlternativesAdd0),
                                    new RichEditLink(Q + setting.SetupSQLSelectionAdd.Count + Q, "AltAdd")
                                    );
                                rteSummaryLine = NextrchSummaryToUse(rteSummaryLine);
                                chkRunChangedOnly.Visible = true;
                                lblDescRunChangeOnly.Visible = true; ;
                                onlyBindSetDel = false;
                                hasAltSetChange = true;
                            }
                            if ((setting.SetupSQLSelectionDel != null) && (setting.SetupSQLSelectionDel.Count > 0))
                            {
                                rteSummaryLine.Visible = true;
                                rteSummaryLine.RtfFormatWithLink(
                                    RTF.WrapInHeader(rcCTR.Wizard_Summary_NumberOfAlternativesDel0),
                                    new RichEditLink(Q + setting.SetupSQLSelectionDel.Count + Q, "AltDel")
                                    );
                                rteSummaryLine = NextrchSummaryToUse(rteSummaryLine);
                                chkRunChangedOnly.Visible = true;
                                lblDescRunChangeOnly.Visible = true; ;
                                hasAltSetChange = true;
                            }

                            if ((setting.SetupBindSetAdd != null) && (setting.SetupBindSetAdd.Count > 0))
                            {
                                rteSummaryLine.Visible = true;
                                rteSummaryLine.RtfFormatWithLink(
                                    RTF.WrapInHeader(rcCTR.Wizard_Summary_NumberOfSetsOfBindValuesAddToTestRun0),
                                    new RichEditLink(Q + setting.SetupBindSetAdd.Count + Q, "BindSetAdd")
                                    );
                                rteSummaryLine = NextrchSummaryToUse(rteSummaryLine);
                                chkRunChangedOnly.Visible = true;
                                lblDescRunChangeOnly.Visible = true; ;
                                onlyBindSetDel = false;
                                hasAltSetChange = true;
                            }
                            if ((setting.SetupBindSetDel != null) && (setting.SetupBindSetDel.Count > 0))
                            {
                                rteSummaryLine.Visible = true;
                                rteSummaryLine.RtfFormatWithLink(
                                    RTF.WrapInHeader(rcCTR.Wizard_Summary_NumberOfSetsOfBindValuesDelToTestRun0),
                                    new RichEditLink(Q + setting.SetupBindSetDel.Count + Q, "BindSetDel")
                                    );
                                rteSummaryLine = NextrchSummaryToUse(rteSummaryLine);
                                chkRunChangedOnly.Visible = true;
                                lblDescRunChangeOnly.Visible = true; ;
                                hasAltSetChange = true;
                            }
                            if ((setting.SetupBindSetMod != null) && (setting.SetupBindSetMod.Count > 0))
                            {
                                rteSummaryLine.Visible = true;
                                rteSummaryLine.RtfFormatWithLink(
                                    RTF.WrapInHeader(rcCTR.Wizard_Summary_NumberOfSetsOfBindValuesModToTestRun0),
                                    new RichEditLink(Q + setting.SetupBindSetMod.Count + Q, "BindSetMod")
                                    );
                                rteSummaryLine = NextrchSummaryToUse(rteSummaryLine);
                                chkRunChangedOnly.Visible = true;
                                lblDescRunChangeOnly.Visible = true; ;
                                onlyBindSetDel = false;
                                hasAltSetChange = true;
                            }
                            // Name-only changes count toward neither hasAltSetChange nor the
                            // changed-only option.
                            if ((setting.SetupBindSetNameMod != null) && (setting.SetupBindSetNameMod.Count > 0))
                            {
                                rteSummaryLine.Visible = true;
                                rteSummaryLine.RtfFormatWithLink(
                                    RTF.WrapInHeader(rcCTR.Wizard_Summary_NumberOfSetsOfBindSetNameMod0),
                                    new RichEditLink(Q + setting.SetupBindSetNameMod.Count + Q, "BindSetNameMod")
                                    );
                                rteSummaryLine = NextrchSummaryToUse(rteSummaryLine);
                                onlyBindSetDel = false;
                                hasNewBindSetName = true;
                            }

                            // This flag alone decides whether the warning strip is shown, and it
                            // can only be true in this edited branch.
                            HasBindSetChange = hasAltSetChange;

                            // Example: only two bind sets deleted leaves onlyBindSetDel true, so
                            // the delete-only texts are used and the radio is tagged Deleted.
                            // Adding one alternative as well switches to the update texts and the
                            // Changed tag.
                            if (hasAltSetChange)
                            {
                                if (onlyBindSetDel == true)
                                {
                                    lblWarning.Text = rcCTR.Edit_Mode_SQL_BindSet_OnlyDelete;
                                    chkRunChangedOnly.Text = rcCTR.Wizard_Radio_TestRunDeleteOnly;
                                    lblDescRunChangeOnly.Text = rcCTR.Label_TestRunDeleteOnly;
                                    chkRunChangedOnly.Tag = CTRWhatsNext.Deleted;
                                }
                                else
                                {
                                    lblWarning.Text = rcCTR.Edit_Mode_SQL_BindSet_Update;
                                    chkRunChangedOnly.Text = rcCTR.Wizard_Radio_TestRunNewlyAddedOrModified;
                                    lblDescRunChangeOnly.Text = rcCTR.Label_TestRunNewlyAddedOrModified;
                                    chkRunChangedOnly.Tag = CTRWhatsNext.Changed;
                                }
                            }
                            else
                            {
                                // With no content change, one read-only line is shown. Name
                                // changes pick their own text variant, and the link is empty. At
                                // most two lines are used here, so the six lines always suffice:
                                // six categories at most, or one category plus this line.
                                if (hasNewBindSetName)
                                {
                                    rteSummaryLine.Visible = true;
                                    string tempstr = rcCTR.ConfirmSetupPageWithSetNameUpdate_ReadOnly_Mode;
                                    rteSummaryLine.RtfFormatWithLink(
                                        RTF.WrapInHeader(tempstr),
                                        new RichEditLink(null, null)
                                        );
                                    rteSummaryLine = NextrchSummaryToUse(rteSummaryLine);
                                }
                                else
                                {
                                    rteSummaryLine.Visible = true;
                                    string tempstr = rcCTR.ConfirmSetupPage_ReadOnly_Mode;
                                    rteSummaryLine.RtfFormatWithLink(
                                        RTF.WrapInHeader(tempstr),
                                        new RichEditLink(null, null)
                                        );
                                    rteSummaryLine = NextrchSummaryToUse(rteSummaryLine);
                                }
                            }
                        }
                        else
                        {
                            rteSummaryLine.Visible = true;
                            string tempstr = rcCTR.ConfirmSetupPage_ReadOnly_Mode;
                            rteSummaryLine.RtfFormatWithLink(
                                RTF.WrapInHeader(tempstr),
                                new RichEditLink(null, null)
                                );
                            rteSummaryLine = NextrchSummaryToUse(rteSummaryLine);
                        }

                        chkRunChangedOnly.Enabled = lblDescRunChangeOnly.Enabled = lblDescRunAll.Enabled = chkRunAll.Enabled = chkRunSelected.Enabled = hypSelect.Enabled = true;

                        // Every line after the cursor is cleared and hidden, so no text from an
                        // earlier stage or edit remains.
                        while (rteSummaryLine != null)
                        {
                            rteSummaryLine.Clear();
                            rteSummaryLine.Visible = false;
                            rteSummaryLine = NextrchSummaryToUse(rteSummaryLine);
                        }
                    }

                    // If the checked option was just hidden, "run all" is checked instead.
                    // Otherwise SaveSettings would store a choice the user cannot see.
                    if (!chkRunChangedOnly.Visible && chkRunChangedOnly.Checked)
                    {
                        chkRunAll.Checked = true;
                    }
                }

                // Grid visibility depends on the radio state settled above, and
                // ResumeLayoutCascade pairs with the suspend at the top of this block.
                tlpWarning.Visible = HasBindSetChange;
                SetGridVisible();
                TCommon.ResumeLayoutCascade(this);
            }

        }
        /// <summary>
        /// Layout persistence is delegated to the grid and skipped when the session has no custom
        /// test run.
        /// </summary>
        internal override void LoadLayout(TLabSaveLoadLayoutScope aScope)
        {
            if ((CurrentSession != null) && (CurrentSession.CustomTestRun != null))
            {
                ucResultGrid1.LoadLayout(aScope);
            }
        }
        internal override void SaveLayout(TLabSaveLoadLayoutScope aScope)
        {
            if ((CurrentSession != null) && (CurrentSession.CustomTestRun != null))
            {
                ucResultGrid1.SaveLayout(aScope);
            }
        }
        /// <summary>
        /// Static, so it resets the grid's default layout without needing an instance.
        /// </summary>
        internal static void ResetDefaultLayout()
        {
            ucResultGrid.ResetDefaultLayout();
        }

        #region WarningMessage
        /// <summary>
        /// Clearing the Tag is the only work here; no warning text is added to the passed control.
        /// </summary>
        internal override void GetWarning(DevExpressRichTextEdit rch)
        {
            rch.Tag = null;
        }
        internal override void WarningClicked() { }
        #endregion

        /// <summary>
        /// Forces the summary table to lay out again after a resize, so the auto-sized lines
        /// reflow.
        /// </summary>
        private void tlpSummary_SizeChanged(object sender, EventArgs e)
        {
            TCommon.ForcePerformLayout(this.tlpSummary);
        }

        /// <summary>
        /// The select link marks every row that is not yet selected in the grid.
        /// </summary>
        private void hypSelect_OpenLink(object sender, OpenLinkEventArgs e)
        {
            ucResultGrid1.SelectAllNonSelected();
        }

        /// <summary>
        /// The grid and select link show only for "run selected". The grid gets true for
        /// UpdateSelectedColumn when the stage's mode is ReadOnly, and that path needs
        /// CustomTestRun to be non-null.
        /// </summary>
        private void SetGridVisible()
        {
            if (chkRunSelected.Checked)
            {
                ucResultGrid1.Visible = hypSelect.Visible = true;
                ucResultGrid1.UpdateSelectedColumn((CTRStageUtil.GetMode(CurrentSession.CustomTestRun.Stage)==CTRMode.ReadOnly));
                ucResultGrid1.RefreshGrid();
            }
            else
            {
                ucResultGrid1.Visible = hypSelect.Visible = false;
            }
        }
        /// <summary>
        /// All three radio handlers recompute grid visibility, since any check change can switch
        /// "run selected" on or off.
        /// </summary>
        private void chkRunSelected_CheckedChanged(object sender, EventArgs e)
        {
            SetGridVisible();
        }

        private void chkRunChangedOnly_CheckedChanged(object sender, EventArgs e)
        {
            SetGridVisible();
        }

        private void chkRunAll_CheckedChanged(object sender, EventArgs e)
        {
            SetGridVisible();
        }

        internal void HandleExaData()
        {
            ucResultGrid1.HandleExaData();
        }

        /// <summary>
        /// With the default GridParent.None, the grid stores its selection under that parent value.
        /// </summary>
        internal void SaveSelection(GridParent gp = GridParent.None)
        {
            ucResultGrid1.StoreSelection(gp);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Container for designer-created components, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucCTRSetupWizard));
            this.tlpMain = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.tlpWarning = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.WarningIcon = new DevExpress.XtraEditors.PictureEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.lblWarning = new DevExpress.XtraEditors.LabelControl();
            this.pnlEnvironment = new System.Windows.Forms.Panel();
            this.tlpEnvironment = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.vsFlowLayoutPanel3 = new Quest.Tuning.Common.VSFlowLayoutPanel();
            this.labctrLastTestRunMethod = new DevExpress.XtraEditors.LabelControl();
            this.labctrLastTestRunMethodValue = new DevExpress.XtraEditors.LabelControl();
            this.vsFlowLayoutPanel2 = new Quest.Tuning.Common.VSFlowLayoutPanel();
            this.labctrTotalNumberBindSets = new DevExpress.XtraEditors.LabelControl();
            this.labctrTotalNumberBindSetsValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labctrlNote = new DevExpress.XtraEditors.LabelControl();
            this.vsFlowLayoutPanel1 = new Quest.Tuning.Common.VSFlowLayoutPanel();
            this.labctrTotalNumberAlts = new DevExpress.XtraEditors.LabelControl();
            this.labctrTotalNumberAltsValue = new DevExpress.XtraEditors.LabelControl();
            this.hypSelect = new Quest.Tuning.Common.DevExpressHyperLinkEdit();
            this.picTop = new DevExpress.XtraEditors.PictureEdit();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.chkRunSelected = new DevExpress.XtraEditors.CheckEdit();
            this.lblDescRunAll = new DevExpress.XtraEditors.LabelControl();
            this.chkRunAll = new DevExpress.XtraEditors.CheckEdit();
            this.lblDescRunChangeOnly = new DevExpress.XtraEditors.LabelControl();
            this.chkRunChangedOnly = new DevExpress.XtraEditors.CheckEdit();
            this.ucResultGrid1 = new Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun.ucResultGrid();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.tlpSummary = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.rchSummary1 = new Quest.Tuning.Common.DevExpressRichTextEdit();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.rchSummary2 = new Quest.Tuning.Common.DevExpressRichTextEdit();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.rchSummary3 = new Quest.Tuning.Common.DevExpressRichTextEdit();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.rchSummary4 = new Quest.Tuning.Common.DevExpressRichTextEdit();
            this.panelControl8 = new DevExpress.XtraEditors.PanelControl();
            this.rchSummary5 = new Quest.Tuning.Common.DevExpressRichTextEdit();
            this.panelControl9 = new DevExpress.XtraEditors.PanelControl();
            this.rchSummary6 = new Quest.Tuning.Common.DevExpressRichTextEdit();
            this.popConSummary = new Quest.Tuning.Common.DevExpressPopupContainerControl();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.labSummaryDetail = new DevExpress.XtraEditors.LabelControl();
            this.tlpMain.SuspendLayout();
            this.tlpWarning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WarningIcon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            this.pnlEnvironment.SuspendLayout();
            this.tlpEnvironment.SuspendLayout();
            this.vsFlowLayoutPanel3.SuspendLayout();
            this.vsFlowLayoutPanel2.SuspendLayout();
            this.vsFlowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hypSelect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkRunSelected.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRunAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRunChangedOnly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            this.tlpSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).BeginInit();
            this.panelControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).BeginInit();
            this.panelControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popConSummary)).BeginInit();
            this.popConSummary.SuspendLayout();
            this.xtraScrollableControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tlpMain, "tlpMain");
            this.tlpMain.Controls.Add(this.tlpWarning, 1, 2);
            this.tlpMain.Controls.Add(this.pnlEnvironment, 3, 0);
            this.tlpMain.Controls.Add(this.hypSelect, 1, 5);
            this.tlpMain.Controls.Add(this.picTop, 0, 0);
            this.tlpMain.Controls.Add(this.lblTitle, 1, 0);
            this.tlpMain.Controls.Add(this.labelControl1, 1, 3);
            this.tlpMain.Controls.Add(this.panelControl1, 1, 4);
            this.tlpMain.Controls.Add(this.ucResultGrid1, 1, 6);
            this.tlpMain.Controls.Add(this.panelControl3, 1, 1);
            this.tlpMain.Name = "tlpMain";
            // 
            // tlpWarning
            // 
            resources.ApplyResources(this.tlpWarning, "tlpWarning");
            this.tlpWarning.Controls.Add(this.WarningIcon, 0, 0);
            this.tlpWarning.Controls.Add(this.panelControl2, 1, 0);
            this.tlpWarning.Name = "tlpWarning";
            // 
            // WarningIcon
            // 
            resources.ApplyResources(this.WarningIcon, "WarningIcon");
            this.WarningIcon.EditValue = global::Quest.Tuning.Common.rcQueueImage.qso_warning_16;
            this.WarningIcon.Name = "WarningIcon";
            this.WarningIcon.Properties.AllowFocused = false;
            this.WarningIcon.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("WarningIcon.Properties.Appearance.BackColor")));
            this.WarningIcon.Properties.Appearance.Options.UseBackColor = true;
            this.WarningIcon.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.WarningIcon.Properties.ReadOnly = true;
            this.WarningIcon.Properties.ShowMenu = false;
            this.WarningIcon.Properties.ZoomAccelerationFactor = 1D;
            // 
            // panelControl2
            // 
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.lblWarning);
            this.panelControl2.Name = "panelControl2";
            // 
            // lblWarning
            // 
            resources.ApplyResources(this.lblWarning, "lblWarning");
            this.lblWarning.Name = "lblWarning";
            // 
            // pnlEnvironment
            // 
            resources.ApplyResources(this.pnlEnvironment, "pnlEnvironment");
            this.pnlEnvironment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlEnvironment.Controls.Add(this.tlpEnvironment);
            this.pnlEnvironment.Name = "pnlEnvironment";
            this.tlpMain.SetRowSpan(this.pnlEnvironment, 7);
            // 
            // tlpEnvironment
            // 
            resources.ApplyResources(this.tlpEnvironment, "tlpEnvironment");
            this.tlpEnvironment.Controls.Add(this.vsFlowLayoutPanel3, 0, 4);
            this.tlpEnvironment.Controls.Add(this.vsFlowLayoutPanel2, 0, 3);
            this.tlpEnvironment.Controls.Add(this.labelControl2, 0, 0);
            this.tlpEnvironment.Controls.Add(this.labctrlNote, 0, 6);
            this.tlpEnvironment.Controls.Add(this.vsFlowLayoutPanel1, 0, 2);
            this.tlpEnvironment.Name = "tlpEnvironment";
            // 
            // vsFlowLayoutPanel3
            // 
            resources.ApplyResources(this.vsFlowLayoutPanel3, "vsFlowLayoutPanel3");
            this.vsFlowLayoutPanel3.Controls.Add(this.labctrLastTestRunMethod);
            this.vsFlowLayoutPanel3.Controls.Add(this.labctrLastTestRunMethodValue);
            this.vsFlowLayoutPanel3.Name = "vsFlowLayoutPanel3";
            // 
            // labctrLastTestRunMethod
            // 
            resources.ApplyResources(this.labctrLastTestRunMethod, "labctrLastTestRunMethod");
            this.labctrLastTestRunMethod.Name = "labctrLastTestRunMethod";
            // 
            // labctrLastTestRunMethodValue
            // 
            this.labctrLastTestRunMethodValue.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labctrLastTestRunMethodValue.Appearance.ForeColor")));
            resources.ApplyResources(this.labctrLastTestRunMethodValue, "labctrLastTestRunMethodValue");
            this.labctrLastTestRunMethodValue.Name = "labctrLastTestRunMethodValue";
            // 
            // vsFlowLayoutPanel2
            // 
            resources.ApplyResources(this.vsFlowLayoutPanel2, "vsFlowLayoutPanel2");
            this.vsFlowLayoutPanel2.Controls.Add(this.labctrTotalNumberBindSets);
            this.vsFlowLayoutPanel2.Controls.Add(this.labctrTotalNumberBindSetsValue);
            this.vsFlowLayoutPanel2.Name = "vsFlowLayoutPanel2";
            // 
            // labctrTotalNumberBindSets
            // 
            resources.ApplyResources(this.labctrTotalNumberBindSets, "labctrTotalNumberBindSets");
            this.labctrTotalNumberBindSets.Name = "labctrTotalNumberBindSets";
            // 
            // labctrTotalNumberBindSetsValue
            // 
            this.labctrTotalNumberBindSetsValue.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labctrTotalNumberBindSetsValue.Appearance.ForeColor")));
            resources.ApplyResources(this.labctrTotalNumberBindSetsValue, "labctrTotalNumberBindSetsValue");
            this.labctrTotalNumberBindSetsValue.Name = "labctrTotalNumberBindSetsValue";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labctrlNote
            // 
            this.labctrlNote.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labctrlNote.Appearance.Font")));
            this.labctrlNote.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labctrlNote.Appearance.ForeColor")));
            resources.ApplyResources(this.labctrlNote, "labctrlNote");
            this.labctrlNote.Name = "labctrlNote";
            // 
            // vsFlowLayoutPanel1
            // 
            resources.ApplyResources(this.vsFlowLayoutPanel1, "vsFlowLayoutPanel1");
            this.vsFlowLayoutPanel1.Controls.Add(this.labctrTotalNumberAlts);
            this.vsFlowLayoutPanel1.Controls.Add(this.labctrTotalNumberAltsValue);
            this.vsFlowLayoutPanel1.Name = "vsFlowLayoutPanel1";
            // 
            // labctrTotalNumberAlts
            // 
            resources.ApplyResources(this.labctrTotalNumberAlts, "labctrTotalNumberAlts");
            this.labctrTotalNumberAlts.Name = "labctrTotalNumberAlts";
            // 
            // labctrTotalNumberAltsValue
            // 
            this.labctrTotalNumberAltsValue.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labctrTotalNumberAltsValue.Appearance.ForeColor")));
            resources.ApplyResources(this.labctrTotalNumberAltsValue, "labctrTotalNumberAltsValue");
            this.labctrTotalNumberAltsValue.Name = "labctrTotalNumberAltsValue";
            // 
            // hypSelect
            // 
            resources.ApplyResources(this.hypSelect, "hypSelect");
            this.hypSelect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hypSelect.FontLineStyle = Quest.Tuning.Common.TFontLineStyle.Underlined;
            this.hypSelect.Name = "hypSelect";
            this.hypSelect.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hypSelect.Properties.Appearance.BackColor")));
            this.hypSelect.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("hypSelect.Properties.Appearance.Font")));
            this.hypSelect.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hypSelect.Properties.Appearance.ForeColor")));
            this.hypSelect.Properties.Appearance.Options.UseBackColor = true;
            this.hypSelect.Properties.Appearance.Options.UseFont = true;
            this.hypSelect.Properties.Appearance.Options.UseForeColor = true;
            this.hypSelect.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hypSelect.Properties.StartKey = new DevExpress.Utils.KeyShortcut(Keys.Space);
            this.hypSelect.UseParentColorIfTransparent = true;
            this.hypSelect.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hypSelect_OpenLink);
            // 
            // picTop
            // 
            resources.ApplyResources(this.picTop, "picTop");
            this.picTop.Name = "picTop";
            this.picTop.Properties.AllowFocused = false;
            this.picTop.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("picTop.Properties.Appearance.BackColor")));
            this.picTop.Properties.Appearance.Options.UseBackColor = true;
            this.picTop.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picTop.Properties.ReadOnly = true;
            this.picTop.Properties.ShowMenu = false;
            this.picTop.Properties.ZoomAccelerationFactor = 1D;
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblTitle.Appearance.Font")));
            this.lblTitle.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblTitle.Appearance.ForeColor")));
            this.lblTitle.Name = "lblTitle";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.chkRunSelected);
            this.panelControl1.Controls.Add(this.lblDescRunAll);
            this.panelControl1.Controls.Add(this.chkRunAll);
            this.panelControl1.Controls.Add(this.lblDescRunChangeOnly);
            this.panelControl1.Controls.Add(this.chkRunChangedOnly);
            this.panelControl1.Name = "panelControl1";
            // 
            // chkRunSelected
            // 
            resources.ApplyResources(this.chkRunSelected, "chkRunSelected");
            this.chkRunSelected.Name = "chkRunSelected";
            this.chkRunSelected.Properties.Appearance.Options.UseTextOptions = true;
            this.chkRunSelected.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkRunSelected.Properties.Caption = resources.GetString("chkRunSelected.Properties.Caption");
            this.chkRunSelected.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkRunSelected.Properties.RadioGroupIndex = 0;
            this.chkRunSelected.TabStop = false;
            this.chkRunSelected.CheckedChanged += new System.EventHandler(this.chkRunSelected_CheckedChanged);
            // 
            // lblDescRunAll
            // 
            resources.ApplyResources(this.lblDescRunAll, "lblDescRunAll");
            this.lblDescRunAll.Name = "lblDescRunAll";
            // 
            // chkRunAll
            // 
            resources.ApplyResources(this.chkRunAll, "chkRunAll");
            this.chkRunAll.Name = "chkRunAll";
            this.chkRunAll.Properties.Appearance.Options.UseTextOptions = true;
            this.chkRunAll.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkRunAll.Properties.Caption = resources.GetString("chkRunAll.Properties.Caption");
            this.chkRunAll.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkRunAll.Properties.RadioGroupIndex = 0;
            this.chkRunAll.TabStop = false;
            this.chkRunAll.CheckedChanged += new System.EventHandler(this.chkRunAll_CheckedChanged);
            // 
            // lblDescRunChangeOnly
            // 
            resources.ApplyResources(this.lblDescRunChangeOnly, "lblDescRunChangeOnly");
            this.lblDescRunChangeOnly.Name = "lblDescRunChangeOnly";
            // 
            // chkRunChangedOnly
            // 
            resources.ApplyResources(this.chkRunChangedOnly, "chkRunChangedOnly");
            this.chkRunChangedOnly.Name = "chkRunChangedOnly";
            this.chkRunChangedOnly.Properties.Appearance.Options.UseTextOptions = true;
            this.chkRunChangedOnly.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkRunChangedOnly.Properties.Caption = resources.GetString("chkRunChangedOnly.Properties.Caption");
            this.chkRunChangedOnly.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkRunChangedOnly.Properties.RadioGroupIndex = 0;
            this.chkRunChangedOnly.TabStop = false;
            this.chkRunChangedOnly.CheckedChanged += new System.EventHandler(this.chkRunChangedOnly_CheckedChanged);
            // 
            // ucResultGrid1
            // 
            resources.ApplyResources(this.ucResultGrid1, "ucResultGrid1");
            this.ucResultGrid1.Name = "ucResultGrid1";
            // 
            // panelControl3
            // 
            resources.ApplyResources(this.panelControl3, "panelControl3");
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.tlpSummary);
            this.panelControl3.Name = "panelControl3";
            // 
            // tlpSummary
            // 
            resources.ApplyResources(this.tlpSummary, "tlpSummary");
            this.tlpSummary.Controls.Add(this.panelControl4, 0, 0);
            this.tlpSummary.Controls.Add(this.panelControl5, 0, 1);
            this.tlpSummary.Controls.Add(this.panelControl6, 0, 2);
            this.tlpSummary.Controls.Add(this.panelControl7, 0, 3);
            this.tlpSummary.Controls.Add(this.panelControl8, 0, 4);
            this.tlpSummary.Controls.Add(this.panelControl9, 0, 5);
            this.tlpSummary.Name = "tlpSummary";
            this.tlpSummary.SizeChanged += new System.EventHandler(this.tlpSummary_SizeChanged);
            // 
            // panelControl4
            // 
            resources.ApplyResources(this.panelControl4, "panelControl4");
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.rchSummary1);
            this.panelControl4.Name = "panelControl4";
            // 
            // rchSummary1
            // 
            resources.ApplyResources(this.rchSummary1, "rchSummary1");
            this.rchSummary1.AutoSizeMode = Quest.Tuning.Common.RichEditAutoSizeMode.Horizontal;
            this.rchSummary1.BackColor = System.Drawing.Color.White;
            this.rchSummary1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rchSummary1.Cursor = System.Windows.Forms.Cursors.Default;
            this.rchSummary1.LinkFontSize = 17;
            this.rchSummary1.Name = "rchSummary1";
            this.rchSummary1.ReadOnly = true;
            this.rchSummary1.RowHeightMargin = 4;
            this.rchSummary1.Tag = "";
            this.rchSummary1.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rchSummary_LinkClicked);
            // 
            // panelControl5
            // 
            resources.ApplyResources(this.panelControl5, "panelControl5");
            this.panelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl5.Controls.Add(this.rchSummary2);
            this.panelControl5.Name = "panelControl5";
            // 
            // rchSummary2
            // 
            resources.ApplyResources(this.rchSummary2, "rchSummary2");
            this.rchSummary2.AutoSizeMode = Quest.Tuning.Common.RichEditAutoSizeMode.Horizontal;
            this.rchSummary2.BackColor = System.Drawing.Color.White;
            this.rchSummary2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rchSummary2.Cursor = System.Windows.Forms.Cursors.Default;
            this.rchSummary2.LinkFontSize = 17;
            this.rchSummary2.Name = "rchSummary2";
            this.rchSummary2.ReadOnly = true;
            this.rchSummary2.RowHeightMargin = 4;
            this.rchSummary2.Tag = "";
            this.rchSummary2.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rchSummary_LinkClicked);
            // 
            // panelControl6
            // 
            resources.ApplyResources(this.panelControl6, "panelControl6");
            this.panelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl6.Controls.Add(this.rchSummary3);
            this.panelControl6.Name = "panelControl6";
            // 
            // rchSummary3
            // 
            resources.ApplyResources(this.rchSummary3, "rchSummary3");
            this.rchSummary3.AutoSizeMode = Quest.Tuning.Common.RichEditAutoSizeMode.Horizontal;
            this.rchSummary3.BackColor = System.Drawing.Color.White;
            this.rchSummary3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rchSummary3.Cursor = System.Windows.Forms.Cursors.Default;
            this.rchSummary3.LinkFontSize = 17;
            this.rchSummary3.Name = "rchSummary3";
            this.rchSummary3.ReadOnly = true;
            this.rchSummary3.RowHeightMargin = 4;
            this.rchSummary3.Tag = "";
            this.rchSummary3.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rchSummary_LinkClicked);
            // 
            // panelControl7
            // 
            resources.ApplyResources(this.panelControl7, "panelControl7");
            this.panelControl7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl7.Controls.Add(this.rchSummary4);
            this.panelControl7.Name = "panelControl7";
            // 
            // rchSummary4
            // 
            resources.ApplyResources(this.rchSummary4, "rchSummary4");
            this.rchSummary4.AutoSizeMode = Quest.Tuning.Common.RichEditAutoSizeMode.Horizontal;
            this.rchSummary4.BackColor = System.Drawing.Color.White;
            this.rchSummary4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rchSummary4.Cursor = System.Windows.Forms.Cursors.Default;
            this.rchSummary4.LinkFontSize = 17;
            this.rchSummary4.Name = "rchSummary4";
            this.rchSummary4.ReadOnly = true;
            this.rchSummary4.RowHeightMargin = 4;
            this.rchSummary4.Tag = "";
            this.rchSummary4.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rchSummary_LinkClicked);
            // 
            // panelControl8
            // 
            resources.ApplyResources(this.panelControl8, "panelControl8");
            this.panelControl8.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl8.Controls.Add(this.rchSummary5);
            this.panelControl8.Name = "panelControl8";
            // 
            // rchSummary5
            // 
            resources.ApplyResources(this.rchSummary5, "rchSummary5");
            this.rchSummary5.AutoSizeMode = Quest.Tuning.Common.RichEditAutoSizeMode.Horizontal;
            this.rchSummary5.BackColor = System.Drawing.Color.White;
            this.rchSummary5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rchSummary5.Cursor = System.Windows.Forms.Cursors.Default;
            this.rchSummary5.LinkFontSize = 17;
            this.rchSummary5.Name = "rchSummary5";
            this.rchSummary5.ReadOnly = true;
            this.rchSummary5.RowHeightMargin = 4;
            this.rchSummary5.Tag = "";
            this.rchSummary5.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rchSummary_LinkClicked);
            // 
            // panelControl9
            // 
            resources.ApplyResources(this.panelControl9, "panelControl9");
            this.panelControl9.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl9.Controls.Add(this.rchSummary6);
            this.panelControl9.Name = "panelControl9";
            // 
            // rchSummary6
            // 
            resources.ApplyResources(this.rchSummary6, "rchSummary6");
            this.rchSummary6.AutoSizeMode = Quest.Tuning.Common.RichEditAutoSizeMode.Horizontal;
            this.rchSummary6.BackColor = System.Drawing.Color.White;
            this.rchSummary6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rchSummary6.Cursor = System.Windows.Forms.Cursors.Default;
            this.rchSummary6.LinkFontSize = 17;
            this.rchSummary6.Name = "rchSummary6";
            this.rchSummary6.ReadOnly = true;
            this.rchSummary6.RowHeightMargin = 4;
            this.rchSummary6.Tag = "";
            this.rchSummary6.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rchSummary_LinkClicked);
            // 
            // popConSummary
            // 
            this.popConSummary.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("popConSummary.Appearance.BackColor")));
            this.popConSummary.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.popConSummary, "popConSummary");
            this.popConSummary.Controls.Add(this.xtraScrollableControl1);
            this.popConSummary.CustomPopupFormBackColor = System.Drawing.Color.White;
            this.popConSummary.CustomPopupFormButtonStyle = Quest.Tuning.Common.PopupFormButtonStyle.OKCurrent;
            this.popConSummary.Name = "popConSummary";
            this.popConSummary.PopupFormMinSize = new System.Drawing.Size(0, 50);
            this.popConSummary.PopupSizeable = false;
            this.popConSummary.ShowPopupCloseButton = false;
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.labSummaryDetail);
            resources.ApplyResources(this.xtraScrollableControl1, "xtraScrollableControl1");
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            // 
            // labSummaryDetail
            // 
            resources.ApplyResources(this.labSummaryDetail, "labSummaryDetail");
            this.labSummaryDetail.Name = "labSummaryDetail";
            // 
            // ucCTRSetupWizard
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucCTRSetupWizard.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.popConSummary);
            this.Controls.Add(this.tlpMain);
            this.Name = "ucCTRSetupWizard";
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.tlpWarning.ResumeLayout(false);
            this.tlpWarning.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WarningIcon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.pnlEnvironment.ResumeLayout(false);
            this.pnlEnvironment.PerformLayout();
            this.tlpEnvironment.ResumeLayout(false);
            this.tlpEnvironment.PerformLayout();
            this.vsFlowLayoutPanel3.ResumeLayout(false);
            this.vsFlowLayoutPanel3.PerformLayout();
            this.vsFlowLayoutPanel2.ResumeLayout(false);
            this.vsFlowLayoutPanel2.PerformLayout();
            this.vsFlowLayoutPanel1.ResumeLayout(false);
            this.vsFlowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hypSelect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkRunSelected.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRunAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRunChangedOnly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            this.tlpSummary.ResumeLayout(false);
            this.tlpSummary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            this.panelControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            this.panelControl6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            this.panelControl7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).EndInit();
            this.panelControl8.ResumeLayout(false);
            this.panelControl8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).EndInit();
            this.panelControl9.ResumeLayout(false);
            this.panelControl9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popConSummary)).EndInit();
            this.popConSummary.ResumeLayout(false);
            this.xtraScrollableControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private BaseTableLayoutPanel tlpMain;
        private DevExpress.XtraEditors.PictureEdit picTop;
        private DevExpress.XtraEditors.LabelControl lblTitle;
        private BaseTableLayoutPanel tlpEnvironment;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.CheckEdit chkRunSelected;
        /// <summary>
        /// Besides its text, Endisable sets its Tag to the WhatsNext value that CheckEditToWhatNext
        /// reads back.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkRunChangedOnly;
        private DevExpressHyperLinkEdit hypSelect;
        private DevExpress.XtraEditors.CheckEdit chkRunAll;
        private System.Windows.Forms.Panel pnlEnvironment;
        private DevExpress.XtraEditors.LabelControl labctrTotalNumberAlts;
        private DevExpress.XtraEditors.LabelControl labctrTotalNumberBindSets;
        private DevExpress.XtraEditors.LabelControl labctrLastTestRunMethod;
        private DevExpress.XtraEditors.LabelControl labctrlNote;
        private BaseTableLayoutPanel tlpSummary;
        /// <summary>
        /// Popup opened by rchSummary_LinkClicked under the clicked summary line.
        /// </summary>
        private DevExpressPopupContainerControl popConSummary;
        /// <summary>
        /// Holds the comma-separated names shown inside the popup.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labSummaryDetail;
        /// <summary>
        /// Result grid, shown only when "run selected" is checked.
        /// </summary>
        private ucResultGrid ucResultGrid1;
        private DevExpress.XtraEditors.LabelControl lblDescRunChangeOnly;
        private DevExpress.XtraEditors.LabelControl lblDescRunAll;
        private DevExpress.XtraEditors.LabelControl lblWarning;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        /// <summary>
        /// rchSummary1 to rchSummary6 are the summary lines, used in the order given by
        /// NextrchSummaryToUse.
        /// </summary>
        private DevExpressRichTextEdit rchSummary2;
        private DevExpressRichTextEdit rchSummary1;
        private DevExpressRichTextEdit rchSummary3;
        private DevExpressRichTextEdit rchSummary4;
        private DevExpressRichTextEdit rchSummary5;
        private BaseTableLayoutPanel tlpWarning;
        private DevExpress.XtraEditors.PictureEdit WarningIcon;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private VSFlowLayoutPanel vsFlowLayoutPanel3;
        private VSFlowLayoutPanel vsFlowLayoutPanel2;
        private VSFlowLayoutPanel vsFlowLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labctrLastTestRunMethodValue;
        private DevExpress.XtraEditors.LabelControl labctrTotalNumberBindSetsValue;
        private DevExpress.XtraEditors.LabelControl labctrTotalNumberAltsValue;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private DevExpress.XtraEditors.PanelControl panelControl9;
        private DevExpressRichTextEdit rchSummary6;
        #endregion
    }
}
