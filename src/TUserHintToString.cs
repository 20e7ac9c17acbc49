/*
 * Turns a user action hint into display text in two forms: a report form reading
 * rcQueueCommon_TempForReport and a display form reading rcQueueCommon, each with the same ten
 * cases. Hints without a case return empty.
 */
namespace Quest.Tuning.Oracle.Queue {
	/// <summary>
	/// Keep this case list in step with TUserHint_ToString; for each hint, both read the member of
	/// the same name from their own string class.
	/// </summary>
	public static class TUserHint_ToString_TempForReport {
		public static string Text(TUserActionHint aUA) {
			string RS = string.Empty;
			switch (aUA) {
				// Several string member names differ from the hint names. For example,
				// SQLWaitForUserReview reads TUserHint_WorkingSQLsWaiting and NoBetterAltFound
				// reads TUserHint_NoImproveFound, so search by the member name when editing text.
				case TUserActionHint.SQLWaitForUserReview: RS = rcQueueCommon_TempForReport.TUserHint_WorkingSQLsWaiting; break;
				case TUserActionHint.NoSQLFound: RS = rcQueueCommon_TempForReport.TUserHint_NoSQLFound; break;
				case TUserActionHint.NoBetterAltFound: RS = rcQueueCommon_TempForReport.TUserHint_NoImproveFound; break;
				case TUserActionHint.SQLNotSatisifiedOpt: RS = rcQueueCommon_TempForReport.TUserHint_SQLNotSatisfyOptCriteria; break;
				case TUserActionHint.NoAltGenerated: RS = rcQueueCommon_TempForReport.TUserHint_NoAltGen; break;
				case TUserActionHint.AltNotSatisifiedExec: RS = rcQueueCommon_TempForReport.TUserHint_NoAltSatisfiedEXECriteria; break;
				case TUserActionHint.NoAltWithBetterExecTime: RS = rcQueueCommon_TempForReport.TUserHint_NoAltwithBetterEXETime; break;
				case TUserActionHint.UserMarkedNoOptNeeded: RS = rcQueueCommon_TempForReport.TUserHint_UserMarkNoActionNeeded; break;
				case TUserActionHint.NoOptNeedForAnySQL: RS = rcQueueCommon_TempForReport.TUserHint_NoOptNeedForAnySQL; break;
				case TUserActionHint.InvSQLNoOptimized: RS = rcQueueCommon_TempForReport.TUserHint_InvSQLNoOptimized; break;
			}
			return RS;
			}
	}

	/// <summary>
	/// Display form; returns empty for any hint outside the ten listed.
	/// </summary>
	public static class TUserHint_ToString {
		public static string Text(TUserActionHint aUA) {
			string RS = string.Empty;
			switch (aUA) {
				case TUserActionHint.SQLWaitForUserReview : RS = rcQueueCommon.TUserHint_WorkingSQLsWaiting; break;
				case TUserActionHint.NoSQLFound           : RS = rcQueueCommon.TUserHint_NoSQLFound; break;
				case TUserActionHint.NoBetterAltFound     : RS = rcQueueCommon.TUserHint_NoImproveFound; break;
				case TUserActionHint.SQLNotSatisifiedOpt  : RS = rcQueueCommon.TUserHint_SQLNotSatisfyOptCriteria; break;
				case TUserActionHint.NoAltGenerated       : RS = rcQueueCommon.TUserHint_NoAltGen; break;
				case TUserActionHint.AltNotSatisifiedExec : RS = rcQueueCommon.TUserHint_NoAltSatisfiedEXECriteria; break;
				case TUserActionHint.NoAltWithBetterExecTime: RS = rcQueueCommon.TUserHint_NoAltwithBetterEXETime; break;
				case TUserActionHint.UserMarkedNoOptNeeded: RS = rcQueueCommon.TUserHint_UserMarkNoActionNeeded; break;
				case TUserActionHint.NoOptNeedForAnySQL: RS = rcQueueCommon.TUserHint_NoOptNeedForAnySQL; break;
				case TUserActionHint.InvSQLNoOptimized: RS = rcQueueCommon.TUserHint_InvSQLNoOptimized; break;
			}
			return RS;
		}
	}
}
