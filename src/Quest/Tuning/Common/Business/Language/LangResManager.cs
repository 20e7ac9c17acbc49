namespace Quest.Tuning.Common.Business.Language
{
    /// <summary>
    /// The program's language resources (the queue's job view names the type in a using alias; no
    /// member of it is used in this module).
    /// </summary>
    public static partial class LangResManager
    {
    }
}
