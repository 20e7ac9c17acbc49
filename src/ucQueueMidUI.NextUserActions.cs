/*
 * Paints and formats the cells of the job-list grid, and handles the toolbar buttons that move a
 * job to its next step. grdViewJobList_CustomDrawCell reads the bound DataRow for each cell and
 * works by column. For status and user-action cells it draws an icon, coloured text and a progress
 * bar itself. For schema, connection, date, count, time and cost columns it only rewrites colour
 * or DisplayText. The button handlers either build a QueueGroup from CurrGroupID and the focused
 * row's job and pass it to ExecuteInController_Dispatcher, or hand a TAction and scope to
 * Action_OnGrid. GenerateScript gathers job detail and the scanned-SQL table, prepares
 * frmOptConfirmation with them, then returns the selected job.
 */
namespace Quest.Tuning.Oracle.Queue
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Data;
	using System.Diagnostics.Eventing.Reader;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.IO.Compression;
	using System.Linq;
	using System.Windows.Forms;
	using DevExpress.Utils.Extensions;
	using DevExpress.XtraEditors;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Base;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraRichEdit.API.Native;
	using Quest.Tuning.Common;
	using Quest.Tuning.Common.Business;
	using Quest.Tuning.Common.Business.CollectUserStatistics;
	using Quest.Tuning.Common.SessionInfo;
	using Quest.Tuning.MessageBox;
	using Quest.Tuning.Oracle.Common;
	using Quest.Tuning.Oracle.ConnectionPoolWrapper;
	using Quest.Tuning.Oracle.SQLab;
	using Quest.Tuning.Oracle.SQLab.Controls;
	using Quest.Tuning.Oracle.SQLWorkload;
	using Quest.Tuning.SQLWorkload.Common.Business;
	using Quest.Tuning.SQLWorkload.Common.Files;
	using QAIT.Base.Common;
	using QAIT.Base.Common.Job.Optimization;
	using QAIT.Base.Optimization;
	using QAIT.Base.Queue;

	#region UI Methods

	public partial class ucQueueMidUI : BaseUserControlMidLvl, ucQueueBaseUI.IQueueStatusBarShowable
	{
		/// <summary>
		/// Picks per column what to show. The status and user-action branches draw their own icon
		/// and text and blank DisplayText. Every other branch only adjusts Appearance.ForeColor or
		/// DisplayText.
		/// </summary>
		private void grdViewJobList_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
		{
			int progress;
			Rectangle rect;
			double progresswidth;
			string text;
			// Stays -1 (no icon) unless GetStatusImageIdx returns a usable index for a scanning or
			// preparing status.
			var imgIndex = -1;

			// Despite the names these are Colors, assigned as fore colours for selected and
			// unselected rows.
			var bluePen = Color.Blue;
			var whitePen = Color.White;

			DataRow row;

			// Stops before GetDataRow for handles that do not map to a valid row.
			if (!grdViewJobList.IsValidRowHandle(e.RowHandle))
			{
				return;
			}

			if (e.Column == null)
			{
				return;
			}

			row = grdViewJobList.GetDataRow(e.RowHandle);

			// Reading fields of a Deleted DataRow throws DeletedRowInaccessibleException, so such
			// rows, like detached ones, are skipped here.
			if (row == null || row.RowState == DataRowState.Detached || row.RowState == DataRowState.Deleted)
			{
				return;
			}

			if (e.Column == grdcolJobStatus)
			{
				// The column is cast straight to TOptQStatus, so it must hold a value of that enum
				// type.
				TOptQStatus status = (TOptQStatus) row[colJobStatus];

				// Only scanning, preparing and the in-progress or pausing statuses are forced to
				// left alignment; all other statuses keep the column's own alignment.
				switch (status)
				{
					case TOptQStatus.Scanning:
					case TOptQStatus.PreparingSQL:
						e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
						break;

					case TOptQStatus.Working:
					case TOptQStatus.ScanAborting:
					case TOptQStatus.ScanningPausing:
					case TOptQStatus.WorkingNeedReviewSQL:
					case TOptQStatus.OptimizingPausingOptionFalseNoBindVar:
					case TOptQStatus.OptimizingPausingOptionFalse:
					case TOptQStatus.OptimizingPausingNoBindVar:
					case TOptQStatus.JobPausing:

						e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
						break;
				}

				// Chooses the text colour. Selected rows mostly get white or orange and unselected
				// rows a status colour, with changeColor switching some statuses to an alternate
				// palette.
				switch (status)
				{
					// Without changeColor a scan error is red whether or not the row is selected;
					// with it, white when selected and gold otherwise.
					case TOptQStatus.ScanError:
						{
							if (changeColor)
							{
								if (grdViewJobList.IsRowSelected(e.RowHandle))
								{
									e.Appearance.ForeColor = whitePen;
								}
								else
								{
									e.Appearance.ForeColor = Color.Gold;
								}
							}
							else
							{
								e.Appearance.ForeColor = Color.Red;
							}
						}
						break;

					// With changeColor set: white when selected, light sea green otherwise.
					// Without it: orange when selected, blue otherwise.
					case TOptQStatus.WaitForUserNoScan:
					case TOptQStatus.WaitForUserErrorAborted:
					case TOptQStatus.ScanAbort:
					case TOptQStatus.WorkingNeedReviewSQL:
						{
							if (changeColor)
							{
								if (grdViewJobList.IsRowSelected(e.RowHandle))
								{
									e.Appearance.ForeColor = whitePen;
								}
								else
								{
									e.Appearance.ForeColor = Color.LightSeaGreen;
								}
							}
							else
							{
								if (grdViewJobList.IsRowSelected(e.RowHandle))
								{
									e.Appearance.ForeColor = Color.Orange;
								}
								else
								{
									e.Appearance.ForeColor = bluePen;
								}
							}
						}
						break;

					// Paused statuses ignore changeColor and always use orange for selected rows
					// and blue for the rest.
					case TOptQStatus.ScanningPause:
					case TOptQStatus.OptimizingPause:
					case TOptQStatus.ExecutingPause:
					case TOptQStatus.WaitScanOnDispatcherPause:
					case TOptQStatus.WaitOptimizationOnDispatcherPause:
					case TOptQStatus.WaitForScnToOptPause:
					case TOptQStatus.WaitForOptToExePause:
						{
							if (grdViewJobList.IsRowSelected(e.RowHandle))
							{
								e.Appearance.ForeColor = Color.Orange;
							}
							else
							{
								e.Appearance.ForeColor = Color.Blue;
							}
						}
						break;

					default:
						{
							if (grdViewJobList.IsRowSelected(e.RowHandle))
							{
								e.Appearance.ForeColor = whitePen;
							}
							else
							{
								e.Appearance.ForeColor = Color.Black;
							}
						}
						break;
				}

				// Blanked because this branch draws the status text itself below.
				e.DisplayText = string.Empty;

				// Both rectangles skip an 18-pixel strip on the left, where the status icon is
				// drawn unscaled at the cell's top-left corner.
				rect = e.Bounds;
				rect.X += 18;
				rect.Width -= 18;

				Rectangle rectText = e.Bounds;
				rectText.X += 18;
				rectText.Width -= 18;

				switch (status)
				{
					case TOptQStatus.Scanning:
					case TOptQStatus.PreparingSQL:
						{
							// The icon is drawn only when GetStatusImageIdx returns a non-negative
							// index into iglStatus.
							imgIndex = this.GetStatusImageIdx(status);

							if (imgIndex >= 0)
							{
								e.Graphics.DrawImageUnscaled(iglStatus.Images[imgIndex], e.Bounds);
							}

							// Progress is floored at 1, so even a job at 0% shows a sliver of bar.
							progress = (int) row[colJobProgress];

							if (progress < 1)
							{
								progress = 1;
							}

							// The bar starts at the full cell bounds, not the icon-offset rect.
							// Example: a 200-pixel cell at 37% gives 74.0 and a 74-pixel bar; at
							// 0% it is clamped to 1%, so 2.0 gives 2 pixels.
							rect = e.Bounds;
							progresswidth = rect.Width * progress / 100.0;
							rect.Width = (int) Math.Ceiling(progresswidth);
							Color from;
							if (status == TOptQStatus.Executing)
							{
								from = Color.LightPink;
							}
							else
							{
								from = Color.AliceBlue;
							}

							using (var selectedbrush = new LinearGradientBrush(rect, from, Color.DodgerBlue, 45))
							{
								using (var regularbrush = new LinearGradientBrush(e.Bounds, Color.WhiteSmoke, Color.Gray, 45))
								{
									// The focused row gets the grey gradient and every other row
									// the blue one. Both brushes are disposed by the using blocks
									// after a single fill.
									e.Graphics.FillRectangle(e.RowHandle == grdViewJobList.FocusedRowHandle ? regularbrush : selectedbrush, rect);
								}
							}

							e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;

							// Status name and percent are formatted through FormatStr_Pcent2 and
							// drawn in rectText, so the label starts right of the icon and sits
							// over the bar.
							text = string.Format(rcQueueMidUI.FormatStr_Pcent2, TOptQStatus_ToString.Text(status), progress.ToString());
							e.Appearance.DrawString(e.Cache, text, rectText);
						}
						break;

					case TOptQStatus.Working:
					case TOptQStatus.ScanAborting:
					case TOptQStatus.ScanningPausing:
					case TOptQStatus.WorkingNeedReviewSQL:
					case TOptQStatus.OptimizingPausingOptionFalseNoBindVar:
					case TOptQStatus.OptimizingPausingOptionFalse:
					case TOptQStatus.OptimizingPausingNoBindVar:
					case TOptQStatus.JobPausing:
						// In-progress and pausing statuses draw just the status name, offset past
						// the icon strip, as the default branch does.
						e.Appearance.DrawString(e.Cache, TOptQStatus_ToString.Text(status), rect);
						break;

					default:
						e.Appearance.DrawString(e.Cache, TOptQStatus_ToString.Text(status), rect);
						break;
				}
			}
			else if (e.Column == grdcolJobUserAction)
			{
				// The cast assumes colJobUserAction holds a TUserAction.
				var uaction = (TUserAction) row[colJobUserAction];

				rect = e.Bounds;
				rect.X += 18;
				rect.Width -= 18;

				// A zero action value shows an empty cell and ends here. uaHint shows hint text
				// only when the hint column holds something other than None.
				if (uaction == TUserAction.uaHint || (int) uaction == 0)
				{
					if ((int) uaction == 0)
					{
						e.DisplayText = string.Empty;
						return;
					}

					TUserActionHint uainfo = (TUserActionHint) row[colJobUserHint];

					if (uainfo != TUserActionHint.None)
					{
						// Icon at fixed index 29 of iglActions, followed by the hint's display
						// text in the offset rect.
						e.Graphics.DrawImageUnscaled(iglActions.Images[29], e.Bounds);
						e.Appearance.GetTextOptions().HAlignment = DevExpress.Utils.HorzAlignment.Near;
						e.Appearance.DrawString(e.Cache, TUserHint_ToString.Text(uainfo), rect);
					}
					else
					{
						e.DisplayText = string.Empty;
					}
				}
				else
				{
					// Non-hint actions are orange under changeColor; otherwise white when
					// selected, blue when not. They use icon index 30 of iglActions.
					if (changeColor)
					{
						e.Appearance.ForeColor = Color.Orange;
					}
					else
					{
						if (grdViewJobList.IsRowSelected(e.RowHandle))
						{
							e.Appearance.ForeColor = whitePen;
						}
						else
						{
							e.Appearance.ForeColor = bluePen;
						}
					}

					e.Graphics.DrawImageUnscaled(iglActions.Images[30], e.Bounds);
					e.Appearance.GetTextOptions().HAlignment = DevExpress.Utils.HorzAlignment.Near;
					e.Appearance.DrawString(e.Cache, TUserAction_ToString.Text(uaction), rect);
	// Cleared after the action text is drawn, as in the status column.
	e.DisplayText = string.Empty;
				}
			}
			else if (e.Column.Name == grdcolJobParsingSchema.Name)
			{
				// An empty schema cell shows the DefaultSchema text in the inactive caption colour
				// instead of leaving the cell blank.
				if (e.CellValue.ToString() == string.Empty)
				{
					e.Appearance.ForeColor = SystemColors.InactiveCaptionText;
					e.DisplayText = rsOracleCommon.DefaultSchema;
				}
				else
				{
					if (grdViewJobList.IsRowSelected(e.RowHandle))
					{
						e.Appearance.ForeColor = whitePen;
					}
					else
					{
						e.Appearance.ForeColor = Color.Black;
					}

					e.DisplayText = e.CellValue.ToString();
				}
			}
			else if (e.Column.Name == grdcolJobConnection.Name)
			{
				// Fills DisplayText only when the grid has none yet, the row holds a connection
				// string and FLicensePrompt is false. The stored value passes through
				// ReverseConnectionString first.
				if ((e.DisplayText == string.Empty) && (row[colJobConnection].ToString() != string.Empty) && (!FLicensePrompt))
				{
					e.DisplayText = TConnectionManager.ReverseConnectionString(row[colJobConnection].ToString());
				}
			}
			else if (e.Column.Name == grdcolJobParsingSchemaExe.Name)
			{
				// Same rule as the parsing schema column, applied to the execution schema.
				if (e.CellValue.ToString() == string.Empty)
				{
					e.Appearance.ForeColor = SystemColors.InactiveCaptionText;
					e.DisplayText = rsOracleCommon.DefaultSchema;
				}
				else
				{
					if (grdViewJobList.IsRowSelected(e.RowHandle))
					{
						e.Appearance.ForeColor = whitePen;
					}
					else
					{
						e.Appearance.ForeColor = Color.Black;
					}

					e.DisplayText = e.CellValue.ToString();
				}
			}
			else if (e.Column.Name == grdcolJobConnectionExe.Name)
			{
				// Same rule as the connection column, applied to the execution connection.
				if ((e.DisplayText == string.Empty) && (row[colJobConnectionExe].ToString() != string.Empty) && (!FLicensePrompt))
				{
					e.DisplayText = TConnectionManager.ReverseConnectionString(row[colJobConnectionExe].ToString());
				}
			}
			else if (e.Column.Name == grdcolJobDateModified.Name)
			{
				// DBNull.Value.ToString() is an empty string, so null dates take the else branch
				// and stay blank; any other value must be a DateTime for the cast.
				if (e.CellValue.ToString() != string.Empty)
				{
					e.DisplayText = DisplayFormat.ToDisplay((DateTime) e.CellValue);
				}
				else
				{
					e.DisplayText = e.CellValue.ToString();
				}
			}
			else if (e.Column.Name == grdcolJobTotalImprovement.Name && row[colJobTotalImprovement] != DBNull.Value)
			{
				double value = -1;
				// value starts at -1 before DisplayFormat.TryParse writes it.
				DisplayFormat.TryParse(row[colJobTotalImprovement].ToString(), out value);

				if (value <= 0)
				{
					e.DisplayText = String.Empty;
				}
				else
				{
					e.DisplayText = DisplayFormat.ToDisplay(value);
				}
			}
			else if (e.Column.Name == grdcolNumProblemSQL.Name && row[colProblematicSQL] != DBNull.Value)
			{
				// int.TryParse always overwrites value, setting 0 when parsing fails, so only a
				// stored negative count blanks the cell. Example: "-1" shows nothing, while "12"
				// goes through DisplayFormat.ToDisplay(12).
				int value = -1;
				int.TryParse(row[colProblematicSQL].ToString(), out value);

				if (value < 0)
				{
					e.DisplayText = String.Empty;
				}
				else
				{
					e.DisplayText = DisplayFormat.ToDisplay(value);
				}
			}
			else if (e.Column.Name == grdcolNumComplexSQL.Name && row[colComplexSQL] != DBNull.Value)
			{
				int value = -1;
				int.TryParse(row[colComplexSQL].ToString(), out value);

				if (value < 0)
				{
					e.DisplayText = String.Empty;
				}
				else
				{
					e.DisplayText = DisplayFormat.ToDisplay(value);
				}
			}
			else if (e.Column.Name == grdcolNumSimpleSQL.Name && row[colSimpleSQL] != DBNull.Value)
			{
				int value = -1;
				int.TryParse(row[colSimpleSQL].ToString(), out value);

				if (value < 0)
				{
					e.DisplayText = String.Empty;
				}
				else
				{
					e.DisplayText = DisplayFormat.ToDisplay(value);
				}
			}
			else if (e.Column.Name == grdcolNumInvalidSQL.Name && row[colInvalidSQL] != DBNull.Value)
			{
				int value = -1;
				int.TryParse(row[colInvalidSQL].ToString(), out value);

				if (value < 0)
				{
					e.DisplayText = String.Empty;
				}
				else
				{
					e.DisplayText = DisplayFormat.ToDisplay(value);
				}
			}
			else if (e.Column.Name == grdcolNumImproveProblemSQL.Name && row[colProblematicSQLWithImprovement] != DBNull.Value)
			{
				int value = -1;
				int.TryParse(row[colProblematicSQLWithImprovement].ToString(), out value);

				if (value < 0)
				{
					e.DisplayText = String.Empty;
				}
				else
				{
					e.DisplayText = DisplayFormat.ToDisplay(value);
				}
			}
			else if (e.Column.Name == grdcolNumNoImpProblemSQL.Name && row[colProblematicSQLWithNoImprovement] != DBNull.Value)
			{
				int value = -1;
				int.TryParse(row[colProblematicSQLWithNoImprovement].ToString(), out value);

				if (value < 0)
				{
					e.DisplayText = String.Empty;
				}
				else
				{
					e.DisplayText = DisplayFormat.ToDisplay(value);
				}
			}
			else if (e.Column.Name == grdcolNumImproveComplexSQL.Name && row[colComplexSQLWithImprovement] != DBNull.Value)
			{
				int value = -1;
				int.TryParse(row[colComplexSQLWithImprovement].ToString(), out value);

				if (value < 0)
				{
					e.DisplayText = String.Empty;
				}
				else
				{
					e.DisplayText = DisplayFormat.ToDisplay(value);
				}
			}
			else if (e.Column.Name == grdcolNumNoImpComplexSQL.Name && row[colComplexSQLWithNoImprovement] != DBNull.Value)
			{
				int value = -1;
				int.TryParse(row[colComplexSQLWithNoImprovement].ToString(), out value);

				if (value < 0)
				{
					e.DisplayText = String.Empty;
				}
				else
				{
					e.DisplayText = DisplayFormat.ToDisplay(value);
				}
			}
			else if (e.Column.Name == grdcolNumImproveSimpleSQL.Name && row[colSimpleSQLWithImprovement] != DBNull.Value)
			{
				int value = -1;
				int.TryParse(row[colSimpleSQLWithImprovement].ToString(), out value);

				if (value < 0)
				{
					e.DisplayText = String.Empty;
				}
				else
				{
					e.DisplayText = DisplayFormat.ToDisplay(value);
				}
			}
			else if (e.Column.Name == grdcolNumNoImpSimpleSQL.Name && row[colSimpleSQLWithNoImprovement] != DBNull.Value)
			{
				int value = -1;
				int.TryParse(row[colSimpleSQLWithNoImprovement].ToString(), out value);

				if (value < 0)
				{
					e.DisplayText = String.Empty;
				}
				else
				{
					e.DisplayText = DisplayFormat.ToDisplay(value);
				}
			}
			else if (e.Column.Name == grdcolTotalElaspedTimeOrgSQL.Name && row[colTotalElaspedTimeOrgSQL] != DBNull.Value)
			{
				// Starts at -1 ms, but TimeSpan.TryParse sets value to TimeSpan.Zero on failure.
				// Only a stored negative span is blanked. Example: "00:01:30" is 90 seconds, shown
				// via ToDisplayHMSMS.
				TimeSpan value = new TimeSpan(0, 0, 0, 0, -1);
				TimeSpan.TryParse(row[colTotalElaspedTimeOrgSQL].ToString(), out value);

				if (value < new TimeSpan(0))
				{
					e.DisplayText = String.Empty;
				}
				else
				{
					e.DisplayText = DisplayFormat.ToDisplayHMSMS(value);
				}
			}
			else if (e.Column.Name == grdcolTotalElaspedTimeBestAltSQL.Name && row[colTotalElaspedTimeBestAltSQL] != DBNull.Value)
			{
				// Same negative-span rule as the original-SQL elapsed time, for the best
				// alternative.
				TimeSpan value = new TimeSpan(0, 0, 0, 0, -1);
				TimeSpan.TryParse(row[colTotalElaspedTimeBestAltSQL].ToString(), out value);

				if (value < new TimeSpan(0))
				{
					e.DisplayText = String.Empty;
				}
				else
				{
					e.DisplayText = DisplayFormat.ToDisplayHMSMS(value);
				}
			}
			else if (e.Column.Name == grdcolTotalResponseTimeOrgSQL.Name && row[colTotalResponseTimeOrgSQL] != DBNull.Value)
			{
				// Same negative-span rule, applied to total response time of the original SQL.
				TimeSpan value = new TimeSpan(0, 0, 0, 0, -1);
				TimeSpan.TryParse(row[colTotalResponseTimeOrgSQL].ToString(), out value);

				if (value < new TimeSpan(0))
				{
					e.DisplayText = String.Empty;
				}
				else
				{
					e.DisplayText = DisplayFormat.ToDisplayHMSMS(value);
				}
			}
			else if (e.Column.Name == grdcolTotalResponseTimeBestAltSQL.Name && row[colTotalResponseTimeBestAltSQL] != DBNull.Value)
			{
				// Same negative-span rule, applied to total response time of the best alternative.
				TimeSpan value = new TimeSpan(0, 0, 0, 0, -1);
				TimeSpan.TryParse(row[colTotalResponseTimeBestAltSQL].ToString(), out value);

				if (value < new TimeSpan(0))
				{
					e.DisplayText = String.Empty;
				}
				else
				{
					e.DisplayText = DisplayFormat.ToDisplayHMSMS(value);
				}
			}
			else if (e.Column.Name == grdcolTotalCostOrgSQL.Name && row[colTotalCostOrgSQL] != DBNull.Value)
			{
				// Unlike improvement, a cost of exactly zero is still displayed; only negative
				// costs are blanked.
				double value = -1;
				DisplayFormat.TryParse(row[colTotalCostOrgSQL].ToString(), out value);

				if (value < 0)
				{
					e.DisplayText = String.Empty;
				}
				else
				{
					e.DisplayText = DisplayFormat.ToDisplayFloatOptional(value);
				}
			}
			else if (e.Column.Name == grdcolTotalCostBestAltSQL.Name && row[colTotalCostBestAltSQL] != DBNull.Value)
			{
				// Same rule as the original-SQL cost, for the best alternative.
				double value = -1;
				DisplayFormat.TryParse(row[colTotalCostBestAltSQL].ToString(), out value);

				if (value < 0)
				{
					e.DisplayText = String.Empty;
				}
				else
				{
					e.DisplayText = DisplayFormat.ToDisplayFloatOptional(value);
				}
			}
		}

		/// <summary>
		/// Disables UI components while OptSQL_Execute is dispatched for the focused job. The
		/// finally block re-enables them even if dispatch throws. Control.Invoke needs a window
		/// handle, hence the IsHandleCreated checks.
		/// </summary>
		private void btnNextUserAction_Exe_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				if (IsHandleCreated)
				{
					Invoke(new delegate_CheckProgressBar_WithParam(QueueUI_EnableUIComponent), false);
				}
				JobInfo job = GetJobInfoFromRowHandle(grdViewJobList.FocusedRowHandle);
				QueueGroup group = new QueueGroup(CurrGroupID, job);

				if (BaseUserControlObj.ExecuteInController_Dispatcher != null)
				{
					ExecuteInController_Dispatcher(TQueueUIActions.OptSQL_Execute, group);
				}
			}
			finally
			{
				if (IsHandleCreated)
				{
					Invoke(new delegate_CheckProgressBar_WithParam(QueueUI_EnableUIComponent), true);
				}
			}
		}

		/// <summary>
		/// Dispatches the same OptSQL_Execute action for the focused job as the first-run execute
		/// button.
		/// </summary>
		private void btnNextUserAction_ExeAgain_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				if (IsHandleCreated)
				{
					Invoke(new delegate_CheckProgressBar_WithParam(QueueUI_EnableUIComponent), false);
				}
				JobInfo job = GetJobInfoFromRowHandle(grdViewJobList.FocusedRowHandle);
				QueueGroup group = new QueueGroup(CurrGroupID, job);

				if (BaseUserControlObj.ExecuteInController_Dispatcher != null)
				{
					ExecuteInController_Dispatcher(TQueueUIActions.OptSQL_Execute, group);
				}
			}
			finally
			{
				if (IsHandleCreated)
				{
					Invoke(new delegate_CheckProgressBar_WithParam(QueueUI_EnableUIComponent), true);
				}
			}
		}

		/// <summary>
		/// Calls ShowJobMidUI with true and nothing else.
		/// </summary>
		private void btnNextUserAction_GoFirstRow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			ShowJobMidUI(true);
		}

		/// <summary>
		/// Dispatches ScanSQL_Optimize for the focused job's group. The finally block re-enables UI
		/// components through the same invoked delegate.
		/// </summary>
		private void btnNextUserAction_OptSQL_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				JobInfo job = GetJobInfoFromRowHandle(grdViewJobList.FocusedRowHandle);
				QueueGroup group = new QueueGroup(CurrGroupID, job);
				if (BaseUserControlObj.ExecuteInController_Dispatcher != null)
				{
					ExecuteInController_Dispatcher(TQueueUIActions.ScanSQL_Optimize, group);
				}
			}
			finally
			{
				if (IsHandleCreated)
				{
					Invoke(new delegate_CheckProgressBar_WithParam(QueueUI_EnableUIComponent), true);
				}
			}
		}

		/// <summary>
		/// Same ScanSQL_Optimize dispatch as the optimize button.
		/// </summary>
		private void btnNextUserAction_OptSQLAgain_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				JobInfo job = GetJobInfoFromRowHandle(grdViewJobList.FocusedRowHandle);
				QueueGroup group = new QueueGroup(CurrGroupID, job);

				if (BaseUserControlObj.ExecuteInController_Dispatcher != null)
				{
					ExecuteInController_Dispatcher(TQueueUIActions.ScanSQL_Optimize, group);
				}
			}
			finally
			{
				if (IsHandleCreated)
				{
					Invoke(new delegate_CheckProgressBar_WithParam(QueueUI_EnableUIComponent), true);
				}
			}
		}

		/// <summary>
		/// Both scan buttons run a ScanJob action on the selected rows only.
		/// </summary>
		private void btnNextUserAction_ScanAgainAndOpt_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Action_OnGrid(TAction.ScanJob, TActionScope.Selected);
		}

		private void btnNextUserAction_ScanAndOpt_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Action_OnGrid(TAction.ScanJob, TActionScope.Selected);
		}

		/// <summary>
		/// Any exception from detail fetch, form setup or the return action is shown to the user
		/// through ShowMessage.Error.
		/// </summary>
		private void GenerateScript()
		{
			try
			{
				TSQLInfo_ReturnScript TSQLInfoReturnScript = new TSQLInfo_ReturnScript();

				QueueGroup group = new QueueGroup(this.CurrGroupID, GetJobInfoFromRowHandle(grdViewJobList.FocusedRowHandle));

				// The group sent holds only the focused job. The controller's Job_Get_Detail
				// result replaces it, and its details fill the script request.
				group = (QueueGroup)ExecuteInController(

					TQueueUIActions.Job_Get_Detail,
				   group);

				// return table of collected SQLs from ucJobMid
				DataTable dtCollect = (DataTable)this.BaseUserControlObj.ExecuteInUIToUserControl(
					new TCommandWithCallerID(TQueueUItoUIActions.Queue_GetTableScannedSQL, TQueueUserControl.ucJobMid),
					null);

				TSQLInfoReturnScript.GroupID = group.GroupID;
				// Job ID, scan buffer as file name, and QAIT key all come from the first job in
				// the detail group, so that group must hold at least one job.
				TSQLInfoReturnScript.JobID = group.getJobsList()[0].JobID;
				TSQLInfoReturnScript.FileName = group.getJobsList()[0].ScanBuffer;
				TSQLInfoReturnScript.QAITID = group.getJobsList()[0].QAITKey;
				TSQLInfoReturnScript.ScannedSQLs = dtCollect;

				// The confirmation form is kept in the mOptConfirm field. CreateControl is called
				// before the submitting module is assigned to it.
				mOptConfirm = new frmOptConfirmation(this, TSQLInfoReturnScript);

				var eventId = UserStatisticsCollector.Instance.SendFeatureEnterEvent("BatchOptimizeSQL", "OptimizedScript");
				mOptConfirm.CreateControl();
				// Both branches set SubmittedProductModule. Only modules other than QuickScan,
				// ScriptGenerator and PerformanceTuningWizard also get a SubmitBy display text.
				if (group.getJobsList()[0].SubmittedBy == TBaseCommon.ProductModule.QuickScan || group.getJobsList()[0].SubmittedBy == TBaseCommon.ProductModule.ScriptGenerator || group.getJobsList()[0].SubmittedBy == TBaseCommon.ProductModule.PerformanceTuningWizard)
				{
					mOptConfirm.SubmittedProductModule = group.getJobsList()[0].SubmittedBy;
				}
				else
				{
					mOptConfirm.SubmittedProductModule = group.getJobsList()[0].SubmittedBy;
					mOptConfirm.SubmitBy = TProductModule_ToString.Text(group.getJobsList()[0].SubmittedBy);
				}

				// Closes the feature event opened above, matched by eventId and the same feature
				// names.
				UserStatisticsCollector.Instance.SendFeatureExitEvent(
					eventId,
					"BatchOptimizeSQL",
					"OptimizedScript");

				// The selected job is returned only after the form is prepared and the statistics
				// exit event is sent.
				Action_OnGrid(ucQueueMidUI.TAction.ReturnJob, TActionScope.Selected);

				return;
			}

			catch (Exception excGeneral)
			{
				ShowMessage.Error(excGeneral.Message, MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Sends one feature event, not an enter/exit pair like GenerateScript.
		/// </summary>
		private void UsageStatistics_BatchOptimize_GenerateOptimizedScript()
		{
			UserStatisticsCollector.Instance.SendFeatureEvent("BatchOptimizeSQL", "BatchOptimize GenerateOptimizedScript");
		}

		private void btnReturnJob_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// When GridMultiSelectBehavior.WarningSingleOnly returns true, neither the statistics
			// event nor GenerateScript runs.
			if (GridMultiSelectBehavior.WarningSingleOnly(grdViewJobList, GridMultiSelectBehavior.WarningType.SelectOneRow))
			{
				return;
			}
			UsageStatistics_BatchOptimize_GenerateOptimizedScript();
			GenerateScript();
		}

		private void btnAbortAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Runs AbortJob with TActionScope.All rather than only on the selected rows.
			Action_OnGrid(TAction.AbortJob, TActionScope.All);
		}
	}

	#endregion
}
