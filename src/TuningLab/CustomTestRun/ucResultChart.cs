/*
 * Draws the result chart of a custom test run, where SQL alternatives (scenarios) were run against
 * sets of bind values. It has two views: Overall gives each scenario a pane with an average bar,
 * optional dots per bind set and a downward bar counting incomplete runs. Performance Variation
 * draws one line per scenario across the bind sets. User actions pass through SettingsChanged,
 * SaveUserSettings and GenChart, which rebuilds the whole chart from CurrentSession. The
 * processing counter mutes those handlers while code sets controls itself. Hovering opens a popup,
 * and selecting a bar or dot raises OnLoadDetail.
 */
using DevExpress.Sparkline;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.CollectUserStatistics;
using Quest.Tuning.Common.DevExpressCtrls;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.SQLWorkload;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Queue.TuningLab.CustomTestRun
{
    public partial class ucResultChart : ucCTRBase, IUseCustomFont
    {
        #region Members

        /// <summary>
        /// Re-entrancy depth counter. While it is above zero, SettingsChanged reports no change and
        /// chkLstBxSeries_ItemCheck does nothing. Control values that code sets itself, when
        /// loading preferences, clamping spin edits or ticking the select-all row, are therefore
        /// not saved back or redrawn. Every increment in this class is paired with a decrement in
        /// the same method.
        /// </summary>
        private int processing;

        /// <summary>
        /// Pixels that ChartAllowedWidth and ChartAllowedHeight reserve for a scrollbar beside and
        /// below the chart.
        /// </summary>
        private const int ScrollBarSize = 19;
        /// <summary>
        /// Base marker size. CurrMarkerSize adds 3 per doubling of zoom above 100%, giving 4 at
        /// zoom 1 and 7 at zoom 2. Line views in the variation view use this base value unscaled.
        /// </summary>
        private const int PointMarkerSize = 4;
        /// <summary>
        /// Width in pixels of the default pane that OverallSpecialSetup sizes. It is also one term
        /// in the Overall chart width sum.
        /// </summary>
        private const int PaneWidthDefault = 100;
        /// <summary>
        /// Width of the trailing pane added by OverallSpecialWrapup. It is also the basis of
        /// GetPaneWidthExtra, which gives 70 * 0.9 * Zoom, that is 63 px at zoom 1.
        /// </summary>
        private const int PaneWidthTrailing = 70;
        /// <summary>
        /// Zoom limits, applied by AlterZoom and used by Endisable to disable the buttons. Starting
        /// at 1 and stepping by √2, the maximum of 16 is reached after eight zoom-ins and the
        /// minimum of 0.5 after two zoom-outs.
        /// </summary>
        private const double ZoomMax = 16;
        private const double ZoomMin = 0.5;

        //Defines how much the Zoom changes when user clicks Zoom +/- button
        private double ZoomGeometricDelta = Math.Sqrt(2.0);

        //Control the current Zoom of chart (1==100%)
        private double Zoom = 1;

        //It is used to identify whether a database value changes. This matters when user changes a parameter but the parameter returns 
        //to the previous value which equals to the actual preference value.
        private CTRPref PrevUserPref = new CTRPref(); //It is unnecessary to refreshChart the saved settings which are the same as the actual shown settings. It avoids the unnecessary database read/write in this way.

        //It is used to identify whether a database value changes. Different from , it identifies whether the user pref IsEqual to the preference actually shown on the chart.
        private CTRPref PrevActualPref = new CTRPref(); //identify whether the settings shown by the chart matches the user preferences

        //Record the topN value that is displayed in the rich edit right now
        private string PrevDisplayedTopN = string.Empty;

        //Record the incomplete value that is displayed in the rich edit right now
        private string PrevDisplayedIncomplete = string.Empty;

        /// <summary>
        /// Light grey background given to the default pane, to every per-scenario pane and to the
        /// trailing pane.
        /// </summary>
        private System.Drawing.Color PaneColor = Color.FromArgb(0xf8, 0xf8, 0xf8);

        //Record LastHotTrackedX. (for cleaning up after unhot)
        DevExpress.XtraCharts.Series PrevHotTrackedXSeries = null;
        /// <summary>
        /// The x axis that currently carries the hover marker line added by HandleHotTrack. Its
        /// constant lines are cleared before the next marker is placed. PrevHotTrackedXSeries,
        /// declared above, is the series that owns that axis. chart_ObjectHotTracked falls back to
        /// it when the pointer is on the marker line itself.
        /// </summary>
        DevExpress.XtraCharts.AxisXBase PrevHotTrackedX = null;
        /// <summary>
        /// The series whose bar border chart_ObjectSelected widened to 3. That border is reset to 1
        /// when another series is selected.
        /// </summary>
        DevExpress.XtraCharts.Series PrevSelected = null;
        /// <summary>
        /// Last hit point seen by chart_ObjectHotTracked. Popup content is rebuilt only when the
        /// new hit point differs. The start value (-1, -1) makes sure the first hover builds it.
        /// </summary>
        private Point PrevHitPoint = new Point(-1, -1);
        #endregion

        /// <summary>
        /// Init fills the combos, wires the color helpers and styles the spin edits only at run
        /// time. The designer gets the bare layout.
        /// </summary>
        public ucResultChart()
        {
            InitializeComponent();

            if (!DesignMode)
                Init();
        }

        /// <summary>
        /// Builds the chart from CurrentSession. GenChart does nothing until the control's handle
        /// exists.
        /// </summary>
        public void LoadData()
        {
            GenChart();
        }

        /// <summary>
        /// The incoming session is only inspected to see whether it has any statistic. The redraw
        /// itself reads CurrentSession.
        /// </summary>
        public void Append(TuningSession incoming)
        {
            if (incoming != null && HasAnyStat(incoming.CustomTestRun))
                GenChart();
        }

        /// <summary>
        /// Load the user settings from the engine. The result is stored in the class settings.
        /// </summary>
        /// <param name="hiddenScens">Return the initial hidden property of the result scenarios</param>
        private void LoadUserSettings(out List<int> hiddenScens)
        {
            // Raised so that assigning the spin edits, check boxes and view combo below cannot
            // save settings or start another redraw through their change handlers.
            processing++;
            var xml = LoadUserSettingsFromEngine();
            PrevUserPref = new CTRPref();
            // A fresh CTRPref is parsed into, so nothing of the previous preference object carries
            // over.
            CTRXML.FromXML(PrevUserPref, xml);
            // Stored counts may exceed the current number of scenarios or bind sets. GenChartCore
            // clamps them with ManualBoundSpinEdit right after this call.
            speTopN.Value = PrevUserPref.ChartCountTopN;
            speIncomplete.Value = PrevUserPref.ChartCountIncomplete;
            Zoom = PrevUserPref.ChartZoom;
            chkDistribution.Checked = PrevUserPref.ChartShowDistribution;
            chkMarker.Checked = PrevUserPref.ChartShowMarker;
            chkLabel.Checked = PrevUserPref.ChartShowLabel;
            // Setting the view fires icbeView_SelectedValueChanged. SettingsChanged returns false
            // there because processing is raised.
            icbeView.EditValue = PrevUserPref.ChartView;
            hiddenScens = PrevUserPref.ChartHiddenScenarios;

            // When nothing was stored, the current values are written back at once, so the engine
            // holds a preference from the first load on.
            if (string.IsNullOrWhiteSpace(xml))//Save default preference to engine to practice code of pattern all the time.
            {
                SaveUserSettingsToEngine(CTRXML.ToXML(PrevUserPref));//It Even call it is just initizing the default value.
            }
            processing--;
        }
        /// <summary>
        /// Load the user settings from the engine.
        /// </summary>
        private string LoadUserSettingsFromEngine()
        {
            // If the run has no user data yet, the main UI is asked for it with a scenario-less
            // clone of the session. Then whatever UserData holds afterwards is returned. It may
            // still be empty, and LoadUserSettings treats that as "write defaults". Without a
            // session or run the result is empty.
            if (CurrentSession != null && CurrentSession.CustomTestRun != null)
            {
                if (string.IsNullOrWhiteSpace(CurrentSession.CustomTestRun.UserData))
                    CallMain(TLabUItoUIActions.Lab_CTRLoadUserData, CurrentSession.CloneWithoutScenario());//request CTSettings from Engine
                return CurrentSession.CustomTestRun.UserData;
            }

            return string.Empty;
        }
        private void SaveUserSettingsToEngine(string xml)
        {
            if (CurrentSession != null && CurrentSession.CustomTestRun != null)
            {
                // The XML is stored on the session first, so LoadUserSettingsFromEngine finds it
                // non-empty and sends no further request.
                CurrentSession.CustomTestRun.UserData = xml;
                CallMain(TLabUItoUIActions.Lab_CTRSaveUserData, CurrentSession.CloneWithoutScenario());
            }
        }

        /// <summary>
        /// Save as a preference to TuningSession/LabEngine and refresh the chart.
        /// </summary>
        /// <param name="changedControl">different types of controls are handled in different way</param>
        private void SaveUserSettings(Control changedControl)
        {
            // Starts from a copy of the last saved preference and changes only the field tied to
            // the control that changed. Settings of other controls are saved as last stored, not
            // as currently shown. A control not in the chain below saves an unchanged copy.
            // PrevUserPref becomes the new object afterwards.
            CTRPref newxml = new CTRPref();
            if (PrevUserPref != null)
                newxml = PrevUserPref.Copy();

            // Spin values are truncated to int. The zoom branches copy Zoom, which AlterZoom has
            // already changed. The series-list branch reads hidden IDs from the scenario flags
            // that chkLstBxSeries_ItemCheck set just before.
            if (changedControl == speTopN)
                newxml.ChartCountTopN = (int)speTopN.Value;
            else if (changedControl == speIncomplete)
                newxml.ChartCountIncomplete = (int)speIncomplete.Value;
            else if (changedControl == chkDistribution)
                newxml.ChartShowDistribution = chkDistribution.Checked;
            else if (changedControl == btnZoomIn || changedControl == btnZoomOut)
                newxml.ChartZoom = Zoom;
            else if (changedControl == icbeView)
                newxml.ChartView = (CTRChartView)icbeView.EditValue;
            else if (changedControl == chkMarker)
                newxml.ChartShowMarker = chkMarker.Checked;
            else if (changedControl == chkLabel)
                newxml.ChartShowLabel = chkLabel.Checked;
            else if (changedControl == chkLstBxSeries)  //This call to save the hiddeness must be side by side with GenChart()
                newxml.ChartHiddenScenarios = GetHiddenScenarios();

            SaveUserSettingsToEngine(CTRXML.ToXML(newxml));
            PrevUserPref = newxml;
        }
        private List<int> GetHiddenScenarios()
        {
            // Collects the IDs of scenarios flagged ChartInvisible from two places: the tags of
            // the chart's series and the tags of the list rows. The list is sorted ascending so
            // that SettingsChanged can compare it with SequenceEqual no matter in which order
            // series were drawn.
            List<int> hiddenscens = new List<int>();
            foreach (DevExpress.XtraCharts.Series ser in chartControlMain.Series)
            {
                if (ser.Tag is CTRResultScenario scen && scen.ChartInvisible)
                    hiddenscens.Add(scen.ID);
            }
            // Hidden scenarios in the Overall view have no chart series, only a list entry.
            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in chkLstBxSeries.Items)
            {
                // The second pass adds only IDs not already collected from the chart series.
                if (item.Value is DevExpress.XtraCharts.Series ser && ser.Tag is CTRResultScenario scen
                    && scen.ChartInvisible && !hiddenscens.Contains(scen.ID))
                    hiddenscens.Add(scen.ID);
            }
            hiddenscens.Sort();
            return hiddenscens;
        }

        /// <summary>
        /// Store the setting after refreshing the chart
        /// </summary>
        private void SaveActualSetting()
        {
            // Snapshot of the controls taken right after preferences were loaded and clamped.
            // GenChartCore reads the counts, distribution, marker and label flags from this
            // snapshot rather than from the controls. SettingsChanged compares the controls
            // against it to spot a real change.
            PrevActualPref = new CTRPref();
            PrevActualPref.ChartCountIncomplete = (int)speIncomplete.Value;
            PrevActualPref.ChartCountTopN = (int)speTopN.Value;
            PrevActualPref.ChartShowDistribution = chkDistribution.Checked;
            PrevActualPref.ChartZoom = Zoom;
            PrevActualPref.ChartShowMarker = chkMarker.Checked;
            PrevActualPref.ChartShowLabel = chkLabel.Checked;
            // The cast needs EditValue to hold a CTRChartView. Init selects the first item, so it
            // is set from start-up.
            PrevActualPref.ChartView = (CTRChartView)icbeView.EditValue;
            PrevActualPref.ChartHiddenScenarios = GetHiddenScenarios();
        }

        /// <summary>
        /// Returns whether there is at least one statistic for CTRed statement.
        /// </summary>
        private static bool HasAnyStat(CTRSessionData ctr)
        {
            // Returns true as soon as any scenario, or any bind set of a scenario, has data keyed
            // by TOptimizationGoal. A null run or a null scenario list gives false. The inner
            // break leaves only the bind-set loop, so the hasAny test below is what ends the
            // scenario loop.
            bool hasAny = false;
            if (ctr != null && ctr.ResultScenarios != null)
            {
                foreach (CTRResultScenario scen in ctr.ResultScenarios)
                {
                    if (scen.HasKeyType(typeof(TOptimizationGoal)))
                    {
                        hasAny = true;
                        break;
                    }
                    else
                    {
                        foreach (CTRResultBindSet bs in scen.ResultBindSets)
                            if (bs.HasKeyType(typeof(TOptimizationGoal)))
                            {
                                hasAny = true;
                                break;
                            }
                    }
                    if (hasAny)
                        break;
                }
            }

            return hasAny;
        }

        private void GenChart()
        {
            // Skips drawing in the designer and before the window handle exists; otherwise it
            // hands GenChartCore to ConciseInvoke.Call. Setting handlers, resizing, font and color
            // changes and session updates all end here. The chart is always rebuilt whole rather
            // than patched.
            if (!DesignMode)
                if (IsHandleCreated)
                {
                    ConciseInvoke.Call(GenChartCore);
                }
        }
        private void GenChartCore()
        {
            // A rebuild queued while the control is being disposed, or before a session is set, is
            // dropped.
            if (IsDisposed || Disposing)
                return;

            if (CurrentSession == null)
                return;

            try
            {
                ChartControl chart = chartControlMain;
                // A run with no goal is drawn by total elapsed time. The goal combo shows that
                // fallback as well.
                TOptimizationGoal goal = GetGoal();
                if (goal == TOptimizationGoal.None)
                    goal = TOptimizationGoal.TotalElapsedTime;

                //if chart is meaningless, hide it and quit
                if (CurrentSession.CustomTestRun == null || !TCommon.HasElement(CurrentSession.CustomTestRun.ResultScenarios))
                {
                    // With no result scenarios the chart is hidden. The finally block still runs
                    // Endisable, so the header texts stay current.
                    chart.Visible = false;
                    return;
                }

                // Filtering by the incomplete limit reads speIncomplete as it stands before this
                // pass reloads preferences.
                List<CTRResultScenario> ctrresultscens = GetFinalScenList();
                int bscount = GetBindSetCount();

                chart.Visible = true;

                try
                {
                    //Enable graphics operation
                    CTRSessionData sessiondata = CurrentSession.CustomTestRun;


                    XYDiagram diagram = chart.Diagram as XYDiagram;

                    icbeGoal.EditValue = goal;

                    //set the upper limit to SpinEdit
                    processing++;

                    //move to processing++ spot
                    speTopN.Properties.MaxValue = CurrentSession.CustomTestRun.ResultScenarios.Count;
                    // The maxima are set before preferences load so that ManualBoundSpinEdit can
                    // clamp the stored counts. For example, a stored top-N of 10 with 4 scenarios
                    // becomes 4, and the snapshot holds 4.
                    speIncomplete.Properties.MaxValue = bscount;

                    //load the user settings:
                    //Due to initializing many controls in Init(), maybe is a better choice to call LoadUserSettings() in the initializing routines(constructor?).
                    List<int> initialHidden = null;
                    // Preferences are reloaded only while neither count popup is open, so a value
                    // being typed into speTopN or speIncomplete is not overwritten by a redraw
                    // that happens meanwhile. In that case initialHidden stays null and
                    // PrevActualPref keeps its earlier snapshot.
                    if (!popConTopN.IsPopupOpen && !popConIncomplete.IsPopupOpen)
                    {
                        LoadUserSettings(out initialHidden);
                        ManualBoundSpinEdit(speTopN);
                        ManualBoundSpinEdit(speIncomplete);
                        SaveActualSetting();
                    }
                    processing--;

                    //reset scrolling position
                    int vpos = 0;
                    // Scroll offsets are saved and the chart is scrolled to the origin before the
                    // rebuild. Only the Overall branch restores them, clamped to the new scroll
                    // range.
                    int hpos = 0;
                    if (scrollableControlChart.HorizontalScroll.Visible || scrollableControlChart.VerticalScroll.Visible)
                    {
                        hpos = scrollableControlChart.HorizontalScroll.Value;
                        vpos = scrollableControlChart.VerticalScroll.Value;
                    }
                    scrollableControlChart.HorizontalScroll.Value = 0;
                    scrollableControlChart.VerticalScroll.Value = 0;

                    // Counts and flags from here on come from the snapshot, not from the live
                    // controls.
                    int thresholdTopN = PrevActualPref.ChartCountTopN;

                    List<CTRResultScenario> scenlist = ToTopNList(thresholdTopN, ctrresultscens);

                    bool showDistribution = PrevActualPref.ChartShowDistribution;

                    // For each top-N scenario the loop below tracks four maxima. maxstat is the
                    // largest scenario average. maxnormalbs is the largest complete bind-set
                    // value, in distribution mode only. maxspread is the most complete bind sets
                    // in one scenario, and maxdown the most incomplete ones. Hidden scenarios
                    // count too, so hiding one does not rescale the others.
                    double maxnormal = 0.0;//Maximum Stat which counts for constructing the chart(TopN scenarios, completeBS only in the distribution mode)
                    double maxstat = 0.0;//Maximum Stat among all scenarios regardless TopN and whether the BS is incomplete
                    double maxnormalbs = 0.0;//Maximum Stat among all complete BS of TopN scenarios
                    int maxspread = 0;//max number of data points in distribution mode
                    int maxdown = 0;//max number of incomplete BS
                    foreach (CTRResultScenario currscen in scenlist)
                    {
                        //for right bars
                        object raw;
                        double value;
                        GetStat(currscen, goal, out raw, out value);
                        maxstat = Math.Max(value, maxstat);

                        //for left bars
                        List<CTRResultBindSet> currbslist = GetBindSetList(currscen.ResultBindSets);
                        int incomplete = CountIncomplete(currbslist);

                        //for data points
                        if (showDistribution)
                        {
                            maxspread = Math.Max(currbslist.Count - incomplete, maxspread);
                            foreach (CTRResultBindSet currbs in currbslist)
                            {
                                if (!IsIncomplete(currbs))
                                {
                                    GetStat(currbs, goal, out raw, out value);
                                    maxnormalbs = Math.Max(value, maxnormalbs);
                                }
                            }
                        }
                        maxdown = Math.Max(incomplete, maxdown);
                        // Hidden IDs from freshly loaded preferences are applied to the scenario
                        // objects here. Flags already set, for example by the series list, stay
                        // set.
                        if (TCommon.HasElement(initialHidden) && initialHidden.Contains(currscen.ID))
                            currscen.ChartInvisible = true;
                    }
                    // Always true here. OverallSpecialWrapup therefore always reserves the lower
                    // band of each pane for incomplete counts.
                    bool showDownBars = true;
                    if (showDistribution)
                        maxnormal = maxnormalbs;
                    else
                        maxnormal = maxstat;
                    // When every value is zero, the scale maximum becomes 1, so bar heights and
                    // axis ranges still get a non-zero span.
                    if (maxnormal == 0)
                        maxnormal = 1;
                    // Worked example: maxspread 10 gives 10^(2/3) ≈ 4.64, which truncates to 4,
                    // and (4/2)*2+1 = 5. Dots then spread over x from -2 to 2, narrowBarWidth is 6
                    // and NewX spans ±5.5. The result is always odd, so the dots centre on 0. A
                    // maxspread of 0 or 1 gives 1.
                    int oddspread = (int)Math.Pow(maxspread, 2.0 / 3.0);//use reduced spread in order to avoid horizontal oversized chart
                    oddspread = ((oddspread / 2) * 2) + 1;                        //because users are more sensitive to spatial distribution than proportion, the due result of the reduction is the short distance between the distribution graph and the next row.
                    // Passed to NewX for the x range. OverallSpecialWrapup receives 1.0 for the y
                    // ranges instead.
                    const double AXIS_MARGIN = 1.1; //bar length(performance) can be more than the max value. (1.1x)
                    double narrowBarWidth = oddspread * 1.2;
                    int nseries = scenlist.Count;
                    // The scenario with this ID gets the "best" tag appended to its pane title.
                    int bestaltid = sessiondata.GetBestAltID();

                    //prepare event handlers
                    chart.CustomDrawAxisLabel -= chart_CustomDrawAxisLabel;
                    // Removing before adding keeps exactly one subscription, however often the
                    // chart is rebuilt.
                    chart.CustomDrawAxisLabel += chart_CustomDrawAxisLabel;
                    this.chartControlMain.MouseLeave -= this.chartControl1_MouseLeave;
                    this.chartControlMain.MouseLeave += this.chartControl1_MouseLeave;
                    chart.ObjectHotTracked -= chart_ObjectHotTracked;
                    chart.ObjectHotTracked += chart_ObjectHotTracked;
                    chart.ObjectSelected -= chart_ObjectSelected;
                    chart.ObjectSelected += chart_ObjectSelected;
                    chart.CustomDrawSeries -= chart_CustomDrawSeries;
                    chart.CustomDrawSeries += chart_CustomDrawSeries;
                    chart.CustomDrawSeriesPoint -= chart_CustomDrawSeriesPoint;
                    chart.CustomDrawSeriesPoint += chart_CustomDrawSeriesPoint;

                    #region Reset all-chart properties
                    // Opens an update block. The Overall branch closes it and opens and closes
                    // further blocks, leaving its last one open. The variation branch leaves this
                    // first block open. In both cases the "finally" region below closes the single
                    // block still open.
                    chart.BeginInit();
                    diagram.Panes.BeginUpdate();
                    diagram.SecondaryAxesX.BeginUpdate();
                    diagram.SecondaryAxesY.BeginUpdate();
                    chart.Series.BeginUpdate();

                    // Panes, secondary axes and series are cleared, but the default pane and the
                    // primary axes remain and are reconfigured for the chosen view.
                    diagram.Panes.Clear();
                    diagram.SecondaryAxesX.Clear();
                    diagram.SecondaryAxesY.Clear();
                    chart.Series.Clear();

                    diagram.AxisX.VisualRange.Auto = true;
                    diagram.AxisX.WholeRange.Auto = true;

                    chart.BackColor = Color.White;
                    chart.BorderOptions.Visibility = DevExpress.Utils.DefaultBoolean.False;
                    chart.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.False;
                    chart.CrosshairOptions.ShowArgumentLabels = false;
                    chart.CrosshairOptions.ShowCrosshairLabels = false;
                    chart.CrosshairOptions.ShowValueLabels = false;
                    // Hit testing is switched on for the hover and selection handlers, which read
                    // e.HitInfo.
                    chart.RuntimeHitTesting = true;

                    chart.SelectionMode = ElementSelectionMode.Single;
                    #endregion

                    // The series list is shown only when at least one scenario made the top-N cut.
                    bool showChkLstBx = TCommon.HasElement(scenlist);
                    chkLstBxSeries.Visible = showChkLstBx;
                    // The selected row index is kept so it can be restored after the rows are
                    // rebuilt.
                    int lastselectorindex = chkLstBxSeries.SelectedIndex;
                    chkLstBxSeries.Items.Clear();

                    chkLstBxSeries.Font = CustomFontUtil.GetFont(CustomFontUserType.ChartPopupNote);

                    //varied by chart view
                    if (Equals(icbeView.EditValue, CTRChartView.Overall))
                    {
                        // Recounted as visible scenarios, because only these get a pane. Hidden
                        // ones add only a list row.
                        nseries = 0;
                        foreach (CTRResultScenario currscen in scenlist)
                        {
                            if (currscen != null && !currscen.ChartInvisible)
                                nseries++;
                        }
                        chart.Padding.Bottom = 0;
                        chart.Padding.Left = 10;
                        chart.Padding.Right = 10;
                        chart.Padding.Top = 3;
                        // Made visible before ChartAllowedHeight reads pnlColor, so the color
                        // legend's height is taken off the chart.
                        pnlColor.Visible = true;
                        chart.SeriesSelectionMode = SeriesSelectionMode.Point;

                        {
                            //adjust the size of chart
                            chart.Width = Math.Max(chartControlMain.Padding.Left + chartControlMain.Padding.Right + PaneWidthDefault + (showDownBars ? PaneWidthTrailing : 0) + ((nseries + 1) * GetPaneWidthExtra()), 400);
                            // Example for the width set above: 3 visible scenarios at zoom 1 give
                            // 10+10+100+70+4*63 = 442 px, with a floor of 400. The height fills
                            // the allowed height and grows only when Zoom is above 1.
                            chart.Height = (int)(ChartAllowedHeight() * (Zoom > 1 ? Zoom : 1));

                            #region end inits
                            // Closes the block opened in the reset section before
                            // OverallSpecialSetup adds axes and the default-pane series. A new
                            // block opens right after.
                            chart.Series.EndUpdate();
                            diagram.SecondaryAxesY.EndUpdate();
                            diagram.SecondaryAxesX.EndUpdate();
                            diagram.Panes.EndUpdate();

                            chart.EndInit();
                            #endregion





                            OverallSpecialSetup(chart, goal, diagram, out var nearYForLabel, out var nearY, out var farY, out var farYForLabel);
                            #region Reset all-bind set series
                            chart.BeginInit();
                            chart.Series.BeginUpdate();
                            diagram.SecondaryAxesY.BeginUpdate();
                            diagram.SecondaryAxesX.BeginUpdate();
                            diagram.Panes.BeginUpdate();

                            // Counts visible scenarios only. Its value is the index of the pane
                            // and secondary x axis made for each, and the second loop below relies
                            // on those indices.
                            int seriesorder = -1;
                            //decide series names
                            foreach (CTRResultScenario currscen in scenlist)
                            {
                                if (currscen != null)
                                {
                                    Series series = new Series();
                                    // A hidden scenario's series is never added to the chart. It
                                    // exists only as the list row's Value, carrying the scenario
                                    // in its Tag, so that ItemCheck and GetHiddenScenarios can
                                    // still reach it.
                                    if (currscen.ChartInvisible)
                                    {
                                        series.Tag = currscen;
                                        chkLstBxSeries.Items.Add(series, GetScenarioName(currscen.ID), currscen.ChartInvisible ? CheckState.Unchecked : CheckState.Checked, true);
                                        continue;
                                    }
                                    seriesorder++;

                                    //Make new pane
                                    SecondaryAxisY nearYForBar = nearY;
                                    // Each visible scenario gets its own pane and its own
                                    // secondary x axis. The near y axis is shared by all panes, so
                                    // bar heights compare across panes.
                                    XYDiagramPane newpane = NewPane(diagram);
                                    SecondaryAxisX xAxis = NewX(diagram, oddspread, AXIS_MARGIN);
                                    OverallBar(series, newpane, narrowBarWidth, xAxis, nearYForBar);
                                    chart.Series.Add(series);
                                    OverlappedRangeBarSeriesView innerBarView = (OverlappedRangeBarSeriesView)series.View;
                                    SeriesAppearanceComplete(innerBarView);
                                    chkLstBxSeries.Items.Add(series, GetScenarioName(currscen.ID), currscen.ChartInvisible ? CheckState.Unchecked : CheckState.Checked, true);


                                    //get data for montior metrics chart
                                    List<CTRResultBindSet> currbslist = GetBindSetList(currscen.ResultBindSets);
                                    // Example: at zoom 1 the modulus is 2, so pane titles
                                    // alternate between 0 and 1 leading newline. At zoom 0.5,
                                    // GetZoomFactor is -2 and the modulus is 4, so titles step
                                    // through 0 to 3 newlines. Neighbouring titles therefore sit
                                    // at different heights.
                                    int serieswider = seriesorder % (2 + (Zoom >= 1 ? 0 : -GetZoomFactor())); //e.g. if the power is 2, field(oddspread) varying in 0, 1, 2 makes equals window width.
                                    string xLabel = string.Empty;
                                    for (int zoomi = 0; zoomi < serieswider; zoomi++)
                                        xLabel += Environment.NewLine;

                                    xAxis.Title.Font = TCommon.DefaultFont;
                                    xAxis.Title.Text = xLabel + GetScenarioName(currscen.ID) + (bestaltid == currscen.ID ? " " + rcCTR.Chart_Label_Best : string.Empty);
                                    object raw;
                                    double value;
                                    GetStat(currscen, goal, out raw, out value);
                                    series.Tag = currscen;
                                    // The average is rounded through its display text, so the bar
                                    // top matches the number shown in popups and labels.
                                    value = double.Parse(DisplayFormat.ToDisplay(value));//avoid the maxvalue gap cover min bar

                                    SeriesPoint statpoint;
                                    // Range point at argument 0 from 0 up to the average.
                                    // MinBarHeight lifts tiny averages to a visible height, and an
                                    // incomplete scenario gets zero height.
                                    statpoint = new SeriesPoint(0, new double[] { 0, !IsIncomplete(currscen) ? MinBarHeight(chart, scenlist.Count, value, maxnormal) : 0 });
                                    statpoint.Tag = currscen;
                                    series.Points.Add(statpoint);

                                    // Distribution dots go in a point series sharing the
                                    // scenario's pane and axes. Each complete bind set with data
                                    // becomes one dot tagged with that bind set.
                                    if (showDistribution && !currscen.ChartInvisible)
                                    {
                                        //show bind sets distribution
                                        series = new Series();
                                        PointMarkerView(diagram, series, MarkerKind.Circle, false, newpane, xAxis, nearYForBar);
                                        chart.Series.Add(series);
                                        series.Points.BeginUpdate();
                                        foreach (CTRResultBindSet currbs in currbslist)
                                        {
                                            if (!IsIncomplete(currbs))
                                            {
                                                GetStat(currbs, goal, out raw, out value);
                                                if (raw != null)
                                                {
                                                    // x = AssignSpot(ID) % oddspread - oddspread/2. With
                                                    // oddspread 5, x falls between -2 and 2, inside the
                                                    // bar's width of 6. Because AssignSpot seeds on the
                                                    // bind-set ID, a given set keeps its spot on every
                                                    // redraw.
                                                    statpoint = new SeriesPoint(AssignSpot(currbs.ID, maxspread) % oddspread - oddspread / 2, new double[] { value });
                                                    statpoint.Tag = currbs;
                                                    series.Points.Add(statpoint);
                                                }
                                            }
                                        }
                                        // The scenario tag lets hover and selection identify the
                                        // scenario. The points' own tags identify the bind sets.
                                        series.Tag = currscen;
                                        series.Points.EndUpdate();
                                    }
                                }
                            }

                            //build the member bar charts
                            seriesorder = -1;
                            // The second pass adds the incomplete-count bars after all upward
                            // series. Each goes to the pane and x axis at the same index
                            // seriesorder had in the first pass.
                            foreach (CTRResultScenario currscen in scenlist)
                            {
                                if (currscen != null && !currscen.ChartInvisible)
                                {
                                    seriesorder++;

                                    Series series = null;
                                    // Valid only because the first loop created exactly one pane
                                    // and one secondary x axis per visible scenario, in this same
                                    // order.
                                    XYDiagramPane currpane = diagram.Panes[seriesorder];//pane is created earlier by maxdown
                                    AxisXBase currx = diagram.SecondaryAxesX[seriesorder];//x-axis is created earlier by maxdown
                                    AxisYBase farYForBar = farY;
                                    List<CTRResultBindSet> currbslist = GetBindSetList(currscen.ResultBindSets);
                                    int incomplete = CountIncomplete(currbslist);
                                    // Only scenarios with incomplete runs get this bar. It is half
                                    // as wide and bound to the reversed far axis, so it grows
                                    // downward from the shared zero line.
                                    if (incomplete > 0)
                                    {
                                        series = new Series();
                                        OverallBar(series, currpane, narrowBarWidth / 2, currx, farYForBar);
                                        chart.Series.Add(series);
                                        OverlappedRangeBarSeriesView innerBarView = (OverlappedRangeBarSeriesView)series.View;
                                        SeriesAppearanceDownward(innerBarView);
                                        series.Tag = currscen;

                                        SeriesPoint statpoint;
                                        statpoint = new SeriesPoint(0, new double[] { 0, incomplete });
                                        statpoint.Tag = currscen;
                                        series.Points.Add(statpoint);
                                    }
                                }
                            }

                            // The select-all row goes at index 0 with a null Value. Its state
                            // comes from IsAllSeriesVisible over the rows just added.
                            if (showChkLstBx)
                            {
                                chkLstBxSeries.Items.Insert(0, new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, rcTuningLab.ResolutionReport_CheckBoxListControl_SelectAllCheckBox, IsAllSeriesVisible(), true));
                            }

                            #region And more wrapups
                            chart.Series.EndUpdate();
                            diagram.SecondaryAxesY.EndUpdate();
                            diagram.SecondaryAxesX.EndUpdate();
                            diagram.Panes.EndUpdate();

                            // Closing here lets OverallSpecialWrapup, called next with a y margin
                            // of 1.0, add the trailing pane and fix the y ranges outside an update
                            // block.
                            chart.EndInit();
                            #endregion

                            //construct constant line and right bar chart
                            OverallSpecialWrapup(chart, diagram, ref maxnormal, ref maxdown, showDownBars, 1.0, nearYForLabel, nearY, farY, farYForLabel);
                            #endregion

                            #region Reset pane properties
                            // This block stays open until the "finally" region at the end of the
                            // try.
                            chart.BeginInit();
                            chart.Series.BeginUpdate();
                            diagram.SecondaryAxesY.BeginUpdate();
                            diagram.SecondaryAxesX.BeginUpdate();
                            diagram.Panes.BeginUpdate();

                            //set scrolling pos
                            if (scrollableControlChart.HorizontalScroll.Visible || scrollableControlChart.VerticalScroll.Visible)
                            {
                                // The saved offsets are clamped to the new scroll range, which
                                // shrinks when zooming out or hiding scenarios.
                                if (hpos > scrollableControlChart.HorizontalScroll.Maximum)
                                    hpos = scrollableControlChart.HorizontalScroll.Maximum;
                                if (hpos < scrollableControlChart.HorizontalScroll.Minimum)
                                    hpos = scrollableControlChart.HorizontalScroll.Minimum;
                                if (vpos > scrollableControlChart.VerticalScroll.Maximum)
                                    vpos = scrollableControlChart.VerticalScroll.Maximum;
                                if (vpos < scrollableControlChart.VerticalScroll.Minimum)
                                    vpos = scrollableControlChart.VerticalScroll.Minimum;
                                scrollableControlChart.HorizontalScroll.Value = hpos;
                                scrollableControlChart.VerticalScroll.Value = vpos;
                            }
                            #endregion First-mode specific wrap up
                        }
                    }
                    else if (Equals(icbeView.EditValue, CTRChartView.PerformanceVariation))
                    {
                        // Marker and label flags come from the snapshot taken after loading
                        // preferences.
                        bool showMarker = PrevActualPref.ChartShowMarker;
                        bool showLabel = PrevActualPref.ChartShowLabel;

                        // Hidden before ChartAllowedHeight is read, so the chart takes the
                        // legend's space as well.
                        pnlColor.Visible = false;
                        chart.Padding.Bottom = 0;
                        chart.Padding.Left = 10;
                        chart.Padding.Right = 3;
                        chart.Padding.Top = 3;
                        chart.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
                        chart.SeriesSelectionMode = SeriesSelectionMode.Point;

                        // Fills the allowed area and scales only when Zoom is above 1. Below 1 the
                        // x range widens instead, at the end of this branch.
                        chart.Width = (int)(ChartAllowedWidth() * (Zoom > 1 ? Zoom : 1));
                        chart.Height = (int)(ChartAllowedHeight() * (Zoom > 1 ? Zoom : 1));

                        // All lines share the default pane, which gets the whole weight.
                        diagram.DefaultPane.BackColor = PaneColor;
                        diagram.DefaultPane.BorderVisible = true;
                        diagram.DefaultPane.SizeMode = PaneSizeMode.UseWeight;
                        diagram.DefaultPane.Weight = 1;

                        AxisX axisx = diagram.AxisX;
                        AxisY axisy = diagram.AxisY;



                        if (showChkLstBx)
                        {
                            // A copy sorted by ID, so list rows and line colors follow scenario ID
                            // rather than ranking, while scenlist keeps its order.
                            List<CTRResultScenario> sortedlist = new List<CTRResultScenario>(scenlist);
                            sortedlist.Sort((CTRResultScenario a, CTRResultScenario b) => { return a.ID - b.ID; });

                            #region chkLstBxSeries member
                            {
                                foreach (CTRResultScenario currscen in sortedlist)
                                {
                                    // One line per scenario, hidden ones included. Unlike the
                                    // Overall view, a hidden scenario keeps its series in the
                                    // chart with Visible set to false.
                                    Series series = new Series();
                                    LineSeriesView lineview = new LineSeriesView();
                                    lineview.AxisX = axisx;
                                    lineview.AxisY = axisy;
                                    lineview.Pane = diagram.DefaultPane;
                                    lineview.LineMarkerOptions.Size = PointMarkerSize;
                                    lineview.MarkerVisibility = showMarker ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
                                    series.LabelsVisibility = showLabel ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
                                    series.View = lineview;
                                    series.Visible = !currscen.ChartInvisible;
                                    series.Tag = currscen;
                                    chkLstBxSeries.Items.Add(series, GetScenarioName(currscen.ID), currscen.ChartInvisible ? CheckState.Unchecked : CheckState.Checked, true);
                                    series.Points.BeginUpdate();
                                    // Every result bind set is plotted, without the incomplete
                                    // filter. An incomplete one becomes an argument-only point
                                    // with no value, leaving a gap at that bind-set name.
                                    foreach (CTRResultBindSet currbs in currscen.ResultBindSets)
                                    {
                                        GetStat(currbs, goal, out object raw, out double value);
                                        SeriesPoint point = null;
                                        string pointtype = GetBindSetName(currbs.ID);
                                        if (!IsIncomplete(currbs))
                                            point = new SeriesPoint(pointtype, value);
                                        else
                                            point = new SeriesPoint(pointtype);
                                        point.Tag = currbs;
                                        series.Points.Add(point);

                                    }
                                    series.Points.EndUpdate();
                                    chart.Series.Add(series);
                                    // The color is read after Add because GetPaletteColor needs
                                    // the series' index. Setting it explicitly lets
                                    // chkLstBxSeries_DrawItem paint the row text in the same
                                    // color.
                                    lineview.Color = GetPaletteColor(series);

                                }
                                chkLstBxSeries.Items.Insert(0, new DevExpress.XtraEditors.Controls.CheckedListBoxItem(null, rcTuningLab.ResolutionReport_CheckBoxListControl_SelectAllCheckBox, IsAllSeriesVisible(), true));
                            }
                            #endregion
                        }
                        #region profile line
                        {
                            // Argument-only points for every defined bind set, in BindVarSets
                            // order, so the x axis lists every bind-set name even where no
                            // scenario has a value. The series is kept out of the legend.
                            Series series = new Series();
                            LineSeriesView lineview = new LineSeriesView();
                            series.ShowInLegend = false;
                            series.View = lineview;

                            series.Points.BeginUpdate();
                            foreach (Quest.Tuning.Oracle.Common.CTRBindSet currbs in sessiondata.BindVarSets.BindSets)
                            {
                                series.Points.Add(new SeriesPoint(currbs.Name));
                            }
                            series.Points.EndUpdate();
                            chart.Series.Add(series);


                            axisx.GridLines.Visible = true;
                            axisx.Label.Visible = true;
                            axisy.GridLines.Visible = true;
                            axisy.Title.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.False;
                            axisy.Title.Font = TCommon.DefaultFont;
                            axisy.Title.Text = TOptimizationGoalString.StringFrom(goal);
                            axisy.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;

                            axisx.VisualRange.Auto = true;
                            axisx.WholeRange.Auto = true;
                            axisy.VisualRange.Auto = true;
                            axisy.WholeRange.Auto = true;

                            axisx.VisualRange.AutoSideMargins = true;
                            axisx.WholeRange.AutoSideMargins = true;
                            axisy.VisualRange.AutoSideMargins = true;
                            axisy.WholeRange.AutoSideMargins = true;

                            // Example: 5 bind sets give range 4, middle 2 and, at zoom 0.5, half
                            // 4. The x axis then runs from -2.5 to 6.5, so the content fills about
                            // its middle half.
                            if (Zoom < 1)
                            {
                                const double SIDEMARGIN_CHARTUNIT = 0.5; //There are at least one unit(a half unit at each side) around the content providing the layout Zoom < 1. 
                                int range = bscount - 1;
                                double middle = range / 2.0;
                                double half = range / 2.0 / Zoom;
                                axisx.Range.SetInternalMinMaxValues(middle - half - SIDEMARGIN_CHARTUNIT, middle + half + SIDEMARGIN_CHARTUNIT);
                            }
                        }
                        #endregion
                    }

                    // The earlier selection is restored only if that index still exists. It is -1
                    // when nothing was selected.
                    if (lastselectorindex < chkLstBxSeries.Items.Count)
                        chkLstBxSeries.SelectedIndex = lastselectorindex;
                    #region finally
                    // Closes the one update block each view branch left open.
                    chart.Series.EndUpdate();
                    diagram.SecondaryAxesY.EndUpdate();
                    diagram.SecondaryAxesX.EndUpdate();
                    diagram.Panes.EndUpdate();

                    chart.EndInit();
                    #endregion
                }
                catch (Exception error)
                {
                    // Any failure while drawing hides the chart and is logged instead of
                    // propagating. The outer finally still runs Endisable.
                    chart.Visible = false;
                    CTRCommon.LogException(error);
                }
            }
            finally
            {
                Endisable();
            }
        }

        /// <summary>
        /// Asks OnCheckCurrent whether the point's scenario, and bind set for dots, is the current
        /// one. If so, bar borders are drawn 2 wide instead of 1, and markers 2 pixels larger than
        /// CurrMarkerSize. Bar points carry a scenario tag rather than a bind set, so they pass
        /// null.
        /// </summary>
        private void chart_CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
        {
            var scen = e.Series.Tag as CTRResultScenario;
            var bs = e.SeriesPoint.Tag as CTRResultBindSet;
            bool enable = false;
            if (bs != null)
            {
                enable = OnCheckCurrent(scen, bs);
            }
            else if (scen != null)
            {
                enable = OnCheckCurrent(scen, null);
            }
            var rangeBarOptions = e.SeriesDrawOptions as RangeBarDrawOptions;
            var pointOptions = e.SeriesDrawOptions as PointDrawOptions;
            if (rangeBarOptions != null)
            {
                rangeBarOptions.Border.Thickness = enable ? 2 : 1;
            }
            else
            if (pointOptions != null)
            {
                int usual = CurrMarkerSize();
                pointOptions.Marker.Size = enable ? usual + 2 : usual;
            }
        }

        /// <summary>
        /// Same check for whole series. The current scenario's line is drawn 3 thick instead of 2.
        /// Only line series are affected.
        /// </summary>
        private void chart_CustomDrawSeries(object sender, CustomDrawSeriesEventArgs e)
        {
            var scen = e.Series.Tag as CTRResultScenario;
            bool enable = false;
            if (scen != null)
            {
                enable = OnCheckCurrent(scen, null);
            }
            var lineOptions = e.SeriesDrawOptions as LineDrawOptions;
            if (lineOptions != null)
            {
                int usual = 2;
                lineOptions.LineStyle.Thickness = enable ? usual + 1 : usual;
            }
        }

        /// <summary>
        /// Ignored while processing is above zero, which also stops re-entry from the row state
        /// changes made below. A series row toggles its scenario's ChartInvisible flag. The
        /// select-all row, whose Value is null, copies its new state to every scenario row. If the
        /// settings changed or a flag flipped, the hidden list is saved and the chart rebuilt.
        /// </summary>
        private void chkLstBxSeries_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            bool refreshChart = false;
            if (processing == 0)
            {
                processing++;
                object objSeries = chkLstBxSeries.Items[e.Index].Value;
                Series series = objSeries as DevExpress.XtraCharts.Series;
                if (series != null)
                {
                    //check if is current result
                    var currscen = series.Tag as CTRResultScenario;

                    if (currscen != null)
                    {
                        // e.State is the row's new state, so any state other than Checked marks
                        // the scenario hidden.
                        bool invisible = !(e.State == CheckState.Checked);
                        currscen.ChartInvisible = invisible;

                        refreshChart = true;
                    }
                }
                else
                {
                    foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem currcheckitem in chkLstBxSeries.Items)
                    {
                        object item = currcheckitem.Value;
                        series = item as DevExpress.XtraCharts.Series;
                        if (series != null)
                        {
                            var currscen = series.Tag as CTRResultScenario;
                            if (currscen != null)
                            {
                                currcheckitem.CheckState = e.State;
                                bool invisible = !(e.State == CheckState.Checked);
                                currscen.ChartInvisible = invisible;

                                refreshChart = true;
                            }
                        }
                    }
                }
                // Index 0 is the select-all row that GenChartCore inserts, recomputed after every
                // toggle.
                chkLstBxSeries.Items[0].CheckState = IsAllSeriesVisible(); //start from the second item 
                processing--;
                // refreshChart forces a save and redraw even when the hidden-ID comparison in
                // SettingsChanged sees no difference.
                if (SettingsChanged() || refreshChart)
                {
                    SaveUserSettings(chkLstBxSeries);
                    GenChart();
                }
            }
        }

        /// <summary>
        /// In chart, there are some series being selected
        /// </summary>
        /// <returns></returns>
        private CheckState IsAllSeriesVisible()
        {
            // Looks only at rows whose Value is a series. It returns Checked when every such row
            // is checked, Unchecked when none is, and Indeterminate otherwise. With no series rows
            // at all it returns Checked. The flag anyinvisible in fact stays true only while every
            // row seen is unchecked.
            bool allvisiable = true;
            bool anyinvisible = true;
            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in chkLstBxSeries.Items)
            {
                if (item.Value is Series)
                {
                    allvisiable = allvisiable && item.CheckState == CheckState.Checked;
                    anyinvisible = anyinvisible && item.CheckState != CheckState.Checked;
                }
            }
            return allvisiable ? CheckState.Checked : (anyinvisible ? CheckState.Unchecked : CheckState.Indeterminate);
        }

        private int AssignSpot(int serial, int maxBSCount)
        {
            // Seeding Random with the bind-set ID gives a repeatable slot in [0, maxBSCount), so
            // dots keep their places across redraws but differ between sets. The caller passes
            // maxspread, which is at least 1 whenever a complete bind set is plotted.
            return new Random(serial).Next() % maxBSCount;
        }

        private void OverallSpecialWrapup(ChartControl chart, XYDiagram diagram, ref double maxValue, ref int maxDown, bool showDownBars, double axismargin,
            AxisY nearYForLabel, SecondaryAxisY nearY, SecondaryAxisY farY, SecondaryAxisY farYForLabel)
        {


            // Adds a trailing pane of PaneWidthTrailing pixels holding an empty range-bar series
            // bound to the primary x axis and farYForLabel.
            XYDiagramPane trailPane = new XYDiagramPane();
            trailPane.BackColor = PaneColor;
            trailPane.SizeMode = PaneSizeMode.UseSizeInPixels;
            trailPane.SizeInPixels = PaneWidthTrailing;
            trailPane.BorderVisible = false;
            diagram.Panes.Add(trailPane);

            Series trail = new Series();
            trail.ShowInLegend = false; //If the empty series are created by this function only, Legend will neither overlapping charts nor enlargining region of pane that empty, unused series(ShowInLegend to false) are put.
            OverlappedRangeBarSeriesView trailInner = new OverlappedRangeBarSeriesView();
            trailInner.AxisX = diagram.AxisX;
            trailInner.AxisY = farYForLabel;
            trailInner.Pane = trailPane;
            trail.View = trailInner;

            chart.Series.Add(trail);


            //the range of a category must be calculated dynamically by myself
            diagram.AxisX.VisualRange.AutoSideMargins = false;
            // The primary x axis gets no automatic side margins here.
            diagram.AxisX.WholeRange.AutoSideMargins = false;

            farYForLabel.Visibility = showDownBars ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            // Guards keep both scales non-zero, so neither axis range collapses.
            if (maxValue == 0)
                maxValue = 1; //avoid barchart with no height(invisible)
            if (maxDown == 0)
                maxDown = 1; //same as above, but it should only occur when showDownBars is false.
            double verticalRange;
            double lowerBound;
            // Example: maxValue 10, maxDown 3, margin 1.0 give near axes [-2, 10] and far axes
            // [-15, 3], reversed. On both, zero sits one sixth from the bottom (2 of 12, 3 of 18).
            // Upward averages and downward incomplete bars therefore share one baseline.
            const double VERTICAL_RATIO = 0.20;
            verticalRange = showDownBars ? VERTICAL_RATIO : 0;
            double maxnormal = maxValue * axismargin;
            lowerBound = -maxnormal * verticalRange;
            //it will crash if double.max or absolute units errorneously input, but it seems to be fine when strericted by chartcontrol.
            ForceRange(nearY, lowerBound, maxnormal);
            ForceRange(nearYForLabel, lowerBound, maxnormal);

            double maxdublebottom = lowerBound;
            double mindubletop = -maxnormal;
            if (showDownBars)
            {
                maxdublebottom = maxDown * axismargin;
                mindubletop = -maxdublebottom / verticalRange;
            }
            ForceRange(farY, mindubletop, maxdublebottom);
            ForceRange(farYForLabel, mindubletop, maxdublebottom);


            //show maxDown value in chart, but the point is invalid
            int localIncompleteStr = maxDown / 2 + 1;//to be half of axis. it is just for masking the chart control capabilities so that the y-axis can be show the maxDown as the bottom(Y max)
            // Two custom labels at maxDown/2+1 and twice that. For maxDown 3 they sit at 2 and 4.
            // Each is named after the label count at the time it is added.
            CustomAxisLabel temp = new CustomAxisLabel(farYForLabel.CustomLabels.Count.ToString(), localIncompleteStr);
            farYForLabel.CustomLabels.Add(temp);
            temp = new CustomAxisLabel(farYForLabel.CustomLabels.Count.ToString(), localIncompleteStr * 2);
            farYForLabel.CustomLabels.Add(temp);

            // Labels on the incomplete axis may not be hidden to resolve overlaps.
            farYForLabel.Label.ResolveOverlappingOptions.AllowHide = false;

            // min/max size, yes we can set a minimum AutoScrollSize to our control
            int minSize = 250 + (int)Math.Max(TCommon.MeasureString(nearYForLabel.Title.Text, nearYForLabel.Title.Font).Width, TCommon.MeasureString(farYForLabel.Title.Text, farYForLabel.Title.Font).Width);
            // The main scroll area is kept at least 600 px wide and 250 px plus the wider y-axis
            // title tall.
            scrollableControlMain.AutoScrollMinSize = new Size(600, minSize);
        }

        private void OverallSpecialSetup(ChartControl chart, TOptimizationGoal goal, XYDiagram diagram,
            out AxisY nearYForLabel, out SecondaryAxisY nearY, out SecondaryAxisY farY, out SecondaryAxisY farYForLabel)
        {
            // Panes follow one another with no gap, in the vertical layout direction.
            diagram.PaneDistance = 0;
            diagram.PaneLayoutDirection = PaneLayoutDirection.Vertical;

            //show category name
            diagram.AxisX.GridLines.Visible = false;
            diagram.AxisX.Label.Visible = false; //category name show in legend
            diagram.AxisX.Tickmarks.MinorVisible = false;
            diagram.AxisX.Tickmarks.Visible = false;
            diagram.AxisX.Tickmarks.Visible = false;

            // The primary y axis serves as the labelled near axis. Each of the three y axes given
            // a zero line here draws it at value 0, matching the shared baseline.
            nearYForLabel = diagram.AxisY; //original axis don't butcher around
            nearYForLabel.GridLines.Visible = false;
            nearYForLabel.Title.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
            nearYForLabel.Title.Font = TCommon.DefaultFont;
            nearYForLabel.Title.Text = TOptimizationGoalString.StringFrom(goal);
            nearYForLabel.Title.Visibility = DevExpress.Utils.DefaultBoolean.False;

            ConstantLine horizontalzero = new ConstantLine();
            horizontalzero.AxisValue = 0;
            horizontalzero.ShowInLegend = false;
            nearYForLabel.ConstantLines.Add(horizontalzero);

            //second y axis on near pane
            nearY = new SecondaryAxisY();
            // Unlabelled near axis carrying the average bars and dots. OverallSpecialWrapup gives
            // it the same range as the primary y axis.
            nearY.Alignment = AxisAlignment.Near;
            nearY.GridLines.Visible = false;
            nearY.Label.Visible = false;
            nearY.Tickmarks.MinorVisible = false;
            nearY.Tickmarks.Visible = false;
            nearY.Visibility = DevExpress.Utils.DefaultBoolean.True;
            diagram.SecondaryAxesY.Add(nearY);

            horizontalzero = new ConstantLine();
            horizontalzero.AxisValue = 0;
            horizontalzero.ShowInLegend = false;
            nearY.ConstantLines.Add(horizontalzero);

            //second y axis on far pane
            farY = new SecondaryAxisY();
            // Reversed far axis for the incomplete bars, so larger counts extend downward.
            farY.Alignment = AxisAlignment.Far;
            farY.GridLines.Visible = false;
            farY.Label.Visible = false;
            farY.Reverse = true;
            farY.Tickmarks.MinorVisible = false;
            farY.Tickmarks.Visible = false;
            farY.Visibility = DevExpress.Utils.DefaultBoolean.True;
            diagram.SecondaryAxesY.Add(farY);

            farYForLabel = new SecondaryAxisY();
            // Labelled twin of farY. Its title text is how chart_CustomDrawAxisLabel recognises
            // the incomplete axis. It starts hidden, and OverallSpecialWrapup shows it when down
            // bars are drawn.
            farYForLabel.Alignment = AxisAlignment.Far;
            farYForLabel.GridLines.Visible = false;
            farYForLabel.Label.Visible = true;
            farYForLabel.Reverse = true;
            farYForLabel.Tickmarks.MinorVisible = false;
            farYForLabel.Tickmarks.Visible = true;
            farYForLabel.Title.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
            farYForLabel.Title.Font = TCommon.DefaultFont;
            farYForLabel.Title.Text = rcCTR.Chart_Axis_OfIncomplete;
            farYForLabel.Title.Visibility = DevExpress.Utils.DefaultBoolean.False;
            farYForLabel.Visibility = DevExpress.Utils.DefaultBoolean.False; //this axis provides the label for the maxValue above
            diagram.SecondaryAxesY.Add(farYForLabel);

            horizontalzero = new ConstantLine();
            horizontalzero.AxisValue = 0;
            horizontalzero.ShowInLegend = false;
            farYForLabel.ConstantLines.Add(horizontalzero);

            // The default pane becomes a fixed PaneWidthDefault strip holding an empty bar series
            // on the primary axes.
            diagram.DefaultPane.BackColor = PaneColor;
            diagram.DefaultPane.BorderVisible = false;
            diagram.DefaultPane.SizeMode = PaneSizeMode.UseSizeInPixels;
            diagram.DefaultPane.SizeInPixels = PaneWidthDefault;

            Series maindefaultbar = new Series();
            maindefaultbar.ShowInLegend = false; //just to flator that it doesn't show Value over bind set number in legend
            OverlappedRangeBarSeriesView maindefaultbarinner = new OverlappedRangeBarSeriesView();
            maindefaultbarinner.AxisX = diagram.AxisX;
            maindefaultbarinner.AxisY = diagram.AxisY;
            maindefaultbarinner.Pane = diagram.DefaultPane;
            maindefaultbar.View = maindefaultbarinner;
            chart.Series.Add(maindefaultbar);
        }

        /// <summary>
        /// Fixes both the whole and the visual range to [min, max], so axes built in different ways
        /// line up one to one. Automatic side margins are switched back on afterwards.
        /// </summary>
        private static void ForceRange(AxisBase axis, double min, double max)
        {
            //specify the range of the axis instead, so we can compare two axis which constructed in the different way 1:1.
            axis.WholeRange.Auto = false; //the visual/whole range are saved with different logic, niether exceptions nor syncronization(Adaptive range etc.) are seen.
            axis.VisualRange.Auto = false;
            axis.WholeRange.SetMinMaxValues(min, max);
            axis.VisualRange.SetMinMaxValues(min, max);
            axis.WholeRange.AutoSideMargins = true;
            axis.VisualRange.AutoSideMargins = true;
        }

        /// <summary>
        /// Set the lower bound of the bar length
        /// </summary>
        /// <param name="chart"></param>
        /// <param name="average"></param>
        /// <param name="maxValue"></param>
        /// <returns></returns>
        private double MinBarHeight(ChartControl chart, int numBar, double average, double maxValue)
        {
            //prevent the axus label from displaying too closely
            //Or it is also possible that if the displayed text of every labels have the same length, we can deduct the minimum
            //real number that is currently limited by the number of pixels that the screen can support.

            //need ridding from fixed constant
            double minRatio = 2.0 / (chart.Height - (numBar > 1 ? 75 : 55));
            // Example: chart height 475 with 3 bars gives minRatio 2/400 = 0.005. With maxValue
            // 100 and an average of 0.2, the ratio 0.002 is below that, so 0.5 is returned.
            // Averages at or above the floor come back unchanged.
            double currRatio = (maxValue == 0 ? 0 : average / maxValue);
            if (minRatio > currRatio)
            {
                return minRatio * maxValue;
            }
            else
                return average;

        }
        private SecondaryAxisX NewX(XYDiagram diagram, int oddspread, double axismargin)
        {
            // Each pane's x axis hides its labels, shows a per-pane title, scales grid spacing
            // with Zoom and keeps a tick at 0. Its range is ±oddspread*axismargin, ±5.5 for
            // oddspread 5. The side margin is oddspread/3 in integer division, which is 1 for 5.
            SecondaryAxisX xAxis = new SecondaryAxisX();
            xAxis.Alignment = AxisAlignment.Near;
            xAxis.Label.Visible = false;
            xAxis.NumericScaleOptions.GridSpacing = 1 * Zoom;
            xAxis.Title.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.False;
            xAxis.Title.Font = TCommon.DefaultFont;
            xAxis.Title.Text = string.Empty;//format this for each new pane
            xAxis.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xAxis.Tickmarks.Visible = true; //display where bar right edge ends
            xAxis.Tickmarks.MinorVisible = false;

            double axis_range = oddspread * axismargin;

            xAxis.VisualRange.Auto = false;
            xAxis.VisualRange.SetMinMaxValues(-axis_range, axis_range);
            xAxis.WholeRange.Auto = false;
            xAxis.WholeRange.SetMinMaxValues(-axis_range, axis_range);
            xAxis.VisualRange.AutoSideMargins = false;
            xAxis.WholeRange.AutoSideMargins = false;
            xAxis.WholeRange.SideMarginsValue = oddspread / 3;

            CustomAxisLabel zerolabel = new CustomAxisLabel();
            zerolabel.AxisValue = 0;
            xAxis.CustomLabels.Add(zerolabel);

            diagram.SecondaryAxesX.Add(xAxis);

            return xAxis;
        }

        private XYDiagramPane NewPane(XYDiagram diagram)
        {
            // Width comes from GetPaneWidthExtra: 63 px at zoom 1, 126 at zoom 2.
            XYDiagramPane pane = new XYDiagramPane();
            pane.BackColor = PaneColor;
            pane.SizeMode = PaneSizeMode.UseSizeInPixels;
            pane.SizeInPixels = GetPaneWidthExtra();
            pane.BorderVisible = false;

            diagram.Panes.Add(pane);

            return pane;
        }

        private static OverlappedRangeBarSeriesView AddLegendSeries(ChartControl chart, string text)
        {
            // Adds a series used only for its legend entry and returns its view, so the caller can
            // style it.
            Series legendProxy = new Series();
            legendProxy.LegendText = text;
            legendProxy.ShowInLegend = true;
            OverlappedRangeBarSeriesView legendProxyView = new OverlappedRangeBarSeriesView();
            legendProxy.View = legendProxyView;
            chart.Series.Add(legendProxy);

            return legendProxyView;
        }

        private void SeriesAppearanceComplete(BarSeriesView barview)
        {
            // Bar colors are read from the color panels on each rebuild. Their helpers, set up in
            // Init, call GenChart when a color changes.
            barview.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
            barview.Color = colorEditPanelStat.Color;
        }

        private void SeriesAppearanceDownward(BarSeriesView barview)
        {
            barview.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
            barview.Color = colorEditPanelIncomplete.Color;
        }

        private string GetBindSetName(int id)
        {
            // Empty when the session, bind-set list or ID is missing.
            if (CurrentSession != null && CurrentSession.CustomTestRun != null)
                if (CurrentSession.CustomTestRun.BindVarSets != null)
                {
                    Quest.Tuning.Oracle.Common.CTRBindSet bs = CurrentSession.CustomTestRun.BindVarSets.GetBindSet(id);
                    if (bs != null)
                        return bs.Name;
                }
            return string.Empty;
        }

        private void chart_ObjectSelected(object sender, HotTrackEventArgs e)
        {
            // Selection is cancelled by default and allowed only for points of a point series, the
            // distribution dots. A click on a pane is resolved to that pane's first series.
            e.Cancel = true;
            var chart = sender as ChartControl;
            Series series = null;
            if (e.Object is Series)
            {
                series = e.Object as Series;

            }
            else if (e.Object is XYDiagramPane currpane)
            {
                series = FindSeries(chart, currpane);
            }
            if (series != null)
            {
                CTRResultScenario scen = series.Tag as CTRResultScenario;
                SeriesPoint point = e.AdditionalObject as SeriesPoint;
                CTRResultBindSet bindset = null;
                if (point != null)
                {
                    bindset = point.Tag as CTRResultBindSet;
                    if (series.View is PointSeriesView)
                        e.Cancel = false;
                }

                if (scen != null)
                {
                    // Acts on a point click, or on a click that hit no point at all. The previous
                    // selection's border returns to 1, the new one gets 3, and OnLoadDetail
                    // receives the scenario and the bind set, which is null for a bar.
                    if ((point != null || e.HitInfo.SeriesPoint == null))
                    {
                        if (PrevSelected != null)
                        {
                            BarSeriesView view = PrevSelected.View as BarSeriesView;
                            if (view != null)
                                view.Border.Thickness = 1;
                        }
                        PrevSelected = series;
                        {
                            BarSeriesView view = PrevSelected.View as BarSeriesView;
                            if (view != null)
                                view.Border.Thickness = 3;
                        }
                        OnLoadDetail(scen, bindset, false);
                    }
                }
            }
        }

        private void chart_ObjectHotTracked(object sender, HotTrackEventArgs e)
        {
            // Resolves whatever is under the pointer to a series: a series directly, a pane
            // through its first series, or a marker line through its axis owner. Only a
            // scenario-tagged series counts as a hit. That switches the cursor to a hand and opens
            // the popup. Otherwise the hot-track is cancelled and the popup closed.
            bool enable = false;
            var chart = sender as ChartControl;
            if (e.Object is Series)
            {
                Series series = (Series)e.Object;
                SeriesPoint spoint = e.AdditionalObject as SeriesPoint;

                enable = HandleHotTrack(series, spoint, PrevHitPoint != e.HitInfo.HitPoint);

            }
            else if (e.Object is XYDiagramPane)
            {
                XYDiagramPane currpane = (XYDiagramPane)e.Object;
                Series series = FindSeries(chart, currpane);
                if (series != null)
                {
                    enable = HandleHotTrack(series, series.Points.Count > 0 ? series.Points[0] : null, PrevHitPoint != e.HitInfo.HitPoint);
                }
            }
            else if (e.Object is ConstantLine)
            {
                // HandleHotTrack replaces the marker line on each hover, so a line may belong to
                // no axis any more. The series recorded last time is used instead.
                ConstantLine cl = (ConstantLine)e.Object;
                Series series = this.FindSeries(chart, cl);
                if (series == null)
                {
                    //since the series zero line changes every time, it has to fallback to last time
                    series = PrevHotTrackedXSeries;
                }
                if (series != null)
                {
                    enable = HandleHotTrack(series, series.Points.Count > 0 ? series.Points[0] : null, PrevHitPoint != e.HitInfo.HitPoint);
                }
            }
            else if (e.Object is ChartControl)
            {
                enable = false;
            }

            //index hotness, FlatMode (whether shows mouse arrow as hand or not)
            chart.Cursor = enable ? Cursors.Hand : Cursors.Default;
            // The popup opens or closes only when its state must change. It opens 10 px below and
            // right of the mouse, in scrollableControlChart coordinates.
            if (enable != popConHint.IsPopupOpenedForLinkEditor)
                if (enable)
                {
                    Point popPoint = Control.MousePosition;
                    popPoint.Offset(10, 10);
                    popConHint.Show(scrollableControlChart.PointToClient(popPoint));
                }
                else
                    popConHint.ClosePopupByOwnerEdit();
            if (!enable)
                e.Cancel = true;

            // Compared on the next event so popup content is rebuilt only when the pointer moves.
            PrevHitPoint = e.HitInfo.HitPoint;
        }

        private Series FindSeries(ChartControl chart, ConstantLine cl)
        {
            // Returns the first series, in chart order, whose x axis holds the line, or null.
            foreach (Series series in chart.Series)
            {
                if ((series.View as DevExpress.XtraCharts.SeriesViewColorEachSupportBase).AxisX.ConstantLines.Contains(cl))
                {
                    return series;
                }
            }
            return null;
        }

        private static Series FindSeries(ChartControl chart, XYDiagramPane pane)
        {
            // Returns the first series, in chart order, drawn in the pane. For a scenario pane
            // that is its average bar, which is added before the dots and the incomplete bar.
            foreach (Series series in chart.Series)
            {
                if (pane == (series.View as DevExpress.XtraCharts.SeriesViewColorEachSupportBase).Pane)
                {
                    return series;
                }
            }
            return null;
        }

        private bool HandleHotTrack(Series series, SeriesPoint sp, bool enable)
        {
            // Returns whether the series is tagged with a scenario. When enable is true the popup
            // is rebuilt: a scenario summary for a bar or pane, or one bind set against the
            // scenario average, with its bind values, for a dot. Layout of the popup table is
            // suspended while it is filled.
            bool isResult = false;
            CTRResultScenario scen = series.Tag as CTRResultScenario;
            CTRResultBindSet bset = null;
            if (sp != null)
            {
                bset = sp.Tag as CTRResultBindSet;
            }
            if (scen != null)
            {
                isResult = true;
                if (enable)
                {
                    string text = string.Empty;


                    TCommon.SuspendLayoutCascade(tlpPopupHint);
                    string scenname = GetScenarioName(scen.ID);
                    string bsname = bset != null ? GetBindSetName(bset.ID) : string.Empty;
                    if (bset == null)
                    {
                        text += DevExpressRichTextEdit.RtfFormat(RTF.WrapInHeaderBlackDodgerBlue(rcCTR.Chart_Popup_PerformanceOf0, new int[] { 0 }), " \\b " + scenname + " \\b0 ");
                        lblBindValues.Text = string.Empty;

                        ucPopupLabels1.Populate(CreatePopupContentScenario(scen));
                    }
                    else
                    {
                        text += DevExpressRichTextEdit.RtfFormat(RTF.WrapInHeaderBlackDodgerBlue(rcCTR.Chart_Popup_PerformanceOf0WhenRunningWithBindValuesIn1, new int[] { 1 }), " \\b " + scenname + " \\b0 ", " \\b " + bsname + " \\b0 ");
                        lblBindValues.Font = CustomFontUtil.GetFont(CustomFontUserType.ChartPopupNote);
                        lblBindValues.Text = "(" + CurrentSession.CustomTestRun.BindVarSets.GetBindValueDisplayString(scen.ID, bset.ID).Trim() + ")";


                        ucPopupLabels1.Populate(CreatePopupContentBindSet(scen, bset, bsname));
                    }
                    // The note is reloaded only when the stored rendering of this text differs
                    // from what the note now holds.
                    if (!string.Equals(rchPopupNote.Rtf, rchPopupNote.LoadActualRTF(text)))
                    {
                        rchPopupNote.LoadText(text, true);
                        rchPopupNote.SaveActualRTF(text, rchPopupNote.Rtf);
                    }


                    TCommon.ResumeLayoutCascade(tlpPopupHint);

                    // The popup is sized to the filled table plus 10 px on each axis.
                    popConHint.PopupFormSize = new Size(tlpPopupHint.Width + 10, tlpPopupHint.Height + 10);
                }
            }

            if (enable)
            {
                // The previous marker line is cleared, and a new one is placed at x = 0 on the
                // hovered series' x axis. This happens only when a point is known; the pane and
                // marker-line cases pass the series' first point.
                if (PrevHotTrackedX != null)
                {
                    PrevHotTrackedXSeries = null;

                    PrevHotTrackedX.ConstantLines.Clear();//also remove the line which may make mouse-out function failure

                }
                if (sp != null)
                {
                    PrevHotTrackedXSeries = series;
                    var cview = series.View as DevExpress.XtraCharts.SeriesViewColorEachSupportBase;
                    PrevHotTrackedX = cview.AxisX;
                    ConstantLine line = new ConstantLine();
                    line.AxisValue = 0;
                    line.ShowInLegend = false;
                    PrevHotTrackedX.ConstantLines.Add(line);
                }
            }
            return isResult;
        }

        private List<PopupLabelsEntry> CreatePopupContentScenario(CTRResultScenario scen)
        {
            // Builds the scenario popup: a header, then one stat row per goal with the current
            // goal in bold, then bind-set counts. Example: 10 sets with 3 incomplete, of which 1
            // aborted, 1 terminated and none erred, show tested 7 and not tested 3-1-1-0 = 1.
            var entries = new List<PopupLabelsEntry>();

            entries.Add(new PopupLabelsEntry(PopupLabelsEntryType.Header, 2));

            entries.Add(new PopupLabelsEntry(PopupLabelsEntryType.Skip));

            foreach (TOptimizationGoal goal in CTRCommon.BestGoals())
            {
                CreatePopupContentForStat(scen, entries, goal, goal == GetGoal());
            }

            entries.Add(new PopupLabelsEntry(PopupLabelsEntryType.SkipEnd));

            entries.Add(new PopupLabelsEntry(PopupLabelsEntryType.Columns, 0));

            int incompleteBSSum = CountIncomplete(scen.ResultBindSets);
            int completeBSSum = scen.ResultBindSets.Count - incompleteBSSum;

            int abortSum = scen.ResultBindSets.Count(x => IsAbort(x));
            int errSum = scen.ResultBindSets.Count(x => IsError(x));
            int skipSum = CountTerminate(scen.ResultBindSets);
            // "Not tested" is what remains of the incomplete count after aborted, terminated and
            // failed sets are taken off.
            int succSum = incompleteBSSum - abortSum - skipSum - errSum;

            entries.Add(new PopupLabelsEntry(PopupLabelsEntryType.Label, rcCTR.Chart_Popup_NumberOfBindValuesSets));
            entries.Add(new PopupLabelsEntry(PopupLabelsEntryType.Columns, 2));

            entries.Add(new PopupLabelsEntry(PopupLabelsEntryType.Skip));

            entries.Add(new PopupLabelsEntry(PopupLabelsEntryType.Label, rcCTR.Chart_Popup_Tested));
            entries.Add(new PopupLabelsEntry(PopupLabelsEntryType.Value, DisplayFormat.ToDisplay(completeBSSum), PopupLabelStyle.BS2));

            entries.Add(new PopupLabelsEntry(PopupLabelsEntryType.Label, rcCTR.Chart_Popup_TheAboveAveragesAreCalculatedFromTheResultsOfTheseTestedSets));

            entries.Add(new PopupLabelsEntry(PopupLabelsEntryType.SkipSeparator));

            entries.Add(new PopupLabelsEntry(PopupLabelsEntryType.Label, rcCTR.Chart_Popup_NotTested));
            entries.Add(new PopupLabelsEntry(PopupLabelsEntryType.Value, DisplayFormat.ToDisplay(succSum), PopupLabelStyle.BS2));

            entries.Add(new PopupLabelsEntry(PopupLabelsEntryType.SkipSeparator));

            entries.Add(new PopupLabelsEntry(PopupLabelsEntryType.Label, rcCTR.Chart_Popup_Terminated));
            entries.Add(new PopupLabelsEntry(PopupLabelsEntryType.Value, DisplayFormat.ToDisplay(skipSum), PopupLabelStyle.BS2));

            entries.Add(new PopupLabelsEntry(PopupLabelsEntryType.SkipSeparator));

            entries.Add(new PopupLabelsEntry(PopupLabelsEntryType.Label, rcCTR.Chart_Popup_Aborted));
            entries.Add(new PopupLabelsEntry(PopupLabelsEntryType.Value, DisplayFormat.ToDisplay(abortSum), PopupLabelStyle.BS2));

            entries.Add(new PopupLabelsEntry(PopupLabelsEntryType.SkipSeparator));

            entries.Add(new PopupLabelsEntry(PopupLabelsEntryType.Label, rcCTR.Chart_Popup_WithError));
            entries.Add(new PopupLabelsEntry(PopupLabelsEntryType.Value, DisplayFormat.ToDisplay(errSum), PopupLabelStyle.BS2));

            entries.Add(new PopupLabelsEntry(PopupLabelsEntryType.SkipSeparator));

            entries.Add(new PopupLabelsEntry(PopupLabelsEntryType.SkipEnd));

            entries.Add(new PopupLabelsEntry(PopupLabelsEntryType.Columns, 0));

            return entries;
        }
        private List<PopupLabelsEntry> CreatePopupContentBindSet(CTRResultScenario scen, CTRResultBindSet bs, string bsname)
        {
            // Builds the bind-set popup: a header row with column titles for this set and for the
            // SQL average, then one row per goal giving the set's value and the scenario average.
            var entries = new List<PopupLabelsEntry>();


            entries.Add(new PopupLabelsEntry(PopupLabelsEntryType.Skip));

            entries.Add(new PopupLabelsEntry(PopupLabelsEntryType.Label, string.Empty));
            entries.Add(new PopupLabelsEntry(PopupLabelsEntryType.Label, string.Format(rcCTR.Chart_Popup_PerformanceIn0, bsname), PopupLabelStyle.BS4));
            entries.Add(new PopupLabelsEntry(PopupLabelsEntryType.Label, rcCTR.Chart_Popup_AverageInSQL, PopupLabelStyle.BS4));


            entries.Add(new PopupLabelsEntry(PopupLabelsEntryType.SkipSeparator));


            foreach (TOptimizationGoal goal in CTRCommon.BestGoals())
            {
                CreatePopupContentForStat(scen, bs, entries, goal, GetGoal() == goal);
            }


            entries.Add(new PopupLabelsEntry(PopupLabelsEntryType.SkipEnd));

            entries.Add(new PopupLabelsEntry(PopupLabelsEntryType.SkipSeparator));
            return entries;
        }
        private void CreatePopupContentForStat(CTRResultScenario scen, List<PopupLabelsEntry> popupContent, TOptimizationGoal goal, bool bold)
        {
            // The goal the chart is drawn by is shown in the bolder style.
            var style = bold ? PopupLabelStyle.BS3 : PopupLabelStyle.BS2;

            popupContent.Add(new PopupLabelsEntry(PopupLabelsEntryType.Label, CTRString.DisplayTextFromAverage(goal) + ":", style));

            object raw;
            double value;
            GetStat(scen, goal, out raw, out value);
            // N/A is shown when the stat is missing or negative, which is the same rule
            // IsIncomplete uses.
            string rawDisplay = raw != null && value >= 0 ? YValueToStatString(goal, value, false) : rcTuningLab.NAStatusStringForSQLDetail;


            popupContent.Add(new PopupLabelsEntry(PopupLabelsEntryType.Value, rawDisplay, style));

            popupContent.Add(new PopupLabelsEntry(PopupLabelsEntryType.SkipSeparator));

        }
        private void CreatePopupContentForStat(CTRResultScenario scen, CTRResultBindSet bs, List<PopupLabelsEntry> popupContent, TOptimizationGoal goal, bool bold)
        {

            var style = bold ? PopupLabelStyle.BS3 : PopupLabelStyle.BS2;

            // The label uses the goal's plain name rather than the average wording of the scenario
            // popup. The scenario average follows as a further label in style FG6.
            popupContent.Add(new PopupLabelsEntry(PopupLabelsEntryType.Label, TOptimizationGoalString.StringFrom(goal) + ":", style));
            object raw;
            double value;
            GetStat(bs, goal, out raw, out value);
            string rawDisplay = raw != null && value >= 0 ? YValueToStatString(goal, value, false) : rcTuningLab.NAStatusStringForSQLDetail;

            popupContent.Add(new PopupLabelsEntry(PopupLabelsEntryType.Value, rawDisplay, style));


            GetStat(scen, goal, out raw, out value);
            rawDisplay = raw != null && value >= 0 ? YValueToStatString(goal, value, false) : rcTuningLab.NAStatusStringForSQLDetail;


            popupContent.Add(new PopupLabelsEntry(PopupLabelsEntryType.Label, rawDisplay, style, PopupLabelStyle.FG6));
            popupContent.Add(new PopupLabelsEntry(PopupLabelsEntryType.SkipSeparator));

        }
        private void ManualBoundSpinEdit(SpinEdit arg)
        {
            // Clamps the value into [MinValue, MaxValue] after GenChartCore has lowered MaxValue.
            arg.Value = MessageBoxCommon.Bound(arg.Value, arg.Properties.MinValue, arg.Properties.MaxValue);
        }
        private int CountIncomplete(IEnumerable<CTRResultBindSet> bslist)
        {
            // IsIncomplete is applied to each set, so the count depends on the current goal.
            return bslist.Count(x => IsIncomplete(x));
        }
        private int CountTerminate(IEnumerable<CTRResultBindSet> bslist)
        {
            return bslist.Count(x => IsTerminate(x));
        }
        private int ChartAllowedWidth()
        {
            // Example: scroll area 800 px wide with a minimum of 600 and a 150 px series list
            // gives 800-19-150 = 631 px.
            return Math.Max(scrollableControlChart.AutoScrollMinSize.Width, scrollableControlChart.Width) - ScrollBarSize - chkLstBxSeries.Width;
        }
        private int ChartAllowedHeight()
        {
            // The color legend's height is subtracted only while pnlColor is visible, so the view
            // branches set its visibility before calling this.
            return Math.Max(scrollableControlChart.AutoScrollMinSize.Height, scrollableControlChart.Height) - ScrollBarSize - (pnlColor.Visible ? pnlColor.Height : 0);
        }
        private int GetPaneWidthExtra()
        {
            // 63 px at zoom 1, 126 at zoom 2, 31 at zoom 0.5 after truncation.
            return (int)(PaneWidthTrailing * 0.9 * Zoom);
        }
        private bool IsAbort(CTRResultBindSet currbs)
        {
            // IsAbort, IsError and IsTerminate group result statuses for the counts in the
            // scenario popup.
            switch (currbs.Status)
            {
                case TLabScenarioStatus.ExecutionAbortedInvalidBindValues:
                case TLabScenarioStatus.ExecutionAbortedMaximumTimeOver:
                case TLabScenarioStatus.ExecutionAbortedUnExpectedError:
                case TLabScenarioStatus.ExecutionAbortedBAD_PLAN:
                    return true;
            }
            return false;
        }
        private bool IsError(CTRResultBindSet currbs)
        {
            switch (currbs.Status)
            {
                case TLabScenarioStatus.GetPlanError:
                case TLabScenarioStatus.DetectingBindVarsError:
                case TLabScenarioStatus.ExeError:
                    return true;
            }
            return false;
        }
        private bool IsTerminate(CTRResultBindSet currbs)
        {
            return currbs.Status == TLabScenarioStatus.ExecutionAbortedExceedBenchmark
                || currbs.Status == TLabScenarioStatus.ExecutionTerminationCriteriaBreak;
        }
        private bool IsIncomplete(UnboundData currbs)
        {
            // Works for scenarios and bind sets alike. It returns true when GetStat for the goal
            // from GetGoal yields no data or a negative value, and false when that stat exists and
            // is non-negative.
            foreach (TOptimizationGoal goal in CTRCommon.BestGoals())
            {
                object raw;
                double value;
                GetStat(currbs, GetGoal(), out raw, out value);
                if (raw == null || value < 0)
                    return true;
            }
            return false;
        }
        private int GetBindSetCount()
        {
            // 0 when any link from the session to the bind-set list is missing.
            if (CurrentSession != null && CurrentSession.CustomTestRun != null && CurrentSession.CustomTestRun.BindVarSets != null
                && CurrentSession.CustomTestRun.BindVarSets.BindSets != null)
                return CurrentSession.CustomTestRun.BindVarSets.BindSets.Count;
            return 0;
        }
        private void chart_CustomDrawAxisLabel(object sender, CustomDrawAxisLabelEventArgs e)
        {
            // Only y axes are relabelled. Ordinary y axes show non-negative values as statistics
            // and blank the negative band kept for incomplete bars. The incomplete axis shows only
            // non-negative whole numbers, so 2 is shown and 2.5 blank.
            var xAxis = e.Item.Axis as SecondaryAxisX;
            var yAxis = e.Item.Axis as AxisYBase;

            if (xAxis == null)
                if (yAxis != null)
                {
                    TOptimizationGoal goal = GetGoal();
                    double value = (double)e.Item.AxisValue;
                    bool tagIncomplete = yAxis.Title.Text == rcCTR.Chart_Axis_OfIncomplete;
                    if (!tagIncomplete)
                    {
                        //label mainy for average stati
                        if (value >= 0)
                        {
                            e.Item.Text = YValueToStatString(goal, value, true);
                        }
                        else
                        {
                            e.Item.Text = string.Empty;
                        }
                    }
                    else
                    {
                        if (value >= 0 && Math.Truncate(value) == value)
                        {
                            e.Item.Text = TCommon.ShortNumberString(value, FormatConst.Number_Float_Optional);
                        }
                        else
                        {
                            e.Item.Text = string.Empty;
                        }
                    }
                }
        }

        private string YValueToStatString(TOptimizationGoal goal, double value, bool shorten)
        {
            // Time goals turn seconds into an hours-minutes-seconds-milliseconds string. Other
            // goals get a short number for axis labels, or the full float for popups.
            switch (goal)
            {
                case TOptimizationGoal.TotalElapsedTime:
                case TOptimizationGoal.FirstRowsElapsedTime:
                    return DisplayFormat.ToDisplayHMSMS(TimeSpan.FromSeconds(value));
                default:
                    if (shorten)
                        return TCommon.ShortNumberString(value, FormatConst.Number_Float_Optional);
                    return DisplayFormat.ToDisplayFloatOptional(value);
            }
        }
        /// <summary>
        /// The method converts the raw value into performance measured in seconds or optimizer cost.
        /// </summary>
        public static bool GetStat(UnboundData arg, TOptimizationGoal goal, out object raw, out double yvalue)
        {
            yvalue = -1;
            raw = arg.GetData(goal);
            if (raw is TimeSpan)
            {
                TimeSpan goaltms = (TimeSpan)raw;
                yvalue = goaltms.TotalSeconds;
            }
            else
            {
                yvalue = Convert.ToDouble(raw);
            }
            return raw != null;
        }
        private static void OverallBar(Series series, XYDiagramPaneBase pane, double width, AxisXBase axisx, AxisYBase axisy)
        {
            // Range-bar view placed in the given pane and on the given axes, with solid fill, the
            // given bar width and no legend entry.
            OverlappedRangeBarSeriesView view = new OverlappedRangeBarSeriesView();
            view.FillStyle.FillMode = FillMode.Solid;
            view.Pane = pane;
            view.AxisX = axisx;
            view.BarWidth = width;
            view.AxisY = axisy;
            series.View = view;
            series.ShowInLegend = false;
        }
        private void PointMarkerView(XYDiagram diagram, Series series, MarkerKind MarkerKind, bool overlapPrimary,
            XYDiagramPaneBase pane, AxisXBase axisx, AxisYBase axisy)
        {
            // Royal-blue solid markers without border, sized for the current zoom, on the given
            // pane and axes.
            var view = new PointSeriesView();
            view.Color = Color.RoyalBlue;
            view.PointMarkerOptions.FillStyle.FillMode = FillMode.Solid;
            view.PointMarkerOptions.BorderVisible = false;
            view.PointMarkerOptions.Size = CurrMarkerSize();
            view.PointMarkerOptions.Kind = MarkerKind;
            view.Pane = pane;
            view.AxisX = axisx;
            view.AxisY = axisy;
            series.View = view;
            series.ShowInLegend = false;
        }

        private int CurrMarkerSize()
        {
            // 4 at zoom 1 or below, 7 at zoom 2 and 16 at zoom 16.
            return PointMarkerSize + (int)(Math.Max(0, Math.Log(Zoom / 1, 2)) * 3);
        }

        private TOptimizationGoal GetGoal()
        {
            // None when there is no session or run. GenChartCore then draws by total elapsed time.
            if (CurrentSession == null || CurrentSession.CustomTestRun == null)
                return TOptimizationGoal.None;
            return CurrentSession.CustomTestRun.Goal;
        }

        private List<CTRResultBindSet> GetBindSetList(CTRResultBindSets arg)
        {
            // Copy of the collection, so callers can work on the list without touching the
            // session.
            return new List<CTRResultBindSet>(arg);
        }

        private List<CTRResultScenario> GetFinalScenList()
        {
            // Keeps scenarios that are neither incomplete, waiting nor executing. In the variation
            // view, scenario 0 is set aside without the incomplete limit and put first after
            // sorting. All others must have no more incomplete sets than speIncomplete allows.
            List<CTRResultScenario> final = new List<CTRResultScenario>();
            int incompleteLimit = (int)speIncomplete.Value;
            TOptimizationGoal goal = GetGoal();


            if (CurrentSession != null && CurrentSession.CustomTestRun != null)
                if (CurrentSession.CustomTestRun.ResultScenarios != null)
                {
                    CTRResultScenario curorigin = null;
                    foreach (CTRResultScenario scen in CurrentSession.CustomTestRun.ResultScenarios)
                        if (!IsIncomplete(scen))
                        {
                            if (scen.Status != CTRResultScenarioStatus.Waiting && scen.Status != CTRResultScenarioStatus.Executing)
                                if (Equals(icbeView.EditValue, CTRChartView.PerformanceVariation) && scen.ID == 0)
                                    curorigin = scen;
                                else if (CountIncomplete(scen.ResultBindSets) <= incompleteLimit)
                                    final.Add(scen);
                        }
                    // Best first, by the current goal, using Compare.
                    final.Sort(Compare);
                    if (Equals(icbeView.EditValue, CTRChartView.PerformanceVariation))
                    {
                        if (curorigin != null)
                            final.Insert(0, curorigin);
                    }
                }
            return final;
        }

        private List<CTRResultScenario> ToTopNList(int thresholdTopN, List<CTRResultScenario> list)
        {
            // In the variation view, top-N is raised by one when scenario 0 was selected. For
            // example, top 3 then takes 4, with scenario 0 first.
            if (Equals(icbeView.EditValue, CTRChartView.PerformanceVariation))
            {
                if (CurrentSession.CustomTestRun.SetupSQLSelection.Contains(0))
                    thresholdTopN++; //it is made room for normal SQLs
            }

            List<CTRResultScenario> scenlist = new List<CTRResultScenario>(thresholdTopN);
            for (int i = 0; i < Math.Min(list.Count, thresholdTopN); i++)
            {
                scenlist.Add(list[i]);
            }
            return scenlist;
        }

        private int Compare(CTRResultScenario a, CTRResultScenario b)
        {
            // Incomplete scenarios sort last, by ID. Others sort ascending by their rounded stat,
            // then by SortTier of the ID, then by name through SortPrefixNumber.
            TOptimizationGoal goal = GetGoal();
            if (IsIncomplete(a) && IsIncomplete(b))
                return a.ID - b.ID;
            else if (IsIncomplete(a))
                return 1;
            else if (IsIncomplete(b))
                return -1;

            object raw1;
            double value1;
            GetStat(a, goal, out raw1, out value1);
            object raw2;
            double value2;
            GetStat(b, goal, out raw2, out value2);

            // Values are compared as displayed, so two averages that print alike fall through to
            // the ID tie-break.
            value1 = double.Parse(DisplayFormat.ToDisplay(value1)); //given double 75.000001 different from the performance text after comma is reserved 6 digits, SQL 'performance' is different from that of the entry at the top of ChartControl detail.
            value2 = double.Parse(DisplayFormat.ToDisplay(value2));

            if (value1 != value2)
                return Math.Sign(value1 - value2);
            //sort by ID
            int cmpa = SortTier(a.ID);
            int cmpb = SortTier(b.ID);
            if (cmpa != cmpb)
                return cmpa - cmpb;
            else
                return SortPrefixNumber.Sort(GetScenarioName(a.ID), GetScenarioName(b.ID));
        }

        private bool SettingsChanged()
        {
            // Always false while processing is above zero. Otherwise true when any control, the
            // zoom or the hidden-scenario list differs from the snapshot of what the chart shows.
            if (processing == 0)
            {
                if (PrevActualPref == null)
                    return true;
                if (PrevActualPref.ChartCountTopN != speTopN.Value
                     || PrevActualPref.ChartCountIncomplete != speIncomplete.Value
                     || PrevActualPref.ChartZoom != Zoom
                     || PrevActualPref.ChartShowDistribution != chkDistribution.Checked
                     || PrevActualPref.ChartShowMarker != chkMarker.Checked
                     || PrevActualPref.ChartShowLabel != chkLabel.Checked
                     || PrevActualPref.ChartView != (CTRChartView)icbeView.EditValue
                     || !PrevActualPref.ChartHiddenScenarios.SequenceEqual(GetHiddenScenarios())
                    )
                    return true;
            }
            return false;
        }
        private void Init()
        {
            // Runs under processing, so populating the combos and selecting the first view saves
            // and redraws nothing.
            if (!DesignMode)
            {
                processing++;
    
                foreach (TOptimizationGoal optGoal in CTRCommon.BestGoals())
                {
                    icbeGoal.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(CTRString.DisplayTextFromAverage(optGoal), optGoal));
                }

                icbeView.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(rcCTR.Chart_Dropdown_OverallPerformance, CTRChartView.Overall));
                icbeView.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(rcCTR.Chart_Dropdown_PerformanceVariation, CTRChartView.PerformanceVariation));
                // Gives icbeView an EditValue before any preference is loaded, so the casts to
                // CTRChartView succeed.
                icbeView.SelectedIndex = 0; //The combobox will use the first item if user has don't manually select. This call the first item.

                rchPopupNote.Font = TCommon.DefaultFontBold;
                chkMarker.Text = rcCTR.Chart_CheckBox_ShowMarkers;
                chkMarker.ToolTip = rcCTR.Chart_CheckBox_DisplayADotAsThePositionMarkerOfADataPoint;
                chkLabel.Text = rcCTR.Chart_CheckBox_ShowLabels;
                chkLabel.ToolTip = rcCTR.Chart_CheckBox_DisplayALabelShowingTheValueAtADataPoint;

                CustomFontUtil.Subscribe(CustomFontUserType.ChartPopupNote, this);
                CustomFontUtil.Subscribe(CustomFontUserType.ChartPopupNote, rchPopupNote);

                // Each color panel is tied to its legend label and its preference keys, and
                // GenChart is the callback for a color change.
                OraColorEditHelper.Instance.Setup(colorEditPanelStat, lblLegendStat, rcCTR.Chart_Legend_AverageStatistics,
                    GenChart,
                    Quest.Tuning.Preferences.TParaBase.ParameterKey.CTRChartColorStat, Quest.Tuning.Preferences.TParaBase.ParameterKey.CTRChartCustomColorsStat);
                OraColorEditHelper.Instance.Setup(colorEditPanelIncomplete, lblLegendIncomplete, rcCTR.Chart_Legend_NumberOfIncompleteTestRun,
                    GenChart,
                    Quest.Tuning.Preferences.TParaBase.ParameterKey.CTRChartColorIncomplete, Quest.Tuning.Preferences.TParaBase.ParameterKey.CTRChartCustomColorsIncomplete);

                // The hint popup is anchored to the chart, so IsPopupOpenedForLinkEditor and
                // ClosePopupByOwnerEdit refer to it.
                popConHint.SetLinkEditor = chartControlMain;

                // Both spin edits get their button, border and width styling once here.
                EndisableSpinEditAsLink(speTopN);
                EndisableSpinEditAsLink(speIncomplete);

                processing--;
            }
        }
        /// <summary>
        /// A font change for the subscribed type simply rebuilds the chart.
        /// </summary>
        public override void UseCustomFont(CustomFontUserType type, Font font)
        {
            GenChart();
        }
        internal override void Endisable()
        {
            // Resizes the combos to their text, and rewrites the two header rich-text lines only
            // when the counts they show differ from the snapshot. It also enables the zoom buttons
            // within the limits and shows the check boxes that suit the view.
            if (IsHandleCreated)
            {
                icbeGoal.Width = (int)TCommon.MeasureString(icbeGoal.Text, icbeGoal.Font).Width;
                icbeView.Width = (int)TCommon.MeasureString(icbeView.Text, icbeView.Font).Width;
                // The link text shows the count between spaces. The header is rebuilt only when
                // the displayed count changes.
                if (!string.Equals(PrevDisplayedTopN, PrevActualPref.ChartCountTopN.ToString()))
                {
                    string detailTopN = rcCTR.Chart_Title_Top0AlternativesWithLowest;
                    rchTopN.Font = TCommon.DefaultFont.ToSize(10);
                    rchTopN.RtfFormatWithLink(RTF.WrapInHeader(detailTopN).Replace("\\fs17", " \\fs20 "), new object[] { new RichEditLink(" " + PrevActualPref.ChartCountTopN.ToString() + " ", string.Empty) });
                    rchTopN.Hide(); //refresh again, no idea why
                    rchTopN.Show();

                    // Remembers the text now shown, so the next call can skip an unchanged header.
                    PrevDisplayedTopN = speTopN.Text; //Make sure the data correpond to the content
                }
                if (!string.Equals(PrevDisplayedIncomplete, PrevActualPref.ChartCountIncomplete.ToString()))
                {
                    string inc_prestring = rcCTR.Chart_Title_IncludeAlternativesWithIncompleteTestRunInNoMoreThan0SetsOfBindValues;
                    rchIncomplete.RtfFormatWithLink(RTF.WrapInHeader(inc_prestring), new object[] { new RichEditLink(" " + PrevActualPref.ChartCountIncomplete.ToString() + " ", string.Empty) });
                    rchIncomplete.Hide(); //refresh again, no idea why
                    rchIncomplete.Show();
                    PrevDisplayedIncomplete = speIncomplete.Text; //Make sure the data correpond to the content
                }



                // Zoom in stops at 16 and zoom out at 0.5.
                btnZoomIn.Enabled = (Zoom < ZoomMax);
                btnZoomOut.Enabled = (Zoom > ZoomMin);

                //switching as accessing with two different widgets
                chkDistribution.Visible = Equals(icbeView.EditValue, CTRChartView.Overall);
                // Distribution applies to the Overall view; markers and labels apply to the
                // variation view.
                chkMarker.Visible = chkLabel.Visible = Equals(icbeView.EditValue, CTRChartView.PerformanceVariation);
            }
        }

        private static void EndisableSpinEditAsLink(SpinEdit spe)
        {
            // The button is made visible just above, so each conditional below takes its first
            // branch. That gives no top margin, right-aligned text, the default font, black text,
            // a default border and a width of the max-value text plus 30 plus the margin.
            var myButton = spe.Properties.Buttons[0];
            myButton.Visible = true;
            spe.Margin = new Padding(0, myButton.Visible ? 0 : 1, 0, 0);
            spe.Properties.Appearance.TextOptions.HAlignment = myButton.Visible ? DevExpress.Utils.HorzAlignment.Far : DevExpress.Utils.HorzAlignment.Center;
            spe.Font = myButton.Visible ? TCommon.DefaultFont : TCommon.DefaultFontUnderline;
            spe.ForeColor = myButton.Visible ? Color.Black : Color.Blue;
            spe.Properties.BorderStyle = myButton.Visible ? DevExpress.XtraEditors.Controls.BorderStyles.Default : DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            //only when not in focus
            spe.Width = (int)TCommon.MeasureString(spe.Properties.MaxValue.ToString(), spe.Font).Width + (myButton.Visible ? 30 : 5) + spe.Margin.Horizontal;
        }
        private void icbeGoal_SelectedValueChanged(object sender, EventArgs e)
        {
            // Forwards the chosen goal to subscribers; the chart itself redraws later through
            // Return_Goal.
            if (GoalChanged != null)
            {
                GoalChanged.Invoke((TOptimizationGoal)icbeGoal.EditValue);
            }
        }

        internal void Return_Goal(TuningSession incomingSession)
        {
            // Redraws only when the returned session carries a goal.
            if (incomingSession != null && incomingSession.CustomTestRun != null && incomingSession.CustomTestRun.Goal != TOptimizationGoal.None)
                GenChart();
        }

        private void chkDistribution_CheckedChanged(object sender, EventArgs e)
        {
            // The check box handlers share one pattern: save and redraw only when the value really
            // differs from what the chart shows.
            if (SettingsChanged())
            {
                SaveUserSettings(chkDistribution);
                GenChart();
            }
        }

        private void chkMarker_CheckedChanged(object sender, EventArgs e)
        {
            if (SettingsChanged())
            {
                SaveUserSettings(chkMarker);
                GenChart();
            }
        }


        private void chkLabel_CheckedChanged(object sender, EventArgs e)
        {
            if (SettingsChanged())
            {
                SaveUserSettings(chkLabel);
                GenChart();
            }
        }

        private void ucResultChart_SizeChanged(object sender, EventArgs e)
        {
            // Sizes depend on the control's size, so every resize rebuilds the chart.
            GenChart();
        }

        private void btnZoomIn_Click(object sender, EventArgs e)
        {

            //save the old position
            int x = -scrollableControlChart.AutoScrollPosition.X;
            // AutoScrollPosition reports a negative offset, so it is negated to get a position
            // that can be set again. The view is reset to the origin before the rebuild and
            // restored afterwards.
            int y = -scrollableControlChart.AutoScrollPosition.Y;

            //let it display from left-up
            scrollableControlChart.AutoScrollPosition = new Point(0, 0);

            AlterZoom(1);

            if (SettingsChanged())
            {
                SaveUserSettings(btnZoomIn);
                GenChart();
            }

            scrollableControlChart.AutoScrollPosition = new Point(x, y);//return to the original position
        }

        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            //save the old position
            int x = -scrollableControlChart.AutoScrollPosition.X;
            int y = -scrollableControlChart.AutoScrollPosition.Y;

            //let it display from left-up
            scrollableControlChart.AutoScrollPosition = new Point(0, 0);

            AlterZoom(-1);

            if (SettingsChanged())
            {
                SaveUserSettings(btnZoomOut);
                GenChart();
            }

            scrollableControlChart.AutoScrollPosition = new Point(x, y);//return to the original position
        }

        private void AlterZoom(double sign)
        {
            // Multiplies or divides by √2 and rounds. The factor is round(10^4 * log base √2 of 2)
            // = 20000, so Zoom is snapped to multiples of 1/20000, giving 1.41421 after one
            // zoom-in. It is then clamped to [0.5, 16].
            Zoom = Zoom * Math.Pow(ZoomGeometricDelta, sign);

            const double PRECISION_DIGIT = 4.0; //precision decimal 
            double factor = Math.Round(Math.Pow(10, PRECISION_DIGIT) * Math.Log(2.0, ZoomGeometricDelta));
            Zoom = Math.Round(Zoom * factor) / factor;

            Zoom = MessageBoxCommon.Bound(Zoom, ZoomMin, ZoomMax);
        }
        private int GetZoomFactor()
        {
            const int MIDDLE_ZOOM = 1; // == 100%
            // Number of √2 steps from 100%: 0.5 gives -2, 0.707 gives -1 and 2 gives 2.
            int zoomdelta = (int)Math.Round(Math.Log(Zoom / MIDDLE_ZOOM, ZoomGeometricDelta));

            return zoomdelta;
        }
        private void icbeView_SelectedValueChanged(object sender, EventArgs e)
        {
            // Switching views goes through the same check as the other settings, so loading a
            // preference that sets the view does not save.
            if (SettingsChanged())
            {
                SaveUserSettings(icbeView);
                GenChart();
            }
        }

        private void ucResultChart_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the control or the chart closes the hint popup.
            popConHint.ClosePopupByOwnerEdit();
        }

        private void chartControl1_MouseLeave(object sender, EventArgs e)
        {
            popConHint.ClosePopupByOwnerEdit();
        }

        private void rchTopN_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // The popup and its table are sized to fit the spin edit plus 12 px. It opens at the
            // spot GuessPopupPosition returns.
            tlpPopConTopN.Size = new Size(speTopN.Right + 12, 26);
            popConTopN.PopupFormMinSize = popConTopN.PopupFormSize = new Size(speTopN.Right + 12, 35);
            popConTopN.Show(this.PointToClient(GuessPopupPosition(rchTopN)));
        }

        private void rchIncomplete_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            tlpPopConIncomplete.Size = new Size(speIncomplete.Right + 12, 26);
            popConIncomplete.PopupFormMinSize = popConIncomplete.PopupFormSize = new Size(speIncomplete.Right + 12, 35);
            popConIncomplete.Show(this.PointToClient(GuessPopupPosition(rchIncomplete)));
        }

        private Point GuessPopupPosition(DevExpressRichTextEdit rch)
        {
            // Uses the mouse position when it lies over the rich edit. Otherwise it uses the
            // edit's lower-left corner offset by 3 px, in screen coordinates.
            Point mousePoint = MousePosition;
            if (rch.Bounds.Contains(rch.Parent.PointToClient(mousePoint)))
                return mousePoint;
            else
            {
                Point popPoint = new Point(rch.Left, rch.Bottom);
                popPoint.Offset(3, 3);
                return rch.Parent.PointToScreen(popPoint);
            }
        }

        private void popConTopN_EmptyEditClosed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            // Commits typed text to Value before comparing, so an edit left unconfirmed when the
            // popup closed still counts.
            speTopN.DoValidate();
            if (SettingsChanged())
            {
                SaveUserSettings(speTopN);
                GenChart();
            }
        }
        /// <summary>
        /// Sends a fixed feature event to the usage-statistics collector.
        /// </summary>
        private void UsageStatistics_SQLRewrite_MultiBindTestRun_IncludeAlternativesWithInCompleteTestRunInNoMoreThan()
        {
            //OptimizeSQL(SQLRewrite MultiBindTestRun Include Alternatives With In Complete Test Run In No More Than)
            //Produce an event when the number of alternatives exceeds 'No more than' field
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "SQLRewrite MultiBindTestRun Include Alternatives With In Complete Test Run In No More Than");
        }

        private void UsageStatistics_PlanControl_MultiBindTestRun_IncludeAlternativesWithInCompleteTestRunInNoMoreThan()
        {
            //OptimizeSQL(PlanControl MultiBindTestRun Include Alternatives With In Complete Test Run In No More Than)
            //produce an event when "Include alternatives with incomplete test runs in no more than" attribute is changed
            UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeSQL", "PlanControl MultiBindTestRun Include Alternatives With In Complete Test Run In No More Than");
        }
        private void popConIncomplete_EmptyEditClosed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            // Besides saving and redrawing, a changed incomplete limit sends a usage event that
            // depends on the lab mode. Other modes send nothing.
            speIncomplete.DoValidate();
            if (SettingsChanged())
            {
                SaveUserSettings(speIncomplete);
                if (CurrentSession != null)
                {
                    switch (CurrentSession.Mode)
                    {
                        case LabMode.PerformanceTestRunMulti:
                            UsageStatistics_SQLRewrite_MultiBindTestRun_IncludeAlternativesWithInCompleteTestRunInNoMoreThan();
                            break;
                        case LabMode.PlanControlMulti:
                            UsageStatistics_PlanControl_MultiBindTestRun_IncludeAlternativesWithInCompleteTestRunInNoMoreThan();
                            break;
                        default:
                            break;
                    }
                }

                GenChart();
            }
        }
        internal void SelectionChanged()
        {
            // A change of selection elsewhere only triggers a rebuild.
            GenChart();
        }

        private void chkLstBxSeries_DrawItem(object sender, DevExpress.XtraEditors.ListBoxDrawItemEventArgs e)
        {
            // In the variation view each row's text takes its line's color. The select-all row has
            // no series and keeps the default color.
            object objSeries = chkLstBxSeries.Items[e.Index].Value;
            Series series = objSeries as DevExpress.XtraCharts.Series;
            if (series != null && series.View is LineSeriesView)
            {
                e.Appearance.ForeColor = series.View.Color;
            }
        }

        private Color GetPaletteColor(Series series)
        {
            var chart = chartControlMain;
            // Fetches one palette entry per series and returns the one at the series' index. Black
            // is returned for a series not in the chart.
            DevExpress.XtraCharts.PaletteEntry[] colors = chart.GetPaletteEntries(chart.Series.Count);
            int indexof = chart.Series.IndexOf(series);
            if (indexof >= 0)
                return colors[indexof].Color;
            return Color.Black;
        }

        private void chkLstBxSeries_MouseClick(object sender, MouseEventArgs e)
        {
            // A left click beyond the first 13 pixels of a scenario row opens the color dialog and
            // recolors that row's series. The row then repaints in the new color.
            if (((e.Button == MouseButtons.Left) & (e.X > 13)))
            {
                var series = chkLstBxSeries.Items[chkLstBxSeries.SelectedIndex].Value as Series;
                if (series != null && series.Tag is CTRResultScenario)
                    if (colorDialog1.ShowDialog() == DialogResult.OK)
                    {
                        series.View.Color = colorDialog1.Color;
                    }
                chkLstBxSeries.Refresh();
            }
        }

        /// <summary>
        /// Raised with the newly chosen goal from icbeGoal.
        /// </summary>
        public event GoalHandler GoalChanged;

        /// <summary>
        /// Raised when a bar or dot is selected, with its scenario and the bind set, which is null
        /// for a bar.
        /// </summary>
        public event LoadCTRDetailHandler OnLoadDetail;

        /// <summary>
        /// Asked while drawing whether a scenario or bind set is the current one. The answer
        /// decides the thicker borders, lines and markers.
        /// </summary>
        public event CheckCurrentHandler OnCheckCurrent;
    }
}
