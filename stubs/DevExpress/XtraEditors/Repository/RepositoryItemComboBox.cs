// Stands in for DevExpress.XtraEditors.Repository.RepositoryItemComboBox: the settings of a combo box editor (its
// items, sorting, rows shown) and its SelectedIndexChanged/SelectedValueChanged events.
using System;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
	public partial class RepositoryItemComboBox : RepositoryItemPopupBase
	{
		private readonly ComboBoxItemCollection FItems;

		public RepositoryItemComboBox()
		{
			FItems = CreateItemCollection();
			FItems.CollectionChanged += (s, e) => OnPropertiesChanged();
		}

		protected virtual ComboBoxItemCollection CreateItemCollection() { return new ComboBoxItemCollection(); }

		public override string EditorTypeName { get { return "ComboBoxEdit"; } }
		protected override Type EditorType { get { return typeof(ComboBoxEdit); } }

		public event EventHandler SelectedIndexChanged;
		public event EventHandler SelectedValueChanged;

		public ComboBoxItemCollection Items { get { return FItems; } }
		public bool Sorted { get; set; }
		public int DropDownRows { get; set; } = 7;
		public int DropDownItemHeight { get; set; }
		public bool CycleOnDblClick { get; set; } = true;
		public bool UseCtrlScroll { get; set; }

		public override void Assign(RepositoryItem item)
		{
			base.Assign(item);
			RepositoryItemComboBox source = item as RepositoryItemComboBox;
			if (source == null) return;
			FItems.BeginUpdate();
			try
			{
				FItems.Clear();
				foreach (object o in source.FItems) FItems.Add(o);
			}
			finally { FItems.EndUpdate(); }
			// DropDownItemHeight and UseCtrlScroll are not copied, and setting Sorted here raises
			// no PropertiesChanged. DevExpress's Assign copies all of these settings, and its
			// Sorted orders the drop-down items.
			Sorted = source.Sorted;
			DropDownRows = source.DropDownRows;
			CycleOnDblClick = source.CycleOnDblClick;
		}

		internal void RaiseSelectedIndexChanged(object sender) { SelectedIndexChanged?.Invoke(sender, EventArgs.Empty); }
		internal void RaiseSelectedValueChanged(object sender) { SelectedValueChanged?.Invoke(sender, EventArgs.Empty); }
	}
}
