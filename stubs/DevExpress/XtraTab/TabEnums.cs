// Stands in for the DevExpress.XtraTab enumerations TabButtons, TabButtonShowMode, ClosePageButtonShowMode and
// TabHeaderLocation.
using System;

namespace DevExpress.XtraTab
{
	/// <summary>The buttons of a tab control's header.</summary>
	[Flags]
	public enum TabButtons
	{
		None = 0,
		Prev = 1,
		Next = 2,
		Close = 4,
		Default = 8
	}

	public enum TabButtonShowMode
	{
		Default,
		Always,
		WhenNeeded,
		Never
	}

	public enum ClosePageButtonShowMode
	{
		Default,
		InActiveTabPageHeader,
		InAllTabPageHeaders,
		InAllTabPagesAndTabControlHeader,
		InTabControlHeader,
		InActiveTabPageAndTabControlHeader,
		InActiveTabPageHeaderAndOnMouseHover,
		InAllTabPageHeadersAndOnMouseHover
	}

	public enum TabHeaderLocation
	{
		Top,
		Bottom,
		Left,
		Right
	}
}
