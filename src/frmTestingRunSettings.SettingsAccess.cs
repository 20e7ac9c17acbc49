/*
 * Moves the test-run settings between their enum values and the form's controls, for the symptom,
 * execution-method, termination, goal and SQL-selection groups. Each group has a Set method that
 * takes an enum and checks one box or picks one radio index, and a Get method that reads the
 * controls back into the enum. A Get method returns a None value when nothing maps. Radio groups
 * are read by casting SelectedIndex to a RadioChoice enum, so item positions and those enum values
 * must line up. Termination and goal depend on FTestRunMode, and termination also on
 * FIsTestRunSelectedCmd, so those fields must be set before these methods run.
 */
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Quest.Tuning.Oracle.Lab;
using Quest.Tuning.Common;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;
using Quest.Tuning.Oracle.Queue.TuningLab;
using DevExpress.XtraRichEdit.Model;
using Quest.Tuning.NewUI.Controls.Utility;
using DevExpress.XtraEditors.Controls;
using Quest.Tuning.Preferences.UserPrefs;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class frmTestingRunSettings : BaseXtraForm
    {
        #region Event Handlers

        /// <summary>
        /// Runs on every close request and leaves e.Cancel untouched, so the current control states
        /// are passed through UIToData however the form is dismissed.
        /// </summary>
        private void frmTestingRunSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.UIToData();
        }
        private void popupControl_EmptyEditClosed(object sender, ClosedEventArgs e)
        {
            // The popup's Tag holds the control that opened it, and that control's own Tag holds
            // the control to receive focus afterward; if either link is missing, focus is left
            // alone.
            Control link_control = this.popupControl.Tag as Control;
            if (link_control != null)
            {
                Control ctrl = link_control.Tag as Control;
                if (ctrl != null)
                {
                    ctrl.Focus();
                }
            }

            // Cleared on every close so that a later popup opened from another control cannot
            // reuse a stale link.
            this.popupControl.Tag = null;
        }
        private void popupControl_EmptyEditPopup(object sender, EventArgs e)
        {
        }
        #endregion

        #region Utility helpers

        #region Symptom

        /// <summary>
        /// When reset or load symptom from file
        /// Set the symptom list and UI
        /// </summary>
        private void SetSymptomWhereSQLUsed(WhereSQLUsed arg)
        {
            // Only sets one box to checked and never clears the others; None and any unlisted
            // value leave the boxes as they were.
            switch (arg)
            {
                case WhereSQLUsed.ReportOrBatch: chkSympWhereUse_Report.Checked = true; break;
                case WhereSQLUsed.OnlineQuery_AllRecord: chkSympWhereUse_OnlineAll.Checked = true; break;
                case WhereSQLUsed.OnlineQuery_FirstNRcord: chkSympWhereUse_OnlineFirst.Checked = true; break;
                case WhereSQLUsed.Unknown: chkSympWhereUse_Undefined.Checked = true; break;
            }
        }
        /// <summary>
        /// When save symptom to file.
        /// </summary>
        private WhereSQLUsed GetSymptomWhereSQLUsed()
        {
            // Boxes are tested in a fixed order and the first checked one wins; for example, if
            // both the Report and OnlineAll boxes were checked, ReportOrBatch is returned.
            if (chkSympWhereUse_Report.Checked)
            {
                return WhereSQLUsed.ReportOrBatch;
            }
            else if (chkSympWhereUse_OnlineAll.Checked)
            {
                return WhereSQLUsed.OnlineQuery_AllRecord;
            }
            else if (chkSympWhereUse_OnlineFirst.Checked)
            {
                return WhereSQLUsed.OnlineQuery_FirstNRcord;
            }
            else if (chkSympWhereUse_Undefined.Checked)
            {
                return WhereSQLUsed.Unknown;
            }
            // Reached when no box is checked, which is reported as None rather than Unknown.
            return WhereSQLUsed.None;
        }

        /// <summary>
        /// Translates the stored value into the radio item enum that SetSymptomHowSQLUsed turns
        /// into an index.
        /// </summary>
        private RadioChoiceHowUse HowSQLUsedToRadioChoice(HowSQLUsed arg)
        {
            switch(arg)
            {
                case HowSQLUsed.ServerStatic: return RadioChoiceHowUse.ServerStatic;
                case HowSQLUsed.ServerDynamic: return RadioChoiceHowUse.ServerDynamic;
                case HowSQLUsed.ClientDynamic: return RadioChoiceHowUse.ClientDynamic;
                case HowSQLUsed.Unknown: return RadioChoiceHowUse.Unknown;
                // None and any unlisted value fall through to ServerStatic, so a symptom stored as
                // None comes back as ServerStatic once it has been set into the UI and read again.
                case HowSQLUsed.None: 
                default: return RadioChoiceHowUse.ServerStatic;
            }
        }

        private HowSQLUsed RadioChoiceToHowSQLUsed(RadioChoiceHowUse arg)
        {
            switch(arg)
            {
                case RadioChoiceHowUse.ServerStatic: return HowSQLUsed.ServerStatic;
                case RadioChoiceHowUse.ServerDynamic: return HowSQLUsed.ServerDynamic;
                case RadioChoiceHowUse.ClientDynamic: return HowSQLUsed.ClientDynamic;
                case RadioChoiceHowUse.Unknown: return HowSQLUsed.Unknown;
                // Any index outside the four known items, such as -1 when no item is selected,
                // becomes None.
                default: return HowSQLUsed.None;
            }
        }


        private void SetSymptomHowSQLUsed(HowSQLUsed arg)
        {
            // The radio enum value is used directly as the item index, so the order of items in
            // rdgSympHowUse must match the numeric values of RadioChoiceHowUse.
            rdgSympHowUse.SelectedIndex = (int)this.HowSQLUsedToRadioChoice( arg);
        }

        private HowSQLUsed GetSymptomHowSQLUsed()
        {
            // Reverse of SetSymptomHowSQLUsed: the selected index is cast back to the radio enum
            // before it is translated.
            return this.RadioChoiceToHowSQLUsed((RadioChoiceHowUse)rdgSympHowUse.SelectedIndex);
        }

        /// <summary>
        /// When reset or load symptom from file
        /// Set the symptom list and UI
        /// </summary>
        private void SetSymptomFrequency(Frequencies arg)
        {
            // Indexes are written as literals here but read back through RadioChoiceFrequency in
            // GetSymptomFrequency, so a value survives a round trip only while Low, Mid, High and
            // Unknown equal 0 to 3; None leaves the selection unchanged.
            switch (arg)
            {
                case Frequencies.Low: rdgSympFrequency.SelectedIndex = 0; break;
                case Frequencies.Medium: rdgSympFrequency.SelectedIndex = 1; break;
                case Frequencies.High: rdgSympFrequency.SelectedIndex = 2; break;
                case Frequencies.Unknown: rdgSympFrequency.SelectedIndex = 3; break;
            }
        }

        /// <summary>
        /// When save symptom to file.
        /// </summary>
        private Frequencies GetSymptomFrequency()
        {
            switch((RadioChoiceFrequency)rdgSympFrequency.SelectedIndex)
            {
                case RadioChoiceFrequency.Low: return Frequencies.Low;
                case RadioChoiceFrequency.Mid: return Frequencies.Medium;
                case RadioChoiceFrequency.High: return Frequencies.High;
                case RadioChoiceFrequency.Unknown: return Frequencies.Unknown;
                // No selection (index -1) or an index past the known items gives None.
                default: return Frequencies.None;
            }
        }

        /// <summary>
        /// When reset or load symptom from file
        /// </summary>
        private void SetSymptomSymptom(Symptoms arg)
        {
            // Only three symptoms have radio items; None and any other value leave the previous
            // selection in place.
            switch (arg)
            {
                case Symptoms.CPU: rdgSympSymptoms.SelectedIndex = 0; break;
                case Symptoms.IO: rdgSympSymptoms.SelectedIndex = 1; break;
                case Symptoms.RunTime: rdgSympSymptoms.SelectedIndex = 2; break;
            }
        }

        /// <summary>
        /// When save symptom to file
        /// </summary>
        private Symptoms GetSymptomSymptom()
        {
            switch((RadioChoiceSymptom)rdgSympSymptoms.SelectedIndex)
            {
                case RadioChoiceSymptom.CPU: return Symptoms.CPU;
                case RadioChoiceSymptom.IO: return Symptoms.IO;
                case RadioChoiceSymptom.Time: return Symptoms.RunTime;
                // An unselected group or an unknown index yields None.
                default: return Symptoms.None;
            }
        }

        #endregion

        #region Custom Execution method helpers

        private void SetCustomExeMethodRunOn(RunOnPlatform  arg)
        {
            // Same literal-index pattern as the symptom groups; indexes 0 to 2 must agree with
            // RadioChoiceExeMethodRunOn for GetCustomExeMethodRunOn to return the same platform.
            switch (arg)
            {
                case RunOnPlatform.ServerStatic: rdgCustomExeMethodRunOn.SelectedIndex = 0; break;
                case RunOnPlatform.ServerDynamic:rdgCustomExeMethodRunOn.SelectedIndex = 1; break;
                case RunOnPlatform.ClientDynamic:rdgCustomExeMethodRunOn.SelectedIndex = 2; break;
            }
        }

        private RunOnPlatform GetCustomExeMethodRunOn()
        {
            switch((RadioChoiceExeMethodRunOn)rdgCustomExeMethodRunOn.SelectedIndex)
            {
                case RadioChoiceExeMethodRunOn.ServerStatic: return RunOnPlatform.ServerStatic;
                case RadioChoiceExeMethodRunOn.ServerDynamic: return RunOnPlatform.ServerDynamic;
                case RadioChoiceExeMethodRunOn.ClientDynamic: return RunOnPlatform.ClientDynamic;
                default: return RunOnPlatform.None;
            }
        }

        private void SetCustomRetrievalMethod(TestRunMethods arg)
        {
            // Checks one of seven boxes, one per method; None leaves every box untouched.
            switch(arg)
            {
                case TestRunMethods.Run2If: chkCustomRetrievalDynaTwice.Checked = true; break;
                case TestRunMethods.RunMIf: chkCustomRetrievalDynaMulti.Checked = true; break;
                case TestRunMethods.RunOrg2AndOther1: chkCustomRetrievalOriginalTwice.Checked = true; break;
                case TestRunMethods.RunAll2UseSecondRunTime: chkCustomRetrievalAllSQLTwice.Checked = true; break;
                case TestRunMethods.Run1: chkCustomRetrievalAllSQLOnce.Checked = true; break;
                case TestRunMethods.Run1AndFlush: chkCustomRetrievalFlushBuffer.Checked = true; break;
                case TestRunMethods.RunM: chkUserDefinedNumberOfTimes.Checked = true; break;
            }
        }

        private TestRunMethods GetCustomRetrievalMethod()
        {
            // The first checked box in this order decides the result, following the order of cases
            // in SetCustomRetrievalMethod; with nothing checked the result is None.
            if (chkCustomRetrievalDynaTwice.Checked)
            {
                return TestRunMethods.Run2If;
            }
            else if (chkCustomRetrievalDynaMulti.Checked)
            {
                return TestRunMethods.RunMIf;
            }
            else if (chkCustomRetrievalOriginalTwice.Checked)
            {
                return TestRunMethods.RunOrg2AndOther1;
            }
            else if (chkCustomRetrievalAllSQLTwice.Checked)
            {
                return TestRunMethods.RunAll2UseSecondRunTime;
            }
            else if (chkCustomRetrievalAllSQLOnce.Checked)
            {
                return TestRunMethods.Run1;
            }
            else if (chkCustomRetrievalFlushBuffer.Checked)
            {
                return TestRunMethods.Run1AndFlush;
            }
            else if (chkUserDefinedNumberOfTimes.Checked)
            {
                return TestRunMethods.RunM;
            }
            return TestRunMethods.None;
        }

        private void SetCustomExeOder(ExecutionOrders arg)
        {
            // Only two orders are mapped; any other value keeps the current radio selection.
            switch (arg)
            {
                case ExecutionOrders.IntelligenceOrder: rdgCustomExecutionOrder.SelectedIndex = 0; break;
                case ExecutionOrders.PlanCost: rdgCustomExecutionOrder.SelectedIndex = 1; break;
            }
        }

        private ExecutionOrders GetCustomExeOder()
        {
            switch ((RadioChoiceOrder)rdgCustomExecutionOrder.SelectedIndex)
            {
                case RadioChoiceOrder.Intelligent: return ExecutionOrders.IntelligenceOrder;
                case RadioChoiceOrder.PlanCost: return ExecutionOrders.PlanCost;
                default: return ExecutionOrders.None;
            }
        }

        private void SetCustomTermination(TerminationCriterias arg)
        {
            // Custom test runs use the separate CTR set of boxes; every other mode uses the
            // chkCustomTerm boxes and chkAlwaysRunFirstSQL.
            if (FTestRunMode == TestRunMode.CustomTestRun)
            {
                switch (arg)
                {
                    case TerminationCriterias.ByFastestSQLRunTime:
                        // When the run covers selected commands, UpdateCustomOrderAndTerm hides
                        // the fastest-SQL and percentage options, so a stored value of either
                        // falls back to running without termination.
                        if (FIsTestRunSelectedCmd)
                        {
                            this.chkTerminationCriteria_CTR_RunWithoutTermination.Checked = true;
                        }
                        else
                        {
                            this.chkTerminationCriteria_CTR_TotalRunTimeOfFastestSQL.Checked = true;
                        };
                        break;
                    case TerminationCriterias.ByOriginalRunTimePercent:
                        if (FIsTestRunSelectedCmd)
                        {
                            this.chkTerminationCriteria_CTR_RunWithoutTermination.Checked = true;
                        }
                        else
                        {
                            this.chkTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime.Checked = true;
                        };
                        break;
                    case TerminationCriterias.ByUserDefinedTime: this.chkTerminationCriteria_CTR_UserDefinedTime.Checked = true; break;
                    case TerminationCriterias.NoTermination: this.chkTerminationCriteria_CTR_RunWithoutTermination.Checked = true; break;
                }
            }
            else
            {
                // ByFastestSQLRunTimeInHistory is mapped only in this branch; in custom mode it
                // matches no case and leaves the boxes unchanged.
                switch (arg)
                {
                    // In this mode ByFastestSQLRunTime is shown as chkAlwaysRunFirstSQL, while the
                    // history variant has its own box.
                    case TerminationCriterias.ByFastestSQLRunTime: chkAlwaysRunFirstSQL.Checked = true; break;
                    case TerminationCriterias.ByFastestSQLRunTimeInHistory: chkCustomTermFastest.Checked = true; break;
                    case TerminationCriterias.ByOriginalRunTimePercent: chkCustomTermPercentOfOriginal.Checked = true; break;
                    case TerminationCriterias.ByUserDefinedTime: chkCustomTermUserDefine.Checked = true; break;
                    case TerminationCriterias.NoTermination: chkCustomTermNoTerm.Checked = true; break;
                }
            }
        }

        /// <summary>
        /// When save goal to file
        /// </summary>
        private TerminationCriterias GetCustomTermination()
        {
            // Reads the same set of boxes that SetCustomTermination writes for the current mode,
            // so FTestRunMode must not change between a set and a get.
            if (FTestRunMode != TestRunMode.CustomTestRun)
            {
                // chkCustomTermFastest is tested before chkAlwaysRunFirstSQL, so if both are
                // checked the history criterion wins.
                if (chkCustomTermFastest.Checked)
                {
                    return TerminationCriterias.ByFastestSQLRunTimeInHistory;
                }
                else if (chkAlwaysRunFirstSQL.Checked)
                {
                    return TerminationCriterias.ByFastestSQLRunTime;
                }
                else if (chkCustomTermPercentOfOriginal.Checked)
                {
                    return TerminationCriterias.ByOriginalRunTimePercent;
                }
                else if (chkCustomTermUserDefine.Checked)
                {
                    return TerminationCriterias.ByUserDefinedTime;
                }
                else if (chkCustomTermNoTerm.Checked)
                {
                    return TerminationCriterias.NoTermination;
                }
            }
            else
            {
                // SetCustomTermination sends the fastest and percentage values to
                // RunWithoutTermination when FIsTestRunSelectedCmd is true, so such a setting is
                // read back here as NoTermination.
                if (this.chkTerminationCriteria_CTR_TotalRunTimeOfFastestSQL.Checked)
                {
                    return TerminationCriterias.ByFastestSQLRunTime;
                }
                else if (this.chkTerminationCriteria_CTR_PercentageOfOriginalTotalRunTime.Checked)
                {
                    return TerminationCriterias.ByOriginalRunTimePercent;
                }
                else if (this.chkTerminationCriteria_CTR_UserDefinedTime.Checked)
                {
                    return TerminationCriterias.ByUserDefinedTime;
                }
                else if (this.chkTerminationCriteria_CTR_RunWithoutTermination.Checked)
                {
                    return TerminationCriterias.NoTermination;
                }
            }
            // Reached when no box in the active set is checked.
            return TerminationCriterias.None;
        }

        /// <summary>
        /// When reset or load goal from file
        /// </summary>
        private void SetCustomGoal(BestAlternativeCriterias arg)
        {
            // Each plain criterion and its Avg counterpart share one radio item, so the index
            // alone does not record which variant was loaded.
            switch (arg)
            {
                case BestAlternativeCriterias.ElapsedTime:
                case BestAlternativeCriterias.AvgElapsedTime: rdgCustomGoal.SelectedIndex = 0; break;
                case BestAlternativeCriterias.FirstRowTime:
                case BestAlternativeCriterias.AvgFirstRowTime: rdgCustomGoal.SelectedIndex = 1; break;
                case BestAlternativeCriterias.PhysicalReads:
                case BestAlternativeCriterias.AvgPhysicalReads: rdgCustomGoal.SelectedIndex = 2; break;
                case BestAlternativeCriterias.LogicalReads:
                case BestAlternativeCriterias.AvgLogicalReads: rdgCustomGoal.SelectedIndex = 3; break;
                case BestAlternativeCriterias.CPUUsedBySession:
                case BestAlternativeCriterias.AvgCPUUsedBySession: rdgCustomGoal.SelectedIndex = 4; break;
            }
        }

        /// <summary>
        /// When save goal to file
        /// </summary>
        private BestAlternativeCriterias GetCustomGoal()
        {
            // The variant is rebuilt from the mode: custom test runs return the Avg criteria and
            // other modes the plain ones. For example, AvgLogicalReads loaded in a non-custom mode
            // selects item 3 and is read back as LogicalReads.
            if (FTestRunMode != TestRunMode.CustomTestRun)
            {
                // Relies on RadioChoiceBestCriteria values matching the literal indexes 0 to 4
                // used in SetCustomGoal.
                switch ((RadioChoiceBestCriteria)rdgCustomGoal.SelectedIndex)
                {
                    case RadioChoiceBestCriteria.ElapsedTime: return BestAlternativeCriterias.ElapsedTime;
                    case RadioChoiceBestCriteria.FirstRowTime: return BestAlternativeCriterias.FirstRowTime;
                    case RadioChoiceBestCriteria.PhysicalRead: return BestAlternativeCriterias.PhysicalReads;
                    case RadioChoiceBestCriteria.LogicalRead: return BestAlternativeCriterias.LogicalReads;
                    case RadioChoiceBestCriteria.CPU: return BestAlternativeCriterias.CPUUsedBySession;
                    default: return BestAlternativeCriterias.None;
                }
            }
            else
            {
                switch ((RadioChoiceBestCriteria)rdgCustomGoal.SelectedIndex)
                {
                    case RadioChoiceBestCriteria.ElapsedTime: return BestAlternativeCriterias.AvgElapsedTime;
                    case RadioChoiceBestCriteria.FirstRowTime: return BestAlternativeCriterias.AvgFirstRowTime;
                    case RadioChoiceBestCriteria.PhysicalRead: return BestAlternativeCriterias.AvgPhysicalReads;
                    case RadioChoiceBestCriteria.LogicalRead: return BestAlternativeCriterias.AvgLogicalReads;
                    case RadioChoiceBestCriteria.CPU: return BestAlternativeCriterias.AvgCPUUsedBySession;
                    default: return BestAlternativeCriterias.None;
                }
            }
        }

        #endregion

        #region Custom SQL to Test Run methods

        /// <summary>
        /// When reset or load from file
        /// Set the SQL list and UI
        /// </summary>
        private void SetCustomSQLToTestRun(SQLToTestRunMethods arg)
        {
            // Only sets the matching box; None leaves the current boxes unchanged.
            switch (arg)
            {
                case SQLToTestRunMethods.PercentageOfAltWithLowestCost: chkCustomSQLToRunPercentage.Checked = true; break;
                case SQLToTestRunMethods.NumberOfAltWithLowestCost: chkCustomSQLToRunLowestCost.Checked = true; break;
                case SQLToTestRunMethods.AllAltWithLessOrEqualOrgCost: chkCustomSQLToRunLessOriginal.Checked = true; break;
                case SQLToTestRunMethods.AllAltWithCostLessThanAllAltAvgCost: chkCustomSQLToRunLessAverage.Checked = true; break;
                case SQLToTestRunMethods.AllAltWithCostLessThanOrgCostByPercentage: chkCustomSQLToRunLessPercentage.Checked = true; break;
                case SQLToTestRunMethods.AllAltWithCostLessThanOrgCostByNTimes: chkCustomSQLToRunLessNTime.Checked = true; break;
                case SQLToTestRunMethods.AllSelectedAlt: chkCustomSQLToRunExecuteAll.Checked = true; break;
            }
        }

        /// <summary>
        /// When save goal to file
        /// Save the current UI to SQL list
        /// </summary>
        private SQLToTestRunMethods GetCustomSQLToTestRun()
        {
            // The first checked box in this order decides the result; if none is checked the
            // result is None.
            if (chkCustomSQLToRunPercentage.Checked)
            {
                return SQLToTestRunMethods.PercentageOfAltWithLowestCost;
            }
            else if (chkCustomSQLToRunLowestCost.Checked)
            {
                return SQLToTestRunMethods.NumberOfAltWithLowestCost;
            }
            else if (chkCustomSQLToRunLessOriginal.Checked)
            {
                return SQLToTestRunMethods.AllAltWithLessOrEqualOrgCost;
            }
            else if (chkCustomSQLToRunLessAverage.Checked)
            {
                return SQLToTestRunMethods.AllAltWithCostLessThanAllAltAvgCost;
            }
            else if (chkCustomSQLToRunLessPercentage.Checked)
            {
                return SQLToTestRunMethods.AllAltWithCostLessThanOrgCostByPercentage;
            }
            else if (chkCustomSQLToRunLessNTime.Checked)
            {
                return SQLToTestRunMethods.AllAltWithCostLessThanOrgCostByNTimes;
            }
            else if (chkCustomSQLToRunExecuteAll.Checked)
            {
                return SQLToTestRunMethods.AllSelectedAlt;
            }

            return SQLToTestRunMethods.None;
        }


        #endregion

        #endregion

    }
}
