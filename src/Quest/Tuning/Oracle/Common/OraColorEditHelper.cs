/*
 * Keeps the colour swatches of chart settings in step with colours stored in the user's parameter
 * settings. Setup records the swatch's designed colour, binds the panel to its keys in a weak
 * table, loads the stored colour and the dialog's custom colours into it, and then listens for
 * changes. A change saves both values and then runs the caller's callback. Reads fall back from
 * the stored value to the designed colour and then to a fixed default per key.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using DevExpress.XtraEditors;
using Quest.Tuning.Common.DevExpressCtrls;
using Quest.Tuning.Oracle.Queue;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Joins a chart's colour swatches to the user's settings: Setup shows the stored colour in a
    /// swatch (with its legend caption), and stores the colour the user picks there, then lets
    /// the chart redraw; LoadColorFromReg reads a stored colour back (the reports draw with it).
    /// A colour never stored is the one the swatch was designed with.
    /// </summary>
    public partial class OraColorEditHelper
    {
        /// <summary>
        /// One shared instance holds the designed colours and the panel bindings for every view
        /// that calls Setup.
        /// </summary>
        public static readonly OraColorEditHelper Instance = new OraColorEditHelper();

        /// <summary>
        /// The colour each key's swatch showed the first time it went through Setup, before any
        /// stored colour was loaded into it.
        /// </summary>
        private readonly Dictionary<TParaBase.ParameterKey, Color> FDesignColors = new Dictionary<TParaBase.ParameterKey, Color>();
        private readonly object FLock = new object();

        /// <summary>
        /// A weak table binds each panel to its keys and callback without keeping the panel alive;
        /// the entry goes away with the panel.
        /// </summary>
        private readonly System.Runtime.CompilerServices.ConditionalWeakTable<DevExpressColorEditPanel, TBinding> FBindings =
            new System.Runtime.CompilerServices.ConditionalWeakTable<DevExpressColorEditPanel, TBinding>();

        /// <summary>
        /// Shows the stored colour of <paramref name="aColorKey"/> in the swatch and the caption in
        /// its label; a colour the user picks is stored (with the dialog's own colours under
        /// <paramref name="aCustomColorsKey"/>) and <paramref name="aColorChanged"/> runs.
        /// </summary>
        public void Setup(DevExpressColorEditPanel aPanel, LabelControl aLabel, string aCaption, Action aColorChanged,
            TParaBase.ParameterKey aColorKey, TParaBase.ParameterKey aCustomColorsKey)
        {
            if (aPanel == null) return;
            if (aLabel != null) aLabel.Text = aCaption ?? string.Empty;
            lock (FLock)
                if (!FDesignColors.ContainsKey(aColorKey)) FDesignColors[aColorKey] = aPanel.Color;
            // The handler is detached while the stored values are loaded and re-attached at the
            // end, so repeated Setup calls leave exactly one subscription.
            aPanel.ColorChanged -= Panel_ColorChanged;
            lock (FLock)
            {
                // ConditionalWeakTable.Add throws when the key is already present, so the old
                // binding is removed first to let Setup rebind a panel.
                FBindings.Remove(aPanel);
                FBindings.Add(aPanel, new TBinding { ColorKey = aColorKey, CustomColorsKey = aCustomColorsKey, ColorChanged = aColorChanged });
            }
            aPanel.Color = Color.FromArgb(LoadColorFromReg(aColorKey));
            aPanel.CustomColors = LoadCustomColors(aCustomColorsKey);
            aPanel.ColorChanged += Panel_ColorChanged;
        }

        /// <summary>
        /// The casts go by numeric value, so each OraPreferenceKeys value must equal the
        /// ParameterKey value it stands for.
        /// </summary>
        public void Setup(DevExpressColorEditPanel aPanel, LabelControl aLabel, string aCaption, Action aColorChanged,
            OraPreferenceKeys aColorKey, OraPreferenceKeys aCustomColorsKey)
        {
            Setup(aPanel, aLabel, aCaption, aColorChanged, (TParaBase.ParameterKey)(int)aColorKey, (TParaBase.ParameterKey)(int)aCustomColorsKey);
        }

        /// <summary>The stored colour (ARGB) of the setting; the designed one when never stored.</summary>
        public int LoadColorFromReg(TParaBase.ParameterKey aKey)
        {
            // The null default tells a never-stored setting apart from a stored one.
            string stored = TParaBase.GetKeyStringValue(TParaBase.regHKCUParameter, TParaBase.StoredName(aKey), null);
            int argb;
            // A stored "-4144960" parses to the ARGB of Color.Silver (0xFFC0C0C0); text that does
            // not parse is treated as never stored.
            if (stored != null && int.TryParse(stored, NumberStyles.Integer, CultureInfo.InvariantCulture, out argb)) return argb;
            lock (FLock)
            {
                Color c;
                if (FDesignColors.TryGetValue(aKey, out c)) return c.ToArgb();
            }
            // Reached only for a key no swatch has been set up with yet.
            return DefaultColor(aKey).ToArgb();
        }

        public int LoadColorFromReg(ParameterKeyEx aKey)
        {
            return LoadColorFromReg((TParaBase.ParameterKey)(int)aKey);
        }

        public int LoadColorFromReg(QueueParameterKey aKey)
        {
            return LoadColorFromReg((TParaBase.ParameterKey)(int)aKey);
        }

        /// <summary>Stores the colour of the setting.</summary>
        public void SaveColorToReg(TParaBase.ParameterKey aKey, Color aColor)
        {
            // The ARGB is stored as signed decimal with the invariant culture, so LoadColorFromReg
            // parses the same text back on any culture.
            TParaBase.SetKeyStringValue(TParaBase.regHKCUParameter, TParaBase.StoredName(aKey), aColor.ToArgb().ToString(CultureInfo.InvariantCulture));
        }

        private sealed class TBinding
        {
            public TParaBase.ParameterKey ColorKey;
            public TParaBase.ParameterKey CustomColorsKey;
            public Action ColorChanged;
        }

        private void Panel_ColorChanged(object sender, EventArgs e)
        {
            DevExpressColorEditPanel panel = sender as DevExpressColorEditPanel;
            TBinding binding = null;
            if (panel != null) lock (FLock) FBindings.TryGetValue(panel, out binding);
            if (binding == null) return;
            // The colour is saved before the callback runs, so a redraw that calls
            // LoadColorFromReg gets the new value.
            SaveColorToReg(binding.ColorKey, panel.Color);
            SaveCustomColors(binding.CustomColorsKey, panel.CustomColors);
            binding.ColorChanged?.Invoke();
        }

        /// <summary>
        /// Reads a comma-separated ARGB list; parts that do not parse are skipped, so "1, x, 3"
        /// gives [1, 3], and a list with no valid part gives null.
        /// </summary>
        private static int[] LoadCustomColors(TParaBase.ParameterKey aKey)
        {
            string stored = TParaBase.GetKeyStringValue(TParaBase.regHKCUParameter, TParaBase.StoredName(aKey), null);
            if (string.IsNullOrEmpty(stored)) return null;
            List<int> colors = new List<int>();
            foreach (string part in stored.Split(','))
            {
                int c;
                if (int.TryParse(part.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out c)) colors.Add(c);
            }
            return colors.Count == 0 ? null : colors.ToArray();
        }

        private static void SaveCustomColors(TParaBase.ParameterKey aKey, int[] aColors)
        {
            // A null list leaves the stored custom colours unchanged.
            if (aColors == null) return;
            string[] parts = Array.ConvertAll(aColors, c => c.ToString(CultureInfo.InvariantCulture));
            TParaBase.SetKeyStringValue(TParaBase.regHKCUParameter, TParaBase.StoredName(aKey), string.Join(",", parts));
        }

        /// <summary>The colour of a setting no view has shown yet (a report drawn before the view).</summary>
        private static Color DefaultColor(TParaBase.ParameterKey aKey)
        {
            switch (aKey)
            {
                case TParaBase.ParameterKey.QGChartOptimizedWithImpColor: return Color.FromArgb(155, 187, 89);
                case TParaBase.ParameterKey.QGChartOptimizedWithNoImpColor: return Color.FromArgb(247, 150, 70);
                case TParaBase.ParameterKey.QGChartNotOptimizedColor: return Color.Silver;
                case TParaBase.ParameterKey.QTChartOrgTableColor: return Color.FromArgb(192, 80, 77);
                case TParaBase.ParameterKey.QTChartTunedTableColor: return Color.FromArgb(155, 187, 89);
                case TParaBase.ParameterKey.QTChartNoImprovedTableColor: return Color.FromArgb(247, 150, 70);
                case TParaBase.ParameterKey.QTChartProblematicSQLColor: return Color.FromArgb(192, 80, 77);
                case TParaBase.ParameterKey.QTChartComplexSQLColor: return Color.FromArgb(247, 150, 70);
                case TParaBase.ParameterKey.QTChartSimpleSQLColor: return Color.FromArgb(155, 187, 89);
                case TParaBase.ParameterKey.QTChartInvalidSQLColor: return Color.Silver;
                case TParaBase.ParameterKey.CTRChartColorStat: return Color.FromArgb(79, 129, 189);
                case TParaBase.ParameterKey.CTRChartColorIncomplete: return Color.Silver;
                // Any key not listed above falls back to silver.
                default: return Color.Silver;
            }
        }
    }
}
