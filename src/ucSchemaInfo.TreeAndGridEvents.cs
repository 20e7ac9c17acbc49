/*
 * Handles the events of a schema-browsing control. A popup tree editor and the trvTables tree list
 * decide which schema object is current; focusing a node switches the main tab and requests that
 * object's details, and expanding a node loads its children and statistics on demand. The tables,
 * materialized views, indexes and columns grids follow one pattern: when a grid gets a new data
 * source, its stored visible columns, sort order and captions are re-applied. Dragging a column or
 * starting a sort updates that grid's column list or sort list, which SaveLayout stores and
 * LoadLayout restores under a key made of module, sub-module and grid suffix. The buttons build
 * analyze or reorganize scripts and show them in a modal result dialog, and several handlers go
 * through Invoke only when the target control's handle exists.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Resources;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Extensions;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.MessageBox;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucSchemaInfo : AsyncOnSizeChangedBaseXtraUserControl
    {
        #region full tree list event
        #region CustomHeadButton
        /// <summary>
        /// Paints the head button label. With no focused node in the inner tree, the label gets a
        /// fixed highlight color and the top node info is set; with a focused node, its background
        /// becomes transparent again.
        /// </summary>
        private void ucPopupTreeEdit1_CustomHeadButton(object sender, CustomHeadButtonEventArgs e)
        {
            if (ucPopupTreeEdit1.InnerTree.FocusedNode == null)
            {
                e.Editor.InnerLable.Appearance.BackColor = Color.FromArgb(122,150,223);
                SetTopNodeInfo();
            }
            else
                e.Editor.InnerLable.Appearance.BackColor = Color.Transparent;
        }
        #endregion

        /// <summary>
        /// Only the first head button reacts here; a click on any other head button does nothing.
        /// </summary>
        private void ucPopupTreeEdit1_ButtonClick(object sender, ButtonClickedEventArgs e)
        {
            if (e.Button == ucPopupTreeEdit1.HeadButtons[0])
            {
                SetTopNodeInfo();
            }
        }

        /// <summary>
        /// Serves as the DataNodes insert-item callback and is also invoked from BeforeExpand. It
        /// requests statistics for the node's Data and passes false through unchanged.
        /// </summary>
        private void nodes_OnInsertItem(DataNode<TSchemaType, TSQLRelatedDBObjectSchemaInfo> item)
        {
            GetTableStatisticInfo(item.Data,false);
        }

        #region FocusedNodeChanged
        /// <summary>
        /// Central selection handler, also called directly by trvTables_DoubleClick with a built
        /// event args object. A null node object resets FSelectNodeID to -1. Otherwise the head
        /// label background is cleared, the hyperlink shows the node's name and type icon, and the
        /// tab page is chosen by node type.
        /// </summary>
        private void ucPopupTreeEdit1_FocusedNodeChanged(object sender, FocusedTreeNodeChangedEventArgs e)
        {
            if (e.NodeObject == null)
            {
                FSelectNodeID = -1;
            }
            else
            {
                (ucPopupTreeEdit1.InnerHead.Controls[0] as HeadButtonInnerEditor).InnerLable.Appearance.BackColor = Color.Transparent;

                DataNode<TSchemaType, TSQLRelatedDBObjectSchemaInfo> node = e.NodeObject as DataNode<TSchemaType, TSQLRelatedDBObjectSchemaInfo>;
                // FSelectNodeID stores the tree list's node Id, not a key from the data, so -1
                // means no selection.
                FSelectNodeID = e.Node.Id;
                ucPopupTreeEdit1.InnerHyperLinkEdit.Text = node.Name;
                ucPopupTreeEdit1.InnerHyperProperties.Image = imgSchemaTypeList.Images[GetTypeIcon(node.Type)];

                // Summary nodes show tab page 0; every other node type shows page 1 and requests
                // that object's table info.
                if (node.Type == TSchemaType.Summary)
                {
                    tabMain.SelectedTabPageIndex = 0;
                }
                else
                {
                    // Clears the previous object's columns before details for the new node are
                    // requested, so they are not left on screen for the new selection.
                    grdColumns.DataSource = null;
                    tabMain.SelectedTabPageIndex = 1;
                    GetTableInfo(node);

                }
            }

            // UpdateAction runs in both branches, including when the selection is cleared. The
            // handle check matters because Control.Invoke throws before the handle has been
            // created.
            if (this.IsHandleCreated)
                this.Invoke(new delegate_GeneralProc(UpdateAction));
        }
        #endregion

        /// <summary>
        /// Sets the expand arrow from the data node's HasChildren and picks the icon by type:
        /// Summary 0, Table 1, View 2, MaterializeView 3, Synonym 4. Any other type keeps the index
        /// the event already carried.
        /// </summary>
        private void ucPopupTreeEdit1_GetStateImage(object sender, GetTreeStateImageEventArgs e)
        {
            object NodeObj = e.NodeObject;

            if (NodeObj != null)
            {
                DataNode<TSchemaType, TSQLRelatedDBObjectSchemaInfo> node = NodeObj as DataNode<TSchemaType, TSQLRelatedDBObjectSchemaInfo>;
                e.Node.HasChildren = node.HasChildren;

                switch (node.Type)
                {
                    case TSchemaType.Table:
                        e.NodeImageIndex = 1;    
                        break;
                    case TSchemaType.Synonym:
                        e.NodeImageIndex = 4;
                        break;
                    case TSchemaType.View:
                        e.NodeImageIndex = 2;
                        break;
                    case TSchemaType.MaterializeView:
                        e.NodeImageIndex = 3;
                        break;
                    case TSchemaType.Summary:
                        e.NodeImageIndex = 0;
                        break;
                    default: break;
                }
            }
        }

        /// <summary>
        /// Loads children only on demand: dependences are fetched only while the node's Data has
        /// none (null or a count of zero), so re-expanding a loaded node fetches nothing new.
        /// Statistics are still requested on every expansion, through nodes_OnInsertItem invoked on
        /// grdTables.
        /// </summary>
        private void ucPopupTreeEdit1_InnerTree_BeforeExpand(object sender, BeforeExpandEventArgs e)
        {
            // A record that is not a DataNode of this type gives null, and the handler stops
            // before any loading.
            DataNode<TSchemaType, TSQLRelatedDBObjectSchemaInfo> data = (sender as TreeList).GetDataRecordByNode(e.Node) as DataNode<TSchemaType, TSQLRelatedDBObjectSchemaInfo>;
            if (data == null)
            {
                return;
            }

            if (data.Data.Dependence == null || data.Data.Dependence.Count<=0)
            {
                if ((sender as TreeList).IsHandleCreated)
                    (sender as TreeList).Invoke(new delegate_GetTableInfo(GetChildNodes), new object[] { data});
            }

            if (grdTables.IsHandleCreated)
                grdTables.Invoke(new DataNodes<TSchemaType, TSQLRelatedDBObjectSchemaInfo>.delegate_InsertItem(nodes_OnInsertItem), new object[] { data });

        }
        #endregion

        #region TABLE ANALYSIS-FULL
        /// <summary>
        /// Same type-to-icon mapping as the popup tree's state image handler, applied to trvTables.
        /// Here the record is read through GetDataRecordByNode rather than taken from the event.
        /// </summary>
        private void trvTables_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            DataNode<TSchemaType, TSQLRelatedDBObjectSchemaInfo> node = trvTables.GetDataRecordByNode(e.Node) as DataNode<TSchemaType, TSQLRelatedDBObjectSchemaInfo>;
            if (node != null)
            {
                e.Node.HasChildren = node.HasChildren;
                switch (node.Type)
                {
                    case TSchemaType.Table:
                        e.NodeImageIndex = 1;
                        break;
                    case TSchemaType.Synonym:
                        e.NodeImageIndex = 4;
                        break;
                    case TSchemaType.View:
                        e.NodeImageIndex = 2;
                        break;
                    case TSchemaType.MaterializeView:
                        e.NodeImageIndex = 3;
                        break;
                    case TSchemaType.Summary:
                        e.NodeImageIndex = 0;
                        break;
                    default: break;
                }

            }
        }

        /// <summary>
        /// Double-click copies the focused trvTables record into the popup editor and runs the
        /// popup's own focus logic. The same node and value are passed as both the old and the new
        /// pair.
        /// </summary>
        private void trvTables_DoubleClick(object sender, EventArgs e)
        {
            if (trvTables.FocusedNode != null)
            {
                // EditValue has to be set first because GetCurrentNodeObject reads it. After a
                // double-click, Analyze and Reorganize therefore act on the object that was
                // double-clicked.
                ucPopupTreeEdit1.EditValue = trvTables.GetDataRecordByNode(trvTables.FocusedNode);
                FocusedTreeNodeChangedEventArgs focusedTreeNodeChangedEventArgs = new FocusedTreeNodeChangedEventArgs(trvTables.FocusedNode,ucPopupTreeEdit1.EditValue,trvTables.FocusedNode,ucPopupTreeEdit1.EditValue);
                ucPopupTreeEdit1_FocusedNodeChanged(sender, focusedTreeNodeChangedEventArgs);
            }
        }

        #region gridViewIndexes event
        /// <summary>
        /// When the focused index row changes, the matching rows in the columns view are selected
        /// again, marshalled through grdColumns.
        /// </summary>
        private void gridViewIndexes_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (grdColumns.IsHandleCreated)
                grdColumns.Invoke(new delegate_GeneralProc(SetColumnsViewSelectRows));
        }

        /// <summary>
        /// Updates ShowIndexesColumns from the dragged column; SaveLayout later stores this list
        /// under the indexes key.
        /// </summary>
        private void gridViewIndexes_DragObjectDrop(object sender, DragObjectDropEventArgs e)
        {
            SetCustomColumns(ShowIndexesColumns, e);
        }

        /// <summary>
        /// Records only the first sorted column, or null when the view is unsorted, into
        /// SortIndexesColumns.
        /// </summary>
        private void gridViewIndexes_StartSorting(object sender, EventArgs e)
        { SaveLoadLayout.AddSortColumns(gridViewIndexes, gridViewIndexes.SortedColumns.Count > 0 ? gridViewIndexes.SortedColumns[0] : null, SortIndexesColumns); }




        /// <summary>
        /// After each new data source, re-applies captions, visible columns, sort order and numeric
        /// formatting. This grid renames captions before setting columns; the other grids rename
        /// after setting columns and sort.
        /// </summary>
        private void grdIndexes_DataSourceChanged(object sender, EventArgs e)
        {
            if (grdIndexes.IsHandleCreated)
            {
                grdIndexes.Invoke(new delegate_RenameViewCaption(RenameColumnCaption), new object[] { gridViewIndexes });
                grdIndexes.Invoke(new delegate_SetViewColumns(SaveLoadLayout.SetViewVisableColumns), new object[] { gridViewIndexes, ShowIndexesColumns });
                grdIndexes.Invoke(new delegate_SetViewSortInfo(SaveLoadLayout.SortView), new object[] { gridViewIndexes, ShowIndexesColumns, SortIndexesColumns });
                ChangeNumericFormatInGrdTables(grdIndexes);
            }
        }
        #endregion

        #region gridViewColumns event

        /// <summary>
        /// Updates ShowColInfoColumns, the visible-column list stored under the columns grid key.
        /// </summary>
        private void gridViewColumns_DragObjectDrop(object sender, DragObjectDropEventArgs e)
        {
            SetCustomColumns(ShowColInfoColumns,e);
        }

        /// <summary>
        /// Stores the first sorted column of the columns view, or null when it is unsorted, into
        /// SortColInfoColumns.
        /// </summary>
        private void gridViewColumns_StartSorting(object sender, EventArgs e)
        {
            SaveLoadLayout.AddSortColumns(gridViewColumns, gridViewColumns.SortedColumns.Count > 0 ? gridViewColumns.SortedColumns[0] : null, SortColInfoColumns);
        }
        /// <summary>
        /// Re-applies the stored visible columns, sort, captions and numeric format each time the
        /// column grid is rebound. This includes the rebinding to null done when a non-summary node
        /// is focused.
        /// </summary>
        private void grdColumns_DataSourceChanged(object sender, EventArgs e)
        {
            if (grdColumns.IsHandleCreated)
            {
                grdColumns.Invoke(new delegate_SetViewColumns(SaveLoadLayout.SetViewVisableColumns), new object[] { gridViewColumns, ShowColInfoColumns });
                grdColumns.Invoke(new delegate_SetViewSortInfo(SaveLoadLayout.SortView), new object[] { gridViewColumns, ShowColInfoColumns, SortColInfoColumns });
                grdColumns.Invoke(new delegate_RenameViewCaption(RenameColumnCaption),new object[]{ gridViewColumns});
                ChangeNumericFormatInGrdTables(grdColumns);
            }
        }
        #endregion

        #region grdViewTables event

        /// <summary>
        /// Custom-draws only the C_TABLE_NAME column. The table icon (image 1, the same one used
        /// for table nodes) is drawn 2 pixels in from the left, and the name is drawn in the rest
        /// of the cell. For a cell at X=100 with width 150, the icon starts at 102 and the text
        /// rectangle starts at 124 with width 126.
        /// </summary>
        private void grdViewTables_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            DataRow currentRow = grdViewTables.GetDataRow(e.RowHandle);
            if (currentRow != null && e.Column.FieldName == C_TABLE_NAME)
            {


                // Concatenating with an empty string turns a null or DBNull cell into an empty
                // name instead of failing.
                string currentTableName = currentRow[C_TABLE_NAME] + "";

                Rectangle rec = e.Bounds;
                {
                    using (StringFormat sf = new StringFormat())
                    {
                        sf.LineAlignment = StringAlignment.Center;
                        e.Graphics.DrawImageUnscaled(imgSchemaTypeList.Images[1], e.Bounds.Location.X + 2, e.Bounds.Location.Y);
                        // The emptied display text keeps the default painting from drawing the
                        // name a second time over the icon.
                        e.DisplayText = "";
                        rec.X = rec.X + 24;
                        rec.Width = rec.Width - 24;
                        e.Appearance.DrawString(e.Cache, currentTableName, rec, sf);
                    }
                }
            }
        }

        /// <summary>
        /// Same re-apply sequence as the other grids, using the tables statistics lists. The order
        /// is visible columns, then sort, then captions, then numeric format.
        /// </summary>
        private void grdTables_DataSourceChanged(object sender, EventArgs e)
        {
            if (grdTables.IsHandleCreated)
            {
                grdTables.Invoke(new delegate_SetViewColumns(SaveLoadLayout.SetViewVisableColumns), new object[] { grdViewTables, ShowTablesStatsColumns });
                grdTables.Invoke(new delegate_SetViewSortInfo(SaveLoadLayout.SortView), new object[] { grdViewTables, ShowTablesStatsColumns, SortTablesStatsColumns });
                grdTables.Invoke(new delegate_RenameViewCaption(RenameColumnCaption),new object[]{grdViewTables});
                ChangeNumericFormatInGrdTables(grdTables);
            }
        }

        /// <summary>
        /// Stores the first sorted column, or null, into SortTablesStatsColumns for the next save.
        /// </summary>
        private void grdViewTables_StartSorting(object sender, EventArgs e)
        {
            SaveLoadLayout.AddSortColumns(grdViewTables, grdViewTables.SortedColumns.Count > 0 ? grdViewTables.SortedColumns[0] : null, SortTablesStatsColumns);
        }

        /// <summary>
        /// Updates ShowTablesStatsColumns from the column dragged in or out of the tables view.
        /// </summary>
        private void grdViewTables_DragObjectDrop(object sender, DragObjectDropEventArgs e)
        {
            SetCustomColumns(ShowTablesStatsColumns, e);
        }
        #endregion
        #region MaterializeViews event
        /// <summary>
        /// Re-applies the materialized view grid's stored columns, sort, captions and numeric
        /// format after rebinding.
        /// </summary>
        private void grdMViews_DataSourceChanged(object sender, EventArgs e)
        {
            if (grdMViews.IsHandleCreated)
            {
                grdMViews.Invoke(new delegate_SetViewColumns(SaveLoadLayout.SetViewVisableColumns), new object[] { grdViewMViews, ShowMVStatsColumns });
                grdMViews.Invoke(new delegate_SetViewSortInfo(SaveLoadLayout.SortView), new object[] { grdViewMViews, ShowMVStatsColumns, SortMVStatsColumns });
                grdMViews.Invoke(new delegate_RenameViewCaption(RenameColumnCaption),new object[]{grdViewMViews});
                ChangeNumericFormatInGrdTables(grdMViews);
            }
        }

        /// <summary>
        /// Updates ShowMVStatsColumns, stored under the materialized views grid key.
        /// </summary>
        private void grdViewMViews_DragObjectDrop(object sender, DragObjectDropEventArgs e)
        {
            SetCustomColumns(ShowMVStatsColumns, e);
        }

        /// <summary>
        /// Stores the first sorted column, or null, into SortMVStatsColumns.
        /// </summary>
        private void grdViewMViews_StartSorting(object sender, EventArgs e)
        {
            SaveLoadLayout.AddSortColumns(grdViewMViews, grdViewMViews.SortedColumns.Count > 0 ? grdViewMViews.SortedColumns[0] : null, SortMVStatsColumns);
        }

        /// <summary>
        /// Draws the NAME column with image 3, the materialized view icon, using the same 2 and 24
        /// pixel offsets as the tables grid.
        /// </summary>
        private void grdViewMViews_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column.FieldName == "NAME")
            {
                // The null-conditional access turns a row handle with no DataRow into an empty
                // name instead of an exception.
                string currentTableName = grdViewMViews.GetDataRow(e.RowHandle)?["NAME"] + "";
                Rectangle rec = e.Bounds;
                {
                    using (StringFormat sf = new StringFormat())
                    {
                        sf.LineAlignment = StringAlignment.Center;
                        e.Graphics.DrawImageUnscaled(imgSchemaTypeList.Images[3], e.Bounds.Location.X + 2, e.Bounds.Location.Y);
                        e.DisplayText = "";
                        rec.X = rec.X + 24;
                        rec.Width = rec.Width - 24;
                        e.Appearance.DrawString(e.Cache, currentTableName, rec, sf);
                    }
                }
            }
        }
        #endregion
        #endregion

        #region Analyze/Reorganize event

        /// <summary>
        /// Retrieves all objects by expanding every node of trvTables. Nothing happens until both a
        /// source list and a database helper are present.
        /// </summary>
        private void btnRetrieveAll_Click(object sender, EventArgs e)
        {
            if (FCurrentSourceList != null && DBAccessHelper != null)
            {
                trvTables.ExpandAll();
            }
        }

        private void btnAnalyze_Click(object sender, EventArgs e)
        {
            //--获取分析脚本
            Analyze();
        }

        /// <summary>
        /// With no object in the popup editor, builds the scripts for all tables; otherwise it
        /// builds them for the current table. The same null check picks both the dialog caption and
        /// its title message. The modal dialog is disposed when it closes.
        /// </summary>
        private void Analyze()
        {
            DataNode<TSchemaType, TSQLRelatedDBObjectSchemaInfo> analyzeObject = GetCurrentNodeObject();
            List<string> scriptList = null;
            List<string> resultScriptList = null;
            string messageTitle = string.Empty;
            if (analyzeObject == null)
            {
                GetAnalyzeOrReorganizeScript(TExecuteScriptType.AnalyzeAllTables, out scriptList, out resultScriptList);
                messageTitle = rcQueueUI.AnalyzeAllTables;
            }
            else
            {
                GetAnalyzeOrReorganizeScript(TExecuteScriptType.AnalyzeTable, out scriptList, out resultScriptList);
                messageTitle = rcQueueUI.AnalyzeTable;
            }

            using (frmRetrieveResult frmRetrieveResult =
                       new frmRetrieveResult(messageTitle, scriptList, resultScriptList, DBAccessHelper))
            {
                if (analyzeObject == null)
                {
                    frmRetrieveResult.TitleMessage = TuningLab.rcTuningLab.SchemaInfo_AnalyzeAllTables;
                }
                else
                {
                    frmRetrieveResult.TitleMessage = TuningLab.rcTuningLab.SchemaInfo_AnalyzeTable;
                }

                frmRetrieveResult.CurrentUIMode = frmRetrieveResult.TUIMode.TuningAdvisor;
                frmRetrieveResult.ShowDialog(this);
            }
        }

        /// <summary>
        /// Returns null both when the editor is empty and when its value is not a DataNode of this
        /// type.
        /// </summary>
        private DataNode<TSchemaType, TSQLRelatedDBObjectSchemaInfo> GetCurrentNodeObject()
        {
            if (ucPopupTreeEdit1.EditValue == null)
            {
                return null;
            }
            else
            {
                return ucPopupTreeEdit1.EditValue as DataNode<TSchemaType, TSQLRelatedDBObjectSchemaInfo>;
            }
        }

        /// <summary>
        /// Reorganizing needs a selected object whose TabIndexes holds at least one row. A missing
        /// object, a null table and an empty table all show the same warning.
        /// </summary>
        private void btnReorganize_Click(object sender, EventArgs e)
        {
            DataNode<TSchemaType, TSQLRelatedDBObjectSchemaInfo> analyzeObject = GetCurrentNodeObject();
            if (analyzeObject != null)
            {
                    if (analyzeObject.Data.TabIndexes == null ||
                        analyzeObject.Data.TabIndexes.Rows.Count <= 0)
                    {
                        ShowMessage.Warning(TuningLab.rcTuningLab.SchemaInfoNoIndexReorganize,
                            MessageBoxButtons.OK);
                        return;
                    }
                
                List<string> scriptList = null;
                List<string> resultScript = null;
                // Script generation runs only after the index check above, so the dialog never
                // opens for an object without indexes.
                GetAnalyzeOrReorganizeScript(TExecuteScriptType.ReorgnaizeIndexes, out scriptList,out resultScript);

                using (frmRetrieveResult frmRetrieveResult =
                       new frmRetrieveResult(rcQueueUI.ReorganizeIndex, scriptList, resultScript,
                           DBAccessHelper))
                {
                    frmRetrieveResult.CurrentUIMode = frmRetrieveResult.TUIMode.Others;
                    frmRetrieveResult.TitleMessage = TuningLab.rcTuningLab.SchemaInfo_ReorganizeIndexes;
                    frmRetrieveResult.ShowDialog(this);
                }
            }
            else
            {
                ShowMessage.Warning(TuningLab.rcTuningLab.SchemaInfoNoIndexReorganize, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Moves focus to pnlTop before building the table script. An empty script list ends the
        /// handler without opening the dialog.
        /// </summary>
        private void btnAnalyzeTable_ItemClick(object sender, ItemClickEventArgs e)
        {
            pnlTop.Focus();
            List<string> scriptList = null;
            List<string> resultScript = null;
            GetAnalyzeOrReorganizeScript(TExecuteScriptType.AnalyzeTable, out scriptList, out resultScript);
            if (scriptList.Count <= 0)
                return;
            using (frmRetrieveResult frmRetrieveResult = new frmRetrieveResult(rcQueueUI.AnalyzeTable, scriptList, resultScript, DBAccessHelper))
            {
                frmRetrieveResult.CurrentUIMode = frmRetrieveResult.TUIMode.TuningAdvisor;
                frmRetrieveResult.TitleMessage = TuningLab.rcTuningLab.SchemaInfo_AnalyzeTable;
                frmRetrieveResult.ShowDialog(this);
            }
        }

        /// <summary>
        /// Same flow as the single-table menu item, but for all tables; an empty script list shows
        /// nothing.
        /// </summary>
        private void btnAnalyzeAllTable_ItemClick(object sender, ItemClickEventArgs e)
        {
            pnlTop.Focus();
            List<string> scriptList = null;
            List<string> resultScript = null;
            GetAnalyzeOrReorganizeScript(TExecuteScriptType.AnalyzeAllTables, out scriptList, out resultScript);
            if (scriptList.Count <= 0)
                return;

            using (frmRetrieveResult frmRetrieveResult = new frmRetrieveResult(rcQueueUI.AnalyzeAllTable, scriptList, resultScript, DBAccessHelper))
            {
                frmRetrieveResult.CurrentUIMode = frmRetrieveResult.TUIMode.TuningAdvisor;
                frmRetrieveResult.TitleMessage = TuningLab.rcTuningLab.SchemaInfo_AnalyzeAllTables;
                frmRetrieveResult.ShowDialog(this);
            }
        }
        #endregion

        #region HyperLinkEdit Event
        /// <summary>
        /// Both the link click and any other caller go through ClickMarterializedView, so the
        /// toggle logic stays in one place.
        /// </summary>
        private void hypMarterializedView_Click(object sender, EventArgs e)
        {
            ClickMarterializedView();
        }

        /// <summary>
        /// 点击物化视图的超连接触发事件
        /// </summary>
        private void ClickMarterializedView()
        {
            // Switches between two states. From the columns tab, it shows the query tab with only
            // Panel2 visible; otherwise it returns to the columns tab with both panels. The link
            // text always names the state a further click will switch to.
            panTopStats.Focus();
            if (tabControlColumnOrMVQuery.SelectedTabPage == tabColumnsPage)
            {
                splitContainerControlOuter.PanelVisibility = SplitPanelVisibility.Panel2;
                tabControlColumnOrMVQuery.SelectedTabPage = tabQueryPage;
                hypMarterializedView.Text = rcQueueUI.ShowIndexesColumns;
            }
            else
            {
                splitContainerControlOuter.PanelVisibility = SplitPanelVisibility.Both;
                tabControlColumnOrMVQuery.SelectedTabPage = tabColumnsPage;
                hypMarterializedView.Text = rcQueueUI.ShowMaterializedViewSQuery;
            }
        }

        /// <summary>
        /// Raises OnCheckAndGetConnection only when a handler is attached; otherwise the click does
        /// nothing.
        /// </summary>
        private void hypConnection_Click(object sender, EventArgs e)
        {
            if (this.OnCheckAndGetConnection != null)
                this.OnCheckAndGetConnection();
        }
        #endregion

        #region designer property
        // Summary:
        //     Gets or sets a value that specifies the module of the control.
        //
        [Browsable(true)]
        [Category("Layout")]
        [Description("Save layout by the module name, except the module name is None.")]
        [DefaultValue(typeof(TOracleCommon.Layouts), @"None")]
        public TOracleCommon.Layouts CurrentModule
        {
            get => FCurrentModule;
            set => FCurrentModule = value;
        }

        /// <summary>
        /// Together with CurrentModule, forms the layout key prefix. If either one is None,
        /// LoadLayout and SaveLayout do nothing.
        /// </summary>
        public TOracleCommon.TLayoutsSubName CurrentSubModule
        {
            get => FCurrentSubModule;
            set => FCurrentSubModule = value;
        }
        #endregion

        #region  Layout Function

        /// <summary>
        /// Restores the column lists and sort lists of the four grids and the trvTables layout from
        /// the layout resource manager. It uses the same keys that SaveLayout writes.
        /// </summary>
        public void LoadLayout()
        {
            if (CurrentModule != TOracleCommon.Layouts.None && CurrentSubModule != TOracleCommon.TLayoutsSubName.None)
            {
                var resManager = TOracleCommon.rsLayoutsRM;
                // Adding an enum to a string uses the enum's name, so the prefix is the module
                // name followed directly by the sub-module name. Each grid suffix is then appended
                // to it.
                var str = CurrentModule + CurrentSubModule.ToString();
                SaveLoadLayout.LoadCustomColumnsLayout(resManager, str + TablesGrid, ShowTablesStatsColumns,
                    SortTablesStatsColumns);
                SaveLoadLayout.LoadCustomColumnsLayout(resManager, str + MViewsGrid, ShowMVStatsColumns,
                    SortMVStatsColumns);
                SaveLoadLayout.LoadCustomColumnsLayout(resManager, str + IndexesGrid, ShowIndexesColumns,
                    SortIndexesColumns);
                SaveLoadLayout.LoadCustomColumnsLayout(resManager, str + ColumnsGrid, ShowColInfoColumns,
                    SortColInfoColumns);
                SaveLoadLayout.LoadTreeList(resManager, trvTables, str + TreeTables);
            }
        }

        /// <summary>
        /// Writes the tree layout first, then each grid's visible-column and sort lists, under the
        /// keys LoadLayout reads.
        /// </summary>
        public void SaveLayout()
        {
            if (CurrentModule != TOracleCommon.Layouts.None && CurrentSubModule != TOracleCommon.TLayoutsSubName.None)
            {
                SaveLoadLayout.SaveTreeList(trvTables, CurrentModule + CurrentSubModule.ToString() + TreeTables);

                #region 清除已经没有排序的gridView列
                // A sort list is emptied when its view no longer has any sort info, so an unsorted
                // grid saves no old sort. A null list is left as it is.
                if (SortIndexesColumns != null && gridViewIndexes.SortInfo.Count <= 0)
                {
                    SortIndexesColumns.Clear();
                }
                if (SortColInfoColumns != null && gridViewColumns.SortInfo.Count <= 0)
                {
                    SortColInfoColumns.Clear();
                }
                if (SortTablesStatsColumns != null && grdViewTables.SortInfo.Count <= 0)
                {
                    SortTablesStatsColumns.Clear();
                }
                if (SortMVStatsColumns != null && grdViewMViews.SortInfo.Count <= 0)
                {
                    SortMVStatsColumns.Clear();
                }
                #endregion 清除已经没有排序的gridView列

                // Each grid is saved with its own pair of lists; the visible-column list and sort
                // list must stay paired with the matching suffix.
                SaveLoadLayout.SaveCustomCloumnsLayout(
                    CurrentModule + CurrentSubModule.ToString() + TablesGrid,
                    ShowTablesStatsColumns, SortTablesStatsColumns);
                SaveLoadLayout.SaveCustomCloumnsLayout(
                        CurrentModule + CurrentSubModule.ToString() + MViewsGrid,
                        ShowMVStatsColumns, SortMVStatsColumns);
                SaveLoadLayout.SaveCustomCloumnsLayout(
                        CurrentModule + CurrentSubModule.ToString() + IndexesGrid,
                        ShowIndexesColumns, SortIndexesColumns);
                SaveLoadLayout.SaveCustomCloumnsLayout(
                       CurrentModule + CurrentSubModule.ToString() + ColumnsGrid,
                       ShowColInfoColumns, SortColInfoColumns);

                // Only the layout file name of the popup tree editor is assigned here; the key
                // uses the same module and sub-module prefix.
                ucPopupTreeEdit1.PopupTreeEditLayout.LayoutFileName = FCurrentModule + CurrentSubModule.ToString() + "PopupTreeEdit.xml";
            }
        }

        /// <summary>
        /// 重置对象组件的布局
        /// </summary>
        public static void ResetDefaultLayout(TOracleCommon.Layouts aModule,TOracleCommon.TLayoutsSubName aSubModule)
        {
            // Deletes every stored layout built with the same key scheme for the given pair. This
            // covers the four grids, the tree, the view and summary page layouts and the popup
            // tree file, so a later load finds nothing for these keys.
            SaveLoadLayout.DeleteLayout(aModule + aSubModule.ToString() + TablesGrid);
            SaveLoadLayout.DeleteLayout(aModule + aSubModule.ToString() + MViewsGrid);
            SaveLoadLayout.DeleteLayout(aModule + aSubModule.ToString() + IndexesGrid);
            SaveLoadLayout.DeleteLayout(aModule + aSubModule.ToString() + ColumnsGrid);
            SaveLoadLayout.DeleteLayout(aModule + aSubModule.ToString() + TreeTables);

            SaveLoadLayout.DeleteLayout(aModule + aSubModule.ToString() + ViewlayPageout);
            SaveLoadLayout.DeleteLayout(aModule + aSubModule.ToString() + SummaryPagelayout);
            SaveLoadLayout.DeleteLookUpEditLayoutInCommon(aModule + aSubModule.ToString() + "PopupTreeEdit.xml");
        }
        
        #endregion
    }
}
