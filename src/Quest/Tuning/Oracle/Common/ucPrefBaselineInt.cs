using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// The preference page of the plan control (baseline) intelligence. This part: the names the
    /// lab shows for the chosen predefined set and level.
    /// </summary>
    public partial class ucPrefBaselineInt : UserControl
    {
        /// <summary>The display names of a predefined set (its stored name in words) and of the level chosen for plan control.</summary>
        public static void GetLocalizedBaselineInt(string aSetName, out string aSetLocalized, out string aLevelLocalized)
        {
            aSetLocalized = ucPrefOptzInt.NameToWords(aSetName);
            aLevelLocalized = TParaOptz.Instance.BaselineIntLevelName;
        }
    }
}
