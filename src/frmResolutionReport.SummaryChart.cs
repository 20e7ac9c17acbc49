/*
 * Fills the report's summary chart with one bar pair per selected scenario for each of up to four
 * measures, compared against the benchmark scenario. AddSeriesPointToResolutionSummaryChart picks
 * which named pane series hold which measure from the optimization goal, titles the secondary X
 * axes, and calls AddSeriesPointsPairToSeries once per scenario and measure. Each call appends a
 * value point and a label point to a pane's pair of series. After the points and axis ranges are
 * in place, IsAxiesXLabelOverlape asks IsLabelTextLongerThanXAxies to compare each axis title's
 * rendered width with the pixel width of its axis, and overlapping titles are pushed down a line.
 */
#nullable disable

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Common.DevExpressCtrls;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Queue.TuningLab;
using Quest.Tuning.Preferences;
using DevExpress.XtraReports.UI;
using DevExpress.XtraCharts;

namespace Quest.Tuning.Oracle.Queue;

public partial class frmResolutionReport : OraReport
{
	/// <summary>
	/// Rebuilds the summary chart for a goal; the goal's own measure goes in pane 1 and the
	/// remaining measures follow. series/series2 form the extra goal pane, series3/4 carry elapsed
	/// time, series5/6 first-row time and series7/8 total CPU; which named pane they point to
	/// depends on the goal.
	/// </summary>
	private void AddSeriesPointToResolutionSummaryChart(TOptimizationGoal aOptimizationGoal)
	{
		Series series = null;
		Series series2 = null;
		Series series3 = null;
		Series series4 = null;
		Series series5 = null;
		Series series6 = null;
		Series series7 = null;
		Series series8 = null;
		XYDiagram xYDiagram = (XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram;
		SecondaryAxisXCollection secondaryAxesX = ((XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram).SecondaryAxesX;
		// The chart must hold at least eight series (four label/value pairs) and there must be
		// scenarios to plot; otherwise nothing is changed, not even the old points.
		if (((CollectionBase)((XRChart)(object)chtResolutionSummary).Series).Count < 8 || !TCommon.HasElement(SelectedScenarioList))
		{
			return;
		}
		// Points are cleared before refilling so that each series restarts at argument 0, which
		// AddSeriesPointsPairToSeries relies on when it uses the current point count as the next
		// argument.
		foreach (Series item in (CollectionBase)((XRChart)(object)chtResolutionSummary).Series)
		{
			((CollectionBase)item.Points).Clear();
		}
		switch (aOptimizationGoal)
		{
		// Elapsed time is the goal, so it takes pane 1; first-row time and CPU take panes 2 and 3,
		// and the axis titles follow the same order.
		case TOptimizationGoal.TotalElapsedTime:
			series3 = ((XRChart)(object)chtResolutionSummary).Series["pane1LabelSeries"];
			series4 = ((XRChart)(object)chtResolutionSummary).Series["pane1ValueSeries"];
			series5 = ((XRChart)(object)chtResolutionSummary).Series["pane2LabelSeries"];
			series6 = ((XRChart)(object)chtResolutionSummary).Series["pane2ValueSeries"];
			series7 = ((XRChart)(object)chtResolutionSummary).Series["pane3LabelSeries"];
			series8 = ((XRChart)(object)chtResolutionSummary).Series["pane3ValueSeries"];
			if (((XRChart)(object)chtResolutionSummary).Diagram != null && secondaryAxesX != null && ((CollectionBase)secondaryAxesX).Count >= 3)
			{
				((Axis2D)secondaryAxesX[0]).Title.Text = string.Format(rcTuningLab_TempForReport.ResolutionReport_BestCriteria, FOptimizationGoalDisplayText);
				((Axis2D)secondaryAxesX[1]).Title.Text = rcTuningLab_TempForReport.ResolutionReport_C_PointArguementFirstRowTime;
				((Axis2D)secondaryAxesX[2]).Title.Text = rcTuningLab_TempForReport.ResolutionReport_C_PointArguementTotalCPU;
			}
			break;
		// First-row time is swapped into pane 1 and elapsed time moves to pane 2, so the titles of
		// axes 1 and 2 become elapsed time and CPU.
		case TOptimizationGoal.FirstRowElapsed:
			series5 = ((XRChart)(object)chtResolutionSummary).Series["pane1LabelSeries"];
			series6 = ((XRChart)(object)chtResolutionSummary).Series["pane1ValueSeries"];
			series3 = ((XRChart)(object)chtResolutionSummary).Series["pane2LabelSeries"];
			series4 = ((XRChart)(object)chtResolutionSummary).Series["pane2ValueSeries"];
			series7 = ((XRChart)(object)chtResolutionSummary).Series["pane3LabelSeries"];
			series8 = ((XRChart)(object)chtResolutionSummary).Series["pane3ValueSeries"];
			if (((XRChart)(object)chtResolutionSummary).Diagram != null && secondaryAxesX != null && ((CollectionBase)secondaryAxesX).Count >= 3)
			{
				((Axis2D)secondaryAxesX[0]).Title.Text = string.Format(rcTuningLab_TempForReport.ResolutionReport_BestCriteria, FOptimizationGoalDisplayText);
				((Axis2D)secondaryAxesX[1]).Title.Text = rcTuningLab_TempForReport.ResolutionReport_C_PointArguementElapsedTime;
				((Axis2D)secondaryAxesX[2]).Title.Text = rcTuningLab_TempForReport.ResolutionReport_C_PointArguementTotalCPU;
			}
			break;
		case TOptimizationGoal.PhysicalRead:
		case TOptimizationGoal.LogicalRead:
		// Read goals, and any goal not listed, get a four-pane layout: Panes[2] is made visible,
		// pane 1 holds the goal measure and panes 2 to 4 hold elapsed, first-row and CPU. Four
		// titles are set here, so four secondary X axes are required.
		default:
			((XYDiagramPaneBase)((XYDiagram2D)xYDiagram).Panes[2]).Visible = true;
			series = ((XRChart)(object)chtResolutionSummary).Series["pane1LabelSeries"];
			series2 = ((XRChart)(object)chtResolutionSummary).Series["pane1ValueSeries"];
			series3 = ((XRChart)(object)chtResolutionSummary).Series["pane2LabelSeries"];
			series4 = ((XRChart)(object)chtResolutionSummary).Series["pane2ValueSeries"];
			series5 = ((XRChart)(object)chtResolutionSummary).Series["pane3LabelSeries"];
			series6 = ((XRChart)(object)chtResolutionSummary).Series["pane3ValueSeries"];
			series7 = ((XRChart)(object)chtResolutionSummary).Series["pane4LabelSeries"];
			series8 = ((XRChart)(object)chtResolutionSummary).Series["pane4ValueSeries"];
			if (((XRChart)(object)chtResolutionSummary).Diagram != null && secondaryAxesX != null && ((CollectionBase)secondaryAxesX).Count >= 4)
			{
				((Axis2D)secondaryAxesX[0]).Title.Text = string.Format(rcTuningLab_TempForReport.ResolutionReport_BestCriteria, FOptimizationGoalDisplayText);
				((Axis2D)secondaryAxesX[1]).Title.Text = rcTuningLab_TempForReport.ResolutionReport_C_PointArguementElapsedTime;
				((Axis2D)secondaryAxesX[2]).Title.Text = rcTuningLab_TempForReport.ResolutionReport_C_PointArguementFirstRowTime;
				((Axis2D)secondaryAxesX[3]).Title.Text = rcTuningLab_TempForReport.ResolutionReport_C_PointArguementTotalCPU;
			}
			break;
		// CPU is the goal, so it takes pane 1 and elapsed and first-row time move to panes 2 and
		// 3.
		case TOptimizationGoal.TotalCPU:
			series7 = ((XRChart)(object)chtResolutionSummary).Series["pane1LabelSeries"];
			series8 = ((XRChart)(object)chtResolutionSummary).Series["pane1ValueSeries"];
			series3 = ((XRChart)(object)chtResolutionSummary).Series["pane2LabelSeries"];
			series4 = ((XRChart)(object)chtResolutionSummary).Series["pane2ValueSeries"];
			series5 = ((XRChart)(object)chtResolutionSummary).Series["pane3LabelSeries"];
			series6 = ((XRChart)(object)chtResolutionSummary).Series["pane3ValueSeries"];
			if (((XRChart)(object)chtResolutionSummary).Diagram != null && secondaryAxesX != null && ((CollectionBase)secondaryAxesX).Count >= 3)
			{
				((Axis2D)secondaryAxesX[0]).Title.Text = string.Format(rcTuningLab_TempForReport.ResolutionReport_BestCriteria, FOptimizationGoalDisplayText);
				((Axis2D)secondaryAxesX[1]).Title.Text = rcTuningLab_TempForReport.ResolutionReport_C_PointArguementElapsedTime;
				((Axis2D)secondaryAxesX[2]).Title.Text = rcTuningLab_TempForReport.ResolutionReport_C_PointArguementFirstRowTime;
			}
			break;
		}
		// Points are only added when a benchmark scenario exists; every scenario, the benchmark
		// included, is compared against it with 100.0 passed as the label bar height.
		if (FHasBenchmarkScenario)
		{
			foreach (Scenario item2 in SelectedScenarioList)
			{
				// Only the read goals have a separate goal pane. For other goals the goal measure
				// is already one of the three fixed measures below, and series/series2 stay null.
				if (aOptimizationGoal == TOptimizationGoal.PhysicalRead || aOptimizationGoal == TOptimizationGoal.LogicalRead)
				{
					AddSeriesPointsPairToSeries(aOptimizationGoal, series, series2, 100.0, FBenchmarkScenario, item2, SeriesPointValueType.RelativeValue);
				}
				// The three fixed measures are added for every goal; the switch above has already
				// decided which pane each pair lands in.
				AddSeriesPointsPairToSeries(TOptimizationGoal.TotalElapsedTime, series3, series4, 100.0, FBenchmarkScenario, item2, SeriesPointValueType.RelativeValue);
				AddSeriesPointsPairToSeries(TOptimizationGoal.FirstRowElapsed, series5, series6, 100.0, FBenchmarkScenario, item2, SeriesPointValueType.RelativeValue);
				AddSeriesPointsPairToSeries(TOptimizationGoal.TotalCPU, series7, series8, 100.0, FBenchmarkScenario, item2, SeriesPointValueType.RelativeValue);
			}
		}
		// All four secondary X axes get the same range from -2 to scenario count + 1, leaving
		// empty room around arguments 0..n-1; for example, with 5 scenarios the range is -2 to 6.
		// The chained assignments copy one boxed value to all four axes.
		AxisRange range = ((AxisBase)secondaryAxesX[0]).Range;
		AxisRange range2 = ((AxisBase)secondaryAxesX[1]).Range;
		object obj;
		object obj2;
		((AxisBase)secondaryAxesX[2]).Range.MinValue = (obj2 = (((AxisBase)secondaryAxesX[3]).Range.MinValue = -2));
		range2.MinValue = (obj = obj2);
		range.MinValue = obj;
		AxisRange range3 = ((AxisBase)secondaryAxesX[0]).Range;
		AxisRange range4 = ((AxisBase)secondaryAxesX[1]).Range;
		((AxisBase)secondaryAxesX[2]).Range.MaxValue = (obj2 = (((AxisBase)secondaryAxesX[3]).Range.MaxValue = SelectedScenarioList.Count + 1));
		range4.MaxValue = (obj = obj2);
		range3.MaxValue = obj;
		// Sets the chart title and the Y axis title only when the collections or objects exist, so
		// a chart without them is left as it is.
		if (((XRChart)(object)chtResolutionSummary).Titles != null && ((CollectionBase)((XRChart)(object)chtResolutionSummary).Titles).Count > 0)
		{
			((Title)((XRChart)(object)chtResolutionSummary).Titles[0]).Text = rcTuningLab_TempForReport.ResolutionReport_Statistics;
		}
		if (((XRChart)(object)chtResolutionSummary).Diagram != null && xYDiagram.AxisY != null && ((Axis2D)xYDiagram.AxisY).Title != null)
		{
			((Axis2D)xYDiagram.AxisY).Title.Text = rcTuningLab_TempForReport.ResolutionReport_Percentage;
		}
		// Pane weight grows linearly with the Y label font size. With four panes a 6 pt font gives
		// 1.19 and every further 8.5454 pt adds 0.48; with three panes the base is 1.13 and the
		// step is 0.34.
		if (((XYDiagramPaneBase)((XYDiagram2D)xYDiagram).Panes[2]).Visible)
		{
			((XYDiagramPaneBase)((XYDiagram2D)xYDiagram).DefaultPane).Weight = 1.19 + 0.48 * (double)(((TitleBase)xYDiagram.AxisY.Label).Font.Size - 6f) / 8.5454;
		}
		else
		{
			((XYDiagramPaneBase)((XYDiagram2D)xYDiagram).DefaultPane).Weight = 1.13 + 0.34 * (double)(((TitleBase)xYDiagram.AxisY.Label).Font.Size - 6f) / 8.5454;
		}
		// This check runs after the ranges and weights are set, because it measures axis pixel
		// widths. If any title is too wide, a leading line break moves the titles of axes 1 and 3
		// down a line so they stagger against axes 0 and 2. Axis 3 is only moved when its pane is
		// visible.
		if (IsAxiesXLabelOverlape())
		{
			((Axis2D)secondaryAxesX[1]).Title.Text = "\r\n" + ((Axis2D)secondaryAxesX[1]).Title.Text;
			if (((XYDiagramPaneBase)((XYDiagram2D)xYDiagram).Panes[2]).Visible)
			{
				((Axis2D)secondaryAxesX[3]).Title.Text = "\r\n" + ((Axis2D)secondaryAxesX[3]).Title.Text;
			}
		}
		SetLegendLocalization(chtResolutionSummary);
	}

	/// <summary>
	/// Reports whether any secondary X axis title is wider than its axis on screen. The
	/// short-circuit || stops at the first axis that overflows. The result stays false unless the
	/// diagram has at least three panes, four secondary X axes and one secondary Y axis.
	/// </summary>
	private bool IsAxiesXLabelOverlape()
	{
		bool result = false;
		if (((CollectionBase)((XYDiagram2D)(XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram).Panes).Count >= 3 && ((CollectionBase)((XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram).SecondaryAxesX).Count >= 4 && ((CollectionBase)((XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram).SecondaryAxesY).Count > 0)
		{
			// Axis 0 belongs to the default pane and is measured against the primary Y axis. Axes
			// 1 to 3 are measured against SecondaryAxesY[0]. Axis 3 is checked only when Panes[2]
			// is visible.
			if (((XYDiagramPaneBase)((XYDiagram2D)(XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram).Panes[2]).Visible)
			{
				result = IsLabelTextLongerThanXAxies(((XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram).SecondaryAxesX[0], ((XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram).AxisY, ((Axis2D)((XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram).SecondaryAxesX[0]).Title.Font, ((Axis2D)((XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram).SecondaryAxesX[0]).Title.Text) || IsLabelTextLongerThanXAxies(((XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram).SecondaryAxesX[1], ((XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram).SecondaryAxesY[0], ((Axis2D)((XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram).SecondaryAxesX[1]).Title.Font, ((Axis2D)((XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram).SecondaryAxesX[1]).Title.Text) || IsLabelTextLongerThanXAxies(((XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram).SecondaryAxesX[2], ((XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram).SecondaryAxesY[0], ((Axis2D)((XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram).SecondaryAxesX[2]).Title.Font, ((Axis2D)((XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram).SecondaryAxesX[2]).Title.Text) || IsLabelTextLongerThanXAxies(((XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram).SecondaryAxesX[3], ((XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram).SecondaryAxesY[0], ((Axis2D)((XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram).SecondaryAxesX[3]).Title.Font, ((Axis2D)((XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram).SecondaryAxesX[3]).Title.Text);
			}
			else
			{
				// In the three-pane layout axis 3 is hidden, so only axes 0 to 2 are tested.
				result = IsLabelTextLongerThanXAxies(((XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram).SecondaryAxesX[0], ((XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram).AxisY, ((Axis2D)((XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram).SecondaryAxesX[0]).Title.Font, ((Axis2D)((XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram).SecondaryAxesX[0]).Title.Text) || IsLabelTextLongerThanXAxies(((XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram).SecondaryAxesX[1], ((XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram).SecondaryAxesY[0], ((Axis2D)((XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram).SecondaryAxesX[1]).Title.Font, ((Axis2D)((XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram).SecondaryAxesX[1]).Title.Text) || IsLabelTextLongerThanXAxies(((XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram).SecondaryAxesX[2], ((XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram).SecondaryAxesY[0], ((Axis2D)((XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram).SecondaryAxesX[2]).Title.Font, ((Axis2D)((XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram).SecondaryAxesX[2]).Title.Text);
			}
		}
		return result;
	}

	/// <summary>
	/// Returns true when the label text, measured with the given font, is wider in pixels than the
	/// span between the X axis range's minimum and maximum. The four branches differ only in the
	/// casts that each X/Y axis type combination needs for DiagramToPoint. Any other axis types
	/// give false.
	/// </summary>
	private bool IsLabelTextLongerThanXAxies(object aXAxies, object aYAxies, Font aLabelFont, string aLabelText)
	{
		bool result = false;
		if (aXAxies is AxisX)
		{
			if (aYAxies is AxisY)
			{
				// Both ends of the range are mapped at Y = 0; only the X pixel positions matter
				// for the width.
				ControlCoordinates controlCoordinates = ((XYDiagram2D)(XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram).DiagramToPoint((double)((AxisBase)(AxisX)aXAxies).Range.MinValue, 0.0, (Axis2D)(AxisX)aXAxies, (Axis2D)(AxisY)aYAxies);
				ControlCoordinates controlCoordinates2 = ((XYDiagram2D)(XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram).DiagramToPoint((double)((AxisBase)(AxisX)aXAxies).Range.MaxValue, 0.0, (Axis2D)(AxisX)aXAxies, (Axis2D)(AxisY)aYAxies);
				// Example: if the range maps to x = 40 and x = 240, a title that measures 210
				// pixels wide counts as overlapping.
				if (CustomFontUtil.GetSizeOftheFontText(aLabelFont, aLabelText).Width > controlCoordinates2.Point.X - controlCoordinates.Point.X)
				{
					result = true;
				}
			}
			else if (aYAxies is SecondaryAxisY)
			{
				ControlCoordinates controlCoordinates3 = ((XYDiagram2D)(XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram).DiagramToPoint((double)((AxisBase)(AxisX)aXAxies).Range.MinValue, 0.0, (Axis2D)(AxisX)aXAxies, (Axis2D)(SecondaryAxisY)aYAxies);
				ControlCoordinates controlCoordinates4 = ((XYDiagram2D)(XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram).DiagramToPoint((double)((AxisBase)(AxisX)aXAxies).Range.MaxValue, 0.0, (Axis2D)(AxisX)aXAxies, (Axis2D)(SecondaryAxisY)aYAxies);
				if (CustomFontUtil.GetSizeOftheFontText(aLabelFont, aLabelText).Width > controlCoordinates4.Point.X - controlCoordinates3.Point.X)
				{
					result = true;
				}
			}
		}
		else if (aXAxies is SecondaryAxisX)
		{
			if (aYAxies is AxisY)
			{
				ControlCoordinates controlCoordinates5 = ((XYDiagram2D)(XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram).DiagramToPoint((double)((AxisBase)(SecondaryAxisX)aXAxies).Range.MinValue, 0.0, (Axis2D)(SecondaryAxisX)aXAxies, (Axis2D)(AxisY)aYAxies);
				ControlCoordinates controlCoordinates6 = ((XYDiagram2D)(XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram).DiagramToPoint((double)((AxisBase)(SecondaryAxisX)aXAxies).Range.MaxValue, 0.0, (Axis2D)(SecondaryAxisX)aXAxies, (Axis2D)(AxisY)aYAxies);
				if (CustomFontUtil.GetSizeOftheFontText(aLabelFont, aLabelText).Width > controlCoordinates6.Point.X - controlCoordinates5.Point.X)
				{
					result = true;
				}
			}
			else if (aYAxies is SecondaryAxisY)
			{
				ControlCoordinates controlCoordinates7 = ((XYDiagram2D)(XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram).DiagramToPoint((double)((AxisBase)(SecondaryAxisX)aXAxies).Range.MinValue, 0.0, (Axis2D)(SecondaryAxisX)aXAxies, (Axis2D)(SecondaryAxisY)aYAxies);
				ControlCoordinates controlCoordinates8 = ((XYDiagram2D)(XYDiagram)((XRChart)(object)chtResolutionSummary).Diagram).DiagramToPoint((double)((AxisBase)(SecondaryAxisX)aXAxies).Range.MaxValue, 0.0, (Axis2D)(SecondaryAxisX)aXAxies, (Axis2D)(SecondaryAxisY)aYAxies);
				if (CustomFontUtil.GetSizeOftheFontText(aLabelFont, aLabelText).Width > controlCoordinates8.Point.X - controlCoordinates7.Point.X)
				{
					result = true;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Appends one value bar and one label bar for a scenario to a pane's pair of series. Both
	/// points use the series' current point count as their argument, so scenario i lands at
	/// argument i in every pane when the series start empty. A scenario returned early here gets no
	/// points, and the scenarios after it shift down one argument.
	/// </summary>
	private void AddSeriesPointsPairToSeries(TOptimizationGoal aOptimizationGoal, Series aLabelSeries, Series aValueSeries, object aMaximumBarValue, Scenario aScenarioForCompare, Scenario aScenario, SeriesPointValueType aSeriesPointValueType)
	{
		// Any null series, session or scenario skips the pair. This is how the unused
		// series/series2 of non-read goals are ignored.
		if (aLabelSeries == null || aValueSeries == null || FCurrentSession == null || aScenario == null || aScenarioForCompare == null)
		{
			return;
		}
		object aValue = null;
		object aValue2 = null;
		// aValue2 is the scenario's own measure and aValue is the comparison scenario's; both must
		// be non-null to plot anything.
		aScenario.GetValueByGoal(aOptimizationGoal, out aValue2);
		aScenarioForCompare.GetValueByGoal(aOptimizationGoal, out aValue);
		if (aValue2 == null || aValue == null)
		{
			return;
		}
		double num;
		if (aSeriesPointValueType == SeriesPointValueType.RelativeValue)
		{
			double relativeValue = GetRelativeValue(aValue, aValue2, aScenario);
			// GetRelativeValue returns -1.0 as a marker value, which is drawn as a zero-height bar
			// rather than a negative one.
			num = ((relativeValue == -1.0) ? 0.0 : relativeValue);
		}
		else
		{
			// Any other value type plots the scenario's raw measure after
			// ConvertValueToNonDefault, ignoring the comparison scenario.
			num = ConvertValueToNonDefault(aValue2);
		}
		// The color depends on whether this scenario has the best or the worst value for the goal.
		// The same color is stored in both tags, so a scenario's value bar and label bar match.
		Color seriesPointColor = GetSeriesPointColor(aScenario, aValue, aValue2, IsBestGoalValueScenario(aOptimizationGoal, aScenario, TExtremeType.Best), IsBestGoalValueScenario(aOptimizationGoal, aScenario, TExtremeType.Worst));
		string barLabelText = GetBarLabelText(aSeriesPointValueType, aValue, aValue2, aScenario, true);
		SeriesPointTagObject value = new SeriesPointTagObject(aScenario.ScenarioName, aScenario.ScenarioID, aOptimizationGoal, BarType.ValueBar, seriesPointColor, "");
		// The value point's argument is the series' current point count, for example 0 for the
		// first scenario after the clear and 1 for the next; its single value is the computed bar
		// height.
		SeriesPoint seriesPoint = new SeriesPoint(aValueSeries.Points.Count, new double[1] { num });
		seriesPoint.Tag = value;
		aValueSeries.Points.AddRange(new SeriesPoint[1] { seriesPoint });
		// The label point carries the formatted label text in its tag. Its height comes from
		// GetProperSeriesPointHeight(aMaximumBarValue), not from the measure, so label bars do not
		// follow the data.
		value = new SeriesPointTagObject(aScenario.ScenarioName, aScenario.ScenarioID, aOptimizationGoal, BarType.DashLineLabelBar, seriesPointColor, barLabelText);
		seriesPoint = new SeriesPoint((object)aLabelSeries.Points.Count, new object[1] { GetProperSeriesPointHeight(aMaximumBarValue) });
		seriesPoint.Tag = value;
		aLabelSeries.Points.AddRange(new SeriesPoint[1] { seriesPoint });
	}
}
