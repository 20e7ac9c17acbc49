/*
 * Drives the scenario explorer's screen from its workflow state. UpdateScenarioExplorer picks the
 * page mode from the original-SQL state, the state of each job kind and the scenario count. In
 * grid mode it also sets which right-hand action buttons show and raises the status change.
 * SetFasterOrTestedDesc builds an RTF summary from the count of faster scenarios and hands it to
 * SetDesc, which routes text and tooltip to the main description or the progress bar's
 * sub-description. Every screen update is wrapped in a Suspend/Resume pair so layout is
 * recalculated once at the end.
 */
using DevExpress.Utils;
using DevExpress.XtraTab;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Quest.Tuning.Common;
using Quest.Tuning.SQLWorkload;
using Quest.Tuning.Oracle.SQLab;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.Queue.TuningLab;
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.IO.Compression;
using System.Windows.Forms;
using System.Windows;
using Quest.Tuning.Common.Business;
using DevExpress.Utils.Controls;

namespace Quest.Tuning.Oracle.Queue
{
	public partial class ucScenarioExplorerMode : BaseXtraUserControl
	{
		#region Update Scenario Explorer Text & Visible & RefreshControl by Handling Left & Right button status
		private void UpdateScenarioExplorer()
		{
			// Paired with Resume at the end. The calls nested below also suspend and resume, so
			// the pairs must stay balanced on every path.
			Suspend();
			if (CurrentTuning != null)
			{
				if (this.Visible)
				{
					// The two special modes need every job kind still NotStarted and a non-null
					// list of at most one scenario. For example, blank SQL with one scenario gives
					// GetSQL, but the same state with two scenarios falls through to Grid. A null
					// ScenarioList also falls through to Grid.
					if (this.OriginalSQLState == SEOriginalSQLState.Blank && AutoOptimizeState == SEAutoOptimizeState.NotStarted && OptimizeState == SEOptimizeState.NotStarted && IndexState == SEIndexState.NotStarted
						&& BatchRunState == SEBatchRunState.NotStarted && ExecuteState == SEExecuteState.NotStarted && AutoBaselineState == SEAutoBaselineState.NotStarted && GenBaselineState == SEGenBaselineState.NotStarted
						&& CurrentTuning.ScenarioList != null && CurrentTuning.ScenarioList.Count <= 1)
					{
						this.CurrentPageMode = ScenarioExplorerMode.GetSQL;
					}
					else if (this.OriginalSQLState == SEOriginalSQLState.NotBlank && AutoOptimizeState == SEAutoOptimizeState.NotStarted && OptimizeState == SEOptimizeState.NotStarted && IndexState == SEIndexState.NotStarted
						&& BatchRunState == SEBatchRunState.NotStarted && ExecuteState == SEExecuteState.NotStarted && AutoBaselineState == SEAutoBaselineState.NotStarted && GenBaselineState == SEGenBaselineState.NotStarted
						&& CurrentTuning.ScenarioList != null && CurrentTuning.ScenarioList.Count <= 1)
					{
						this.CurrentPageMode = ScenarioExplorerMode.OptimizerSQL;
					}
					else
					{
						this.CurrentPageMode = ScenarioExplorerMode.Grid;
					}

					// More than one scenario overrides whatever mode was chosen above and marks
					// the original SQL as HasWork, so the special modes can't come back.
					if (ScenarioCount > 1)
					{
						this.FOriginalSQLState = SEOriginalSQLState.HasWork;
						this.CurrentPageMode = ScenarioExplorerMode.Grid;
					}

					// The progress bar shows while work runs, and the top bar's text says "so far" only then.
					ProgressBarVisible = AutoOptimizeState == SEAutoOptimizeState.Started || AutoOptimizeState == SEAutoOptimizeState.Aborting
						|| OptimizeState == SEOptimizeState.Started || OptimizeState == SEOptimizeState.Aborting
						|| IndexState == SEIndexState.Started || IndexState == SEIndexState.Aborting
						|| BatchRunState == SEBatchRunState.Started || BatchRunState == SEBatchRunState.Aborting
						|| AutoBaselineState == SEAutoBaselineState.Started || AutoBaselineState == SEAutoBaselineState.Aborting
						|| GenBaselineState == SEGenBaselineState.Started || GenBaselineState == SEGenBaselineState.Aborting;
					if (this.CurrentPageMode == ScenarioExplorerMode.Grid)
					{
						UpdateGridLeftButtonScreen();
						UpdateGridRightButtonScreen();
					}
				}

				// This check sits outside the Visible test, so a hidden control still raises the
				// status change if its last chosen mode was Grid.
				if (this.CurrentPageMode == ScenarioExplorerMode.Grid)
				{
					OnStatusChanges(this.SessionID);
				}
			}
			Resume();
		}

