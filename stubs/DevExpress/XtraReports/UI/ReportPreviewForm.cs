// Part of the stand-in for DevExpress.XtraReports: the preview window ShowPreview opens: a tool
// strip (print, zoom, page navigation, export) over a PrintControl showing the report's pages.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Control;

namespace DevExpress.XtraReports.UI
{
	internal sealed class ReportPreviewForm : Form
	{
		internal ReportPreviewForm(XtraReport report)
		{
			Text = string.IsNullOrEmpty(report.DisplayName) ? (string.IsNullOrEmpty(report.Name) ? "Preview" : report.Name) : report.DisplayName;
			Size = new Size(900, 750);
			StartPosition = FormStartPosition.CenterScreen;
			PrintControl pc = new PrintControl { Dock = DockStyle.Fill };
			ToolStrip ts = new ToolStrip { Dock = DockStyle.Top };
			AddButton(ts, pc, "Print...", PrintingSystemCommand.Print);
			AddButton(ts, pc, "Zoom In", PrintingSystemCommand.ZoomIn);
			AddButton(ts, pc, "Zoom Out", PrintingSystemCommand.ZoomOut);
			AddButton(ts, pc, "100%", PrintingSystemCommand.Zoom100);
			AddButton(ts, pc, "Page Width", PrintingSystemCommand.ZoomToPageWidth);
			AddButton(ts, pc, "First", PrintingSystemCommand.ShowFirstPage);
			AddButton(ts, pc, "Previous", PrintingSystemCommand.ShowPrevPage);
			AddButton(ts, pc, "Next", PrintingSystemCommand.ShowNextPage);
			AddButton(ts, pc, "Last", PrintingSystemCommand.ShowLastPage);
			AddButton(ts, pc, "Export Image...", PrintingSystemCommand.ExportGraphic);
			AddButton(ts, pc, "Export Text...", PrintingSystemCommand.ExportTxt);
			AddButton(ts, pc, "Close", PrintingSystemCommand.ClosePreview);
			Controls.Add(pc);
			Controls.Add(ts);
			pc.PrintingSystem = report.PrintingSystem;
		}

		private static void AddButton(ToolStrip ts, PrintControl pc, string text, PrintingSystemCommand cmd)
		{
			ToolStripButton b = new ToolStripButton(text);
			b.Click += (s, e) => pc.ExecCommand(cmd);
			ts.Items.Add(b);
		}
	}
}
