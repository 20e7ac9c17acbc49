using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// Keyboard access (accessibility) for the lists: keys that move through a tree list without a
    /// mouse.
    /// </summary>
    public static class VPAT
    {
        private const int PageSize = 10;

        /// <summary>
        /// Ctrl+Home / Ctrl+End focus the first / last visible node; Ctrl+PageUp / Ctrl+PageDown move
        /// the focus ten visible nodes up / down (stopping at the ends). Other keys are left to the
        /// tree.
        /// </summary>
        public static void HandleKeyScroll(TreeList aTreeList, Keys aKeyData)
        {
            if (aTreeList == null || (aKeyData & Keys.Modifiers) != Keys.Control)
                return;
            int last = LastVisibleIndex(aTreeList);
            if (last < 0)
                return;
            int current = aTreeList.FocusedNode == null ? 0 : aTreeList.GetVisibleIndexByNode(aTreeList.FocusedNode);
            if (current < 0) current = 0;
            int target;
            switch (aKeyData & Keys.KeyCode)
            {
                case Keys.Home: target = 0; break;
                case Keys.End: target = last; break;
                case Keys.PageUp: target = current - PageSize; break;
                case Keys.PageDown: target = current + PageSize; break;
                default: return;
            }
            if (target < 0) target = 0;
            if (target > last) target = last;
            TreeListNode node = aTreeList.GetNodeByVisibleIndex(target);
            if (node != null)
                aTreeList.FocusedNode = node;
        }

        private static int LastVisibleIndex(TreeList aTreeList)
        {
            int index = -1;
            while (aTreeList.GetNodeByVisibleIndex(index + 1) != null)
                index++;
            return index;
        }
    }
}
