using System.Collections.Generic;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// What the index editor (ucVirtualIndex) of a lab session keeps while the user works in it:
    /// the table chosen, the columns picked for the new index, and the new index itself once the
    /// user asks to create it (the new-index command of the session sends it). A session holds one
    /// (TuningSession.SessionUIData) so that switching sessions keeps each one's work.
    /// </summary>
    public partial class TSessionUIData
    {
        public TSessionUIData()
        {
            SelectedTable = string.Empty;
            SelectedColumns = new List<string>();
            NewIndexName = string.Empty;
        }

        /// <summary>The table chosen ("SCHEMA.NAME").</summary>
        public string SelectedTable { get; set; }

        /// <summary>The columns picked for the new index, in index order.</summary>
        public List<string> SelectedColumns { get; set; }

        /// <summary>The name the user gave the new index; empty lets one be made up.</summary>
        public string NewIndexName { get; set; }

        /// <summary>The index the user asked to create; null when none is pending.</summary>
        public TIndexObject NewIndex { get; set; }
    }
}
