using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// For each optimization goal, which scenario is best, which is the original, the improvement
    /// (percent) and the best figure, as the engine reports them in an OptimizationGoal element:
    /// one child per goal, named after the goal's tag (TotalElaps, FirstRowElaps, PhyRead, LogRead,
    /// CPUTime), with BestAlt, OrigAlt, Improvment and optgoalFig given as attributes or child
    /// elements.
    /// </summary>
    public partial class TEveryOptGoalExtremeValues
    {
        public sealed class GoalFigures
        {
            public int BestAlt = -1;
            public int OrigAlt = -1;
            public double Improvement = -1;
            public double Figure = -1;
        }

        private readonly Dictionary<TOptimizationGoal, GoalFigures> FGoals = new Dictionary<TOptimizationGoal, GoalFigures>();

        public TEveryOptGoalExtremeValues()
        {
        }

        /// <summary>Reads the OptimizationGoal element the reader is on (or the first one after it).</summary>
        public TEveryOptGoalExtremeValues(XmlReader aReader)
        {
            if (aReader.NodeType != XmlNodeType.Element || aReader.Name != "OptimizationGoal")
            {
                if (!TXMLOperator.gotoNode(aReader, "OptimizationGoal")) return;
            }
            if (aReader.IsEmptyElement) return;
            int depth = aReader.Depth;
            GoalFigures current = null;
            while (aReader.Read() && aReader.Depth > depth)
            {
                if (aReader.NodeType != XmlNodeType.Element) continue;
                if (aReader.Depth == depth + 1)
                {
                    current = new GoalFigures();
                    FGoals[GoalOfTag(aReader.Name)] = current;
                    if (aReader.HasAttributes)
                    {
                        while (aReader.MoveToNextAttribute()) Assign(current, aReader.Name, aReader.Value);
                        aReader.MoveToElement();
                    }
                }
                else if (current != null && aReader.Depth == depth + 2)
                {
                    string name = aReader.Name;
                    Assign(current, name, aReader.ReadElementContentAsString());
                    if (aReader.NodeType == XmlNodeType.Element && aReader.Depth == depth + 1)
                    {
                        current = new GoalFigures();
                        FGoals[GoalOfTag(aReader.Name)] = current;
                    }
                }
            }
        }

        private static TOptimizationGoal GoalOfTag(string aTag)
        {
            switch (aTag)
            {
                case "PhyRead": return TOptimizationGoal.PhysicalRead;
                case "LogRead": return TOptimizationGoal.LogicalRead;
                case "CPUTime": return TOptimizationGoal.TotalCPU;
                case "FirstRowElaps": return TOptimizationGoal.FirstRowElapsed;
                default: return TOptimizationGoal.TotalElapsedTime;
            }
        }

        private static void Assign(GoalFigures aFigures, string aName, string aValue)
        {
            int i;
            double d;
            switch (aName)
            {
                case "BestAlt":
                    if (int.TryParse(aValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) aFigures.BestAlt = i;
                    break;
                case "OrigAlt":
                    if (int.TryParse(aValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) aFigures.OrigAlt = i;
                    break;
                case "Improvment":
                    if (double.TryParse(aValue, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) aFigures.Improvement = d;
                    break;
                case "optgoalFig":
                    if (double.TryParse(aValue, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) aFigures.Figure = d;
                    break;
            }
        }

        /// <summary>The figures for a goal; null when the engine gave none.</summary>
        public GoalFigures this[TOptimizationGoal aGoal]
        {
            get { GoalFigures f; return FGoals.TryGetValue(aGoal, out f) ? f : null; }
            set { FGoals[aGoal] = value; }
        }

        /// <summary>The ID of the scenario best for the goal; false (and -1) when not known.</summary>
        public bool GetScenarioIDWithBest(TOptimizationGoal aGoal, out int aScenarioID)
        {
            GoalFigures f = this[aGoal];
            aScenarioID = f == null ? -1 : f.BestAlt;
            return aScenarioID != -1;
        }
    }
}
