namespace Quest.Tuning.Common.Business.Integration
{
    /// <summary>
    /// An answer for the program that sent SQL to be tuned: the module answering, what kind of
    /// answer it is, the caller's id (the one its request came with) and the text going back.
    /// </summary>
    public partial class QAITReturnDataRequest
    {
        public TMessageLocation FromModule;
        public QAITReturnType RetType;
        public string ModuleID;
        public string ReturnData;
    }
}
