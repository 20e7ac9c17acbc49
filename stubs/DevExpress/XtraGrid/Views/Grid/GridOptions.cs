// Stands in for the option sets of DevExpress.XtraGrid.Views.Grid.GridView (GridOptionsView, GridOptionsBehavior,
// GridOptionsSelection, GridOptionsCustomization, GridOptionsMenu, GridOptionsDetail, GridOptionsNavigation,
// GridOptionsPrint): what the grid shows and allows. Changing an option the grid shows re-shows the view.
using System;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
	/// <summary>The base of a view's option sets: raises Changed so the view re-shows itself.</summary>
	public abstract partial class ViewOptionsBase
	{
		public event EventHandler Changed;

		/// <summary>
		/// Only a real change raises Changed, and it does so at once for every setter, with
		/// EventArgs.Empty naming no option. In DevExpress the options raise Changed with the
		/// option's name and its old and new values, and BeginUpdate and EndUpdate can group
		/// several changes into one notification.
		/// </summary>
		protected void Set<T>(ref T field, T value)
		{
			if (Equals(field, value)) return;
			field = value;
			Changed?.Invoke(this, EventArgs.Empty);
		}
	}

	public partial class GridOptionsView : ViewOptionsBase
	{
		private bool FColumnAutoWidth = true, FShowIndicator = true, FShowGroupPanel = true, FShowColumns = true;
		private bool FShowHorzLines = true, FShowVertLines = true, FRowAutoHeight, FShowDetailButtons = true;
		private bool FEnableAppearanceEvenRow, FEnableAppearanceOddRow, FShowGroupedColumns, FAllowHtmlDrawGroups = true;
		private bool FAllowCellMerge;
		private GridAnimationType FAnimationType = GridAnimationType.Default;
		private ShowButtonModeEnum FShowButtonMode = ShowButtonModeEnum.Default;

		/// <summary>Columns share the grid's width (no horizontal scrolling).</summary>
		public bool ColumnAutoWidth { get { return FColumnAutoWidth; } set { Set(ref FColumnAutoWidth, value); } }
		public bool AutoWidth { get { return ColumnAutoWidth; } set { ColumnAutoWidth = value; } }
		public bool ShowIndicator { get { return FShowIndicator; } set { Set(ref FShowIndicator, value); } }
		public bool ShowGroupPanel { get { return FShowGroupPanel; } set { Set(ref FShowGroupPanel, value); } }
		public bool ShowColumns { get { return FShowColumns; } set { Set(ref FShowColumns, value); } }
		public bool ShowHorzLines { get { return FShowHorzLines; } set { Set(ref FShowHorzLines, value); } }
		public bool ShowVertLines { get { return FShowVertLines; } set { Set(ref FShowVertLines, value); } }
		public bool RowAutoHeight { get { return FRowAutoHeight; } set { Set(ref FRowAutoHeight, value); } }
		public bool ShowDetailButtons { get { return FShowDetailButtons; } set { Set(ref FShowDetailButtons, value); } }
		public bool EnableAppearanceEvenRow { get { return FEnableAppearanceEvenRow; } set { Set(ref FEnableAppearanceEvenRow, value); } }
		public bool EnableAppearanceOddRow { get { return FEnableAppearanceOddRow; } set { Set(ref FEnableAppearanceOddRow, value); } }
		public bool ShowGroupedColumns { get { return FShowGroupedColumns; } set { Set(ref FShowGroupedColumns, value); } }
		public bool AllowHtmlDrawGroups { get { return FAllowHtmlDrawGroups; } set { Set(ref FAllowHtmlDrawGroups, value); } }
		public bool AllowCellMerge { get { return FAllowCellMerge; } set { Set(ref FAllowCellMerge, value); } }
		public GridAnimationType AnimationType { get { return FAnimationType; } set { Set(ref FAnimationType, value); } }
		public ShowButtonModeEnum ShowButtonMode { get { return FShowButtonMode; } set { Set(ref FShowButtonMode, value); } }
	}

	public partial class GridOptionsBehavior : ViewOptionsBase
	{
		private bool FEditable = true, FReadOnly, FFocusLeaveOnTab, FCloseEditorOnLostFocus = true, FAllowPartialRedrawOnScrolling = true;

		/// <summary>False makes every cell read-only.</summary>
		public bool Editable { get { return FEditable; } set { Set(ref FEditable, value); } }
		public bool ReadOnly { get { return FReadOnly; } set { Set(ref FReadOnly, value); } }
		public bool FocusLeaveOnTab { get { return FFocusLeaveOnTab; } set { Set(ref FFocusLeaveOnTab, value); } }
		public bool CloseEditorOnLostFocus { get { return FCloseEditorOnLostFocus; } set { Set(ref FCloseEditorOnLostFocus, value); } }
		public bool AllowPartialRedrawOnScrolling { get { return FAllowPartialRedrawOnScrolling; } set { Set(ref FAllowPartialRedrawOnScrolling, value); } }
	}

	public partial class GridOptionsSelection : ViewOptionsBase
	{
		private bool FMultiSelect, FEnableAppearanceFocusedCell = true, FEnableAppearanceFocusedRow = true;
		private bool FEnableAppearanceHideSelection = true, FUseIndicatorForSelection = true;

		public bool MultiSelect { get { return FMultiSelect; } set { Set(ref FMultiSelect, value); } }
		public bool EnableAppearanceFocusedCell { get { return FEnableAppearanceFocusedCell; } set { Set(ref FEnableAppearanceFocusedCell, value); } }
		public bool EnableAppearanceFocusedRow { get { return FEnableAppearanceFocusedRow; } set { Set(ref FEnableAppearanceFocusedRow, value); } }
		public bool EnableAppearanceHideSelection { get { return FEnableAppearanceHideSelection; } set { Set(ref FEnableAppearanceHideSelection, value); } }
		public bool UseIndicatorForSelection { get { return FUseIndicatorForSelection; } set { Set(ref FUseIndicatorForSelection, value); } }
	}

	public partial class GridOptionsCustomization : ViewOptionsBase
	{
		private bool FAllowGroup = true, FAllowSort = true, FAllowFilter = true, FAllowColumnMoving = true, FAllowColumnResizing = true;

		public bool AllowGroup { get { return FAllowGroup; } set { Set(ref FAllowGroup, value); } }
		public bool AllowSort { get { return FAllowSort; } set { Set(ref FAllowSort, value); } }
		public bool AllowFilter { get { return FAllowFilter; } set { Set(ref FAllowFilter, value); } }
		public bool AllowColumnMoving { get { return FAllowColumnMoving; } set { Set(ref FAllowColumnMoving, value); } }
		public bool AllowColumnResizing { get { return FAllowColumnResizing; } set { Set(ref FAllowColumnResizing, value); } }
	}

	public partial class GridOptionsMenu : ViewOptionsBase
	{
		private bool FEnableColumnMenu = true, FShowAutoFilterRowItem = true;

		public bool EnableColumnMenu { get { return FEnableColumnMenu; } set { Set(ref FEnableColumnMenu, value); } }
		public bool ShowAutoFilterRowItem { get { return FShowAutoFilterRowItem; } set { Set(ref FShowAutoFilterRowItem, value); } }
	}

	public partial class GridOptionsDetail : ViewOptionsBase
	{
		private bool FShowDetailTabs = true, FEnableMasterViewMode = true;

		public bool ShowDetailTabs { get { return FShowDetailTabs; } set { Set(ref FShowDetailTabs, value); } }
		public bool EnableMasterViewMode { get { return FEnableMasterViewMode; } set { Set(ref FEnableMasterViewMode, value); } }
	}

	public partial class GridOptionsNavigation : ViewOptionsBase
	{
		private bool FUseTabKey = true;

		public bool UseTabKey { get { return FUseTabKey; } set { Set(ref FUseTabKey, value); } }
	}

	public partial class GridOptionsPrint : ViewOptionsBase
	{
		private bool FPrintHeader = true, FPrintDetails, FExpandAllGroups = true, FExpandAllDetails, FAutoWidth = true;

		public bool PrintHeader { get { return FPrintHeader; } set { Set(ref FPrintHeader, value); } }
		public bool PrintDetails { get { return FPrintDetails; } set { Set(ref FPrintDetails, value); } }
		public bool ExpandAllGroups { get { return FExpandAllGroups; } set { Set(ref FExpandAllGroups, value); } }
		public bool ExpandAllDetails { get { return FExpandAllDetails; } set { Set(ref FExpandAllDetails, value); } }
		public bool AutoWidth { get { return FAutoWidth; } set { Set(ref FAutoWidth, value); } }
	}
}
