/*
 * Lists tuning sessions in a grid so the user can pick sessions to open, delete sessions, or add
 * one loaded from an STS file. The grid is bound to a DataTable with one row per session, and rows
 * are mapped back to TuningSession objects through the session ID column and the TuningSessionList
 * collection, so the table and that collection must be filled together. Opening only sets
 * DialogResult to OK; the caller then reads SelectedLabSessions. Deleting and STS loading are
 * passed to the parent control through Control.Invoke, and UpdateUI re-enables the open and delete
 * actions from the current selection. The grid layout is restored on Load and saved on
 * FormClosing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.Queue.TuningLab
{
    /// <summary>
    ///     Box contains TuningSessions
    /// </summary>
    public partial class frmLoadLabSession : XtraForm
    {
        public frmLoadLabSession(ucSQLLabSessionTabMidUI aParent, TuningSessions aTuningSessions)
        {
            this.InitializeComponent();
            // ParentControl must be set before the grid is filled, because AddTunSessionToGrid
            // asks it for each session's status image.
            this.ParentControl = aParent;
            // Clears and refills the table; with a null collection only the empty table is created
            // and the grid gets no data source.
            this.AddTunSessionToGrid(aTuningSessions, true);
            this.TuningSessionList = aTuningSessions;

            CustomFontUtil.Subscribe(CustomFontUserType.TuningLab, gridView1);

            //init file dialog for loading sts file 
            openFileDialog1.Filter = TFileActions.FilterSTS;

            // Hooks the popSession context menu, owned by barOpenSession, to the grid.
            TCommonPopupActions.GridView.AttachMenu(barOpenSession, popSession, gridView1);
        }

        /// <summary>
        /// Data source of the grid, created lazily by InitTuningSessionDt on the first
        /// AddTunSessionToGrid call; its column names match the FieldName of the designer's grid
        /// columns so they bind.
        /// </summary>
        private DataTable FTuningSessionDT;

        private ucSQLLabSessionTabMidUI ParentControl;

        /// <summary>
        /// Layout file name shared by LoadLayout, SaveLayout and ResetDefaultLayout.
        /// </summary>
        private const string FileLoadLabSessionLayout = "LoadLabSessionFormLayout.xml";

        /// <summary>
        /// Every row added here sets this column to false.
        /// </summary>
        private const string C_COL_SELECTED = "grdColSelected";

        private const string C_COL_SESSIONNAME = "grdColSessionName";

        /// <summary>
        /// Key used by SelectedLabSessions, gridView1_MouseMove and RemoveTunSessionToGrid to match
        /// a row with a TuningSession.
        /// </summary>
        private const string C_COL_SESSIONID = "grdColSessionID";

        private const string C_COL_LAST_MODI_DT = "grdColLastModifiedDate";

        private const string C_COL_CONNECTION = "grdColConnection";

        private const string C_COL_ID = "grdColID";

        /// <summary>
        /// Holds whatever object ParentControl.GetSessionImage returns, shown by the picture editor
        /// of the status column.
        /// </summary>
        private const string C_COL_STATUS = "grdColSessionStatus";

        /// <summary>
        ///     load tuning sessions from tuninglab and also from recovery dirs
        /// </summary>
        /// <param name="aTuningSessions"></param>
        public void LoadLabSessionList(TuningSessions aTuningSessions)
        {
            // Replaces the grid contents and the lookup collection together, so IDs in the grid
            // resolve against the same sessions.
            this.AddTunSessionToGrid(aTuningSessions, true);
            this.TuningSessionList = aTuningSessions;
        }

        /// <summary>
        /// Collection that grid rows are resolved against by session ID; STS loads append to it.
        /// </summary>
        private TuningSessions TuningSessionList;

        public TuningSessions SelectedLabSessions
        {
            get
            {
                // Builds a new collection on every access from the current selection, so callers
                // get a snapshot that does not change when rows are later removed.
                TuningSessions returnValue = new TuningSessions();
                DataRow[] selectedrows =
                                  GridMultiSelectBehavior.GetRows<DataRow>(gridView1, TActionScope.SelectedRows, null).ToArray();

                foreach (DataRow row in selectedrows)
                {
                    if (null == row)
                    {
                        continue;
                    }
                    // Resolves the row to its session object by the ID stored in the hidden ID
                    // column.
                    TuningSession ts = TuningSessionList.GetSession(row[C_COL_SESSIONID].ToString());
                    returnValue.Sessions.Add(ts);
                }
                return returnValue;
            }
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog; the caller then reads
            // SelectedLabSessions.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void frmLoadLabSession_Load(object sender, EventArgs e)
        {
            this.LoadLayout();
        }

        private void frmLoadLabSession_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.SaveLayout();
        }

        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            GridHitInfo info = gridView1.CalcHitInfo(gridControl1.PointToClient(Control.MousePosition));
            // Group rows, headers and empty space give a negative or out-of-range row handle, so
            // only a double-click on a data row accepts the dialog.
            if (info.RowHandle >= 0 && info.RowHandle < gridView1.RowCount)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void gridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // CustomDrawCell replaces the default text of the connection and date cells by
            // clearing DisplayText and drawing its own string with the cell's fore color.
            Brush brush = e.Cache.GetSolidBrush(e.Appearance.ForeColor);
            if (e.Column == grdColConnection)
            {
                if (e.CellValue != null)
                {
                    String connectionString = e.CellValue.ToString();
                    if (!String.IsNullOrEmpty(connectionString))
                    {
                        // Empty strings are drawn as they are; a DBNull value turns into an empty
                        // string through ToString and draws nothing.
                        connectionString = LabCommon.ReverseConnectionString(connectionString);
                    }

                    e.DisplayText = "";
                    Rectangle rect = e.Bounds;
                    e.Appearance.DrawString(e.Cache, connectionString, rect, brush);
                    return;
                }
               
            }
            if (e.Column == grdColLastModifiedDate)
            {
                if (e.CellValue != null)
                {
                    // Only real DateTime values are reformatted with DisplayFormat.ToDisplay;
                    // other values keep their default text.
                    if (e.CellValue is DateTime)
                    {
                        DateTime modifyDT = (DateTime)e.CellValue;
                        e.DisplayText = "";
                        Rectangle rect = e.Bounds;
                        e.Appearance.DrawString(e.Cache, DisplayFormat.ToDisplay(modifyDT), rect, brush);
                    }
                }
                
            }
        }

        /// <summary>
        ///     Used in the following 2 situations:<br />
        ///     1. when box is loaded, this function also is also used to insert loaded sessions into the box
        /// </summary>
        /// <param name="aTuningSessions">The TuningSessions that will be added into the grid</param>
        /// <param name="aIsClearExistingSessionsNeeded">false: add only/ true: clear previous sessions in the grid
        ///     too</param>
        private void AddTunSessionToGrid(TuningSessions aTuningSessions, bool aIsClearExistingSessionsNeeded)
        {
            // The table is created before the null check, so it exists even when no sessions are
            // passed.
            if (this.FTuningSessionDT == null)
            {
                this.InitTuningSessionDt();
            }

            if (aTuningSessions == null)
            {
                return;
            }

            if (aIsClearExistingSessionsNeeded)
            {
                this.FTuningSessionDT.Clear();
            }

            // BeginLoadData and EndLoadData bracket the bulk add, turning off notifications and
            // constraints while rows are inserted.
            this.FTuningSessionDT.BeginLoadData();
            foreach (TuningSession ts in aTuningSessions.Sessions)
            {
                DataRow row = this.FTuningSessionDT.NewRow();
                // One row per session; the name may be wrapped by SessionNameForOpen, so the raw
                // name is not stored and the ID is what identifies the row.
                row[C_COL_STATUS] = this.ParentControl.GetSessionImage(ts);
                row[C_COL_SELECTED] = false;
                row[C_COL_SESSIONNAME] = SessionNameForOpen(ts);
                row[C_COL_SESSIONID] = ts.SessionID;
                row[C_COL_CONNECTION] = ts.ConnectionProfile;
                row[C_COL_LAST_MODI_DT] = ts.ModifyDT;
                this.FTuningSessionDT.Rows.Add(row);
            }
            this.FTuningSessionDT.EndLoadData();
            // The data source is reassigned after each fill, and UpdateUI follows so button states
            // match the new rows.
            this.gridControl1.DataSource = this.FTuningSessionDT;
            this.UpdateUI();
        }

        /// <summary>
        /// modify session name to show recovery info
        /// </summary>
        /// <param name="aTuningSession"></param>
        /// <returns></returns>
        string SessionNameForOpen(TuningSession aTuningSession)
        {
            // Saved sessions show their plain name; every other status, such as Modified for a
            // session named Q1, is shown through the Msg_Recovered format with Q1 as its argument.
            if (aTuningSession.LabSessionStatus == TLabSessionStatus.Saved)
            {
                return aTuningSession.Name;
            }

            return string.Format(rcTuningLab.Msg_Recovered,aTuningSession.Name);
        }

        /// <summary>
        ///     Used in the following 2 situations:<br />
        ///     1. when box is loaded, this function also is also used to insert loaded sessions into the box
        /// </summary>
        /// <param name="aTuningSession">The TuningSessions that will be added into the grid</param>
        /// <param name="aIsClearExistingSessionsNeeded">false: add only/ true: clear previous sessions in the grid
        ///     too</param>
        private void AddTunSessionToGrid(TuningSession aTuningSession, bool aIsClearExistingSessionsNeeded)
        {
            // Single-session overload with the same steps; btnLoadFromSTS_Click calls it with
            // false so the loaded session is appended after the existing rows.
            if (this.FTuningSessionDT == null)
            {
                this.InitTuningSessionDt();
            }

            if (aTuningSession == null)
            {
                return;
            }

            if (aIsClearExistingSessionsNeeded)
            {
                this.FTuningSessionDT.Clear();
            }

            this.FTuningSessionDT.BeginLoadData();
            DataRow row = this.FTuningSessionDT.NewRow();
            row[C_COL_STATUS] = this.ParentControl.GetSessionImage(aTuningSession);
            row[C_COL_SELECTED] = false;
            row[C_COL_SESSIONNAME] = SessionNameForOpen(aTuningSession);
            row[C_COL_SESSIONID] = aTuningSession.SessionID;
            row[C_COL_CONNECTION] = aTuningSession.ConnectionProfile;
            row[C_COL_LAST_MODI_DT] = aTuningSession.ModifyDT;
            this.FTuningSessionDT.Rows.Add(row);
            this.FTuningSessionDT.EndLoadData();
            this.gridControl1.DataSource = this.FTuningSessionDT;
            this.UpdateUI();
        }

        private void UpdateUI()
        {
            // The open and delete buttons, in the form and in the popup, are enabled only when the
            // grid has rows and at least one of them is selected; this also overrides the states
            // set by SetEnableDisableForLoadSTS.
            btnDeleteSession.Enabled = btnOpenPopup.Enabled = btnOpen.Enabled = btnDelete.Enabled = this.gridView1.RowCount > 0 && this.gridView1.SelectedRowsCount > 0;
        }

        /// <summary>
        ///     remove the session in grid whose session id is same as the given session's id
        /// </summary>
        /// <param name="aTuningSessions">session to remove</param>
        private void RemoveTunSessionToGrid(TuningSession aTuningSessions)
        {
            DataTable oldSessionList = this.FTuningSessionDT;
            for (int i = 0; i < oldSessionList.Rows.Count; i++)
            {
                // Deleted or Detached rows are skipped because reading their values throws; the ID
                // is compared as a string.
                if (oldSessionList.Rows[i] != null
                    && oldSessionList.Rows[i].RowState != DataRowState.Deleted
                    && oldSessionList.Rows[i].RowState != DataRowState.Detached
                    && oldSessionList.Rows[i][C_COL_SESSIONID].ToString() == aTuningSessions.SessionID)
                {
                    // Rows.Remove takes the row out of the table entirely instead of marking it
                    // Deleted.
                    oldSessionList.Rows.Remove(oldSessionList.Rows[i]);
                    // Refreshing here updates gridView1.RowCount, which DeleteSession reads
                    // afterwards to place the selection.
                    this.gridView1.RefreshData();
                }
            }
        }

        /// <summary>
        ///     init the DataTable whose columns is used to show the information of sessions
        /// </summary>
        private void InitTuningSessionDt()
        {
            this.FTuningSessionDT = new System.Data.DataTable();
            System.Data.DataColumn column;

            // Typed as object so the status column can hold the image returned by the parent
            // control.
            column = new System.Data.DataColumn(C_COL_STATUS, typeof(object));
            column.Caption = rcTuningLab.Status;
            this.FTuningSessionDT.Columns.Add(column);

            column = new System.Data.DataColumn(C_COL_SELECTED, typeof(bool));
            column.Caption = rcTuningLab.Selected;
            this.FTuningSessionDT.Columns.Add(column);

            column = new System.Data.DataColumn(C_COL_SESSIONNAME, typeof(string));
            column.Caption = rcTuningLab.SessionName;
            this.FTuningSessionDT.Columns.Add(column);

            column = new System.Data.DataColumn(C_COL_SESSIONID, typeof(string));
            column.Caption = rcTuningLab.SessionID;
            this.FTuningSessionDT.Columns.Add(column);

            column = new System.Data.DataColumn(C_COL_CONNECTION, typeof(string));
            column.Caption = rcTuningLab.Connection;
            this.FTuningSessionDT.Columns.Add(column);

            // Typed DateTime so that the DateTime check in gridView1_CustomDrawCell matches these
            // values.
            column = new System.Data.DataColumn(C_COL_LAST_MODI_DT, typeof(DateTime));
            column.Caption = rcTuningLab.LastModifiedDate;
            this.FTuningSessionDT.Columns.Add(column);
        }

        private void LoadLayout()
        {
            // Restores the grid layout from the saved layout file, using TOracleCommon.rsLayoutsRM
            // as the resource source.
            SaveLoadLayout.LoadGridView(TOracleCommon.rsLayoutsRM, gridView1, FileLoadLabSessionLayout);
        }

        private void SaveLayout()
        {
            SaveLoadLayout.SaveGridView(gridView1, FileLoadLabSessionLayout);
        }

        private void DeleteSession()
        {
            // Asks for confirmation only when at least one session is selected; a No answer leaves
            // everything unchanged.
            if (this.SelectedLabSessions.Sessions.Count > 0
                && ShowMessage.Confirmation(rcTuningLab.Quest_ConfirmDeleteSession_Content,rcTuningLab.Quest_ConfirmDeleteSession_Header, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                bool isExecuteAgain = false;
                TuningSessions deleteTS = null;
                // Collects the sessions whose deletion returned null, for the error message shown
                // after the pass.
                TuningSessions deleteFailedSessions = new TuningSessions();

                int selectRowHandle = -1;
                if (this.gridView1.SelectedRowsCount > 0)
                {
                    // Remembers the first selected row handle so a row at the same position can be
                    // selected after the deletion.
                    selectRowHandle = this.gridView1.GetSelectedRows()[0];
                }

                do
                {
                    // While isExecuteAgain is false the pass takes the current selection;
                    // otherwise it works on deleteFailedSessions.
                    if (!isExecuteAgain)
                    {
                        deleteTS = this.SelectedLabSessions;
                    }
                    else
                    {
                        deleteTS = deleteFailedSessions;
                    }

                    for (int i = 0; i < deleteTS.Count; i++)
                    {
                        TuningSession ts = deleteTS.Sessions[i];
                        TuningSession RtnObj = null;
                        // Invoke runs the parent's delete and waits for it to return, so RtnObj is
                        // set before it is checked below.
                        this.Invoke(
                        (MethodInvoker)(() =>
                            {
                                RtnObj = this.ParentControl.DeleteSession(ts, false);
                            }
                        ));

                        // A non-null return counts as success and its row is removed; null counts
                        // as a failure.
                        if (RtnObj != null)
                        {
                            this.RemoveTunSessionToGrid(RtnObj);
                        }
                        else
                        {
                            deleteFailedSessions.Sessions.Add(deleteTS.Sessions[i]);
                        }
                    }
                    if(deleteFailedSessions.Count>0)
                    {
                        String sessionNames = string.Empty;
                        // Joins the failed names with ", ": names A and B give "A, B".
                        for (int i = 0; i < deleteFailedSessions.Count; i++)
                        {
                            if(i==0)
                            {
                                sessionNames = deleteFailedSessions.Sessions[i].Name;
                            }
                            else
                            {
                                sessionNames = string.Format("{0}, {1}", sessionNames, deleteFailedSessions.Sessions[i].Name);
                            }
                            
                        }
                        ShowMessage.Error(rcTuningLab.ErrorOccursWhenDeletingTheFollowingSessionS+sessionNames, rcTuningLab.DeleteSessionFailed, MessageBoxButtons.OK);
                    }
                }
                while (isExecuteAgain);

                // Clamps the remembered handle to the last remaining row: with 5 rows and handle
                // 4, deleting row 4 leaves 4 rows, so the handle becomes 3.
                if (selectRowHandle >= gridView1.RowCount)
                {
                    selectRowHandle = gridView1.RowCount - 1;
                }
                // Clearing first leaves exactly one row selected and focused at the remembered
                // position.
                this.gridView1.ClearSelection();
                //set focus for After Deleting Session
                this.gridView1.SelectRow(selectRowHandle);
                this.gridView1.FocusedRowHandle = selectRowHandle;
            }
        }

        private TuningSession LoadSessionFromSTS(String aLoadedSTSFilePath)
        {
            // An empty path returns null without calling the parent.
            if (!string.IsNullOrEmpty(aLoadedSTSFilePath))
            {
                LabRebarData labRebarData = new LabRebarData();
                labRebarData.STSFilePath = aLoadedSTSFilePath;
                // Wraps the path in a LabRebarData, runs ParentControl.LoadSessionFromSTS through
                // Invoke on the form's thread and casts its result to TuningSession.
                return (TuningSession)this.Invoke(new delegate_GeneralProcWithObjPara_RtnObj(ParentControl.LoadSessionFromSTS), labRebarData);
            }
            return null;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // UpdateUI follows because the deletion changes the rows and the selection.
            DeleteSession();
            UpdateUI();
        }

        private void btnOpenPopup_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void btnDeleteSession_ItemClick(object sender, ItemClickEventArgs e)
        {
            DeleteSession();
            UpdateUI();
        }

        private void frmLoadLabSession_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void gridView1_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void gridView1_ShowGridMenu(object sender, GridMenuEventArgs e)
        {
            // Shows the popSession menu at the mouse position when the grid asks for a context
            // menu.
            TCommonPopupActions.GridView.ShowGridMenu(sender, e, popSession, Control.MousePosition, false, false);
        }

        private void btnLoadFromSTS_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the dialog returns OK with a non-empty file name.
            if (openFileDialog1.ShowDialog(this)==DialogResult.OK)
            {
                if (!string.IsNullOrEmpty(openFileDialog1.FileName))
                {
                    try
                    {
                        // Locks the buttons and shows the progress bar while the session is read;
                        // the finally block restores them even if loading throws.
                        SetEnableDisableForLoadSTS(true);
                        TuningSession ts = LoadSessionFromSTS(openFileDialog1.FileName);
                        if (ts != null)
                        {
                            // The session is added to both the lookup collection and the grid, so
                            // later lookups by its ID find it.
                            this.TuningSessionList.Sessions.Add(ts);
                            this.AddTunSessionToGrid(ts, false);
                        }
                    }
                    finally
                    {
                        SetEnableDisableForLoadSTS(false);
                        // Re-applies the selection rule because SetEnableDisableForLoadSTS(false)
                        // enables every button.
                        UpdateUI();
                    }

                }
                
            }
        }

        private void SetEnableDisableForLoadSTS(bool aIsLoadingSTS)
        {
            // True disables Cancel and every open and delete action; false enables them all
            // regardless of selection.
            this.btnCancel.Enabled = !aIsLoadingSTS;
            btnDelete.Enabled = !aIsLoadingSTS;
            btnDeleteSession.Enabled = !aIsLoadingSTS;
            btnOpen.Enabled = !aIsLoadingSTS;
            btnOpenPopup.Enabled = !aIsLoadingSTS;

            btnLoadFromSTS.Enabled = !aIsLoadingSTS;
            // The load button and the progress bar swap places, so only one of them is visible at
            // a time.
            btnLoadFromSTS.Visible = !aIsLoadingSTS;
            barProgressBar.Visible = aIsLoadingSTS;

            // Repaints now, because the load runs on this same thread and blocks painting until it
            // returns.
            this.Refresh();

        }

        /// <summary>
        /// show tooltip hover on the image;show warning info for saved /uninstall TLS sessions
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView1_MouseMove(object sender, MouseEventArgs e)
        {
            GridHitInfo info = gridView1.CalcHitInfo(gridControl1.PointToClient(Control.MousePosition));
            // The hint appears only over the status column of a data row; anywhere else falls
            // through to HideToolTip.
            if (info.RowHandle >= 0 && info.Column == grdColSessionStatus)
            {
                var row = gridView1.GetDataRow(info.RowHandle);
                if (row != null)
                {
                    var sid = row[C_COL_SESSIONID].ToString();
                    var ts = TuningSessionList.GetSession(sid);
                    // The stored session prevents the hint from being shown again while the
                    // pointer stays over the same session.
                    if (!ts.Equals(ObjectWhoseToolTipIsBeingShown))//sometimes when move mouse slowly and get in inner area of the border,it will show poup again,so avoid that
                    {
                        ObjectWhoseToolTipIsBeingShown = ts;
                        string labmode = null;
                        switch (ts.Mode)
                        {
                            // QueryWorkSpace and SQLTuning both use the SQL Rewrite label; any
                            // other mode leaves labmode null.
                            case LabMode.QueryWorkSpace: //old SQLRewrite
                            case LabMode.SQLTuning:
                                labmode = rcLabCommon.SessionMode_SQLRewrite;
                                break;
                            case LabMode.PlanControl:
                                labmode = rcLabCommon.SessionMode_PlanControl;
                                break;
                            case LabMode.PlanExplorer:
                                labmode = rcLabCommon.SessionMode_PlanExplorer;
                                break;
                            default:
                                break;
                        }

                        string title = null;
                        string message = null;
                        // Saved gets the saved text, New, Modified and Default get the recovered
                        // text, FileCorrupted gets the corrupted text; any other status leaves
                        // title and message null.
                        switch (ts.LabSessionStatus)
                        {
                            case TLabSessionStatus.Saved:
                                title = rcTuningLab.Saved;
                                message = string.Format(rcTuningLab.This0SessionContainsInformationSavedDuringYourLastSessionClickOpenToContinueWorkingInThisSessionOrClickDeleteToRemoveThisSessionPermanently,labmode);
                                break;
                            case TLabSessionStatus.New:
                            case TLabSessionStatus.Modified:
                            case TLabSessionStatus.Default:
                                title = rcTuningLab.Recovered;
                                message = string.Format(rcTuningLab.This0SessionWasRecoveredAfterTheProgramQuittedUnexpectedlyAndSoContainsUnsavedInformationOpenTheSessionAndClickSaveSessionToKeepThisSessionOrClickDeleteToRemoveThisSessionPermanently, labmode);
                                break;
                            case TLabSessionStatus.FileCorrupted:
                                title = rcTuningLab.Corrupted;
                                message = string.Format(rcTuningLab.This0SessionContainsCorruptedDataFilesThatMightCauseErrorWhenLoadedOpenTheSessionAndClickSaveSessionToKeepThisSessionOrClickDeleteToRemoveThisSessionPermanently,labmode);
                                break;
                            default:
                                break;

                        }

                        // Combines title, mode label and message through the _01Session2 format,
                        // and the mode label is also passed as the hint's second argument.
                        var text = string.Format(rcTuningLab._01Session2, title, labmode, message);

                        toolTipController1.ShowHint(text, labmode ,Control.MousePosition );
                    }
                    // Returning here keeps the hint that is already open instead of reaching
                    // HideToolTip.
                    return;
                }

            }

            HideToolTip();
        }

        private void HideToolTip()
        {
            // Clearing the stored session lets the next hover over the same session show its hint
            // again.
            ObjectWhoseToolTipIsBeingShown = null;
            toolTipController1.HideHint();
        }

        private void gridControl1_MouseLeave(object sender, EventArgs e)
        {
            // Hides the hint once the pointer leaves the grid, since MouseMove no longer fires
            // there.
            HideToolTip();
        }

        /// <summary>
        /// Session whose hint is currently shown, or null when no hint is open.
        /// </summary>
        private object ObjectWhoseToolTipIsBeingShown;

        public static void ResetDefaultLayout()
        {
            // Deletes the saved layout file, so the next LoadLayout finds no saved layout for this
            // form.
            SaveLoadLayout.DeleteLayout(FileLoadLabSessionLayout);
        }

        private void gridView1_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Keeps the open and delete buttons in step with every change of the selection.
            UpdateUI();
        }

        public delegate void GeneralProcWithObj(object obj);

        private void frmLoadLabSession_Shown(object sender, EventArgs e)
        {
            // The help provider is set up once the form has been shown.
            initHelp();
        }

        private void initHelp()
        {
            // Logs an error and skips help setup when the provider is null.
            if (hpQueue == null)
            {
                TLogMessage.SendError(LogCategory.Error, "HelpProvide is null");
                return;
            }
            // Points the provider at the Oracle help file, then assigns this form's help topic.
            hpQueue.HelpNamespace = TOracleCommon.GetOracleHelpFile();
            THelpFile.AssignHelpTopic(hpQueue, this, HelpTopics.FrmLoadLabSession);
        }
    }
}
