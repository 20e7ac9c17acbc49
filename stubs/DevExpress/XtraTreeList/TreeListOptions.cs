// Stands in for the option sets and appearances of DevExpress.XtraTreeList.TreeList (TreeListOptionsBehavior,
// TreeListOptionsView, TreeListOptionsSelection, TreeListAppearanceCollection).
using DevExpress.Utils;

namespace DevExpress.XtraTreeList
{
	public partial class TreeListOptionsBehavior
	{
		/// <summary>
		/// Each option in these stub classes is a plain stored value that nothing reads back or
		/// reacts to, unlike DevExpress, where changing an option notifies the owning tree list so
		/// that it updates its layout and behaviour.
		/// </summary>
		public bool Editable { get; set; } = true;
		public bool CloseEditorOnLostFocus { get; set; } = true;
		public bool ImmediateEditor { get; set; } = true;
		public bool AllowExpandOnDblClick { get; set; } = true;
		public bool ReadOnly { get; set; }
	}

	public partial class TreeListOptionsView
	{
		public bool ShowColumns { get; set; } = true;
		public bool ShowIndicator { get; set; } = true;
		public bool ShowHorzLines { get; set; } = true;
		public bool ShowVertLines { get; set; } = true;
		public bool ShowRoot { get; set; } = true;
		public bool ShowButtons { get; set; } = true;
		public bool ShowCheckBoxes { get; set; }
		public bool AutoWidth { get; set; } = true;
		public bool EnableAppearanceEvenRow { get; set; }
		public bool EnableAppearanceOddRow { get; set; }
	}

	public partial class TreeListOptionsSelection
	{
		public bool EnableAppearanceFocusedCell { get; set; } = true;
		public bool EnableAppearanceFocusedRow { get; set; } = true;
		public bool UseIndicatorForSelection { get; set; }
		public bool MultiSelect { get; set; }
	}

	public partial class TreeListAppearanceCollection
	{
		public AppearanceObject Row { get; } = new AppearanceObject();
		public AppearanceObject EvenRow { get; } = new AppearanceObject();
		public AppearanceObject OddRow { get; } = new AppearanceObject();
		public AppearanceObject FocusedRow { get; } = new AppearanceObject();
		public AppearanceObject FocusedCell { get; } = new AppearanceObject();
		public AppearanceObject SelectedRow { get; } = new AppearanceObject();
		public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
		public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
		public AppearanceObject FooterPanel { get; } = new AppearanceObject();
		public AppearanceObject GroupFooter { get; } = new AppearanceObject();
		public AppearanceObject GroupButton { get; } = new AppearanceObject();
		public AppearanceObject Preview { get; } = new AppearanceObject();
		public AppearanceObject Empty { get; } = new AppearanceObject();
		public AppearanceObject HorzLine { get; } = new AppearanceObject();
		public AppearanceObject VertLine { get; } = new AppearanceObject();
		public AppearanceObject TreeLine { get; } = new AppearanceObject();
	}
}
