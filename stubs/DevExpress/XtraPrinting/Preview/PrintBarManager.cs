// Stands in for DevExpress.XtraPrinting.Preview.PrintBarManager: the tool bar manager of a print
// preview, tied to the PrintControl whose commands its buttons run.
namespace DevExpress.XtraPrinting.Preview
{
	public partial class PrintBarManager : System.ComponentModel.Component
	{
		public PrintBarManager() { }

		public PrintBarManager(System.ComponentModel.IContainer container)
		{
			if (container != null) container.Add(this);
		}

		public DevExpress.XtraPrinting.Control.PrintControl PrintControl { get; set; }
	}
}
