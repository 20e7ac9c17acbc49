/*
 * Holds a trace text, a key prefix, an error message, a format string and a key name for a session
 * tab.
 */
namespace Quest.Tuning.Oracle.Queue
{
	public static class ConstLabSessionTabMidUI
	{
		public const string DoReturn_Lab_GetLabList_Update = @"Do Return_Lab_GetLabList_Update";
		public const string ConnectionProfile_ = @"ConnectionProfile_";
		public const string TuningSessionsCannotBeRetrieved = "Tuning Sessions cannot be retrieved";
		/// <summary>
		/// {0} takes the action through string.Format.
		/// </summary>
		public const string ExecuteInUIUcSQLLabSessionTabMidUIAction = @"ExecuteInUI - ucSQLLabSessionTabMidUI : Action[{0}]";
		public const string OpenSession_HardKey = "OpenSession_HardKey";
	}
}
