// Stands in for DevExpress.XtraGrid.GridControl: the control that shows a view (its MainView, a GridView) of a data
// source (DataSource with DataMember). It shows the main view in a DataGridView and the expanded details of the
// main view's master rows in a pane beneath, and answers its views' questions about what is shown where.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
	public partial class GridControl : UserControl, ISupportInitialize
	{
		public const int InvalidRowHandle = int.MinValue;
		public const int NewItemRowHandle = int.MinValue + 1;
		public const int AutoFilterRowHandle = int.MinValue + 2;

		private readonly ViewRepositoryCollection FViewCollection;
		private readonly GridLevelNode FLevelTree = new GridLevelNode();
		private readonly UserLookAndFeel FLookAndFeel;
		private readonly Dictionary<BaseView, ViewPresenter> FPresenters = new Dictionary<BaseView, ViewPresenter>();
		private readonly Panel FDetailPane;
		private readonly Splitter FDetailSplitter;
		private BaseView FMainView;
		private BaseView FFocusedView;
		private object FDataSource;
		private string FDataMember = string.Empty;
		private int FInitCount;
		private int FUpdateCount;

		public event ViewFocusEventHandler FocusedViewChanged;
		public event EventHandler DataSourceChanged;

		public GridControl()
		{
			FViewCollection = new ViewRepositoryCollection(this);
			FLookAndFeel = new UserLookAndFeel(this);
			FDetailPane = new Panel { Dock = DockStyle.Bottom, Height = 160, AutoScroll = true, Visible = false };
			FDetailSplitter = new Splitter { Dock = DockStyle.Bottom, Visible = false };
			Controls.Add(FDetailSplitter);
			Controls.Add(FDetailPane);
			Size = new Size(400, 200);
		}

		public UserLookAndFeel LookAndFeel { get { return FLookAndFeel; } }
		private ToolTipController FToolTipController;

		/// <summary>The controller that shows the grid's tool tips; it follows the mouse over the grid.</summary>
		public ToolTipController ToolTipController
		{
			get { return FToolTipController; }
			set
			{
				if (FToolTipController == value) return;
				if (FToolTipController != null) FToolTipController.RemoveClientControl(this);
				FToolTipController = value;
				if (value != null) value.AddClientControl(this);
			}
		}

		/// <summary>Raises the grid's own mouse and key events for what happens on a view's area.</summary>
		internal void ForwardMouseDown(MouseEventArgs e) { OnMouseDown(e); }
		internal void ForwardMouseUp(MouseEventArgs e) { OnMouseUp(e); }
		internal void ForwardMouseMove(MouseEventArgs e) { OnMouseMove(e); }
		internal void ForwardMouseClick(MouseEventArgs e) { OnMouseClick(e); }
		internal void ForwardMouseDoubleClick(MouseEventArgs e) { OnMouseDoubleClick(e); }
		internal void ForwardMouseLeave(EventArgs e) { OnMouseLeave(e); }
		internal void ForwardMouseEnter(EventArgs e) { OnMouseEnter(e); }
		internal void ForwardClick(EventArgs e) { OnClick(e); }
		internal void ForwardDoubleClick(EventArgs e) { OnDoubleClick(e); }
		internal void ForwardKeyDown(KeyEventArgs e) { OnKeyDown(e); }
		internal void ForwardKeyUp(KeyEventArgs e) { OnKeyUp(e); }
		internal void ForwardKeyPress(KeyPressEventArgs e) { OnKeyPress(e); }
		public bool UseEmbeddedNavigator { get; set; }
		public bool ShowOnlyPredefinedDetails { get; set; }

		/// <summary>The views the grid owns.</summary>
		public ViewRepositoryCollection ViewCollection { get { return FViewCollection; } }
		public IList<BaseView> Views { get { return FViewCollection.ToList(); } }

		/// <summary>The root of the level tree; its Nodes name the detail templates.</summary>
		public GridLevelNode LevelTree { get { return FLevelTree; } }

		/// <summary>The view the grid shows; a grid gets a GridView of its own when none is given.</summary>
		public BaseView MainView
		{
			get
			{
				if (FMainView == null && !IsInitializing) MainView = new GridView();
				return FMainView;
			}
			set
			{
				if (FMainView == value) return;
				if (FMainView != null) RemovePresenter(FMainView);
				FMainView = value;
				if (value != null)
				{
					if (value.GridControl != this) value.GridControl = this;
					FViewCollection.Add(value);
					FLevelTree.LevelTemplate = value;
					var columnView = value as ColumnView;
					if (columnView != null && FDataSource != null) columnView.SetDataSourceCore(FDataSource, FDataMember);
				}
				FFocusedView = value;
				ShowView();
			}
		}

		public BaseView DefaultView { get { return MainView; } }

		/// <summary>The view (main or detail) that has the focus.</summary>
		public BaseView FocusedView
		{
			get { return FFocusedView ?? FMainView; }
			set
			{
				if (FFocusedView == value) return;
				var prev = FFocusedView;
				FFocusedView = value;
				FocusedViewChanged?.Invoke(this, new ViewFocusEventArgs(prev, value));
			}
		}

		[DefaultValue(null), AttributeProvider(typeof(IListSource))]
		public object DataSource
		{
			get { return FDataSource; }
			set
			{
				if (ReferenceEquals(FDataSource, value)) return;
				FDataSource = value;
				BindMainView();
				DataSourceChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public string DataMember
		{
			get { return FDataMember; }
			set
			{
				value = value ?? string.Empty;
				if (FDataMember == value) return;
				FDataMember = value;
				BindMainView();
			}
		}

		private void BindMainView()
		{
			if (IsInitializing) return;
			// A source still initializing (a DataSet gets its tables at its own EndInit) is bound once it is done.
			var init = FDataSource as ISupportInitializeNotification;
			if (init != null && !init.IsInitialized)
			{
				init.Initialized -= OnDataSourceInitialized;
				init.Initialized += OnDataSourceInitialized;
				return;
			}
			var view = MainView as ColumnView;
			if (view != null) view.SetDataSourceCore(FDataSource, FDataMember);
		}

		private void OnDataSourceInitialized(object sender, EventArgs e)
		{
			((ISupportInitializeNotification)sender).Initialized -= OnDataSourceInitialized;
			if (ReferenceEquals(sender, FDataSource)) BindMainView();
		}

		/// <summary>Re-reads the data source into the main view.</summary>
		public void RefreshDataSource()
		{
			var view = MainView as ColumnView;
			if (view != null) view.RefreshData();
		}

		/// <summary>Makes the grid create its main view and bind its data now rather than when first shown.</summary>
		public void ForceInitialize()
		{
			var view = MainView as ColumnView;
			if (view != null && view.DataSource == null && FDataSource != null) view.SetDataSourceCore(FDataSource, FDataMember);
			ShowView();
		}

		public bool IsInitializing { get { return FInitCount > 0; } }

		public void BeginInit() { FInitCount++; }

		public void EndInit()
		{
			if (FInitCount > 0 && --FInitCount == 0)
			{
				BindMainView();
				ShowView();
			}
		}

		public void BeginUpdate() { FUpdateCount++; }

		public void EndUpdate()
		{
			if (FUpdateCount > 0 && --FUpdateCount == 0) ShowView();
		}

		internal void RegisterView(BaseView view)
		{
			FViewCollection.Add(view);
		}

		internal void UnregisterDetail(GridView view)
		{
			RemovePresenter(view);
		}

		#region showing views

		private ViewPresenter GetPresenter(BaseView view)
		{
			ViewPresenter presenter;
			return view != null && FPresenters.TryGetValue(view, out presenter) ? presenter : null;
		}

		private ViewPresenter EnsurePresenter(ColumnView view, Control parent, DockStyle dock)
		{
			var presenter = GetPresenter(view);
			if (presenter == null)
			{
				presenter = new ViewPresenter(this, view);
				FPresenters[view] = presenter;
				presenter.Grid.Dock = dock;
				parent.Controls.Add(presenter.Grid);
				if (parent == this) presenter.Grid.BringToFront();
			}
			return presenter;
		}

		private void RemovePresenter(BaseView view)
		{
			var presenter = GetPresenter(view);
			if (presenter == null) return;
			FPresenters.Remove(view);
			presenter.Dispose();
		}

		/// <summary>Shows the main view (columns, rows, focus) anew, and the details of its expanded rows.</summary>
		internal void ShowView()
		{
			if (IsInitializing || FUpdateCount > 0 || IsDisposed) return;
			var view = FMainView as ColumnView;
			if (view == null) return;
			// This stub shows the main view through a child control that the presenter docks to
			// fill the GridControl, whereas DevExpress paints its views itself without child grid
			// controls.
			var presenter = EnsurePresenter(view, this, DockStyle.Fill);
			presenter.Rebuild();
			ShowDetails(view as GridView);
		}

		internal void OnDetailsChanged(GridView master)
		{
			if (master == FMainView) ShowDetails(master);
		}

		/// <summary>
		/// In this stub, expanded details are stacked as separate grids in a pane docked below the
		/// main view and shown only when at least one detail is expanded, unlike DevExpress, which
		/// draws each detail view inside the main view, directly beneath its master row.
		/// </summary>
		private void ShowDetails(GridView master)
		{
			var details = master == null ? new List<GridView>() : master.ExpandedDetails;
			foreach (var stale in FPresenters.Keys.Where(v => v != FMainView && !details.Contains(v)).ToList()) RemovePresenter(stale);
			for (int i = 0; i < details.Count; i++)
			{
				var presenter = EnsurePresenter(details[i], FDetailPane, DockStyle.Top);
				presenter.Grid.Height = presenter.PreferredHeight(200);
				presenter.Grid.BringToFront();
				presenter.Rebuild();
			}
			FDetailPane.Visible = FDetailSplitter.Visible = details.Count > 0;
		}

		internal void InvalidateView()
		{
			foreach (var p in FPresenters.Values) p.Grid.Invalidate();
		}

		internal void OnViewFocusMoved(ColumnView view) { GetPresenter(view)?.SyncFocus(); }
		internal void OnViewSelectionChanged(ColumnView view) { GetPresenter(view)?.SyncSelection(); }
		internal void InvalidateViewRow(ColumnView view, int rowHandle) { GetPresenter(view)?.InvalidateRow(rowHandle); }
		internal void InvalidateViewCell(ColumnView view, int rowHandle, GridColumn column) { GetPresenter(view)?.InvalidateCell(rowHandle, column); }
		internal void InvalidateViewColumnHeader(ColumnView view, GridColumn column) { GetPresenter(view)?.InvalidateHeader(column); }
		internal DevExpress.XtraEditors.BaseEdit GetViewActiveEditor(ColumnView view) { var p = GetPresenter(view); return p == null ? null : p.ActiveEditor; }
		internal bool BeginViewEdit(ColumnView view) { var p = GetPresenter(view); return p != null && p.BeginEdit(); }
		internal bool PostViewEdit(ColumnView view) { var p = GetPresenter(view); return p == null || p.PostEdit(); }
		internal bool EndViewEdit(ColumnView view) { var p = GetPresenter(view); return p != null && p.EndEdit(); }
		internal bool CancelViewEdit(ColumnView view) { var p = GetPresenter(view); return p != null && p.CancelEdit(); }
		internal void BestFitColumn(ColumnView view, GridColumn column) { GetPresenter(view)?.BestFit(column); }
		internal int GetViewTopRow(ColumnView view) { var p = GetPresenter(view); return p == null ? 0 : p.TopRow; }
		internal void SetViewTopRow(ColumnView view, int row) { var p = GetPresenter(view); if (p != null) p.TopRow = row; }
		internal int GetViewLeftCoord(ColumnView view) { var p = GetPresenter(view); return p == null ? 0 : p.LeftCoord; }
		internal void SetViewLeftCoord(ColumnView view, int x) { var p = GetPresenter(view); if (p != null) p.LeftCoord = x; }
		internal void MakeViewRowVisible(ColumnView view, int rowHandle) { GetPresenter(view)?.MakeRowVisible(rowHandle); }

		internal RowVisibleState GetViewRowVisibleState(ColumnView view, int rowHandle)
		{
			var p = GetPresenter(view);
			return p == null ? RowVisibleState.Hidden : p.GetRowVisibleState(rowHandle);
		}

		internal GridHitInfo CalcViewHitInfo(GridView view, Point pt)
		{
			var p = GetPresenter(view);
			return p == null ? new GridHitInfo(view, pt) : p.CalcHitInfo(pt);
		}

		internal Rectangle GetViewColumnHeaderBounds(ColumnView view, GridColumn column)
		{
			var p = GetPresenter(view);
			return p == null ? Rectangle.Empty : p.GetHeaderBounds(column);
		}

		internal Rectangle GetViewCellBounds(ColumnView view, int rowHandle, GridColumn column)
		{
			var p = GetPresenter(view);
			return p == null ? Rectangle.Empty : p.GetCellBounds(rowHandle, column);
		}

		internal Rectangle GetViewRowBounds(ColumnView view, int rowHandle)
		{
			var p = GetPresenter(view);
			return p == null ? Rectangle.Empty : p.GetRowBounds(rowHandle);
		}

		internal GridViewRects GetViewRects(ColumnView view)
		{
			var p = GetPresenter(view);
			return p == null ? new GridViewRects() : p.GetViewRects();
		}

		internal int GetViewRowHeight(ColumnView view)
		{
			var p = GetPresenter(view);
			return p == null ? 0 : p.Grid.RowTemplate.Height;
		}

		/// <summary>Turns a point of a view's own grid into the grid control's client coordinates.</summary>
		internal Point ToControlPoint(Control source, Point pt)
		{
			return source == null || source == this ? pt : PointToClient(source.PointToScreen(pt));
		}

		#endregion

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			ShowView();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				foreach (var v in FPresenters.Keys.ToList()) RemovePresenter(v);
			}
			base.Dispose(disposing);
		}
	}
}
