// Stands in for DevExpress.XtraTab.TabPageChangedEventArgs, TabPageChangingEventArgs and their handlers: the page
// being left and the page being selected (a SelectedPageChanging handler may cancel).
using System;

namespace DevExpress.XtraTab
{
	public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

	public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

	public partial class TabPageChangedEventArgs : EventArgs
	{
		private readonly XtraTabPage FPrevPage;
		private readonly XtraTabPage FPage;

		public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
		{
			FPrevPage = prevPage;
			FPage = page;
		}

		/// <summary>The page selected now.</summary>
		public XtraTabPage Page { get { return FPage; } }

		/// <summary>The page selected before.</summary>
		public XtraTabPage PrevPage { get { return FPrevPage; } }
	}

	public partial class TabPageChangingEventArgs : TabPageChangedEventArgs
	{
		private bool FCancel;

		public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }

		/// <summary>Set to keep the page selected before.</summary>
		public bool Cancel { get { return FCancel; } set { FCancel = value; } }
	}
}
