// Stands in for the DevExpress.XtraLayout enumerations SizeConstraintsType, LayoutVisibility, TextAlignModeItem
// and the Utils.Locations of item captions.
using System;

namespace DevExpress.XtraLayout
{
	/// <summary>Whether an item's MinSize and MaxSize (Custom) or its control's own limits (Default) hold.</summary>
	public enum SizeConstraintsType
	{
		Default,
		SupportHorzAlignment,
		Custom
	}

	/// <summary>When a layout item is shown.</summary>
	public enum LayoutVisibility
	{
		Always,
		Never,
		OnlyInCustomization,
		OnlyInRuntime
	}

	public enum TextAlignModeItem
	{
		UseParentOptions,
		AutoSize,
		CustomSize
	}
}

namespace DevExpress.XtraLayout.Utils
{
	/// <summary>Where an item's caption stands beside its control, or how a group lays out its items.</summary>
	public enum Locations
	{
		Default,
		Left,
		Top,
		Right,
		Bottom
	}

	public enum LayoutMode
	{
		Regular,
		Flow,
		Table
	}
}
