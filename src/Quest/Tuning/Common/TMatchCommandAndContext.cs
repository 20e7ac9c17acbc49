namespace Quest.Tuning.Common
{
    /// <summary>
    /// Whether a running command (aCommand1 with aContext1) is the one a request (aCommand2 with
    /// aContext2) is about.
    /// </summary>
    public delegate bool TMatchCommandAndContext(object aCommand1, object aCommand2, object aContext1, object aContext2);
}
