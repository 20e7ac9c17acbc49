// Part of the stand-in for DevExpress.XtraGrid.GridControl: shows one ColumnView in a virtual-mode DataGridView.
// The view's visible columns become the grid's columns (check boxes for yes/no values), its rows the grid's rows;
// cells are painted from the view's appearances, row styles, editors and CustomDrawCell; the user's clicks, keys,
// sorting clicks, edits, focus and selection go back to the view, which raises its events.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
	internal sealed partial class ViewPresenter : IDisposable
	{
		private sealed class ViewDataGrid : DataGridView
		{
			public ViewDataGrid()
			{
				DoubleBuffered = true;
			}

			// Enter, Escape and Alt+Down in a repository editor over a cell are the editor's (its KeyDown closes it, or opens
			// its popup), not the grid's
			protected override bool ProcessDialogKey(Keys keyData)
			{
				if ((keyData == Keys.Enter || keyData == Keys.Escape || keyData == (Keys.Alt | Keys.Down)) && ContainsFocus && !Focused && !IsCurrentCellInEditMode) return false;
				return base.ProcessDialogKey(keyData);
			}
		}

		private static readonly Dictionary<Type, bool> FDrawsItself = new Dictionary<Type, bool>();

		private readonly GridControl FOwner;
		private readonly ColumnView FView;
		private readonly GridView FGridView;
		private readonly ViewDataGrid FGrid;
		private List<GridColumn> FShown = new List<GridColumn>();
		private string FSignature;
		private bool FSyncing;
		private int FLastTopRow = -1;
		private int FLastLeft = -1;

		public ViewPresenter(GridControl owner, ColumnView view)
		{
			FOwner = owner;
			FView = view;
			FGridView = view as GridView;
			FGrid = new ViewDataGrid
			{
				VirtualMode = true,
				AutoGenerateColumns = false,
				AllowUserToAddRows = false,
				AllowUserToDeleteRows = false,
				AllowUserToResizeRows = false,
				SelectionMode = DataGridViewSelectionMode.FullRowSelect,
				EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2,
				BorderStyle = BorderStyle.None,
				RowHeadersWidth = 24,
				ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing,
				ColumnHeadersHeight = 22,
				StandardTab = true
			};
			FGrid.RowTemplate.Height = 20;
			FGrid.CellValueNeeded += OnCellValueNeeded;
			FGrid.CellValuePushed += OnCellValuePushed;
			FGrid.CellPainting += OnCellPainting;
			FGrid.RowPostPaint += OnRowPostPaint;
			FGrid.CurrentCellChanged += OnCurrentCellChanged;
			FGrid.SelectionChanged += OnSelectionChanged;
			FGrid.ColumnHeaderMouseClick += OnColumnHeaderMouseClick;
			FGrid.CellMouseClick += OnCellMouseClick;
			FGrid.CellBeginEdit += OnCellBeginEdit;
			FGrid.CurrentCellDirtyStateChanged += OnCurrentCellDirtyStateChanged;
			// Mono's check box cell toggles on a click without marking itself dirty: the click ends the edit on its own row
			FGrid.CellContentClick += (s, e) => { if (e.RowIndex >= 0 && FGrid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn && FGrid.IsCurrentCellInEditMode) FGrid.EndEdit(); };
			FGrid.EditingControlShowing += OnEditingControlShowing;
			FGrid.CellEndEdit += OnCellEndEdit;
			FGrid.ColumnWidthChanged += OnColumnWidthChanged;
			FGrid.ColumnDisplayIndexChanged += OnColumnDisplayIndexChanged;
			FGrid.Scroll += OnScroll;
			FGrid.DataError += (s, e) => e.ThrowException = false;
			FGrid.MouseDown += (s, e) => { var me = ToOwner(e); FView.RaiseMouseDown(me); FOwner.ForwardMouseDown(me); };
			FGrid.MouseUp += OnMouseUp;
			FGrid.MouseMove += (s, e) => { var me = ToOwner(e); FView.RaiseMouseMove(me); FOwner.ForwardMouseMove(me); };
			FGrid.MouseWheel += (s, e) => FView.RaiseMouseWheel(ToOwner(e));
			FGrid.MouseEnter += (s, e) => { FView.RaiseMouseEnter(e); FOwner.ForwardMouseEnter(e); };
			FGrid.MouseLeave += (s, e) => { FView.RaiseMouseLeave(e); FOwner.ForwardMouseLeave(e); };
			FGrid.MouseClick += (s, e) => { OnRowHeaderMouseClick(e); FOwner.ForwardMouseClick(ToOwner(e)); };
			FGrid.MouseDoubleClick += (s, e) => FOwner.ForwardMouseDoubleClick(ToOwner(e));
			FGrid.Click += (s, e) => { FView.RaiseClick(e); FOwner.ForwardClick(e); };
			FGrid.DoubleClick += (s, e) => { FView.RaiseDoubleClick(e); FOwner.ForwardDoubleClick(e); };
			FGrid.KeyDown += (s, e) =>
			{
				FView.RaiseKeyDown(e);
				int focused = FView.FocusedRowHandle;
				if (!e.Handled && FView.IsGroupRow(focused))
				{
					if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Add) { FView.SetRowExpanded(focused, true); e.Handled = true; }
					else if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Subtract) { FView.SetRowExpanded(focused, false); e.Handled = true; }
				}
				if (!e.Handled) FOwner.ForwardKeyDown(e);
				if (!e.Handled && e.KeyCode == Keys.F && e.Control) { FView.ShowFindPanel(); e.Handled = true; }
			};
			FGrid.KeyUp += (s, e) => { FView.RaiseKeyUp(e); if (!e.Handled) FOwner.ForwardKeyUp(e); };
			FGrid.KeyPress += (s, e) => { FView.RaiseKeyPress(e); if (!e.Handled) FOwner.ForwardKeyPress(e); };
			FGrid.HandleCreated += (s, e) => FGrid.BeginInvoke(new Action(SyncFocus));
			FGrid.Enter += (s, e) => { FOwner.FocusedView = FView; FView.RaiseGotFocus(e); FGrid.Invalidate(); };
			FGrid.Leave += (s, e) => { FView.RaiseLostFocus(e); FGrid.Invalidate(); };
		}

		public DataGridView Grid { get { return FGrid; } }

		/// <summary>The view's row handle of a grid row (the grid shows the view's visible rows in order).</summary>
		private int HandleAt(int gridRow) { return FView.GetVisibleRowHandle(gridRow); }

		/// <summary>The grid row showing a view row; -1 when the row is not shown.</summary>
		private int GridRowOf(int rowHandle) { return rowHandle == GridControl.InvalidRowHandle ? -1 : FView.GetVisibleIndex(rowHandle); }

		private GridColumn ColumnAt(int index)
		{
			return index >= 0 && index < FGrid.Columns.Count ? FGrid.Columns[index].Tag as GridColumn : null;
		}

		private int IndexOf(GridColumn column)
		{
			for (int i = 0; i < FGrid.Columns.Count; i++) if (FGrid.Columns[i].Tag == column) return i;
			return -1;
		}

		private MouseEventArgs ToOwner(MouseEventArgs e)
		{
			Point p = FOwner.ToControlPoint(FGrid, e.Location);
			return new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
		}

		#region building

		/// <summary>Shows the view anew: options, columns (when they changed), row count, focus and selection.</summary>
		public void Rebuild()
		{
			// a rebuild within a rebuild (an open editor closed as the columns change) leaves the outer one syncing
			bool syncing = FSyncing;
			FSyncing = true;
			try
			{
				ApplyOptions();
				var columns = FView.VisibleColumns.Where(c => FGridView == null || FGridView.OptionsView.ShowGroupedColumns || !FGridView.IsGroupedColumn(c))
					.OrderBy(c => c.Fixed == FixedStyle.Left ? 0 : 1).ToList();
				string signature = Signature(columns);
				if (signature != FSignature)
				{
					FSignature = signature;
					BuildColumns(columns);
				}
				// an editor whose row has left the view (filtered out or gone) closes: its value goes to no other row
				if (FEditor != null && EditRow == GridControl.InvalidRowHandle) CloseEditor(false);
				int rows = FGrid.Columns.Count == 0 ? 0 : FView.RowCount;
				if (FGrid.RowCount != rows) FGrid.RowCount = rows;
				UpdateSortGlyphs();
				SyncFocusCore();
				SyncSelectionCore();
				FGrid.Invalidate();
			}
			finally
			{
				FSyncing = syncing;
			}
		}

		private void ApplyOptions()
		{
			bool editable = FGridView == null || FGridView.Editable;
			FGrid.ReadOnly = !editable;
			FGrid.MultiSelect = FView.IsMultiSelect;
			if (FGridView == null) return;
			FGrid.BorderStyle = FGridView.BorderStyle == DevExpress.XtraEditors.Controls.BorderStyles.NoBorder ? BorderStyle.None : BorderStyle.FixedSingle;
			var o = FGridView.OptionsView;
			FGrid.RowHeadersVisible = o.ShowIndicator || FGridView.CanShowDetails;
			FGrid.ColumnHeadersVisible = o.ShowColumns;
			FGrid.AutoSizeColumnsMode = o.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
			FGrid.AutoSizeRowsMode = o.RowAutoHeight ? DataGridViewAutoSizeRowsMode.DisplayedCells : DataGridViewAutoSizeRowsMode.None;
			FGrid.DefaultCellStyle.WrapMode = o.RowAutoHeight ? DataGridViewTriState.True : DataGridViewTriState.False;
			FGrid.CellBorderStyle = o.ShowHorzLines && o.ShowVertLines ? DataGridViewCellBorderStyle.Single
				: o.ShowHorzLines ? DataGridViewCellBorderStyle.SingleHorizontal
				: o.ShowVertLines ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None;
			FGrid.AllowUserToOrderColumns = FGridView.OptionsCustomization.AllowColumnMoving;
			FGrid.AllowUserToResizeColumns = FGridView.OptionsCustomization.AllowColumnResizing;
			FGrid.StandardTab = !FGridView.OptionsNavigation.UseTabKey || FGridView.OptionsBehavior.FocusLeaveOnTab;
			var empty = FGridView.Appearance.Empty;
			FGrid.BackgroundColor = empty.Options.UseBackColor && empty.BackColor != Color.Empty ? empty.BackColor : SystemColors.Window;
			var header = FGridView.Appearance.HeaderPanel;
			if (header.Options.UseFont) FGrid.ColumnHeadersDefaultCellStyle.Font = header.GetFont();
			if (header.Options.UseForeColor && header.ForeColor != Color.Empty) FGrid.ColumnHeadersDefaultCellStyle.ForeColor = header.ForeColor;
			if (header.Options.UseBackColor && header.BackColor != Color.Empty) FGrid.ColumnHeadersDefaultCellStyle.BackColor = header.BackColor;
		}

		private static string Signature(List<GridColumn> columns)
		{
			var sb = new StringBuilder();
			foreach (var c in columns)
				sb.Append(c.GetHashCode()).Append('|').Append(c.GetCaption()).Append('|').Append(c.OptionsColumn.ShowCaption)
					.Append('|').Append(c.Width).Append('|').Append(c.ReadOnlyInGrid).Append('|').Append(IsCheckColumn(c))
					.Append('|').Append(c.Fixed).Append('|').Append(c.ToolTip).Append('|').Append(c.OptionsFilter.AllowFilter).Append(';');
			return sb.ToString();
		}

		private static bool IsCheckColumn(GridColumn c)
		{
			if (c.ColumnEdit != null) return c.ColumnEdit.GetType().Name.IndexOf("CheckEdit", StringComparison.Ordinal) >= 0;
			Type t = c.ColumnType;
			return t == typeof(bool) || t == typeof(bool?);
		}

		private void BuildColumns(List<GridColumn> columns)
		{
			FGrid.Columns.Clear();
			foreach (var c in columns)
			{
				DataGridViewColumn col = IsCheckColumn(c) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
				col.Tag = c;
				col.Name = c.Name;
				col.HeaderText = c.OptionsColumn.ShowCaption ? c.GetCaption() : string.Empty;
				col.ToolTipText = c.ToolTip;
				col.MinimumWidth = Math.Max(2, c.MinWidth);
				col.Width = Math.Max(col.MinimumWidth, c.Width);
				col.FillWeight = Math.Max(1, c.Width);
				col.ReadOnly = c.ReadOnlyInGrid;
				col.SortMode = DataGridViewColumnSortMode.Programmatic;
				col.Resizable = c.OptionsColumn.AllowSize && !c.OptionsColumn.FixedWidth ? DataGridViewTriState.True : DataGridViewTriState.False;
				if (c.OptionsColumn.FixedWidth) col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
				var h = c.AppearanceHeader;
				if (h.Options.UseFont) col.HeaderCell.Style.Font = h.GetFont();
				if (h.Options.UseForeColor && h.ForeColor != Color.Empty) col.HeaderCell.Style.ForeColor = h.ForeColor;
				if (h.Options.UseTextOptions) col.HeaderCell.Style.Alignment = ToCellAlignment(h.TextOptions.HAlignment);
				if (CanFilter(c)) col.HeaderCell.Style.Padding = new Padding(0, 0, 16, 0);
				FGrid.Columns.Add(col);
				col.Frozen = c.Fixed == FixedStyle.Left;
			}
			FShown = columns;
		}

		private static DataGridViewContentAlignment ToCellAlignment(HorzAlignment a)
		{
			return a == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter
				: a == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
		}

		private void UpdateSortGlyphs()
		{
			foreach (DataGridViewColumn col in FGrid.Columns)
			{
				var c = (GridColumn)col.Tag;
				var order = c.SortOrder;
				col.HeaderCell.SortGlyphDirection = order == ColumnSortOrder.Ascending ? SortOrder.Ascending
					: order == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
			}
		}

		/// <summary>The height that shows the header and every row, at most <paramref name="max"/>.</summary>
		public int PreferredHeight(int max)
		{
			int h = FGrid.ColumnHeadersHeight + FView.RowCount * FGrid.RowTemplate.Height + SystemInformation.HorizontalScrollBarHeight + 4;
			return Math.Min(max, Math.Max(60, h));
		}

		#endregion

		#region values and editing

		private void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			var c = ColumnAt(e.ColumnIndex);
			int handle = HandleAt(e.RowIndex);
			if (c == null || !FView.IsValidRowHandle(handle)) return;
			if (FGrid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
			{
				object v = FView.GetRowCellValue(handle, c);
				e.Value = v is bool ? v : (object)(v != null && !(v is DBNull) && Convert.ToString(v) != "0" && !"false".Equals(Convert.ToString(v), StringComparison.OrdinalIgnoreCase));
			}
			else e.Value = FView.GetRowCellDisplayText(handle, c);
		}

		private void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
		{
			var c = ColumnAt(e.ColumnIndex);
			// the grid's own text box writes to the row it was opened on, wherever a re-sort has moved it since
			int handle = FGrid.EditingControl != null ? EditRow : HandleAt(e.RowIndex);
			if (c == null || !FView.IsDataRow(handle)) return;
			object value = e.Value;
			if (value is string && c.ColumnType != typeof(string) && c.ColumnType != typeof(object))
			{
				string text = (string)value;
				if (text.Length == 0) value = null;
			}
			if (!Equals(value, FView.GetRowCellValue(handle, c))) FView.SetRowCellValue(handle, c, value);
		}

		private void OnCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			var c = ColumnAt(e.ColumnIndex);
			int handle = HandleAt(e.RowIndex);
			if (c == null || !c.EditorAllowedInGrid || !FView.IsDataRow(handle)) { e.Cancel = true; return; }
			if (FSyncing) return;
			if (!FView.RaiseShowingEditor()) { e.Cancel = true; return; }
			var item = FGridView != null ? FGridView.GetRowCellEditorForEditing(handle, c) : c.ColumnEdit;
			if (item != null && !(FGrid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn))
			{
				// the column's own editor is opened over the cell instead of the grid's text box
				e.Cancel = true;
				OpenEditor(item, handle, e.RowIndex, e.ColumnIndex, c);
			}
			else FEditItem = FView.GetDataRow(handle) ?? FView.GetRow(handle);
		}

		private void OnEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			if (!FSyncing) FView.RaiseShownEditor();
		}

		private void OnCellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			if (!FSyncing) FView.RaiseHiddenEditor();
		}

		private void OnCurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			var cell = FGrid.CurrentCell;
			if (cell == null || !FGrid.IsCurrentCellDirty) return;
			var c = ColumnAt(cell.ColumnIndex);
			object value = FGrid.EditingControl != null ? ((IDataGridViewEditingControl)FGrid.EditingControl).GetEditingControlFormattedValue(DataGridViewDataErrorContexts.Formatting)
				: cell.EditedFormattedValue;
			FView.RaiseCellValueChanging(HandleAt(cell.RowIndex), c, value);
			if (cell is DataGridViewCheckBoxCell) FGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
		}

		private DevExpress.XtraEditors.BaseEdit FEditor;
		private object FEditItem;
		private GridColumn FEditColumn;

		/// <summary>The handle the edited row has now, wherever a re-sort has moved it since its editor opened; InvalidRowHandle once it is gone.</summary>
		private int EditRow
		{
			get
			{
				for (int h = 0; h < FView.DataRowCount; h++) if (Equals(FView.GetDataRow(h) ?? FView.GetRow(h), FEditItem)) return h;
				return GridControl.InvalidRowHandle;
			}
		}

		/// <summary>The repository editor open over a cell; null when none (or the grid's own text box) is open.</summary>
		public DevExpress.XtraEditors.BaseEdit ActiveEditor { get { return FEditor; } }

		private void OpenEditor(RepositoryItem item, int row, int gridRow, int columnIndex, GridColumn column)
		{
			CloseEditor(true);
			var editor = item.CreateEditor();
			// the cell's value is loaded, not entered: no EditValueChanging for it
			editor.BeginInit();
			editor.EditValue = FView.GetRowCellValue(row, column);
			editor.EndInit();
			editor.Bounds = FGrid.GetCellDisplayRectangle(columnIndex, gridRow, false);
			FEditor = editor;
			FEditItem = FView.GetDataRow(row) ?? FView.GetRow(row);
			FEditColumn = column;
			editor.EditValueChanged += (s, e) => { if (FEditor == editor) FView.RaiseCellValueChanging(EditRow, FEditColumn, editor.EditValue); };
			editor.KeyDown += (s, e) =>
			{
				if (e.KeyCode == Keys.Enter) { CloseEditor(true); FGrid.Focus(); e.Handled = true; }
				else if (e.KeyCode == Keys.Escape) { CloseEditor(false); FGrid.Focus(); e.Handled = true; }
			};
			editor.Leave += (s, e) => { if (FEditor == editor) CloseEditor(true); };
			// the grid validates its editor itself before it writes the value (CloseEditor), not again once it is gone
			editor.CausesValidation = false;
			FGrid.Controls.Add(editor);
			editor.Focus();
			FView.RaiseShownEditor();
		}

		/// <summary>Closes the repository editor, writing its value to the cell when <paramref name="commit"/> and its Validating accepts it.</summary>
		private bool CloseEditor(bool commit)
		{
			var editor = FEditor;
			if (editor == null) return false;
			if (commit && editor.DoValidate()) PostEditorValue();
			FEditor = null;
			// an editor that has the keys (or its open pop-up has them) gives them to the grid before it goes: a focused window
			// destroyed leaves them nowhere
			var popup = editor as DevExpress.XtraEditors.PopupBaseEdit;
			if (editor.ContainsFocus || (popup != null && popup.IsPopupOpen)) FGrid.Focus();
			FGrid.Controls.Remove(editor);
			editor.Dispose();
			FView.RaiseHiddenEditor();
			return true;
		}

		private void PostEditorValue()
		{
			int row = EditRow;
			if (FEditor == null || FEditColumn.ReadOnlyInGrid || !FView.IsValidRowHandle(row)) return;
			object value = FEditor.EditValue;
			if (!Equals(value, FView.GetRowCellValue(row, FEditColumn))) FView.SetRowCellValue(row, FEditColumn, value);
		}

		public bool BeginEdit()
		{
			if (FGrid.CurrentCell == null || FGrid.CurrentCell.ReadOnly) return false;
			return FGrid.BeginEdit(true) || FEditor != null;
		}

		public bool PostEdit()
		{
			if (FEditor != null) { PostEditorValue(); return true; }
			return !FGrid.IsCurrentCellInEditMode || FGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
		}

		public bool EndEdit()
		{
			if (FEditor != null) return CloseEditor(true);
			return FGrid.IsCurrentCellInEditMode && FGrid.EndEdit();
		}

		public bool CancelEdit()
		{
			if (FEditor != null) return CloseEditor(false);
			return FGrid.IsCurrentCellInEditMode && FGrid.CancelEdit() && FGrid.EndEdit();
		}

		public void BestFit(GridColumn column)
		{
			int index = IndexOf(column);
			if (index < 0) return;
			FGrid.AutoResizeColumn(index, DataGridViewAutoSizeColumnMode.AllCells);
			column.SetWidthNoLimits(FGrid.Columns[index].Width);
		}

		#endregion

		#region painting

		private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.RowIndex >= 0 && e.ColumnIndex >= 0) { PaintCell(e); return; }
			if (e.RowIndex == -1 && e.ColumnIndex >= 0 && FGridView != null)
			{
				if (FGridView.HasCustomDrawColumnHeader) PaintHeader(e);
				var column = ColumnAt(e.ColumnIndex);
				if (!e.Handled && column != null && CanFilter(column))
				{
					e.Paint(e.ClipBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border);
					var style = e.CellStyle;
					var order = column.SortOrder;
					// the caption takes the header up to its filter button (and sort arrow, when sorted); what does not fit is cut
					var textBounds = new Rectangle(e.CellBounds.X + 3, e.CellBounds.Y, Math.Max(0, e.CellBounds.Width - (order != ColumnSortOrder.None ? 32 : 19)), e.CellBounds.Height);
					var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine
						| (style.Alignment == DataGridViewContentAlignment.MiddleCenter ? TextFormatFlags.HorizontalCenter
						: style.Alignment == DataGridViewContentAlignment.MiddleRight ? TextFormatFlags.Right : TextFormatFlags.Left);
					TextRenderer.DrawText(e.Graphics, Convert.ToString(e.FormattedValue), style.Font ?? FGrid.Font, textBounds, style.ForeColor, flags);
					if (order != ColumnSortOrder.None)
					{
						int x = e.CellBounds.Right - 27, y = e.CellBounds.Top + (e.CellBounds.Height - 5) / 2;
						var arrow = order == ColumnSortOrder.Ascending
							? new[] { new Point(x, y + 5), new Point(x + 8, y + 5), new Point(x + 4, y) }
							: new[] { new Point(x, y), new Point(x + 8, y), new Point(x + 4, y + 5) };
						e.Graphics.FillPolygon(SystemBrushes.ControlText, arrow);
					}
					var r = FilterButtonBounds(e.CellBounds);
					var pts = new[] { new Point(r.Left, r.Top + 2), new Point(r.Right, r.Top + 2), new Point(r.Left + r.Width / 2, r.Bottom - 1) };
					e.Graphics.FillPolygon(column.FilterInfo.IsEmpty ? SystemBrushes.ControlDark : Brushes.RoyalBlue, pts);
					e.Handled = true;
				}
				return;
			}
			if (e.RowIndex >= 0 && e.ColumnIndex == -1 && FGridView != null && FGridView.CanShowDetails && FGridView.OptionsView.ShowDetailButtons)
			{
				e.Paint(e.ClipBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
				var box = new Rectangle(e.CellBounds.X + (e.CellBounds.Width - 9) / 2, e.CellBounds.Y + (e.CellBounds.Height - 9) / 2, 8, 8);
				e.Graphics.FillRectangle(Brushes.White, box);
				e.Graphics.DrawRectangle(Pens.Gray, box);
				e.Graphics.DrawLine(Pens.Black, box.Left + 2, box.Top + 4, box.Right - 2, box.Top + 4);
				if (!FGridView.GetMasterRowExpanded(HandleAt(e.RowIndex))) e.Graphics.DrawLine(Pens.Black, box.Left + 4, box.Top + 2, box.Left + 4, box.Bottom - 2);
				e.Handled = true;
			}
		}

		private void PaintCell(DataGridViewCellPaintingEventArgs e)
		{
			int handle = HandleAt(e.RowIndex);
			var c = ColumnAt(e.ColumnIndex);
			if (c == null || !FView.IsValidRowHandle(handle)) return;
			if (FView.IsGroupRow(handle))
			{
				// a group row is painted across the whole row after its cells (OnRowPostPaint)
				e.Handled = true;
				return;
			}
			e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);
			var bounds = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height - 1);
			var app = CellAppearance(handle, e.RowIndex, c);
			object value = FView.GetRowCellValue(handle, c);
			string text = FView.GetRowCellDisplayText(handle, c);
			var editor = FGridView != null ? FGridView.GetRowCellRepositoryItem(handle, c) : c.ColumnEdit;
			using (var cache = new GraphicsCache(e.Graphics))
			{
				// the cell's background goes first, so that what a CustomDrawCell handler draws stays under the default text
				app.FillRectangle(cache, bounds);
				Color back = app.BackColor;
				var args = new RowCellCustomDrawEventArgs(cache, bounds, app, handle, c, value, text);
				if (FGridView != null) FGridView.RaiseCustomDrawCell(args);
				if (!args.Handled)
				{
					// a handler that drew the cell itself clears its display text: its drawing stays
					if (args.Appearance.BackColor != back && !string.IsNullOrEmpty(args.DisplayText)) args.Appearance.FillRectangle(cache, bounds);
					var inner = Rectangle.Inflate(bounds, -2, 0);
					if (e.Value is bool && FGrid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
					{
						var box = new Rectangle(bounds.X + (bounds.Width - 13) / 2, bounds.Y + (bounds.Height - 13) / 2, 13, 13);
						ControlPaint.DrawCheckBox(e.Graphics, box, ((bool)e.Value ? ButtonState.Checked : ButtonState.Normal) | ButtonState.Flat);
					}
					else if (args.DisplayText == text && editor != null && DrawsItself(editor))
						editor.DrawEditValue(e.Graphics, inner, value, app);
					else if (value is Image && editor == null)
						e.Graphics.DrawImage((Image)value, new Rectangle(inner.Location, new Size(Math.Min(inner.Width, ((Image)value).Width), Math.Min(inner.Height, ((Image)value).Height))));
					else if (!IsMergedWithAbove(e.RowIndex, c, text))
						app.DrawString(cache, args.DisplayText ?? string.Empty, inner);
				}
			}
			e.Handled = true;
		}

		private Font FGroupFont;

		/// <summary>The expand button of a group row, in the grid's coordinates.</summary>
		private Rectangle GroupButtonBounds(Rectangle row, int handle)
		{
			int left = row.X + (FGrid.RowHeadersVisible ? FGrid.RowHeadersWidth : 0) + FView.GetRowLevel(handle) * 16 + 4;
			return new Rectangle(left, row.Y + (row.Height - 9) / 2, 9, 9);
		}

		/// <summary>Paints a group row across the whole row: its expand button and "Column: value" text.</summary>
		private void OnRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			int handle = HandleAt(e.RowIndex);
			if (!FView.IsGroupRow(handle)) return;
			var row = e.RowBounds;
			int left = row.X + (FGrid.RowHeadersVisible ? FGrid.RowHeadersWidth : 0);
			var band = new Rectangle(left, row.Y, Math.Max(0, row.Right - left), row.Height - 1);
			if (FGroupFont == null || !FGroupFont.FontFamily.Equals(FGrid.Font.FontFamily) || FGroupFont.Size != FGrid.Font.Size) FGroupFont = new Font(FGrid.Font, FontStyle.Bold);
			var app = new AppearanceObject { BackColor = SystemColors.Control, ForeColor = SystemColors.ControlText, Font = FGroupFont };
			if (FGridView != null) Merge(app, FGridView.Appearance.GroupRow);
			bool focused = handle == FView.FocusedRowHandle;
			if (focused && FGrid.ContainsFocus) { app.BackColor = SystemColors.Highlight; app.ForeColor = SystemColors.HighlightText; }
			using (var cache = new GraphicsCache(e.Graphics))
			{
				app.FillRectangle(cache, band);
				e.Graphics.DrawLine(SystemPens.ControlDark, band.Left, band.Bottom, band.Right, band.Bottom);
				var box = GroupButtonBounds(row, handle);
				e.Graphics.FillRectangle(Brushes.White, box);
				e.Graphics.DrawRectangle(Pens.Gray, box);
				e.Graphics.DrawLine(Pens.Black, box.Left + 2, box.Top + 4, box.Right - 2, box.Top + 4);
				if (!FView.GetRowExpanded(handle)) e.Graphics.DrawLine(Pens.Black, box.Left + 4, box.Top + 2, box.Left + 4, box.Bottom - 2);
				string text = FView.GetGroupRowDisplayText(handle) + " (" + FView.GetGroupDataRowCount(handle) + ")";
				app.DrawString(cache, text, new Rectangle(box.Right + 6, band.Y, Math.Max(0, band.Right - box.Right - 6), band.Height));
			}
		}

		/// <summary>With cell merging on, a cell that shows the same text as the cell above it is drawn blank (the two read as one).</summary>
		private bool IsMergedWithAbove(int gridRow, GridColumn c, string text)
		{
			// With cell merging on, this stub only leaves the lower cell blank under an identical
			// one above it, unlike DevExpress, which paints a run of equal cells as one cell
			// spanning the rows and shows the text once within it.
			if (FGridView == null || gridRow <= 0 || string.IsNullOrEmpty(text)) return false;
			if (!FGridView.OptionsView.AllowCellMerge || c.OptionsColumn.AllowMerge == DefaultBoolean.False) return false;
			int above = HandleAt(gridRow - 1);
			return FView.IsDataRow(above) && FView.GetRowCellDisplayText(above, c) == text;
		}

		/// <summary>True when an editor paints its value its own way (an image, a progress bar) rather than as text.</summary>
		private static bool DrawsItself(RepositoryItem editor)
		{
			Type t = editor.GetType();
			bool result;
			lock (FDrawsItself)
			{
				if (!FDrawsItself.TryGetValue(t, out result))
				{
					MethodInfo m = t.GetMethod("DrawEditValue", new[] { typeof(Graphics), typeof(Rectangle), typeof(object), typeof(AppearanceObject) });
					result = m != null && m.DeclaringType != typeof(RepositoryItem);
					FDrawsItself[t] = result;
				}
			}
			return result;
		}

		private AppearanceObject CellAppearance(int handle, int gridRow, GridColumn c)
		{
			var app = new AppearanceObject();
			// a row's own colour is the skin's white, which handlers tell from a selected row's by comparing it with Color.White
			app.BackColor = Color.White;
			app.ForeColor = SystemColors.WindowText;
			app.Font = FGrid.Font;
			bool focused = handle == FView.FocusedRowHandle;
			bool selected = FView.IsRowSelected(handle);
			bool gridFocused = FGrid.ContainsFocus;
			var state = GridRowCellState.Default;
			if (focused) state |= GridRowCellState.Focused;
			if (selected) state |= GridRowCellState.Selected;
			if (gridFocused) state |= GridRowCellState.GridFocused;
			state |= gridRow % 2 == 0 ? GridRowCellState.Even : GridRowCellState.Odd;
			if (FGridView == null)
			{
				Merge(app, c.AppearanceCell);
				if (selected || focused) { app.BackColor = SystemColors.Highlight; app.ForeColor = SystemColors.HighlightText; }
				return app;
			}
			var a = FGridView.Appearance;
			Merge(app, a.Row);
			if (FGridView.OptionsView.EnableAppearanceEvenRow && gridRow % 2 == 1) Merge(app, a.EvenRow);
			if (FGridView.OptionsView.EnableAppearanceOddRow && gridRow % 2 == 0) Merge(app, a.OddRow);
			Merge(app, c.AppearanceCell);
			bool highPriority = false;
			if (FGridView.HasRowStyle)
			{
				var rs = new RowStyleEventArgs(handle, app, state);
				FGridView.RaiseRowStyle(rs);
				highPriority = rs.HighPriority;
			}
			if (!highPriority)
			{
				var so = FGridView.OptionsSelection;
				// a grid without the focus shows its selection in the inactive selection colour (the first commit's white text reads on it)
				if (!gridFocused && (focused || selected) && so.EnableAppearanceHideSelection)
					MergeOrDefault(app, a.HideSelectionRow, SystemColors.InactiveCaption, SystemColors.InactiveCaptionText);
				else if (focused && so.EnableAppearanceFocusedRow)
					MergeOrDefault(app, a.FocusedRow, SystemColors.Highlight, SystemColors.HighlightText);
				else if (selected)
					MergeOrDefault(app, a.SelectedRow, SystemColors.Highlight, SystemColors.HighlightText);
				if (focused && gridFocused && so.EnableAppearanceFocusedCell && FView.FocusedColumn == c) Merge(app, a.FocusedCell);
			}
			FGridView.RaiseRowCellStyle(new RowCellStyleEventArgs(handle, c, app, state));
			return app;
		}

		/// <summary>Copies what a source appearance sets (the options it uses) onto a target.</summary>
		internal static void Merge(AppearanceObject target, AppearanceObject source)
		{
			if (source == null) return;
			if (source.Options.UseBackColor && source.BackColor != Color.Empty) target.BackColor = source.BackColor;
			if (source.Options.UseForeColor && source.ForeColor != Color.Empty) target.ForeColor = source.ForeColor;
			if (source.Options.UseFont) target.Font = source.GetFont();
			if (source.Options.UseBorderColor && source.BorderColor != Color.Empty) target.BorderColor = source.BorderColor;
			if (source.Options.UseImage && source.Image != null) target.Image = source.Image;
			if (source.Options.UseTextOptions)
			{
				target.TextOptions.Assign(source.TextOptions);
				target.Options.UseTextOptions = true;
			}
		}

		private static void MergeOrDefault(AppearanceObject target, AppearanceObject source, Color back, Color fore)
		{
			bool setsBack = source.Options.UseBackColor && source.BackColor != Color.Empty;
			bool setsFore = source.Options.UseForeColor && source.ForeColor != Color.Empty;
			target.BackColor = setsBack ? source.BackColor : back;
			target.ForeColor = setsFore ? source.ForeColor : (setsBack ? target.ForeColor : fore);
			if (source.Options.UseFont) target.Font = source.GetFont();
		}

		private void PaintHeader(DataGridViewCellPaintingEventArgs e)
		{
			var c = ColumnAt(e.ColumnIndex);
			var app = new AppearanceObject();
			app.BackColor = SystemColors.Control;
			app.ForeColor = SystemColors.ControlText;
			app.Font = FGrid.ColumnHeadersDefaultCellStyle.Font ?? FGrid.Font;
			Merge(app, FGridView.Appearance.HeaderPanel);
			if (c != null) Merge(app, c.AppearanceHeader);
			using (var cache = new GraphicsCache(e.Graphics))
			{
				var args = new ColumnHeaderCustomDrawEventArgs(cache, e.CellBounds, c, app);
				FGridView.RaiseCustomDrawColumnHeader(args);
				e.Handled = args.Handled;
			}
		}

		public void InvalidateRow(int rowHandle)
		{
			int gridRow = GridRowOf(rowHandle);
			if (gridRow >= 0 && gridRow < FGrid.RowCount) FGrid.InvalidateRow(gridRow);
		}

		public void InvalidateCell(int rowHandle, GridColumn column)
		{
			int index = IndexOf(column);
			int gridRow = GridRowOf(rowHandle);
			if (index >= 0 && gridRow >= 0 && gridRow < FGrid.RowCount) FGrid.InvalidateCell(index, gridRow);
		}

		public void InvalidateHeader(GridColumn column)
		{
			int index = IndexOf(column);
			if (index >= 0) FGrid.InvalidateCell(index, -1);
		}

		#endregion

		#region focus, selection, scrolling

		public void SyncFocus()
		{
			if (FSyncing) return;
			FSyncing = true;
			try { SyncFocusCore(); SyncSelectionCore(); FGrid.Invalidate(); }
			finally { FSyncing = false; }
		}

		private void SyncFocusCore()
		{
			int handle = GridRowOf(FView.FocusedRowHandle);
			if (handle < 0 || handle >= FGrid.RowCount || FGrid.Columns.Count == 0) return;
			int col = Math.Max(0, IndexOf(FView.FocusedColumn));
			var current = FGrid.CurrentCell;
			if (current != null && current.RowIndex == handle && current.ColumnIndex == col) return;
			try { FGrid.CurrentCell = FGrid[col, handle]; }
			catch (InvalidOperationException) { }
		}

		public void SyncSelection()
		{
			if (FSyncing) return;
			FSyncing = true;
			try { SyncSelectionCore(); FGrid.Invalidate(); }
			finally { FSyncing = false; }
		}

		private void SyncSelectionCore()
		{
			if (!FView.IsMultiSelect) return;
			var selected = new HashSet<int>(FView.GetSelectedRows().Select(GridRowOf));
			for (int i = 0; i < FGrid.RowCount; i++)
			{
				bool want = selected.Contains(i);
				if (FGrid.Rows.SharedRow(i).Selected != want) FGrid.Rows[i].Selected = want;
			}
		}

		private void OnCurrentCellChanged(object sender, EventArgs e)
		{
			if (FEditor != null && FGrid.CurrentCell != null)
			{
				if (HandleAt(FGrid.CurrentCell.RowIndex) != EditRow || ColumnAt(FGrid.CurrentCell.ColumnIndex) != FEditColumn) CloseEditor(true);
				// the edited row moved by a re-sort, the focus with it: the editor goes along
				else FEditor.Bounds = FGrid.GetCellDisplayRectangle(FGrid.CurrentCell.ColumnIndex, FGrid.CurrentCell.RowIndex, false);
			}
			if (FSyncing || FGrid.CurrentCell == null) return;
			if (!FGrid.ContainsFocus && Control.MouseButtons == MouseButtons.None)
			{
				// the grid moved its current cell by itself (being created or laid out): the view's focus stands
				if (FGrid.IsHandleCreated) FGrid.BeginInvoke(new Action(SyncFocus));
				return;
			}
			FSyncing = true;
			try
			{
				FView.FocusedColumn = ColumnAt(FGrid.CurrentCell.ColumnIndex);
				// a plain click or key selects the row it moves to before the focus moves, as DevExpress does
				if (FView.IsMultiSelect && (Control.ModifierKeys & (Keys.Control | Keys.Shift)) == 0)
					FView.SetSelectionFromGrid(new[] { HandleAt(FGrid.CurrentCell.RowIndex) });
				FView.FocusedRowHandle = HandleAt(FGrid.CurrentCell.RowIndex);
			}
			finally { FSyncing = false; }
			FGrid.Invalidate();
		}

		private void OnSelectionChanged(object sender, EventArgs e)
		{
			if (FSyncing || !FView.IsMultiSelect) return;
			FSyncing = true;
			try { FView.SetSelectionFromGrid(FGrid.SelectedRows.Cast<DataGridViewRow>().Select(r => HandleAt(r.Index))); }
			finally { FSyncing = false; }
			FGrid.Invalidate();
		}

		/// <summary>True when the header shows a filter button: the view and the column allow filtering.</summary>
		private bool CanFilter(GridColumn column)
		{
			return FGridView != null && FGridView.OptionsCustomization.AllowFilter && column.OptionsFilter.AllowFilter;
		}

		/// <summary>The filter button at the right end of a header.</summary>
		private static Rectangle FilterButtonBounds(Rectangle header)
		{
			return new Rectangle(header.Right - 14, header.Top + (header.Height - 8) / 2, 9, 8);
		}

		private void OnColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			var c = ColumnAt(e.ColumnIndex);
			if (c != null && e.Button == MouseButtons.Left && CanFilter(c))
			{
				var header = FGrid.GetCellDisplayRectangle(e.ColumnIndex, -1, false);
				var button = FilterButtonBounds(new Rectangle(0, 0, header.Width, header.Height));
				button.Inflate(3, 4);
				if (button.Contains(e.Location)) { FGridView.ShowFilterPopup(c); return; }
			}
			if (c == null || e.Button != MouseButtons.Left || !c.CanSort) return;
			bool ctrl = (Control.ModifierKeys & Keys.Control) != 0, shift = (Control.ModifierKeys & Keys.Shift) != 0;
			ColumnSortOrder next = ctrl ? ColumnSortOrder.None : c.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
			FView.BeginSort();
			try
			{
				if (!shift && !ctrl)
					foreach (var other in FView.SortedColumns.Where(s => s != c).ToList()) other.SortOrder = ColumnSortOrder.None;
				c.SortOrder = next;
			}
			finally { FView.EndSort(); }
		}

		/// <summary>A click on a row's indicator (Mono's grid raises no RowHeaderMouseClick) expands or collapses its group or details.</summary>
		private void OnRowHeaderMouseClick(MouseEventArgs e)
		{
			var hit = FGrid.HitTest(e.X, e.Y);
			if (e.Button != MouseButtons.Left || hit.Type != DataGridViewHitTestType.RowHeader) return;
			int handle = HandleAt(hit.RowIndex);
			if (!FView.IsValidRowHandle(handle)) return;
			if (FView.IsGroupRow(handle)) { FView.SetRowExpanded(handle, !FView.GetRowExpanded(handle)); return; }
			if (FGridView == null || !FGridView.CanShowDetails) return;
			FGridView.SetMasterRowExpanded(handle, !FGridView.GetMasterRowExpanded(handle));
		}

		private void OnCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (FGridView == null || e.RowIndex < 0) return;
			int handle = HandleAt(e.RowIndex);
			if (FView.IsGroupRow(handle))
			{
				var row = FGrid.GetRowDisplayRectangle(e.RowIndex, false);
				var cell = FGrid.GetCellDisplayRectangle(Math.Max(e.ColumnIndex, 0), e.RowIndex, false);
				if (e.Button == MouseButtons.Left && (e.Clicks > 1 || GroupButtonBounds(row, handle).Contains(new Point(cell.X + e.X, cell.Y + e.Y))))
					FView.SetRowExpanded(handle, !FView.GetRowExpanded(handle));
				return;
			}
			var cellBounds = FGrid.GetCellDisplayRectangle(Math.Max(e.ColumnIndex, 0), e.RowIndex, false);
			var me = ToOwner(new MouseEventArgs(e.Button, e.Clicks, cellBounds.X + e.X, cellBounds.Y + e.Y, e.Delta));
			var c = ColumnAt(e.ColumnIndex);
			if (c != null) FGridView.RaiseRowCellClick(new RowCellClickEventArgs(me, handle, c, FView.GetRowCellValue(handle, c)));
			FGridView.RaiseRowClick(new RowClickEventArgs(me, handle));
			// a click on a cell opens its editor where the column allows one, as the suite's grids do (check boxes toggle by
			// themselves); a read-only column's editor opens too (the grid's own text box does not), and the click is its click
			if (e.Button == MouseButtons.Left && c != null && !(FGrid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
				&& FGrid.CurrentCell != null && FGrid.CurrentCell.RowIndex == e.RowIndex && FGrid.CurrentCell.ColumnIndex == e.ColumnIndex
				&& !FGrid.IsCurrentCellInEditMode && FEditor == null)
			{
				// the cell under the mouse is drawn (hot) first, as the suite draws it alone: what a CustomDrawCell handler sets for it holds
				var cell = FGrid[e.ColumnIndex, e.RowIndex];
				using (var g = FGrid.CreateGraphics())
					PaintCell(new DataGridViewCellPaintingEventArgs(FGrid, g, cellBounds, cellBounds, e.RowIndex, e.ColumnIndex, cell.State, cell.Value, cell.FormattedValue,
						string.Empty, cell.InheritedStyle, FGrid.AdvancedCellBorderStyle, DataGridViewPaintParts.All));
				if (c.EditorAllowedInGrid && !FGrid.BeginEdit(true) && c.ReadOnlyInGrid) OnCellBeginEdit(FGrid, new DataGridViewCellCancelEventArgs(e.ColumnIndex, e.RowIndex));
				if (FEditor != null) FEditor.Properties.RaiseClick(FEditor, EventArgs.Empty);
			}
		}

		private void OnMouseUp(object sender, MouseEventArgs e)
		{
			var me = ToOwner(e);
			FView.RaiseMouseUp(me);
			FOwner.ForwardMouseUp(me);
			if (e.Button != MouseButtons.Right || FGridView == null) return;
			var hit = CalcHitInfo(me.Location);
			GridMenuType type = hit.InColumnPanel ? GridMenuType.Column : hit.InRow ? GridMenuType.Row : GridMenuType.User;
			var args = new GridMenuEventArgs(type, hit, me.Location);
			if (type == GridMenuType.Column && FGridView.OptionsMenu.EnableColumnMenu) args.Menu = new GridViewColumnMenu(FGridView, hit.Column);
			if (FGridView.RaisePopupMenuShowing(args) && args.Menu != null && args.Menu.Items.Count > 0)
				args.Menu.ShowPopup(FGrid, e.Location);
		}

		private void OnColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			// where the columns fill the grid, only the user's drag sets a width: a resize of the grid keeps their weights
			if (FSyncing || (FGrid.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill && Control.MouseButtons != MouseButtons.Left)) return;
			var c = e.Column.Tag as GridColumn;
			if (c != null) c.SetWidthNoLimits(e.Column.Width);
		}

		private GridColumn FMovedColumn;

		/// <summary>The user dragged a header: once the grid has finished moving columns, the view takes their new order.</summary>
		private void OnColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
		{
			if (FSyncing || FMovedColumn != null) return;
			FMovedColumn = e.Column.Tag as GridColumn;
			if (FMovedColumn == null) return;
			if (FGrid.IsHandleCreated) FGrid.BeginInvoke(new Action(ApplyColumnOrder));
			else ApplyColumnOrder();
		}

		private void ApplyColumnOrder()
		{
			var moved = FMovedColumn;
			FMovedColumn = null;
			if (moved == null || FGrid.IsDisposed) return;
			FView.BeginUpdate();
			try
			{
				foreach (var col in FGrid.Columns.Cast<DataGridViewColumn>().OrderBy(x => x.DisplayIndex).ToList())
					((GridColumn)col.Tag).VisibleIndex = col.DisplayIndex;
			}
			finally
			{
				FView.EndUpdate();
			}
			FView.RaiseDragObjectDrop(moved, moved.VisibleIndex);
		}

		private void OnScroll(object sender, ScrollEventArgs e)
		{
			// a scroll to the focused row that a re-sort moved takes the editor along, a user's closes it
			if (!FSyncing) CloseEditor(true);
			else if (FEditor != null && FGrid.CurrentCell != null) FEditor.Bounds = FGrid.GetCellDisplayRectangle(FGrid.CurrentCell.ColumnIndex, FGrid.CurrentCell.RowIndex, false);
			if (FGridView == null) return;
			if (e.ScrollOrientation == ScrollOrientation.VerticalScroll && FGrid.FirstDisplayedScrollingRowIndex != FLastTopRow)
			{
				FLastTopRow = FGrid.FirstDisplayedScrollingRowIndex;
				FGridView.RaiseTopRowChanged();
			}
			if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll && FGrid.HorizontalScrollingOffset != FLastLeft)
			{
				FLastLeft = FGrid.HorizontalScrollingOffset;
				FGridView.RaiseLeftCoordChanged();
			}
		}

		public int TopRow
		{
			get { return Math.Max(0, FGrid.FirstDisplayedScrollingRowIndex); }
			set
			{
				if (value < 0 || value >= FGrid.RowCount) return;
				FGrid.FirstDisplayedScrollingRowIndex = value;
				FLastTopRow = value;
				if (FGridView != null) FGridView.RaiseTopRowChanged();
			}
		}

		public int LeftCoord
		{
			get { return FGrid.HorizontalScrollingOffset; }
			set
			{
				FGrid.HorizontalScrollingOffset = Math.Max(0, value);
				FLastLeft = FGrid.HorizontalScrollingOffset;
				if (FGridView != null) FGridView.RaiseLeftCoordChanged();
			}
		}

		public void MakeRowVisible(int rowHandle)
		{
			int gridRow = GridRowOf(rowHandle);
			if (gridRow < 0 || gridRow >= FGrid.RowCount) return;
			if (GetRowVisibleState(rowHandle) != RowVisibleState.Visible) TopRow = gridRow;
		}

		public RowVisibleState GetRowVisibleState(int rowHandle)
		{
			int gridRow = GridRowOf(rowHandle);
			if (gridRow < 0 || gridRow >= FGrid.RowCount) return RowVisibleState.Hidden;
			var full = FGrid.GetRowDisplayRectangle(gridRow, false);
			if (full.IsEmpty) return RowVisibleState.Hidden;
			var part = FGrid.GetRowDisplayRectangle(gridRow, true);
			return part.Height >= full.Height ? RowVisibleState.Visible : RowVisibleState.Partially;
		}

		#endregion

		#region geometry

		private Rectangle ToOwner(Rectangle r)
		{
			if (r.IsEmpty) return r;
			return new Rectangle(FOwner.ToControlPoint(FGrid, r.Location), r.Size);
		}

		public Rectangle GetCellBounds(int rowHandle, GridColumn column)
		{
			int index = IndexOf(column);
			int gridRow = GridRowOf(rowHandle);
			if (index < 0 || gridRow < 0 || gridRow >= FGrid.RowCount) return Rectangle.Empty;
			return ToOwner(FGrid.GetCellDisplayRectangle(index, gridRow, false));
		}

		public Rectangle GetHeaderBounds(GridColumn column)
		{
			int index = IndexOf(column);
			return index < 0 ? Rectangle.Empty : ToOwner(FGrid.GetCellDisplayRectangle(index, -1, false));
		}

		public Rectangle GetRowBounds(int rowHandle)
		{
			int gridRow = GridRowOf(rowHandle);
			if (gridRow < 0 || gridRow >= FGrid.RowCount) return Rectangle.Empty;
			return ToOwner(FGrid.GetRowDisplayRectangle(gridRow, false));
		}

		public GridViewRects GetViewRects()
		{
			var client = FGrid.DisplayRectangle;
			int header = FGrid.ColumnHeadersVisible ? FGrid.ColumnHeadersHeight : 0;
			int indicator = FGrid.RowHeadersVisible ? FGrid.RowHeadersWidth : 0;
			// The group panel is always reported empty in this stub, unlike DevExpress, whose
			// GridView shows a group panel above the column headers when
			// OptionsView.ShowGroupPanel is set and reports its bounds here.
			return new GridViewRects
			{
				Client = ToOwner(client),
				ColumnPanel = ToOwner(new Rectangle(client.X, client.Y, client.Width, header)),
				GroupPanel = Rectangle.Empty,
				Rows = ToOwner(new Rectangle(client.X, client.Y + header, client.Width, Math.Max(0, client.Height - header))),
				IndicatorBounds = ToOwner(new Rectangle(client.X, client.Y + header, indicator, Math.Max(0, client.Height - header)))
			};
		}

		/// <summary>What lies at a point of the grid control's client area.</summary>
		public GridHitInfo CalcHitInfo(Point ownerPoint)
		{
			var info = new GridHitInfo(FView, ownerPoint);
			Point p = FGrid.PointToClient(FOwner.PointToScreen(ownerPoint));
			if (!FGrid.ClientRectangle.Contains(p)) return info;
			var hit = FGrid.HitTest(p.X, p.Y);
			switch (hit.Type)
			{
				case DataGridViewHitTestType.Cell:
					info.RowHandle = HandleAt(hit.RowIndex);
					info.HitTest = FView.IsGroupRow(info.RowHandle) ? GridHitTest.Row : GridHitTest.RowCell;
					info.Column = FView.IsGroupRow(info.RowHandle) ? null : ColumnAt(hit.ColumnIndex);
					break;
				case DataGridViewHitTestType.RowHeader:
					info.HitTest = GridHitTest.RowIndicator;
					info.RowHandle = HandleAt(hit.RowIndex);
					break;
				case DataGridViewHitTestType.ColumnHeader:
					info.HitTest = GridHitTest.Column;
					info.Column = ColumnAt(hit.ColumnIndex);
					break;
				case DataGridViewHitTestType.TopLeftHeader:
					info.HitTest = GridHitTest.ColumnPanel;
					break;
				case DataGridViewHitTestType.HorizontalScrollBar:
					info.HitTest = GridHitTest.HScrollBar;
					break;
				case DataGridViewHitTestType.VerticalScrollBar:
					info.HitTest = GridHitTest.VScrollBar;
					break;
				// Any other spot counts as the column panel above the header height and as an
				// empty row below it, so this stub never reports group panel or footer hits,
				// unlike DevExpress's GridView.CalcHitInfo, which gives those areas their own
				// GridHitTest values.
				default:
					int header = FGrid.ColumnHeadersVisible ? FGrid.ColumnHeadersHeight : 0;
					info.HitTest = p.Y < header ? GridHitTest.ColumnPanel : GridHitTest.EmptyRow;
					break;
			}
			return info;
		}

		#endregion

		public void Dispose()
		{
			if (FGrid.Parent != null) FGrid.Parent.Controls.Remove(FGrid);
			// Taking the grid down clears its selection, which is no change the view reports.
			FGrid.SelectionChanged -= OnSelectionChanged;
			FGrid.Dispose();
		}
	}
}
