namespace Quest.Tuning.Common.Business
{
    /// <summary>What the data of a request from another program is.</summary>
    public enum QAITRequestDataType
    {
        SQLText = 0,
        FileName,
    }
}
