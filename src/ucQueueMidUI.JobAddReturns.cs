/*
 * Keeps the job grid's backing table and the pause/resume controls in step with the queue
 * controller. Setting the current group id first asks the concurrency table whether the group's
 * jobs may be loaded. If allowed, it requests the job list from the controller and resets the
 * pause/resume buttons; if refused, it clears the grid table. The Return_ callbacks run when the
 * controller reports jobs added, updated or completed: they record job statuses in the concurrency
 * table, add or update grid rows, and re-enable the UI. Two readers turn a stored row into a
 * JobInfo, and columns holding DBNull leave that field at its default.
 */
using System;
using System.Linq;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Collections;
using System.Collections.Generic;
using System.Resources;
using System.Text.RegularExpressions;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Windows.Forms;
using ActiproSoftware.Docking;
using ActiproSoftware.Docking.WinForms;
using ActiproSoftware.Shared.WinForms;
using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.SyntaxEditor.WinForms;
using ActiproSoftware.Windows.Win32;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.Concurrent;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Common.Logging;
using Quest.Tuning.Common.Utility;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Common.BusinessInterface;
using Quest.Tuning.Preferences;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using System.Data;
using Quest.Tuning.Common.Business.ChildProcess;
using DevExpress.XtraBars.Ribbon;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Queue.Resources;
using System.Data.Common;
using Quest.Tuning.Common.Interfaces;
using Quest.Tuning.Common.Backup;
using TuningGridUtilities;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Common.Business.TuningAdvisor;
using Quest.Tuning.Common.DialogBox;
using Devart.Data.Oracle;
using Devart.Common;
using Quest.Tuning.Oracle.Common.BusinessInterface;
using Quest.Tuning.Common.Business.SProc;
using Quest.Tuning.MessageBox;
using Quest.Tuning.MessageBox.Interface;
using System.Runtime.CompilerServices;
using Quest.Tuning.Common.NPlusOneWizard;
using Quest.Tuning.Oracle.SQLab;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.Common.PlanAnalysis;
using Quest.Tuning.Oracle.Common.PlanAnalysis;
using DevExpress.XtraRichEdit.Commands;

namespace Quest.Tuning.Oracle.Queue
{
	public partial class ucQueueMidUI : BaseUserControlMidLvl, ucQueueBaseUI.IQueueStatusBarShowable
	{
		// Store/get the groupid wanted to be displayed
		private string CurrGroupID
		{
			get
			{
				return (FCurrGroupID);
			}
			set
			{
				// Only a real change does work, so assigning the group id that is already current
				// neither reloads nor clears anything.
				if (FCurrGroupID != value)
				{
					// The current job id is cleared before the group switches, so it is never left
					// pointing at a job from the group that was shown before.
					FCurrentJobID = "";

					FCurrGroupID = value;

					// The concurrency check takes a list of key lists. Here there is exactly one
					// key list, and it holds only the group id.
					List<string> lsInfo = new List<string>();
					List<List<string>> lLockingObj = new List<List<string>>();
					List<TConcurrentSearchingObj> lDeadLockingObj = new List<TConcurrentSearchingObj>();

					try
					{
						// The field was set just above, so this reads the new group id and the
						// lock request names the group being loaded, not the previous one.
						lsInfo.Add(CurrGroupID);
						lLockingObj.Add(lsInfo);

						// The job list is requested only when the check answers Proceed. Any other
						// answer falls through to the else branch, which empties the grid table.
						if (ConcurrentSearchingRtn.Proceed == IsActionAllowed(TAction.LoadGroupJobs, lLockingObj, ref lDeadLockingObj))
						{
							// A null group id means no group is selected, so nothing is requested
							// and the table is left as it is.
							if (FCurrGroupID != null)
							{
								if (BaseUserControlObj.ExecuteInController_Dispatcher != null)
								{
									//Get Group information
									QueueGroup GroupInfoArgs = new QueueGroup(value, null);
									// Only the group id travels in this request. The setter does
									// not fill the table itself; it only asks the controller for
									// the group's jobs.
									ExecuteInController_Dispatcher((object)TQueueUIActions.JobList_Request, (object)GroupInfoArgs);

									//Disable Pause/Resume button first until it has query the status with job - see delegate function UpdateJobProcessingDelegate_UpdateGroupPauseResumeStatus()
									btnPauseAndResume.Enabled = btnPauseAndResume_PopUp.Enabled = false;

									// The paused-queue check and its prompt run only when no job
									// in the current group has a status in StatusForPausing and no
									// job is in the middle of pausing or resuming. Otherwise the
									// buttons stay disabled from the line above.
									if (!HasJobInStatus(StatusForPausing, TActionScope.CurrentGroup) &&
										!HasJobInProcess(new TListOfJobProcessing(TJobProcessing.Pausing, TJobProcessing.Resuming)))
									{
										//Job status checking - Paused or NotPaused
										if (IsPaused())
										{
											//IS paused, display 'Pause' icon allow user to run the job
											PauseResumeStatus = TPauseResumeStatus.Pause;

											// When the group is found paused, the user is asked
											// whether to continue. Answering Yes resumes every job
											// in the current group through the grid action path.
											MessageBoxButtons btns = MessageBoxButtons.YesNo;

											if (ShowMessage.Warning(rcQueueUI.Warning_QueuePaused, btns) == DialogResult.Yes)
											{
												Action_OnGrid(TAction.ResumeAll, TActionScope.CurrentGroup);
											}
										}
										else
										{
											//Display 'Pausing' icon
											PauseResumeStatus = TPauseResumeStatus.Resume;
										}
									}
								}
							}
						}
						else
						{
							// On refusal the table is cleared on the grid's own thread. This
							// happens only once the grid has a window handle, because
							// Control.Invoke needs one.
							if (grdJobList.IsHandleCreated)
							{
								grdJobList.Invoke(new delegate_GeneralProc_WithParam(DataSet_ClearJobs), new object());
							}
						}
					}
					finally
					{
						if (lDeadLockingObj != null)
						{
							lDeadLockingObj = null;
						}
					}
				}
			}
		}

