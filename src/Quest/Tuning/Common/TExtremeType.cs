namespace Quest.Tuning.Common
{
    /// <summary>Which end of the scenarios' figures for a goal a search looks for.</summary>
    public enum TExtremeType
    {
        /// <summary>The smallest figure (fastest, fewest reads).</summary>
        Best = 0,
        /// <summary>The largest figure.</summary>
        Worst = 1,
        /// <summary>The grids' name for the largest figure (the longest time).</summary>
        Longest = Worst,
    }
}
