// Stands in for DevExpress.XtraEditors.Controls.RadioGroupItem and RadioGroupItemCollection: the choices of a radio
// group (a value and its text).
using System;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
	public partial class RadioGroupItem
	{
		public RadioGroupItem() : this(null, string.Empty) { }

		public RadioGroupItem(object value, string description) : this(value, description, true) { }

		public RadioGroupItem(object value, string description, bool enabled)
		{
			Value = value;
			Description = description ?? string.Empty;
			Enabled = enabled;
		}

		public object Value { get; set; }
		public string Description { get; set; }
		public bool Enabled { get; set; }
		public object Tag { get; set; }

		public override string ToString() { return Description; }
	}

	public partial class RadioGroupItemCollection : Collection<RadioGroupItem>
	{
		public event EventHandler CollectionChanged;

		public void AddRange(RadioGroupItem[] items)
		{
			foreach (RadioGroupItem item in items) Items.Add(item);
			OnChanged();
		}

		public int GetItemIndexByValue(object value)
		{
			for (int i = 0; i < Count; i++)
				if (Equals(this[i].Value, value)) return i;
			return -1;
		}

		private void OnChanged() { CollectionChanged?.Invoke(this, EventArgs.Empty); }

		protected override void InsertItem(int index, RadioGroupItem item) { base.InsertItem(index, item); OnChanged(); }
		protected override void SetItem(int index, RadioGroupItem item) { base.SetItem(index, item); OnChanged(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
		protected override void ClearItems() { base.ClearItems(); OnChanged(); }
	}
}
