/*
 * Names a grid key column and two uppercase tokens that also appear, quoted, inside the statistics
 * statement template in ConstLabMainMidUI.
 */
namespace Quest.Tuning.Oracle.Queue
{
	/// <summary>
	/// ConstIndexGeneration 的摘要描述。
	/// </summary>
	public static class ConstIndexGeneration
	{
		public const string colIndexStringKey = "colIndexStringKey";
		public const string C_SCHEMANAME = "C_SCHEMANAME";
		public const string C_INDEXNAME = "C_INDEXNAME";
	}
}
