using System.Drawing;
using Quest.Tuning.Oracle.SQLWorkload.Common;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// What a report chart keeps in a series point's Tag: whose bar it is (scenario, goal), the kind
    /// of bar, its colour and its label text; the custom draw of the chart reads it back.
    /// </summary>
    public partial class SeriesPointTagObject
    {
        public SeriesPointTagObject(string aScenarioName, int aScenarioID, TOptimizationGoal aOptimizationGoal, BarType aBarType, Color aBarColor, string aLabelText)
        {
            ScenarioName = aScenarioName;
            ScenarioID = aScenarioID;
            OptimizationGoal = aOptimizationGoal;
            SeriesPointBarType = aBarType;
            BarColor = aBarColor;
            LabelText = aLabelText;
        }

        public string ScenarioName { get; private set; }
        public int ScenarioID { get; private set; }
        public TOptimizationGoal OptimizationGoal { get; private set; }
        public BarType SeriesPointBarType { get; private set; }
        public Color BarColor { get; private set; }
        public string LabelText { get; private set; }
    }
}
