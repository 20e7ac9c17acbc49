/*
 * Turns a queue status value into text for display. Text gives a short label for most statuses,
 * and three explanation lookups give longer text for the group, job and SQL levels, each covering
 * only its own subset of statuses. All four are stateless static switches over TOptQStatus that
 * read string members of rcQueueCommon. Each starts from an empty string, so a status without a
 * case comes back empty instead of throwing. The methods never call one another and need no call
 * order.
 */
namespace Quest.Tuning.Oracle.Queue {

	/// <summary>
	/// Holds no fields; each method is a lookup whose result depends only on its argument and on
	/// what rcQueueCommon returns.
	/// </summary>
	public static class TOptQStatus_ToString {
		/// <summary>
		/// Returns the short label for a status. The switch has no default branch, so a value
		/// without a case, such as an integer cast to TOptQStatus that names no member, leaves RS
		/// at its empty start value. For example, Text(TOptQStatus.Optimizing) returns
		/// rcQueueCommon.TOptQStatus_Optimizing, while the same value passed to GetExplanation_Job
		/// returns empty.
		/// </summary>
		public static string Text(TOptQStatus aOS) {
			// The empty start value is also the result for any status not matched below, so an
			// enum member added without a case here gives a blank label, not an exception.
			string RS = string.Empty;
			switch (aOS) {
				// Default has no body and falls through to the None case, so the two statuses
				// share the same label.
				case TOptQStatus.Default:
				case TOptQStatus.None: RS = rcQueueCommon.TOptQStatus_None; break;

				// Scan-stage statuses and overall job outcomes; in this block each maps to the
				// rcQueueCommon member named TOptQStatus_ plus the enum member name.
				case TOptQStatus.WaitForUserNoScan: RS = rcQueueCommon.TOptQStatus_WaitForUserNoScan; break;
				case TOptQStatus.Scanning: RS = rcQueueCommon.TOptQStatus_Scanning; break;
				case TOptQStatus.WaitForScan: RS = rcQueueCommon.TOptQStatus_WaitForScan; break;
				case TOptQStatus.WaitForUserErrorAborted: RS = rcQueueCommon.TOptQStatus_WaitForUserErrorAborted; break;
				case TOptQStatus.Working: RS = rcQueueCommon.TOptQStatus_Working; break;
				case TOptQStatus.ScanAbort: RS = rcQueueCommon.TOptQStatus_ScanAbort; break;
				case TOptQStatus.ScanError: RS = rcQueueCommon.TOptQStatus_ScanError; break;
				case TOptQStatus.NoOptNeededNoScanedSQL: RS = rcQueueCommon.TOptQStatus_NoOptNeededNoScanedSQL; break;
				case TOptQStatus.NoOptNeededAll: RS = rcQueueCommon.TOptQStatus_NoOptNeededAll; break;
				case TOptQStatus.CompletedAll: RS = rcQueueCommon.TOptQStatus_CompletedAll; break;
				case TOptQStatus.NoImprovement: RS = rcQueueCommon.TOptQStatus_NoImprovement; break;
				case TOptQStatus.RtnCompletedJob: RS = rcQueueCommon.TOptQStatus_RtnCompletedJob; break;

				// Optimization-stage statuses; the OptionFalse and NoBindVar suffixes each select
				// a distinct label, so the waiting and optimizing variants are told apart in the
				// text.
				case TOptQStatus.NoOptNeededOptionFalse: RS = rcQueueCommon.TOptQStatus_NoOptNeededOptionFalse; break;
				case TOptQStatus.WaitForOptOptionFalseNoBindVar: RS = rcQueueCommon.TOptQStatus_WaitForOptOptionFalseNoBindVar; break;
				case TOptQStatus.WaitForOptOptionFalse: RS = rcQueueCommon.TOptQStatus_WaitForOptOptionFalse; break;
				case TOptQStatus.WaitForOptNoBindVar: RS = rcQueueCommon.TOptQStatus_WaitForOptNoBindVar; break;
				case TOptQStatus.WaitForOpt: RS = rcQueueCommon.TOptQStatus_WaitForOpt; break;
				case TOptQStatus.OptimizingOptionFalseNoBindVar: RS = rcQueueCommon.TOptQStatus_OptimizingOptionFalseNoBindVar; break;
				case TOptQStatus.WaitForOptUserConfirm: RS = rcQueueCommon.TOptQStatus_WaitForOptUserConfirm; break;
				case TOptQStatus.OptimizingOptionFalse: RS = rcQueueCommon.TOptQStatus_OptimizingOptionFalse; break;
				case TOptQStatus.OptimizingNoBindVar: RS = rcQueueCommon.TOptQStatus_OptimizingNoBindVar; break;
				case TOptQStatus.Optimizing: RS = rcQueueCommon.TOptQStatus_Optimizing; break;

				// Execution-stage waits plus optimization outcomes such as no alternative, abort
				// and error.
				case TOptQStatus.WaitForExeOptionFalseNoBindVar: RS = rcQueueCommon.TOptQStatus_WaitForExeOptionFalseNoBindVar; break;
				case TOptQStatus.WaitForExeOptionFalse: RS = rcQueueCommon.TOptQStatus_WaitForExeOptionFalse; break;
				case TOptQStatus.WaitForExeNoBindVar: RS = rcQueueCommon.TOptQStatus_WaitForExeNoBindVar; break;
				case TOptQStatus.NoAlernative: RS = rcQueueCommon.TOptQStatus_NoAlernative; break;
				case TOptQStatus.AlernativeOptionFalse: RS = rcQueueCommon.TOptQStatus_AlernativeOptionFalse; break;
				case TOptQStatus.OptAbort: RS = rcQueueCommon.TOptQStatus_OptAbort; break;
				case TOptQStatus.OptError: RS = rcQueueCommon.TOptQStatus_OptError; break;

				case TOptQStatus.WaitForExe: RS = rcQueueCommon.TOptQStatus_WaitForExe; break;
				case TOptQStatus.Executing: RS = rcQueueCommon.TOptQStatus_Executing; break;
				case TOptQStatus.ExeAbort: RS = rcQueueCommon.TOptQStatus_ExeAbort; break;
				case TOptQStatus.ExeError: RS = rcQueueCommon.TOptQStatus_ExeError; break;
				case TOptQStatus.CompletedWithNoImprovement: RS = rcQueueCommon.TOptQStatus_CompletedWithNoImprovement; break;
				case TOptQStatus.Completed: RS = rcQueueCommon.TOptQStatus_Completed; break;
				case TOptQStatus.IgnoredByUser: RS = rcQueueCommon.TOptQStatus_IgnoredByUser; break;
				                
				// Dispatcher waits and SQL preparation states.
				case TOptQStatus.WaitScanOnDispatcher: RS = rcQueueCommon.TOptQStatus_WaitScanOnDispatcher; break;
				// Here the string member name shortens Optimization to Opt, unlike the enum
				// member, so a search by the enum name alone will not find the string; the
				// Execution case below does the same with Exe.
				case TOptQStatus.WaitOptimizationOnDispatcher: RS = rcQueueCommon.TOptQStatus_WaitOptOnDispatcher; break;
				case TOptQStatus.WaitExecutionOnDispatcher: RS = rcQueueCommon.TOptQStatus_WaitExeOnDispatcher; break;
				case TOptQStatus.SettingSQLSchema: RS = rcQueueCommon.TOptQStatus_SettingSQLSchema; break;
				case TOptQStatus.CompletedWithNoImpExecritFalse: RS = rcQueueCommon.TOptQStatus_CompletedWithNoImpExecritFalse; break;
				case TOptQStatus.InvalidSQLNoOpt: RS = rcQueueCommon.TOptQStatus_InvalidSQLNoOpt; break;
				case TOptQStatus.PreparingSQL: RS = rcQueueCommon.TOptQStatus_PreparingSQL; break;

				// Pause, pausing and aborting states each get their own label, separate from the
				// running state they belong to; for example, Optimizing and OptimizingPause read
				// different members.
				case TOptQStatus.JobPause: RS = rcQueueCommon.TOptQStatus_JobPause; break;
				case TOptQStatus.ScanningPause: RS = rcQueueCommon.TOptQStatus_ScanningPause; break;
				case TOptQStatus.OptimizingPause: RS = rcQueueCommon.TOptQStatus_OptimizingPause; break;
				case TOptQStatus.ExecutingPause: RS = rcQueueCommon.TOptQStatus_ExecutingPause; break;
				case TOptQStatus.WaitScanOnDispatcherPause: RS = rcQueueCommon.TOptQStatus_WaitScanOnDispatcherPause; break;
				case TOptQStatus.WaitOptimizationOnDispatcherPause: RS = rcQueueCommon.TOptQStatus_WaitOptimizationOnDispatcherPause; break;
				case TOptQStatus.WaitExecutionOnDispatcherPause: RS = rcQueueCommon.TOptQStatus_WaitExecutionOnDispatcherPause; break;
				case TOptQStatus.WaitForScnToOptPause: RS = rcQueueCommon.TOptQStatus_WaitForScnToOptPause; break;
				case TOptQStatus.WaitForOptToExePause: RS = rcQueueCommon.TOptQStatus_WaitForOptToExePause; break;
				case TOptQStatus.ScanAborting: RS = rcQueueCommon.TOptQStatus_ScanAborting; break;
				case TOptQStatus.OptAborting: RS = rcQueueCommon.TOptQStatus_OptAborting; break;
				case TOptQStatus.ExeAborting: RS = rcQueueCommon.TOptQStatus_ExeAborting; break;
				case TOptQStatus.JobPausing: RS = rcQueueCommon.TOptQStatus_JobPausing; break;
				case TOptQStatus.ScanningPausing: RS = rcQueueCommon.TOptQStatus_ScanningPausing; break;
				case TOptQStatus.OptimizingPausing: RS = rcQueueCommon.TOptQStatus_OptimizingPausing; break;
				case TOptQStatus.ExecutingPausing: RS = rcQueueCommon.TOptQStatus_ExecutingPausing; break;
				case TOptQStatus.WorkingNeedReviewSQL: RS = rcQueueCommon.TOptQStatus_WorkingNeedReviewSQL; break;
				case TOptQStatus.CompletedWithNotOptimized: RS = rcQueueCommon.TOptQStatus_CompletedWithNotOptimized; break;
				case TOptQStatus.SQLCompletedWithNoImprovement: RS = rcQueueCommon.TOptQStatus_SQLCompletedWithNoImprovement; break;
				case TOptQStatus.PauseNeedReviewSQL: RS = rcQueueCommon.TOptQStatus_PauseNeedReviewSQL; break;

				// Paused and pausing forms of the optimization variants keep the OptionFalse and
				// NoBindVar distinctions through the pause.
				case TOptQStatus.WaitForOptPauseOptionFalseNoBindVar: RS = rcQueueCommon.TOptQStatus_WaitForOptPauseOptionFalseNoBindVar; break;
				case TOptQStatus.WaitForOptPauseOptionFalse: RS = rcQueueCommon.TOptQStatus_WaitForOptPauseOptionFalse; break;
				case TOptQStatus.WaitForOptPauseNoBindVar: RS = rcQueueCommon.TOptQStatus_WaitForOptPauseNoBindVar; break;
				case TOptQStatus.OptimizingPauseOptionFalseNoBindVar: RS = rcQueueCommon.TOptQStatus_OptimizingPauseOptionFalseNoBindVar; break;
				case TOptQStatus.OptimizingPauseOptionFalse: RS = rcQueueCommon.TOptQStatus_OptimizingPauseOptionFalse; break;
				case TOptQStatus.OptimizingPauseNoBindVar: RS = rcQueueCommon.TOptQStatus_OptimizingPauseNoBindVar; break;
				case TOptQStatus.OptimizingPausingOptionFalseNoBindVar: RS = rcQueueCommon.TOptQStatus_OptimizingPausingOptionFalseNoBindVar; break;
				case TOptQStatus.OptimizingPausingOptionFalse: RS = rcQueueCommon.TOptQStatus_OptimizingPausingOptionFalse; break;
				case TOptQStatus.OptimizingPausingNoBindVar: RS = rcQueueCommon.TOptQStatus_OptimizingPausingNoBindVar; break;

				// Group-level statuses are distinct from the job-level values of similar name; for
				// instance, GroupCompletedAll and CompletedAll read different rcQueueCommon
				// members.
				case TOptQStatus.GroupWaitForUserErrorAborted: RS = rcQueueCommon.TOptQStatus_GroupWaitForUserErrorAborted; break;
				case TOptQStatus.GroupWorking: RS = rcQueueCommon.TOptQStatus_GroupWorking; break;
				case TOptQStatus.GroupCompletedAll: RS = rcQueueCommon.TOptQStatus_GroupCompletedAll; break;
				case TOptQStatus.GroupNoImprovement: RS = rcQueueCommon.TOptQStatus_GroupNoImprovement; break;
				case TOptQStatus.GroupRtnCompletedJob: RS = rcQueueCommon.TOptQStatus_GroupRtnCompletedJob; break;
				case TOptQStatus.GroupCompletedWithNoImprovement: RS = rcQueueCommon.TOptQStatus_GroupCompletedWithNoImprovement; break;
				case TOptQStatus.GroupWorkingNeedReviewJob: RS = rcQueueCommon.TOptQStatus_GroupWorkingNeedReviewJob; break;
				case TOptQStatus.GroupCompletedWithNotOptimized: RS = rcQueueCommon.TOptQStatus_GroupCompletedWithNotOptimized; break;

				// Group pause states. GroupPauseNeedReviewJob and GroupWorkingNeedReviewJob get
				// different labels, and only the working one has a group explanation.
				case TOptQStatus.GroupPausing: RS = rcQueueCommon.TOptQStatus_GroupPausing; break;
				case TOptQStatus.GroupPause: RS = rcQueueCommon.TOptQStatus_GroupPause; break;
				case TOptQStatus.GroupPauseNeedReviewJob: RS = rcQueueCommon.TOptQStatus_GroupPauseNeedReviewJob; break;
			}
			// Single exit: every matched case breaks out with RS set, and unmatched statuses
			// return the empty start value.
			return RS;
		}

