/*
 * Holds link IDs, an exception log prefix and uppercase plan field names for a baseline deploy
 * view.
 */
namespace Quest.Tuning.Oracle.Queue
{
	public static class ConstLabDeployBaseline
	{
		public const string LinkID_GoManagePlan = "LinkID_GoManagePlan";
		public const string LinkID_GetPlan = "LinkID_GetPlan";
		public const string Return_SQLHandleUpdateUcSQLLabDeployUIOracleExceptionCaught = @"Return_SQLHandleUpdate - ucSQLLabDeployUI - OracleException caught:";
		/// <summary>
		/// The uppercase words match column names of Oracle's DBA_SQL_PLAN_BASELINES view.
		/// </summary>
		public const string FIXED1 = "FIXED";
		public const string ACCEPTED1 = "ACCEPTED";
		public const string ENABLED1 = "ENABLED";
		public const string PLAN_NAME = "PLAN_NAME";
	}
}
