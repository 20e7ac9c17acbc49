/*
 * Runs the actions offered on the scanned-SQL grid of a job and keeps the original and best SQL
 * panes in step with the focused row. Action_OnSQLGrid collects group, job and SQL ids from the
 * chosen rows. It then checks the license, connections, job locks and concurrency rules, and
 * passes QueueGroup requests to the controller through ExecuteInController (a synchronous call
 * that returns a result) or ExecuteInController_Dispatcher. Focus changes store the focused SQL id
 * in FCurrentSQLID and call RefreshCurrentScannedSQLDetails, which fetches detail for that one SQL
 * and fills the editors, plans and bind variables. GetCurrentRowHandleSQL and IsCurrentRowSQL find
 * the grid row again by matching FCurrentSQLID.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.CommonUserCtrls;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Preferences;
using DevExpress.XtraReports.UI;
using System.Xml;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// Summary description for ucJobMidUI.
    /// </summary>
    public partial class ucJobMidUI : AsyncOnSizeChangedBaseUserControlMidLvl,
        ucQueueBaseUI.IQueueStatusBarShowable
    {
        /// <summary>
        /// Runs one grid action over the rows picked by AScope. The steps are: commit any pending
        /// edit, check license and connections, collect id triples, check locks and concurrency,
        /// then build a QueueGroup and dispatch by action. Every early return still passes through
        /// the finally block, so the controls disabled at the start are enabled again.
        /// </summary>
        private void Action_OnSQLGrid(TAction AGridAction, TActionScope AScope)
        {
            // Commits an in-cell edit and the current row first, so the DataRows read below hold
            // what the user typed rather than the values from before the edit.
            gridViewSQList.CloseEditor();
            gridViewSQList.UpdateCurrentRow();

            // Each entry added to lGroupJobSQLID below is a fresh three-item list: group id, job
            // id, and the SQL id as a string.
            List<String> lScannedRowID = new List<String>();
            List<List<String>> lGroupJobSQLID = new List<List<String>>();
            // IsActionAllowed fills this list through its ref parameter with one result per item
            // checked against the concurrency rules.
            List<TConcurrentSearchingObj> lConcurrentSearchingObjs = new List<TConcurrentSearchingObj>();

	        try
	        {
		        JobMidUI_EnableUIComponent(false);

                // Only opening in SQLab, optimizing and executing need a valid license and
                // connection strings; the other actions skip this block.
                if ((AGridAction == TAction.ShowInSQLab) || (AGridAction == TAction.DoOptimize) || (AGridAction == TAction.DoExecute))
                {
                    // The user is prompted once, and the license is tested again afterwards, so
                    // the action goes ahead only if the prompt made it valid.
                    if (!TConnectionManager.ValidLicense())
                    {
                        TConnectionManager.PromptLicense();
                    }

                    if (!TConnectionManager.ValidLicense())
                        return;

                    // The returned array is indexed again in the CreateBMF branch, where entry 1
                    // is preferred over entry 0 when it is not empty.
                    string[] lOriConnections = GetJobConnectionStringsFromUI(true, true);

                    // Stops when there are no connection strings, when the first one is empty, or
                    // when no controller callback is set. Because the length test is evaluated
                    // first, indexing [0] is never reached on an empty array.
                    if (lOriConnections.Length == 0 || lOriConnections.Length != 0 && lOriConnections[0].Length == 0 || BaseUserControlObj.ExecuteInController == null)
                        return;
                    
                    // ShowInSQLab skips the live connection probe. Optimize and execute stop
                    // unless the controller's CheckConnections result, cast to bool, is true.
                    if (AGridAction != TAction.ShowInSQLab && !(bool)ExecuteInController(TQueueUIActions.CheckConnections, lOriConnections))
                    {
                        return;
                    }
                }

                bool lExecutedInSQLab = false;

                //try to get each row

                foreach (DataRow lRow in GridMultiSelectBehavior.GetRows<DataRow>(gridViewSQList, AScope, GetCurrentRowSQL))
                {
                    // Null, detached and deleted rows are skipped, so a row already removed from
                    // the table adds no id even if the grid still lists it.
                    if (lRow != null && lRow.RowState != DataRowState.Detached && lRow.RowState != DataRowState.Deleted)
                    {
                        lScannedRowID = new List<String>();

                        lScannedRowID.Add(CurrGroupID);
                        lScannedRowID.Add(CurrJobID);
                        // The SQL id is kept as text here and parsed back to int below; int.Parse
                        // throws if the column value is not numeric.
                        lScannedRowID.Add(lRow[colSQLID].ToString());

                        lGroupJobSQLID.Add(lScannedRowID);
                    }
                }

                // This JobInfo exists only for the lock checks below and is set to null once they
                // are done.
                JobInfo lSelectedSQLJobInfo = new JobInfo();
                lSelectedSQLJobInfo.JobID = CurrJobID;

                for (int ig = 0; ig < lGroupJobSQLID.Count; ig++)
                {
                    ScanedSQL lSQL = new ScanedSQL();

                    // Every entry built above has three items, so each one yields a ScanedSQL
                    // keyed by its SQL id.
                    if (lGroupJobSQLID[ig].Count >= 3)
                    {
                        lSQL.SQLID = int.Parse(lGroupJobSQLID[ig][2].ToString());
                        lSelectedSQLJobInfo.ScanSQL.Add(lSQL.SQLID, lSQL);
                    }
                }

                // The lock checks differ by action: optimize, execute and set-best-criteria share
                // one error, ShowInSQLab has its own error, and CreateBMF checks instead for an
                // empty current selection.
                if (AGridAction == TAction.DoOptimize || AGridAction == TAction.DoExecute || AGridAction == TAction.SetBestAltCriteria)
                {
                    if (IsJobLocked(lSelectedSQLJobInfo))
                    {
                        Quest.Tuning.MessageBox.ShowMessage.Error(rcQueueUI.TErr_OpeninginSQLab_SQL_Content, rcQueueUI.TErr_OpeninginSQLab_SQL_Header, MessageBoxButtons.OK);
                        return;
                    }
                }
                else if (AGridAction == TAction.ShowInSQLab)
                {
                    if (IsJobLocked(lSelectedSQLJobInfo))
                    {
                        Quest.Tuning.MessageBox.ShowMessage.Error(rcQueueUI.TErr_ViewDetailInSQLab_SQL_Content, rcQueueUI.TErr_ViewDetailInSQLab_SQL_Header, MessageBoxButtons.OK);
                        return;
                    }
                }
                else if (AGridAction == TAction.CreateBMF)
                {
                    // An empty CurrentSelect gets an explicit error. With any other scope, zero
                    // rows simply fall through and do nothing because of the count check further
                    // down.
                    if(AScope == TActionScope.CurrentSelect && lGroupJobSQLID.Count ==0)
                    {
                        Quest.Tuning.MessageBox.ShowMessage.Error(rcQueueUI.TErr_NoCurrentSQLAllowForBMF, MessageBoxButtons.OK);
                        return;
                    }
                }

                lSelectedSQLJobInfo = null;

                // Six actions are checked against the concurrency rules. ShowExplain and ShowError
                // only read status, so they skip this check.
                if (AGridAction == TAction.CreateBMF || AGridAction == TAction.ShowInSQLab || AGridAction == TAction.DoOptimize ||
                    AGridAction == TAction.DoExecute || AGridAction == TAction.SetBestAltCriteria || AGridAction == TAction.AbortSQL)
                {
                    // NoConcurrentRuleHit means go ahead, minus any items marked
                    // SkipConcurrentItem. ConcurrentRuleHit cancels the whole action. Any other
                    // result goes ahead with the list unchanged.
                    ConcurrentSearchingRtn lConcurrentSearching = IsActionAllowed(AGridAction, lGroupJobSQLID, ref lConcurrentSearchingObjs);
                    if (lConcurrentSearching == ConcurrentSearchingRtn.NoConcurrentRuleHit) //ok
                    {
                        if (lConcurrentSearchingObjs != null)
                        {
                            foreach (TConcurrentSearchingObj lSearchingObj in lConcurrentSearchingObjs)
                            {
                                // List<List<String>>.Remove compares lists by reference, so an
                                // item is dropped only when ConcurrentObj.Keys is the same list
                                // instance that was passed to IsActionAllowed.
                                if (lSearchingObj.HitConcurrentRuleRtn == ConcurrentSearchingRtn.SkipConcurrentItem)
                                    lGroupJobSQLID.Remove(lSearchingObj.ConcurrentObj.Keys);
                            }
                        }
                    }
                    else
                    {
                        if (lConcurrentSearching == ConcurrentSearchingRtn.ConcurrentRuleHit)
                        {
                            return; //exit
                        }
                    }
                }

                QueueGroup lGroup = null;

                // Nothing is dispatched when no rows were usable or every row was skipped by the
                // concurrency step.
                if (lGroupJobSQLID.Count > 0)
                {
                    // Holds the SQL ids alone, in grid row order; each entry is the third item of
                    // an id triple.
                    List<String> lScannedRows = new List<String>();

                    foreach (List<String> lRow in lGroupJobSQLID)
                    {
                        lScannedRows.Add(lRow[2]);
                    }

                    // The group holds one JobInfo built from all the ids; the single-SQL actions
                    // below read only its first job and first SQL.
                    lGroup = new QueueGroup(CurrGroupID, GetJobAndSQLFromID(lScannedRows));

                    //Process the Grid Information
                    if (BaseUserControlObj.ExecuteInController_Dispatcher != null && lGroup.getJobsList()[0] != null)
                    {
                        // The switch runs only when a dispatcher is set and the first job exists.
                        switch (AGridAction)
                        {
                            // The first job's SQLs are added to the lock set before the whole
                            // group is sent to SQLab.
                            case TAction.ShowInSQLab:
                                //open the SQL in SQLab
                                if(!lExecutedInSQLab)
                                    AddSQLsToLock(lGroup.getJobsList()[0]);
                                ExecuteInController_Dispatcher(TQueueUIActions.SendOptQJobToLab, lGroup);
                                break;
                            // Sends one request per SQL. Three selected rows make three
                            // ScanSQL_Optimize requests, each with its own single-SQL QueueGroup,
                            // rather than one request for all three.
                            case TAction.DoOptimize:
                                foreach (String lScannedSQLID in lScannedRows)
                                {
                                    List<String> lScannedRowIDs = new List<String>();
                                    lScannedRowIDs.Add(lScannedSQLID);
                                    JobInfo lJobInfoParameter = GetJobAndSQLFromID(lScannedRowIDs);
                                    lGroup = new QueueGroup(CurrGroupID, lJobInfoParameter);
                                    ExecuteInController_Dispatcher(TQueueUIActions.ScanSQL_Optimize, lGroup);
                                }
                                break;
                            // Uses the same one-request-per-SQL pattern as optimize, with
                            // OptSQL_Execute.
                            case TAction.DoExecute:
                                foreach (String lScannedSQLID in lScannedRows)
                                {
                                    List<String> lScannedRowIDs = new List<String>();
                                    lScannedRowIDs.Add(lScannedSQLID);
                                    JobInfo lJobInfoParameter = GetJobAndSQLFromID(lScannedRowIDs);
                                    lGroup = new QueueGroup(CurrGroupID, lJobInfoParameter);
                                    ExecuteInController_Dispatcher(TQueueUIActions.OptSQL_Execute, lGroup);
                                }
                                break;
                            // Unlike optimize and execute, the criteria change is sent once for
                            // the whole group.
                            case TAction.SetBestAltCriteria:
                                ExecuteInController_Dispatcher(TQueueUIActions.OptSql_ChangeBestOptSQL, lGroup);
                                break;
                            // Only the status of the first SQL of the first job is explained, even
                            // when several rows were chosen.
                            case TAction.ShowExplain:
                                string  lMsg = TOptQStatus_ToString.GetExplanation_SQL(lGroup.getJobsList()[0].GetFirst.ScanSQLStatus);
                                Point lLocation = Control.MousePosition;
                                // The popup is placed up and to the left of the cursor in screen
                                // coordinates, then converted. For example, a cursor at (500, 300)
                                // gives (460, 230) before PointToClient.
                                lLocation.Y = lLocation.Y - 70;
                                lLocation.X = lLocation.X - 40;
                                pceSQLList.Location = this.PointToClient(lLocation);

                                // The popup is shown first, then its rich text box is filled with
                                // the escaped explanation inside the info template.
                                pceSQLList.ShowPopup();

                                rtbExplain.Rtf = DevExpressRichTextEdit.RtfFormat(RTF.Template_Popup_Info, rcQueueMidUI.StatusInformation, RTF.RTFEscape(lMsg));

                                break;
                            // Builds an error popup that pairs the status explanation with the
                            // error detail.
                            case TAction.ShowError:
                               
                                string subMsg = string.Empty;
                                if (lGroup.getJobsList()[0].GetFirst.ErrorMsg != string.Empty)
                                {
                                    // The return value of this call is not used; the detail text
                                    // is read afterwards from TErrHandler.Message.
                                    TWinErrHandler.GetErrorToString(lGroup.getJobsList()[0].GetFirst.ErrorMsg);

                                    subMsg = TErrHandler.Message;
                                }
                                else
                                {
                                    subMsg = rcQueueUI.NoErrorDetailsAvailable;
                                }
                                
                                string lRtfMsg;
                                // subMsg can only be null here if TErrHandler.Message is null; the
                                // popup then shows the explanation alone, without the detail
                                // layout.
                                if (subMsg != null)
                                {
                                    // The explanation and the error detail are escaped; the raw
                                    // paragraph codes between them format the popup.
                                    lRtfMsg = string.Format(rcQueueMidUI.ErrMsg_Detail, RTF.RTFEscape(TOptQStatus_ToString.GetExplanation_SQL(lGroup.getJobsList()[0].GetFirst.ScanSQLStatus)) + @"\par\pard\nowidctlpar\f0\par\cf0\i0 ", "\\par\\pard\\nowidctlpar\\li178 " + RTF.RTFEscape(subMsg));
                                }
                                else
                                {
                                    lRtfMsg = RTF.RTFEscape(TOptQStatus_ToString.GetExplanation_SQL(lGroup.getJobsList()[0].GetFirst.ScanSQLStatus));
                                }

                                // This popup sits closer to the cursor than the explain popup: 35
                                // up and 20 left rather than 70 and 40.
                                Point myPosition = Control.MousePosition;
                                myPosition.Y = myPosition.Y - 35;
                                myPosition.X = myPosition.X - 20;

                                pceSQLList.Location = this.PointToClient(myPosition);

                                pceSQLList.ShowPopup();

                                // Clears any text selection in memSQLExplain before the popup text
                                // is replaced.
                                memSQLExplain.SelectionLength = 0;

                                rtbExplain.Rtf = DevExpressRichTextEdit.RtfFormat(RTF.Template_Popup_Error, rcQueueMidUI.ErrorMessage, lRtfMsg);

                                break;
                            // The object dispatched is lGroup itself, since lAbortGroup is pointed
                            // at it right away.
                            case TAction.AbortSQL:
                                QueueGroup lAbortGroup = new QueueGroup();
                                lAbortGroup = lGroup;
                                ExecuteInController_Dispatcher(TQueueUIActions.Abort_Request, lAbortGroup);
                                break;
                            // Asks the controller synchronously for a BMF version for the group.
                            // Then it checks connections, shows the option dialog, fills the
                            // option record and dispatches SendJobToBMF.
                            case TAction.CreateBMF:
                                if (BaseUserControlObj.ExecuteInController == null)
                                    return;
                                
                                // Set once a version exists and the connection checks pass, even
                                // if the user then cancels the dialog. A cancel shows no error,
                                // and the early returns above it skip the error too.
                                bool lExecutedOK = false;
                                // The group's job list is emptied before the version request,
                                // which is why a fresh JobInfo is built further down for the BMF
                                // request.
                                lGroup.GroupJobs.AllJobInfos.Clear();
                                //in here to request BMF version from the BMFProcessor
                                QueueGroup lBMFGroup = (QueueGroup)ExecuteInController(TQueueUIActions.RequestBMFVersion, lGroup);
                                
                                if (lBMFGroup.GroupJobs.AllJobInfos[0] != null && lGroup.GroupJobs.AllJobInfos[0] != null)
                                {
                                    if(lBMFGroup.getJobsList()[0].BMFVersion != string.Empty)
                                    {
                                        //test current connection
                                        string[] lOriConnections = GetJobConnectionStringsFromUI(true, true);

                                        if (lOriConnections.Length == 0 || lOriConnections.Length != 0 && lOriConnections[0].Length == 0)
                                            return;

                                        if (!(bool)ExecuteInController(TQueueUIActions.CheckConnections, lOriConnections))
                                            return;

                                        using (frmSendSQLOption lForm = new frmSendSQLOption())
                                        {
                                            // The extra dialog controls appear only when
                                            // IsBMFNewerThan57 returns true.
                                            if (TBMFProcessor.IsBMFNewerThan57())
                                            {
                                                lForm.hypShow.Visible = true;
                                                lForm.btnDetail.Visible = true;
                                            }

                                            lForm.ShowDialog(this);
                                            if (lForm.DialogResult == DialogResult.OK)
                                            {
                                                TBMFOptionRec lRec = lForm.BMFOptionRec;
                                                
                                                ConnectionProfile lProfile = new ConnectionProfile();
                                                // Needs at least two connection entries. The second
                                                // entry is used when it is not empty, otherwise the
                                                // first.
                                                if (lOriConnections[1].Equals(string.Empty))
                                                    lProfile.ProfileString = lOriConnections[0];
                                                else
                                                    lProfile.ProfileString = lOriConnections[1];
                                                // Fills the profile by ref with login details;
                                                // LoginName, Host and ConnectAs are read from it
                                                // below.
                                                TConnectionManager.RequestLoginInfo(ref lProfile);

                                                // The password is left empty in the record. The
                                                // server string is built from the profile string and
                                                // host.
                                                lRec.ConnPwd = "";
                                                lRec.ConnSever = TBMFProcessor.ConvertConnectionString(lProfile.ProfileString, lProfile.Host);
                                                lRec.ConnUser = lProfile.LoginName;
                                                lRec.ConnOption = lProfile.ConnectAs.ToString();

                                                // The user-load range and step come from the shared
                                                // TParaComm preferences, turned into strings.
                                                lRec.MinUserloadValue = TParaComm.Instance.BMFMinUserLoad.Value.ToString();
                                                lRec.MaxUserloadValue = TParaComm.Instance.BMFMaxUserLoad.Value.ToString();
                                                lRec.StepUserloadValue = TParaComm.Instance.BMFStepUserLoad.Value.ToString();

                                                lRec.TimingMode = TParaComm.Instance.BMFExeByIteration.Value.ToString();
                                                // A timing mode of "1" takes BMFExeTime; any other
                                                // value takes BMFExeDuration.
                                                if (lRec.TimingMode.Equals("1"))
                                                    lRec.TimingValue = TParaComm.Instance.BMFExeTime.Value.ToString();
                                                else
                                                    lRec.TimingValue = TParaComm.Instance.BMFExeDuration.Value.ToString();

                                                lRec.LatencyModel = TParaComm.Instance.BMFLatencyModel.Value.ToString();
                                                lRec.LatencyValue = TParaComm.Instance.BMFThinkTime.Value.ToString(); 

                                                // A new JobInfo is built from the same SQL ids and
                                                // carries the option record the user confirmed.
                                                JobInfo lBMFInfo = GetJobAndSQLFromID(lScannedRows);
                                                lBMFInfo.BMFOption = lRec;

                                                lGroup = new QueueGroup(CurrGroupID, lBMFInfo);
                                                ExecuteInController_Dispatcher(TQueueUIActions.SendJobToBMF, lGroup);
                                            }
                                        }
                                        lExecutedOK = true;
                                    }
                                }
                                // Reached without success when no version came back or a needed
                                // job info was missing.
                                if (!lExecutedOK)
                                    Quest.Tuning.MessageBox.ShowMessage.Error(rcQueueUI.TErr_BMFError, MessageBoxButtons.OK);
                                break;
                        }
                    }
                }
	        }
	        finally
	        {
		        JobMidUI_EnableUIComponent(true);
	        }
        }

        #region Update the Grid View
        /// <summary>
        /// The toolbar button uses Current scope, so the empty-selection check for CurrentSelect
        /// does not apply here.
        /// </summary>
        private void btn_BMFCurrentToolbar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Action_OnSQLGrid(TAction.CreateBMF, TActionScope.Current);
        }

        /// <summary>
        /// Asks the controller, through the dispatcher, to send the scanned SQL list for the
        /// current job again; the new data arrives through whatever handles that reply.
        /// </summary>
        private void RefreshFocusingJob()
        {
            try
            {
                JobMidUI_EnableUIComponent(false);
                //1. Use the command to INVOKE to retrieve all the scanned SQLs.
                //2. Update the Grid View
                JobInfo lJobInfo = new JobInfo();
                QueueGroup lGroup = null;

                lJobInfo.JobID = CurrJobID;

                if (BaseUserControlObj.ExecuteInController != null)
                {
                    try
                    {
                        // FActionTime.AddAction returns a timestamp, which is logged and then
                        // stored as the request's CommandTime.
                        long lTime = FActionTime.AddAction(TQueueUIActions.ScanSQLList_Request);
                        TLogMessage.SendLog(LogCategory.ConsoleAdditional, "Add timestamp : " + lTime.ToString());
                        lJobInfo.CommandTime = lTime;
                        lGroup = new QueueGroup(CurrGroupID, lJobInfo);

                        ExecuteInController_Dispatcher(TQueueUIActions.ScanSQLList_Request, lGroup);
                    }
                    catch (System.Exception e)
                    {
                        Quest.Tuning.MessageBox.ShowMessage.Error(e.Message, MessageBoxButtons.OK);
                    }
                }
            }
            finally
            {
                // The finally block passes false, so this method leaves the controls disabled.
                JobMidUI_EnableUIComponent(false);
            }
        }

        //Clear the SQL ID list
        private void Clear_SQLList()
        {
            // Clears the table only once the grid has a handle. BeginLoadData and EndLoadData
            // bracket the clear so per-row processing is paused while rows are removed.
            if (grdSQLList.IsHandleCreated)
            {
                dsJobList.Tables[tblScannedSQL.TableName].BeginLoadData();
                tblScannedSQL.Clear();

                gridViewSQList.RefreshData();

                dsJobList.Tables[tblScannedSQL.TableName].EndLoadData();
            }
        }

        //Clear the original and best SQLs and Explain Plans
        private void Clear_SQLInfo(object aClearOriginal)
        {
            // The argument is an object holding a bool, so the method fits
            // delegate_ProcWithOneArg. True also clears the original SQL and plan; the best SQL,
            // best plan and bind variables are always cleared.
            if ((Boolean)aClearOriginal == true)
            {
                if (ucOriSQLEditor.IsHandleCreated)
                {
                    // Invoke needs a created handle. Without one, the setter is called directly on
                    // the current thread.
                    ucOriSQLEditor.Invoke(new delegate_GeneralProc_WithParam(SetSQLTextEditorText_ucOriSQLEditor),new object[]{String.Empty});
                }
                else
                {
                    SetSQLTextEditorText_ucOriSQLEditor(string.Empty);
                }
            }

            if (ucBestSQLEditor.IsHandleCreated)
            {
                ucBestSQLEditor.Invoke(new delegate_GeneralProc_WithParam(SetSQLTextEditorText_ucBestSQLEditor), new object[] { String.Empty });
            }
            else
            {
                 SetSQLTextEditorText_ucBestSQLEditor(string.Empty);
            }

            // A failure while clearing a plan is logged as a warning, so the bind-variable clear
            // below still runs.
            try
            {
                if ((Boolean)aClearOriginal == true)
                {
                    ucOriPlan.Clear();
                }
                ucBestPlan.Clear();
            }
            catch(System.Exception ex)
            {
                TLogMessage.SendWarning(LogCategory.ConsoleAdditional, rcQueueMidUI.FailedToClearXMLInQExplain + ex.Message);
            }

            ucBindVariablesInfo1.Clear();
        }

        //Get the Current Row Handle
        private int GetCurrentRowHandleSQL()
        {
            // Scans the data rows for the one whose SQL id equals FCurrentSQLID. It returns the
            // first match, or int.MinValue when none match; for example, after focus loss sets the
            // id to -1, no row matches.
            int lAllCount = gridViewSQList.DataRowCount;

            //Search all rows in the Grid to find the DataRow with matching ID
            for (int k = 0; k < lAllCount; k++)
            {
                DataRow lRow = gridViewSQList.GetDataRow(k);
                if (lRow != null)
                {
                    // The cast needs colSQLID to hold an int; a DBNull value throws
                    // InvalidCastException.
                    if (FCurrentSQLID == (int)lRow[colSQLID])
                    {
                        return k;
                    }
                }
            }

            return int.MinValue;
        }

        //Get the Current Row in Grid
        private DataRow GetCurrentRowSQL()
        {
            // Looks up the row using the handle from GetCurrentRowHandleSQL, including its
            // no-match value.
            return gridViewSQList.GetDataRow(GetCurrentRowHandleSQL());
        }
        #endregion

        #region View Event
        //Test whether the specified handle corresponds to the current scanned SQL
        private bool IsCurrentRowSQL(int handle)
        {
            // Used as the predicate passed to GridMultiSelectBehavior, so that it can tell whether
            // a handle is the SQL whose details are on show.
            DataRow lRow = gridViewSQList.GetDataRow(handle);

            return (lRow != null && lRow[colSQLID] != null && FCurrentSQLID == (int)lRow[colSQLID]);
        }

        //Grid Control SelectionChanged Event Handler - Will happen when user select 
        //multiple rows. In case of multiple row selection by user, we need to format 
        //SQLQuery and its plan only for the Focused row. Hence call our custom Fine 
        //On FcoucedRowChanged method to perform all the business logic to format SQLQuery 
        //and plan for it
        private void gridViewSQList_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            bool handled;

            // When the helper reports the change as handled, the focus logic is replayed with the
            // focused handle as both old and new, so the detail panes follow the focused row.
            GridMultiSelectBehavior.InterceptSelectionChanged(gridViewSQList, e, IsCurrentRowSQL, out handled);

            if (handled)
                gridViewSQList_FocusedRowChanged(sender, new FocusedRowChangedEventArgs(gridViewSQList.FocusedRowHandle, gridViewSQList.FocusedRowHandle));

            JobMidUI_EnableUIComponent(false);
        }

        //Change Grid View after focus row changed
        private void gridViewSQList_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            bool handled;

           // The helper may absorb a focus change, in which case the panes are left as they are.
           GridMultiSelectBehavior.InterceptFocusedRowChanged(gridViewSQList, e, out handled);

            if (handled)
                return;

            try
            {
                if (grdSQLList.IsHandleCreated)
                {
                    // Both the original and best panes are cleared before the new row is loaded.
                    grdSQLList.Invoke(new delegate_ProcWithOneArg(Clear_SQLInfo),new object[]{true});
                }

                DevExpress.XtraGrid.Views.Grid.GridView lView = gridViewSQList;

                // A valid data row becomes the current SQL and is refreshed with the dataset
                // update. An invalid handle sets the id to -1. A valid handle that is not a data
                // row leaves the id unchanged.
                if (lView != null && lView.IsValidRowHandle(e.FocusedRowHandle))
                {
                    if (lView.IsDataRow(e.FocusedRowHandle))
                    {
                        int lCurrRowID = GetScannedSQLFromRowHandle(gridViewSQList, gridViewSQList.FocusedRowHandle).SQLID;

                        FCurrentSQLID = lCurrRowID;

                        RefreshCurrentScannedSQLDetails(lView, true);
                    }
                }
                else
                    FCurrentSQLID = -1;
            }
            finally
            {
                JobMidUI_EnableUIComponent(false);
            }
        }

        //Get the detail data of the current scanned SQL
        private void RefreshCurrentScannedSQLDetails(DevExpress.XtraGrid.Views.Grid.GridView aSQLListView, bool aNeedUpdateDataSet)
        {
            // Does nothing until this control has a handle. It builds a one-SQL request whose
            // OptSQL list holds the chosen best alternative, fetches detail synchronously, and
            // then fills both panes.
            if (this.IsHandleCreated)
            {
                try
                {
                    JobMidUI_EnableUIComponent(false);
                    //Update the UI component.
                    //1. Let the Queue to refresh the data, start a thread to run it.
                    //2. Use the command to INVOKE to retrieve all the scanned SQLs.
                    //3. Update the Grid View
                    QueueGroup lGroup = new QueueGroup(CurrGroupID, (JobInfo)null);
                    JobInfo lJobInfo = GetJobInfo();
                    ScanedSQL oSQL = GetScannedSQLFromID(FCurrentSQLID);
                    OptSQL oOpt = new OptSQL();
                    // Picks the id string that matches the criterion. For example, ElapseTime with
                    // BestOptAltElap "42" sets oOpt.SQLID to 42. A non-numeric string throws
                    // FormatException here, outside the inner catch, so only the finally block
                    // runs.
                    switch (oSQL.BestOptCriterion)
                    {
                        case TBestAltCriteria.UserSelected:
                            if (oSQL.UserDefinedAlt != null && oSQL.UserDefinedAlt != "")
                            {
                                oOpt.SQLID = int.Parse(oSQL.UserDefinedAlt);
                            }
                            break;
                        case TBestAltCriteria.ElapseTime:
                            if (oSQL.BestOptAltElap != null && oSQL.BestOptAltElap != "")
                            {
                                oOpt.SQLID = int.Parse(oSQL.BestOptAltElap);
                            }
                            break;
                        case TBestAltCriteria.ResponseTime:
                            if (oSQL.BestOptAltResp != null && oSQL.BestOptAltResp != "")
                            {
                                oOpt.SQLID = int.Parse(oSQL.BestOptAltResp);
                            }
                            break;
                        case TBestAltCriteria.PlanCost:
                            if (oSQL.BestOptAltPlan != null && oSQL.BestOptAltPlan != "")
                            {
                                oOpt.SQLID = int.Parse(oSQL.BestOptAltPlan);
                            }
                            break;
                    }

                    // The alternative is attached only when an id was set; an empty or null string
                    // leaves SQLID as it was.
                    if (oOpt.SQLID != -1)
                    {
                        oSQL.OptSQL.Add(oOpt.SQLID, oOpt);
                    }

                    //Only focusing on the current SQLs
                    lJobInfo.ScanSQL.Add(oSQL.SQLID, oSQL);

                    lGroup.GroupJobs.AllJobInfos.Add(lJobInfo);

                    try
                    {
                        // Invoke waits for the controller's reply, unlike the dispatcher calls; a
                        // reply that is not a QueueGroup becomes null and is skipped.
                        QueueGroup lQGroup = ExecuteInController.Invoke(TQueueUIActions.ScanSQL_GetDetail, lGroup) as QueueGroup;

                        if (lQGroup != null)
                        {
                            //Since the Job from Q will change the filter in this dataview, I need to
                            //sync back again.
                            ucOriPlan.BeginUpdate();
                            // The plan updates are batched between the BeginUpdate calls and the
                            // EndUpdate calls at the end of this block.
                            ucBestPlan.BeginUpdate();

                            Clear_SQLInfo(true);

                            JobInfo lJob = lQGroup.getJobsList()[0];

                            QueueGroup lReturnGroup = lQGroup;

                            // The concurrency state is updated from the reply before the dataset
                            // is optionally refreshed.
                            Return_UpdateConcurrent(lReturnGroup);

                            if (aNeedUpdateDataSet == true)
                                DataSet_UpdateScannedSQLs(lReturnGroup);

                            string lSQLID = string.Empty;

                            ScanedSQL lOriSQL = lJob.getScanSLQList()[0];

                            // The converted SQL from the locally built request is preferred over
                            // the SQL text returned by the controller.
                            if (oSQL.ConvertedSQL != null && oSQL.ConvertedSQL != string.Empty)
                            {
                                UpdateOriSQL(oSQL.ConvertedSQL);
                            }
                            else
                            {
                                UpdateOriSQL(lOriSQL.SQLText);
                            }
                            
                            UpdateOriPlan(lOriSQL);

                            // The best-alternative id is taken from the returned SQL's criterion;
                            // no match leaves it empty and skips the best pane.
                            switch (lJob.GetFirst.BestOptCriterion)
                            {
                                case TBestAltCriteria.ElapseTime:
                                    lSQLID = lJob.GetFirst.BestOptAltElap;
                                    break;
                                case TBestAltCriteria.ResponseTime:
                                    lSQLID = lJob.GetFirst.BestOptAltResp;
                                    break;
                                case TBestAltCriteria.UserSelected:
                                    lSQLID = lJob.GetFirst.UserDefinedAlt;
                                    break;
                                case TBestAltCriteria.PlanCost:
                                    lSQLID = lJob.GetFirst.BestOptAltPlan;
                                    break;
                            }

                            if (lSQLID != string.Empty)
                            {
                                //Clear the current Opt SQLs
                                lGroup.getJobsList()[0].GetFirst.OptSQL.Clear();

                                QueueGroup lOptQGroup = ExecuteInController.Invoke(TQueueUIActions.OptSQL_GetBestOptSQL, lGroup) as QueueGroup;

                                //Fill back the optSQL list.
                                ScanedSQL lOptSQL = lOptQGroup.getJobsList()[0].getScanSLQList()[0];
                                // Only the first alternative returned is shown.
                                if (lOptSQL.OptSQL.Count > 0)
                                {
                                    UpdateBestSQL(lOptSQL.getOptSLQList()[0]);
                                    UpdateBestPlan(lOptSQL.getOptSLQList()[0]);
                                }
                            }
                            
                            // Runs after both editors hold their text, so the diff compares the
                            // final original and best SQL.
                            Quest.Tuning.Common.SQLHighlightUtils.HighlightSQLDiff2016(ucOriSQLEditor.syeSQLText, ucBestSQLEditor.syeSQLText);
                            ShowCurrentBindVar();

                            ucOriPlan.EndUpdate();
                            ucBestPlan.EndUpdate();
                        }
                    }
                    catch (System.Exception e)
                    {
                        Quest.Tuning.MessageBox.ShowMessage.Error(e.Message, MessageBoxButtons.OK);
                    }
                }
                finally
                {
                    JobMidUI_EnableUIComponent(true);
                }
            }
        }

        /// <summary>
        /// Fills the best editor and plan with an empty OptSQL through Invoke when their handles
        /// exist; this method does not re-enable the controls.
        /// </summary>
        private void Clear_SQLInfo_BestAltOnly()
        {
            JobMidUI_EnableUIComponent(false);

            if (ucBestSQLEditor.IsHandleCreated)
            {
                ucBestSQLEditor.Invoke(new delegate_ProcWithOneArg(UpdateBestSQL), new OptSQL());
            }

            if (ucBestPlan.IsHandleCreated)
            {
                ucBestPlan.Invoke(new delegate_ProcWithOneArg(UpdateBestPlan), new OptSQL());
            }
        }

        //Update the Ori SQL Text Editor Ctrl
        private void UpdateOriSQL(Object aSQLText)
        {
            // Takes an object so it fits the one-argument delegate form; the cast throws if the
            // argument is not a string.
            this.ucOriSQLEditor.SQLText = (string)aSQLText;
        }

        //Update the Ori Explain Plan Ctrl
        private void UpdateOriPlan(Object aSQL)
        {
            ScanedSQL lSQL = (ScanedSQL)aSQL;

            // RefreshPlanPanel is called only when there is no DBMS_XPLAN XML. Otherwise, setting
            // ActualDBMSXPlan is left to drive the panel.
            this.ucOriPlan.Xml = lSQL.PlanXML;
            ucOriPlan.PageId = "Original";
            ucOriPlan.ActualDBMSXPlan = lSQL.DBMSXPlanXML;
            if (string.IsNullOrEmpty(lSQL.DBMSXPlanXML))
            {
                ucOriPlan.RefreshPlanPanel();
            }
            
        }

        //Update the Best SQL Text Editor Ctrl
        private void UpdateBestSQL(Object aSQL)
        {
            OptSQL lSQL = (OptSQL)aSQL;
            this.ucBestSQLEditor.SQLText = lSQL.SQLText;
        }

        //Update the Best Explain Plan Ctrl
        private void UpdateBestPlan(Object aSQL)
        {
            OptSQL lSQL = (OptSQL)aSQL;
            this.ucBestPlan.Xml = lSQL.PlanXML;
            ucBestPlan.PageId = "Best";
            ucBestPlan.ActualDBMSXPlan = lSQL.DBMSXPlanXML;
            if (string.IsNullOrEmpty(lSQL.DBMSXPlanXML))
            {
                ucBestPlan.RefreshPlanPanel();
            }

            // Each plan is set to compare against the other. The original plan's Xml must already
            // be set, so UpdateOriPlan has to run before this method.
            ucOriPlan.CompareToPlanXML = lSQL.PlanXML;
            ucBestPlan.CompareToPlanXML = ucOriPlan.Xml;
        }

        private DataTable GetSchemaList(string aConnectionProfile)
        {
            // The helper is obtained twice from the same profile; null is returned when the
            // connection check fails.
            if (DBAccessHelper(aConnectionProfile).CheckConnection())
            {
                return DBAccessHelper(aConnectionProfile).Schemas;
            }

            return null;
        }     
        #endregion

        #region Event Methods

        private void gridViewSQList_ShowGridMenu(object sender, DevExpress.XtraGrid.Views.Grid.GridMenuEventArgs e)
        {
            JobMidUI_EnableUIComponent(false);

            DevExpress.XtraGrid.Views.Grid.GridView View = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo lInfo = View.CalcHitInfo(e.Point);

            // A right-click on a cell focuses that row first, so menu actions using Current scope
            // act on the row under the cursor.
            if (lInfo.InRow && lInfo.Column != null)
            {
                View.FocusedRowHandle = lInfo.RowHandle;
            }

            TCommonPopupActions.GridView.ShowGridMenu(sender, e, popSQLList, Control.MousePosition, false, false);
        }

        /// <summary>
        /// Sends the focused SQL as a one-SQL QueueGroup with OptSQL_Execute, and does nothing when
        /// no dispatcher is set.
        /// </summary>
        private void btnNextUserAction_Exe_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                JobMidUI_EnableUIComponent(false);

                JobInfo lJobInfoParameter = GetJobInfo();

                DevExpress.XtraGrid.Views.Grid.GridView lView = gridViewSQList;

                ScanedSQL oSQL = GetScannedSQLFromRowHandle(lView, lView.FocusedRowHandle);

                lJobInfoParameter.ScanSQL.Add(oSQL.SQLID, oSQL);

                QueueGroup lGroup = new QueueGroup(CurrGroupID, lJobInfoParameter);

                if (BaseUserControlObj.ExecuteInController_Dispatcher != null)
                {
                    ExecuteInController_Dispatcher(TQueueUIActions.OptSQL_Execute, lGroup);
                }
            }
            finally
            {
                JobMidUI_EnableUIComponent(true);
            }
        }

        /// <summary>
        /// Sends the same OptSQL_Execute request as the Execute button for the focused SQL.
        /// </summary>
        private void btnNextUserAction_ExeAgain_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                JobMidUI_EnableUIComponent(false);

                JobInfo lJobInfoParameter = GetJobInfo();

                DevExpress.XtraGrid.Views.Grid.GridView lView = gridViewSQList;

                ScanedSQL oSQL = GetScannedSQLFromRowHandle(lView, lView.FocusedRowHandle);

                lJobInfoParameter.ScanSQL.Add(oSQL.SQLID, oSQL);

                QueueGroup lGroup = new QueueGroup(CurrGroupID, lJobInfoParameter);

                if (BaseUserControlObj.ExecuteInController_Dispatcher != null)
                {
                    ExecuteInController_Dispatcher(TQueueUIActions.OptSQL_Execute, lGroup);
                }
            }
            finally
            {
                JobMidUI_EnableUIComponent(true);
            }
        }
        #endregion
    }
}
