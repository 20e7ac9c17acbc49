// Stands in for DevExpress.XtraPrinting.Control.PrintControl: a control that shows the pages of a
// printing system's report one under another, zooms them and runs the preview commands.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraPrinting.Control
{
	public partial class PrintControl : UserControl
	{
		private readonly Panel FPagesPanel;
		private PrintingSystem FPrintingSystem;
		private float FZoom = 1F;
		private int FPageIndex;

		public PrintControl()
		{
			FPagesPanel = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = SystemColors.AppWorkspace };
			Controls.Add(FPagesPanel);
		}

		public PrintingSystem PrintingSystem
		{
			get { return FPrintingSystem; }
			set { FPrintingSystem = value; FPageIndex = 0; ShowPages(); }
		}

		public float Zoom
		{
			get { return FZoom; }
			set { FZoom = Math.Max(0.1F, Math.Min(5F, value)); ShowPages(); }
		}


		private XtraReport Report { get { return FPrintingSystem != null ? FPrintingSystem.Report : null; } }

		private void ShowPages()
		{
			// The old pages leave the panel (and go) before their images: a page still laid out or painted asks its image's size.
			List<System.Windows.Forms.Control> old = new List<System.Windows.Forms.Control>();
			foreach (System.Windows.Forms.Control c in FPagesPanel.Controls) old.Add(c);
			FPagesPanel.Controls.Clear();
			foreach (System.Windows.Forms.Control c in old) { PictureBox p = c as PictureBox; Image image = p != null ? p.Image : null; c.Dispose(); if (image != null) image.Dispose(); }
			XtraReport rep = Report;
			if (rep == null) return;
			IList<ReportPage> pages = rep.Pages;
			int y = 10;
			for (int i = 0; i < pages.Count; i++)
			{
				Bitmap bmp = pages[i].ToBitmap(i + 1, pages.Count, FZoom);
				PictureBox pb = new PictureBox { Image = bmp, SizeMode = PictureBoxSizeMode.AutoSize, Location = new Point(10, y + FPagesPanel.AutoScrollPosition.Y), BorderStyle = BorderStyle.FixedSingle, Tag = i };
				FPagesPanel.Controls.Add(pb);
				y += bmp.Height + 10;
			}
		}

		private void ScrollToPage(int index)
		{
			if (index < 0 || index >= FPagesPanel.Controls.Count) return;
			FPageIndex = index;
			FPagesPanel.ScrollControlIntoView(FPagesPanel.Controls[index]);
		}

		/// <summary>Runs a preview command (zoom, page navigation, print, export).</summary>
		public void ExecCommand(PrintingSystemCommand command)
		{
			XtraReport rep = Report;
			switch (command)
			{
				case PrintingSystemCommand.Zoom100: Zoom = 1F; break;
				case PrintingSystemCommand.ZoomIn: Zoom = FZoom * 1.25F; break;
				case PrintingSystemCommand.ZoomOut: Zoom = FZoom / 1.25F; break;
				case PrintingSystemCommand.ZoomToPageWidth:
					if (rep != null) Zoom = Math.Max(0.1F, (FPagesPanel.ClientSize.Width - 40F) / rep.PageWidth);
					break;
				case PrintingSystemCommand.ZoomToWholePage:
					if (rep != null) Zoom = Math.Max(0.1F, Math.Min((FPagesPanel.ClientSize.Width - 40F) / rep.PageWidth, (FPagesPanel.ClientSize.Height - 20F) / rep.PageHeight));
					break;
				case PrintingSystemCommand.ShowFirstPage: ScrollToPage(0); break;
				case PrintingSystemCommand.ShowPrevPage: ScrollToPage(FPageIndex - 1); break;
				case PrintingSystemCommand.ShowNextPage: ScrollToPage(FPageIndex + 1); break;
				case PrintingSystemCommand.ShowLastPage: ScrollToPage(FPagesPanel.Controls.Count - 1); break;
				case PrintingSystemCommand.Print:
					if (rep != null)
						using (PrintDialog dlg = new PrintDialog())
						using (System.Drawing.Printing.PrintDocument doc = rep.MakePrintDocument())
						{
							dlg.Document = doc;
							if (dlg.ShowDialog(this) == DialogResult.OK) doc.Print();
						}
					break;
				case PrintingSystemCommand.PrintDirect:
					if (rep != null) rep.Print();
					break;
				case PrintingSystemCommand.ExportGraphic:
				case PrintingSystemCommand.ExportTxt:
					if (rep != null)
						using (SaveFileDialog dlg = new SaveFileDialog())
						{
							bool png = command == PrintingSystemCommand.ExportGraphic;
							dlg.Filter = png ? "PNG image (*.png)|*.png" : "Text file (*.txt)|*.txt";
							dlg.FileName = (string.IsNullOrEmpty(rep.Name) ? "report" : rep.Name) + (png ? ".png" : ".txt");
							if (dlg.ShowDialog(this) != DialogResult.OK) break;
							if (png) rep.ExportToImage(dlg.FileName); else rep.ExportToText(dlg.FileName);
						}
					break;
				case PrintingSystemCommand.ClosePreview:
					Form f = FindForm();
					if (f != null) f.Close();
					break;
			}
		}
	}
}
