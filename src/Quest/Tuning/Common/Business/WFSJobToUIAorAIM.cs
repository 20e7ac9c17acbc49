namespace Quest.Tuning.Common.Business
{
    /// <summary>
    /// A job's statements sent on to index analysis: the statements (STATEMENTS XML), the
    /// connection profile and parsing user to analyse them with, and the module sending them.
    /// </summary>
    public partial struct WFSJobToUIAorAIM
    {
        public string StatsXML;
        public string ConProfile;
        public string ParsingUser;
        public TBaseCommon.ProductModule SourceModule;
    }
}
