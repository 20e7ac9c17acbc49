// Stands in for ActiproSoftware.UIStudio.Dock.TabbedMdiContainer: the base of a container that
// shows one of its windows at a time, with tabs to switch between them.
namespace ActiproSoftware.UIStudio.Dock
{
    public abstract partial class TabbedMdiContainer : DockContainer
    {
    }
}
