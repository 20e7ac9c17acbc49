using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// The connection picker: a look-up list (lkpConnection) of the stored connection profiles,
    /// valued by the profile string and shown without the password, and what is known of the
    /// profile chosen (user, connect mode and method, password, connection state). Choosing
    /// another profile raises OnSelectedGroupChanged; RefleshConnectionInfo, run after a login,
    /// raises OnProfileUpdated. The widths of the list's columns are kept in the shared layout
    /// file ConnectionLayout names.
    /// </summary>
    public partial class ucChooseConnection : XtraUserControl
    {
        public delegate void SelectedGroupEventHandler();

        /// <summary>Which layout file the list's columns are kept in, and the resources holding its default.</summary>
        public partial class TConnectionLayout
        {
            public bool UseLayout { get; set; } = true;
            public string LayoutFileName { get; set; } = string.Empty;
            public ResourceManager LayoutResourceManager { get; set; }
        }

        public const string MessageNotConnected = "Not connected";
        public const string MessagePowerUser = "Power User";
        public const string MessageLimitedUser = "Limited User";

        private const string ColProfileString = "ProfileString";
        private const string ColDisplay = "DisplayProfile";

        /// <summary>The connection state of the logins connected in this run, by their profile without password.</summary>
        private static readonly Dictionary<string, string> FConnectedLogins = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public LookUpEdit lkpConnection;
        private readonly TConnectionLayout FConnectionLayout = new TConnectionLayout();
        private DateTime FLoadedAt = DateTime.MinValue;
        private bool FLayoutLoaded;
        private string FSelectedConnectionErrorMessage = string.Empty;
        private string FSelectedConnectionMessage = MessageNotConnected;

        public event SelectedGroupEventHandler OnSelectedGroupChanged;
        public event SelectedGroupEventHandler OnProfileUpdated;

        static ucChooseConnection()
        {
            TConnectionManager.OnConnected += aProfile => RememberConnected(aProfile.ProfileString, null);
        }

        public ucChooseConnection()
        {
            lkpConnection = new LookUpEdit();
            lkpConnection.Name = "lkpConnection";
            lkpConnection.Dock = DockStyle.Top;
            lkpConnection.Properties.ValueMember = ColProfileString;
            lkpConnection.Properties.DisplayMember = ColDisplay;
            lkpConnection.Properties.Columns.Add(new LookUpColumnInfo("LoginName", "User", 100));
            lkpConnection.Properties.Columns.Add(new LookUpColumnInfo("Host", "Database", 160));
            lkpConnection.Properties.Columns.Add(new LookUpColumnInfo("ConnectAs", "Connect As", 80));
            lkpConnection.EditValueChanged += lkpConnection_EditValueChanged;
            lkpConnection.Properties.ProcessNewValue += lkpConnection_ProcessNewValue;
            Controls.Add(lkpConnection);
            Height = lkpConnection.Height;
        }

        #region Properties
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TConnectionLayout ConnectionLayout
        {
            get { return FConnectionLayout; }
        }

        /// <summary>The profile string chosen; empty when none.</summary>
        [Browsable(false)]
        public string CurrentProfileString
        {
            get { return lkpConnection.EditValue == null ? string.Empty : lkpConnection.EditValue.ToString(); }
        }

        [Browsable(false)]
        public string SelectedConnectionUser
        {
            get { return Login().LoginName ?? string.Empty; }
        }

        /// <summary>The connect mode of the chosen profile: Normal, SYSDBA or SYSOPER; empty when none is chosen.</summary>
        [Browsable(false)]
        public string SelectedConnectionConnectAs
        {
            get
            {
                if (CurrentProfileString.Length == 0)
                    return string.Empty;
                switch (Login().ConnectAs)
                {
                    case OraConnectMode.ncmSysDBA: return "SYSDBA";
                    case OraConnectMode.ncmSysOper: return "SYSOPER";
                    default: return "Normal";
                }
            }
        }

        /// <summary>How the chosen profile reaches its database: Direct (host:port/service) or TNS (an alias); empty when none is chosen.</summary>
        [Browsable(false)]
        public string SelectedConnectionConnectMethod
        {
            get
            {
                string host = Login().Host ?? string.Empty;
                if (host.Length == 0)
                    return string.Empty;
                return host.IndexOf(':') >= 0 || host.IndexOf('/') >= 0 ? "Direct" : "TNS";
            }
        }

        /// <summary>The password the chosen profile keeps.</summary>
        [Browsable(false)]
        public string SelectedConnectionPIN
        {
            get { return Login().Pin ?? string.Empty; }
        }

        [Browsable(false)]
        public bool SelectedConnectionSavePassword
        {
            get { return Login().SavePin; }
        }

        /// <summary>Why the last login of the chosen profile failed; empty when it did not.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SelectedConnectionErrorMessage
        {
            get { return FSelectedConnectionErrorMessage; }
            set { FSelectedConnectionErrorMessage = value ?? string.Empty; }
        }

        /// <summary>The state of the chosen profile: "Not connected", "Power User" or "Limited User".</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SelectedConnectionMessage
        {
            get { return FSelectedConnectionMessage; }
            set { FSelectedConnectionMessage = value ?? string.Empty; }
        }
        #endregion

        #region Profiles
        /// <summary>
        /// Loads the stored profiles into the list when it changed since the last load. The chosen
        /// profile stays chosen while it is in the list; otherwise the first one is chosen.
        /// </summary>
        public void GetConnectionInfo()
        {
            if (FLoadedAt != DateTime.MinValue && TConnectionManager.ConnProfileChgDateTime <= FLoadedAt && lkpConnection.Properties.DataSource != null)
                return;
            string current = CurrentProfileString;
            DataTable table = null;
            TConnectionManager.RetrieveConnectionProfile(ref table);
            table.Columns.Add(ColDisplay, typeof(string));
            foreach (DataRow row in table.Rows)
                row[ColDisplay] = TConnectionManager.ReverseConnectionString((string)row[ColProfileString]);
            FLoadedAt = DateTime.Now;
            lkpConnection.Properties.DataSource = table;
            string keep = FindProfile(current);
            if (keep != null)
            {
                if (!string.Equals(keep, current, StringComparison.Ordinal))
                    lkpConnection.EditValue = keep;
            }
            else if (table.Rows.Count > 0)
                lkpConnection.EditValue = table.Rows[0][ColProfileString];
            else if (current.Length > 0)
                lkpConnection.EditValue = null;
        }

        /// <summary>True when the list holds the profile (spelled in any case).</summary>
        public bool isContainConnectionProfile(string aConnectionProfile)
        {
            GetConnectionInfo();
            return FindProfile(aConnectionProfile) != null;
        }

        /// <summary>
        /// The profile of the list that aConnectionProfile names: the same text in any case, else the
        /// same login (user, database, connect mode) with or without a password; aConnectionProfile
        /// itself when the list has no such profile.
        /// </summary>
        public string EnsureMatch(string aConnectionProfile)
        {
            GetConnectionInfo();
            return FindProfile(aConnectionProfile) ?? aConnectionProfile;
        }

        private string FindProfile(string aProfile)
        {
            DataTable table = lkpConnection.Properties.DataSource as DataTable;
            if (table == null || string.IsNullOrEmpty(aProfile))
                return null;
            foreach (DataRow row in table.Rows)
            {
                string profile = (string)row[ColProfileString];
                if (string.Equals(profile, aProfile, StringComparison.OrdinalIgnoreCase))
                    return profile;
            }
            string login = TConnectionManager.ReverseConnectionString(aProfile);
            foreach (DataRow row in table.Rows)
            {
                string profile = (string)row[ColProfileString];
                if (string.Equals(TConnectionManager.ReverseConnectionString(profile), login, StringComparison.OrdinalIgnoreCase))
                    return profile;
            }
            return null;
        }

        /// <summary>
        /// A profile typed in ("user/password@database") is stored as the lab's connection dialog
        /// stores one (TConnectionManager.ModifyConnection, with its password) and chosen, so every
        /// picker lists it. Text that is not a profile is left to the list.
        /// </summary>
        private void lkpConnection_ProcessNewValue(object sender, ProcessNewValueEventArgs e)
        {
            ConnectionProfile profile = new ConnectionProfile { ProfileString = Convert.ToString(e.DisplayValue).Trim() };
            if (profile.ProfileString.IndexOf('@') < 0 || !TConnectionManager.FormCheckProfile(profile.ProfileString))
                return;
            TConnectionManager.RequestLoginInfo(ref profile);
            DataTable table = null;
            TConnectionManager.ModifyConnection(ref profile, ref table);
            GetConnectionInfo();
            e.DisplayValue = TConnectionManager.ReverseConnectionString(profile.ProfileString);
            e.Handled = true;
        }

        private ConnectionProfile Login()
        {
            ConnectionProfile profile = new ConnectionProfile { ProfileString = CurrentProfileString };
            if (profile.ProfileString.Length > 0)
                TConnectionManager.RequestLoginInfo(ref profile);
            return profile;
        }
        #endregion

        #region Connection state
        /// <summary>
        /// Finds the state of the chosen profile again (after a login): connects with it when it
        /// keeps a password, else keeps what this run knows of its login; then raises OnProfileUpdated.
        /// </summary>
        public void RefleshConnectionInfo()
        {
            string profile = CurrentProfileString;
            FSelectedConnectionErrorMessage = string.Empty;
            if (profile.Length > 0 && TConnectionManager.GetPassword(profile).Length > 0)
            {
                using (TDBAccessHelper helper = new TDBAccessHelper(profile))
                {
                    ConnectionPrivilege privilege = helper.GetDatabasePrivilege(profile);
                    if (privilege != null)
                        RememberConnected(profile, privilege);
                }
            }
            UpdateSelectedState();
            SelectedGroupEventHandler handler = OnProfileUpdated;
            if (handler != null)
                handler();
        }

        /// <summary>Records a login as connected; a user with DBA or dictionary access is a power user.</summary>
        private static void RememberConnected(string aProfile, ConnectionPrivilege aPrivilege)
        {
            if (string.IsNullOrEmpty(aProfile))
                return;
            string state = MessageLimitedUser;
            if (aPrivilege == null)
            {
                using (TDBAccessHelper helper = new TDBAccessHelper(aProfile))
                    aPrivilege = helper.GetDatabasePrivilege(aProfile);
            }
            if (aPrivilege != null && (aPrivilege.Has("SELECT ANY DICTIONARY") || aPrivilege.Has("SELECT_CATALOG_ROLE")))
                state = MessagePowerUser;
            lock (FConnectedLogins)
                FConnectedLogins[TConnectionManager.ReverseConnectionString(aProfile)] = state;
        }

        private void UpdateSelectedState()
        {
            string profile = CurrentProfileString;
            string state = null;
            if (profile.Length > 0)
            {
                lock (FConnectedLogins)
                    FConnectedLogins.TryGetValue(TConnectionManager.ReverseConnectionString(profile), out state);
            }
            FSelectedConnectionMessage = state ?? MessageNotConnected;
        }

        private void lkpConnection_EditValueChanged(object sender, EventArgs e)
        {
            FSelectedConnectionErrorMessage = string.Empty;
            UpdateSelectedState();
            SelectedGroupEventHandler handler = OnSelectedGroupChanged;
            if (handler != null)
                handler();
        }
        #endregion

        #region Layout
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (DesignMode)
                return;
            GetConnectionInfo();
            UpdateSelectedState();
            LoadColumnLayout();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (!DesignMode && FLayoutLoaded)
                SaveColumnLayout();
            base.OnHandleDestroyed(e);
        }

        private bool HasLayout
        {
            get { return FConnectionLayout.UseLayout && !string.IsNullOrEmpty(FConnectionLayout.LayoutFileName); }
        }

        /// <summary>Applies the saved column widths (or those of the default layout in the resources).</summary>
        private void LoadColumnLayout()
        {
            FLayoutLoaded = true;
            if (!HasLayout)
                return;
            try
            {
                string path = SaveLoadLayout.GetCommonLayoutFilePath(FConnectionLayout.LayoutFileName);
                string xml = null;
                if (File.Exists(path))
                    xml = File.ReadAllText(path);
                else if (FConnectionLayout.LayoutResourceManager != null)
                    xml = FConnectionLayout.LayoutResourceManager.GetObject(FConnectionLayout.LayoutFileName) as string;
                if (string.IsNullOrEmpty(xml))
                    return;
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                foreach (XmlElement node in doc.DocumentElement.SelectNodes("Column"))
                {
                    LookUpColumnInfo column = lkpConnection.Properties.Columns[node.GetAttribute("FieldName")];
                    int width;
                    if (column != null && int.TryParse(node.GetAttribute("Width"), NumberStyles.Integer, CultureInfo.InvariantCulture, out width) && width > 0)
                        column.Width = width;
                }
            }
            catch (Exception ex)
            {
                TLogMessage.SendError(LogCategory.General, "Cannot load the layout " + FConnectionLayout.LayoutFileName + ": " + ex.Message);
            }
        }

        private void SaveColumnLayout()
        {
            if (!HasLayout)
                return;
            try
            {
                string path = SaveLoadLayout.GetCommonLayoutFilePath(FConnectionLayout.LayoutFileName);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                using (XmlWriter writer = XmlWriter.Create(path, settings))
                {
                    writer.WriteStartElement("LookUpLayout");
                    foreach (LookUpColumnInfo column in lkpConnection.Properties.Columns)
                    {
                        writer.WriteStartElement("Column");
                        writer.WriteAttributeString("FieldName", column.FieldName);
                        writer.WriteAttributeString("Width", column.Width.ToString(CultureInfo.InvariantCulture));
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
            }
            catch (Exception ex)
            {
                TLogMessage.SendError(LogCategory.General, "Cannot save the layout " + FConnectionLayout.LayoutFileName + ": " + ex.Message);
            }
        }
        #endregion
    }
}
