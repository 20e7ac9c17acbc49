// Stands in for DevExpress.XtraEditors.MemoEdit: a multi-line text editor.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public partial class MemoEdit : TextEdit
	{
		public MemoEdit()
		{
			MaskBox.Multiline = true;
			ApplyProperties();
		}

		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemMemoEdit(); }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }

		protected override bool IsSingleLine { get { return false; } }

		protected override Size DefaultEditSize { get { return new Size(100, 96); } }

		/// <summary>
		/// In this stub the value is only stored and nothing reads it, whereas in DevExpress it
		/// chooses a faster way of painting the memo.
		/// </summary>
		public bool UseOptimizedRendering { get; set; }

		public string[] Lines { get { return MaskBox.Lines; } set { MaskBox.Lines = value; } }

		protected override void ApplyProperties()
		{
			base.ApplyProperties();
			RepositoryItemMemoEdit p = base.Properties as RepositoryItemMemoEdit;
			if (p == null || MaskBox == null) return;
			MaskBox.Multiline = true;
			MaskBox.ScrollBars = p.ScrollBars;
			MaskBox.WordWrap = p.WordWrap;
			MaskBox.AcceptsReturn = p.AcceptsReturn;
			MaskBox.AcceptsTab = p.AcceptsTab;
		}
	}
}
