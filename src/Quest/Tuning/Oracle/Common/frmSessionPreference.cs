using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// The intelligence settings a lab session keeps of its own, for one kind (optimization,
    /// baseline, indexing): each setting with the session's value, or the global one while the
    /// session has none. OK gives the session's settings (DictRedirectedParams): those the user set
    /// differently from the global ones. "Use Global Options" closes the form and asks the caller to
    /// open the global options instead (OpenGlobalOptionInstead).
    /// </summary>
    public partial class frmSessionPreference : XtraForm
    {
        private static readonly Dictionary<IntelligenceType, TParaBase.ParameterKey[]> FKeys = new Dictionary<IntelligenceType, TParaBase.ParameterKey[]>
        {
            { IntelligenceType.OptimizeStats, new[] { TParaBase.ParameterKey.Optimize_Intelligence_Type, TParaBase.ParameterKey.Optimize_Intelligence_Set, TParaBase.ParameterKey.Optimize_Intelligence_Level, TParaBase.ParameterKey.Optimize_Custom_Total_Quota, TParaBase.ParameterKey.Optimize_Custom_Number_of_Hints } },
            { IntelligenceType.Baseline, new[] { TParaBase.ParameterKey.Baseline_Intelligence_Type, TParaBase.ParameterKey.Baseline_Intelligence_Set, TParaBase.ParameterKey.Baseline_Intelligence_Level, TParaBase.ParameterKey.Baseline_Total_Quota } },
        };

        /// <summary>The label of each setting.</summary>
        private static readonly Dictionary<TParaBase.ParameterKey, string> FCaptions = new Dictionary<TParaBase.ParameterKey, string>
        {
            { TParaBase.ParameterKey.Optimize_Intelligence_Type, "Intelligence (Predefined or Custom):" },
            { TParaBase.ParameterKey.Optimize_Intelligence_Set, "Predefined hint set:" },
            { TParaBase.ParameterKey.Optimize_Intelligence_Level, "Predefined level (1 to 5):" },
            { TParaBase.ParameterKey.Optimize_Custom_Total_Quota, "Custom total quota of alternatives:" },
            { TParaBase.ParameterKey.Optimize_Custom_Number_of_Hints, "Custom number of hints:" },
            { TParaBase.ParameterKey.Baseline_Intelligence_Type, "Intelligence (Predefined or Custom):" },
            { TParaBase.ParameterKey.Baseline_Intelligence_Set, "Predefined hint set:" },
            { TParaBase.ParameterKey.Baseline_Intelligence_Level, "Predefined level (1 to 5):" },
            { TParaBase.ParameterKey.Baseline_Total_Quota, "Custom total quota of plans (30,000 at least):" },
        };

        private readonly IntelligenceType FType;
        private readonly Dictionary<TParaBase.ParameterKey, string> FSessionParams;
        private readonly Dictionary<TParaBase.ParameterKey, TextBox> FEditors = new Dictionary<TParaBase.ParameterKey, TextBox>();

        public frmSessionPreference(IntelligenceType aType, Dictionary<TParaBase.ParameterKey, string> aSessionParams)
        {
            FType = aType;
            FSessionParams = aSessionParams ?? new Dictionary<TParaBase.ParameterKey, string>();
            DictRedirectedParams = new Dictionary<TParaBase.ParameterKey, string>(FSessionParams);
            BuildUI();
        }

        /// <summary>The session's settings after OK: its own values, the other kinds' kept as they were.</summary>
        public Dictionary<TParaBase.ParameterKey, string> DictRedirectedParams { get; private set; }

        /// <summary>True when the user chose to change the global options instead.</summary>
        public bool OpenGlobalOptionInstead { get; private set; }

        /// <summary>The settings of a kind (none for a kind without settings of its own).</summary>
        public static TParaBase.ParameterKey[] KeysOf(IntelligenceType aType)
        {
            TParaBase.ParameterKey[] keys;
            return FKeys.TryGetValue(aType, out keys) ? keys : new TParaBase.ParameterKey[0];
        }

        /// <summary>The value the sessions run with where a session keeps none: the stored one, else its default.</summary>
        private static string GlobalValue(TParaBase.ParameterKey aKey)
        {
            TParaOptz o = TParaOptz.Instance;
            object value = aKey switch
            {
                TParaBase.ParameterKey.Optimize_Intelligence_Type => o.CustomOptzInt,
                TParaBase.ParameterKey.Optimize_Intelligence_Set => o.OptzSetName,
                TParaBase.ParameterKey.Optimize_Intelligence_Level => o.OptzIntLevel,
                TParaBase.ParameterKey.Optimize_Custom_Total_Quota => o.OptzTotalQuota,
                TParaBase.ParameterKey.Optimize_Custom_Number_of_Hints => o.OptzNumberOfHints,
                TParaBase.ParameterKey.Baseline_Intelligence_Type => o.CustomBaselineInt,
                TParaBase.ParameterKey.Baseline_Intelligence_Set => o.BaselineSetName,
                TParaBase.ParameterKey.Baseline_Intelligence_Level => o.BaselineIntLevel,
                _ => o.BaselineTotalQuota,
            };
            return Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
        }

        private void BuildUI()
        {
            Text = FType == IntelligenceType.OptimizeStats ? "Session Optimization Intelligence"
                : FType == IntelligenceType.Baseline ? "Session Plan Control Intelligence" : "Session Index Intelligence";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(460, 120);

            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            TParaBase.ParameterKey[] keys = KeysOf(FType);
            if (keys.Length == 0)
                table.Controls.Add(new Label { Text = "This session uses the global settings.", AutoSize = true }, 0, 0);
            for (int i = 0; i < keys.Length; i++)
            {
                string value;
                if (!FSessionParams.TryGetValue(keys[i], out value))
                    value = GlobalValue(keys[i]);
                TextBox editor = new TextBox { Text = IsSet(keys[i]) ? ucPrefOptzInt.NameToWords(value) : value, Dock = DockStyle.Fill };
                FEditors[keys[i]] = editor;
                table.Controls.Add(new Label { Text = FCaptions[keys[i]], AutoSize = true, Anchor = AnchorStyles.Left }, 0, i);
                table.Controls.Add(editor, 1, i);
            }

            SimpleButton ok = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Width = 80 };
            ok.Click += (s, e) => TakeValues();
            SimpleButton cancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Width = 80 };
            SimpleButton global = new SimpleButton { Text = "Use Global Options...", Width = 140 };
            global.Click += (s, e) =>
            {
                OpenGlobalOptionInstead = true;
                DialogResult = DialogResult.Cancel;
                Close();
            };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36, Padding = new Padding(4) };
            buttons.Controls.AddRange(new Control[] { cancel, ok, global });

            Controls.Add(table);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new Size(460, Math.Max(120, 60 + keys.Length * 28));
        }

        /// <summary>A predefined set is shown in words ("Use Oracle Optimization Hints") and kept by its stored name.</summary>
        private static bool IsSet(TParaBase.ParameterKey aKey)
        {
            return aKey == TParaBase.ParameterKey.Optimize_Intelligence_Set || aKey == TParaBase.ParameterKey.Baseline_Intelligence_Set;
        }

        /// <summary>Keeps, as the session's own, each value that differs from the global one; a value equal to it is dropped.</summary>
        private void TakeValues()
        {
            Dictionary<TParaBase.ParameterKey, string> result = new Dictionary<TParaBase.ParameterKey, string>(FSessionParams);
            foreach (KeyValuePair<TParaBase.ParameterKey, TextBox> pair in FEditors)
            {
                string value = IsSet(pair.Key) ? pair.Value.Text.Replace(" ", string.Empty) : pair.Value.Text.Trim();
                if (string.Equals(value, GlobalValue(pair.Key), StringComparison.Ordinal))
                    result.Remove(pair.Key);
                else
                    result[pair.Key] = value;
            }
            DictRedirectedParams = result;
        }
    }
}
