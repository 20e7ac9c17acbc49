// One screen names the progress-bar kind ProBarType; the alias makes that name reach the same type.
global using ProBarType = Quest.Tuning.Oracle.Queue.ucScenarioExplorerMode.ProgrssBarType;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucScenarioExplorerMode
    {
        /// <summary>
        /// The kind of progress bar the explorer shows while work runs: a moving (marquee) bar, the
        /// same in red, or a bar that shows a percentage. For SearchSQLTuning, UpdateProgress
        /// ignores negative percents.
        /// </summary>
        public enum ProgrssBarType
        {
            MarqueeProgressBar = 0,
            ProgressBar,
            MarqueeProgressBar_Red,
            SearchSQLTuning,
        }
    }
}
