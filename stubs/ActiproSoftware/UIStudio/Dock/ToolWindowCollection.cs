// Stands in for ActiproSoftware.UIStudio.Dock.ToolWindowCollection: the tool windows a dock manager
// lays out, in the order they were registered, found by position or by Key.
using System.Collections;
using System.Collections.Generic;

namespace ActiproSoftware.UIStudio.Dock
{
    public partial class ToolWindowCollection : IEnumerable<ToolWindow>
    {
        private readonly List<ToolWindow> FItems = new List<ToolWindow>();

        public int Count
        {
            get { return FItems.Count; }
        }

        public ToolWindow this[int index]
        {
            get { return FItems[index]; }
        }

        /// <summary>The tool window with the given Key; null if there is none.</summary>
        public ToolWindow this[string key]
        {
            get
            {
                foreach (ToolWindow window in FItems)
                {
                    if (string.Equals(window.Key, key, System.StringComparison.Ordinal))
                    {
                        return window;
                    }
                }
                return null;
            }
        }

        public bool Contains(ToolWindow window)
        {
            return FItems.Contains(window);
        }

        public int IndexOf(ToolWindow window)
        {
            return FItems.IndexOf(window);
        }

        internal void Add(ToolWindow window)
        {
            if (!FItems.Contains(window))
            {
                FItems.Add(window);
            }
        }

        internal void Remove(ToolWindow window)
        {
            FItems.Remove(window);
        }

        public IEnumerator<ToolWindow> GetEnumerator()
        {
            return FItems.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return FItems.GetEnumerator();
        }
    }
}
