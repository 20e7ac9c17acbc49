// Stands in for DevExpress.XtraBars.BarAndDockingController: appearance and settings shared by the bars of the
// managers that use it.
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraBars
{
	public partial class BarAndDockingController : Component, ISupportInitialize
	{
		private readonly BarAppearancesBar FAppearancesBar = new BarAppearancesBar();
		private readonly BarPropertiesBar FPropertiesBar = new BarPropertiesBar();
		private readonly UserLookAndFeel FLookAndFeel;

		public BarAndDockingController()
		{
			FLookAndFeel = new UserLookAndFeel(this);
		}

		public BarAndDockingController(IContainer container) : this()
		{
			if (container != null) container.Add(this);
		}

		public BarAppearancesBar AppearancesBar { get { return FAppearancesBar; } }

		public BarPropertiesBar PropertiesBar { get { return FPropertiesBar; } }

		public UserLookAndFeel LookAndFeel { get { return FLookAndFeel; } }

		/// <summary>
		/// BeginInit and EndInit are empty in this stub, so nothing is held back between them; the
		/// DevExpress controller defers its updates until EndInit.
		/// </summary>
		public void BeginInit() { }

		public void EndInit() { }
	}

	/// <summary>The appearances the controller gives to bars.</summary>
	public partial class BarAppearancesBar
	{
		private readonly BarItemAppearance FBarAppearance = new BarItemAppearance();
		private readonly BarItemAppearance FMainMenuAppearance = new BarItemAppearance();

		public BarItemAppearance BarAppearance { get { return FBarAppearance; } }

		public BarItemAppearance MainMenuAppearance { get { return FMainMenuAppearance; } }
	}

	/// <summary>The settings the controller gives to bars.</summary>
	public partial class BarPropertiesBar
	{
		public bool AllowLinkLighting { get; set; } = true;
		public Size DefaultGlyphSize { get; set; } = new Size(16, 16);
		public Size DefaultLargeGlyphSize { get; set; } = new Size(32, 32);
		public bool LargeIcons { get; set; }
	}
}
