using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Queue;

namespace Quest.Tuning.Common
{
    /// <summary>This part: applying a deletion of scenarios the lab answered.</summary>
    public partial class TuningSessions
    {
        /// <summary>
        /// Removes, from the kept session with aDeleted's ID, the scenarios aDeleted carries (the
        /// ones the lab deleted); true when the session is kept here.
        /// </summary>
        public bool DeleteScenarioInSession(TuningSession aDeleted)
        {
            TuningSession kept = GetSession(aDeleted);
            if (kept == null || ReferenceEquals(kept, aDeleted)) return kept != null;
            foreach (Scenario s in aDeleted.ScenarioList)
            {
                Scenario own = kept.GetScenario(s);
                if (own != null)
                    kept.ScenarioList.Remove(own);
            }
            return true;
        }

        /// <summary>
        /// Takes the session-level data (name, status, best alternative, goal, modification time)
        /// of aSession into the kept session with its ID, leaving the kept scenarios alone.
        /// </summary>
        public bool UpdateSessionHeaderInfo(TuningSession aSession)
        {
            TuningSession kept = GetSession(aSession);
            if (kept == null || ReferenceEquals(kept, aSession)) return kept != null;
            if (!string.IsNullOrEmpty(aSession.Name)) kept.Name = aSession.Name;
            if (aSession.LabSessionStatus != TLabSessionStatus.Default) kept.LabSessionStatus = aSession.LabSessionStatus;
            if (aSession.OptimizationGoal != TOptimizationGoal.None) kept.OptimizationGoal = aSession.OptimizationGoal;
            if (aSession.ModifyDT != default(System.DateTime)) kept.ModifyDT = aSession.ModifyDT;
            kept.UserDefinedBestAltID = aSession.UserDefinedBestAltID;
            return true;
        }
    }
}
