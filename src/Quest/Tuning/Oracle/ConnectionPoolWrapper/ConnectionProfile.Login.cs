namespace Quest.Tuning.Oracle.ConnectionPoolWrapper
{
    /// <summary>The login a connection profile stands for, as TConnectionManager.RequestLoginInfo fills it.</summary>
    public partial struct ConnectionProfile
    {
        public string LoginName;
        public string Host;
        public OraConnectMode ConnectAs;
        /// <summary>The password.</summary>
        public string Pin;
        /// <summary>Whether the password is kept with the saved profile.</summary>
        public bool SavePin;
        /// <summary>When set, SavePin is the user's choice rather than what the saved profile held.</summary>
        public bool OverrideSavePin;
        /// <summary>Why the last check of the profile failed.</summary>
        public string ErrorMessage;
        /// <summary>The user (and connect mode) the last check connected as.</summary>
        public string PrivilegeUser;
    }
}
