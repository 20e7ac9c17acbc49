// Stands in for the DevExpress.XtraBars enumerations BarItemVisibility, BarItemPaintStyle, BarDockStyle,
// BarButtonStyle, BarLinkUserDefines, BarStaticItemSize and BarItemLinkAlignment.
using System;

namespace DevExpress.XtraBars
{
	/// <summary>When an item's links are shown.</summary>
	public enum BarItemVisibility
	{
		Always,
		Never,
		OnlyInCustomizing,
		OnlyInRuntime
	}

	/// <summary>What a link shows: Standard (the image, or the caption when there is no image), Caption only,
	/// CaptionInMenu (the image on a bar, the caption in a menu), CaptionGlyph (both).</summary>
	public enum BarItemPaintStyle
	{
		Standard,
		Caption,
		CaptionInMenu,
		CaptionGlyph
	}

	/// <summary>Where a bar is docked.</summary>
	public enum BarDockStyle
	{
		None,
		Left,
		Top,
		Right,
		Bottom,
		Standalone
	}

	/// <summary>How a bar button behaves: a plain button, a button with a drop-down part, a check button.</summary>
	public enum BarButtonStyle
	{
		Default,
		DropDown,
		Check,
		CheckDropDown
	}

	/// <summary>Which values a link holds for itself instead of taking them from its item.</summary>
	[Flags]
	public enum BarLinkUserDefines
	{
		None = 0,
		Caption = 1,
		Glyph = 2,
		PaintStyle = 4,
		Width = 8,
		KeyTip = 16
	}

	/// <summary>How a static item's width is found: fixed (None), from its content, or the rest of the bar (Spring).</summary>
	public enum BarStaticItemSize
	{
		None,
		Content,
		Spring
	}

	/// <summary>Where a link sits in its bar.</summary>
	public enum BarItemLinkAlignment
	{
		Default,
		Left,
		Right
	}
}
