// Stands in for DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit: the settings of a one-line editor that
// opens a multi-line memo in its popup.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
	public partial class RepositoryItemMemoExEdit : RepositoryItemPopupBase
	{
		/// <summary>The text is edited in the popup memo, not in the edit box (in a grid's cell too).</summary>
		public RepositoryItemMemoExEdit() { TextEditStyle = TextEditStyles.DisableTextEditor; }

		public override string EditorTypeName { get { return "MemoExEdit"; } }
		protected override Type EditorType { get { return typeof(MemoExEdit); } }

		public bool ShowIcon { get; set; } = true;
		public ScrollBars ScrollBars { get; set; } = ScrollBars.Both;
		public bool WordWrap { get; set; } = true;
		public bool AcceptsTab { get; set; }

		public override void Assign(RepositoryItem item)
		{
			base.Assign(item);
			RepositoryItemMemoExEdit source = item as RepositoryItemMemoExEdit;
			if (source == null) return;
			ShowIcon = source.ShowIcon;
			ScrollBars = source.ScrollBars;
			WordWrap = source.WordWrap;
		}

		/// <summary>The first line of the text, as the closed editor shows it.</summary>
		protected override string ConvertToDisplayText(DevExpress.Utils.FormatInfo format, object editValue)
		{
			string text = base.ConvertToDisplayText(format, editValue) ?? string.Empty;
			int nl = text.IndexOfAny(new[] { '\r', '\n' });
			return nl >= 0 ? text.Substring(0, nl) + "..." : text;
		}
	}
}
