namespace Quest.Tuning.Common.Business.Messages
{
    /// <summary>
    /// The program's common message texts (the queue's job view names the type in a using alias;
    /// no text of it is used in this module).
    /// </summary>
    public partial class rsMessage
    {
    }
}
