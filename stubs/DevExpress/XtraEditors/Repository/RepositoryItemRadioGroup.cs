// Stands in for DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup: the settings of a radio group (its
// items, how many columns) and its SelectedIndexChanged event.
using System;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
	public partial class RepositoryItemRadioGroup : RepositoryItem
	{
		private readonly RadioGroupItemCollection FItems = new RadioGroupItemCollection();
		private int FColumns;

		public RepositoryItemRadioGroup()
		{
			FItems.CollectionChanged += (s, e) => OnPropertiesChanged();
		}

		public override string EditorTypeName { get { return "RadioGroup"; } }
		protected override Type EditorType { get { return typeof(RadioGroup); } }

		public event EventHandler SelectedIndexChanged;

		public RadioGroupItemCollection Items { get { return FItems; } }

		/// <summary>The number of columns; 0 puts every item in a column of its own.</summary>
		public int Columns { get { return FColumns; } set { FColumns = Math.Max(0, value); OnPropertiesChanged(); } }
		/// <summary>
		/// This stub's Assign does not copy EnableFocusRect or GlyphAlignment, unlike DevExpress,
		/// whose Assign copies an item's settings.
		/// </summary>
		public bool EnableFocusRect { get; set; }
		public HorzAlignment GlyphAlignment { get; set; } = HorzAlignment.Near;

		public override void Assign(RepositoryItem item)
		{
			base.Assign(item);
			RepositoryItemRadioGroup source = item as RepositoryItemRadioGroup;
			if (source == null) return;
			FItems.Clear();
			foreach (RadioGroupItem i in source.FItems) FItems.Add(i);
			FColumns = source.FColumns;
		}

		protected override string ConvertToDisplayText(FormatInfo format, object editValue)
		{
			int i = FItems.GetItemIndexByValue(editValue);
			return i >= 0 ? FItems[i].Description : base.ConvertToDisplayText(format, editValue);
		}

		internal void RaiseSelectedIndexChanged(object sender) { SelectedIndexChanged?.Invoke(sender, EventArgs.Empty); }
	}
}
