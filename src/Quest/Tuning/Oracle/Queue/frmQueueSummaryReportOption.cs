using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Queue
{
    /// <summary>
    /// The options of the batch summary report: which sections the report shows (overall
    /// improvement, SQL and jobs improved, jobs summary, top 10 jobs, all jobs' details, batch
    /// information, jobs' optimization status). The queue reuses one instance, so the choices stay.
    /// </summary>
    public partial class frmQueueSummaryReportOption : frmReportOptionBase
    {
        public frmQueueSummaryReportOption()
        {
            Text = "Summary Report Options";
            TParaQueue para = TParaQueue.Instance;
            AddSection("Overall improvement", para.OverallImprovement, TParaBase.ParameterKey.Summary_Report_Overall_Improvement);
            AddSection("Number of SQL improved", para.NumberofSQLsImproved, TParaBase.ParameterKey.Summary_Report_Number_of_SQLs_Improved);
            AddSection("Number of jobs improved", para.NumberofJobsImproved, TParaBase.ParameterKey.Summary_Report_Number_of_Jobs_Improved);
            AddSection("Jobs summary", para.JobsSummary, TParaBase.ParameterKey.Summary_Report_Jobs_Summary);
            AddSection("Top 10 jobs", para.Top10JobsList, TParaBase.ParameterKey.Summary_Report_Top_10_Jobs_List);
            AddSection("All jobs details", para.AllJobsDetails, TParaBase.ParameterKey.Summary_Report_All_Jobs_Details);
            AddSection("Batch information", para.GroupInfo, TParaBase.ParameterKey.Summary_Report_Group_Info);
            AddSection("Job optimization status", para.JobOptmizationStatus, TParaBase.ParameterKey.Summary_Report_Job_Optimization_Status);
        }
    }
}
