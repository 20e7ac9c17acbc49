using System.Collections.Generic;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// One set of bind values of a custom test run: its ID and name, one value per bind variable
    /// (in the order of CTRBindVarSets.BindVars; null or empty for NULL), the engine's flag
    /// (-1 marks a set the engine found invalid), whether the user changed it, and the engine's
    /// hash of its values.
    /// </summary>
    public partial class CTRBindSet
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public int Flag { get; set; }
        public bool Modified { get; set; }
        public string EngineHash { get; set; }
        public List<string> Values { get; set; }

        public CTRBindSet()
        {
            ID = -1;
            Name = string.Empty;
            EngineHash = string.Empty;
            Values = new List<string>();
        }
    }
}