		// Store/get the different Pause/Resume status
		private TPauseResumeStatus PauseResumeStatus
		{
			get
			{
				return FPauseResumeStatus;
			}
			set
			{
				// The value is stored before the Invoke, so the layout delegate reads the new
				// status. Invoke is synchronous, which means the setter returns only after the
				// buttons have been redrawn on the UI thread.
				FPauseResumeStatus = value;

				Invoke(new delegate_GeneralProc(UpdatePauseResumeButtonLayoutDelegate));
			}
		}

		/// <summary>
		/// Redraws the button for the current status and then refreshes the job toolbar. It then
		/// enables both pause/resume buttons for Pause or Resume and disables them for any other
		/// status. This is what lifts the disable applied when a group is loaded.
		/// </summary>
		private void UpdatePauseResumeButtonLayoutDelegate()
		{
			//Update layout
			UpdatePauseResumeButtonLayout();

			//Update selected status
			QueueUI_EnableUIComponent_JobToolbar();

			if (PauseResumeStatus == TPauseResumeStatus.Pause || PauseResumeStatus == TPauseResumeStatus.Resume)
			{
				btnPauseAndResume.Enabled = btnPauseAndResume_PopUp.Enabled = true;
			}
			else
			{
				btnPauseAndResume.Enabled = btnPauseAndResume_PopUp.Enabled = false;
			}
		}

