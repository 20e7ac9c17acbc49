/*
 * Holds the fixed strings for the SQL buffer wizard step: an XML file name, parsing-user field
 * names, and names of its controls and data objects.
 */
using System.Collections.Generic;

namespace Quest.Tuning.Oracle.Queue
{
    public static class ConstAddQueueJobWizardSQLBuffer
    {
        public const string SQLBufferXml = "SQLBuffer.xml";
        /// <summary>
        /// From here on, each constant's value is exactly its own identifier, so renaming one
        /// without its value breaks that match.
        /// </summary>
        public const string ParsingUser = "ParsingUser";
        /// <summary>
        /// Same as ParsingUser with a "_Display" suffix added.
        /// </summary>
        public const string ParsingUser_Display = "ParsingUser_Display";
        public const string ucAddQueueJobWizardSQLBuffer = "ucAddQueueJobWizardSQLBuffer";
        public const string panelControl1 = "panelControl1";
        public const string panelControl2 = "panelControl2";
        public const string tableLayoutPanel1 = "tableLayoutPanel1";
        public const string lblSchemaEXE = "lblSchemaEXE";
        public const string lblScanUsingParsingUser = "lblScanUsingParsingUser";
        public const string lkpParsingUserEXE = "lkpParsingUserEXE";
        public const string lblSelectSchema = "lblSelectSchema";
        public const string syeSQLBuffer = "syeSQLBuffer";
        public const string tblParsingUser = "tblParsingUser";
        public const string SQLBufferDataSet = "SQLBufferDataSet";
        public const string lkpParsingUser = "lkpParsingUser";
    }
}
