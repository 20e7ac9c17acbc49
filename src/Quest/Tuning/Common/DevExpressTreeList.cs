using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The tree list of the program. Its PopupMenu is the context menu of its nodes: a right
    /// click first focuses the node under the mouse, so the menu the view opens acts on it.
    /// </summary>
    public partial class DevExpressTreeList : TreeList
    {
        /// <summary>The context menu of the nodes.</summary>
        [DefaultValue(null)]
        public PopupMenu PopupMenu { get; set; }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && PopupMenu != null)
            {
                TreeListHitInfo hit = CalcHitInfo(e.Location);
                if (hit != null && hit.Node != null && FocusedNode != hit.Node) FocusedNode = hit.Node;
            }
            base.OnMouseDown(e);
        }
    }
}
