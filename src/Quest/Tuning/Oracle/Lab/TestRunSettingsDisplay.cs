/*
 * Builds the text shown for a tuning-lab scenario's test run settings: a one-line grid summary, a
 * tooltip popup made of styled label entries, and an error check that runs before the buffer cache
 * is flushed. The settings come from criteria XML that LookupSharedSetting parses once into a
 * TestRunSettings and keeps in a static dictionary keyed by the XML text, so the grid and popup
 * builders share one parsed object per XML string. Scenarios without an execution result get empty
 * output. Scenarios that carry criteria XML are described from the parsed criteria, and other
 * scenarios are described from fields on the scenario itself. The RunOn helpers map each of three
 * RunOnPlatform values to a resource string and return String.Empty for any other value.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;                 // MessageBox

using Quest.Tuning.Common;                  // DisplayFormat
using Quest.Tuning.MessageBox;              // ShowMessage
using Quest.Tuning.Oracle.Common;           // TOracleCommon
using Quest.Tuning.Oracle.Queue;            // Scenario, LabCommon
using Quest.Tuning.Oracle.Queue.TuningLab;  // rcTestRunSettings, rcTuningLab_TempForReport
using Quest.Tuning.Oracle.SQLab;            // rcLabPre
using Quest.Tuning.Preferences;             // ValidateResult


namespace Quest.Tuning.Oracle.Lab
{
    using Scenario = Quest.Tuning.Oracle.Queue.Scenario;  // the namespace Quest.Tuning.Oracle.Scenario would hide the class
    using SQLWorkload = Quest.Tuning.SQLWorkload;          // the namespace Quest.Tuning.Oracle.SQLWorkload would hide this one
    /// <summary>
    /// Stateless apart from DictXML, the parse cache that this class and
    /// TestRunSettingsUtil.IsOriginalRelated both read and fill.
    /// </summary>
    public static class TestRunSettingsDisplay
    {
        /// <summary>
        /// Short run-on label for the popup's execution-method row and for DisplayOneLine when the
        /// count is unknown; an unmatched platform gives String.Empty, so DisplayOneLine then
        /// appends only ". ".
        /// </summary>
        internal static String ToDisplay_RunOn_Normal(RunOnPlatform runOnPlatform)
        {
            switch (runOnPlatform)
            {
                case (RunOnPlatform.ServerStatic): return rcTuningLab_TempForReport.RunOn1_ServerStatic;
                case (RunOnPlatform.ServerDynamic): return rcTuningLab_TempForReport.RunOn1_ServerDynamic;
                case (RunOnPlatform.ClientDynamic): return rcTuningLab_TempForReport.RunOn1_Client;
                default: return String.Empty;
            }
        }

        /// <summary>
        /// DisplayOneLine passes the result to String.Format with the run count, so these resources
        /// are used as composite format strings; an unmatched platform gives String.Empty, which
        /// formats to nothing.
        /// </summary>
        internal static String ToDisplay_RunOn_NormalNForN(RunOnPlatform runOnPlatform)
        {
            switch (runOnPlatform)
            {
                case (RunOnPlatform.ServerStatic): return rcTuningLab_TempForReport.RunOn_NormalNForN_RunOnServerAsAStaticSQLFor0Times;
                case (RunOnPlatform.ServerDynamic): return rcTuningLab_TempForReport.RunOn_NormalNForN_RunOnServerAsADynamicSQLFor0Times;
                case (RunOnPlatform.ClientDynamic): return rcTuningLab_TempForReport.RunOn_NormalNForN_RunOnClientFor0Times;
                default: return String.Empty;
            }
        }

        /// <summary>
        /// This helper and the next three follow the same pattern: one resource per platform for
        /// the named run mode, and String.Empty for any other platform.
        /// </summary>
        internal static String ToDisplay_RunOn_TestRunAllRows(RunOnPlatform runOnPlatform)
        {
            switch (runOnPlatform)
            {
                case (RunOnPlatform.ServerStatic): return rcTuningLab_TempForReport.RunOn_TestRunAllRows_TestRunOnServerAsAStaticSQLFor0TimesToFindTheBest1;
                case (RunOnPlatform.ServerDynamic): return rcTuningLab_TempForReport.RunOn_TestRunAllRows_TestRunOnServerAsADynamicSQLFor0TimesToFindTheBest1;
                case (RunOnPlatform.ClientDynamic): return rcTuningLab_TempForReport.RunOn_TestRunAllRows_TestRunOnClientFor0TimesToFindTheBest1;
                default: return String.Empty;
            }
        }

        internal static String ToDisplay_RunOn_TestRunFirstNRows(RunOnPlatform runOnPlatform)
        {
            switch (runOnPlatform)
            {
                case (RunOnPlatform.ServerStatic): return rcTuningLab_TempForReport.RunOn_TestRunFirstNRows_TestRunOnServerAsAStaticSQLFor0TimesToRetrieveOnly1RecordsToFindTheBest2;
                case (RunOnPlatform.ServerDynamic): return rcTuningLab_TempForReport.RunOn_TestRunFirstNRows_TestRunOnServerAsADynamicSQLFor0TimesToRetrieveOnly1RecordsToFindTheBest2;
                case (RunOnPlatform.ClientDynamic): return rcTuningLab_TempForReport.RunOn_TestRunFirstNRows_TestRunOnClientFor0TimesToRetrieveOnly1RecordsToFindTheBest2;
                default: return String.Empty;
            }
        }

        internal static String ToDisplay_RunOn_FlushBufferAllRows(RunOnPlatform runOnPlatform)
        {
            switch (runOnPlatform)
            {
                case (RunOnPlatform.ServerStatic): return rcTuningLab_TempForReport.RunOn_FlushBufferAllRows_FlushBUFFER_CACHEBeforeExecutingSQLOnServerAsAStaticSQLToFindTheBest0;
                case (RunOnPlatform.ServerDynamic): return rcTuningLab_TempForReport.RunOn_FlushBufferAllRows_FlushBUFFER_CACHEBeforeExecutingSQLOnServerAsADynamicSQLToFindTheBest0;
                case (RunOnPlatform.ClientDynamic): return rcTuningLab_TempForReport.RunOn_FlushBufferAllRows_FlushBUFFER_CACHEBeforeExecutingSQLOnClientToFindTheBest0;
                default: return String.Empty;
            }
        }

        internal static String ToDisplay_RunOn_FlushBufferFirstNRows(RunOnPlatform runOnPlatform)
        {
            switch (runOnPlatform)
            {
                case (RunOnPlatform.ServerStatic): return rcTuningLab_TempForReport.RunOn_FlushBufferFirstNRows_FlushBUFFER_CACHEBeforeExecutingSQLOnServerAsAStaticSQLToRetrieveOnly0RecordsToFindTheBest1;
                case (RunOnPlatform.ServerDynamic): return rcTuningLab_TempForReport.RunOn_FlushBufferFirstNRows_FlushBUFFER_CACHEBeforeExecutingSQLOnServerAsADynamicSQLToRetrieveOnly0RecordsToFindTheBest1;
                case (RunOnPlatform.ClientDynamic): return rcTuningLab_TempForReport.RunOn_FlushBufferFirstNRows_FlushBUFFER_CACHEBeforeExecutingSQLOnClientToRetrieveOnly0RecordsToFindTheBest1;
                default: return String.Empty;
            }
        }

        /// <summary>
        /// Turns a flag into the Yes/No resource; both popups use it for their buffer-flushed row.
        /// </summary>
        internal static String ToDisplay(bool b)
        {
            if (b == false)
            {
                return rcTestRunSettings.No;
            }
            else
            {
                return rcTestRunSettings.Yes;
            }
        }

        // is this a test run settings 8.9.1 object?
        // and not ReferenceExecutionResult
        public static bool IsTestRunSettings891(Scenario scen)
        {
            // Only a non-null TestRunCriteriaXML is tested; run counts and status play no part in
            // choosing the XML-based display.
            if (scen.TestRunCriteriaXML != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gate for DisplayOneLine and DisplayPopup: a scenario without an execution result
        /// produces an empty string or an empty list.
        /// </summary>
        public static bool CanShowTestRunSettings(Scenario scen)
        {
            return scen.HasExeResult;
        }

        /// <summary>
        /// Scenarios with criteria XML are summarised from the parsed settings plus NumberOfRun;
        /// otherwise the run-count text from LabCommon is the whole summary.
        /// </summary>
        public static String DisplayOneLine(Scenario scen)
        {
            if (CanShowTestRunSettings(scen))
            {
                if (IsTestRunSettings891(scen))
                {
                    return DisplayOneLine(scen.TestRunCriteriaXML, scen.NumberOfRun);
                }
                return LabCommon.GetNumberOfRunString(scen);
            }

            return String.Empty;
        }

        /// <summary>
        /// Concatenates, in this order, the optional buffer-flushed text, the run-on text, the
        /// rows-retrieved text and a plan sentence. Null XML gives an empty string because
        /// LookupSharedSetting returns null. Example: numrun 5 with ServerDynamic uses the
        /// dynamic-server NForN format with DisplayFormat.ToDisplay(5) in its placeholder; numrun
        /// -1 uses the plain label followed by ". ".
        /// </summary>
        public static String DisplayOneLine(String xml, int numrun)
        {
            String strRet = String.Empty;
            TestRunSettings trs = LookupSharedSetting(xml);
            if (trs != null)
            {
                TCriteriaDetails crit = trs.TestRunCriteriaObject.CriteriaDetailsObject;
                // Run1AndFlush is the only test run method reported as flushed here.
                if (crit.RunTimeRetrievalMethodObject.TestRunMethod == TestRunMethods.Run1AndFlush)
                {
                    strRet += rcTestRunSettings.Grid_Cell_BufferFlushed;
                }
                // -1 marks an unknown run count, so no number is inserted.
                if (numrun != -1)
                {
                    strRet += String.Format(ToDisplay_RunOn_NormalNForN(crit.ExecutionMethodObject.RunOn), DisplayFormat.ToDisplay(numrun));
                }
                else
                {
                    strRet += ToDisplay_RunOn_Normal(crit.ExecutionMethodObject.RunOn) + ". ";
                }
                // RowLimit is read only when IsRetrieveAllRows is false; otherwise the all-rows
                // resource is used.
                strRet += crit.ExecutionMethodObject.IsRetrieveAllRows == true ? rcTestRunSettings.Grid_Cell_AllRowsRetrieved : String.Format(rcTestRunSettings.Grid_Cell_First0RowsRetrieved, DisplayFormat.ToDisplay(crit.ExecutionMethodObject.RowLimit));
                // The two plan sentences are literal text rather than rcTestRunSettings resources,
                // unlike the rest of the summary.
                if (crit.ExecutionMethodObject.IsCommentInSQL == true)
                {
                    strRet += "Ignore the cached execution plan.";
                }
                else
                {
                    strRet += "Reuse the cached execution plan.";
                }
            }
            return strRet;
        }

        // tooltip popup
        public static List<SQLWorkload.PopupLabelsEntry> DisplayPopup(Scenario scen)
        {
            // Starts empty and is returned unchanged on every path that adds nothing, so callers
            // receive an empty list rather than null.
            List<SQLWorkload.PopupLabelsEntry> entries = new List<SQLWorkload.PopupLabelsEntry>();
            if (CanShowTestRunSettings(scen))
            {
                // With criteria XML, the whole section comes from PopupContentTestRunSetting891
                // and replaces this empty list.
                if (IsTestRunSettings891(scen)) // ReferenceExecutionResult will return false
                {
                    int numrun = scen.NumberOfRun;
                    string xml = scen.TestRunCriteriaXML;
                    entries = PopupContentTestRunSetting891(numrun, xml);
                }
                else // ReferenceExecutionResult
                {
                    // These error statuses produce no settings section at all, even though the
                    // scenario has an execution result.
                    if (scen.Status == TLabScenarioStatus.ConnectError ||
                        scen.Status == TLabScenarioStatus.GetPlanError ||
                        scen.Status == TLabScenarioStatus.DetectingBindVarsError ||
                        scen.Status == TLabScenarioStatus.ExeError ||
                        scen.Status == TLabScenarioStatus.AutoOptExeError)
                    {
                        return entries;
                    }

                    // RunNumber takes precedence over NumberOfRun. Example: RunNumber -1 and
                    // NumberOfRun 3 give numrun 3; if both are -1, no section is added.
                    int numrun = -1;
                    if (scen.RunNumber != -1)
                    {
                        numrun = scen.RunNumber;
                    }
                    else if (scen.NumberOfRun != -1)
                    {
                        numrun = scen.NumberOfRun;
                    }
                    if (numrun != -1 && scen.HasExeResult)
                    {
                        // The layout is a separator, a subtitle, an Empty entry, a one-space
                        // indent, then label/value pairs each followed by Empty, and finally two
                        // Empty entries and a ScenarioStatusResults entry.
                        // PopupContentTestRunSetting891 builds the same frame.
                        entries.Add(new SQLWorkload.PopupLabelsEntry(SQLWorkload.PopupLabelsEntryType.Separator));
                        entries.Add(new SQLWorkload.PopupLabelsEntry(SQLWorkload.PopupLabelsEntryType.NormalStyle, rcTestRunSettings.Grid_Popup_TestRunSettings, SQLWorkload.PopupLabelStyle.SubTitleFontStyle));
                        entries.Add(new SQLWorkload.PopupLabelsEntry(SQLWorkload.PopupLabelsEntryType.Empty));
                        entries.Add(new SQLWorkload.PopupLabelsEntry(SQLWorkload.PopupLabelsEntryType.SpaceByCountOfN, 1));
                        entries.Add(new SQLWorkload.PopupLabelsEntry(SQLWorkload.PopupLabelsEntryType.NormalStyle, rcTestRunSettings.Grid_Popup_NumberOfExecution));
                        entries.Add(new SQLWorkload.PopupLabelsEntry(SQLWorkload.PopupLabelsEntryType.StyledSpace, DisplayFormat.ToDisplay(numrun), SQLWorkload.PopupLabelStyle.StyledSpace_ForTestRunSettings_NumberOfExecution, SQLWorkload.PopupLabelStyle.StyledSpace_ForTestRunSettings_Subtitle));
                        entries.Add(new SQLWorkload.PopupLabelsEntry(SQLWorkload.PopupLabelsEntryType.Empty));
                        entries.Add(new SQLWorkload.PopupLabelsEntry(SQLWorkload.PopupLabelsEntryType.NormalStyle, rcTestRunSettings.Grid_Popup_BufferFlushed));
                        // For these scenarios the flushed state comes from the scenario's
                        // RuntimeMethod, not from criteria XML.
                        entries.Add(new SQLWorkload.PopupLabelsEntry(SQLWorkload.PopupLabelsEntryType.StyledSpace, ToDisplay(scen.RuntimeMethod == RuntimeMethod.FlushBuffer), SQLWorkload.PopupLabelStyle.StyledSpace_ForTestRunSettings_NumberOfExecution, SQLWorkload.PopupLabelStyle.StyledSpace_ForTestRunSettings_Subtitle));
                        entries.Add(new SQLWorkload.PopupLabelsEntry(SQLWorkload.PopupLabelsEntryType.Empty));

                        entries.Add(new SQLWorkload.PopupLabelsEntry(SQLWorkload.PopupLabelsEntryType.Empty));
                        entries.Add(new SQLWorkload.PopupLabelsEntry(SQLWorkload.PopupLabelsEntryType.ScenarioStatusResults));
                    }
                }
            }

            return entries;
        }

        /// <summary>
        /// Popup rows for XML-based settings: execution method, number of executions, maximum rows,
        /// execution plan and buffer flushed. Only null XML yields an empty list, because
        /// LookupSharedSetting creates settings for any other string.
        /// </summary>
        public static List<SQLWorkload.PopupLabelsEntry> PopupContentTestRunSetting891(int numrun, string xml)
        {
            List<SQLWorkload.PopupLabelsEntry> entries = new List<SQLWorkload.PopupLabelsEntry>();
            TestRunSettings trs = LookupSharedSetting(xml);
            if (trs != null)
            {
                TCriteriaDetails crit = trs.TestRunCriteriaObject.CriteriaDetailsObject;
                entries.Add(new SQLWorkload.PopupLabelsEntry(SQLWorkload.PopupLabelsEntryType.Separator));
                entries.Add(new SQLWorkload.PopupLabelsEntry(SQLWorkload.PopupLabelsEntryType.NormalStyle, rcTestRunSettings.Grid_Popup_TestRunSettings, SQLWorkload.PopupLabelStyle.SubTitleFontStyle));
                entries.Add(new SQLWorkload.PopupLabelsEntry(SQLWorkload.PopupLabelsEntryType.Empty));
                entries.Add(new SQLWorkload.PopupLabelsEntry(SQLWorkload.PopupLabelsEntryType.SpaceByCountOfN, 1));
                entries.Add(new SQLWorkload.PopupLabelsEntry(SQLWorkload.PopupLabelsEntryType.NormalStyle, rcTestRunSettings.Grid_Popup_ExecutionMethod));
                entries.Add(new SQLWorkload.PopupLabelsEntry(SQLWorkload.PopupLabelsEntryType.StyledSpace, ToDisplay_RunOn_Normal(crit.ExecutionMethodObject.RunOn), SQLWorkload.PopupLabelStyle.StyledSpace_ForTestRunSettings_NumberOfExecution, SQLWorkload.PopupLabelStyle.StyledSpace_ForTestRunSettings_Subtitle));
                entries.Add(new SQLWorkload.PopupLabelsEntry(SQLWorkload.PopupLabelsEntryType.Empty));
                // The count is followed by a space so that a note can be appended. Example: 2
                // becomes "2 " plus the second-run-time note, 5 becomes "5 " plus the average
                // note, 1 stays "1 ", and -1 replaces the whole text with the not-available
                // resource.
                string num_exe_run = DisplayFormat.ToDisplay(numrun) + " ";
                if (numrun == -1)
                {
                    num_exe_run = rcTestRunSettings.Grid_Popup_NotAvailable;
                }
                else if (numrun == 2)
                {
                    num_exe_run += rcTestRunSettings.Grid_Popup_SecondRunTimeWillBeUsed;
                }
                else if (numrun > 2)
                {
                    num_exe_run += rcTestRunSettings.Grid_Popup_AverageRunTimeWillBeCalculated;
                }
                entries.Add(new SQLWorkload.PopupLabelsEntry(SQLWorkload.PopupLabelsEntryType.NormalStyle, rcTestRunSettings.Grid_Popup_NumberOfExecution));
                entries.Add(new SQLWorkload.PopupLabelsEntry(SQLWorkload.PopupLabelsEntryType.StyledSpace, num_exe_run, SQLWorkload.PopupLabelStyle.StyledSpace_ForTestRunSettings_NumberOfExecution, SQLWorkload.PopupLabelStyle.StyledSpace_ForTestRunSettings_Subtitle));
                entries.Add(new SQLWorkload.PopupLabelsEntry(SQLWorkload.PopupLabelsEntryType.Empty));
                entries.Add(new SQLWorkload.PopupLabelsEntry(SQLWorkload.PopupLabelsEntryType.NormalStyle, rcTestRunSettings.Grid_Popup_MaximumRowsRetrieved));
                // All-rows retrieval is shown as Unlimited; otherwise the formatted RowLimit is
                // shown.
                entries.Add(new SQLWorkload.PopupLabelsEntry(SQLWorkload.PopupLabelsEntryType.StyledSpace, crit.ExecutionMethodObject.IsRetrieveAllRows == true ? rcTestRunSettings.Unlimited : DisplayFormat.ToDisplay(crit.ExecutionMethodObject.RowLimit), SQLWorkload.PopupLabelStyle.StyledSpace_ForTestRunSettings_NumberOfExecution, SQLWorkload.PopupLabelStyle.StyledSpace_ForTestRunSettings_Subtitle));
                entries.Add(new SQLWorkload.PopupLabelsEntry(SQLWorkload.PopupLabelsEntryType.Empty));
                entries.Add(new SQLWorkload.PopupLabelsEntry(SQLWorkload.PopupLabelsEntryType.NormalStyle, rcTestRunSettings.ExecuitonPlan));
                entries.Add(new SQLWorkload.PopupLabelsEntry(SQLWorkload.PopupLabelsEntryType.StyledSpace, crit.ExecutionMethodObject.IsCommentInSQL == true ? rcTestRunSettings.CommentInSQL : rcTestRunSettings.NoCommentInSQL, SQLWorkload.PopupLabelStyle.StyledSpace_ForTestRunSettings_NumberOfExecution, SQLWorkload.PopupLabelStyle.StyledSpace_ForTestRunSettings_Subtitle));
                entries.Add(new SQLWorkload.PopupLabelsEntry(SQLWorkload.PopupLabelsEntryType.Empty));
                entries.Add(new SQLWorkload.PopupLabelsEntry(SQLWorkload.PopupLabelsEntryType.NormalStyle, rcTestRunSettings.Grid_Popup_BufferFlushed));
                // Same flushed rule as DisplayOneLine: only Run1AndFlush counts as Yes.
                entries.Add(new SQLWorkload.PopupLabelsEntry(SQLWorkload.PopupLabelsEntryType.StyledSpace, ToDisplay(crit.RunTimeRetrievalMethodObject.TestRunMethod == TestRunMethods.Run1AndFlush), SQLWorkload.PopupLabelStyle.StyledSpace_ForTestRunSettings_NumberOfExecution, SQLWorkload.PopupLabelStyle.StyledSpace_ForTestRunSettings_Subtitle));
                entries.Add(new SQLWorkload.PopupLabelsEntry(SQLWorkload.PopupLabelsEntryType.Empty));

                entries.Add(new SQLWorkload.PopupLabelsEntry(SQLWorkload.PopupLabelsEntryType.Empty));
                entries.Add(new SQLWorkload.PopupLabelsEntry(SQLWorkload.PopupLabelsEntryType.ScenarioStatusResults));
            }
            return entries;
        }

        /// <summary>
        /// Keyed by the full XML text, so identical strings share one parsed object. Nothing in
        /// this class removes entries, so the cache grows with each distinct XML string.
        /// </summary>
        static Dictionary<String, TestRunSettings> DictXML = new Dictionary<string, TestRunSettings>();
        /// <summary>
        /// Null XML returns null. The first lookup of a string parses and stores it, and later
        /// lookups return that same instance, so a change made through one caller is seen by every
        /// later lookup of that XML.
        /// </summary>
        public static TestRunSettings LookupSharedSetting(String xml)
        {
            TestRunSettings trs = null;
            if (xml == null)
            {
                return null;
            }

            if (DictXML.TryGetValue(xml, out trs) == false)
            {
                trs = new TestRunSettings();
                // The object is stored only after FillDataFromXML returns; if parsing throws,
                // nothing is cached and the next call parses again.
                trs.FillDataFromXML(xml);
                DictXML[xml] = trs;
            }

            return trs;
        }

        /// <summary>
        /// Checks only when the test run method is Run1AndFlush. It asks TOracleCommon about
        /// database version and privilege on the given connection, shows an error and returns Stop
        /// if a check fails, and otherwise returns Continue. mentionCustomizedSetup selects which
        /// follow-up advice resource is appended.
        /// </summary>
        public static ValidateResult CheckFlush(string conn, TCriteriaDetails crit, bool mentionCustomizedSetup)
        {
            if (crit.RunTimeRetrievalMethodObject.TestRunMethod == TestRunMethods.Run1AndFlush)
            {
                bool bDBVersionCheck = false;
                bool bPrivCheck = false;
                TOracleCommon.CheckFlushBufferCache(conn, out bDBVersionCheck, out bPrivCheck);

                string msg = null;
                if (bDBVersionCheck == false)
                {
                    msg = SQLab.rcLabPre.FlushBUFFER_CACHECanOnlyBeUsedInOracle10GOrLater + Environment.NewLine + Environment.NewLine;
                    msg += mentionCustomizedSetup ? rcTestRunSettings.Flush_TestRun_Select : rcTestRunSettings.Flush_TestRunCurrent_Select;
                }
                // Assignment rather than append: when both checks fail, the privilege message
                // replaces the version message, so only one is shown.
                if (bPrivCheck == false)
                {
                    msg = SQLab.rcLabPre.FlushBUFFER_CACHERequiresALTERSYSTEMPrivilege + Environment.NewLine + Environment.NewLine;
                    msg += mentionCustomizedSetup ? rcTestRunSettings.Flush_TestRun_SelectOrGrant : rcTestRunSettings.Flush_TestRunCurrent_SelectOrGrant;
                }
                // msg stays null when both checks pass, so no dialog appears and Continue is
                // returned.
                if (String.IsNullOrWhiteSpace(msg) == false)
                {
                    ShowMessage.Error(msg, MessageBoxButtons.OK);
                    return ValidateResult.Stop;
                }
            }
            return ValidateResult.Continue;
        }
    }
}
