/*
 * Holds trace and log texts, XML layout file names and two page IDs for a job view. Trace texts
 * come in pairs that mark the start and end of a step ('Do ...' and 'End Do ...') or the taking
 * and releasing of a lock ('LOCK - ...' and 'UNLOCK - ...'). The step names they carry are plain
 * text and nothing ties them to real methods, so renaming a method leaves these strings as they
 * are.
 */
namespace Quest.Tuning.Oracle.Queue
{
	public static class ConstJobMidUI
	{
		/// <summary>
		/// ParsingUser and the SchemaName field names repeat with identical values in other
		/// constant classes; each copy is separate, so changing one leaves the rest unchanged.
		/// </summary>
		public const string SchemaName_Value = "SchemaName_Value";
		public const string SchemaName_Display = "SchemaName_Display";
		public const string TblParsingSchema = @"tblParsingSchema";
		public const string ParsingUser = "ParsingUser";
		public const string AddTimestamp = @"Add timestamp : ";
		/// <summary>
		/// Ends in ': ' so whatever is appended reads after the colon and a space.
		/// </summary>
		public const string UnhandleCaseInExecuteInUIFromUserControlTQueueControllerActions = @"Unhandle case in ExecuteInUIFromUserControl - TQueueControllerActions: ";
		public const string UnhandleCaseInExecuteInUIFromUserControlTQueueUItoUIActions = @"Unhandle case in ExecuteInUIFromUserControl - TQueueUItoUIActions: ";
		/// <summary>
		/// This release message and the Return_ScanSQLListAdd one start with five asterisks; the
		/// lock messages and the IsCurrIDs release do not.
		/// </summary>
		public const string UNLOCKExecuteInUIFromUserControl = @"*****UNLOCK - ExecuteInUIFromUserControl";
		public const string LOCKExecuteInUIFromUserControl = @"LOCK - ExecuteInUIFromUserControl";
		public const string EndDoReturn_ScanSQLListUpdate = @"End Do Return_ScanSQLListUpdate";
		public const string DoReturn_ScanSQLListUpdate = @"Do Return_ScanSQLListUpdate";
		public const string DoReturn_OptSQLUpdate = @"Do Return_OptSQLUpdate";
		public const string DoReturn_ScanSQLListUpdateComplete = @"Do Return_ScanSQLListUpdateComplete";
		public const string DoReturn_CompleteUpdateSQLParsingSchema = @"Do Return_CompleteUpdateSQLParsingSchema";
		public const string DoReturn_UpdateSQLParsingSchema = @"Do Return_UpdateSQLParsingSchema";
		public const string RemoveTimestamp = @"Remove timestamp : ";
		public const string UNLOCKReturn_ScanSQLListAdd = @"*****UNLOCK - Return_ScanSQLListAdd";
		public const string GetTimestamp = @"Get timestamp : ";
		public const string DoReturn_ScanSQLListAdd = @"Do Return_ScanSQLListAdd";
		public const string DoReturn_OptSQLForReturnJobComplete = @"Do return_OptSQLForReturnJobComplete";
		public const string EndDoDataSet_AddScannedSQLs = @"End Do DataSet_AddScannedSQLs";
		public const string DoDataSet_AddScannedSQLs = @"Do DataSet_AddScannedSQLs";
		public const string EndDoDataSet_RefreshScannedSQL = @"End Do DataSet_RefreshScannedSQL";
		public const string DoDataSet_RefreshScannedSQL = @"Do DataSet_RefreshScannedSQL";
		public const string EndDoDataSet_UpdateScannedSQLs = @"End Do DataSet_UpdateScannedSQLs";
		public const string DoDataSet_UpdateScannedSQLs = @"Do DataSet_UpdateScannedSQLs";
		public const string EndDoDataSet_UpdateJob = @"End Do DataSet_UpdateJob";
		public const string DoDataSet_UpdateJob = @"Do DataSet_UpdateJob";
		public const string QueueJobSQLPlanBestXml = @"QueueJobSQLPlanBest.xml";
		public const string QueueJobSQLPlanOriXml = @"QueueJobSQLPlanOri.xml";
		public const string QueueJobSQLGridXml = @"QueueJobSQLGrid.xml";
		public const string QueueJobSQLBarXml = @"QueueJobSQLBar.xml";
		public const string QueueJobMidLayoutXml = @"QueueJobMidLayout.xml";
		public const string UNLOCKIsCurrIDs = @"UNLOCK - IsCurrIDs";
		public const string LOCKIsCurrIDs = @"LOCK - IsCurrIDs";
		/// <summary>
		/// Page IDs are short single words, distinct from the plan layout file names above.
		/// </summary>
		public const string QueueOriginalPlanPageID = @"Original";
		public const string QueueBestPlanPageID = @"Best";

	}
}
