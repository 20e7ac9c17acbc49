/*
 * Declares the nested list type, enums, delegate signatures and static settings that the other
 * parts of the partial queue control share. The static fields hold XML file names, a module
 * identifier and a hover row marker. Because they are static, every instance of the control sees
 * the same values. The enums name the control's actions, schema kinds and pause or resume states.
 * The delegate types fix the argument shapes that handlers for those actions are written against.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.Utils.Win;
using DevExpress.XtraBars;
using DevExpress.XtraBars.ViewInfo;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.BandedGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Columns.Info;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraRichEdit;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.SQLab;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.Preferences;
using Quest.Tuning.SQLWorkload;
using Devart.Data.Oracle;

namespace Quest.Tuning.Oracle.Queue
{
    public partial class ucQueueMidUI : BaseUserControlMidLvl, ucQueueBaseUI.IQueueStatusBarShowable
    {
		/// <summary>
		/// Static, so one value is shared by every instance of the control rather than kept per
		/// control; it starts at -1.
		/// </summary>
		private static Int32 PreMouseHoverRowHandler = -1;
		private static String QueueLayout = "QueueMidLayout.xml";
        private static String QueueBarManager = "QueueJobBar.xml";
        private static String QueueJobList = "QueueJobGrid.xml";

        /// <summary>
        /// Static readonly, so it is set once for the type and cannot be reassigned afterwards.
        /// </summary>
        private static readonly TOracleCommon.Layouts FCurrentModule = TOracleCommon.Layouts.QueueModule;
		#region TListOfJobProcessing Class

        /// <summary>
        /// Typed list of TJobProcessing items, declared so that delegate signatures below can name
        /// it as a parameter type.
        /// </summary>
        private class TListOfJobProcessing : TListOfElement<TJobProcessing>
        {
            public TListOfJobProcessing()
            {
            }

            /// <summary>
            /// The params form passes any number of items straight to the base list; new
            /// TListOfJobProcessing(a, b) hands the base a two-element array.
            /// </summary>
            public TListOfJobProcessing(params TJobProcessing[] aElement)
                : base(aElement)
            {
            }
        }

		#endregion

        #region SchemaType Enum

        private enum SchemaType
        {
            ParsingSchema, 
            ExecutionSchema
        }

	    #endregion

		#region TAction Enum

        private enum TAction
		{
            AddJob,
			DeleteJob,
            ScanJob,
            SendToUIA,
            SendToAIM,
            ReturnJob,
			ShowExplain,
            AbortJob,
			ShowError,
			PauseAll,
            ResumeAll,
            GenerateQueueJobReport,
            GenerateQueueSummaryReport,
            ShowSource,
            ChangeSQLUserComment,
            ChangeJobUserComment,
			UpdateBindVar_JobLevel,
			UpdateBindVar_SQLLevel,
			UpdateBindVarWithStartExe_SQLLevel,
			PauseGroup,
			ResumeGroup,
			CheckProgressBar,
			CheckAllowed_ChangeJobParsingSchema,
			CheckEnable_JobToolBarButton,
			LoadGroupJobs
		}

		#endregion

		#region TPauseResumeStatus Enum
		/// <summary>
		/// No access modifier is given, so as a nested type it defaults to private, like the other
		/// enums here.
		/// </summary>
		enum TPauseResumeStatus
		{
			None,
			Default,
			Pause,
			Resume,
			Pausing,
			Resuming
		}
		#endregion
		#region ProgressBarGoAndForthStatus_Job Enum

        /// <summary>
        /// Members carry explicit, non-consecutive values, so casting Working to Int32 yields 5,
        /// not its ordinal position 0.
        /// </summary>
        private enum TProgressBarGoAndForthStatus_Job
        {
            Working = 5,

            ScanAborting = 52,
            ScanningPausing = 55,
            WorkingNeedReviewSQL = 59,
            JobPausing = 72
        }

        #endregion
        #region ProgressBarGoAndForthStatus_SQL Enum

        /// <summary>
        /// As with the job enum, explicit values mean integer casts give the listed numbers, such
        /// as 53 for OptAborting.
        /// </summary>
        private enum TProgressBarGoAndForthStatus_SQL
        {
            SettingSQLSchema = 39,

            OptAborting = 53,
            ExeAborting = 54,
            OptimizingPausing = 56,
            ExecutingPausing = 57
        }

	    #endregion

	    #region delegate Declaration

        private delegate void delegate_Queue_NoParam();
        private delegate void delegate_ProcWithOneArg(Object aObject);
        public delegate void delegate_SQLReturn(OptSQL aOptSQL);
        public delegate void delegate_SQLReturnComplete();
        public delegate void delegate_SQLDataUpdated();
        private delegate void delegate_ProcWithTwoArg(Object aObject, Boolean aObject1);
        private delegate void delegate_CheckProgressBar_WithParam(Boolean aCheckShowProgressBar);

        private delegate void delegate_GeneralProc();
        private delegate void delegate_GeneralProc_WithParam(Object aItem);
        /// <summary>
        /// This and the next two signatures differ only in how many leading objects they take (one,
        /// two or three) before the job processing list.
        /// </summary>
        private delegate void delegate_UpdateJobProcessing1(Object aItem, TListOfJobProcessing aJobProcessing);
        private delegate void delegate_UpdateJobProcessing2(Object bItem, Object aItem, TListOfJobProcessing aJobProcessing);
        private delegate void delegate_UpdateJobProcessing3(Object cItem, Object bItem, Object aItem, TListOfJobProcessing aJobProcessing);

        /// <summary>
        /// The JobInfo argument is passed by ref, so a handler may replace the caller's variable
        /// itself, not just change its fields.
        /// </summary>
        public delegate void delegate_GetSQLText(ref JobInfo aJobInfo);
        public delegate void delegate_ViewSource(ref JobInfo aJobInfo);
        public delegate void delegate_DrawStringForChart(Graphics aItem, String Text);

		#endregion

    }

}
