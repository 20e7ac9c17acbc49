using System.ComponentModel;

namespace Quest.Tuning.Common
{
    /// <summary>A list of data nodes (the top nodes of a tree, or a node's children); OnInsertItem tells of each node added.</summary>
    public partial class DataNodes<TType, TData> : BindingList<DataNode<TType, TData>>
    {
        public delegate void delegate_InsertItem(DataNode<TType, TData> item);

        /// <summary>The node whose children these are; null for the top nodes.</summary>
        internal DataNode<TType, TData> FOwner;

        /// <summary>Raised after a node has been added.</summary>
        public event delegate_InsertItem OnInsertItem;

        protected override void InsertItem(int index, DataNode<TType, TData> item)
        {
            if (item != null) item.Parent = FOwner;
            base.InsertItem(index, item);
            if (item != null) OnInsertItem?.Invoke(item);
        }

        protected override void RemoveItem(int index)
        {
            DataNode<TType, TData> item = this[index];
            base.RemoveItem(index);
            if (item != null && ReferenceEquals(item.Parent, FOwner)) item.Parent = null;
        }
    }
}