		/// <summary>
		/// Looks the row up by primary key, so tblJobList must have the job id column as its key;
		/// DataRowCollection.Find throws if the table has no primary key. Missing, deleted or
		/// detached rows give null. Otherwise every column that isn't DBNull is copied into a new
		/// JobInfo, and the rest keep JobInfo's defaults. The column-to-field mapping must stay
		/// identical to GetJobInfoFromRowHandle.
		/// </summary>
		private JobInfo GetJobInfoFromID(string JobID)
		{
			//Check if DataRow exist
			System.Data.DataRow jobInfoDR = this.tblJobList.Rows.Find(JobID);

			if (jobInfoDR == null || jobInfoDR.RowState == System.Data.DataRowState.Deleted || jobInfoDR.RowState == System.Data.DataRowState.Detached)
			{
				return null;
			}

			JobInfo result = new JobInfo();

			if (jobInfoDR[this.colJobID] != System.DBNull.Value)
				result.JobID = (string)jobInfoDR[this.colJobID];

			// The job type column is unboxed straight to TScanObjectType, so it must hold that
			// enum. Status, submitter, action and hint columns are unboxed to int first, so those
			// columns must hold boxed ints, or the unbox throws InvalidCastException.
			if (jobInfoDR[this.colJobType] != System.DBNull.Value)
				result.ScanObjectType = (TScanObjectType)jobInfoDR[this.colJobType];

			if (jobInfoDR[this.colObjectName] != System.DBNull.Value)
				result.ScanObjectName = (String)jobInfoDR[this.colObjectName];

			if (jobInfoDR[this.colObjectOwner] != System.DBNull.Value)
				result.ScanSchemaPath = (String)jobInfoDR[this.colObjectOwner];

			if (jobInfoDR[this.colJobConnection] != System.DBNull.Value)
				result.ConnectionProfile = (String)jobInfoDR[this.colJobConnection];

			if (jobInfoDR[this.colJobConnectionExe] != System.DBNull.Value)
				result.ExeConnectionProfile = (String)jobInfoDR[this.colJobConnectionExe];

			if (jobInfoDR[this.colJobConnectionForPA] != System.DBNull.Value)
				result.ConnectionProfileForPA = (String)jobInfoDR[this.colJobConnectionForPA];

			if (jobInfoDR[this.colJobModifiedDate] != System.DBNull.Value)
				result.LastModifiedDate = (System.DateTime)jobInfoDR[this.colJobModifiedDate];

			// The list stored in the row is assigned as it is, with no new list built here.
			if (jobInfoDR[this.colJobNextUserActions] != System.DBNull.Value)
				result.NextActionList = (List<TNextUserAction>)jobInfoDR[this.colJobNextUserActions];

			if (jobInfoDR[this.colJobParsingSchema] != System.DBNull.Value)
			{
				// A parsing schema equal to rsOracleCommon.DefaultSchema is turned into an empty
				// string in the JobInfo. Any other value is copied unchanged. The same rule
				// applies to the execution parsing schema below.
				if ((string)jobInfoDR[this.colJobParsingSchema] == rsOracleCommon.DefaultSchema)
				{
					if (result.ParsingSchema == null) result.ParsingSchema = "";
					result.ParsingSchema = String.Empty;
				}
				else
				{
					if (result.ParsingSchema == null) result.ParsingSchema = "";
					result.ParsingSchema = (String)jobInfoDR[this.colJobParsingSchema];
				}
			}

			if (jobInfoDR[this.colJobParsingSchemaExe] != System.DBNull.Value)
			{
				if ((string)jobInfoDR[this.colJobParsingSchemaExe] == rsOracleCommon.DefaultSchema)
				{
					if (result.DefaultExeParsingSchema == null) result.DefaultExeParsingSchema = "";
					result.DefaultExeParsingSchema = String.Empty;
				}
				else
				{
					if (result.DefaultExeParsingSchema == null) result.DefaultExeParsingSchema = "";
					result.DefaultExeParsingSchema = (String)jobInfoDR[this.colJobParsingSchemaExe];
				}
			}
			if (jobInfoDR[this.colJobSourceLocation] != System.DBNull.Value)
				result.SourceLocation = (String)jobInfoDR[this.colJobSourceLocation];

			if (jobInfoDR[this.colJobStatus] != System.DBNull.Value)
				result.Status = (TOptQStatus)(int)jobInfoDR[this.colJobStatus];

			if (jobInfoDR[this.colJobSubmittedBy] != System.DBNull.Value)
				result.SubmittedBy = (TBaseCommon.ProductModule)(int)jobInfoDR[this.colJobSubmittedBy];

			if (jobInfoDR[this.colJobTotalImprovement] != System.DBNull.Value)
				result.TotalImprovment = float.Parse(jobInfoDR[this.colJobTotalImprovement].ToString());

			if (jobInfoDR[this.colJobUserAction] != System.DBNull.Value)
				result.UserAction = (TUserAction)(int)jobInfoDR[this.colJobUserAction];

			if (jobInfoDR[this.colJobUserHint] != System.DBNull.Value)
				result.ActionComment = (TUserActionHint)(int)jobInfoDR[this.colJobUserHint];

			if (jobInfoDR[this.colJobErrorMsg] != System.DBNull.Value)
				result.ErrorMsg = (String)jobInfoDR[this.colJobErrorMsg];

			if (jobInfoDR[this.colJobComment] != System.DBNull.Value)
				result.UserComment = (String)jobInfoDR[this.colJobComment];

			if (jobInfoDR[this.colJobQAITID] != System.DBNull.Value)
				result.QAITKey = (String)jobInfoDR[this.colJobQAITID];

			// The count columns are unboxed directly to int, so they must hold Int32 values, not
			// other integer types.
			if (jobInfoDR[this.colProblematicSQL] != System.DBNull.Value)
				result.ProblematicSQL = (int)jobInfoDR[this.colProblematicSQL];

			if (jobInfoDR[this.colComplexSQL] != System.DBNull.Value)
				result.ComplexSQL = (int)jobInfoDR[this.colComplexSQL];

			if (jobInfoDR[this.colSimpleSQL] != System.DBNull.Value)
				result.SimpleSQL = (int)jobInfoDR[this.colSimpleSQL];

			if (jobInfoDR[this.colInvalidSQL] != System.DBNull.Value)
				result.InvalidSQL = (int)jobInfoDR[this.colInvalidSQL];

			if (jobInfoDR[this.colProblematicSQLWithImprovement] != System.DBNull.Value)
				result.ProblematicSQLWithImprovement = (int)jobInfoDR[this.colProblematicSQLWithImprovement];

			if (jobInfoDR[this.colProblematicSQLWithNoImprovement] != System.DBNull.Value)
				result.ProblematicSQLWithNoImprovement = (int)jobInfoDR[this.colProblematicSQLWithNoImprovement];

			if (jobInfoDR[this.colComplexSQLWithImprovement] != System.DBNull.Value)
				result.ComplexSQLWithImprovement = (int)jobInfoDR[this.colComplexSQLWithImprovement];

			if (jobInfoDR[this.colComplexSQLWithNoImprovement] != System.DBNull.Value)
				result.ComplexSQLWithNoImprovement = (int)jobInfoDR[this.colComplexSQLWithNoImprovement];

			if (jobInfoDR[this.colSimpleSQLWithImprovement] != System.DBNull.Value)
				result.SimpleSQLWithImprovement = (int)jobInfoDR[this.colSimpleSQLWithImprovement];

			if (jobInfoDR[this.colSimpleSQLWithNoImprovement] != System.DBNull.Value)
				result.SimpleSQLWithNoImprovement = (int)jobInfoDR[this.colSimpleSQLWithNoImprovement];

			// The elapsed and response time columns must hold TimeSpan values for these casts to
			// succeed.
			if (jobInfoDR[this.colTotalElaspedTimeOrgSQL] != System.DBNull.Value)
				result.TotalElaspedTimeOrgSQL = (TimeSpan)jobInfoDR[this.colTotalElaspedTimeOrgSQL];

			if (jobInfoDR[this.colTotalElaspedTimeBestAltSQL] != System.DBNull.Value)
				result.TotalElaspedTimeBestAltSQL = (TimeSpan)jobInfoDR[this.colTotalElaspedTimeBestAltSQL];

			if (jobInfoDR[this.colTotalResponseTimeOrgSQL] != System.DBNull.Value)
				result.TotalResponseTimeOrgSQL = (TimeSpan)jobInfoDR[this.colTotalResponseTimeOrgSQL];

			if (jobInfoDR[this.colTotalResponseTimeBestAltSQL] != System.DBNull.Value)
				result.TotalResponseTimeBestAltSQL = (TimeSpan)jobInfoDR[this.colTotalResponseTimeBestAltSQL];

			if (jobInfoDR[this.colTotalCostOrgSQL] != System.DBNull.Value)
				result.TotalCostOrgSQL = float.Parse(jobInfoDR[this.colTotalCostOrgSQL].ToString());

			if (jobInfoDR[this.colTotalCostBestAltSQL] != System.DBNull.Value)
				result.TotalCostBestAltSQL = float.Parse(jobInfoDR[this.colTotalCostBestAltSQL].ToString());

			return result;
		}

