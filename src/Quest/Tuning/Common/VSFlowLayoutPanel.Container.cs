using System.ComponentModel;

namespace Quest.Tuning.Common
{
    /// <summary>The panel made by a designer: it joins the designer's component container, which disposes it with the form.</summary>
    public partial class VSFlowLayoutPanel
    {
        public VSFlowLayoutPanel(IContainer aContainer) : this()
        {
            if (aContainer != null)
                aContainer.Add(this);
        }
    }
}
