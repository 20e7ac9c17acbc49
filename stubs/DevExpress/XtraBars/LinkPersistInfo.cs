// Stands in for DevExpress.XtraBars.LinkPersistInfo and LinksInfo: the designer's description of the links of a
// bar, popup menu or sub item. Each change to LinksInfo changes the owner's ItemLinks at once, and back.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraBars
{
	public partial class LinkPersistInfo
	{
		private BarItem FItem;
		private bool FBeginGroup;
		private BarLinkUserDefines FUserDefine;
		private string FUserCaption = string.Empty;
		private bool FMostRecentlyUsed = true;
		private bool FVisible = true;
		private int FUserWidth;
		private Image FUserGlyph;
		private BarItemPaintStyle FUserPaintStyle = BarItemPaintStyle.Standard;
		private BarItemLink FLink;

		public LinkPersistInfo() { }

		public LinkPersistInfo(BarItem item) : this(item, false) { }

		public LinkPersistInfo(BarItem item, bool beginGroup)
		{
			FItem = item;
			FBeginGroup = beginGroup;
		}

		public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle)
			: this(item, false)
		{
			FUserDefine = userDefine;
			FUserPaintStyle = paintStyle;
		}

		public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string userCaption, bool beginGroup)
			: this(item, beginGroup)
		{
			FUserDefine = userDefine;
			FUserCaption = userCaption ?? string.Empty;
		}

		public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string userCaption, bool beginGroup,
			bool mostRecentlyUsed, bool visible, int userWidth, Image userGlyph, BarItemPaintStyle paintStyle)
			: this(userDefine, item, userCaption, beginGroup)
		{
			FMostRecentlyUsed = mostRecentlyUsed;
			FVisible = visible;
			FUserWidth = userWidth;
			FUserGlyph = userGlyph;
			FUserPaintStyle = paintStyle;
		}

		public BarItem Item { get { return FItem; } set { FItem = value; } }

		public bool BeginGroup
		{
			get { return FLink != null ? FLink.BeginGroup : FBeginGroup; }
			set { FBeginGroup = value; if (FLink != null) FLink.BeginGroup = value; }
		}

		public BarLinkUserDefines UserDefine
		{
			get { return FLink != null ? FLink.UserDefine : FUserDefine; }
			set { FUserDefine = value; if (FLink != null) FLink.UserDefine = value; }
		}

		public string UserCaption
		{
			get { return FLink != null ? FLink.UserCaption : FUserCaption; }
			set { FUserCaption = value ?? string.Empty; if (FLink != null) FLink.UserCaption = FUserCaption; }
		}

		public BarItemPaintStyle UserPaintStyle
		{
			get { return FLink != null ? FLink.UserPaintStyle : FUserPaintStyle; }
			set { FUserPaintStyle = value; if (FLink != null) FLink.UserPaintStyle = value; }
		}

		public int UserWidth { get { return FUserWidth; } set { FUserWidth = value; } }

		public Image UserGlyph { get { return FUserGlyph; } set { FUserGlyph = value; } }

		public bool MostRecentlyUsed { get { return FMostRecentlyUsed; } set { FMostRecentlyUsed = value; } }

		public bool Visible
		{
			get { return FLink != null ? FLink.Visible : FVisible; }
			set { FVisible = value; if (FLink != null) FLink.Visible = value; }
		}

		/// <summary>The link made from this description, once it is in a LinksInfo.</summary>
		public BarItemLink Link { get { return FLink; } }

		/// <summary>Makes the link this describes (or keeps the one a collection made).</summary>
		internal BarItemLink CreateLink()
		{
			if (FItem == null) throw new InvalidOperationException("A link needs an item.");
			BarItemLink link = FItem.CreateLink();
			link.UserDefine = FUserDefine;
			if ((FUserDefine & BarLinkUserDefines.Caption) != 0) link.UserCaption = FUserCaption;
			if ((FUserDefine & BarLinkUserDefines.PaintStyle) != 0) link.UserPaintStyle = FUserPaintStyle;
			if ((FUserDefine & BarLinkUserDefines.Width) != 0) link.UserWidth = FUserWidth;
			if ((FUserDefine & BarLinkUserDefines.Glyph) != 0) link.UserGlyph = FUserGlyph;
			link.BeginGroup = FBeginGroup;
			link.Visible = FVisible;
			FLink = link;
			return link;
		}
	}

	/// <summary>The link descriptions of a bar, popup menu or sub item, in the order of its ItemLinks.</summary>
	public partial class LinksInfo : IEnumerable<LinkPersistInfo>
	{
		private readonly BarItemLinkCollection FLinks;
		private readonly List<LinkPersistInfo> FList = new List<LinkPersistInfo>();

		internal LinksInfo(BarItemLinkCollection links)
		{
			FLinks = links;
		}

		public int Count { get { return FList.Count; } }

		public LinkPersistInfo this[int index] { get { return FList[index]; } }

		public int IndexOf(LinkPersistInfo info) { return FList.IndexOf(info); }

		public bool Contains(LinkPersistInfo info) { return FList.Contains(info); }

		/// <summary>Adds a link described by info to the owner's links.</summary>
		public int Add(LinkPersistInfo info)
		{
			FLinks.InsertInfo(FList.Count, info);
			return FList.Count - 1;
		}

		public void AddRange(LinkPersistInfo[] infos)
		{
			foreach (LinkPersistInfo info in infos) Add(info);
		}

		public void Insert(int index, LinkPersistInfo info)
		{
			FLinks.InsertInfo(index, info);
		}

		public void Remove(LinkPersistInfo info)
		{
			int index = FList.IndexOf(info);
			if (index >= 0) FLinks.RemoveAt(index);
		}

		public void RemoveAt(int index)
		{
			FLinks.RemoveAt(index);
		}

		public void Clear()
		{
			FLinks.Clear();
		}

		internal void InsertRaw(int index, LinkPersistInfo info) { FList.Insert(index, info); }
		internal void RemoveRawAt(int index) { FList.RemoveAt(index); }
		internal void ClearRaw() { FList.Clear(); }

		public IEnumerator<LinkPersistInfo> GetEnumerator() { return FList.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return FList.GetEnumerator(); }
	}
}
