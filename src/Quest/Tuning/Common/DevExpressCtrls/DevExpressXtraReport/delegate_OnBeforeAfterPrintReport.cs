namespace Quest.Tuning.Common.DevExpressCtrls.DevExpressXtraReport
{
    /// <summary>The handler of a report's OnBeforePrint / OnAfterPrint (before and after the whole report prints).</summary>
    public delegate void delegate_OnBeforeAfterPrintReport();
}
