// Stands in for ActiproSoftware.UIStudio.Dock.ToolWindowState: where a tool window currently is.
namespace ActiproSoftware.UIStudio.Dock
{
    public enum ToolWindowState
    {
        /// <summary>Shown in its tool window container, docked in the host.</summary>
        Docked = 0,
        /// <summary>Reduced to a tab on an auto-hide strip at its side; slides out when the tab is clicked.</summary>
        AutoHide = 1,
        /// <summary>Shown in a floating window of its own.</summary>
        Floating = 2,
        /// <summary>Closed: not shown until activated again.</summary>
        Closed = 3
    }
}
