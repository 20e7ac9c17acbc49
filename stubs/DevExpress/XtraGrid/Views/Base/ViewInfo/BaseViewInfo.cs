// Stands in for DevExpress.XtraGrid.Views.Base.ViewInfo.BaseViewInfo: the geometry of a view as it is shown.
using System.Drawing;

namespace DevExpress.XtraGrid.Views.Base.ViewInfo
{
	public partial class BaseViewInfo
	{
		private readonly BaseView FView;

		public BaseViewInfo(BaseView view)
		{
			FView = view;
		}

		public BaseView View { get { return FView; } }
		public GridControl GridControl { get { return FView.GridControl; } }

		/// <summary>The client area of the grid the view is shown in.</summary>
		public Rectangle Bounds { get { return FView.GridControl == null ? Rectangle.Empty : FView.GridControl.ClientRectangle; } }
	}
}
