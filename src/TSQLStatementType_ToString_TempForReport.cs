/*
 * Maps a statement type to an upper-case SQL keyword for reports, using fixed literals instead of
 * looked-up strings.
 */
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.Queue {
	public static class TSQLStatementType_ToString_TempForReport {
		public static string Text(TSQLStatementType aType) {
			switch (aType) {
				// ssOther gives the literal UNKNOWN; only values with no case reach the default
				// and give empty.
				case TSQLStatementType.ssOther       : return "UNKNOWN";
				case TSQLStatementType.ssSelect      : return "SELECT";
				case TSQLStatementType.ssUpdate      : return "UPDATE";
				case TSQLStatementType.ssDelete      : return "DELETE";
				case TSQLStatementType.ssInsert      : return "INSERT";
				case TSQLStatementType.ssMerge       : return "MERGE";
				default                              : return string.Empty;
			}
		}
	}
}