		private void UpdateGridRightButtonScreen()
		{
			Suspend();
			// Starts with every right button as a candidate to hide. Each button chosen for
			// display is moved into the visible list, and whatever is left over gets hidden.
			List<ScenarioExplorerAction> tempButtonList = new List<ScenarioExplorerAction>(AllRightButtons);
			List<ScenarioExplorerAction> tempVisibleButtonList = new List<ScenarioExplorerAction>();

			// Both flags are true when the tuning has no scenario of the given type. In SingleSQL
			// mode the type checked is CharReplace, otherwise it is Base.
			bool hasCharRep = !CurrentTuning.HasAnyScenarioWith(FSessionMode == LabMode.SingleSQL ? TScenarioType.CharReplace : TScenarioType.Base);
			bool hasIndex = !CurrentTuning.HasAnyScenarioWith(TScenarioType.Index);

			//Handle Depth buttons
			if ((this.AutoOptimizeState == SEAutoOptimizeState.JustComplete || this.AutoOptimizeState == SEAutoOptimizeState.CompleteBefore || this.OptimizeState == SEOptimizeState.JustComplete || this.OptimizeState == SEOptimizeState.CompleteBefore) && hasCharRep)
			{
				tempVisibleButtonList.Add(ScenarioExplorerAction.DepthOptimze);
				tempButtonList.Remove(ScenarioExplorerAction.DepthOptimze);
			}

			if ((this.IndexState == SEIndexState.JustComplete || this.IndexState == SEIndexState.CompleteBefore) && hasIndex)
			{
				tempVisibleButtonList.Add(ScenarioExplorerAction.DepthIndex);
				tempButtonList.Remove(ScenarioExplorerAction.DepthIndex);
			}

			//Handle Next Action
			if ((this.AutoOptimizeState != SEAutoOptimizeState.Started && this.AutoOptimizeState != SEAutoOptimizeState.Aborting && this.OptimizeState != SEOptimizeState.Started && this.OptimizeState != SEOptimizeState.Aborting)  && hasCharRep)
			{
				tempVisibleButtonList.Add(ScenarioExplorerAction.AutoOptimize);
				tempVisibleButtonList.Add(ScenarioExplorerAction.Optimize);
				tempButtonList.Remove(ScenarioExplorerAction.AutoOptimize);
				tempButtonList.Remove(ScenarioExplorerAction.Optimize);
			}

			if ((this.AutoBaselineState != SEAutoBaselineState.Started && this.AutoBaselineState != SEAutoBaselineState.Aborting && this.GenBaselineState != SEGenBaselineState.Started && this.GenBaselineState != SEGenBaselineState.Aborting) && hasCharRep)
			{
				tempVisibleButtonList.Add(ScenarioExplorerAction.AutoBaseline);
				tempVisibleButtonList.Add(ScenarioExplorerAction.GenBaseline);
				tempButtonList.Remove(ScenarioExplorerAction.AutoBaseline);
				tempButtonList.Remove(ScenarioExplorerAction.GenBaseline);
			}

			if ((IndexState != SEIndexState.Started && IndexState != SEIndexState.Aborting) && hasIndex)
			{
				tempVisibleButtonList.Add(ScenarioExplorerAction.Index);
				tempButtonList.Remove(ScenarioExplorerAction.Index);
			}

			//Execute & ScenarioGrid button
			tempVisibleButtonList.Add(ScenarioExplorerAction.UserDefined);
			tempVisibleButtonList.Add(ScenarioExplorerAction.BatchRun);
			tempButtonList.Remove(ScenarioExplorerAction.UserDefined);
			tempButtonList.Remove(ScenarioExplorerAction.BatchRun);

			// The leftover buttons are hidden first, then the chosen ones are shown. The two lists
			// never share a button.
			this.VisibleButton(tempButtonList.ToArray(), false);
			this.VisibleButton(tempVisibleButtonList.ToArray(), true);
			RefreshControl();

			Resume();
		}
		#endregion

		#region Suspend & Resume Cascade Layout
		public void Suspend()
		{
			TCommon.SuspendLayoutCascade((Control)this);
		}

		public void Resume()
		{
			TCommon.ResumeLayoutCascade((Control)this);
		}
		#endregion

		#region Methods for ScenarioExplorerDesc & ScenarioExplorerDescToolTip
		private void SetFasterOrTestedDesc(bool forMainDesc, string strFaster)
		{
			// With no tuning or original scenario, nothing is set and the previous description
			// stays.
			if (CurrentTuning != null && CurrentTuning.OriginalScenario != null)
			{
				int scenarioCount = CurrentTuning.CountFasterScenarios();
				if (IsShowOriginalNotTestedDesc())
				{
					// The "tested" text is used as its own tooltip. The "faster" branch below
					// pairs its text with a fixed tooltip string instead. In both cases RtfFormat
					// inserts the count of faster scenarios into the wrapped header.
					string testedDesc = DevExpressRichTextEdit.RtfFormat(RTF.WrapInHeaderBlackBlue(rcScenarioExplorer.FormatStr_Tested, 0), scenarioCount);
					SetDesc(testedDesc, testedDesc, forMainDesc);
				}
				else
				{
					string fasterDesc = DevExpressRichTextEdit.RtfFormat(RTF.WrapInHeaderBlackBlue(strFaster, 0), scenarioCount);
					SetDesc(fasterDesc, rcTuningLab.C_ScenarioExplorerDescToolTipFasterFound, forMainDesc);
				}
			}
		}

		private void SetDesc(string str, string hint, bool forMainDesc)
		{
			// true writes the main explorer description; false writes the progress bar's
			// sub-description. Each target gets both the text and its tooltip.
			if (forMainDesc)
			{
				this.ScenarioExplorerDesc = str;
				this.ScenarioExplorerDescToolTip = hint;
			}
			else
			{
				this.ProgressBarSubDesc = str;
				this.ProgressBarSubDescToolTip = hint;
			}
		}
		#endregion
	}
}
