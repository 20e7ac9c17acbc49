// Stands in for DevExpress.XtraReports.UI.XRTableCellCollection: the cells of a report table row.
namespace DevExpress.XtraReports.UI
{
	public partial class XRTableCellCollection
	{
		private readonly XRTableRow FRow;

		internal XRTableCellCollection(XRTableRow row)
		{
			FRow = row;
		}

		public int Count { get { return FRow.Controls.Count; } }

		public XRTableCell this[int index] { get { return (XRTableCell)FRow.Controls[index]; } }

		public void Add(XRTableCell cell)
		{
			FRow.Controls.Add(cell);
		}

		public void AddRange(XRTableCell[] cells)
		{
			foreach (XRTableCell c in cells) Add(c);
		}

		public void Insert(int index, XRTableCell cell)
		{
			FRow.Controls.Add(cell);
			FRow.Controls.SetChildIndex(cell, index);
		}

		public void Remove(XRTableCell cell)
		{
			FRow.Controls.Remove(cell);
		}

		public void RemoveAt(int index)
		{
			FRow.Controls.RemoveAt(index);
		}

		public int IndexOf(XRTableCell cell)
		{
			return FRow.Controls.IndexOf(cell);
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			return FRow.Controls.GetEnumerator();
		}
	}
}
