// Stands in for DevExpress.XtraBars.BarItemLinkCollection and BarItemLinkReadOnlyCollection: the links of a bar,
// popup menu or sub item (kept in step with its LinksPersistInfo), and the links of one item.
using System;
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraBars
{
	/// <summary>A bar, popup menu or sub item: something that holds links and shows them.</summary>
	internal interface IBarLinksOwner
	{
		/// <summary>Called after the links changed, so that what shows them is rebuilt.</summary>
		void OnLinksChanged();
	}

	public partial class BarItemLinkCollection : IEnumerable<BarItemLink>
	{
		private readonly object FOwner;
		private readonly List<BarItemLink> FList = new List<BarItemLink>();
		private LinksInfo FInfos;

		public BarItemLinkCollection(object owner)
		{
			FOwner = owner;
		}

		/// <summary>The bar, popup menu or sub item holding the links.</summary>
		public object Owner { get { return FOwner; } }

		internal LinksInfo Infos
		{
			get
			{
				if (FInfos == null) FInfos = new LinksInfo(this);
				return FInfos;
			}
		}

		public int Count { get { return FList.Count; } }

		public BarItemLink this[int index] { get { return FList[index]; } }

		/// <summary>The first link of the item with this name, or null.</summary>
		public BarItemLink this[string itemName]
		{
			get { return FList.Find(l => l.Item.Name == itemName); }
		}

		public int IndexOf(BarItemLink link) { return FList.IndexOf(link); }

		public bool Contains(BarItemLink link) { return FList.Contains(link); }

		/// <summary>Adds a link to the item at the end and returns it.</summary>
		public BarItemLink Add(BarItem item)
		{
			return Insert(FList.Count, item);
		}

		public BarItemLink Add(BarItem item, bool beginGroup)
		{
			BarItemLink link = Add(item);
			link.BeginGroup = beginGroup;
			return link;
		}

		public void AddRange(BarItem[] items)
		{
			foreach (BarItem item in items) Add(item);
		}

		/// <summary>Adds a link to the item in front of the link given (at the end when it is not here).</summary>
		public BarItemLink Insert(BarItemLink before, BarItem item)
		{
			int index = before == null ? -1 : FList.IndexOf(before);
			return Insert(index < 0 ? FList.Count : index, item);
		}

		public BarItemLink Insert(int index, BarItem item)
		{
			if (item == null) throw new ArgumentNullException("item");
			LinkPersistInfo info = new LinkPersistInfo(item);
			InsertInfo(index, info);
			return info.Link;
		}

		/// <summary>Makes the link a persist info describes and puts both at an index.</summary>
		internal void InsertInfo(int index, LinkPersistInfo info)
		{
			if (index < 0 || index > FList.Count) index = FList.Count;
			BarItemLink link = info.CreateLink();
			link.SetLinks(this);
			FList.Insert(index, link);
			Infos.InsertRaw(index, info);
			info.Item.RegisterLink(link);
			OnChanged();
		}

		public void Remove(BarItemLink link)
		{
			int index = FList.IndexOf(link);
			if (index >= 0) RemoveAt(index);
		}

		public void RemoveAt(int index)
		{
			BarItemLink link = FList[index];
			FList.RemoveAt(index);
			Infos.RemoveRawAt(index);
			link.Item.UnregisterLink(link);
			link.SetLinks(null);
			OnChanged();
		}

		public void Clear()
		{
			if (FList.Count == 0) return;
			foreach (BarItemLink link in FList)
			{
				link.Item.UnregisterLink(link);
				link.SetLinks(null);
			}
			FList.Clear();
			Infos.ClearRaw();
			OnChanged();
		}

		/// <summary>Removes every link to an item (the item leaves its manager).</summary>
		internal void RemoveItemLinks(BarItem item)
		{
			for (int i = FList.Count - 1; i >= 0; i--)
				if (FList[i].Item == item) RemoveAt(i);
		}

		internal void OnLinksChanged() { OnChanged(); }

		private void OnChanged()
		{
			IBarLinksOwner owner = FOwner as IBarLinksOwner;
			if (owner != null) owner.OnLinksChanged();
		}

		public IEnumerator<BarItemLink> GetEnumerator() { return FList.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return FList.GetEnumerator(); }
	}

	/// <summary>The links of one item, wherever they are; those on bars come first.</summary>
	public partial class BarItemLinkReadOnlyCollection : IEnumerable<BarItemLink>
	{
		private readonly List<BarItemLink> FList;

		internal BarItemLinkReadOnlyCollection(List<BarItemLink> links)
		{
			FList = links;
		}

		public int Count { get { return FList.Count; } }

		public BarItemLink this[int index] { get { return FList[index]; } }

		public int IndexOf(BarItemLink link) { return FList.IndexOf(link); }

		public IEnumerator<BarItemLink> GetEnumerator() { return FList.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return FList.GetEnumerator(); }
	}
}