		/// <summary>
		/// Same mapping as GetJobInfoFromID, but the row comes from a grid view row handle instead
		/// of the key lookup. GetDataRow gives null for handles that don't map to a data row, such
		/// as group rows, and that case returns null here.
		/// </summary>
		private JobInfo GetJobInfoFromRowHandle(System.Int32 aJobRowHandle)
		{
			//Check if DataRow exist
			System.Data.DataRow jobInfoDR = this.grdViewJobList.GetDataRow(aJobRowHandle);

			if (jobInfoDR == null || jobInfoDR.RowState == System.Data.DataRowState.Deleted || jobInfoDR.RowState == System.Data.DataRowState.Detached)
			{
				return null;
			}

			JobInfo result = new JobInfo();

			if (jobInfoDR[this.colJobID] != System.DBNull.Value)
				result.JobID = (string)jobInfoDR[this.colJobID];

			if (jobInfoDR[this.colJobType] != System.DBNull.Value)
				result.ScanObjectType = (TScanObjectType)jobInfoDR[this.colJobType];

			if (jobInfoDR[this.colObjectName] != System.DBNull.Value)
				result.ScanObjectName = (String)jobInfoDR[this.colObjectName];

			if (jobInfoDR[this.colObjectOwner] != System.DBNull.Value)
				result.ScanSchemaPath = (String)jobInfoDR[this.colObjectOwner];

			if (jobInfoDR[this.colJobConnection] != System.DBNull.Value)
				result.ConnectionProfile = (String)jobInfoDR[this.colJobConnection];

			if (jobInfoDR[this.colJobConnectionExe] != System.DBNull.Value)
				result.ExeConnectionProfile = (String)jobInfoDR[this.colJobConnectionExe];

			if (jobInfoDR[this.colJobConnectionForPA] != System.DBNull.Value)
				result.ConnectionProfileForPA = (String)jobInfoDR[this.colJobConnectionForPA];

			if (jobInfoDR[this.colJobModifiedDate] != System.DBNull.Value)
				result.LastModifiedDate = (System.DateTime)jobInfoDR[this.colJobModifiedDate];

			if (jobInfoDR[this.colJobNextUserActions] != System.DBNull.Value)
				result.NextActionList = (List<TNextUserAction>)jobInfoDR[this.colJobNextUserActions];

			if (jobInfoDR[this.colJobParsingSchema] != System.DBNull.Value)
			{
				if ((string)jobInfoDR[this.colJobParsingSchema] == rsOracleCommon.DefaultSchema)
				{
					if (result.ParsingSchema == null) result.ParsingSchema = "";
					result.ParsingSchema = String.Empty;
				}
				else
				{
					if (result.ParsingSchema == null) result.ParsingSchema = "";
					result.ParsingSchema = (String)jobInfoDR[this.colJobParsingSchema];
				}
			}

			if (jobInfoDR[this.colJobParsingSchemaExe] != System.DBNull.Value)
			{
				if ((string)jobInfoDR[this.colJobParsingSchemaExe] == rsOracleCommon.DefaultSchema)
				{
					if (result.DefaultExeParsingSchema == null) result.DefaultExeParsingSchema = "";
					result.DefaultExeParsingSchema = String.Empty;
				}
				else
				{
					if (result.DefaultExeParsingSchema == null) result.DefaultExeParsingSchema = "";
					result.DefaultExeParsingSchema = (String)jobInfoDR[this.colJobParsingSchemaExe];
				}
			}

			if (jobInfoDR[this.colJobSourceLocation] != System.DBNull.Value)
				result.SourceLocation = (String)jobInfoDR[this.colJobSourceLocation];

			if (jobInfoDR[this.colJobStatus] != System.DBNull.Value)
				result.Status = (TOptQStatus)(int)jobInfoDR[this.colJobStatus];

			if (jobInfoDR[this.colJobSubmittedBy] != System.DBNull.Value)
				result.SubmittedBy = (TBaseCommon.ProductModule)(int)jobInfoDR[this.colJobSubmittedBy];

			if (jobInfoDR[this.colJobTotalImprovement] != System.DBNull.Value)
				result.TotalImprovment = float.Parse(jobInfoDR[this.colJobTotalImprovement].ToString());

			if (jobInfoDR[this.colJobUserAction] != System.DBNull.Value)
				result.UserAction = (TUserAction)(int)jobInfoDR[this.colJobUserAction];

			if (jobInfoDR[this.colJobUserHint] != System.DBNull.Value)
				result.ActionComment = (TUserActionHint)(int)jobInfoDR[this.colJobUserHint];

			if (jobInfoDR[this.colJobErrorMsg] != System.DBNull.Value)
				result.ErrorMsg = (String)jobInfoDR[this.colJobErrorMsg];

			if (jobInfoDR[this.colJobComment] != System.DBNull.Value)
				result.UserComment = (String)jobInfoDR[this.colJobComment];

			if (jobInfoDR[this.colJobQAITID] != System.DBNull.Value)
				result.QAITKey = (String)jobInfoDR[this.colJobQAITID];

			if (jobInfoDR[this.colProblematicSQL] != System.DBNull.Value)
				result.ProblematicSQL = (int)jobInfoDR[this.colProblematicSQL];

			if (jobInfoDR[this.colComplexSQL] != System.DBNull.Value)
				result.ComplexSQL = (int)jobInfoDR[this.colComplexSQL];

			if (jobInfoDR[this.colSimpleSQL] != System.DBNull.Value)
				result.SimpleSQL = (int)jobInfoDR[this.colSimpleSQL];

			if (jobInfoDR[this.colInvalidSQL] != System.DBNull.Value)
				result.InvalidSQL = (int)jobInfoDR[this.colInvalidSQL];

			if (jobInfoDR[this.colProblematicSQLWithImprovement] != System.DBNull.Value)
				result.ProblematicSQLWithImprovement = (int)jobInfoDR[this.colProblematicSQLWithImprovement];

			if (jobInfoDR[this.colProblematicSQLWithNoImprovement] != System.DBNull.Value)
				result.ProblematicSQLWithNoImprovement = (int)jobInfoDR[this.colProblematicSQLWithNoImprovement];

			if (jobInfoDR[this.colComplexSQLWithImprovement] != System.DBNull.Value)
				result.ComplexSQLWithImprovement = (int)jobInfoDR[this.colComplexSQLWithImprovement];

			if (jobInfoDR[this.colComplexSQLWithNoImprovement] != System.DBNull.Value)
				result.ComplexSQLWithNoImprovement = (int)jobInfoDR[this.colComplexSQLWithNoImprovement];

			if (jobInfoDR[this.colSimpleSQLWithImprovement] != System.DBNull.Value)
				result.SimpleSQLWithImprovement = (int)jobInfoDR[this.colSimpleSQLWithImprovement];

			if (jobInfoDR[this.colSimpleSQLWithNoImprovement] != System.DBNull.Value)
				result.SimpleSQLWithNoImprovement = (int)jobInfoDR[this.colSimpleSQLWithNoImprovement];

			if (jobInfoDR[this.colTotalElaspedTimeOrgSQL] != System.DBNull.Value)
				result.TotalElaspedTimeOrgSQL = (TimeSpan)jobInfoDR[this.colTotalElaspedTimeOrgSQL];

			if (jobInfoDR[this.colTotalElaspedTimeBestAltSQL] != System.DBNull.Value)
				result.TotalElaspedTimeBestAltSQL = (TimeSpan)jobInfoDR[this.colTotalElaspedTimeBestAltSQL];

			if (jobInfoDR[this.colTotalResponseTimeOrgSQL] != System.DBNull.Value)
				result.TotalResponseTimeOrgSQL = (TimeSpan)jobInfoDR[this.colTotalResponseTimeOrgSQL];

			if (jobInfoDR[this.colTotalResponseTimeBestAltSQL] != System.DBNull.Value)
				result.TotalResponseTimeBestAltSQL = (TimeSpan)jobInfoDR[this.colTotalResponseTimeBestAltSQL];

			if (jobInfoDR[this.colTotalCostOrgSQL] != System.DBNull.Value)
				result.TotalCostOrgSQL = float.Parse(jobInfoDR[this.colTotalCostOrgSQL].ToString());

			if (jobInfoDR[this.colTotalCostBestAltSQL] != System.DBNull.Value)
				result.TotalCostBestAltSQL = float.Parse(jobInfoDR[this.colTotalCostBestAltSQL].ToString());

			return result;
		}

