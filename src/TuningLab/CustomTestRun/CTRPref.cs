/*
 * Holds chart display preferences for custom test run results, with defaults set in the
 * constructor, and makes independent copies of them.
 */
namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun {
  using System.Collections.Generic;
  public class CTRPref {
    public int ChartCountTopN { get; set; }
    public int ChartCountIncomplete { get; set; }
    public double ChartZoom { get; set; }
    public bool ChartShowDistribution { get; set; }
    public bool ChartShowMarker { get; set; }
    public bool ChartShowLabel { get; set; }
    public CTRChartView ChartView { get; set; }
    public List<int> ChartHiddenScenarios { get; set; }

    public CTRPref() {
      ChartCountTopN = 10;
      ChartCountIncomplete = 0;
      ChartZoom = 1.0f;
      ChartShowDistribution = false;
      ChartShowMarker = true;
      ChartShowLabel = false;
      ChartView = CTRChartView.Overall;
      ChartHiddenScenarios = new List<int>();
    }

    /// <summary>
    /// MemberwiseClone copies every value field; the hidden-scenario list is then rebuilt so edits
    /// to the copy's list leave this instance untouched.
    /// </summary>
    public CTRPref Copy() {
      var ret = (CTRPref)MemberwiseClone();
      ret.ChartHiddenScenarios = new List<int>(ChartHiddenScenarios);
      return ret;
    }
  }

}
