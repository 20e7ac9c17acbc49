/*
 * Holds fixed command-name strings as public constants on a single class, with no methods or
 * state, so other code refers to these values by member name.
 */
using System.Collections.Generic;

using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Queue
{
	public class CmdConstant
	{
		#region Constant Data for Command in this project 
		/// <summary>
		/// Const values are copied into calling assemblies at compile time, so changing one means
		/// rebuilding those callers.
		/// </summary>
		public const string Cmd_Optimize = @"Optimization";
        public const string Cmd_OptSQL = @"OptimizeSQL";
        /// <summary>
        /// The string value differs from the member name, and only "Review" is what code receives.
        /// </summary>
        public const string Cmd_ReviewRows = @"Review";
		public const string Cmd_InspectClusterError = @"InspectErrors";

        public const string Cmd_SearchCollectionJob = @"CollectionJobSearch";
		public const string Cmd_SearchSQL = @"SQLSearch";

        public const string Cmd_GroupHistory = @"History";
        public const string Cmd_Dispatcher = @"Dispatcher";
        public const string Cmd_Chart = @"Chart";
        public const string Cmd_RecentGlbIndexing = @"RecentGlbIndexing";
        public const string Cmd_SQLHist = @"SQLHist";
        public const string Cmd_SQLSearchAll = @"SQLSearchAll";

		#endregion
	}
}
