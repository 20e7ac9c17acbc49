/*
 * Runs a dialog where the user picks an Oracle SQL translation profile and pairs two SQL texts.
 * The first is the original scenario's SQL (the from-text) and the second is a chosen non-original
 * scenario's SQL (the to-text); the pair is then deployed through the business layer. Every data
 * request is built as a TuningSession from the stored session ID, connection profile and parsing
 * schema, and goes through CallMain into the delegate passed to the constructor. The constructor
 * loads the docking layout, and the Shown handler wires the editors and plan viewers, fills the
 * target list and loads the original scenario. Changing the profile or leaving the from-text
 * editor schedules a lookup for an existing translation; a match swaps the docking layout, shows
 * the existing translated SQL and relabels the button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.DevExpressCtrls;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.Queue.TuningLab;
using static Quest.Tuning.Oracle.Common.TDBAccessHelper;
using static Quest.Tuning.Oracle.Common.TOracleCommon;

namespace Quest.Tuning.Oracle.Queue
{
	public class frmAddSQLToTranslator : BaseXtraForm
	{
		/// <summary>
		/// These properties pass through to the embedded ucAddSQLToTranslator1, so they only work
		/// after InitializeComponent has created that control.
		/// </summary>
		private ActiproSoftware.UIStudio.Dock.DockManager dockManager1 => ucAddSQLToTranslator1.DockManager;
		private ucExplainPlan ucExplainPlan_FromText => ucAddSQLToTranslator1.ExplainPlan_FromText;
		private ucExplainPlan ucExplainPlan_ToText => ucAddSQLToTranslator1.ExplainPlan_ToText;
		private ucExplainPlan ucExplainPlan_ExistPlan => ucAddSQLToTranslator1.ExplainPlan_ExistPlan;
		private SQLTextEditorCtrl sqlTextEditorCtrl_FromText => ucAddSQLToTranslator1.SQLTextEditorCtrl_FromText;
		private SQLTextEditorCtrl sqlTextEditorCtrl_ToText => ucAddSQLToTranslator1.SQLTextEditorCtrl_ToText;
		private SQLTextEditorCtrl sqlTextEditorCtrl_ExistSQL => ucAddSQLToTranslator1.SQLTextEditorCtrl_ExistSQL;
		private ActiproSoftware.UIStudio.Dock.ToolWindow tlwTranslationSQL => ucAddSQLToTranslator1.ToolWindowTranslationSQL;
		private ActiproSoftware.UIStudio.Dock.ToolWindow tlwTranslationPlan => ucAddSQLToTranslator1.ToolWindowTranslationPlan;
		/// <summary>
		/// File names under which each of the three plan viewers loads and saves its user
		/// preferences.
		/// </summary>
		private const string QueuefrmAddSQLToTranslatorPlan_FromText = "QueuefrmAddSQLToTranslatorPlan_FromText.Xml";
		private const string QueuefrmAddSQLToTranslatorPlan_ToText = "QueuefrmAddSQLToTranslatorPlan_ToText.Xml";
		private const string QueuefrmAddSQLToTranslatorPlan_ExistPlan = "QueuefrmAddSQLToTranslatorPlan_ExistPlan.Xml";
		/// <summary>
		/// Docking-layout names for the two layout modes, used as the resource key when loading and
		/// as the target name when saving.
		/// </summary>
		private static string QueuefrmAddSQLToTranslator_NoTranslatedSQL = "QueuefrmAddSQLToTranslator_NoTranslatedSQL.Xml";
		private static string QueuefrmAddSQLToTranslator_WithTranslatedSQL = "QueuefrmAddSQLToTranslator_WithTranslatedSQL.Xml";

		/// <summary>
		/// HasTranslatedSQLInDB is chosen when the lookup finds a translation with non-blank
		/// ToText. Default is never assigned in this class, and both layout switches route it to
		/// the NoTranslatedSQLInDB layout.
		/// </summary>
		private enum LayoutMode
		{
			HasTranslatedSQLInDB,
			NoTranslatedSQLInDB,
			Default
		}

		private TDBAccessHelper FHelper;
		private ConnectionPrivilege FPrivilege;
		private string FConnProfile;
		private int FOriginalScenarioID;
		private int FTargetScenarioID;
		/// <summary>
		/// Profile text plus from-SQL last sent to the existing-translation lookup; the Leave
		/// handler compares against it so the same query is not repeated.
		/// </summary>
		private string lastCheckExistingKey = string.Empty;
		private Scenario FOriginalScenario;
		private Scenario FTargetScenario;
		private string FCurrentSessionID = string.Empty;
		private TGeneralProcInUI FExecuteInUIToUserControl;
		private string FParsingSchema = string.Empty;

		/// <summary>
		/// LayoutModeToBeLoaded is the mode currently on screen, and it starts as
		/// NoTranslatedSQLInDB, which the constructor loads. Before a switch, the outgoing mode is
		/// copied into LayoutModeToBeSaved so that SaveLayout writes the old arrangement under its
		/// own name.
		/// </summary>
		private LayoutMode LayoutModeToBeSaved = LayoutMode.NoTranslatedSQLInDB;
		private LayoutMode LayoutModeToBeLoaded = LayoutMode.NoTranslatedSQLInDB;
		/// <summary>
		/// Scenario combo supplied by the caller; on Shown its non-original items are added to
		/// cmbTranslateToSQLList.
		/// </summary>
		private DevExpress.XtraEditors.ImageComboBoxEdit FIncomingScenarioListImageComboEdit;

		/// <summary>
		/// LoadLayout must follow InitializeComponent because the docking manager it uses belongs
		/// to the embedded user control. A scenario ID of -1 means none.
		/// </summary>
		public frmAddSQLToTranslator(TDBAccessHelper aHelper, ConnectionPrivilege aPrivilege, string aSessionID, string aConnProfile, string aParsingSchema, int aOriginalScenarioID, int aSelectedScenarioID, DevExpress.XtraEditors.ImageComboBoxEdit aScenarioListImageComboEdit, TGeneralProcInUI aExecuteInUIToUserControl)
		{
			InitializeComponent();

			FHelper = aHelper;
			FPrivilege = aPrivilege;
			FExecuteInUIToUserControl = aExecuteInUIToUserControl;
			this.cmbProfileList.Properties.NullText = rcSQLTranslation.SelectAProile;
			this.FCurrentSessionID = aSessionID;
			this.FConnProfile = aConnProfile;
			this.FParsingSchema = aParsingSchema;
			this.FOriginalScenarioID = aOriginalScenarioID;
			this.FTargetScenarioID = aSelectedScenarioID;
			FIncomingScenarioListImageComboEdit = aScenarioListImageComboEdit;
			LoadLayout();
		}

		/// <summary>
		/// Returns null unless the session ID and connection profile are set and aID is not -1. It
		/// sends a one-scenario session through Lab_GetScenario and returns the first scenario of
		/// the reply. If the reply is not a TuningSession or has no scenarios, the raw reply is
		/// kept and the final "as Scenario" gives null unless the reply itself is a Scenario.
		/// </summary>
		private Scenario GetScenarioDetails(int aID)
		{
			object aObj = null;

			if (!string.IsNullOrEmpty(FCurrentSessionID)
				&& !string.IsNullOrEmpty(FConnProfile)
				&& aID != -1)
			{
				TuningSession aSession = new TuningSession();
				aSession.SessionID = FCurrentSessionID;
				aSession.ConnectionProfile = FConnProfile;
				aSession.ParsingSchema = FParsingSchema;
				aSession.ScenarioList.Add(new Scenario(aID));
				aObj = CallMain(TLabUItoUIActions.Lab_GetScenario, aSession);
				if (aObj != null && aObj is TuningSession && ((TuningSession)aObj).ScenarioList.Count > 0)
					aObj = ((TuningSession)aObj).ScenarioList[0];
			}
			return aObj as Scenario;
		}

		//Call Main in business layer
		private object CallMain(TLabUItoUIActions action, object arg)
		{
			// Each business request is tagged with ucTuneMainMidUI as caller and dispatched
			// through the constructor's delegate; the form performs no database access of its own.
			object aRet = FExecuteInUIToUserControl(new TCommandWithCallerID(action, TQueueUserControl.ucTuneMainMidUI), arg);
			return (object)aRet;
		}

		/// <summary>
		/// Setup that needs the embedded controls runs here rather than in the constructor, and is
		/// skipped in the designer. Layout stays suspended for the whole setup and resumes just
		/// before focus moves to the profile combo.
		/// </summary>
		private void frmAddSQLToTranslator_Shown(object sender, EventArgs e)
		{
			if (!DesignMode)
			{
				TCommon.SuspendLayoutCascade(this);

				// A single popup instance is shared by all three SQL editors.
				var popup = new MenuPopup();
				popup.ShowOpenButton = true;
				popup.ShowUndoRedoButton = true;
				popup.ShowCopyButton = true;
				popup.ShowCutButton = true;
				popup.ShowPasteButton = true;
				popup.ShowDeleteButton = true;
				popup.ShowSelectAllButton = true;
				popup.ShowSaveButton = true;
				popup.ShowPrintButton = true;

				sqlTextEditorCtrl_FromText.AttachCommonPopup(popup);
				sqlTextEditorCtrl_ToText.AttachCommonPopup(popup);
				sqlTextEditorCtrl_ExistSQL.AttachCommonPopup(popup);

				// The from-text editor gets both handlers: a text change only refreshes the Add
				// button, while Leave may trigger the existing-translation lookup. The to-text
				// editor only needs the button refresh.
				sqlTextEditorCtrl_FromText.DocumentTextChanged += sqlTextEditorCtrl_FromText_DocumentTextChanged;
				sqlTextEditorCtrl_FromText.Leave += sqlTextEditorCtrl_FromText_Leave;
				sqlTextEditorCtrl_ToText.DocumentTextChanged += sqlTextEditorCtrl_ToText_DocumentTextChanged;

				ucExplainPlan_FromText.PanlTabVisable = true;
				ucExplainPlan_FromText.ShowNoPlanMessage = true;
				ucExplainPlan_FromText.SpecificNoPlanMessage = ucExplainPlan.PlanPanelMsgType.AddTranslationNoExecutionStats;
				ucExplainPlan_FromText.Init(TDatabaseType.Oracle, TParaComm.Instance.LanguageName_ForApplication);
				ucExplainPlan_FromText.ShowPlanStep += ucPlan_ShowPlanStep;
				ucExplainPlan_FromText.ShowPlanHelp += ucPlan_ShowPlanHelp;

				ucExplainPlan_ToText.PanlTabVisable = true;
				ucExplainPlan_ToText.ShowNoPlanMessage = true;
				ucExplainPlan_ToText.SpecificNoPlanMessage = ucExplainPlan.PlanPanelMsgType.AddTranslationNoExecutionStats;
				ucExplainPlan_ToText.Init(TDatabaseType.Oracle, TParaComm.Instance.LanguageName_ForApplication);
				ucExplainPlan_ToText.ShowPlanStep += ucPlan_ShowPlanStep;
				ucExplainPlan_ToText.ShowPlanHelp += ucPlan_ShowPlanHelp;

				ucExplainPlan_ExistPlan.PanlTabVisable = true;
				ucExplainPlan_ExistPlan.ShowNoPlanMessage = true;
				// Only the existing-plan viewer uses its own no-plan message and subscribes to
				// OnGetPlan, so it is the only viewer that can explain or promote the existing
				// translated SQL.
				ucExplainPlan_ExistPlan.SpecificNoPlanMessage = ucExplainPlan.PlanPanelMsgType.AddTranslationExistNoExecutionStats;
				ucExplainPlan_ExistPlan.Init(TDatabaseType.Oracle, TParaComm.Instance.LanguageName_ForApplication);
				ucExplainPlan_ExistPlan.ShowPlanStep += ucPlan_ShowPlanStep;
				ucExplainPlan_ExistPlan.ShowPlanHelp += ucPlan_ShowPlanHelp;
				ucExplainPlan_ExistPlan.OnGetPlan += ucExplainPlan_ExistPlan_OnGetPlan;

				// Each viewer is linked to the other two in both directions, so a look change in
				// any one of them reaches all three.
				ucExplainPlan_FromText.SynchronizeLook(ucExplainPlan_ToText);
				ucExplainPlan_FromText.SynchronizeLook(ucExplainPlan_ExistPlan);
				ucExplainPlan_ToText.SynchronizeLook(ucExplainPlan_FromText);
				ucExplainPlan_ToText.SynchronizeLook(ucExplainPlan_ExistPlan);
				ucExplainPlan_ExistPlan.SynchronizeLook(ucExplainPlan_FromText);
				ucExplainPlan_ExistPlan.SynchronizeLook(ucExplainPlan_ToText);

				hlpSQLAndPlan.HelpNamespace = TOracleCommon.GetOracleHelpFile();
				THelpFile.AssignHelpTopicCascade(this.hlpSQLAndPlan, this, HelpTopics.AddSQLToTranslation);
				THelpFile.AssignHelpTopic(hlpSQLAndPlan, ucExplainPlan_FromText, HelpTopics.TuningLab_TabPlan);
				THelpFile.AssignHelpTopic(hlpSQLAndPlan, ucExplainPlan_ToText, HelpTopics.TuningLab_TabPlan);
				THelpFile.AssignHelpTopic(hlpSQLAndPlan, ucExplainPlan_ExistPlan, HelpTopics.TuningLab_TabPlan);

				// This fallback runs before the scenario lookups below, so they too are sent the
				// current schema when none was passed in.
				if (string.IsNullOrWhiteSpace(FParsingSchema))
					FParsingSchema = FHelper.CurrentSchema;

				// Only non-original scenarios become target choices, and each item's Value is cast
				// to Scenario. Example: incoming items Original(1), Alternative(5), Alternative(7)
				// with FTargetScenarioID 7 give a list of 5 and 7, with index 1 selected. Setting
				// SelectedIndex raises SelectedIndexChanged, which loads scenario 7 into the
				// to-text editor.
				if (FIncomingScenarioListImageComboEdit != null)
				{
					for (int i = 0; i < FIncomingScenarioListImageComboEdit.Properties.Items.Count; i++)
					{
						var curScenario = (Scenario)FIncomingScenarioListImageComboEdit.Properties.Items[i].Value;

						if (curScenario.GeneratedType != TScenarioType.Original)
						{
							cmbTranslateToSQLList.Properties.Items.Add(FIncomingScenarioListImageComboEdit.Properties.Items[i]);

							if (curScenario.ScenarioID == FTargetScenarioID)
							{
								cmbTranslateToSQLList.SelectedIndex = cmbTranslateToSQLList.Properties.Items.Count - 1;
							}
						}
					}
				}
				cmbTranslateToSQLList.Update();

				// If the original scenario cannot be loaded, the from-text editor is emptied and
				// its plan viewer cleared, and btnAdd_Click will then refuse to deploy.
				if (FOriginalScenarioID != -1)
					FOriginalScenario = GetScenarioDetails(FOriginalScenarioID);

				if (FOriginalScenario != null)
					Handle_SQLUpdated(sqlTextEditorCtrl_FromText, ucExplainPlan_FromText, FOriginalScenario, FOriginalScenario.UnformattedSQLText);
				else
					Handle_SQLUpdated(sqlTextEditorCtrl_FromText, ucExplainPlan_FromText, null, null);

				TCommon.ResumeLayoutCascade(this);

				cmbProfileList.Focus();
			}
		}

		/// <summary>
		/// Text edits only re-evaluate the Add button; the lookup is not run on every keystroke.
		/// </summary>
		private void sqlTextEditorCtrl_ToText_DocumentTextChanged(object sender, ActiproSoftware.SyntaxEditor.DocumentModificationEventArgs e)
		{
			Endisable();
		}

		private void sqlTextEditorCtrl_FromText_DocumentTextChanged(object sender, ActiproSoftware.SyntaxEditor.DocumentModificationEventArgs e)
		{
			Endisable();
		}

		/// <summary>
		/// The lookup runs only when a profile is selected, the from-text is not blank and the
		/// profile plus text differ from the last checked key. Example: leaving the editor twice
		/// without editing produces the same key, so the second Leave makes no call.
		/// </summary>
		private void sqlTextEditorCtrl_FromText_Leave(object sender, EventArgs e)
		{
			if (cmbProfileList.SelectedIndex != -1 && !string.IsNullOrWhiteSpace(sqlTextEditorCtrl_FromText.SQLText)
				&& !string.Equals(lastCheckExistingKey, GetCheckExistingSQLKey()))
			{
				CheckExistingTranslation();
			}
		}

		/// <summary>
		/// An actual-plan request explains the existing SQL in place, while a user-defined request
		/// creates a user-defined scenario and closes the dialog. Other plan types are ignored.
		/// </summary>
		private void ucExplainPlan_ExistPlan_OnGetPlan(object sender, EventArgs e)
		{
			switch (ucExplainPlan_ExistPlan.CurrentPlanType)
			{
				case TPlanType.ptActual:
					GetPlanForExistingText();
					break;

				case TPlanType.ptUserDefined:
					AddUserDefForExistingText();
					break;
			}
		}

		/// <summary>
		/// Sends the existing translated SQL as the text of a new user-defined scenario, then
		/// closes the form whatever the call returned.
		/// </summary>
		private void AddUserDefForExistingText()
		{
			this.Cursor = Cursors.WaitCursor;

			TuningSession aSession = new TuningSession();
			aSession.SessionID = FCurrentSessionID;
			aSession.ConnectionProfile = FConnProfile;
			aSession.ParsingSchema = FParsingSchema;

			aSession.CreateUserDefinedArgument = new TLabCreateUserDefinedArgument();
			aSession.CreateUserDefinedArgument.UDUnformattedSQLText = sqlTextEditorCtrl_ExistSQL.SQLText;

			CallMain(TLabUItoUIActions.Lab_CreateUserDefined, aSession);

			Cursor = Cursors.Default;
			Close();
		}

		/// <summary>
		/// Explains the existing translated SQL through a one-scenario session and shows the first
		/// returned scenario's plan XML and DBMS_XPLAN text. If the reply is null or has no
		/// scenarios, the viewer is left unchanged.
		/// </summary>
		private void GetPlanForExistingText()
		{
			this.Cursor = Cursors.WaitCursor;

			TuningSession aSession = new TuningSession();
			aSession.SessionID = FCurrentSessionID;
			aSession.ConnectionProfile = FConnProfile;
			aSession.ParsingSchema = FParsingSchema;

			Scenario aScenario = new Scenario();
			aScenario.UnformattedSQLText = sqlTextEditorCtrl_ExistSQL.SQLText;
			aSession.AddScenario(aScenario);

			TuningSession aResultSession = CallMain(TLabUItoUIActions.Lab_GetExplanPlanFromTxt, aSession) as TuningSession;
			if (aResultSession != null
				&& TCommon.HasElement(aResultSession.ScenarioList))
			{
				Scenario resultScenario = aResultSession.ScenarioList[0];
				ucExplainPlan_ExistPlan.ActualPlanXml = resultScenario.ExplainPlan;
				ucExplainPlan_ExistPlan.ActualDBMSXPlan = resultScenario.ExplainDBMSXPlan;
				ucExplainPlan_ExistPlan.ShowActualPlan();
			}

			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Both plan-viewer help events open the Oracle help topic with the given ID.
		/// </summary>
		private void ucPlan_ShowPlanStep(int TopicId)
		{
			TOracleCommon.ShowOracleHelpTopic(this, TopicId);
		}

		private void ucPlan_ShowPlanHelp(int TopicId)
		{
			TOracleCommon.ShowOracleHelpTopic(this, TopicId);
		}

		/// <summary>
		/// Each combo item holds a Scenario, but only its ID is used; the full scenario is fetched
		/// again so its plan can be populated. EitherSQLText picks the formatted or unformatted
		/// text. Items with a null value or ID -1 leave the to-text editor untouched.
		/// </summary>
		private void cmbTranslateToSQLList_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (((DevExpress.XtraEditors.Controls.ImageComboBoxItem)cmbTranslateToSQLList.SelectedItem).Value != null && ((Scenario)((DevExpress.XtraEditors.Controls.ImageComboBoxItem)cmbTranslateToSQLList.SelectedItem).Value).ScenarioID != -1)
			{
				FTargetScenario = GetScenarioDetails(((Scenario)((DevExpress.XtraEditors.Controls.ImageComboBoxItem)cmbTranslateToSQLList.SelectedItem).Value).ScenarioID);
				if (FTargetScenario != null)
					Handle_SQLUpdated(sqlTextEditorCtrl_ToText, ucExplainPlan_ToText, FTargetScenario, FormattedUnformattedSQLUtil.EitherSQLText(FTargetScenario));
				else
					Handle_SQLUpdated(sqlTextEditorCtrl_ToText, ucExplainPlan_ToText, null, null);
			}
		}

		/// <summary>
		/// Null text becomes an empty editor. For a scenario, the viewer's plan fields are emptied
		/// before PopulatePlan, so nothing from the previous scenario remains. ShowNoPlanMessage is
		/// turned off during the reset and back on afterwards. A null scenario only clears the
		/// viewer.
		/// </summary>
		private void Handle_SQLUpdated(SQLTextEditorCtrl aSQLEditor, ucExplainPlan aPlanEditor, Scenario aScenario, string SQLText)
		{
			aSQLEditor.SQLText = SQLText ?? string.Empty;

			if (aScenario != null)
			{
				aPlanEditor.Clear();
				aPlanEditor.ShowNoPlanMessage = false;
				aPlanEditor.ActualPlanXml = string.Empty;
				aPlanEditor.ActualDBMSXPlan = string.Empty;
				aPlanEditor.SGAPlanXml = string.Empty;
				aPlanEditor.SGADBMSXPlan = string.Empty;
				aPlanEditor.ShowNoPlanMessage = true;
				LabCommon.PopulatePlan(aScenario, aPlanEditor, false, false, false, false, false, true);
			}
			else
				aPlanEditor.Clear();
		}

		/// <summary>
		/// The combo is cleared first, so an empty or failed reply leaves it empty and returns
		/// null. Otherwise one item is added per profile name, in reply order, and the names are
		/// returned.
		/// </summary>
		private List<string> GetAndUpdateProfileListFromDatabase()
		{
			cmbProfileList.Properties.Items.Clear();

			TuningSession aSession = new TuningSession();
			aSession.SessionID = FCurrentSessionID;
			aSession.ConnectionProfile = FConnProfile;
			aSession.ParsingSchema = FParsingSchema;
			TuningSession aResultSession = CallMain(TLabUItoUIActions.Lab_GetTranslateProfile, aSession) as TuningSession;
			if (aResultSession != null && aResultSession.SQLTranslations != null && TCommon.HasElement(aResultSession.SQLTranslations.TranslationProfiles))
			{
				cmbProfileList.SelectedIndex = -1;
				cmbProfileList.Text = rcSQLTranslation.SelectAProile;

				List<string> Result = new List<string>();
				if (TCommon.HasElement(aResultSession.SQLTranslations.TranslationProfiles))
				{
					Result.AddRange(aResultSession.SQLTranslations.TranslationProfiles);
					foreach (var item in Result)
					{
						cmbProfileList.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(item));
					}
				}
				cmbProfileList.Update();
				cmbProfileList.Refresh();
				return Result;
			}

			return null;
		}

		/// <summary>
		/// Buttons[0] is the dropdown: profiles are fetched only when the list is still empty, and
		/// an informational message appears if none exist. Buttons[1] creates a profile, but only
		/// after the privilege check passes.
		/// </summary>
		private void cmbProfileList_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			if (e.Button == cmbProfileList.Properties.Buttons[0])
			{
				if (cmbProfileList.Properties.Items.Count == 0)
				{
					GetAndUpdateProfileListFromDatabase();

					if (cmbProfileList.Properties.Items.Count > 0)
						cmbProfileList.ShowPopup();
					else
						ShowMessage.Information(rcSQLTranslation.NoProfileFound_Detail, rcSQLTranslation.NoProfileFound_Header, MessageBoxButtons.OK);
				}
				else
					cmbProfileList.ShowPopup();
			}
			else if (e.Button == cmbProfileList.Properties.Buttons[1])
			{
				if (IsSupportCreateProfile())
				{
					using (var frmCreateprofile = new frmCreateTranslationProfile())
					{
						frmCreateprofile.ShowDialog();
						if (frmCreateprofile.DialogResult == DialogResult.OK)
						{
							TuningSession aSession = new TuningSession();
							aSession.SessionID = FCurrentSessionID;
							aSession.ConnectionProfile = FConnProfile;
							// The create-profile request carries no parsing schema, unlike the
							// other requests in this form.
							aSession.SQLTranslations.ClearAndAddSQLTranslationWithDetail(new TSQLTranslation() { TranslationProfile = frmCreateprofile.NewProfileName });

							this.Cursor = Cursors.WaitCursor;
							TuningSession aResultSession = (TuningSession)CallMain(TLabUItoUIActions.Lab_CreateTranslateProfile, aSession);

							if (aResultSession != null)
							{
								this.GetAndUpdateProfileListFromDatabase();

								// After the list is reloaded, the new profile is found by
								// comparing each item through DBObjReverse, with the typed name
								// first passed through DBObjConvert. Selecting it raises
								// SelectedIndexChanged, which schedules the existing-translation
								// lookup.
								foreach (DevExpress.XtraEditors.Controls.ImageComboBoxItem anItem in cmbProfileList.Properties.Items)
								{
									if (string.Equals(DBObjReverse((string)anItem.Value), DBObjReverse(DBObjConvert(frmCreateprofile.NewProfileName))))
									{
										cmbProfileList.SelectedIndex = cmbProfileList.Properties.Items.IndexOf(anItem);
										cmbProfileList.Refresh();
										cmbProfileList.Update();
									}
								}
							}
							this.Cursor = Cursors.Default;
						}
					}
				}
			}

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Returns the CREATE SQL TRANSLATION PROFILE privilege flag and shows an error naming that
		/// privilege when it is false.
		/// </summary>
		private bool IsSupportCreateProfile()
		{
			bool bRet = FPrivilege.PrivSQLTranslation.CreateSQLTranslationProfile;
			if (!bRet)
			{
				ShowMessage.Error(string.Format(rcConnection.ThisDatabaseConnectionDoesNotHaveThe0Privilege, "CREATE SQL TRANSLATION PROFILE"), MessageBoxButtons.OK);
			}
			return bRet;
		}

		/// <summary>
		/// Needs a selected profile, an original scenario with unformatted SQL and a target
		/// scenario with SQL; otherwise the click does nothing. The deployed texts come from the
		/// editors, so user edits are sent rather than the scenario texts. The target ID is read
		/// from the combo's current item. The same action is sent whether the button reads Add or
		/// Replace.
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			if (cmbProfileList.SelectedIndex != -1
				&& FOriginalScenario != null && !string.IsNullOrEmpty(FOriginalScenario.UnformattedSQLText)
				&& FTargetScenario != null && !string.IsNullOrEmpty(FormattedUnformattedSQLUtil.EitherSQLText(FTargetScenario)))
			{
				this.Cursor = Cursors.WaitCursor;
				TuningSession aSession = new TuningSession();
				aSession.SessionID = FCurrentSessionID;
				aSession.ConnectionProfile = FConnProfile;
				aSession.ParsingSchema = FParsingSchema;

				aSession.ScenarioList.Clear();

				TSQLTranslation translation = new TSQLTranslation();
				translation.TranslationProfile = cmbProfileList.Text;
				translation.ToScenarioID = ((Scenario)((DevExpress.XtraEditors.Controls.ImageComboBoxItem)cmbTranslateToSQLList.SelectedItem).Value).ScenarioID;
				translation.FromText = sqlTextEditorCtrl_FromText.SQLText;
				translation.ToText = sqlTextEditorCtrl_ToText.SQLText;
				aSession.SQLTranslations.ClearAndAddSQLTranslationWithDetail(translation);

				CallMain(TLabUItoUIActions.Lab_DeployTranslation, aSession);

				this.Cursor = Cursors.Default;
				Close();
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// A profile change refreshes the button and schedules the lookup without comparing it
		/// against lastCheckExistingKey.
		/// </summary>
		private void cmbProfileList_SelectedIndexChanged(object sender, EventArgs e)
		{
			Endisable();
			CheckExistingTranslation();
		}

		/// <summary>
		/// Loads the docking layout for LayoutModeToBeLoaded from the layout resources, then each
		/// plan viewer's saved preferences.
		/// </summary>
		public void LoadLayout()
		{
			TCommon.SuspendLayoutCascade(this);

			System.Resources.ResourceManager RM = TOracleCommon.rsLayoutsRM;
			switch (LayoutModeToBeLoaded)
			{
				case LayoutMode.HasTranslatedSQLInDB:
					SaveLoadLayout.LoadDockManager(RM, dockManager1, QueuefrmAddSQLToTranslator_WithTranslatedSQL);
					break;
				case LayoutMode.NoTranslatedSQLInDB:
				default:
					SaveLoadLayout.LoadDockManager(RM, dockManager1, QueuefrmAddSQLToTranslator_NoTranslatedSQL);
					break;
			}
			TCommon.ResumeLayoutCascade(this);

			ucExplainPlan_FromText.LoadPlanUserPreference(QueuefrmAddSQLToTranslatorPlan_FromText);
			ucExplainPlan_ToText.LoadPlanUserPreference(QueuefrmAddSQLToTranslatorPlan_ToText);
			ucExplainPlan_ExistPlan.LoadPlanUserPreference(QueuefrmAddSQLToTranslatorPlan_ExistPlan);
		}

		/// <summary>
		/// Saves under the name for LayoutModeToBeSaved, which CheckExistingTranslationCore sets to
		/// the outgoing mode before calling this.
		/// </summary>
		public void SaveLayout()
		{
			switch (LayoutModeToBeSaved)
			{
				case LayoutMode.HasTranslatedSQLInDB:
					SaveLoadLayout.SaveDockManager(dockManager1, QueuefrmAddSQLToTranslator_WithTranslatedSQL);
					break;
				case LayoutMode.NoTranslatedSQLInDB:
				default:
					SaveLoadLayout.SaveDockManager(dockManager1, QueuefrmAddSQLToTranslator_NoTranslatedSQL);
					break;
			}

			ucExplainPlan_FromText.SavePlanUserPreference(QueuefrmAddSQLToTranslatorPlan_FromText, null);
			ucExplainPlan_ToText.SavePlanUserPreference(QueuefrmAddSQLToTranslatorPlan_ToText, null);
			ucExplainPlan_ExistPlan.SavePlanUserPreference(QueuefrmAddSQLToTranslatorPlan_ExistPlan, null);
		}

		/// <summary>
		/// BeginInvoke defers the lookup until the current event handling finishes; it is not
		/// queued while the form is disposing.
		/// </summary>
		private void CheckExistingTranslation()
		{
			if (!Disposing)
				this.BeginInvoke(new MethodInvoker(() =>
				{
					CheckExistingTranslationCore();
				}));
		}

		/// <summary>
		/// Runs only with the view-all-translations privilege; without it the warning panel is
		/// hidden and the button text is left alone. The key is recorded before the call, so a
		/// later Leave with the same input does not repeat the query even if the call failed.
		/// </summary>
		private void CheckExistingTranslationCore()
		{
			bool aWarning = false;

			if (HasPrivViewTranslations())
			{
				if (cmbProfileList.SelectedIndex != -1 && !string.IsNullOrEmpty(sqlTextEditorCtrl_FromText.SQLText))
				{
					this.Cursor = Cursors.WaitCursor;
					TuningSession aSession = new TuningSession();
					aSession.SessionID = FCurrentSessionID;
					aSession.ConnectionProfile = FConnProfile;
					aSession.ParsingSchema = FParsingSchema;
					aSession.ScenarioList.Clear();

					TSQLTranslation translation = new TSQLTranslation();
					translation.TranslationProfile = cmbProfileList.Text;
					translation.FromText = sqlTextEditorCtrl_FromText.SQLText;

					aSession.SQLTranslations.ClearAndAddSQLTranslationWithDetail(translation);

					lastCheckExistingKey = GetCheckExistingSQLKey();
					TuningSession aResultSession = (TuningSession)CallMain(TLabUItoUIActions.Lab_MatchExistingTranslation, aSession);

					TSQLTranslation ret = null;
					if (aResultSession != null && aResultSession.SQLTranslations.SQLTranslation != null)
						ret = aResultSession.SQLTranslations.SQLTranslation;

					// Example: the No layout is shown and a match with ToText is found, so Saved
					// becomes No and Loaded becomes Has. Because they differ, the current layout
					// is saved as the No layout, the Has layout is loaded and both tool windows
					// are retitled. The same result next time causes no reload. The following
					// assignment then keeps both fields equal.
					LayoutModeToBeSaved = LayoutModeToBeLoaded;
					LayoutModeToBeLoaded = (ret != null && !string.IsNullOrWhiteSpace(ret.ToText)) ? LayoutMode.HasTranslatedSQLInDB : LayoutMode.NoTranslatedSQLInDB;
					if (LayoutModeToBeSaved != LayoutModeToBeLoaded)
					{
						SaveLayout();
						LoadLayout();
						tlwTranslationPlan.Text = (ret != null && !string.IsNullOrWhiteSpace(ret.ToText)) ? rcSQLTranslation.DockName_NewTranslationPlan : rcSQLTranslation.DockName_TranslationPlan;
						tlwTranslationSQL.Text = (ret != null && !string.IsNullOrWhiteSpace(ret.ToText)) ? rcSQLTranslation.DockName_NewTranslationSQL : rcSQLTranslation.DockName_TranslationSQL;
					}
					LayoutModeToBeSaved = LayoutModeToBeLoaded;

					if (ret != null && !string.IsNullOrWhiteSpace(ret.ToText))
					{
						edtWarning.Text = string.Format(rcSQLTranslation.Message_AlreadyExists, translation.TranslationProfile);
						aWarning = true;

						// The existing-plan viewer is cleared so a plan from an earlier match does
						// not remain beside the newly loaded existing SQL.
						ucExplainPlan_ExistPlan.ActualPlanXml = ucExplainPlan_ExistPlan.ActualDBMSXPlan = string.Empty;
						ucExplainPlan_ExistPlan.Clear();
						sqlTextEditorCtrl_ExistSQL.SQLText = ret.ToText;
						sqlTextEditorCtrl_ExistSQL.syeSQLText.Focus();
					}

					this.Cursor = Cursors.Default;
				}

				// A found translation switches the button caption to Replace; otherwise it reads
				// Add.
				if (aWarning)
				{
					ucExplainPlan_ExistPlan.Clear();
					ucExplainPlan_ExistPlan.RefreshPlanPanel();
					btnAdd.Text = rcSQLTranslation.Button_Replace;
				}
				else
					btnAdd.Text = rcSQLTranslation.Button_Add;
			}

			pnlWarning.Visible = aWarning;
		}

		private bool HasPrivViewTranslations()
		{
			return FPrivilege.PrivSQLTranslation.AllSQLTranslations;
		}

		/// <summary>
		/// The file text is cut at the first character that is a control character and not
		/// whitespace. Example: "select 1" followed by a NUL and more bytes keeps only "select 1".
		/// The text goes into whichever of the three editors has focus; if none does, it is
		/// discarded.
		/// </summary>
		private void btnOpen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			string aFileName = TCommonPopupActions.ShowOpenFileDialog(rcTuningLab.OpenSQLTextFile, TFileActions.FilterAllTxtSql);
			if (!string.IsNullOrEmpty(aFileName))
			{
				string theText = "";
				theText = TCommon.ReadAllText(aFileName);

				char[] buffer = theText.ToCharArray();
				for (int i = 0; i < buffer.Length; i++)
				{
					if (!Char.IsWhiteSpace(buffer[i]) && Char.IsControl(buffer[i]))
					{
						Array.Resize(ref buffer, i);
						theText = new string(buffer);
						break;
					}
				}

				if (sqlTextEditorCtrl_FromText.Focused)
				{
					sqlTextEditorCtrl_FromText.SQLText = theText;
					sqlTextEditorCtrl_FromText.syeSQLText.Focus();
				}
				else if (sqlTextEditorCtrl_ToText.Focused)
				{
					sqlTextEditorCtrl_ToText.SQLText = theText;
					sqlTextEditorCtrl_ToText.syeSQLText.Focus();
				}
				else if (sqlTextEditorCtrl_ExistSQL.Focused)
				{
					sqlTextEditorCtrl_ExistSQL.SQLText = theText;
					sqlTextEditorCtrl_ExistSQL.syeSQLText.Focus();
				}
			}
		}

		/// <summary>
		/// The key joins the profile text and the from-SQL with a newline, so a change to either
		/// gives a new key.
		/// </summary>
		private string GetCheckExistingSQLKey()
		{
			return cmbProfileList.Text + Environment.NewLine + sqlTextEditorCtrl_FromText.SQLText;
		}

		private void cmbTranslateToSQLList_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			cmbTranslateToSQLList.ShowPopup();
		}

		/// <summary>
		/// Add is enabled when a profile is selected and both editor texts are non-blank.
		/// btnAdd_Click also checks the loaded scenarios before deploying.
		/// </summary>
		private void Endisable()
		{
			btnAdd.Enabled = cmbProfileList.SelectedIndex != -1
					&& !string.IsNullOrWhiteSpace(sqlTextEditorCtrl_FromText.SQLText)
					&& !string.IsNullOrWhiteSpace(sqlTextEditorCtrl_ToText.SQLText);
		}

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Disposes the designer component container before the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the designer layout. It makes btnAdd the accept button and btnCancel the cancel
		/// button, wires the Shown handler and gives cmbProfileList the two buttons whose order
		/// cmbProfileList_ButtonClick relies on.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddSQLToTranslator));
			DevExpress.Utils.SerializableAppearanceObject profileButtonAppearance1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject profileButtonAppearance2 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject translateToButtonAppearance = new DevExpress.Utils.SerializableAppearanceObject();
			this.iglSQLTextScenario = new System.Windows.Forms.ImageList(this.components);
			this.lblDescription = new DevExpress.XtraEditors.LabelControl();
			this.cmbProfileList = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.vsFlowLayoutPanel1 = new VSFlowLayoutPanel(this.components);
			this.btnCancel = new DevExpressSimpleButton();
			this.btnAdd = new DevExpressSimpleButton();
			this.lblSQLTranslationProfile = new DevExpress.XtraEditors.LabelControl();
			this.hlpSQLAndPlan = new System.Windows.Forms.HelpProvider();
			this.flpInput = new VSFlowLayoutPanel(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.pnlWarning = new BasePanel();
			this.edtWarning = new DevExpressRichTextEdit();
			this.flpInput2 = new VSFlowLayoutPanel(this.components);
			this.lblSourceAlternative = new DevExpress.XtraEditors.LabelControl();
			this.cmbTranslateToSQLList = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.btnOpen = new DevExpress.XtraBars.BarButtonItem();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			this.ucAddSQLToTranslator1 = new ucAddSQLToTranslator();
			((System.ComponentModel.ISupportInitialize)(this.cmbProfileList.Properties)).BeginInit();
			this.vsFlowLayoutPanel1.SuspendLayout();
			this.flpInput.SuspendLayout();
			this.pnlWarning.SuspendLayout();
			this.flpInput2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbTranslateToSQLList.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			this.SuspendLayout();
			// 
			// iglSQLTextScenario
			// 
			this.iglSQLTextScenario.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iglSQLTextScenario.ImageStream")));
			this.iglSQLTextScenario.TransparentColor = System.Drawing.Color.Transparent;
			this.iglSQLTextScenario.Images.SetKeyName(0, "first2.png");
			this.iglSQLTextScenario.Images.SetKeyName(1, "last2.png");
			this.iglSQLTextScenario.Images.SetKeyName(2, "next2.png");
			this.iglSQLTextScenario.Images.SetKeyName(3, "prev2.png");
			this.iglSQLTextScenario.Images.SetKeyName(4, "Original.png");
			this.iglSQLTextScenario.Images.SetKeyName(5, "qso_trophy_16.png");
			this.iglSQLTextScenario.Images.SetKeyName(6, "qso_Alternatives.png");
			this.iglSQLTextScenario.Images.SetKeyName(7, "qso_UserDefine.png");
			this.iglSQLTextScenario.Images.SetKeyName(8, "IndexGenerate.png");
			this.iglSQLTextScenario.Images.SetKeyName(9, "qso_SQLClassificationSimple.png");
			this.iglSQLTextScenario.Images.SetKeyName(10, "qso_SQLClassificationComplex.png");
			this.iglSQLTextScenario.Images.SetKeyName(11, "qso_SQLClassificationInvalid.png");
			this.iglSQLTextScenario.Images.SetKeyName(12, "qso_SQLClassificationProblematic.png");
			// 
			// lblDescription
			// 
			resources.ApplyResources(this.lblDescription, "lblDescription");
			this.lblDescription.Name = "lblDescription";
			this.hlpSQLAndPlan.SetShowHelp(this.lblDescription, ((bool)(resources.GetObject("lblDescription.ShowHelp"))));
			// 
			// cmbProfileList
			// 
			resources.ApplyResources(this.cmbProfileList, "cmbProfileList");
			this.cmbProfileList.Name = "cmbProfileList";
			this.cmbProfileList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbProfileList.Properties.Buttons"))), resources.GetString("cmbProfileList.Properties.Buttons1"), ((int)(resources.GetObject("cmbProfileList.Properties.Buttons2"))), ((bool)(resources.GetObject("cmbProfileList.Properties.Buttons3"))), ((bool)(resources.GetObject("cmbProfileList.Properties.Buttons4"))), ((bool)(resources.GetObject("cmbProfileList.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("cmbProfileList.Properties.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("cmbProfileList.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Down)), profileButtonAppearance1, resources.GetString("cmbProfileList.Properties.Buttons8"), resources.GetObject("cmbProfileList.Properties.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("cmbProfileList.Properties.Buttons10"))), ((bool)(resources.GetObject("cmbProfileList.Properties.Buttons11")))),
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbProfileList.Properties.Buttons12"))), resources.GetString("cmbProfileList.Properties.Buttons13"), ((int)(resources.GetObject("cmbProfileList.Properties.Buttons14"))), ((bool)(resources.GetObject("cmbProfileList.Properties.Buttons15"))), ((bool)(resources.GetObject("cmbProfileList.Properties.Buttons16"))), ((bool)(resources.GetObject("cmbProfileList.Properties.Buttons17"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("cmbProfileList.Properties.Buttons18"))), ((System.Drawing.Image)(resources.GetObject("cmbProfileList.Properties.Buttons19"))), new DevExpress.Utils.KeyShortcut((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.OemPeriod)), profileButtonAppearance2, resources.GetString("cmbProfileList.Properties.Buttons20"), resources.GetObject("cmbProfileList.Properties.Buttons21"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("cmbProfileList.Properties.Buttons22"))), ((bool)(resources.GetObject("cmbProfileList.Properties.Buttons23"))))});
			this.cmbProfileList.Properties.PopupSizeable = true;
			this.hlpSQLAndPlan.SetShowHelp(this.cmbProfileList, ((bool)(resources.GetObject("cmbProfileList.ShowHelp"))));
			this.cmbProfileList.SelectedIndexChanged += new System.EventHandler(this.cmbProfileList_SelectedIndexChanged);
			this.cmbProfileList.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cmbProfileList_ButtonClick);
			// 
			// vsFlowLayoutPanel1
			// 
			resources.ApplyResources(this.vsFlowLayoutPanel1, "vsFlowLayoutPanel1");
			this.vsFlowLayoutPanel1.Controls.Add(this.btnCancel);
			this.vsFlowLayoutPanel1.Controls.Add(this.btnAdd);
			this.vsFlowLayoutPanel1.Name = "vsFlowLayoutPanel1";
			this.hlpSQLAndPlan.SetShowHelp(this.vsFlowLayoutPanel1, ((bool)(resources.GetObject("vsFlowLayoutPanel1.ShowHelp"))));
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.AutosizeGroupID = "frmAddSQLToTranslator";
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.hlpSQLAndPlan.SetShowHelp(this.btnCancel, ((bool)(resources.GetObject("btnCancel.ShowHelp"))));
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnAdd
			// 
			resources.ApplyResources(this.btnAdd, "btnAdd");
			this.btnAdd.AutosizeGroupID = "frmAddSQLToTranslator";
			this.btnAdd.Name = "btnAdd";
			this.hlpSQLAndPlan.SetShowHelp(this.btnAdd, ((bool)(resources.GetObject("btnAdd.ShowHelp"))));
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// lblSQLTranslationProfile
			// 
			resources.ApplyResources(this.lblSQLTranslationProfile, "lblSQLTranslationProfile");
			this.lblSQLTranslationProfile.Name = "lblSQLTranslationProfile";
			this.hlpSQLAndPlan.SetShowHelp(this.lblSQLTranslationProfile, ((bool)(resources.GetObject("lblSQLTranslationProfile.ShowHelp"))));
			// 
			// flpInput
			// 
			resources.ApplyResources(this.flpInput, "flpInput");
			this.flpInput.Controls.Add(this.lblSQLTranslationProfile);
			this.flpInput.Controls.Add(this.cmbProfileList);
			this.flpInput.Name = "flpInput";
			this.hlpSQLAndPlan.SetShowHelp(this.flpInput, ((bool)(resources.GetObject("flpInput.ShowHelp"))));
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
			this.hlpSQLAndPlan.SetShowHelp(this.barDockControlTop, ((bool)(resources.GetObject("barDockControlTop.ShowHelp"))));
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
			this.hlpSQLAndPlan.SetShowHelp(this.barDockControlBottom, ((bool)(resources.GetObject("barDockControlBottom.ShowHelp"))));
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
			this.hlpSQLAndPlan.SetShowHelp(this.barDockControlLeft, ((bool)(resources.GetObject("barDockControlLeft.ShowHelp"))));
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
			this.hlpSQLAndPlan.SetShowHelp(this.barDockControlRight, ((bool)(resources.GetObject("barDockControlRight.ShowHelp"))));
			// 
			// pnlWarning
			// 
			resources.ApplyResources(this.pnlWarning, "pnlWarning");
			this.pnlWarning.BackColor = System.Drawing.Color.FromArgb(249, 249, 251);
			this.pnlWarning.Controls.Add(this.edtWarning);
			this.pnlWarning.Name = "pnlWarning";
			this.hlpSQLAndPlan.SetShowHelp(this.pnlWarning, ((bool)(resources.GetObject("pnlWarning.ShowHelp"))));
			// 
			// edtWarning
			// 
			this.edtWarning.AllowFocus = false;
			resources.ApplyResources(this.edtWarning, "edtWarning");
			this.edtWarning.AutoSizeMode = RichEditAutoSizeMode.Vertical;
			this.edtWarning.BackColor = System.Drawing.Color.FromArgb(249, 249, 251);
			this.edtWarning.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.edtWarning.Cursor = System.Windows.Forms.Cursors.Default;
			this.edtWarning.ForeColor = System.Drawing.Color.DodgerBlue;
			this.edtWarning.LinkFontSize = 17;
			this.edtWarning.Name = "edtWarning";
			this.edtWarning.ReadOnly = true;
			this.hlpSQLAndPlan.SetShowHelp(this.edtWarning, ((bool)(resources.GetObject("edtWarning.ShowHelp"))));
			this.edtWarning.Tag = "";
			this.edtWarning.UseDefaultPopupMenuDisplayLink = false;
			// 
			// flpInput2
			// 
			resources.ApplyResources(this.flpInput2, "flpInput2");
			this.flpInput2.Controls.Add(this.lblSourceAlternative);
			this.flpInput2.Controls.Add(this.cmbTranslateToSQLList);
			this.flpInput2.Name = "flpInput2";
			this.hlpSQLAndPlan.SetShowHelp(this.flpInput2, ((bool)(resources.GetObject("flpInput2.ShowHelp"))));
			// 
			// lblSourceAlternative
			// 
			resources.ApplyResources(this.lblSourceAlternative, "lblSourceAlternative");
			this.lblSourceAlternative.Name = "lblSourceAlternative";
			this.hlpSQLAndPlan.SetShowHelp(this.lblSourceAlternative, ((bool)(resources.GetObject("lblSourceAlternative.ShowHelp"))));
			// 
			// cmbTranslateToSQLList
			// 
			resources.ApplyResources(this.cmbTranslateToSQLList, "cmbTranslateToSQLList");
			this.cmbTranslateToSQLList.Name = "cmbTranslateToSQLList";
			this.cmbTranslateToSQLList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbTranslateToSQLList.Properties.Buttons"))), resources.GetString("cmbTranslateToSQLList.Properties.Buttons1"), ((int)(resources.GetObject("cmbTranslateToSQLList.Properties.Buttons2"))), ((bool)(resources.GetObject("cmbTranslateToSQLList.Properties.Buttons3"))), ((bool)(resources.GetObject("cmbTranslateToSQLList.Properties.Buttons4"))), ((bool)(resources.GetObject("cmbTranslateToSQLList.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("cmbTranslateToSQLList.Properties.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("cmbTranslateToSQLList.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Down)), translateToButtonAppearance, resources.GetString("cmbTranslateToSQLList.Properties.Buttons8"), resources.GetObject("cmbTranslateToSQLList.Properties.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("cmbTranslateToSQLList.Properties.Buttons10"))), ((bool)(resources.GetObject("cmbTranslateToSQLList.Properties.Buttons11"))))});
			this.cmbTranslateToSQLList.Properties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None);
			this.cmbTranslateToSQLList.Properties.PopupSizeable = true;
			this.hlpSQLAndPlan.SetShowHelp(this.cmbTranslateToSQLList, ((bool)(resources.GetObject("cmbTranslateToSQLList.ShowHelp"))));
			this.cmbTranslateToSQLList.SelectedIndexChanged += new System.EventHandler(this.cmbTranslateToSQLList_SelectedIndexChanged);
			this.cmbTranslateToSQLList.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cmbTranslateToSQLList_ButtonClick);
			// 
			// barManager1
			// 
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.Images = this.imageList1;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
				this.btnOpen});
			this.barManager1.MaxItemId = 1;
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "qso_open.png");
			// 
			// btnOpen
			// 
			resources.ApplyResources(this.btnOpen, "btnOpen");
			this.btnOpen.Id = 0;
			this.btnOpen.ImageIndex = 0;
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOpen_ItemClick);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// panelControl1
			// 
			resources.ApplyResources(this.panelControl1, "panelControl1");
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.pnlWarning);
			this.panelControl1.Controls.Add(this.flpInput2);
			this.panelControl1.Controls.Add(this.flpInput);
			this.panelControl1.Controls.Add(this.lblDescription);
			this.panelControl1.Name = "panelControl1";
			// 
			// panelControl2
			// 
			this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl2.Controls.Add(this.ucAddSQLToTranslator1);
			resources.ApplyResources(this.panelControl2, "panelControl2");
			this.panelControl2.Name = "panelControl2";
			// 
			// ucAddSQLToTranslator1
			// 
			resources.ApplyResources(this.ucAddSQLToTranslator1, "ucAddSQLToTranslator1");
			this.ucAddSQLToTranslator1.Name = "ucAddSQLToTranslator1";
			// 
			// frmAddSQLToTranslator
			// 
			this.AcceptButton = this.btnAdd;
			this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("frmAddSQLToTranslator.Appearance.BackColor")));
			this.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.panelControl2);
			this.Controls.Add(this.vsFlowLayoutPanel1);
			this.Controls.Add(this.panelControl1);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "frmAddSQLToTranslator";
			this.hlpSQLAndPlan.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.Shown += new System.EventHandler(this.frmAddSQLToTranslator_Shown);
			((System.ComponentModel.ISupportInitialize)(this.cmbProfileList.Properties)).EndInit();
			this.vsFlowLayoutPanel1.ResumeLayout(false);
			this.vsFlowLayoutPanel1.PerformLayout();
			this.flpInput.ResumeLayout(false);
			this.flpInput.PerformLayout();
			this.pnlWarning.ResumeLayout(false);
			this.pnlWarning.PerformLayout();
			this.flpInput2.ResumeLayout(false);
			this.flpInput2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbTranslateToSQLList.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.panelControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private DevExpress.XtraEditors.LabelControl lblSQLTranslationProfile;
		private System.Windows.Forms.ImageList iglSQLTextScenario;
		/// <summary>
		/// Buttons[0] of this combo is the dropdown and Buttons[1] is the create-profile button;
		/// cmbProfileList_ButtonClick depends on that index order.
		/// </summary>
		private DevExpress.XtraEditors.ImageComboBoxEdit cmbProfileList;
		private DevExpress.XtraEditors.LabelControl lblDescription;
		private VSFlowLayoutPanel vsFlowLayoutPanel1;
		private DevExpressSimpleButton btnCancel;
		private DevExpressSimpleButton btnAdd;
		private System.Windows.Forms.HelpProvider hlpSQLAndPlan;
		private VSFlowLayoutPanel flpInput;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.BarButtonItem btnOpen;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private BasePanel pnlWarning;
		private DevExpressRichTextEdit edtWarning;
		private VSFlowLayoutPanel flpInput2;
		private DevExpress.XtraEditors.LabelControl lblSourceAlternative;
		private DevExpress.XtraEditors.ImageComboBoxEdit cmbTranslateToSQLList;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraEditors.PanelControl panelControl2;
		private ucAddSQLToTranslator ucAddSQLToTranslator1;
	}
}
