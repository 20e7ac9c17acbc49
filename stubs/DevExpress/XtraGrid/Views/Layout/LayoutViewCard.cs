// Stands in for DevExpress.XtraGrid.Views.Layout.LayoutViewCard: the template group of a layout view's card, a
// layout group whose items are the card's fields, with where its expand button sits and how far field captions
// stand from their values.
using DevExpress.Utils;
using DevExpress.XtraLayout;

namespace DevExpress.XtraGrid.Views.Layout
{
	/// <summary>How the captions of a card's fields are laid out.</summary>
	public partial class LayoutViewOptionsItemText
	{
		/// <summary>The gap, in pixels, between a field's caption and its value.</summary>
		public int TextToControlDistance { get; set; } = 5;
	}

	public partial class LayoutViewCard : LayoutControlGroup
	{
		private GroupElementLocation FExpandButtonLocation = GroupElementLocation.Default;

		public LayoutViewOptionsItemText OptionsItemText { get; } = new LayoutViewOptionsItemText();

		/// <summary>Whether the card's expand button stands before or after its caption.</summary>
		public GroupElementLocation ExpandButtonLocation
		{
			get { return FExpandButtonLocation; }
			set { FExpandButtonLocation = value; OnChanged(); }
		}
	}
}
