/*
 * Filters a scenario grid and keeps, for each numeric or time-span execution-result field, its
 * largest value across all scenarios. When a column's filter popup opens, FilterColumn is
 * recorded, sentinel entries are removed and, for TotalElapsedTime, texts for scenarios without
 * results are added. A later value change in that popup is turned into
 * FCurrentElapsedTimeFilterMode and sometimes into a custom ColumnFilterInfo, so the popup must
 * open before the edit handler runs. List-change events keep FMaxOfEveryExecResult current:
 * additions raise it step by step, while edits and deletions recompute it. Changed maxima
 * invalidate grid cells, and GetMaxByScenarioFieldName reads the stored values. The rest covers
 * popup-menu selection commands, session-mode visibility, name validation and grid refresh
 * helpers.
 */
namespace Quest.Tuning.Oracle.Queue
{
    using DevExpress.Data.Filtering;
    using DevExpress.Utils.Menu;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using Quest.Tuning.Common;
    using Quest.Tuning.Oracle.Common;
    using Quest.Tuning.Oracle.Queue.TuningLab;
    using Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public partial class ucScenarioExplorerGrid : BaseXtraUserControl
    {
        #region EventHandlers

        #region Grid Related Event Handlers

        /// <summary>
        /// Resets the elapsed-time filter mode once the column last opened in a filter popup has no
        /// filter left. It then reloads the view so the reset mode takes effect. Until a popup has
        /// been opened FilterColumn is null and nothing happens.
        /// </summary>
        private void grdViewScenarioExplorer_ColumnFilterChanged(object sender, EventArgs e)
        {
            if (FilterColumn == null)
                return;
            if (grdViewScenarioExplorer.Columns[FilterColumn].FilterInfo.Type == ColumnFilterType.None)
            {
                FCurrentElapsedTimeFilterMode = TElapsedTimeFilterMode.None;
                grdViewScenarioExplorer.RefreshData();
            }
        }

        /// <summary>
        /// Collects the formatted TotalElapsedTime text of every scenario that has no execution
        /// result. Each text appears only once, and the list is empty when all scenarios have
        /// results.
        /// </summary>
        private System.Collections.Generic.List<ComboBoxItem> GetElapsedTimeAbortedTexts()
        {
            System.Collections.Generic.List<ComboBoxItem> Result = new System.Collections.Generic.List<ComboBoxItem>();

            string CurrStr = string.Empty;
            foreach (Scenario CurrentScenario in FCurrentLab.ScenarioList)
            {
                if (!CurrentScenario.HasExeResult)
                {
                    // The index in ScenarioList is taken as a data source index and converted to a
                    // grid row handle. That handle is then converted to a visible index, and a
                    // negative visible index means the row is filtered out or not shown.
                    int rowHandle = FCurrentLab.ScenarioList.IndexOf(CurrentScenario);
                    rowHandle = grdViewScenarioExplorer.GetRowHandle(rowHandle);
                    var visibleIndex = grdViewScenarioExplorer.GetVisibleIndex(rowHandle);

                    // isFilterElapsedTime stays true unless some other column is filtered while
                    // TotalElapsedTime is not. In that case only scenarios still visible in the
                    // grid contribute, so the popup offers texts for the rows the user can
                    // actually see.
                    int filterCount = grdViewScenarioExplorer.FilteredColumnsCount;
                    bool isFilterElapsedTime = true;
                    if (filterCount == 0)
                    {
                        //目前当前的FilterColumn值的为TotalElapsedTime时才会有filter的框出现TotalElapsedTime类型的过滤列表
                        //如果出现意外的列都显示所有Elapsedtime的类型
                        if(FilterColumn == "TotalElapsedTime" )
                            isFilterElapsedTime = true;
                    }
                    else if (filterCount >= 1 && grdViewScenarioExplorer.Columns["TotalElapsedTime"].FilterInfo.Type == ColumnFilterType.None)
                    {
                        isFilterElapsedTime = (visibleIndex >= 0);
                    }

                    if (isFilterElapsedTime)
                    {
                        CurrStr = LabCommon.GetFormatDateTimeStr(CurrentScenario, "TotalElapsedTime");
                        if (!string.IsNullOrEmpty(CurrStr))
                        {
                            // Duplicates are detected with List.IndexOf, which compares with
                            // ComboBoxItem's Equals against a new item built from the same text.
                            if (Result.IndexOf(new ComboBoxItem(CurrStr)) < 0)
                                Result.Add(new ComboBoxItem(CurrStr));
                        }
                    }
                }
            }
            // Every returned item holds a non-empty text, because empty formatted strings are
            // skipped above.
            return Result;
        }

        //Pop up menu will be shown by this event handler
        private void grdViewScenarioExplorer_ShowFilterPopupListBox(object sender, FilterPopupListBoxEventArgs e)
        {
            // With DisplayText mode the column filters on the shown text, so popup items are
            // compared and removed below by their string form rather than their underlying value.
            e.Column.FilterMode = ColumnFilterMode.DisplayText;
            //Test the filter by column name
            this.FilterColumn = e.Column.FieldName;
            // FilterColumn is shared state: box_EditValueChanging and ColumnFilterChanged both
            // read the field name stored just above.
            RepositoryItemComboBox box = e.ComboBox;
            if (box != null)
            {
                //当时间列filter时，添加上错误的时间类型
                if (FilterColumn == "TotalElapsedTime")
                {
                    var TotalElapsedTimeAbortedTexts = GetElapsedTimeAbortedTexts();
                    // Each abort text is added only if no existing popup item has the same string.
                    // string.Concat turns a null item into an empty string, so a null item never
                    // matches a non-empty text.
                    foreach (ComboBoxItem ite in TotalElapsedTimeAbortedTexts) 
                    {
                        bool foundExist = false;
                        for (int i = 0; i < box.Items.Count; i++)
                        {
                            object box1 = box.Items[i];
                            if (ite.Value.ToString().Equals(string.Concat(box1)))
                                foundExist = true;
                        }

                        if (!foundExist)
                            box.Items.Add(ite);
                    }
                }

                //if current column is ScenarioName or StatusRedraw, unregister EditValueChanging event handler
                if (e.Column.FieldName == "ScenarioName" || e.Column.FieldName == "StatusRedraw")
                {
                    // Removing a delegate that was never attached is a no-op in .NET. This branch
                    // therefore works whether or not the handler was added earlier.
                    box.EditValueChanging -= new ChangingEventHandler(box_EditValueChanging);
                }
                else
                {
                    box.EditValueChanging += new ChangingEventHandler(box_EditValueChanging);
                }

                //Remove Empty items
                for (int i = box.Items.Count - 1; i >= 0; i--)
                {
                    // The loop runs from the end so that RemoveAt does not shift the indices of
                    // items not yet checked.
                    object box1 = box.Items[i];
                    // Three sentinel forms are dropped: the text of LabXML.DefaultTimeSpan, "-1"
                    // and the empty string. These are the same values that box_EditValueChanging
                    // uses as strFilterValue when it builds None and NotBlank filters.
                    if (((LabXML.DefaultTimeSpan).ToString()).Equals(string.Concat(box1)))
                    {
                        box.Items.RemoveAt(i);
                    }
                    else if (((-1).ToString()).Equals(string.Concat(box1)))
                    {
                        box.Items.RemoveAt(i);
                    }
                    else if (string.IsNullOrEmpty(string.Concat(box1)))
                    {
                        box.Items.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Turns the value the user picks in a filter popup into FCurrentElapsedTimeFilterMode and,
        /// for some choices, a custom column filter. Name and status columns are ignored entirely,
        /// so their popups keep the grid's default filtering.
        /// </summary>
        private void box_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (!"ScenarioName".Equals(this.FilterColumn) && !"StatusRedraw".Equals(this.FilterColumn))
            {
                // string.Concat maps a null NewValue to an empty string, so FilterString is never
                // null. An empty selection therefore falls through to the second branch.
                string FilterString = string.Concat(e.NewValue);
                // The raw value is stored for every column and every choice, including the
                // non-time cases handled below.
                this.FilterStringForElapsed = FilterString;
                //Filter String will be combined with ">" and DateTime can be got from it.(ex: >01:02:03:000000)
                if (!string.IsNullOrEmpty(FilterString) && FilterString.IndexOf(">") >= 0)
                {
                    //Time String will be removed from the Filter String
                    string StrTimeSpan = FilterString.Remove(0, 1);
                    //apply the DateTime to the Filter String
                    this.CurrentColFilterInfo = new ColumnFilterInfo(ColumnFilterType.Custom, StrTimeSpan, "[" + this.FilterColumn + "] = '" + FilterString + "'", "[" + this.FilterColumn + "] = '" + FilterString + "'", FilterString);
                    // Remove(0, 1) always drops the first character, while the check above accepts
                    // ">" anywhere in the text. For ">01:02:03", StrTimeSpan is "01:02:03", and
                    // the expression compares the column to the whole text including ">".
                    FCurrentElapsedTimeFilterMode = TElapsedTimeFilterMode.CustomEqual;
                    //Exact TimeSpan can be got from the DateTimeType value.
                    DateTime d = Convert.ToDateTime(StrTimeSpan);
                    // Only the time of day is kept, as ticks. For "01:02:03" that is 3723 seconds
                    // × 10,000,000, which gives 37,230,000,000. Convert.ToDateTime needs text it
                    // can parse as a date or time.
                    this.FilterValueForElapsed = d.TimeOfDay.Ticks;
                    grdViewScenarioExplorer.Columns[this.FilterColumn].FilterInfo = this.CurrentColFilterInfo;
                }
                else if (FilterString != null)
                {
                    // When the Custom entry is picked, the mode is inferred from the criteria
                    // already on the column. If the column has no criteria, or the criteria have a
                    // shape not handled here, the previous mode is kept.
                    if (FilterString.Equals(TuningLab.rcScenarioExplorer.Custom) && !"ScenarioName".Equals(this.FilterColumn) && !"StatusRedraw".Equals(this.FilterColumn))
                    {
                        if (grdViewScenarioExplorer.Columns[this.FilterColumn].FilterInfo.FilterCriteria != null)
                        {
                            if (grdViewScenarioExplorer.Columns[this.FilterColumn].FilterInfo.FilterCriteria is UnaryOperator)
                            {
                                UnaryOperator c20 = grdViewScenarioExplorer.Columns[this.FilterColumn].FilterInfo.FilterCriteria as UnaryOperator;
                                // IsNull maps to Blank. A Not wrapping a binary comparison with an
                                // empty right value maps to NotBlank, and one with a value maps to
                                // NotLike, keeping that value in FCurrentCompareValue. A Not over
                                // anything else maps to NotBlank, and other unary types leave the
                                // mode unchanged.
                                if (c20.OperatorType == UnaryOperatorType.IsNull)
                                {
                                    FCurrentElapsedTimeFilterMode = TElapsedTimeFilterMode.Blank;
                                }
                                else if (c20.OperatorType == UnaryOperatorType.Not)
                                {
                                    if (c20.Operand is BinaryOperator)
                                    {
                                        if (string.IsNullOrEmpty(string.Concat(((OperandValue)((BinaryOperator)c20.Operand).RightOperand).Value)))
                                        {
                                            FCurrentElapsedTimeFilterMode = TElapsedTimeFilterMode.NotBlank;
                                        }
                                        else
                                        {
                                            FCurrentCompareValue = string.Concat(((OperandValue)((BinaryOperator)c20.Operand).RightOperand).Value);
                                            FCurrentElapsedTimeFilterMode = TElapsedTimeFilterMode.NotLike;
                                        }
                                    }
                                    else
                                    {
                                        FCurrentElapsedTimeFilterMode = TElapsedTimeFilterMode.NotBlank;
                                    }
                                }
                            }
                            else if (grdViewScenarioExplorer.Columns[this.FilterColumn].FilterInfo.FilterCriteria is BinaryOperator)
                            {
                                BinaryOperator c2 = grdViewScenarioExplorer.Columns[this.FilterColumn].FilterInfo.FilterCriteria as BinaryOperator;
                                // The compare value is recorded before the emptiness test, so it
                                // becomes an empty string when the Blank or NotBlank modes are
                                // chosen.
                                FCurrentCompareValue = string.Concat(((OperandValue)c2.RightOperand).Value);
                                if (string.IsNullOrEmpty(string.Concat(((OperandValue)c2.RightOperand).Value)))
                                {
                                    // An empty right value with any operator other than NotEqual
                                    // or Equal leaves the mode unchanged.
                                    if (c2.OperatorType == BinaryOperatorType.NotEqual)
                                    {
                                        FCurrentElapsedTimeFilterMode = TElapsedTimeFilterMode.NotBlank;
                                    }
                                    else if (c2.OperatorType == BinaryOperatorType.Equal)
                                    {
                                        FCurrentElapsedTimeFilterMode = TElapsedTimeFilterMode.Blank;
                                    }
                                }
                                else
                                {
                                    // Binary operator types not listed here, for example
                                    // Between-style or bitwise ones, leave the mode unchanged.
                                    switch (c2.OperatorType)
                                    {
                                        case BinaryOperatorType.Equal:
                                            FCurrentElapsedTimeFilterMode = TElapsedTimeFilterMode.Equal;
                                            break;
                                        case BinaryOperatorType.NotEqual:
                                            FCurrentElapsedTimeFilterMode = TElapsedTimeFilterMode.NotEqual;
                                            break;
                                        case BinaryOperatorType.Greater:
                                            FCurrentElapsedTimeFilterMode = TElapsedTimeFilterMode.Greater;
                                            break;
                                        case BinaryOperatorType.GreaterOrEqual:
                                            FCurrentElapsedTimeFilterMode = TElapsedTimeFilterMode.GreaterOrEqual;
                                            break;
                                        case BinaryOperatorType.Less:
                                            FCurrentElapsedTimeFilterMode = TElapsedTimeFilterMode.Less;
                                            break;
                                        case BinaryOperatorType.LessOrEqual:
                                            FCurrentElapsedTimeFilterMode = TElapsedTimeFilterMode.LessOrEqual;
                                            break;
                                        case BinaryOperatorType.Like:
                                            FCurrentElapsedTimeFilterMode = TElapsedTimeFilterMode.Like;
                                            break;
                                    }
                                }
                            }
                        }
                    }
                    else if (!FilterString.Equals(TuningLab.rcScenarioExplorer.Blanks) && !FilterString.Equals(TuningLab.rcScenarioExplorer.NonBlanks))
                    {
                        // Any ordinary value picked from the list clears the special mode.
                        FCurrentElapsedTimeFilterMode = TElapsedTimeFilterMode.None;
                    }
                    else if (FilterString.Equals(TuningLab.rcScenarioExplorer.Blanks))
                    {
                        // The Blanks entry maps to Blank mode and the NonBlanks entry maps to
                        // NotBlank mode.
                        FCurrentElapsedTimeFilterMode = TElapsedTimeFilterMode.Blank;
                    }
                    else
                    {
                        FCurrentElapsedTimeFilterMode = TElapsedTimeFilterMode.NotBlank;
                    }
                }
                //Only for TimeSpan and numeric filter filed
                if (FilterColumn != "ScenarioName"
                    && FilterColumn != "StatusRedraw"
                    && FilterColumn != "TotalElapsedTime")
                {
                    // The sentinel marks a missing value: FirstRowElapsed uses the DefaultTimeSpan
                    // text and the other numeric columns use "-1". Only None and NotBlank are
                    // turned into filters here, and every other mode sets no filter in this block.
                    string strFilterValue = string.Empty;
                    if (FilterColumn == "FirstRowElapsed")
                    {
                        strFilterValue = LabXML.DefaultTimeSpan.ToString();
                    }
                    else
                    {
                        strFilterValue = "-1";
                    }
                    if (FCurrentElapsedTimeFilterMode == TElapsedTimeFilterMode.None)
                    {
                        // None mode sets the column's filter to an equality with the sentinel. For
                        // a column X that is not FirstRowElapsed this gives "[X] = '-1'".
                        this.CurrentColFilterInfo = new ColumnFilterInfo(ColumnFilterType.Custom, strFilterValue, "[" + this.FilterColumn + "] = '" + strFilterValue + "'", "[" + this.FilterColumn + "] = '" + "" + "'", "");
                        grdViewScenarioExplorer.Columns[this.FilterColumn].FilterInfo = this.CurrentColFilterInfo;
                    }
                    else if (FCurrentElapsedTimeFilterMode == TElapsedTimeFilterMode.NotBlank)
                    {
                        // NotBlank mode excludes rows that hold the sentinel. For a column X that
                        // is not FirstRowElapsed this gives "[X] <> '-1'".
                        this.CurrentColFilterInfo = new ColumnFilterInfo(ColumnFilterType.Custom, strFilterValue, "[" + this.FilterColumn + "] <> '" + strFilterValue + "'", "[" + this.FilterColumn + "] <> '" + "" + "'", "");
                        grdViewScenarioExplorer.Columns[this.FilterColumn].FilterInfo = this.CurrentColFilterInfo;
                    }
                }
                // The view is reloaded after every non-ignored column change, so any grid logic
                // that reads the mode or the new filter runs again.
                grdViewScenarioExplorer.RefreshData();
            }
        }
        #endregion

        #region PopupMenu Item Events
        /// <summary>
        /// Selects every row from the first one down to the focused row. A CTRSetupSQL owner
        /// instead marks each valid scenario in that range through CTRSelected and leaves the grid
        /// selection untouched. If no row has focus (a negative handle), the loop marks nothing.
        /// </summary>
        private void btnSelectAllUp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ((Control)(this.grdScenarioExplorer)).Focus();
            if (this.FGridOwner != TGridOwner.CTRSetupSQL)
            {
                // BeginSelection and EndSelection bundle the clear and the range selection into a
                // single selection change.
                this.grdViewScenarioExplorer.BeginSelection();
                this.grdViewScenarioExplorer.ClearSelection();
                this.grdViewScenarioExplorer.SelectRange(0, this.grdViewScenarioExplorer.FocusedRowHandle);
                this.grdViewScenarioExplorer.EndSelection();
            }
            else
            {
                for (int I = 0; I <= this.grdViewScenarioExplorer.FocusedRowHandle; I++)
                {
                    Scenario CurrentScenario = this.grdViewScenarioExplorer.GetRow(I) as Scenario;
                    if (CurrentScenario != null && !CTRCommon.IsNotValidStatus(CurrentScenario))
                    {
                        CurrentScenario.CTRSelected = true;
                    }
                }
            }
        }
        private void btnSelectedAlter_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // In SimpleWorkload mode the alter command selects OptSimTuning scenarios instead of
            // SQLAlter ones.
            SelectByType((FSessionMode == LabMode.SimpleWorkload)? TScenarioType.OptSimTuning: TScenarioType.SQLAlter);
        }

        private void btnSelectedAllIndexSet_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectByType(TScenarioType.Index);
        }
        #endregion
        
        #region Eventhandler for NoEditRepository CbComparisonList

        private void lbcComparisonList_Click(object sender, EventArgs e)
        {
            // Clicking an entry in the comparison list closes the popup container that holds it.
            this.pccExecutionInfo.ClosePopupByOwnerEdit();
        }
        #endregion
        #endregion

        #region Methods

        /// <summary>
        /// Walks the data row handles 0 to DataRowCount - 1 and picks scenarios whose GeneratedType
        /// equals aType. A normal grid first clears its selection and then selects the matches. A
        /// CTRSetupSQL owner only sets CTRSelected on valid matches and leaves any earlier flags as
        /// they are.
        /// </summary>
        private void SelectByType(TScenarioType aType)
        {
            ((Control)(this.grdScenarioExplorer)).Focus();
            if (this.FGridOwner != TGridOwner.CTRSetupSQL)
            {
                this.grdViewScenarioExplorer.BeginSelection();
                this.grdViewScenarioExplorer.ClearSelection();
                for (int I = 0; I < this.grdViewScenarioExplorer.DataRowCount; I++)
                {
                    Scenario CurrentScenario = this.grdViewScenarioExplorer.GetRow(I) as Scenario;
                    if (CurrentScenario != null)
                    {
                        if (CurrentScenario.GeneratedType == aType)
                        {
                            this.grdViewScenarioExplorer.SelectRow(I);
                        }
                    }
                }
                this.grdViewScenarioExplorer.EndSelection();
            }
            else
            {
                for (int I = 0; I < this.grdViewScenarioExplorer.DataRowCount; I++)
                {
                    Scenario CurrentScenario = this.grdViewScenarioExplorer.GetRow(I) as Scenario;
                    if (CurrentScenario != null && CurrentScenario.GeneratedType == aType && !CTRCommon.IsNotValidStatus(CurrentScenario))
                    {
                        CurrentScenario.CTRSelected = true;
                    }
                }
            }
        }

        public void SetSessionMode(LabMode aMode)
        {
            // Calling this again with the current mode does nothing, not even a refresh.
            if (this.FSessionMode != aMode)
            {
                this.FSessionMode = aMode;

                switch (aMode)
                {
                    // Buttons are hidden on the item, on its persisted link info and on the live
                    // link, so the choice holds in both the menu and its saved layout.
                    case LabMode.SimpleWorkload:
                        btnSelectedAlter.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                        btnSelectedAllIndexSet.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                        foreach (DevExpress.XtraBars.LinkPersistInfo lpi in this.brSbItmSelect.LinksPersistInfo)
                        {
                            if (lpi.Item == btnSelectedAlter || lpi.Item == btnSelectedAllIndexSet)
                            {
                                lpi.Visible = false;
                                lpi.Link.Visible = false;
                                lpi.Item.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                            }
                        }
                        grdColDescription.Visible = false;
                        grdColDescription.OptionsColumn.ShowInCustomizationForm = false;
                        break;
                    case LabMode.Reporting_WH_Analysis:
                        btnSelectedAlter.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                        btnSelectedAllIndexSet.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                        foreach (DevExpress.XtraBars.LinkPersistInfo lpi in this.brSbItmSelect.LinksPersistInfo)
                        {
                            if (lpi.Item == btnSelectedAlter || lpi.Item == btnSelectedAllIndexSet)
                            {
                                lpi.Visible = true;
                                lpi.Link.Visible = true;
                                lpi.Item.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                            }
                        }
                        grdColDescription.Visible = false;
                        grdColDescription.OptionsColumn.ShowInCustomizationForm = false;
                        break;
                    // CustomTestRun only shows the description column and leaves the two selection
                    // buttons as they were.
                    case LabMode.CustomTestRun:
                        grdColDescription.Visible = true;
                        grdColDescription.OptionsColumn.ShowInCustomizationForm = true;
                        break;
                }
                grdScenarioExplorer.Refresh();
            }
        }

        /// <summary>
        /// Focuses the grid column that matches the optimization goal. Goals not listed here leave
        /// the focus where it is.
        /// </summary>
        public void SetSelectedOptimizeGoal(TOptimizationGoal aGoal)
        {
            switch (aGoal)
            {
                case TOptimizationGoal.TotalElapsedTime:
                    this.SetFocusColumn(grdColTotalElapsedTime);
                    break;
                case TOptimizationGoal.FirstRowElapsed:
                    this.SetFocusColumn(grdColFirstRowElapsed);
                    break;
                case TOptimizationGoal.PhysicalRead:
                    this.SetFocusColumn(grdColPhysicalReads);
                    break;
                case TOptimizationGoal.LogicalRead:
                    this.SetFocusColumn(grdColLogicalReads);
                    break;
                case TOptimizationGoal.TotalCPU:
                    this.SetFocusColumn(grdColTotalCPU);
                    break;
            }
        }

        /// <summary>
        /// Keeps FMaxOfEveryExecResult in step with the scenario list, except while
        /// FBatchListChange is set. An addition can only raise a maximum, so it is handled step by
        /// step. An edit or a deletion may lower one, so both recompute the maxima from the lab.
        /// </summary>
        private void HandleMaxValueOnListChange(object sender, ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemChanged:
                    // Only changes to the ExecSQLResults property trigger a recompute, and other
                    // property edits are ignored.
                    if (!FBatchListChange && e.PropertyDescriptor.Name.Equals("ExecSQLResults"))
                    {
                        this.FindMaxOfAllExecResult();
                    }
                    break;
                case ListChangedType.ItemAdded:
                    // The index check guards against an event that reports a position past the
                    // list's current end. The view is reloaded only if at least one maximum
                    // actually rose.
                    if (!FBatchListChange && e.NewIndex < FCurrentLab.ScenarioList.Count
                                          && this.StoreMaxOfAllExecResult(FCurrentLab.ScenarioList[e.NewIndex]))
                    {
                        this.ScenarioExplorerGridView.RefreshData();
                    }
                    break;
                case ListChangedType.ItemDeleted:
                    if (!FBatchListChange)
                    {
                        this.FindMaxOfAllExecResult();
                    }
                    break;
                case ListChangedType.Reset:
                    // A reset clears the cache even during batch changes and does not rebuild it.
                    // GetMaxByScenarioFieldName returns null until later events refill it.
                    this.FMaxOfEveryExecResult.Clear();
                    break;
            }
        }

