namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// The actions the scenario explorer's buttons and links start (ucScenarioExplorerMode raises
    /// the matching OnMode* event; the SQL details page enables or disables them). The
    /// _OptimizePage / _BaselinePage values are the same actions started from the entry pages
    /// instead of the grid's button bar.
    /// </summary>
    public enum ScenarioExplorerAction
    {
        PasteSQL,
        GetSQLFromFile,
        RewriteAndIndex,
        AutoOptimize,
        AutoOptimize_OptimizePage,
        AutoBaseline,
        AutoBaseline_BaselinePage,
        AutoAnalyze,
        GenBaseline,
        Optimize,
        Index,
        UserDefined,
        BatchRun,
        DepthOptimze,
        DepthIndex,
        Abort,
        AbortCurrentExecute,
    }
}
