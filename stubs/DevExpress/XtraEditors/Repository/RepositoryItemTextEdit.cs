// Stands in for DevExpress.XtraEditors.Repository.RepositoryItemTextEdit: the settings of a text editor.
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
	public partial class RepositoryItemTextEdit : RepositoryItem
	{
		private readonly MaskProperties FMask = new MaskProperties();
		private int FMaxLength;
		private CharacterCasing FCharacterCasing = CharacterCasing.Normal;
		private char FPasswordChar;
		private bool FUseSystemPasswordChar;
		private string FNullValuePrompt = string.Empty;

		public RepositoryItemTextEdit()
		{
			FMask.Changed += (s, e) => OnPropertiesChanged();
		}

		public override string EditorTypeName { get { return "TextEdit"; } }
		protected override Type EditorType { get { return typeof(TextEdit); } }

		public MaskProperties Mask { get { return FMask; } }
		public int MaxLength { get { return FMaxLength; } set { FMaxLength = value; OnPropertiesChanged(); } }
		public CharacterCasing CharacterCasing { get { return FCharacterCasing; } set { FCharacterCasing = value; OnPropertiesChanged(); } }
		public char PasswordChar { get { return FPasswordChar; } set { FPasswordChar = value; OnPropertiesChanged(); } }
		public bool UseSystemPasswordChar { get { return FUseSystemPasswordChar; } set { FUseSystemPasswordChar = value; OnPropertiesChanged(); } }
		public string NullValuePrompt { get { return FNullValuePrompt; } set { FNullValuePrompt = value ?? string.Empty; OnPropertiesChanged(); } }
		public bool NullValuePromptShowForEmptyValue { get; set; }
		public bool ShowNullValuePromptWhenFocused { get; set; }
		public bool ShowCaretInReadOnly { get; set; } = true;
		public bool HideSelection { get; set; } = true;
		public bool ValidateOnEnterKey { get; set; }
		public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
		public int EditValueChangedDelay { get; set; }
		public HorzAlignment TextAlignment { get; set; } = HorzAlignment.Default;

		/// <summary>
		/// Assign leaves ValidateOnEnterKey, ShowNullValuePromptWhenFocused, EditValueChangedDelay
		/// and TextAlignment as they were, whereas the library's Assign copies every property of
		/// the source item.
		/// </summary>
		public override void Assign(RepositoryItem item)
		{
			base.Assign(item);
			RepositoryItemTextEdit source = item as RepositoryItemTextEdit;
			if (source == null) return;
			FMask.Assign(source.FMask);
			FMaxLength = source.FMaxLength;
			FCharacterCasing = source.FCharacterCasing;
			FPasswordChar = source.FPasswordChar;
			FUseSystemPasswordChar = source.FUseSystemPasswordChar;
			FNullValuePrompt = source.FNullValuePrompt;
			NullValuePromptShowForEmptyValue = source.NullValuePromptShowForEmptyValue;
			ShowCaretInReadOnly = source.ShowCaretInReadOnly;
			HideSelection = source.HideSelection;
			EditValueChangedFiringMode = source.EditValueChangedFiringMode;
		}

		protected override string ConvertToDisplayText(FormatInfo format, object editValue)
		{
			if (FMask.UseMaskAsDisplayFormat && FMask.MaskType != MaskType.None) return FMask.Format(editValue);
			return base.ConvertToDisplayText(format, editValue);
		}
	}
}
