// Stands in for DevExpress.XtraEditors.Controls.CheckedListBoxItem and CheckedListBoxItemCollection: the items of a
// checked list box (a value, its text, its check state, whether it may be changed).
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
	public partial class CheckedListBoxItem
	{
		private CheckState FCheckState;

		public CheckedListBoxItem() : this(null, string.Empty, CheckState.Unchecked, true) { }
		public CheckedListBoxItem(object value) : this(value, value == null ? string.Empty : value.ToString(), CheckState.Unchecked, true) { }
		public CheckedListBoxItem(object value, bool isChecked) : this(value, value == null ? string.Empty : value.ToString(), isChecked ? CheckState.Checked : CheckState.Unchecked, true) { }
		public CheckedListBoxItem(object value, string description) : this(value, description, CheckState.Unchecked, true) { }
		public CheckedListBoxItem(object value, string description, CheckState checkState) : this(value, description, checkState, true) { }

		public CheckedListBoxItem(object value, string description, CheckState checkState, bool enabled)
		{
			Value = value;
			Description = description ?? string.Empty;
			FCheckState = checkState;
			Enabled = enabled;
		}

		internal event EventHandler Changed;

		public object Value { get; set; }
		public string Description { get; set; }
		public bool Enabled { get; set; }
		public object Tag { get; set; }

		public CheckState CheckState
		{
			get { return FCheckState; }
			set
			{
				if (FCheckState == value) return;
				FCheckState = value;
				Changed?.Invoke(this, EventArgs.Empty);
			}
		}

		public override string ToString() { return Description.Length > 0 ? Description : Value == null ? string.Empty : Value.ToString(); }
	}

	public partial class CheckedListBoxItemCollection : Collection<CheckedListBoxItem>
	{
		public event EventHandler CollectionChanged;
		internal event EventHandler ItemChanged;

		public CheckedListBoxItem Add(object value, string description, CheckState checkState, bool enabled)
		{
			CheckedListBoxItem item = new CheckedListBoxItem(value, description, checkState, enabled);
			Add(item);
			return item;
		}

		public CheckedListBoxItem Add(object value, bool isChecked)
		{
			CheckedListBoxItem item = new CheckedListBoxItem(value, isChecked);
			Add(item);
			return item;
		}

		public CheckedListBoxItem Add(object value, string description)
		{
			CheckedListBoxItem item = new CheckedListBoxItem(value, description);
			Add(item);
			return item;
		}

		public void AddRange(CheckedListBoxItem[] items)
		{
			foreach (CheckedListBoxItem item in items) Add(item);
		}

		private void OnItemChanged(object sender, EventArgs e) { ItemChanged?.Invoke(sender, e); }

		protected override void InsertItem(int index, CheckedListBoxItem item)
		{
			base.InsertItem(index, item);
			item.Changed += OnItemChanged;
			CollectionChanged?.Invoke(this, EventArgs.Empty);
		}

		protected override void SetItem(int index, CheckedListBoxItem item)
		{
			this[index].Changed -= OnItemChanged;
			base.SetItem(index, item);
			item.Changed += OnItemChanged;
			CollectionChanged?.Invoke(this, EventArgs.Empty);
		}

		protected override void RemoveItem(int index)
		{
			this[index].Changed -= OnItemChanged;
			base.RemoveItem(index);
			CollectionChanged?.Invoke(this, EventArgs.Empty);
		}

		protected override void ClearItems()
		{
			foreach (CheckedListBoxItem item in this) item.Changed -= OnItemChanged;
			base.ClearItems();
			CollectionChanged?.Invoke(this, EventArgs.Empty);
		}
	}
}
