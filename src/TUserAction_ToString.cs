/*
 * Turns a user action value into display text in two parallel ways that share one case list and
 * differ only in their string source: one reads rcQueueCommon_TempForReport and the other reads
 * rcQueueCommon. Both are stateless switches starting from an empty string, so unlisted actions
 * give empty.
 */
namespace Quest.Tuning.Oracle.Queue {
	/// <summary>
	/// Report variant. A case added here needs the matching case in TUserAction_ToString below, or
	/// one method will return empty where the other gives text.
	/// </summary>
	public static class TUserAction_ToString_TempForReport {
		public static string Text(TUserAction aUA) {
			string RS = string.Empty;
			switch (aUA) {
				// Default falls through to None and shares its text.
				case TUserAction.Default           :
				case TUserAction.None              : RS = rcQueueCommon_TempForReport.TUserAction_None; break;
				case TUserAction.ComfirmScanning   : RS = rcQueueCommon_TempForReport.TUserAction_ComfirmScanning; break;
				case TUserAction.ConfirmExe        : RS = rcQueueCommon_TempForReport.TUserAction_ConfirmExe; break;
				case TUserAction.ConfirmExeAndInpBindVars   : RS = rcQueueCommon_TempForReport.TUserAction_ConfirmExeAndInpBindVars; break;
				case TUserAction.PreConfirmExe           : RS = rcQueueCommon_TempForReport.TUserAction_PreConfirmExe; break;
				case TUserAction.PreConfirmExeAndInpBindVars: RS = rcQueueCommon_TempForReport.TUserAction_PreConfirmExeAndInpBindVars; break;
				case TUserAction.InpBindVars       : RS = rcQueueCommon_TempForReport.TUserAction_InpBindVars; break;
				case TUserAction.InspectErrAndExeAgain: RS = rcQueueCommon_TempForReport.TUserAction_InspectErrAndExeAgain; break;
				case TUserAction.InspectErrAndOptAgain: RS = rcQueueCommon_TempForReport.TUserAction_InspectErrAndOptAgain; break;
				case TUserAction.InspectErrAndScanAgain: RS = rcQueueCommon_TempForReport.TUserAction_InspectErrAndScanAgain; break;
				case TUserAction.RestartExe        : RS = rcQueueCommon_TempForReport.TUserAction_RestartExe; break;
				case TUserAction.RestartOpt        : RS = rcQueueCommon_TempForReport.TUserAction_RestartOpt; break;
				case TUserAction.RestartScanning   : RS = rcQueueCommon_TempForReport.TUserAction_RestartScanning; break;
				case TUserAction.ReviewStatusInSQL : RS = rcQueueCommon_TempForReport.TUserAction_ReviewStatusInSQL; break;
				// uaHint is set to empty explicitly, which gives the same result as an unlisted
				// action, so a caller cannot tell the two apart from the returned text.
				case TUserAction.uaHint            : RS = string.Empty; break;

			}
			return RS;
		}
	}

	/// <summary>
	/// Display variant reading rcQueueCommon; its cases mirror the report variant above one for
	/// one.
	/// </summary>
	public static class TUserAction_ToString {
		public static string Text(TUserAction aUA) {
			string RS = string.Empty;
			switch (aUA) {
				case TUserAction.Default           :
				case TUserAction.None              : RS = rcQueueCommon.TUserAction_None; break;
				case TUserAction.ComfirmScanning   : RS = rcQueueCommon.TUserAction_ComfirmScanning; break;
				case TUserAction.ConfirmExe        : RS = rcQueueCommon.TUserAction_ConfirmExe; break;
				case TUserAction.ConfirmExeAndInpBindVars: RS = rcQueueCommon.TUserAction_ConfirmExeAndInpBindVars; break;
				case TUserAction.PreConfirmExe     : RS = rcQueueCommon.TUserAction_PreConfirmExe; break;
				case TUserAction.PreConfirmExeAndInpBindVars: RS = rcQueueCommon.TUserAction_PreConfirmExeAndInpBindVars; break;
				case TUserAction.InpBindVars       : RS = rcQueueCommon.TUserAction_InpBindVars; break;
				case TUserAction.InspectErrAndExeAgain: RS = rcQueueCommon.TUserAction_InspectErrAndExeAgain; break;
				case TUserAction.InspectErrAndOptAgain: RS = rcQueueCommon.TUserAction_InspectErrAndOptAgain; break;
				case TUserAction.InspectErrAndScanAgain: RS = rcQueueCommon.TUserAction_InspectErrAndScanAgain; break;
				case TUserAction.RestartExe        : RS = rcQueueCommon.TUserAction_RestartExe; break;
				case TUserAction.RestartOpt        : RS = rcQueueCommon.TUserAction_RestartOpt; break;
				case TUserAction.RestartScanning   : RS = rcQueueCommon.TUserAction_RestartScanning; break;
				case TUserAction.ReviewStatusInSQL : RS = rcQueueCommon.TUserAction_ReviewStatusInSQL; break;
				// As in the report variant, uaHint yields empty text.
				case TUserAction.uaHint            : RS = string.Empty; break;

			}
			return RS;
		}
	}
}
