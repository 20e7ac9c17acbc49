using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>The best practices settings of the tuning lab. Use Instance.</summary>
    public sealed partial class TParaPrac
    {
        public static readonly TParaPrac Instance = new TParaPrac();

        private readonly TParaBase.ChkProp FShowBestPractice;

        private TParaPrac()
        {
            bool show;
            string stored = TConnectionManager.GetParameterValue(TParaBase.ParameterKey.Show_Best_Practice, "true");
            if (!TOracleCommon.VagueParseBool(stored, out show, true)) show = true;
            FShowBestPractice = new TParaBase.ChkProp(show);
        }

        /// <summary>Whether a rewrite session shows its best practices page (on unless the user turned it off).</summary>
        public TParaBase.ChkProp ShowBestPractice
        {
            get { return FShowBestPractice; }
        }

        /// <summary>Stores the current choices in the parameter store.</summary>
        public void Save()
        {
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Show_Best_Practice, FShowBestPractice.Value ? "true" : "false");
        }
    }
}
