/*
 * Supports the SQL list grid and its schema lookup editors within this user control. The grid gets
 * a default ascending sort by SQL name when nothing is sorted, and a status image computed per
 * row. A helper returns singular or plural SQL wording, and a property returns the group and job
 * keys above the current SQL. The parsing and execution schema editors reload their lists on their
 * first button, when no list is loaded yet, or when the connection profile has changed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraSplashScreen;
using DevExpress.Utils.DragDrop;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Data;
using Quest.Tuning.Common.Database;
using Quest.Tuning.Common.Dialog;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Preferences;
using Quest.Tuning.Report;
using Quest.Tuning.Common.Data.SNTuningRepositoryV2DataSetTableAdapters;
using Quest.Tuning.Oracle.Common;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using Devart.Data.Oracle;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucJobMidUI : AsyncOnSizeChangedBaseUserControlMidLvl, ucQueueBaseUI.IQueueStatusBarShowable
    {
        private void ApplyDefaultSortingOnSQLList()
        {
            // Only applies when the user has no sort, so an existing user sort is kept.
            if (gridViewSQList.SortedColumns.Count == 0)
            {
                // Wrapping the change in BeginSort/EndSort makes the grid re-sort once, at
                // EndSort.
                gridViewSQList.BeginSort();
                GridColumnSortInfo sortInc = new GridColumnSortInfo(grdcolSQLName, DevExpress.Data.ColumnSortOrder.Ascending);
                gridViewSQList.SortInfo.Add(sortInc);
                gridViewSQList.EndSort();
            }
        }

        private void gridViewSQList_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            DataRowView rowView = e.Row as DataRowView;
            if (rowView == null) return;
            DataRow dr = rowView.Row;
            if (dr == null) return;

            // A DBNull status is passed as -1, cast to TOptQStatus, so a row without a status
            // still gets a lookup instead of a cast failure.
            byte[] image = TOptQStatus_Image.GetStatusImageByteArray((TOptQStatus)(dr[colSQLStatus] != DBNull.Value ? (int)dr[colSQLStatus] : -1));
            // An empty array leaves e.Value unset, so the cell shows no image.
            if (image.Length > 0)
                e.Value = image;
        }

        public string Quantifier(int count)
        {
            // A count above one gives the plural text; 0 and 1 give the singular text. A null
            // resource string becomes an empty string.
            return (count > 1 ? rcQueueCommon.StatusText_SQLMultiple : rcQueueCommon.StatusText_SQLSingle) ?? string.Empty;
        }

        /// <summary>
        /// key values of all possible upper(PARENT) levels to be added on top against custom sql
        /// so that it may be grouped with not just within all its siblings but also under its parent
        /// as well
        /// </summary>
        public List<string> KeyOfUpperLevelForConcurrentCounting
        {
            get
            {
                // Returns an empty list unless both the group and job IDs are set. The order is
                // group first, then job.
                var keys = new List<string>(0);
                if (FCurrGroupID != null && FCurrJobID != null)
                {
                    keys.Add(FCurrGroupID);
                    keys.Add(FCurrJobID);
                }
                return keys;
            }
        }

        private void repositoryItemLookUpEdit_Schema_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Reloads on the first button of the editor. When no list has been loaded yet, any
            // button triggers the load.
            if (e.Button.ToString() == repositoryItemLookUpEdit_Schema.Buttons[0].ToString()
                || GetSchemaEdit(SchemaType.ParsingSchema).DataSource == null
                )
                Refresh_repositoryItemLookUpEdit_Schema(SchemaType.ParsingSchema);
        }

        private void repositoryItemLookUpEdit_ExeSchema_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.ToString() == repositoryItemLookUpEdit_ExeSchema.Buttons[0].ToString()
                || GetSchemaEdit(SchemaType.ExecutionSchema).DataSource == null
                )
                Refresh_repositoryItemLookUpEdit_Schema(SchemaType.ExecutionSchema);
        }

        private void repositoryItemLookUpEdit_Schema_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Reloads when the current profile differs from FSchemaFromConn, so the popup does not
            // show another connection's schemas.
            if (FCurrConnectionProfile != FSchemaFromConn
                || GetSchemaEdit(SchemaType.ParsingSchema).DataSource == null
                )
                Refresh_repositoryItemLookUpEdit_Schema(SchemaType.ParsingSchema);
        }

        private void repositoryItemLookUpEdit_ExeSchema_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Same check as the parsing editor, but against the execution profile. Both editors
            // compare with the same FSchemaFromConn field.
            if (FCurrExeConnectionProfile != FSchemaFromConn
                || GetSchemaEdit(SchemaType.ExecutionSchema).DataSource == null
                )
                Refresh_repositoryItemLookUpEdit_Schema(SchemaType.ExecutionSchema);
        }
    }
}
