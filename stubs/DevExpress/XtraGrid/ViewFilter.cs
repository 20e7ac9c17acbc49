// Stands in for DevExpress.XtraGrid.ViewFilter: the filter a view applies to its rows, made of the filters of its
// columns and the view's own filter criteria, with a Changed event raised whenever any of them changes.
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
	public partial class ViewFilter
	{
		private readonly ColumnView FView;

		public event EventHandler Changed;

		public ViewFilter(ColumnView view)
		{
			FView = view;
		}

		/// <summary>The columns that have a filter set.</summary>
		public IList<GridColumn> FilteredColumns
		{
			get { return FView.Columns.Where(c => !c.FilterInfo.IsEmpty).ToList(); }
		}

		public int Count { get { return FilteredColumns.Count + (ReferenceEquals(FView.ViewFilterCriteria, null) ? 0 : 1); } }

		public bool IsEmpty { get { return Count == 0; } }

		/// <summary>Every column filter and the view's own criteria joined with And.</summary>
		public CriteriaOperator Criteria
		{
			get
			{
				var parts = FilteredColumns.Select(c => c.FilterInfo.FilterCriteria).ToList();
				parts.Add(FView.ViewFilterCriteria);
				return CriteriaOperator.And(parts.ToArray());
			}
		}

		public string Expression { get { return CriteriaOperator.ToString(Criteria); } }

		public void Clear()
		{
			FView.ClearColumnsFilter();
		}

		internal void RaiseChanged()
		{
			Changed?.Invoke(this, EventArgs.Empty);
		}

		public override string ToString() { return Expression; }
	}
}
