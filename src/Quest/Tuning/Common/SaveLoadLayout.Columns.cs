using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Xml;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// Tree list layouts, and the "custom columns" layouts of grids whose data source is rebound
    /// often: the columns shown and the sort are kept as lists of column stand-ins (a GridColumn
    /// with the Name, VisibleIndex and SortOrder of the real one), saved and loaded by name, and
    /// applied to the view after each rebind.
    /// </summary>
    public static partial class SaveLoadLayout
    {
        #region Tree list
        /// <summary>Saves each column's visibility, position, width and sort order.</summary>
        public static void SaveTreeList(TreeList aTreeList, string aFileName)
        {
            // A null tree list saves nothing, and no file or folder is created.
            if (aTreeList == null)
                return;
            // Save does nothing for an empty file name, creates the layout folder first and logs
            // any exception thrown by this writer.
            Save(aFileName, path =>
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                using (XmlWriter writer = XmlWriter.Create(path, settings))
                {
                    writer.WriteStartElement("TreeListLayout");
                    foreach (TreeListColumn column in aTreeList.Columns)
                    {
                        // A column with neither a name nor a field name has no key, so it is left
                        // out; the loader could not match it anyway.
                        string key = TreeColumnKey(column);
                        if (string.IsNullOrEmpty(key))
                            continue;
                        writer.WriteStartElement("Column");
                        writer.WriteAttributeString("Key", key);
                        writer.WriteAttributeString("Visible", column.Visible ? "true" : "false");
                        // Numbers use the invariant culture so the file parses the same under any
                        // regional settings.
                        writer.WriteAttributeString("VisibleIndex", column.VisibleIndex.ToString(CultureInfo.InvariantCulture));
                        writer.WriteAttributeString("Width", column.Width.ToString(CultureInfo.InvariantCulture));
                        // The enum name is written, which Enum.TryParse in ApplyTreeListLayout
                        // reads back.
                        writer.WriteAttributeString("SortOrder", column.SortOrder.ToString());
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
            });
        }

        public static void LoadTreeList(ResourceManager aResource, TreeList aTreeList, string aFileName)
        {
            if (aTreeList == null)
                return;
            // Load uses the saved file when one exists, otherwise the default text from the
            // resources; both routes end in ApplyTreeListLayout.
            Load(aResource, aFileName,
                path => ApplyTreeListLayout(aTreeList, File.ReadAllText(path)),
                xml => ApplyTreeListLayout(aTreeList, xml));
        }

        private static string TreeColumnKey(TreeListColumn aColumn)
        {
            // The name wins over the field name: a column with an empty name and field "Cost" gets
            // the key "Cost".
            return !string.IsNullOrEmpty(aColumn.Name) ? aColumn.Name : aColumn.FieldName;
        }

        private static void ApplyTreeListLayout(TreeList aTreeList, string aXml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(aXml);
            // Keys ignore case. The ContainsKey check keeps the first column of a duplicate key
            // and avoids the exception Add would throw.
            Dictionary<string, TreeListColumn> columns = new Dictionary<string, TreeListColumn>(StringComparer.OrdinalIgnoreCase);
            foreach (TreeListColumn column in aTreeList.Columns)
            {
                string key = TreeColumnKey(column);
                if (!string.IsNullOrEmpty(key) && !columns.ContainsKey(key))
                    columns.Add(key, column);
            }
            // The finally block keeps BeginUpdate and EndUpdate paired even when a setter throws
            // partway through the file.
            aTreeList.BeginUpdate();
            try
            {
                // Elements whose key matches no column are skipped, and columns the file does not
                // mention keep their current state. Malformed XML has already thrown in LoadXml
                // and is logged by Load.
                foreach (XmlElement node in doc.DocumentElement.SelectNodes("Column"))
                {
                    TreeListColumn column;
                    if (!columns.TryGetValue(node.GetAttribute("Key"), out column))
                        continue;
                    int width;
                    // A missing or unparsable width, or one of zero or less, leaves the current
                    // width.
                    if (int.TryParse(node.GetAttribute("Width"), NumberStyles.Integer, CultureInfo.InvariantCulture, out width) && width > 0)
                        column.Width = width;
                    System.Windows.Forms.SortOrder sortOrder;
                    // A missing or unknown sort name leaves the column's sort order as it is.
                    if (System.Enum.TryParse(node.GetAttribute("SortOrder"), out sortOrder))
                        column.SortOrder = sortOrder;
                    int visibleIndex;
                    // Anything but exactly "true", including a missing attribute, hides the
                    // column. The position is applied only to shown columns, one element at a time
                    // in file order.
                    bool visible = node.GetAttribute("Visible") == "true";
                    column.Visible = visible;
                    if (visible && int.TryParse(node.GetAttribute("VisibleIndex"), NumberStyles.Integer, CultureInfo.InvariantCulture, out visibleIndex) && visibleIndex >= 0)
                        column.VisibleIndex = visibleIndex;
                }
            }
            finally
            {
                aTreeList.EndUpdate();
            }
        }
        #endregion

        #region Custom columns
        /// <summary>The place in aList of the stand-in of aColumn (same name); -1 when it has none.</summary>
        public static int GetColumnIndex(IList<GridColumn> aList, GridColumn aColumn)
        {
            // A null list or column has no place, so the result is -1.
            if (aList == null || aColumn == null)
                return -1;
            string key = ColumnKey(aColumn);
            for (int i = 0; i < aList.Count; i++)
            {
                if (aList[i] == aColumn || string.Equals(ColumnKey(aList[i]), key, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Puts the entries of aList from aBeginIndex to aEndIndex in the order of their VisibleIndex and
        /// numbers them by place. An entry whose VisibleIndex was just set to a place another holds (a
        /// column dropped there) goes before it, and the others move one on.
        /// </summary>
        public static void UpdateColumnsIndex(IList<GridColumn> aList, int aBeginIndex, int aEndIndex)
        {
            if (aList == null || aList.Count == 0)
                return;
            // The bounds may come in either order and are clamped to the list: (5, 2) on a
            // four-entry list gives begin 2, end 3.
            int begin = Math.Max(0, Math.Min(aBeginIndex, aEndIndex));
            int end = Math.Min(aList.Count - 1, Math.Max(aBeginIndex, aEndIndex));
            if (begin > end)
                return;
            // Each entry keeps its old place as the pair's key so the sort can tell which entry
            // was moved.
            List<KeyValuePair<int, GridColumn>> range = new List<KeyValuePair<int, GridColumn>>();
            for (int i = begin; i <= end; i++)
                range.Add(new KeyValuePair<int, GridColumn>(i, aList[i]));
            // The sort goes by VisibleIndex first. On a tie, the entry whose VisibleIndex differs
            // from its old place goes first, then lower old place first. Example: A0 B1 C2 D3 with
            // D dropped at 1 gives A(0), B(1), C(2), D(1, old place 3); D ties with B and was
            // moved, so the order becomes A D B C.
            range.Sort((a, b) =>
            {
                int byIndex = a.Value.VisibleIndex.CompareTo(b.Value.VisibleIndex);
                if (byIndex != 0)
                    return byIndex;
                bool aMoved = a.Value.VisibleIndex != a.Key;
                bool bMoved = b.Value.VisibleIndex != b.Key;
                if (aMoved != bMoved)
                    return aMoved ? -1 : 1;
                return a.Key.CompareTo(b.Key);
            });
            // The sorted entries are written back into the same slots and numbered begin, begin+1,
            // and so on; entries outside the range are not touched.
            for (int i = 0; i < range.Count; i++)
            {
                aList[begin + i] = range[i].Value;
                aList[begin + i].VisibleIndex = begin + i;
            }
        }

        /// <summary>
        /// A new GridColumn carrying only the key (as its Name), a position and a sort order;
        /// width, field name and other settings are not carried over.
        /// </summary>
        private static GridColumn StandIn(GridColumn aColumn, int aVisibleIndex)
        {
            GridColumn standIn = new GridColumn();
            standIn.Name = ColumnKey(aColumn);
            standIn.VisibleIndex = aVisibleIndex;
            standIn.SortOrder = aColumn.SortOrder;
            return standIn;
        }

        /// <summary>
        /// Shows the view's columns that aShowColumns names, in its order, and hides the others. An
        /// empty list is first filled with the columns the view shows now, so that the view keeps them.
        /// </summary>
        public static void SetViewVisableColumns(GridView aView, BindingList<GridColumn> aShowColumns)
        {
            if (aView == null || aShowColumns == null)
                return;
            // An empty list is seeded from the columns the view shows now, numbered 0 onwards, and
            // the view itself is left unchanged.
            if (aShowColumns.Count == 0)
            {
                List<GridColumn> shown = new List<GridColumn>(aView.VisibleColumns);
                for (int i = 0; i < shown.Count; i++)
                    aShowColumns.Add(StandIn(shown[i], i));
                return;
            }
            // The work is done on a copy sorted by VisibleIndex, so the caller's list keeps its
            // order.
            List<GridColumn> ordered = new List<GridColumn>(aShowColumns);
            ordered.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));
            aView.BeginUpdate();
            try
            {
                foreach (GridColumn column in aView.Columns)
                {
                    if (GetColumnIndex(ordered, column) < 0)
                        column.Visible = false;
                }
                int place = 0;
                foreach (GridColumn standIn in ordered)
                {
                    GridColumn column = FindViewColumn(aView, standIn);
                    if (column == null)
                        continue;
                    column.Visible = true;
                    column.VisibleIndex = place++;
                }
            }
            finally
            {
                aView.EndUpdate();
            }
        }

        /// <summary>Sorts the view as aSortColumns says (in its order), by the shown columns only; an empty list leaves the sort as it is.</summary>
        public static void SortView(GridView aView, BindingList<GridColumn> aShowColumns, BindingList<GridColumn> aSortColumns)
        {
            // An empty sort list returns before ClearSorting, which is why the current sort
            // survives.
            if (aView == null || aSortColumns == null || aSortColumns.Count == 0)
                return;
            aView.BeginUpdate();
            try
            {
                // Sorting is cleared first so that afterwards only the listed columns sort the
                // view.
                aView.ClearSorting();
                foreach (GridColumn standIn in aSortColumns)
                {
                    // Entries with no sort direction add nothing.
                    if (standIn.SortOrder == ColumnSortOrder.None)
                        continue;
                    // When the show list has entries, a sort entry naming a column that is not
                    // shown is dropped; a null or empty show list lets every entry through.
                    if (aShowColumns != null && aShowColumns.Count > 0 && GetColumnIndex(aShowColumns, standIn) < 0)
                        continue;
                    GridColumn column = FindViewColumn(aView, standIn);
                    if (column != null)
                        column.SortOrder = standIn.SortOrder;
                }
            }
            finally
            {
                aView.EndUpdate();
            }
        }

        /// <summary>
        /// Records the sort the view has now, after the user sorted by aSortedColumn: aSortColumns
        /// becomes the view's sorted columns in order, with their sort orders.
        /// </summary>
        public static void AddSortColumns(GridView aView, GridColumn aSortedColumn, BindingList<GridColumn> aSortColumns)
        {
            if (aView == null || aSortColumns == null)
                return;
            // The list is rebuilt on every call from the view's sorted columns and numbered 0
            // onwards in that order.
            aSortColumns.Clear();
            int place = 0;
            foreach (GridColumn column in aView.SortedColumns)
                aSortColumns.Add(StandIn(column, place++));
            // If the just-sorted column is not yet among the view's sorted columns but has a
            // direction, it is put at the front with index 0 and the others keep their numbers.
            if (aSortedColumn != null && GetColumnIndex(aSortColumns, aSortedColumn) < 0 && aSortedColumn.SortOrder != ColumnSortOrder.None)
                aSortColumns.Insert(0, StandIn(aSortedColumn, 0));
        }

        private static GridColumn FindViewColumn(GridView aView, GridColumn aStandIn)
        {
            // A linear search returns the first view column with the same key, ignoring case, or
            // null when the view has none.
            string key = ColumnKey(aStandIn);
            foreach (GridColumn column in aView.Columns)
            {
                if (string.Equals(ColumnKey(column), key, StringComparison.OrdinalIgnoreCase))
                    return column;
            }
            return null;
        }

        /// <summary>Saves the lists of shown and sorted columns under aFileName.</summary>
        public static void SaveCustomCloumnsLayout(string aFileName, BindingList<GridColumn> aShowColumns, BindingList<GridColumn> aSortColumns)
        {
            Save(aFileName, path =>
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                using (XmlWriter writer = XmlWriter.Create(path, settings))
                {
                    // The root holds a Show element and then a Sort element, which
                    // ReadCustomColumns finds by name.
                    writer.WriteStartElement("CustomColumnsLayout");
                    WriteStandIns(writer, "Show", aShowColumns);
                    WriteStandIns(writer, "Sort", aSortColumns);
                    writer.WriteEndElement();
                }
            });
        }

        private static void WriteStandIns(XmlWriter aWriter, string aElement, IEnumerable<GridColumn> aColumns)
        {
            aWriter.WriteStartElement(aElement);
            // A null list still writes an empty element, so loading it clears that list.
            if (aColumns != null)
            {
                foreach (GridColumn column in aColumns)
                {
                    aWriter.WriteStartElement("Column");
                    aWriter.WriteAttributeString("Name", ColumnKey(column));
                    aWriter.WriteAttributeString("VisibleIndex", column.VisibleIndex.ToString(CultureInfo.InvariantCulture));
                    aWriter.WriteAttributeString("SortOrder", column.SortOrder.ToString());
                    aWriter.WriteEndElement();
                }
            }
            aWriter.WriteEndElement();
        }

        /// <summary>Fills the lists of shown and sorted columns from the layout saved under aFileName (or its default in the resources).</summary>
        public static void LoadCustomColumnsLayout(ResourceManager aResource, string aFileName, BindingList<GridColumn> aShowColumns, BindingList<GridColumn> aSortColumns)
        {
            // This uses the same rule as the other loaders: the saved file first, otherwise the
            // resource default.
            Load(aResource, aFileName,
                path => ReadCustomColumns(File.ReadAllText(path), aShowColumns, aSortColumns),
                xml => ReadCustomColumns(xml, aShowColumns, aSortColumns));
        }

        private static void ReadCustomColumns(string aXml, BindingList<GridColumn> aShowColumns, BindingList<GridColumn> aSortColumns)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(aXml);
            // A missing Show or Sort element gives null, and that list is left untouched.
            ReadStandIns(doc.DocumentElement.SelectSingleNode("Show") as XmlElement, aShowColumns);
            ReadStandIns(doc.DocumentElement.SelectSingleNode("Sort") as XmlElement, aSortColumns);
        }

        private static void ReadStandIns(XmlElement aElement, BindingList<GridColumn> aColumns)
        {
            if (aElement == null || aColumns == null)
                return;
            // The list is cleared first, so loaded entries replace the old ones rather than add to
            // them.
            aColumns.Clear();
            foreach (XmlElement node in aElement.SelectNodes("Column"))
            {
                GridColumn standIn = new GridColumn();
                standIn.Name = node.GetAttribute("Name");
                int visibleIndex;
                // An unparsable position or sort name leaves the new GridColumn's default value in
                // place.
                if (int.TryParse(node.GetAttribute("VisibleIndex"), NumberStyles.Integer, CultureInfo.InvariantCulture, out visibleIndex))
                    standIn.VisibleIndex = visibleIndex;
                ColumnSortOrder sortOrder;
                if (System.Enum.TryParse(node.GetAttribute("SortOrder"), out sortOrder))
                    standIn.SortOrder = sortOrder;
                aColumns.Add(standIn);
            }
        }
        #endregion
    }
}
