// Stands in for DevExpress.XtraGrid.Columns.ColumnFilterInfo and ColumnFilterType: the filter set on one grid
// column, as criteria text, its parsed criterion and the value and text the filter shows.
using System;
using DevExpress.Data.Filtering;

namespace DevExpress.XtraGrid.Columns
{
	public enum ColumnFilterType
	{
		None,
		Value,
		Custom,
		AutoFilter
	}

	public partial class ColumnFilterInfo : ICloneable
	{
		public static readonly ColumnFilterInfo Empty = new ColumnFilterInfo();

		private readonly ColumnFilterType FType;
		private readonly object FValue;
		private readonly string FFilterString;
		private readonly string FDisplayText;
		private readonly CriteriaOperator FFilterCriteria;

		public ColumnFilterInfo()
		{
			FType = ColumnFilterType.None;
			FFilterString = string.Empty;
			FDisplayText = string.Empty;
		}

		public ColumnFilterInfo(string filterString) : this(ColumnFilterType.Custom, null, filterString, filterString) { }

		public ColumnFilterInfo(string filterString, string displayText) : this(ColumnFilterType.Custom, null, filterString, displayText) { }

		public ColumnFilterInfo(CriteriaOperator filterCriteria) : this(filterCriteria, CriteriaOperator.ToString(filterCriteria)) { }

		public ColumnFilterInfo(CriteriaOperator filterCriteria, string displayText)
		{
			FFilterCriteria = filterCriteria;
			FFilterString = CriteriaOperator.ToString(filterCriteria);
			FDisplayText = displayText ?? FFilterString;
			FType = ReferenceEquals(filterCriteria, null) ? ColumnFilterType.None : ColumnFilterType.Custom;
		}

		public ColumnFilterInfo(ColumnFilterType type, object value, string filterString, string displayText)
		{
			FType = type;
			FValue = value;
			FFilterString = filterString ?? string.Empty;
			FDisplayText = displayText ?? FFilterString;
			FFilterCriteria = CriteriaOperator.Parse(FFilterString);
		}

		/// <summary>The five-part form: the filter string that is applied and the one shown in the filter panel can differ.</summary>
		public ColumnFilterInfo(ColumnFilterType type, object value, string filterString, string displayFilterString, string displayText)
			: this(type, value, filterString, displayText ?? displayFilterString)
		{
		}

		public ColumnFilterType Type { get { return FType; } }
		public object Value { get { return FValue; } }
		public string FilterString { get { return FFilterString; } }
		public string DisplayText { get { return FDisplayText; } }
		public CriteriaOperator FilterCriteria { get { return FFilterCriteria; } }

		public bool IsEmpty { get { return FType == ColumnFilterType.None || ReferenceEquals(FFilterCriteria, null); } }

		public object Clone()
		{
			return new ColumnFilterInfo(FType, FValue, FFilterString, FDisplayText);
		}

		public override string ToString() { return FFilterString; }
	}
}
