// Stands in for DevExpress.XtraEditors.TextEdit and TextBoxMaskBox: a one-line text editor built on a TextBox; the
// edit value is the typed text (or the value it was given, shown through the display format).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	/// <summary>The TextBox inside a text editor.</summary>
	public partial class TextBoxMaskBox : TextBox
	{
		public TextBoxMaskBox()
		{
			BorderStyle = System.Windows.Forms.BorderStyle.None;
		}

		public object EditValue { get { return OwnerEdit?.EditValue; } }

		public TextEdit OwnerEdit { get { return Parent as TextEdit; } }
	}

	public partial class TextEdit : BaseEdit
	{
		private readonly TextBoxMaskBox FMaskBox;
		private bool FUpdatingText;
		private bool FEditing;

		public TextEdit()
		{
			FMaskBox = new TextBoxMaskBox();
			FMaskBox.TextChanged += MaskBox_TextChanged;
			FMaskBox.KeyPress += MaskBox_KeyPress;
			FMaskBox.KeyDown += MaskBox_KeyDown;
			SetInnerControl(FMaskBox);
			ApplyProperties();
		}

		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTextEdit(); }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }

		public TextBoxMaskBox MaskBox { get { return FMaskBox; } }

		protected override void OnPropertiesChanged()
		{
			if (FMaskBox != null) ApplyProperties();
			base.OnPropertiesChanged();
		}

		protected virtual void ApplyProperties()
		{
			RepositoryItemTextEdit p = base.Properties as RepositoryItemTextEdit;
			if (p == null) return;
			FMaskBox.ReadOnly = p.ReadOnly;
			// A MaxLength of 0 becomes a cap of 32767 characters in this stub, unlike DevExpress,
			// where 0 puts no limit on the length of the text.
			FMaskBox.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
			FMaskBox.CharacterCasing = p.CharacterCasing;
			FMaskBox.PasswordChar = p.PasswordChar;
			FMaskBox.UseSystemPasswordChar = p.UseSystemPasswordChar;
			FMaskBox.HideSelection = p.HideSelection;
			FMaskBox.TabStop = p.AllowFocused;
			HorzAlignment align = p.Appearance.TextOptions.HAlignment;
			FMaskBox.TextAlign = align == HorzAlignment.Center ? HorizontalAlignment.Center
				: align == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
		}

		protected override Size DefaultEditSize { get { return new Size(100, 20); } }

		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			if (Properties.AutoHeight && IsSingleLine) height = PreferredEditHeight;
			base.SetBoundsCore(x, y, width, height, specified);
		}

		/// <summary>True for one-line editors, whose height follows the font.</summary>
		protected virtual bool IsSingleLine { get { return true; } }

		protected int PreferredEditHeight { get { return Font.Height + (HasBorder ? 7 : 3); } }

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			if (Properties.AutoHeight && IsSingleLine) Height = PreferredEditHeight;
		}

		protected override void LayoutInner()
		{
			if (FMaskBox == null) return;
			Rectangle r = ContentBounds;
			if (!FMaskBox.Multiline)
			{
				int h = FMaskBox.PreferredHeight;
				r = new Rectangle(r.X + 1, r.Y + Math.Max(0, (r.Height - h) / 2), Math.Max(0, r.Width - 1), Math.Min(h, Math.Max(r.Height, 1)));
			}
			FMaskBox.Bounds = r;
		}

		/// <summary>The text to put in the box: the display text, or while focused the plain text of the value.</summary>
		protected virtual string GetEditText()
		{
			// NullText shows a null value only unfocused: a box the user types into holds empty text for it
			return FEditing && !FMaskBox.ReadOnly && base.Properties.IsNullValue(EditValue) ? string.Empty : DisplayText;
		}

		/// <summary>True while the value is being set from what the user types (the box keeps the typed text).</summary>
		protected bool IsTyping { get; private set; }

		protected override void UpdateDisplay()
		{
			if (FMaskBox == null || IsTyping) return;
			string text = GetEditText();
			if (FMaskBox.Text == text) return;
			FUpdatingText = true;
			try { FMaskBox.Text = text; }
			finally { FUpdatingText = false; }
		}

		private void MaskBox_TextChanged(object sender, EventArgs e)
		{
			if (FUpdatingText) return;
			object value = ParseEditText(FMaskBox.Text);
			int caret = FMaskBox.SelectionStart;
			bool accepted;
			IsTyping = true;
			try { accepted = SetEditValue(value, true); }
			finally { IsTyping = false; }
			if (!accepted)
			{
				UpdateDisplay();
				FMaskBox.SelectionStart = Math.Min(caret, FMaskBox.TextLength);
				return;
			}
			OnTextChanged(EventArgs.Empty);
		}

		/// <summary>The edit value for typed text.</summary>
		protected virtual object ParseEditText(string text)
		{
			return text;
		}

		protected override void ParseText(string text)
		{
			EditValue = ParseEditText(text ?? string.Empty);
		}

		public override string Text
		{
			get { return FMaskBox != null && !IsLoading ? FMaskBox.Text : base.Text; }
			set { ParseText(value); }
		}

		/// <summary>
		/// This stub's mask only drops keys that IsAllowedChar rejects, and checks the whole text
		/// when validating. DevExpress masks, by contrast, edit the text as it is typed, for
		/// example by filling in literals and placeholders.
		/// </summary>
		private void MaskBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			MaskProperties mask = Properties.Mask;
			if (!e.Handled && mask.MaskType != MaskType.None && !mask.IsAllowedChar(e.KeyChar))
			{
				e.Handled = true;
				if (mask.BeepOnError) System.Media.SystemSounds.Beep.Play();
			}
		}

		private void MaskBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter && Properties.ValidateOnEnterKey) DoValidate();
		}

		protected override void OnValidating(CancelEventArgs e)
		{
			MaskProperties mask = Properties.Mask;
			if (mask.MaskType != MaskType.None && !mask.IsMatch(FMaskBox.Text))
			{
				e.Cancel = true;
				if (mask.BeepOnError) System.Media.SystemSounds.Beep.Play();
			}
			base.OnValidating(e);
		}

		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			FEditing = true;
			UpdateDisplay();
		}

		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
			FEditing = false;
			UpdateDisplay();
		}

		public int SelectionStart { get { return FMaskBox.SelectionStart; } set { FMaskBox.SelectionStart = value; } }
		public int SelectionLength { get { return FMaskBox.SelectionLength; } set { FMaskBox.SelectionLength = value; } }
		public string SelectedText { get { return FMaskBox.SelectedText; } set { FMaskBox.SelectedText = value; } }
		public int TextLength { get { return FMaskBox.TextLength; } }
		public bool CanUndo { get { return FMaskBox.CanUndo; } }

		public void SelectAll() { FMaskBox.SelectAll(); }
		public void Select(int start, int length) { FMaskBox.Select(start, length); }
		public void DeselectAll() { FMaskBox.DeselectAll(); }
		public void Copy() { FMaskBox.Copy(); }
		public void Cut() { FMaskBox.Cut(); }
		public void Paste() { FMaskBox.Paste(); }
		public void Undo() { FMaskBox.Undo(); }
		public void ScrollToCaret() { FMaskBox.ScrollToCaret(); }
	}
}
