// Stands in for DevExpress.XtraEditors.Controls.EditorButton, EditorButtonCollection and EditorButtonImageOptions:
// the buttons a button editor shows beside its text.
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
	public partial class EditorButtonImageOptions
	{
		public Image Image { get; set; }
		public ImageLocation Location { get; set; }
		public int ImageIndex { get; set; } = -1;
		public object Images { get; set; }
		public bool EnableTransparency { get; set; } = true;
	}

	public partial class EditorButton
	{
		private ButtonPredefines FKind = ButtonPredefines.Ellipsis;
		private string FCaption = string.Empty;
		private int FWidth = -1;
		private bool FEnabled = true;
		private bool FVisible = true;
		private bool FIsLeft;
		private readonly EditorButtonImageOptions FImageOptions = new EditorButtonImageOptions();
		private KeyShortcut FShortcut = KeyShortcut.Empty;
		private readonly AppearanceObject FAppearance = new SerializableAppearanceObject();
		private string FToolTip = string.Empty;

		internal EditorButtonCollection FCollection;

		public event EventHandler Changed;

		public EditorButton() : this(ButtonPredefines.Ellipsis) { }

		public EditorButton(ButtonPredefines kind)
		{
			FKind = kind;
		}

		public EditorButton(ButtonPredefines kind, string caption) : this(kind)
		{
			FCaption = caption ?? string.Empty;
		}

		public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
			ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip,
			object tag, SuperToolTip superTip, bool enableImageTransparency) : this(kind, caption)
		{
			FWidth = width;
			FEnabled = enabled;
			FVisible = visible;
			FIsLeft = isLeft;
			FImageOptions.Location = imageLocation;
			FImageOptions.Image = image;
			FImageOptions.EnableTransparency = enableImageTransparency;
			FShortcut = shortcut ?? KeyShortcut.Empty;
			FAppearance.Assign(appearance);
			FToolTip = toolTip ?? string.Empty;
			Tag = tag;
			SuperTip = superTip;
		}

		public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
			EditorButtonImageOptions imageOptions, KeyShortcut shortcut, AppearanceObject appearance, AppearanceObject appearanceHovered,
			AppearanceObject appearancePressed, AppearanceObject appearanceDisabled, string toolTip, object tag,
			SuperToolTip superTip, ToolTipAnchor toolTipAnchor) : this(kind, caption)
		{
			FWidth = width;
			FEnabled = enabled;
			FVisible = visible;
			FIsLeft = isLeft;
			if (imageOptions != null)
			{
				FImageOptions.Image = imageOptions.Image;
				FImageOptions.Location = imageOptions.Location;
				FImageOptions.ImageIndex = imageOptions.ImageIndex;
				FImageOptions.Images = imageOptions.Images;
				FImageOptions.EnableTransparency = imageOptions.EnableTransparency;
			}
			FShortcut = shortcut ?? KeyShortcut.Empty;
			FAppearance.Assign(appearance);
			AppearanceHovered.Assign(appearanceHovered);
			AppearancePressed.Assign(appearancePressed);
			AppearanceDisabled.Assign(appearanceDisabled);
			FToolTip = toolTip ?? string.Empty;
			Tag = tag;
			SuperTip = superTip;
			ToolTipAnchor = toolTipAnchor;
		}

		public ButtonPredefines Kind { get { return FKind; } set { FKind = value; OnChanged(); } }
		public string Caption { get { return FCaption; } set { FCaption = value ?? string.Empty; OnChanged(); } }
		public int Width { get { return FWidth; } set { FWidth = value; OnChanged(); } }
		public bool Enabled { get { return FEnabled; } set { FEnabled = value; OnChanged(); } }
		public bool Visible { get { return FVisible; } set { FVisible = value; OnChanged(); } }
		public bool IsLeft { get { return FIsLeft; } set { FIsLeft = value; OnChanged(); } }
		public Image Image { get { return FImageOptions.Image; } set { FImageOptions.Image = value; OnChanged(); } }
		public ImageLocation ImageLocation { get { return FImageOptions.Location; } set { FImageOptions.Location = value; OnChanged(); } }
		public EditorButtonImageOptions ImageOptions { get { return FImageOptions; } }
		public KeyShortcut Shortcut { get { return FShortcut; } set { FShortcut = value ?? KeyShortcut.Empty; } }
		public AppearanceObject Appearance { get { return FAppearance; } }
		public AppearanceObject AppearanceHovered { get; } = new SerializableAppearanceObject();
		public AppearanceObject AppearancePressed { get; } = new SerializableAppearanceObject();
		public AppearanceObject AppearanceDisabled { get; } = new SerializableAppearanceObject();
		public string ToolTip { get { return FToolTip; } set { FToolTip = value ?? string.Empty; } }
		public SuperToolTip SuperTip { get; set; }
		public ToolTipAnchor ToolTipAnchor { get; set; }
		public object Tag { get; set; }
		public bool IsDefaultButton { get; set; }

		/// <summary>The place of the button in its collection, or -1.</summary>
		public int Index { get { return FCollection == null ? -1 : FCollection.IndexOf(this); } }

		public EditorButtonCollection Collection { get { return FCollection; } }

		/// <summary>The text the button shows: its caption, or a sign for its kind.</summary>
		public string GetDisplayText()
		{
			if (FCaption.Length > 0 || FKind == ButtonPredefines.Glyph) return FCaption;
			switch (FKind)
			{
				case ButtonPredefines.Close: return "\u00D7";
				case ButtonPredefines.Right: case ButtonPredefines.SpinRight: return "\u25B8";
				case ButtonPredefines.Left: case ButtonPredefines.SpinLeft: return "\u25C2";
				case ButtonPredefines.Up: case ButtonPredefines.SpinUp: return "\u25B4";
				case ButtonPredefines.Down: case ButtonPredefines.SpinDown: case ButtonPredefines.Combo: case ButtonPredefines.DropDown: return "\u25BE";
				case ButtonPredefines.OK: return "\u2713";
				case ButtonPredefines.Plus: return "+";
				case ButtonPredefines.Minus: return "\u2212";
				case ButtonPredefines.Undo: return "\u21B6";
				case ButtonPredefines.Redo: return "\u21B7";
				case ButtonPredefines.Delete: case ButtonPredefines.Clear: return "\u2715";
				case ButtonPredefines.Search: return "\u2315";
				default: return "...";
			}
		}

		protected void OnChanged()
		{
			Changed?.Invoke(this, EventArgs.Empty);
			FCollection?.OnChanged();
		}

		/// <summary>
		/// This stub's Assign copies only the kind, caption, width, enabled and visible flags,
		/// side, image, image location, shortcut, normal appearance, tooltip, super tip and tag. It
		/// leaves the hovered, pressed and disabled appearances, the image index, image list and
		/// transparency flag, the tooltip anchor and IsDefaultButton as they were. DevExpress's
		/// EditorButton.Assign copies the button's settings as a whole.
		/// </summary>
		public void Assign(EditorButton source)
		{
			if (source == null) return;
			FKind = source.FKind;
			FCaption = source.FCaption;
			FWidth = source.FWidth;
			FEnabled = source.FEnabled;
			FVisible = source.FVisible;
			FIsLeft = source.FIsLeft;
			FImageOptions.Image = source.FImageOptions.Image;
			FImageOptions.Location = source.FImageOptions.Location;
			FShortcut = source.FShortcut;
			FAppearance.Assign(source.FAppearance);
			FToolTip = source.FToolTip;
			SuperTip = source.SuperTip;
			Tag = source.Tag;
			OnChanged();
		}

		public override string ToString()
		{
			return FCaption.Length > 0 ? FCaption : FKind.ToString();
		}
	}

	public partial class EditorButtonCollection : System.Collections.ObjectModel.Collection<EditorButton>
	{
		private int FLockCount;

		public event EventHandler CollectionChanged;

		public EditorButton Add(ButtonPredefines kind)
		{
			EditorButton b = new EditorButton(kind);
			Add(b);
			return b;
		}

		public void AddRange(EditorButton[] buttons)
		{
			FLockCount++;
			try { foreach (EditorButton b in buttons) Add(b); }
			finally { FLockCount--; }
			OnChanged();
		}

		public EditorButton this[string caption]
		{
			get
			{
				foreach (EditorButton b in this) if (b.Caption == caption) return b;
				return null;
			}
		}

		public int VisibleCount
		{
			get
			{
				int n = 0;
				foreach (EditorButton b in this) if (b.Visible) n++;
				return n;
			}
		}

		internal void OnChanged()
		{
			if (FLockCount == 0) CollectionChanged?.Invoke(this, EventArgs.Empty);
		}

		public void Assign(EditorButtonCollection source)
		{
			FLockCount++;
			try
			{
				Clear();
				if (source != null)
					foreach (EditorButton b in source)
					{
						EditorButton copy = new EditorButton();
						copy.Assign(b);
						Add(copy);
					}
			}
			finally { FLockCount--; }
			OnChanged();
		}

		/// <summary>True while the collection holds only the buttons an editor starts with.</summary>
		internal bool FDefaultsOnly;

		/// <summary>Tells whether the owner is being set up by a designer (whose buttons replace the starting ones).</summary>
		internal Func<bool> FIsLoading;

		protected override void InsertItem(int index, EditorButton item)
		{
			if (FDefaultsOnly && FIsLoading != null && FIsLoading())
			{
				foreach (EditorButton b in this) b.FCollection = null;
				base.ClearItems();
				index = 0;
			}
			FDefaultsOnly = false;
			base.InsertItem(index, item);
			item.FCollection = this;
			OnChanged();
		}

		protected override void SetItem(int index, EditorButton item)
		{
			this[index].FCollection = null;
			base.SetItem(index, item);
			item.FCollection = this;
			OnChanged();
		}

		protected override void RemoveItem(int index)
		{
			this[index].FCollection = null;
			base.RemoveItem(index);
			OnChanged();
		}

		protected override void ClearItems()
		{
			foreach (EditorButton b in this) b.FCollection = null;
			base.ClearItems();
			OnChanged();
		}
	}
}
