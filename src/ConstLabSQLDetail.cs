/*
 * Names XML layout files for a SQL detail view in plain, _SGA, _PlanExplorer and _Baseline
 * variants, plus trace texts, an option name and a format string for grid actions.
 */
namespace Quest.Tuning.Oracle.Queue
{
	/// <summary>
	/// Summary description for ConstLabSQLDetail.
	/// </summary>
	public static class ConstLabSQLDetail
	{
		public const string UcSQLLabSQLDetailsSaveSQLDetailsData = @"ucSQLLabSQLDetails - SaveSQLDetailsData()";
		public const string QueueTuningSQLDetailPlan_SGAXml = @"QueueTuningSQLDetailPlan_SGA.xml";
		public const string QueueTuningSQLDetailPlanXml = @"QueueTuningSQLDetailPlan.xml";
		public const string QueueTuningSQLDetailDockXml = @"QueueTuningSQLDetailDock.xml";
		public const string QueueTuningSQLDetailDock_BaselineXml = @"QueueTuningSQLDetailDock_Baseline.xml";
		public const string QueueTuningSQLDetailGridExaDataXml = @"QueueTuningSQLDetailGridExaData.xml";
		public const string QueueTuningSQLDetailGridExaData_PlanExplorerXml = @"QueueTuningSQLDetailGridExaData_PlanExplorer.xml";
		public const string QueueTuningSQLDetailGridXml = @"QueueTuningSQLDetailGrid.xml";
		public const string QueueTuningSQLDetailGrid_PlanExplorerXml = @"QueueTuningSQLDetailGrid_PlanExplorer.xml";
		public const string QueueTuningSQLDetailSubBarXml = @"QueueTuningSQLDetailSubBar.xml";
		public const string QueueTuningSQLDetailMainBarXml = @"QueueTuningSQLDetailMainBar.xml";
		public const string QueueTuningSQLDetailMainBar_BaselineXml = @"QueueTuningSQLDetailMainBar_Baseline.xml";
		public const string DoReturn_SQLUpdated = @"Do Return_SQLUpdated";
		public const string DoReturn_IsSQLModifiedUpdated = @"Do Return_IsSQLModifiedUpdated";
		public const string DoReturn_SessionUpdated = @"Do Return_SessionUpdated";
		/// <summary>
		/// Same text as bool.FalseString, so it equals false.ToString(); an ordinal comparison
		/// against 'false' in lower case does not match.
		/// </summary>
		public const string False = "False";
		public const string TraceLogAccessMethod = "Trace Log Access Method";
		public const string CancelWhenExceed = "CancelWhenExceed";
		/// <summary>
		/// Format string with three slots, {0} action, {1} scope, {2} argument, filled in order by
		/// string.Format; passing fewer than three arguments makes string.Format throw
		/// FormatException.
		/// </summary>
		public const string Action_OnGridAction = @"Action_OnGrid: Action({0}), Scope({1}), aArg({2})";
		public const string DoReturn_BindVarUpdated = @"Do Return_BindVarUpdated";
		/// <summary>
		/// Plan Explorer layout names sit apart from the others but follow the same base name plus
		/// suffix pattern.
		/// </summary>
		public const string QueueTuningSQLDetailMainBar_PlanExplorerXml = @"QueueTuningSQLDetailMainBar_PlanExplorer.xml";
		public const string QueueTuningSQLDetailDock_PlanExplorerXml = @"QueueTuningSQLDetailDock_PlanExplorer.xml";
	}
}
