// Stands in for DevExpress.XtraGrid.ViewRepositoryCollection: the views a GridControl owns (its main view and the
// templates its details are copied from).
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
	public partial class ViewRepositoryCollection : CollectionBase, IEnumerable<BaseView>
	{
		private readonly GridControl FGrid;

		public ViewRepositoryCollection(GridControl grid)
		{
			FGrid = grid;
		}

		public BaseView this[int index] { get { return (BaseView)List[index]; } }

		public BaseView this[string name] { get { return InnerList.Cast<BaseView>().FirstOrDefault(v => v.Name == name); } }

		public int Add(BaseView view)
		{
			if (view == null) return -1;
			int index = InnerList.IndexOf(view);
			if (index >= 0) return index;
			index = List.Add(view);
			if (view.GridControl != FGrid) view.GridControl = FGrid;
			return index;
		}

		public void AddRange(BaseView[] views)
		{
			if (views == null) return;
			foreach (var v in views) Add(v);
		}

		public void Remove(BaseView view) { if (InnerList.Contains(view)) List.Remove(view); }
		public bool Contains(BaseView view) { return InnerList.Contains(view); }

		public new IEnumerator<BaseView> GetEnumerator()
		{
			return InnerList.Cast<BaseView>().ToList().GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}
}
