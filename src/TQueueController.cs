/*
 * Turns queue and lab requests from the UI into dispatcher calls for Oracle tuning jobs and sends
 * the replies back to the UI. Two lazily created static instances exist: the main queue controller
 * and a single-lab controller that reports under QueueDispatcher2. Most request methods take a
 * QueueGroup and build three parallel inputs for ExecuteInDispatcher: connection-profile rows,
 * commands and receive-info objects. The rows usually come from the first job's connection
 * profiles. The attachtoXMLCommand overloads wrap payload XML in a Command element whose Name
 * comes from GetQueueCommandName or LabCommon.ToCommandName. ReturnGroupList maps the dispatcher's
 * message type for a group-list reply to UI actions.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;

namespace Quest.Tuning.Oracle.Queue
{
	public partial class TQueueController : TWinBaseController
	{
		/// <summary>
		/// Set by CreateDispatcher and typed as TQueueDispatcher, so this class can use it
		/// directly.
		/// </summary>
		TQueueDispatcher QueueDispatcher;
		/// <summary>
		/// Cleared by AddJobRequest before each batch of added jobs is dispatched.
		/// </summary>
		bool IsAddJobByUser_AutoScanCancel;
		/// <summary>
		/// Each constructor builds this with AddDispatcherQueue as its callback, so the map can
		/// register dispatcher queues through this controller.
		/// </summary>
		TMapLabToDispatcherQueues MapLabToDispatcherQueues;
		/// <summary>
		/// Readonly, so the list object lives as long as the controller; only its contents can
		/// change.
		/// </summary>
		readonly List<System.Tuple<object, object, string>> BatchOptDelayedAbortPauseStatusXML = new List<System.Tuple<object, object, string>>();
		/// <summary>
		/// Readonly like the list above; each entry holds four values, one of which is a
		/// TGetXMLType.
		/// </summary>
		readonly List<Tuple<object, TGetXMLType, object, object>> BatchOptOngoingAbortArguments = new List<Tuple<object, TGetXMLType, object, object>>();
		/// <summary>
		/// QueueDispatcher for the main controller; for the single-lab controller, whatever
		/// location getSingleSQLabController passes (QueueDispatcher2).
		/// </summary>
		TMessageLocation FControllerMessageLocation;
		/// <summary>
		/// Created on first call to getQueueController and reused after that.
		/// </summary>
		static TQueueController FQueueController;
		/// <summary>
		/// Created on first call to getSingleSQLabController and reused after that, separate from
		/// FQueueController.
		/// </summary>
		static TQueueController FSingleLabController;

		/// <summary>
		/// Keeps the new dispatcher in QueueDispatcher and returns that same object.
		/// </summary>
		protected override Dispatcher CreateDispatcher() { QueueDispatcher = new TQueueDispatcher(); return QueueDispatcher; }

		/// <summary>
		/// Main-controller constructor: the base gets the QueueDispatcher location, and the profile
		/// check goes through TConnectionManager.FormCheckProfile.
		/// </summary>
		private TQueueController(TExecuteInUI aExecuteInUI)
			: base(TMessageLocation.QueueDispatcher, aExecuteInUI, 6)
		{
			SetDispatcherProfileCheckDelegate(TConnectionManager.FormCheckProfile);
			MapLabToDispatcherQueues = new TMapLabToDispatcherQueues(AddDispatcherQueue);
			FControllerMessageLocation = TMessageLocation.QueueDispatcher;
		}

		/// <summary>
		/// The base location is always QueueDispatcher2; aLabMessageLocation only sets
		/// FControllerMessageLocation.
		/// </summary>
		private TQueueController(TExecuteInUI aExecuteInUI, TMessageLocation aLabMessageLocation)
			: base(TMessageLocation.QueueDispatcher2, aExecuteInUI, 6)
		{
			SetDispatcherProfileCheckDelegate(TConnectionManager.FormCheckProfile);
			MapLabToDispatcherQueues = new TMapLabToDispatcherQueues(AddDispatcherQueue);
			FControllerMessageLocation = aLabMessageLocation;
		}

		/// <summary>
		/// Only the first call's aExecuteInUI is used; later calls return the existing instance and
		/// ignore their argument.
		/// </summary>
		public static TQueueController getQueueController(TExecuteInUI aExecuteInUI)
		{
			if (FQueueController == null)
			{
				FQueueController =
					new TQueueController(aExecuteInUI);
			}
			return FQueueController;
		}

		/// <summary>
		/// Same lazy pattern as getQueueController, but it builds the QueueDispatcher2 variant in
		/// its own static field.
		/// </summary>
		public static TQueueController getSingleSQLabController(TExecuteInUI aExecuteInUI)
		{
			if (FSingleLabController == null)
			{
				FSingleLabController =
					new TQueueController(aExecuteInUI, TMessageLocation.QueueDispatcher2);
			}
			return FSingleLabController;
		}

		/// <summary>
		/// Returns the parsed TNonDispatchCOMError when loadXML accepts the XML as an error
		/// message, otherwise null; callers test for null to tell errors from data.
		/// </summary>
		Exception isErrorMessage(string aXML)
		{
			TNonDispatchCOMError lNonDispatchCOMError = new TNonDispatchCOMError();
			if (lNonDispatchCOMError.loadXML(aXML))
			{
				return lNonDispatchCOMError;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Passes an empty RequestID to the three-argument overload, so no RequestId element is
		/// added.
		/// </summary>
		string attachtoXMLCommand(object aCommand, string aXML)
		{
			return attachtoXMLCommand(aCommand, aXML, "");
		}

		/// <summary>
		/// Builds the Command element with the XML DOM. Its content appears in a fixed order:
		/// RequestId, then the OptQ job info root, then the data root. Example: RequestID "7" with
		/// both XML strings set gives &lt;Command Name=".."
		/// Type="Oracle"&gt;&lt;RequestId&gt;7&lt;/RequestId&gt;(info root)(data
		/// root)&lt;/Command&gt;.
		/// </summary>
		string attachtoXMLCommand(object aCommand, string aXML, string aOptQInfoXML, string RequestID)
		{
			// One document is reused to parse both inputs in turn; each root is captured from
			// DocumentElement right after its own load.
			SecurityXmlDocument Buffer = new SecurityXmlDocument();
			if (aOptQInfoXML != "")
			{
				Buffer.LoadXml(aOptQInfoXML);
			}
			// When aOptQInfoXML is empty nothing has been loaded, so DocumentElement is null and
			// the info node is skipped at the end.
			XmlNode OptQJobInfoNode = Buffer.DocumentElement;

			if (aXML != "")
			{
				Buffer.LoadXml(aXML);
			}
			XmlNode _XMLData = aXML != "" ? Buffer.DocumentElement : null;
			Buffer = null;
			// A fresh document holds the output; the captured roots are deep-copied into it with
			// ImportNode.
			Buffer = new SecurityXmlDocument();
			XmlElement lCommandNode = Buffer.CreateElement("Command");
			Buffer.AppendChild(lCommandNode);

			// Only lab actions set a Name attribute here; for any other command the element has
			// just Type.
			if (LabCommon.IsActually<TLabUIActions>(aCommand))
			{
				TLabUIActions action = LabCommon.GetTheCommandPartOf<TLabUIActions>(aCommand);
				lCommandNode.SetAttribute("Name", LabCommon.ToCommandName(action));
			}

			lCommandNode.SetAttribute("Type", "Oracle");
			if (!string.IsNullOrEmpty(RequestID))
			{
				var xRequestIDNode = Buffer.CreateElement("RequestId");
				xRequestIDNode.InnerText = RequestID;
				lCommandNode.AppendChild(xRequestIDNode);
			}

			if (OptQJobInfoNode != null) lCommandNode.AppendChild(Buffer.ImportNode(OptQJobInfoNode, true));
			if (_XMLData != null) lCommandNode.AppendChild(Buffer.ImportNode(_XMLData, true));
			return Buffer.OuterXml;
		}

		/// <summary>
		/// Builds the command by string concatenation, so aXML is inserted unchanged and must
		/// already be well-formed XML. Lab actions get an optional RequestId element. Queue actions
		/// take their Name from GetQueueCommandName and never include RequestId. Any other command
		/// type returns an empty string. Example: Job_Delete with aXML "&lt;X/&gt;" gives
		/// &lt;Command Name="DeleteTask" Type="Oracle"&gt;&lt;X/&gt;&lt;/Command&gt;.
		/// </summary>
		string attachtoXMLCommand(object aCommand, string aXML, string RequestID)
		{
			string result = "";
			if (LabCommon.IsActually<TLabUIActions>(aCommand))
			{
				TLabUIActions action = LabCommon.GetTheCommandPartOf<TLabUIActions>(aCommand);
				string xmlRequestIDInner = "";
				if (!string.IsNullOrEmpty(RequestID))
				{
					xmlRequestIDInner = "<RequestId>" + RequestID + "</RequestId>";
				}
				result = "<Command Name=\"" + LabCommon.ToCommandName(action) + "\" Type=\"Oracle\">" + xmlRequestIDInner + aXML + "</Command>";
			}
			else if (LabCommon.IsActually<TQueueUIActions>(aCommand)) result = "<Command Name=\"" + GetQueueCommandName(((TQueueUIActions)aCommand)) + "\" Type=\"Oracle\">" + aXML + "</Command>";

			return result;
		}

		/// <summary>
		/// Maps each queue UI action to the command name used in the dispatcher XML.
		/// JOb_AddFromQAIT and Job_Add both map to CreateTask. The inspector and scanner group/job
		/// requests take their names from TInspectorCommand and TScannerCommand constants.
		/// </summary>
		string GetQueueCommandName(TQueueUIActions _Command)
		{
			switch (_Command)
			{
				case TQueueUIActions.Job_IsEmptySQL: return "CheckScannedSQLExist";
				case TQueueUIActions.ScanSQL_IsEmptyAlt: return "CheckOptSQLExist";
				case TQueueUIActions.IsNoRunTimeInfo: return "IsTestRunDone";
				case TQueueUIActions.JOb_AddFromQAIT: return "CreateTask";
				case TQueueUIActions.Job_Add: return "CreateTask";
				case TQueueUIActions.Job_Modify: return "ModifyTask";
				case TQueueUIActions.Job_Delete: return "DeleteTask";
				case TQueueUIActions.Job_DeleteAll: return "DeleteAllTask";
				case TQueueUIActions.JobList_Request: return "GetTasks";
				case TQueueUIActions.Job_Get_Detail: return "OptQGetBufferText";
				case TQueueUIActions.ScanSQLList_Request: return "GetSQLList";
				case TQueueUIActions.ScanSQL_GetDetail: return "GetScanSQL";
				case TQueueUIActions.ScanSQL_Modify: return "ModifyScanDesc";
				case TQueueUIActions.Job_ScanBuffer: return "EditBufferScan";
				case TQueueUIActions.ScanSQL_Optimize: return "OptimizeSQL";
				case TQueueUIActions.OptSQL_Execute: return "ExecuteSQL";
				case TQueueUIActions.OptSQL_GetBestOptSQL: return "GetBestOptimizationSQL";
				case TQueueUIActions.OptSQL_SetUDOptSQL: return "SetUDBestOptSQL";
				case TQueueUIActions.OptSQL_SetBestOptSQL: return "SetBestOptSQL";
				case TQueueUIActions.OptSql_ChangeBestOptSQL: return "ChangeBestOptSQL";
				case TQueueUIActions.GetBindVars: return "GetBindVars";
				case TQueueUIActions.ScanSQL_InputBindVars: return "UpdateBindVars";
				case TQueueUIActions.ScanSQL_InputBindVarsExe: return "UpdateBindVarsExe";
				case TQueueUIActions.ScanSQL_InputBindVarsPreExe: return "UpdateBindVarsPreExe";
				case TQueueUIActions.Job_DoReturnScriptRequest: return "ReturnScriptRequest";
				case TQueueUIActions.ScanSQL_Refresh: return "RefreshSQLList";
				case TQueueUIActions.InspectorGroups_Request: return TInspectorCommand.GetGroups;
				case TQueueUIActions.InspectorJobs_Request: return TInspectorCommand.GetGroupJobs;
				case TQueueUIActions.Job_UpdateStatus: return "SetTaskStatus";
				case TQueueUIActions.ScanSQL_UpdateStatus: return "SetScanStatus";
				case TQueueUIActions.ScannerGroups_Request: return TScannerCommand.GetGroups;
				case TQueueUIActions.ScannerJobs_Request: return TScannerCommand.GetGroupJobs;
				case TQueueUIActions.OptSqL_ExecuteFromOptCompleted: return "ExecuteSQLFromOpt";
				case TQueueUIActions.ScanSQL_OptimizeFromScanCompleted: return "OptimizeFromScan";
				case TQueueUIActions.UpdateSQLLevelSchema: return "OptQUpdateSQLLevelSchema";
				case TQueueUIActions.Job_SendToUIAorAIM: return "OptQWFSendToGI";
				case TQueueUIActions.ScanningResume: return "ScanningResume";
				case TQueueUIActions.OptimizeResume: return "OptimizeResume";
				case TQueueUIActions.ExecuteResume: return "ExecuteResume";
				case TQueueUIActions.ScanToOptResume: return "ScanToOptResume";
				case TQueueUIActions.OptToExecResume: return "OptToExecResume";
				case TQueueUIActions.LoadResumeInfo: return "GetResumeInfo";
				case TQueueUIActions.IsPauseAlready: return "IsPauseAlready";
				case TQueueUIActions.GenerateQueueJobReport_Request: return "GenerateQueueJobReport";
				case TQueueUIActions.GenerateQueueSummaryReport_Request: return "GenerateQueueSummaryReport";
				case TQueueUIActions.UpdatePreConfirmFlag: return "OptQUpdatePreConfirmFlag";
				case TQueueUIActions.Job_DoSendReturnScript: return "DoSendReturnScript";
				case TQueueUIActions.RequestBMFVersion: return "RequestBMFVersion";
				case TQueueUIActions.SendJobToBMF: return "SendJobToBMF";
				case TQueueUIActions.GetAllPausedConnection: return "GetAllPausedConnection";
				// -- Group Actions--
				case TQueueUIActions.Queue_GetQueueGroups: return "GetSections";
				case TQueueUIActions.Queue_AddGroup: return "CreateSection";
				case TQueueUIActions.Queue_GetQueueGroupDetailList: return "GetSectionDetail";
				case TQueueUIActions.Queue_DeleteGroup: return "DeleteSection";
				case TQueueUIActions.Queue_ModifyGroup: return "ModifySection";
				// --Get Job List Header--
				case TQueueUIActions.Queue_GetJobListHeader: return "GetTasksHeader";
				case TQueueUIActions.CaptureBindVars: return "CaptureBindVars";
			}
			// Any action not listed yields an empty Name attribute in attachtoXMLCommand.
			return "";
		}

		/// <summary>
		/// Sends one dispatcher request per job: one profile row and one copy of the command for
		/// each job. A group with no jobs sends nothing.
		/// </summary>
		void AddJobRequest(object aCommand, QueueGroup aGroup)
		{
			if (aGroup.GroupJobs.AllJobInfos.Count > 0)
			{
				{
					string[][] lConnectionProfiles = ListOfJobInfo.ConnectionProfileToArray(aGroup.GroupJobs.AllJobInfos);
					object[] lCommands = ListOfJobInfo.UIActionsToArray(aCommand, aGroup.GroupJobs.AllJobInfos.Count);
					object[] lReceiveInfo = aGroup.ToJobInfoArray();
					// Cleared before dispatch so the flag does not carry over from an earlier add.
					IsAddJobByUser_AutoScanCancel = false;
					ExecuteInDispatcher(lConnectionProfiles, lCommands, lReceiveInfo, false);
				}
			}
		}

		/// <summary>
		/// Group-level request with no job connection, so it passes a single empty profile, the
		/// command and the group itself; most of the request methods below follow this same shape.
		/// </summary>
		void getJobListRequest(object aCommand, QueueGroup aGroup)
		{
			ExecuteInDispatcher(new string[] { "" }, new object[] { aCommand }, new object[] { aGroup }, true);
		}

		void GetJobListHeaderRequest(object aCommand, QueueGroup aGroup)
		{
			ExecuteInDispatcher(new string[] { "" }, new object[] { aCommand }, new object[] { aGroup }, true);
		}

		void getGroupListRequest(object aCommand, QueueGroups aGroup)
		{
			ExecuteInDispatcher(new string[] { "" }, new object[] { aCommand }, new object[] { aGroup }, true);
		}

		void getGroupDetailListRequest(object aCommand, QueueGroups aGroup)
		{
			ExecuteInDispatcher(new string[] { "" }, new object[] { aCommand }, new object[] { aGroup }, true);
		}

		void DeteteGroupFromRequest(object aCommand, QueueGroups aGroup)
		{
			ExecuteInDispatcher(new string[] { "" }, new object[] { aCommand }, new object[] { aGroup }, true);
		}

		/// <summary>
		/// Same per-job arrays as AddJobRequest, sent through the longer ExecuteInDispatcher
		/// overload with the extra true and 10 arguments; it leaves IsAddJobByUser_AutoScanCancel
		/// unchanged.
		/// </summary>
		void ScanBuffer(object aCommand, QueueGroup aGroup)
		{
			if (aGroup.GroupJobs.AllJobInfos.Count > 0)
			{
				string[][] lConnectionProfiles = ListOfJobInfo.ConnectionProfileToArray(aGroup.GroupJobs.AllJobInfos);
				object[] lCommands = ListOfJobInfo.UIActionsToArray(aCommand, aGroup.GroupJobs.AllJobInfos.Count);
				object[] lReceiveInfo = aGroup.ToJobInfoArray();
				ExecuteInDispatcher(lConnectionProfiles, lCommands, lReceiveInfo, false, true, 10);
			}
		}

		/// <summary>
		/// Uses a single empty profile but one command per job, so the profile array has one entry
		/// while the command and receive arrays have one per job.
		/// </summary>
		void GenerateQueueJobReport(object aCommand, QueueGroup aGroup)
		{
			if (aGroup.GroupJobs.AllJobInfos.Count > 0)
			{
				string[] lConnectionProfiles = new string[] { "" };
				object[] lCommands = ListOfJobInfo.UIActionsToArray(aCommand, aGroup.GroupJobs.AllJobInfos.Count);
				object[] lReceiveInfo = aGroup.ToJobInfoArray();
				ExecuteInDispatcher(lConnectionProfiles, lCommands, lReceiveInfo, true);
			}
		}

		void GenerateQueueSummaryReport(object aCommand, QueueGroup aGroup)
		{
			if (aGroup.GroupJobs.AllJobInfos.Count > 0)
			{
				string[] lConnectionProfiles = new string[] { "" };
				object[] lCommands = ListOfJobInfo.UIActionsToArray(aCommand, aGroup.GroupJobs.AllJobInfos.Count);
				object[] lReceiveInfo = aGroup.ToJobInfoArray();
				ExecuteInDispatcher(lConnectionProfiles, lCommands, lReceiveInfo, true);
			}
		}

		void getScanSQLListRequest(object aCommand, QueueGroup aGroup)
		{
			ExecuteInDispatcher(new string[] { "" }, new object[] { aCommand }, new object[] { aGroup }, true);
		}

		/// <summary>
		/// Uses only the first job. If it has no optimize profile, its ConnectionProfile is copied
		/// into OptConnectionProfile on the caller's object. The row is (optimize, execute), with
		/// the PA profile as a third entry only for a PARepository scan that has one. Example: a
		/// PARepository scan with a PA profile gives a three-entry row; any other scan type gives
		/// two.
		/// </summary>
		void OptimizeSQL(object aCommand, QueueGroup aGroup)
		{
      if (aGroup.GroupJobs.AllJobInfos.Count > 0)
      {
        if (aGroup.GroupJobs.AllJobInfos[0].OptConnectionProfile == null || aGroup.GroupJobs.AllJobInfos[0].OptConnectionProfile == string.Empty)
        {
          aGroup.GroupJobs.AllJobInfos[0].OptConnectionProfile = aGroup.GroupJobs.AllJobInfos[0].ConnectionProfile;
        }
				string[][] lProfile;
				if (aGroup.GroupJobs.AllJobInfos[0].ScanObjectType != TScanObjectType.PARepository || aGroup.GroupJobs.AllJobInfos[0].ConnectionProfileForPA == null)
				{
					lProfile = new string[1][];
					lProfile[0] = new string[2];
					lProfile[0][0] = aGroup.GroupJobs.AllJobInfos[0].OptConnectionProfile;
					lProfile[0][1] = aGroup.GroupJobs.AllJobInfos[0].ExeConnectionProfile;
				}
				else
				{
					lProfile = new string[1][];
					lProfile[0] = new string[3];
					lProfile[0][0] = aGroup.GroupJobs.AllJobInfos[0].OptConnectionProfile;
					lProfile[0][1] = aGroup.GroupJobs.AllJobInfos[0].ExeConnectionProfile;
					lProfile[0][2] = aGroup.GroupJobs.AllJobInfos[0].ConnectionProfileForPA;
				}
				ExecuteInDispatcher(lProfile, new object[] { aCommand }, new object[] { aGroup }, false);
      }
    }

		/// <summary>
		/// Builds the same profile row as OptimizeSQL, including the fallback written back into the
		/// first job, and sends it with the given command.
		/// </summary>
		void OptimizeSQLFromScan(object aCommand, QueueGroup aGroup)
		{
      if (aGroup.GroupJobs.AllJobInfos.Count > 0)
      {
        if (aGroup.GroupJobs.AllJobInfos[0].OptConnectionProfile == null || aGroup.GroupJobs.AllJobInfos[0].OptConnectionProfile == string.Empty)
        {
          aGroup.GroupJobs.AllJobInfos[0].OptConnectionProfile = aGroup.GroupJobs.AllJobInfos[0].ConnectionProfile;
        }

				string[][] lProfile;
				if (aGroup.GroupJobs.AllJobInfos[0].ScanObjectType != TScanObjectType.PARepository || aGroup.GroupJobs.AllJobInfos[0].ConnectionProfileForPA == null)
				{
					lProfile = new string[1][];
					lProfile[0] = new string[2];
					lProfile[0][0] = aGroup.GroupJobs.AllJobInfos[0].OptConnectionProfile;
					lProfile[0][1] = aGroup.GroupJobs.AllJobInfos[0].ExeConnectionProfile;
				}
				else
				{
					lProfile = new string[1][];
					lProfile[0] = new string[3];
					lProfile[0][0] = aGroup.GroupJobs.AllJobInfos[0].OptConnectionProfile;
					lProfile[0][1] = aGroup.GroupJobs.AllJobInfos[0].ExeConnectionProfile;
					lProfile[0][2] = aGroup.GroupJobs.AllJobInfos[0].ConnectionProfileForPA;
				}
				ExecuteInDispatcher(lProfile, new object[] { aCommand }, new object[] { aGroup }, false);
			}
		}

		/// <summary>
		/// Only the first job's execute profile is sent, as a one-entry row.
		/// </summary>
		void ExecuteSQL(object aCommand, QueueGroup aGroup)
		{
			if (aGroup.GroupJobs.AllJobInfos.Count > 0)
				ExecuteInDispatcher(new string[][] { new string[] { aGroup.GroupJobs.AllJobInfos[0].ExeConnectionProfile } }, new object[] { aCommand }, new object[] { aGroup }, false);
		}

		/// <summary>
		/// Same request shape as ExecuteSQL for the command that runs SQL from a completed
		/// optimization.
		/// </summary>
		void ExecuteSQLFrmOpt(object aCommand, QueueGroup aGroup)
		{
			if (aGroup.GroupJobs.AllJobInfos.Count > 0)
				ExecuteInDispatcher(new string[][] { new string[] { aGroup.GroupJobs.AllJobInfos[0].ExeConnectionProfile } }, new object[] { aCommand }, new object[] { aGroup }, false);
		}

		/// <summary>
		/// Sends whichever of the first job's scan and execute profiles are set. Both set gives a
		/// two-entry row; one set gives a flat one-element array through the other overload. If
		/// both are null, nothing is dispatched.
		/// </summary>
		void UpdateScanSQLSchema(object aCommand, QueueGroup aGroup)
		{
			if (aGroup.GroupJobs.AllJobInfos.Count > 0)
			{
				if (aGroup.GroupJobs.AllJobInfos[0].ConnectionProfile != null && aGroup.GroupJobs.AllJobInfos[0].ExeConnectionProfile != null)
				{
					ExecuteInDispatcher(new string[][] { new string[] { aGroup.GroupJobs.AllJobInfos[0].ConnectionProfile, aGroup.GroupJobs.AllJobInfos[0].ExeConnectionProfile } }, new object[] { aCommand }, new object[] { aGroup }, true);
				}
				else if (aGroup.GroupJobs.AllJobInfos[0].ConnectionProfile != null)
				{
					ExecuteInDispatcher(new string[] { aGroup.GroupJobs.AllJobInfos[0].ConnectionProfile }, new object[] { aCommand }, new object[] { aGroup }, true);
				}
				else if (aGroup.GroupJobs.AllJobInfos[0].ExeConnectionProfile != null)
				{
					ExecuteInDispatcher(new string[] { aGroup.GroupJobs.AllJobInfos[0].ExeConnectionProfile }, new object[] { aCommand }, new object[] { aGroup }, true);
				}
			}
		}

		/// <summary>
		/// Same profile row and fallback as OptimizeSQL, used to resume a paused scan.
		/// </summary>
		void ResumeScanning(object aCommand, QueueGroup aGroup)
		{
      if (aGroup.GroupJobs.AllJobInfos.Count > 0)
      {
        if (aGroup.GroupJobs.AllJobInfos[0].OptConnectionProfile == null || aGroup.GroupJobs.AllJobInfos[0].OptConnectionProfile == string.Empty)
        {
          aGroup.GroupJobs.AllJobInfos[0].OptConnectionProfile = aGroup.GroupJobs.AllJobInfos[0].ConnectionProfile;
        }
				string[][] lProfile;
				if (aGroup.GroupJobs.AllJobInfos[0].ScanObjectType != TScanObjectType.PARepository || aGroup.GroupJobs.AllJobInfos[0].ConnectionProfileForPA == null)
				{
					lProfile = new string[1][];
					lProfile[0] = new string[2];
					lProfile[0][0] = aGroup.GroupJobs.AllJobInfos[0].OptConnectionProfile;
					lProfile[0][1] = aGroup.GroupJobs.AllJobInfos[0].ExeConnectionProfile;
				}
				else
				{
					lProfile = new string[1][];
					lProfile[0] = new string[3];
					lProfile[0][0] = aGroup.GroupJobs.AllJobInfos[0].OptConnectionProfile;
					lProfile[0][1] = aGroup.GroupJobs.AllJobInfos[0].ExeConnectionProfile;
					lProfile[0][2] = aGroup.GroupJobs.AllJobInfos[0].ConnectionProfileForPA;
				}
				ExecuteInDispatcher(lProfile, new object[] { aCommand }, new object[] { aGroup }, false);
			}
		}

		/// <summary>
		/// Like OptimizeSQL but always a two-entry (optimize, execute) row; the PA profile is never
		/// added.
		/// </summary>
		void ResumeOptimizing(object aCommand, QueueGroup aGroup)
		{
			if (aGroup.GroupJobs.AllJobInfos.Count > 0)
			{
				if ( aGroup.GroupJobs.AllJobInfos[0].OptConnectionProfile == null || aGroup.GroupJobs.AllJobInfos[0].OptConnectionProfile == string.Empty )
				{
					aGroup.GroupJobs.AllJobInfos[0].OptConnectionProfile = aGroup.GroupJobs.AllJobInfos[0].ConnectionProfile;
				}
				ExecuteInDispatcher(new string[][] { new string[] { aGroup.GroupJobs.AllJobInfos[0].OptConnectionProfile, aGroup.GroupJobs.AllJobInfos[0].ExeConnectionProfile } }, new object[] { aCommand }, new object[] { aGroup }, false);
			}
		}

		/// <summary>
		/// Resuming execution needs only the first job's execute profile.
		/// </summary>
		void ResumeExecuting(object aCommand, QueueGroup aGroup)
		{
			if (aGroup.GroupJobs.AllJobInfos.Count > 0)
			{
				ExecuteInDispatcher(new string[][] { new string[] { aGroup.GroupJobs.AllJobInfos[0].ExeConnectionProfile } }, new object[] { aCommand }, new object[] { aGroup }, false);
			}
		}

		void ResumeOptToExecuting(object aCommand, QueueGroup aGroup)
		{
			if (aGroup.GroupJobs.AllJobInfos.Count > 0)
			{
				ExecuteInDispatcher(new string[][] { new string[] { aGroup.GroupJobs.AllJobInfos[0].ExeConnectionProfile } }, new object[] { aCommand }, new object[] { aGroup }, false);
			}
		}

		/// <summary>
		/// Same two-entry row and optimize-profile fallback as ResumeOptimizing.
		/// </summary>
		void ResumeScnToOptimizing(object aCommand, QueueGroup aGroup)
		{
			if (aGroup.GroupJobs.AllJobInfos.Count > 0)
			{
				if (aGroup.GroupJobs.AllJobInfos[0].OptConnectionProfile == null || aGroup.GroupJobs.AllJobInfos[0].OptConnectionProfile == string.Empty)
				{
					aGroup.GroupJobs.AllJobInfos[0].OptConnectionProfile = aGroup.GroupJobs.AllJobInfos[0].ConnectionProfile;
				}
				ExecuteInDispatcher(new string[][] { new string[] { aGroup.GroupJobs.AllJobInfos[0].OptConnectionProfile, aGroup.GroupJobs.AllJobInfos[0].ExeConnectionProfile } }, new object[] { aCommand }, new object[] { aGroup }, false);
			}
		}

		void SendToUIAorAIM(object aCommand, QueueGroup aGroup)
		{
			ExecuteInDispatcher(new string[] { "" }, new object[] { aCommand }, new object[] { aGroup }, true);
		}

		void DeleteJobFromRequest(object aCommand, QueueGroup aGroup)
		{
			ExecuteInDispatcher(new string[] { "" }, new object[] { aCommand }, new object[] { aGroup }, true);
		}

		void DeleteAllJobsFromRequest(object aCommand, QueueGroup aGroup)
		{
			ExecuteInDispatcher(new string[] { "" }, new object[] { aCommand }, new object[] { aGroup }, true);
		}

		/// <summary>
		/// Chooses the multiple-item abort when more than one scenario, or more than one ID in the
		/// custom test run's arguments, is involved. Example: two scenarios go to
		/// AbortAndReturnMultiple; a null scenario list with one custom-run ID goes to
		/// AbortAndReturn.
		/// </summary>
		void LabUserRequestAbort(object aCommand, TuningSession aGroup)
		{
			if ( (aGroup.ScenarioList != null && aGroup.ScenarioList.Count > 1) || (aGroup.CustomTestRun != null && aGroup.CustomTestRun.CommandArguments != null && aGroup.CustomTestRun.CommandArguments.IDList.Count > 1))
			{
				AbortAndReturnMultiple(aCommand, aGroup);
			}
			else
			{
				AbortAndReturn(aCommand, aGroup);
			}
		}

		void UserRequestAbort(object aCommand, QueueGroup aGroup)
		{ AbortAndReturn(aCommand, aGroup); }

		void UserRequestPause(object aCommand, QueueGroup aGroup)
		{ PauseAndReturn(aCommand, aGroup); }

		void ReturnScriptRequest(object aCommand, QueueGroup aGroup)
		{
			ExecuteInDispatcher(new string[] { "" }, new object[] { aCommand }, new object[] { aGroup }, true);
		}

		void SendJobToBMF(object aCommand, QueueGroup aGroup)
		{
			ExecuteInDispatcher(new string[] { "" }, new object[] { aCommand }, new object[] { aGroup }, true);
		}

		/// <summary>
		/// Same single-request shape as the group requests above, but passes false as the last
		/// argument.
		/// </summary>
		void QueueCaptureBindVars(object aCommand, QueueGroup aGroup)
		{
			ExecuteInDispatcher(new string[] { "" }, new object[] { aCommand }, new object[] { aGroup }, false);
		}

		/// <summary>
		/// Builds the lab import request from the first job and its first scanned SQL, so the job
		/// needs at least one scanned SQL. The execute profile is preferred unless it is null or
		/// whitespace, in which case the job's ConnectionProfile is used. The request goes to the
		/// QueueDispatcher2 controller through ExecuteInControllerImmediately rather than through
		/// this dispatcher.
		/// </summary>
		void SendOptQJobToLab(object aCommand, QueueGroup aGroup)
		{
			if (aGroup.GroupJobs.AllJobInfos.Count > 0)
			{
				JobInfo lJobInfo = aGroup.GroupJobs.AllJobInfos[0];
				List<ScanedSQL> lScanSQLList = lJobInfo.getScanSLQList();
				WFSImportOptQAltToLab lReceiveInfo = default(WFSImportOptQAltToLab);
				if (!string.IsNullOrWhiteSpace(lJobInfo.ExeConnectionProfile))
				{
					lReceiveInfo.ConnectionProfile = lJobInfo.ExeConnectionProfile;
				}
				else
				{
					lReceiveInfo.ConnectionProfile = lJobInfo.ConnectionProfile;
				}
				lReceiveInfo.SetSchema = lScanSQLList[0].ExeParsingSchema;
                // A null parsing schema is sent as an empty string.
                lReceiveInfo.SetSchema = lReceiveInfo.SetSchema ?? string.Empty;
				lReceiveInfo.SectionID = aGroup.GroupID;
				lReceiveInfo.TaskID = lJobInfo.JobID;
				lReceiveInfo.ScannedSQLID = lScanSQLList[0].SQLID;

				ExecuteInControllerImmediately(TMessageLocation.QueueDispatcher2, WorkflowControllerCommandType.SendOptQJobToLab, lReceiveInfo);
			}
		}

		/// <summary>
		/// First hands the script back through TCmdLineProcessor.ReturnSQL, then records the send
		/// through a Job_DoSendReturnScript request and refreshes the UI. aCommand must be a
		/// TCommandWithCallerID, because its UserControlID is reused for every follow-up command.
		/// </summary>
		void SendBackReturnScript(object aCommand, TSQLInfo_ReturnScript aSQLInfo_ReturnScript)
		{
			Quest.Tuning.Common.Business.Integration.TCmdLineProcessor.ReturnSQL(
				new Quest.Tuning.Common.Business.Integration.QAITReturnDataRequest()
				{
					FromModule = (TMessageLocation)TMessageLocation.QueueDispatcher,
					RetType = Quest.Tuning.Common.Business.Integration.QAITReturnType.TuningSQLScript,
					ModuleID = aSQLInfo_ReturnScript.QAITID,
					ReturnData = aSQLInfo_ReturnScript.returnScript
				});

			{
				// A minimal group carrying only the group ID and one job with only its job ID,
				// which is enough to identify the job for the follow-up request.
				QueueGroup lGroup = new QueueGroup();
				{
					JobInfo lJobInfo = new JobInfo();
					lGroup.GroupID = aSQLInfo_ReturnScript.GroupID;
					lJobInfo.JobID = aSQLInfo_ReturnScript.JobID;
					lGroup.GroupJobs.AllJobInfos.Add(lJobInfo);
					{
						// ProcessUIRequest returns its result here, and the result is cast to
						// QueueGroup.
						QueueGroup lReceiveInfo = (QueueGroup)ProcessUIRequest(new TCommandWithCallerID(TQueueUIActions.Job_DoSendReturnScript, ((TCommandWithCallerID)aCommand).UserControlID), lGroup);
						// A reply that still holds jobs updates the job view; an empty reply
						// updates the group info instead.
						if (lReceiveInfo.GroupJobs.AllJobInfos.Count > 0)
						{
							ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.Job_Update, ((TCommandWithCallerID)aCommand).UserControlID), lReceiveInfo);
						}
						else
						{
							ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.GroupInfo_Update, ((TCommandWithCallerID)aCommand).UserControlID), lReceiveInfo);
						}
					}
				}
			}
		}

		/// <summary>
		/// Maps a group-list reply to one UI action by message type; any other message type is
		/// ignored. The wait, cannot-process and complete cases pass the original aGroups, while
		/// the data case passes either an error or a freshly parsed QueueGroups.
		/// </summary>
		void ReturnGroupList(object aCommand, QueueGroups aGroups, string aXML)
		{
			switch (TXMLOperator.getMessageType(aXML))
			{
				case TMessageType.WaitingToBeProcessed:
					{
						ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.Queue_GetQueueGroups_Wait, ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
						break;
					}
				case TMessageType.CannotProcessError:
					{
						ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.Queue_GetQueueGroups_CannotbeRetrieved, ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
						break;
					}
				case TMessageType.Data:
					{
						// The data payload may be an error document, so it is checked before being
						// parsed as groups.
						Exception lError = isErrorMessage(aXML);
						if (lError != null)
						{
							ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.Queue_GetQueueGroups_ShowStatusWithError, ((TCommandWithCallerID)aCommand).UserControlID), lError);
							break;
						}
						// Parses the group list from the reply XML; the groups passed in are not
						// used in this case.
						QueueGroups lGroups = new QueueGroups(aXML);
						ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.Queue_GetQueueGroups_Update, ((TCommandWithCallerID)aCommand).UserControlID), lGroups);
						break;
					}
				case TMessageType.ExecutionCompletedSuccessfully:
					{
						ExecuteInUI(new TCommandWithCallerID(TQueueControllerActions.Queue_GetQueueGroups_Complete, ((TCommandWithCallerID)aCommand).UserControlID), aGroups);
						break;
					}
			}
		}
	}
}
