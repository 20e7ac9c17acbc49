using System;
using System.Data;
using System.Globalization;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Queue.TuningLab;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// This part: the object tree (one node per object the statement names, child nodes for what a
    /// view or synonym stands on, loaded when first needed, in the popup tree and in the summary
    /// tree alike), the summary tables' structure and rows, and which detail panels an object
    /// type shows.
    /// </summary>
    public partial class ucSchemaInfo
    {
        /// <summary>
        /// Shows a new list of objects: one top node each (ordered by owner), whose statistics the
        /// summary tables take in as the nodes are added; the summary page is shown.
        /// </summary>
        private void SetDataSource(TSQLRelatedDBObjectSchemaInfoList aValue)
        {
            FCurrentSourceList = aValue;
            ucPopupTreeEdit1.Clear();
            trvTables.ClearNodes();
            if (nodes != null) nodes.Clear();
            if (FTableStatistic != null) FTableStatistic.Clear();
            if (FMVTableStatistic != null) FMVTableStatistic.Clear();
            FNotexistObjs = "";
            // the materialized views' table is shown (made) before its grid is bound, so the grid lays its columns out
            bool hasMView = aValue != null && aValue.Exists(o => o.Object_Type == C_MATERIALIZED_VIEW);
            splitContainerControl1.PanelVisibility = hasMView ? SplitPanelVisibility.Both : SplitPanelVisibility.Panel1;
            if (aValue != null)
            {
                aValue.Sort(TSQLRelatedDBObjectSchemaInfoCompare.Instance);
                InitGridColumns();
                trvTables.BeginUpdate();
                try
                {
                    foreach (TSQLRelatedDBObjectSchemaInfo obj in aValue)
                    {
                        DataNode<TSchemaType, TSQLRelatedDBObjectSchemaInfo> node = NewDataNode(obj);
                        if (nodes != null) nodes.Add(node);
                        ucPopupTreeEdit1.InnerTree.AppendNode(node, null);
                        trvTables.AppendNode(node, null);
                    }
                }
                finally { trvTables.EndUpdate(); }
            }
            labStatisticText = string.IsNullOrEmpty(FNotexistObjs) ? rcTuningLab.SchemaInfo_SummaryDetails
                : string.Format(rcQueueUI.FormatStr_Statistic_Text, rcTuningLab.SchemaInfo_SummaryDetails, rcTuningLab.SchemaInfo_ObjectNotExist, FNotexistObjs.TrimEnd(','));
            SetTopNodeInfo();
            UpdateAction();
        }

        /// <summary>A node for an object: "OWNER.NAME" (with "@link" over a database link); views, materialized views and synonyms may have children.</summary>
        private DataNode<TSchemaType, TSQLRelatedDBObjectSchemaInfo> NewDataNode(TSQLRelatedDBObjectSchemaInfo aObj)
        {
            TSchemaType type = ToSchemaType(aObj.Object_Type);
            string name = string.Format(C_SYNOYM_DISPLAY_NAME, aObj.Schema, aObj.Name);
            if (!string.IsNullOrEmpty(aObj.DBLink)) name += "@" + aObj.DBLink;
            DataNode<TSchemaType, TSQLRelatedDBObjectSchemaInfo> node = new DataNode<TSchemaType, TSQLRelatedDBObjectSchemaInfo>(name, type, aObj);
            node.HasChildren = type == TSchemaType.View || type == TSchemaType.MaterializeView || type == TSchemaType.Synonym;
            return node;
        }

        private static TSchemaType ToSchemaType(string aObjectType)
        {
            switch (aObjectType)
            {
                case C_TABLE: return TSchemaType.Table;
                case C_VIEW: return TSchemaType.View;
                case C_MATERIALIZED_VIEW: return TSchemaType.MaterializeView;
                case C_SYNONYM: return TSchemaType.Synonym;
                default: return TSchemaType.None;
            }
        }

        /// <summary>The text shown for an object type: "TABLE" as Table, "MATERIALIZED VIEW" as Materialized View.</summary>
        private static string ObjectTypeToDisplayText(string aObjectType)
        {
            switch (aObjectType)
            {
                case C_TABLE: return rcTuningLab.Table;
                case C_VIEW: return rsOracleCommon.View;
                default: return CultureInfo.CurrentCulture.TextInfo.ToTitleCase((aObjectType ?? string.Empty).ToLowerInvariant());
            }
        }

        /// <summary>The position of a type's image in imgSchemaTypeList; the summary's for a node of no type.</summary>
        private static int GetTypeIcon(TSchemaType aType)
        {
            switch (aType)
            {
                case TSchemaType.Table: return C_ICON_TABLE;
                case TSchemaType.View: return C_ICON_VIEW;
                case TSchemaType.MaterializeView: return C_ICON_MATERIALIZEDVIEW;
                case TSchemaType.Synonym: return C_ICON_SYNONYM;
                default: return C_ICON_SUMMARY;
            }
        }

        /// <summary>
        /// Reads from the database what a node's object stands on into its Dependence (each object
        /// once) and adds them as its child nodes.
        /// </summary>
        private void GetChildNodes(DataNode<TSchemaType, TSQLRelatedDBObjectSchemaInfo> aDataNode)
        {
            if (DBAccessHelper == null || aDataNode == null || aDataNode.Data == null) return;
            TSQLRelatedDBObjectSchemaInfo obj = aDataNode.Data;
            DataTable dt = DBAccessHelper.GetDependentObjects(obj.Name, obj.Schema, obj.DBLink, obj.Object_Type);
            foreach (DataRow row in dt.Rows)
            {
                string owner = row[C_OWNER] + "", name = row[C_OBJECT_NAME] + "", link = row[C_DB_LINK] + "";
                // a materialized view comes first and also stands as its container table: one node is kept
                if (obj.Dependence.Exists(d => d.Schema == owner && d.Name == name && (d.DBLink ?? "") == link)) continue;
                obj.Dependence.Add(new TSQLRelatedDBObjectSchemaInfo(owner, name, row[C_OBJECT_TYPE] + "", link));
            }
            obj.IsUpdateDependence = true;
            FillChildNodesByDBSchemaList(aDataNode, obj.Dependence);
        }

        /// <summary>
        /// Adds a child node for each object of aList the node has none for yet, in the popup tree
        /// and the summary tree under the node's own; a node left with no children shows no expand button.
        /// </summary>
        private void FillChildNodesByDBSchemaList(DataNode<TSchemaType, TSQLRelatedDBObjectSchemaInfo> aDataNode, TSQLRelatedDBObjectSchemaInfoList aList)
        {
            TreeList[] trees = { ucPopupTreeEdit1.InnerTree, trvTables };
            TreeListNode[] parents = trees.Select(t => t.FindNode(n => t.GetDataRecordByNode(n) == aDataNode)).ToArray();
            foreach (TSQLRelatedDBObjectSchemaInfo item in aList)
            {
                if (aDataNode.Nodes.Any(n => n.Data == item)) continue;
                DataNode<TSchemaType, TSQLRelatedDBObjectSchemaInfo> child = NewDataNode(item);
                aDataNode.Nodes.Add(child);
                for (int i = 0; i < trees.Length; i++)
                    if (parents[i] != null) trees[i].AppendNode(child, parents[i]);
            }
            if (aDataNode.Nodes.Count == 0)
            {
                aDataNode.HasChildren = false;
                foreach (TreeListNode parent in parents)
                    if (parent != null) parent.HasChildren = false;
            }
        }

        /// <summary>The object a synonym names: its first child node (null when it has none).</summary>
        private void GetSynonymDependenceObj(DataNode<TSchemaType, TSQLRelatedDBObjectSchemaInfo> aDataNode, ref DataNode<TSchemaType, TSQLRelatedDBObjectSchemaInfo> aChildNode)
        {
            if (aDataNode != null && aDataNode.Nodes.Count > 0)
                aChildNode = aDataNode.Nodes[0];
        }

        /// <summary>
        /// The row of an object in a summary table, by owner and name (the "NAME" column of the
        /// materialized views' table, else the table name); -1 when it has none.
        /// </summary>
        private static int TableRowIndex(DataTable aTable, string aName, string aSchema)
        {
            string nameColumn = aTable.Columns.Contains("NAME") ? "NAME" : C_TABLE_NAME;
            if (!aTable.Columns.Contains(nameColumn) || !aTable.Columns.Contains(C_OWNER)) return -1;
            string name = TDBAccessHelper.DBObjConvert(aName), owner = TDBAccessHelper.DBObjConvert(aSchema);
            for (int i = 0; i < aTable.Rows.Count; i++)
            {
                DataRow row = aTable.Rows[i];
                if (row[nameColumn] + "" == name && row[C_OWNER] + "" == owner) return i;
            }
            return -1;
        }

        /// <summary>
        /// Gives the summary tables that have no columns yet the columns the database answers table
        /// and materialized view statistics with (the answer's rows do not matter), and their grids
        /// columns for them; the table statistics' columns are kept in StatisticStruct for the next time.
        /// </summary>
        private void StructStatsTabColumns()
        {
            if (DBAccessHelper == null) return;
            if (FStatisticStruct == null || FStatisticStruct.Columns.Count <= 0)
                FStatisticStruct = DBAccessHelper.GetTableStatisticInfo("DUAL", "SYS", null).Clone();
            if (FTableStatistic != null && FTableStatistic.Columns.Count <= 0)
            {
                foreach (DataColumn c in FStatisticStruct.Columns) FTableStatistic.Columns.Add(c.ColumnName, c.DataType);
                BindAnew(grdTables, FTableStatistic);
            }
            if (FMVTableStatistic != null && FMVTableStatistic.Columns.Count <= 0)
            {
                foreach (DataColumn c in DBAccessHelper.GetMaterializedViewStatisticInfo("DUAL", "SYS", null).Columns)
                    FMVTableStatistic.Columns.Add(c.ColumnName, c.DataType);
                BindAnew(grdMViews, FMVTableStatistic);
            }
        }

        /// <summary>A grid showing aTable takes it anew, so its view makes a column for each of the table's columns.</summary>
        private static void BindAnew(DevExpressGridControl aGrid, DataTable aTable)
        {
            if (aGrid.DataSource != aTable) return;
            aGrid.DataSource = null;
            aGrid.DataSource = aTable;
        }

        /// <summary>Drops the summary tables' rows and columns, so the next load builds them for the connection anew.</summary>
        private void ClearGridColumn()
        {
            foreach (DataTable table in new[] { FTableStatistic, FMVTableStatistic })
            {
                if (table == null) continue;
                table.Clear();
                table.Columns.Clear();
            }
        }

        /// <summary>Captions a grid's columns after their fields: "NUM_ROWS" as "Num Rows".</summary>
        private void RenameColumnCaption(GridView aView)
        {
            TextInfo text = CultureInfo.CurrentCulture.TextInfo;
            foreach (GridColumn column in aView.Columns)
                if (!string.IsNullOrEmpty(column.FieldName))
                    column.Caption = text.ToTitleCase(column.FieldName.Replace('_', ' ').ToLowerInvariant());
        }

        /// <summary>Selects in the columns grid the columns the focused index is on.</summary>
        private void SetColumnsViewSelectRows()
        {
            DataRow index = gridViewIndexes.GetFocusedDataRow();
            string[] names = index != null && index.Table.Columns.Contains(TSQLRelatedDBObjectSchemaInfo.C_Column_Names)
                ? (index[TSQLRelatedDBObjectSchemaInfo.C_Column_Names] + "").Split(',') : new string[0];
            gridViewColumns.BeginSelection();
            try
            {
                gridViewColumns.ClearSelection();
                for (int i = 0; i < gridViewColumns.RowCount; i++)
                {
                    int handle = gridViewColumns.GetVisibleRowHandle(i);
                    DataRow row = gridViewColumns.GetDataRow(handle);
                    if (row != null && row.Table.Columns.Contains("Column_Name") && names.Contains(row["Column_Name"] + ""))
                        gridViewColumns.SelectRow(handle);
                }
            }
            finally { gridViewColumns.EndSelection(); }
        }

        /// <summary>
        /// Shows the detail panels of an object type: a table or materialized view its statistics,
        /// indexes and columns (a materialized view also the link to its query), a view its columns
        /// and query, a synonym the object it names.
        /// </summary>
        private void SetControlVisable(TSchemaType aType)
        {
            bool stored = aType == TSchemaType.Table || aType == TSchemaType.MaterializeView;
            splitContainerControlInner.PanelVisibility = stored ? SplitPanelVisibility.Panel1
                : aType == TSchemaType.Synonym ? SplitPanelVisibility.Panel2 : SplitPanelVisibility.Both;
            splitContainerControlOuter.PanelVisibility = stored ? SplitPanelVisibility.Both : SplitPanelVisibility.Panel2;
            tabControlColumnOrMVQuery.SelectedTabPage = tabColumnsPage;
            tabControlVQueryOrSynonymDetail.SelectedTabPage = aType == TSchemaType.Synonym ? tabSynonymDetail : tabViewQuery;
            lblStats.Visible = stored;
            btnReorganize.Visible = stored;
            hypMarterializedView.Visible = aType == TSchemaType.MaterializeView;
            hypMarterializedView.Text = rcQueueUI.ShowMaterializedViewSQuery;
        }
    }
}
