namespace Quest.Tuning.Oracle.Common
{
    /// <summary>The text panes of the status bar (ucOraStatusBar): the totals (Label1) and the custom status text (Label2).</summary>
    public enum TStatusBarID
    {
        Label1 = 0,
        Label2 = 1
    }
}
