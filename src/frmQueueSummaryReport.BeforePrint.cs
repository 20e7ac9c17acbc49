/*
 * Fills the queue summary report's bands just before each one prints. Most handlers copy counters
 * held in report fields (FSQL*, FJobs*, FImp*) into value labels and build chart points from the
 * same numbers, so those fields must be filled before printing starts. Label captions double as
 * chart point names and legend texts, which keeps each chart's wording the same as its table.
 * Chart colors are loaded from stored preferences on every print. The improvement bar chart gets
 * percentage values in its BeforePrint handler, and chtImprovement_CustomDrawSeriesPoint later
 * recolors the bars that the same fields show as not improved.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Threading;
using DevExpress.XtraCharts;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Queue
{
   public partial class frmQueueSummaryReport : OraReport
   {
      #region Event handles
      /// <summary>
      /// The BeforePrint event of detail band xrDTOPN.
      /// </summary>
      private void detTopNJobsTimes_BeforePrint(object sender, PrintEventArgs e)
      {
         //Report the number of jobs.
         lblNumofJobs.Text = string.Format(lblNumofJobs.Text, FQueueGroupForReport.GroupJobs.AllJobInfos.Count.ToString());
         // An empty filter selects every row, and the sort string orders them by TotalImprovement
         // from largest to smallest, so the best jobs fill the first slots.
         DataRow[] sortedRows = StatisticsHighestTimes().Select("", "TotalImprovement DESC");
         // The index starts at 1 to match control names such as xrSortOrder1 to xrSortOrder10,
         // while rows are read at index - 1. At most ten slots are filled. With 4 rows, slots 1 to
         // 4 are set and slots 5 to 10 keep their designer text.
         for (int index = 1; index <= 10 && index <= sortedRows.Length; index++)
         {
            //Sequence code
            var xrSeq = FindControl("xrSortOrder" + index.ToString(), true);
            // FindControl searches nested controls; a slot whose control is absent is skipped
            // instead of failing.
            if (xrSeq != null)
               xrSeq.Text = index.ToString();
            //Type code
            var controlo = FindControl("xrJobType" + index.ToString(), true);
            // The job type column fills this slot as plain text with no formatting.
            if (controlo != null)
               controlo.Text = sortedRows[index - 1]["JobType"].ToString();
            //Database Name
            controlo = FindControl("xrPathOwner" + index.ToString(), true);
            // The JobPath column goes into the control named xrPathOwner.
            if (controlo != null)
               controlo.Text = sortedRows[index - 1]["JobPath"].ToString();
            //Job Name
            controlo = FindControl("xrNameofObject" + index.ToString(), true);
            if (controlo != null)
            {
               // Only the first line of the object name is shown. For "JOB_A" followed by a
               // newline and more text, pos is 5 and the text becomes "JOB_A". A name that begins
               // with a newline (pos 0) or has none (pos -1) is shown whole.
               int pos = sortedRows[index - 1]["ObjectName"].ToString().IndexOf(Environment.NewLine);
               controlo.Text = pos > 0 ? sortedRows[index - 1]["ObjectName"].ToString().Remove(pos) : sortedRows[index - 1]["ObjectName"].ToString();
            }
            //Imporvement time
            controlo = FindControl("xrTimesofImprove" + index.ToString(), true);
            if (controlo != null)
            {
               // The value starts at -1 so that anything not read as a positive number ends in the
               // blank branch below.
               double dblTotalImprove = -1;
               DisplayFormat.TryParse(sortedRows[index - 1]["TotalImprovement"].ToString(), out dblTotalImprove);
               // Zero or negative improvement leaves the cell empty rather than printing 0.
               if (dblTotalImprove <= 0)
                  controlo.Text = string.Empty;
               else
               {
                  controlo.Text = DisplayFormat.ToDisplayFloatOptional(dblTotalImprove);
               }
            }
         }
      }
      /// <summary>
      /// The BeforePrint event of the report chart showing the total number of SQL onces.
      /// </summary>
      private void detNumberofImprovedSQL_BeforePrint(object sender, PrintEventArgs e)
      {
         // Three colors are added in the same order as the three points below: improved, not
         // improved, then not optimized.
         var palette = chtAllSQL.PaletteRepository[chtAllSQL.PaletteName];
         palette.Clear();
         palette.Add(Color.FromArgb(OraColorEditHelper.Instance.LoadColorFromReg(ParameterKeyEx.queue_Chart_Improved_SQLColor)));
         palette.Add(Color.FromArgb(OraColorEditHelper.Instance.LoadColorFromReg(ParameterKeyEx.queue_Chart_NoImproved_SQLColor)));
         palette.Add(Color.FromArgb(OraColorEditHelper.Instance.LoadColorFromReg(ParameterKeyEx.queue_Chart_NoOpt_SQLColor)));
         // Each total adds the P, C and S counters. These are the problematic, complex and simple
         // groups, as the classification handler's labels show.
         var numsqlimproved = FSQLPOptwithImp + FSQLCOptwithImp + FSQLSOptwithImp;
         var numsqlnoimproved = FSQLPOptwithNoImp + FSQLCOptwithNoImp + FSQLSOptwithNoImp;
         var numsqlnonlyoptimized = FSQLPOptNone + FSQLCOptNone + FSQLSOptNone;
         // The T labels show the totals; the P, C and S labels show each group's own count for
         // that state.
         xrSQLTImprovedValue.Text = DisplayFormat.ToDisplayFloatOptional(numsqlimproved);
         xrSQLPImprovedValue.Text = DisplayFormat.ToDisplayFloatOptional(FSQLPOptwithImp);
         xrSQLCImprovedValue.Text = DisplayFormat.ToDisplayFloatOptional(FSQLCOptwithImp);
         xrSQLSImprovedValue.Text = DisplayFormat.ToDisplayFloatOptional(FSQLSOptwithImp);
         xrSQLTNoImprovedValue.Text = DisplayFormat.ToDisplayFloatOptional(numsqlnoimproved);
         xrSQLPNoImprovedValue.Text = DisplayFormat.ToDisplayFloatOptional(FSQLPOptwithNoImp);
         xrSQLCNoImprovedValue.Text = DisplayFormat.ToDisplayFloatOptional(FSQLCOptwithNoImp);
         xrSQLSNoImprovedValue.Text = DisplayFormat.ToDisplayFloatOptional(FSQLSOptwithNoImp);
         xrSQLTNoOptValue.Text = DisplayFormat.ToDisplayFloatOptional(numsqlnonlyoptimized);
         xrSQLPNoOptValue.Text = DisplayFormat.ToDisplayFloatOptional(FSQLPOptNone);
         xrSQLCNoOptValue.Text = DisplayFormat.ToDisplayFloatOptional(FSQLCOptNone);
         xrSQLSNoOptValue.Text = DisplayFormat.ToDisplayFloatOptional(FSQLSOptNone);
         // Point names come from the label captions, so the pie slices read the same as the table.
         // The values repeat the three totals computed above.
         chtAllSQL.Series[0].Points.Add(new SeriesPoint(xrSQLImproved.Text, new double[] { (FSQLPOptwithImp + FSQLCOptwithImp + FSQLSOptwithImp) }));
         chtAllSQL.Series[0].Points.Add(new SeriesPoint(xrSQLNoImproved.Text, new double[] { (FSQLPOptwithNoImp + FSQLCOptwithNoImp + FSQLSOptwithNoImp) }));
         chtAllSQL.Series[0].Points.Add(new SeriesPoint(xrSQLNoOpt.Text, new double[] { (FSQLPOptNone + FSQLCOptNone + FSQLSOptNone) }));
         // The UI culture is switched before NoSQLForChart is read below, so the no-data message
         // comes out in the chosen language.
         if (!string.IsNullOrEmpty(Quest.Tuning.Oracle.Common.TParaComm.Instance.LanguageName))
            rcQueueUI_TempForReport.Culture = Thread.CurrentThread.CurrentUICulture = ReportCurrentUICulture;
         // When all three totals are zero, the pie is replaced by a disabled chart carrying the
         // no-data message; the zero points added above stay in the series.
         if (numsqlimproved + numsqlnoimproved + numsqlnonlyoptimized <= 0)//No data.
            chtAllSQL.ShowDisableChart(string.Empty, rcQueueUI_TempForReport.NoSQLForChart, ViewType.Pie);
         // The second chart gets the same three preference colors in the same order.
         var palette1 = chtSQLInfo.PaletteRepository[chtSQLInfo.PaletteName];
         palette1.Clear();
         palette1.Add(Color.FromArgb(OraColorEditHelper.Instance.LoadColorFromReg(ParameterKeyEx.queue_Chart_Improved_SQLColor)));
         palette1.Add(Color.FromArgb(OraColorEditHelper.Instance.LoadColorFromReg(ParameterKeyEx.queue_Chart_NoImproved_SQLColor)));
         palette1.Add(Color.FromArgb(OraColorEditHelper.Instance.LoadColorFromReg(ParameterKeyEx.queue_Chart_NoOpt_SQLColor)));

         // Series 0 holds the P counters, series 1 the C counters and series 2 the S counters.
         // Each series has one point per state, in improved, not improved, not optimized order.
         chtSQLInfo.Series[0].Points.Add(new SeriesPoint(xrSQLImproved.Text, new double[] { FSQLPOptwithImp }));
         chtSQLInfo.Series[0].Points.Add(new SeriesPoint(xrSQLNoImproved.Text, new double[] { FSQLPOptwithNoImp }));
         chtSQLInfo.Series[0].Points.Add(new SeriesPoint(xrSQLNoOpt.Text, new double[] { FSQLPOptNone }));

         chtSQLInfo.Series[1].Points.Add(new SeriesPoint(xrSQLImproved.Text, new double[] { FSQLCOptwithImp }));
         chtSQLInfo.Series[1].Points.Add(new SeriesPoint(xrSQLNoImproved.Text, new double[] { FSQLCOptwithNoImp }));
         chtSQLInfo.Series[1].Points.Add(new SeriesPoint(xrSQLNoOpt.Text, new double[] { FSQLCOptNone }));

         chtSQLInfo.Series[2].Points.Add(new SeriesPoint(xrSQLImproved.Text, new double[] { FSQLSOptwithImp }));
         chtSQLInfo.Series[2].Points.Add(new SeriesPoint(xrSQLNoImproved.Text, new double[] { FSQLSOptwithNoImp }));
         chtSQLInfo.Series[2].Points.Add(new SeriesPoint(xrSQLNoOpt.Text, new double[] { FSQLSOptNone }));

         // Legend texts reuse the three state captions, one per series.
         chtSQLInfo.Series[0].LegendText = xrSQLImproved.Text;
         chtSQLInfo.Series[1].LegendText = xrSQLNoImproved.Text;
         chtSQLInfo.Series[2].LegendText = xrSQLNoOpt.Text;
      }
      /// <summary>
      /// The BeforePrint event of the report chart showing the number of jobs.
      /// </summary>
      private void detNumOfImprovedJobs_BeforePrint(object sender, PrintEventArgs e)
      {
         // Five job counters are shown; the total below is their sum.
         xrJobsWithImprovementValue.Text = DisplayFormat.ToDisplayFloatOptional(FJobsImps);
         xrJobsWithoutImprovementValue.Text = DisplayFormat.ToDisplayFloatOptional(FJobsNoImps);
         xrJobsNotCompleteValue.Text = DisplayFormat.ToDisplayFloatOptional(FJobsNotComplete);
         xrJobsAbortValue.Text = DisplayFormat.ToDisplayFloatOptional(FJobsAborted);
         xrJobsErrorValue.Text = DisplayFormat.ToDisplayFloatOptional(FJobsError);
         // The total is recomputed from the five counters rather than read from the queue group.
         // For example, 3+2+1+0+1 gives 7.
         xrTotalJobsValue.Text = DisplayFormat.ToDisplayFloatOptional(FJobsImps + FJobsNoImps + FJobsNotComplete + FJobsAborted + FJobsError);

         // Points are added in the same order as the labels above, one per job state, named by the
         // label captions.
         chtTotalJobs.Series[0].Points.Add(new SeriesPoint(xrJobsWithImprovement.Text, new double[] { FJobsImps }));
         chtTotalJobs.Series[0].Points.Add(new SeriesPoint(xrJobsWithoutImprovement.Text, new double[] { FJobsNoImps }));
         chtTotalJobs.Series[0].Points.Add(new SeriesPoint(xrJobsNotComplete.Text, new double[] { FJobsNotComplete }));
         chtTotalJobs.Series[0].Points.Add(new SeriesPoint(xrJobsAbort.Text, new double[] { FJobsAborted }));
         chtTotalJobs.Series[0].Points.Add(new SeriesPoint(xrJobsError.Text, new double[] { FJobsError }));
         // The culture is set before NoJobForChart is read so the message is localized.
         if (!string.IsNullOrEmpty(Quest.Tuning.Oracle.Common.TParaComm.Instance.LanguageName))
            rcQueueUI_TempForReport.Culture = Thread.CurrentThread.CurrentUICulture = ReportCurrentUICulture;
         // The disabled chart appears only when all five counters sum to zero or less.
         if (FJobsImps + FJobsNoImps + FJobsNotComplete + FJobsAborted + FJobsError <= 0)//No data.
            chtTotalJobs.ShowDisableChart(string.Empty, rcQueueUI_TempForReport.NoJobForChart, ViewType.Pie);
      }
      /// <summary>
      /// The BeforePrint event of the report chart showing the elapsed time of the queue jobs.
      /// </summary>
      private void detAllJobElapTime_BeforePrint(object sender, PrintEventArgs e)
      {
         // The culture is set first so that C_BestSQLNoImprovment below comes from the chosen
         // language.
         if (!string.IsNullOrEmpty(Quest.Tuning.Oracle.Common.TParaComm.Instance.LanguageName))
            rcFrmQueueSummaryReport_TempForReport.Culture = Thread.CurrentThread.CurrentUICulture = ReportCurrentUICulture;

         // Each series view is cast to BarSeriesView and given a solid fill and a preference
         // color. The third color (SeriesColor3) is the same one the custom draw handler uses for
         // bars that show no improvement.
         var ser = chtImprovement.Series[C_chtImprovement_serOrgSQL];
         var BV1 = ser.View as DevExpress.XtraCharts.BarSeriesView;
         BV1.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
         BV1.Color = Color.FromArgb(OraColorEditHelper.Instance.LoadColorFromReg(ParameterKeyEx.queue_Summary_SeriesColor1));
         ser.LegendText = xrImpOrgSQL.Text;//O

         ser = chtImprovement.Series[C_chtImprovement_serBestSQLImprovement];
         BV1 = ser.View as DevExpress.XtraCharts.BarSeriesView;
         BV1.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
         BV1.Color = Color.FromArgb(OraColorEditHelper.Instance.LoadColorFromReg(ParameterKeyEx.queue_Summary_SeriesColor2));
         ser.LegendText = xrImpBestSQL.Text;//B

         ser = chtImprovement.Series[C_chtImprovement_serBestNoImprovement];
         BV1 = ser.View as DevExpress.XtraCharts.BarSeriesView;
         BV1.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
         BV1.Color = Color.FromArgb(OraColorEditHelper.Instance.LoadColorFromReg(ParameterKeyEx.queue_Summary_SeriesColor3));
         ser.LegendText = rcFrmQueueSummaryReport_TempForReport.C_BestSQLNoImprovment;

         // Elapsed and report times are formatted as hours, minutes, seconds and milliseconds;
         // cost is shown as a number.
         xrImpElapOrgSQLValue.Text = DisplayFormat.ToDisplayHMSMS(FImpElapTimeOrgSQL);//O
         xrImpRepOrgSQLValue.Text = DisplayFormat.ToDisplayHMSMS(FImpRepTimeOrgSQL);
         xrImpCostOrgSQLValue.Text = DisplayFormat.ToDisplayFloatOptional(FImpCostOrgSQL);

         xrImpElapBestSQLValue.Text = DisplayFormat.ToDisplayHMSMS(FImpElapTimeBestSQL);//B
         xrImpRepTimeBestSQLValue.Text = DisplayFormat.ToDisplayHMSMS(FImpRepTimeBestSQL);
         xrImpCostBestSQLValue.Text = DisplayFormat.ToDisplayFloatOptional(FImpCostBestSQL);

         // Bar values are set only when at least one job was optimized; otherwise the chart keeps
         // its designer values.
         if (FQueueGroupForReport.JobsNotOptimized != FQueueGroupForReport.TotalJob)
         {
            //Display elapsed time
            chtImprovement.Series[0].Points[0].Values[0] = 100;
            // The original bar is fixed at 100 and the best bar is shown as a percentage of it.
            // For example, 20 s original and 5 s best gives 25. A best time equal to or longer
            // than the original is capped at 100.
            if (FImpElapTimeOrgSQL.TotalSeconds == 0)//Zero is operator
            {
               // With a zero original there is no base to divide by. A zero best then gives 100,
               // and a nonzero best uses its seconds times 100, so 0.5 s gives 50.
               if (FImpElapTimeBestSQL.TotalSeconds == 0)
                  chtImprovement.Series[1].Points[0].Values[0] = 100;
               else
                  chtImprovement.Series[1].Points[0].Values[0] = FImpElapTimeBestSQL.TotalSeconds * 100;
            }
            else if (FImpElapTimeOrgSQL.TotalSeconds > FImpElapTimeBestSQL.TotalSeconds)
               chtImprovement.Series[1].Points[0].Values[0] = FImpElapTimeBestSQL.TotalSeconds / FImpElapTimeOrgSQL.TotalSeconds * 100;
            else
               chtImprovement.Series[1].Points[0].Values[0] = 100;

            //Display report time
            chtImprovement.Series[0].Points[1].Values[0] = 100;
            // Report time follows the same rules on point 1 of each series.
            if (FImpRepTimeOrgSQL.TotalSeconds == 0)//Zero is operator
            {
               // With a zero original report time, a zero best gives 100 and a nonzero best uses
               // its seconds times 100.
               if (FImpRepTimeBestSQL.TotalSeconds == 0)
                  chtImprovement.Series[1].Points[1].Values[0] = 100;
               else
                  chtImprovement.Series[1].Points[1].Values[0] = FImpRepTimeBestSQL.TotalSeconds * 100;
            }
            else if (FImpRepTimeOrgSQL.TotalSeconds > FImpRepTimeBestSQL.TotalSeconds)
               chtImprovement.Series[1].Points[1].Values[0] = FImpRepTimeBestSQL.TotalSeconds / FImpRepTimeOrgSQL.TotalSeconds * 100;
            else
               chtImprovement.Series[1].Points[1].Values[0] = 100;

            // Cost follows the same rules on point 2. For example, 400 original and 300 best gives
            // 75.
            chtImprovement.Series[0].Points[2].Values[0] = 100;
            if (FImpCostOrgSQL == 0)
            {
               // With a zero original cost, a zero best gives 100 and a nonzero best uses the raw
               // cost times 100.
               if (FImpCostBestSQL == 0)
                  chtImprovement.Series[1].Points[2].Values[0] = 100;
               else
                  chtImprovement.Series[1].Points[2].Values[0] = FImpCostBestSQL * 100;
            }
            else if (FImpCostOrgSQL > FImpCostBestSQL)
               chtImprovement.Series[1].Points[2].Values[0] = FImpCostBestSQL / FImpCostOrgSQL * 100;
            else
               chtImprovement.Series[1].Points[2].Values[0] = 100;
         }
      }
      /// <summary>
      /// The BeforePrint event of the report chart showing the classfication of SQL onces.
      /// </summary>
      private void detNumofSQLClassification_BeforePrint(object sender, PrintEventArgs e)
      {
         if (!string.IsNullOrEmpty(Quest.Tuning.Oracle.Common.TParaComm.Instance.LanguageName))
            rcQueueUI_TempForReport.Culture = Thread.CurrentThread.CurrentUICulture = ReportCurrentUICulture;

         xrTotalSQLsValue.Text = DisplayFormat.ToDisplayFloatOptional(FSQLP + FSQLC + FSQLS + FSQLI);
         xrSQLProblematicValue.Text = DisplayFormat.ToDisplayFloatOptional(FSQLP);
         xrSQLComplexValue.Text = DisplayFormat.ToDisplayFloatOptional(FSQLC);
         xrSQLsimpleValue.Text = DisplayFormat.ToDisplayFloatOptional(FSQLS);
         xrSQLInvalidValue.Text = DisplayFormat.ToDisplayFloatOptional(FSQLI);
         var palette = chtSQL.PaletteRepository[chtSQL.PaletteName];
         palette.Clear();
         palette.Add(Color.FromArgb(OraColorEditHelper.Instance.LoadColorFromReg(ParameterKeyEx.queue_Chart_Problematic_SQLColor)));
         palette.Add(Color.FromArgb(OraColorEditHelper.Instance.LoadColorFromReg(ParameterKeyEx.queue_Chart_Complex_SQLColor)));
         palette.Add(Color.FromArgb(OraColorEditHelper.Instance.LoadColorFromReg(ParameterKeyEx.queue_Chart_Simple_SQLColor)));
         palette.Add(Color.FromArgb(OraColorEditHelper.Instance.LoadColorFromReg(ParameterKeyEx.queue_Chart_Invalid_SQLColor)));

         chtSQL.Series[0].Points.Add(new SeriesPoint(xrSQLProblematic.Text, new double[] { FSQLP }));
         chtSQL.Series[0].Points.Add(new SeriesPoint(xrSQLComplex.Text, new double[] { FSQLC }));
         chtSQL.Series[0].Points.Add(new SeriesPoint(xrSQLsimple.Text, new double[] { FSQLS }));
         chtSQL.Series[0].Points.Add(new SeriesPoint(xrSQLInvalid.Text, new double[] { FSQLI }));

         if (FSQLP + FSQLC + FSQLS + FSQLI <= 0)//No data.
            chtSQL.ShowDisableChart(string.Empty, rcQueueUI_TempForReport.NoSQLForChart, ViewType.Pie);
      }
      #endregion
      /// <summary>
      /// Custom draw series point to dynamic change chart draw color
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void chtImprovement_CustomDrawSeriesPoint(object sender, DevExpress.XtraCharts.CustomDrawSeriesPointEventArgs e)
      {
         // Runs for every drawn point. The flag is set only for the bar of Series[1] at the point
         // whose original value is nonzero and not greater than the best value; those are the bars
         // set to 100 by the capping branches above.
         bool isNeedDrawNoImprovedColor = false;
         if (FImpElapTimeOrgSQL.TotalSeconds != 0 && FImpElapTimeOrgSQL.TotalSeconds <= FImpElapTimeBestSQL.TotalSeconds
            && e.Series == chtImprovement.Series[1] && e.SeriesPoint == chtImprovement.Series[1].Points[0])
         {
            isNeedDrawNoImprovedColor = true;
         }
         // The same test for the report time bar, point 1.
         if (FImpRepTimeOrgSQL.TotalSeconds != 0 && FImpRepTimeOrgSQL.TotalSeconds <= FImpRepTimeBestSQL.TotalSeconds
            && e.Series == chtImprovement.Series[1] && e.SeriesPoint == chtImprovement.Series[1].Points[1])
         {
            isNeedDrawNoImprovedColor = true;
         }
         // The same test for the cost bar, point 2.
         if (FImpCostOrgSQL != 0 && FImpCostOrgSQL <= FImpCostBestSQL
            && e.Series == chtImprovement.Series[1] && e.SeriesPoint == chtImprovement.Series[1].Points[2])
         {
            isNeedDrawNoImprovedColor = true;
         }
         if (isNeedDrawNoImprovedColor)
         {
            // The no-improvement color is read from preferences each time a flagged point is
            // drawn, so it tracks the color given to the third series.
            Color noImpColor = Color.FromArgb(OraColorEditHelper.Instance.LoadColorFromReg(ParameterKeyEx.queue_Summary_SeriesColor3));
            chtImprovement.ChangeBarPointColor(e.SeriesDrawOptions as DevExpress.XtraCharts.BarDrawOptions, noImpColor);
         }
      }
   }
}
