// Stands in for DevExpress.XtraGrid.Columns.GridColumn: one column of a grid view, bound to a field of the view's
// data source by FieldName (or unbound, its values given by the view's CustomUnboundColumnData event), with its
// caption, place among the visible columns, width, display format, appearance, options, sort order and filter.
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
	public enum FixedStyle
	{
		None,
		Left,
		Right
	}

	[ToolboxItem(false), DesignTimeVisible(false)]
	public partial class GridColumn : Component
	{
		private ColumnView FView;
		private string FName = string.Empty;
		private string FFieldName = string.Empty;
		private string FCaption = string.Empty;
		private int FPendingVisibleIndex = -1;
		private int FWidth = 75;
		private int FMinWidth = 20;
		private int FMaxWidth;
		private UnboundColumnType FUnboundType = UnboundColumnType.Bound;
		private ColumnSortOrder FPendingSortOrder = ColumnSortOrder.None;
		private ColumnFilterInfo FFilterInfo = ColumnFilterInfo.Empty;
		private ColumnSortMode FSortMode = ColumnSortMode.Default;
		private ColumnFilterMode FFilterMode = ColumnFilterMode.Value;
		private FixedStyle FFixed = FixedStyle.None;
		private RepositoryItem FColumnEdit;
		private readonly FormatInfo FDisplayFormat = new FormatInfo();
		private readonly FormatInfo FGroupFormat = new FormatInfo();
		private readonly AppearanceObject FAppearanceCell = new AppearanceObject();
		private readonly AppearanceObject FAppearanceHeader = new AppearanceObject();
		private readonly OptionsColumn FOptionsColumn = new OptionsColumn();
		private readonly OptionsColumnFilter FOptionsFilter = new OptionsColumnFilter();

		public GridColumn()
		{
			FDisplayFormat.Changed += (s, e) => OnChanged();
			FAppearanceCell.Changed += (s, e) => OnChanged();
			FAppearanceHeader.Changed += (s, e) => OnChanged();
		}

		/// <summary>The view whose Columns hold this column; null until added.</summary>
		[Browsable(false)]
		public ColumnView View { get { return FView; } }

		internal void SetView(ColumnView view)
		{
			FView = view;
		}

		public string Name { get { return FName; } set { FName = value ?? string.Empty; } }

		public string FieldName
		{
			get { return FFieldName; }
			set
			{
				FFieldName = value ?? string.Empty;
				if (FView != null) FView.OnColumnDataChanged(this);
			}
		}

		public string Caption { get { return FCaption; } set { FCaption = value ?? string.Empty; OnChanged(); } }
		public string CustomizationCaption { get; set; } = string.Empty;
		public string ToolTip { get; set; } = string.Empty;
		public object Tag { get; set; }
		public int ImageIndex { get; set; } = -1;
		public Image Image { get; set; }
		public StringAlignment ImageAlignment { get; set; } = StringAlignment.Near;
		public string UnboundExpression { get; set; } = string.Empty;
		public int SummaryIndex { get; set; }

		/// <summary>The text the header shows: the caption, else the field name split at its capitals.</summary>
		public string GetCaption()
		{
			if (!string.IsNullOrEmpty(FCaption)) return FCaption;
			return SplitName(FFieldName.Length > 0 ? FFieldName : FName);
		}

		public string GetTextCaption() { return GetCaption(); }

		private static string SplitName(string name)
		{
			var sb = new System.Text.StringBuilder();
			for (int i = 0; i < name.Length; i++)
			{
				if (i > 0 && char.IsUpper(name[i]) && !char.IsUpper(name[i - 1])) sb.Append(' ');
				sb.Append(name[i] == '_' ? ' ' : name[i]);
			}
			return sb.ToString();
		}

		public bool Visible
		{
			get { return VisibleIndex >= 0; }
			set
			{
				if (value == Visible) return;
				if (FView != null) FView.SetColumnVisibleIndex(this, value ? FView.VisibleColumns.Count : -1);
				else FPendingVisibleIndex = value ? int.MaxValue : -1;
			}
		}

		/// <summary>The place among the view's visible columns; -1 when hidden.</summary>
		public int VisibleIndex
		{
			get { return FView != null ? FView.VisibleColumns.IndexOf(this) : (FPendingVisibleIndex == int.MaxValue ? 0 : FPendingVisibleIndex); }
			set
			{
				if (FView != null) FView.SetColumnVisibleIndex(this, value);
				else FPendingVisibleIndex = value;
			}
		}

		internal int PendingVisibleIndex { get { return FPendingVisibleIndex; } }

		/// <summary>Keeps the place the column has among visible columns, for when it joins another view.</summary>
		internal void SetPendingVisibleIndex(int index) { FPendingVisibleIndex = index; }

		/// <summary>The index in the view's Columns.</summary>
		public int AbsoluteIndex
		{
			get { return FView != null ? FView.Columns.IndexOf(this) : -1; }
			set { if (FView != null) FView.Columns.Move(this, value); }
		}

		public int ColumnHandle { get { return AbsoluteIndex; } }

		public int Width
		{
			get { return FWidth; }
			set
			{
				int w = Math.Max(value, FMinWidth);
				if (FMaxWidth > 0) w = Math.Min(w, FMaxWidth);
				FWidth = w;
				OnChanged();
			}
		}

		public int VisibleWidth { get { return Visible ? FWidth : 0; } }
		public int MinWidth { get { return FMinWidth; } set { FMinWidth = Math.Max(0, value); if (FWidth < FMinWidth) Width = FMinWidth; } }
		public int MaxWidth { get { return FMaxWidth; } set { FMaxWidth = Math.Max(0, value); if (FMaxWidth > 0 && FWidth > FMaxWidth) Width = FMaxWidth; } }
		public FixedStyle Fixed { get { return FFixed; } set { FFixed = value; OnChanged(); } }

		/// <summary>The editor settings the column's cells are shown and edited with; null for a plain text cell.</summary>
		public RepositoryItem ColumnEdit
		{
			get { return FColumnEdit; }
			set { FColumnEdit = value; OnChanged(); }
		}

		/// <summary>The editor the cells use: the column's, else the view's default editor for the value type.</summary>
		public RepositoryItem RealColumnEdit { get { return FColumnEdit; } }

		public FormatInfo DisplayFormat { get { return FDisplayFormat; } }
		public FormatInfo GroupFormat { get { return FGroupFormat; } }
		public AppearanceObject AppearanceCell { get { return FAppearanceCell; } }
		public AppearanceObject AppearanceHeader { get { return FAppearanceHeader; } }
		public OptionsColumn OptionsColumn { get { return FOptionsColumn; } }
		public OptionsColumnFilter OptionsFilter { get { return FOptionsFilter; } }

		public UnboundColumnType UnboundType
		{
			get { return FUnboundType; }
			set { FUnboundType = value; if (FView != null) FView.OnColumnDataChanged(this); }
		}

		/// <summary>True when the column takes its values from CustomUnboundColumnData rather than the data source.</summary>
		public bool IsUnbound { get { return FUnboundType != UnboundColumnType.Bound; } }

		/// <summary>The type of the column's values: the unbound type, else the bound field's type.</summary>
		public Type ColumnType
		{
			get
			{
				if (IsUnbound) return UnboundColumnTypeHelper.ToType(FUnboundType);
				var prop = FView == null ? null : FView.GetFieldDescriptor(FFieldName);
				return prop != null ? prop.PropertyType : typeof(object);
			}
		}

		public ColumnSortMode SortMode { get { return FSortMode; } set { FSortMode = value; if (FView != null) FView.OnSortChanged(); } }
		public ColumnFilterMode FilterMode { get { return FFilterMode; } set { if (FFilterMode == value) return; FFilterMode = value; if (FView != null && !FFilterInfo.IsEmpty) FView.OnFilterChanged(); } }

		public ColumnSortOrder SortOrder
		{
			get
			{
				if (FView == null) return FPendingSortOrder;
				var info = FView.SortInfo[this];
				return info == null ? ColumnSortOrder.None : info.SortOrder;
			}
			set
			{
				if (FView == null) { FPendingSortOrder = value; return; }
				FView.SortInfo.SetColumnSort(this, value);
			}
		}

		internal ColumnSortOrder PendingSortOrder { get { return FPendingSortOrder; } }

		/// <summary>The place of the column among the sorted columns; -1 when it does not sort.</summary>
		public int SortIndex
		{
			get { return FView == null ? -1 : FView.SortInfo.IndexOf(this); }
			set
			{
				if (FView == null) return;
				FView.SortInfo.MoveColumn(this, value);
			}
		}

		public ColumnFilterInfo FilterInfo
		{
			get { return FFilterInfo; }
			set
			{
				FFilterInfo = value ?? ColumnFilterInfo.Empty;
				if (FView != null) FView.OnFilterChanged();
			}
		}

		/// <summary>True when the grid may not edit the column's cells (the column or its view forbids it).</summary>
		internal bool ReadOnlyInGrid
		{
			get
			{
				var grid = FView as DevExpress.XtraGrid.Views.Grid.GridView;
				return !FOptionsColumn.AllowEdit || FOptionsColumn.ReadOnly || (grid != null && !grid.Editable)
					|| (FColumnEdit != null && FColumnEdit.ReadOnly);
			}
		}

		/// <summary>True when the grid may open an editor in the column's cells (AllowEdit and an editable view); in a read-only column it changes nothing.</summary>
		internal bool EditorAllowedInGrid
		{
			get
			{
				var grid = FView as DevExpress.XtraGrid.Views.Grid.GridView;
				return FOptionsColumn.AllowEdit && (grid == null || grid.OptionsBehavior.Editable);
			}
		}

		/// <summary>True when the user may sort by the column: its AllowSort, or by default its view's OptionsCustomization.AllowSort.</summary>
		internal bool CanSort
		{
			get
			{
				if (FOptionsColumn.AllowSort != DefaultBoolean.Default) return FOptionsColumn.AllowSort == DefaultBoolean.True;
				var grid = FView as DevExpress.XtraGrid.Views.Grid.GridView;
				return grid == null || grid.OptionsCustomization.AllowSort;
			}
		}

		internal void FilterInfoSilently(ColumnFilterInfo info)
		{
			FFilterInfo = info ?? ColumnFilterInfo.Empty;
		}

		public void ClearFilter()
		{
			FilterInfo = ColumnFilterInfo.Empty;
		}

		/// <summary>Makes the column as wide as its caption and widest shown value.</summary>
		public void BestFit()
		{
			if (FView != null) FView.BestFitColumn(this);
		}

		internal void SetWidthNoLimits(int width)
		{
			FWidth = width;
		}

		protected void OnChanged()
		{
			if (FView != null) FView.OnColumnLayoutChanged(this);
		}

		/// <summary>Copies the settings of another column (not its view); the copy takes the other's place among visible columns when added.</summary>
		public virtual void AssignFrom(GridColumn source)
		{
			if (source == null) return;
			FName = source.FName;
			FFieldName = source.FFieldName;
			FCaption = source.FCaption;
			CustomizationCaption = source.CustomizationCaption;
			ToolTip = source.ToolTip;
			Tag = source.Tag;
			ImageIndex = source.ImageIndex;
			Image = source.Image;
			ImageAlignment = source.ImageAlignment;
			UnboundExpression = source.UnboundExpression;
			FPendingVisibleIndex = source.VisibleIndex;
			FWidth = source.FWidth;
			FMinWidth = source.FMinWidth;
			FMaxWidth = source.FMaxWidth;
			FFixed = source.FFixed;
			FColumnEdit = source.FColumnEdit;
			FUnboundType = source.FUnboundType;
			FSortMode = source.FSortMode;
			FFilterMode = source.FFilterMode;
			FDisplayFormat.Assign(source.FDisplayFormat);
			FGroupFormat.Assign(source.FGroupFormat);
			FAppearanceCell.Assign(source.FAppearanceCell);
			FAppearanceHeader.Assign(source.FAppearanceHeader);
			FOptionsColumn.Assign(source.FOptionsColumn);
			FOptionsFilter.AllowFilter = source.FOptionsFilter.AllowFilter;
			FOptionsFilter.AllowAutoFilter = source.FOptionsFilter.AllowAutoFilter;
		}

		public override string ToString() { return GetCaption(); }
	}
}
