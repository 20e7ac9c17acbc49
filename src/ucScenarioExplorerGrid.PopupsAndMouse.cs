/*
 * Drives the scenario grid's detail popups, hints and hover cursors. A Space key-up on the focused
 * cell, or mouse movement over cells, leads to handlers that read the row's Scenario. They then
 * either fill the shared popup container ppcSQLList or show a hint through toolTipController or
 * toolTip. The container holds both an RTF box (rtbExplain, for status details) and a label list
 * (ucPopupLabels1, for test-run settings), and each handler switches which one is visible. The
 * static PopupContentStatus builds the status text with OverrideFont applied, and
 * ActiveFilter_Changed refills the navigator through the control's callbacks.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.FirstParty;
using Quest.Tuning.Common.Foundation.CoreStdLib;
using Quest.Tuning.Common.WinEventsUtil;
using Quest.Tuning.Oracle.Lab;
using Quest.Tuning.SQLWorkload;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;


namespace Quest.Tuning.Oracle.Queue
{	
	#region Base

	public partial class ucScenarioExplorerGrid : BaseXtraUserControl
	{
		#region Pop Event Handler
		/// <summary>
		/// Shows the status detail popup for a row. Scenario and status are read at rowhandle, but
		/// the popup is anchored at rh. In Double grid style, with more than one fixed row and a
		/// view scrolled off the top, rh moves to the row after the focused one.
		/// </summary>
		private void StatusPopup(int rowhandle)
		{
			// Reset to a fixed 400x200 on each call, because TestRunSettingPopup resizes the same
			// container to fit its labels.
			ppcSQLList.PopupFormMinSize = ppcSQLList.Size = new Size(400, 200);

			int rh = rowhandle;
			if (grdViewScenarioExplorer.TopRowIndex != 0 && GridStyle == ucScenarioExplorerGrid.TGridStyle.Double && grdScenarioExplorer.FixedRowCount > 1)
			{
				rh = grdViewScenarioExplorer.FocusedRowHandle + 1;
			}

			DevExpressGridView view = ScenarioExplorerGridView;
			GridColumn col = grdColStatus;

			// GetRow gives null for a handle with no Scenario, and then nothing is shown.
			Scenario scenario = (Scenario)grdViewScenarioExplorer.GetRow(rowhandle);
			if (scenario != null)
			{
				// The Status cell value is cast directly, so the cell must hold a
				// TLabScenarioStatus.
				TLabScenarioStatus status = (TLabScenarioStatus)grdViewScenarioExplorer.GetRowCellValue(rowhandle, "Status");

				// isCTR false picks the wording for ordinary test runs, and the scenario's
				// StatusRedraw text becomes the popup heading.
				PopupContentStatus(false, view, col, rh, ppcSQLList, rtbExplain, status,
					scenario.StatusRedraw, scenario.ErrorDetails, scenario.TestRunCriteriaXML,
					scenario.StartedAt, scenario.AbortedAt, scenario.ExceedTimeCriteria, scenario.ExceedTime);
				// Only the RTF box is shown for status details; the label list shares the same
				// container and is hidden.
				rtbExplain.Visible = true;
				ucPopupLabels1.Visible = false;
			}
		}

		/// <summary>
		/// Builds an RTF message for the listed statuses and shows popcon at rowhandle and col. For
		/// any other status, or when a case's guard fails, rch is not changed and no popup appears.
		/// Each message goes through RtfFormat with an Info or Error template, then OverrideFont.
		/// isCTR switches some sentences to the custom-test-run wording about bind value sets.
		/// </summary>
		public static void PopupContentStatus(bool isCTR, GridView view, GridColumn col, int rowhandle,
			DevExpressPopupContainerControl popcon, RichTextBox rch,
			TLabScenarioStatus status, string statusDisplayText, string error, string critxml, DateTime startedat, DateTime abortedat,
			TExceedTimeCriteria exceedcrit, object exceedtime)
		{
			// \par is the RTF paragraph break, so defaultpad puts two breaks between a message and
			// its detail lines.
			string htab = "\\par ";
			string defaultpad = htab + htab;
			switch (status)
			{
				case TLabScenarioStatus.ExeError:
				case TLabScenarioStatus.AutoOptExeError:
				case TLabScenarioStatus.ConnectError:
				case TLabScenarioStatus.DetectingBindVarsError:
				case TLabScenarioStatus.GetPlanError:
					// Only an error equal to string.Empty suppresses the popup; the error text is
					// escaped before it is placed into the RTF template.
					if (error != string.Empty)
					{
						rch.Rtf = OverrideFont(DevExpressRichTextEdit.RtfFormat(RTF.Template_Popup_Error, statusDisplayText, RTF.RTFEscape(error)));
						popcon.Show(view, rowhandle, col);
					}
					break;
				case TLabScenarioStatus.GetPlanStopped:
					rch.Rtf = OverrideFont(DevExpressRichTextEdit.RtfFormat(RTF.Template_Popup_Info, statusDisplayText, TuningLab.rcTuningLab.ScenarioInfo_GetPlanWasStoppedByUser));
					popcon.Show(view, rowhandle, col);
					break;
				case TLabScenarioStatus.ExecutionResultMisMatch:
				case TLabScenarioStatus.AutoOptExecutionResultMisMatch:
					rch.Rtf = OverrideFont(DevExpressRichTextEdit.RtfFormat(RTF.Template_Popup_Error, statusDisplayText, TuningLab.rcScenarioExplorer.NumberOfRecordsInThisSQLIsDifferentFromThatOfTheOriginalSQL));
					popcon.Show(view, rowhandle, col);
					break;
				case TLabScenarioStatus.ExecutingAbortedBeforeStarted:
				case TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted:
				case TLabScenarioStatus.ExecutingStoppedBeforeStarted:
				case TLabScenarioStatus.AutoOptExecutingStoppedBeforeStarted:
					{
						// msgEnd becomes the leading sentence and msgStart prefixes the time line,
						// so msgEnd appears first in the output.
						string msgStart = string.Empty, msgEnd = string.Empty;
						switch (status)
						{
							case TLabScenarioStatus.ExecutingAbortedBeforeStarted:
							case TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted:
								msgStart = TuningLab.rcTuningLab.ScenarioInfo_ExecutingAbortedBeforeStarted;
								msgEnd = isCTR ? TuningLab.CustomTestRun.rcCTR.Grid_Popup_TestRunInThisBindValueSetWasAbortedByUser : TuningLab.CustomTestRun.rcCTR.Grid_Popup_TestRunWasAbortedByUser;
								break;
							case TLabScenarioStatus.ExecutingStoppedBeforeStarted:
							case TLabScenarioStatus.AutoOptExecutingStoppedBeforeStarted:
								msgStart = TuningLab.rcTuningLab.ScenarioInfo_StoppedAt;
								msgEnd = TuningLab.rcTuningLab.ScenarioInfo_TestRunWasStoppedByUser;
								break;
						}

						string abortedAt = string.Empty;
						// The time line is left out when abortedat holds either DateTime.MinValue
						// or LabXML.DefaultDateTime.
						if (abortedat != DateTime.MinValue && abortedat != LabXML.DefaultDateTime)
						{
							abortedAt = msgStart + RTF.RTFEscape(abortedat.ToString());
						}
						// Layout is msgEnd, two paragraph breaks, then the time line with its
						// non-ASCII characters escaped for RTF.
						rch.Rtf = OverrideFont(DevExpressRichTextEdit.RtfFormat(RTF.Template_Popup_Info, statusDisplayText,
							msgEnd + defaultpad + LabCommon.EscapeUnicodeInRtf(abortedAt, true)));
						popcon.Show(view, rowhandle, col);
					}
					break;
				case TLabScenarioStatus.ExecAborted:
				case TLabScenarioStatus.AutoOptExecAborted:
				case TLabScenarioStatus.ExecStopped:
				case TLabScenarioStatus.AutoOptExecStopped:
					{
						// All four statuses share this start caption; the inner switch picks the
						// end caption and the leading sentence.
						string msgStart = TuningLab.rcTuningLab.ScenarioInfo_ExecutionAborted_Start;
						string msgEnd = string.Empty, msgInfo = string.Empty;
						switch (status)
						{
							case TLabScenarioStatus.ExecAborted:
							case TLabScenarioStatus.AutoOptExecAborted:
								msgEnd = TuningLab.rcTuningLab.ScenarioInfo_ExecutionAborted_End;
								msgInfo = isCTR ? TuningLab.CustomTestRun.rcCTR.Grid_Popup_TestRunInThisBindValueSetWasAbortedByUser : TuningLab.CustomTestRun.rcCTR.Grid_Popup_TestRunWasAbortedByUser;
								break;
							case TLabScenarioStatus.ExecStopped:
							case TLabScenarioStatus.AutoOptExecStopped:
								msgEnd = TuningLab.rcTuningLab.ScenarioInfo_StoppedAt;
								msgInfo = TuningLab.rcTuningLab.ScenarioInfo_TestRunWasStoppedByUser;
								break;
						}

						string startedAt = string.Empty;
						string abortedAt = string.Empty;
						// Both time lines appear only when both times differ from
						// LabXML.DefaultDateTime; this branch does not compare with
						// DateTime.MinValue.
						if (startedat != LabXML.DefaultDateTime && abortedat != LabXML.DefaultDateTime)
						{
							startedAt = msgStart + RTF.RTFEscape(startedat.ToString());
							abortedAt = msgEnd + RTF.RTFEscape(abortedat.ToString());
						}
						rch.Rtf = OverrideFont(DevExpressRichTextEdit.RtfFormat(RTF.Template_Popup_Info, statusDisplayText,
							msgInfo + defaultpad + LabCommon.EscapeUnicodeInRtf(startedAt, true) + "\\par " + LabCommon.EscapeUnicodeInRtf(abortedAt, true)));
						popcon.Show(view, rowhandle, col);
					}
					break;
				case TLabScenarioStatus.ExecutionAbortedExceedBenchmark:
				case TLabScenarioStatus.ExecutionTerminationCriteriaBreak:
				case TLabScenarioStatus.AutoOptExecutionAbortedExceedBenchmark:
					// Nothing is shown when no exceed criterion is recorded or exceedtime is null.
					if (exceedcrit != TExceedTimeCriteria.Empty && exceedtime != null)
					{
						string critCaption = TuningLab.rcTuningLab.ScenarioInfo_ExecutionAbortedExceedBenchmark_Criteria;
						string timeCaption = TuningLab.rcTuningLab.ScenarioInfo_ExecutionAbortedExceedBenchmark_Time;
						string timeText = string.Empty;
						// If exceedtime formats to blank text, no time line is added and status
						// becomes ExecutionTerminationCriteriaBreak. That switches msgNotToTest
						// below to the "not tested" wording.
						var formatedTime = LabCommon.GetFormatDateTimeStr(exceedtime);
						if (!string.IsNullOrWhiteSpace(formatedTime))
							timeText = timeCaption + formatedTime;
						else
							status = TLabScenarioStatus.ExecutionTerminationCriteriaBreak;

						string criteriaText = string.Empty;
						string statusText = string.Empty;
						string msgTerminated = TuningLab.CustomTestRun.rcCTR.Grid_Popup_TestRunWasTerminatedBecauseTheSQLRunLongerThanTheTerminationCriteria;
						// msgNotToTest is used only when isCTR is true.
						string msgNotToTest = (status == TLabScenarioStatus.ExecutionTerminationCriteriaBreak) ?
							TuningLab.CustomTestRun.rcCTR.Grid_Popup_ThisBindValueSetWasNotTestedBecauseTheSQLSAccumulatedRunTimeHasAlreadyReachedTheTerminationCriteria :
							TuningLab.CustomTestRun.rcCTR.Grid_Popup_TestRunInThisBindValueSetWasTerminatedBecauseTheSQLSAccumulatedRunTimeReachedTheTerminationCriteria;
						// For the three listed criteria, ordinary runs always get msgTerminated as
						// the status sentence, and the criterion caption depends on the criterion
						// and on isCTR. A criterion not listed leaves both texts empty.
						switch (exceedcrit)
						{
							case TExceedTimeCriteria.Fastest:
								statusText = isCTR ? msgNotToTest : msgTerminated;
								criteriaText = isCTR ? TuningLab.CustomTestRun.rcCTR.Grid_Popup_TotalRunTimeOfTheFastestSQL : TuningLab.CustomTestRun.rcCTR.Grid_Popup_RunTimeOfTheFastestSQL;
								break;
							case TExceedTimeCriteria.Original:
								statusText = isCTR ? msgNotToTest : msgTerminated;
								criteriaText = isCTR ? TuningLab.CustomTestRun.rcCTR.Grid_Popup_APercentageOfTheOriginalSQLSTotalRunTime : TuningLab.CustomTestRun.rcCTR.Grid_Popup_APercentageOfTheOriginalSQLSRunTime;
								break;
							case TExceedTimeCriteria.UserDefinedTime:
								statusText = isCTR ? TuningLab.CustomTestRun.rcCTR.Grid_Popup_TestRunInThisBindValueSetWasTerminatedBecauseTheSQLInThisBindSetRunLongerThanTheTerminationCriteria : msgTerminated;
								criteriaText = isCTR ? TuningLab.CustomTestRun.rcCTR.Grid_Popup_UserDefinedTime : TuningLab.CustomTestRun.rcCTR.Grid_Popup_UserDefinedTime;
								break;
						}

						// Layout is the status sentence, a blank line, the criterion caption and
						// name, a paragraph break, then the time line.
						string info = statusText + defaultpad + critCaption + criteriaText + htab + LabCommon.EscapeUnicodeInRtf(timeText, true);
						rch.Rtf = OverrideFont(DevExpressRichTextEdit.RtfFormat(RTF.Template_Popup_Info, statusDisplayText, RTF.RTFEscape(info)));
						popcon.Show(view, rowhandle, col);
					}
					break;
				case TLabScenarioStatus.ExecTestRunCriteriaNotFit:
					// The criteria XML is resolved to a shared setting; blank XML or a null lookup
					// result shows nothing.
					if (!string.IsNullOrWhiteSpace(critxml))
					{
						string msg = null;

						var SharedSetting = TestRunSettingsDisplay.LookupSharedSetting(critxml);
						if (SharedSetting != null)
						{
							var tr = SharedSetting.TestRunCriteriaObject.CriteriaDetailsObject.SQLToTestRunObject;
							// Each method gives one indented line holding its rule and its value
							// from DisplayFormat.ToDisplay. The lowest-cost percentage method adds
							// a second line, after \line, with the maximum executed count. A
							// method not listed leaves msg null, so no popup appears.
							switch (tr.SQLToTestRunMethod)
							{
								case SQLToTestRunMethods.PercentageOfAltWithLowestCost:
									msg = " \\tab - \\tab " + string.Format(TuningLab.rcTestRunSettings.Grid_Popup_ExcludeMsg__0OfAlternativesWithLowestCost, DisplayFormat.ToDisplay(tr.PercentageCostLessOrgValue))
										+ " \\line  \\tab - \\tab " + TuningLab.rcTestRunSettings.Grid_Popup_ExcludeMsg_MaximumAlternativesExecuted + DisplayFormat.ToDisplay(tr.MaxExecuted);
									break;
								case SQLToTestRunMethods.NumberOfAltWithLowestCost:
									msg = " \\tab - \\tab " + string.Format(TuningLab.rcTestRunSettings.Grid_Popup_ExcludeMsg__0AlternativesWithLowestCost, DisplayFormat.ToDisplay(tr.NumAltLowestCostValue));
									break;
								case SQLToTestRunMethods.AllAltWithLessOrEqualOrgCost:
									msg = " \\tab - \\tab " + TuningLab.rcTestRunSettings.Grid_Popup_ExcludeMsg_AllAlternativesWithCostLessThanOrEqualToOriginalSQL;
									break;
								case SQLToTestRunMethods.AllAltWithCostLessThanAllAltAvgCost:
									msg = " \\tab - \\tab " + TuningLab.rcTestRunSettings.Grid_Popup_ExcludeMsg_AllAlternativesWithCostLessThanAverageOfAllAlternatives;
									break;
								case SQLToTestRunMethods.AllAltWithCostLessThanOrgCostByPercentage:
									msg = " \\tab - \\tab " + string.Format(TuningLab.rcTestRunSettings.Grid_Popup_ExcludeMsg_AllAlternativesWithCostLessThanTheOriginalSQLBy0, DisplayFormat.ToDisplay(tr.AltCostLessOriginalByPercentageValue));
									break;
								case SQLToTestRunMethods.AllAltWithCostLessThanOrgCostByNTimes:
									msg = " \\tab - \\tab " + string.Format(TuningLab.rcTestRunSettings.Grid_Popup_ExcludeMsg_AllAlternativesWithCostLessThanTheOriginalSQLBy0Times, DisplayFormat.ToDisplay(tr.AltCostLessOriginalByNTimeValue));
									break;
							}

							if (msg != null)
							{
								// The heading here comes from status through TLabStatusToString,
								// not from statusDisplayText.
								rch.Rtf = OverrideFont(DevExpressRichTextEdit.RtfFormat(RTF.Template_Popup_Info,
									LabCommon.TLabStatusToString(status),
									RTF.RTFEscape(TuningLab.rcTestRunSettings.Grid_Popup_ExcludeMsg_TheScenarioIsExcludedFromTestRunBecauseOfTheFollowingCriteria + defaultpad + msg)));
								popcon.Show(view, rowhandle, col);
							}
						}
					}
					break;
			}
			var pack = TuningLab.CustomTestRun.rcCTR.Grid_Popup_Aborted;
			pack = TuningLab.CustomTestRun.rcCTR.Grid_Popup_TerminatedByCriteria;
			pack = TuningLab.CustomTestRun.rcCTR.Grid_Popup_NotTested;
			pack = TuningLab.CustomTestRun.rcCTR.Grid_Popup_TerminationCriteria;
			pack = TuningLab.CustomTestRun.rcCTR.Grid_Popup_TerminationTime;
			pack = TuningLab.CustomTestRun.rcCTR.Grid_Popup_APercentageOfTheOriginalSQLSTotalRunTime;
			pack = TuningLab.CustomTestRun.rcCTR.Grid_Popup_TotalRunTimeOfTheFastestSQL;
			pack = TuningLab.CustomTestRun.rcCTR.Grid_Popup_UserDefinedTime;
			pack = TuningLab.CustomTestRun.rcCTR.Grid_Popup_TestRunInThisBindValueSetWasAbortedByUser;
			pack = TuningLab.CustomTestRun.rcCTR.Grid_Popup_ThisBindValueSetWasNotTestedBecauseTheSQLSAccumulatedRunTimeHasAlreadyReachedTheTerminationCriteria;
			pack = TuningLab.CustomTestRun.rcCTR.Grid_Popup_TestRunInThisBindValueSetWasTerminatedBecauseTheSQLSAccumulatedRunTimeReachedTheTerminationCriteria;
			pack = TuningLab.CustomTestRun.rcCTR.Grid_Popup_TestRunInThisBindValueSetWasTerminatedBecauseTheSQLInThisBindSetRunLongerThanTheTerminationCriteria;
			pack = TuningLab.CustomTestRun.rcCTR.Grid_Popup_TestRunWasAbortedByUser;
			pack = TuningLab.CustomTestRun.rcCTR.Grid_Popup_TestRunWasTerminatedBecauseTheSQLRunLongerThanTheTerminationCriteria;
			pack = TuningLab.CustomTestRun.rcCTR.Grid_Popup_RunTimeOfTheFastestSQL;
			pack = TuningLab.CustomTestRun.rcCTR.Grid_Popup_APercentageOfTheOriginalSQLSRunTime;
		}

		/// <summary>
		/// Shows the test-run settings of a row as label rows. The anchor row is adjusted the same
		/// way as in StatusPopup. An empty list from DisplayPopup shows nothing.
		/// </summary>
		private void TestRunSettingPopup(int rowhandle)
		{
			int rh = rowhandle;
			if (grdViewScenarioExplorer.TopRowIndex != 0 && GridStyle == ucScenarioExplorerGrid.TGridStyle.Double && grdScenarioExplorer.FixedRowCount > 1)
			{
				rh = grdViewScenarioExplorer.FocusedRowHandle + 1;
			}

			Scenario scenario = (Scenario)grdViewScenarioExplorer.GetRow(rowhandle);
			if (scenario != null)
			{
				var list = TestRunSettingsDisplay.DisplayPopup(scenario);
				if (list.Count > 0)
				{
					// Populate runs before PreferredSize is read, so the size reflects the new
					// entries.
					ucPopupLabels1.Populate(list);
					ucPopupLabels1.Visible = true;
					rtbExplain.Visible = false;
					var size = ucPopupLabels1.PreferredSize;
					// The container fits the labels plus its padding. For example, labels of
					// 300x120 with padding 4 on each side give 308x128.
					ppcSQLList.PopupFormMinSize = ppcSQLList.Size = new Size(size.Width + ppcSQLList.Padding.Horizontal,
						size.Height + ppcSQLList.Padding.Vertical);
					ppcSQLList.Show(ScenarioExplorerGridView, rh, grdColSysRemark);
				}
			}
		}
		#endregion

		/// <summary>
		/// Any key-up first hides the current hint. Space with no modifier on a data row opens the
		/// detail for the focused column: the status popup, the test-run settings popup, or the
		/// comparison-bar hint.
		/// </summary>
		private void grdViewScenarioExplorer_KeyUp(object sender, KeyEventArgs e)
		{
			toolTipController.HideHint();
			DevExpressGridView view = grdViewScenarioExplorer;
			int handle = grdViewScenarioExplorer.FocusedRowHandle;
			GridColumn column = grdViewScenarioExplorer.FocusedColumn;

			if (e.Modifiers == Keys.None && e.KeyCode == Keys.Space && view.IsDataRow(handle))
			{
				if (column == grdColStatus)
				{
					StatusPopup(handle);
				}
				else if (column == grdColSysRemark)
				{
					TestRunSettingPopup(handle);
				}
				else if (column == grdColComparisonBar)
				{
					Point p;
					// When no popup point is found, no hint is shown. Otherwise the point is
					// offset by the grid control's position and converted to screen coordinates.
					if (DevExpressGridView.GetCellPopupPoint(view, handle, column, out p))
					{
						toolTipController.ShowHint(ComparebarHintText(view, handle, column), grdScenarioExplorer.PointToScreen(new Point(view.GridControl.Left + p.X, view.GridControl.Top + p.Y)));
					}
				}
			}
		}

		/// <summary>
		/// Replaces the font name Tahoma and the \fs17 size in the RTF with the configured
		/// Lab_SQLLibrary font. RTF \fs counts half-points, so the size is doubled and truncated:
		/// 9.75pt gives \fs19. Every occurrence is replaced as plain text. With no configured font
		/// the RTF is returned unchanged.
		/// </summary>
		private static string OverrideFont(string aRTF)
		{
			Font sqllibFont = CustomFontUtil.GetFont(CustomFontUserType.Lab_SQLLibrary);
			if (sqllibFont != null)
			{
				string rtf = aRTF.Replace("Tahoma", sqllibFont.Name).Replace("\\fs17", "\\fs" + (int)(sqllibFont.Size * 2));
				return rtf;
			}
			return aRTF;
		}

		#region Mouse Over SQLLAB SQL and Alternatives

		#region Event Handler
		/// <summary>
		/// Updates cursor and hints as the mouse moves. On the comparison-bar header the hand
		/// cursor shows only inside the rect from GetHeaderRects. On data rows the column decides:
		/// the status icon gets a status tooltip, status and remark cells get a hand when details
		/// can open, and the offloading cell gets a count hint.
		/// </summary>
		private void grdViewScenarioExplorer_MouseMove(object sender, MouseEventArgs e)
		{
			// Reads GridView's non-public fViewInfo field by reflection, so it depends on that
			// library-internal field name.
			GridViewInfo GetGridViewInfo()
			{
				return (typeof(GridView).GetField("fViewInfo", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(grdViewScenarioExplorer) as GridViewInfo);
			}
			GridHitInfo hi = grdViewScenarioExplorer.CalcHitInfo(new Point(e.X, e.Y));
			// The column is matched by Name rather than by reference.
			if (hi.InColumnPanel && hi.Column != null && hi.Column.Name == grdColComparisonBar.Name)
			{
				Rectangle r;
				GetHeaderRects(hi.Column, hi.Column.Caption, out r);
				if (r.Contains(e.Location))
					grdScenarioExplorer.Cursor = System.Windows.Forms.Cursors.Hand;
				else
					grdScenarioExplorer.Cursor = System.Windows.Forms.Cursors.Default;
			}
			else if (hi.InRow == true && hi.RowHandle > -1)
			{
				if (hi.Column == this.gridColumnStatusIcon)
				{
					// PreMouseHoverRowHandler holds the last hovered row, so the old hint is
					// hidden only when the mouse reaches a new row.
					if (hi.RowHandle != PreMouseHoverRowHandler)
					{
					toolTip.HideHint();
					PreMouseHoverRowHandler = hi.RowHandle;
					}
					string tooltiptext = string.Empty;
					var scenario = (Scenario)grdViewScenarioExplorer.GetRow(hi.RowHandle);
					if (scenario == null) return;

					// Only statuses that have an icon image get a tooltip.
					if (GetStatusImageByteArray(scenario.Status, scenario.Tested) != null)
					{
						// Executing statuses read Completed unless the elapsed time's string form
						// equals this fixed text; all others use the scenario's display text.
						if (ExecutingProcess(scenario.Status) && scenario.TotalElapsedTime.ToString() != "-00:00:00.0010000")
							tooltiptext = TuningLab.rcTuningLab.TLabStatus_Completed;
						else
							tooltiptext = LabCommon.GetDisplayTextByScenarioStatus(scenario, false);

						// When the display text is blank, waiting statuses read Waiting and
						// finished ones read Completed; other statuses keep the blank text.
						if (string.IsNullOrEmpty(tooltiptext.Trim()))
						{
							switch (scenario.Status)
							{
								case TLabScenarioStatus.DetectingBindVars:
								case TLabScenarioStatus.WaitingForGetPlan:
								case TLabScenarioStatus.ExecWaitingToStart:
								case TLabScenarioStatus.AutoOptExecWaitingToStart:
									tooltiptext = TuningLab.rcTuningLab.TLabStatus_Waiting;
									break;
								case TLabScenarioStatus.ExecEnd:
								case TLabScenarioStatus.AutoOptExecEnd:
								case TLabScenarioStatus.GetPlanDone:
									tooltiptext = TuningLab.rcTuningLab.TLabStatus_Completed;
									break;
							}
						}
						toolTip.ShowHint(tooltiptext);
					}
				}
				else
				{
					// Moving off the icon column hides its tooltip before the cursor is chosen for
					// the cell.
					toolTip.HideHint();
					
					if (hi.Column == this.grdColStatus)
					{
						var scenario = (Scenario)grdViewScenarioExplorer.GetRow(hi.RowHandle);
						if (scenario == null) return;

						string sts = LabCommon.GetDisplayTextByScenarioStatus(scenario, true);
						// A status counts as clickable when its display text ends with the "click
						// to view details" resource text, so the cursor depends on that text.
						if (sts.EndsWith(TuningLab.rcTuningLab.TLabCommonMessage_ClickToViewDetails))
						{
							grdScenarioExplorer.Cursor = System.Windows.Forms.Cursors.Hand;
						}
						else
						{
							grdScenarioExplorer.Cursor = System.Windows.Forms.Cursors.Default;
						}

					}
					else if (hi.Column == this.grdColSysRemark)
					{
						var scenario = (Scenario)grdViewScenarioExplorer.GetRow(hi.RowHandle);
						if (scenario == null) return;

						// The hand cursor shows only when the scenario has settings to show,
						// matching what TestRunSettingPopup opens.
						grdScenarioExplorer.Cursor = TestRunSettingsDisplay.CanShowTestRunSettings(scenario) ? Cursors.Hand : Cursors.Default;
					}
					else
					{
						// The cursor is reset here, so hovering any other cell clears a hand
						// cursor left by the columns above.
						grdScenarioExplorer.Cursor = Cursors.Default;
						if (hi.InRowCell && hi.Column == this.grdcolOffloadingAndBloomFilterCount)
						{
							if (hi.RowHandle >= 0)
							{
								Scenario scenario = (Scenario)grdViewScenarioExplorer.GetRow(hi.RowHandle);
								// vi, from the reflected field, checks that the cell exists;
								// filedInfo, from GetViewInfo, supplies the hint position.
								var vi = GetGridViewInfo();
								var filedInfo = (grdViewScenarioExplorer.GetViewInfo() as GridViewInfo).GetGridCellInfo(hi.RowHandle, hi.Column);
								if (vi.GetGridCellInfo(hi.RowHandle, grdcolOffloadingAndBloomFilterCount) != null)
								{
									Rectangle t = vi.GetGridCellInfo(hi.RowHandle, grdcolOffloadingAndBloomFilterCount).Bounds;
									toolTipController.ToolTipLocation = ToolTipLocation.Default;
									// Puts the scenario's SmartScan and BloomFilter counts into
									// the hint at the cell's top-left, converted through this
									// control's PointToScreen.
									toolTipController.ShowHint(string.Format(TuningLab.rcScenarioExplorer.NumberOfOffloadingOperations0NumberOfBloomFilters1, scenario.SmartScan, scenario.BloomFilter)
										, this.PointToScreen(new Point(filedInfo.Bounds.X, filedInfo.Bounds.Y)));
								}
							}
						}
						else if (hi.Column == this.grdcolOffloadingAndBloomFilterCount)
						{
							// When the offloading column is hit outside a row cell, its column
							// tooltip text is set instead of a hint being shown.
							this.grdcolOffloadingAndBloomFilterCount.ToolTip = TuningLab.rcScenarioExplorer.OffloadingOperationAndBloomFilterCount;
						}
					}
				}

			}
		}
		#endregion
		#endregion
		/// <summary>
		/// When the active filter changes, sends the scenarios the navigator may show to the refill
		/// handler as a new list. It then asks for the first scenario and an update of actions.
		/// Nothing happens without a refill handler or a current session, and OnUpdateActions runs
		/// only if OnNavigatorShowFirstScenario is set.
		/// </summary>
		private void ActiveFilter_Changed(object sender, EventArgs e)
		{
			if (OnRefillScenarios != null
				&& CurrentTuningSession != null)
			{
				OnRefillScenarios.Invoke(new List<Scenario>(this.GetNavigatorShowableScenarios()));
				if (OnNavigatorShowFirstScenario != null)
				{
					OnNavigatorShowFirstScenario.Invoke();
					if (OnUpdateActions != null)
					{
						OnUpdateActions.Invoke();
					}
				}
			}
		}
	}
	#endregion
}
