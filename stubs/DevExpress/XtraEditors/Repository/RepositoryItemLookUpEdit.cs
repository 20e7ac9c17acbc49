// Stands in for DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit (and RepositoryItemLookUpEditBase): a
// lookup editor's data source, key and display fields and popup columns; it turns key values into display text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
	public partial class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
	{
		private object FDataSource;
		private string FDisplayMember = string.Empty;
		private string FValueMember = string.Empty;

		public object DataSource { get { return FDataSource; } set { FDataSource = value; OnDataSourceChanged(); } }
		public string DisplayMember { get { return FDisplayMember; } set { FDisplayMember = value ?? string.Empty; OnPropertiesChanged(); } }
		public string ValueMember { get { return FValueMember; } set { FValueMember = value ?? string.Empty; OnPropertiesChanged(); } }

		/// <summary>Raised when the editor is left with typed text that no row shows.</summary>
		public event DevExpress.XtraEditors.Controls.ProcessNewValueEventHandler ProcessNewValue;

		internal void RaiseProcessNewValue(object sender, DevExpress.XtraEditors.Controls.ProcessNewValueEventArgs e) { ProcessNewValue?.Invoke(sender, e); }

		protected virtual void OnDataSourceChanged() { OnPropertiesChanged(); }

		public override void Assign(RepositoryItem item)
		{
			base.Assign(item);
			RepositoryItemLookUpEditBase source = item as RepositoryItemLookUpEditBase;
			if (source == null) return;
			FDataSource = source.FDataSource;
			FDisplayMember = source.FDisplayMember;
			FValueMember = source.FValueMember;
		}

		/// <summary>The rows of the data source.</summary>
		public IList GetRows()
		{
			if (FDataSource == null) return new object[0];
			return ListBindingHelper.GetList(FDataSource) as IList ?? new object[0];
		}

		public PropertyDescriptorCollection GetFields()
		{
			return FDataSource == null ? PropertyDescriptorCollection.Empty : ListBindingHelper.GetListItemProperties(FDataSource);
		}

		/// <summary>The value of a field of a row (the row itself for an empty field name).</summary>
		public object GetRowValue(object row, string fieldName)
		{
			if (row == null) return null;
			if (string.IsNullOrEmpty(fieldName)) return row;
			PropertyDescriptor pd = GetFields().Find(fieldName, true);
			return pd == null ? null : pd.GetValue(row);
		}

		private static bool SameValue(object a, object b)
		{
			if (a == null || a is DBNull) return b == null || b is DBNull;
			if (b == null || b is DBNull) return false;
			if (a.Equals(b)) return true;
			return string.Equals(Convert.ToString(a), Convert.ToString(b), StringComparison.Ordinal);
		}

		/// <summary>The row whose key field holds a value, or null.</summary>
		public object GetDataSourceRowByKeyValue(object keyValue)
		{
			foreach (object row in GetRows())
				if (SameValue(GetRowValue(row, FValueMember), keyValue)) return row;
			return null;
		}

		public object GetDisplayValueByKeyValue(object keyValue)
		{
			object row = GetDataSourceRowByKeyValue(keyValue);
			return row == null ? null : GetRowValue(row, FDisplayMember);
		}

		/// <summary>The key of the row whose display field shows a text, or null.</summary>
		public object GetKeyValueByDisplayText(string text)
		{
			foreach (object row in GetRows())
				if (string.Equals(Convert.ToString(GetRowValue(row, FDisplayMember)), text, StringComparison.CurrentCultureIgnoreCase))
					return GetRowValue(row, FValueMember);
			return null;
		}

		public int GetDataSourceRowIndex(object keyValue)
		{
			IList rows = GetRows();
			for (int i = 0; i < rows.Count; i++)
				if (SameValue(GetRowValue(rows[i], FValueMember), keyValue)) return i;
			return -1;
		}

		protected override string ConvertToDisplayText(FormatInfo format, object editValue)
		{
			object row = GetDataSourceRowByKeyValue(editValue);
			if (row == null) return NullText.Length > 0 ? NullText : base.ConvertToDisplayText(format, editValue);
			return Convert.ToString(GetRowValue(row, FDisplayMember));
		}
	}

	public partial class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
	{
		private readonly LookUpColumnInfoCollection FColumns = new LookUpColumnInfoCollection();

		public RepositoryItemLookUpEdit()
		{
			NullText = "[EditValue is null]";
		}

		public override string EditorTypeName { get { return "LookUpEdit"; } }
		protected override Type EditorType { get { return typeof(LookUpEdit); } }

		public LookUpColumnInfoCollection Columns { get { return FColumns; } }
		public bool ShowHeader { get; set; } = true;
		public bool ShowFooter { get; set; }
		public bool ShowLines { get; set; } = true;
		public int DropDownRows { get; set; } = 7;
		public int PopupWidth { get; set; }
		public int DropDownItemHeight { get; set; }

		public override void Assign(RepositoryItem item)
		{
			base.Assign(item);
			RepositoryItemLookUpEdit source = item as RepositoryItemLookUpEdit;
			if (source == null) return;
			FColumns.Clear();
			foreach (LookUpColumnInfo c in source.FColumns) FColumns.Add(c);
			ShowHeader = source.ShowHeader;
			DropDownRows = source.DropDownRows;
			PopupWidth = source.PopupWidth;
		}

		/// <summary>Makes a column for every field of the data source.</summary>
		public void PopulateColumns()
		{
			FColumns.Clear();
			foreach (PropertyDescriptor pd in GetFields())
				FColumns.Add(new LookUpColumnInfo(pd.Name, pd.DisplayName));
		}

		/// <summary>Sets each column's width to its longest text.</summary>
		public void BestFit()
		{
			IList rows = GetRows();
			System.Drawing.Font font = Appearance.GetFont();
			foreach (LookUpColumnInfo c in FColumns)
			{
				int w = TextRenderer.MeasureText(c.Caption, font).Width;
				foreach (object row in rows)
					w = Math.Max(w, TextRenderer.MeasureText(c.GetDisplayText(GetRowValue(row, c.FieldName)), font).Width);
				c.Width = w + 12;
			}
		}

		/// <summary>Makes sure the columns exist (one per field where none were given).</summary>
		public void ForceInitialize()
		{
			if (FColumns.Count == 0 && DataSource != null) PopulateColumns();
		}

		/// <summary>The columns the popup shows (all fields where no columns were given).</summary>
		public List<LookUpColumnInfo> GetShownColumns()
		{
			List<LookUpColumnInfo> list = new List<LookUpColumnInfo>();
			foreach (LookUpColumnInfo c in FColumns) if (c.Visible) list.Add(c);
			if (list.Count == 0)
			{
				if (DisplayMember.Length > 0) list.Add(new LookUpColumnInfo(DisplayMember));
				else foreach (PropertyDescriptor pd in GetFields()) list.Add(new LookUpColumnInfo(pd.Name, pd.DisplayName));
			}
			return list;
		}
	}
}
