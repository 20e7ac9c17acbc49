/*
 * Names user controls, field keys, status and log texts, and an Oracle statistics statement
 * template for a main lab view.
 */
namespace Quest.Tuning.Oracle.Queue
{
    public static class ConstLabMainMidUI
    {
        public const string UcSQLLabDeployPage1 = "ucSQLLabDeployPage1";
        public const string UcSQLLabBP = "ucSQLLabBP";
        public const string UcResolution = "ucResolution";
        public const string UcCompareScenario = "ucCompareScenario";
        public const string UcSQLDetails = "ucSQLDetails";
        public const string Bounds = @"Bounds";
        public const string ParsingUser = "ParsingUser";
        public const string ParsingUser_Display = "ParsingUser_Display";
        public const string ExecuteInUIFromUserControlSQLLabMainMidUIExceptionCaughtAndDisplayedAsError = @"ExecuteInUIFromUserControl - SQLLabMainMidUI - Exception caught and displayed as error:";
        /// <summary>
        /// {0} is a composite-format slot that string.Format fills with the action.
        /// </summary>
        public const string ExecuteInUISQLLabMainMidUIAction = @"ExecuteInUI - SQLLabMainMidUI : Action[{0}]";
        public const string Completed = "Completed";
        public const string BMFIsOlderThan57 = "BMF is older than 5.7";
        public const string BMFIsNewerThan57 = "BMF is newer than 5.7";
        /// <summary>
        /// Verbatim strings: each holds a backslash plus a letter, two characters, not a carriage
        /// return or line feed.
        /// </summary>
        public const string FormatStr_Return = @"\r";
        public const string FormatStr_Newline = @"\n";
        /// <summary>
        /// A regular string, so the leading \n\n are two real line feeds; the quoted C_SCHEMANAME
        /// and C_INDEXNAME tokens match the values in ConstIndexGeneration.
        /// </summary>
        public const string BEGINSYSDBMS_STATSGenerate_StatsC_SCHEMANAMEC_INDEXNAME0END = "\n\nBEGIN SYS.DBMS_STATS.Generate_Stats('C_SCHEMANAME', 'C_INDEXNAME', 0); END;";
    }
}
