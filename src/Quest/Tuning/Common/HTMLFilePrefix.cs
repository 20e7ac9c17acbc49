namespace Quest.Tuning.Common
{
    /// <summary>The prefixes of the HTML page files of each information view, so that the views do not overwrite each other's pages.</summary>
    public static partial class HTMLFilePrefix
    {
        public const string SingleOptimizer = "SingleOptimizer_";
        public const string Queue = "Queue_";
    }
}
