namespace Quest.Tuning.Oracle.ConnectionPoolWrapper
{
    /// <summary>
    /// How a user logs on to Oracle: as a normal user or with SYSDBA / SYSOPER rights. UserOnly
    /// marks a connection profile that names the user but no connect mode.
    /// </summary>
    public enum OraConnectMode
    {
        Normal = 0,
        ncmSysDBA,
        ncmSysOper,
        UserOnly,

        ncmNone = Normal,
    }
}
