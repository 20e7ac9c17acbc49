/*
 * Loads and shows Oracle schema details for objects chosen in a popup tree, and builds the summary
 * grids and maintenance scripts that draw on them. GetTableInfo fills the detail tab for the
 * focused node by type, querying DBAccessHelper only when the node's object lacks that data, so a
 * revisited node reuses what it already holds. InitStatsInformation, reached through
 * GetTableStatisticInfo's walk of an object's Dependence tree, merges one row per table or
 * materialized view into the shared FTableStatistic and FMVTableStatistic tables. SetTopNodeInfo
 * binds those tables to the summary grids, and GetAnalyzeOrReorganizeScript turns them and the
 * focused node's indexes into statements. UpdateAction enables toolbar buttons by node type. The
 * Load handler must run first, because it creates the shared tables and node collection and wires
 * the tree events.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Quest.Tuning.Business.Preferences;
using Quest.Tuning.Business;
using Quest.Tuning.Preferences;
using Quest.Tuning.Common.Preferences;
using Quest.Tuning.Common.Interfaces;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Queue.TuningLab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.XtraReports.UI;
using System.IO;
using Devart.Data.Oracle;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Common.Remote;
using Quest.Tuning.Common.DataImport;
using Quest.Tuning.Oracle.Common.DataImport.Objects;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Container;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucSchemaInfo : AsyncOnSizeChangedBaseXtraUserControl
    {
        /// <summary>
        /// Merges one object's statistics into the shared summary table for its type, fetching them
        /// from the database first when the object has none, then rebinds that summary grid;
        /// objects of other types are ignored.
        /// </summary>
        private void InitStatsInformation(TSQLRelatedDBObjectSchemaInfo aObj, Boolean aHasContent)
        {
            DataTable dt = new DataTable();
            if (aObj.Object_Type == C_TABLE)
            {
                // For tables, statistics with no columns count as not yet loaded, so the query
                // runs again on a later call.
                if (aObj.TabTableStatistic == null || aObj.TabTableStatistic.Columns.Count <= 0)     //空字段是为了等待dt的值赋进来
                {
                    if (DBAccessHelper != null)
                    {
                        dt = DBAccessHelper.GetTableStatisticInfo(aObj.Name, aObj.Schema, aObj.DBLink);

                        aObj.FillTableStatisticByTable(dt);

                        // Whether the fill left any rows in TabTableStatistic decides whether the
                        // name is recorded as missing.
                        if (aObj.TabTableStatistic == null || aObj.TabTableStatistic.Rows.Count <= 0)
                        {
                            // Each name is appended with a trailing comma, so missing T1 and then
                            // T2 adds "T1,T2,".
                            FNotexistObjs = FNotexistObjs + aObj.Name + ",";
                        }
                        else
                        {
                            // Once any table returns statistics, the summary label turns black and
                            // shows the summary-details caption.
                            labStatistic.ForeColor = System.Drawing.Color.Black;
                            labStatistic.Text = rcTuningLab.SchemaInfo_SummaryDetails;
                        }
                    }
                }
                // The shared table takes its schema from the object's statistics, and it is
                // re-cloned when the column counts differ. DataTable.Clone copies structure only,
                // so rows gathered earlier are dropped then, and the ItemArray copies below line
                // up column by column.
                if (aObj.TabTableStatistic != null && aObj.TabTableStatistic.Columns.Count > 0)
                {
                    if (FTableStatistic == null || FTableStatistic.Columns.Count <= 0 ||
                        FTableStatistic.Columns.Count != aObj.TabTableStatistic.Columns.Count)
                    {
                        FTableStatistic = aObj.TabTableStatistic.Clone();
                    }
                }
                if (FTableStatistic != null)
                {
                    // Rows are located by name and schema, so visiting an object again replaces
                    // its row instead of adding a second one.
                    int index = TableRowIndex(FTableStatistic, aObj.Name, aObj.Schema);
                    if (aObj.TabTableStatistic != null && aObj.TabTableStatistic.Rows.Count > 0)
                    {
                        if (index < 0)
                        {
                            // Only the first statistics row of the object is carried into the
                            // summary.
                            FTableStatistic.Rows.Add(aObj.TabTableStatistic.Rows[0].ItemArray);
                        }
                        else
                        {
                            FTableStatistic.Rows[index].ItemArray = aObj.TabTableStatistic.Rows[0].ItemArray;
                        }
                    }
                    else
                    {
                        // With no statistics, a placeholder row keeps the object listed, which
                        // also lets AnalyzeAllTables include it. The checks test columns by name,
                        // but Rows.Add fills by position, so schema and name land in the first two
                        // columns.
                        if (index < 0 && FTableStatistic.Columns.Contains(C_TABLE_NAME) && FTableStatistic.Columns.Contains(C_OWNER))
                        {
                            FTableStatistic.Rows.Add(new object[] { aObj.Schema, aObj.Name });
                        }
                    }
                }
                // The grid is rebound and its sort re-applied after every merge, even when no row
                // changed.
                grdTables.DataSource = FTableStatistic;
                ForceColumnCustomSort(grdTables);
            }
            else if (aObj.Object_Type == C_MATERIALIZED_VIEW)
            {
                // Unlike tables, materialized views count as loaded as soon as they have any row.
                if (aObj.TabMVStatistic == null || aObj.TabMVStatistic.Rows.Count <= 0)
                {
                    if (DBAccessHelper != null)
                    {
                        dt = DBAccessHelper.GetMaterializedViewStatisticInfo(aObj.Name, aObj.Schema, aObj.DBLink);
                        aObj.FIllMViewStatisticByTable(dt);
                    }
                }
                // Nothing is merged until ucSchemaInfo_Load has created FMVTableStatistic, though
                // the grid is still rebound below.
                if (FMVTableStatistic != null)
                {
                    if (aObj.TabMVStatistic != null && aObj.TabMVStatistic.Columns.Count > 0)
                    {
                        if (FMVTableStatistic == null || FMVTableStatistic.Columns.Count <= 0 ||
                            FMVTableStatistic.Columns.Count != aObj.TabMVStatistic.Columns.Count)
                        {
                            FMVTableStatistic = aObj.TabMVStatistic.Clone();
                        }
                    }
                    else
                    {
                        // When neither side has a schema yet, StructStatsTabColumns builds the
                        // columns on the control's thread through Invoke, and only while
                        // IsValidConnecton holds.
                        if (FMVTableStatistic.Columns.Count <= 0 && IsValidConnecton)
                            Invoke(new delegate_GeneralProc(StructStatsTabColumns));
                    }

                    int index = TableRowIndex(FMVTableStatistic, aObj.Name, aObj.Schema);
                    if (aObj.TabMVStatistic != null && aObj.TabMVStatistic.Rows.Count > 0)
                    {
                        if (index < 0)
                        {
                            FMVTableStatistic.Rows.Add(aObj.TabMVStatistic.Rows[0].ItemArray);
                        }
                        else
                        {
                            FMVTableStatistic.Rows[index].ItemArray = aObj.TabMVStatistic.Rows[0].ItemArray;
                        }
                    }
                    else
                    {
                        // This placeholder test looks for a NAME column rather than C_TABLE_NAME,
                        // but it fills schema and name by position in the same way.
                        if (index < 0 && index < 0 && FMVTableStatistic.Columns.Contains("NAME") && FMVTableStatistic.Columns.Contains(C_OWNER))
                        {
                            FMVTableStatistic.Rows.Add(new object[] { aObj.Schema, aObj.Name });
                        }
                    }
                }
                grdMViews.DataSource = FMVTableStatistic;
                ForceColumnCustomSort(grdMViews);
            }
        }

        /// <summary>
        /// Walks an object and its Dependence tree depth-first. The object and each table
        /// dependency are merged by InitStatsInformation, and every other dependency is recursed
        /// into, so a view built on a view that reads a table still reaches the table. The
        /// recursive call merges a non-table dependency itself first, which only has an effect for
        /// materialized views.
        /// </summary>
        private void GetTableStatisticInfo(TSQLRelatedDBObjectSchemaInfo aObj, Boolean aHasContent)
        {
            InitStatsInformation(aObj, aHasContent);
            foreach (TSQLRelatedDBObjectSchemaInfo item in aObj.Dependence)
            {
                if (item.Object_Type == C_TABLE)
                {
                    InitStatsInformation(item, aHasContent);
                }
                else
                {
                    GetTableStatisticInfo(item, aHasContent);
                }
            }
        }
        /// <summary>
        /// Fills the detail tab for a tree node. It switches visible controls for the node's type
        /// and loads the type-specific header: statistics, refresh info, view text or synonym
        /// target. For tables, materialized views and views it then loads indexes and columns. Each
        /// piece is queried only when the node's object doesn't already hold it.
        /// </summary>
        private void GetTableInfo(DataNode<TSchemaType, TSQLRelatedDBObjectSchemaInfo> aDataNode)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (aDataNode.Data != null)
            {
                if (this.IsHandleCreated)
                {
                    // Invoke moves the visibility change onto the control's thread. It needs a
                    // created window handle, so before that the switch is skipped.
                    Invoke(new delegate_GeneralControlVisable(SetControlVisable), new object[] { aDataNode.Type });
                }
                DataTable dt = new DataTable();

                switch (aDataNode.Type)
                {
                    case TSchemaType.Table:
                        if (DBAccessHelper != null && aDataNode.Data.TableStatisticInfo == null)
                        {
                            dt = DBAccessHelper.GetTableStatisticInfo(aDataNode.Data.Name, aDataNode.Data.Schema, aDataNode.Data.DBLink);
                            // The first fetched result gives the shared summary table its schema
                            // when it has none, so rows for this table can be merged into it
                            // later.
                            if (FTableStatistic == null || FTableStatistic.Columns.Count <= 0)
                            {
                                FTableStatistic = dt.Clone();
                            }
                            aDataNode.Data.FillTableStatisticByTable(dt);
                        }
                        // These defaults are shown when no statistics row exists: a blank date and
                        // zero counts.
                        String lLast_Analyzed = "";
                        String lNum_Rows = "0";
                        String lBlocks = "0";
                        String lAvg_Row_Len = "0";
                        String lTable_Type = "";

                        if (aDataNode.Data.TabTableStatistic != null && aDataNode.Data.TabTableStatistic.Rows.Count > 0)
                        {
                            // Appending "" turns DBNull into an empty string. The checks below map
                            // that back to "0", so a null NUM_ROWS displays as 0 instead of
                            // failing in Convert.ToInt32.
                            lLast_Analyzed = aDataNode.Data.TabTableStatistic.Rows[0][C_Last_Analyzed] + "";
                            lNum_Rows = aDataNode.Data.TabTableStatistic.Rows[0][C_Num_Rows] + "";
                            lBlocks = aDataNode.Data.TabTableStatistic.Rows[0][C_Blocks] + "";
                            lAvg_Row_Len = aDataNode.Data.TabTableStatistic.Rows[0][C_Avg_Row_Len] + "";
                            lTable_Type = aDataNode.Data.TabTableStatistic.Rows[0][C_Table_Type] + "";

                            if (string.IsNullOrEmpty(lNum_Rows))
                            {
                                lNum_Rows = "0";
                            }
                            if (string.IsNullOrEmpty(lBlocks))
                            {
                                lBlocks = "0";
                            }
                            if (string.IsNullOrEmpty(lAvg_Row_Len))
                            {
                                lAvg_Row_Len = "0";
                            }
                        }

                        // A table type value selects the five-field header; otherwise the
                        // four-field header is used.
                        if (string.IsNullOrEmpty(lTable_Type))
                        {
                            lblStats.LoadText(DevExpressRichTextEdit.RtfFormat(RTF.WrapInHeaderBlackBlue(rcQueueUI.LastAnalyzed0Rows1Blocks2AvgRowLength3, 0, 1, 2, 3),
                                lLast_Analyzed,
                                DisplayFormat.ToDisplay(Convert.ToInt32(lNum_Rows)),
                                DisplayFormat.ToDisplay(Convert.ToInt32(lBlocks)),
                                DisplayFormat.ToDisplay(Convert.ToInt32(lAvg_Row_Len))));
                        }
                        else
                        {
                            lblStats.LoadText(DevExpressRichTextEdit.RtfFormat(RTF.WrapInHeaderBlackBlue(rcQueueUI.LastAnalyzed0Rows1Blocks2AvgRowLength3Type4,
                                0, 1, 2, 3, 4),
                                lLast_Analyzed,
                                DisplayFormat.ToDisplay(Convert.ToInt32(lNum_Rows)),
                                DisplayFormat.ToDisplay(Convert.ToInt32(lBlocks)),
                                DisplayFormat.ToDisplay(Convert.ToInt32(lAvg_Row_Len)),
                                lTable_Type));
                        }
                        break;
                    case TSchemaType.MaterializeView:
                        // Refresh details for a materialized view are queried only once; after
                        // that the object's stored MViewStatisticInfo is reused.
                        if (DBAccessHelper != null && aDataNode.Data.MViewStatisticInfo == null)
                        {
                            dt = DBAccessHelper.GetMaterializedViewStatisticInfo(aDataNode.Data.Name, aDataNode.Data.Schema, aDataNode.Data.DBLink);
                            if (FMVTableStatistic == null || FMVTableStatistic.Columns.Count <= 0)
                            {
                                FMVTableStatistic = dt.Clone();
                            }
                            aDataNode.Data.FIllMViewStatisticByTable(dt);
                        }
                        String lLast_Refresh = "";
                        String lRefresh_Mode = "";
                        String lRefresh_Method = "";
                        String lType = "";
                        if (aDataNode.Data.TabMVStatistic != null && aDataNode.Data.TabMVStatistic.Rows.Count > 0)
                        {
                            lLast_Refresh = aDataNode.Data.TabMVStatistic.Rows[0][C_Last_Refresh] + "";
                            lRefresh_Mode = aDataNode.Data.TabMVStatistic.Rows[0][C_Refresh_Mode] + "";
                            lRefresh_Method = aDataNode.Data.TabMVStatistic.Rows[0][C_Refresh_Method] + "";
                            lType = aDataNode.Data.TabMVStatistic.Rows[0][C_Type] + "";
                            // The materialized view's stored query text is shown in sqlEditor
                            // alongside the refresh details.
                            sqlEditor.SQLText = aDataNode.Data.TabMVStatistic.Rows[0][C_Query] + "";
                        }
                        lblStats.LoadText(DevExpressRichTextEdit.RtfFormat(RTF.WrapInHeaderBlackBlue(rcQueueUI.LastRefresh0RefreshMode1RefreshMethod2Type3,
                            0, 1, 2, 3),
                            lLast_Refresh,
                            lRefresh_Mode,
                            lRefresh_Method,
                            lType));
                        break;
                    case TSchemaType.View:
                        // The view text is cached in Script, and an empty Script triggers another
                        // query.
                        if (DBAccessHelper != null && string.IsNullOrEmpty(aDataNode.Data.Script))
                        {
                            aDataNode.Data.Script = DBAccessHelper.GetViewText(aDataNode.Data.Name, aDataNode.Data.Schema, aDataNode.Data.DBLink);
                        }
                        SQLEditViewQuery.SQLText = aDataNode.Data.Script;
                        break;
                    case TSchemaType.Synonym:
                        if (aDataNode.Nodes.Count <= 0)     //判断该Tree节点是否含有子节点，不含有则加载子节点
                        {
                            // Children come from the stored Dependence list when it has entries.
                            // Otherwise GetChildNodes runs on the tree's thread to load them, and
                            // only once the tree's handle exists.
                            if (aDataNode.Data.Dependence == null || aDataNode.Data.Dependence.Count <= 0)
                            {
                                if (ucPopupTreeEdit1.InnerTree.IsHandleCreated)
                                {
                                    ucPopupTreeEdit1.InnerTree.Invoke(new delegate_GetTableInfo(GetChildNodes), aDataNode);
                                }
                            }
                            else
                            {
                                FillChildNodesByDBSchemaList(aDataNode, aDataNode.Data.Dependence);
                            }
                        }
                        DataNode<TSchemaType, TSQLRelatedDBObjectSchemaInfo> aChildNode = null;
                        // The synonym's target is taken from its child nodes; when none with data
                        // is found, the labels keep their previous text.
                        GetSynonymDependenceObj(aDataNode, ref aChildNode);
                        if (aChildNode != null && aChildNode.Data != null)
                        {
                            labSynOwnerValue.Text = aChildNode.Data.Schema;
                            LabSynObjNameValue.Text = aChildNode.Data.Name;
                            labSynDBLinkValue.Text = aChildNode.Data.DBLink;
                            labSynObjTypeValue.Text = aChildNode.Data.Object_Type;
                        }
                        break;
                    default:
                        break;
                }

                // Index and column loading is shared by tables, materialized views and views;
                // views skip the index part.
                if (aDataNode.Type == TSchemaType.Table || aDataNode.Type == TSchemaType.MaterializeView || aDataNode.Type == TSchemaType.View)
                {
                    DataTable dtt = null;

                    //get index information
                    if (aDataNode.Type == TSchemaType.Table || aDataNode.Type == TSchemaType.MaterializeView)
                    {
                        if (DBAccessHelper != null)
                        {
                            // Index-column rows are fetched when either indexes or columns are
                            // still missing, because dtt feeds both FillIndexesByTable and
                            // FillColumnsByTable. When both are already loaded, dtt stays null.
                            if (!aDataNode.Data.IsUpdatedIndexes ||
                                (aDataNode.Data != null && !aDataNode.Data.IsUpdatedColumns))
                            {
                                dtt = ((TDBAccessHelper)DBAccessHelper).GetTableColumnsOfIndex(aDataNode.Data.Name,
                                    aDataNode.Data.Schema, aDataNode.Data.DBLink);
                                foreach (DataRow row in dtt.Rows)
                                {
                                    String owner = (String)row["INDEX_OWNER"];
                                    String index_name = (String)row[C_INDEX_NAME];
                                    string column_name = (string)row["COLUMN_NAME"];
                                    // COLUMN_POSITION comes back boxed as a Decimal. Unboxing it
                                    // straight to int would throw InvalidCastException, so it is
                                    // unboxed to Decimal first.
                                    int column_position = (int)(Decimal)row["COLUMN_POSITION"];
                                    // Index columns whose names start with SYS_ are looked up by
                                    // owner, index name and position, and the name in dtt is
                                    // replaced with the indexed expression, so both grids show the
                                    // expression.
                                    if (column_name.StartsWith("SYS_"))
                                    {
                                        DataTable functionDT = ((TDBAccessHelper)DBAccessHelper).GetFunctionalIndexExpression(owner, index_name, column_position);
                                        if (functionDT != null && functionDT.Rows.Count > 0)
                                            row["COLUMN_NAME"] = (string)functionDT.Rows[0]["COLUMN_EXPRESSION"];
                                    }
                                }
                            }
                        }

                        if (DBAccessHelper != null && aDataNode.Data != null && !aDataNode.Data.IsUpdatedIndexes)
                        {
                            // The full index list is combined with the per-column rows from dtt to
                            // build TabIndexes.
                            DataTable lIndexDT = DBAccessHelper.GetTableAllIndexes(aDataNode.Data.Name,
                                aDataNode.Data.Schema, aDataNode.Data.DBLink);
                            aDataNode.Data.FillIndexesByTable(lIndexDT, dtt);
                        }
                        // TabIndexes is also the source for the index rebuild script in
                        // GetAnalyzeOrReorganizeScript.
                        grdIndexes.DataSource = aDataNode.Data.TabIndexes;
                    }
                    //get column information
                    if (DBAccessHelper != null && aDataNode.Data != null && !aDataNode.Data.IsUpdatedColumns)
                    {
                        DataTable lColumnDT = ((TDBAccessHelper)DBAccessHelper).GetTableAllColumn(aDataNode.Data.Name,
                        aDataNode.Data.Schema, aDataNode.Data.DBLink);
                        aDataNode.Data.FillColumnsByTable(lColumnDT, dtt);
                    }
                    // A table or view with no columns is reported as not existing, using a fixed
                    // RTF template. IsUpdatedColumns is reset so the next visit queries the
                    // columns again.
                    if (aDataNode.Data.TabColumns == null || aDataNode.Data.TabColumns.Rows.Count <= 0)
                    {
                        lblStats.Visible = true;
                        lblStats.LoadText(DevExpressRichTextEdit.RtfFormat(@"{\rtf1\ansi\ansicpg1252\deff0\deflang1033{\fonttbl{\f0\fswiss\fprq2\fcharset0 Tahoma;}}{\colortbl ;\red255\green0\blue0;}{\*\generator Msftedit 5.41.21.2510;}\viewkind4\uc1\pard\cf1\f0\fs17\{0\} \par}", rcQueueUI.TableOrViewDoesNotExist));
                        aDataNode.Data.IsUpdatedColumns = false;
                    }
                    // Clearing the view's columns before rebinding makes the grid show the new
                    // TabColumns layout instead of the previous object's columns.
                    gridViewColumns.Columns.Clear();
                    grdColumns.DataSource = aDataNode.Data.TabColumns;
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Sets the four toolbar buttons from the source list and the focused node. An empty or
        /// null list disables them all. No node, or a None node, is the summary level, where
        /// btnAnalyze analyzes all tables. Tables and materialized views enable every button, and
        /// views and synonyms disable all of them. Any other node type leaves the states as they
        /// were.
        /// </summary>
        private void UpdateAction()
        {
            if (CurrentSourceList == null || CurrentSourceList.Count <= 0)
            {
                btnAnalyze.Enabled = false;
                btnAnalyzeTable.Enabled = false;
                btnReorganize.Enabled = false;
                btnAnalyzeAllTable.Enabled = false;
                return;
            }

            DataNode<TSchemaType, TSQLRelatedDBObjectSchemaInfo> lCurNodeObj = GetCurrentNodeObject();
            if (lCurNodeObj == null || lCurNodeObj.Type == TSchemaType.None)
            {
                btnAnalyze.Enabled = true;
                // At summary level, btnAnalyze gets the all-tables tool tip and its own icon; the
                // table branch below sets the single-table ones.
                btnAnalyze.ToolTip = rcQueueUI.AnalyzeAllTables;
                btnAnalyzeTable.Enabled = false;
                btnReorganize.Enabled = false;
                btnAnalyzeAllTable.Enabled = true;
                btnAnalyze.ImageIndex = 5;
            }
            else if (lCurNodeObj.Type == TSchemaType.Table || lCurNodeObj.Type == TSchemaType.MaterializeView)
            {
                btnAnalyze.Enabled = true;
                btnAnalyze.ToolTip = rcQueueUI.AnalyzeTable;
                btnAnalyzeTable.Enabled = true;
                btnReorganize.Enabled = true;
                btnAnalyzeAllTable.Enabled = true;
                btnAnalyze.ImageIndex = 8;
            }
            else if (lCurNodeObj.Type == TSchemaType.View)
            {
                btnAnalyze.Enabled = false;
                btnAnalyzeTable.Enabled = false;
                btnReorganize.Enabled = false;
                btnAnalyzeAllTable.Enabled = false;
            }
            else if (lCurNodeObj.Type == TSchemaType.Synonym)
            {
                btnAnalyze.Enabled = false;
                btnAnalyzeTable.Enabled = false;
                btnReorganize.Enabled = false;
                btnAnalyzeAllTable.Enabled = false;
            }
        }

        /// <summary>
        /// Returns the popup to its summary state: clears tree focus, selects the first tab, sets
        /// the summary caption, image and tool tip, and rebinds both summary grids to the shared
        /// statistics tables.
        /// </summary>
        private void SetTopNodeInfo()
        {
            this.ucPopupTreeEdit1.InnerTree.FocusedNode = null;
            tabMain.SelectedTabPageIndex = 0;
            this.ucPopupTreeEdit1.InnerHyperLinkEdit.Text = rcQueueUI.Summary;
            this.ucPopupTreeEdit1.InnerHyperLinkEdit.Properties.Image = imgSchemaTypeList.Images[0];

            this.ucPopupTreeEdit1.InnerHyperLinkEdit.ToolTip = rcQueueUI.Summary;
            grdTables.DataSource = FTableStatistic;
            ForceColumnCustomSort(this.grdTables);
            grdMViews.DataSource = FMVTableStatistic;
            ForceColumnCustomSort(this.grdMViews);
        }

        /// <summary>
        /// Mirrors a dragged grid column onto aList, the stored column layout. A negative drop
        /// index means the column was dragged off, so it is removed and every later entry is
        /// renumbered. For example, removing B from A,B,C,D leaves A,C,D with C at 1 and D at 2. A
        /// column not yet in the list is added, and a known one is moved.
        /// </summary>
        private void SetCustomColumns(BindingList<DevExpress.XtraGrid.Columns.GridColumn> aList, DragObjectDropEventArgs e)
        {
            if (e.DragObject is GridColumn)
            {
                int sourceColumnIndex = Quest.Tuning.Common.SaveLoadLayout.GetColumnIndex(aList, e.DragObject as GridColumn);

                if (e.DropInfo.Index < 0) //delete action
                {
                    if (sourceColumnIndex >= 0)
                    {
                        aList.RemoveAt(sourceColumnIndex);
                        for (int i = sourceColumnIndex; i < aList.Count; i++)
                        {
                            aList[i].VisibleIndex = i;
                        }
                    }
                }
                else
                {
                    int beginIndex = 0, endIndex = 0;
                    //add
                    if (sourceColumnIndex < 0)
                    {
                        // Only the Name is copied. The entry is appended at the end of the list
                        // but keeps the drop index as VisibleIndex, and the range from the drop
                        // index to the last entry is renumbered. With three entries and a drop at
                        // 1, the new entry sits at position 3 and the range is 1 to 3.
                        GridColumn newColumn = new GridColumn();
                        newColumn.Name = (e.DragObject as GridColumn).Name;
                        newColumn.Visible = true;
                        newColumn.VisibleIndex = e.DropInfo.Index;
                        aList.Add(newColumn);
                        beginIndex = e.DropInfo.Index;
                        endIndex = aList.Count - 1;
                        Quest.Tuning.Common.SaveLoadLayout.UpdateColumnsIndex(aList, beginIndex, endIndex);
                    }
                    else //move
                    {
                        // The renumbered range runs from the lower to the higher of the source and
                        // drop positions, so moving 4 to 1 and moving 1 to 4 both renumber 1 to 4.
                        beginIndex = (e.DropInfo.Index <= sourceColumnIndex) ? e.DropInfo.Index : sourceColumnIndex;
                        endIndex = (sourceColumnIndex > e.DropInfo.Index) ? sourceColumnIndex : e.DropInfo.Index;
                        Quest.Tuning.Common.SaveLoadLayout.UpdateColumnsIndex(aList, beginIndex, endIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Builds statements for the chosen action. resultList holds only executable statements;
        /// displayList holds the same ones, plus a leading comment header for index rebuilds.
        /// AnalyzeTable uses the focused node, and AnalyzeAllTables uses every row of
        /// FTableStatistic, including placeholder rows. Index reorganization emits one ALTER INDEX
        /// REBUILD per row of TabIndexes. Each statement ends with a newline, and an empty list
        /// results when the needed data is absent.
        /// </summary>
        private void GetAnalyzeOrReorganizeScript(TExecuteScriptType aExType, out List<string> resultList, out List<string> displayList)
        {
            resultList = new List<string>();
            displayList = new List<string>();
            DataNode<TSchemaType, TSQLRelatedDBObjectSchemaInfo> currSelectedNode = GetCurrentNodeObject();
            string lTempStr = String.Empty;
            switch (aExType)
            {
                case TExecuteScriptType.AnalyzeTable:
                    if (currSelectedNode != null && currSelectedNode.Data != null)
                    {
                        // Owner and name each pass through DBObjReverse and are joined with the
                        // C_SYNOYM_DISPLAY_NAME format before being placed in the statement.
                        lTempStr = String.Format(@"ANALYZE TABLE {0} COMPUTE STATISTICS;", String.Format(C_SYNOYM_DISPLAY_NAME, TDBAccessHelper.DBObjReverse(currSelectedNode.Data.Schema), TDBAccessHelper.DBObjReverse(currSelectedNode.Data.Name))) + "\n";
                        resultList.Add(lTempStr);
                        displayList.AddRange(resultList);
                    }
                    break;
                case TExecuteScriptType.AnalyzeAllTables:
                    if (FTableStatistic != null && FTableStatistic.Rows.Count > 0)
                    {
                        foreach (DataRow row in FTableStatistic.Rows)
                        {
                            // Owner and table name are cast to string, so these cells must hold
                            // non-null text in every row.
                            lTempStr = String.Format(@"ANALYZE TABLE {0} COMPUTE STATISTICS;", String.Format(C_SYNOYM_DISPLAY_NAME, TDBAccessHelper.DBObjReverse((string)row[C_OWNER]), TDBAccessHelper.DBObjReverse((string)row[C_TABLE_NAME]))) + "\n";
                            resultList.Add(lTempStr);
                        }
                        displayList.AddRange(resultList);
                    }
                    break;
                case TExecuteScriptType.ReorgnaizeIndexes:
                    if (currSelectedNode != null && currSelectedNode.Data != null && currSelectedNode.Data.TabIndexes != null)
                    {
                        // The header is one display entry that goes only into displayList, so it
                        // is shown but never executed.
                        StringBuilder loSB = new StringBuilder(String.Format(rcQueueUI.IndexReorganizationScriptForTable0, currSelectedNode.Data.Name) + "\n");
                        loSB.Append(String.Format(rcQueueUI.GeneratedBySQLOptimizerOn0, DateTime.Now) + "\n");
                        loSB.Append(rcQueueUI.NoteIfIndexesWerePreviouslyAnalyzedRebuilding + "\n");
                        loSB.Append(rcQueueUI.ThemWillRemoveCollectedStatistics + "\n");
                        loSB.Append(rcQueueUI.AfterTheIndexesAreRebuiltYouMayUseTheANALYZEINDEX);
                        loSB.Append(rcQueueUI.Comment_Newline); //not allow null line
                        displayList.Add(loSB.ToString());

                        foreach (DataRow row in currSelectedNode.Data.TabIndexes.Rows)
                        {
                            // The tablespace value is inserted as stored, so each index is rebuilt
                            // in the tablespace recorded for it.
                            lTempStr = String.Format(@"ALTER INDEX {0} REBUILD TABLESPACE {1};", String.Format(C_SYNOYM_DISPLAY_NAME, TDBAccessHelper.DBObjReverse((string)row[C_OWNER]), TDBAccessHelper.DBObjReverse((string)row[C_INDEX_NAME])), row[C_TABLESPACE_NAME]) + "\n";
                            resultList.Add(lTempStr);
                            displayList.Add(lTempStr);
                        }
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Builds the summary columns on the control's thread only when the handle exists and the
        /// summary table exists without columns; it also requires IsValidConnecton, and otherwise
        /// does nothing.
        /// </summary>
        private void InitGridColumns()
        {
            if (this.IsHandleCreated && FTableStatistic != null && FTableStatistic.Columns.Count <= 0 && IsValidConnecton)
            {
                Invoke(new delegate_GeneralProc(StructStatsTabColumns));
            }
        }
        /// <summary>
        /// Parses XML into a schema object list. It advances to DBObjects, then reads every
        /// following node and builds an object from the subtree of each element named Objects.
        /// Objects the list already contains, as judged by its Contains, are skipped. An empty
        /// string yields an empty list.
        /// </summary>
        private static TSQLRelatedDBObjectSchemaInfoList ParseDescDetailXML(string aXML)
        {
            TSQLRelatedDBObjectSchemaInfoList lSchemaList = new TSQLRelatedDBObjectSchemaInfoList();

            using (StringReader sr = new StringReader(aXML))
            {
                using (XmlReader reader = XmlReader.Create(sr))
                {
                    if (!string.IsNullOrEmpty(aXML) && TXMLOperator.gotoNode(reader, "DBObjects"))
                    {
                        do
                        {
                            if (reader.Name.Equals("Objects"))
                            {
                                // ReadSubtree limits the constructor to the current Objects
                                // element and its children.
                                TSQLRelatedDBObjectSchemaInfo lSchema = new TSQLRelatedDBObjectSchemaInfo(reader.ReadSubtree());
                                if (!lSchemaList.Contains(lSchema))
                                {
                                    lSchemaList.Add(lSchema);
                                }
                            }
                        } while (reader.Read());
                    }
                }
            }
            return lSchemaList;
        }

        /// <summary>
        /// Supplies tool tips. Over a tree cell it shows the object's type: a schema object's
        /// Object_Type as display text, a node's Table or View as localized text, and any other
        /// node type as its enum name. Over the hyperlink edit it sets the edit's tool tip to the
        /// selected node's type name while a node has focus.
        /// </summary>
        private void ucPopupTreeEdit1_ShowToolTipforNode(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (e.SelectedControl is TreeList)   //show object type in popup content
            {
                TreeList list = e.SelectedControl as TreeList;
                TreeListHitInfo info = list.CalcHitInfo(e.ControlMousePosition);
                TreeListNode node = info.Node; string lToolTip = string.Empty;
                // Only cell hits get a tool tip; other hit areas leave e.Info unset.
                if (info.HitInfoType == HitInfoType.Cell)
                {
                    if (list.GetDataRecordByNode(node) is TSQLRelatedDBObjectSchemaInfo)
                    {
                        lToolTip = ObjectTypeToDisplayText((list.GetDataRecordByNode(node) as TSQLRelatedDBObjectSchemaInfo).Object_Type);
                    }
                    else if (list.GetDataRecordByNode(node) is DataNode<TSchemaType, TSQLRelatedDBObjectSchemaInfo>)
                    {
                        DataNode<TSchemaType, TSQLRelatedDBObjectSchemaInfo> lNodeObj = list.GetDataRecordByNode(node) as DataNode<TSchemaType, TSQLRelatedDBObjectSchemaInfo>;
                        if (lNodeObj.Type.ToString() == "Table")
                        {
                            lToolTip = rcTuningLab.Table;
                        }
                        else if (lNodeObj.Type.ToString() == "View")
                        {
                            lToolTip = rsOracleCommon.View;
                        }
                        else
                        {
                            lToolTip = lNodeObj.Type.ToString();
                        }
                    }
                    TreeListCellToolTipInfo tinfo = new TreeListCellToolTipInfo(node, info.Column, null);
                    e.Info = new ToolTipControlInfo(tinfo, lToolTip);
                }
            }
            else if (e.SelectedControl is DevExpressHyperLinkEdit) //show schema[Table] in popup content
            {
                DataNode<TSchemaType, TSQLRelatedDBObjectSchemaInfo> cNodeData = ucPopupTreeEdit1.EditValue as DataNode<TSchemaType, TSQLRelatedDBObjectSchemaInfo>;
                if (cNodeData != null && ucPopupTreeEdit1.InnerTree.FocusedNode != null)
                {
                    ucPopupTreeEdit1.InnerHyperLinkEdit.ToolTip = cNodeData.Type.ToString();
                }
            }
        }

        /// <summary>
        /// Creates the shared state the other methods depend on: the saved list, both statistics
        /// binding lists, both summary tables, the node collection and SelectNodeID. It hides tab
        /// headers so tabs change only from code, and shares the tree's tool tip controller with
        /// the hyperlink edit and trvTables. It then subscribes the tree and node-collection
        /// events.
        /// </summary>
        private void ucSchemaInfo_Load(object sender, EventArgs e)
        {
            tabMain.ShowTabHeader = DefaultBoolean.False;
            FSavedList = new List<TSQLRelatedDBObjectSchemaInfo>();
            ucPopupTreeEdit1.InnerHyperLinkEdit.ToolTipController = ucPopupTreeEdit1.InnerTree.ToolTipController;
            trvTables.ToolTipController = ucPopupTreeEdit1.InnerTree.ToolTipController;
            FTableStats = new BindingList<TTableStatistic>();
            FMViewStats = new BindingList<TMaterializedViewStatistic>();
            // Both summary tables start with no columns. InitStatsInformation or
            // StructStatsTabColumns gives them a schema later.
            FTableStatistic = new DataTable();
            FMVTableStatistic = new DataTable();
            SelectNodeID = -1;
            ucPopupTreeEdit1.InnerContainer.Appearance.BackColor = System.Drawing.Color.FromArgb(236, 246, 255);
            nodes = new DataNodes<TSchemaType, TSQLRelatedDBObjectSchemaInfo>();
            ucPopupTreeEdit1.FocusedNodeChanged += new FocusedTreeNodeChangedEventHandler(ucPopupTreeEdit1_FocusedNodeChanged);
            ucPopupTreeEdit1.ShowToolTipforNode += new ToolTipControllerGetActiveObjectInfoEventHandler(ucPopupTreeEdit1_ShowToolTipforNode);
            ucPopupTreeEdit1.ButtonClick += new ButtonClickedEventHandler(ucPopupTreeEdit1_ButtonClick);
            ucPopupTreeEdit1.CustomHeadButton += new CustomHeadButtonEventHandler(ucPopupTreeEdit1_CustomHeadButton);
            ucPopupTreeEdit1.QueryPopUp += new System.ComponentModel.CancelEventHandler(ucPopupTreeEdit1_QueryPopUp);
            nodes.OnInsertItem += new DataNodes<TSchemaType, TSQLRelatedDBObjectSchemaInfo>.delegate_InsertItem(nodes_OnInsertItem);
        }

        /// <summary>
        /// Before the popup opens, its container is widened to at least the hyperlink edit's width
        /// minus 22. With a 300-wide edit, a 250-wide container becomes 278, while a 290-wide
        /// container is kept as is.
        /// </summary>
        private void ucPopupTreeEdit1_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (ucPopupTreeEdit1.InnerContainer.Width < ((ucPopupTreeEdit1.InnerHyperLinkEdit.Width - 22)))
            {
                ucPopupTreeEdit1.InnerContainer.Width = ucPopupTreeEdit1.InnerHyperLinkEdit.Width - 22;
            }
        }
    }
}
