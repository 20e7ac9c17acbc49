// Stands in for DevExpress.Data.SelectionChangedEventArgs and SelectionChangedEventHandler: what changed in the
// selected rows of a grid view (a row added or removed, or the whole selection refreshed).
using System;
using System.ComponentModel;

namespace DevExpress.Data
{
	public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

	public partial class SelectionChangedEventArgs : EventArgs
	{
		private readonly CollectionChangeAction FAction;
		private readonly int FControllerRow;

		public SelectionChangedEventArgs() : this(CollectionChangeAction.Refresh, int.MinValue) { }

		public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow)
		{
			FAction = action;
			FControllerRow = controllerRow;
		}

		/// <summary>Add or Remove for one row, Refresh when the selection changed as a whole.</summary>
		public CollectionChangeAction Action { get { return FAction; } }

		/// <summary>The row handle of the row selected or unselected; int.MinValue on Refresh.</summary>
		public int ControllerRow { get { return FControllerRow; } }
	}
}
