// Stands in for DevExpress.XtraTreeList.Columns.TreeListColumn, TreeListColumnCollection and TreeListOptionsColumn:
// the columns of a tree list, each naming the value (by FieldName or position) its cells show, with caption,
// visibility, width, editor, appearance and options.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraTreeList.Columns
{
	public partial class TreeListOptionsColumn
	{
		public bool AllowEdit { get; set; } = true;
		public bool ReadOnly { get; set; }
		/// <summary>
		/// AllowSort, AllowMove, AllowSize, AllowFocus, ShowInCustomizationForm and FixedWidth are
		/// only stored in this stub. Its tree list header handles only painting, so nothing reads
		/// these flags. In DevExpress, they govern whether the user can sort, move, size and focus
		/// columns.
		/// </summary>
		public bool AllowSort { get; set; } = true;
		public bool AllowMove { get; set; } = true;
		public bool AllowSize { get; set; } = true;
		public bool AllowFocus { get; set; } = true;
		public bool ShowInCustomizationForm { get; set; } = true;
		public bool FixedWidth { get; set; }
	}

	[ToolboxItem(false), DesignTimeVisible(false)]
	public partial class TreeListColumn : Component
	{
		private TreeList FTreeList;
		private string FCaption = string.Empty;
		private int FVisibleIndex = -1;
		private int FWidth = 75;

		public TreeList TreeList { get { return FTreeList; } }
		internal void SetTreeList(TreeList treeList) { FTreeList = treeList; }

		public string Name { get; set; } = string.Empty;
		public string FieldName { get; set; } = string.Empty;
		public object Tag { get; set; }
		public string ToolTip { get; set; } = string.Empty;
		public RepositoryItem ColumnEdit { get; set; }
		public FormatInfo Format { get; } = new FormatInfo();
		public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
		public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
		public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
		public DevExpress.Data.UnboundColumnType UnboundType { get; set; } = DevExpress.Data.UnboundColumnType.Bound;
		/// <summary>
		/// Setting SortOrder here only stores the value. Nodes are reordered only when SortNodes,
		/// ClearSorting or the last EndSort runs, and nodes appended afterwards are not placed in
		/// sorted order. DevExpress re-sorts the tree list as soon as a column's SortOrder changes.
		/// </summary>
		public System.Windows.Forms.SortOrder SortOrder { get; set; } = System.Windows.Forms.SortOrder.None;
		public int MinWidth { get; set; } = 20;

		public string Caption { get { return FCaption; } set { FCaption = value ?? string.Empty; Changed(); } }

		public string GetCaption()
		{
			return FCaption.Length > 0 ? FCaption : (FieldName.Length > 0 ? FieldName : Name);
		}

		public int Width { get { return FWidth; } set { FWidth = Math.Max(MinWidth, value); Changed(); } }

		public bool Visible
		{
			get { return FVisibleIndex >= 0; }
			set
			{
				if (value == Visible) return;
				FVisibleIndex = value ? (FTreeList == null ? 0 : FTreeList.Columns.Count(c => c.Visible)) : -1;
				Changed();
			}
		}

		/// <summary>The order among visible columns; -1 hides the column.</summary>
		public int VisibleIndex { get { return FVisibleIndex; } set { FVisibleIndex = value; Changed(); } }

		/// <summary>The column's position in the tree list's Columns; also the index of its value in a node.</summary>
		public int AbsoluteIndex { get { return FTreeList == null ? -1 : FTreeList.Columns.IndexOf(this); } }

		private void Changed()
		{
			if (FTreeList != null) FTreeList.LayoutChanged();
		}

		public override string ToString() { return GetCaption(); }
	}

	public partial class TreeListColumnCollection : CollectionBase, IEnumerable<TreeListColumn>
	{
		private readonly TreeList FTreeList;

		public TreeListColumnCollection(TreeList treeList)
		{
			FTreeList = treeList;
		}

		public TreeListColumn this[int index] { get { return (TreeListColumn)List[index]; } }

		/// <summary>The column with this field name, else with this name; null when none.</summary>
		public TreeListColumn this[string fieldName]
		{
			get
			{
				return InnerList.Cast<TreeListColumn>().FirstOrDefault(c => c.FieldName == fieldName)
					?? InnerList.Cast<TreeListColumn>().FirstOrDefault(c => c.Name == fieldName);
			}
		}

		public TreeListColumn ColumnByFieldName(string fieldName) { return InnerList.Cast<TreeListColumn>().FirstOrDefault(c => c.FieldName == fieldName); }
		public TreeListColumn ColumnByName(string name) { return InnerList.Cast<TreeListColumn>().FirstOrDefault(c => c.Name == name); }

		public TreeListColumn Add()
		{
			var column = new TreeListColumn();
			Add(column);
			return column;
		}

		public int Add(TreeListColumn column)
		{
			if (column == null) return -1;
			int index = InnerList.IndexOf(column);
			return index >= 0 ? index : List.Add(column);
		}

		public TreeListColumn AddField(string fieldName)
		{
			var column = new TreeListColumn { FieldName = fieldName, Name = "col" + fieldName };
			Add(column);
			return column;
		}

		public TreeListColumn AddVisible(string fieldName)
		{
			var column = AddField(fieldName);
			column.Visible = true;
			return column;
		}

		public void AddRange(TreeListColumn[] columns)
		{
			if (columns == null) return;
			foreach (var c in columns) Add(c);
		}

		public void Remove(TreeListColumn column) { if (InnerList.Contains(column)) List.Remove(column); }
		public bool Contains(TreeListColumn column) { return InnerList.Contains(column); }
		public int IndexOf(TreeListColumn column) { return InnerList.IndexOf(column); }

		/// <summary>The visible columns in their visible order.</summary>
		internal IList<TreeListColumn> VisibleColumns
		{
			get { return InnerList.Cast<TreeListColumn>().Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList(); }
		}

		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete(index, value);
			((TreeListColumn)value).SetTreeList(FTreeList);
			if (FTreeList != null) FTreeList.LayoutChanged();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete(index, value);
			((TreeListColumn)value).SetTreeList(null);
			if (FTreeList != null) FTreeList.LayoutChanged();
		}

		public new IEnumerator<TreeListColumn> GetEnumerator()
		{
			return InnerList.Cast<TreeListColumn>().ToList().GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}
}
