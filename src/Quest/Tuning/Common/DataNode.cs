using System.ComponentModel;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// A node of a tree of data objects (the schema objects a popup tree shows): its name, its
    /// kind, the object, and its child nodes.
    /// </summary>
    public partial class DataNode<TType, TData>
    {
        private readonly DataNodes<TType, TData> FNodes;
        private bool? FHasChildren;

        public DataNode(string aName, TType aType, TData aData)
        {
            Name = aName;
            Type = aType;
            Data = aData;
            FNodes = new DataNodes<TType, TData> { FOwner = this };
        }

        public string Name { get; set; }
        public TType Type { get; set; }
        public TData Data { get; set; }

        /// <summary>The node this one is a child of; null for a top node.</summary>
        [Browsable(false)]
        public DataNode<TType, TData> Parent { get; internal set; }

        /// <summary>The child nodes.</summary>
        [Browsable(false)]
        public DataNodes<TType, TData> Nodes { get { return FNodes; } }

        /// <summary>
        /// True when the node has children or may have some not loaded yet (set it for a node
        /// whose children are loaded when it is expanded).
        /// </summary>
        public bool HasChildren
        {
            get { return FHasChildren ?? FNodes.Count > 0; }
            set { FHasChildren = value; }
        }

        public override string ToString()
        {
            return Name ?? string.Empty;
        }
    }
}