		#region ucQueueMidUI helper functions on updating UI

		/// <summary>
		/// Starts the working timer and shows the processing bar. DeactivateWorkingBar undoes both
		/// and resets the progress value to 0.
		/// </summary>
		private void ActivateWorkingBar()
		{
			timerWorking.Enabled = true;
			barProcessing.Visible = true;
		}

		private void DeactivateWorkingBar()
		{
			barProcessing.Visible = false;
			prbWorking.EditValue = 0;
			timerWorking.Enabled = false;
		}

		//Dispatcher - call back from controller
		private object Return_JobAdded(QueueGroup aQueueGroup)
		{
			TLogMessage.SendLog(LogCategory.FreeTrial, "Do Return_JobAdded");

            string currGroupID = "";
            TLogMessage.SendLog(LogCategory.FreeTrial, "LOCK - Return_JobAdded");
            // With no group selected, the callback returns at once. Nothing is recorded in the
            // concurrency table and the UI is not re-enabled.
            if (CurrGroupID == null) { return null; }
                // The group id is copied under a lock, and the comparison further down uses this
                // local copy instead of reading the property a second time.
                lock (CurrGroupID)
			{
				currGroupID = CurrGroupID;
			}
            TLogMessage.SendLog(LogCategory.FreeTrial, "***UNLOCK - Return_JobAdded");

