using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// The bind variables of a custom test run and the value sets (bind sets) the alternatives
    /// are run with, as the engine keeps them (CTRXML reads and writes them).
    /// </summary>
    public partial class CTRBindVarSets
    {
        public List<CTRBindVar> BindVars { get; set; }
        public BindingList<CTRBindSet> BindSets { get; set; }
        /// <summary>The last bind set ID the engine handed out.</summary>
        public int LastSerial { get; set; }
        /// <summary>The engine's Scenarios node, kept to be written back as it was read.</summary>
        public string EngineScenariosNode { get; set; }
        /// <summary>For each scenario ID, for each bind variable ID, the scenario's own bind it stands for.</summary>
        public Dictionary<int, Dictionary<int, string>> Usage { get; set; }

        public CTRBindVarSets()
        {
            BindVars = new List<CTRBindVar>();
            BindSets = new BindingList<CTRBindSet>();
            EngineScenariosNode = string.Empty;
            Usage = new Dictionary<int, Dictionary<int, string>>();
        }

        /// <summary>The bind set with the ID; null when there is none.</summary>
        public CTRBindSet GetBindSet(int aBindSetID)
        {
            if (BindSets == null) return null;
            foreach (CTRBindSet bs in BindSets)
            {
                if (bs.ID == aBindSetID) return bs;
            }
            return null;
        }

        /// <summary>
        /// The values of a bind set that a scenario uses, comma separated, NULL for an empty value;
        /// a scenario the usage does not list uses every bind variable. An unknown bind set gives "".
        /// </summary>
        public string GetBindValueDisplayString(int aScenarioID, int aBindSetID)
        {
            CTRBindSet bs = GetBindSet(aBindSetID);
            if (bs == null || BindVars == null) return string.Empty;
            Dictionary<int, string> used = null;
            if (Usage != null) Usage.TryGetValue(aScenarioID, out used);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < BindVars.Count && i < bs.Values.Count; i++)
            {
                if (used != null && !used.ContainsKey(BindVars[i].ID)) continue;
                if (sb.Length > 0) sb.Append(", ");
                string v = bs.Values[i];
                sb.Append(string.IsNullOrEmpty(v) ? "NULL" : v);
            }
            return sb.ToString();
        }

        /// <summary>The names of the bind sets with the IDs, comma separated, in the order given; unknown IDs are left out.</summary>
        public string BindSetIDsToNameList(IEnumerable<int> aBindSetIDs)
        {
            StringBuilder sb = new StringBuilder();
            if (aBindSetIDs == null) return string.Empty;
            foreach (int id in aBindSetIDs)
            {
                CTRBindSet bs = GetBindSet(id);
                if (bs == null) continue;
                if (sb.Length > 0) sb.Append(", ");
                sb.Append(bs.Name);
            }
            return sb.ToString();
        }
    }
}
