/*
 * Paints and formats the cells of the SQL list grid, choosing per cell a branch by comparing the
 * column's Name with the grid column fields. Each call first checks the row handle, gets the
 * backing DataRow and leaves detached or deleted rows alone. A branch then either sets
 * e.DisplayText and appearance for the grid's own painting, or draws text and images itself
 * through e.Appearance and blanks e.DisplayText. Several branches read the best-alternative
 * criterion stored in the row to decide which elapsed, response, cost or user-selected column
 * supplies the value. Colours depend on row selection and on the changeColor field.
 */
using System;
using System.Data;
using System.Drawing;

using System.Windows.Forms;

using ActiproSoftware.Docking;
using ActiproSoftware.SyntaxEditor;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList;
using Quest.Tuning.MessageBox;

namespace Quest.Tuning.Oracle.Queue
{
	public partial class ucJobMidUI : AsyncOnSizeChangedBaseUserControlMidLvl, ucQueueBaseUI.IQueueStatusBarShowable

	{
		/// <summary>
		/// Handler for the grid view's CustomDrawCell event. The column checks run in order and
		/// each matching branch returns, so at most one branch customizes a cell; a column that
		/// matches none keeps default painting.
		/// </summary>
		private void gridViewSQList_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
		{
			// suffix is never changed below, so each concatenation with it yields the status text
			// alone.
			string suffix = string.Empty;
			// -1 means no progress known; the status branch overwrites it from the progress
			// column.
			int prog = -1;
			Rectangle rect;
			// Outside the grdcolSQLName branch, which returns right after copying into these, the
			// defaults are what later branches use: white for selected rows and blue for
			// unselected ones.
			Color fncolor1 = Color.White;
			Color orgcolor2 = Color.Blue;
			string str;

			// A non-GridView sender makes this cast throw, so the null test only guards against a
			// null sender.
			DevExpress.XtraGrid.Views.Grid.GridView LVSQL = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
			// Stops before reading data for handles the view does not accept.
			if (LVSQL == null || !LVSQL.IsValidRowHandle(e.RowHandle))
				return;

			if (e.Column == null)
				return;

			// GetDataRow can return null, for example for a handle that has no DataRow behind it;
			// such cells keep default painting.
			DataRow drItem = LVSQL.GetDataRow(e.RowHandle);
			if (drItem == null)
				return;

			// Reading fields of a Deleted row throws in ADO.NET, and a Detached row is no longer
			// part of the table, so both are left to default painting.
			if (drItem.RowState == DataRowState.Detached || drItem.RowState == DataRowState.Deleted)
			{
				return;
			}

			// Copies the current foreground colour into a local and returns, leaving the cell to
			// the grid's own painting.
			if (e.Column.Name == grdcolSQLName.Name)
			{
				if (LVSQL.IsRowSelected(e.RowHandle))
				{
					fncolor1 = e.Appearance.ForeColor;
					return;
				}

				orgcolor2 = e.Appearance.ForeColor;
				return;
			}

			// Status column: one switch sets alignment, a second picks the text colour, and a
			// third paints either a progress bar with percentage or the status text.
			if (e.Column.Name == colgrdSQLStatus.Name)
			{
				TOptQStatus status = (TOptQStatus)drItem[colSQLStatus];

				// Active states are left-aligned; SettingSQLSchema is left-aligned only when its
				// progress value is zero or more.
				switch (status)
				{
					case TOptQStatus.Scanning:
					case TOptQStatus.OptimizingOptionFalseNoBindVar:
					case TOptQStatus.OptimizingOptionFalse:
					case TOptQStatus.OptimizingNoBindVar:
					case TOptQStatus.Optimizing:
					case TOptQStatus.Executing:
					case TOptQStatus.OptAborting:
					case TOptQStatus.ExeAborting:
					case TOptQStatus.OptimizingPausing:
					case TOptQStatus.ExecutingPausing:
					case TOptQStatus.OptimizingPausingOptionFalseNoBindVar:
					case TOptQStatus.OptimizingPausingOptionFalse:
					case TOptQStatus.OptimizingPausingNoBindVar:
						e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
						break;
					case TOptQStatus.SettingSQLSchema:
						prog = (int)drItem[colSQLProgress];
						if (prog >= 0)
						{
							e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
						}
						break;
				}

				// Errors show gold (or the selected colour) when changeColor is set and red
				// otherwise; waiting, optimizing-variant and abort states use LightSeaGreen or
				// orange/blue; paused states always use orange or blue; anything else is black, or
				// white when selected.
				switch (status)
				{
					case TOptQStatus.OptError:
					case TOptQStatus.ExeError:
						if (changeColor)
						{
							if (LVSQL.IsRowSelected(e.RowHandle))
							{
								e.Appearance.ForeColor = fncolor1;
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
						break;

					case TOptQStatus.WaitForOptOptionFalseNoBindVar:
					case TOptQStatus.WaitForOptOptionFalse:
					case TOptQStatus.WaitForOptNoBindVar:
					case TOptQStatus.OptimizingOptionFalseNoBindVar:
					case TOptQStatus.OptimizingOptionFalse:
					case TOptQStatus.OptimizingNoBindVar:
					case TOptQStatus.WaitForExeOptionFalseNoBindVar:
					case TOptQStatus.WaitForExeOptionFalse:
					case TOptQStatus.WaitForExeNoBindVar:
					case TOptQStatus.OptAbort:
					case TOptQStatus.ExeAbort:
						if (changeColor)
						{
							if (LVSQL.IsRowSelected(e.RowHandle))
							{
								e.Appearance.ForeColor = fncolor1;
							}
							else
							{
								e.Appearance.ForeColor = Color.LightSeaGreen;
							}
						}
						else
						{
							if (LVSQL.IsRowSelected(e.RowHandle))
							{
								e.Appearance.ForeColor = Color.Orange;
							}
							else
							{
								e.Appearance.ForeColor = orgcolor2;
							}
						}
						break;
					case TOptQStatus.ScanningPause:
					case TOptQStatus.OptimizingPause:
					case TOptQStatus.ExecutingPause:
					case TOptQStatus.WaitScanOnDispatcherPause:
					case TOptQStatus.WaitOptimizationOnDispatcherPause:
					case TOptQStatus.WaitExecutionOnDispatcherPause:
					case TOptQStatus.WaitForScnToOptPause:
					case TOptQStatus.WaitForOptToExePause:

						if (LVSQL.IsRowSelected(e.RowHandle))
						{
							e.Appearance.ForeColor = Color.Orange;
						}
						else
						{
							e.Appearance.ForeColor = Color.Blue;
						}
						break;

					default:
						if (LVSQL.IsRowSelected(e.RowHandle))
						{
							e.Appearance.ForeColor = fncolor1;
						}
						else
						{
							e.Appearance.ForeColor = Color.Black;
						}
						break;
				}

				// Blanks the grid's own text so it does not paint over the text drawn by hand
				// below.
				e.DisplayText = string.Concat(string.Empty);
				int imgIdx = GetStatusImageIdx(status);

				// Both rectangles start 18 pixels in and are narrowed by 18, so the right edge
				// stays put: bounds X=100, Width=200 give X=118, Width=182.
				rect = e.Bounds;
				rect.X = rect.X + 18;
				rect.Width = rect.Width - 18;

				Rectangle textrect = e.Bounds;
				textrect.X = textrect.X + 18;
				textrect.Width = textrect.Width - 18;

				// Only the six running states get a progress bar; every other status just draws
				// its name in rect.
				switch (status)
                {
					case TOptQStatus.Scanning:
					case TOptQStatus.OptimizingOptionFalseNoBindVar:
					case TOptQStatus.OptimizingOptionFalse:
					case TOptQStatus.OptimizingNoBindVar:
					case TOptQStatus.Optimizing:
					case TOptQStatus.Executing:
						// A negative progress value means none is available, so the cell stays
						// blank because DisplayText was already cleared and nothing is drawn.
						int iProg = (int)drItem[colSQLProgress];
						if (iProg < 0)
                        {
							e.DisplayText = string.Empty;
						}
						else
						{ 
							prog = iProg;
							// A bar is drawn only above 1 percent; it starts at the cell's left
							// edge and spans width*progress/100 rounded up, e.g. width 150 at 33
							// percent gives 49.5, drawn as 50 pixels.
							if (iProg > 1)
							{
								rect = e.Bounds;
								double dProg = ((double)rect.Width * (double)prog) / (double)100;
								rect.Width = (int)Math.Ceiling(dProg);

								Color startColor;
								if (status == TOptQStatus.SettingSQLSchema)
								{
									startColor = Color.LightPink;
								}
								else
								{
									startColor = Color.AliceBlue;
								}
								// Both gradient brushes are disposed when the using blocks end;
								// the grey one, spread over the whole cell, is used for selected
								// rows and the blue one for others.
								using (Brush orgBrush = new System.Drawing.Drawing2D.LinearGradientBrush(rect, startColor, Color.DodgerBlue, 45f))
								{
									using (Brush fncBrush = new System.Drawing.Drawing2D.LinearGradientBrush(e.Bounds, Color.WhiteSmoke, Color.Gray, 45f))
									{
										e.Graphics.FillRectangle(LVSQL.IsRowSelected(e.RowHandle) ? fncBrush : orgBrush, rect);
									}
								}
							}
							e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;

							// The status name and the progress number go through the
							// FormatStr_Pcent2 format and are drawn in textrect, right of the
							// 18-pixel offset.
							str = string.Format(rcQueueMidUI.FormatStr_Pcent2, TOptQStatus_ToString.Text(status), prog.ToString());
							e.Appearance.DrawString(e.Cache, str, textrect);

						}
						break;
					case TOptQStatus.SettingSQLSchema:
					case TOptQStatus.OptAborting:
					case TOptQStatus.ExeAborting:
					case TOptQStatus.OptimizingPausing:
					case TOptQStatus.ExecutingPausing:
					case TOptQStatus.OptimizingPausingOptionFalseNoBindVar:
					case TOptQStatus.OptimizingPausingOptionFalse:
					case TOptQStatus.OptimizingPausingNoBindVar:
						// Transitional states draw only the status name, in the same way as the
						// default case.
						e.Appearance.DrawString(e.Cache, string.Concat(TOptQStatus_ToString.Text(status), suffix), rect);
						break;
					default:
						e.Appearance.DrawString(e.Cache, string.Concat(TOptQStatus_ToString.Text(status), suffix), rect);
						break;
				}
				return;
			}

			// User-action column: an action other than uaHint or None draws image 30 and the
			// action text; None leaves the cell blank; uaHint falls through to the hint, which
			// draws image 29 and the hint text.
			if (e.Column.Name == colgrdSQLActionForUser.Name)
			{
				TUserAction SQLAction = (TUserAction)drItem[colSQLUserAction];

				rect = e.Bounds;
				rect.X = rect.X + 18;
				rect.Width = rect.Width - 18;

				// With changeColor set the action text is orange; otherwise it is white when
				// selected and blue when not.
				if (SQLAction != TUserAction.uaHint && SQLAction != TUserAction.None)
				{
					if (changeColor)
					{
						e.Appearance.ForeColor = Color.Orange;
					}
					else
					{
						if (LVSQL.IsRowSelected(e.RowHandle))
						{
							e.Appearance.ForeColor = fncolor1;
						}
						else
						{
							e.Appearance.ForeColor = orgcolor2;
						}
					}

					// The image is drawn unscaled at the cell's top-left corner, and the text is
					// drawn in rect, 18 pixels to its right.
					e.Graphics.DrawImageUnscaled(iglActions.Images[30], e.Bounds);
					e.Appearance.GetTextOptions().HAlignment = HorzAlignment.Near;
					e.Appearance.DrawString(e.Cache, TUserAction_ToString.Text(SQLAction), rect);
					e.DisplayText = string.Empty;
					return;
				}

				if (SQLAction == TUserAction.None)
				{
					e.DisplayText = string.Empty;
					return;
				}
				else
				{
					e.DisplayText = string.Empty;
				}

				// Reached only when the action is uaHint, since the other values returned above.
				TUserActionHint SQLHint = (TUserActionHint)drItem[colSQLUserHint];
				if (SQLHint != TUserActionHint.None)
				{
					e.Graphics.DrawImageUnscaled(iglActions.Images[29], e.Bounds);
					e.Appearance.GetTextOptions().HAlignment = HorzAlignment.Near;
					e.Appearance.DrawString(e.Cache, TUserHint_ToString.Text(SQLHint), rect);
					e.DisplayText = string.Empty;
					return;
				}
				else
				{
					e.DisplayText = string.Empty;
				}

				return;
			}

			// Classification column: DBNull keeps default painting; ctGood is drawn red,
			// ctAlternativeAvailable blue, and any other value in the current colour, all 3 pixels
			// in from the left.
			if (e.Column.Name == colgrdSQLClassification.Name)
			{
				if (drItem[colSQLClassification] == DBNull.Value)
				{
					return;
				}
				TClassificationType ClassificationType = (TClassificationType)drItem[colSQLClassification];

				rect = e.Bounds;
				rect.X = rect.X + 3;
				rect.Width = rect.Width - 3;

				if (ClassificationType == TClassificationType.ctGood)
				{
					e.Appearance.ForeColor = Color.Red;

					e.Appearance.GetTextOptions().HAlignment = HorzAlignment.Near;
					e.Appearance.DrawString(e.Cache, TClassificationType_ToString.Text(ClassificationType), rect);
				}
				else if (ClassificationType == TClassificationType.ctAlternativeAvailable)
				{
					e.Appearance.ForeColor = Color.Blue;
					e.Appearance.GetTextOptions().HAlignment = HorzAlignment.Near;
					e.Appearance.DrawString(e.Cache, TClassificationType_ToString.Text(ClassificationType), rect);
				}
				else
				{
					e.DisplayText = string.Empty;
					e.Appearance.GetTextOptions().HAlignment = HorzAlignment.Near;
					e.Appearance.DrawString(e.Cache, TClassificationType_ToString.Text(ClassificationType), rect);
				}

				// Clears the grid's text so only the hand-drawn label appears.
				e.DisplayText = string.Empty;
				return;
			}

			if (e.Column.Name == colgrdSQLName.Name)
			{
				// The name comes from a ScanedSQL object once its SQLID is set from the row's ID,
				// not from a name column in the row.
				ScanedSQL q = new ScanedSQL();
				q.SQLID = (int)drItem[colSQLID];
				e.DisplayText = q.SQLName;
				q = null;
				return;
			}

			if (e.Column.Name == colgrdSQLIntelligenceLevel.Name)
			{
				e.DisplayText = string.Empty;

				if (drItem[colSQLIntelligenceLevel] == DBNull.Value)
				{
					return;
				}

				// The stored level is a string; "-2" is shown as the custom-level resource text
				// and any other value is shown as stored.
				if ((string)drItem[colSQLIntelligenceLevel] == "-2")
				{
					e.DisplayText = rcQueueCommon.TIntelligence_Level_Custom;
				}
				else
				{
					e.DisplayText = (string)drItem[colSQLIntelligenceLevel];
				}
				return;
			}

			// DBNull keeps default text; otherwise the statement type enum is shown through its
			// display-text conversion.
			if (e.Column.Name == colgrdSQLType.Name)
			{
				if (drItem[colSQLType] == DBNull.Value)
				{
					return;
				}
				e.Appearance.GetTextOptions().HAlignment = HorzAlignment.Near;
				TSQLStatementType sqlStatementType = (TSQLStatementType)drItem[colSQLType];
				e.DisplayText = TOracleCommonString.ToDisplayText(sqlStatementType);
				return;
			}

			// The criterion None shows nothing; any other criterion is drawn by hand across the
			// full cell bounds.
			if (e.Column.Name == colgrdSQLBestAlternativeCriterion.Name)
			{
				if (drItem[colSQLBestAltCriteria] == DBNull.Value)
				{
					return;
				}

				if ((int)drItem[colSQLBestAltCriteria] == (int)TBestAltCriteria.None)
				{
					e.DisplayText = string.Empty;
					return;
				}
				e.DisplayText = string.Empty;
				e.Appearance.DrawString(e.Cache,
					TBestAltCriteria_ToString.Text((TBestAltCriteria)drItem[colSQLBestAltCriteria]), e.Bounds);

				return;
			}

			if (e.Column.Name == colgrdSQLRowCount.Name)
			{
				// Negative counts show blank; others are formatted by DisplayFormat.ToDisplay.
				if ((int)drItem[colSQLRowCount] < 0)
				{
					e.DisplayText = string.Empty;
				}
				else
				{
					e.DisplayText = DisplayFormat.ToDisplay((int)drItem[colSQLRowCount]);
				}
				return;
			}

			// The improvement shown depends on the criterion: elapsed, response and cost use
			// decimal columns that must be non-null and not negative, while the user-selected
			// value is parsed and shown only when positive.
			if (e.Column.Name == colgrdSQLImprove.Name)
			{
				e.DisplayText = string.Empty;

				if (drItem[colSQLBestAltCriteria] != DBNull.Value)
				{
					double improve = -1;

					switch ((TBestAltCriteria)drItem[colSQLBestAltCriteria])
					{
						case (TBestAltCriteria.ElapseTime):
							if (drItem[colSQLImprove_Elap] == DBNull.Value ||
								 (decimal)drItem[colSQLImprove_Elap] < decimal.Zero)
							{
								e.DisplayText = "";
							}
							else
							{
								DisplayFormat.TryParse(drItem[colSQLImprove_Elap].ToString(), out improve);
								e.DisplayText = DisplayFormat.ToDisplay(improve);
							}
							break;

						case (TBestAltCriteria.ResponseTime):
							if (drItem[colSQLImprove_Resp] == DBNull.Value ||
								 (decimal)drItem[colSQLImprove_Resp] < decimal.Zero)
							{
								e.DisplayText = "";
							}
							else
							{
								DisplayFormat.TryParse(drItem[colSQLImprove_Resp].ToString(), out improve);
								e.DisplayText = DisplayFormat.ToDisplay(improve);
							}
							break;

						case (TBestAltCriteria.PlanCost):
							if (drItem[colSQLImprove_Cost] == DBNull.Value ||
								 (decimal)drItem[colSQLImprove_Cost] < decimal.Zero)
							{
								e.DisplayText = "";
							}
							else
							{
								DisplayFormat.TryParse(drItem[colSQLImprove_Cost].ToString(), out improve);
								e.DisplayText = DisplayFormat.ToDisplay(improve);
							}
							break;

						case (TBestAltCriteria.UserSelected):
							if (drItem[colSQLImprove_UserSelected] == DBNull.Value)
							{
								e.DisplayText = "";
							}
							else if (DisplayFormat.TryParse(drItem[colSQLImprove_UserSelected].ToString(), out improve))
							{
								if (improve <= 0)
								{
									e.DisplayText = "";
								}
								else
								{
									e.DisplayText = DisplayFormat.ToDisplay(improve);
								}
							}
							else
							{
								// Unparsable user-selected text is shown as stored; improve stays
								// -1 there, so the positive check below leaves it unchanged.
								e.DisplayText = drItem[colSQLImprove_UserSelected].ToString();
							}
							break;
					}

					// Any positive parsed value is reformatted here, whichever case produced it.
					if (improve > 0)
					{
						e.DisplayText = DisplayFormat.ToDisplay(improve);
						return;
					}
				}
				return;
			}

			// Improvement ratio: original plan cost divided by the best alternative's cost for the
			// criterion; for instance 500 over 125 shows 4.
			if (e.Column.Name == colgrdSQLImprove_Cost.Name)
			{
				e.DisplayText = string.Empty;
				double cost1 = -1;
				double cost2 = -1;

				// The criterion and an original cost that parses are required; otherwise the cell
				// stays blank.
				if (drItem[colSQLBestAltCriteria] == DBNull.Value || drItem[colSQLCost_Org] == DBNull.Value ||
					 !DisplayFormat.TryParse(drItem[colSQLCost_Org].ToString(), out cost1))
				{
					return;
				}

				// PlanCost has no case here, so cost2 stays -1 and the cell ends up blank.
				switch ((TBestAltCriteria)drItem[colSQLBestAltCriteria])
				{
					case (TBestAltCriteria.ElapseTime):
						if (drItem[colSQLCost_BestElap] == DBNull.Value ||
							 !DisplayFormat.TryParse(drItem[colSQLCost_BestElap].ToString(), out cost2))
						{
							return;
						}
						break;
					case (TBestAltCriteria.ResponseTime):
						if (drItem[colSQLCost_BestResp] == DBNull.Value ||
							 !DisplayFormat.TryParse(drItem[colSQLCost_BestResp].ToString(), out cost2))
						{
							return;
						}
						break;
					case (TBestAltCriteria.UserSelected):
						if (drItem[colSQLCost_UserSelected] == DBNull.Value ||
							 !DisplayFormat.TryParse(drItem[colSQLCost_UserSelected].ToString(), out cost2))
						{
							return;
						}
						break;
				}

				if (cost2 == -1 || cost1 == -1)
				{
					e.DisplayText = string.Empty;
					return;
				}

				// A best alternative costing more than the original shows the NA text instead of a
				// ratio below 1.
				if (cost2 > cost1)
				{
					e.DisplayText = rcQueueMidUI.NA;
					return;
				}

				double imp = (double)cost1 / (double)cost2;

				e.DisplayText = DisplayFormat.ToDisplayFloatOptional(imp);
				return;
			}

			// Parse schema: DBNull is blank, an empty string shows the default-schema label in the
			// inactive caption colour, and a named schema is white when selected, black otherwise.
			if (e.Column.Name == colgrdSQLSetSchema.Name)
			{
				e.DisplayText = string.Empty;
				if (drItem[colSQLParsingSchema] == DBNull.Value)
				{
					return;
				}

				if ((string)drItem[colSQLParsingSchema] == string.Empty)
				{
					e.Appearance.ForeColor = SystemColors.InactiveCaptionText;
					e.DisplayText = Quest.Tuning.Oracle.Common.rsOracleCommon.DefaultSchema;
					return;
				}

				if (LVSQL.IsRowSelected(e.RowHandle))
				{
					e.Appearance.ForeColor = Color.White;
				}
				else
				{
					e.Appearance.ForeColor = Color.Black;
				}
				e.DisplayText = (string)drItem[colSQLParsingSchema];
				return;
			}

			// Same rules as the parse-schema column, applied to the execution schema.
			if (e.Column.Name == colgrdSQLSetSchemaExe.Name)
			{
				e.DisplayText = string.Empty;
				if (drItem[colSQLParsingSchemaExe] == DBNull.Value)
				{
					return;
				}

				if ((string)drItem[colSQLParsingSchemaExe] == string.Empty)
				{
					e.Appearance.ForeColor = SystemColors.InactiveCaptionText;
					e.DisplayText = Quest.Tuning.Oracle.Common.rsOracleCommon.DefaultSchema;
					return;
				}

				if (LVSQL.IsRowSelected(e.RowHandle))
				{
					e.Appearance.ForeColor = Color.White;
				}
				else
				{
					e.Appearance.ForeColor = Color.Black;
				}
				e.DisplayText = (string)drItem[colSQLParsingSchemaExe];
				return;
			}

			if (e.Column.Name == colgrdSQLBestAlternative.Name)
			{
				e.DisplayText = string.Empty;
				string altId = string.Empty;

				// The criterion picks which best-alternative ID column to read; a DBNull ID leaves
				// altId empty and the cell blank.
				switch ((TBestAltCriteria)drItem[colSQLBestAltCriteria])
				{
					case (TBestAltCriteria.ElapseTime):
						if (drItem[colSQLBestAltElap] != DBNull.Value)
						{
							altId = (string)drItem[colSQLBestAltElap];
						}
						break;
					case (TBestAltCriteria.ResponseTime):
						if (drItem[colSQLBestAltResp] != DBNull.Value)
						{
							altId = (string)drItem[colSQLBestAltResp];
						}
						break;
					case (TBestAltCriteria.PlanCost):
						if (drItem[colSQLBestAltCost] != DBNull.Value)
						{
							altId = (string)drItem[colSQLBestAltCost];
						}
						break;
					case (TBestAltCriteria.UserSelected):
						if (drItem[colSQLBestAltUserSelected] != DBNull.Value)
						{
							altId = (string)drItem[colSQLBestAltUserSelected];
						}
						break;
				}

				if (altId != string.Empty)
				{
					// The alternative's name is looked up from its ID through
					// OptSQL.GetOptSQLName.
					e.DisplayText = OptSQL.GetOptSQLName(altId);
					return;
				}
				else
				{
					e.DisplayText = string.Empty;
				}
				return;
			}


			if (e.Column.Name == colgrdBestAltCost.Name)
			{
				e.DisplayText = string.Empty;

				if (drItem[colSQLBestAltCriteria] == DBNull.Value)
				{
					return;
				}

				if (e.Column.Name == colgrdBestAltCost.Name)
				{
					// Best-alternative cost by criterion; PlanCost has no case, so it stays blank.
					switch ((TBestAltCriteria)drItem[colSQLBestAltCriteria])
					{
						case (TBestAltCriteria.ElapseTime):
							if (drItem[colSQLCost_BestElap] != DBNull.Value)
							{
								double improve = (double)drItem[colSQLCost_BestElap];
								e.DisplayText = DisplayFormat.ToDisplayFloatOptional(improve);
							}
							break;

						case (TBestAltCriteria.ResponseTime):
							if (drItem[colSQLCost_BestResp] != DBNull.Value)
							{
								double improveResp = (double)drItem[colSQLCost_BestResp];
								e.DisplayText = DisplayFormat.ToDisplayFloatOptional(improveResp);
							}
							break;

						case (TBestAltCriteria.UserSelected):
							if (drItem[colSQLCost_UserSelected] != DBNull.Value)
							{
								double improveUser = (double)drItem[colSQLCost_UserSelected];
								e.DisplayText = DisplayFormat.ToDisplayFloatOptional(improveUser);
							}
							break;
					}

					// The sign is checked by parsing the formatted text back, and negative costs
					// are blanked.
					if (e.DisplayText != null && e.DisplayText != String.Empty)
					{
						if (DisplayFormat.ParseDouble(e.DisplayText) < 0)
						{
							e.DisplayText = String.Empty;
							return;
						}
					}
				}

				return;
			}

			// Best alternative's time as hours, minutes, seconds and milliseconds, taken from the
			// elapsed, response or user-selected column matching the criterion.
			if (e.Column.Name == colgrdTimeOfBestAlt.Name)
			{
				e.DisplayText = string.Empty;

				switch ((TBestAltCriteria)drItem[colSQLBestAltCriteria])
				{
					case (TBestAltCriteria.ElapseTime):
						if (drItem[colSQLElap_BestAltElap] != DBNull.Value)
						{
							// TimeSpan.Milliseconds is the millisecond component, which is
							// negative only for negative spans.
							if (((TimeSpan)drItem[colSQLElap_BestAltElap]).Milliseconds >= 0)
							{
								e.DisplayText = DisplayFormat.ToDisplayHMSMS((TimeSpan)drItem[colSQLElap_BestAltElap]);
							}
							else e.DisplayText = string.Empty;
						}
						break;

					case (TBestAltCriteria.ResponseTime):
						if (drItem[colSQLResp_BestAltResp] != DBNull.Value)
						{
							if (((TimeSpan)drItem[colSQLResp_BestAltResp]).Milliseconds >= 0)
							{
								e.DisplayText = DisplayFormat.ToDisplayHMSMS((TimeSpan)drItem[colSQLResp_BestAltResp]);
							}
							else e.DisplayText = string.Empty;
						}
						break;

					case (TBestAltCriteria.UserSelected):
						if (drItem[colSQLElap_UserSelected] != DBNull.Value)
						{
							if (((TimeSpan)drItem[colSQLElap_UserSelected]).Milliseconds >= 0)
							{
								e.DisplayText = DisplayFormat.ToDisplayHMSMS((TimeSpan)drItem[colSQLElap_UserSelected]);
							}
							else e.DisplayText = string.Empty;
						}
						break;
				}
				return;
			}

			// DBNull keeps default painting; a negative cost shows blank, any other is formatted.
			if (e.Column.Name == colgrdSQLOriginalplancost.Name)
			{
				if (drItem[colSQLCost_Org] == DBNull.Value)
				{
					return;
				}

				double cost = -1;
				cost = (double)drItem[colSQLCost_Org];

				if (cost < 0)
				{
					e.DisplayText = string.Empty;
					return;
				}

				e.DisplayText = DisplayFormat.ToDisplayFloatOptional(cost);
				return;
			}

			if (e.Column.Name == colgrdTimeOfOriginal.Name)
			{

				e.DisplayText = string.Empty;
				// ElapseTime and UserSelected both show the original elapsed time; ResponseTime
				// shows the original response time.
				switch ((TBestAltCriteria)drItem[colSQLBestAltCriteria])
				{
					case (TBestAltCriteria.ElapseTime):
						if (drItem[colSQLElap_Org] != DBNull.Value)
						{
							if (((TimeSpan)drItem[colSQLElap_Org]).Milliseconds >= 0)
							{
								e.DisplayText = DisplayFormat.ToDisplayHMSMS((TimeSpan)drItem[colSQLElap_Org]);
							}
							else e.DisplayText = string.Empty;
						}
						break;

					case (TBestAltCriteria.ResponseTime):
						if (drItem[colSQLResp_Org] != DBNull.Value)
						{
							if (((TimeSpan)drItem[colSQLResp_Org]).Milliseconds >= 0)
							{
								e.DisplayText = DisplayFormat.ToDisplayHMSMS((TimeSpan)drItem[colSQLResp_Org]);
							}
							else e.DisplayText = string.Empty;
						}
						break;

					case (TBestAltCriteria.UserSelected):
						if (drItem[colSQLElap_Org] != DBNull.Value)
						{
							if (((TimeSpan)drItem[colSQLElap_Org]).Milliseconds >= 0)
							{
								e.DisplayText = DisplayFormat.ToDisplayHMSMS((TimeSpan)drItem[colSQLElap_Org]);
							}
							else e.DisplayText = string.Empty;
						}
						break;
				}
				return;
			}
		}
	}
}
