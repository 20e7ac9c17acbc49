namespace Quest.Tuning.Common.Business
{
    /// <summary>
    /// SQL another module sends to the optimization queue: where it comes from, its connection and
    /// schema, the file or object it was taken from, and its text.
    /// </summary>
    public partial class WFSSQLinQueue
    {
        public TBaseCommon.ProductModule FromModule;
        public string ConnectionProfile;
        public string SetSchema;
        public string NameOfFileOrObject;
        public string PathOrOwner;
        public string SQLText;
    }
}
