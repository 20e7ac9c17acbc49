// Stands in for DevExpress.XtraReports.UI.XtraReportBase: what a report and a detail report band
// share: bands and a data source whose rows the detail band prints one by one.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace DevExpress.XtraReports.UI
{
	public abstract partial class XtraReportBase : Band
	{
		private object FCurrentRow;
		private int FCurrentRowIndex = -1;
		private int FRowCount;

		protected XtraReportBase()
		{
			Bands = new BandCollection(this);
		}

		public BandCollection Bands { get; private set; }

		public object DataSource { get; set; }

		public string DataMember { get; set; }

		/// <summary>The row being printed (the list item or DataRowView), or null outside printing.</summary>
		public object GetCurrentRow()
		{
			return FCurrentRow;
		}

		public object GetCurrentColumnValue(string columnName)
		{
			return ReadField(FCurrentRow, columnName);
		}

		public T GetCurrentColumnValue<T>(string columnName)
		{
			object v = GetCurrentColumnValue(columnName);
			return v is T t ? t : default(T);
		}

		public int CurrentRowIndex { get { return FCurrentRowIndex; } }

		public int RowCount { get { return FRowCount; } }

		internal void SetCurrentRow(int index, object row, int count)
		{
			FCurrentRowIndex = index;
			FCurrentRow = row;
			FRowCount = count;
		}

		/// <summary>The rows of DataSource/DataMember, or null when there is no data source.</summary>
		internal List<object> GetDataRows()
		{
			object src = DataSource;
			if (src == null) return null;
			if (src is DataSet ds)
			{
				DataTable t = !string.IsNullOrEmpty(DataMember) && ds.Tables.Contains(DataMember) ? ds.Tables[DataMember] : (ds.Tables.Count > 0 ? ds.Tables[0] : null);
				src = t;
				if (t == null) return new List<object>();
			}
			if (src is DataTable dt) src = dt.DefaultView;
			if (src is IListSource ls) src = ls.GetList();
			List<object> rows = new List<object>();
			if (src is IEnumerable e && !(src is string))
			{
				foreach (object o in e) rows.Add(o);
			}
			else
			{
				rows.Add(src);
			}
			return rows;
		}

		internal static object ReadField(object row, string field)
		{
			if (row == null || string.IsNullOrEmpty(field)) return null;
			if (row is DataRowView drv) return drv.Row.Table.Columns.Contains(field) ? drv[field] : null;
			if (row is DataRow dr) return dr.Table.Columns.Contains(field) ? dr[field] : null;
			if (row is IDictionary d) return d.Contains(field) ? d[field] : null;
			PropertyDescriptor pd = TypeDescriptor.GetProperties(row).Find(field, true);
			return pd != null ? pd.GetValue(row) : null;
		}
	}
}
