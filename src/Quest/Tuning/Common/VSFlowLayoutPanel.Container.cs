using System.ComponentModel;

namespace Quest.Tuning.Common
{
    public partial class VSFlowLayoutPanel
    {
        /// <summary>The designer's constructor: the panel joins aContainer, which disposes it with the form.</summary>
        public VSFlowLayoutPanel(IContainer aContainer) : this()
        {
            if (aContainer != null)
                aContainer.Add(this);
        }
    }
}
