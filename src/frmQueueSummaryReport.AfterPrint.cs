/*
 * Handles print events for the queue summary report's bands, moving the thread UI culture between
 * the report's language and the system language. When a language name is configured,
 * DetailBatchInfo's before-print handler switches the thread UI culture and two resource classes
 * to the report culture and fills the group information labels. The after-print handlers set the
 * thread and resource cultures back to SystemCurrentUICulture. The thread's CurrentUICulture and
 * the resource classes' static Culture properties are the state these handlers share.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Threading;

using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Oracle.Common;

using rcComm = Quest.Tuning.Common.rcCommon_TempForReport;
using rsOracleComm = Quest.Tuning.Oracle.Common.rsOracleCommon_TempForReport;
using rcQueueComm = Quest.Tuning.Oracle.Queue.rcQueueCommon_TempForReport;
using rcQueueUI = Quest.Tuning.Oracle.Queue.rcQueueUI_TempForReport;
using rcFrmQueueSummary = Quest.Tuning.Oracle.Queue.rcFrmQueueSummaryReport_TempForReport;
using wfctComm = Quest.Tuning.Oracle.Common.rcWorkflowCommon_TempForReport;
namespace Quest.Tuning.Oracle.Queue
{
	public partial class frmQueueSummaryReport : OraReport
	{
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on an explicit dispose; when disposing is
			// false, only the base cleanup runs.
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void DetailBatchInfo_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			// Cultures are switched only when a language name is configured; otherwise the labels
			// use whatever culture is current.
			if (!string.IsNullOrEmpty(TParaComm.Instance.LanguageName))
			{
				// The chained assignment sets the thread UI culture and reuses the same object for
				// both resource classes, so text looked up while this band prints uses the report
				// language.
				System.Globalization.CultureInfo culture 
					= System.Threading.Thread.CurrentThread.CurrentUICulture = this.ReportCurrentUICulture;

				rcComm.Culture = culture;
				rcQueueComm.Culture = culture;
			}

			// Every label below reads FQueueGroupForReport, so that field must be populated before
			// printing starts.
			xrGroupNameValue.Text = this.FQueueGroupForReport.GroupName;
			xrGroupStatusValue.Text = TOptQStatus_ToString_TempForReport.Text(this.FQueueGroupForReport.GroupStatus);
			// Origin is cast to ProductModule before it is converted to display text.
			xrSubmittedByValue.Text = TProductModule_ToString_TempForReport.Text((TBaseCommon.ProductModule)this.FQueueGroupForReport.Origin);
			xrGroupTotalJobsValue.Text = this.FQueueGroupForReport.TotalJob.ToString();
			xrLastModifyDTValue.Text = this.FQueueGroupForReport.ModifyDT.ToString();
			xrCreateDTValue.Text = this.FQueueGroupForReport.CreateDT.ToString();
			this.lblGroupUserCommentContent.Text = FQueueGroupForReport.Description;
		}

		private void frmQueueSummaryReport_OnBeforePrint()
		{
		}

		private void frmQueueSummaryReport_OnAfterPrint()
		{
			// Unlike the band handlers, this resets the thread culture and rcCommon culture
			// without checking the language name.
			Quest.Tuning.Common.rcCommon_TempForReport.Culture = System.Threading.Thread.CurrentThread.CurrentUICulture = SystemCurrentUICulture;
		}		

		private void DetailBatchInfo_AfterPrint(object sender, System.EventArgs e)
		{
			// This restores the two resource classes that DetailBatchInfo_BeforePrint switched, so
			// later bands see the system language.
			if (!string.IsNullOrEmpty(TParaComm.Instance.LanguageName))
			{
				System.Globalization.CultureInfo culture 
					= System.Threading.Thread.CurrentThread.CurrentUICulture = SystemCurrentUICulture;

				rcComm.Culture = culture;
				rcQueueComm.Culture = culture;
			}
		}

		private void detNumofSQLClassification_AfterPrint(object sender, System.EventArgs e)
		{
			if (!string.IsNullOrEmpty(TParaComm.Instance.LanguageName))
			{
				// Each of these band handlers resets only rcQueueUI and the thread culture.
				rcQueueUI.Culture = System.Threading.Thread.CurrentThread.CurrentUICulture = SystemCurrentUICulture;
			}
		}

		private void detBatchAllJobStatus_AfterPrint(object sender, System.EventArgs e)
		{
			if (!string.IsNullOrEmpty(TParaComm.Instance.LanguageName))
			{
				rcQueueUI.Culture = System.Threading.Thread.CurrentThread.CurrentUICulture = SystemCurrentUICulture;
			}
		}

		private void detNumberofImprovedSQL_AfterPrint(object sender, System.EventArgs e)
		{
			if (!string.IsNullOrEmpty(TParaComm.Instance.LanguageName))
			{
				rcQueueUI.Culture = System.Threading.Thread.CurrentThread.CurrentUICulture = SystemCurrentUICulture;
			}
		}

		private void detNumOfImprovedJobs_AfterPrint(object sender, System.EventArgs e)
		{
			if (!string.IsNullOrEmpty(TParaComm.Instance.LanguageName))
			{
				rcQueueUI.Culture = System.Threading.Thread.CurrentThread.CurrentUICulture = SystemCurrentUICulture;
			}
		}

		private void detAllJobElapTime_AfterPrint(object sender, System.EventArgs e)
		{
			if (!string.IsNullOrEmpty(TParaComm.Instance.LanguageName))
			{
				rcFrmQueueSummary.Culture = System.Threading.Thread.CurrentThread.CurrentUICulture = SystemCurrentUICulture;
			}
		}

		private void Detail5_AfterPrint(object sender, System.EventArgs e)
		{
			if (!string.IsNullOrEmpty(TParaComm.Instance.LanguageName))
			{
				// This restores four resource classes, two of which DetailBatchInfo_BeforePrint
				// does not switch.
				System.Globalization.CultureInfo culture 
					= System.Threading.Thread.CurrentThread.CurrentUICulture = SystemCurrentUICulture;

				rsOracleComm.Culture = culture;
				rcQueueComm.Culture = culture;
				rcComm.Culture = culture;
				wfctComm.Culture = culture;
			}
		}
	}
}
