// Stands in for DevExpress.XtraGrid.Views.Grid.GridView: the table view of a GridControl. Adds to ColumnView its
// options and appearances, the custom-draw, row-style, editor and context-menu events, hit testing (CalcHitInfo),
// geometry (GetViewInfo), scrolling (TopRowIndex, LeftCoord) and master-detail rows: a row expands into a detail
// view cloned from the grid's level template, filled from MasterRowGetChildList or the data relation.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
	public enum RowVisibleState
	{
		Hidden,
		Visible,
		Partially
	}

	public partial class GridView : ColumnView
	{
		private readonly GridOptionsView FOptionsView = new GridOptionsView();
		private readonly GridOptionsBehavior FOptionsBehavior = new GridOptionsBehavior();
		private readonly GridOptionsSelection FOptionsSelection = new GridOptionsSelection();
		private readonly GridOptionsCustomization FOptionsCustomization = new GridOptionsCustomization();
		private readonly GridOptionsMenu FOptionsMenu = new GridOptionsMenu();
		private readonly GridOptionsDetail FOptionsDetail = new GridOptionsDetail();
		private readonly GridOptionsNavigation FOptionsNavigation = new GridOptionsNavigation();
		private readonly GridOptionsPrint FOptionsPrint = new GridOptionsPrint();
		private readonly GridViewAppearances FAppearance = new GridViewAppearances();
		private readonly Dictionary<object, GridView> FDetails = new Dictionary<object, GridView>();

		public event RowCellCustomDrawEventHandler CustomDrawCell;
		public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader;
		public event RowStyleEventHandler RowStyle;
		public event RowCellStyleEventHandler RowCellStyle;
		public event PopupMenuShowingEventHandler PopupMenuShowing;
		public event GridMenuEventHandler ShowGridMenu;
		public event CustomRowCellEditEventHandler CustomRowCellEdit;
		public event CustomRowCellEditEventHandler CustomRowCellEditForEditing;
		public event RowCellClickEventHandler RowCellClick;
		public event RowClickEventHandler RowClick;
		public event CustomMasterRowEventHandler MasterRowExpanded;
		public event CustomMasterRowEventHandler MasterRowCollapsed;
		public event MasterRowCanExpandEventHandler MasterRowExpanding;
		public event MasterRowCanExpandEventHandler MasterRowCollapsing;
		public event MasterRowGetChildListEventHandler MasterRowGetChildList;
		public event MasterRowGetRelationCountEventHandler MasterRowGetRelationCount;
		public event MasterRowGetRelationNameEventHandler MasterRowGetRelationName;
		public event EventHandler TopRowChanged;
		public event EventHandler LeftCoordChanged;
		public event CustomColumnSortEventHandler CustomColumnGroup;
		public event GridMenuItemClickEventHandler GridMenuItemClick;
		public event FilterPopupListBoxEventHandler ShowFilterPopupListBox;

		public GridView()
		{
			EventHandler changed = (s, e) => LayoutChanged();
			foreach (var o in new ViewOptionsBase[] { FOptionsView, FOptionsBehavior, FOptionsSelection, FOptionsCustomization, FOptionsDetail })
				o.Changed += changed;
			FAppearance.Changed += (s, e) => Invalidate();
		}

		public GridView(GridControl ownerGrid) : this()
		{
			GridControl = ownerGrid;
		}

		public GridOptionsView OptionsView { get { return FOptionsView; } }
		public GridOptionsBehavior OptionsBehavior { get { return FOptionsBehavior; } }
		public GridOptionsSelection OptionsSelection { get { return FOptionsSelection; } }
		public GridOptionsCustomization OptionsCustomization { get { return FOptionsCustomization; } }
		public GridOptionsMenu OptionsMenu { get { return FOptionsMenu; } }
		public GridOptionsDetail OptionsDetail { get { return FOptionsDetail; } }
		public GridOptionsNavigation OptionsNavigation { get { return FOptionsNavigation; } }
		public GridOptionsPrint OptionsPrint { get { return FOptionsPrint; } }
		public GridViewAppearances Appearance { get { return FAppearance; } }

		/// <summary>The indent, in pixels, of a detail view under its master row.</summary>
		public int DetailVerticalIndent { get; set; }

		/// <summary>Where the column customization form opens; empty for its default place.</summary>
		public Rectangle CustomizationFormBounds { get; set; }

		/// <summary>Images the view's parts may show (an ImageList or image collection).</summary>
		public object Images { get; set; }

		protected override bool IsMultiSelectMode { get { return FOptionsSelection.MultiSelect; } }

		private int FGroupCount;

		/// <summary>How many of the first SortInfo columns group the rows into group rows.</summary>
		public int GroupCount
		{
			get { return Math.Min(FGroupCount, SortInfo.Count); }
			set { FGroupCount = Math.Max(0, value); RefreshData(); }
		}

		protected override int GroupColumnCount { get { return FGroupCount; } }

		/// <summary>True for a column the rows are grouped by (one of the first GroupCount sorted columns).</summary>
		internal bool IsGroupedColumn(GridColumn column)
		{
			int index = SortInfo.IndexOf(column);
			return index >= 0 && index < GroupCount;
		}

		private DevExpress.XtraEditors.Controls.BorderStyles FBorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;

		/// <summary>The frame of the view's area; NoBorder shows none.</summary>
		public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle
		{
			get { return FBorderStyle; }
			set { FBorderStyle = value; LayoutChanged(); }
		}

		/// <summary>True when cells may be edited (the view is editable and not read-only).</summary>
		public bool Editable { get { return FOptionsBehavior.Editable && !FOptionsBehavior.ReadOnly; } }

		#region hit testing and geometry

		/// <summary>What lies at a point given in the grid control's client coordinates.</summary>
		public GridHitInfo CalcHitInfo(Point pt)
		{
			return GridControl == null ? new GridHitInfo(this, pt) : GridControl.CalcViewHitInfo(this, pt);
		}

		public GridHitInfo CalcHitInfo(int x, int y) { return CalcHitInfo(new Point(x, y)); }

		/// <summary>The current geometry of the view: rows, cells and column headers as shown.</summary>
		public override BaseViewInfo GetViewInfo()
		{
			// This stub builds a new GridViewInfo on each call, unlike DevExpress, which returns
			// the view info object the view keeps for itself.
			return new GridViewInfo(this);
		}

		public int TopRowIndex
		{
			get { return GridControl == null ? 0 : GridControl.GetViewTopRow(this); }
			set { if (GridControl != null) GridControl.SetViewTopRow(this, value); }
		}

		public int LeftCoord
		{
			get { return GridControl == null ? 0 : GridControl.GetViewLeftCoord(this); }
			set { if (GridControl != null) GridControl.SetViewLeftCoord(this, value); }
		}

		public void MakeRowVisible(int rowHandle) { MakeRowVisible(rowHandle, false); }

		public void MakeRowVisible(int rowHandle, bool invalidate)
		{
			// The invalidate argument is ignored in this stub; in DevExpress, true also
			// invalidates the row after it is scrolled into view.
			if (GridControl != null && IsValidRowHandle(rowHandle)) GridControl.MakeViewRowVisible(this, rowHandle);
		}

		public RowVisibleState IsRowVisible(int rowHandle)
		{
			return GridControl == null ? RowVisibleState.Hidden : GridControl.GetViewRowVisibleState(this, rowHandle);
		}

		public void InvalidateColumnHeader(GridColumn column)
		{
			if (GridControl != null) GridControl.InvalidateViewColumnHeader(this, column);
		}

		/// <summary>Makes every visible column as wide as its caption and widest shown value.</summary>
		public void BestFitColumns()
		{
			foreach (var c in VisibleColumns) c.BestFit();
		}

		internal void RaiseTopRowChanged() { TopRowChanged?.Invoke(this, EventArgs.Empty); }
		internal void RaiseLeftCoordChanged() { LeftCoordChanged?.Invoke(this, EventArgs.Empty); }

		#endregion

		#region painting and editors

		/// <summary>The editor a cell is shown with: the column's, or what CustomRowCellEdit gives for this row.</summary>
		public RepositoryItem GetRowCellRepositoryItem(int rowHandle, GridColumn column)
		{
			if (column == null) return null;
			var item = column.ColumnEdit;
			if (CustomRowCellEdit != null)
			{
				var e = new CustomRowCellEditEventArgs(rowHandle, column, item);
				CustomRowCellEdit(this, e);
				item = e.RepositoryItem;
			}
			return item;
		}

		internal RepositoryItem GetRowCellEditorForEditing(int rowHandle, GridColumn column)
		{
			var item = GetRowCellRepositoryItem(rowHandle, column);
			if (CustomRowCellEditForEditing != null)
			{
				var e = new CustomRowCellEditEventArgs(rowHandle, column, item);
				CustomRowCellEditForEditing(this, e);
				item = e.RepositoryItem;
			}
			return item;
		}

		internal bool HasRowStyle { get { return RowStyle != null; } }
		internal void RaiseRowStyle(RowStyleEventArgs e) { RowStyle?.Invoke(this, e); }
		internal void RaiseRowCellStyle(RowCellStyleEventArgs e) { RowCellStyle?.Invoke(this, e); }
		internal void RaiseCustomDrawCell(RowCellCustomDrawEventArgs e) { CustomDrawCell?.Invoke(this, e); }
		internal bool HasCustomDrawColumnHeader { get { return CustomDrawColumnHeader != null; } }
		internal void RaiseCustomDrawColumnHeader(ColumnHeaderCustomDrawEventArgs e) { CustomDrawColumnHeader?.Invoke(this, e); }
		internal void RaiseRowCellClick(RowCellClickEventArgs e) { RowCellClick?.Invoke(this, e); }
		internal void RaiseRowClick(RowClickEventArgs e) { RowClick?.Invoke(this, e); }

		internal void RaiseGridMenuItemClick(GridMenuItemClickEventArgs e) { GridMenuItemClick?.Invoke(this, e); }

		/// <summary>Raises PopupMenuShowing and ShowGridMenu; true when the view's own menu may open.</summary>
		internal bool RaisePopupMenuShowing(GridMenuEventArgs e)
		{
			PopupMenuShowing?.Invoke(this, e);
			if (e.Allow) ShowGridMenu?.Invoke(this, e);
			return e.Allow;
		}

		#endregion

		#region master-detail

		/// <summary>True when this view's rows have details: a handler gives their child lists, or its table has child relations.</summary>
		internal bool CanShowDetails
		{
			get
			{
				// In this stub a detail view never has details of its own, and without a
				// MasterRowGetChildList handler only a DataView whose table has child relations
				// gives details; DevExpress nests detail levels and also finds details in list
				// properties of business objects.
				if (!FOptionsDetail.EnableMasterViewMode || GridControl == null || IsDetailView) return false;
				if (MasterRowGetChildList != null) return true;
				var view = DataSource as DataView;
				return view != null && view.Table != null && view.Table.ChildRelations.Count > 0;
			}
		}

		public bool GetMasterRowExpanded(int rowHandle)
		{
			object row = GetRow(rowHandle);
			return row != null && FDetails.ContainsKey(row);
		}

		public void SetMasterRowExpanded(int rowHandle, bool expanded)
		{
			if (expanded) ExpandMasterRow(rowHandle); else CollapseMasterRow(rowHandle);
		}

		public void ExpandMasterRow(int rowHandle) { ExpandMasterRow(rowHandle, 0); }

		/// <summary>Opens the detail of a master row: a copy of the level template showing the row's child list.</summary>
		public void ExpandMasterRow(int rowHandle, int relationIndex)
		{
			object row = GetRow(rowHandle);
			if (row == null || FDetails.ContainsKey(row) || !CanShowDetails) return;
			if (MasterRowExpanding != null)
			{
				var can = new MasterRowCanExpandEventArgs(rowHandle, relationIndex, true);
				MasterRowExpanding(this, can);
				if (!can.Allow) return;
			}
			var countArgs = new MasterRowGetRelationCountEventArgs(rowHandle, GridControl.LevelTree.Nodes.Count);
			MasterRowGetRelationCount?.Invoke(this, countArgs);
			if (relationIndex < 0 || relationIndex >= Math.Max(1, countArgs.RelationCount)) return;
			string relationName = relationIndex < GridControl.LevelTree.Nodes.Count ? GridControl.LevelTree.Nodes[relationIndex].RelationName : string.Empty;
			var nameArgs = new MasterRowGetRelationNameEventArgs(rowHandle, relationIndex, relationName);
			MasterRowGetRelationName?.Invoke(this, nameArgs);
			IList childList = null;
			var listArgs = new MasterRowGetChildListEventArgs(rowHandle, relationIndex);
			if (MasterRowGetChildList != null)
			{
				MasterRowGetChildList(this, listArgs);
				childList = listArgs.ChildList;
			}
			var rowView = row as DataRowView;
			if (childList == null && rowView != null && !string.IsNullOrEmpty(nameArgs.RelationName)
				&& rowView.Row.Table.ChildRelations.Contains(nameArgs.RelationName))
				childList = rowView.CreateChildView(nameArgs.RelationName);
			if (childList == null) return;
			var node = GridControl.LevelTree.Nodes.FindByRelationName(nameArgs.RelationName)
				?? (relationIndex < GridControl.LevelTree.Nodes.Count ? GridControl.LevelTree.Nodes[relationIndex] : null);
			var template = node == null ? null : node.LevelTemplate as GridView;
			var detail = template != null ? template.CreateDetailClone() : new GridView();
			detail.ParentView = this;
			detail.SourceRow = row;
			detail.SourceRowHandle = rowHandle;
			detail.DetailRelationIndex = relationIndex;
			detail.AttachToGrid(GridControl);
			detail.SetDataSourceCore(childList, string.Empty);
			FDetails[row] = detail;
			GridControl.OnDetailsChanged(this);
			MasterRowExpanded?.Invoke(this, new CustomMasterRowEventArgs(rowHandle, relationIndex));
		}

		public void CollapseMasterRow(int rowHandle) { CollapseMasterRow(rowHandle, 0); }

		public void CollapseMasterRow(int rowHandle, int relationIndex)
		{
			object row = GetRow(rowHandle);
			GridView detail;
			if (row == null || !FDetails.TryGetValue(row, out detail)) return;
			if (MasterRowCollapsing != null)
			{
				var can = new MasterRowCanExpandEventArgs(rowHandle, relationIndex, true);
				MasterRowCollapsing(this, can);
				if (!can.Allow) return;
			}
			FDetails.Remove(row);
			if (GridControl != null) GridControl.OnDetailsChanged(this);
			detail.Dispose();
			MasterRowCollapsed?.Invoke(this, new CustomMasterRowEventArgs(rowHandle, relationIndex));
		}

		public void CollapseAllDetails()
		{
			foreach (var row in FDetails.Keys.ToList())
			{
				int handle = GetRowHandleOfItem(row);
				if (handle >= 0) CollapseMasterRow(handle);
				else FDetails.Remove(row);
			}
		}

		/// <summary>The detail view of an expanded master row; null when the row is not expanded.</summary>
		public BaseView GetDetailView(int rowHandle, int relationIndex)
		{
			object row = GetRow(rowHandle);
			GridView detail;
			return row != null && FDetails.TryGetValue(row, out detail) && detail.DetailRelationIndex == relationIndex ? detail : null;
		}

		public BaseView GetVisibleDetailView(int rowHandle)
		{
			object row = GetRow(rowHandle);
			GridView detail;
			return row != null && FDetails.TryGetValue(row, out detail) ? detail : null;
		}

		/// <summary>The expanded details, in master row order.</summary>
		internal IList<GridView> ExpandedDetails
		{
			get
			{
				return FDetails.Select(p => new { Handle = GetRowHandleOfItem(p.Key), View = p.Value })
					.Where(p => p.Handle >= 0).OrderBy(p => p.Handle).Select(p => p.View).ToList();
			}
		}

		internal int DetailRelationIndex { get; private set; }

		private int GetRowHandleOfItem(object item)
		{
			for (int h = 0; h < RowCount; h++) if (ReferenceEquals(GetRow(h), item)) return h;
			return GridControl.InvalidRowHandle;
		}

		/// <summary>A new view with this view's columns, options, appearances and event handlers, for a detail.</summary>
		internal GridView CreateDetailClone()
		{
			var clone = new GridView();
			clone.BeginUpdate();
			try
			{
				clone.Name = Name;
				clone.Tag = Tag;
				clone.PaintStyleName = PaintStyleName;
				clone.DetailVerticalIndent = DetailVerticalIndent;
				foreach (var c in Columns)
				{
					var copy = new GridColumn();
					copy.AssignFrom(c);
					clone.Columns.Add(copy);
				}
				foreach (var s in SortInfo)
				{
					var col = clone.Columns[Columns.IndexOf(s.Column)];
					clone.SortInfo.Add(new GridColumnSortInfo(col, s.SortOrder));
				}
				CopyOptions(clone);
				CopyEventsTo(clone);
			}
			finally
			{
				clone.EndUpdate();
			}
			return clone;
		}

		private void CopyOptions(GridView clone)
		{
			CopyProperties(FOptionsView, clone.FOptionsView);
			CopyProperties(FOptionsBehavior, clone.FOptionsBehavior);
			CopyProperties(FOptionsSelection, clone.FOptionsSelection);
			CopyProperties(FOptionsCustomization, clone.FOptionsCustomization);
			CopyProperties(FOptionsMenu, clone.FOptionsMenu);
			CopyProperties(FOptionsDetail, clone.FOptionsDetail);
			CopyProperties(FOptionsNavigation, clone.FOptionsNavigation);
			CopyProperties(FOptionsPrint, clone.FOptionsPrint);
			foreach (var p in typeof(GridViewAppearances).GetProperties())
				((DevExpress.Utils.AppearanceObject)p.GetValue(clone.FAppearance)).Assign((DevExpress.Utils.AppearanceObject)p.GetValue(FAppearance));
		}

		private static void CopyProperties(object source, object target)
		{
			foreach (var p in source.GetType().GetProperties().Where(p => p.CanRead && p.CanWrite))
				p.SetValue(target, p.GetValue(source));
		}

		internal override void CopyEventsTo(BaseView target)
		{
			base.CopyEventsTo(target);
			var view = target as GridView;
			if (view == null) return;
			view.CustomDrawCell += CustomDrawCell;
			view.CustomDrawColumnHeader += CustomDrawColumnHeader;
			view.RowStyle += RowStyle;
			view.RowCellStyle += RowCellStyle;
			view.PopupMenuShowing += PopupMenuShowing;
			view.ShowGridMenu += ShowGridMenu;
			view.CustomRowCellEdit += CustomRowCellEdit;
			view.CustomRowCellEditForEditing += CustomRowCellEditForEditing;
			view.RowCellClick += RowCellClick;
			view.RowClick += RowClick;
			view.TopRowChanged += TopRowChanged;
			view.LeftCoordChanged += LeftCoordChanged;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				foreach (var d in FDetails.Values.ToList()) d.Dispose();
				FDetails.Clear();
				if (GridControl != null) GridControl.UnregisterDetail(this);
			}
			base.Dispose(disposing);
		}

		#endregion
	}
}
