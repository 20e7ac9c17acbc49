using System.Collections.Generic;
using System.Drawing;
using System.Resources;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Helpers shared by the Oracle modules. This part: the names saved layouts are kept under,
    /// the default layouts, and what the lab's grids share (bind variable data types, cell text
    /// drawing).
    /// </summary>
    public static partial class TOracleCommon
    {
        /// <summary>The module a saved layout belongs to (the first part of its file name).</summary>
        public enum Layouts
        {
            None = 0,
            Queue,
            QueueModule,
            BatchOptimize,
            Lab,
            Task_Detail,
            RATLayout,
            TLayouts_ucSQLQueue_BindVariable,
            __QUEUE_CONSOLE,
        }

        /// <summary>The part of a module a saved layout belongs to (the second part of its file name).</summary>
        public enum TLayoutsSubName
        {
            None = 0,
            Default,
            ChooseConnection,
            GroupList,
            SQLTuning,
            SchemaAnalysis,
            Task_Detail_SQLText,
            TuningLab,
        }

        private static readonly ResourceManager FLayoutsRM =
            new ResourceManager("Quest.Tuning.Oracle.Common.rsLayouts", typeof(TOracleCommon).Assembly);

        /// <summary>
        /// The default layouts of the Oracle modules' docks, bars and grids, by layout file name.
        /// A layout the resources do not hold is left as the control lays itself out
        /// (SaveLoadLayout treats a missing resource so).
        /// </summary>
        public static ResourceManager rsLayoutsRM
        {
            get { return FLayoutsRM; }
        }

        /// <summary>The bind variable data types the database offers, once the lab has fetched them; null before.</summary>
        public static List<string> BindVarDataTypes { get; set; }

        private static readonly StringFormat FCustomDrawCellDrawStringFormat = CreateCellStringFormat();

        /// <summary>How text drawn over a grid cell is placed: centred both ways, on one line, cut with an ellipsis.</summary>
        public static StringFormat CustomDrawCellDrawStringFormat
        {
            get { return FCustomDrawCellDrawStringFormat; }
        }

        private static StringFormat CreateCellStringFormat()
        {
            StringFormat f = new StringFormat(StringFormatFlags.NoWrap);
            f.Alignment = StringAlignment.Center;
            f.LineAlignment = StringAlignment.Center;
            f.Trimming = StringTrimming.EllipsisCharacter;
            return f;
        }
    }
}
