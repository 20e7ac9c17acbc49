// Stands in for DevExpress.XtraEditors.Controls.ImageComboBoxItem and ImageComboBoxItemCollection: an item of an
// image combo box (the text shown, the value it stands for, the image index) and the list of them.
using System;

namespace DevExpress.XtraEditors.Controls
{
	public partial class ImageComboBoxItem
	{
		public ImageComboBoxItem() : this(string.Empty, null, -1) { }
		public ImageComboBoxItem(object value) : this(value == null ? string.Empty : value.ToString(), value, -1) { }
		public ImageComboBoxItem(string description) : this(description, description, -1) { }
		public ImageComboBoxItem(string description, object value) : this(description, value, -1) { }

		public ImageComboBoxItem(string description, object value, int imageIndex)
		{
			Description = description;
			Value = value;
			ImageIndex = imageIndex;
		}

		private string FDescription;

		/// <summary>The text shown; an item given none shows its value's text.</summary>
		public string Description
		{
			get { return FDescription ?? (Value == null ? string.Empty : Value.ToString()); }
			set { FDescription = value; }
		}
		public object Value { get; set; }
		public int ImageIndex { get; set; }
		public object Tag { get; set; }

		public override string ToString() { return Description; }
	}

	public partial class ImageComboBoxItemCollection : ComboBoxItemCollection
	{
		public new ImageComboBoxItem this[int index]
		{
			get { return (ImageComboBoxItem)base[index]; }
			set { base[index] = value; }
		}

		public void Add(string description, object value, int imageIndex)
		{
			Add(new ImageComboBoxItem(description, value, imageIndex));
		}

		protected override void InsertItem(int index, object item)
		{
			base.InsertItem(index, item as ImageComboBoxItem ?? new ImageComboBoxItem(item));
		}

		protected override void SetItem(int index, object item)
		{
			base.SetItem(index, item as ImageComboBoxItem ?? new ImageComboBoxItem(item));
		}

		private static bool SameValue(object a, object b)
		{
			if (a == null || a is DBNull) return b == null || b is DBNull;
			if (b == null || b is DBNull) return false;
			if (a.Equals(b)) return true;
			// an enum value and its number, or one number held in two numeric types, are the same value
			if (IsNumber(a) && IsNumber(b)) return Convert.ToDouble(a).Equals(Convert.ToDouble(b));
			return false;
		}

		private static bool IsNumber(object o)
		{
			return o is int || o is long || o is short || o is byte || o is decimal || o is double || o is float
				|| o is uint || o is ulong || o is ushort || o is sbyte || o is Enum;
		}

		/// <summary>The item whose value is the given value, or null.</summary>
		public ImageComboBoxItem GetItem(object value)
		{
			foreach (object o in this)
			{
				ImageComboBoxItem item = (ImageComboBoxItem)o;
				if (SameValue(item.Value, value)) return item;
			}
			return null;
		}

		/// <summary>The index of the item whose value is the given value, or -1.</summary>
		public int IndexOfValue(object value)
		{
			ImageComboBoxItem item = GetItem(value);
			return item == null ? -1 : IndexOf(item);
		}
	}
}
