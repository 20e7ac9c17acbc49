/*
 * Hosts three result views from the designer: summary, compare and report, all docked to fill the
 * same area, with summary added first so it starts at the front. The constructor builds them and
 * stores this instance in ResultMain. Every other method forwards its call and arguments to the
 * summary view only, leaving compare and report untouched.
 */
using System.Collections.Generic;

namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun
{
    public partial class ucCTRResultMain : ucCTRResultBase
    {
        #region Constructors
        public ucCTRResultMain()
        {
            // Outside design mode the child views are created and ResultMain is set; in design
            // mode neither happens.
            if (!this.DesignMode)
            {
                InitializeComponent();
                ResultMain = this;
            }
        }
        #endregion

        #region Public functions
        /// <summary>
        /// Only the summary view's layout is saved or loaded with the given scope.
        /// </summary>
        internal override void SaveLayout(TLabSaveLoadLayoutScope aScope)
        {
            ucCTRResultSummary1.SaveLayout(aScope);
        }
        internal override void LoadLayout(TLabSaveLoadLayoutScope aScope)
        {
            ucCTRResultSummary1.LoadLayout(aScope);
        }
        internal override void LoadSession(bool reload)
        {
            ucCTRResultSummary1.LoadSession(reload);
        }
        internal void Return_TestRun(TuningSession IncomingSession)
        {
            ucCTRResultSummary1.Return_TestRun(IncomingSession);
        }
        internal void Return_TestRunComplete(TuningSession IncomingSession)
        {
            ucCTRResultSummary1.Return_TestRunComplete(IncomingSession);
        }
        internal void Return_Goal(TuningSession incomingSession)
        {
            ucCTRResultSummary1.Return_Goal(incomingSession);
        }
        /// <summary>
        /// Enabling and disabling is passed to the summary view alone.
        /// </summary>
        internal override void Endisable()
        {
            ucCTRResultSummary1.Endisable();
        }
        internal void Return_OutdateFlag(Scenario curr)
        {
            ucCTRResultSummary1.Return_OutdateFlag(curr);
        }
        internal void HandleExaData()
        {
            ucCTRResultSummary1.HandleExaData();
        }
        internal override void SaveSettings()
        {
            ucCTRResultSummary1.SaveSettings();
        }
        #endregion

    }
}
