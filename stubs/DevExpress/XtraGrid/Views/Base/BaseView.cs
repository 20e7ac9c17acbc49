// Stands in for DevExpress.XtraGrid.Views.Base.BaseView: a view of a GridControl's data. It knows its grid, its
// name and paint style, keeps an update lock, raises the mouse and keyboard events of the grid area it shows,
// and answers whether it is the grid's focused view.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Base
{
	[ToolboxItem(false), DesignTimeVisible(false)]
	public abstract partial class BaseView : Component, ISupportInitialize
	{
		private GridControl FGridControl;
		private int FUpdateCount;
		private int FInitCount;
		private bool FLayoutPending;
		private string FName = string.Empty;

		public event MouseEventHandler MouseDown;
		public event MouseEventHandler MouseUp;
		public event MouseEventHandler MouseMove;
		public event MouseEventHandler MouseWheel;
		public event EventHandler MouseEnter;
		public event EventHandler MouseLeave;
		public event EventHandler Click;
		public event EventHandler DoubleClick;
		public event KeyEventHandler KeyDown;
		public event KeyEventHandler KeyUp;
		public event KeyPressEventHandler KeyPress;
		public event EventHandler GotFocus;
		public event EventHandler LostFocus;
		public event EventHandler DataSourceChanged;
		public event EventHandler Layout;

		public string Name { get { return FName; } set { FName = value ?? string.Empty; } }
		public object Tag { get; set; }
		public string PaintStyleName { get; set; } = "Default";
		public Rectangle ViewRect { get { return FGridControl == null ? Rectangle.Empty : FGridControl.ClientRectangle; } }

		/// <summary>The grid that shows this view; set by the designer or by GridControl.MainView.</summary>
		public GridControl GridControl
		{
			get { return FGridControl; }
			set
			{
				if (FGridControl == value) return;
				FGridControl = value;
				if (value != null) value.RegisterView(this);
				OnGridControlChanged();
			}
		}

		/// <summary>Joins a detail view to the grid of its master without making it one of the grid's views.</summary>
		internal void AttachToGrid(GridControl grid)
		{
			FGridControl = grid;
		}

		/// <summary>Adds this view's event handlers to another view (a detail cloned from this template).</summary>
		internal virtual void CopyEventsTo(BaseView target)
		{
			target.MouseDown += MouseDown;
			target.MouseUp += MouseUp;
			target.MouseMove += MouseMove;
			target.MouseWheel += MouseWheel;
			target.MouseEnter += MouseEnter;
			target.MouseLeave += MouseLeave;
			target.Click += Click;
			target.DoubleClick += DoubleClick;
			target.KeyDown += KeyDown;
			target.KeyUp += KeyUp;
			target.KeyPress += KeyPress;
			target.GotFocus += GotFocus;
			target.LostFocus += LostFocus;
		}

		protected virtual void OnGridControlChanged() { LayoutChanged(); }

		/// <summary>The view this detail view is the child of; null for a main view.</summary>
		public BaseView ParentView { get; internal set; }

		public bool IsDetailView { get { return ParentView != null; } }

		/// <summary>The row of the parent view a detail view shows the children of.</summary>
		public object SourceRow { get; internal set; }
		public int SourceRowHandle { get; internal set; } = int.MinValue;

		/// <summary>True when the grid has the input focus and this view is its focused view.</summary>
		public bool IsFocusedView
		{
			get { return FGridControl != null && FGridControl.FocusedView == this && FGridControl.ContainsFocus; }
		}

		public bool IsLoading { get { return FInitCount > 0; } }
		public bool IsLockUpdate { get { return FUpdateCount > 0 || FInitCount > 0; } }

		public virtual void BeginInit() { FInitCount++; }

		public virtual void EndInit()
		{
			if (FInitCount > 0 && --FInitCount == 0) OnEndInit();
		}

		protected virtual void OnEndInit() { LayoutChanged(); }

		public virtual void BeginUpdate() { FUpdateCount++; }

		public virtual void EndUpdate()
		{
			if (FUpdateCount > 0 && --FUpdateCount == 0 && FLayoutPending) LayoutChanged();
		}

		/// <summary>Re-shows the view (columns and rows) unless an update is under way.</summary>
		public virtual void LayoutChanged()
		{
			if (IsLockUpdate) { FLayoutPending = true; return; }
			FLayoutPending = false;
			if (FGridControl != null && FGridControl.MainView == this) FGridControl.ShowView();
			Layout?.Invoke(this, EventArgs.Empty);
		}

		public virtual void Invalidate()
		{
			if (FGridControl != null) FGridControl.InvalidateView();
		}

		public void Focus()
		{
			if (FGridControl != null) FGridControl.Focus();
		}

		public virtual void RefreshData() { LayoutChanged(); }

		/// <summary>The number of rows the view shows.</summary>
		public abstract int RowCount { get; }

		/// <summary>The in-place editor open in the view; null when none is open.</summary>
		public abstract DevExpress.XtraEditors.BaseEdit ActiveEditor { get; }
		public abstract void ShowEditor();
		public abstract bool PostEditor();
		public abstract void CloseEditor();
		public abstract void HideEditor();

		/// <summary>The current geometry of the view as shown.</summary>
		public abstract DevExpress.XtraGrid.Views.Base.ViewInfo.BaseViewInfo GetViewInfo();

		internal void RaiseDataSourceChanged() { DataSourceChanged?.Invoke(this, EventArgs.Empty); }

		protected internal virtual void RaiseMouseDown(MouseEventArgs e) { MouseDown?.Invoke(this, e); }
		protected internal virtual void RaiseMouseUp(MouseEventArgs e) { MouseUp?.Invoke(this, e); }
		protected internal virtual void RaiseMouseMove(MouseEventArgs e) { MouseMove?.Invoke(this, e); }
		protected internal virtual void RaiseMouseWheel(MouseEventArgs e) { MouseWheel?.Invoke(this, e); }
		protected internal virtual void RaiseMouseEnter(EventArgs e) { MouseEnter?.Invoke(this, e); }
		protected internal virtual void RaiseMouseLeave(EventArgs e) { MouseLeave?.Invoke(this, e); }
		protected internal virtual void RaiseClick(EventArgs e) { Click?.Invoke(this, e); }
		protected internal virtual void RaiseDoubleClick(EventArgs e) { DoubleClick?.Invoke(this, e); }
		protected internal virtual void RaiseKeyDown(KeyEventArgs e) { KeyDown?.Invoke(this, e); }
		protected internal virtual void RaiseKeyUp(KeyEventArgs e) { KeyUp?.Invoke(this, e); }
		protected internal virtual void RaiseKeyPress(KeyPressEventArgs e) { KeyPress?.Invoke(this, e); }
		protected internal virtual void RaiseGotFocus(EventArgs e) { GotFocus?.Invoke(this, e); }
		protected internal virtual void RaiseLostFocus(EventArgs e) { LostFocus?.Invoke(this, e); }

		public override string ToString() { return FName; }
	}
}
