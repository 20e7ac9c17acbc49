/*
 * Holds the shared declarations for the queue group control: static XML file names and a hover-row
 * marker, a private action enum, an enum with fixed numeric values, and several delegate
 * signatures. They carry no logic here; other parts of the partial class use them.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing.Printing;
using System.Collections.Generic;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Oracle.Common.Interface;
using Quest.Tuning.Preferences.Interface;
using Quest.Tuning.Oracle.Queue.DataPhone;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using Quest.Tuning.Common.IReport;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Designer;
using DevExpress.Sparkline.Core;
using Quest.Tuning.XtraReportFactory.Service;
using Quest.Tuning.XtraReportFactory.Common;
using Quest.Tuning.MessageBox.Interface;
using Quest.Tuning.Oracle.Common.Info;
using Quest.Tuning.Common.Info;
using Quest.Tuning.Oracle.SQLab;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.Oracle.SQLWorkload.Info;
using Quest.Tuning.Oracle.SQLab.Info;
using Quest.Tuning.Oracle.Queue.DataPhone.Report;

namespace Quest.Tuning.Oracle.Queue
{
	public partial class ucQueueGroupMidUI : BaseUserControlMidLvl, ucQueueBaseUI.IQueueStatusBarShowable
	{

		/// <summary>
		/// These file names are static but not readonly, so every instance shares them and any code
		/// in the class can reassign them.
		/// </summary>
		private static string QueueGroupLayout = "QueueGroupLayout.xml";

		private static string QueueGroupBarManager = "QueueGroupBar.xml";

		private static string QueueGroupList = "QueueGroupGrid.xml";

		/// <summary>
		/// Because it is static, the last hovered row is shared by all instances of the control
		/// rather than kept per control; it starts at -1.
		/// </summary>
		private static int PreMouseHoverRowHandler = -1;

		/// <summary>
		/// No member has an explicit value, so they count up from 0 in declared order, and
		/// reordering them changes their numeric values.
		/// </summary>
		private enum TAction
		{
			DeleteGroup,
			PauseGroup,
			ResumeGroup,
			ShowExplain,
			ShowError,
			ChangeGroupUserComment,
			ChangeGroupName,
			CheckIfShowProgressBar
		}

		private delegate void QueueGroupDelegate(object aObject);
		private delegate void QueueGroupDelegate_NullParam();

		/// <summary>
		/// The members have fixed, non-consecutive values, so any code that casts or compares them
		/// as integers relies on these exact numbers.
		/// </summary>
		private enum TProgressBarGoAndForthStatus_Job
		{
			GroupWorking = 74,
			GroupWorkingNeedReviewJob = 79,
			GroupPausing = 81,
		}

		/// <summary>
		/// This is the only public delegate here; the rest are private and usable only inside this
		/// class.
		/// </summary>
		public delegate void delegate_DrawStringForChart(Graphics aItem, string Text);

		private delegate void delegate_GeneralProc();

		private delegate void delegate_CheckProgressBar_WithParam(bool aCheckShowProgressBar);

		private delegate void delegate_UpdateJobProcessing1(object aItem, TListOfJobProcessing aJobProcessing);

	}

}
