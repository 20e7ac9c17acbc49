// Stands in for ActiproSoftware.UIStudio.Dock.DocumentMdiStyle: how a dock manager presents the
// windows that share one container. HideTabStrips shows only the selected window of a container,
// with no tabs to switch; every other style shows a tab strip once a container holds two or more windows.
namespace ActiproSoftware.UIStudio.Dock
{
    public enum DocumentMdiStyle
    {
        None = 0,
        TabbedMdi = 1,
        Tabbed = 2,
        VisualStudio = 3,
        VS2005 = 4,
        SystemTabbedMdi = 5,
        RoundedFlatTabs = 6,
        HideTabStrips = 7,
        FullScreen = 8,
        FloatingMdiWindows = 9,
        TopLevelWindowsOnly = 10
    }
}
