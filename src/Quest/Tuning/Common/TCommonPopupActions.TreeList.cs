using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace Quest.Tuning.Common
{
    public static partial class TCommonPopupActions
    {
        /// <summary>
        /// The common part of a tree list's right-click menu: copy the focused node's texts, expand
        /// all and collapse all. AttachMenu adds the items to a screen's menu once; ShowPopupMenu
        /// shows the menu for a right click or the menu key.
        /// </summary>
        public static class TreeList
        {
            public const string C_Copy = "Copy";
            public const string C_ExpandAll = "Expand All";
            public const string C_CollapseAll = "Collapse All";

            private sealed class MenuState
            {
                public DevExpress.XtraTreeList.TreeList Tree;
            }

            private static readonly ConditionalWeakTable<PopupMenu, MenuState> FMenus = new ConditionalWeakTable<PopupMenu, MenuState>();

            public static void AttachMenu(BarManager aManager, PopupMenu aMenu, DevExpress.XtraTreeList.TreeList aTree)
            {
                if (aMenu == null)
                    return;
                MenuState lState;
                if (FMenus.TryGetValue(aMenu, out lState))
                {
                    if (aTree != null)
                        lState.Tree = aTree;
                    return;
                }
                lState = new MenuState { Tree = aTree };
                FMenus.Add(aMenu, lState);
                BarManager lManager = aManager ?? aMenu.Manager;

                BarButtonItem lCopy = new BarButtonItem(lManager, C_Copy);
                lCopy.ItemClick += delegate
                {
                    string lText = NodeText(lState.Tree);
                    if (!string.IsNullOrEmpty(lText))
                        Clipboard.SetText(lText);
                };
                BarButtonItem lExpand = new BarButtonItem(lManager, C_ExpandAll);
                lExpand.ItemClick += delegate { if (lState.Tree != null) lState.Tree.ExpandAll(); };
                BarButtonItem lCollapse = new BarButtonItem(lManager, C_CollapseAll);
                lCollapse.ItemClick += delegate { if (lState.Tree != null) lState.Tree.CollapseAll(); };

                aMenu.AddItem(lCopy).BeginGroup = aMenu.ItemLinks.Count > 0;
                aMenu.AddItem(lExpand).BeginGroup = true;
                aMenu.AddItem(lCollapse);
            }

            /// <summary>
            /// Shows the menu at aScreenPoint for a right mouse button, or for the menu key or
            /// Shift+F10; any other mouse button or key leaves it closed.
            /// </summary>
            public static void ShowPopupMenu(object sender, EventArgs e, PopupMenu aMenu, Point aScreenPoint)
            {
                if (aMenu == null)
                    return;
                MouseEventArgs lMouse = e as MouseEventArgs;
                if (lMouse != null && lMouse.Button != MouseButtons.Right)
                    return;
                KeyEventArgs lKey = e as KeyEventArgs;
                if (lKey != null && lKey.KeyCode != Keys.Apps && !(lKey.KeyCode == Keys.F10 && lKey.Shift))
                    return;
                DevExpress.XtraTreeList.TreeList lTree = sender as DevExpress.XtraTreeList.TreeList;
                if (lTree != null)
                    FMenus.GetOrCreateValue(aMenu).Tree = lTree;
                aMenu.ShowPopup(aScreenPoint);
            }

            /// <summary>The display texts of the focused node's visible columns, tab separated.</summary>
            public static string NodeText(DevExpress.XtraTreeList.TreeList aTree)
            {
                if (aTree == null || aTree.FocusedNode == null)
                    return string.Empty;
                TreeListNode lNode = aTree.FocusedNode;
                List<string> lCells = new List<string>();
                foreach (TreeListColumn lColumn in aTree.Columns)
                {
                    if (lColumn.Visible)
                        lCells.Add(lNode.GetDisplayText(lColumn));
                }
                return string.Join("\t", lCells);
            }
        }
    }
}
