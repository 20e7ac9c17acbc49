// Stands in for DevExpress.XtraEditors.Controls.ComboBoxItem: a value put in a combo box list (equal to another item
// of the same value).
namespace DevExpress.XtraEditors.Controls
{
	public partial class ComboBoxItem
	{
		public ComboBoxItem() { }

		public ComboBoxItem(object value)
		{
			Value = value;
		}

		public object Value { get; set; }

		public override bool Equals(object obj)
		{
			ComboBoxItem other = obj as ComboBoxItem;
			if (other == null) return false;
			return Value == null ? other.Value == null : Value.Equals(other.Value);
		}

		public override int GetHashCode() { return Value == null ? 0 : Value.GetHashCode(); }

		public override string ToString() { return Value == null ? string.Empty : Value.ToString(); }
	}
}
