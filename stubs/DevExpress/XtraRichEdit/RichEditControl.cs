// Stands in for DevExpress.XtraRichEdit.RichEditControl: a rich text editor; here a RichTextBox
// that reads and writes its document as RTF or plain text.
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DevExpress.XtraRichEdit
{
	public partial class RichEditControl : RichTextBox
	{
		/// <summary>The document as RTF; setting null or nothing empties it (Windows Forms takes that, Mono throws).</summary>
		public new string Rtf
		{
			get { return base.Rtf; }
			set { if (string.IsNullOrEmpty(value)) Clear(); else base.Rtf = value; }
		}

		/// <summary>The document as RTF.</summary>
		public string RtfText
		{
			get { return Rtf; }
			set { if (string.IsNullOrEmpty(value)) Clear(); else Rtf = value; }
		}

		/// <summary>Reads the document from <paramref name="stream"/> in <paramref name="format"/>.</summary>
		public void LoadDocument(Stream stream, DocumentFormat format)
		{
			using (StreamReader r = new StreamReader(stream, Encoding.UTF8, true, 4096, true))
			{
				string s = r.ReadToEnd();
				if (format == DocumentFormat.Rtf || (format == DocumentFormat.Undefined && s.TrimStart().StartsWith("{\\rtf"))) RtfText = s;
				else Text = s;
			}
		}

		/// <summary>Writes the document to <paramref name="stream"/> in <paramref name="format"/> (RTF or plain text).</summary>
		public void SaveDocument(Stream stream, DocumentFormat format)
		{
			using (StreamWriter w = new StreamWriter(stream, new UTF8Encoding(false), 4096, true))
				w.Write(format == DocumentFormat.Rtf ? Rtf : Text);
		}
	}
}
