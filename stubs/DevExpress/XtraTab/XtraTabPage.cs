// Stands in for DevExpress.XtraTab.XtraTabPage and PageAppearance: one page of an XtraTabControl, a container shown
// when its header is selected; PageVisible takes its header away, PageEnabled makes it unselectable.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
	public partial class XtraTabPage : Panel
	{
		private bool FPageVisible = true;
		private bool FPageEnabled = true;
		private int FImageIndex = -1;
		private Image FImage;
		private string FTooltip = string.Empty;
		private string FTooltipTitle = string.Empty;
		private SuperToolTip FSuperTip;
		private int FTabPageWidth;
		private bool FShowCloseButton;
		private readonly PageAppearance FAppearance = new PageAppearance();

		public XtraTabPage()
		{
			Visible = false;
			FAppearance.Changed += delegate { ApplyAppearance(); };
		}

		/// <summary>The tab control holding the page.</summary>
		public XtraTabControl TabControl { get { return Parent as XtraTabControl; } }

		/// <summary>The header caption.</summary>
		[Browsable(true)]
		public override string Text
		{
			get { return base.Text; }
			set { base.Text = value; OnHeaderChanged(); }
		}

		/// <summary>Whether the page has a header in its tab control.</summary>
		public bool PageVisible
		{
			get { return FPageVisible; }
			set
			{
				if (FPageVisible == value) return;
				FPageVisible = value;
				XtraTabControl tc = TabControl;
				if (tc != null) tc.OnPageVisibilityChanged(this);
			}
		}

		/// <summary>Whether the page may be selected.</summary>
		public bool PageEnabled
		{
			get { return FPageEnabled; }
			set { FPageEnabled = value; Enabled = value; OnHeaderChanged(); }
		}

		/// <summary>The index of the header image in the tab control's Images.</summary>
		public int ImageIndex
		{
			get { return FImageIndex; }
			set { FImageIndex = value; OnHeaderChanged(); }
		}

		public Image Image
		{
			get { return FImage; }
			set { FImage = value; OnHeaderChanged(); }
		}

		/// <summary>The tool tip of the header.</summary>
		public string Tooltip
		{
			get { return FTooltip; }
			set { FTooltip = value ?? string.Empty; }
		}

		public string TooltipTitle
		{
			get { return FTooltipTitle; }
			set { FTooltipTitle = value ?? string.Empty; }
		}

		public SuperToolTip SuperTip
		{
			get { return FSuperTip; }
			set { FSuperTip = value; }
		}

		/// <summary>The width of the header (0: as wide as its caption).</summary>
		public int TabPageWidth
		{
			get { return FTabPageWidth; }
			set { FTabPageWidth = value; OnHeaderChanged(); }
		}

		public bool ShowCloseButton
		{
			get { return FShowCloseButton; }
			set { FShowCloseButton = value; OnHeaderChanged(); }
		}

		public PageAppearance Appearance { get { return FAppearance; } }

		private void ApplyAppearance()
		{
			AppearanceObject client = FAppearance.PageClient;
			if (client.Options.UseBackColor) BackColor = client.BackColor;
			if (client.Options.UseForeColor) ForeColor = client.ForeColor;
			if (client.Options.UseFont) Font = client.Font;
			OnHeaderChanged();
		}

		private void OnHeaderChanged()
		{
			XtraTabControl tc = TabControl;
			if (tc != null) tc.OnHeadersChanged();
		}

		/// <summary>The header text, or the page's name when it has no text.</summary>
		internal string HeaderText { get { return string.IsNullOrEmpty(Text) ? Name : Text; } }

		internal string ToolTipText
		{
			get
			{
				if (!string.IsNullOrEmpty(FTooltip)) return FTooltip;
				return FSuperTip != null ? FSuperTip.ToString() : string.Empty;
			}
		}
	}

	/// <summary>The appearances of a tab page (or of all pages of a tab control).</summary>
	public partial class PageAppearance
	{
		private readonly AppearanceObject FHeader = new AppearanceObject();
		private readonly AppearanceObject FHeaderActive = new AppearanceObject();
		private readonly AppearanceObject FHeaderDisabled = new AppearanceObject();
		private readonly AppearanceObject FHeaderHotTracked = new AppearanceObject();
		private readonly AppearanceObject FPageClient = new AppearanceObject();

		public event EventHandler Changed;

		public PageAppearance()
		{
			EventHandler changed = delegate { EventHandler h = Changed; if (h != null) h(this, EventArgs.Empty); };
			FHeader.Changed += changed;
			FHeaderActive.Changed += changed;
			FHeaderDisabled.Changed += changed;
			FHeaderHotTracked.Changed += changed;
			FPageClient.Changed += changed;
		}

		public AppearanceObject Header { get { return FHeader; } }
		public AppearanceObject HeaderActive { get { return FHeaderActive; } }
		public AppearanceObject HeaderDisabled { get { return FHeaderDisabled; } }
		public AppearanceObject HeaderHotTracked { get { return FHeaderHotTracked; } }
		public AppearanceObject PageClient { get { return FPageClient; } }
	}
}
