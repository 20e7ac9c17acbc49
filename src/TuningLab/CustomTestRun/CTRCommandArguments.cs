namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun {
  using System.Collections.Generic;

  public class CTRCommandArguments {
    /// <summary>
    /// Maps each scenario ID to its bind set IDs, ordered by scenario ID.
    /// </summary>
    public SortedDictionary<int, List<int>> IDList { get; set; }
    // Used for set scenario's bind set status only
    public TLabScenarioStatus? BindSetStatus { get; set; }

    /// <summary>
    /// -1 means no scenario or bind set has been chosen.
    /// </summary>
    public int FirstScenID = -1;
    public int FirstBindSetID = -1;
  }

}
