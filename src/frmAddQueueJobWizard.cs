/*
 * Runs a multi-page wizard that collects scan jobs and the target batch for the Oracle SQL queue.
 * The caller passes in delegates that supply inspector and scanner groups and jobs and report a
 * batch's pause state; the overrides near the end simply forward to them. Each constructor may
 * narrow the page set to one job type, preload pages from an existing batch or SQL text, and
 * enable pages according to the connection profiles. On Finish, BeforeClickFinish gathers jobs
 * from every page control and reads the batch choice from the selector. It then validates them in
 * a fixed order and sends the user back to the page that failed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.BusinessDictionary;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Common.SqlWorkload.Business;
using Quest.Tuning.Common.XMLBusiness;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.SQLab;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.SQLWorkload;

namespace Quest.Tuning.Oracle.Queue
{
	/// <summary>
	/// Wizard that adds jobs to a batch of the queue.
	/// </summary>
	public class frmAddQueueJobWizard : frmAddCommonScanJobWizard
	{
		#region Delegates

		/// <summary>
		/// Matches AddQueueJobWizardGroupSelector.SetGroupList so the _QueueGroups setter can
		/// marshal that call through Control.Invoke, passing SelectedGroupIDInTree as the single
		/// object argument.
		/// </summary>
		private delegate void QueueGroupsDelegate(object aObject);

		#endregion

		#region Private Fields

		/// <summary>
		/// Caller-supplied callbacks; GetInspJobs, GetInspGroups, GetScanJobs and GetScanGroups
		/// return whatever these produce.
		/// </summary>
		private GetInspectorJobDelegate GetInspectorJobsDelegateInstance = null;
		private GetInspectorGroupsDelegate GetInspectorGroupsDelegateInstance = null;
		private GetScannerJobDelegate GetScannerJobsDelegateInstance = null;
		private GetScannerGroupsDelegate GetScannerGroupsDelegateInstance = null;
		/// <summary>
		/// Can stay null (the third constructor never sets it); GetGroupPauseStatus then reports
		/// TOptQStatus.None, which skips the pause checks on Finish.
		/// </summary>
		private CheckGroupPauseStatusDelegate CheckGroupPauseStatusDelegateInstance = null;

		/// <summary>
		/// Static so that ResetDefaultLayout can reset the saved layouts without an instance;
		/// BeforeInitializeComponent hands the same module to every page control.
		/// </summary>
		private static readonly TOracleCommon.Layouts FWizardModule = TOracleCommon.Layouts.__QUEUE_CONSOLE;
		/// <summary>
		/// Backs IsSetGroupList; while false, BeforeClickFinish refuses to finish with a "batch
		/// list loading" message.
		/// </summary>
		private bool FIsSetGroupList = false;

		/// <summary>
		/// Scan-side connection profile; when it is null or empty, CheckConnectProfileStr disables
		/// the inspector, source code, scanner and SQL text pages.
		/// </summary>
		private string FConnProfile = null;
		/// <summary>
		/// Execute-side profile; it drives only the EnableUserControlExe state through
		/// CheckExeConnectProfileStr.
		/// </summary>
		private string FConnProfileEXE = null;

		private string FCurrentSchema = null;
		private string FCurrentSchemaEXE = null;

		/// <summary>
		/// Schema cache that works as two parallel lists: the schema at index i belongs to the
		/// profile at index i. Scan and execute lookups share this cache.
		/// </summary>
		private List<string> StoredConnectionProfile = new List<string>();
		private List<string> StoredCurrentSchema = new List<string>();

		/// <summary>
		/// Rebuilt on every Finish attempt by GetSelectedJobToAdd, so repeated attempts never pile
		/// up jobs; BeforeClickFinish requires it to be non-empty.
		/// </summary>
		private List<CommonScanJob> ReturnScanJobs;
		/// <summary>
		/// Result that the caller reads after the wizard closes; it holds the same list as
		/// ReturnScanJobs from the last Finish attempt.
		/// </summary>
		public List<CommonScanJob> AddScanJobs = new List<CommonScanJob>();

		public JobGroups InspectorGroups = new JobGroups();

		/// <summary>
		/// Group to preselect in the batch selector; only the second constructor sets it, and only
		/// when the passed batch has no jobs.
		/// </summary>
		private string SelectedGroupIDInTree = string.Empty;

		/// <summary>
		/// These three are copied from the batch selector on Finish. An ID of "-1" is treated as a
		/// new batch, whose name must be non-empty and not already in PassInQueueGroups.
		/// </summary>
		private string QueueGroupName = null;
		private string QueueGroupID = null;
		private string QueueGroupComment = null;
		private QueueGroups FQueueGroups = null;
		/// <summary>
		/// Used only by IsDuplicateGroupName to test a new batch name against existing batches.
		/// </summary>
		private QueueGroups FPassInQueueGroups = null;

		/// <summary>
		/// Filled from the page controls by GetSelectedJobToAdd; their job lists are concatenated
		/// into ReturnScanJobs.
		/// </summary>
		private CommonScanGroup InspectorGroup;
		private CommonScanGroup DatabaseObjectGroup;
		private CommonScanGroup SourceCodeFileGroup;
		private CommonScanGroup SQLBufferGroup;
		private CommonScanGroup ScannerGroup;

		private ucAddJobWizardDescCtrl AddJobWizardDescCtrl = new ucAddJobWizardDescCtrl();
		/// <summary>
		/// Each job-type page is built in queue mode, and every one exists even when the wizard
		/// shows only a single job page.
		/// </summary>
		private ucAddJobWizardDatabaseObjectsCtrl AddJobWizardDatabaseObjectsCtrl = new ucAddJobWizardDatabaseObjectsCtrl(isQueue: true);
		private ucAddJobWizardSQLInspectorCtrl AddJobWizardSQLInspectorCtrl = new ucAddJobWizardSQLInspectorCtrl(isQueue: true);
		private ucAddJobWizardSQLScannerCtrl AddJobWizardSQLScannerCtrl = new ucAddJobWizardSQLScannerCtrl(isQueue: true);
		private ucAddJobWizardSourceCodeCtrl AddJobWizardSourceCodeCtrl = new ucAddJobWizardSourceCodeCtrl(isQueue: true);
		private ucAddQueueJobWizardConnectionString AddQueueJobWizardConnectionStringCtrl = new ucAddQueueJobWizardConnectionString();
		private ucAddQueueJobWizardSQLBuffer AddQueueJobWizardSQLBuffer = new ucAddQueueJobWizardSQLBuffer();
		private ucAddQueueJobWizardGroupSelector AddQueueJobWizardGroupSelector = new ucAddQueueJobWizardGroupSelector();

		/// <summary>
		/// Decides whether the full or the reduced page set is built. That in turn decides which
		/// page index BeforeClickFinish jumps to for batch errors: 7 for AllJobs, 3 otherwise.
		/// </summary>
		private TAddJobsType FAddJobType;

		private IContainer components;
		private HelpProvider hpQueue;

		/// <summary>
		/// ConnectToDatabase handles only Scan and Execute; a call with Optimize changes nothing.
		/// </summary>
		public enum TypeofProfile
		{
			Scan,
			Optimize,
			Execute
		}

		#endregion Private Fields

		#region Ctor

		/// <summary>
		/// Opens the wizard with an optional list of existing batches. Any type other than AllJobs
		/// replaces the pages with the reduced set, in the order clear, add, then link. The group
		/// selector opens with nothing preselected.
		/// </summary>
		public frmAddQueueJobWizard(GetInspectorGroupsDelegate aGetInspectorGroupsDelegateInstance, GetInspectorJobDelegate aGetInspectorJobsDelegateInstance, GetScannerGroupsDelegate aGetScannerGroupsDelegateInstance, GetScannerJobDelegate aGetScannerJobsDelegateInstance, CheckGroupPauseStatusDelegate aCheckGroupPauseStatusDelegateInstance, QueueGroups aQueueGroup, TAddJobsType AddJobType) : base()
		{
			GetInspectorGroupsDelegateInstance = aGetInspectorGroupsDelegateInstance;
			GetInspectorJobsDelegateInstance = aGetInspectorJobsDelegateInstance;
			GetScannerGroupsDelegateInstance = aGetScannerGroupsDelegateInstance;
			GetScannerJobsDelegateInstance = aGetScannerJobsDelegateInstance;
			CheckGroupPauseStatusDelegateInstance = aCheckGroupPauseStatusDelegateInstance;
			ReturnScanJobs = new List<CommonScanJob>();

			// Supplying the batch list up front marks it as loaded, so Finish is not held back
			// waiting for it.
			if (aQueueGroup != null)
			{
				_QueueGroups = aQueueGroup;
				PassInQueueGroups = aQueueGroup;
				IsSetGroupList = true;
			}
			FAddJobType = AddJobType;

			// Existing pages are removed before the single-type set is added; BuildWizardMenuLink
			// then rebuilds the page links over the new list.
			if (AddJobType != TAddJobsType.AllJobs)
			{
				DeleteAllWizardMenuItem();
				CreateWizardMenuItemForPassInJob(AddJobType);
				BuildWizardMenuLink();
			}
			InitializeHeaderContent();

			//Sets the caption
			Text = rcAddJob.AddBatchOptimizeSQLJobs;

			AcceptButton = ucWizardCommonBtnControl1.btnFinish;
			CancelButton = ucWizardCommonBtnControl1.btnCancel;
			AddQueueJobWizardGroupSelector.InitUIValue();

			// Sets page enablement from whatever profiles are set at this point; with none set,
			// the job pages start disabled.
			CheckConnectProfileStr();
			CheckExeConnectProfileStr();
		}

		/// <summary>
		/// Opens the wizard for a specific batch. If the batch has jobs, their settings preload the
		/// connection, parsing user, SQL text or inspector pages. An empty batch is preselected in
		/// the group selector instead.
		/// </summary>
		public frmAddQueueJobWizard(GetInspectorGroupsDelegate aGetInspectorGroupsDelegateInstance, GetInspectorJobDelegate aGetInspectorJobsDelegateInstance, GetScannerGroupsDelegate aGetScannerGroupsDelegateInstance, GetScannerJobDelegate aGetScannerJobsDelegateInstance, CheckGroupPauseStatusDelegate aCheckGroupPauseStatusDelegateInstance, QueueGroup aQueueGroup, QueueGroups aQueueGroups, TAddJobsType AddJobType)
		{
			GetInspectorGroupsDelegateInstance = aGetInspectorGroupsDelegateInstance;
			GetInspectorJobsDelegateInstance = aGetInspectorJobsDelegateInstance;
			GetScannerGroupsDelegateInstance = aGetScannerGroupsDelegateInstance;
			GetScannerJobsDelegateInstance = aGetScannerJobsDelegateInstance;
			CheckGroupPauseStatusDelegateInstance = aCheckGroupPauseStatusDelegateInstance;
			ReturnScanJobs = new List<CommonScanJob>();

			// A single group instance is reused to load the XML of each inspector job that has no
			// object name.
			var bGroup = new CommonScanGroup();

			if (aQueueGroups != null)
			{
				_QueueGroups = aQueueGroups;
				PassInQueueGroups = aQueueGroups;
				IsSetGroupList = true;
			}
			FAddJobType = AddJobType;

			if (AddJobType != TAddJobsType.AllJobs)
			{
				DeleteAllWizardMenuItem();
				CreateWizardMenuItemForPassInJob(AddJobType);
				BuildWizardMenuLink();
			}
			/////////////pass in list and parsing user///////////////
			if (aQueueGroup.GroupJobs.AllJobInfos.Count > 0)
			{
				if (aQueueGroup != null)
				{
					TBaseCommon.ProductModule mod;
					// Jobs are applied in list order, so when several jobs set the SQL text, the
					// last one's buffer remains in the SQL page.
					foreach (var info in aQueueGroup.GroupJobs.AllJobInfos)
					{
						// The module that submitted the job decides which pages it prefills.
						mod = info.SubmittedBy;
						//SQLBuffer
						if (mod == TBaseCommon.ProductModule.CommandSQLTuner || mod == TBaseCommon.ProductModule.SQLLab || mod == TBaseCommon.ProductModule.SQLWorkload || mod == TBaseCommon.ProductModule.Execute)
						{
							// SQLLab jobs set the connection and SQL text but not the parsing
							// user; the other three modules in this branch also set both parsing
							// users.
							AddQueueJobWizardConnectionStringCtrl.SetChooseConnection(info.ConnectionProfile);
							if (mod == TBaseCommon.ProductModule.CommandSQLTuner || mod == TBaseCommon.ProductModule.SQLWorkload || mod == TBaseCommon.ProductModule.Execute)
							{
								AddQueueJobWizardSQLBuffer.SetParsingUser(info.ParsingSchema);
								AddQueueJobWizardSQLBuffer.SetParsingUserExe(info.ParsingSchema);
							}
							AddQueueJobWizardSQLBuffer.syeSQLBuffer.SQLText = info.ScanBuffer;
							continue;
						}
						//Inspector Job
						if (mod == TBaseCommon.ProductModule.SQLInspector)
						{
							AddQueueJobWizardConnectionStringCtrl.SetChooseConnection(info.ConnectionProfile);
							AddQueueJobWizardSQLBuffer.SetParsingUser(info.ParsingSchema);
							AddQueueJobWizardSQLBuffer.SetParsingUserExe(info.ParsingSchema);
							// A null object name means the buffer holds a scan group in XML, which
							// is loaded into the inspector page. Otherwise the buffer is shown as
							// plain SQL text.
							if (info.ScanObjectName == null)
							{
								bGroup.FillFromXML(info.ScanBuffer);
								AddJobWizardSQLInspectorCtrl.SetCommonScanGroupFromOtherModule(bGroup);
							}
							else
							{
								AddQueueJobWizardSQLBuffer.syeSQLBuffer.SQLText = info.ScanBuffer;
							}
							continue;
						}
						//Others
						if (mod == TBaseCommon.ProductModule.TopSQLScanner || mod == TBaseCommon.ProductModule.SQLScanner || mod == TBaseCommon.ProductModule.ObjectScanner || mod == TBaseCommon.ProductModule.SourceCodeScanner || mod == TBaseCommon.ProductModule.ExecutionPlan)
						{
							// Scanner, object, source code and execution plan jobs only contribute
							// their buffer text; they do not choose a connection.
							AddQueueJobWizardSQLBuffer.syeSQLBuffer.SQLText = info.ScanBuffer;
						}
					}
				}
			}
			else
			{
				// For an empty batch only its ID is kept, so that InitUIValue below can select it
				// in the tree.
				SelectedGroupIDInTree = aQueueGroup.GroupID;
			}
			InitializeHeaderContent();

			//Sets the caption
			Text = rcAddJob.AddBatchOptimizeSQLJobs;

			AcceptButton = ucWizardCommonBtnControl1.btnFinish;
			CancelButton = ucWizardCommonBtnControl1.btnCancel;
			AddQueueJobWizardGroupSelector.InitUIValue(SelectedGroupIDInTree);

			CheckConnectProfileStr();
			CheckExeConnectProfileStr();
		}

		/// <summary>
		/// Builds the full page set without a pause-status callback or batch list. Finish stays
		/// blocked as "loading" until _QueueGroups is assigned.
		/// </summary>
		public frmAddQueueJobWizard(GetInspectorGroupsDelegate aGetInspectorGroupsDelegateInstance, GetInspectorJobDelegate aGetInspectorJobsDelegateInstance, GetScannerGroupsDelegate aGetScannerGroupsDelegateInstance, GetScannerJobDelegate aGetScannerJobsDelegateInstance)
		{
			GetInspectorGroupsDelegateInstance = aGetInspectorGroupsDelegateInstance;
			GetInspectorJobsDelegateInstance = aGetInspectorJobsDelegateInstance;
			GetScannerGroupsDelegateInstance = aGetScannerGroupsDelegateInstance;
			GetScannerJobsDelegateInstance = aGetScannerJobsDelegateInstance;
			ReturnScanJobs = new List<CommonScanJob>();

			//Sets the caption
			Text = rcAddJob.AddBatchOptimizeSQLJobs;

			AcceptButton = ucWizardCommonBtnControl1.btnFinish;
			CancelButton = ucWizardCommonBtnControl1.btnCancel;
			AddQueueJobWizardGroupSelector.InitUIValue();

			CheckConnectProfileStr();
			CheckExeConnectProfileStr();
		}


		/// <summary>
		/// Preloads the given text into the SQL page. The group selector starts without a batch
		/// list, so _QueueGroups must be assigned before Finish can succeed.
		/// </summary>
		public frmAddQueueJobWizard(GetInspectorGroupsDelegate aGetInspectorGroupsDelegateInstance, GetInspectorJobDelegate aGetInspectorJobsDelegateInstance, GetScannerGroupsDelegate aGetScannerGroupsDelegateInstance, GetScannerJobDelegate aGetScannerJobsDelegateInstance, CheckGroupPauseStatusDelegate aCheckGroupPauseStatusDelegateInstance, string aScanBuffer)
		{
			GetInspectorGroupsDelegateInstance = aGetInspectorGroupsDelegateInstance;
			GetInspectorJobsDelegateInstance = aGetInspectorJobsDelegateInstance;
			GetScannerGroupsDelegateInstance = aGetScannerGroupsDelegateInstance;
			GetScannerJobsDelegateInstance = aGetScannerJobsDelegateInstance;
			CheckGroupPauseStatusDelegateInstance = aCheckGroupPauseStatusDelegateInstance;
			ReturnScanJobs = new List<CommonScanJob>();
			// Assigned to the SQL editor before the form caption and buttons are set up.
			AddQueueJobWizardSQLBuffer.syeSQLBuffer.SQLText = aScanBuffer;

			//Sets the caption
			Text = rcAddJob.AddBatchOptimizeSQLJobs;

			AcceptButton = ucWizardCommonBtnControl1.btnFinish;
			CancelButton = ucWizardCommonBtnControl1.btnCancel;
			AddQueueJobWizardGroupSelector.InitUIValue();
		}

		#endregion Ctor

		#region Public Properties

		/// <summary>
		/// These four private properties only wrap their backing fields; the public Get/Set
		/// overrides below are the way other code reaches them.
		/// </summary>
		private string AddJobConnectionProfile
		{
			get
			{
				return FConnProfile;
			}
			set
			{
				FConnProfile = value;
			}
		}

		private string AddJobConnectionProfileEXE
		{
			get
			{
				return FConnProfileEXE;
			}
			set
			{
				FConnProfileEXE = value;
			}
		}

		private string AddJobCommonCurrentSchema
		{
			get
			{
				return FCurrentSchema;
			}
			set
			{
				FCurrentSchema = value;
			}
		}

		private string AddJobCommonCurrentSchemaEXE
		{
			get
			{
				return FCurrentSchemaEXE;
			}
			set
			{
				FCurrentSchemaEXE = value;
			}
		}

		/// <summary>
		/// Once the form's handle exists, setting this pushes the list into the selector through
		/// Invoke, which runs on the thread that owns the handle. Before that, only the field and
		/// the loaded flag are updated.
		/// </summary>
		public QueueGroups _QueueGroups
		{
			get { return FQueueGroups; }
			set
			{
				FQueueGroups = value;

				// Invoke throws when no window handle exists yet, which is why the call is guarded
				// here.
				if (IsHandleCreated)
				{
					Invoke(new QueueGroupsDelegate(AddQueueJobWizardGroupSelector.SetGroupList), new object[] { SelectedGroupIDInTree });
				}
				// Marks the list as loaded whether or not the selector was refreshed.
				IsSetGroupList = true;
			}
		}

		/// <summary>
		/// Set together with _QueueGroups in the constructors; only the duplicate-name check reads
		/// it.
		/// </summary>
		public QueueGroups PassInQueueGroups
		{
			get { return FPassInQueueGroups; }
			set { FPassInQueueGroups = value; }
		}

		public bool IsSetGroupList
		{
			get { return FIsSetGroupList; }
			set { FIsSetGroupList = value; }
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Full page order, counting from zero: description, connection, database objects, source
		/// code, SQL text, scanner, inspector, batch. This places the connection page at 1 and the
		/// batch page at 7, the indexes BeforeClickFinish navigates to.
		/// </summary>
		protected override void CreateWizardMenuItem()
		{
			try
			{
				// Base pages are created first, then this class appends its own pages in order.
				base.CreateWizardMenuItem();

				frmWizardUI.WizardMenuItem menuItem;
				menuItem = new frmWizardUI.WizardMenuItem();

				menuItem.HeaderCaption = rcAddJob.OverviewOfBatchOptimizeSQL;
				menuItem.HeaderDesc = "";
				menuItem.ItemName = rcAddJob.Description;
				menuItem.UserControl = AddJobWizardDescCtrl;
				AddWizardMenuItem(menuItem);

				menuItem.HeaderCaption = rcAddJob.SelectConnection;
				menuItem.HeaderDesc = rcAddJob.SelectDatabaseConnectionsForYourJob;
				menuItem.ItemName = rcAddJob.Connection;
				menuItem.UserControl = AddQueueJobWizardConnectionStringCtrl;
				AddWizardMenuItem(menuItem);

				menuItem.HeaderCaption = rcAddJob.SelectDatabaseObjects;
				menuItem.HeaderDesc = rcAddJob.SelectTheDatabaseObjectsThatYouWantToScan;
				menuItem.ItemName = rcAddJob.DatabaseObjects;
				menuItem.UserControl = AddJobWizardDatabaseObjectsCtrl;
				AddWizardMenuItem(menuItem);

				menuItem.HeaderCaption = rcAddJob.SelectSourceCode;
				menuItem.HeaderDesc = rcAddJob.SelectTheFileTypeToMatchTheSourceCodeThatYouWantToScan;
				menuItem.ItemName = rcAddJob.SourceCode;
				menuItem.UserControl = AddJobWizardSourceCodeCtrl;
				AddWizardMenuItem(menuItem);

				menuItem.HeaderCaption = rcAddJob.SQLText;
				menuItem.HeaderDesc = rcAddJob.EnterSQLStatementText;
				menuItem.ItemName = rcAddJob.SQLText;
				menuItem.UserControl = AddQueueJobWizardSQLBuffer;
				AddWizardMenuItem(menuItem);

				menuItem.HeaderCaption = rcAddJob.SelectScanSQL;
				menuItem.HeaderDesc = rcAddJob.SelectTheScannerJobsThatYouWantToScan;
				menuItem.ItemName = rcAddJob.ScanSQL;
				menuItem.UserControl = AddJobWizardSQLScannerCtrl;
				AddWizardMenuItem(menuItem);

				menuItem.HeaderCaption = rcAddJob.SelectInspectSGA;
				menuItem.HeaderDesc = rcAddJob.SelectTheInspectorFilesThatYouWantToScan;
				menuItem.ItemName = rcAddJob.InspectSGA;
				menuItem.UserControl = AddJobWizardSQLInspectorCtrl;
				AddWizardMenuItem(menuItem);

				//Set for BatchInfo
				menuItem.HeaderCaption = rcAddJob.SelectABatch;
				menuItem.HeaderDesc = rcAddJob.CreateANewBatchOrSelectAnExistingBatchForYourJob;
				menuItem.ItemName = rcAddJob.BatchInfo;
				menuItem.UserControl = AddQueueJobWizardGroupSelector;
				// Any exception while building the pages is shown as an error dialog and is not
				// rethrown.
				AddWizardMenuItem(menuItem);
			}
			catch (System.Exception ex)
			{ ShowMessage.Error(ex.Message, MessageBoxButtons.OK); }
		}

		/// <summary>
		/// Reduced page order: description, connection, the one page for the job type, then batch,
		/// which puts the batch page at index 3. For AllJobs no job page is added, but the
		/// constructors call this only for other types.
		/// </summary>
		private void CreateWizardMenuItemForPassInJob(TAddJobsType AddJobType)
		{
			base.CreateWizardMenuItem();

			frmWizardUI.WizardMenuItem menuItem;
			menuItem = new frmWizardUI.WizardMenuItem();

			menuItem.HeaderCaption = rcAddJob.OverviewOfBatchOptimizeSQL;
			menuItem.HeaderDesc = "";
			menuItem.ItemName = rcAddJob.Description;
			menuItem.UserControl = AddJobWizardDescCtrl;
			AddWizardMenuItem(menuItem);

			menuItem.HeaderCaption = rcAddJob.SelectConnection;
			menuItem.HeaderDesc = rcAddJob.SelectDatabaseConnectionsForYourJob;
			menuItem.ItemName = rcAddJob.Connection;
			menuItem.UserControl = AddQueueJobWizardConnectionStringCtrl;
			AddWizardMenuItem(menuItem);

			switch (AddJobType)
			{
				case TAddJobsType.DatabaseObjects:
					menuItem.HeaderCaption = rcAddJob.SelectDatabaseObjects;
					menuItem.HeaderDesc = rcAddJob.SelectTheDatabaseObjectsThatYouWantToScan;
					menuItem.ItemName = rcAddJob.DatabaseObjects;
					menuItem.UserControl = AddJobWizardDatabaseObjectsCtrl;
					AddWizardMenuItem(menuItem);
					break;
				case TAddJobsType.SourceCode:
					menuItem.HeaderCaption = rcAddJob.SelectSourceCode;
					menuItem.HeaderDesc = rcAddJob.SelectTheFileTypeToMatchTheSourceCodeThatYouWantToScan;
					menuItem.ItemName = rcAddJob.SourceCode;
					menuItem.UserControl = AddJobWizardSourceCodeCtrl;
					AddWizardMenuItem(menuItem);
					break;
				case TAddJobsType.SQLText:
					menuItem.HeaderCaption = rcAddJob.SQLText;
					menuItem.HeaderDesc = rcAddJob.EnterSQLStatementText;
					menuItem.ItemName = rcAddJob.SQLText;
					menuItem.UserControl = AddQueueJobWizardSQLBuffer;
					AddWizardMenuItem(menuItem);
					break;
				case TAddJobsType.SQLScanner:
					menuItem.HeaderCaption = rcAddJob.SelectScanSQL;
					menuItem.HeaderDesc = rcAddJob.SelectTheScannerJobsThatYouWantToScan;
					menuItem.ItemName = rcAddJob.ScanSQL;
					menuItem.UserControl = AddJobWizardSQLScannerCtrl;
					AddWizardMenuItem(menuItem);
					break;
				case TAddJobsType.SQLInspector:
					menuItem.HeaderCaption = rcAddJob.SelectInspectSGA;
					menuItem.HeaderDesc = rcAddJob.SelectTheInspectorFilesThatYouWantToScan;
					menuItem.ItemName = rcAddJob.InspectSGA;
					menuItem.UserControl = AddJobWizardSQLInspectorCtrl;
					AddWizardMenuItem(menuItem);
					break;
			}

			// Same selector as the full set, under a "group" caption instead of "batch".
			menuItem.HeaderCaption = rcAddJob.SelectAGroup;
			menuItem.HeaderDesc = rcAddJob.SelectAnExistingGroupOrAddANewGroupToAddJobs;
			menuItem.ItemName = rcAddJob.BatchInfo;
			menuItem.UserControl = AddQueueJobWizardGroupSelector;
			AddWizardMenuItem(menuItem);
		}

		/// <summary>
		/// Reads from the queue settings whether the description page is shown first. If that read
		/// fails, the error is shown and the page controls still receive the queue layout module.
		/// </summary>
		protected override void BeforeInitializeComponent()
		{
			try
			{
				IsShowFirstPage = TParaQueue.Instance.ShowAddJobDesc;
			}
			catch (System.Exception ex)
			{
				ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
			}

			AddJobWizardDatabaseObjectsCtrl.CurrentModule = FWizardModule;
			AddJobWizardSourceCodeCtrl.CurrentModule = FWizardModule;
			AddJobWizardSQLInspectorCtrl.CurrentModule = FWizardModule;
			AddJobWizardSQLScannerCtrl.CurrentModule = FWizardModule;
			AddQueueJobWizardConnectionStringCtrl.CurrentModule = FWizardModule;
			AddQueueJobWizardGroupSelector.CurrentModule = FWizardModule;
			AddQueueJobWizardSQLBuffer.CurrentModule = FWizardModule;
		}

		/// <summary>
		/// Exact, case-sensitive string comparison against each passed-in batch name; returns false
		/// when no batch list was passed in.
		/// </summary>
		private bool IsDuplicateGroupName(string aGroupName)
		{
			bool IsDuplicate = false;
			if (PassInQueueGroups != null)
			{
				for (int i = 0; i < PassInQueueGroups.Count; i++)
				{
					if (PassInQueueGroups[i].GroupName == aGroupName)
					{
						IsDuplicate = true;
						break;
					}
				}
			}
			return IsDuplicate;
		}

		/// <summary>
		/// Checks run in this order: scan profile present, profile valid, then one branch of an
		/// else-if chain. That chain covers pause state for an existing batch, at least one job, a
		/// batch chosen, a unique new name, and the list loaded. Each failure sets
		/// DialogResult.None to keep the dialog open.
		/// </summary>
		public override bool BeforeClickFinish()
		{
			bool IsCompleteAddJob = true;
			var Status = TOptQStatus.None;

			// With no profile the user is sent to the connection page, which is page 1 in both
			// page sets.
			if ((AddJobConnectionProfile == null) || (AddJobConnectionProfile == string.Empty))
			{
				IsCompleteAddJob = false;

				OnClickMenuItem(1, true);

				ShowMessage.Error(rcQueueUI.Warning_NoConnection_Details, rcQueueUI.Warning_NoConnection, MessageBoxButtons.OK);

				DialogResult = DialogResult.None; //For Windows Vista
				return false;
			} 
			
			// An invalid profile stops Finish without opening any page or showing a message here.
			if( TConnectionManager.IsConnectionProfileValid( new[] {AddJobConnectionProfile}, TBaseCommon.ProductModule.SQLQueue) != TConnAttempt.Success )
			{
				DialogResult = DialogResult.None;
				return false;				
			}

			// Jobs and the batch choice are read only after the connection checks, so an early
			// return leaves the previous values in place.
			AddScanJobs = GetSelectedJobToAdd();
			GetSelectedGroupToAdd();

			// Only existing batches are checked for pause state. An existing batch whose status is
			// not None enters this branch, so the job-count, name and loading checks below are
			// skipped for it. For example, batch "12" with GroupPause jumps to page 7 in AllJobs
			// mode and returns false.
			if ((QueueGroupID != "-1") && (GetGroupPauseStatus(QueueGroupID) != TOptQStatus.None))
			{
				Status = GetGroupPauseStatus(QueueGroupID);
				if (Status == TOptQStatus.GroupPause)
				{
					IsCompleteAddJob = false;
					if (FAddJobType == TAddJobsType.AllJobs)
					{
						OnClickMenuItem(7, true);
					}
					else
					{
						OnClickMenuItem(3, true);
					}
					ShowMessage.Error(rcAddJob.SelectedBatchIsPausedCannotAddJobToAPausedBatchPleaseSelectOtherBatch, rcAddJob.SelectedBatchPaused, MessageBoxButtons.OK);
					DialogResult = DialogResult.None; //For Windows Vista
				}
				else if (Status == TOptQStatus.GroupPausing)
				{
					IsCompleteAddJob = false;
					if (FAddJobType == TAddJobsType.AllJobs)
					{
						OnClickMenuItem(7, true);
					}
					else
					{
						OnClickMenuItem(3, true);
					}
					ShowMessage.Error(rcAddJob.SelectedBatchIsPausingCannotAddJobToAPausingBatchPleaseSelectOtherBatch, rcAddJob.SelectedBatchPausing, MessageBoxButtons.OK);
					DialogResult = DialogResult.None; //For Windows Vista
				}
			} 
			else if (ReturnScanJobs.Count <= 0)
			{
				IsCompleteAddJob = false;

				OnClickMenuItem(2, true);

				switch (FAddJobType)
				{
					case TAddJobsType.DatabaseObjects:
						ShowMessage.Error(rcQueueUI.Warning_NoObject_Details, rcQueueUI.Warning_NoObject, MessageBoxButtons.OK);
						break;
					case TAddJobsType.SourceCode:
						ShowMessage.Error(rcQueueUI.Warning_NoFile_Details, rcQueueUI.Warning_NoFile, MessageBoxButtons.OK);
						break;
					case TAddJobsType.SQLText:
						ShowMessage.Error(rcQueueUI.Warning_NoSQL_Details, rcQueueUI.Warning_NoSQL, MessageBoxButtons.OK);
						break;
					case TAddJobsType.SQLScanner:
						ShowMessage.Error(rcQueueUI.Warning_NoScanner_Details, rcQueueUI.Warning_NoScanner, MessageBoxButtons.OK);
						break;
					case TAddJobsType.SQLInspector:
						ShowMessage.Error(rcQueueUI.Warning_NoInspector_Details, rcQueueUI.Warning_NoInspector, MessageBoxButtons.OK);
						break;
					case TAddJobsType.AllJobs:
						ShowMessage.Error(rcQueueUI.Warning_NoJob_Details, rcQueueUI.Warning_NoJob, MessageBoxButtons.OK);
						break;
				}

				DialogResult = DialogResult.None; //For Windows Vista
			}
			//if user didn't select any group, and leave Group Name empty,
			//will pop up error message dialog;
			else if ((QueueGroupID == "-1" && QueueGroupName.Equals("")) || (QueueGroupName.Equals("") && QueueGroupID.Equals("")))
			{
				IsCompleteAddJob = false;
				if (FAddJobType == TAddJobsType.AllJobs)
				{
					OnClickMenuItem(7, true);
				}
				else
				{
					OnClickMenuItem(3, true);
				}
				ShowMessage.Error(rcQueueUI.Warning_NoBatch_Details, rcQueueUI.Warning_NoBatch, MessageBoxButtons.OK);
				DialogResult = DialogResult.None; //For Windows Vista
			}
			else if ((QueueGroupID == "-1") && (QueueGroupName != string.Empty) && IsDuplicateGroupName(QueueGroupName))
			{
				IsCompleteAddJob = false;
				if (FAddJobType == TAddJobsType.AllJobs)
				{
					OnClickMenuItem(7, true);
				}
				else
				{
					OnClickMenuItem(3, true);
				}
				ShowMessage.Error(rcAddJob.NewBatchNameEnteredIsAlreadyExistedPleaseEnterAnotherDistinctBatchName, rcAddJob.NewBatchNameExisted, MessageBoxButtons.OK);
				DialogResult = DialogResult.None; //For Windows Vista
			}
			//if Groups is still loading
			//will inform user to wait
			else if (IsSetGroupList == false)
			{
				IsCompleteAddJob = false;

				if (FAddJobType == TAddJobsType.AllJobs)
				{
					OnClickMenuItem(7, true);
				}
				else
				{
					OnClickMenuItem(3, true);
				}
				ShowMessage.Error(rcAddJob.BatchListIsLoadingPleaseWaitUntillItLoaded, rcAddJob.BatchListLoading, MessageBoxButtons.OK);
				DialogResult = DialogResult.None; //For Windows Vista
			}
			// Even when no branch above failed, Finish still needs at least one collected job.
			bool IsPass = (ReturnScanJobs != null && ReturnScanJobs.Count > 0) && IsCompleteAddJob;
			return IsPass;
		}

		/// <summary>
		/// Must run after the selector holds the user's choice; the values are exposed later
		/// through GetQueueGroupName, GetQueueGroupID and GetQueueGroupComment.
		/// </summary>
		private void GetSelectedGroupToAdd()
		{
			QueueGroupID = AddQueueJobWizardGroupSelector.GetQueueGroupID();
			QueueGroupName = AddQueueJobWizardGroupSelector.GetQueueGroupName();
			QueueGroupComment = AddQueueJobWizardGroupSelector.GetQueueGroupComment();
		}

		/// <summary>
		/// Collects jobs from all five job-page controls, including pages hidden in the reduced
		/// set. The order is database objects, inspector, scanner, source code, then SQL text.
		/// </summary>
		private List<CommonScanJob> GetSelectedJobToAdd()
		{
			DatabaseObjectGroup = new CommonScanGroup();
			InspectorGroup = new CommonScanGroup();
			SourceCodeFileGroup = new CommonScanGroup();
			SQLBufferGroup = new CommonScanGroup();
			ScannerGroup = new CommonScanGroup();
			ReturnScanJobs = new List<CommonScanJob>();

			// The groups allocated above are replaced at once by each control's own group, so the
			// job lists come straight from the pages.
			DatabaseObjectGroup = AddJobWizardDatabaseObjectsCtrl.AddGroupJob_DatabaseObject;
			InspectorGroup = AddJobWizardSQLInspectorCtrl.AddGroupJob_Inspector;
			SourceCodeFileGroup = AddJobWizardSourceCodeCtrl.AddGroupJob_SourceCodeFile;
			SQLBufferGroup = AddQueueJobWizardSQLBuffer.AddGroupJob_SQLBuffer;
			ScannerGroup = AddJobWizardSQLScannerCtrl.AddGroupJob_Scanner;

			ReturnScanJobs.AddRange(DatabaseObjectGroup.CommonScanJobs);
			ReturnScanJobs.AddRange(InspectorGroup.CommonScanJobs);
			ReturnScanJobs.AddRange(ScannerGroup.CommonScanJobs);
			ReturnScanJobs.AddRange(SourceCodeFileGroup.CommonScanJobs);
			ReturnScanJobs.AddRange(SQLBufferGroup.CommonScanJobs);			

			return ReturnScanJobs;
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Replaces the icon loaded from resources in InitializeComponent with the product icon.
		/// </summary>
		private void frmAddJobWizard_Load(object sender, EventArgs e)
		{
			Icon = TCommon.GetProductIcon();
		}

		/// <summary>
		/// Asks the caller's delegate for the jobs of the chosen inspector group; the new Jobs
		/// object is discarded.
		/// </summary>
		public override Jobs GetInspJobs(JobGroup aSelectedInspectorGroup)
		{
			Jobs Jobs = new Jobs();
			Jobs = GetInspectorJobsDelegateInstance(aSelectedInspectorGroup);
			return Jobs;
		}

		/// <summary>
		/// Returns the inspector groups from the caller's delegate.
		/// </summary>
		public override JobGroups GetInspGroups()
		{
			JobGroups JobGroups = new JobGroups();
			JobGroups = GetInspectorGroupsDelegateInstance();
			return JobGroups;
		}

		/// <summary>
		/// Returns the scanner jobs of the chosen group from the caller's delegate.
		/// </summary>
		public override CommonScanGroup GetScanJobs(CommonScanGroup aSelectedScannerGroup)
		{
			CommonScanGroup ScanJobGroup = new CommonScanGroup();
			ScanJobGroup = GetScannerJobsDelegateInstance(aSelectedScannerGroup);
			return ScanJobGroup;
		}

		/// <summary>
		/// Returns the scanner groups from the caller's delegate.
		/// </summary>
		public override CommonScanGroups GetScanGroups()
		{
			CommonScanGroups ScanJobGroups = new CommonScanGroups();
			ScanJobGroups = GetScannerGroupsDelegateInstance();
			return ScanJobGroups;
		}

		/// <summary>
		/// Without a callback every batch reports None, so paused batches are not detected.
		/// </summary>
		private TOptQStatus GetGroupPauseStatus(object aGroupID)
		{
			if (CheckGroupPauseStatusDelegateInstance == null)
				return TOptQStatus.None;
			return CheckGroupPauseStatusDelegateInstance(aGroupID);
		}

		/// <summary>
		/// Sets the current schema for a given ConnectionProfile and profile type
		/// </summary>
		/// <param name="aConnProfile">Connection Profile to look up</param>
		/// <param name="aProfileType">Enum describing SCAN/EXECUTE profile Types</param>
		private void ConnectToDatabase(string aConnProfile, TypeofProfile aProfileType)
		{
			// On the first sight of a profile, the schema property is set to an empty string and
			// the helper's current schema is cached under that profile. Later calls return the
			// cached schema. For example, the first Scan call for "P1" yields "", and the second
			// yields the schema cached at the first call.
			if (!StoredConnectionProfile.Contains(aConnProfile))
			{
				string Dummy = string.Empty;
				switch (aProfileType)
				{
					case TypeofProfile.Scan:
						AddJobCommonCurrentSchema = Dummy;
						// Records DBAccessHelper's schema for scan profiles; execute profiles
						// record DBAccessHelper_Exec's schema in the same shared lists.
						StoredCurrentSchema.Add(DBAccessHelper.CurrentSchema);
						StoredConnectionProfile.Add(aConnProfile);
						break;
					case TypeofProfile.Execute:
						AddJobCommonCurrentSchemaEXE = Dummy;
						StoredCurrentSchema.Add(DBAccessHelper_Exec.CurrentSchema);
						StoredConnectionProfile.Add(aConnProfile);
						break;
				}
				
			}
			else
			{
				switch (aProfileType)
				{
					case TypeofProfile.Scan:
						// Looks up the profile's index in the profile list and reads the schema at
						// that index; both lists are always added to in pairs.
						AddJobCommonCurrentSchema = StoredCurrentSchema.ToArray()[StoredConnectionProfile.IndexOf(aConnProfile, 0, StoredConnectionProfile.Count)];
						break;
					case TypeofProfile.Execute:
						AddJobCommonCurrentSchemaEXE = StoredCurrentSchema.ToArray()[StoredConnectionProfile.IndexOf(aConnProfile, 0, StoredConnectionProfile.Count)];
						break;
				}						
			}
		}

		#endregion

		#region Public Methods

		public override string GetAddJobConnectionProfile()
		{
			return AddJobConnectionProfile;
		}

		public override string GetAddJobConnectionProfileEXE()
		{
			return AddJobConnectionProfileEXE;
		}

		/// <summary>
		/// The cache is consulted only when a scan profile is set; a null schema is returned as an
		/// empty string.
		/// </summary>
		public override string GetAddJobCommonCurrentSchema()
		{
			if (AddJobConnectionProfile!= null && AddJobConnectionProfile!= string.Empty)
				ConnectToDatabase(AddJobConnectionProfile, TypeofProfile.Scan );
			return AddJobCommonCurrentSchema == null ? string.Empty : AddJobCommonCurrentSchema;
		}

		/// <summary>
		/// Same as the scan version, but using the execute profile and execute schema.
		/// </summary>
		public override string GetAddJobCommonCurrentSchemaEXE()
		{
			if ( AddJobConnectionProfileEXE != null && AddJobConnectionProfileEXE != string.Empty )
                ConnectToDatabase(AddJobConnectionProfileEXE, TypeofProfile.Execute); 
			return AddJobCommonCurrentSchemaEXE == null ? string.Empty : AddJobCommonCurrentSchemaEXE;
		}

		/// <summary>
		/// A new scan profile clears the database objects page and then recomputes which job pages
		/// are enabled.
		/// </summary>
		public override void SetAddJobConnectionProfile(string aConnProfile)
		{
			AddJobConnectionProfile = aConnProfile;
			AddJobWizardDatabaseObjectsCtrl.ResetDatabaseObjectCtrl();
			CheckConnectProfileStr();
		}

		/// <summary>
		/// Changes only the execute-side enablement of the job pages.
		/// </summary>
		public override void SetAddJobConnectionProfileEXE(string aConnProfile)
		{
			AddJobConnectionProfileEXE = aConnProfile;
			CheckExeConnectProfileStr();
		}

		/// <summary>
		/// A later GetAddJobCommonCurrentSchema call may replace this value with the cached or
		/// empty schema for the current profile.
		/// </summary>
		public override void SetAddJobCommonCurrentSchema(string aCurrSchema)
		{
			AddJobCommonCurrentSchema = aCurrSchema;
		}

		public override void SetAddJobCommonCurrentSchemaEXE(string aCurrSchema)
		{
			AddJobCommonCurrentSchemaEXE = aCurrSchema;
		}

		/// <summary>
		/// These three return the values captured by the last GetSelectedGroupToAdd call and stay
		/// null until Finish reaches that call.
		/// </summary>
		public string GetQueueGroupName()
		{
			return QueueGroupName;
		}

		public string GetQueueGroupID()
		{
			return QueueGroupID;
		}

		/// <summary>
		/// get the current Groupcomment
		/// </summary>
		/// <returns></returns>
		public string GetQueueGroupComment()
		{
			return QueueGroupComment;
		}

		/// <summary>
		/// Before any page from index 2 to 7 opens, shows or hides the "select connection/schema"
		/// prompts and enables the database objects page. Only a null profile counts as missing
		/// here. It always returns true, so navigation is never blocked.
		/// </summary>
		public override bool BeforeClickMenuItem(int aItemNumber)
		{
			if (aItemNumber >= 2 && aItemNumber <= 7)
			{
				if (GetAddJobConnectionProfile() == null)
				{
					AddJobWizardDatabaseObjectsCtrl.EnableUserControl(false);
					AddJobWizardDatabaseObjectsCtrl.IsLblSelectConnectionVisible(true);
					AddJobWizardSourceCodeCtrl.IsLblSelectSchemaVisible(true);
					AddJobWizardSQLInspectorCtrl.IsLblSelectSchemaVisible(true);
					AddJobWizardSQLScannerCtrl.IsLblSelectSchemaVisible(true);
					AddQueueJobWizardSQLBuffer.IsLblSelectSchemaVisible(true);							
				}
				else
				{
					AddJobWizardDatabaseObjectsCtrl.EnableUserControl(true);
					AddJobWizardDatabaseObjectsCtrl.IsLblSelectConnectionVisible(false);
					AddJobWizardSourceCodeCtrl.IsLblSelectSchemaVisible(false);
					AddJobWizardSQLInspectorCtrl.IsLblSelectSchemaVisible(false);
					AddJobWizardSQLScannerCtrl.IsLblSelectSchemaVisible(false);
					AddQueueJobWizardSQLBuffer.IsLblSelectSchemaVisible(false);
				}
			}
			return true;	
		}

		#endregion

		/// <summary>
		/// Help topics are assigned once the form is shown. Focus goes to the description page when
		/// it is visible, and to the connection page otherwise.
		/// </summary>
		private void frmAddQueueJobWizard_Shown(object sender, EventArgs e)
		{			
			initHelp();

			if (AddJobWizardDescCtrl.Visible)
				AddJobWizardDescCtrl.Focus();
			else
				AddQueueJobWizardConnectionStringCtrl.Focus();			
		}

		/// <summary>
		/// When no help provider exists, the condition is logged and no topics are assigned.
		/// </summary>
		private void initHelp()
		{
			if (hpQueue == null)
			{
				TLogMessage.SendError(LogCategory.OracleSQLTuning, "HelpProvide is null");
				return;
			}
			hpQueue.HelpNamespace = TOracleCommon.GetOracleHelpFile();

			THelpFile.AssignHelpTopic(hpQueue, AddQueueJobWizardConnectionStringCtrl, HelpTopics._OpnSQLQueueAddJob_ConnectionTab);
			THelpFile.AssignHelpTopic(hpQueue, AddJobWizardDatabaseObjectsCtrl, HelpTopics._OpnSQLQueueAddJob_DatabaseObjectsTab);
			THelpFile.AssignHelpTopic(hpQueue, AddJobWizardSourceCodeCtrl, HelpTopics._OpnSQLQueueAddJob_SourceCodeTab);
			THelpFile.AssignHelpTopic(hpQueue, AddQueueJobWizardSQLBuffer, HelpTopics._OpnSQLQueueAddJob_SQLBufferTab);
			THelpFile.AssignHelpTopic(hpQueue, AddJobWizardSQLScannerCtrl, HelpTopics._OpnSQLQueueAddJob_ScanTab);
			THelpFile.AssignHelpTopic(hpQueue, AddJobWizardSQLInspectorCtrl, HelpTopics._OpnSQLQueueAddJob_SGADataTab);
			THelpFile.AssignHelpTopic(hpQueue, AddJobWizardDescCtrl, HelpTopics._OpnSQLQueueAddJob_DescriptionTab);
		}

		//check if no connection string, disable all the ctrl
		private void CheckConnectProfileStr()
		{
			if (string.IsNullOrEmpty(FConnProfile)
				|| FConnProfile == string.Empty)
			{
				AddJobWizardSQLInspectorCtrl.EnableUserControl(false);
				AddJobWizardSourceCodeCtrl.EnableUserControl(false);
				AddJobWizardSQLScannerCtrl.EnableUserControl(false);
				AddQueueJobWizardSQLBuffer.EnableUserControl(false);
			}
			else
			{
				AddJobWizardSQLInspectorCtrl.EnableUserControl(true);
				AddJobWizardSourceCodeCtrl.EnableUserControl(true);
				AddJobWizardSQLScannerCtrl.EnableUserControl(true);
				AddQueueJobWizardSQLBuffer.EnableUserControl(true);
			}
		}
		//check if no connection string, disable all the ctrl
		private void CheckExeConnectProfileStr()
		{
			if (string.IsNullOrEmpty(FConnProfileEXE)
				|| FConnProfileEXE == string.Empty)
			{
				AddJobWizardSQLInspectorCtrl.EnableUserControlExe( false );
				AddJobWizardSourceCodeCtrl.EnableUserControlExe( false );
				AddJobWizardSQLScannerCtrl.EnableUserControlExe( false );
				AddQueueJobWizardSQLBuffer.EnableUserControlExe( false );
			}
			else
			{
				AddJobWizardSQLInspectorCtrl.EnableUserControlExe( true );
				AddJobWizardSourceCodeCtrl.EnableUserControlExe( true );
				AddJobWizardSQLScannerCtrl.EnableUserControlExe( true );
				AddQueueJobWizardSQLBuffer.EnableUserControlExe( true );
			}
		}

		/// <summary>
		/// Resets the saved layouts of all seven page control types for the queue module; it always
		/// returns true.
		/// </summary>
		public static bool ResetDefaultLayout()
		{
			ucAddJobWizardDatabaseObjectsCtrl.ResetDefaultLayout(FWizardModule);
			ucAddJobWizardSourceCodeCtrl.ResetDefaultLayout(FWizardModule);
			ucAddJobWizardSQLInspectorCtrl.ResetDefaultLayout(FWizardModule);
			ucAddJobWizardSQLScannerCtrl.ResetDefaultLayout(FWizardModule);
			ucAddQueueJobWizardConnectionString.ResetDefaultLayout(FWizardModule);
			ucAddQueueJobWizardGroupSelector.ResetDefaultLayout(FWizardModule);
			ucAddQueueJobWizardSQLBuffer.ResetDefaultLayout(FWizardModule);

			return true;
		}

		#region Designer

		/// <summary>
		/// Disposes the designer container, which is null unless created elsewhere, then lets the
		/// base form clean up.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the help provider and sets the size and resource icon. It also wires Load, which
		/// swaps in the product icon, and Shown, which sets up help and focus.
		/// </summary>
		protected override void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmAddQueueJobWizard));
			hpQueue = new HelpProvider();
			SuspendLayout();
			Appearance.BackColor = Color.Transparent;
			Appearance.Options.UseBackColor = true;
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(707, 449);
			Icon = (Icon)resources.GetObject("$this.Icon");
			Name = "frmAddQueueJobWizard";
			ShowIcon = true;
			Load += new EventHandler(frmAddJobWizard_Load);
			Shown += new EventHandler(frmAddQueueJobWizard_Shown);
			ResumeLayout(false);
		}

		#endregion
	}
}