		/// <summary>
		/// Returns an explanation for only four group statuses. Every other status, including
		/// GroupWorking and GroupCompletedAll, yields an empty string, so an empty result means the
		/// status has no group explanation.
		/// </summary>
		public static string GetExplanation_Group(TOptQStatus aOS) {
			string RS = string.Empty;
			switch (aOS) {
				case TOptQStatus.GroupWorkingNeedReviewJob: RS = rcQueueCommon.TExplain_GroupWorkingNeedReviewJob; break;
				case TOptQStatus.GroupWaitForUserErrorAborted: RS = rcQueueCommon.TExplain_GroupWaitForUserErrorAborted; break;
				case TOptQStatus.GroupNoImprovement: RS = rcQueueCommon.TExplain_GroupNoImprovement; break;
				case TOptQStatus.GroupCompletedWithNoImprovement: RS = rcQueueCommon.TExplain_GroupCompletedWithNoImprovement; break;
			}
			return RS;
		}
		/// <summary>
		/// Job-level explanation. Its case list matches GetExplanation_SQL except for the
		/// no-improvement entry: this method answers CompletedWithNoImprovement with the _Job text,
		/// while SQLCompletedWithNoImprovement gets empty here. Statuses such as WaitForOpt,
		/// Optimizing and WaitForExe have no case and also yield empty.
		/// </summary>
		public static string GetExplanation_Job(TOptQStatus aOS) {
			string RS = string.Empty;
			switch (aOS) {
				case TOptQStatus.WaitForUserNoScan: RS = rcQueueCommon.TExplain_WaitForUserNoScan; break;
				case TOptQStatus.WaitForUserErrorAborted: RS = rcQueueCommon.TExplain_WaitForUserErrorAborted; break;
				case TOptQStatus.WorkingNeedReviewSQL: RS = rcQueueCommon.TExplain_WorkingNeedReviewSQL; break;
				case TOptQStatus.ScanAbort: RS = rcQueueCommon.TExplain_ScanAbort; break;
				// Error statuses read TErr_ members rather than TExplain_ ones, here and for
				// OptError and ExeError below.
				case TOptQStatus.ScanError: RS = rcQueueCommon.TErr_ScanError; break;
				case TOptQStatus.CompletedAll: RS = rcQueueCommon.TExplain_CompletedAll; break;
				case TOptQStatus.NoImprovement: RS = rcQueueCommon.TExplain_NoImprovement; break;
				case TOptQStatus.NoOptNeededOptionFalse: RS = rcQueueCommon.TExplain_NoOptNeededOptionFalse; break;
				case TOptQStatus.WaitForOptOptionFalseNoBindVar: RS = rcQueueCommon.TExplain_WaitForOptOptionFalseNoBindVar; break;
				case TOptQStatus.WaitForOptOptionFalse: RS = rcQueueCommon.TExplain_WaitForOptOptionFalse; break;
				case TOptQStatus.WaitForOptNoBindVar: RS = rcQueueCommon.TExplain_WaitForOptNoBindVar; break;
				case TOptQStatus.OptimizingOptionFalseNoBindVar: RS = rcQueueCommon.TExplain_OptimizingOptionFalseNoBindVar; break;
				case TOptQStatus.OptimizingOptionFalse: RS = rcQueueCommon.TExplain_OptimizingOptionFalse; break;
				case TOptQStatus.WaitForOptUserConfirm: RS = rcQueueCommon.TExplain_WaitForOptUserConfirm; break;
				case TOptQStatus.OptimizingNoBindVar: RS = rcQueueCommon.TExplain_OptimizingNoBindVar; break;
				case TOptQStatus.WaitForExeOptionFalseNoBindVar: RS = rcQueueCommon.TExplain_WaitForExeOptionFalseNoBindVar; break;
				case TOptQStatus.WaitForExeOptionFalse: RS = rcQueueCommon.TExplain_WaitForExeOptionFalse; break;
				case TOptQStatus.WaitForExeNoBindVar: RS = rcQueueCommon.TExplain_WaitForExeNoBindVar; break;
				case TOptQStatus.NoAlernative: RS = rcQueueCommon.TExplain_NoAlernative; break;
				case TOptQStatus.AlernativeOptionFalse: RS = rcQueueCommon.TExplain_AlernativeOptionFalse; break;
				case TOptQStatus.OptAbort: RS = rcQueueCommon.TExplain_OptAbort; break;
				case TOptQStatus.OptError: RS = rcQueueCommon.TErr_OptError; break;
				case TOptQStatus.ExeAbort: RS = rcQueueCommon.TExplain_ExeAbort; break;
				case TOptQStatus.ExeError: RS = rcQueueCommon.TErr_ExeError; break;
				// Uses the job-specific wording of the no-improvement explanation; the SQL lookup
				// uses a separate _SQL member for its own status value.
				case TOptQStatus.CompletedWithNoImprovement: RS = rcQueueCommon.TExplain_CompletedWithNoImprovement_Job; break;
				case TOptQStatus.SettingSQLSchema: RS = rcQueueCommon.TExplain_SettingSQLSchema; break;
				case TOptQStatus.CompletedWithNoImpExecritFalse: RS = rcQueueCommon.TExplain_CompletedWithNoImpExecritFalse; break;
				case TOptQStatus.InvalidSQLNoOpt: RS = rcQueueCommon.TExplain_InvalidSQLNoOpt; break;
			}
			return RS;
		}

