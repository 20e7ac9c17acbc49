// Stands in for DevExpress.XtraBars.BarItemAppearance (StateAppearances): the appearance of a bar or bar item in
// its normal, hovered, pressed and disabled states.
using System;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
	public partial class BarItemAppearance
	{
		private readonly AppearanceObject FNormal = new AppearanceObject();
		private readonly AppearanceObject FHovered = new AppearanceObject();
		private readonly AppearanceObject FPressed = new AppearanceObject();
		private readonly AppearanceObject FDisabled = new AppearanceObject();

		/// <summary>Raised when any of the appearances changes.</summary>
		public event EventHandler Changed;

		public BarItemAppearance()
		{
			FNormal.Changed += OnChanged;
			FHovered.Changed += OnChanged;
			FPressed.Changed += OnChanged;
			FDisabled.Changed += OnChanged;
		}

		public AppearanceObject Normal { get { return FNormal; } }
		public AppearanceObject Hovered { get { return FHovered; } }
		public AppearanceObject Pressed { get { return FPressed; } }
		public AppearanceObject Disabled { get { return FDisabled; } }

		private void OnChanged(object sender, EventArgs e)
		{
			EventHandler handler = Changed;
			if (handler != null) handler(this, EventArgs.Empty);
		}
	}
}
