// Stands in for DevExpress.XtraEditors.Controls.ProcessNewValueEventArgs and ProcessNewValueEventHandler: lets a
// handler take a value typed into a look-up editor that its list does not hold (Handled when it was taken).
using System;

namespace DevExpress.XtraEditors.Controls
{
	public partial class ProcessNewValueEventArgs : EventArgs
	{
		public ProcessNewValueEventArgs(object displayValue)
		{
			DisplayValue = displayValue;
		}

		public object DisplayValue { get; set; }
		public bool Handled { get; set; }
	}

	public delegate void ProcessNewValueEventHandler(object sender, ProcessNewValueEventArgs e);
}
