// Stands in for DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit: a cell editor whose value is rich text
// (RTF) or plain text; it shows the text of the document.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraRichEdit;

namespace DevExpress.XtraEditors.Repository
{
	public partial class RepositoryItemRichTextEdit : RepositoryItem
	{
		private readonly Dictionary<string, string> FPlainTexts = new Dictionary<string, string>();

		public override string EditorTypeName { get { return "RichTextEdit"; } }

		/// <summary>The format of the value's text (Undefined: RTF where it starts as RTF, plain text otherwise).</summary>
		public DocumentFormat DocumentFormat { get; set; } = DocumentFormat.Undefined;

		public bool ShowCaretInReadOnly { get; set; } = true;
		public int VerticalIndent { get; set; }
		public int HorizontalIndent { get; set; }
		public int MaxHeight { get; set; }

		public override void Assign(RepositoryItem item)
		{
			base.Assign(item);
			RepositoryItemRichTextEdit source = item as RepositoryItemRichTextEdit;
			if (source == null) return;
			DocumentFormat = source.DocumentFormat;
			ShowCaretInReadOnly = source.ShowCaretInReadOnly;
			VerticalIndent = source.VerticalIndent;
			HorizontalIndent = source.HorizontalIndent;
		}

		/// <summary>The plain text of a value: the text of an RTF document, or the value's text.</summary>
		public string GetPlainText(object value)
		{
			string s = value == null || value is DBNull ? string.Empty : Convert.ToString(value);
			if (DocumentFormat == DocumentFormat.Html) return System.Net.WebUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Replace(s, "<[^>]*>", string.Empty));
			if (DocumentFormat == DocumentFormat.PlainText || !s.StartsWith(@"{\rtf", StringComparison.Ordinal)) return s;
			string text;
			if (FPlainTexts.TryGetValue(s, out text)) return text;
			try
			{
				using (RichTextBox box = new RichTextBox())
				{
					box.Rtf = s;
					text = box.Text;
				}
			}
			catch (ArgumentException)
			{
				text = s;
			}
			if (FPlainTexts.Count > 256) FPlainTexts.Clear();
			FPlainTexts[s] = text;
			return text;
		}

		protected override string ConvertToDisplayText(FormatInfo format, object editValue)
		{
			return GetPlainText(editValue);
		}

		public override void DrawEditValue(Graphics g, Rectangle bounds, object value, AppearanceObject appearance)
		{
			Rectangle r = new Rectangle(bounds.X + HorizontalIndent, bounds.Y + VerticalIndent,
				Math.Max(0, bounds.Width - 2 * HorizontalIndent), Math.Max(0, bounds.Height - 2 * VerticalIndent));
			base.DrawEditValue(g, r, value, appearance);
		}
	}
}
