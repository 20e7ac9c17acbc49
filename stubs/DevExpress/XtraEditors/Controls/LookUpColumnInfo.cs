// Stands in for DevExpress.XtraEditors.Controls.LookUpColumnInfo and LookUpColumnInfoCollection: the columns a
// lookup editor's popup shows.
using System.Collections.ObjectModel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
	public partial class LookUpColumnInfo
	{
		public LookUpColumnInfo() : this(string.Empty, string.Empty) { }
		public LookUpColumnInfo(string fieldName) : this(fieldName, fieldName) { }
		public LookUpColumnInfo(string fieldName, int width) : this(fieldName, fieldName, width) { }
		public LookUpColumnInfo(string fieldName, string caption) : this(fieldName, caption, 20) { }

		public LookUpColumnInfo(string fieldName, string caption, int width)
			: this(fieldName, caption, width, FormatType.None, string.Empty, true, HorzAlignment.Default) { }

		public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment)
		{
			FieldName = fieldName ?? string.Empty;
			Caption = caption ?? string.Empty;
			Width = width;
			FormatType = formatType;
			FormatString = formatString ?? string.Empty;
			Visible = visible;
			Alignment = alignment;
		}

		public string FieldName { get; set; }
		public string Caption { get; set; }
		public int Width { get; set; }
		public FormatType FormatType { get; set; }
		public string FormatString { get; set; }
		public bool Visible { get; set; }
		public HorzAlignment Alignment { get; set; }

		/// <summary>The text of a value in this column.</summary>
		public string GetDisplayText(object value)
		{
			FormatInfo f = new FormatInfo { FormatType = FormatType, FormatString = FormatString };
			return f.GetDisplayText(value);
		}
	}

	public partial class LookUpColumnInfoCollection : Collection<LookUpColumnInfo>
	{
		public void AddRange(LookUpColumnInfo[] columns)
		{
			foreach (LookUpColumnInfo c in columns) Add(c);
		}

		public LookUpColumnInfo this[string fieldName]
		{
			get
			{
				foreach (LookUpColumnInfo c in this) if (c.FieldName == fieldName) return c;
				return null;
			}
		}

		public int VisibleCount
		{
			get
			{
				int n = 0;
				foreach (LookUpColumnInfo c in this) if (c.Visible) n++;
				return n;
			}
		}
	}
}
