/*
 * Drives the scenario explorer's page switching, top-bar button layout, executing bar and progress
 * display for one tuning session. UpdatePageMode and SetPageMode choose a tab page from the page
 * mode and the session's lab mode, then RefreshControl re-runs the layout routines for the current
 * page. RefreshButtonLacation rearranges the top bar's flow panels and fold buttons when the
 * button direction or the second left panel's width changes, comparing against values stored on
 * its previous run. Most methods wrap their UI changes in Suspend and Resume. ControlInit runs
 * once from OnLoad and saves the design-time maximum sizes that the layout code later restores.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

using Quest.Tuning.Common;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Queue.TuningLab;

namespace Quest.Tuning.Oracle.Queue
{
	public partial class ucScenarioExplorerMode : BaseXtraUserControl
	{
		#region constant variable

		#endregion

		#region Private Methods

		/// <summary>
		/// Lays out the top bar for CurrentButtonDirection: panel size limits, separator
		/// visibility, where the right fold button sits, button heights, and the top bar's height.
		/// </summary>
		private void RefreshButtonLacation()
		{
			// Does nothing before the control has loaded, and FInRefreshButtonVisibleFun blocks
			// re-entrant calls while a pass is running.
			if (IsLoaded && !FInRefreshButtonVisibleFun)
			{
				FInRefreshButtonVisibleFun = true;
				CheckButtonDirection();
				// The widest child extent of flpLeftSecond is used both to detect a change and as
				// that panel's maximum width below.
				int v_MaxHorizontalOfFlowPanelLeftSecond = GetMaxHorizontalOfChild(flpLeftSecond);

				//如果排列方式有变化
				if ((FOldButtonDirection != CurrentButtonDirection) || v_MaxHorizontalOfFlowPanelLeftSecond != FOldMaxHorizontalOfFlowPanelLeftSecond)
				{
					// Stored so the next call only redoes the panel sizing when the direction or
					// this width changes again.
					FOldMaxHorizontalOfFlowPanelLeftSecond = v_MaxHorizontalOfFlowPanelLeftSecond;

					// In the horizontal layout the design-time maxima saved by ControlInit are
					// restored. Each minimum width equals the maximum, so the width is fixed. A
					// height of 0 in MaximumSize means the height has no limit.
					if (CurrentButtonDirection == ButtonDirection.LeftToRight)
					{
						flpTopLeft.MaximumSize = FFlowControlMaxSize;
						flpTopLeft.MinimumSize = new Size(FFlowControlMaxSize.Width, 0);
						flpLeftFirst.MaximumSize = (Size)flpLeftFirst.Tag;
						flpLeftFirst.MinimumSize = new Size(flpLeftFirst.MaximumSize.Width, 0);
						// The second left panel is capped at its measured child width instead of a
						// saved design size.
						flpLeftSecond.MaximumSize = new Size(v_MaxHorizontalOfFlowPanelLeftSecond, 0);
						flpLeftSecond.MinimumSize = new Size(flpLeftSecond.MaximumSize.Width, 0);
						// The 1-pixel separator panels are only shown in the horizontal layout.
						pnlTempBarLine.SetVisibleIfDifferent(true);
						pnlTempPicLine.SetVisibleIfDifferent(true);
						pnlTempShow.SetVisibleIfDifferent(true);
						pnlTempCurrentFastest.SetVisibleIfDifferent(true);
						tlpTopBar.ColumnStyles[0].SizeType = SizeType.AutoSize;
					}
					else
					{
						// Clearing both limits lets flpTopLeft size freely. Only the Left
						// direction also clears the left sub-panels; TopDown keeps whatever sizes
						// they already had.
						flpTopLeft.MinimumSize = flpTopLeft.MaximumSize = Size.Empty;
						if (CurrentButtonDirection == ButtonDirection.Left)
						{
							flpLeftFirst.MaximumSize = flpLeftSecond.MinimumSize = flpLeftSecond.MaximumSize = Size.Empty;
							flpLeftFirst.MinimumSize = Size.Empty;
						}
						pnlTempBarLine.SetVisibleIfDifferent(false);
						pnlTempPicLine.SetVisibleIfDifferent(false);
						pnlTempShow.SetVisibleIfDifferent(false);
						pnlTempCurrentFastest.SetVisibleIfDifferent(false);
						// Column 0 takes all remaining width (100 percent) instead of auto-sizing
						// to its content.
						tlpTopBar.ColumnStyles[0].SizeType = SizeType.Percent;
						tlpTopBar.ColumnStyles[0].Width = 100;
					}
				}

				// On one line, the fold button moves to column 2 of tlpTopBar and tlpTopRight to
				// column 3. This is also redone when the fold button has drifted left of
				// flpTopLeft's right edge.
				if (ButtonOneLine)
				{
					if (btnRightFold.Parent != tlpTopBar || btnRightFold.Left < flpTopLeft.Right)
					{
						btnRightFold.Parent = tlpTopBar;
						tlpTopBar.SetCellPosition(btnRightFold, new TableLayoutPanelCellPosition(2, 0));
						tlpTopBar.SetCellPosition(tlpTopRight, new TableLayoutPanelCellPosition(3, 0));
						tlpTopBar.SetColumnSpan(tlpTopRight, 1);
					}
				}
				else if (!ButtonOneLine && btnRightFold.Parent != tlpTopRight)
				{
					// Otherwise the fold button goes into cell (0,0) of tlpTopRight, and
					// tlpTopRight moves to column 0, row 2, spanning every column so it wraps
					// below the left buttons.
					btnRightFold.Parent = tlpTopRight;
					tlpTopRight.SetCellPosition(btnRightFold, new TableLayoutPanelCellPosition(0, 0));
					tlpTopBar.SetCellPosition(tlpTopRight, new TableLayoutPanelCellPosition(0, 2));
					tlpTopBar.SetColumnSpan(tlpTopRight, tlpTopBar.ColumnCount);
				}

				//计算左右两边较大者
				int maxHeightOfButton = 0;
				// TopDown uses the right panel's height, LeftToRight uses the taller panel, and
				// Left uses the left panel. For example, right 40 and left 30 in LeftToRight gives
				// 40 - 6 = 34.
				if (CurrentButtonDirection == ButtonDirection.TopDown ||
					(CurrentButtonDirection == ButtonDirection.LeftToRight && flpTopRight.TrueHeight > flpTopLeft.TrueHeight))
				{
					maxHeightOfButton = flpTopRight.TrueHeight - 6;
				}
				else
				{
					maxHeightOfButton = flpTopLeft.TrueHeight - 6;
				}

				// If TrueHeight is 6 or less, the result is not positive, so flpTopLeft.Height is
				// used instead.
				btnLeftFold.Height = btnRightFold.Height = slVertical.Height = maxHeightOfButton > 0 ? maxHeightOfButton : flpTopLeft.Height;
				// The vertical separator belongs to the one-line layout and the horizontal one to
				// the wrapped layout.
				slVertical.SetVisibleIfDifferent(ButtonOneLine);
				slHorizontal.SetVisibleIfDifferent(!ButtonOneLine);

				//调整scroolControl大小
				RefreshGridScrollBar();
				// RefreshGridScrollBar above reads tlpTopBar.Height before this trimming.
				if (CurrentButtonDirection == ButtonDirection.TopDown)
				{
					// In TopDown the bar is shrunk to end at the bottom of tlpTopRight. It is
					// never grown here.
					if (tlpTopBar.Height > tlpTopRight.Top + tlpTopRight.Height)
					{
						tlpTopBar.Height = tlpTopRight.Top + tlpTopRight.Height;
					}
				}
				else if (CurrentButtonDirection == ButtonDirection.LeftToRight)
				{
					// In LeftToRight the bar is capped at the fold button's height plus its
					// vertical margins, e.g. 34 + 3 + 3 = 40.
					if (tlpTopBar.Height > (btnRightFold.Height + btnRightFold.Margin.Vertical))
					{
						tlpTopBar.Height = (btnRightFold.Height + btnRightFold.Margin.Vertical);
					}
				}
				else if (CurrentButtonDirection == ButtonDirection.Left)
				{
					tlpTopBar.PerformLayout();
				}

				// Remembered for the change check at the top of the next call.
				FOldButtonDirection = CurrentButtonDirection;

				FInRefreshButtonVisibleFun = false;
			}

		}

		/// <summary>
		/// Sets the host scroll control set by InitScrollControl. It does nothing until a host has
		/// been given.
		/// </summary>
		private void RefreshGridScrollBar()
		{
			if (FScrollCtl != null)
			{
				Suspend();
				if (CurrentPageMode == ScenarioExplorerMode.Grid)
				{
					FScrollCtl.AutoScroll = true;
					// The grid page needs at least C_MinWidth of width and room for the top bar,
					// one display row and the scrollbar. Below that the host scrolls instead of
					// shrinking the grid.
					FScrollCtl.AutoScrollMinSize = new Size(C_MinWidth,
							tlpTopBar.Height + C_DisplayRowHeight + GridScrollBarHeight);
					// The grid fills the tab height left below the top bar.
					ScenarioExplorerGrid.Height = tabScenarioExplorer.Height - tlpTopBar.Height;
				}
				else
				{
					// Other pages turn host scrolling off and clear the minimum.
					FScrollCtl.AutoScroll = false;
					FScrollCtl.AutoScrollMinSize = Size.Empty;
				}
				Resume();
			}
		}


		/// <summary>
		/// Sets the text and tooltip of lblShowOri from the session mode, the grid's
		/// JustShowFasterAlternative filter and IsShowOriginalNotTestedDesc, then copies them to
		/// DetailShowFastButton. Modes other than LabOptimize and LabBaseline leave the label as it
		/// was, and nothing happens without a tuning that has an original scenario.
		/// </summary>
		public void UpdateShowAltervativeText()
		{
			if (CurrentTuning != null && CurrentTuning.OriginalScenario != null)
			{
				Suspend();

				switch (FSessionMode)
				{
					case LabMode.LabOptimize:
						// While the grid is filtered to faster alternatives, the ShowAlternative
						// texts are used. Otherwise IsShowOriginalNotTestedDesc picks between the
						// ran-alternative and faster texts.
						if (ScenarioExplorerGrid.JustShowFasterAlternative)
						{
							lblShowOri.Text = rcTuningLab.Explorer_ShowAlternative;
							lblShowOri.ToolTip = rcTuningLab.Explorer_ShowAlternative_Hint;
						}
						else if (IsShowOriginalNotTestedDesc())
						{
							lblShowOri.Text = rcTuningLab.Explorer_ShowRanAlt;
							lblShowOri.ToolTip = rcTuningLab.Explorer_ShowRanAltHint;
						}
						else
						{
							lblShowOri.Text = rcTuningLab.Explorer_ShowFaster;
							lblShowOri.ToolTip = rcTuningLab.Explorer_ShowFaster_Hint;
						}
						break;
					case LabMode.LabBaseline:
						if (ScenarioExplorerGrid.JustShowFasterAlternative)
						{
							lblShowOri.Text = rcTuningLab.Explorer_ShowAlternativeBaseline;
							lblShowOri.ToolTip = rcTuningLab.Explorer_ShowAlternativeBaseline_Hint;
						}
						else
						{
							lblShowOri.Text = rcTuningLab.Explorer_ShowFasterBaseline;
							lblShowOri.ToolTip = rcTuningLab.Explorer_ShowFasterBaseline_Hint;
							if (IsShowOriginalNotTestedDesc())
							{
								lblShowOri.Text = rcTuningLab.Explorer_ShowRanBaseline;
								lblShowOri.ToolTip = rcTuningLab.Explorer_ShowRanBaselineHint;
							}
							else
							{
								lblShowOri.Text = rcTuningLab.Explorer_ShowFasterBaseline;
								lblShowOri.ToolTip = rcTuningLab.Explorer_ShowFasterBaseline_Hint;
							}
						}
						break;
				}


				// The detail button mirrors the label. It is enabled only when the label is
				// visible and the grid page is selected.
				if (DetailShowFastButton != null)
				{
					DetailShowFastButton.Enabled = lblShowOri.Visible && tabScenarioExplorer.SelectedTabPage == pageScenarioExplorer;
					DetailShowFastButton.Caption = lblShowOri.Text;
					DetailShowFastButton.Hint = lblShowOri.ToolTip;
				}

				Resume();
			}
		}

		/// <summary>
		/// 开始信息栏执行SQL连接动作
		/// </summary>
		/// <param name="aAction">动作</param>
		private void FocusScenarioByLinkAction(LinkAction aAction)
		{
			Suspend();
			switch (aAction)
			{
				case LinkAction.FocuseFastestSQL:
					// Focuses the grid row whose ID is the tuning's best alternative.
					ScenarioExplorerGrid.SetGridViewFocusedRow(CurrentTuning.BestAlternativeID);
					break;
				case LinkAction.FocuseSQL:
					// Nothing is focused when no SQL is executing.
					if (CurrentlyExecutingSQL != null)
					{
						ScenarioExplorerGrid.SetGridViewFocusedRow(CurrentlyExecutingSQL.ScenarioID);
					}
					break;
			}
			Resume();
		}

		/// <summary>
		/// 根据传入值显示或者隐藏执行信息栏
		/// </summary>
		/// <param name="aShow">显示或者隐藏</param>
		private void ShowExecutingbar(bool aShow)
		{
			try
			{
				bool v_VisibleChanged = false;
				Suspend();
				if (aShow)
				{
					//如果AutoOptExecEnd状态的SQL为第一个执行的SQL，则一直不显示本框
					if (CurrentlyExecutingSQL != null && FCurrectlyExecutingSQL.Status == TLabScenarioStatus.AutoOptExecEnd)
					{
						// Returns early without touching the bar while the number of generated (or
						// baseline) scenarios plus one is within FExecutingReferenceCount. For
						// example, 2 scenarios and a reference of 3 gives 3 <= 3, so it returns.
						// The finally block still calls Resume.
						if (AutoOptimizeState == SEAutoOptimizeState.Started
							&& CurrentTuning.CountScenarioByType(TScenarioType.EngGenerated) + 1 <= FExecutingReferenceCount)
							return;
						if (AutoBaselineState == SEAutoBaselineState.Started
							&& CurrentTuning.CountScenarioByType(TScenarioType.Baseline) + 1 <= FExecutingReferenceCount)
							return;
					}

					if (CurrentlyExecutingSQL != null)
					{
						hplExecuting.Text = CurrentlyExecutingSQL.ScenarioName;
						bool v_VisibleOld = flpExecuting.Visible;
						flpExecuting.SetVisibleIfDifferent(true);
						// True only if the bar's visibility actually flipped.
						v_VisibleChanged = !(v_VisibleOld == flpExecuting.Visible);
					}
				}
				else
				{
					bool v_VisibleOld = flpExecuting.Visible;
					flpExecuting.SetVisibleIfDifferent(false);
					v_VisibleChanged = !(v_VisibleOld == flpExecuting.Visible);
					// Hiding the bar also stops timerMain.
					timerMain.Enabled = false;
				}
				if (v_VisibleChanged)
				{
					// The top-bar layout is forced again only when the bar appeared or
					// disappeared, not on every text update.
					ForceRefreshButtonLocation();
				}
			}
			finally
			{
				Resume();
			}
		}

		/// <summary>
		/// Enables the abort button only when the executing SQL's status is listed in
		/// ExecutingExecutingBarStatus and an auto-optimize, auto-baseline, execute or batch run is
		/// Started. Every other path falls through to disabling it.
		/// </summary>
		private void EnableCurrentExecuteAbortButton()
		{
			try
			{
				Suspend();
				if (CurrentlyExecutingSQL != null
					&& Array.IndexOf(ExecutingExecutingBarStatus, CurrentlyExecutingSQL.Status) >= 0)
				{
					if (AutoOptimizeState == SEAutoOptimizeState.Started
						|| AutoBaselineState == SEAutoBaselineState.Started)
					{
						btnAbortExecute.Enabled = true;
						return;
					}
					else if (ExecuteState == SEExecuteState.Started
						|| BatchRunState == SEBatchRunState.Started)
					{
						btnAbortExecute.Enabled = true;
						return;
					}
				}
				btnAbortExecute.Enabled = false;
			}
			finally
			{
				Resume();
			}
		}

		#endregion

		#region General methods

		/// <summary>
		/// One-time setup called from OnLoad. It records design-time sizes, clears texts, wires the
		/// grid event, hides every action button and sets the initial label text.
		/// </summary>
		private void ControlInit()
		{
			Suspend();
			// Tab headers are hidden, so pages change only through SetPageMode and SetSessionMode.
			tabScenarioExplorer.ShowTabHeader = DefaultBoolean.False;
			tabScenarioExplorer.SelectedTabPage = pageGetSQL;

			// These saved sizes and Tag values are what RefreshButtonLacation restores for the
			// horizontal layout, so they must be captured before any layout pass changes them.
			FOldPanelSize = pnlOptimizer.Size;
			FFlowControlMaxSize = flpTopLeft.MaximumSize;
			flpLeftFirst.Tag = flpLeftFirst.MaximumSize;
			flpLeftSecond.Tag = flpLeftSecond.MaximumSize;
			MarqueeProgressBar.Text = string.Empty;
			lblBarDesc.Text = string.Empty;
			lblBarSubDesc.Text = string.Empty;
			slVertical.Margin = Padding.Empty;
			slHorizontal.Margin = new Padding(3, 0, 3, 0);
			slHorizontal.Dock = DockStyle.Fill;

			if (!DesignMode)
			{
				ScenarioExplorerDesc = string.Empty;
				ScenarioExplorerDescToolTip = string.Empty;
				// Assigns the property to itself, which runs its setter once with the current
				// icon.
				this.ScenarioExplorerIcon = ScenarioExplorerIcon;
				picTopBarIcon.ToolTip = string.Empty;
			}
			// Paired with SuspendOnRowCountChanged and ResumeOnRowCountChanged, which detach and
			// reattach this same handler.
			ScenarioExplorerGrid.OnRowCountChanged += new EventHandler(ucScenarioGrid_OnRowCountChanged);

			pnlTempBarLine.BorderStyle = pnlTempPicLine.BorderStyle = pnlTempShow.BorderStyle
				= pnlTempCurrentFastest.BorderStyle = BorderStyles.NoBorder;
			// The separator panels are borderless 1-pixel-wide lines.
			pnlTempPicLine.Width = pnlTempCurrentFastest.Width = pnlTempShow.Width = pnlTempBarLine.Width = 1;
			slOriginal.LineColor = TCommon.Color_Original;
			slBest.LineColor = TCommon.Color_BestAlternative;

			InitialState();
			if (!DesignMode)
			{
				// Builds an array of every ScenarioExplorerAction value by parsing each enum name,
				// then hides all those buttons in one call.
				var v_AllButtons = Enum.GetNames(typeof(ScenarioExplorerAction));
				var v_AllVisibleButtons = new System.Collections.Generic.List<ScenarioExplorerAction>();
				for (int i = 0; i < v_AllButtons.Length; i++)
				{
					v_AllVisibleButtons.Add((ScenarioExplorerAction)Enum.Parse(typeof(ScenarioExplorerAction), v_AllButtons[i]));
				}
				VisibleButton(v_AllVisibleButtons.ToArray(), false);
			}

			UpdateShowAltervativeText();
			Resume();
		}

		/// <summary>
		/// Maps an action to its event and raises it with the sender. A null argument becomes a new
		/// EventArgs, and an action with no subscriber does nothing. The two auto-optimize actions
		/// share one event, as do the two auto-baseline actions.
		/// </summary>
		private void TakeAction(ScenarioExplorerAction aAction, Object aSender, Object aEventArgs)
		{
			Suspend();
			if (aEventArgs == null)
				aEventArgs = new System.EventArgs();
			switch (aAction)
			{
				case ScenarioExplorerAction.PasteSQL:
					if (OnModePasteSQL != null)
					{
						OnModePasteSQL(aSender, aEventArgs as System.EventArgs);
					}
					break;
				case ScenarioExplorerAction.GetSQLFromFile:
					if (OnModeGetSQLFromFile != null)
					{
						OnModeGetSQLFromFile(aSender, aEventArgs as System.EventArgs);
					}
					break;
				case ScenarioExplorerAction.RewriteAndIndex:
					if (OnModeRewriteAndIndexe != null)
					{
						OnModeRewriteAndIndexe(aSender, aEventArgs as System.EventArgs);
					}
					break;
				case ScenarioExplorerAction.AutoOptimize_OptimizePage:
				case ScenarioExplorerAction.AutoOptimize:
					if (OnModeAutoOptimize != null)
					{
						OnModeAutoOptimize(aSender, aEventArgs as System.EventArgs);
					}
					break;
				case ScenarioExplorerAction.AutoBaseline:
				case ScenarioExplorerAction.AutoBaseline_BaselinePage:
					if (OnModeAutoBaseline != null)
					{
						OnModeAutoBaseline(aSender, aEventArgs as System.EventArgs);
					}
					break;
				case ScenarioExplorerAction.GenBaseline:
					if (OnModeGenBaseline != null)
					{
						OnModeGenBaseline(aSender, aEventArgs as System.EventArgs);
					}
					break;
				case ScenarioExplorerAction.Optimize:
					if (OnModeOptimize != null)
					{
						OnModeOptimize(aSender, aEventArgs as System.EventArgs);
					}
					break;
				case ScenarioExplorerAction.Index:
					if (OnModeIndex != null)
					{
						OnModeIndex(aSender, aEventArgs as System.EventArgs);
					}
					break;
				case ScenarioExplorerAction.UserDefined:
					if (OnModeUserDefined != null)
					{
						OnModeUserDefined(aSender, aEventArgs as System.EventArgs);
					}
					break;
				case ScenarioExplorerAction.BatchRun:
					if (OnModeBatchRun != null)
					{
						OnModeBatchRun(aSender, aEventArgs as System.EventArgs);
					}
					break;
				case ScenarioExplorerAction.DepthOptimze:
					if (OnModeChangeDepthOptimze != null)
					{
						OnModeChangeDepthOptimze(aSender, aEventArgs as System.EventArgs);
					}
					break;
				case ScenarioExplorerAction.DepthIndex:
					if (OnModeChangeDepthIndex != null)
					{
						OnModeChangeDepthIndex(aSender, aEventArgs as System.EventArgs);
					}
					break;
				case ScenarioExplorerAction.Abort:
					if (OnModeAbort != null)
					{
						OnModeAbort(aSender, aEventArgs as System.EventArgs);
					}
					break;
				case ScenarioExplorerAction.AbortCurrentExecute:
					if (OnModeAbortCurrentExecute != null)
					{
						// The argument is cast with as Scenario, so anything that is not a
						// Scenario reaches handlers as null.
						OnModeAbortCurrentExecute(aSender, aEventArgs as Scenario);
					}
					break;
				case ScenarioExplorerAction.AutoAnalyze:
					if (OnModeAutoAnalyze != null)
					{
						OnModeAutoAnalyze(aSender, aEventArgs as System.EventArgs);
					}
					break;
			}
			Resume();
		}

		/// <summary>
		/// Acts when the page mode differs or the tuning's mode differs from FSessionMode. The
		/// session mode is synced first, so the OptimizerSQL branch picks its page from the new
		/// mode.
		/// </summary>
		private void SetPageMode(ScenarioExplorerMode aMode)
		{
			Suspend();
			if (FPageMode != aMode || CurrentTuning.Mode != FSessionMode)
			{
				FPageMode = aMode;
				SetSessionMode(CurrentTuning.SessionID, CurrentTuning.Mode);
				switch (FPageMode)
				{
					case ScenarioExplorerMode.Grid:
						tabScenarioExplorer.SelectedTabPage = pageScenarioExplorer;
						break;
					case ScenarioExplorerMode.GetSQL:
						tabScenarioExplorer.SelectedTabPage = pageGetSQL;
						break;
					case ScenarioExplorerMode.OptimizerSQL:
						// Each lab mode has its own optimizer page. A mode not listed here leaves
						// the current page selected.
						switch (FSessionMode)
						{
							case LabMode.LabOptimize:
								tabScenarioExplorer.SelectedTabPage = pageOptimizer;
								break;
							case LabMode.LabBaseline:
								tabScenarioExplorer.SelectedTabPage = pageGenBaseline;
								break;
							case LabMode.LabPlan:
								tabScenarioExplorer.SelectedTabPage = pageGenPlan;
								break;
						}
						break;
				}
				// Re-runs the layout for the page just selected.
				RefreshControl();
			}
			Resume();
		}

		#endregion

		#region Public Methods

		public string SessionID
		{
			get
			{
				return FSessionID;
			}
		}


		/// <summary>
		/// The session ID is always stored. Link visibility, tooltips and page selection change
		/// only when the lab mode changes.
		/// </summary>
		public void SetSessionMode(string aSessionID, LabMode aMode)
		{
			if (FSessionID != aSessionID)
			{
				FSessionID = aSessionID;
			}
			if(FSessionMode != aMode)
			{
				Suspend();
				FSessionMode = aMode;
				UpdateGridLayout();
				// Optimization links are hidden in baseline mode, and the two baseline links are
				// shown only in baseline mode.
				hplOptimize.Visible = FSessionMode != LabMode.LabBaseline;
				hplAutoOptimize.Visible = FSessionMode != LabMode.LabBaseline;
				hplIndexing.Visible = FSessionMode != LabMode.LabBaseline;
				hplUser.Visible = FSessionMode != LabMode.LabBaseline;
				hplDepthOptimize.Visible = FSessionMode != LabMode.LabBaseline;
				hplDepthIndex.Visible = FSessionMode != LabMode.LabBaseline;
				hplAutoBaseline.Visible = FSessionMode == LabMode.LabBaseline;
				hplGenBaseline.Visible = FSessionMode == LabMode.LabBaseline;

				// Tooltips and the batch-run text are only rewritten for LabOptimize and
				// LabBaseline. Other modes keep the previous texts.
				if (aMode == LabMode.LabOptimize)
				{
					if (FPageMode == ScenarioExplorerMode.OptimizerSQL)
					{
						tabScenarioExplorer.SelectedTabPage = pageOptimizer;
					}

					toolTipControllerMain.SetToolTip(lblExecutingTime, rcScenarioExplorer.ElapsedTimeSoFar);
					hplCurrentFastest.ToolTip = rcScenarioExplorer.FastestAlternativeFoundSoFarClickToFocusOnThisAlternative;
					picExecuting.ToolTip = rcScenarioExplorer.CurrentlyExecutingSQLClickToFocusOnThisAlternative;
					hplExecuting.ToolTip = rcScenarioExplorer.CurrentlyExecutingSQLClickToFocusOnThisAlternative;
					hplBatchRun.Text = rcScenarioExplorer.TestRunNonTested;
				}
				else if (aMode == LabMode.LabBaseline)
				{
					if (FPageMode == ScenarioExplorerMode.OptimizerSQL)
					{
						tabScenarioExplorer.SelectedTabPage = pageGenBaseline;
					}

					toolTipControllerMain.SetToolTip(lblExecutingTime, rcScenarioExplorer.ElapsedTimeSoFar);
					hplCurrentFastest.ToolTip = rcScenarioExplorer.FastestPlanFoundSoFarClickToFocusOnThisPlan;
					picExecuting.ToolTip = rcScenarioExplorer.CurrentlyExecutingSQLClickToFocusOnThisPlan;
					hplExecuting.ToolTip = rcScenarioExplorer.CurrentlyExecutingSQLClickToFocusOnThisPlan;
					hplBatchRun.Text = rcScenarioExplorer.TestRunAll;
				}
				UpdateGridLayout();
				UpdateShowAltervativeText();
				Resume();
			}
		}

		/// <summary>
		/// FIsControlRefreshing marks the span of a RefreshControl pass.
		/// </summary>
		private void BeginControlRefresh()
		{
			FIsControlRefreshing = true;
		}
		private void EndControlRefresh()
		{
			FIsControlRefreshing = false;
		}
		/// <summary>
		/// Does nothing before the control is loaded. The grid page gets the full button refresh,
		/// the optimizer page only its own scrollbar, and every page then resets the host scroll
		/// settings.
		/// </summary>
		private void RefreshControl()
		{
			if (FIsLoaded)
			{
				Suspend();
				BeginControlRefresh();
				switch (CurrentPageMode)
				{
					case ScenarioExplorerMode.Grid:
						RefreshButtonVisible();
						RefreshButtonLacation();
						UpdateGridLayout();
						break;
					case ScenarioExplorerMode.OptimizerSQL:
						RefreshOptimizerPageScrollBar();
						break;
					case ScenarioExplorerMode.GetSQL:
						break;
				}
				RefreshGridScrollBar();
				EndControlRefresh();
				Resume();
			}
		}

		/// <summary>
		/// 实现OnLoad并添加一些自己的逻辑
		/// 因为使用UserControl就不能在Load中Invoke调用getstatelayoutxml使用
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// ControlInit runs only before FIsLoaded is set, so a second load does not redo it.
			if (!DesignMode & !FIsLoaded)
			{
				Suspend();
				//控件初始化
				ControlInit();
				Resume();
			}
			// 设置使用标签 在构造函数中设置造成界面丢控件 和设计器显示问题 所以在Load事件后调用
			if (!DesignMode && LicenseManager.UsageMode != LicenseUsageMode.Designtime)
			{
				// Setting FIsLoaded here is what lets RefreshControl and RefreshButtonLacation
				// start doing work.
				FIsLoaded = true;
			}
		}

		/// <summary>
		/// Detaches the row-count handler so the grid can change many rows without a relayout for
		/// each one.
		/// </summary>
		internal void SuspendOnRowCountChanged()
		{
			ScenarioExplorerGrid.OnRowCountChanged -= new EventHandler(ucScenarioGrid_OnRowCountChanged);
		}

		/// <summary>
		/// Reattaches the handler and refreshes the left button area once to catch up on changes
		/// made while it was detached.
		/// </summary>
		internal void ResumeOnRowCountChanged()
		{
			ScenarioExplorerGrid.OnRowCountChanged += new EventHandler(ucScenarioGrid_OnRowCountChanged);
			Suspend();
			UpdateGridLeftButtonScreen();
			Resume();
		}

		/// <summary>
		/// With aCheckLevel, the mode is applied only when it compares greater than the current one
		/// in enum order, so a page never moves back. Returns true when SetPageMode was called.
		/// </summary>
		public bool UpdatePageMode(ScenarioExplorerMode aMode, bool aCheckLevel)
		{
			bool ret = false;
			if (CurrentPageMode < aMode || !aCheckLevel)
			{
				Suspend();
				SetPageMode(aMode);
				ret = true;
				Resume();
			}
			return ret;
		}

		public bool UpdatePageMode(ScenarioExplorerMode aMode)
		{
			return UpdatePageMode(aMode, true);
		}

		public void InitScrollControl(ScrollableControl aScrollControl)
		{
			// A null control, or the one already held, is ignored.
			if (!ReferenceEquals(FScrollCtl, aScrollControl) && (aScrollControl != null))
			{
				Suspend();
				FScrollCtl = aScrollControl;
				FScrollCtl.AutoScroll = true;

				Resume();
			}
		}

		/// <summary>
		/// While the state layout is being updated, a non-negative percent is written into the
		/// state XML instead of the bar. Otherwise the bar changes only when visible and the value
		/// differs, and for SearchSQLTuning only with a value of 0 or more.
		/// </summary>
		public void UpdateProgress(int aPercent)
		{
			Suspend();
			if (!IsUpdatingStateLayout)
			{
				if (ProgressBarVisible
					&& ((CurrentProBarType != ProBarType.SearchSQLTuning) || (CurrentProBarType == ProBarType.SearchSQLTuning && aPercent >= 0))
					&& ProgressBarPercent != aPercent
					)
				{
					int v_OldValue = ProgressBarPercent;
					ProgressBarPercent = aPercent;
					// Compared again after the assignment, so the left button area is redrawn only
					// if the stored value really changed.
					if (ProgressBarPercent != v_OldValue)
					{
						UpdateGridLeftButtonScreen();
					}
				}
			}
			else
			{
				if (aPercent >= 0)
				{
					UpdateStateLayoutXMLByNode(C_XML_ProgressBarPercentage, aPercent.ToString());
				}
			}
			Resume();
		}

		/// <summary>
		/// Rebuilds the UI, reloads the explorer contents, then lays out the current page, in that
		/// order.
		/// </summary>
		public void RefreshUI()
		{
			Suspend();
			InitUI();
			UpdateScenarioExplorer();
			RefreshControl();
			Resume();
		}

		#endregion
	}
}
