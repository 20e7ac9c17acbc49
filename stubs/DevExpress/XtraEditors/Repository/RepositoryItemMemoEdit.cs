// Stands in for DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit: the settings of a multi-line text editor.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
	public partial class RepositoryItemMemoEdit : RepositoryItemTextEdit
	{
		private ScrollBars FScrollBars = ScrollBars.Vertical;
		private bool FWordWrap = true;
		private bool FAcceptsReturn = true;
		private bool FAcceptsTab;

		public override string EditorTypeName { get { return "MemoEdit"; } }
		protected override Type EditorType { get { return typeof(MemoEdit); } }

		public ScrollBars ScrollBars { get { return FScrollBars; } set { FScrollBars = value; OnPropertiesChanged(); } }
		public bool WordWrap { get { return FWordWrap; } set { FWordWrap = value; OnPropertiesChanged(); } }
		public bool AcceptsReturn { get { return FAcceptsReturn; } set { FAcceptsReturn = value; OnPropertiesChanged(); } }
		public bool AcceptsTab { get { return FAcceptsTab; } set { FAcceptsTab = value; OnPropertiesChanged(); } }
		public int LinesCount { get; set; }

		/// <summary>
		/// LinesCount is not copied here, unlike DevExpress, whose Assign copies every setting of
		/// the source item.
		/// </summary>
		public override void Assign(RepositoryItem item)
		{
			base.Assign(item);
			RepositoryItemMemoEdit source = item as RepositoryItemMemoEdit;
			if (source == null) return;
			FScrollBars = source.FScrollBars;
			FWordWrap = source.FWordWrap;
			FAcceptsReturn = source.FAcceptsReturn;
			FAcceptsTab = source.FAcceptsTab;
		}
	}
}
