using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Xml;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The layout a ucPopupTreeEdit keeps of its drop-down (its size), in the shared layout folder
    /// under LayoutFileName: read before the drop-down first opens, written when it closes. An
    /// empty LayoutFileName keeps no layout.
    /// </summary>
    public partial class PopupTreeEditLayout
    {
        public PopupTreeEditLayout()
        {
            LayoutFileName = string.Empty;
        }

        /// <summary>The name of the layout file (in the shared layout folder); empty: none.</summary>
        public string LayoutFileName { get; set; }

        private string LayoutPath
        {
            get { return string.IsNullOrEmpty(LayoutFileName) ? null : SaveLoadLayout.GetCommonLayoutFilePath(LayoutFileName); }
        }

        /// <summary>The size kept in the layout file; Empty when there is none (or it cannot be read).</summary>
        public Size LoadPopupSize()
        {
            string path = LayoutPath;
            if (path == null || !File.Exists(path)) return Size.Empty;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                XmlElement popup = doc.DocumentElement["Popup"];
                int width, height;
                if (popup != null
                    && int.TryParse(popup.GetAttribute("Width"), NumberStyles.Integer, CultureInfo.InvariantCulture, out width)
                    && int.TryParse(popup.GetAttribute("Height"), NumberStyles.Integer, CultureInfo.InvariantCulture, out height)
                    && width > 0 && height > 0)
                    return new Size(width, height);
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
            catch (XmlException) { }
            return Size.Empty;
        }

        /// <summary>Writes the drop-down's size to the layout file.</summary>
        public void SavePopupSize(Size aSize)
        {
            string path = LayoutPath;
            if (path == null) return;
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("PopupTreeEditLayout");
            doc.AppendChild(root);
            XmlElement popup = doc.CreateElement("Popup");
            popup.SetAttribute("Width", aSize.Width.ToString(CultureInfo.InvariantCulture));
            popup.SetAttribute("Height", aSize.Height.ToString(CultureInfo.InvariantCulture));
            root.AppendChild(popup);
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                doc.Save(path);
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
        }
    }
}