		/// <summary>
		/// SQL-level explanation. For every status it shares with the job lookup it returns the
		/// same rcQueueCommon member, so editing one of those strings changes both views.
		/// </summary>
		public static string GetExplanation_SQL(TOptQStatus aOS) {
			string RS = string.Empty;
			switch (aOS) {
				case TOptQStatus.WaitForUserNoScan: RS = rcQueueCommon.TExplain_WaitForUserNoScan; break;
				case TOptQStatus.WaitForUserErrorAborted: RS = rcQueueCommon.TExplain_WaitForUserErrorAborted; break;
				case TOptQStatus.WorkingNeedReviewSQL: RS = rcQueueCommon.TExplain_WorkingNeedReviewSQL; break;
				case TOptQStatus.ScanAbort: RS = rcQueueCommon.TExplain_ScanAbort; break;
				case TOptQStatus.ScanError: RS = rcQueueCommon.TErr_ScanError; break;
				case TOptQStatus.CompletedAll: RS = rcQueueCommon.TExplain_CompletedAll; break;
				case TOptQStatus.NoImprovement: RS = rcQueueCommon.TExplain_NoImprovement; break;
				case TOptQStatus.NoOptNeededOptionFalse: RS = rcQueueCommon.TExplain_NoOptNeededOptionFalse; break;
				case TOptQStatus.WaitForOptOptionFalseNoBindVar: RS = rcQueueCommon.TExplain_WaitForOptOptionFalseNoBindVar; break;
				case TOptQStatus.WaitForOptOptionFalse: RS = rcQueueCommon.TExplain_WaitForOptOptionFalse; break;
				case TOptQStatus.WaitForOptNoBindVar: RS = rcQueueCommon.TExplain_WaitForOptNoBindVar; break;
				case TOptQStatus.OptimizingOptionFalseNoBindVar: RS = rcQueueCommon.TExplain_OptimizingOptionFalseNoBindVar; break;
				case TOptQStatus.OptimizingOptionFalse: RS = rcQueueCommon.TExplain_OptimizingOptionFalse; break;
				case TOptQStatus.WaitForOptUserConfirm: RS = rcQueueCommon.TExplain_WaitForOptUserConfirm; break;
				case TOptQStatus.OptimizingNoBindVar: RS = rcQueueCommon.TExplain_OptimizingNoBindVar; break;
				case TOptQStatus.WaitForExeOptionFalseNoBindVar: RS = rcQueueCommon.TExplain_WaitForExeOptionFalseNoBindVar; break;
				case TOptQStatus.WaitForExeOptionFalse: RS = rcQueueCommon.TExplain_WaitForExeOptionFalse; break;
				case TOptQStatus.WaitForExeNoBindVar: RS = rcQueueCommon.TExplain_WaitForExeNoBindVar; break;
				case TOptQStatus.NoAlernative: RS = rcQueueCommon.TExplain_NoAlernative; break;
				case TOptQStatus.AlernativeOptionFalse: RS = rcQueueCommon.TExplain_AlernativeOptionFalse; break;
				case TOptQStatus.OptAbort: RS = rcQueueCommon.TExplain_OptAbort; break;
				case TOptQStatus.OptError: RS = rcQueueCommon.TErr_OptError; break;
				case TOptQStatus.ExeAbort: RS = rcQueueCommon.TExplain_ExeAbort; break;
				case TOptQStatus.ExeError: RS = rcQueueCommon.TErr_ExeError; break;
				// Only this method covers SQLCompletedWithNoImprovement;
				// CompletedWithNoImprovement has no case here and returns empty.
				case TOptQStatus.SQLCompletedWithNoImprovement: RS = rcQueueCommon.TExplain_CompletedWithNoImprovement_SQL; break;
				case TOptQStatus.SettingSQLSchema: RS = rcQueueCommon.TExplain_SettingSQLSchema; break;
				case TOptQStatus.CompletedWithNoImpExecritFalse: RS = rcQueueCommon.TExplain_CompletedWithNoImpExecritFalse; break;
				case TOptQStatus.InvalidSQLNoOpt: RS = rcQueueCommon.TExplain_InvalidSQLNoOpt; break;
			}
			// Unmatched statuses return empty, as in the other lookups.
			return RS;
		}
	}
}
