/*
 * Displays statistics for one Scenario in a two-column name/value tree with three fixed groups:
 * client, session and trace statistics. CheckTreeListNodes rebuilds the rows under each group,
 * choosing the detailed or the average row set from FIsAtDetailedStatisticsLevel and from the
 * result statuses. UpdateAllNodes then writes the values, routing each row label through
 * UpdateOneNode. A scenario arrives either through CurrentScenario or ChangeScenario, which also
 * listen to its PropertyChanged to refresh single rows, or through LoadData, which builds
 * statistics from a custom test run result. Work is skipped while the control is hidden and redone
 * when it becomes visible, and each rebuild first saves the tree layout under the name last
 * loaded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using DevExpress.Data.Filtering;

using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.SQLab;
using Quest.Tuning.Oracle.Lab;
using Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraBars;

using System.ComponentModel;

namespace Quest.Tuning.Oracle.Queue.TuningLab
{
    /// <summary>
    /// Row labels come from resource strings and also serve as lookup keys. FindNode matches a row
    /// by the text in its name cell, and UpdateOneNode picks its branch by the same text, so the
    /// labels must stay distinct from one another for each value to reach its own row.
    /// </summary>
    public class ucScenarioStatisticsTreeList : BaseXtraUserControl
    {
        //Name change column name
        static private string C_AverageElapsedTime = rcQueueUI.StatNode_AverageElapsedTime;
        /// <summary>
        /// With the average elapsed label above, names the two average client rows used in average
        /// mode. UpdateOneNode fills them from the same TotalElapsedTime and FirstRowElapsed values
        /// as the detailed rows.
        /// </summary>
        static private string C_AverageFirstRowTime = rcQueueUI.StatNode_AverageFirstRowTime;
        
        /// <summary>
        /// Labels of the five detailed client rows, which AddClientStatisticsNodes appends under
        /// the client root in the order elapsed, first row, executions, records, status.
        /// </summary>
        static private string C_ElapsedTime = rcQueueUI.StatNode_ElapsedTime;
        static private string C_FirstRowTime = rcQueueUI.StatNode_FirstRowTime;
        static private string C_NumOfRecords = rcQueueUI.StatNode_RecordCount;
        /// <summary>
        /// Executions row, rewritten alone when the scenario reports a NumberOfRun change.
        /// </summary>
        static private string C_NumOfExecutions = rcQueueUI.StatNode_Executions;
        /// <summary>
        /// Status row, rewritten alone when the scenario reports a Status change.
        /// </summary>
        static private string C_Remark = rcQueueUI.StatNode_Status;

        /// <summary>
        /// Name text of the single row that stands in for all session rows when SessionStatStatus
        /// is Error; its value cell carries SessionStatErrorMessage.
        /// </summary>
        static private string C_SessionStatistics_Error = rcQueueUI.ErrorRetrievingSessionStatistics;
        /// <summary>
        /// Name text of the single row that stands in for all trace rows when TraceStatStatus is
        /// Error; its value cell carries TraceStatErrorMessage.
        /// </summary>
        static private string C_TraceStatistics_Error = rcQueueUI.ErrorRetrievingTraceStatistics;

        /// <summary>
        /// Name text of the single trace row shown when TraceStatStatus is NotSetup; its value cell
        /// stays null.
        /// </summary>
        static private string C_TraceStatisttics_NoSetUp = rcQueueUI.TraceIsNotSetUp;
        
        #region FCurrentScenario
        /// <summary>
        /// Scenario whose statistics are shown. CheckTreeListNodes, UpdateOneNode and the
        /// Update*StatisticsNodes methods use it without a null check, so they must run only once
        /// it is set; each caller in this class either checks it or creates it first.
        /// </summary>
        private Scenario FCurrentScenario;

        /// <summary>
        /// Replacing the scenario moves the PropertyChanged subscription from the old scenario to
        /// the new one. Rows and values are rebuilt at once only while the control is visible;
        /// otherwise the VisibleChanged handler rebuilds them when it is shown.
        /// </summary>
        public Scenario CurrentScenario
        {
            get
            {
                return FCurrentScenario;
            }
            set
            {
                // BeginChange and EndChange bracket the rebuild so the tree repaints once, and
                // like the rebuild they run only while visible.
                if (Visible)
                    BeginChange();

                if (FCurrentScenario != null)
                {
                    // Unhooking the previous scenario stops its later changes from rewriting rows
                    // that now show another scenario.
                    FCurrentScenario.PropertyChanged -= this.ScenarioPropertyChanged;    
                }

                FCurrentScenario = value;

                if (FCurrentScenario != null)
                {
                    // Removing before adding leaves at most one copy of this handler on the
                    // scenario, so UpdateStats runs once per change even if the handler had
                    // already been attached.
                    FCurrentScenario.PropertyChanged -= this.ScenarioPropertyChanged;
                    FCurrentScenario.PropertyChanged += this.ScenarioPropertyChanged;

                    if (Visible)
                    {
                        // Rows are rebuilt before values are written, because UpdateTreeList only
                        // fills rows that FindNode can find.
                        CheckTreeListNodes(FIsAtDetailedStatisticsLevel);
                        this.UpdateTreeList();
                    }
                }
                else
                {
                    //Remove the columns
                    if (this.Visible)
                        CleanTreeList();
                }

                if (Visible)
                    EndChange();
            }
        }
#endregion

        //Name change column string key
        string C_AverageLogicalReads = rcScenStatTreeList.StatNode_AverageLogicalReads;
        
        /// <summary>
        /// With the logical reads label above, these two name the three average session rows; the
        /// labels from C_PhysicalReads down name the sixteen detailed session rows.
        /// </summary>
        string C_AveragePhysicalReads = rcScenStatTreeList.StatNode_AveragePhysicalReads;
        string C_AverageCPUUsedByThisSession = rcScenStatTreeList.StatNode_AverageCPUUsedByThisSession;
        string C_PhysicalReads = rcScenStatTreeList.StatNode_PhysicalReads;
        string C_SessionLogicalReads = rcScenStatTreeList.StatNode_SessionLogicalReads;
        string C_CPUUsedByThisSession = rcScenStatTreeList.StatNode_CPUUsedByThisSession;
        string C_ParseTimeCPU = rcScenStatTreeList.StatNode_ParseTimeCPU;
        string C_ParseTimeElapsed = rcScenStatTreeList.StatNode_ParseTimeElapsed;
        
       
        string C_SortsMemory = rcScenStatTreeList.StatNode_SortsMemory;
        string C_SortsDisk = rcScenStatTreeList.StatNode_SortsDisk;
        string C_SortsRows = rcScenStatTreeList.StatNode_SortsRows;
        string C_TableFetchByRowid = rcScenStatTreeList.StatNode_TableFetchByRowid;
        string C_TableScanBlockGotten = rcScenStatTreeList.StatNode_TableScanBlocksGotten;
        string C_TableFetchContinuedRow = rcScenStatTreeList.StatNode_TableFetchContinuedRow;
        string C_TableScanRowsGotten = rcScenStatTreeList.StatNode_TableScanRowsGotten;
        string C_TableScan_ShortTable = rcScenStatTreeList.StatNode_TableScansShortTables;
        string C_TableScan_LongTable = rcScenStatTreeList.StatNode_TableScansLongTables;
        string C_ConsistentChanges = rcScenStatTreeList.StatNode_ConsistentChanges;
        string C_ConsistentGets = rcScenStatTreeList.StatNode_ConsistentGets;
        
        /// <summary>
        /// Labels of the fourteen trace rows, which are built only in detailed mode.
        /// </summary>
        string C_ParseExecuteFetchTotal = rcScenStatTreeList.TraceNode_ParseExecuteFetchTotal;
        string C_TraceCPU = rcScenStatTreeList.TraceNode_TraceCPU;
        string C_TraceOther = rcScenStatTreeList.TraceNode_TraceOther;
        string C_Network = rcScenStatTreeList.TraceNode_Network;
        string C_IO = rcScenStatTreeList.TraceNode_IO;
        string C_Buffer = rcScenStatTreeList.TraceNode_Buffer;
        string C_Lock = rcScenStatTreeList.TraceNode_Lock;
        string C_WaitsTotal = rcScenStatTreeList.TraceNode_WaitsTotal;
        string C_WaitOther = rcScenStatTreeList.TraceNode_WaitOther;
        string C_TotalRowsProcessed = rcScenStatTreeList.TraceNode_TotalRowsProcessed;
        string C_TracePhysicalReads = rcScenStatTreeList.TraceNode_TracePhysicalReads;
        string C_TraceLogicalReads = rcScenStatTreeList.TraceNode_TraceLogicalReads;
        string C_Optimizer = rcScenStatTreeList.TraceNode_Optimizer;
        string C_CursorMisses = rcScenStatTreeList.TraceNode_CursorMisses;

        /// <summary>
        /// Name of the layout file last loaded by one of the LoadLayout methods. While it is empty,
        /// CheckTreeListNodes does not save a layout before rebuilding.
        /// </summary>
        private string LastLoadedLayout = string.Empty;

        /// <summary>
        /// Builds the designer controls, then creates the three empty group roots that every later
        /// rebuild keeps and fills.
        /// </summary>
        public ucScenarioStatisticsTreeList()
        {
            this.InitializeComponent();
            
            // Roots are appended with parent -1, at top level. As the first nodes created they get
            // ids 0, 1 and 2, which the Add methods pass as parent ids and the Delete methods use
            // as top-level positions.
            ScenarioStatisticsTreeList.AppendNode(new object[] { rcQueueUI.ClientStatistics, null }, -1);
            ScenarioStatisticsTreeList.AppendNode(new object[] { rcQueueUI.SessionStatistics, null }, -1);
            ScenarioStatisticsTreeList.AppendNode(new object[] { rcQueueUI.TraceStatistics, null }, -1);
            // Hooked here so that work skipped while hidden is redone when the control is shown.
            this.VisibleChanged += ucScenarioStatisticsTreeList_VisibleChanged;

            CustomFontUtil.Subscribe(CustomFontUserType.ScenarioMonitorStatistics, ScenarioStatisticsTreeList);
        }

        /// <summary>
        /// Appends the five detailed client rows under root id 0, each with a null value until
        /// UpdateOneNode fills it; append order is display order.
        /// </summary>
        private void AddClientStatisticsNodes()
        {
            ScenarioStatisticsTreeList.AppendNode(new object[] { C_ElapsedTime, null }, 0);
            ScenarioStatisticsTreeList.AppendNode(new object[] { C_FirstRowTime, null }, 0);
            ScenarioStatisticsTreeList.AppendNode(new object[] { C_NumOfExecutions, null }, 0);
            ScenarioStatisticsTreeList.AppendNode(new object[] { C_NumOfRecords, null}, 0);
            ScenarioStatisticsTreeList.AppendNode(new object[] { C_Remark, null }, 0);
        }

        /// <summary>
        /// Appends the sixteen detailed session rows under root id 1, in display order.
        /// </summary>
        private void AddSessionStatisticsNodes()
        {
            ScenarioStatisticsTreeList.AppendNode(new object[] { C_PhysicalReads, null }, 1);
            ScenarioStatisticsTreeList.AppendNode(new object[] { C_SessionLogicalReads, null }, 1);
            ScenarioStatisticsTreeList.AppendNode(new object[] { C_CPUUsedByThisSession, null }, 1);
            ScenarioStatisticsTreeList.AppendNode(new object[] { C_ParseTimeCPU, null }, 1);
            ScenarioStatisticsTreeList.AppendNode(new object[] { C_ParseTimeElapsed, null }, 1);
            ScenarioStatisticsTreeList.AppendNode(new object[] { C_SortsMemory, null }, 1);
            ScenarioStatisticsTreeList.AppendNode(new object[] { C_SortsDisk, null }, 1);
            ScenarioStatisticsTreeList.AppendNode(new object[] { C_SortsRows, null }, 1);
            ScenarioStatisticsTreeList.AppendNode(new object[] { C_TableFetchByRowid, null }, 1);
            ScenarioStatisticsTreeList.AppendNode(new object[] { C_TableScanBlockGotten, null }, 1);
            ScenarioStatisticsTreeList.AppendNode(new object[] { C_TableFetchContinuedRow, null }, 1);
            ScenarioStatisticsTreeList.AppendNode(new object[] { C_TableScanRowsGotten, null }, 1);
            ScenarioStatisticsTreeList.AppendNode(new object[] { C_TableScan_ShortTable, null }, 1);
            ScenarioStatisticsTreeList.AppendNode(new object[] { C_TableScan_LongTable, null }, 1);
            ScenarioStatisticsTreeList.AppendNode(new object[] { C_ConsistentChanges, null }, 1);
            ScenarioStatisticsTreeList.AppendNode(new object[] { C_ConsistentGets, null }, 1);
        }

        /// <summary>
        /// Appends the fourteen trace rows under root id 2; only detailed mode reaches it through
        /// CheckTreeListNodes.
        /// </summary>
        private void AddTraceStatisticsNodes()
        {
            ScenarioStatisticsTreeList.AppendNode(new object[] { C_ParseExecuteFetchTotal, null }, 2);
            ScenarioStatisticsTreeList.AppendNode(new object[] { C_TraceCPU, null }, 2);
            ScenarioStatisticsTreeList.AppendNode(new object[] { C_TraceOther, null }, 2);
            ScenarioStatisticsTreeList.AppendNode(new object[] { C_Network, null }, 2);
            ScenarioStatisticsTreeList.AppendNode(new object[] { C_IO, null }, 2);
            ScenarioStatisticsTreeList.AppendNode(new object[] { C_Buffer, null }, 2);
            ScenarioStatisticsTreeList.AppendNode(new object[] { C_Lock, null }, 2);
            ScenarioStatisticsTreeList.AppendNode(new object[] { C_WaitsTotal, null }, 2);
            ScenarioStatisticsTreeList.AppendNode(new object[] { C_WaitOther, null }, 2);
            ScenarioStatisticsTreeList.AppendNode(new object[] { C_TotalRowsProcessed, null }, 2);
            ScenarioStatisticsTreeList.AppendNode(new object[] { C_TracePhysicalReads, null }, 2);
            ScenarioStatisticsTreeList.AppendNode(new object[] { C_TraceLogicalReads, null }, 2);
            ScenarioStatisticsTreeList.AppendNode(new object[] { C_Optimizer, null }, 2);
            ScenarioStatisticsTreeList.AppendNode(new object[] { C_CursorMisses, null }, 2);
        }
        
        /// <summary>
        /// Average-mode client rows: two rows under root id 0.
        /// </summary>
        private void AddAverageClientStatisticsNodes()
        {
            ScenarioStatisticsTreeList.AppendNode(new object[] { C_AverageElapsedTime, null }, 0);
            ScenarioStatisticsTreeList.AppendNode(new object[] { C_AverageFirstRowTime, null }, 0);
        }

        /// <summary>
        /// Average-mode session rows: three rows under root id 1.
        /// </summary>
        private void AddAverageSessionStatisticsNodes()
        {
            ScenarioStatisticsTreeList.AppendNode(new object[] { C_AveragePhysicalReads, null }, 1);
            ScenarioStatisticsTreeList.AppendNode(new object[] { C_AverageLogicalReads, null }, 1);
            ScenarioStatisticsTreeList.AppendNode(new object[] { C_AverageCPUUsedByThisSession, null }, 1);
        }

        /// <summary>
        /// Removes every child of the client root but keeps the root itself. The loop walks down
        /// from the last child, so each deletion leaves the indexes not yet visited unchanged;
        /// counting upward would skip every second row. The count guard makes it do nothing before
        /// the roots exist.
        /// </summary>
        private void DeleteClientStatisticsNodes()
        {

            if (ScenarioStatisticsTreeList != null && ScenarioStatisticsTreeList.Nodes.Count > 0)
            {
                for (int i = ScenarioStatisticsTreeList.Nodes[0].Nodes.Count - 1; i >= 0; i--)
                {
                    ScenarioStatisticsTreeList.DeleteNode(ScenarioStatisticsTreeList.Nodes[0].Nodes[i]);
                }
            }

        }
        /// <summary>
        /// Same backward removal for the session root; it needs at least two roots.
        /// </summary>
        private void DeleteSessionStatisticsNodes()
        {
            if (ScenarioStatisticsTreeList != null && ScenarioStatisticsTreeList.Nodes.Count > 1)
            {
                for (int i = ScenarioStatisticsTreeList.Nodes[1].Nodes.Count - 1; i >= 0; i--)
                {
                    ScenarioStatisticsTreeList.DeleteNode(ScenarioStatisticsTreeList.Nodes[1].Nodes[i]);
                }
            }
        }
        /// <summary>
        /// Same backward removal for the trace root at top-level position 2; it needs all three
        /// roots.
        /// </summary>
        private void DeleteTraceStatisticsNodes()
        {
            if (ScenarioStatisticsTreeList != null && ScenarioStatisticsTreeList.Nodes.Count > 2)
            {
                for (int i = ScenarioStatisticsTreeList.Nodes[2].Nodes.Count - 1; i >= 0; i--)
                {
                    ScenarioStatisticsTreeList.DeleteNode(ScenarioStatisticsTreeList.Nodes[2].Nodes[i]);
                }
            }
        }

        ///aDetailedStatistics: true if FIsAtDetailedStatisticsLevel
        private void CheckTreeListNodes(bool aIsAtDetailedStatisticsLevel)
        {
            // Before the rows are torn down, the current tree layout is saved under the name last
            // loaded, so user changes to the layout carry over into the rebuilt tree.
            if (LastLoadedLayout != string.Empty)
                SaveLoadLayout.SaveTreeList(ScenarioStatisticsTreeList, LastLoadedLayout);

            // Rebuilds group by group. The client group always gets rows, the session group gets
            // rows unless its statistics failed, and the trace group gets rows only in detailed
            // mode with a usable trace status. Example: average mode with no errors ends with 2
            // client rows, 3 session rows and 0 trace rows.
            if (ScenarioStatisticsTreeList != null && ScenarioStatisticsTreeList.Nodes.Count > 0)
            {
                // client
                DeleteClientStatisticsNodes();
                // The mode comes from FIsAtDetailedStatisticsLevel: true gives the detailed rows,
                // false the average rows that LoadData selects for scenario results.
                if (FIsAtDetailedStatisticsLevel)
                {
                    AddClientStatisticsNodes();
                }
                else
                {
                    AddAverageClientStatisticsNodes();
                }

                //--------------------------------
                if (FCurrentScenario.ExecSQLResults != null && FCurrentScenario.ExecSQLResults.SessionStatStatus == TStatStatus.Error)
                {
                    // On a session error the group is left empty here;
                    // UpdateSessionStatisticsNodes later appends the single error row.
                    DeleteSessionStatisticsNodes();
                }
                else
                {
                    //session
                    DeleteSessionStatisticsNodes();
                    //Properties
                    if (FIsAtDetailedStatisticsLevel)
                        AddSessionStatisticsNodes();
                    else
                    {
                        AddAverageSessionStatisticsNodes();
                    }
                }

                //---------------------------------
                if (FCurrentScenario.ExecSQLResults != null)
                {
                    // These three statuses end the rebuild with an empty trace group.
                    // UpdateTraceStatisticsNodes then adds an error row for Error and a not-set-up
                    // row for NotSetup, and adds nothing for BaselineNoTrace because its updates
                    // find no rows.
                    if (FCurrentScenario.ExecSQLResults.TraceStatStatus == TStatStatus.Error
                        || FCurrentScenario.ExecSQLResults.TraceStatStatus == TStatStatus.NotSetup
                        || FCurrentScenario.ExecSQLResults.TraceStatStatus == TStatStatus.BaselineNoTrace)
                    {
                        DeleteTraceStatisticsNodes();
                        // The trace group is the last step, so returning early skips nothing else.
                        return;
                    }
                }

                //trace
                DeleteTraceStatisticsNodes();

                //Properties
                if (FIsAtDetailedStatisticsLevel)
                    AddTraceStatisticsNodes();

            }
        }

        /// <summary>
        /// Empties all three groups but keeps the roots; used when there is no scenario to show.
        /// </summary>
        private void CleanTreeList()
        {
            DeleteClientStatisticsNodes();
            DeleteSessionStatisticsNodes();
            DeleteTraceStatisticsNodes();
        }
        /// <summary>
        /// True selects the detailed row sets and false the shorter average sets. ChangeScenario
        /// and bind-set loads set it to true, and scenario-result loads set it to false.
        /// </summary>
        private bool FIsAtDetailedStatisticsLevel = true;
        /// <summary>
        /// Entry point for showing a new scenario. A non-null scenario resets the control to
        /// detailed mode before the setter rebuilds; null keeps the mode and, when visible, clears
        /// the groups.
        /// </summary>
        public void ChangeScenario(Scenario aScenario)
        {
            if (aScenario != null)
            {
                FIsAtDetailedStatisticsLevel = true;
            }
            this.CurrentScenario = aScenario;
        }

        /// <summary>
        /// Once the control has loaded, attaches the shared popup actions to the tree's context
        /// menu through the bar manager.
        /// </summary>
        private void ucScenarioStatisticsTreeList_Load(object sender, EventArgs e)
        {
            TCommonPopupActions.TreeList.AttachMenu(this.barManagerStatisticTreeList, this.popupMenuStatisticTreeList, this.ScenarioStatisticsTreeList);
        }

        /// <summary>
        /// Acts only when the control becomes visible: it rebuilds rows and values for the current
        /// scenario, or empties the groups if there is none. Together with the Visible checks in
        /// the setter and in ScenarioPropertyChanged, this catches up on changes made while the
        /// control was hidden.
        /// </summary>
        private void ucScenarioStatisticsTreeList_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                BeginChange();

                if (FCurrentScenario != null)
                {
                    CheckTreeListNodes(FIsAtDetailedStatisticsLevel);
                    UpdateTreeList();
                }
                else
                {
                    CleanTreeList();
                }

                EndChange();
            }
        }

        /// <summary>
        /// Appends the full detailed row set of all three groups in one pass, without clearing
        /// existing rows first.
        /// </summary>
        private void InitializeTreeNodes()
        {
            AddClientStatisticsNodes();
            AddSessionStatisticsNodes();
            AddTraceStatisticsNodes();
        }

        /// <summary>
        /// Finds a row by the text in its name cell, searching the children of the client root,
        /// then the session root, then the trace root, and returns the first match. It returns null
        /// while the control is disposing or when no row has that label, which is how UpdateOneNode
        /// skips rows that the current mode did not build.
        /// </summary>
        private TreeListNode FindNode(string aNodeName)
		{
            if (ScenarioStatisticsTreeList != null && !this.Disposing)
            {
                if (ScenarioStatisticsTreeList.Nodes.Count > 0)
                {
                    foreach (TreeListNode _Node in ScenarioStatisticsTreeList.Nodes[0].Nodes)
                    {
                        // The string == comparison is exact ordinal equality, so a row matches
                        // only the exact resource text it was appended with.
                        if (_Node.GetValue(StatNameColumn).ToString() == aNodeName)
                        {
                            return _Node;
                        }
                    }
                }

                if (ScenarioStatisticsTreeList.Nodes.Count > 1)
                {
                    foreach (TreeListNode _Node in ScenarioStatisticsTreeList.Nodes[1].Nodes)
                    {
                        if (_Node.GetValue(StatNameColumn).ToString() == aNodeName)
                        {
                            return _Node;
                        }
                    }
                }

                if (ScenarioStatisticsTreeList.Nodes.Count > 2)
                {
                    foreach (TreeListNode _Node in ScenarioStatisticsTreeList.Nodes[2].Nodes)
                    {
                        if (_Node.GetValue(StatNameColumn).ToString() == aNodeName)
                        {
                            return _Node;
                        }
                    }
                }
            }
	
			return null;
		}

		/// <summary>
		/// Handler on the current scenario's PropertyChanged. Invoke runs UpdateStats on the
		/// control's UI thread and blocks the raising thread until it finishes. Nothing happens
		/// while the control is hidden, because the VisibleChanged handler redoes everything when
		/// it is shown.
		/// </summary>
		private void ScenarioPropertyChanged(object Sender, PropertyChangedEventArgs aName )
		{
            if (Visible)
			    Invoke(new PropertyChangedEventHandler(UpdateStats), new object[] { Sender, aName});
		}

        /// <summary>
        /// Acts only when the sender is a Scenario; the property name then decides how much is
        /// redone.
        /// </summary>
        private void UpdateStats(object Sender, PropertyChangedEventArgs aName)
        {
            if (Sender != null && Sender is Scenario)
            {
                Scenario _Sce = (Scenario)Sender;
                // Only these three property names cause a refresh; any other change is ignored.
                // ExecSQLResults rebuilds the rows through CheckTreeListNodes from the new
                // statuses and then refreshes the values.
                switch (aName.PropertyName)
                {
                    case "ExecSQLResults":
                        {
                            BeginChange();
                            CheckTreeListNodes(FIsAtDetailedStatisticsLevel);
                            this.UpdateTreeList();
                            EndChange();
                            break;
                        }
                    // A status change rewrites only the status row and leaves every other value as
                    // it was.
                    case "Status":
                        {
                            BeginChange();
                            UpdateOneNode(C_Remark);
                            EndChange();
                            break;
                        }
                    // A run-count change rewrites only the executions row.
                    case"NumberOfRun":
                        {
                             BeginChange();
                             UpdateOneNode(C_NumOfExecutions);
                             EndChange();
                             break;
                        }
                }
            }
        }
        

        /// <summary>
        /// Result -1 or -2 return true
        /// </summary>
        /// <param name="aStr"></param>
        /// <returns></returns>
		private bool ResultIsMinus(string aStr)
		{
			// Returns true only for non-empty text starting with '-'. For example, "-1" gives
			// true, while "12" and "" give false. A null string also gives false, because the null
			// test fails before any indexing. Leading spaces defeat the test, since the text is
			// not trimmed here.
			if(aStr != ""  && aStr != string.Empty && aStr != null)
			{
				if(aStr[0] == '-')
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

        /// <summary>
        ///  Result -1 or -2 return nulll
        /// </summary>
        /// <param name="aStr"></param>
        /// <returns></returns>
		private string ConvertMinusResultToNull(string aStr)
		{
			// Trims first, so " -2 " becomes "-2" and maps to null, leaving an empty cell, while
			// "1,234" comes back trimmed. Any text that starts with '-', or is empty after
			// trimming, is treated as missing. The input must be a non-null string because Trim
			// runs before the checks.
			string _Str = aStr.Trim();

			if(_Str == null ||_Str == ""  ||_Str[0] == '-')
			{
				return null;
			}
			else
			{
			    return _Str;
			}
		}

        /// <summary>
        /// Result -1 or -2 return 0
        /// </summary>
        /// <param name="aStr"></param>
        /// <returns></returns>
		private string ConvertMinusResultToZero(string aStr)
		{
			// Same test as ConvertMinusResultToNull but yields "0" instead of null: "-1" and ""
			// become "0", and "42" stays "42".
			string _Str = aStr.Trim();

			if(_Str == null ||_Str == ""  ||_Str[0] == '-')
			{
				return "0";
			}
			else
			{
				return _Str;
			}

		}

        /// <summary>
        /// Writes all seven client labels, both detailed and average. Labels without a row in the
        /// current mode get null from FindNode, and UpdateOneNode skips them.
        /// </summary>
        private void UpdateClientStatisticsNodes()
        {
            UpdateOneNode(C_AverageElapsedTime);
            UpdateOneNode(C_AverageFirstRowTime);
            UpdateOneNode(C_ElapsedTime);
            UpdateOneNode(C_FirstRowTime);
            UpdateOneNode(C_NumOfExecutions);
            UpdateOneNode(C_NumOfRecords);
            UpdateOneNode(C_Remark);
        }

        private void UpdateSessionStatisticsNodes()
        {
            // On a session error, the session group gets one row whose name is the error label and
            // whose value is SessionStatErrorMessage. Deleting first keeps repeated calls from
            // stacking several error rows.
            if (FCurrentScenario.ExecSQLResults != null && FCurrentScenario.ExecSQLResults.SessionStatStatus == TStatStatus.Error)
            {
                DeleteSessionStatisticsNodes();
                ScenarioStatisticsTreeList.AppendNode(new object[] { C_SessionStatistics_Error, 
                    FCurrentScenario.ExecSQLResults.SessionStatErrorMessage }, 1);
            }
            else
            {
                // Otherwise all nineteen session labels are written, three average and sixteen
                // detailed; only the rows of the current mode exist to receive values.
                UpdateOneNode(C_AveragePhysicalReads);
                UpdateOneNode(C_AverageLogicalReads);
                UpdateOneNode(C_AverageCPUUsedByThisSession);
                UpdateOneNode(C_PhysicalReads);
                UpdateOneNode(C_SessionLogicalReads);
                UpdateOneNode(C_CPUUsedByThisSession);
                UpdateOneNode(C_ParseTimeCPU);
                UpdateOneNode(C_ParseTimeElapsed);
                UpdateOneNode(C_SortsMemory);
                UpdateOneNode(C_SortsDisk);
                UpdateOneNode(C_SortsRows);
                UpdateOneNode(C_TableFetchByRowid);
                UpdateOneNode(C_TableScanBlockGotten);
                UpdateOneNode(C_TableFetchContinuedRow);
                UpdateOneNode(C_TableScanRowsGotten);
                UpdateOneNode(C_TableScan_ShortTable);
                UpdateOneNode(C_TableScan_LongTable);
                UpdateOneNode(C_ConsistentChanges);
                UpdateOneNode(C_ConsistentGets);
            }
        }

        private void UpdateTraceStatisticsNodes()
        {
            // Error and NotSetup each replace the trace group with one explanatory row, and the
            // delete first keeps repeated calls from stacking them. BaselineNoTrace falls through
            // to the last branch, where no trace rows exist, so the group stays empty.
            if (FCurrentScenario.ExecSQLResults != null && FCurrentScenario.ExecSQLResults.TraceStatStatus == TStatStatus.Error)
            {
                DeleteTraceStatisticsNodes();
                ScenarioStatisticsTreeList.AppendNode(new object[] { C_TraceStatistics_Error, 
                    FCurrentScenario.ExecSQLResults.TraceStatErrorMessage }, 2);
            }
            else if (FCurrentScenario.ExecSQLResults != null && FCurrentScenario.ExecSQLResults.TraceStatStatus == TStatStatus.NotSetup)
            {
                DeleteTraceStatisticsNodes();
                ScenarioStatisticsTreeList.AppendNode(new object[] { C_TraceStatisttics_NoSetUp, null }, 2);
            }
            else
            {
                UpdateOneNode(C_ParseExecuteFetchTotal);
                UpdateOneNode(C_TraceCPU);
                UpdateOneNode(C_TraceOther);
                UpdateOneNode(C_Network);
                UpdateOneNode(C_IO);
                UpdateOneNode(C_Buffer);
                UpdateOneNode(C_Lock);
                UpdateOneNode(C_WaitsTotal);
                UpdateOneNode(C_WaitOther);
                UpdateOneNode(C_TotalRowsProcessed);
                UpdateOneNode(C_TracePhysicalReads);
                UpdateOneNode(C_TraceLogicalReads);
                UpdateOneNode(C_Optimizer);
                UpdateOneNode(C_CursorMisses);
            }
        }
        
        // Update
        private void UpdateTreeList()
        {
            // Writes the values, then expands every root so that rows added by a rebuild are shown
            // open, then repaints.
            UpdateAllNodes();
            
            this.ScenarioStatisticsTreeList.ExpandAll();
            this.ScenarioStatisticsTreeList.Refresh();
        }

        /// <summary>
        /// Maps one row label to its value source through an if-chain and writes the result into
        /// the value cell. A label with no row in the tree does nothing. Each branch returns, so
        /// only the first matching label is used.
        /// </summary>
        private void UpdateOneNode(string aNodeName)
        {
            TreeListNode _Node = FindNode(aNodeName);
            if (_Node != null)
            {
				// The average and detailed elapsed rows both format the scenario's
				// TotalElapsedTime field by name, so they show the same text; only one of them
				// exists in a given mode.
				if(aNodeName == C_AverageElapsedTime)
				{
                    _Node.SetValue(StatValueColumn, LabCommon.GetFormatDateTimeStr(FCurrentScenario, "TotalElapsedTime"));
                    return;
				}
				else if(aNodeName == C_AverageFirstRowTime)
				{
                    _Node.SetValue(StatValueColumn, LabCommon.GetFormatDateTimeStr(FCurrentScenario, "FirstRowElapsed"));
                    return;
				}
                else if (aNodeName == C_ElapsedTime)
                {
                    _Node.SetValue(StatValueColumn, LabCommon.GetFormatDateTimeStr(FCurrentScenario, "TotalElapsedTime"));
                    return;
                }
                else if (aNodeName == C_FirstRowTime)
                {
                    _Node.SetValue(StatValueColumn, LabCommon.GetFormatDateTimeStr(FCurrentScenario, "FirstRowElapsed"));
                    return;
                }
                else if (aNodeName == C_NumOfExecutions)
                {
					// The executions text is built from the whole scenario by
					// TestRunSettingsDisplay.DisplayOneLine.
					_Node.SetValue(StatValueColumn, TestRunSettingsDisplay.DisplayOneLine(FCurrentScenario));
                    return;
                }
                else if (aNodeName == C_NumOfRecords)
                {

                    // Count rows share one pattern: ChangeNumericFormat turns the number into
                    // display text, and ConvertMinusResultToNull blanks that text when it starts
                    // with '-'. A negative count such as -1 therefore leaves the cell empty.
                    _Node.SetValue(StatValueColumn, ConvertMinusResultToNull(TOracleCommon.ChangeNumericFormat(FCurrentScenario.RecordCount)));
                    return;
                }
                else if (aNodeName == C_Remark)
                {
                    // Status text comes from LabCommon.GetStatusString for the scenario.
                    _Node.SetValue(StatValueColumn, LabCommon.GetStatusString(FCurrentScenario));
                    return;
                }
                else if (aNodeName == C_AveragePhysicalReads)
                {
                    _Node.SetValue(StatValueColumn, ConvertMinusResultToNull(TOracleCommon.ChangeNumericFormat(FCurrentScenario.AvgPhysicalRead)));
                    return;
                }
                else if (aNodeName == C_AverageLogicalReads)
                {
                    _Node.SetValue(StatValueColumn, ConvertMinusResultToNull(TOracleCommon.ChangeNumericFormat(FCurrentScenario.AvgLogicalRead)));
                    return;
                }
                else if (aNodeName == C_AverageCPUUsedByThisSession)
                {
                    // Time-like rows use a two-step pattern. The raw value's ToString decides
                    // whether the cell is empty; for example, TotalCPU of -1 gives "-1", so the
                    // cell is null. Only other values go through FormatNumberStr. This average row
                    // passes the detailed CPU label, so both CPU rows read TotalCPU.
                    if (ResultIsMinus(FCurrentScenario.TotalCPU.ToString()))
                    {
                        _Node.SetValue(StatValueColumn, null);
                        return;
                    }
                    _Node.SetValue(StatValueColumn, FormatNumberStr(C_CPUUsedByThisSession));
                    return;
                }
                else if (aNodeName == C_PhysicalReads)
                {
                        _Node.SetValue(StatValueColumn, ConvertMinusResultToNull(TOracleCommon.ChangeNumericFormat(FCurrentScenario.PhysicalRead)));
                        return;
                }
                else if (aNodeName == C_SessionLogicalReads)
                {
                    _Node.SetValue(StatValueColumn, ConvertMinusResultToNull(TOracleCommon.ChangeNumericFormat(FCurrentScenario.LogicalRead)));
                    return;
                }
                else if (aNodeName == C_CPUUsedByThisSession)
                {
                        if (ResultIsMinus(FCurrentScenario.TotalCPU.ToString()))
                        {
                            _Node.SetValue(StatValueColumn, null);
                            return;
                        }
                        _Node.SetValue(StatValueColumn, FormatNumberStr(C_CPUUsedByThisSession));
                        return;
                }
                else if (aNodeName == C_ParseTimeCPU)
                {
                        if (ResultIsMinus(FCurrentScenario.ParseCPU.ToString()))
                        {
                            _Node.SetValue(StatValueColumn, null);
                            return;
                        }
                        _Node.SetValue(StatValueColumn, FormatNumberStr(C_ParseTimeCPU));
                        return;
                }
                else if (aNodeName == C_ParseTimeElapsed)
                {
                        if (ResultIsMinus(FCurrentScenario.ParseElap.ToString()))
                        {
                            _Node.SetValue(StatValueColumn, null);
                            return;
                        }
                        _Node.SetValue(StatValueColumn, FormatNumberStr(C_ParseTimeElapsed));
                        return;
                }
                else if (aNodeName == C_SortsMemory)
                {
                    _Node.SetValue(StatValueColumn, ConvertMinusResultToNull(TOracleCommon.ChangeNumericFormat(FCurrentScenario.SortsInMem)));
                    return;
                }
                else if (aNodeName == C_SortsDisk)
                {
                    // The disk sorts row reads the scenario's TempSeg value.
                    _Node.SetValue(StatValueColumn, ConvertMinusResultToNull(TOracleCommon.ChangeNumericFormat(FCurrentScenario.TempSeg)));
                    return;
                }
                else if (aNodeName == C_SortsRows)
                {
                    _Node.SetValue(StatValueColumn, ConvertMinusResultToNull(TOracleCommon.ChangeNumericFormat(FCurrentScenario.SortRow)));
                    return;
                }
                else if (aNodeName == C_TableFetchByRowid)
                {
                    _Node.SetValue(StatValueColumn, ConvertMinusResultToNull(TOracleCommon.ChangeNumericFormat(FCurrentScenario.RowidGet)));
                    return;
                }
                else if (aNodeName == C_TableScanBlockGotten)
                {
                    _Node.SetValue(StatValueColumn, ConvertMinusResultToNull(TOracleCommon.ChangeNumericFormat(FCurrentScenario.ScanGet)));
                    return;
                }
                else if (aNodeName == C_TableFetchContinuedRow)
                {
                    _Node.SetValue(StatValueColumn, ConvertMinusResultToNull(TOracleCommon.ChangeNumericFormat(FCurrentScenario.ChainedGets)));
                    return;
                }
                else if (aNodeName == C_TableScanRowsGotten)
                {
                    _Node.SetValue(StatValueColumn, ConvertMinusResultToNull(TOracleCommon.ChangeNumericFormat(FCurrentScenario.ScanRow)));
                    return;
                }
                else if (aNodeName == C_TableScan_ShortTable)
                {
                    _Node.SetValue(StatValueColumn, ConvertMinusResultToNull(TOracleCommon.ChangeNumericFormat(FCurrentScenario.ScanShort)));
                    return;
                }
                else if (aNodeName == C_TableScan_LongTable)
                {
                    _Node.SetValue(StatValueColumn, ConvertMinusResultToNull(TOracleCommon.ChangeNumericFormat(FCurrentScenario.ScanLong)));
                    return;
                }
                else if (aNodeName == C_ConsistentChanges)
                {
                    _Node.SetValue(StatValueColumn, ConvertMinusResultToNull(TOracleCommon.ChangeNumericFormat(FCurrentScenario.ConsistentChanges)));
                    return;
                }
                else if (aNodeName == C_ConsistentGets)
                {
                    _Node.SetValue(StatValueColumn, ConvertMinusResultToNull(TOracleCommon.ChangeNumericFormat(FCurrentScenario.ConsistentGets)));
                    return;
                }
                else if (aNodeName == C_ParseExecuteFetchTotal)
                {
                    // The parse-execute-fetch total follows the same sign check before
                    // FormatNumberStr. So do the trace CPU, trace other, IO, waits total and wait
                    // other rows below.
                    if (ResultIsMinus(FCurrentScenario.ParseExeFetchTotal.ToString()))
                    {
                        _Node.SetValue(StatValueColumn, null);
                        return;
                    }
                    _Node.SetValue(StatValueColumn, FormatNumberStr(C_ParseExecuteFetchTotal));
                    return;
                }
                else if (aNodeName == C_TraceCPU)
                {
                        if (ResultIsMinus(FCurrentScenario.TraceCPU.ToString()))
                        {
                            _Node.SetValue(StatValueColumn, null);
                            return;
                        }
                        _Node.SetValue(StatValueColumn, FormatNumberStr(C_TraceCPU));
                        return;
                    
                }
                else if (aNodeName == C_TraceOther)
                {
                        if (ResultIsMinus(FCurrentScenario.TraceOther.ToString()))
                        {
                            _Node.SetValue(StatValueColumn, null);
                            return;
                        }
                        _Node.SetValue(StatValueColumn, FormatNumberStr(C_TraceOther));
                        return;
                }
                else if (aNodeName == C_Network)
                {
                    // Network, buffer and lock values are formatted as counts, unlike IO, which
                    // goes through FormatNumberStr.
                    _Node.SetValue(StatValueColumn, ConvertMinusResultToNull(TOracleCommon.ChangeNumericFormat(FCurrentScenario.Network)));
                    return;
                }
                else if (aNodeName == C_IO)
                {
                    if (ResultIsMinus(FCurrentScenario.IO.ToString()))
                    {
                        _Node.SetValue(StatValueColumn, null);
                        return;
                    }
                    _Node.SetValue(StatValueColumn, FormatNumberStr(C_IO));
                    return;
                }
                else if (aNodeName == C_Buffer)
                {
                    _Node.SetValue(StatValueColumn, ConvertMinusResultToNull(TOracleCommon.ChangeNumericFormat(FCurrentScenario.Buffer)));
                    return;
                }
                else if (aNodeName == C_Lock)
                {
                    _Node.SetValue(StatValueColumn, ConvertMinusResultToNull(TOracleCommon.ChangeNumericFormat(FCurrentScenario.Lock)));
                    return;
                }
                else if (aNodeName == C_WaitsTotal)
                {
                    if (ResultIsMinus(FCurrentScenario.WaitsTotal.ToString()))
                    {
                        _Node.SetValue(StatValueColumn, null);
                        return;
                    }
                    _Node.SetValue(StatValueColumn, FormatNumberStr(C_WaitsTotal));
                    return;
                }
                else if (aNodeName == C_WaitOther)
                {
                        if (ResultIsMinus(FCurrentScenario.WaitOther.ToString()))
                        {
                            _Node.SetValue(StatValueColumn, null);
                            return;
                        }
                        _Node.SetValue(StatValueColumn, FormatNumberStr(C_WaitOther));
                        return;
                }
                else if (aNodeName == C_TotalRowsProcessed)
                {
                    _Node.SetValue(StatValueColumn, ConvertMinusResultToNull(TOracleCommon.ChangeNumericFormat(FCurrentScenario.TotalRowProcessed)));
                    return;
                }
                else if (aNodeName == C_TracePhysicalReads)
                {
                    _Node.SetValue(StatValueColumn, ConvertMinusResultToNull(TOracleCommon.ChangeNumericFormat(FCurrentScenario.TracePhysicalRead)));
                    return;
                }
                else if (aNodeName == C_TraceLogicalReads)
                {
                    _Node.SetValue(StatValueColumn, ConvertMinusResultToNull(TOracleCommon.ChangeNumericFormat(FCurrentScenario.TraceLogicalRead)));
                    return;
                }
                else if (aNodeName == C_Optimizer)
                {
                    // The optimizer value is already text, so it goes straight to
                    // ConvertMinusResultToNull without numeric formatting.
                    _Node.SetValue(StatValueColumn, ConvertMinusResultToNull(FCurrentScenario.Optimizer));
                    return;
                }
                else if (aNodeName == C_CursorMisses)
                {
                    _Node.SetValue(StatValueColumn, ConvertMinusResultToNull(TOracleCommon.ChangeNumericFormat(FCurrentScenario.CurMisses)));
                    return;
                }
            }
        }

        /// <summary>
        /// Fills the values of all three groups. It does nothing when there is no scenario, so
        /// calling it after the scenario is cleared has no effect.
        /// </summary>
        private void UpdateAllNodes()
        {
            if (FCurrentScenario != null)
            {
                UpdateClientStatisticsNodes();
                UpdateSessionStatisticsNodes();
                UpdateTraceStatisticsNodes();
            }
        }

        /// <summary>
        /// To format number property with two digits or more. e.g. 12345 to 12,345.00
        /// </summary>
        /// <param name="aScePropertyName"></param>
        private string FormatNumberStr(string aScePropertyName)
        {
            object _Val = null;
            // A scenario with no execution result gets an empty string rather than a formatted
            // zero.
            if (!FCurrentScenario.HasExeResult)
                return "";

            // Maps a row label to the scenario field name read through GetValueByFieldName. Only
            // these nine labels are mapped; any other label leaves the value null before
            // formatting.
            if (aScePropertyName == C_CPUUsedByThisSession)
            {
                _Val = FCurrentScenario.GetValueByFieldName("TotalCPU");
            }else if (aScePropertyName == C_TraceCPU)
            {
                _Val = FCurrentScenario.GetValueByFieldName("TraceCPU");
            }else if (aScePropertyName == C_TraceOther)
            {
                _Val = FCurrentScenario.GetValueByFieldName("TraceOther");
            }else if (aScePropertyName == C_IO)
            {
                _Val = FCurrentScenario.GetValueByFieldName("IO");
            }else if (aScePropertyName == C_WaitsTotal)
            {
                _Val = FCurrentScenario.GetValueByFieldName("WaitsTotal");
            }else if (aScePropertyName == C_WaitOther)
            {
                _Val = FCurrentScenario.GetValueByFieldName("WaitOther");
            }else if (aScePropertyName == C_ParseTimeCPU)
            {
                _Val = FCurrentScenario.GetValueByFieldName("ParseCPU");
            }else if (aScePropertyName == C_ParseTimeElapsed)
            {
                _Val = FCurrentScenario.GetValueByFieldName("ParseElap");
            }else if (aScePropertyName == C_ParseExecuteFetchTotal)
            {
                _Val = FCurrentScenario.GetValueByFieldName("ParseExeFetchTotal");
            }

            return TOracleCommon.ChangeNumericFormat(_Val, false);
        }

        #region From ucScenariosTreeList

        /// <summary>
        /// Suspends layout of this control and of the tree, and starts a tree update batch, so a
        /// rebuild of many rows repaints once. Callers pair each call with EndChange.
        /// </summary>
        public void BeginChange()
        {
            if (ScenarioStatisticsTreeList != null)
            {
                this.SuspendLayout();
                ScenarioStatisticsTreeList.SuspendLayout();
                ScenarioStatisticsTreeList.BeginUpdate();
            }
        }

        /// <summary>
        /// Undoes BeginChange in reverse order: it ends the tree batch, then resumes the tree's
        /// layout, then this control's.
        /// </summary>
        public void EndChange()
        {
            if (ScenarioStatisticsTreeList != null)
            {
                ScenarioStatisticsTreeList.EndUpdate();
                ScenarioStatisticsTreeList.ResumeLayout();
                this.ResumeLayout();
            }
        }
        /// <summary>
        /// Loads the tree layout named QueueTuningStatisticTreeList, passing
        /// TOracleCommon.rsLayoutsRM as the resource source. It records the name so that
        /// CheckTreeListNodes saves back to the same file.
        /// </summary>
        internal void LoadLayout()
        {
            SaveLoadLayout.LoadTreeList(TOracleCommon.rsLayoutsRM, ScenarioStatisticsTreeList, QueueTuningStatisticTreeList);
            LastLoadedLayout = QueueTuningStatisticTreeList;
        }

        /// <summary>
        /// Saves whatever layout the tree currently has under the general name, even if another
        /// layout was loaded last.
        /// </summary>
        internal void SaveLayout()
        {
            SaveLoadLayout.SaveTreeList(ScenarioStatisticsTreeList, QueueTuningStatisticTreeList);
        }

        /// <summary>
        /// The three layout names keep separate layouts: general, scenario-result averages, and
        /// per-bind-set detail.
        /// </summary>
        const string QueueTuningStatisticTreeList = "QueueTuningStatisticTreeList.xml";

        const string QueueTuningStatisticTreeList_AlternativeAverageStatistics
            = "QueueTuningStatisticTreeList_AltAvgStatistics.xml";

        const string QueueTuningStatisticTreeList_BindSetStatistics
             = "QueueTuningStatisticTreeList_BindSettatistics.xml";

        /// <summary>
        /// Called by LoadData for a scenario result. Recording the name makes later rebuilds save
        /// into this file.
        /// </summary>
        internal void LoadLayout_CustomTestRun_AlternativeAverageStatistics()
        {

            SaveLoadLayout.LoadTreeList(TOracleCommon.rsLayoutsRM, ScenarioStatisticsTreeList,
                QueueTuningStatisticTreeList_AlternativeAverageStatistics);
            LastLoadedLayout = QueueTuningStatisticTreeList_AlternativeAverageStatistics;
        }

        internal void SaveLayout_CustomTestRun_AlternativeAverageStatistics()
        {
            SaveLoadLayout.SaveTreeList(ScenarioStatisticsTreeList,
                QueueTuningStatisticTreeList_AlternativeAverageStatistics);
        }

        /// <summary>
        /// Called by LoadData for a bind set. Recording the name makes later rebuilds save into
        /// this file.
        /// </summary>
        internal void LoadLayout_CustomTestRun_IndividualBindSetStatistics()
        {

            SaveLoadLayout.LoadTreeList(TOracleCommon.rsLayoutsRM, ScenarioStatisticsTreeList,
                QueueTuningStatisticTreeList_BindSetStatistics);
            LastLoadedLayout = QueueTuningStatisticTreeList_BindSetStatistics;
        }

        internal void SaveLayoutCustomTestRun_IndividualBindSetStatistics()
        {
            SaveLoadLayout.SaveTreeList(ScenarioStatisticsTreeList,
                QueueTuningStatisticTreeList_BindSetStatistics);
        }
        #endregion

        #region Reset Layout
        /// <summary>
        /// Deletes only the general layout file; the two custom-test-run layout files are left in
        /// place.
        /// </summary>
        public static void ResetDefaultLayout()
        {
            SaveLoadLayout.DeleteLayout(QueueTuningStatisticTreeList);
        }
        #endregion



        /// <summary>
        /// Passes every mouse-down, together with the cursor's screen position, to the shared popup
        /// helper.
        /// </summary>
        private void ScenarioStatisticsTreeList_MouseDown(object sender, MouseEventArgs e)
        {
            TCommonPopupActions.TreeList.ShowPopupMenu(sender, e, this.popupMenuStatisticTreeList, MousePosition);
        }

        private void ScenarioStatisticsTreeList_KeyDown(object sender, KeyEventArgs e)
        {
            // The Apps key has no cursor position, so the menu is placed at the tree's top-left
            // corner, converted to screen coordinates.
            if (e.KeyCode == Keys.Apps)
                TCommonPopupActions.TreeList.ShowPopupMenu(sender, e, this.popupMenuStatisticTreeList, ScenarioStatisticsTreeList.PointToScreen(new Point(0, 0)));
        }
        /// <summary>
        /// Loads statistics from a custom test run result instead of a live scenario. A bind set
        /// fills detailed rows from its stored statistics, and a scenario result fills average rows
        /// from per-goal values. Any other argument, null included, only opens and closes the tree
        /// update and shows the trace group.
        /// </summary>
        internal void LoadData(object arg)
        {
            // One update batch covers the whole load, so the tree repaints once at EndUpdate.
            ScenarioStatisticsTreeList.BeginUpdate();
            if (arg is CTRResultBindSet && arg != null)
            {
                FIsAtDetailedStatisticsLevel = true;
                CTRResultBindSet _Ctr = (CTRResultBindSet)arg;

                TExecSQLResults _ExecSQLResults = _Ctr.Stat;
                // ver2.0 , a bind set does not hold actual scenario, for get statistics for a bind set run,
                // new up a scenario
                if (FCurrentScenario == null)
                    FCurrentScenario = new Scenario();
                // The field is written directly rather than through CurrentScenario, so no
                // PropertyChanged subscription is made and no visibility-gated rebuild runs. A
                // scenario created here only holds the bind set's data.
                FCurrentScenario.Status = _Ctr.Status;

                FCurrentScenario.StartExecution = _Ctr.StartedAt;
                FCurrentScenario.TestRunCriteriaXML = _Ctr.TestRunSettings;

                // Results are assigned last; rows are then rebuilt from their statuses before
                // values are written.
                FCurrentScenario.ExecSQLResults = _ExecSQLResults;
                CheckTreeListNodes(FIsAtDetailedStatisticsLevel);
                UpdateAllNodes();

                // update record count and remark
                UpdateOneNode(C_Remark);
                UpdateOneNode(C_NumOfExecutions);

                // set layout
                LoadLayout_CustomTestRun_IndividualBindSetStatistics();
            }
            else if (arg is CTRResultScenario && arg != null)
            {
                // A scenario result carries only one value per optimization goal, so the average
                // row sets are used and no trace rows are built.
                FIsAtDetailedStatisticsLevel = false;
                CTRResultScenario _Ctr = (CTRResultScenario)arg;
                // A fresh results object holds just the goals that the result provides. InitData
                // sets its starting values, and each goal is copied only when GetData returns
                // non-null.
                TExecSQLResults _ExecSQLResults = new TExecSQLResults();
                _ExecSQLResults.InitData();
                if (_Ctr.GetData(TOptimizationGoal.TotalElapsedTime) != null)
                {
                    // The boxed values must be a TimeSpan here and a double for the other goals,
                    // since unboxing with any other cast throws InvalidCastException.
                    _ExecSQLResults.TotalElapsedTime = (TimeSpan)_Ctr.GetData(TOptimizationGoal.TotalElapsedTime);
                }
                if (_Ctr.GetData(TOptimizationGoal.FirstRowElapsed) != null)
                {
                    _ExecSQLResults.FirstRowElapsed = (TimeSpan)_Ctr.GetData(TOptimizationGoal.FirstRowElapsed);
                }
                if (_Ctr.GetData(TOptimizationGoal.TotalCPU) != null)
                {
                    _ExecSQLResults.TotalCPU = (double)_Ctr.GetData(TOptimizationGoal.TotalCPU);
                }
                if (_Ctr.GetData(TOptimizationGoal.PhysicalRead) != null)
                {
                    // Read counts are stored twice: truncated to long for the detailed field and
                    // kept as the original double for the average field. For example, 1234.7 gives
                    // PhysicalRead 1234 and AvgPhysicalRead 1234.7.
                    _ExecSQLResults.PhysicalRead = (long)(double)_Ctr.GetData(TOptimizationGoal.PhysicalRead);
                    _ExecSQLResults.AvgPhysicalRead = (double)_Ctr.GetData(TOptimizationGoal.PhysicalRead);
                }
                if (_Ctr.GetData(TOptimizationGoal.LogicalRead) != null)
                {
                    _ExecSQLResults.LogicalRead = (long)(double)_Ctr.GetData(TOptimizationGoal.LogicalRead);
                    _ExecSQLResults.AvgLogicalRead = (double)_Ctr.GetData(TOptimizationGoal.LogicalRead);
                }

                // ver2.0 , a bind set does not hold actual scenario, for get statistics for a bind set run,
                // new up a scenario
                if (FCurrentScenario == null)
                    FCurrentScenario = new Scenario();

                // Assigned directly, as in the bind-set branch, so the scenario's subscription
                // state is left unchanged.
                FCurrentScenario.ExecSQLResults = _ExecSQLResults;

                CheckTreeListNodes(FIsAtDetailedStatisticsLevel);
                UpdateAllNodes();

                // set layout
                LoadLayout_CustomTestRun_AlternativeAverageStatistics();
            }

            // EndUpdate runs for every argument, matching the unconditional BeginUpdate at the
            // start.
            ScenarioStatisticsTreeList.EndUpdate();

            // The trace root is hidden only for a scenario result, which has no trace rows; every
            // other argument, null included, shows it.
            bool _ShowTrace = !(arg is CTRResultScenario);

            // The guard makes this step do nothing if the tree has fewer than three roots.
            if (ScenarioStatisticsTreeList.Nodes.Count > 2)
            {
                ScenarioStatisticsTreeList.Nodes[2].Visible = _ShowTrace;
            }
        }

        private void ScenarioStatisticsTreeList_BeforeLoadLayout(object sender, DevExpress.Utils.LayoutAllowEventArgs e)
        {

        }

        #region Designer

        /// <summary>
        /// Container for designer components, disposed together with the control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Two-column tree: StatNameColumn holds the label that serves as the lookup key, and
        /// StatValueColumn holds the formatted value.
        /// </summary>
        private DevExpressTreeList ScenarioStatisticsTreeList;
        private TreeListColumn StatNameColumn;
        private TreeListColumn StatValueColumn;
        /// <summary>
        /// Context menu shown by the mouse and Apps key handlers and managed by
        /// barManagerStatisticTreeList.
        /// </summary>
        private PopupMenu popupMenuStatisticTreeList;
        private BarManager barManagerStatisticTreeList;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base class release
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. The tree gets name and value columns bound to the fields "Statistics
        /// Name" and "Value", both read-only and not sortable or movable. Values are right-aligned,
        /// auto width is off, and the popup menu is attached; colors, fonts and sizes come from the
        /// resource file.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucScenarioStatisticsTreeList));
            this.ScenarioStatisticsTreeList = new DevExpressTreeList();
            this.StatNameColumn = new TreeListColumn();
            this.StatValueColumn = new TreeListColumn();
            this.popupMenuStatisticTreeList = new PopupMenu();
            this.barManagerStatisticTreeList = new BarManager();
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.ScenarioStatisticsTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuStatisticTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerStatisticTreeList)).BeginInit();
            this.SuspendLayout();
            // 
            // ScenarioStatisticsTreeList
            // 
            this.ScenarioStatisticsTreeList.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("ScenarioStatisticsTreeList.Appearance.Empty.BackColor")));
            this.ScenarioStatisticsTreeList.Appearance.Empty.Options.UseBackColor = true;
            this.ScenarioStatisticsTreeList.Appearance.EvenRow.BackColor = ((System.Drawing.Color)(resources.GetObject("ScenarioStatisticsTreeList.Appearance.EvenRow.BackColor")));
            this.ScenarioStatisticsTreeList.Appearance.EvenRow.Font = ((System.Drawing.Font)(resources.GetObject("ScenarioStatisticsTreeList.Appearance.EvenRow.Font")));
            this.ScenarioStatisticsTreeList.Appearance.EvenRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("ScenarioStatisticsTreeList.Appearance.EvenRow.ForeColor")));
            this.ScenarioStatisticsTreeList.Appearance.EvenRow.Options.UseBackColor = true;
            this.ScenarioStatisticsTreeList.Appearance.EvenRow.Options.UseFont = true;
            this.ScenarioStatisticsTreeList.Appearance.EvenRow.Options.UseForeColor = true;
            this.ScenarioStatisticsTreeList.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("ScenarioStatisticsTreeList.Appearance.FocusedCell.BackColor")));
            this.ScenarioStatisticsTreeList.Appearance.FocusedCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("ScenarioStatisticsTreeList.Appearance.FocusedCell.ForeColor")));
            this.ScenarioStatisticsTreeList.Appearance.FocusedCell.Options.UseBackColor = true;
            this.ScenarioStatisticsTreeList.Appearance.FocusedCell.Options.UseForeColor = true;
            this.ScenarioStatisticsTreeList.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("ScenarioStatisticsTreeList.Appearance.FocusedRow.BackColor")));
            this.ScenarioStatisticsTreeList.Appearance.FocusedRow.Font = ((System.Drawing.Font)(resources.GetObject("ScenarioStatisticsTreeList.Appearance.FocusedRow.Font")));
            this.ScenarioStatisticsTreeList.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("ScenarioStatisticsTreeList.Appearance.FocusedRow.ForeColor")));
            this.ScenarioStatisticsTreeList.Appearance.FocusedRow.Options.UseBackColor = true;
            this.ScenarioStatisticsTreeList.Appearance.FocusedRow.Options.UseFont = true;
            this.ScenarioStatisticsTreeList.Appearance.FocusedRow.Options.UseForeColor = true;
            this.ScenarioStatisticsTreeList.Appearance.FooterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("ScenarioStatisticsTreeList.Appearance.FooterPanel.BackColor")));
            this.ScenarioStatisticsTreeList.Appearance.FooterPanel.BackColor2 = ((System.Drawing.Color)(resources.GetObject("ScenarioStatisticsTreeList.Appearance.FooterPanel.BackColor2")));
            this.ScenarioStatisticsTreeList.Appearance.FooterPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("ScenarioStatisticsTreeList.Appearance.FooterPanel.BorderColor")));
            this.ScenarioStatisticsTreeList.Appearance.FooterPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("ScenarioStatisticsTreeList.Appearance.FooterPanel.ForeColor")));
            this.ScenarioStatisticsTreeList.Appearance.FooterPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ScenarioStatisticsTreeList.Appearance.FooterPanel.GradientMode")));
            this.ScenarioStatisticsTreeList.Appearance.FooterPanel.Options.UseBackColor = true;
            this.ScenarioStatisticsTreeList.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.ScenarioStatisticsTreeList.Appearance.FooterPanel.Options.UseForeColor = true;
            this.ScenarioStatisticsTreeList.Appearance.GroupButton.BackColor = ((System.Drawing.Color)(resources.GetObject("ScenarioStatisticsTreeList.Appearance.GroupButton.BackColor")));
            this.ScenarioStatisticsTreeList.Appearance.GroupButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("ScenarioStatisticsTreeList.Appearance.GroupButton.BorderColor")));
            this.ScenarioStatisticsTreeList.Appearance.GroupButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("ScenarioStatisticsTreeList.Appearance.GroupButton.ForeColor")));
            this.ScenarioStatisticsTreeList.Appearance.GroupButton.Options.UseBackColor = true;
            this.ScenarioStatisticsTreeList.Appearance.GroupButton.Options.UseBorderColor = true;
            this.ScenarioStatisticsTreeList.Appearance.GroupButton.Options.UseForeColor = true;
            this.ScenarioStatisticsTreeList.Appearance.GroupFooter.BackColor = ((System.Drawing.Color)(resources.GetObject("ScenarioStatisticsTreeList.Appearance.GroupFooter.BackColor")));
            this.ScenarioStatisticsTreeList.Appearance.GroupFooter.BorderColor = ((System.Drawing.Color)(resources.GetObject("ScenarioStatisticsTreeList.Appearance.GroupFooter.BorderColor")));
            this.ScenarioStatisticsTreeList.Appearance.GroupFooter.ForeColor = ((System.Drawing.Color)(resources.GetObject("ScenarioStatisticsTreeList.Appearance.GroupFooter.ForeColor")));
            this.ScenarioStatisticsTreeList.Appearance.GroupFooter.Options.UseBackColor = true;
            this.ScenarioStatisticsTreeList.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.ScenarioStatisticsTreeList.Appearance.GroupFooter.Options.UseForeColor = true;
            this.ScenarioStatisticsTreeList.Appearance.HeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("ScenarioStatisticsTreeList.Appearance.HeaderPanel.BackColor")));
            this.ScenarioStatisticsTreeList.Appearance.HeaderPanel.BackColor2 = ((System.Drawing.Color)(resources.GetObject("ScenarioStatisticsTreeList.Appearance.HeaderPanel.BackColor2")));
            this.ScenarioStatisticsTreeList.Appearance.HeaderPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("ScenarioStatisticsTreeList.Appearance.HeaderPanel.BorderColor")));
            this.ScenarioStatisticsTreeList.Appearance.HeaderPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("ScenarioStatisticsTreeList.Appearance.HeaderPanel.ForeColor")));
            this.ScenarioStatisticsTreeList.Appearance.HeaderPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ScenarioStatisticsTreeList.Appearance.HeaderPanel.GradientMode")));
            this.ScenarioStatisticsTreeList.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.ScenarioStatisticsTreeList.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.ScenarioStatisticsTreeList.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.ScenarioStatisticsTreeList.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("ScenarioStatisticsTreeList.Appearance.HideSelectionRow.BackColor")));
            this.ScenarioStatisticsTreeList.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("ScenarioStatisticsTreeList.Appearance.HideSelectionRow.ForeColor")));
            this.ScenarioStatisticsTreeList.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.ScenarioStatisticsTreeList.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.ScenarioStatisticsTreeList.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject("ScenarioStatisticsTreeList.Appearance.HorzLine.BackColor")));
            this.ScenarioStatisticsTreeList.Appearance.HorzLine.Options.UseBackColor = true;
            this.ScenarioStatisticsTreeList.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("ScenarioStatisticsTreeList.Appearance.OddRow.BackColor")));
            this.ScenarioStatisticsTreeList.Appearance.OddRow.Font = ((System.Drawing.Font)(resources.GetObject("ScenarioStatisticsTreeList.Appearance.OddRow.Font")));
            this.ScenarioStatisticsTreeList.Appearance.OddRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("ScenarioStatisticsTreeList.Appearance.OddRow.ForeColor")));
            this.ScenarioStatisticsTreeList.Appearance.OddRow.Options.UseBackColor = true;
            this.ScenarioStatisticsTreeList.Appearance.OddRow.Options.UseFont = true;
            this.ScenarioStatisticsTreeList.Appearance.OddRow.Options.UseForeColor = true;
            this.ScenarioStatisticsTreeList.Appearance.Preview.BackColor = ((System.Drawing.Color)(resources.GetObject("ScenarioStatisticsTreeList.Appearance.Preview.BackColor")));
            this.ScenarioStatisticsTreeList.Appearance.Preview.ForeColor = ((System.Drawing.Color)(resources.GetObject("ScenarioStatisticsTreeList.Appearance.Preview.ForeColor")));
            this.ScenarioStatisticsTreeList.Appearance.Preview.Options.UseBackColor = true;
            this.ScenarioStatisticsTreeList.Appearance.Preview.Options.UseForeColor = true;
            this.ScenarioStatisticsTreeList.Appearance.Row.BackColor = ((System.Drawing.Color)(resources.GetObject("ScenarioStatisticsTreeList.Appearance.Row.BackColor")));
            this.ScenarioStatisticsTreeList.Appearance.Row.Font = ((System.Drawing.Font)(resources.GetObject("ScenarioStatisticsTreeList.Appearance.Row.Font")));
            this.ScenarioStatisticsTreeList.Appearance.Row.ForeColor = ((System.Drawing.Color)(resources.GetObject("ScenarioStatisticsTreeList.Appearance.Row.ForeColor")));
            this.ScenarioStatisticsTreeList.Appearance.Row.Options.UseBackColor = true;
            this.ScenarioStatisticsTreeList.Appearance.Row.Options.UseFont = true;
            this.ScenarioStatisticsTreeList.Appearance.Row.Options.UseForeColor = true;
            this.ScenarioStatisticsTreeList.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("ScenarioStatisticsTreeList.Appearance.SelectedRow.BackColor")));
            this.ScenarioStatisticsTreeList.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("ScenarioStatisticsTreeList.Appearance.SelectedRow.ForeColor")));
            this.ScenarioStatisticsTreeList.Appearance.SelectedRow.Options.UseBackColor = true;
            this.ScenarioStatisticsTreeList.Appearance.SelectedRow.Options.UseForeColor = true;
            this.ScenarioStatisticsTreeList.Appearance.TreeLine.BackColor = ((System.Drawing.Color)(resources.GetObject("ScenarioStatisticsTreeList.Appearance.TreeLine.BackColor")));
            this.ScenarioStatisticsTreeList.Appearance.TreeLine.Options.UseBackColor = true;
            this.ScenarioStatisticsTreeList.Appearance.VertLine.BackColor = ((System.Drawing.Color)(resources.GetObject("ScenarioStatisticsTreeList.Appearance.VertLine.BackColor")));
            this.ScenarioStatisticsTreeList.Appearance.VertLine.Options.UseBackColor = true;
            this.ScenarioStatisticsTreeList.Columns.AddRange(new TreeListColumn[] {
            this.StatNameColumn,
            this.StatValueColumn});
            this.ScenarioStatisticsTreeList.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.ScenarioStatisticsTreeList, "ScenarioStatisticsTreeList");
            this.ScenarioStatisticsTreeList.Name = "ScenarioStatisticsTreeList";
            this.ScenarioStatisticsTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ScenarioStatisticsTreeList.OptionsView.AutoWidth = false;
            this.ScenarioStatisticsTreeList.OptionsView.EnableAppearanceEvenRow = true;
            this.ScenarioStatisticsTreeList.OptionsView.EnableAppearanceOddRow = true;
            this.ScenarioStatisticsTreeList.PopupMenu = this.popupMenuStatisticTreeList;
            this.ScenarioStatisticsTreeList.BeforeLoadLayout += new DevExpress.Utils.LayoutAllowEventHandler(this.ScenarioStatisticsTreeList_BeforeLoadLayout);
            this.ScenarioStatisticsTreeList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScenarioStatisticsTreeList_KeyDown);
            this.ScenarioStatisticsTreeList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ScenarioStatisticsTreeList_MouseDown);
            // 
            // StatNameColumn
            // 
            resources.ApplyResources(this.StatNameColumn, "StatNameColumn");
            this.StatNameColumn.FieldName = "Statistics Name";
            this.StatNameColumn.Name = "StatNameColumn";
            this.StatNameColumn.OptionsColumn.AllowEdit = false;
            this.StatNameColumn.OptionsColumn.AllowMove = false;
            this.StatNameColumn.OptionsColumn.AllowSort = false;
            this.StatNameColumn.OptionsColumn.ReadOnly = true;
            // 
            // StatValueColumn
            // 
            this.StatValueColumn.AppearanceCell.Options.UseTextOptions = true;
            this.StatValueColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.StatValueColumn, "StatValueColumn");
            this.StatValueColumn.FieldName = "Value";
            this.StatValueColumn.Name = "StatValueColumn";
            this.StatValueColumn.OptionsColumn.AllowEdit = false;
            this.StatValueColumn.OptionsColumn.AllowMove = false;
            this.StatValueColumn.OptionsColumn.AllowSort = false;
            this.StatValueColumn.OptionsColumn.ReadOnly = true;
            // 
            // popupMenuStatisticTreeList
            // 
            this.popupMenuStatisticTreeList.Manager = this.barManagerStatisticTreeList;
            this.popupMenuStatisticTreeList.Name = "popupMenuStatisticTreeList";
            // 
            // barManagerStatisticTreeList
            // 
            this.barManagerStatisticTreeList.DockControls.Add(this.barDockControlTop);
            this.barManagerStatisticTreeList.DockControls.Add(this.barDockControlBottom);
            this.barManagerStatisticTreeList.DockControls.Add(this.barDockControlLeft);
            this.barManagerStatisticTreeList.DockControls.Add(this.barDockControlRight);
            this.barManagerStatisticTreeList.Form = this;
            this.barManagerStatisticTreeList.MaxItemId = 0;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // ucScenarioStatisticsTreeList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ScenarioStatisticsTreeList);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ucScenarioStatisticsTreeList";
            this.Load += new System.EventHandler(this.ucScenarioStatisticsTreeList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ScenarioStatisticsTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuStatisticTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerStatisticTreeList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
		}
};
