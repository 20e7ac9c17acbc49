/*
 * Maps a scenario's plan cost, status, plan flags, index references and bind variables to one
 * status for the custom test run view.
 */
namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun {
  using Quest.Tuning.Common;

  public class CTRScenarioData  {
    public bool Selected { get; set; }
    public CTRScenarioStatus GetStatus(Scenario scen) {
      bool isexplain = LabCommon.IsOutdated(scen.ExplainPlanFlag);
      bool isvirtual = LabCommon.IsOutdated(scen.VirtualPlanFlag);
      if (scen.PlanCost != -1) {
        // With index references, outdated needs both flags outdated; e.g. explain outdated but
        // virtual current gives Valid or NoBindVar, not Outdate.
        return (TCommon.HasElement(scen.IndexReferences) ? isvirtual && isexplain : isexplain) ? CTRScenarioStatus.Outdate : scen.BindVars.Count > 0 ? CTRScenarioStatus.Valid : CTRScenarioStatus.NoBindVar;
      } else {
        if (scen.Status == TLabScenarioStatus.GetPlanDone) {
          return CTRScenarioStatus.Valid;
        }
        if (scen.Status == TLabScenarioStatus.GetPlanError || scen.Status == TLabScenarioStatus.DetectingBindVarsError) {
          return (TCommon.HasElement(scen.IndexReferences) ? isvirtual && isexplain : isexplain) ? CTRScenarioStatus.Outdate : CTRScenarioStatus.Invalid;
        }
        return CTRScenarioStatus.NoPlan;
      }
    }
  }
}
