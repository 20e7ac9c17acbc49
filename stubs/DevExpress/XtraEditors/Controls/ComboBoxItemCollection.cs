// Stands in for DevExpress.XtraEditors.Controls.ComboBoxItemCollection: the items of a combo box editor.
using System;
using System.Collections;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
	public partial class ComboBoxItemCollection : Collection<object>
	{
		private int FLockCount;

		public event EventHandler CollectionChanged;

		public void AddRange(object[] items) { AddRange((IEnumerable)items); }

		public void AddRange(IEnumerable items)
		{
			BeginUpdate();
			try { foreach (object o in items) Add(o); }
			finally { EndUpdate(); }
		}

		public void BeginUpdate() { FLockCount++; }

		public void EndUpdate()
		{
			if (FLockCount > 0 && --FLockCount == 0) OnChanged();
		}

		protected void OnChanged()
		{
			if (FLockCount == 0) CollectionChanged?.Invoke(this, EventArgs.Empty);
		}

		protected override void InsertItem(int index, object item) { base.InsertItem(index, item); OnChanged(); }
		protected override void SetItem(int index, object item) { base.SetItem(index, item); OnChanged(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
		protected override void ClearItems() { base.ClearItems(); OnChanged(); }
	}
}
