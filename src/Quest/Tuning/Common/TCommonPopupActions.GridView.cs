using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace Quest.Tuning.Common
{
    public static partial class TCommonPopupActions
    {
        /// <summary>
        /// The common part of a grid's right-click menu: copy the selected rows, select all rows,
        /// and save the rows as text, as HTML or (where the screen hands over the SQL of its rows)
        /// as an SQL script. AttachMenu adds the items to a screen's menu once; ShowGridMenu shows
        /// the menu for a right click on the grid's rows.
        /// </summary>
        public static class GridView
        {
            public const string C_Copy = "Copy";
            public const string C_SelectAll = "Select All";
            public const string C_SaveAs = "Save As...";
            public const string C_SaveFilter = "Text Files (*.txt)|*.txt|HTML Files (*.htm;*.html)|*.htm;*.html|SQL Files (*.sql)|*.sql";

            /// <summary>Raised, with the grid view as sender, before a grid is saved.</summary>
            public delegate void BeforeSaveEventHandler(object sender, SaveEventArgs e);

            public static event BeforeSaveEventHandler OnBeforeSave;

            private sealed class MenuState
            {
                public DevExpress.XtraGrid.Views.Grid.GridView View;
                public BarButtonItem SelectAll;
            }

            private static readonly ConditionalWeakTable<PopupMenu, MenuState> FMenus = new ConditionalWeakTable<PopupMenu, MenuState>();

            /// <summary>Adds the common items to the menu (once) and ties the menu to the view.</summary>
            public static void AttachMenu(BarManager aManager, PopupMenu aMenu, DevExpress.XtraGrid.Views.Grid.GridView aView)
            {
                if (aMenu == null)
                    return;
                MenuState lState;
                if (FMenus.TryGetValue(aMenu, out lState))
                {
                    if (aView != null)
                        lState.View = aView;
                    return;
                }
                lState = new MenuState { View = aView };
                FMenus.Add(aMenu, lState);
                BarManager lManager = aManager ?? aMenu.Manager;

                BarButtonItem lCopy = new BarButtonItem(lManager, C_Copy);
                lCopy.ItemClick += delegate { CopyRows(lState.View); };
                lState.SelectAll = new BarButtonItem(lManager, C_SelectAll);
                lState.SelectAll.ItemClick += delegate { if (lState.View != null) lState.View.SelectAll(); };
                BarButtonItem lSave = new BarButtonItem(lManager, C_SaveAs);
                lSave.ItemClick += delegate { SaveRows(lState.View); };

                aMenu.AddItem(lCopy).BeginGroup = aMenu.ItemLinks.Count > 0;
                aMenu.AddItem(lState.SelectAll);
                aMenu.AddItem(lSave);
            }

            public static void ShowGridMenu(object sender, EventArgs e, PopupMenu aMenu, Point aScreenPoint)
            {
                ShowGridMenu(sender, e, aMenu, sender as DevExpress.XtraGrid.Views.Grid.GridView, aScreenPoint, false, false);
            }

            public static void ShowGridMenu(object sender, EventArgs e, PopupMenu aMenu, Point aScreenPoint, bool aShowInColumnHeader, bool aShowInGroupPanel)
            {
                ShowGridMenu(sender, e, aMenu, sender as DevExpress.XtraGrid.Views.Grid.GridView, aScreenPoint, aShowInColumnHeader, aShowInGroupPanel);
            }

            /// <summary>
            /// Shows the menu at aScreenPoint for the view, for a right click (a mouse event) or a
            /// grid menu event, unless the click is on the column headers or the group panel and the
            /// matching flag is off: there the grid's own menu stays. The grid's own row menu is
            /// switched off when this one shows.
            /// </summary>
            public static void ShowGridMenu(object sender, EventArgs e, PopupMenu aMenu, DevExpress.XtraGrid.Views.Grid.GridView aView, Point aScreenPoint, bool aShowInColumnHeader, bool aShowInGroupPanel)
            {
                if (aMenu == null)
                    return;
                GridHitInfo lHit = null;
                MouseEventArgs lMouse = e as MouseEventArgs;
                PopupMenuShowingEventArgs lMenuArgs = e as PopupMenuShowingEventArgs;
                if (lMouse != null)
                {
                    if (lMouse.Button != MouseButtons.Right)
                        return;
                    if (aView != null)
                        lHit = aView.CalcHitInfo(new Point(lMouse.X, lMouse.Y));
                }
                else if (lMenuArgs != null)
                {
                    lHit = lMenuArgs.HitInfo;
                    if (lHit == null && aView != null)
                        lHit = aView.CalcHitInfo(lMenuArgs.Point);
                }

                if (lHit != null)
                {
                    if (lHit.InColumnPanel && !aShowInColumnHeader)
                        return;
                    if (lHit.InGroupPanel && !aShowInGroupPanel)
                        return;
                }
                if (lMenuArgs != null)
                    lMenuArgs.Allow = false;

                MenuState lState = FMenus.GetOrCreateValue(aMenu);
                if (aView != null)
                    lState.View = aView;
                if (lState.SelectAll != null)
                    lState.SelectAll.Enabled = lState.View != null && lState.View.OptionsSelection.MultiSelect;
                aMenu.ShowPopup(aScreenPoint);
            }

            /// <summary>The rows to copy or save: the selected rows, else the focused row.</summary>
            private static List<int> SelectedRowHandles(DevExpress.XtraGrid.Views.Grid.GridView aView)
            {
                List<int> lRows = new List<int>(aView.GetSelectedRows());
                if (lRows.Count == 0 && aView.IsDataRow(aView.FocusedRowHandle))
                    lRows.Add(aView.FocusedRowHandle);
                return lRows;
            }

            private static List<int> VisibleRowHandles(DevExpress.XtraGrid.Views.Grid.GridView aView)
            {
                List<int> lRows = new List<int>();
                for (int i = 0; i < aView.RowCount; i++)
                {
                    int lHandle = aView.GetVisibleRowHandle(i);
                    if (aView.IsDataRow(lHandle))
                        lRows.Add(lHandle);
                }
                return lRows;
            }

            /// <summary>The visible columns' captions and the rows' display texts, tab separated.</summary>
            public static string RowsToText(DevExpress.XtraGrid.Views.Grid.GridView aView, IList<int> aRowHandles)
            {
                StringBuilder lText = new StringBuilder();
                List<string> lCells = new List<string>();
                foreach (GridColumn lColumn in aView.VisibleColumns)
                    lCells.Add(lColumn.GetCaption());
                lText.AppendLine(string.Join("\t", lCells));
                foreach (int lHandle in aRowHandles)
                {
                    lCells.Clear();
                    foreach (GridColumn lColumn in aView.VisibleColumns)
                        lCells.Add(OneLine(aView.GetRowCellDisplayText(lHandle, lColumn)));
                    lText.AppendLine(string.Join("\t", lCells));
                }
                return lText.ToString();
            }

            /// <summary>
            /// The rows as an HTML table; with aSQLTexts (one per row), a last column holds each
            /// row's SQL.
            /// </summary>
            public static string RowsToHtml(DevExpress.XtraGrid.Views.Grid.GridView aView, IList<int> aRowHandles, StringCollection aSQLTexts)
            {
                bool lWithSQL = aSQLTexts != null && aSQLTexts.Count == aRowHandles.Count;
                StringBuilder lHtml = new StringBuilder();
                lHtml.AppendLine("<html><head><meta charset=\"utf-8\"></head><body>");
                lHtml.AppendLine("<table border=\"1\" cellspacing=\"0\" cellpadding=\"3\">");
                lHtml.Append("<tr>");
                foreach (GridColumn lColumn in aView.VisibleColumns)
                    lHtml.Append("<th>").Append(WebUtility.HtmlEncode(lColumn.GetCaption())).Append("</th>");
                if (lWithSQL)
                    lHtml.Append("<th>SQL</th>");
                lHtml.AppendLine("</tr>");
                for (int i = 0; i < aRowHandles.Count; i++)
                {
                    lHtml.Append("<tr>");
                    foreach (GridColumn lColumn in aView.VisibleColumns)
                        lHtml.Append("<td>").Append(WebUtility.HtmlEncode(aView.GetRowCellDisplayText(aRowHandles[i], lColumn))).Append("</td>");
                    if (lWithSQL)
                        lHtml.Append("<td><pre>").Append(WebUtility.HtmlEncode(aSQLTexts[i])).Append("</pre></td>");
                    lHtml.AppendLine("</tr>");
                }
                lHtml.AppendLine("</table></body></html>");
                return lHtml.ToString();
            }

            /// <summary>The statements as a script, each ended by a semicolon and a blank line.</summary>
            public static string SQLTextsToScript(StringCollection aSQLTexts)
            {
                StringBuilder lScript = new StringBuilder();
                foreach (string lSQL in aSQLTexts)
                {
                    string lText = (lSQL ?? string.Empty).TrimEnd();
                    if (lText.Length == 0)
                        continue;
                    lScript.Append(lText);
                    if (!lText.EndsWith(";") && !lText.EndsWith("/"))
                        lScript.Append(';');
                    lScript.AppendLine().AppendLine();
                }
                return lScript.ToString();
            }

            private static string OneLine(string aText)
            {
                return (aText ?? string.Empty).Replace("\r\n", " ").Replace('\n', ' ').Replace('\r', ' ').Replace('\t', ' ');
            }

            private static void CopyRows(DevExpress.XtraGrid.Views.Grid.GridView aView)
            {
                if (aView == null)
                    return;
                List<int> lRows = SelectedRowHandles(aView);
                if (lRows.Count == 0)
                    return;
                Clipboard.SetText(RowsToText(aView, lRows));
            }

            /// <summary>
            /// Asks for a file and saves the grid's rows into it, the kind of document after the
            /// file's extension. OnBeforeSave is raised first; a screen that saves its SQL puts the
            /// rows' SQL texts (a StringCollection) in the grid control's Tag there.
            /// </summary>
            private static void SaveRows(DevExpress.XtraGrid.Views.Grid.GridView aView)
            {
                if (aView == null)
                    return;
                string lFileName = ShowSaveFileDialog(C_SaveAs.TrimEnd('.'), C_SaveFilter, string.Empty, string.Empty);
                if (string.IsNullOrEmpty(lFileName))
                    return;
                DocumentType lType = DocumentTypeOfFile(lFileName);
                SaveEventArgs lArgs = new SaveEventArgs(lType, lFileName);
                BeforeSaveEventHandler lHandler = OnBeforeSave;
                if (lHandler != null)
                    lHandler(aView, lArgs);
                if (lArgs.Cancel)
                    return;

                List<int> lRows = VisibleRowHandles(aView);
                StringCollection lSQLTexts = aView.GridControl == null ? null : aView.GridControl.Tag as StringCollection;
                string lContent;
                switch (lType)
                {
                    case DocumentType.HTML:
                        lContent = RowsToHtml(aView, lRows, lSQLTexts);
                        break;
                    case DocumentType.SQLText:
                        lContent = lSQLTexts != null ? SQLTextsToScript(lSQLTexts) : RowsToText(aView, lRows);
                        break;
                    default:
                        lContent = RowsToText(aView, lRows);
                        break;
                }
                File.WriteAllText(lFileName, lContent, Encoding.UTF8);
            }

            public static DocumentType DocumentTypeOfFile(string aFileName)
            {
                switch (Path.GetExtension(aFileName ?? string.Empty).ToLowerInvariant())
                {
                    case ".htm":
                    case ".html":
                        return DocumentType.HTML;
                    case ".sql":
                        return DocumentType.SQLText;
                    case ".xml":
                        return DocumentType.XML;
                    case ".xls":
                    case ".xlsx":
                        return DocumentType.Excel;
                    default:
                        return DocumentType.Text;
                }
            }
        }
    }
}
