using System.Collections.Generic;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>This part: the index's key name and the script of one index, for the index generation dialog.</summary>
    public partial class TIndexObject
    {
        /// <summary>
        /// The name that tells an index apart across the scenarios of a session: schema and index
        /// name, each in double quotes, joined by a dot ("SCOTT"."IX_EMP"); the quoted name alone
        /// when the index has no schema.
        /// </summary>
        public static string ConstructIdxName(TIndexObject aIndex)
        {
            if (aIndex == null) return string.Empty;
            string name = "\"" + (aIndex.Name ?? string.Empty) + "\"";
            return string.IsNullOrEmpty(aIndex.Schema) ? name : "\"" + aIndex.Schema + "\"." + name;
        }

        /// <summary>The CREATE INDEX statement of one index (see the overload for a list of indexes).</summary>
        public static string ConstructIndexCreationScript(TIndexObject aIndex, bool aWithDrop, bool aWithTerminator, List<TIndexReference> aReferences)
        {
            if (aIndex == null) return string.Empty;
            return ConstructIndexCreationScript(new TIndexObject[] { aIndex }, aWithDrop, aWithTerminator, aReferences);
        }
    }
}
