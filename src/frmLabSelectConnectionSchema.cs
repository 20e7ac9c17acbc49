/*
 * Runs a dialog in which the user picks a stored connection profile, enters or confirms its
 * password, and optionally picks a parsing schema, then reads the choices back through
 * ConnectionProfile and ParsingUser. Load clears the selection and seeds the schema list with a
 * single Default row, and Shown then applies the profile and schema passed to the constructor.
 * Events from ucChooseConnection and the login check in CheckConnectionProfile both refresh the
 * labels through UpdateUIValues. OK validates the login through TConnectionManager, can reject
 * databases below version 11, and only then saves the profile and closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.MessageBox;

namespace Quest.Tuning.Oracle.Queue
{
	public partial class frmLabSelectConnectionSchema : Quest.Tuning.Common.BaseXtraForm
	{
		/// <summary>
		/// Selects the color and label offset that SetConnectionMessageStyle applies to the
		/// connection message.
		/// </summary>
		enum MessageType { Error, Information, Warning };
		/// <summary>
		/// When true, btnOk_Click refuses any connection whose database version is below 11; only
		/// the three-argument constructor sets it.
		/// </summary>
		private bool CheckOnlyIs11gAllowed = false;

		/// <summary>
		/// Returns an empty string rather than null when no profile is selected, so callers can
		/// test with string.Empty; the setter does nothing when the lookup is missing.
		/// </summary>
		public string ConnectionProfile
		{
			get
			{
				if (this.ucChooseConnection.lkpConnection == null || this.ucChooseConnection.lkpConnection.EditValue == null)
				{
					return string.Empty;
				}
				return this.ucChooseConnection.lkpConnection.EditValue.ToString();
			}
			set
			{
				if (this.ucChooseConnection.lkpConnection != null)
				{
					this.ucChooseConnection.lkpConnection.EditValue = value;
				}
			}
		}

		/// <summary>
		/// Holds the lookup's value member, where an empty string stands for the Default row added
		/// by both list builders.
		/// </summary>
		public string ParsingUser
		{
			get
			{
				if (this.lkpParsingUserEXE == null || this.lkpParsingUserEXE.EditValue == null)
				{
					return string.Empty;
				}
				return this.lkpParsingUserEXE.EditValue.ToString();
			}
			set
			{
				if (this.lkpParsingUserEXE != null)
				{
					this.lkpParsingUserEXE.EditValue = value;
				}
			}
		}

		#region Fields
		/// <summary>
		/// Suffix for the schema lookup's layout file; for the Lab module the name is "Lab" + this,
		/// giving "LabSelectConnectionEXE.xml", and ResetDefaultLayout builds the same name to
		/// delete it.
		/// </summary>
		private const string FileDefaultXML = "SelectConnectionEXE.xml";

		/// <summary>
		/// Profile strings already passed to ConnectToDatabase, filled in by that method and kept
		/// for the form's lifetime.
		/// </summary>
		private List<string> StoredConnectionProfile = new List<string>();

		/// <summary>
		/// Constructor values kept until Shown, because Load clears both editors first.
		/// </summary>
		private string CurrentConnectionProfile = String.Empty;
		private string CurrentParsingSchema = String.Empty;
		#endregion Fields

		#region Constructors

		/// <summary>
		/// Each overload subscribes the form to custom font changes, and Dispose undoes that
		/// subscription.
		/// </summary>
		public frmLabSelectConnectionSchema(string aCurrentConnectionProfile)
		{
			InitializeComponent();
			CurrentConnectionProfile = aCurrentConnectionProfile;

			Quest.Tuning.Common.CustomFontUtil.Subscribe(Quest.Tuning.Common.Business.CustomFontUserType.Ctrl, this);
		}

		public frmLabSelectConnectionSchema(string aCurrentConnectionProfile, string aParsingSchemaStr)
		{
			InitializeComponent();
			CurrentConnectionProfile = aCurrentConnectionProfile;
			CurrentParsingSchema = aParsingSchemaStr;

			Quest.Tuning.Common.CustomFontUtil.Subscribe(Quest.Tuning.Common.Business.CustomFontUserType.Ctrl, this);
		}

		public frmLabSelectConnectionSchema(string aCurrentConnectionProfile, string aParsingSchemaStr, bool aCheckOnlyIs11gAllowed)
		{
			InitializeComponent();
			CurrentConnectionProfile = aCurrentConnectionProfile;
			CurrentParsingSchema = aParsingSchemaStr;
			CheckOnlyIs11gAllowed = aCheckOnlyIs11gAllowed;

			Quest.Tuning.Common.CustomFontUtil.Subscribe(Quest.Tuning.Common.Business.CustomFontUserType.Ctrl, this);
		}
		#endregion Constructors

		#region Protected method
		/// <summary>
		/// Unsubscribes before disposing components so the font utility no longer calls
		/// UseCustomFont on this form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Quest.Tuning.Common.CustomFontUtil.Unsubscribe(this);

			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Applies the custom font only to the schema lookup and the user name label.
		/// </summary>
		public override void UseCustomFont(Quest.Tuning.Common.Business.CustomFontUserType type, System.Drawing.Font font)
		{
			lkpParsingUserEXE.UseCustomFont(type, font);
			lblUserValue.Font = font;
		}
		#endregion Protected method

		#region Private method
		/// <summary>
		/// Rebuilds the schema list with only the Default row and selects it; used at load and when
		/// the login check fails, so no schemas from an earlier connection remain.
		/// </summary>
		private void InitParsingUserEXEDropDownList_Default()
		{
			System.Data.DataTable dTable = new System.Data.DataTable();
			dTable.Columns.Add("ParsingUser");
			dTable.Columns.Add("ParsingUser_Display");
			this.lkpParsingUserEXE.Properties.DataSource = dTable;

			System.Data.DataRow dRow;
			dRow = dTable.NewRow();
			dRow["ParsingUser"] = "";
			dRow["ParsingUser_Display"] = TuningLab.rcTuningLab.Default1;
			dTable.Rows.Add(dRow);
			this.lkpParsingUserEXE.EditValue = "";
			this.lkpParsingUserEXE.Properties.Columns["ParsingUser"].Visible = false;
			this.lkpParsingUserEXE.Properties.DisplayMember = this.lkpParsingUserEXE.Properties.Columns["ParsingUser_Display"].FieldName;
			this.lkpParsingUserEXE.Properties.ValueMember = this.lkpParsingUserEXE.Properties.Columns["ParsingUser"].FieldName;

			// Gray marks the Default choice; lkpParsingUserEXE_EditValueChanged switches it back
			// to black once a real schema is chosen.
			this.lkpParsingUserEXE.Properties.Appearance.ForeColor = System.Drawing.Color.Gray;
		}

		/// <summary>
		/// Records the profile string on first use; in both branches a new helper is built from a
		/// string equal to aConnProfile, and the caller disposes it.
		/// </summary>
		private TDBAccessHelper ConnectToDatabase(string aConnProfile)
		{
			TDBAccessHelper dbAccessHelper;
			if(!StoredConnectionProfile.Contains(aConnProfile))
			{
				dbAccessHelper = new TDBAccessHelper(aConnProfile);
				StoredConnectionProfile.Add(aConnProfile);
			}
			else
			{
				dbAccessHelper = new TDBAccessHelper(StoredConnectionProfile[StoredConnectionProfile.IndexOf(aConnProfile)]);		
			}
			
			return dbAccessHelper;
		}

		/// <summary>
		/// Called with true on group or profile changes, so the chosen schema resets to Default,
		/// and with false after a login check, so the schema is kept.
		/// </summary>
		private void UpdateUIValues(bool aResetParsingUser)
		{
			if (aResetParsingUser)
			{
				this.lkpParsingUserEXE.EditValue = string.Empty;
			}
			this.edtPassword.Text = this.ucChooseConnection.SelectedConnectionPIN;
			this.chkSavePassword.Checked = this.ucChooseConnection.SelectedConnectionSavePassword;

			if (!string.IsNullOrEmpty(this.ConnectionProfile))
			{
				this.lblUser.Visible = true;
				this.lblUserValue.Visible = true;
				this.lblConnectMethod.Visible = true;
				this.lblConnectAs.Visible = true;

				if (this.ucChooseConnection.SelectedConnectionUser != String.Empty)
				{
					this.lblUserValue.Text = this.ucChooseConnection.SelectedConnectionUser;
				}

                if (this.ucChooseConnection.SelectedConnectionConnectAs != String.Empty)
                {
                    this.lblConnectAs.Text = String.Format(TuningLab.rcTuningLab.ConnectAs, this.ucChooseConnection.SelectedConnectionConnectAs);
                }

                if (this.ucChooseConnection.SelectedConnectionConnectMethod != String.Empty)
                {
                    this.lblConnectMethod.Text = String.Format(TuningLab.rcTuningLab.ConnectMethod, this.ucChooseConnection.SelectedConnectionConnectMethod);
                }

				// Right-aligns the connect-method label with the connection chooser's right edge.
				this.lblConnectMethod.Left = this.ucChooseConnection.Right - lblConnectMethod.Width;
			}
			else
			{
				this.lblUser.Visible = false;
				this.lblUserValue.Visible = false;
				this.lblConnectMethod.Visible = false;
				this.lblConnectAs.Visible = false;
			}

			if (this.ucChooseConnection.SelectedConnectionErrorMessage != string.Empty)
			{
				this.SetConnectionMessageStyle(MessageType.Error, this.lblConnectionMessageContent);
				this.lblConnectionMessageContent.Text = this.ucChooseConnection.SelectedConnectionErrorMessage;
			}
			else
			{
				this.SetConnectionMessageStyle(MessageType.Information, lblConnectionMessageContent);
				// Maps the chooser's fixed status words to resource text; for "Not connected" the
				// text depends on whether a password is saved, and any other status is shown as it
				// is.
				if (this.ucChooseConnection.SelectedConnectionMessage == "Not connected")
				{
                    if (this.chkSavePassword.Checked)
						this.lblConnectionMessageContent.Text = rcConnection.NotConnected;
					else
                        this.lblConnectionMessageContent.Text = TuningLab.rcTuningLab.EnterPasswordToConnect;
				}
				else if (this.ucChooseConnection.SelectedConnectionMessage == "Power User")
				{
					this.lblConnectionMessageContent.Text = String.Format(TuningLab.rcTuningLab.Connected0, rcConnection.PowerUser);
				}
				else if (this.ucChooseConnection.SelectedConnectionMessage == "Limited User")
				{
					this.lblConnectionMessageContent.Text = String.Format(TuningLab.rcTuningLab.Connected0, rcConnection.LimitedUser);
				}
				else
				{
					this.lblConnectionMessageContent.Text = ucChooseConnection.SelectedConnectionMessage;
				}
			}

			// The password box is editable only while the profile reports "Not connected".
			if (this.ucChooseConnection.SelectedConnectionMessage != "Not connected")
			{
				this.edtPassword.Enabled = false;
			}
			else
			{
				this.edtPassword.Enabled = true;
			}

			// Both are enabled on every call, even when no profile is selected.
			this.lkpParsingUserEXE.Enabled = true;			
			this.btnOk.Enabled = true;
		}

		/// <summary>
		/// Scans the chooser's DataTable for a ProfileString equal under the given comparison and
		/// returns the stored spelling, or null if none matches.
		/// </summary>
		private string FindMatchingProfile(string aCurrentConnectProfile, StringComparison sc)
		{
			foreach (System.Data.DataRow row in (ucChooseConnection.lkpConnection.Properties.DataSource as System.Data.DataTable).Rows)
			{
				string connectionProfile = (string)row["ProfileString"];
				if (String.Equals(connectionProfile, aCurrentConnectProfile, sc))
				{
					return connectionProfile;
				}
			}
			return null;
		}

		/// <summary>
		/// Also colors edtDBMessage so the detail popup matches the label: red for errors, royal
		/// blue otherwise. Error and Warning shift the message label to one pixel left of the
		/// password box, Information to one pixel right.
		/// </summary>
		private void SetConnectionMessageStyle(MessageType aStyle, DevExpress.XtraEditors.LabelControl aLabel)
		{
			switch (aStyle)
			{
				case MessageType.Warning:
					aLabel.ForeColor = edtDBMessage.ForeColor = System.Drawing.Color.RoyalBlue;
					if (aLabel == lblConnectionMessageContent)
					{
						this.lblConnectionMessageContent.Left = this.edtPassword.Left - 1;
						return;
					}
					break;

				case MessageType.Error:
					aLabel.ForeColor = edtDBMessage.ForeColor = System.Drawing.Color.Red;
					if (aLabel == lblConnectionMessageContent)
					{
						this.lblConnectionMessageContent.Left = this.edtPassword.Left - 1;
						return;
					}
					break;

				case MessageType.Information:
					aLabel.ForeColor = edtDBMessage.ForeColor = System.Drawing.Color.RoyalBlue;
					if (aLabel == lblConnectionMessageContent)
					{
						this.lblConnectionMessageContent.Left = this.edtPassword.Left + 1;
					}
					break;
			}
		}

		#endregion Private method

		#region Public method

		#region Layout

		/// <summary>
		/// None turns off layout saving; Load switches it to Lab.
		/// </summary>
		private TOracleCommon.Layouts FCurrentModule = TOracleCommon.Layouts.None;

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.Category("Layout")]
		[System.ComponentModel.Description("Save layout by the module name, except the module name is None.")]
		[System.ComponentModel.DefaultValue(typeof(TOracleCommon.Layouts), "None")]
		public TOracleCommon.Layouts CurrentModule
		{
			get
			{
				return this.FCurrentModule;
			}
			// For any module other than None, both lookups get layout file names prefixed with the
			// module name; for None, layout use is turned off and the file name and resource
			// manager are cleared on both.
			set
			{
				this.FCurrentModule = value;
				//Design time behavior. Don't open the designer
				if (!this.DesignMode)
				{
					if (this.FCurrentModule != TOracleCommon.Layouts.None)
					{
						this.lkpParsingUserEXE.LayoutFileName = FCurrentModule.ToString() + FileDefaultXML;
						this.ucChooseConnection.ConnectionLayout.LayoutFileName = FCurrentModule.ToString() + TOracleCommon.TLayoutsSubName.ChooseConnection.ToString() + "ChooseConnection.xml";
					}
					else
					{
						//currentmodule=none
						//uselayout=false. will not save/load layout at all
						lkpParsingUserEXE.UseLayout = false;
						lkpParsingUserEXE.LayoutFileName = String.Empty;
						lkpParsingUserEXE.LayoutResourceManager = null;

						ucChooseConnection.ConnectionLayout.UseLayout = false;
						ucChooseConnection.ConnectionLayout.LayoutFileName = string.Empty;
						ucChooseConnection.ConnectionLayout.LayoutResourceManager = null;
					}
				}
			}
		}
		#endregion Layout

		/// <summary>
		/// Reloads the chooser's profile list before matching, so FindMatchingProfile scans current
		/// rows; a case-insensitive match such as "user@db" against a stored "USER@DB" selects the
		/// stored spelling, otherwise the given string is set as it is.
		/// </summary>
		public void SetCurrentConnectionProfile(string aCurrentConnectProfile)
		{
			ucChooseConnection.GetConnectionInfo();
			ucChooseConnection.lkpConnection.EditValue = FindMatchingProfile(aCurrentConnectProfile, StringComparison.InvariantCultureIgnoreCase) ?? aCurrentConnectProfile;
		}
       
		/// <summary>
		/// Requires a selected connection, because its EditValue is converted to a string without a
		/// null check; it is called only after CheckConnectionProfile has succeeded.
		/// </summary>
		public void InitParsingUserEXEDropDownList()
		{
			// Kept so the user's schema survives the rebuild of the data source below.
			string currentParsingSchema = String.Empty;
			if (this.lkpParsingUserEXE.EditValue != null)
				currentParsingSchema = ((string)this.lkpParsingUserEXE.EditValue);

			System.Data.DataTable dTable = new System.Data.DataTable();
			dTable.Columns.Add("ParsingUser");
			dTable.Columns.Add("ParsingUser_Display");
			this.lkpParsingUserEXE.Properties.DataSource = dTable;

			System.Data.DataRow dRow;
			dRow = dTable.NewRow();
			dRow["ParsingUser"] = "";
			dRow["ParsingUser_Display"] = TuningLab.rcTuningLab.Default1;
			dTable.Rows.Add(dRow);

			//load all schemas
			using(TDBAccessHelper dbAccessHelper = ConnectToDatabase(ucChooseConnection.lkpConnection.EditValue.ToString()))
			{
				// Schemas are added only when the connection check passes; otherwise the list
				// holds just the Default row. Each schema name fills both the value and the
				// display column.
				if (dbAccessHelper != null && dbAccessHelper.CheckConnection())
				{
					System.Data.DataTable tempSchemaTable = dbAccessHelper.Schemas;
					if (tempSchemaTable != null)
					{
						for (int i = 0; i < tempSchemaTable.Rows.Count; i++)
						{
							dRow = dTable.NewRow();
							dRow["ParsingUser"] = tempSchemaTable.Rows[i]["ParsingUser"].ToString();
							dRow["ParsingUser_Display"] = tempSchemaTable.Rows[i]["ParsingUser"].ToString();
							dTable.Rows.Add(dRow);
						}
					}
				}
			}

			this.lkpParsingUserEXE.Properties.Columns["ParsingUser"].Visible = false;
			this.lkpParsingUserEXE.Properties.DisplayMember = this.lkpParsingUserEXE.Properties.Columns["ParsingUser_Display"].FieldName;
			this.lkpParsingUserEXE.Properties.ValueMember = this.lkpParsingUserEXE.Properties.Columns["ParsingUser"].FieldName;
			// Restores the earlier choice against the new rows.
			this.lkpParsingUserEXE.EditValue = currentParsingSchema;

            // An empty display text means the restored value matched no row, so the Default row is
            // selected instead.
            if (this.lkpParsingUserEXE.Text == string.Empty)
                this.lkpParsingUserEXE.EditValue = string.Empty;

			// Only the gray case is set here; EditValueChanged sets black for a real schema.
			if ((string)this.lkpParsingUserEXE.EditValue == String.Empty)
			{
				this.lkpParsingUserEXE.Properties.Appearance.ForeColor = System.Drawing.Color.Gray;
			}

		}

		/// <summary>
		/// Init help and AssignHelpTopic
		/// </summary>
		public void initHelp()
		{
			hlpGetConnSchema.HelpNamespace = TOracleCommon.GetOracleHelpFile();

			THelpFile.AssignHelpTopic(this.hlpGetConnSchema, this.grpSelectConnection, HelpTopics.frmLabConnectionSchema);
			THelpFile.AssignHelpTopic(this.hlpGetConnSchema, this.groupControl1, HelpTopics.frmLabConnectionSchema);

			THelpFile.AssignHelpTopic(this.hlpGetConnSchema, this.btnOk, HelpTopics.frmLabConnectionSchema);
			THelpFile.AssignHelpTopic(this.hlpGetConnSchema, this.btnCancel, HelpTopics.frmLabConnectionSchema);
		}
		#endregion Public method

		#region Event methods
		/// <summary>
		/// Clears the message, sets the popup to 300 by 60, clears the connection, seeds the
		/// Default row, turns on the Lab layout and assigns help topics; Shown then applies the
		/// constructor values.
		/// </summary>
		private void frmLabSelectConnectionSchema_Load(object sender, EventArgs e)
		{
            this.lblConnectionMessageContent.Text = this.edtDBMessage.Text = string.Empty;
            this.pccShowDetail.Size = new System.Drawing.Size(300, 60);
            
            this.ucChooseConnection.lkpConnection.EditValue = null;
			this.InitParsingUserEXEDropDownList_Default();
            this.lkpParsingUserEXE.EditValue = null;

            if (this.lkpParsingUserEXE.Text == string.Empty)
                this.lkpParsingUserEXE.EditValue = string.Empty;

			this.CurrentModule = TOracleCommon.Layouts.Lab;

			initHelp();
		}

		/// <summary>
		/// Without an initial profile, the schema lookup and OK stay disabled until a chooser event
		/// runs UpdateUIValues.
		/// </summary>
		private void frmLabSelectConnectionSchema_Shown(object sender, EventArgs e)
		{
			if (CurrentConnectionProfile != String.Empty)
			{
				SetCurrentConnectionProfile(CurrentConnectionProfile);
			
				this.lkpParsingUserEXE.Enabled = true;
				this.btnOk.Enabled = true;
			}
			else
			{
				this.lkpParsingUserEXE.Enabled = false;
				this.btnOk.Enabled = false;
			}

			// Set even if the list holds only the Default row; lkpParsingUserEXE_CustomDisplayText
			// then shows the raw value, so "APP_SCHEMA" is shown as "APP_SCHEMA".
			if (!String.IsNullOrEmpty(CurrentParsingSchema))
			{
				this.lkpParsingUserEXE.EditValue = CurrentParsingSchema;
			}
		}

		/// <summary>
		/// Builds a one-element profile array from the selection, the typed password and the
		/// save-password box, and has TConnectionManager validate it.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			System.Data.DataTable tempInTable = new System.Data.DataTable("TempProfiles");
			string[] outMessages = new string[1];
			ConnectionPoolWrapper.ConnectionProfile[] pArrayProfiles = new ConnectionPoolWrapper.ConnectionProfile[1];
			pArrayProfiles[0].ProfileString = this.ConnectionProfile; ;
			ConnectionPoolWrapper.TConnectionManager.RequestLoginInfo(ref pArrayProfiles[0]);
			pArrayProfiles[0].Pin = this.edtPassword.Text;
			pArrayProfiles[0].SavePin = this.chkSavePassword.Checked;
			pArrayProfiles[0].OverrideSavePin = true;
			int ret = ConnectionPoolWrapper.TConnectionManager.CheckAndGetProfile(ref pArrayProfiles, ref tempInTable, ref outMessages);

			// Validate user/PIN
			if (ret == -1)
			{
				//fail case1: user/PIN is invalid
				ShowMessage.Error(pArrayProfiles[0].ErrorMessage, MessageBoxButtons.OK);
				ucChooseConnection.SelectedConnectionErrorMessage = pArrayProfiles[0].ErrorMessage;
				ucChooseConnection.SelectedConnectionMessage = pArrayProfiles[0].PrivilegeUser;
				this.SetConnectionMessageStyle(MessageType.Error, this.lblConnectionMessageContent);
				this.lblConnectionMessageContent.Text = pArrayProfiles[0].ErrorMessage;
				this.edtPassword.Focus();
				// Setting None keeps the dialog open so the user can fix the password.
				this.DialogResult = DialogResult.None;
				return;
			}
			else if (ret == 2)
			{
				//fail case2: user cancel update the invlid user/PIN
				this.DialogResult = DialogResult.None;
				return;
			}

			// The version check opens its own helper on the profile; an empty profile keeps the
			// dialog open without a message.
			if (CheckOnlyIs11gAllowed)
			{
				if (ConnectionProfile != string.Empty)
				{
					using (TDBAccessHelper dbAccessHelper = new TDBAccessHelper(ConnectionProfile))
					{
						ConnectionPoolWrapper.ConnectionPrivilege connPrivilege = dbAccessHelper.GetDatabasePrivilege(ConnectionProfile);

						if (connPrivilege.PrivAllModules.Version < 11)
						{
							ShowMessage.Error(TuningLab.rcTuningLab.ErrMsg_IsDBVersionAfter11g_False
											, TuningLab.rcTuningLab.errMsg_ConnectionNotAllowed
											, MessageBoxButtons.OK);
							this.DialogResult = DialogResult.None;
							return;
						}
						else
						{
							this.DialogResult = DialogResult.OK;
						}
					}
				}
				else
				{
					this.DialogResult = DialogResult.None;
					return;
				}
			}
			else
			{
				this.DialogResult = DialogResult.OK;
			}

			// Runs only after validation and the optional version check pass; outMessages[0] from
			// CheckAndGetProfile is recorded against the SqlLab module before the profile is
			// saved.
			ConnectionPoolWrapper.TConnectionManager.AddModuleVersionPairToList(Quest.Tuning.Common.Business.TBaseCommon.ProductModule.SqlLab.ToString(), outMessages[0]);
			ConnectionPoolWrapper.TConnectionManager.ModifyConnection(ref pArrayProfiles[0], ref tempInTable);

			this.Close();
		}

		/// <summary>
		/// Same login validation as btnOk_Click but leaves the dialog open, returning false on
		/// failure; on success it saves the profile and refreshes the chooser.
		/// </summary>
		private bool CheckConnectionProfile()
		{
			System.Data.DataTable tempInTable = new System.Data.DataTable("TempProfiles");
			Quest.Tuning.Oracle.ConnectionPoolWrapper.ConnectionProfile[] pArrayProfiles = new Quest.Tuning.Oracle.ConnectionPoolWrapper.ConnectionProfile[1];
			string[] outMessages = new string[1];
			pArrayProfiles[0].ProfileString = this.ConnectionProfile;
			ConnectionPoolWrapper.TConnectionManager.RequestLoginInfo(ref pArrayProfiles[0]);
			pArrayProfiles[0].Pin = this.edtPassword.Text;
			pArrayProfiles[0].SavePin = this.chkSavePassword.Checked;
			pArrayProfiles[0].OverrideSavePin = true;
			int ret = ConnectionPoolWrapper.TConnectionManager.CheckAndGetProfile(ref pArrayProfiles, ref tempInTable, ref outMessages);

			// Validate user/PIN
			if (ret == -1)
			{
				//fail case1: user/PIN is invalid
				ShowMessage.Error(pArrayProfiles[0].ErrorMessage, MessageBoxButtons.OK);
				ucChooseConnection.SelectedConnectionErrorMessage = pArrayProfiles[0].ErrorMessage;
				ucChooseConnection.SelectedConnectionMessage = pArrayProfiles[0].PrivilegeUser;
				this.SetConnectionMessageStyle(MessageType.Error, this.lblConnectionMessageContent);
				this.lblConnectionMessageContent.Text = pArrayProfiles[0].ErrorMessage;
				this.edtPassword.Focus();
				return false;
			}
			else if (ret == 2)
			{
				//fail case2: user cancel update the invlid user/PIN
				return false;
			}
			ConnectionPoolWrapper.TConnectionManager.ModifyConnection(ref pArrayProfiles[0], ref tempInTable);

			// Refreshing the chooser can change its selection, so the earlier selection is
			// restored before the labels are updated.
			ucChooseConnection.RefleshConnectionInfo();
			string current_selectedprofile = this.ucChooseConnection.lkpConnection.EditValue.ToString();
			this.ucChooseConnection.GetConnectionInfo();
			if (this.ucChooseConnection.lkpConnection.EditValue.ToString() != current_selectedprofile)
			{
				this.ucChooseConnection.lkpConnection.EditValue = current_selectedprofile;
			}

			UpdateUIValues(false);

			return true;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Runs each time the schema list is about to open, so the login is checked again and may
		/// show an error box; on failure the list falls back to the Default row.
		/// </summary>
		private void lkpParsingUserEXE_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (this.CheckConnectionProfile())
			{
				InitParsingUserEXEDropDownList();
			}
			else
			{
				this.InitParsingUserEXEDropDownList_Default();
			}
		}

		/// <summary>
		/// Gray for the Default or empty choice, black for a real schema.
		/// </summary>
		private void lkpParsingUserEXE_EditValueChanged(object sender, EventArgs e)
		{
			if (this.lkpParsingUserEXE.EditValue == null ||
				this.lkpParsingUserEXE.EditValue.ToString() == String.Empty)
			{
				this.lkpParsingUserEXE.Properties.Appearance.ForeColor = System.Drawing.Color.Gray;
			}
			else
			{
				this.lkpParsingUserEXE.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
			}
		}

		/// <summary>
		/// Shows the raw value when no row supplies display text, such as a schema set before the
		/// list has been loaded.
		/// </summary>
		private void lkpParsingUserEXE_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
		{
			if (string.IsNullOrEmpty(e.DisplayText))
				e.DisplayText = e.Value.ToString();
		}

		private void ucChooseConnection_OnSelectedGroupChanged()
		{
			UpdateUIValues(true);
		}

		private void ucChooseConnection_OnProfileUpdated()
		{
			UpdateUIValues(true);
		}

		/// <summary>
		/// Enter in the password box runs the same validation path as clicking OK.
		/// </summary>
		private void edtPassword_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == 13) //ENTER KEY
			{
				this.btnOk.PerformClick();
			}
		}

		/// <summary>
		/// Strips newlines, then copies the text and font into lblForCountSize to measure it; the
		/// details link appears only when the measured width exceeds the message label, so long
		/// messages can be read in the popup.
		/// </summary>
		private void lblConnectionMessageContent_TextChanged(object sender, EventArgs e)
		{
			this.lblConnectionMessageContent.Text = this.lblConnectionMessageContent.Text.Replace("\n", String.Empty);
			this.lblForCountSize.Font = this.lblConnectionMessageContent.Font;
			this.lblForCountSize.Text = this.lblConnectionMessageContent.Text;
			if (this.lblForCountSize.Width > this.lblConnectionMessageContent.Width)
				this.pceShowDetails.Visible = true;
			else
				this.pceShowDetails.Visible = false;
		}

		/// <summary>
		/// The underline marks the details link as clickable, but only while its popup is closed.
		/// </summary>
		private void pceShowDetails_MouseEnter(object sender, EventArgs e)
		{
			if (!this.pceShowDetails.IsPopupOpen)
				this.pceShowDetails.Font = Quest.Tuning.Common.TCommon.DefaultFontUnderline;
		}

		private void pceShowDetails_MouseLeave(object sender, EventArgs e)
		{
			if (!this.pceShowDetails.IsPopupOpen)
				this.pceShowDetails.Font = Quest.Tuning.Common.TCommon.DefaultFont;
		}

		/// <summary>
		/// Copies the full message into the read-only memo just before the popup opens.
		/// </summary>
		private void pceShowDetails_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.edtDBMessage.Text = this.lblConnectionMessageContent.Text;
		}

		/// <summary>
		/// Reuses the mouse-leave handler to remove the underline after the popup closes.
		/// </summary>
		private void pceShowDetails_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
		{
			this.pceShowDetails_MouseLeave(sender, EventArgs.Empty);
		}

		/// <summary>
		/// Deletes both layout files named as in CurrentModule for the given module; the result of
		/// the first delete is ignored, and only the second is returned.
		/// </summary>
		public static bool ResetDefaultLayout(TOracleCommon.Layouts aModule)
		{
            string parameters = aModule.ToString() + Tuning.Oracle.Common.TOracleCommon.TLayoutsSubName.ChooseConnection.ToString() + "ChooseConnection.xml";
			Quest.Tuning.Common.SaveLoadLayout.DeleteLookUpEditLayoutInCommon(parameters);

			return Quest.Tuning.Common.SaveLoadLayout.DeleteLookUpEditLayoutInCommon(aModule + FileDefaultXML);
		}
		#endregion Event methods

        private void frmLabSelectConnectionSchema_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

	}
}
