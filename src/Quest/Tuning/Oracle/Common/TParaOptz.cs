using System.Globalization;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// The intelligence settings of optimization (SQL rewrite) and of plan control (baselines):
    /// a predefined set of hints at a level 1..5, or "Custom" with the user's own quota. Use
    /// Instance; the values are read from and written to the parameter store.
    /// </summary>
    public sealed partial class TParaOptz
    {
        public const string C_Custom = "Custom";
        public const string C_Predefined = "Predefined";

        public static readonly TParaOptz Instance = new TParaOptz();

        private TParaOptz()
        {
        }

        /// <summary>"Custom" for the user's own optimization quota, otherwise "Predefined".</summary>
        public string CustomOptzInt
        {
            get { return TConnectionManager.GetParameterValue(TParaBase.ParameterKey.Optimize_Intelligence_Type, C_Predefined); }
            set { TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Optimize_Intelligence_Type, value); }
        }

        /// <summary>The predefined set of hints optimization uses (e.g. UseOracleOptimizationHints).</summary>
        public string OptzSetName
        {
            get { return TConnectionManager.GetParameterValue(TParaBase.ParameterKey.Optimize_Intelligence_Set, "UseOracleOptimizationHints"); }
            set { TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Optimize_Intelligence_Set, value); }
        }

        /// <summary>The predefined level of optimization, 1 to 5.</summary>
        public int OptzIntLevel
        {
            get { return Level(TParaBase.ParameterKey.Optimize_Intelligence_Level); }
            set { TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Optimize_Intelligence_Level, value.ToString(CultureInfo.InvariantCulture)); }
        }

        public string OptzIntLevelName
        {
            get { return LevelName(OptzIntLevel); }
        }

        /// <summary>The total quota of alternatives of custom optimization.</summary>
        public int OptzTotalQuota
        {
            get { return Number(TParaBase.ParameterKey.Optimize_Custom_Total_Quota, 5000); }
            set { TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Optimize_Custom_Total_Quota, value.ToString(CultureInfo.InvariantCulture)); }
        }

        /// <summary>How many hints custom optimization uses.</summary>
        public int OptzNumberOfHints
        {
            get { return Number(TParaBase.ParameterKey.Optimize_Custom_Number_of_Hints, 0); }
            set { TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Optimize_Custom_Number_of_Hints, value.ToString(CultureInfo.InvariantCulture)); }
        }

        /// <summary>"Custom" for the user's own plan control quota, otherwise "Predefined".</summary>
        public string CustomBaselineInt
        {
            get { return TConnectionManager.GetParameterValue(TParaBase.ParameterKey.Baseline_Intelligence_Type, C_Predefined); }
            set { TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Baseline_Intelligence_Type, value); }
        }

        public string BaselineSetName
        {
            get { return TConnectionManager.GetParameterValue(TParaBase.ParameterKey.Baseline_Intelligence_Set, "UseOracleOptimizationHints"); }
            set { TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Baseline_Intelligence_Set, value); }
        }

        public int BaselineIntLevel
        {
            get { return Level(TParaBase.ParameterKey.Baseline_Intelligence_Level); }
            set { TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Baseline_Intelligence_Level, value.ToString(CultureInfo.InvariantCulture)); }
        }

        public string BaselineIntLevelName
        {
            get { return LevelName(BaselineIntLevel); }
        }

        /// <summary>The extended total quota of custom plan control (30,000 at least).</summary>
        public int BaselineTotalQuota
        {
            get { return System.Math.Max(30000, Number(TParaBase.ParameterKey.Baseline_Total_Quota, 30000)); }
            set { TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Baseline_Total_Quota, value.ToString(CultureInfo.InvariantCulture)); }
        }

        private static int Number(TParaBase.ParameterKey aKey, int aDefault)
        {
            int value;
            string stored = TConnectionManager.GetParameterValue(aKey, null);
            return stored != null && int.TryParse(stored, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : aDefault;
        }

        /// <summary>A stored level, kept within 1..5 (3 when never stored).</summary>
        private static int Level(TParaBase.ParameterKey aKey)
        {
            int level = Number(aKey, 3);
            return level < 1 ? 1 : (level > 5 ? 5 : level);
        }

        private static string LevelName(int aLevel)
        {
            return "Level " + aLevel.ToString(CultureInfo.InvariantCulture);
        }
    }
}
