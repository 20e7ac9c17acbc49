// Stands in for DevExpress.XtraGrid.ViewFocusEventArgs and ViewFocusEventHandler: the grid's focus moving from one
// of its views to another (a master view and its details).
using System;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
	public delegate void ViewFocusEventHandler(object sender, ViewFocusEventArgs e);

	public partial class ViewFocusEventArgs : EventArgs
	{
		public ViewFocusEventArgs(BaseView previousView, BaseView view)
		{
			PreviousView = previousView;
			View = view;
		}

		public BaseView PreviousView { get; private set; }
		public BaseView View { get; private set; }
	}
}
