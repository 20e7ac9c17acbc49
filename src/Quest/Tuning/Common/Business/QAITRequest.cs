namespace Quest.Tuning.Common.Business
{
    /// <summary>
    /// A request another program (the caller CallFrom) sends for SQL it holds: the action, the data
    /// (RequestDataType says what it is), the connection and schema, bind values, the caller's id
    /// for the answer and whether the caller takes the tuned SQL back.
    /// </summary>
    public partial class QAITRequest
    {
        public TBaseCommon.ProductModule CallFrom;
        public QAITAction Action;
        public QAITRequestDataType ReqDataType;
        public object RequestData;
        public Quest.Tuning.Oracle.ConnectionPoolWrapper.ConnectionProfile OraProfile;
        public string SetSchema;
        public string LabModuleID;
        public string BindVarsXML;
        public bool WithReturnHandle;
    }
}