            //Update concurrent table, used for checking hanging
            if ((aQueueGroup != null) && (null != aQueueGroup.GroupID) && (aQueueGroup.GroupID != string.Empty) && (0 < aQueueGroup.GroupJobs.AllJobInfos.Count))
			{
				// Only jobs whose status has moved past NotStartedYet and Default are recorded.
				// Each key list holds the group id followed by the job id.
				for (int i = 0; i < aQueueGroup.GroupJobs.AllJobInfos.Count; i++)
				{
					if ((aQueueGroup.GroupJobs.AllJobInfos[i].Status != TOptQStatus.NotStartedYet) && (aQueueGroup.GroupJobs.AllJobInfos[i].Status != TOptQStatus.Default))
					{
						List<string> lsInfo = new List<string>();
						lsInfo.Add(aQueueGroup.GroupID);
						lsInfo.Add(aQueueGroup.GroupJobs.AllJobInfos[i].JobID);
						UpdateConcurrentTableStatus(lsInfo, aQueueGroup.GroupJobs.AllJobInfos[i].Status);
					}
				}
			}

			//Add Job to system (datatable) - the control that display the grid
			if ((null != aQueueGroup) && (null != aQueueGroup.GroupID) && (null != currGroupID) && (aQueueGroup.GroupID == currGroupID) && (0 < aQueueGroup.GroupJobs.AllJobInfos.Count))
		    {
				// Rows are added only when the callback's group is the group currently shown;
				// reports for other groups update only the concurrency table. The counter goes up
				// once for each add.
				NumCallsAddToDataSet++;
				// The add is called directly here, not through grdJobList.Invoke as
				// Return_AddJobFromQAIT does.
				DataSet_AddJob(aQueueGroup);
			}
    
            // The UI is re-enabled even when no rows were added.
            QueueUI_EnableUIComponent(true);
			
			return null;
		}

