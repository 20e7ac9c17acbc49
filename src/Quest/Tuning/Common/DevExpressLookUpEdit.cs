using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Quest.Tuning.Common.Business;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The look-up editor of the program. With UseLayout, the widths and visibility of its
    /// drop-down columns are kept in the layout file LayoutFileName (in the layout folder): read
    /// before the drop-down first opens (from LayoutResourceManager, under the file's name, when
    /// the user has none yet) and written when it closes.
    /// </summary>
    public partial class DevExpressLookUpEdit : LookUpEdit, IUseCustomFont
    {
        private bool FLayoutLoaded;

        public DevExpressLookUpEdit()
        {
            UseLayout = true;
            LayoutFileName = string.Empty;
            Closed += (s, e) => SaveLayout();
        }

        [DefaultValue(true)]
        public bool UseLayout { get; set; }

        /// <summary>The name of the layout file (in the layout folder); empty: no layout is kept.</summary>
        [DefaultValue("")]
        public string LayoutFileName { get; set; }

        /// <summary>Where the default layout is found when the user has none saved.</summary>
        [Browsable(false), DefaultValue(null)]
        public ResourceManager LayoutResourceManager { get; set; }

        /// <summary>Takes the font the user chose for the place.</summary>
        public void UseCustomFont(CustomFontUserType type, Font font)
        {
            if (font != null && !Font.Equals(font)) Font = font;
        }

        private bool KeepsLayout { get { return UseLayout && !string.IsNullOrEmpty(LayoutFileName); } }

        private string LayoutPath { get { return SaveLoadLayout.GetLayoutFilePath(LayoutFileName); } }

        public override void ShowPopup()
        {
            if (KeepsLayout && !FLayoutLoaded)
            {
                FLayoutLoaded = true;
                LoadLayout();
            }
            base.ShowPopup();
        }

        private void LoadLayout()
        {
            string xml = null;
            try
            {
                if (File.Exists(LayoutPath)) xml = File.ReadAllText(LayoutPath);
                else if (LayoutResourceManager != null) xml = LayoutResourceManager.GetString(Path.GetFileNameWithoutExtension(LayoutFileName), CultureInfo.InvariantCulture);
            }
            catch (IOException) { xml = null; }
            catch (UnauthorizedAccessException) { xml = null; }
            catch (MissingManifestResourceException) { xml = null; }
            if (string.IsNullOrEmpty(xml)) return;

            XmlDocument doc = new XmlDocument();
            try { doc.LoadXml(xml); }
            catch (XmlException) { return; }
            foreach (XmlElement e in doc.DocumentElement.GetElementsByTagName("Column"))
            {
                string field = e.GetAttribute("FieldName");
                foreach (LookUpColumnInfo c in Properties.Columns)
                {
                    if (!string.Equals(c.FieldName, field, StringComparison.Ordinal)) continue;
                    int width;
                    if (int.TryParse(e.GetAttribute("Width"), NumberStyles.Integer, CultureInfo.InvariantCulture, out width) && width > 0) c.Width = width;
                    bool visible;
                    if (bool.TryParse(e.GetAttribute("Visible"), out visible)) c.Visible = visible;
                }
            }
        }

        private void SaveLayout()
        {
            if (!KeepsLayout || !FLayoutLoaded) return;
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("LookUpLayout");
            doc.AppendChild(root);
            foreach (LookUpColumnInfo c in Properties.Columns)
            {
                XmlElement e = doc.CreateElement("Column");
                e.SetAttribute("FieldName", c.FieldName ?? string.Empty);
                e.SetAttribute("Width", c.Width.ToString(CultureInfo.InvariantCulture));
                e.SetAttribute("Visible", c.Visible.ToString());
                root.AppendChild(e);
            }
            try
            {
                string dir = Path.GetDirectoryName(LayoutPath);
                if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
                doc.Save(LayoutPath);
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
        }
    }
}
