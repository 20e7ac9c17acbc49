// Stands in for DevExpress.XtraReports.UI.XtraReport: a report with bands, page settings and data;
// CreateDocument lays its bands out into pages, ShowPreview/ShowPreviewDialog show those pages,
// Print prints them and the Export methods write them (as images or text).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
	public partial class XtraReport : XtraReportBase
	{
		private List<ReportPage> FPages;
		private PrintingSystem FPrintingSystem;
		private Margins FMargins = new Margins(100, 100, 100, 100);

		public XtraReport()
		{
			PaperKind = PaperKind.Letter;
		}

		public Margins Margins
		{
			get { return FMargins; }
			set { FMargins = value ?? new Margins(100, 100, 100, 100); }
		}

		public PaperKind PaperKind { get; set; }

		public bool Landscape { get; set; }

		/// <summary>The paper size used when PaperKind is Custom, in report units.</summary>
		public Size PageSize { get; set; }

		public string Version { get; set; }

		public string DisplayName { get; set; }

		/// <summary>The page size in report units (hundredths of an inch), turned for Landscape.</summary>
		internal SizeF PageSizeF
		{
			get
			{
				SizeF s;
				switch (PaperKind)
				{
					case PaperKind.A4: s = new SizeF(827F, 1169F); break;
					case PaperKind.A3: s = new SizeF(1169F, 1654F); break;
					case PaperKind.A5: s = new SizeF(583F, 827F); break;
					case PaperKind.Legal: s = new SizeF(850F, 1400F); break;
					case PaperKind.Executive: s = new SizeF(725F, 1050F); break;
					case PaperKind.Custom: s = PageSize.IsEmpty ? new SizeF(850F, 1100F) : new SizeF(PageSize.Width, PageSize.Height); break;
					default: s = new SizeF(850F, 1100F); break;
				}
				return Landscape ? new SizeF(s.Height, s.Width) : s;
			}
		}

		public int PageWidth { get { return (int)PageSizeF.Width; } }

		public int PageHeight { get { return (int)PageSizeF.Height; } }

		/// <summary>The document's pages (laid out on first use).</summary>
		public IList<ReportPage> Pages
		{
			get
			{
				if (FPages == null) CreateDocument();
				return FPages.AsReadOnly();
			}
		}

		public PrintingSystem PrintingSystem
		{
			get
			{
				if (FPrintingSystem == null) FPrintingSystem = new PrintingSystem(this);
				return FPrintingSystem;
			}
		}

		internal bool RaiseBeforePrint()
		{
			return DoBeforePrint();
		}

		internal void RaiseAfterPrint()
		{
			DoAfterPrint();
		}

		/// <summary>Lays the report's bands out into pages, raising the bands' and controls' print events.</summary>
		public void CreateDocument()
		{
			FPages = new ReportDocumentBuilder(this).Build();
		}

		public void CreateDocument(bool buildPagesInBackground)
		{
			CreateDocument();
		}

		/// <summary>Shows the laid-out pages in a preview window.</summary>
		public void ShowPreview()
		{
			CreateDocument();
			new ReportPreviewForm(this).Show();
		}

		/// <summary>Shows the laid-out pages in a modal preview window.</summary>
		public DialogResult ShowPreviewDialog()
		{
			CreateDocument();
			using (ReportPreviewForm f = new ReportPreviewForm(this))
				return f.ShowDialog();
		}

		/// <summary>Prints the pages on the default printer.</summary>
		public void Print()
		{
			using (PrintDocument doc = MakePrintDocument())
				doc.Print();
		}

		public void Print(string printerName)
		{
			using (PrintDocument doc = MakePrintDocument())
			{
				if (!string.IsNullOrEmpty(printerName)) doc.PrinterSettings.PrinterName = printerName;
				doc.Print();
			}
		}

		/// <summary>A print document that draws the report's pages.</summary>
		internal PrintDocument MakePrintDocument()
		{
			IList<ReportPage> pages = Pages;
			PrintDocument doc = new PrintDocument();
			doc.DocumentName = string.IsNullOrEmpty(DisplayName) ? Name : DisplayName;
			doc.DefaultPageSettings.Landscape = Landscape;
			doc.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
			int index = 0;
			doc.BeginPrint += (s, e) => index = 0;
			doc.PrintPage += (s, e) =>
			{
				e.Graphics.PageUnit = GraphicsUnit.Display;
				if (index < pages.Count) pages[index].Draw(e.Graphics, index + 1, pages.Count);
				index++;
				e.HasMorePages = index < pages.Count;
			};
			return doc;
		}

		/// <summary>Writes the pages as PNG images: the first to <paramref name="path"/>, the others beside it numbered.</summary>
		public void ExportToImage(string path)
		{
			IList<ReportPage> pages = Pages;
			string dir = System.IO.Path.GetDirectoryName(path);
			string name = System.IO.Path.GetFileNameWithoutExtension(path);
			string ext = System.IO.Path.GetExtension(path);
			for (int i = 0; i < pages.Count; i++)
			{
				string file = i == 0 ? path : System.IO.Path.Combine(dir ?? string.Empty, name + "_" + (i + 1) + ext);
				using (Bitmap bmp = pages[i].ToBitmap(i + 1, pages.Count, 1F))
					bmp.Save(file, System.Drawing.Imaging.ImageFormat.Png);
			}
		}

		/// <summary>Writes the texts of the pages, page by page, to <paramref name="path"/>.</summary>
		public void ExportToText(string path)
		{
			System.IO.File.WriteAllText(path, ToText());
		}

		/// <summary>The texts of all pages, separated by form feeds.</summary>
		internal string ToText()
		{
			IList<ReportPage> pages = Pages;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			for (int i = 0; i < pages.Count; i++)
			{
				if (i > 0) sb.Append('\f').Append(Environment.NewLine);
				sb.Append(pages[i].ToText(i + 1, pages.Count)).Append(Environment.NewLine);
			}
			return sb.ToString();
		}
	}
}