		//Dispatcher - call back from controller
		private object Return_JobUpdated(QueueGroup aQueueGroup)
		{
			try
			{
				TLogMessage.SendLog(LogCategory.FreeTrial, "Do Return_JobUpdated");
				//Update concurrent table, used for checking hanging
                if ((aQueueGroup != null) && (null != aQueueGroup.GroupID) && (aQueueGroup.GroupID != string.Empty) && (0 < aQueueGroup.GroupJobs.AllJobInfos.Count))
				{
					// Unlike the add path, every job's status is recorded here, including
					// NotStartedYet and Default.
					for (int i = 0; i < aQueueGroup.GroupJobs.AllJobInfos.Count; i++)
					{
						List<string> lsInfo = new List<string>();
						lsInfo.Add(aQueueGroup.GroupID);
						lsInfo.Add(aQueueGroup.GroupJobs.AllJobInfos[i].JobID);
						UpdateConcurrentTableStatus(lsInfo, aQueueGroup.GroupJobs.AllJobInfos[i].Status);
					}
				}

				// The row update runs on the grid's thread. The false argument goes to
				// DataSet_UpdateJob as its second parameter.
				grdJobList.Invoke(new delegate_ProcWithTwoArg(DataSet_UpdateJob), aQueueGroup, false);
			}
			finally
			{
				// Placed in finally, so the UI is re-enabled even when the status update or the
				// row update throws, provided the control has a handle.
				if (IsHandleCreated)
				{
					Invoke(new delegate_CheckProgressBar_WithParam(QueueUI_EnableUIComponent), new object[] { true });
				}
			}
			
			return null;
		}

		//Dispatcher - call back from controller
		private object Return_WorkFollow_JobAdded(QueueGroup aQueueGroup)
		{
			try
			{
				TLogMessage.SendLog(LogCategory.FreeTrial, "Do Return_WorkFollow_JobAdded");

				if (BaseUserControlObj.ExecuteInController != null)
				{
					try
					{
						// Renames the first job to "UserText" and forwards the whole group as a
						// Job_Add action. A null group or an empty job list throws here, and the
						// catch below shows that as an error.
						aQueueGroup.GroupJobs.AllJobInfos[0].JobName = "UserText";
						ExecuteInController_Dispatcher((object)TQueueUIActions.Job_Add, aQueueGroup);
				}
				catch (Exception ex)
				{
					// Errors are shown in a message box and not rethrown, and the outer finally
					// still re-enables the UI.
					ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
				}
			}
			}
			finally
			{
				if (IsHandleCreated)
				{
					Invoke(new delegate_CheckProgressBar_WithParam(QueueUI_EnableUIComponent), new object[] { true });
				}
			}

			return null;
		}
		#endregion


		//Dispatcher - call back from controller
		/// <summary>
		/// Callback to add a job from a group
		/// </summary>
		/// <param name="aQueueGroup">QueueGroup whose group is to be added</param>
		/// <returns></returns>
		private object Return_AddJobFromQAIT(QueueGroup aQueueGroup)
		{
			// Stays empty unless the controller's reply carries a key for the first remaining job,
			// so the caller receives an empty string on failure or when no key exists.
			string strQAITKey = String.Empty;
			try
			{
				if (aQueueGroup != null && aQueueGroup.GroupJobs.AllJobInfos.Count > 0)
				{
					if (IsHandleCreated)
					{
						// The UI is enabled before the controller call and again in finally, so it
						// ends enabled on both the success path and the error path.
						Invoke(new delegate_CheckProgressBar_WithParam(QueueUI_EnableUIComponent), new object[] {true});
					}
					TLogMessage.SendLog(LogCategory.FreeTrial, "Do Return_AddJobFromQAIT");
					if (BaseUserControlObj.ExecuteInController != null)
					{
						try
						{
							/*setting JobInfo.QAITKey = "Genkey"for JOBS from SQL editor and setting QAITKey to null for other scenarios*/
							if (aQueueGroup.getJobsList()[0].ReturnSQLSupported == true)
								aQueueGroup.GroupJobs.AllJobInfos[0].QAITKey = "GenKey";
							else
								aQueueGroup.GroupJobs.AllJobInfos[0].QAITKey = null;

							// A synchronous controller call whose reply is cast to QueueGroup.
							// Everything after this line works on the reply, not on the group that
							// was passed in.
							QueueGroup result = (QueueGroup)ExecuteInController((object)TQueueUIActions.JOb_AddFromQAIT, aQueueGroup);

							// The first entry of the reply's AllJobInfos is removed before the key
							// lookup, the concurrency update and the row add. All three therefore
							// see only the remaining entries.
							if (result.GroupJobs.AllJobInfos.Count > 0) result.GroupJobs.AllJobInfos.RemoveAt(0);
							//getting the genKey for jobs from SQL user control and passing it to the user control
							if (result.getJobsList().Count > 0 && result.getJobsList()[0].QAITKey != null)
								strQAITKey = result.getJobsList()[0].QAITKey;

							//Update concurrent table, used for checking hanging
							if ((result != null) && (null != result.GroupID) && (result.GroupID != string.Empty) && (0 < result.GroupJobs.AllJobInfos.Count))
							{
								for (int i = 0; i < result.GroupJobs.AllJobInfos.Count; i++)
								{
									if (result.GroupJobs.AllJobInfos[i].Status != TOptQStatus.NotStartedYet && result.GroupJobs.AllJobInfos[i].Status != TOptQStatus.Default)
									{
										List<string> lsInfo = new List<string>();
										lsInfo.Add(result.GroupID);
										lsInfo.Add(result.GroupJobs.AllJobInfos[i].JobID);
										UpdateConcurrentTableStatus(lsInfo, result.GroupJobs.AllJobInfos[i].Status);
									}
								}
							}
							// The add is counted and then marshalled to the grid's thread, unlike
							// the direct call in Return_JobAdded.
							NumCallsAddToDataSet++;
							grdJobList.Invoke(new delegate_ProcWithOneArg(DataSet_AddJob), result);

							// Job must be scanned before it is refreshed
							if (result.getJobsList().Count > 0 && result.getJobsList()[0].JobID != "" && result.getJobsList()[0].JobID != null && TParaQueue.Instance.ScanJob.Value)
							{
								// A scan is sent only when the first job has a non-empty id and
								// the ScanJob preference is on. If the license isn't valid, the
								// user is prompted, and FLicensePrompt is true for exactly the
								// duration of that prompt.
								if (!TConnectionManager.ValidLicense())
								{
									FLicensePrompt = true;
									TConnectionManager.PromptLicense();
									FLicensePrompt = false;
								}
								// The license is checked again after the prompt, so the scan goes
								// out only if the license is valid now. A declined prompt skips
								// the scan without reporting an error.
								if (TConnectionManager.ValidLicense())
								{
									QueueGroup EuaArgs = new QueueGroup();
									EuaArgs = result;
									// The reply group, after the first entry was removed, is
									// dispatched for buffer scanning.
									ExecuteInController_Dispatcher((object)TQueueUIActions.Job_ScanBuffer, EuaArgs);
								}
							}
						}
						catch (Exception ex)
						{
							ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
						}
					}
				}
			}
			finally
			{
				if (IsHandleCreated)
				{
					Invoke(new delegate_CheckProgressBar_WithParam(QueueUI_EnableUIComponent), new object[] { true });
				}
			}
			// Returns the key when one was found, or otherwise the empty string set at the start.
			return strQAITKey;
		}

