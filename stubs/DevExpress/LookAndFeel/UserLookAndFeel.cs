// Stands in for DevExpress.LookAndFeel.UserLookAndFeel, LookAndFeelStyle and DefaultLookAndFeel: the paint style a
// control follows, its own or the application's default.
using System;
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
	public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }

	public partial class UserLookAndFeel
	{
		private static readonly UserLookAndFeel FDefault = new UserLookAndFeel(null) { FUseDefaultLookAndFeel = false };

		private readonly object FOwner;
		private bool FUseDefaultLookAndFeel = true;
		private LookAndFeelStyle FStyle = LookAndFeelStyle.Skin;
		private bool FUseWindowsXPTheme;
		private string FSkinName = "DevExpress Style";

		/// <summary>Raised when the style changes (or, for a look that follows the default, the default's style).</summary>
		public event EventHandler StyleChanged;

		public UserLookAndFeel(object owner)
		{
			FOwner = owner;
			// The handler stays on the shared default look for as long as the process runs. This
			// stub has no Dispose to remove it, unlike the DevExpress UserLookAndFeel, which is
			// disposable.
			if (FDefault != null) FDefault.StyleChanged += (s, e) => { if (FUseDefaultLookAndFeel) OnStyleChanged(); };
		}

		/// <summary>The application's default look.</summary>
		public static UserLookAndFeel Default { get { return FDefault; } }

		public object OwnerControl { get { return FOwner; } }

		public bool UseDefaultLookAndFeel
		{
			get { return FUseDefaultLookAndFeel; }
			set { if (FUseDefaultLookAndFeel == value) return; FUseDefaultLookAndFeel = value; OnStyleChanged(); }
		}

		public LookAndFeelStyle Style
		{
			get { return FStyle; }
			set { FStyle = value; OnStyleChanged(); }
		}

		public bool UseWindowsXPTheme
		{
			get { return FUseWindowsXPTheme; }
			set { FUseWindowsXPTheme = value; OnStyleChanged(); }
		}

		public string SkinName
		{
			get { return FSkinName; }
			set { FSkinName = value ?? string.Empty; OnStyleChanged(); }
		}

		/// <summary>The look really in use: the default one where this look follows it.</summary>
		public UserLookAndFeel ActiveLookAndFeel
		{
			get { return FUseDefaultLookAndFeel && this != FDefault ? FDefault : this; }
		}

		public LookAndFeelStyle ActiveStyle { get { return ActiveLookAndFeel.FStyle; } }

		public string ActiveSkinName { get { return ActiveLookAndFeel.FSkinName; } }

		public void SetSkinStyle(string skinName)
		{
			FSkinName = skinName ?? string.Empty;
			FStyle = LookAndFeelStyle.Skin;
			FUseDefaultLookAndFeel = false;
			OnStyleChanged();
		}

		public void SetFlatStyle() { SetStyle(LookAndFeelStyle.Flat, false, false); }
		public void SetUltraFlatStyle() { SetStyle(LookAndFeelStyle.UltraFlat, false, false); }
		public void SetStyle3D() { SetStyle(LookAndFeelStyle.Style3D, false, false); }
		public void SetOffice2003Style() { SetStyle(LookAndFeelStyle.Office2003, false, false); }
		public void SetWindowsXPStyle() { SetStyle(LookAndFeelStyle.WindowsXP, true, false); }

		public void SetStyle(LookAndFeelStyle style, bool useWindowsXPTheme, bool useDefaultLookAndFeel)
		{
			FStyle = style;
			FUseWindowsXPTheme = useWindowsXPTheme;
			FUseDefaultLookAndFeel = useDefaultLookAndFeel;
			OnStyleChanged();
		}

		public void Assign(UserLookAndFeel source)
		{
			if (source == null) return;
			FStyle = source.FStyle;
			FUseWindowsXPTheme = source.FUseWindowsXPTheme;
			FSkinName = source.FSkinName;
			FUseDefaultLookAndFeel = source.FUseDefaultLookAndFeel;
			OnStyleChanged();
		}

		public void Reset()
		{
			FStyle = LookAndFeelStyle.Skin;
			FUseWindowsXPTheme = false;
			FSkinName = "DevExpress Style";
			FUseDefaultLookAndFeel = true;
			OnStyleChanged();
		}

		protected void OnStyleChanged()
		{
			StyleChanged?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>The border style a control draws with under this look.</summary>
		public System.Windows.Forms.BorderStyle GetBorderStyle()
		{
			switch (ActiveStyle)
			{
				case LookAndFeelStyle.Style3D: return System.Windows.Forms.BorderStyle.Fixed3D;
				default: return System.Windows.Forms.BorderStyle.FixedSingle;
			}
		}
	}

	/// <summary>A component that sets the application's default look.</summary>
	public partial class DefaultLookAndFeel : Component
	{
		public DefaultLookAndFeel() { }

		public DefaultLookAndFeel(IContainer container) : this()
		{
			container?.Add(this);
		}

		public UserLookAndFeel LookAndFeel { get { return UserLookAndFeel.Default; } }
	}
}
