// Stands in for DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit: the settings of a text editor with
// buttons (the buttons, their style, whether text may be typed) and its ButtonClick/ButtonPressed events.
using System;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
	public partial class RepositoryItemButtonEdit : RepositoryItemTextEdit
	{
		private readonly EditorButtonCollection FButtons = new EditorButtonCollection();
		private BorderStyles FButtonsStyle = BorderStyles.Default;
		private TextEditStyles FTextEditStyle = TextEditStyles.Standard;

		public RepositoryItemButtonEdit()
		{
			FButtons.CollectionChanged += (s, e) => OnPropertiesChanged();
			AddDefaultButtons();
			FButtons.FDefaultsOnly = true;
			FButtons.FIsLoading = () => IsLoading;
		}

		/// <summary>The buttons a new item starts with (one ellipsis button; popup editors use a drop-down one).</summary>
		protected virtual void AddDefaultButtons()
		{
			FButtons.Add(new EditorButton(ButtonPredefines.Ellipsis));
		}

		public override string EditorTypeName { get { return "ButtonEdit"; } }
		protected override Type EditorType { get { return typeof(ButtonEdit); } }

		public event ButtonPressedEventHandler ButtonClick;
		public event ButtonPressedEventHandler ButtonPressed;

		public EditorButtonCollection Buttons { get { return FButtons; } }
		public BorderStyles ButtonsStyle { get { return FButtonsStyle; } set { FButtonsStyle = value; OnPropertiesChanged(); } }
		public TextEditStyles TextEditStyle { get { return FTextEditStyle; } set { FTextEditStyle = value; OnPropertiesChanged(); } }

		public override void Assign(RepositoryItem item)
		{
			base.Assign(item);
			RepositoryItemButtonEdit source = item as RepositoryItemButtonEdit;
			if (source == null) return;
			FButtons.Assign(source.FButtons);
			FButtonsStyle = source.FButtonsStyle;
			FTextEditStyle = source.FTextEditStyle;
		}

		protected internal virtual void RaiseButtonClick(object sender, ButtonPressedEventArgs e) { ButtonClick?.Invoke(sender, e); }
		protected internal virtual void RaiseButtonPressed(object sender, ButtonPressedEventArgs e) { ButtonPressed?.Invoke(sender, e); }
	}
}
