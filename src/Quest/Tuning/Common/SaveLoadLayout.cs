using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Text;
using System.Xml;
using ActiproSoftware.UIStudio.Dock;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// Saves the layouts of the screens (dock managers, bar managers, grid views) to files in the
    /// user's layout folder, keyed by a file name, and loads them back. A screen without a saved
    /// layout takes the default layout of that name from the resources passed in, or keeps the one
    /// it was designed with. Deleting a layout brings the default back at the next load. A layout
    /// that cannot be read or written is logged and skipped; it never stops the screen.
    /// </summary>
    public static partial class SaveLoadLayout
    {
        private static string FLayoutDirectory;

        /// <summary>The folder the layouts are kept in (under the user's local application data unless set).</summary>
        public static string LayoutDirectory
        {
            get
            {
                if (string.IsNullOrEmpty(FLayoutDirectory))
                    FLayoutDirectory = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "SQLTuning", "Layouts");
                return FLayoutDirectory;
            }
            set { FLayoutDirectory = value; }
        }

        /// <summary>The folder of the layouts that the screens share (look-up lists such as the connection picker).</summary>
        public static string CommonLayoutDirectory
        {
            get { return Path.Combine(LayoutDirectory, "Common"); }
        }

        /// <summary>The full path of a layout file name.</summary>
        public static string GetLayoutFilePath(string aFileName)
        {
            return Path.Combine(LayoutDirectory, aFileName);
        }

        public static string GetCommonLayoutFilePath(string aFileName)
        {
            return Path.Combine(CommonLayoutDirectory, aFileName);
        }

        #region Dock manager
        public static void SaveDockManager(DockManager aDockManager, string aFileName)
        {
            if (aDockManager == null)
                return;
            Save(aFileName, path => aDockManager.SaveToolWindowLayoutToFile(path));
        }

        public static void LoadDockManager(ResourceManager aResource, DockManager aDockManager, string aFileName)
        {
            if (aDockManager == null)
                return;
            Load(aResource, aFileName,
                path => aDockManager.LoadToolWindowLayoutFromFile(path),
                xml => aDockManager.LoadToolWindowLayoutFromString(xml));
        }
        #endregion

        #region Bar manager
        public static void SaveBarManager(BarManager aBarManager, string aFileName)
        {
            if (aBarManager == null)
                return;
            Save(aFileName, path => aBarManager.SaveLayoutToXml(path));
        }

        public static void LoadBarManager(ResourceManager aResource, BarManager aBarManager, string aFileName)
        {
            if (aBarManager == null)
                return;
            Load(aResource, aFileName,
                path => aBarManager.RestoreLayoutFromXml(path),
                xml =>
                {
                    using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
                        aBarManager.RestoreLayoutFromStream(stream);
                });
        }
        #endregion

        #region Grid view
        /// <summary>Saves each column's visibility, position, width and sort order.</summary>
        public static void SaveGridView(ColumnView aView, string aFileName)
        {
            if (aView == null)
                return;
            Save(aFileName, path =>
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                using (XmlWriter writer = XmlWriter.Create(path, settings))
                {
                    writer.WriteStartElement("GridLayout");
                    foreach (GridColumn column in aView.Columns)
                    {
                        string key = ColumnKey(column);
                        if (string.IsNullOrEmpty(key))
                            continue;
                        writer.WriteStartElement("Column");
                        writer.WriteAttributeString("Key", key);
                        writer.WriteAttributeString("Visible", column.Visible ? "true" : "false");
                        writer.WriteAttributeString("VisibleIndex", column.VisibleIndex.ToString(CultureInfo.InvariantCulture));
                        writer.WriteAttributeString("Width", column.Width.ToString(CultureInfo.InvariantCulture));
                        writer.WriteAttributeString("SortOrder", column.SortOrder.ToString());
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
            });
        }

        public static void LoadGridView(ResourceManager aResource, ColumnView aView, string aFileName)
        {
            if (aView == null)
                return;
            Load(aResource, aFileName,
                path => ApplyGridLayout(aView, File.ReadAllText(path)),
                xml => ApplyGridLayout(aView, xml));
        }

        private static string ColumnKey(GridColumn aColumn)
        {
            return !string.IsNullOrEmpty(aColumn.Name) ? aColumn.Name : aColumn.FieldName;
        }

        /// <summary>Applies a grid layout to the columns of the same name; columns the layout does not know keep their state.</summary>
        private static void ApplyGridLayout(ColumnView aView, string aXml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(aXml);
            Dictionary<string, GridColumn> columns = new Dictionary<string, GridColumn>(StringComparer.OrdinalIgnoreCase);
            foreach (GridColumn column in aView.Columns)
            {
                string key = ColumnKey(column);
                if (!string.IsNullOrEmpty(key) && !columns.ContainsKey(key))
                    columns.Add(key, column);
            }
            List<KeyValuePair<int, GridColumn>> visible = new List<KeyValuePair<int, GridColumn>>();
            aView.BeginUpdate();
            try
            {
                foreach (XmlElement node in doc.DocumentElement.SelectNodes("Column"))
                {
                    GridColumn column;
                    if (!columns.TryGetValue(node.GetAttribute("Key"), out column))
                        continue;
                    int width;
                    if (int.TryParse(node.GetAttribute("Width"), NumberStyles.Integer, CultureInfo.InvariantCulture, out width) && width > 0)
                        column.Width = width;
                    ColumnSortOrder sortOrder;
                    if (System.Enum.TryParse(node.GetAttribute("SortOrder"), out sortOrder))
                        column.SortOrder = sortOrder;
                    int visibleIndex;
                    if (node.GetAttribute("Visible") == "true" && int.TryParse(node.GetAttribute("VisibleIndex"), NumberStyles.Integer, CultureInfo.InvariantCulture, out visibleIndex) && visibleIndex >= 0)
                        visible.Add(new KeyValuePair<int, GridColumn>(visibleIndex, column));
                    else
                        column.Visible = false;
                }
                visible.Sort((a, b) => a.Key.CompareTo(b.Key));
                for (int i = 0; i < visible.Count; i++)
                {
                    visible[i].Value.Visible = true;
                    visible[i].Value.VisibleIndex = i;
                }
            }
            finally
            {
                aView.EndUpdate();
            }
        }
        #endregion

        #region Delete
        /// <summary>Deletes the saved layout of that name; true when there is none left.</summary>
        public static bool DeleteLayout(string aFileName)
        {
            return DeleteFile(GetLayoutFilePath(aFileName));
        }

        /// <summary>Deletes a saved layout of the shared folder (look-up lists); true when there is none left.</summary>
        public static bool DeleteLookUpEditLayoutInCommon(string aFileName)
        {
            return DeleteFile(GetCommonLayoutFilePath(aFileName));
        }

        private static bool DeleteFile(string aPath)
        {
            try
            {
                if (File.Exists(aPath))
                    File.Delete(aPath);
                return true;
            }
            catch (Exception ex)
            {
                TLogMessage.SendError(LogCategory.General, "Cannot delete the layout " + aPath + ": " + ex.Message);
                return false;
            }
        }
        #endregion

        #region Helpers
        private static void Save(string aFileName, Action<string> aWrite)
        {
            if (string.IsNullOrEmpty(aFileName))
                return;
            string path = GetLayoutFilePath(aFileName);
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                aWrite(path);
            }
            catch (Exception ex)
            {
                TLogMessage.SendError(LogCategory.General, "Cannot save the layout " + path + ": " + ex.Message);
            }
        }

        /// <summary>Loads the saved layout file, or else the default layout the resources hold under that name.</summary>
        private static void Load(ResourceManager aResource, string aFileName, Action<string> aLoadFile, Action<string> aLoadXml)
        {
            if (string.IsNullOrEmpty(aFileName))
                return;
            string path = GetLayoutFilePath(aFileName);
            try
            {
                if (File.Exists(path))
                {
                    aLoadFile(path);
                    return;
                }
                string xml = DefaultLayout(aResource, aFileName);
                if (!string.IsNullOrEmpty(xml))
                    aLoadXml(xml);
            }
            catch (Exception ex)
            {
                TLogMessage.SendError(LogCategory.General, "Cannot load the layout " + aFileName + ": " + ex.Message);
            }
        }

        /// <summary>The default layout of that name in the resources (by the file name, or by it without ".xml"), as text.</summary>
        private static string DefaultLayout(ResourceManager aResource, string aFileName)
        {
            if (aResource == null)
                return null;
            object value = null;
            try
            {
                value = aResource.GetObject(aFileName) ?? aResource.GetObject(Path.GetFileNameWithoutExtension(aFileName));
            }
            catch (MissingManifestResourceException)
            {
                return null;
            }
            byte[] bytes = value as byte[];
            if (bytes != null)
                return Encoding.UTF8.GetString(bytes);
            return value as string;
        }
        #endregion
    }
}
