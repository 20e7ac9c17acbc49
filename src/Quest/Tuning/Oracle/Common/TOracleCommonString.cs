using System;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>Text forms of Oracle values.</summary>
    public static partial class TOracleCommonString
    {
        /// <summary>
        /// The statement type the engine names (SELECT, INSERT, UPDATE, DELETE, MERGE, or the
        /// member name, any case); other text is ssOther, no text stUnknown.
        /// </summary>
        public static TSQLStatementType StringToSQLStatementType(string aText)
        {
            if (string.IsNullOrWhiteSpace(aText)) return TSQLStatementType.stUnknown;
            switch (aText.Trim().ToUpperInvariant())
            {
                case "SELECT": case "SSSELECT": return TSQLStatementType.ssSelect;
                case "INSERT": case "SSINSERT": return TSQLStatementType.ssInsert;
                case "UPDATE": case "SSUPDATE": return TSQLStatementType.ssUpdate;
                case "DELETE": case "SSDELETE": return TSQLStatementType.ssDelete;
                case "MERGE": case "SSMERGE": return TSQLStatementType.ssMerge;
                case "STUNKNOWN": case "UNKNOWN": return TSQLStatementType.stUnknown;
                default: return TSQLStatementType.ssOther;
            }
        }

        /// <summary>The statement type as shown in lists: its SQL keyword, "Other" or nothing.</summary>
        public static string ToDisplayText(TSQLStatementType aType)
        {
            switch (aType)
            {
                case TSQLStatementType.ssSelect: return "SELECT";
                case TSQLStatementType.ssInsert: return "INSERT";
                case TSQLStatementType.ssUpdate: return "UPDATE";
                case TSQLStatementType.ssDelete: return "DELETE";
                case TSQLStatementType.ssMerge: return "MERGE";
                case TSQLStatementType.ssOther: return "Other";
                default: return string.Empty;
            }
        }
    }
}
