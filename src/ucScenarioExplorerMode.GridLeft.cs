using Quest.Tuning.Oracle.Queue.TuningLab;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucScenarioExplorerMode
    {
        /// <summary>
        /// Refreshes the left side of the grid page's top bar: the description of what was found
        /// (the faster alternatives found so far while work runs, with the progress bar's
        /// sub-description; the faster alternatives found once it is done) and the
        /// show-faster / show-all link.
        /// </summary>
        private void UpdateGridLeftButtonScreen()
        {
            if (CurrentTuning == null || CurrentTuning.OriginalScenario == null)
                return;
            Suspend();
            if (ProgressBarVisible)
            {
                SetFasterOrTestedDesc(true, rcScenarioExplorer.FormatStr_FasterFoundSoFar);
                SetFasterOrTestedDesc(false, rcScenarioExplorer.FormatStr_FasterFoundSoFarNoExt);
            }
            else
            {
                SetFasterOrTestedDesc(true, rcScenarioExplorer.FormatStr_FasterFound);
                ProgressBarSubDesc = string.Empty;
            }
            UpdateShowAltervativeText();
            Resume();
        }
    }
}