		//Dispatcher - call back from controller (AND by local)
		private object Return_JobAddCompleted()
		{
			TLogMessage.SendLog(LogCategory.FreeTrial, "Do Return_JobAddCompleted");
			// Each completion lowers the pending add count by one. Callers must pair each add with
			// exactly one completion so the count returns to its starting value.
			AddJobCount--;
			//Refresh JOb List control so that it can re-calculate and display Job Group progress
			if (grdJobList.IsHandleCreated)
			{
				// Removes the AddingJobs progress marker for the current group on the grid's
				// thread, so the group's progress is recalculated without it.
				grdJobList.Invoke(new delegate_UpdateJobProcessing1(DataSet_RemoveGroupProgress_GroupID), CurrGroupID.ToString(), new TListOfJobProcessing(TJobProcessing.AddingJobs));
			}

			if (IsHandleCreated)
			{
				Invoke(new delegate_CheckProgressBar_WithParam(QueueUI_EnableUIComponent), new object[] { true });
				// Default sorting is applied after the UI is re-enabled, and only while the
				// control has a handle.
				Invoke(new delegate_GeneralProc(ApplyDefaultSortingOnJobList));
			}
			return null;
		}

		private void ApplyDefaultSortingOnJobList()
		{
			// A sort the user has already chosen is kept. Only an unsorted view gets the default
			// ascending sort by object name.
			if (this.grdViewJobList.SortedColumns.Count == 0)
			{
				// BeginSort and EndSort batch the change, so the view re-sorts once when EndSort
				// runs instead of on each SortInfo change.
				this.grdViewJobList.BeginSort();
				var columnSortInfo = new GridColumnSortInfo(this.grdcolObjectName, ColumnSortOrder.Ascending);
				this.grdViewJobList.SortInfo.Add(columnSortInfo);
				this.grdViewJobList.EndSort();
			}
		}

		/// <summary>
		/// The argument is typed object to fit a general delegate signature, but it must be a
		/// GridView or the cast throws. MoveFirst focuses the view's first row.
		/// </summary>
		private void GridView_SelectFirstRow(object aGridView)
		{
			((GridView)aGridView).MoveFirst();
		}

		//Data table manipulation
		private void DataSet_ClearJobs(object bObject)
		{
			// BeginLoadData suspends notifications, index maintenance and constraints while the
			// rows are cleared, and EndLoadData restores them once the table is empty.
			this.tblJobList.BeginLoadData();
			this.tblJobList.Clear();
			this.tblJobList.EndLoadData();
		}
	}
}
