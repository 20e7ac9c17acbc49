using System.Globalization;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// The intelligence setting of index generation: a predefined level 1..5, or "Custom" for the
    /// user's own choice. Use Instance; the values are read from and written to the parameter store.
    /// </summary>
    public sealed partial class TParaIdex
    {
        public static readonly TParaIdex Instance = new TParaIdex();

        private TParaIdex()
        {
        }

        /// <summary>"Custom" for the user's own index generation settings, otherwise "Predefined".</summary>
        public string CustomIndexInt
        {
            get { return TConnectionManager.GetParameterValue(TParaBase.ParameterKey.Index_Intelligence_Type, TParaOptz.C_Predefined); }
            set { TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Index_Intelligence_Type, value); }
        }

        /// <summary>The predefined level of index generation, 1 to 5 (3 when never set).</summary>
        public int IndexIntLevel
        {
            get
            {
                int level;
                string stored = TConnectionManager.GetParameterValue(TParaBase.ParameterKey.Index_Intelligence_Level, "3");
                if (!int.TryParse(stored, NumberStyles.Integer, CultureInfo.InvariantCulture, out level)) level = 3;
                return level < 1 ? 1 : (level > 5 ? 5 : level);
            }
            set { TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Index_Intelligence_Level, value.ToString(CultureInfo.InvariantCulture)); }
        }

        /// <summary>How many index sets custom index generation makes at most (10 when never set).</summary>
        public int IndexSetQuota
        {
            get { return Number(TParaBase.ParameterKey.Index_Custom_Set_Quota, 10); }
            set { TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Index_Custom_Set_Quota, value.ToString(CultureInfo.InvariantCulture)); }
        }

        /// <summary>How many indexes custom index generation considers at most (50 when never set).</summary>
        public int IndexQuota
        {
            get { return Number(TParaBase.ParameterKey.Index_Custom_Quota, 50); }
            set { TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Index_Custom_Quota, value.ToString(CultureInfo.InvariantCulture)); }
        }

        private static int Number(TParaBase.ParameterKey aKey, int aDefault)
        {
            int n;
            string stored = TConnectionManager.GetParameterValue(aKey, null);
            return int.TryParse(stored, NumberStyles.Integer, CultureInfo.InvariantCulture, out n) && n >= 0 ? n : aDefault;
        }
    }
}
