// Stands in for DevExpress.Utils.LayoutAllowEventArgs and LayoutAllowEventHandler: a saved layout is about to be
// loaded; a handler may refuse it (for instance one of an older version).
using System;

namespace DevExpress.Utils
{
	public partial class LayoutAllowEventArgs : EventArgs
	{
		public LayoutAllowEventArgs(string previousVersion)
		{
			PreviousVersion = previousVersion ?? string.Empty;
			Allow = true;
		}

		public string PreviousVersion { get; private set; }
		public bool Allow { get; set; }
	}

	public delegate void LayoutAllowEventHandler(object sender, LayoutAllowEventArgs e);
}
