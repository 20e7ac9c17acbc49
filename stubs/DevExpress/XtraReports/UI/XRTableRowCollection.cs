// Stands in for DevExpress.XtraReports.UI.XRTableRowCollection: the rows of a report table.
namespace DevExpress.XtraReports.UI
{
	public partial class XRTableRowCollection
	{
		private readonly XRTable FTable;

		internal XRTableRowCollection(XRTable table)
		{
			FTable = table;
		}

		public int Count { get { return FTable.Controls.Count; } }

		public XRTableRow this[int index] { get { return (XRTableRow)FTable.Controls[index]; } }

		public XRTableRow FirstRow { get { return Count > 0 ? this[0] : null; } }

		public XRTableRow LastRow { get { return Count > 0 ? this[Count - 1] : null; } }

		public void Add(XRTableRow row)
		{
			FTable.Controls.Add(row);
		}

		public void AddRange(XRTableRow[] rows)
		{
			foreach (XRTableRow r in rows) Add(r);
		}

		public void Insert(int index, XRTableRow row)
		{
			FTable.Controls.Add(row);
			FTable.Controls.SetChildIndex(row, index);
		}

		public void Remove(XRTableRow row)
		{
			FTable.Controls.Remove(row);
		}

		public void RemoveAt(int index)
		{
			FTable.Controls.RemoveAt(index);
		}

		public int IndexOf(XRTableRow row)
		{
			return FTable.Controls.IndexOf(row);
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			return FTable.Controls.GetEnumerator();
		}
	}
}
