using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Queue
{
	/// <summary>
	/// This user control is use to display a list of scenarion
	/// </summary>

	public partial class ucScenarioExplorerGrid : Quest.Tuning.Common.BaseXtraUserControl
	{
		/// <summary>
		/// These brushes are static, so every grid instance shares them. They are built once from
		/// the TCommon colours when the type is first used, and disposing them from one instance
		/// would affect all the others.
		/// </summary>
		static Brush originalExe = new SolidBrush(TCommon.Color_Original);
		static Brush bestScenario = new SolidBrush(TCommon.Color_BestAlternative);
		static Brush niceScenario = new SolidBrush(TCommon.Color_FasterAlternative);
		static Brush badScenario = new SolidBrush(TCommon.Color_SlowerAlternative);

		public delegate void delegate_void_ListScenario(List<Scenario> listOfScenario);
		public delegate void delegate_void_void();
		public delegate void delegate_OptimizationGoalChanged(TuningSession aTune);
		public delegate void delegate_SelectStatusChanged(object aItem);
		public delegate void delegate_ReturnVoid_aTuningSession(TuningSession aTune);
		public delegate void delegate_ReturnVoid_NoArgument ();
		public delegate bool delegate_ReturnBool_aTuningSession(TuningSession aTune);
		public delegate void delegate_SetFocuseRowChange(GridView aView, int aRowInd);
		public delegate void delegate_SelectedRowChange(int aScenariosID);
		public delegate void delegate_SelectedScenarioChanged(Scenario aScenario);
		public delegate void delegate_ComparisonReportButtonClick();
		public delegate void delegate_AddToSQLTranslatorClick();
		public delegate void OnScenarioExplorerItemsUpdatedHandler(Scenario aSelectdScenario);
        /// <summary>
        /// This array is shared by all instances and stays null until it is assigned.
        /// </summary>
        static System.Reflection.PropertyInfo[] FAllPropertiesOfExecSQLResult = null;

		public enum TGridOwner
		{
			SQLDetails,
			ScenarioComparison,
			CTRSetupSQL,
			// The lab's own scenario explorer (the SQL details page, the default owner) under
			// the other names its handlers use.
			None = SQLDetails,
			ScenarioExploer = SQLDetails,
			StandardScenarioEditor = SQLDetails,
			RunSQL = SQLDetails
		}

		public enum TGridStyle
		{
			Default,
			Double,
			// The default grid (one row per scenario) as the compare page names it.
			Single = Default
		}

		// Previous PreMouseHover Row Handler for reset highlight
		static int PreMouseHoverRowHandler = -1;

		/// <summary>
		/// Members take the values 0 to 7 in declared order, so sorting by this score puts Complete
		/// first and Blank last. Reordering the members changes the sort order.
		/// </summary>
		public enum TStatusIconSortScore
		{
			Complete,
			Error,
			Working,
			Aborting,
			Aborted,
			Pausing,
			Paused,
			Blank
		}

		public sealed class ScenariosGridCompare : IComparer<Scenario>
		{
			/// <summary>
			/// One shared instance is enough because the comparer holds no state.
			/// </summary>
			public static ScenariosGridCompare Instance = new ScenariosGridCompare();
			public int Compare(Scenario aSource, Scenario aWith)
			{
				// Orders scenarios by ascending ScenarioID: the result is negative when aSource
				// has the lower ID and zero when both IDs are equal. Both arguments are
				// dereferenced, so neither may be null.
				return (aSource.ScenarioID - aWith.ScenarioID);
			}
		}

	}
}
