/*
 * Nested delegate signatures and a private enum for the scenario comparison control; the delegates
 * take an integer, a scenario ID or a pair of Scenario values.
 */
namespace Quest.Tuning.Oracle.Queue
{
    using System;
    using System.Runtime.CompilerServices;
    using Quest.Tuning.Common;
    using Quest.Tuning.Oracle.SQLab;

    public partial class ucSQLLabCompareScenario : AsyncOnSizeChangedBaseXtraUserControl
    {
        /// <summary>
        /// Takes an integer and returns a Scenario.
        /// </summary>
        private delegate Scenario del_GetScenarioByID(int integer);
        private delegate void del_UpdateSetFocusRow(int integer);
        private delegate void delegate_RefreshFocusRow(int aScenarioID);
        /// <summary>
        /// Public, as is the tab-page handler; the other delegates are private.
        /// </summary>
        public delegate void delegate_UpdateCompareScenario(Scenario aItem, Scenario bItem);
        public delegate void TabPageChangeEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Default numbering runs from SelectedIndex = 0 to ComparisonColumnField = 4.
        /// </summary>
        private enum UIMember
        {
            SelectedIndex,
            SQLText,
            ComparisonBarField,
            ComparisonBar2Field,
            ComparisonColumnField,
        }
    }
}
