// Stands in for ActiproSoftware.UIStudio.Dock.TabbedMdiWindowEventArgs and TabbedMdiWindowEventHandler:
// the data of a dock manager event about one of its windows (e.g. AutoHideToolWindowHiding).
using System;

namespace ActiproSoftware.UIStudio.Dock
{
    public delegate void TabbedMdiWindowEventHandler(object sender, TabbedMdiWindowEventArgs e);

    public class TabbedMdiWindowEventArgs : EventArgs
    {
        private readonly TabbedMdiWindow FTabbedMdiWindow;

        public TabbedMdiWindowEventArgs(TabbedMdiWindow aWindow)
        {
            FTabbedMdiWindow = aWindow;
        }

        /// <summary>The window the event is about.</summary>
        public TabbedMdiWindow TabbedMdiWindow
        {
            get { return FTabbedMdiWindow; }
        }
    }
}
