/*
 * Builds a printable summary report for one queue group of tuning jobs, with charts, counts and a
 * per-job detail list. The constructor sets resource cultures, creates the controls and binds the
 * group's job list to the all-jobs detail band. It then runs CalculateParamforReport once, which
 * totals the per-job figures into the class's counter fields. Those counters are read later by the
 * chart draw handler, so they must be filled before printing starts. During printing, BeforePrint
 * handlers fill text cells and chart points, and the job detail handler fills one table per
 * JobInfo row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using Quest.Tuning.SQLWorkload.SQLTuning;
using Quest.Tuning.SQLWorkload;
using Quest.Tuning.SQLWorkload.SQLTuning;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Common.Business;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class frmQueueSummaryReport : Quest.Tuning.Oracle.Common.OraReport
    {
        /// <summary>
        /// Holds the thread's UI culture as it was when this report object was created.
        /// </summary>
        private System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentUICulture;
        /// <summary>
        /// Module decoded from the row being printed; Detail5_BeforePrint overwrites it on each
        /// row, and it stays pmInvalid until the first row.
        /// </summary>
        private TBaseCommon.ProductModule PM = TBaseCommon.ProductModule.pmInvalid;



        /// <summary>
        /// Running totals that start at zero and are added to by CalculateParamforReport; because
        /// that method uses +=, a second call would double them.
        /// </summary>
        private TimeSpan FImpElapTimeOrgSQL = new TimeSpan(0, 0, 0, 0, 0);
        private TimeSpan FImpElapTimeBestSQL = new TimeSpan(0, 0, 0, 0, 0);
        private TimeSpan FImpRepTimeOrgSQL = new TimeSpan(0, 0, 0, 0, 0);
        private TimeSpan FImpRepTimeBestSQL = new TimeSpan(0, 0, 0, 0, 0);

        /// <summary>
        /// Position numbers 1 through 13, one per job detail row, in the same order as the row
        /// visibility assignments in Detail5_BeforePrint.
        /// </summary>
        private int FJobTypeIndex = 1;
        private int FPathOwnerIndex = 2;
        private int FNameofObjectIndex = 3;
        private int FSummittedByIndex = 4;
        private int FStatusIndex = 5;
        private int FUserActionIndex = 6;
        private int FTimesofImproveIndex = 7;
        private int FConnectionIndex = 8;
        private int FSetSchemaIndex = 9;
        private int FExeConnectionIndex = 10;
        private int FExeSchemaIndex = 11;
        private int FDateModifiedIndex = 12;
        private int FUserCommentsIndex = 13;


        /// <summary>
        /// Takes the queue group whose jobs and counts supply every band, chart and label in the
        /// report.
        /// </summary>
        public frmQueueSummaryReport(QueueGroup aQueueGroupForReport)
        {


            // Resource cultures are set before InitializeComponent, so any text those resource
            // classes supply while the controls are built comes out in the report culture.
            System.Globalization.CultureInfo reportCulture = ReportCurrentUICulture;
            rcFrmQueueSummaryReport_TempForReport.Culture = reportCulture;
            Quest.Tuning.Common.rcCommon_TempForReport.Culture = reportCulture;
            InitializeComponent();
            // Runs after InitializeComponent so the named controls it lists already exist when the
            // report subscribes to custom fonts.
            SetComponentFont();
            FQueueGroupForReport = aQueueGroupForReport;
            // The job detail handler casts each current row of this band to JobInfo, so this
            // source must hold JobInfo items.
            detTotalNumOfJobs.DataSource = FQueueGroupForReport.GroupJobs.AllJobInfos;
            // Totals are computed here, once, before any printing, because
            // chtSQLInfo_CustomDrawSeriesPoint reads them while drawing.
            CalculateParamforReport();
            StatisticsHighestTimes();
            // Levels 0 to 6 fix the order of the detail bands, from the job status chart first to
            // the list of all jobs last.
            detBatchAllJobStatus.Level = 0;
            detAllJobElapTime.Level = 1;
            detNumberofImprovedSQL.Level = 2;
            detNumOfImprovedJobs.Level = 3;
            detNumofSQLClassification.Level = 4;
            detTopNJobsTimes.Level = 5;
            detTotalNumOfJobs.Level = 6;

            // Each band's visibility comes from its own queue parameter flag; the batch group
            // header and the batch info band share one flag.
            this.grpHeaderBatchInfor.Visible = this.DetailBatchInfo.Visible = TParaQueue.Instance.GroupInfo.Value;
            this.detBatchAllJobStatus.Visible = TParaQueue.Instance.JobOptmizationStatus.Value;
            this.detAllJobElapTime.Visible = TParaQueue.Instance.OverallImprovement.Value;
            this.detNumberofImprovedSQL.Visible = TParaQueue.Instance.NumberofSQLsImproved.Value;
            this.detNumOfImprovedJobs.Visible = TParaQueue.Instance.NumberofJobsImproved.Value;
            this.detNumofSQLClassification.Visible = TParaQueue.Instance.JobsSummary.Value;
            this.detTopNJobsTimes.Visible = TParaQueue.Instance.Top10JobsList.Value;
            this.detTotalNumOfJobs.Visible = TParaQueue.Instance.AllJobsDetails.Value;

            // Sets equal margins of 65 on all four sides.
            this.Margins = new System.Drawing.Printing.Margins(65, 65, 65, 65);
        }

        /// <summary>
        /// Sets up the shared font exclusion list and registers this report for custom fonts.
        /// </summary>
        private void SetComponentFont()
        {
            // The list is reached through the type rather than an instance, so it is cleared first
            // to drop names added by earlier setup before this report's names go in.
            Quest.Tuning.Common.DevExpressCtrls.DevExpressXtraReport.ReportUIComponent_NoCustomFontNeeded.Clear();
            // The names added are the logo, the title labels, the page info and the charts, which
            // are kept out of the custom font applied by Subscribe.
            Quest.Tuning.Common.DevExpressCtrls.DevExpressXtraReport.ReportUIComponent_NoCustomFontNeeded.Add("picSQLOptimizer");
            Quest.Tuning.Common.DevExpressCtrls.DevExpressXtraReport.ReportUIComponent_NoCustomFontNeeded.Add("lblSQLOptimizer");
            Quest.Tuning.Common.DevExpressCtrls.DevExpressXtraReport.ReportUIComponent_NoCustomFontNeeded.Add("lblForOracle");
            Quest.Tuning.Common.DevExpressCtrls.DevExpressXtraReport.ReportUIComponent_NoCustomFontNeeded.Add("xrPageInfo1");
            Quest.Tuning.Common.DevExpressCtrls.DevExpressXtraReport.ReportUIComponent_NoCustomFontNeeded.Add("chtSQL");
            Quest.Tuning.Common.DevExpressCtrls.DevExpressXtraReport.ReportUIComponent_NoCustomFontNeeded.Add("chtAllSQL");
            Quest.Tuning.Common.DevExpressCtrls.DevExpressXtraReport.ReportUIComponent_NoCustomFontNeeded.Add("chtSQLInfo");
            Quest.Tuning.Common.DevExpressCtrls.DevExpressXtraReport.ReportUIComponent_NoCustomFontNeeded.Add("chtTotalJobs");
            Quest.Tuning.Common.DevExpressCtrls.DevExpressXtraReport.ReportUIComponent_NoCustomFontNeeded.Add("chtJobOptStatus");
            Quest.Tuning.Common.DevExpressCtrls.DevExpressXtraReport.ReportUIComponent_NoCustomFontNeeded.Add("chtImprovement");
            // Registers this report under the queue summary report font user type, after the
            // exclusion list is complete.
            Quest.Tuning.Common.CustomFontUtil.Subscribe(CustomFontUserType.QueueSummaryReport, this);
        }

        /// <summary>
        /// Walks every job once and adds its figures into the counter fields. Each figure is
        /// clamped so that a value at or below zero adds nothing. Each job also lands in exactly
        /// one of five status buckets.
        /// </summary>
        public void CalculateParamforReport()
        {
            for (int i = 0; i < FQueueGroupForReport.GroupJobs.AllJobInfos.Count; i++)
            {
                // A negative time is treated as zero; for example, an original elapsed time of -1
                // second adds nothing to the total.
                FImpElapTimeOrgSQL += (FQueueGroupForReport.GroupJobs.AllJobInfos[i].TotalElaspedTimeOrgSQL > new TimeSpan(0, 0, 0, 0, 0)) ? FQueueGroupForReport.GroupJobs.AllJobInfos[i].TotalElaspedTimeOrgSQL : new TimeSpan(0, 0, 0, 0, 0);
                FImpElapTimeBestSQL += (FQueueGroupForReport.GroupJobs.AllJobInfos[i].TotalElaspedTimeBestAltSQL > new TimeSpan(0, 0, 0, 0, 0)) ? FQueueGroupForReport.GroupJobs.AllJobInfos[i].TotalElaspedTimeBestAltSQL : new TimeSpan(0, 0, 0, 0, 0);
                FImpRepTimeOrgSQL += (FQueueGroupForReport.GroupJobs.AllJobInfos[i].TotalResponseTimeOrgSQL > new TimeSpan(0, 0, 0, 0, 0)) ? FQueueGroupForReport.GroupJobs.AllJobInfos[i].TotalResponseTimeOrgSQL : new TimeSpan(0, 0, 0, 0, 0);
                FImpRepTimeBestSQL += (FQueueGroupForReport.GroupJobs.AllJobInfos[i].TotalResponseTimeBestAltSQL > new TimeSpan(0, 0, 0, 0, 0)) ? FQueueGroupForReport.GroupJobs.AllJobInfos[i].TotalResponseTimeBestAltSQL : new TimeSpan(0, 0, 0, 0, 0);
                // Costs and SQL counts use the same clamping as the times, with 0 as the floor.
                FImpCostOrgSQL += (FQueueGroupForReport.GroupJobs.AllJobInfos[i].TotalCostOrgSQL > 0) ? FQueueGroupForReport.GroupJobs.AllJobInfos[i].TotalCostOrgSQL : 0;
                FImpCostBestSQL += (FQueueGroupForReport.GroupJobs.AllJobInfos[i].TotalCostBestAltSQL > 0) ? FQueueGroupForReport.GroupJobs.AllJobInfos[i].TotalCostBestAltSQL : 0;
                FSQLPOptwithImp += (FQueueGroupForReport.GroupJobs.AllJobInfos[i].ProblematicSQLWithImprovement > 0) ? FQueueGroupForReport.GroupJobs.AllJobInfos[i].ProblematicSQLWithImprovement : 0;
                FSQLPOptwithNoImp += (FQueueGroupForReport.GroupJobs.AllJobInfos[i].ProblematicSQLWithNoImprovement > 0) ? FQueueGroupForReport.GroupJobs.AllJobInfos[i].ProblematicSQLWithNoImprovement : 0;
                // The not-optimized count is the clamped total minus the clamped improved and
                // not-improved counts; for example, 10 problematic, 4 improved and 3 not improved
                // adds 3.
                FSQLPOptNone += ((FQueueGroupForReport.GroupJobs.AllJobInfos[i].ProblematicSQL > 0) ? FQueueGroupForReport.GroupJobs.AllJobInfos[i].ProblematicSQL : 0)
                               - ((FQueueGroupForReport.GroupJobs.AllJobInfos[i].ProblematicSQLWithImprovement > 0) ? FQueueGroupForReport.GroupJobs.AllJobInfos[i].ProblematicSQLWithImprovement : 0)
                               - ((FQueueGroupForReport.GroupJobs.AllJobInfos[i].ProblematicSQLWithNoImprovement > 0) ? FQueueGroupForReport.GroupJobs.AllJobInfos[i].ProblematicSQLWithNoImprovement : 0);
                FSQLCOptwithImp += (FQueueGroupForReport.GroupJobs.AllJobInfos[i].ComplexSQLWithImprovement > 0) ? FQueueGroupForReport.GroupJobs.AllJobInfos[i].ComplexSQLWithImprovement : 0;
                FSQLCOptwithNoImp += (FQueueGroupForReport.GroupJobs.AllJobInfos[i].ComplexSQLWithNoImprovement > 0) ? FQueueGroupForReport.GroupJobs.AllJobInfos[i].ComplexSQLWithNoImprovement : 0;
                FSQLCOptNone += ((FQueueGroupForReport.GroupJobs.AllJobInfos[i].ComplexSQL > 0) ? FQueueGroupForReport.GroupJobs.AllJobInfos[i].ComplexSQL : 0)
                              - ((FQueueGroupForReport.GroupJobs.AllJobInfos[i].ComplexSQLWithImprovement > 0) ? FQueueGroupForReport.GroupJobs.AllJobInfos[i].ComplexSQLWithImprovement : 0)
                              - ((FQueueGroupForReport.GroupJobs.AllJobInfos[i].ComplexSQLWithNoImprovement > 0) ? FQueueGroupForReport.GroupJobs.AllJobInfos[i].ComplexSQLWithNoImprovement : 0);
                FSQLSOptwithImp += (FQueueGroupForReport.GroupJobs.AllJobInfos[i].SimpleSQLWithImprovement > 0) ? FQueueGroupForReport.GroupJobs.AllJobInfos[i].SimpleSQLWithImprovement : 0;
                FSQLSOptwithNoImp += (FQueueGroupForReport.GroupJobs.AllJobInfos[i].SimpleSQLWithNoImprovement > 0) ? FQueueGroupForReport.GroupJobs.AllJobInfos[i].SimpleSQLWithNoImprovement : 0;
                FSQLSOptNone += ((FQueueGroupForReport.GroupJobs.AllJobInfos[i].SimpleSQL > 0) ? FQueueGroupForReport.GroupJobs.AllJobInfos[i].SimpleSQL : 0)
                              - ((FQueueGroupForReport.GroupJobs.AllJobInfos[i].SimpleSQLWithImprovement > 0) ? FQueueGroupForReport.GroupJobs.AllJobInfos[i].SimpleSQLWithImprovement : 0)
                              - ((FQueueGroupForReport.GroupJobs.AllJobInfos[i].SimpleSQLWithNoImprovement > 0) ? FQueueGroupForReport.GroupJobs.AllJobInfos[i].SimpleSQLWithNoImprovement : 0);
                // CompletedAll and RtnCompletedJob both count as improved jobs.
                if (FQueueGroupForReport.GroupJobs.AllJobInfos[i].Status == TOptQStatus.CompletedAll ||
                    FQueueGroupForReport.GroupJobs.AllJobInfos[i].Status == TOptQStatus.RtnCompletedJob)
                {
                    FJobsImps += 1;
                }
                else if (FQueueGroupForReport.GroupJobs.AllJobInfos[i].Status == TOptQStatus.NoImprovement ||
                    FQueueGroupForReport.GroupJobs.AllJobInfos[i].Status == TOptQStatus.CompletedWithNoImprovement)
                {
                    FJobsNoImps += 1;
                }
                else if (FQueueGroupForReport.GroupJobs.AllJobInfos[i].Status == TOptQStatus.ScanAbort)
                {
                    FJobsAborted += 1;
                }
                else if (FQueueGroupForReport.GroupJobs.AllJobInfos[i].Status == TOptQStatus.ScanError)
                {
                    FJobsError += 1;
                }
                else
                {
                    // Any status not matched above, whatever its value, is counted as not
                    // complete.
                    FJobsNotComplete += 1;
                }

                // Per-category SQL totals are summed over all jobs, whatever their status.
                FSQLP += (FQueueGroupForReport.GroupJobs.AllJobInfos[i].ProblematicSQL > 0) ? FQueueGroupForReport.GroupJobs.AllJobInfos[i].ProblematicSQL : 0;
                FSQLC += (FQueueGroupForReport.GroupJobs.AllJobInfos[i].ComplexSQL > 0) ? FQueueGroupForReport.GroupJobs.AllJobInfos[i].ComplexSQL : 0;
                FSQLS += (FQueueGroupForReport.GroupJobs.AllJobInfos[i].SimpleSQL > 0) ? FQueueGroupForReport.GroupJobs.AllJobInfos[i].SimpleSQL : 0;
                FSQLI += (FQueueGroupForReport.GroupJobs.AllJobInfos[i].InvalidSQL > 0) ? FQueueGroupForReport.GroupJobs.AllJobInfos[i].InvalidSQL : 0;
            }
        }

        /// <summary>
        /// Returns a new table with eight typed columns, holding one row per job whose
        /// TotalImprovment is above zero. Rows keep the order of the job list, and nothing here
        /// sorts or limits them.
        /// </summary>
        public DataTable StatisticsHighestTimes()
        {
            DataTable dt = new DataTable();
            // Type.GetType with a full framework name gives the same type as typeof, so each
            // column is typed string, double or int.
            dt.Columns.Add("JobType", System.Type.GetType("System.String"));
            dt.Columns.Add("JobPath", System.Type.GetType("System.String"));
            dt.Columns.Add("ObjectName", System.Type.GetType("System.String"));
            dt.Columns.Add("TotalImprovement", System.Type.GetType("System.Double"));
            dt.Columns.Add("ProblematicSQL", System.Type.GetType("System.Int32"));
            dt.Columns.Add("ComplexSQL", System.Type.GetType("System.Int32"));
            dt.Columns.Add("SimpleSQL", System.Type.GetType("System.Int32"));
            dt.Columns.Add("InvalidSQL", System.Type.GetType("System.Int32"));
            double TotalImp = 0;
            for (int i = 0; i < FQueueGroupForReport.GroupJobs.AllJobInfos.Count; i++)
            {
                // Jobs with zero or negative improvement get no row at all.
                if (FQueueGroupForReport.GroupJobs.AllJobInfos[i].TotalImprovment > 0)
                {
                    TotalImp = FQueueGroupForReport.GroupJobs.AllJobInfos[i].TotalImprovment;
                    // The values must be given in the same order as the columns added above: type,
                    // path, name, improvement, then the four SQL counts.
                    dt.Rows.Add(new object[] { TQueueJobType_ToString_TempForReport.Text(FQueueGroupForReport.GroupJobs.AllJobInfos[i].ScanObjectType),
                                                           FQueueGroupForReport.GroupJobs.AllJobInfos[i].ScanSchemaPath.ToString(),
                                                           FQueueGroupForReport.GroupJobs.AllJobInfos[i].ScanObjectName.ToString(),
                                                           TotalImp, FQueueGroupForReport.GroupJobs.AllJobInfos[i].ProblematicSQL,
                                                           FQueueGroupForReport.GroupJobs.AllJobInfos[i].ComplexSQL,
                                                           FQueueGroupForReport.GroupJobs.AllJobInfos[i].SimpleSQL,
                                                           FQueueGroupForReport.GroupJobs.AllJobInfos[i].InvalidSQL});
                }
            }
            return dt;
        }

        /// <summary>
        /// Runs before each job detail band prints and fills the detail table from the current row
        /// of the all-jobs band. Row visibility and band height are reset on every call, even when
        /// there is no current row.
        /// </summary>
        private void Detail5_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            JobInfo job = (JobInfo)detTotalNumOfJobs.GetCurrentRow();
            if (job != null)
            {
                // When a language name is set, the thread and every resource class are switched
                // back to the report culture before any text for this row is fetched.
                if (!String.IsNullOrEmpty(Quest.Tuning.Oracle.Common.TParaComm.Instance.LanguageName))
                {
                    System.Threading.Thread.CurrentThread.CurrentUICulture = ReportCurrentUICulture;
                    Quest.Tuning.Oracle.Common.rsOracleCommon_TempForReport.Culture = ReportCurrentUICulture;
                    rcQueueCommon_TempForReport.Culture = ReportCurrentUICulture;
                    Quest.Tuning.Common.rcCommon_TempForReport.Culture = ReportCurrentUICulture;
                    Quest.Tuning.Oracle.Common.rcWorkflowCommon_TempForReport.Culture = ReportCurrentUICulture;
                }
                // The shown index is one-based, so row index 0 prints as 1.
                this.xrJobIndexValue.Text = Quest.Tuning.Common.DisplayFormat.ToDisplay(detTotalNumOfJobs.CurrentRowIndex + 1);
                this.xrJobTypeValue.Text = TQueueJobType_ToString_TempForReport.Text(job.ScanObjectType);
                this.xrPathOwnerValue.Text = job.ScanSchemaPath.ToString();
                // The name is cut at its first line break; for example, a first line of PKG
                // followed by a body shows only PKG.
                int intFirstEnterPosition = job.ScanObjectName.ToString().IndexOf(Environment.NewLine);
                // IndexOf gives -1 when there is no line break and 0 when the name starts with
                // one; the check for a value above zero keeps the full text in both cases.
                this.xrNameofObjectValue.Text = intFirstEnterPosition > 0 ? job.ScanObjectName.ToString().Remove(intFirstEnterPosition) : job.ScanObjectName.ToString();
                // SubmittedBy is narrowed through Int16 before the cast to the module enum, and PM
                // keeps the result.
                PM = (TBaseCommon.ProductModule)(Int16)job.SubmittedBy;
                this.xrSummittedByValue.Text = Quest.Tuning.Common.TProductModule_ToString_TempForReport.Text(PM);
                // The status text is shortened by GetStatusString to the part before any
                // parenthesis.
                this.xrStatusValue.Text = GetStatusString(job.Status);
                // Hint actions show the converted ActionComment, uaNone shows nothing, and every
                // other action shows its own name.
                if (job.UserAction != TUserAction.uaHint && job.UserAction != TUserAction.uaNone)
                {
                    this.xrUserActionValue.Text = TUserAction_ToString_TempForReport.Text(job.UserAction);
                }
                else if (job.UserAction == TUserAction.uaNone)
                {
                    this.xrUserActionValue.Text = String.Empty;
                }
                else
                {
                    this.xrUserActionValue.Text = TUserHint_ToString_TempForReport.Text(job.ActionComment);
                }
                // Zero or negative improvement prints as a blank cell instead of a number.
                this.xrTimesofImproveValue.Text = job.TotalImprovment <= 0 ? String.Empty : Quest.Tuning.Common.DisplayFormat.ToDisplay(job.TotalImprovment);
                // Stored connection profiles are passed through ReverseConnectionString to get the
                // text printed in the cell.
                this.xrConnectionValue.Text = Oracle.ConnectionPoolWrapper.TConnectionManager.ReverseConnectionString(job.ConnectionProfile);
                // An empty parsing schema prints as the default schema text; the execution schema
                // below follows the same rule.
                this.xrSetSchemaValue.Text = job.ParsingSchema.ToString() == String.Empty ? Quest.Tuning.Oracle.Common.rsOracleCommon_TempForReport.DefaultSchema : job.ParsingSchema.ToString();
                this.xrExeConnectionValue.Text = Oracle.ConnectionPoolWrapper.TConnectionManager.ReverseConnectionString(job.ExeConnectionProfile);
                this.xrExeSchemaValue.Text = job.DefaultExeParsingSchema.ToString() == String.Empty ? Quest.Tuning.Oracle.Common.rsOracleCommon_TempForReport.DefaultSchema : job.DefaultExeParsingSchema.ToString();
                this.xrDateModifiedValue.Text = Quest.Tuning.Common.DisplayFormat.ToDisplay(job.LastModifiedDate);
                this.xrUserCommentsValue.Text = job.UserComment;
            }

            // Row visibility comes from the per-field flags and is applied on every call, so a
            // hidden row stays hidden for every job.
            this.xrJobTypeTableRow.Visible = FJobTypeVisible;
            this.xrPathOwnerTableRow.Visible = FPathOwnerVisible;
            this.xrNameofObjectTableRow.Visible = FNameofObjectVisible;
            this.xrSummittedByTableRow.Visible = FSummittedByVisible;
            this.xrStatusTableRow.Visible = FStatusVisible;
            this.xrUserActionTableRow.Visible = FUserActionVisible;
            this.xrTimesofImproveTableRow.Visible = FTimesofImproveVisible;
            this.xrConnectionTableRow.Visible = FConnectionVisible;
            this.xrSetSchemaTableRow.Visible = FSetSchemaVisible;
            this.xrExeConnectionTableRow.Visible = FExeConnectionVisible;
            this.xrExeSchemaTableRow.Visible = FExeSchemaVisible;
            this.xrDateModifiedTableRow.Visible = FDateModifiedVisible;
            this.xrUserCommentsTableRow.Visible = FUserCommentsVisible;

            // The band height is recomputed after the visibility changes, leaving 10 units below
            // the table.
            this.Detail5.Height = tblJobDetail.Height + 10;
        }

        /// <summary>
        /// Returns the status text up to its first '('; for example, a text with a parenthesized
        /// note keeps only the part before it, with any trailing space. When '(' is missing or is
        /// the first character, the whole text is returned.
        /// </summary>
        private string GetStatusString(TOptQStatus aStatus)
        {
            string status = TOptQStatus_ToString_TempForReport.Text(aStatus);
            int index = status.IndexOf('(');
            return status.Substring(0, index > 0 ? index : status.Length);
        }

        private void lblDateValue_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // The label's own text is used as the format, and today's long date in the current
            // culture replaces its placeholder.
            lblDateValue.Text = string.Format(lblDateValue.Text, DateTime.Now.ToLongDateString());
        }

        /// <summary>
        /// Runs for each point drawn in chtSQLInfo, which has one pie series per SQL category,
        /// found by series name. When a category's not-optimized, improved and not-improved
        /// counters add up to zero or less, its pie is drawn silver. It gets an inside label with
        /// the no-SQL text and a 71 percent minimum size, and the handler returns early.
        /// </summary>
        private void chtSQLInfo_CustomDrawSeriesPoint(object sender, DevExpress.XtraCharts.CustomDrawSeriesPointEventArgs e)
        {
            if (e.Series == chtSQLInfo.GetSeriesByName("SerSQLProblematic"))
            {
                if ((FSQLPOptNone + FSQLPOptwithImp + FSQLPOptwithNoImp) <= 0)
                {
                    chtSQLInfo.ChangePiePointColor(e.SeriesDrawOptions as DevExpress.XtraCharts.PieDrawOptions, Color.Silver);
                    chtSQLInfo.LableStyleSettingBySeries(e.Series, true, false, Color.Silver, Color.Black, Quest.Tuning.Common.TCommon.DefaultFontBold);
                    ((DevExpress.XtraCharts.PieSeriesLabel)e.Series.Label).Position = DevExpress.XtraCharts.PieSeriesLabelPosition.Inside;
                    e.LabelText = rcQueueUI_TempForReport.NoSQLForChart;
                    ((DevExpress.XtraCharts.PieSeriesView)e.Series.View).MinAllowedSizePercentage = 71;
                    return;
                }
            }
            // Same handling for the complex SQL series, using its own three counters.
            if (e.Series == chtSQLInfo.GetSeriesByName("SerSQLComplex"))
            {
                if ((FSQLCOptNone + FSQLCOptwithImp + FSQLCOptwithNoImp) <= 0)
                {
                    chtSQLInfo.ChangePiePointColor(e.SeriesDrawOptions as DevExpress.XtraCharts.PieDrawOptions, Color.Silver);
                    chtSQLInfo.LableStyleSettingBySeries(e.Series, true, false, Color.Silver, Color.Black, Quest.Tuning.Common.TCommon.DefaultFontBold);
                    ((DevExpress.XtraCharts.PieSeriesLabel)e.Series.Label).Position = DevExpress.XtraCharts.PieSeriesLabelPosition.Inside;
                    e.LabelText = rcQueueUI_TempForReport.NoSQLForChart;
                    ((DevExpress.XtraCharts.PieSeriesView)e.Series.View).MinAllowedSizePercentage = 71;
                    return;
                }
            }
            // Same handling for the simple SQL series, using its own three counters.
            if (e.Series == chtSQLInfo.GetSeriesByName("SerSQLSimple"))
            {
                if ((FSQLSOptNone + FSQLSOptwithImp + FSQLSOptwithNoImp) <= 0)
                {
                    chtSQLInfo.ChangePiePointColor(e.SeriesDrawOptions as DevExpress.XtraCharts.PieDrawOptions, Color.Silver);
                    chtSQLInfo.LableStyleSettingBySeries(e.Series, true, false, Color.Silver, Color.Black, Quest.Tuning.Common.TCommon.DefaultFontBold);
                    ((DevExpress.XtraCharts.PieSeriesLabel)e.Series.Label).Position = DevExpress.XtraCharts.PieSeriesLabelPosition.Inside;
                    e.LabelText = rcQueueUI_TempForReport.NoSQLForChart;
                    ((DevExpress.XtraCharts.PieSeriesView)e.Series.View).MinAllowedSizePercentage = 71;
                    return;
                }
            }
        }

        /// <summary>
        /// Fills the job status chart and its counts before the band prints. The palette is cleared
        /// and refilled so that its three colors follow the order in which points are added below.
        /// Point values are shares of TotalJob, and point labels come from the matching row
        /// captions.
        /// </summary>
        private void detBatchAllJobStatus_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            DevExpress.XtraCharts.Palette palette = chtJobOptStatus.PaletteRepository[chtJobOptStatus.PaletteName];
            palette.Clear();
            // Colors are read through LoadColorFromReg and converted from ARGB integers: with
            // improvement, with no improvement, then not optimized.
            palette.Add(Color.FromArgb(Quest.Tuning.Oracle.Common.OraColorEditHelper.Instance.LoadColorFromReg(QueueParameterKey.ChartJobOptimizedWithImpColor)));
            palette.Add(Color.FromArgb(Quest.Tuning.Oracle.Common.OraColorEditHelper.Instance.LoadColorFromReg(QueueParameterKey.ChartJobOptimizedWithNoImpColor)));
            palette.Add(Color.FromArgb(Quest.Tuning.Oracle.Common.OraColorEditHelper.Instance.LoadColorFromReg(QueueParameterKey.ChartJobNotOptimizedColor)));

            this.xrJobOptedWithImpValue.Text = Quest.Tuning.Common.DisplayFormat.ToDisplay(FQueueGroupForReport.JobsWithImprovement);
            this.xrJobOptedWithNoImpValue.Text = Quest.Tuning.Common.DisplayFormat.ToDisplay(FQueueGroupForReport.JobsWithNoImprovement);
            this.xrJobNotOptedValue.Text = Quest.Tuning.Common.DisplayFormat.ToDisplay(FQueueGroupForReport.JobsNotOptimized);
            this.xrTotalNumOfJobsValue.Text = Quest.Tuning.Common.DisplayFormat.ToDisplay(FQueueGroupForReport.TotalJob);
            // Each share is a fraction of all jobs; for example, 3 improved jobs out of 4 gives
            // 0.75.
            FJobOptedWithImp = (double)FQueueGroupForReport.JobsWithImprovement / (double)FQueueGroupForReport.TotalJob;
            FJobOptedWithNoImp = (double)FQueueGroupForReport.JobsWithNoImprovement / (double)FQueueGroupForReport.TotalJob;
            FJobNotOpted = (double)FQueueGroupForReport.JobsNotOptimized / (double)FQueueGroupForReport.TotalJob;
            chtJobOptStatus.Series[0].Points.Add(new DevExpress.XtraCharts.SeriesPoint(this.xrJobOptedWithImpRow.Text, FJobOptedWithImp));
            chtJobOptStatus.Series[0].Points.Add(new DevExpress.XtraCharts.SeriesPoint(this.xrJobOptedWithNoImpRow.Text, FJobOptedWithNoImp));
            chtJobOptStatus.Series[0].Points.Add(new DevExpress.XtraCharts.SeriesPoint(this.xrJobNotOptedRow.Text, FJobNotOpted));
            // When a language name is set, the thread and the queue UI resources are switched back
            // to the report culture before the chart text is fetched.
            if (!String.IsNullOrEmpty(Quest.Tuning.Oracle.Common.TParaComm.Instance.LanguageName))
            {
                rcQueueUI_TempForReport.Culture = System.Threading.Thread.CurrentThread.CurrentUICulture = ReportCurrentUICulture;
            }

            // With no jobs in the group, the pie is replaced by a disabled chart that shows the
            // no-job text.
            if (FQueueGroupForReport.TotalJob <= 0)
            {
                chtJobOptStatus.ShowDisableChart("", rcQueueUI_TempForReport.NoJobForChart, DevExpress.XtraCharts.ViewType.Pie);
            }
        }

        /// <summary>
        /// Puts the number of jobs in the list into the placeholder of the count label before the
        /// all-jobs band prints.
        /// </summary>
        private void detTotalNumOfJobs_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            lblNumofJobs2.Text = string.Format(lblNumofJobs2.Text, FQueueGroupForReport.GroupJobs.AllJobInfos.Count.ToString());
        }
    }
}
