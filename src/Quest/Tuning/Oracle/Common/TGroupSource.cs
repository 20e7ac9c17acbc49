namespace Quest.Tuning.Oracle.Common
{
    /// <summary>Who made a group of scan jobs: the queue itself or a console (SQL typed or pasted in).</summary>
    public enum TGroupSource
    {
        Queue = 0,
        gsConsole,
    }
}
