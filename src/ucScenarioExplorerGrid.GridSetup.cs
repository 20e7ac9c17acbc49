/*
 * Supports the tuning-lab scenario grid: it binds columns to scenario properties, builds the
 * comparison-metric list, binds the lab's scenario list, and supplies hint text, status icons and
 * custom sort order. FCurrentLab is the shared state read by most methods, and little happens
 * while it is null. FGridComparSourceScenarioID and FGridComparWithScenarioID mark the two
 * compared scenarios, with -1 meaning unset. FreezeRow sets grdScenarioExplorer.FixedRowCount and
 * then re-sorts, because CalculateSortScore reads that count to keep the compared rows on top.
 * InitGridFieldName must run before InitCompareList and SetFocusColumn, since both copy column
 * FieldName values.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Queue.TuningLab;
using Quest.Tuning.Preferences;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
namespace Quest.Tuning.Oracle.Queue
{
	public partial class ucScenarioExplorerGrid : BaseXtraUserControl
	{
		/// <summary>
		/// Builds the tooltip text for a comparison-bar cell by comparing the row's value for this
		/// column with the lab's original scenario. Negative handles, which the grid uses for
		/// non-data rows such as group rows, get an empty hint.
		/// </summary>
		private string ComparebarHintText(GridView view, int rowHandle, GridColumn column)
		{
			if (rowHandle < 0)
			{
				return string.Empty;
			}
			string result = string.Empty;
			Scenario scenario = view.GetRow(rowHandle) as Scenario;
			// Without a scenario behind the row, a lab, or an original scenario, the hint stays
			// empty.
			if (scenario != null && FCurrentLab != null && FCurrentLab.OriginalScenario != null)
			{
				// The original scenario's own row has no baseline to compare against, so it only
				// reports whether it has been tested.
				if (FCurrentLab.OriginalScenario.ScenarioID == scenario.ScenarioID)
				{
					if (!FCurrentLab.OriginalScenario.Tested)
					{
						result = rcTuningLab.cHintNotExecuted;
					}
					else
					{
						result = rcTuningLab.cHintOriginalScenario;
					}
				}
				else if (!FCurrentLab.OriginalScenario.HasExeResult)
				{
					// If the original scenario has no execution result, no baseline exists and no
					// hint is shown.
					result = string.Empty;
				}
				else if (!scenario.Tested)
				{
					result = rcTuningLab.cHintNotExecuted;
				}
				else
				{
					// Both values are read through the column's field name. TimeSpan values become
					// total seconds; other values are turned into text (null gives an empty
					// string) and parsed by DisplayFormat.TryParse, whose return value is not
					// checked.
					object originalValue = FCurrentLab.OriginalScenario.GetValueByFieldName(column.FieldName);
					object scenarioValue = scenario.GetValueByFieldName(column.FieldName);
					double originalNumber = 0.0;
					double scenarioNumber = 0.0;
					if (originalValue is TimeSpan)
					{
						originalNumber = ((TimeSpan)originalValue).TotalSeconds;
					}
					else
					{
						DisplayFormat.TryParse(string.Concat(originalValue), out originalNumber);
					}
					if (scenarioValue is TimeSpan)
					{
						scenarioNumber = ((TimeSpan)scenarioValue).TotalSeconds;
					}
					else
					{
						DisplayFormat.TryParse(string.Concat(scenarioValue), out scenarioNumber);
					}
					// Lower numbers count as better. A hint of no improvement is shown when the
					// scenario has no result, is not lower than the original, or the original is
					// 0, which would otherwise be the divisor of the percentage.
					if (!scenario.HasExeResult || originalNumber <= scenarioNumber || originalNumber == 0.0)
					{
						result = rcTuningLab.cHintNoImprovement;
					}
					else
					{
						string s = "";
						// Example: original 10 s and scenario 8 s give a difference of 2 over a
						// base of 10, and GetPercent writes the resulting text into s.
						TOracleCommon.GetPercent(originalNumber - scenarioNumber, originalNumber, ref s);
						// The best-value wording is used only when this scenario is the best for
						// the goal tied to the column and also beats the benchmark. Otherwise the
						// plain improvement text is used.
						Scenario bestScenario = FCurrentLab.SearchExtremeScenarioByGoal(LabCommon.GetOptimizationGoalbyFieldName(column.FieldName), TExtremeType.Best);
						if (bestScenario != null && bestScenario.ScenarioID == scenario.ScenarioID && FCurrentLab.IsBetterThanBenchmark(bestScenario, LabCommon.GetOptimizationGoalbyFieldName(column.FieldName)))
						{
							result = string.Format(rcTuningLab.cHintImprovedBy_BestValue, s);
						}
						else
						{
							result = string.Format(rcTuningLab.cHintImprovedBy, s);
						}
					}
				}
			}
			return result;
		}
        /// <summary>
        /// Maps a status to an icon index, which GetStatusImageByteArray casts to
        /// TJobStatus_Image.StatusImageIdx, so these numbers must stay aligned with that enum.
        /// Waiting statuses give 7, running steps 0, finished 1, aborted 6, aborting 5, stopped 4
        /// and stopping 3. DetectingBindVarsDone is not listed and falls to the default branch.
        /// </summary>
        private static int GetStatusImageIndex(TLabScenarioStatus aStatus)
        {
            switch (aStatus)
            {
                case TLabScenarioStatus.WaitingForGetPlan:
                case TLabScenarioStatus.DetectingBindVars:
                case TLabScenarioStatus.ExecWaitingToStart:
                case TLabScenarioStatus.AutoOptExecWaitingToStart:
                    return 7;
                case TLabScenarioStatus.GettingPlan:
                case TLabScenarioStatus.ExecStartRunSQL:
                case TLabScenarioStatus.ExecProgress:
                case TLabScenarioStatus.ExecEndRunSQL:
                case TLabScenarioStatus.ExecPreProcess_CheckStat:
                case TLabScenarioStatus.ExecPreProcess_FlushBuffer:
                case TLabScenarioStatus.ExecPostProcess_GetStat:
                case TLabScenarioStatus.ExecPostProcess_Rollback:
                case TLabScenarioStatus.AutoOptExecStartRunSQL:
                case TLabScenarioStatus.AutoOptExecProgress:
                case TLabScenarioStatus.AutoOptExecEndRunSQL:
                case TLabScenarioStatus.AutoOptExecPreProcess_CheckStat:
                case TLabScenarioStatus.AutoOptExecPreProcess_FlushBuffer:
                case TLabScenarioStatus.AutoOptExecPostProcess_GetStat:
                case TLabScenarioStatus.AutoOptExecPostProcess_Rollback:
                    return 0;
                case TLabScenarioStatus.GetPlanDone:
                case TLabScenarioStatus.ExecEnd:
                case TLabScenarioStatus.AutoOptExecEnd:
                    return 1;
                case TLabScenarioStatus.ExecAborted:
                case TLabScenarioStatus.ExecutingAbortedBeforeStarted:
                case TLabScenarioStatus.ExecutionAbortedExceedBenchmark:
                case TLabScenarioStatus.ExecutionTerminationCriteriaBreak:
                case TLabScenarioStatus.AutoOptExecAborted:
                case TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted:
                case TLabScenarioStatus.AutoOptExecutionAbortedExceedBenchmark:
                    return 6;
                case TLabScenarioStatus.ExecAborting:
                case TLabScenarioStatus.ExecutingAbortingBeforeStarted:
                case TLabScenarioStatus.ExecutionAbortingExceedBenchmark:
                case TLabScenarioStatus.AutoOptExecAborting:
                case TLabScenarioStatus.AutoOptExecutingAbortingBeforeStarted:
                case TLabScenarioStatus.AutoOptExecutionAbortingExceedBenchmark:
                    return 5;
                case TLabScenarioStatus.GetPlanStopped:
                case TLabScenarioStatus.ExecStopped:
                case TLabScenarioStatus.ExecutingStoppedBeforeStarted:
                case TLabScenarioStatus.AutoOptExecStopped:
                case TLabScenarioStatus.AutoOptExecutingStoppedBeforeStarted:
                    return 4;
                case TLabScenarioStatus.ExecStopping:
                case TLabScenarioStatus.ExecutingStoppingBeforeStarted:
                case TLabScenarioStatus.AutoOptExecStopping:
                case TLabScenarioStatus.AutoOptExecutingStoppingBeforeStarted:
                    return 3;
                default:
                    // Statuses not listed above get 2 if StatusUtil.IsError accepts them.
                    // Otherwise they get -1, which callers read as "no icon".
                    if (StatusUtil.IsError(aStatus))
                    {
                        return 2;
                    }
                    return -1;
            }
        }
        /// <summary>
        /// Gives the status-icon column its order within a tie. Finished is 0, error 1, waiting or
        /// running 2, aborting 3, aborted 4, stopping 5, stopped 6, and anything else 7. These
        /// values differ from the icon indexes, so the column does not sort by image number.
        /// </summary>
        private int GetStatusIconSortScore(TLabScenarioStatus aStatus)
        {
            switch (aStatus)
            {
                case TLabScenarioStatus.GetPlanDone:
                case TLabScenarioStatus.DetectingBindVarsDone:
                case TLabScenarioStatus.ExecEnd:
                case TLabScenarioStatus.AutoOptExecEnd:
                    return 0;
                case TLabScenarioStatus.ExecAborted:
                case TLabScenarioStatus.ExecutingAbortedBeforeStarted:
                case TLabScenarioStatus.ExecutionAbortedExceedBenchmark:
                case TLabScenarioStatus.ExecutionTerminationCriteriaBreak:
                case TLabScenarioStatus.AutoOptExecAborted:
                case TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted:
                case TLabScenarioStatus.AutoOptExecutionAbortedExceedBenchmark:
                    return 4;
                case TLabScenarioStatus.WaitingForGetPlan:
                case TLabScenarioStatus.GettingPlan:
                case TLabScenarioStatus.DetectingBindVars:
                case TLabScenarioStatus.ExecWaitingToStart:
                case TLabScenarioStatus.ExecStartRunSQL:
                case TLabScenarioStatus.ExecProgress:
                case TLabScenarioStatus.ExecEndRunSQL:
                case TLabScenarioStatus.ExecPreProcess_CheckStat:
                case TLabScenarioStatus.ExecPreProcess_FlushBuffer:
                case TLabScenarioStatus.ExecPostProcess_GetStat:
                case TLabScenarioStatus.ExecPostProcess_Rollback:
                case TLabScenarioStatus.AutoOptExecWaitingToStart:
                case TLabScenarioStatus.AutoOptExecStartRunSQL:
                case TLabScenarioStatus.AutoOptExecProgress:
                case TLabScenarioStatus.AutoOptExecEndRunSQL:
                case TLabScenarioStatus.AutoOptExecPreProcess_CheckStat:
                case TLabScenarioStatus.AutoOptExecPreProcess_FlushBuffer:
                case TLabScenarioStatus.AutoOptExecPostProcess_GetStat:
                case TLabScenarioStatus.AutoOptExecPostProcess_Rollback:
                    return 2;
                case TLabScenarioStatus.ExecAborting:
                case TLabScenarioStatus.ExecutingAbortingBeforeStarted:
                case TLabScenarioStatus.ExecutionAbortingExceedBenchmark:
                case TLabScenarioStatus.AutoOptExecAborting:
                case TLabScenarioStatus.AutoOptExecutingAbortingBeforeStarted:
                case TLabScenarioStatus.AutoOptExecutionAbortingExceedBenchmark:
                    return 3;
                case TLabScenarioStatus.ExecStopping:
                case TLabScenarioStatus.ExecutingStoppingBeforeStarted:
                case TLabScenarioStatus.AutoOptExecStopping:
                case TLabScenarioStatus.AutoOptExecutingStoppingBeforeStarted:
                    return 5;
                case TLabScenarioStatus.GetPlanStopped:
                case TLabScenarioStatus.ExecStopped:
                case TLabScenarioStatus.ExecutingStoppedBeforeStarted:
                case TLabScenarioStatus.AutoOptExecStopped:
                case TLabScenarioStatus.AutoOptExecutingStoppedBeforeStarted:
                    return 6;
                default:
                    if (StatusUtil.IsError(aStatus))
                    {
                        return 1;
                    }
                    return 7;
            }
        }
        /// <summary>
        /// Finished statuses show the OK image only when the scenario was tested, and the no-status
        /// image otherwise. All other statuses use the index from GetStatusImageIndex, and null is
        /// returned when that index is -1.
        /// </summary>
        internal static byte[] GetStatusImageByteArray(TLabScenarioStatus status, bool tested)
        {
            switch (status)
            {
                case TLabScenarioStatus.GetPlanDone:
                case TLabScenarioStatus.ExecEnd:
                case TLabScenarioStatus.AutoOptExecEnd:
                    if (tested)
                    {
                        return TJobStatus_Image.GetStatusImageByteArray(TJobStatus_Image.StatusImageIdx.ComplateOK);
                    }
                    return TJobStatus_Image.GetStatusImageByteArray(TJobStatus_Image.StatusImageIdx.Nostatus);
                default:
                    if (GetStatusImageIndex(status) > -1)
                    {
                        return TJobStatus_Image.GetStatusImageByteArray((TJobStatus_Image.StatusImageIdx)GetStatusImageIndex(status));
                    }
                    return null;
            }
        }
        /// <summary>
        /// Turns a column field name into the lab's optimization goal and raises
        /// OnOptimizationGoalChanged with the lab. Without a lab, nothing changes and no event
        /// fires.
        /// </summary>
        private void SetOptimizationGoalbyFieldName(string aFieldName)
        {
            if (FCurrentLab != null)
            {
                FCurrentLab.OptimizationGoal = LabCommon.GetOptimizationGoalbyFieldName(aFieldName);
                if (OnOptimizationGoalChanged != null)
                {
                    OnOptimizationGoalChanged(FCurrentLab);
                }
            }
        }
        /// <summary>
        /// Binds each column to a Scenario property name. These names are also passed to
        /// Scenario.GetValueByFieldName and LabCommon.GetOptimizationGoalbyFieldName, so a renamed
        /// property breaks hints and goals as well as the display.
        /// </summary>
        private void InitGridFieldName()
        {
            grdcolOffloadingAndBloomFilterCount.FieldName = "OffloadingOperationsandBloomFilters";
            grdColSmartScan.FieldName = "SmartScan";
            grdColBloomFilter.FieldName = "BloomFilter";
            grdColScenarioName.FieldName = "ScenarioName";
            grdColStatus.FieldName = "StatusRedraw";
            grdColRemarks.FieldName = "UserComment";
            grdColDescription.FieldName = "DescriptionInHTML";
            grdColPlanCost.FieldName = "PlanCost";
            grdColExecutionStarTime.FieldName = "StartExecution";
            grdColExecutionEndTime.FieldName = "EndExecution";
            grdColParseExecuteFetchTotal.FieldName = "ParseExeFetchTotal";
            grdColTraceCPU.FieldName = "TraceCPU";
            grdColTraceOther.FieldName = "TraceOther";
            grdColNetwork.FieldName = "Network";
            grdColIO.FieldName = "IO";
            grdColBuffer.FieldName = "Buffer";
            grdColLock.FieldName = "Lock";
            grdColWaitsTotal.FieldName = "WaitsTotal";
            grdColWaitOther.FieldName = "WaitOther";
            grdColTotalRowsProcessed.FieldName = "TotalRowProcessed";
            grdColTracePhysicalReads.FieldName = "TracePhysicalRead";
            grdColTraceLogicalReads.FieldName = "TraceLogicalRead";
            grdColOptimizer.FieldName = "Optimizer";
            grdColCursorMisses.FieldName = "CurMisses";
            grdColPhysicalReads.FieldName = "PhysicalRead";
            grdColLogicalReads.FieldName = "LogicalRead";
            grdColTotalCPU.FieldName = "TotalCPU";
            grdColParseCPU.FieldName = "ParseCPU";
            grdColParseElapsed.FieldName = "ParseElap";
            grdColSortsInMem.FieldName = "SortsInMem";
            grdColTempSeg.FieldName = "TempSeg";
            grdColSortRows.FieldName = "SortRow";
            grdColRowidGets.FieldName = "RowidGet";
            grdColScanGets.FieldName = "ScanGet";
            grdColChainedGets.FieldName = "ChainedGets";
            grdColScanRows.FieldName = "ScanRow";
            grdColScanShort.FieldName = "ScanShort";
            grdColScanLong.FieldName = "ScanLong";
            grdColConsistentChanges.FieldName = "ConsistentChanges";
            grdColConsistentGets.FieldName = "ConsistentGets";
            grdColTotalElapsedTime.FieldName = "TotalElapsedTime";
            grdColFirstRowElapsed.FieldName = "FirstRowElapsed";
            grdColRecordCount.FieldName = "RecordCount";
            grdColSysRemark.FieldName = "TestRunSettingsDisplayOneLine";
        }
        /// <summary>
        /// Rebuilds the comparison list with five metric columns as (caption, field name) rows. The
        /// list shows the caption and uses the field name as its value, which SetFocusColumn later
        /// selects by.
        /// </summary>
        private void InitCompareList()
        {
            lbcComparisonList.Items.Clear();
            tblCompareList.Clear();
            tblCompareList.Rows.Add(new object[] { grdColTotalElapsedTime.Caption, grdColTotalElapsedTime.FieldName });
            tblCompareList.Rows.Add(new object[] { grdColFirstRowElapsed.Caption, grdColFirstRowElapsed.FieldName });
            tblCompareList.Rows.Add(new object[] { grdColPhysicalReads.Caption, grdColPhysicalReads.FieldName });
            tblCompareList.Rows.Add(new object[] { grdColLogicalReads.Caption, grdColLogicalReads.FieldName });
            tblCompareList.Rows.Add(new object[] { grdColTotalCPU.Caption, grdColTotalCPU.FieldName });
            // Sorting the default view by caption makes the list show the metrics alphabetically
            // instead of in the order they were added.
            tblCompareList.DefaultView.Sort = colCompareText.ColumnName;
            lbcComparisonList.DataSource = tblCompareList;
            lbcComparisonList.DisplayMember = colCompareText.ColumnName;
            lbcComparisonList.ValueMember = colCompareValue.ColumnName;
        }
        /// <summary>
        /// The focus handler is detached while the data source is swapped, so rebinding does not
        /// run it. FCurrentLab must be non-null here.
        /// </summary>
        private void SetDataSourceforGrid()
        {
            grdViewScenarioExplorer.FocusedRowChanged -= grdViewScenarioExplorer_FocusedRowChanged;
            grdScenarioExplorer.DataSource = FCurrentLab.ScenarioList;
            grdViewScenarioExplorer.FocusedRowChanged += grdViewScenarioExplorer_FocusedRowChanged;
        }     
        /// <summary>
        /// Points both comparison columns at the chosen metric. SelectedValue must be set first,
        /// because the bar caption is taken from the list's text for that selection.
        /// </summary>
        private void SetFocusColumn(GridColumn aValueColumn)
        {
            lbcComparisonList.SelectedValue = aValueColumn.FieldName;
            grdColComparisonBar.Caption = lbcComparisonList.Text.Trim();
            grdColComparisonBar.ToolTip = string.Format(rcTuningLab.cComparisonBar, aValueColumn.Caption);
            grdColComparisonBar.FieldName = aValueColumn.FieldName;
            grdColComparisonColumn.Caption = aValueColumn.Caption;
            grdColComparisonColumn.FieldName = aValueColumn.FieldName;
            HideComparedGoalColumn();
        }
        /// <summary>
        /// Despite its name, this method also sets FixedRowCount. It pins one row when both
        /// compared IDs are the same valid ID or both are -1, and two rows otherwise. Examples:
        /// (5,5) gives 1, (5,9) gives 2, and (5,-1) gives 2.
        /// </summary>
        private int GetFixedRowCount()
        {
            if ((FGridComparSourceScenarioID == FGridComparWithScenarioID && FGridComparSourceScenarioID != -1 && FGridComparWithScenarioID != -1) || (FGridComparSourceScenarioID == -1 && FGridComparWithScenarioID == -1))
            {
                grdScenarioExplorer.FixedRowCount = 1;
            }
            else
            {
                grdScenarioExplorer.FixedRowCount = 2;
            }
            return grdScenarioExplorer.FixedRowCount;
        }
        /// <summary>
        /// Focuses and selects the row with the given handle. When the row is already focused,
        /// reassigning the handle would not raise FocusedRowChanged, so the handler is called
        /// directly with the same handle as both old and new. A handle of -1 from GetRowHandleByID
        /// is passed through unchanged.
        /// </summary>
        private void GridView_SelectRow(GridView gv, int rowIndex)
        {
            if (gv.FocusedRowHandle != rowIndex)
            {
                gv.ClearSelection();
                gv.FocusedRowHandle = rowIndex;
                if (!gv.IsRowSelected(rowIndex))
                {
                    gv.SelectRow(rowIndex);
                }
            }
            else
            {
                grdViewScenarioExplorer_FocusedRowChanged(gv, new FocusedRowChangedEventArgs(rowIndex, rowIndex));
            }
        }
        /// <summary>
        /// True pins the compared rows and false releases them. In Double style the flag is saved
        /// to TParaQueue before RefreshFreeRowButton reads it to decide which button shows.
        /// </summary>
        private void FreezeRow(bool aFree)
        {
            if (GridStyle == TGridStyle.Double)
            {
                TParaQueue.Instance.ComparisonFreezeRows = aFree;
            }
            RefreshFreeRowButton();
            if (aFree)
            {
                GetFixedRowCount();
                grdScenarioExplorer.EnalbeDrawLine = true;
            }
            else
            {
                // Unfreezing drops the pinned rows and moves focus to the source scenario when
                // both IDs match, or else to the comparison target.
                grdScenarioExplorer.FixedRowCount = 0;
                grdScenarioExplorer.EnalbeDrawLine = false;
                if (FGridComparSourceScenarioID == FGridComparWithScenarioID && FGridComparSourceScenarioID != -1)
                {
                    // Invoke runs SetGridViewFocusedRow synchronously on the control's UI thread.
                    Invoke(new delegate_SelectedRowChange(SetGridViewFocusedRow), new object[]
					{
						FGridComparSourceScenarioID
					});
                }
                else if (FGridComparWithScenarioID != -1)
                {
                    Invoke(new delegate_SelectedRowChange(SetGridViewFocusedRow), new object[]
					{
						FGridComparWithScenarioID
					});
                }
            }    
            // Rebuilding the sort info inside BeginSort/EndSort forces a re-sort, so
            // CustomColumnSort scores rows again with the new FixedRowCount. Only the first sort
            // column is kept, and the default is scenario name ascending.
            GridView gridView = grdViewScenarioExplorer;
            gridView.BeginSort();
            try
            {
                GridColumnSortInfo gridColumnSortInfo = null;
                if (gridView.SortInfo.Count > 0)
                {
                    gridColumnSortInfo = gridView.SortInfo[0];
                }
                gridView.SortInfo.Clear();
                if (gridColumnSortInfo != null)
                {
                    gridView.SortInfo.Add(gridColumnSortInfo);
                }
                else
                {
                    grdColScenarioName.SortOrder = ColumnSortOrder.Ascending;
                    gridView.SortInfo.Add(grdColScenarioName, ColumnSortOrder.Ascending);
                }
            }
            finally
            {
                gridView.EndSort();
            }          
            grdScenarioExplorer.Refresh();
        }     
        /// <summary>
        /// Returns a group score where lower sorts first in ascending order. A pinned source row
        /// scores -7 and a pinned target -6, but only while FixedRowCount is above 0. Rows with
        /// equal scores are then ordered by the column-specific tie-breaks in CustomColumnSort.
        /// </summary>
        private int CalculateSortScore(Scenario aScenario, ColumnSortOrder order, GridColumn column)
        {
            int score = 0;
            
            TScenarioType generatedType = aScenario.GeneratedType;           
            if (FGridComparSourceScenarioID != -1 && aScenario.ScenarioID == FGridComparSourceScenarioID && grdScenarioExplorer.FixedRowCount > 0)
            {
                score = -7;
            }
            else if (FGridComparWithScenarioID != -1 && aScenario.ScenarioID == FGridComparWithScenarioID && grdScenarioExplorer.FixedRowCount > 0)
            {
                score = -6;
            }
            else if (column == grdColScenarioName)
            {
                // On the name column, rows are grouped by how the scenario was generated, from
                // Original at -5 up to NotAssigned at 0.
                switch (generatedType)
                {
                    case TScenarioType.Original:
                        score = -5;
                        break;
                    case TScenarioType.EngGenerated:
                        score = -4;
                        break;
                    case TScenarioType.Index:
                        score = -3;
                        break;
                    case TScenarioType.Baseline:
                        score = -2;
                        break;
                    case TScenarioType.UserDefined:
                        score = -1;
                        break;
                    case TScenarioType.NotAssigned:
                        score = 0;
                        break;
                }
            }
            else if (column == gridColumnStatusIcon || column == grdColStatus)
            {
                // Both status columns score 0, so their order comes entirely from the tie-breaks.
                score = 0;
            }
            else if (column == grdcolOffloadingAndBloomFilterCount)
            {
                // Example: SmartScan 2 and BloomFilter 3 give -23, so rows with more smart scans
                // come first and bloom filters break ties among them.
                score = -(aScenario.SmartScan * 10 + aScenario.BloomFilter);
            }
            else if (column == grdColPlanCost)
            {
                // A negative plan cost scores 0, putting those rows after rows that have a cost.
                if (aScenario.PlanCost < 0L)
                {
                    score = 0;
                }
                else
                {
                    score = -1;
                }
            }
            else if (column == grdColTotalElapsedTime)
            {
                // With execution results the score is -2. Rows that exceeded a time limit, or that
                // started and were aborted, score -1. Untouched rows score 0.
                if (aScenario.HasExeResult)
                {
                    score = -2;
                }
                else if (Comparer<DateTime>.Default.Compare(aScenario.ExceedTime, LabXML.DefaultDateTime) != 0 || (Comparer<DateTime>.Default.Compare(aScenario.StartedAt, LabXML.DefaultDateTime) != 0 && Comparer<DateTime>.Default.Compare(aScenario.AbortedAt, LabXML.DefaultDateTime) != 0))
                {
                    score = -1;
                }
                else
                {
                    score = 0;
                }
            }
            else if (aScenario.HasExeResult)
            {
                score = -1;
            }
            else
            {
                score = 0;
            }
            // In descending order, scores of unpinned rows are negated and pinned rows keep
            // theirs. Example: a pinned -7 against a tested row whose -1 becomes 1 gives (-7 - 1)
            // * -1 = 8 in CustomColumnSort. For two unpinned rows the two sign flips cancel, so
            // they produce the same Result as ascending.
            if (order == ColumnSortOrder.Descending && (FGridComparSourceScenarioID == -1 || aScenario.ScenarioID != FGridComparSourceScenarioID || grdScenarioExplorer.FixedRowCount <= 0) && (FGridComparWithScenarioID == -1 || aScenario.ScenarioID != FGridComparWithScenarioID || grdScenarioExplorer.FixedRowCount <= 0))
            {
                score *= -1;
            }          
            return score;
        }
        /// <summary>
        /// Both indexes are list-source indexes into FCurrentLab.ScenarioList. When they are out of
        /// range or there is no list, Handled stays false and the grid sorts by itself. Score
        /// differences decide first and are multiplied by -1 for descending. Ties use a per-column
        /// rule without that sign.
        /// </summary>
        private void grdViewScenarioExplorer_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            int firstIndex = e.ListSourceRowIndex1;
            int secondIndex = e.ListSourceRowIndex2;
            if (firstIndex >= 0 && secondIndex >= 0 && FCurrentLab != null && FCurrentLab.ScenarioList != null && FCurrentLab.ScenarioList.Count > 0)
            {
                ColumnSortOrder sortOrder = e.SortOrder;
                GridColumn column = e.Column;
                if (Math.Min(firstIndex, secondIndex) >= 0 && Math.Max(firstIndex, secondIndex) < FCurrentLab.ScenarioList.Count)
                {
                    bool compareByBest = false;
                    Scenario firstScenario = FCurrentLab.ScenarioList[firstIndex];
                    Scenario secondScenario = FCurrentLab.ScenarioList[secondIndex];
                    int firstScore = CalculateSortScore(firstScenario, sortOrder, column);
                    int secondScore = CalculateSortScore(secondScenario, sortOrder, column);
                    if (firstScore != secondScore)
                    {
                        e.Handled = true;
                        e.Result = (firstScore - secondScore) * ((sortOrder != ColumnSortOrder.Ascending) ? -1 : 1);
                    }
                    else if (firstScore == secondScore)
                    {
                        if (column == grdColScenarioName)
                        {
                            e.Handled = true;
                            // Names are compared with SortPrefixNumber.Sort and not as plain
                            // strings.
                            e.Result = SortPrefixNumber.Sort(firstScenario.ScenarioName, secondScenario.ScenarioName);
                        }
                        else if (column == gridColumnStatusIcon)
                        {
                            e.Handled = true;
                            e.Result = this.GetStatusIconSortScore(firstScenario.Status) - this.GetStatusIconSortScore(secondScenario.Status);
                        }
                        else if (column == grdColStatus)
                        {
                            e.Handled = true;
                            string firstStatusText = LabCommon.GetDisplayTextByScenarioStatus(firstScenario, false);
                            string secondStatusText = LabCommon.GetDisplayTextByScenarioStatus(secondScenario, false);
                            // Status text is compared through the display text, using the same
                            // wording the status column shows.
                            e.Result = Comparer<string>.Default.Compare(firstStatusText, secondStatusText);
                        }
                        else if (column == grdColTotalElapsedTime)
                        {
                            e.Handled = true;
                            // The difference is cast to int, so fractions are dropped. Example:
                            // 2.7 and 2.1 differ by 0.6, which becomes 0 and falls through to the
                            // best-scenario rule.
                            e.Result = (int)(firstScenario.TotalTimeForCompare - secondScenario.TotalTimeForCompare);
                            if (e.Result == 0)
                            {
                                compareByBest = true;
                            }
                        }
                        else
                        {
                            e.Handled = true;
                            // Other columns compare their cell values with the default comparer,
                            // and an equal result falls through to the best-scenario rule.
                            e.Result = Comparer<object>.Default.Compare(e.Value1, e.Value2);
                            if (e.Result == 0)
                            {
                                compareByBest = true;
                            }
                        }
                    }
                    // This rule replaces Result. Reference equality puts the session's best
                    // scenario first (-1 against 1). When both or neither row is the best,
                    // Compare(1,1) gives 0.
                    if (compareByBest && CurrentTuningSession != null)
                    {
                        Scenario bestScenario = CurrentTuningSession.BestScenario;
                        e.Result = Comparer<int>.Default.Compare((bestScenario == firstScenario) ? -1 : 1, (bestScenario == secondScenario) ? -1 : 1);
                    }
                }
            }          
        }
        /// <summary>
        /// Freeze and unfreeze buttons are hidden outside Double style. In Double style exactly one
        /// of them shows, chosen by the stored freeze flag.
        /// </summary>
        private void RefreshFreeRowButton()
        {
            if (FGridStyle != TGridStyle.Double)
            {
                barBtnFreeze.Visibility = BarItemVisibility.Never;
                barBtnUnfreeze.Visibility = BarItemVisibility.Never;
                return;
            }
            if (TParaQueue.Instance.ComparisonFreezeRows)
            {
                barBtnFreeze.Visibility = BarItemVisibility.Never;
                barBtnUnfreeze.Visibility = BarItemVisibility.Always;
                return;
            }
            barBtnFreeze.Visibility = BarItemVisibility.Always;
            barBtnUnfreeze.Visibility = BarItemVisibility.Never;
        }
        /// <summary>
        /// Inside the pinned area, turns a row handle into its offset from the top visible row.
        /// Example: TopRowIndex 10, visible index 11 and FixedRowCount 2 give 1. Rows outside the
        /// pinned area keep their handle, and negative handles give -1 while rows are pinned.
        /// </summary>
        private int GetRowHandle(int aERowHandle)
        {
            int result = aERowHandle;
            if (grdScenarioExplorer.FixedRowCount > 0)
            {
                GridView gridView = grdViewScenarioExplorer;
                int visibleOffset = gridView.GetVisibleIndex(aERowHandle) - gridView.TopRowIndex;
                if (aERowHandle < 0)
                {
                    return -1;
                }
                if (visibleOffset >= 0 && visibleOffset < grdScenarioExplorer.FixedRowCount && visibleOffset < grdScenarioExplorer.FixedRowCount)
                {
                    result = visibleOffset;
                }
            }
            return result;
        }
        /// <summary>
        /// Finds a scenario's row handle with a linear scan over data rows, and returns -1 when it
        /// is not found.
        /// </summary>
        public int GetRowHandleByID(int aScenarioId)
        {
            int result = -1;
            // A mismatch between the row count and the list count triggers a data refresh only
            // when no filter is active, because a filter can lower DataRowCount on its own.
            if (FCurrentLab != null && grdViewScenarioExplorer.DataRowCount != FCurrentLab.ScenarioList.Count && !grdViewScenarioExplorer.ActiveFilterEnabled)
            {
                grdScenarioExplorer.RefreshDataSource();
            }
            for (int i = 0; i < grdViewScenarioExplorer.DataRowCount; i++)
            {
                Scenario scenario = grdViewScenarioExplorer.GetRow(i) as Scenario;
                if (scenario != null && scenario.ScenarioID == aScenarioId)
                {
                    result = i;
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// Counts by enumerating the whole scope, so the cost is a full pass over the selected
        /// rows.
        /// </summary>
        public int CountScenariosByScope(TActionScope aScope)
        {
            int count = 0;
            foreach (Scenario current in this.YieldScenariosByScope(aScope))
            {
                count++;
            }
            return count;
        }
        /// <summary>
        /// Every scope helper here goes through GridMultiSelectBehavior.GetRows, which uses
        /// GetCurrentRowScenario to supply the current row.
        /// </summary>
        public IEnumerable<Scenario> YieldScenariosByScope(TActionScope aScope)
        {
            return GridMultiSelectBehavior.GetRows<Scenario>(this.grdViewScenarioExplorer, aScope, new GridMultiSelectBehavior.GetCurrentRow<Scenario>(GetCurrentRowScenario));
        }
        /// <summary>
        /// Lazily yields IDs, so the scope is read when the caller enumerates, not when this method
        /// is called.
        /// </summary>
        public IEnumerable<int> YieldScenarioIDsByScope(TActionScope aScope)
        {
            foreach (Scenario current in this.YieldScenariosByScope(aScope))
            {
                yield return current.ScenarioID;
            }
        }
        /// <summary>
        /// Copies the scope into a new list, giving a snapshot that later grid changes do not
        /// alter.
        /// </summary>
        public List<Scenario> GetScenariosByScope(TActionScope aScope)
        {
            return new List<Scenario>(this.YieldScenariosByScope(aScope));
        }
        /// <summary>
        /// Clears the stored mouse-down hit info, then applies the lab's goal to the comparison bar
        /// only when a goal is set.
        /// </summary>
        public void InitComparisonBar()
        {
            FGridMouseDownHitInfo = null;
            if (FCurrentLab != null && FCurrentLab.OptimizationGoal != TOptimizationGoal.None)
            {
                SetSelectedOptimizeGoal(FCurrentLab.OptimizationGoal);
            }
        }
        /// <summary>
        /// A missing ID produces handle -1, which is passed straight to GridView_SelectRow.
        /// </summary>
        public void SetGridViewFocusedRow(int scenarioId)
        {
            GridView_SelectRow(grdViewScenarioExplorer, GetRowHandleByID(scenarioId));
        }
        /// <summary>
        /// Returns the total visible width of the columns in pixels, not a count of columns.
        /// </summary>
        public int GetVisableColumnCount()
        {
            int width = 0;
            foreach (GridColumn gridColumn in grdViewScenarioExplorer.VisibleColumns)
            {
                width += gridColumn.VisibleWidth;
            }
            return width;
        }
        /// <summary>
        /// Reports a horizontal scrollbar when the total column width reaches the view's width.
        /// </summary>
        public bool IsHScrollShow()
        {
            return this.GetVisableColumnCount() >= grdViewScenarioExplorer.ViewRect.Width;
        }
        /// <summary>
        /// Checks the button that matches the display style. Graphs and TextInGraphs change no
        /// button, and no button is unchecked here.
        /// </summary>
        public void SetGridShowGraphicValue(TStatisticDisplayStyle aValue)
        {
            switch (aValue)
            {
                case TStatisticDisplayStyle.TextBeforeGraphs:
					bthGraphAll.Checked = true;
                    break;
                case TStatisticDisplayStyle.Graphs:
				case TStatisticDisplayStyle.TextInGraphs:
                    break;
                case TStatisticDisplayStyle.OnlyBestSQLCriterial:
                    btnGraphOnlyBestSQLCriterial.Checked = true;
                    break;
                case TStatisticDisplayStyle.Text:
                    btnGraphNone.Checked = true;
                    break;
                default:
                    break;
            }
        }
        public void SetGridFreezeRowValue(bool aValue)
        {
            FreezeRow(aValue);
        }
		public event OnScenarioExplorerItemsUpdatedHandler ScenarioExplorerItemsUpdated;
		/// <summary>
		/// Painting is forwarded to OnDrawFreeRowLine subscribers, if any, with the original sender
		/// and paint args.
		/// </summary>
		private void grdScenarioExplorer_Paint(object sender, PaintEventArgs e)
		{
			if (OnDrawFreeRowLine != null)
			{
				OnDrawFreeRowLine(sender, e);
			}
		}
    }
}