        /// <summary>
        /// Returns true if any execution-result field of the scenario set a new maximum. A scenario
        /// without an execution result changes nothing and returns false.
        /// </summary>
        private bool StoreMaxOfAllExecResult(Scenario ContendingScenario)
        {
            bool Result = false;
            if (ContendingScenario.HasExeResult)
            {
                foreach (var LPropertyInfo in AllPropertiesOfExecSQLResult)
                {
                    // The non-short-circuit | makes every property get processed even after an
                    // earlier one has already returned true.
                    Result = this.StoreMaxOfEachExecResult(LPropertyInfo.Name, ContendingScenario) | Result;
                }
            }
            return Result;
        }

        /// <summary>
        /// Stores the scenario's value for one field when no maximum exists yet or when the value
        /// is larger, and reports whether it did. For example, a stored 00:00:05 is replaced by
        /// 00:00:07 and true is returned, while an equal 00:00:05 returns false.
        /// </summary>
        private bool StoreMaxOfEachExecResult(string aFieldName, Scenario ContendingScenario)
        {
            object CurrentMax;

            object LValue = ContendingScenario.GetValueByFieldName(aFieldName);
            // Null values and values that are not int, long, double or TimeSpan are never stored.
            // The check uses the value's runtime type here, while FindMaxOfAllExecResult checks
            // the declared property type.
            if (LValue != null && HasToStoreMax(LValue.GetType()))
            {
                // Comparer<object>.Default compares through IComparable, so the stored and new
                // values must be comparable to each other.
                if (!this.FMaxOfEveryExecResult.TryGetValue(aFieldName, out CurrentMax) || Comparer<object>.Default.Compare(LValue, CurrentMax) > 0)
                {
                    this.FMaxOfEveryExecResult[aFieldName] = LValue;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Recomputes the maximum of every qualifying execution-result field from the lab and
        /// records which fields changed. More than two changed fields invalidate the whole view,
        /// while one or two invalidate only those columns. When the list is empty nothing is
        /// recomputed, so the stored maxima are kept.
        /// </summary>
        private void FindMaxOfAllExecResult()
        {
            if (FCurrentLab != null)
            {
                var ChangedResultFields = new System.Collections.Generic.List<string>();
                if (FCurrentLab.ScenarioList.Count > 0)
                {
                    foreach (var LPropertyInfo in AllPropertiesOfExecSQLResult)
                    {
                        if (HasToStoreMax(LPropertyInfo.PropertyType))
                        {
                            var CurrentField = LPropertyInfo.Name;

                            object UnwantedCurrentMax;
                            object NewMax = this.FindMaxOfAScenarioField(CurrentField);

                            // A field counts as changed when it had no entry yet or when its boxed
                            // value differs. object.Equals compares boxed numbers and TimeSpans by
                            // value.
                            if (FMaxOfEveryExecResult.TryGetValue(CurrentField, out UnwantedCurrentMax))
                            {
                                if (!object.Equals(UnwantedCurrentMax, NewMax))
                                {
                                    FMaxOfEveryExecResult[CurrentField] = NewMax;
                                    ChangedResultFields.Add(CurrentField);
                                }
                            }
                            else
                            {
                                FMaxOfEveryExecResult[CurrentField] = NewMax;
                                ChangedResultFields.Add(CurrentField);
                            }
                        }
                    }
                }
                if (ChangedResultFields.Count > 0)
                {
                    if (ChangedResultFields.Count > 2)
                    {
                        grdViewScenarioExplorer.Invalidate();
                    }
                    else
                    {
                        foreach (string FieldName in ChangedResultFields)
                        {
                            this.InvalidateColumn(FieldName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marks every row's cell in the field's column for repaint, using row handles 0 to
        /// RowCount - 1. A field with no matching column is skipped.
        /// </summary>
        private void InvalidateColumn(string aFieldName)
        {
            GridColumn column = this.FindColumnByFieldName(aFieldName);
            if (column != null)
            {
                for (int LRow = 0; LRow < this.grdViewScenarioExplorer.RowCount; LRow++)
                {
                    this.grdViewScenarioExplorer.InvalidateRowCell(LRow, column);
                }
            }
        }

        /// <summary>
        /// Looks up a column in the field-name cache and falls back to a linear scan over the
        /// view's columns. A match is cached, but a miss returns null and is not cached, so it
        /// scans again on every call.
        /// </summary>
        private GridColumn FindColumnByFieldName(string aFieldName)
        {
            GridColumn result;
            if (!this.FMapFieldNameToColumn.TryGetValue(aFieldName, out result))
            {
                foreach (GridColumn c in this.grdViewScenarioExplorer.Columns)
                {
                    if (c.FieldName == aFieldName)
                    {
                        this.FMapFieldNameToColumn[aFieldName] = result = c;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Turns the field name into an optimization goal and asks the lab for the Longest scenario
        /// under that goal. Only the extreme value is returned, and the scenario found is
        /// discarded.
        /// </summary>
        private object FindMaxOfAScenarioField(string aFieldName)
        {
            Scenario FallBackScenario;
            object newMax;
            FCurrentLab.SearchExtremeScenarioByGoal(LabCommon.GetOptimizationGoalbyFieldName(aFieldName), out FallBackScenario, out newMax, TExtremeType.Longest);

            return newMax;
        }

        /// <summary>
        /// Only these four exact types qualify. A declared nullable type such as int? is a
        /// different Type and does not match.
        /// </summary>
        private static bool HasToStoreMax(Type t)
        {
            if (t == typeof(int) || t == typeof(long) || t == typeof(double) || t == typeof(TimeSpan))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns null when no maximum is stored for the field, because TryGetValue leaves result
        /// as its default.
        /// </summary>
        public object GetMaxByScenarioFieldName(string aFieldName)
        {
            object result;
            this.FMaxOfEveryExecResult.TryGetValue(aFieldName, out result);
            return result;
        }

        /// <summary>
        /// Must be paired with ResumeGrid. FocusedRowChanged is detached before the data update
        /// begins, so focus moves caused by bulk changes do not reach its handler.
        /// </summary>
        internal void SuspendGrid()
        {
            this.grdViewScenarioExplorer.FocusedRowChanged -= new FocusedRowChangedEventHandler(this.grdViewScenarioExplorer_FocusedRowChanged);
            this.ScenarioExplorerGridView.BeginDataUpdate();
        }

        internal void ResumeGrid()
        {
            // The update is ended before the handler is reattached, so any focus change raised
            // while ending it is not handled.
            this.ScenarioExplorerGridView.EndDataUpdate();
            this.grdViewScenarioExplorer.FocusedRowChanged += new FocusedRowChangedEventHandler(this.grdViewScenarioExplorer_FocusedRowChanged);
        }

        /// <summary>
        /// Repaints the scenario name cell in every row and then every cell of the visible rows.
        /// The name cells of visible rows are therefore refreshed twice.
        /// </summary>
        internal void RefreshBestIcon()
        {
            for (int i = 0; i < this.grdViewScenarioExplorer.RowCount; i++)
            {
                grdViewScenarioExplorer.RefreshRowCell(i, this.grdColScenarioName);
            }
            RefreshVisibleCell();
        }

        internal void RefreshVisibleCell() 
        {
            // Rows that IsRowVisible reports as Hidden are skipped, while partly visible rows are
            // still refreshed column by column.
            for (int i = 0; i < this.grdViewScenarioExplorer.RowCount; i++)
            {
                if (!(this.grdViewScenarioExplorer.IsRowVisible(i) == RowVisibleState.Hidden))
                {
                    foreach (GridColumn column in this.grdViewScenarioExplorer.VisibleColumns)
                    {
                        grdViewScenarioExplorer.RefreshRowCell(i, column);
                    }
                }
            }
        }

        /// <summary>
        /// Adds the row for the given ID to the current selection without clearing other rows. A
        /// negative handle from GetRowHandleByID selects nothing.
        /// </summary>
        internal void SelectRowByID(int id)
        {
            int rowID = GetRowHandleByID(id);
            if (rowID >= 0)
            {
                this.grdViewScenarioExplorer.SelectRow(rowID);
            }
        }

        /// <summary>
        /// Only the StandardScenarioEditor and CTRSetupSQL owners validate names. A blank name
        /// after trimming, or a name equal to another scenario's, cancels the edit. The duplicate
        /// test is exact and untrimmed, so "A " does not clash with "A".
        /// </summary>
        private void repositoryItemTextEditName_Validating(object sender, CancelEventArgs e)
        {
            TextEdit item = sender as TextEdit;
            if (item != null)
            {
                if (this.FGridOwner == TGridOwner.StandardScenarioEditor || this.FGridOwner == TGridOwner.CTRSetupSQL)
                {
                    Scenario aScenario = grdViewScenarioExplorer.GetRow(grdViewScenarioExplorer.FocusedRowHandle) as Scenario;
                    if (aScenario != null)
                    {

                        if (string.IsNullOrEmpty(item.Text.Trim()))
                        {                          
                            e.Cancel = true;     
                            return;
                        }
                        foreach (Scenario aScan in FCurrentLab.ScenarioList)
                        {
                            if (aScan.ScenarioID != aScenario.ScenarioID && (aScan.ScenarioName == item.Text))
                            {
                                e.Cancel = true;                                   
                                return;
                            }
                        }
                        // The focused scenario gets the new name only when OnModifyScenarioName
                        // has a subscriber. The subscriber receives a new TuningSession with the
                        // current session ID and mode and one scenario holding just the ID and the
                        // new name.
                        if (this.OnModifyScenarioName != null)
                        {
                            TuningSession changedLab = new TuningSession();
                            changedLab.SessionID = this.FCurrentLab.SessionID;
                            changedLab.Mode = this.FCurrentLab.Mode;
                            Scenario modifyScenario = new Scenario(aScenario.ScenarioID);
                            modifyScenario.ScenarioName = aScenario.ScenarioName = item.Text;
                            changedLab.AddScenario(modifyScenario);
                            this.OnModifyScenarioName(changedLab);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A null scenario gives no image. Otherwise the image is chosen from the scenario's
        /// SmartScan and BloomFilter values through the two-argument overload.
        /// </summary>
        private Image GetOffloadingOperationImage(Scenario aScenario)
        {
            if (aScenario == null)
                return null;
            return GetOffloadingOperationImage(aScenario.SmartScan, aScenario.BloomFilter);
        }

        #endregion

        #region Inner Types
        /// <summary>
        /// Records how the elapsed-time filter was last chosen. Blank and NotBlank come from the
        /// blank list entries or from null or negated criteria, Equal to Like come from a binary
        /// operator, NotLike comes from a negated comparison with a value, CustomEqual comes from a
        /// "&gt;" entry, and None means no special mode.
        /// </summary>
        private enum TElapsedTimeFilterMode
        {
            None,
            Blank,
            NotBlank,
            Equal,
            NotEqual,
            Greater,
            GreaterOrEqual,
            Less,
            LessOrEqual,
            Like,
            NotLike,
            CustomEqual
        }


        #endregion
    }
}
