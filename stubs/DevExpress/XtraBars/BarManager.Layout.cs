// Part of the stand-in for DevExpress.XtraBars.BarManager: saving and restoring the layout of its bars (where each
// bar is docked, whether it shows, and the paint style each of its links holds for itself) as XML.
using System;
using System.IO;
using System.Xml;

namespace DevExpress.XtraBars
{
	public partial class BarManager
	{
		/// <summary>Writes the bars' layout to a stream as XML.</summary>
		public void SaveLayoutToStream(Stream stream)
		{
			XmlWriterSettings settings = new XmlWriterSettings { Indent = true, CloseOutput = false };
			using (XmlWriter w = XmlWriter.Create(stream, settings))
			{
				w.WriteStartElement("BarManager");
				foreach (Bar bar in FBars)
				{
					w.WriteStartElement("Bar");
					w.WriteAttributeString("Name", bar.BarName);
					w.WriteAttributeString("Visible", bar.Visible.ToString());
					w.WriteAttributeString("DockStyle", bar.DockStyle.ToString());
					w.WriteAttributeString("DockRow", bar.DockRow.ToString());
					w.WriteAttributeString("DockCol", bar.DockCol.ToString());
					w.WriteAttributeString("Offset", bar.Offset.ToString());
					foreach (BarItemLink link in bar.ItemLinks)
					{
						w.WriteStartElement("Link");
						w.WriteAttributeString("Item", link.Item.Name);
						if ((link.UserDefine & BarLinkUserDefines.PaintStyle) != 0)
							w.WriteAttributeString("PaintStyle", link.UserPaintStyle.ToString());
						w.WriteEndElement();
					}
					w.WriteEndElement();
				}
				w.WriteEndElement();
			}
		}

		/// <summary>Reads a layout written by SaveLayoutToStream and applies it to the bars and links of the same names.</summary>
		public void RestoreLayoutFromStream(Stream stream)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(stream);
			BeginUpdate();
			try
			{
				foreach (XmlElement e in doc.DocumentElement.SelectNodes("Bar"))
				{
					Bar bar = FBars[e.GetAttribute("Name")];
					if (bar == null) continue;
					bar.Visible = bool.Parse(e.GetAttribute("Visible"));
					bar.DockStyle = (BarDockStyle)Enum.Parse(typeof(BarDockStyle), e.GetAttribute("DockStyle"));
					bar.DockRow = int.Parse(e.GetAttribute("DockRow"));
					bar.DockCol = int.Parse(e.GetAttribute("DockCol"));
					bar.Offset = int.Parse(e.GetAttribute("Offset"));
					XmlNodeList links = e.SelectNodes("Link");
					for (int i = 0; i < links.Count && i < bar.ItemLinks.Count; i++)
					{
						XmlElement l = (XmlElement)links[i];
						BarItemLink link = bar.ItemLinks[i];
						if (link.Item.Name != l.GetAttribute("Item") || !l.HasAttribute("PaintStyle")) continue;
						link.UserPaintStyle = (BarItemPaintStyle)Enum.Parse(typeof(BarItemPaintStyle), l.GetAttribute("PaintStyle"));
					}
				}
			}
			finally
			{
				EndUpdate();
			}
		}

		public void SaveLayoutToXml(string xmlFile)
		{
			using (FileStream fs = new FileStream(xmlFile, FileMode.Create, FileAccess.Write))
				SaveLayoutToStream(fs);
		}

		public void RestoreLayoutFromXml(string xmlFile)
		{
			using (FileStream fs = new FileStream(xmlFile, FileMode.Open, FileAccess.Read))
				RestoreLayoutFromStream(fs);
		}
	}
}
