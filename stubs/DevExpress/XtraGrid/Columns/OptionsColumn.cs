// Stands in for DevExpress.XtraGrid.Columns.OptionsColumn and OptionsColumnFilter: what a user may do with a
// grid column (edit, sort, size, move, hide, focus it) and how it filters.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Columns
{
	public partial class OptionsColumn
	{
		public bool AllowEdit { get; set; } = true;
		public bool ReadOnly { get; set; }
		public bool AllowFocus { get; set; } = true;
		/// <summary>Whether clicking the header sorts; Default follows the view's OptionsCustomization.AllowSort.</summary>
		public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
		public bool AllowSize { get; set; } = true;
		public bool AllowMove { get; set; } = true;
		public DefaultBoolean AllowGroup { get; set; } = DefaultBoolean.Default;
		public bool AllowShowHide { get; set; } = true;
		public bool ShowInCustomizationForm { get; set; } = true;
		public bool ShowCaption { get; set; } = true;
		public bool FixedWidth { get; set; }
		public DefaultBoolean Printable { get; set; } = DefaultBoolean.Default;
		public bool TabStop { get; set; } = true;
		public bool ShowInExpressionEditor { get; set; } = true;
		public DefaultBoolean AllowMerge { get; set; } = DefaultBoolean.Default;
		public bool AllowIncrementalSearch { get; set; } = true;
		public bool ImmediateUpdateRowPosition { get; set; } = true;

		/// <summary>
		/// In this stub Assign leaves ShowInExpressionEditor, AllowIncrementalSearch and
		/// ImmediateUpdateRowPosition unchanged, unlike DevExpress, where Assign copies all of the
		/// source's options.
		/// </summary>
		public void Assign(OptionsColumn source)
		{
			if (source == null) return;
			AllowEdit = source.AllowEdit;
			ReadOnly = source.ReadOnly;
			AllowFocus = source.AllowFocus;
			AllowSort = source.AllowSort;
			AllowSize = source.AllowSize;
			AllowMove = source.AllowMove;
			AllowGroup = source.AllowGroup;
			AllowShowHide = source.AllowShowHide;
			ShowInCustomizationForm = source.ShowInCustomizationForm;
			ShowCaption = source.ShowCaption;
			FixedWidth = source.FixedWidth;
			Printable = source.Printable;
			TabStop = source.TabStop;
			AllowMerge = source.AllowMerge;
		}
	}

	public partial class OptionsColumnFilter
	{
		public bool AllowFilter { get; set; } = true;
		public bool AllowAutoFilter { get; set; } = true;
		public bool ImmediateUpdateAutoFilter { get; set; } = true;
		public bool AllowFilterModeChanging { get; set; } = true;
		public bool ShowEmptyDateFilter { get; set; } = true;
	}
}
