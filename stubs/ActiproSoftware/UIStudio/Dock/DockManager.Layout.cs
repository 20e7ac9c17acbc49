// Part of the stand-in for ActiproSoftware.UIStudio.Dock.DockManager: saves the tool window
// layout (where each tool window is, its docked size, which one each container shows, and the side
// and size of each container docked in the host) as XML, and loads it back.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace ActiproSoftware.UIStudio.Dock
{
    public partial class DockManager
    {
        private const string LayoutRoot = "ToolWindowLayout";

        /// <summary>Writes the layout to the given XML writer.</summary>
        public void SaveToolWindowLayout(XmlWriter writer)
        {
            writer.WriteStartElement(LayoutRoot);
            foreach (DockContainer container in FContainers)
            {
                if (container.Parent == null || container.Parent != FHostContainerControl || string.IsNullOrEmpty(container.Name))
                {
                    continue;
                }
                writer.WriteStartElement("Container");
                writer.WriteAttributeString("Name", container.Name);
                writer.WriteAttributeString("Dock", container.Dock.ToString());
                writer.WriteAttributeString("Width", container.Width.ToString(CultureInfo.InvariantCulture));
                writer.WriteAttributeString("Height", container.Height.ToString(CultureInfo.InvariantCulture));
                writer.WriteEndElement();
            }
            foreach (ToolWindow window in FToolWindows)
            {
                if (string.IsNullOrEmpty(window.Key))
                {
                    continue;
                }
                ToolWindowContainer home = window.HomeContainer;
                writer.WriteStartElement("ToolWindow");
                writer.WriteAttributeString("Key", window.Key);
                writer.WriteAttributeString("State", window.State.ToString());
                writer.WriteAttributeString("Width", window.DockedSize.Width.ToString(CultureInfo.InvariantCulture));
                writer.WriteAttributeString("Height", window.DockedSize.Height.ToString(CultureInfo.InvariantCulture));
                writer.WriteAttributeString("Selected",
                    (home != null && window.State == ToolWindowState.Docked && home.SelectedToolWindow == window) ? "true" : "false");
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        /// <summary>The layout as an XML string.</summary>
        public string SaveToolWindowLayoutToString()
        {
            StringBuilder text = new StringBuilder();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.OmitXmlDeclaration = true;
            using (XmlWriter writer = XmlWriter.Create(text, settings))
            {
                SaveToolWindowLayout(writer);
            }
            return text.ToString();
        }

        /// <summary>Writes the layout to an XML file.</summary>
        public void SaveToolWindowLayoutToFile(string path)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(path, settings))
            {
                writer.WriteStartDocument();
                SaveToolWindowLayout(writer);
                writer.WriteEndDocument();
            }
        }

        /// <summary>Writes the layout as XML to a stream.</summary>
        public void SaveToolWindowLayout(Stream stream)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                writer.WriteStartDocument();
                SaveToolWindowLayout(writer);
                writer.WriteEndDocument();
            }
        }

        /// <summary>Applies a layout read from the XML document; tool windows and containers it does
        /// not name keep their place.</summary>
        public void LoadToolWindowLayout(XmlDocument document)
        {
            XmlElement root = document.DocumentElement;
            if (root == null || root.Name != LayoutRoot)
            {
                throw new XmlException("The document holds no tool window layout.");
            }
            Control host = FHostContainerControl;
            if (host != null)
            {
                host.SuspendLayout();
            }
            try
            {
                foreach (XmlElement element in root.SelectNodes("ToolWindow"))
                {
                    ToolWindow window = FToolWindows[element.GetAttribute("Key")];
                    if (window == null)
                    {
                        continue;
                    }
                    window.DockedSize = new Size(ReadInt(element, "Width", window.DockedSize.Width), ReadInt(element, "Height", window.DockedSize.Height));
                    ToolWindowState state;
                    if (!Enum.TryParse(element.GetAttribute("State"), out state))
                    {
                        state = ToolWindowState.Docked;
                    }
                    ApplyState(window, state);
                    if (element.GetAttribute("Selected") == "true" && window.Parent is ToolWindowContainer)
                    {
                        ((ToolWindowContainer)window.Parent).SelectedToolWindow = window;
                    }
                }
                foreach (XmlElement element in root.SelectNodes("Container"))
                {
                    DockContainer container = FindContainer(element.GetAttribute("Name"));
                    if (container == null || container.Parent != host)
                    {
                        continue;
                    }
                    DockStyle dock;
                    if (Enum.TryParse(element.GetAttribute("Dock"), out dock) && dock != DockStyle.None)
                    {
                        container.Dock = dock;
                    }
                    container.Size = new Size(ReadInt(element, "Width", container.Width), ReadInt(element, "Height", container.Height));
                }
                foreach (DockContainer container in FContainers)
                {
                    DockContainerContainer dcc = container as DockContainerContainer;
                    if (dcc != null)
                    {
                        dcc.ResetProportions();
                    }
                }
            }
            finally
            {
                if (host != null)
                {
                    host.ResumeLayout(true);
                }
            }
        }

        /// <summary>Applies a layout saved by SaveToolWindowLayoutToString.</summary>
        public void LoadToolWindowLayoutFromString(string xml)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            LoadToolWindowLayout(document);
        }

        /// <summary>Applies a layout saved by SaveToolWindowLayoutToFile.</summary>
        public void LoadToolWindowLayoutFromFile(string path)
        {
            XmlDocument document = new XmlDocument();
            document.Load(path);
            LoadToolWindowLayout(document);
        }

        /// <summary>Applies a layout read from a stream.</summary>
        public void LoadToolWindowLayout(Stream stream)
        {
            XmlDocument document = new XmlDocument();
            document.Load(stream);
            LoadToolWindowLayout(document);
        }

        private void ApplyState(ToolWindow aWindow, ToolWindowState aState)
        {
            if (aWindow.State == aState)
            {
                return;
            }
            switch (aState)
            {
                case ToolWindowState.Closed:
                    aWindow.Close();
                    break;
                case ToolWindowState.AutoHide:
                    if (aWindow.State != ToolWindowState.Docked)
                    {
                        aWindow.Open();
                    }
                    aWindow.AutoHide();
                    break;
                default:
                    // a window saved floating comes back docked where it belongs
                    aWindow.Open();
                    break;
            }
        }

        private DockContainer FindContainer(string name)
        {
            foreach (DockContainer container in FContainers)
            {
                if (container.Name == name)
                {
                    return container;
                }
            }
            return null;
        }

        private static int ReadInt(XmlElement element, string name, int fallback)
        {
            int value;
            return int.TryParse(element.GetAttribute(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) && value > 0
                ? value
                : fallback;
        }
    }
}
