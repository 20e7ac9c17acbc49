/*
 * Builds a two-column grid of captions and editors inside grpContent, fills the editors from
 * TParaComm.Instance in LoadSetting, checks the user-load range in ValidateInput, and in
 * SaveSetting writes each editor back to its TParaComm property and passes it to
 * TConnectionManager under its parameter key. The two radio groups decide which editors are
 * enabled: the iterations editor or the minutes editor, and the think time only under the fixed
 * think-time model. A load or save exception is logged under UserPref and returned as the message
 * with false instead of being thrown.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// The preferences page of the benchmark program's run settings (TParaComm.BMF*): the user load
    /// it starts and ends with and its step, whether each load runs a number of iterations or for a
    /// number of minutes, and the latency model with its think time. A hosting dialog shows it in
    /// its own panel and may retitle grpContent.
    /// </summary>
    public partial class ucPrefCommBMF : ucPrefBase
    {
        /// <summary>
        /// These strings are the values of the radio items, so UpdateEnabled compares against them
        /// and SaveRadio writes them unchanged; changing one changes what is stored under the
        /// benchmark parameter keys.
        /// </summary>
        private const string C_ByIteration = "1";
        private const string C_ByDuration = "0";
        private const string C_NoLatency = "0";
        private const string C_FixedThinkTime = "1";

        /// <summary>
        /// Created in field initializers so they already exist when the constructor places them in
        /// the grid.
        /// </summary>
        private readonly SpinEdit speMinUserLoad = new SpinEdit { Name = "speMinUserLoad" };
        private readonly SpinEdit speMaxUserLoad = new SpinEdit { Name = "speMaxUserLoad" };
        private readonly SpinEdit speStepUserLoad = new SpinEdit { Name = "speStepUserLoad" };
        private readonly RadioGroup rdgTiming = new RadioGroup { Name = "rdgTiming" };
        private readonly SpinEdit speIterations = new SpinEdit { Name = "speIterations" };
        private readonly SpinEdit speDuration = new SpinEdit { Name = "speDuration" };
        private readonly RadioGroup rdgLatency = new RadioGroup { Name = "rdgLatency" };
        private readonly SpinEdit speThinkTime = new SpinEdit { Name = "speThinkTime" };

        public ucPrefCommBMF()
        {
            Name = "ucPrefCommBMF";
            grpContent.Text = "Benchmark";
            // Item order sets the indexes: index 0 is by iteration for timing and no wait for
            // latency, which is what LoadSetting falls back to when no item ends up selected.
            rdgTiming.Properties.Items.Add(new RadioGroupItem(C_ByIteration, "Number of iterations per user load"));
            rdgTiming.Properties.Items.Add(new RadioGroupItem(C_ByDuration, "Minutes per user load"));
            rdgLatency.Properties.Items.Add(new RadioGroupItem(C_NoLatency, "No wait between executions"));
            rdgLatency.Properties.Items.Add(new RadioGroupItem(C_FixedThinkTime, "Think time between executions (ms)"));
            // Both handlers only set Enabled flags, so they may fire while LoadSetting sets the
            // groups without side effects.
            rdgTiming.SelectedIndexChanged += (s, e) => UpdateEnabled();
            rdgLatency.SelectedIndexChanged += (s, e) => UpdateEnabled();

            // The first column is as wide as the longest caption and the second takes the
            // remaining width; AutoScroll lets a small host panel scroll the rows.
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true, Padding = new Padding(6) };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            AddRow(table, "Starting user load:", speMinUserLoad);
            AddRow(table, "Ending user load:", speMaxUserLoad);
            AddRow(table, "User load step:", speStepUserLoad);
            AddRow(table, "Run each user load by:", rdgTiming);
            AddRow(table, "Iterations:", speIterations);
            AddRow(table, "Minutes:", speDuration);
            AddRow(table, "Latency:", rdgLatency);
            AddRow(table, "Think time (ms):", speThinkTime);
            rdgTiming.Height = 48;
            rdgLatency.Height = 48;
            grpContent.Controls.Add(table);
        }

        /// <summary>The group holding the page's editors, for a host that retitles it.</summary>
        public new GroupControl grpContent
        {
            // Returns the base group that the constructor fills, so a host that retitles it
            // replaces the "Benchmark" caption.
            get { return base.grpContent; }
        }

        private static void AddRow(TableLayoutPanel aTable, string aCaption, Control aEditor)
        {
            // RowCount++ yields the old count, so the first call fills row 0, the next row 1 and
            // so on; each row gets an AutoSize style so it is as tall as its tallest control.
            int row = aTable.RowCount++;
            aTable.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            aTable.Controls.Add(new LabelControl { Text = aCaption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            aEditor.Dock = DockStyle.Fill;
            aTable.Controls.Add(aEditor, 1, row);
        }

        private void UpdateEnabled()
        {
            // A null selection is not equal to C_ByIteration, so with nothing selected the minutes
            // editor is enabled and the think time disabled.
            bool byIteration = SelectedValue(rdgTiming) == C_ByIteration;
            speIterations.Enabled = byIteration;
            speDuration.Enabled = !byIteration;
            speThinkTime.Enabled = SelectedValue(rdgLatency) == C_FixedThinkTime;
        }

        private static string SelectedValue(RadioGroup aRadioGroup)
        {
            // A group with nothing selected reports SelectedIndex -1; this guard returns null for
            // it instead of indexing out of range.
            if (aRadioGroup.SelectedIndex < 0 || aRadioGroup.SelectedIndex >= aRadioGroup.Properties.Items.Count)
                return null;
            object value = aRadioGroup.Properties.Items[aRadioGroup.SelectedIndex].Value;
            return value == null ? null : value.ToString();
        }

        public override bool LoadSetting(out string aErrMsg)
        {
            try
            {
                TParaComm para = TParaComm.Instance;
                SetSpinEdit(speMinUserLoad, para.BMFMinUserLoad);
                SetSpinEdit(speMaxUserLoad, para.BMFMaxUserLoad);
                SetSpinEdit(speStepUserLoad, para.BMFStepUserLoad);
                SetRadioGroup(rdgTiming, para.BMFExeByIteration);
                SetSpinEdit(speIterations, para.BMFExeTime);
                SetSpinEdit(speDuration, para.BMFExeDuration);
                SetRadioGroup(rdgLatency, para.BMFLatencyModel);
                SetSpinEdit(speThinkTime, para.BMFThinkTime);
                // If the stored values left a group without a selection, the first item is chosen
                // so that UpdateEnabled and SaveRadio see a choice; this has to happen before
                // UpdateEnabled.
                if (rdgTiming.SelectedIndex < 0) rdgTiming.SelectedIndex = 0;
                if (rdgLatency.SelectedIndex < 0) rdgLatency.SelectedIndex = 0;
                UpdateEnabled();
                aErrMsg = string.Empty;
                return true;
            }
            catch (Exception e)
            {
                TLogMessage.SendException(LogCategory.UserPref, e);
                aErrMsg = e.Message;
                return false;
            }
        }

        /// <summary>A starting load above the ending load, or a step wider than the range, is a warning the user must mend.</summary>
        public override ValidateResult ValidateInput(out string aErrMsg)
        {
            aErrMsg = string.Empty;
            // For example a starting load of 10 and an ending load of 5 gives this warning and
            // puts the focus on the starting editor.
            if (speMinUserLoad.Value > speMaxUserLoad.Value)
            {
                aErrMsg = "The starting user load must not be greater than the ending user load.";
                speMinUserLoad.Focus();
                return ValidateResult.Warning;
            }
            // The step is checked only when the ending load exceeds the starting one: start 5, end
            // 20 and step 20 warns because 20 > 15, while with start equal to end any step passes.
            if (speMaxUserLoad.Value > speMinUserLoad.Value && speStepUserLoad.Value > speMaxUserLoad.Value - speMinUserLoad.Value)
            {
                aErrMsg = "The user load step must not be greater than the difference between the starting and the ending user load.";
                speStepUserLoad.Focus();
                return ValidateResult.Warning;
            }
            return ValidateResult.OK;
        }

        public override bool SaveSetting(out string aErrMsg)
        {
            try
            {
                TParaComm para = TParaComm.Instance;
                // Each property is set before its parameter is written, and the value is formatted
                // with the invariant culture so the decimal separator does not follow the user's
                // locale.
                SaveSpin(para.BMFMinUserLoad, TParaBase.ParameterKey.Benchmark_Min_User_Load, speMinUserLoad);
                SaveSpin(para.BMFMaxUserLoad, TParaBase.ParameterKey.Benchmark_Max_User_Load, speMaxUserLoad);
                SaveSpin(para.BMFStepUserLoad, TParaBase.ParameterKey.Benchmark_Step_User_Load, speStepUserLoad);
                // SaveRadio writes nothing for a group with no valid selection, so its property
                // and parameter keep their earlier values.
                SaveRadio(para.BMFExeByIteration, TParaBase.ParameterKey.Benchmark_Execute_By_Iteration, rdgTiming);
                SaveSpin(para.BMFExeTime, TParaBase.ParameterKey.Benchmark_Execute_Iterations, speIterations);
                SaveSpin(para.BMFExeDuration, TParaBase.ParameterKey.Benchmark_Execute_Duration, speDuration);
                SaveRadio(para.BMFLatencyModel, TParaBase.ParameterKey.Benchmark_Latency_Model, rdgLatency);
                SaveSpin(para.BMFThinkTime, TParaBase.ParameterKey.Benchmark_Think_Time, speThinkTime);
                aErrMsg = string.Empty;
                return true;
            }
            catch (Exception e)
            {
                TLogMessage.SendException(LogCategory.UserPref, e);
                aErrMsg = e.Message;
                return false;
            }
        }

        private static void SaveSpin(TParaBase.SpeProp aProperty, TParaBase.ParameterKey aKey, SpinEdit aEditor)
        {
            aProperty.Value = aEditor.Value;
            TConnectionManager.SetParameterValue(aKey, aProperty.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        private static void SaveRadio(TParaBase.RadProp aProperty, TParaBase.ParameterKey aKey, RadioGroup aEditor)
        {
            // Null means no valid item is selected; returning here leaves both the property and
            // the parameter untouched.
            string value = SelectedValue(aEditor);
            if (value == null) return;
            aProperty.Value = value;
            TConnectionManager.SetParameterValue(aKey, value);
        }
    }
}
