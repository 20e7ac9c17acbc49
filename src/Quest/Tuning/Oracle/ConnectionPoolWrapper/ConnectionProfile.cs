namespace Quest.Tuning.Oracle.ConnectionPoolWrapper
{
    /// <summary>
    /// A stored connection profile as the program passes it around; ProfileString is the text that
    /// names it (what jobs and sessions keep as their connection profile).
    /// </summary>
    public partial struct ConnectionProfile
    {
        public string ProfileString;
    }
}
