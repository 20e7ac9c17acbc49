// Part of the stand-in for the DevExpress grid and tree list: how an appearance is laid over another (only what the
// upper one sets), shared by the grid's and the tree list's painting.
using DevExpress.Utils;

namespace DevExpress.XtraGrid
{
	internal static class ViewPresenterAccess
	{
		public static void Merge(AppearanceObject target, AppearanceObject source)
		{
			ViewPresenter.Merge(target, source);
		}
	}
}
