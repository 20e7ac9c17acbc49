// Stands in for DevExpress.XtraLayout.BaseLayoutItem: an item of a LayoutControl's tree, with its designed place
// (Location, Size within its group), its limits (MinSize, MaxSize), padding, caption and visibility.
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout
{
	public abstract partial class BaseLayoutItem : Component, ISupportInitialize
	{
		private string FName = string.Empty;
		private string FText = string.Empty;
		private string FCustomizationFormText = string.Empty;
		private bool FTextVisible = true;
		private Size FTextSize;
		private Locations FTextLocation = Locations.Default;
		private Point FLocation;
		private Size FSize;
		private Size FMinSize;
		private Size FMaxSize;
		private SizeConstraintsType FSizeConstraintsType = SizeConstraintsType.Default;
		private Utils.Padding FPadding = new Utils.Padding(5);
		private Utils.Padding FSpacing = Utils.Padding.Empty;
		private LayoutVisibility FVisibility = LayoutVisibility.Always;
		private bool FShowInCustomizationForm = true;
		private bool FAllowHotTrack = true;
		private LayoutControlGroup FParent;
		private object FTag;
		private readonly AppearanceObject FAppearanceItemCaption = new AppearanceObject();
		private Rectangle FBounds;
		private int FInitCount;

		protected BaseLayoutItem()
		{
			FAppearanceItemCaption.Changed += delegate { OnChanged(); };
		}

		public string Name { get { return FName; } set { FName = value ?? string.Empty; } }

		/// <summary>The caption.</summary>
		public string Text { get { return FText; } set { FText = value ?? string.Empty; OnChanged(); } }

		public string CustomizationFormText { get { return FCustomizationFormText; } set { FCustomizationFormText = value ?? string.Empty; } }

		public bool TextVisible { get { return FTextVisible; } set { FTextVisible = value; OnChanged(); } }

		/// <summary>The size kept for the caption (0 wide: as wide as the text).</summary>
		public Size TextSize { get { return FTextSize; } set { FTextSize = value; OnChanged(); } }

		public Locations TextLocation { get { return FTextLocation; } set { FTextLocation = value; OnChanged(); } }

		/// <summary>The designed place of the item within its group.</summary>
		public Point Location { get { return FLocation; } set { FLocation = value; OnChanged(); } }

		/// <summary>The designed size of the item.</summary>
		public Size Size { get { return FSize; } set { FSize = value; OnChanged(); } }

		public int Width { get { return FSize.Width; } set { Size = new Size(value, FSize.Height); } }

		public int Height { get { return FSize.Height; } set { Size = new Size(FSize.Width, value); } }

		/// <summary>The least size of the item (a 0 side: no limit); kept when SizeConstraintsType is Custom.</summary>
		public Size MinSize { get { return FMinSize; } set { FMinSize = value; OnChanged(); } }

		/// <summary>The largest size of the item (a 0 side: no limit); kept when SizeConstraintsType is Custom.</summary>
		public Size MaxSize { get { return FMaxSize; } set { FMaxSize = value; OnChanged(); } }

		public SizeConstraintsType SizeConstraintsType { get { return FSizeConstraintsType; } set { FSizeConstraintsType = value; OnChanged(); } }

		/// <summary>The space inside the item round its content.</summary>
		public Utils.Padding Padding { get { return FPadding; } set { FPadding = value; OnChanged(); } }

		/// <summary>The space outside the item's content area.</summary>
		public Utils.Padding Spacing { get { return FSpacing; } set { FSpacing = value; OnChanged(); } }

		public LayoutVisibility Visibility { get { return FVisibility; } set { FVisibility = value; OnChanged(); } }

		/// <summary>Whether the item takes part in the layout when the program runs.</summary>
		public bool Visible
		{
			get { return FVisibility == LayoutVisibility.Always || FVisibility == LayoutVisibility.OnlyInRuntime; }
		}

		public bool ShowInCustomizationForm { get { return FShowInCustomizationForm; } set { FShowInCustomizationForm = value; } }

		public bool AllowHotTrack { get { return FAllowHotTrack; } set { FAllowHotTrack = value; } }

		public AppearanceObject AppearanceItemCaption { get { return FAppearanceItemCaption; } }

		public object Tag { get { return FTag; } set { FTag = value; } }

		/// <summary>The group holding the item.</summary>
		public LayoutControlGroup Parent { get { return FParent; } }

		internal void SetParent(LayoutControlGroup parent) { FParent = parent; }

		/// <summary>The layout control the item belongs to.</summary>
		public LayoutControl Owner
		{
			get
			{
				BaseLayoutItem item = this;
				while (item.FParent != null) item = item.FParent;
				LayoutControlGroup root = item as LayoutControlGroup;
				return root == null ? null : root.OwnerControl;
			}
		}

		/// <summary>Where the item is now, in its layout control's coordinates.</summary>
		public Rectangle Bounds { get { return FBounds; } }

		internal virtual void SetBounds(Rectangle bounds)
		{
			FBounds = bounds;
		}

		public bool IsLoading { get { return FInitCount > 0; } }

		public void BeginInit() { FInitCount++; }

		public void EndInit()
		{
			if (FInitCount > 0 && --FInitCount == 0) OnChanged();
		}

		/// <summary>The caption's size when shown, else empty.</summary>
		internal Size GetTextAreaSize(Font font)
		{
			if (!FTextVisible || (FText.Length == 0 && FTextSize.Width <= 0)) return Size.Empty;
			Size measured = System.Windows.Forms.TextRenderer.MeasureText(FText, FAppearanceItemCaption.Options.UseFont ? FAppearanceItemCaption.Font : font);
			int w = FTextSize.Width > 0 ? FTextSize.Width : measured.Width + 5;
			int h = FTextSize.Height > 0 ? FTextSize.Height : measured.Height;
			return new Size(w, h);
		}

		/// <summary>Whether the caption stands above the content instead of on its left.</summary>
		internal bool TextOnTop { get { return FTextLocation == Locations.Top; } }

		/// <summary>The least size the item can take (0 sides: none).</summary>
		internal virtual Size GetMinSize(Font font)
		{
			return FSizeConstraintsType == SizeConstraintsType.Custom ? FMinSize : Size.Empty;
		}

		/// <summary>The largest size the item can take (0 sides: no limit).</summary>
		internal virtual Size GetMaxSize(Font font)
		{
			return FSizeConstraintsType == SizeConstraintsType.Custom ? FMaxSize : Size.Empty;
		}

		/// <summary>Lays the item out again in its layout control.</summary>
		protected void OnChanged()
		{
			if (FInitCount > 0) return;
			LayoutControl owner = Owner;
			if (owner != null) owner.LayoutItems();
		}

		public override string ToString()
		{
			return FName;
		}
	}
}
