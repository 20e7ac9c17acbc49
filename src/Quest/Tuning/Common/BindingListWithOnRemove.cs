using System.Collections.Generic;
using System.ComponentModel;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// A binding list that also tells which item was removed (ListChanged only gives the index,
    /// after the item is gone), and adds several items at once.
    /// </summary>
    public partial class BindingListWithOnRemove<T> : BindingList<T>
    {
        public delegate void RemovedItemHandler(int index, T item);

        /// <summary>Raised after an item was removed, with the index it had and the item.</summary>
        public event RemovedItemHandler OnAfterRemove;

        protected override void RemoveItem(int index)
        {
            T item = this[index];
            base.RemoveItem(index);
            RemovedItemHandler h = OnAfterRemove;
            if (h != null) h(index, item);
        }

        public void AddRange(IEnumerable<T> aItems)
        {
            if (aItems == null) return;
            foreach (T item in aItems) Add(item);
        }
    }
}
