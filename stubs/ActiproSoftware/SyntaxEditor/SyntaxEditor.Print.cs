// Part of the stand-in for ActiproSoftware.SyntaxEditor.SyntaxEditor: its print settings
// (PrintSettings: the title printed above the text) and printing the document text, page by page,
// with System.Drawing.Printing.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ActiproSoftware.SyntaxEditor
{
    /// <summary>What a printout of an editor looks like.</summary>
    public partial class PrintSettings
    {
        /// <summary>The title printed at the top of each page; empty prints none.</summary>
        public string DocumentTitle { get; set; } = string.Empty;
    }

    public partial class SyntaxEditor
    {
        private readonly PrintSettings FPrintSettings = new PrintSettings();

        public PrintSettings PrintSettings
        {
            get { return FPrintSettings; }
        }

        /// <summary>A print document of the editor's text, in the editor's font, with the title of PrintSettings on each page.</summary>
        public PrintDocument CreatePrintDocument()
        {
            PrintDocument document = new PrintDocument();
            string[] lines = Document.Text.Split('\n');
            int next = 0;
            Font font = Font;
            document.BeginPrint += (s, e) => next = 0;
            document.PrintPage += (s, e) =>
            {
                RectangleF bounds = e.MarginBounds;
                float y = bounds.Top;
                float lineHeight = font.GetHeight(e.Graphics);
                if (!string.IsNullOrEmpty(FPrintSettings.DocumentTitle))
                {
                    using (Font bold = new Font(font, FontStyle.Bold))
                        e.Graphics.DrawString(FPrintSettings.DocumentTitle, bold, Brushes.Black, bounds.Left, y);
                    y += lineHeight * 2;
                }
                while (next < lines.Length && y + lineHeight <= bounds.Bottom)
                {
                    e.Graphics.DrawString(lines[next], font, Brushes.Black, bounds.Left, y);
                    y += lineHeight;
                    next++;
                }
                e.HasMorePages = next < lines.Length;
            };
            return document;
        }

        /// <summary>Asks for a printer and prints the text.</summary>
        public void Print(bool showDialog)
        {
            using (PrintDocument document = CreatePrintDocument())
            {
                if (showDialog)
                {
                    using (PrintDialog dialog = new PrintDialog())
                    {
                        dialog.Document = document;
                        dialog.UseEXDialog = true;
                        if (dialog.ShowDialog(FindForm()) != DialogResult.OK)
                        {
                            return;
                        }
                    }
                }
                document.Print();
            }
        }
    }
}
