// Stands in for DevExpress.XtraReports.UI.XRRichText: a report control holding RTF; it prints the
// document's text (read through a RichTextBox) in its bounds.
namespace DevExpress.XtraReports.UI
{
	public partial class XRRichText : XRLabel
	{
		private string FRtf;

		/// <summary>The document as RTF; null clears it. Setting Text replaces it with plain text.</summary>
		public string Rtf
		{
			get
			{
				if (FRtf == null && !string.IsNullOrEmpty(base.Text)) FRtf = TextToRtf(base.Text);
				return FRtf;
			}
			set
			{
				FRtf = value;
				base.Text = string.IsNullOrEmpty(value) ? string.Empty : RtfToText(value);
			}
		}

		public string SerializableRtfString
		{
			get { return Rtf; }
			set { Rtf = value; }
		}

		public override string Text
		{
			get { return base.Text; }
			set
			{
				base.Text = value;
				FRtf = null;
			}
		}

		internal static string RtfToText(string rtf)
		{
			if (!rtf.TrimStart().StartsWith("{\\rtf")) return rtf;
			using (System.Windows.Forms.RichTextBox box = new System.Windows.Forms.RichTextBox())
			{
				try { box.Rtf = rtf; }
				catch (System.ArgumentException) { return rtf; }
				return box.Text;
			}
		}

		internal static string TextToRtf(string text)
		{
			using (System.Windows.Forms.RichTextBox box = new System.Windows.Forms.RichTextBox())
			{
				box.Text = text;
				return box.Rtf;
			}
		}
	}
}
