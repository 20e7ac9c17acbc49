// Stands in for DevExpress.XtraReports.UI.XRTable: a report table whose rows stack top to bottom
// and whose cells print like labels.
namespace DevExpress.XtraReports.UI
{
	public partial class XRTable : XRControl
	{
		private int FInitCount;

		public XRTable()
		{
			Rows = new XRTableRowCollection(this);
		}

		public XRTableRowCollection Rows { get; private set; }

		internal override bool ArrangesChildren { get { return true; } }

		public override void BeginInit() { FInitCount++; }

		public override void EndInit() { if (FInitCount > 0) FInitCount--; }

		public void BeginUpdate() { BeginInit(); }

		public void EndUpdate() { EndInit(); }
	}
}
