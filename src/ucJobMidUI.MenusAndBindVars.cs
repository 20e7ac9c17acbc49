/*
 * Handles the SQL list grid of a job panel: menu clicks, edits to the best-alternative criterion,
 * bind variable input, and the popups opened from status and classification cells. Criterion edits
 * first pass IsActionAllowed for the group, job and SQL ID, and some also pass IsJobLocked; only
 * then do they write the row and call the controller. Bind variable input asks the controller for
 * the latest values and fills PreviousValue from the FHashJob cache. It then shows the dialog,
 * writes the entered values back to the cache and sends them to the controller. Results reach the
 * dataset through grdSQLList.Invoke.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using Devart.Data.Oracle;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.SQLWarehouse;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.SQLab;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.PlanGrid;
using Quest.Tuning.Common.Business.CollectUserStatistics;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.Oracle.Queue.QueueBaseUI;

namespace Quest.Tuning.Oracle.Queue
{
	public partial class ucJobMidUI : AsyncOnSizeChangedBaseUserControlMidLvl, ucQueueBaseUI.IQueueStatusBarShowable
	{
		#region One-time call UI event

		/// <summary>
		/// handle when user clicked SQLab
		/// </summary>
		private void btnSendtoSQLLab_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// When WarningSingleOnly returns true the click is dropped, so SQLab receives the
			// focused row only.
			if (GridMultiSelectBehavior.WarningSingleOnly(gridViewSQList, GridMultiSelectBehavior.WarningType.Error))
				return;

			Action_OnSQLGrid(TAction.ShowInSQLab, TActionScope.Focused);
		}
		/// <summary>
		/// handle when user clicked Show Explanation in pop up status menu
		/// </summary>
		private void btnNextUserAction_ShowExplanation_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// The explanation runs only while the SQL list view has focus, and it uses ListGrid
			// scope rather than the focused row alone.
			if (gridViewSQList.IsFocusedView)
				Action_OnSQLGrid(TAction.ShowExplain, TActionScope.ListGrid);
		}
		/// <summary>
		/// Combo handler for the best-alternative criterion: it checks the row, asks
		/// IsActionAllowed about it, then remaps the value already stored in the row instead of
		/// using e.NewValue.
		/// </summary>
		private void repositoryItemComboBox_SQLBestAltCriteria_EditValueChanging(object sender, ChangingEventArgs e) 
		{
			int Contains = 0;
			DataRow ModifiedRow;
			TBestAltCriteria SelectedValue = TBestAltCriteria.None;
			GridView gridViewSQList = this.gridViewSQList;
			DataRow row = gridViewSQList.GetDataRow(gridViewSQList.FocusedRowHandle);

			if (row == null || row.RowState == DataRowState.Detached || row.RowState == DataRowState.Deleted)
			{
				e.Cancel = true;
				return;
			}

			// Builds the one-entry list of [group ID, job ID, SQL ID] triples that IsActionAllowed
			// takes; FInvalidTargetBys receives the objects it reports.
			List<string> ttSQLid = new List<string>();
			List<TConcurrentSearchingObj> FInvalidTargetBys = new List<TConcurrentSearchingObj>();
			ConcurrentSearchingRtn CheckResult = ConcurrentSearchingRtn.IgnoreTargetBy;
			List<List<string>> TSQLID = new List<List<string>>();

			ttSQLid.Add(CurrGroupID);
			ttSQLid.Add(CurrJobID);
			ttSQLid.Add(row[this.colSQLID].ToString());
			TSQLID.Add(ttSQLid);

			CheckResult = this.IsActionAllowed(TAction.SetBestAltCriteria, TSQLID, ref FInvalidTargetBys);

			// Only SessionEnd and ObjectParsingByOtherConn cancel the edit; any other result,
			// IgnoreTargetBy included, lets it go on.
			if (CheckResult == ConcurrentSearchingRtn.SessionEnd || CheckResult == ConcurrentSearchingRtn.ObjectParsingByOtherConn)
			{
				e.Cancel = true;
				return;
			}

			if (gridViewSQList.IsFocusedView)
			{
				ModifiedRow = gridViewSQList.GetDataRow(gridViewSQList.FocusedRowHandle);

				if (ModifiedRow == null || ModifiedRow.RowState == DataRowState.Detached || ModifiedRow.RowState == DataRowState.Deleted)
				{
					e.Cancel = true;
					return;
				}

				// Reads the criterion stored in the row before this edit; the cast requires an int
				// in that column.
				Contains = (int)ModifiedRow[this.colSQLBestAltCriteria];

				// Maps the stored integer onto TBestAltCriteria. For example, a stored 1 becomes
				// ElapseTime and is written back as (int)ElapseTime at the next step; any value
				// outside 0 to 2 leaves None.
				switch (Contains)
				{
					case 0:
						SelectedValue = TBestAltCriteria.UserSelected;
						break;
					case 1:
						SelectedValue = TBestAltCriteria.ElapseTime;
						break;
					case 2:
						SelectedValue = TBestAltCriteria.ResponseTime;
						break;
					default:
						break;
				}
				ModifiedRow[this.colSQLBestAltCriteria] = (int)SelectedValue;
				// Sends the change through the shared grid action path with ListGrid scope.
				Action_OnSQLGrid(TAction.SetBestAltCriteria, TActionScope.ListGrid);
			}
		}
		/// <summary>
		/// Lookup handler for the same column: unlike the combo handler it writes e.NewValue, sends
		/// the group to the controller and refreshes the dataset from the group that comes back.
		/// </summary>
		private void repositoryItemLookUpEdit_BestAltCriteria_EditValueChanging(object sender, ChangingEventArgs e)
		{
			QueueGroup aJobGp = null;
			GridView gridViewSQList = this.gridViewSQList;
			DataRow row = gridViewSQList.GetDataRow(gridViewSQList.FocusedRowHandle);

			if (row == null || row.RowState == DataRowState.Detached || row.RowState == DataRowState.Deleted)
			{
				e.Cancel = true;
				return;
			}

			List<string> ttSQLid = new List<string>();
			List<TConcurrentSearchingObj> FInvalidTargetBys = new List<TConcurrentSearchingObj>();
			ConcurrentSearchingRtn CheckResult = ConcurrentSearchingRtn.IgnoreTargetBy;
			List<List<string>> TSQLID = new List<List<string>>();

			ttSQLid.Add(CurrGroupID);
			ttSQLid.Add(CurrJobID);
			ttSQLid.Add(row[this.colSQLID].ToString());
			TSQLID.Add(ttSQLid);

			CheckResult = this.IsActionAllowed(TAction.SetBestAltCriteria, TSQLID, ref FInvalidTargetBys);

			if (CheckResult == ConcurrentSearchingRtn.SessionEnd || CheckResult == ConcurrentSearchingRtn.ObjectParsingByOtherConn)
			{
				e.Cancel = true;
				return;
			}

			if (gridViewSQList.IsFocusedView)
			{
				if (gridViewSQList == null || gridViewSQList.FocusedRowHandle < 0)
				{
					e.Cancel = true;
					return;
				}

				#region '10645 in a improper schema,  assign the User Selected Alternaive will cause error.
				// Reads the focused row again inside the focused-view branch, so the lock check
				// and the write below use a row that is still attached.
				DataRow aRow = gridViewSQList.GetDataRow(gridViewSQList.FocusedRowHandle);

				if (aRow == null || aRow.RowState == DataRowState.Detached ||
					aRow.RowState == DataRowState.Deleted)
				{
					e.Cancel = true;
					return;
				}

				// Builds a JobInfo with one job and one SQL, keyed by the row's SQL ID, for
				// IsJobLocked; the casts require string and int values in those columns.
				JobInfo aJobInfo = new JobInfo();
				aJobInfo.JobID = (string)aRow[this.colSQLJobIDBelong];
				ScanedSQL aScanSql = new ScanedSQL();
				aScanSql.SQLID = (int)aRow[this.colSQLID];
				aJobInfo.ScanSQL.Add(aScanSql.SQLID, aScanSql);

				// 12.2.3227 issue 197 , if user choose user selected alternative, alert user to make a choice
				if (int.Parse(e.NewValue.ToString()) == 1)
				{
					// A new value of 1 is refused unless the row already names a user-selected
					// alternative: a null, empty or negative entry, such as "-1", shows the error
					// and cancels the edit.
					if (aRow[this.colSQLBestAltUserSelected] == null ||
						aRow[this.colSQLBestAltUserSelected].ToString() == string.Empty ||
						int.Parse(aRow[this.colSQLBestAltUserSelected].ToString()) < 0)
					{
						ShowMessage.Error(rcQueueUI.Error_ChangeToUserSelectedBestAltFailed_Content, rcQueueUI.Error_ChangeToUserSelectedBestAltFailed_Header, MessageBoxButtons.OK);
						e.Cancel = true;
						return;
					}
				}

				// A locked job cancels the edit with the message that is also used when the SQL is
				// open in SQLab.
				if (IsJobLocked(aJobInfo))
				{
					ShowMessage.Error(rcQueueUI.TErr_OpeninginSQLab_SQL_Content, rcQueueUI.TErr_OpeninginSQLab_SQL_Header, MessageBoxButtons.OK);
					e.Cancel = true;
					return;
				}
				#endregion

				// Clear_SQLInfo and the later dataset updates go through grdSQLList.Invoke so they
				// run on the grid's UI thread; they are skipped until the handle exists, because
				// Control.Invoke needs one.
				if (grdSQLList.IsHandleCreated)
					grdSQLList.Invoke(new delegate_ProcWithOneArg(Clear_SQLInfo), new object[] { false });

				// The new value is written to the row before the controller call, so the row keeps
				// it even if the controller returns null and the handler exits.
				aRow[this.colSQLBestAltCriteria] = e.NewValue;

				List<string> sSQLIDs = new List<string>();
				sSQLIDs.Add(row[this.colSQLID].ToString());
				// Rebuilds the job and SQL group for the controller from the focused row's SQL ID.
				QueueGroup ChangeJobGp = new QueueGroup(CurrGroupID, GetJobAndSQLFromID(sSQLIDs));

				if (ChangeJobGp == null)
					return;

				// The controller returns the updated group; null ends the handler with the row
				// already changed.
				aJobGp = (QueueGroup)base.ExecuteInController.Invoke(TQueueUIActions.OptSql_ChangeBestOptSQL, ChangeJobGp);

				if (aJobGp == null)
					return;

				// Order matters here: the job is updated in the dataset first, then the
				// concurrency bookkeeping, then the scanned SQL rows, so the shown best
				// alternative matches the controller's result.
				if (grdSQLList.IsHandleCreated)
					grdSQLList.Invoke(new delegate_ProcWithTwoArg(DataSet_UpdateJob), new object[] { aJobGp, false });

				//#186: Update Queue Library after track Concurrency Issue
				Return_UpdateConcurrent(aJobGp);

				//#9252: Should update BestAlternative when user change it
				if (grdSQLList.IsHandleCreated)
					grdSQLList.Invoke(new delegate_ProcWithOneArg(DataSet_UpdateScannedSQLs), new object[] { aJobGp });
			}
		}
		/// <summary>
		/// Runs the bind variable input flow for the focused SQL. The UI is disabled during the
		/// flow and re-enabled in finally, including after every early return.
		/// </summary>
		private void btnSQLInputBar_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				if (GridMultiSelectBehavior.WarningSingleOnly(gridViewSQList, GridMultiSelectBehavior.WarningType.Error))
					return;

				//#3278 guard database connection
				if (!DBAccessHelper(this.FCurrExeConnectionProfile).CheckConnection())
					return;

				// The group is created empty, with null for its jobs; jobs are added one at a time
				// below.
				QueueGroup aJobGp = new QueueGroup(this.CurrGroupID, null);

				this.JobMidUI_EnableUIComponent(false);
				JobInfo aRunJob = GetJobAndSQLFromRowHandle(TActionScope.Focused);

				// A locked job ends the flow here; finally still re-enables the UI.
				if (IsJobLocked(aRunJob))
				{
					ShowMessage.Error(rcQueueUI.TErr_OpeninginSQLab_SQL_Content, rcQueueUI.TErr_OpeninginSQLab_SQL_Header, MessageBoxButtons.OK);
					return;
				}
				aJobGp.GroupJobs.AllJobInfos.Add(aRunJob);

				//get the latest bindvar
				aJobGp = (QueueGroup)base.ExecuteInController.Invoke(TQueueUIActions.GetBindVars, aJobGp);

				// When the controller returns no group or no jobs, the user is told that no bind
				// variables need input.
				if (aJobGp == null || aJobGp.GroupJobs.AllJobInfos.Count == 0)
				{
					ShowMessage.Information(rcQueueUI.Information_NoJobsNeedInputBindVar, MessageBoxButtons.OK);
					return;
				}

				// Keeps the controller's result and starts a new group that takes only the jobs
				// whose bind variables can be entered.
				QueueGroup tQBindVar = aJobGp;
				aJobGp = new QueueGroup(this.CurrGroupID, null);

				// Jobs are copied across only while the checked BindVarStatus is ValuesFilled or
				// ValuesRequested; an empty result ends with the same message as above.
				for (int i = 0; i < tQBindVar.GroupJobs.AllJobInfos.Count; i++)
				{
					if (tQBindVar.getJobsList()[0].BindVarStatus == TBindVarStatus.ValuesFilled || tQBindVar.getJobsList()[0].BindVarStatus == TBindVarStatus.ValuesRequested)
						aJobGp.GroupJobs.AllJobInfos.Add(tQBindVar.getJobsList()[i]);
				}

				if (aJobGp == null || aJobGp.GroupJobs.AllJobInfos.Count == 0)
				{
					ShowMessage.Information(rcQueueUI.Information_NoJobsNeedInputBindVar, MessageBoxButtons.OK);

					return;
				}

				// Fills each bind variable's PreviousValue from FHashJob, so the dialog shows
				// values entered earlier for the same job and SQL.
				setBindVarFromHash(aJobGp);

				using (frmBindVariablesForJob frmBindVars = new frmBindVariablesForJob(this, aJobGp))
				{
					// 12.2.3308 fix 10643.sql include missing bindvariables: LinkUp from AutoCapture BindVar
					QueueBaseUI.AutoCaptureBindVarMidUI.LinkUpAutoCaptureBindVar(aJobGp, frmBindVars);
					// The Guid from the enter event is passed to the exit event after the dialog
					// closes, so OK and Cancel both send the exit.
					Guid SettingBindVaraibelsFeatureGuid = UserStatisticsCollector.Instance.SendFeatureEnterEvent("BatchOptimizeSQL", "SettingBindVariables");

					if (frmBindVars.ShowDialog(this) == DialogResult.OK)
					{
						// Only an OK result takes the dialog's group. The cache is updated from
						// that group before the controller call, so the values stay even if the
						// controller returns null.
						aJobGp = frmBindVars.GetJobGpWithBindVar();
						// set value to hash
						setHashFromBindVar(aJobGp);

						// Without a controller on BaseUserControlObj, the entered values stay only
						// in the cache.
						if (this.BaseUserControlObj.ExecuteInController != null)
						{
							UsageStatistics_BatchOptimize_InputBindVars_SQL();

							aJobGp = (QueueGroup)base.ExecuteInController.Invoke(TQueueUIActions.ScanSQL_InputBindVars, aJobGp);

							if (aJobGp != null)
							{
								Return_UpdateConcurrent(aJobGp);

								// Each returned job refreshes its scanned SQL rows on the UI
								// thread; null entries are skipped.
								for (int idx = 0; idx < aJobGp.GroupJobs.AllJobInfos.Count; idx++)
								{
									JobInfo aJobInfo = aJobGp.getJobsList()[idx];
									if (aJobInfo != null && grdSQLList.IsHandleCreated)
										grdSQLList.Invoke(new delegate_ProcWithOneArg(DataSet_UpdateScannedSQLs), new object[] { aJobInfo });
								}
							}
						}
					}
					UserStatisticsCollector.Instance.SendFeatureExitEvent(SettingBindVaraibelsFeatureGuid, "BatchOptimizeSQL", "SettingBindVariables");
				}
			}
			finally
			{
				this.JobMidUI_EnableUIComponent(true);
			}
		}

		/// <summary>
		/// Fills ucBindVariablesInfo1 from the controller's latest bind variables for the focused
		/// SQL. Each SQL overwrites BindVars, so the panel ends with the last SQL visited, or null
		/// when that SQL has none.
		/// </summary>
		private void ShowCurrentBindVar()
		{
			ucBindVariablesInfo1.Clear();
			QueueGroup aJobGp = new QueueGroup(this.CurrGroupID, null);
			JobInfo aRunJob = GetJobAndSQLFromRowHandle(TActionScope.Focused);
			aJobGp.GroupJobs.AllJobInfos.Add(aRunJob);

			//get the latest bindvar
			aJobGp = (QueueGroup)base.ExecuteInController.Invoke(TQueueUIActions.GetBindVars, aJobGp);
			if (aJobGp == null)
				return;
			foreach (JobInfo aJob in aJobGp.GroupJobs.AllJobInfos)
			{
				foreach (ScanedSQL aSql in aJob.ScanSQL.Values)
				{
					ucBindVariablesInfo1.BindVars = (aSql.BindVars.Count > 0) ? aSql.BindVars : null;
				}
			}
		}

		private void UsageStatistics_BatchOptimize_InputBindVars_SQL()
		{
			UserStatisticsCollector.Instance.SendFeatureEvent("BatchOptimizeSQL", "BatchOptimize InputBindVars SQL");
		}

		/// <summary>
		/// The cache is three Hashtable levels: FHashJob maps a job ID to a table of SQL IDs, and
		/// each SQL ID maps to a table of bind variable names and string values. FHashSql and
		/// FHashPara hold the level currently being filled. For a job and SQL already cached, the
		/// stored values are copied into PreviousValue; an unseen SQL or job is added with empty
		/// strings.
		/// </summary>
		private void setBindVarFromHash(QueueGroup aQueueGp)
		{
			if (aQueueGp != null)
			{
				for (int pjobidx = 0; pjobidx < aQueueGp.GroupJobs.AllJobInfos.Count; pjobidx++)
				{
					JobInfo aJobInfo = aQueueGp.getJobsList()[pjobidx];
					if (FHashJob.ContainsKey(aJobInfo.JobID))
					{
						FHashSql = (Hashtable)FHashJob[aJobInfo.JobID];

						foreach (ScanedSQL aSQL in aJobInfo.ScanSQL.Values)
						{
							if (FHashSql.ContainsKey(aSQL.SQLID))
							{
								FHashPara = (Hashtable)FHashSql[aSQL.SQLID];

								for (int i = 0; (i <= aSQL.BindVars.Count - 1); i++)
								{
									// Every name must already be in the cached table: Hashtable
									// returns null for a missing key, and ToString on null throws.
									aSQL.BindVars[i].PreviousValue = FHashPara[aSQL.BindVars[i].Name].ToString();
								}
							}
							else
							{
								// A new SQL under a known job registers its names with empty
								// strings; its PreviousValue is left as the controller set it.
								FHashPara = new Hashtable();
								for (int i = 0; (i <= aSQL.BindVars.Count - 1); i++)
								{
									FHashPara.Add(aSQL.BindVars[i].Name, ""); // String data
								}
								FHashSql.Add(aSQL.SQLID, FHashPara);
							}
						}
					}
					else
					{
						// A new job gets a whole subtree of empty strings; PreviousValue is not
						// touched on this first pass.
						FHashSql = new Hashtable();

						foreach (ScanedSQL aSQL in aJobInfo.ScanSQL.Values)
						{
							FHashPara = new Hashtable();
							for (int i = 0; (i <= aSQL.BindVars.Count - 1); i++)
							{
								FHashPara.Add(aSQL.BindVars[i].Name, ""); // String data
							}
							FHashSql.Add(aSQL.SQLID, FHashPara);
						}
						FHashJob.Add(aJobInfo.JobID, FHashSql);
					}
				}
			}
		}

		/// <summary>
		/// Replaces each job's cached subtree with the values now in PreviousValue. Remove, then
		/// Add, lets an existing job ID be added again, and Remove does nothing for an absent key.
		/// For example, job "J1" with SQL 5 and bind variable a = "10" stores
		/// FHashJob["J1"][5]["a"] = "10".
		/// </summary>
		private void setHashFromBindVar(QueueGroup aQueueGp)
		{
			for (int pjobidx = 0; pjobidx < aQueueGp.GroupJobs.AllJobInfos.Count; pjobidx++)
			{
				JobInfo aJobInfo = aQueueGp.getJobsList()[pjobidx];
				FHashSql = new Hashtable();
				FHashJob.Remove(aJobInfo.JobID);

				foreach (ScanedSQL aSQL in aJobInfo.ScanSQL.Values)
				{
					FHashPara = new Hashtable();
					for (int i = 0; (i <= aSQL.BindVars.Count - 1); i++)
					{
						// Hashtable.Add throws on a duplicate key, so bind variable names must be
						// unique within one SQL.
						FHashPara.Add(aSQL.BindVars[i].Name, aSQL.BindVars[i].PreviousValue);
					}
					FHashSql.Add(aSQL.SQLID, FHashPara);
				}
				FHashJob.Add(aJobInfo.JobID, FHashSql);
			}
		}

		/// <summary>
		/// All four plan handlers pass the topic ID unchanged to TOracleCommon.ShowOracleHelpTopic.
		/// </summary>
		private void ucOriPlan_ShowPlanHelp(int TopicId)
		{
			TOracleCommon.ShowOracleHelpTopic(this, TopicId);
		}

		private void ucOriPlan_ShowPlanStep(int TopicId)
		{
			TOracleCommon.ShowOracleHelpTopic(this, TopicId);
		}

		private void ucBestPlan_ShowPlanHelp(int TopicId)
		{
			TOracleCommon.ShowOracleHelpTopic(this, TopicId);
		}

		private void ucBestPlan_ShowPlanStep(int TopicId)
		{
			TOracleCommon.ShowOracleHelpTopic(this, TopicId);
		}

		#endregion

		#region Grid event
		/// <summary>
		/// The multi-select helper sees every click first; after that, right clicks are ignored.
		/// The handler then records the popup position and sends column panel clicks to a sort
		/// refresh and row clicks to popups or editor refreshes.
		/// </summary>
		private void gridViewSQList_MouseDown(object sender, MouseEventArgs e)
		{
			// 12.2.3227 fix 9976 : Modify the function of Ctrl+A/Ctrl+M/Ctrl+U
			GridMultiSelectBehavior.InterceptMouseDown(sender, e, gridViewSQList, popSQLList);

			// #6870 (repro as: Run 2 jobs(nooptions), right click on latest finished job) : right mouse button event would affect the function of MultiSelection
			if (e.Button == MouseButtons.Right)
				return;

			// 12.2.2164: fix 5701; slow GUI response when switch between different query(sql_id)
			GridView gridView = sender as GridView;
			GridHitInfo hitInfo = gridView.CalcHitInfo(e.X, e.Y);

			// 12.2.2135: #5147, show popup menu in correct position
			if (e.Button == MouseButtons.Left && hitInfo.InRowCell)
			{
				// FUserActionPoint takes the cell's left edge, clamped at 0, and its bottom
				// shifted by the grid control's Top. For example, a cell at X=-12 with Bottom=40
				// in a grid at Top=100 gives (0, 140).
				Rectangle cellBounds = new Rectangle(0, 0, 0, 0);

				cellBounds = (gridView.GetViewInfo() as GridViewInfo).GetGridCellInfo(hitInfo).Bounds;
				FUserActionPoint = new Point();
				FUserActionPoint.X = (cellBounds.X < 0 ? 0 : cellBounds.X);
				FUserActionPoint.Y = cellBounds.Bottom + gridView.GridControl.Top;
			}

			if (hitInfo.InColumnPanel)
			{
				// The BeginSort/EndSort pair on a header click makes the view apply its sorting
				// again, and the handler then returns.
				gridViewSQList.BeginSort();
				gridViewSQList.EndSort();

				return;
			}
			else if (hitInfo.InRow) // 12.2.3227 fix:0006348
			{
				GridColumn currColumn = hitInfo.Column;

				// Only rows that map to a scanned SQL act. Status and note cells open the action
				// popup and classification cells open their own popup, both only for a single
				// selection; each returns, so the editor refresh below is skipped.
				if (currColumn != null && GetScannedSQLFromRowHandle(gridView, hitInfo.RowHandle) != null)
				{
					if (hitInfo.Column.Name == this.colgrdSQLStatus.Name || hitInfo.Column.Name == this.colgrdSQLNote.Name)
					{
						if (hitInfo.InRowCell && GridMultiSelectBehavior.IsSingle())
						{
							StatusPopup(hitInfo.RowHandle, hitInfo.Column);
							return;
						}
					}
					else if (hitInfo.Column.Name == this.colgrdSQLClassification.Name)
					{
						if (hitInfo.InRowCell && GridMultiSelectBehavior.IsSingle())
						{
							ClassificationPopup(hitInfo.RowHandle);
							return;
						}
					}

					// The schema and criterion columns refresh their editor's item list before
					// editing: the schema lookup for parsing or execution schema, or the criterion
					// combo items.
					if (currColumn == this.colgrdSQLSetSchema)
					{
						Refresh_repositoryItemLookUpEdit_Schema(SchemaType.ParsingSchema);
					}
					else if (currColumn == this.colgrdSQLSetSchemaExe)
					{
						Refresh_repositoryItemLookUpEdit_Schema(SchemaType.ExecutionSchema);
					}
					else if (currColumn == this.grdcolSQLBestAlternativeCriterion)
					{
						InitBestAltCriteriaCombo();
					}
				}
			}
		}

		/// <summary>
		/// Opens the classification popup at the cell's screen position when the row's
		/// classification value is not null.
		/// </summary>
		private void ClassificationPopup(int rowhandle)
		{
			if (this.gridViewSQList.GetDataRow(rowhandle)[colSQLClassification] != null)
			{
				Point point;
				DevExpressGridView.GetCellPopupPoint(this.gridViewSQList, rowhandle, this.colgrdSQLClassification, out point);
				this.popSQLClassificationAndConversion.ShowPopup(this.grdSQLList.PointToScreen(point));
			}
		}

		/// <summary>
		/// Builds popSQLUserAction again on each call: ShowError first when the SQL is in error,
		/// then one item for each NextActionList entry in list order, then ShowExplanation for
		/// certain statuses. TNextUserAction_ToString captions each item for the current status,
		/// and nothing opens when NextActionList is empty.
		/// </summary>
		private void StatusPopup(int rowhandle, GridColumn aColumn)
		{
			#region 12.2.5081 fixes start 8262 issue 7746 bypass any action if SQL Status is none
			ScanedSQL aSql = GetScannedSQLFromRowHandle(gridViewSQList, rowhandle);

			if (aSql != null)
			{
				if (aSql.NextActionList.Count > 0)
				{
					// ClearLinks removes the previous popup's items, so actions from earlier rows
					// do not pile up.
					popSQLUserAction.ClearLinks();

					string sActionText = string.Empty;
					if (aSql.ActionComment == TUserActionHint.Error || aSql.ScanSQLStatus == TOptQStatus.ExeError || aSql.ScanSQLStatus == TOptQStatus.OptError)
					{
						sActionText = TNextUserAction_ToString.Text(aSql.ScanSQLStatus, TNextUserAction.ShowError);
						btnNextUserAction_ShowError.Caption = sActionText;
						popSQLUserAction.AddItem(btnNextUserAction_ShowError);
					}

					foreach (TNextUserAction aAction in aSql.NextActionList)
					{
						sActionText = TNextUserAction_ToString.Text(aSql.ScanSQLStatus, aAction);

						// Each action reuses one shared bar item and changes only its caption;
						// actions without a case are left out.
						switch (aAction)
						{
							case TNextUserAction.Exe:
								this.btnNextUserAction_Exe.Caption = sActionText;
								this.popSQLUserAction.AddItem(this.btnNextUserAction_Exe);
								break;
							case TNextUserAction.PreExe:
								this.btnNextUserAction_PreExe.Caption = sActionText;
								this.popSQLUserAction.AddItem(this.btnNextUserAction_PreExe);
								break;
							case TNextUserAction.ExeAgain:
								this.btnNextUserAction_ExeAgain.Caption = sActionText;
								this.popSQLUserAction.AddItem(this.btnNextUserAction_ExeAgain);
								break;
							case TNextUserAction.GoFirstRow:
								this.btnNextUserAction_GoFirstRow.Caption = sActionText;
								this.popSQLUserAction.AddItem(this.btnNextUserAction_GoFirstRow);
								break;
							case TNextUserAction.InputBindVar:
								this.btnNextUserAction_InputBindVar.Caption = sActionText;
								this.popSQLUserAction.AddItem(this.btnNextUserAction_InputBindVar);
								break;
							case TNextUserAction.InputBindVarAndExe:
								this.btnNextUserAction_InputBindVarAndExe.Caption = sActionText;
								this.popSQLUserAction.AddItem(this.btnNextUserAction_InputBindVarAndExe);
								break;
							case TNextUserAction.InputBindVarAndPreExe:
								this.btnNextUserAction_InputBindVarAndPreExe.Caption = sActionText;
								this.popSQLUserAction.AddItem(this.btnNextUserAction_InputBindVarAndPreExe);
								break;
							case TNextUserAction.OptSQL:
								this.btnNextUserAction_OptSQL.Caption = sActionText;
								this.popSQLUserAction.AddItem(this.btnNextUserAction_OptSQL);
								break;
							case TNextUserAction.OptSQLAgain:
								this.btnNextUserAction_OptSQLAgain.Caption = sActionText;
								this.popSQLUserAction.AddItem(this.btnNextUserAction_OptSQLAgain);
								break;
							case TNextUserAction.ScanAgainAndOpt:
								this.btnNextUserAction_ScanAgainAndOpt.Caption = sActionText;
								this.popSQLUserAction.AddItem(this.btnNextUserAction_ScanAgainAndOpt);
								break;
							case TNextUserAction.ScanAndOpt:
								this.btnNextUserAction_ScanAndOpt.Caption = sActionText;
								this.popSQLUserAction.AddItem(this.btnNextUserAction_ScanAndOpt);
								break;
							case TNextUserAction.CopyToSQLab:
								this.btnNextUserAction_OpenInSQLab.Caption = sActionText;
								this.popSQLUserAction.AddItem(this.btnNextUserAction_OpenInSQLab);
								break;
							case TNextUserAction.MarkAsUserIgnored:
								this.btnNextUserAction_MarkAsUserIgnored.Caption = sActionText;
								this.popSQLUserAction.AddItem(this.btnNextUserAction_MarkAsUserIgnored);
								break;
							case TNextUserAction.ChangeExeCriteria:
								this.btnNextUserAction_ChangeExeCriteria.Caption = sActionText;
								this.popSQLUserAction.AddItem(this.btnNextUserAction_ChangeExeCriteria);
								break;
							default:
								break;
						}
					}
					// These statuses also get ShowExplanation after the action items; all other
					// statuses do not.
					switch (aSql.ScanSQLStatus)
					{
						case TOptQStatus.NoOptNeededOptionFalse:
						case TOptQStatus.WaitForOptUserConfirm:
						case TOptQStatus.WaitForOptOptionFalseNoBindVar:
						case TOptQStatus.WaitForOptOptionFalse:
						case TOptQStatus.WaitForOptNoBindVar:
						case TOptQStatus.OptimizingOptionFalseNoBindVar:
						case TOptQStatus.OptimizingNoBindVar:
						case TOptQStatus.OptimizingOptionFalse:
						case TOptQStatus.WaitForExeOptionFalseNoBindVar:
						case TOptQStatus.WaitForExeOptionFalse:
						case TOptQStatus.WaitForExeNoBindVar:
						case TOptQStatus.NoAlernative:
						case TOptQStatus.OptAbort:
						case TOptQStatus.ExeAbort:
						case TOptQStatus.SQLCompletedWithNoImprovement:
						case TOptQStatus.CompletedWithNoImpExecritFalse:
							sActionText = TNextUserAction_ToString.Text(aSql.ScanSQLStatus, TNextUserAction.ShowExplanation);
							btnNextUserAction_ShowExplanation.Caption = sActionText;
							popSQLUserAction.AddItem(btnNextUserAction_ShowExplanation);
							break;
					}

					// The popup opens only when at least one item was added and the selection is
					// still single, at the cell's screen position.
					if (popSQLUserAction.ItemLinks.Count > 0 && GridMultiSelectBehavior.IsSingle())
					{
						Point point;
						DevExpressGridView.GetCellPopupPoint(this.gridViewSQList, rowhandle, aColumn, out point);
						this.popSQLUserAction.ShowPopup(this.grdSQLList.PointToScreen(point));
					}
				}
			}
			#endregion
		}
		#endregion

		/// <summary>
		/// Space with no modifier keys opens the same popups as a click on a status, note or
		/// classification cell of a data row; other keys pass to the grid.
		/// </summary>
		private void gridViewSQList_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Modifiers == Keys.None)
			{
				if (e.KeyCode == Keys.Space)
				{
					if (gridViewSQList.FocusedColumn != null && gridViewSQList.IsDataRow(gridViewSQList.FocusedRowHandle))
					{
						if (gridViewSQList.FocusedColumn.Name == this.colgrdSQLStatus.Name || gridViewSQList.FocusedColumn.Name == this.colgrdSQLNote.Name)
						{
							StatusPopup(gridViewSQList.FocusedRowHandle, gridViewSQList.FocusedColumn);
							return;
						}
						else if (gridViewSQList.FocusedColumn.Name == this.colgrdSQLClassification.Name)
						{
							ClassificationPopup(gridViewSQList.FocusedRowHandle);
							return;
						}
					}
				}
			}
		}
	}
}
